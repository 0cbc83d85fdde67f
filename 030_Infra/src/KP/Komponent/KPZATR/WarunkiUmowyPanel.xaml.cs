/*
 * Shows the terms of one selected person's contract in a one-row table of six labels, with a
 * message label below it for problems. A selection arrives through RefWybranaOsobaUmowa,
 * SetOsobaUmowa, the identifier-text setter (which parses the text and looks up the person and
 * contract rows in the dataset) or the help button's contract list. Each path ends in
 * UstawNoweWartosci, which fills the labels, or UstawBladPusteWartosci, which clears them.
 * InicjowanieKomponentu must supply the dataset first, or a message is shown instead. The shared
 * zmianaOsobyUmowy flag records a changed selection, and the refresh methods turn it into an
 * OsobaUmowa_Changed event.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

using Infra.GarmeTor;
using Infra.GarmeTor.XKP;
using Infra.GarmeTor.XKP.Pomocnicze;
using Infra.GarmeTor.XKP.StrukturyDanychKP;
using Infra.KP.Kadry.KPZATR;
using Infra.KP.Dziedzinowa;

namespace Infra.KP.Komponent.KPZATR
{
    using KomunikatyGARMETOR = Infra.GarmeTor.XKP.KomunikatyGARMETOR;
    public partial class WarunkiUmowyPanel : UserControl
    {
        #region    Czesc prywatna  --------------------------------------------

        /// <summary>
        /// Set when the person or contract differs from the previous selection; each refresh method
        /// clears it when raising OsobaUmowa_Changed.
        /// </summary>
        private bool zmianaOsobyUmowy = false;
        
        /// <summary>
        /// Created on the first help-button click and reused afterwards; InicjowanieKomponentu
        /// passes it any new dataset.
        /// </summary>
        private WykazUmowForm  refWykazUmowForm  = null;

        /// <summary>
        /// True only after RefXKOP receives a different value; it lets the identifier-text setter
        /// run again for unchanged text. Every selection update clears it.
        /// </summary>
        private bool           nowyXKOP = false;
        private XKOP           refXKOP = null;

        private WybranaOsobaUmowa refWybranaOsobaUmowa = null;

        private bool allowmessage_NieWskazanoUmowy = false;
        private string alternatemessage_NieWskazanoUmowy = null;

        /// <summary>
        /// Stays null until InicjowanieKomponentu; all lookups and the help panel's visibility
        /// depend on it.
        /// </summary>
        private KPZATRDataSet dataset = null;
        
        /// <summary>
        /// Last text given to the identifier-text setter, kept so a repeated value can be skipped.
        /// </summary>
        private string compare_SySlowNrEwidTypUmowyNrUmowy_Text = "";

        #region  OsobaUmowa_Changed  ...............................................
        /// <summary>
        /// Raised with null event data. UstawNoweWartosci raises it on every failed check even when
        /// nothing changed, and otherwise only after a real change.
        /// </summary>
        public event EventHandler OsobaUmowa_Changed;

        /// <summary>
        /// Compares selections by their identifier text. A null argument clears the flag. A missing
        /// old selection or different text sets it. Equal text leaves the flag as it was, so a
        /// pending true survives.
        /// </summary>
        private bool SprawdzZmianaOsobyUmowy(WybranaOsobaUmowa nowaosobaumowa)
        {
            if (nowaosobaumowa == null)
            {
                zmianaOsobyUmowy = false;
            }
            else
            {
                if (refWybranaOsobaUmowa == null || refWybranaOsobaUmowa.Get_SySlowNrEwidTypUmowyNrUmowy_Text != nowaosobaumowa.Get_SySlowNrEwidTypUmowyNrUmowy_Text)
                {
                    zmianaOsobyUmowy = true;
                }
            }

            return zmianaOsobyUmowy;
        }
        #endregion    <<== OsobaUmowa_Changed ==>>        
        
        #region  "   DANE  "  ..............................................................
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public XKOP RefXKOP
        {
            get { return refXKOP; }
            set
            {
                // Becomes true only when the new value differs from the current one by ==;
                // assigning the same object leaves it false.
                nowyXKOP = !(RefXKOP == value);

                refXKOP = value;
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public WybranaOsobaUmowa RefWybranaOsobaUmowa
        {
            get { return refWybranaOsobaUmowa; }
            set
            {
                // Must run before the field is overwritten, because it compares against the old
                // selection.
                SprawdzZmianaOsobyUmowy(value);

                refWybranaOsobaUmowa = value;

                // A selection without a person is dropped, so the refresh below reports that no
                // contract is chosen.
                if (value != null && value.RefXKOP == null)
                    refWybranaOsobaUmowa = null;

                UstawNoweWartosci();

                // Cleared after the refresh so a following identifier-text set with the same text
                // is skipped.
                nowyXKOP = false;
            }
        }

        public void SetOsobaUmowa(XKOP xkop, KPKUPiC kpkupic)
        {
            WybranaOsobaUmowa wosobaumowa = RefWybranaOsobaUmowa;

            // The existing selection object is updated in place; a new one is made only when none
            // exists.
            if (wosobaumowa == null) wosobaumowa = new WybranaOsobaUmowa();

            // First stage: the person or contract became null. Each later stage runs only when the
            // previous ones found no change, so by then both sides are null or both non-null, and
            // the field comparisons cannot dereference null.
            zmianaOsobyUmowy = xkop == null && wosobaumowa.RefXKOP != null || kpkupic == null && wosobaumowa.RefKPKUPiC != null;

            if (!zmianaOsobyUmowy)
            {
                // Second stage: the person or contract was null before and is now given.
                zmianaOsobyUmowy = (xkop != null && wosobaumowa.RefXKOP == null || kpkupic != null && wosobaumowa.RefKPKUPiC == null);
            }

            if (!zmianaOsobyUmowy)
            {
                // Third stage: another person object with a different sySlow or nrEwid. When the
                // reference is the same, the fields are not compared.
                zmianaOsobyUmowy = (wosobaumowa.RefXKOP != xkop && (xkop.sySlow != wosobaumowa.RefXKOP.sySlow || xkop.nrEwid != wosobaumowa.RefXKOP.nrEwid));
            }

            if (!zmianaOsobyUmowy)
            {
                // Fourth stage: another contract that differs in nrEwid, typUmowy or nrUmowy; the
                // same person with contract number 1 replaced by 2 is caught only here.
                zmianaOsobyUmowy = (wosobaumowa.RefKPKUPiC != kpkupic && (kpkupic.nrEwid != wosobaumowa.RefKPKUPiC.nrEwid || kpkupic.typUmowy != wosobaumowa.RefKPKUPiC.typUmowy || kpkupic.nrUmowy != wosobaumowa.RefKPKUPiC.nrUmowy));
            }

            wosobaumowa.SetOsobaUmowa(xkop, kpkupic);

            refWybranaOsobaUmowa = wosobaumowa;

            // With either part missing the labels are cleared and checks only set the message;
            // otherwise the contract is displayed.
            if (xkop == null || kpkupic == null)
            {
                UstawBladPusteWartosci();
            }
            else
            {
                UstawNoweWartosci();
            }

            nowyXKOP = false;
        }

        [DefaultValue(false)]
        public bool AllowMessage_NieWskazanoUmowy
        {
            get { return allowmessage_NieWskazanoUmowy; }
            set { allowmessage_NieWskazanoUmowy = value; }
        }

        /// <summary>
        /// A null or empty value makes CzyIstniejeOsobaUmowa fall back to the default KP006
        /// message.
        /// </summary>
        [DefaultValue(null)]
        public string AlternateMessage_NieWskazanoUmowy
        {
            get { return alternatemessage_NieWskazanoUmowy; }
            set { alternatemessage_NieWskazanoUmowy = value; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public string SySlowNrEwidTypUmowyNrUmowy_Text
        {
            get
            {
                return refWybranaOsobaUmowa.Get_SySlowNrEwidTypUmowyNrUmowy_Text;
            }
            set
            {
                // Skips the same text unless RefXKOP has just received a new value, which forces
                // it to be resolved again.
                if (compare_SySlowNrEwidTypUmowyNrUmowy_Text == value && !nowyXKOP) return;

                compare_SySlowNrEwidTypUmowyNrUmowy_Text = value;
                nowyXKOP = false;

                OsobaUmowaIdentyfikator osobaumowaid = new OsobaUmowaIdentyfikator();

                // Text that does not parse clears the selection, which also empties the labels.
                if (!osobaumowaid.GetParse(value))
                {
                    SetOsobaUmowa(null, null);
                    return;
                }

                // Writes the field directly, so the property setter's refresh does not run before
                // the lookups.
                if (RefWybranaOsobaUmowa == null) refWybranaOsobaUmowa = new WybranaOsobaUmowa();

                XKOP xkop = RefWybranaOsobaUmowa.RefXKOP;
                KPKUPiC kpkupic = RefWybranaOsobaUmowa.RefKPKUPiC;

                // Example: same sySlow and nrEwid, same typUmowy, but nrUmowy 3 instead of 2 gives
                // osobaSieZmienila false and umowaSieZmienila true, so only the contract is looked
                // up again.
                bool osobaSieZmienila = (xkop == null || osobaumowaid.SySlow != xkop.sySlow || osobaumowaid.NrEwid != xkop.nrEwid);
                bool umowaSieZmienila = (xkop == null || kpkupic == null || osobaumowaid.NrEwid != xkop.nrEwid || osobaumowaid.TypUmowy != kpkupic.typUmowy || osobaumowaid.NrUmowy != kpkupic.nrUmowy);

                if (!(osobaSieZmienila || umowaSieZmienila)) return;

                if (osobaSieZmienila)
                {
                    // The person is reloaded from the dataset's XKOP table by sySlow and nrEwid.
                    xkop = XKOP.DataRow2XKOP(dataset.XKOP.PobierzRekord(osobaumowaid.SySlow, osobaumowaid.NrEwid));
                    zmianaOsobyUmowy = true;
                }

                // The contract type is passed to the lookup as a string; when no row matches, the
                // previously held contract is passed on unchanged.
                if (xkop != null && umowaSieZmienila)
                {
                    IKPKUPiCRow row = dataset.KPKUPiC.FindTypUmowyNrEwidNrUmowy(osobaumowaid.TypUmowy.ToString(), osobaumowaid.NrEwid, osobaumowaid.NrUmowy);

                    if (row != null)
                    {
                        kpkupic = KPKUPiC.DataRow2KPKUPiC(row.RefDataRow);
                    }
                }

                SetOsobaUmowa(xkop, kpkupic);
            }
        }

        private bool trybWyborUmowy = true;

        [DefaultValue(true)]
        public bool TrybWyborUmowy
        {
            get { return trybWyborUmowy; }
            set
            {
                trybWyborUmowy = value;

                // The help button's panel is shown only in selection mode with a dataset present;
                // visibility is recomputed only when this property is set.
                panelPrawy.Visible = widocznyPanelPrawy;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Boolean CzyOsobaPosiadaUmowy
        {
            // Looks up contracts by the current person's nrEwid, so both dataset and RefXKOP must
            // be non-null; CzyIstniejeOsobaUmowa checks both before reading it.
            get { return dataset.KPKUPiC.WybierzUmowyOsoby(RefXKOP.nrEwid).Length > 0; }
        }

        private Boolean widocznyPanelPrawy
        {
            get { return TrybWyborUmowy && dataset != null; }
        }
        #endregion  ~~~~~~  DANE  ~~~~~~  
        #endregion  ~~~~~~  Czesc prywatna  ~~~~~~
        #region    Czesc publiczna  -------------------------------------------

        public WarunkiUmowyPanel()
        {
            InitializeComponent();

            labelKomunikat.ForeColor = XKPDefaults.PayAttentionMessageColor;
        }

        #region    Inicjowanie komponentu
        private void helpButton_Click(object sender, EventArgs e)
        {
            // The contract list form is built once, with the dataset known at that moment.
            if (refWykazUmowForm == null)
            {
                refWykazUmowForm = new WykazUmowForm();
                refWykazUmowForm.InitKomponent(dataset);
            }

            // The list is shown for the current person; a null result leaves the selection
            // unchanged.
            refWykazUmowForm.RefXKOP = RefXKOP;
            KPKUPiC kpkupic = refWykazUmowForm.OtworzOkno_GetSelectedKPKUPiC(this);

            if (kpkupic == null) return;

            SetOsobaUmowa(RefXKOP, kpkupic);
        }
        
        /// <summary>
        /// Must be called before any data is set; it stores the dataset, re-initialises an existing
        /// list form and clears the labels.
        /// </summary>
        public void InicjowanieKomponentu(KPZATRDataSet refdataset)
        {
            dataset = refdataset;

            if (refWykazUmowForm != null)
            {
                refWykazUmowForm.InitKomponent(refdataset);
            }

            UstawBladPusteWartosci();

            // Clears any message the checks inside UstawBladPusteWartosci may have just set, so a
            // freshly initialised panel starts without one.
            ResetKomunikat();
        }
        #endregion  Inicjowanie komponentu
        
        /// <summary>
        /// Reports a missing dataset through the message label as a side effect of the check.
        /// </summary>
        private bool CzyZainicjowanyDataSet()
        {
            if (dataset == null)
            {
                SetKomunikat(KomunikatyGARMETOR.XKP.XKP003("obszaru prezentacji warunków umowy"));
            }
            return (dataset != null);
        }

        /// <summary>
        /// Checks, in order, the dataset, the person, whether the person has any contracts and
        /// whether the selection is complete. It stops at the first failure, setting its message,
        /// and returns true only when all pass.
        /// </summary>
        private bool CzyIstniejeOsobaUmowa()
        {
            if (dataset == null) return false;

            if (RefXKOP == null)
            {
                SetKomunikat(KomunikatyGARMETOR.XKPSERWIS.XKPSERWIS001("WYBRANA OSOBA"));

                return false;
            }

            if (!CzyOsobaPosiadaUmowy)
            {
                SetKomunikat(KomunikatyKP.KPZATR.KP015);

                return false;
            }

            // With AllowMessage_NieWskazanoUmowy off, a missing contract returns false with the
            // message cleared.
            if (RefWybranaOsobaUmowa == null || RefWybranaOsobaUmowa.RefXKOP == null || RefWybranaOsobaUmowa.RefKPKUPiC == null)
            {
                if (AllowMessage_NieWskazanoUmowy)
                {
                    // A null or empty alternative text falls back to the default message.
                    if (alternatemessage_NieWskazanoUmowy == null || alternatemessage_NieWskazanoUmowy.Length < 1)
                    {
                        SetKomunikat(KomunikatyKP.KPZATR.KP006(" dla wybranej osoby, do prezentacji warunków zatrudnienia"));
                    }
                    else
                    {
                        SetKomunikat(alternatemessage_NieWskazanoUmowy);
                    }
                    return false;
                }
                ResetKomunikat();
                return false;
            }

            return true;
        }

        private void SetKomunikat(string komunikat)
        {
            labelKomunikat.Text = komunikat;
        }

        private void ResetKomunikat()
        {
            labelKomunikat.Text = "";
        }

        /// <summary>
        /// Refills the table from the current selection: the contract row is found again in the
        /// dataset to reach its parent dictionary row, which supplies the contract name.
        /// </summary>
        private void UstawNoweWartosci()
        {
            tablepanel.SuspendLayout();

            // The chained assignment empties all six labels and buforNazwa, so a failed check
            // leaves a blank row.
            String buforNazwa = labelDataZakoncz.Text = labelSposobZakoncz.Text = labelKodNazwa.Text = labelDataOd.Text = labelDataDo.Text = labelPodstDodat.Text =  "";

            // The person check runs only when the dataset exists, because it reads the dataset.
            if (!CzyZainicjowanyDataSet() || !CzyIstniejeOsobaUmowa())
            {
                tablepanel.ResumeLayout();
                zmianaOsobyUmowy = false;
                if (OsobaUmowa_Changed != null) OsobaUmowa_Changed.Invoke(this, null);
                return;
            }
            
            ResetKomunikat();

            KPKUPiC kpkupic = RefWybranaOsobaUmowa.RefKPKUPiC;

            // When the row or its parent is missing, the name part stays empty and only the
            // contract code is shown.
            KPZATRDataSet.KPKUPiCRow kPKUPiCRow = dataset.KPKUPiC.FindByTypUmowyNrEwidNrUmowy(kpkupic.typUmowy.ToString(), kpkupic.nrEwid, kpkupic.nrUmowy);

            KPZATRDataSet.KPSlUmowyRow kPSlUmowyRow = (kPKUPiCRow == null ? null : kPKUPiCRow.GetParentRow(dataset.RelationKPSlUmowy_KPKUPiC)) as KPZATRDataSet.KPSlUmowyRow;

            buforNazwa = kPSlUmowyRow == null ? "" : kPSlUmowyRow.Nazwa;

            string buforDataUmowyDo = "";

            // Without an end date, the minimum date is used when looking up the description of the
            // termination code.
            DateTime dataZakoncz = XKPConst.DataMinimalna;

            if (kpkupic.dataUmowyDo != null) buforDataUmowyDo = XKPDate.ToShortDateString(kpkupic.dataUmowyDo);

            string buforDataZakoncz = "";

            if (kpkupic.dataZakoncz != null)
            {
                buforDataZakoncz = XKPDate.ToShortDateString(kpkupic.dataZakoncz);
                dataZakoncz = kpkupic.dataZakoncz;
            }

            string buforSposobZakoncz = "";

            // The text becomes the code, then a space and the dictionary name valid at
            // dataZakoncz, or the bare code when no dictionary row is found.
            if (kpkupic.kodZakoncz != null)
            {
                buforSposobZakoncz = kpkupic.kodZakoncz;
                KPZATRDataSet.KPSlZUmowyRow symbol = KPSlZUmowyInfraTable.OpisSymboluWgDaty(kpkupic.typUmowy, kpkupic.kodZakoncz, dataZakoncz, dataset.KPSlZUmowy) as KPZATRDataSet.KPSlZUmowyRow;
                buforSposobZakoncz += symbol == null ? "" : " " + symbol.Nazwa;
            }

            labelKodNazwa.Text      =                 kpkupic.kodUmowy        + " " + buforNazwa;
            // The labels truncate with an ellipsis, so the tooltip carries the full text.
            tooltip.SetToolTip(labelKodNazwa, labelKodNazwa.Text);
            labelDataOd.Text        = XKPDate.ToShortDateString(kpkupic.dataUmowyOd);
            labelDataDo.Text        = buforDataUmowyDo;
            // The primary/additional symbol is turned into its description text.
            labelPodstDodat.Text    = TypUmowyOPrace.OpisSymbolu(kpkupic.podstDodat);
            labelDataZakoncz.Text   = buforDataZakoncz;
            labelSposobZakoncz.Text = buforSposobZakoncz;
            tooltip.SetToolTip(labelSposobZakoncz, labelSposobZakoncz.Text);

            tablepanel.ResumeLayout();

            // The flag is cleared before the event fires, so a handler that sets new data starts
            // from a clean state.
            if (zmianaOsobyUmowy && OsobaUmowa_Changed != null)
            {
                zmianaOsobyUmowy = false;
                OsobaUmowa_Changed.Invoke(this, null);
            }
        }
        
        /// <summary>
        /// Clears the labels and tooltips. The checks run only for their messages, and the message
        /// is cleared only when the data would pass them.
        /// </summary>
        private void UstawBladPusteWartosci()
        {
            tablepanel.SuspendLayout();

            String buforNazwa = labelDataZakoncz.Text = labelSposobZakoncz.Text = labelKodNazwa.Text = labelDataOd.Text = labelDataDo.Text = labelPodstDodat.Text = "";

            tooltip.RemoveAll();
            
            if (CzyZainicjowanyDataSet() && CzyIstniejeOsobaUmowa())
            {
                ResetKomunikat();
            }

            tablepanel.ResumeLayout();

            // Raises the change event, as UstawNoweWartosci does, only when the selection really
            // changed.
            if (zmianaOsobyUmowy && OsobaUmowa_Changed != null)
            {
                zmianaOsobyUmowy = false;
                OsobaUmowa_Changed.Invoke(this, null);
            }
        }
        
        #endregion  ~~~~~~  Czesc publiczna  ~~~~~~

    }
}
