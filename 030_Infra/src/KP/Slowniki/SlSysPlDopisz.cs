/*
 * Add-or-edit dialog for one pay system entry. The SlSysPl constructor binds the period combos,
 * the payment-term combo and the component lookup to data from the parent's controller.
 * OtworzDoEdycji stores the mode and entry, fills the controls and shows the dialog modally, then
 * returns the same entry reference. On OK, the entry's fields are snapshotted and overwritten from
 * the controls; they are restored if a conversion throws or the database save fails, and the
 * dialog closes only after a successful save.
 */
using System;
using System.Data;
using System.Windows.Forms;

using Infra.GarmeTor;
using Infra.GarmeTor.XKP;
using Infra.GarmeTor.XKP.StrukturyDanychKP;
using Infra.Formy;
using Infra.Standardy;
using KomunikatyGARMETOR = Infra.GarmeTor.XKP.KomunikatyGARMETOR;

namespace Infra.KP.Slowniki
{
    // Infra.XOkresy (a namespace) would hide the period class from the Infra.KP namespaces
    using XOkresy = Infra.GarmeTor.XOkresy;
    public partial class SlSysPlDopisz : System.Windows.Forms.Form
    {
        

        /// <summary>
        /// Inserted into the messages for a null entry, a failed conversion and a failed save.
        /// </summary>
        String obiektedycji_Nazwa = "SYSTEM PŁACY";

        OkresyObrachKPCollection okresyod; // do wyboru okresu
        OkresyObrachKPCollection okresydo; // do wyboru okresu
        /// <summary>
        /// Parent window's period; its okresO is the period passed to the component lookup.
        /// </summary>
        XOkresy xokres;

        /// <summary>
        /// Controller taken from the parent window; it supplies the symbol length, periods, payment
        /// terms, dictionary symbol and save calls. It stays null under the parameterless
        /// constructor.
        /// </summary>
        CtrlKPSlSysPl refCtrl = null;
        /// <summary>
        /// Set by OtworzDoEdycji; the OK handler writes into this object, and the same reference is
        /// returned to the caller.
        /// </summary>
        KPSlSysPl kpSlSysPl;

        // tryp pracy
        TrybPracyDopiszModyfikujEnum trybPracy;

        /// <summary>
        /// Needs refCtrl, the period collections and trybPracy set beforehand, so it runs only
        /// after the SlSysPl constructor and after OtworzDoEdycji stores the mode.
        /// </summary>
        private void InicjowanieKontrolek(KPSlSysPl kpsl)
        {
            Text = "Systemy płacy - Dopisz/Zmień";
            

            // Caps the code at 7 characters and at the user symbol length; for example, dlSymbUzyt
            // 5 gives 5.
            kodValidText.MaxLength = Math.Min(refCtrl.XKPNagObEw.dlSymbUzyt, 7);
            // Padding before Substring keeps short codes from throwing. With a limit of 5, "AB"
            // becomes "AB   " and then "AB", while "ABCDEFG" becomes "ABCDE".
            kodValidText.Text = (kpsl.kod.PadRight(kodValidText.MaxLength).Substring(0,kodValidText.MaxLength)).Trim();
            nazwaTextBox.Text = kpsl.nazwaSkr;

            // An unfilled term kind gives an empty filter, which shows all terms; otherwise only
            // rows whose AkcjaTermin equals the kind's symbol remain.
            bindingSource.Filter = refCtrl.RefCtrlKPTerminy.RodzajTerminu.Symbol == RodzajTerminuKP.Niewypelniony.Symbol ? "" : "AkcjaTermin='" + refCtrl.RefCtrlKPTerminy.RodzajTerminu.Symbol + "'";
            terminwyplatyCombo.BtnSzukajVisible = true;
            // Składnik zasadniczy
            sklzasadnProstySlownik.Wartosc = XSlSkPl.DajObiekt(kpsl.kodZasad);
            // rodzaj stawki
            stawkagodzRadio.Checked =   kpsl.rodzajStawki.ToString() == RodzajStawkiSystemuPlacy.StawkaGodzinowa.Symbol;
            // If rodzajStawki matches none of the three symbols, all radios stay unchecked and the
            // OK handler leaves rodzajStawki as it was.
            stawkainneRadio.Checked =   kpsl.rodzajStawki.ToString() == RodzajStawkiSystemuPlacy.StawkaInne.Symbol;
            stawkamiesRadio.Checked =   kpsl.rodzajStawki.ToString() == RodzajStawkiSystemuPlacy.StawkaMiesieczna.Symbol;
            // Termin wyplaty
            terminwyplatyCombo.SelectedValue = kpsl.terminWyp;
            // Okres ważnosci okres aktywnosci
            aktywnyodDateEdit.SelectedValue = okresyod.WybierzOkresObrachWgDataOd(kpsl.odDnia);
            // The from period is looked up by start date and the to period by end date, matching
            // what each combo displays.
            aktywnydoDateEdit.SelectedValue = okresydo.WybierzOkresObrachWgDataDo(kpsl.doDnia);

            // Add mode clears the component set above and leaves the code editable and focused.
            // Edit mode makes the code read-only, and its validation is skipped in that mode.
            if (trybPracy == TrybPracyDopiszModyfikujEnum.TrybDopisz)
            {
                sklzasadnProstySlownik.Wartosc = null;

                kodValidText.ReadOnly = false;
                kodValidText.Select();

                return;
            }
            else
            {
                kodValidText.ReadOnly = true;
                nazwaTextBox.Select();
            }
        }

        /// <summary>
        /// Builds no controls and leaves refCtrl null; only the SlSysPl overload yields a working
        /// dialog.
        /// </summary>
        public SlSysPlDopisz()
        {
            
        }

        public SlSysPlDopisz(SlSysPl refoknoSlSysPl)
        {
            // Must come first, because the following lines configure the controls it creates.
            InitializeComponent();

            refCtrl = refoknoSlSysPl.RefCtrl;

            xokres = refoknoSlSysPl.XOkres;
            okresyod = refCtrl.OkresyObrachKP.Clone();
            okresydo = refCtrl.OkresyObrachKP.Clone();

            aktywnyodDateEdit.DataSource = okresyod;
            aktywnyodDateEdit.ValueMember = "OkresKP";
            aktywnyodDateEdit.DisplayMember = "DataOdShortString";

            aktywnydoDateEdit.DataSource = okresydo;
            aktywnydoDateEdit.ValueMember = "OkresKP";
            aktywnydoDateEdit.DisplayMember = "DataDoShortString";


            // The terms combo goes through bindingSource so that the Filter set later restricts
            // its rows.
            bindingSource.DataSource = refCtrl.RefCtrlKPTerminy.KPTERMINYDataSet;
            bindingSource.DataMember = refCtrl.RefCtrlKPTerminy.KPTERMINYDataSet.KPTerminy.TableName;
            terminwyplatyCombo.DataSource = bindingSource;
            terminwyplatyCombo.ValueMember = "Termin";
            terminwyplatyCombo.DisplayMember = "KodTerminu";

            sklzasadnProstySlownik.KlasaDziedzinowa = "Infra.GarmeTor.XSlSkPl";
            sklzasadnProstySlownik.PlikDLL = "garmetor.dll";

            // The terms combo's search button opens the terms adding window.
            terminwyplatyCombo.BtnSzukajClick += new EventHandler(terminwyplatyCombo_Click);

            // Called after every control is configured.
            infraFormExtender.ExtendForm();

        }

        // Otwórz do edycji
        public KPSlSysPl OtworzDoEdycji(KPSlSysPl kpsl, TrybPracyDopiszModyfikujEnum trybpracy, System.Windows.Forms.IWin32Window oknoRodzica)
        {
            
            // A null entry shows a message and returns null without opening the dialog.
            if (kpsl == null)
            {
                OknaDialogowe.AsteriskSzablon(KomunikatyGARMETOR.XKP.XKP027(obiektedycji_Nazwa));
                return null;
            }

            trybPracy = trybpracy;

            kpSlSysPl = kpsl;

            // InicjowanieKontrolek, which runs next, writes the same filter again, so an unfilled
            // term kind reaches the combo with the full list.
            bindingSource.Filter = refCtrl.RefCtrlKPTerminy.RodzajTerminu.Symbol == RodzajTerminuKP.Niewypelniony.Symbol ? "" : "AkcjaTermin='" + refCtrl.RefCtrlKPTerminy.RodzajTerminu.Symbol + "'";

            InicjowanieKontrolek(kpsl);
            // Blocks until the dialog closes; on cancel the entry comes back with its fields
            // unchanged.
            ShowDialog(oknoRodzica);

            return kpSlSysPl;
        }

        // Nacisnięto btn ok
        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Failed validation returns before any field of the entry is touched.
            if (!InfraFormExtender.Validate(this))
                return;
            // Snapshot of every field written below, used to roll back on either failure path.
            var poprzSySlow = kpSlSysPl.sySlow;
            var poprzKod = kpSlSysPl.kod;
            var poprzNazwaSkr = kpSlSysPl.nazwaSkr;
            var poprzKodZasad = kpSlSysPl.kodZasad;
            var poprzRodzajStawki = kpSlSysPl.rodzajStawki;
            var poprzTerminWyp = kpSlSysPl.terminWyp;
            var poprzOdDnia = kpSlSysPl.odDnia;
            var poprzDoDnia = kpSlSysPl.doDnia;

            try
            {
                kpSlSysPl.sySlow = refCtrl.SymbolSlSysPl;
                kpSlSysPl.kod = kodValidText.Text;
                kpSlSysPl.nazwaSkr = nazwaTextBox.Text;
                // With no component chosen, Wartosc is null and this line throws, which the catch
                // turns into a rollback and message.
                kpSlSysPl.kodZasad = ((XSlSkPl) sklzasadnProstySlownik.Wartosc).kodSkl;

                // rodzaj stawki
                if (stawkamiesRadio.Checked)
                    kpSlSysPl.rodzajStawki = RodzajStawkiSystemuPlacy.StawkaMiesieczna.Symbol[0];
                else if (stawkagodzRadio.Checked)
                    kpSlSysPl.rodzajStawki = RodzajStawkiSystemuPlacy.StawkaGodzinowa.Symbol[0];
                else if (stawkainneRadio.Checked)
                    kpSlSysPl.rodzajStawki = RodzajStawkiSystemuPlacy.StawkaInne.Symbol[0];

                // Convert.ToInt32 turns a null selection into 0.
                kpSlSysPl.terminWyp = Convert.ToInt32(terminwyplatyCombo.SelectedValue);
                kpSlSysPl.odDnia = ((OkresObrachKP) aktywnyodDateEdit.SelectedValue).DataOd;
                // With no end period chosen, DataZerowa is stored; the period check treats that
                // value as no end date.
                kpSlSysPl.doDnia = aktywnydoDateEdit.SelectedValue == null ? XKPConst.DataZerowa : ((OkresObrachKP) aktywnydoDateEdit.SelectedValue).DataDo;
            }
            catch
            {
                kpSlSysPl.sySlow = poprzSySlow;
                kpSlSysPl.kod = poprzKod;
                kpSlSysPl.nazwaSkr = poprzNazwaSkr;
                kpSlSysPl.kodZasad = poprzKodZasad;
                kpSlSysPl.rodzajStawki = poprzRodzajStawki;
                kpSlSysPl.terminWyp = poprzTerminWyp;
                kpSlSysPl.odDnia = poprzOdDnia;
                kpSlSysPl.doDnia = poprzDoDnia;
                OknaDialogowe.AsteriskSzablon(KomunikatyKP.KP.KP003(obiektedycji_Nazwa));
                return;
            }


            // The database save comes first; only on success is the dataset updated and the dialog
            // closed. Otherwise the fields are restored and the dialog stays open.
            if (refCtrl.ZapisanieDanychDoBazy(kpSlSysPl))
            {
                refCtrl.ZapamietanieDanychDataSet(kpSlSysPl);
                Close();
            }
            else
            {
                kpSlSysPl.sySlow = poprzSySlow;
                kpSlSysPl.kod = poprzKod;
                kpSlSysPl.nazwaSkr = poprzNazwaSkr;
                kpSlSysPl.kodZasad = poprzKodZasad;
                kpSlSysPl.rodzajStawki = poprzRodzajStawki;
                kpSlSysPl.terminWyp = poprzTerminWyp;
                kpSlSysPl.odDnia = poprzOdDnia;
                kpSlSysPl.doDnia = poprzDoDnia;
                OknaDialogowe.AsteriskSzablon(KomunikatyGARMETOR.XKP.XKP020(obiektedycji_Nazwa));
            }
        }

        private void kodValidText__CustomValidation(object sender, CustomValidationEventArgs e)
        {
            // In edit mode the code is read-only, so neither check runs.
            if (trybPracy == TrybPracyDopiszModyfikujEnum.TrybModyfikacja)
                return;


            // Rejects an empty or whitespace-only code.
            if (kodValidText.Text.Trim().Length < 1)
            {
                e.CriticalError = true;
                e.ErrorMessage = "Niewypełniony symbol systemu płacy.";
                return;
            }

            // Uniqueness is checked within the dictionary identified by refCtrl.SymbolSlSysPl.
            if (KPSlSysPl.CzyIstnieje(refCtrl.SymbolSlSysPl, kodValidText.Text))
            {
                e.CriticalError = true;
                e.ErrorMessage = "Wykorzystany symbol systemu płacy.";
            }
        }

        #region Validacja

        // źle wprowadzony okres aktywności systemu płacy
        private void aktywnyoddo_CustomValidation(object sender, CustomValidationEventArgs e)
        {
            // A missing selection is treated as DataZerowa.
            DateTime dataOd, dataDo;
            dataOd = dataDo = XKPConst.DataZerowa;
            if (aktywnyodDateEdit.SelectedValue != null)
                dataOd = ((OkresObrachKP) aktywnyodDateEdit.SelectedValue).DataOd;
            if (aktywnydoDateEdit.SelectedValue != null)
                dataDo = ((OkresObrachKP) aktywnydoDateEdit.SelectedValue).DataDo;

            // Fails only when an end date is set and the start is later; a zero end date means
            // open-ended and always passes.
            if (dataOd > dataDo && dataDo != XKPConst.DataZerowa)
            {
                e.ErrorMessage = "Nieprawidłowy okres aktywności systemu płacy.";
                e.CriticalError = true;
            }
        }

        #endregion

        #region Slowniki
        void terminwyplatyCombo_Click(object sender, EventArgs e)
        {
            refCtrl.RefCtrlKPTerminy.WywolanieOknoDopisywanie(this);            
        }

        /// <summary>
        /// Without the component controller, the search does nothing.
        /// </summary>
        private void sklzasadnProstySlownik_OnSzukajClick(object sender, EventArgs args)
        {
            // brak management Ctrl do XSlSkPl
            if (refCtrl.RefCtrlXSlSkPl == null)
                return;

            XSlSkPl selSlSkPl = sklzasadnProstySlownik.Wartosc as XSlSkPl;
            // Passes the current selection and the parent's period; a null result (nothing chosen)
            // keeps the previous value.
            XSlSkPl slsk = refCtrl.RefCtrlXSlSkPl.WywolanieSlSkPlPomocZPelnaObsluga(
                xokres.okresO, TypySkladnikowPlac.SlownikS.Umowa, selSlSkPl, this);

            if (slsk == null)
                return;

            sklzasadnProstySlownik.Wartosc = slsk;
        }

        #endregion Slowniki

    }
}
