/*
 * Shows the selected person's contracts in a grid and lets the user add, change, end, delete and
 * inspect them. Opening the window sets the date range from the company period, loads the person's
 * rows through CntrlUC into dsFrmUC1 and applies a row filter on bindingSource1. Each row-level
 * button reads the current binding row and fetches a KPKUPiC object by the first character of
 * TypUmowy, NrEwid and NrUmowy. It then opens a dialog and reloads the data so the grid reflects
 * the change. The radio buttons and date editors rebuild the filter whenever they change.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.KP.Dziedzinowa;
using Infra.KP.Kadry.KPDOKPRAC;
using Infra.KP.Kadry.KPUC.Logika;
using Infra.KP.Kadry.KPUC.Model;
using Infra.KP.Kadry.KPZATR_UC_UMOWA;
using Infra.Standardy;
using Infra.GarmeTor;
using Infra.GarmeTor.XKP;
using Infra.GarmeTor.XKP.StrukturyDanychKP;
using System.Globalization;

namespace Infra.KP.Kadry.KPUC.Widok
{
    using XOkresy = Infra.GarmeTor.XOkresy;
    public partial class FrmUC : OknoWybranaOsobaXKOP
    {
        /// <summary>
        /// Permissions passed to every controller and dialog opened from here; its Login also fills
        /// the user fields of a newly created KPKOP record.
        /// </summary>
        Infra.Bezpieczenstwo.Uprawnienia upr;

        public FrmUC(ICtrlOknoWybranaOsobaXKOP cOkno, Uprawnienia upr) : base(cOkno)
        {
            InitializeComponent();
            // Runs after InitializeComponent because it works on the controls that call creates.
            this.infraFormExtender.ExtendForm();
            this.upr = upr;
            this.Text = "Umowy cywilnoprawne";
        }

        public override void OtworzOknoDoEdycji(Form oknowywolujace)
        {
            OtworzOknoDoEdycji(oknowywolujace, TrybPracyOknaEnum.Standardowy);
        }

        /// <summary>
        /// The dates are set before the radio button is checked, so the first filter is built from
        /// the company period. Those change events may filter an empty dataset; the load that
        /// follows applies the filter again to the real rows.
        /// </summary>
        void OtworzOknoDoEdycji(Form oknowywolujace, TrybPracyOknaEnum trybpracyokna)
        {
            TrybPracyOkna = trybpracyokna;

            XOkresy okresFirmy = CntrlXOkresy.okresFirmy;
            ideDataOd.Value = okresFirmy.dataOd;
            ideDataDo.Value = okresFirmy.dataDo;
            rbDatyUmowyWskazane.Checked = true;
            WlaczWylaczKontrolkiDaty();

            WczytanieDanychWybranejOsoby();

            // menu
            ToolStrip mainMenu = null;
            // The menu is merged into the calling form's menu only while AllowMerge is true.
            // Clearing it afterwards stops the same items from being merged again when the window
            // is reopened.
            if (MainMenuStrip != null)
            {
                if (MainMenuStrip.AllowMerge)
                {
                    mainMenu = (ToolStrip)oknowywolujace.MainMenuStrip;
                    ToolStripManager.Merge(mainMenu, MainMenuStrip);
                }
                MainMenuStrip.AllowMerge = false;
            }

            // A window that is already open is only brought to front rather than shown a second
            // time.
            if (Visible)
                Activate();
            else
                Show(oknowywolujace);
        }

        /// <summary>
        /// Every button handler calls this after its dialog closes, so reloading by NrEwid and
        /// reapplying the filter is how changes reach the grid.
        /// </summary>
        public override void WczytanieDanychWybranejOsoby()
        {
            base.WczytanieDanychWybranejOsoby();

            CntrlUC cont = new CntrlUC(upr);
            cont.GetData(WybranaOsoba.NrEwid, dsFrmUC1);
            UstawFiltrDanych();
        }

        /// <summary>
        /// Keeps contracts whose period overlaps the chosen range [From, To]: the end date is
        /// missing or is not before From, and the start date is not after To. A blank editor drops
        /// its condition. If both are blank, the list is empty and Join yields "", so no rows are
        /// hidden.
        /// </summary>
        void UstawFiltrDanych()
        {
            if (rbDatyUmowyWskazane.Checked)
            {
                List<string> conditions = new List<string>();
                if (!ideDataOd.ValueIsDbNull)
                {
                    string condDataZakonczenia
                        = dsFrmUC1.KPKUPiC.DataUmowyDoColumn.ColumnName + " IS NULL"
                        + " OR " + dsFrmUC1.KPKUPiC.DataUmowyDoColumn.ColumnName + "  >= '"
                        + ideDataOd.Value.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) + @"'";
                    conditions.Add("(" + condDataZakonczenia + ")");
                }
                if (!ideDataDo.ValueIsDbNull)
                {
                    string condDataRozpoczecia
                        = dsFrmUC1.KPKUPiC.DataUmowyOdColumn.ColumnName + " <= '"
                        + ideDataDo.Value.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) + @"'";
                    conditions.Add(condDataRozpoczecia);
                }
                bindingSource1.Filter = String.Join(" AND ", conditions);
            }
            else
            {
                bindingSource1.Filter = "";
            }
            // Copies the filter to the grid's OriginalFilter so both hold the same expression.
            infraFlexGrid1.OriginalFilter = bindingSource1.Filter;
        }

        /// <summary>
        /// The date editors are usable only in period mode; in all-contracts mode their values are
        /// ignored by the filter.
        /// </summary>
        void WlaczWylaczKontrolkiDaty()
        {
            ideDataOd.Enabled = rbDatyUmowyWskazane.Checked;
            ideDataDo.Enabled = rbDatyUmowyWskazane.Checked;
        }



        /// <summary>
        /// Opens the add-contract dialog for the selected person, then reloads.
        /// </summary>
        private void btnDopisz_Click(object sender, EventArgs e)
        {
            try
            {
                XKOP wybranaOsobaKOP = XKOP.DajObiekt(WybranaOsoba.SymbolXNagObEw, WybranaOsoba.NrEwid);
                // For a person whose operation code is POBRANIE in any letter case, a KPKOP record
                // must exist first. A missing one is created with mostly empty or default values.
                if (wybranaOsobaKOP.oper.ToUpper() == "POBRANIE")
                {
                    KPKOP KPwybranaOsobaXKOP
                      = KPKOP.DajObiekt(wybranaOsobaKOP.sySlow, wybranaOsobaKOP.nrEwid);

                    if (KPwybranaOsobaXKOP == null)
                    {
                        KPwybranaOsobaXKOP = new KPKOP(
                            wybranaOsobaKOP.nrEwid, wybranaOsobaKOP.sySlow, '\0', "", "", "", "", "", '\0', null, null, '\0', new DateTime(1753, 1, 1), new DateTime(1753, 1, 1), "",
                              upr.Login, upr.Login, "", "", null, "", "", upr.Login, System.DateTime.Now);
                        KPwybranaOsobaXKOP.Dopisz();
                    }
                }

                FrmUCDM frmUmowaCywdm
                  = new FrmUCDM(wybranaOsobaKOP, upr, XKPConst.SymbolXNagObEw);
                frmUmowaCywdm.ShowDialog(this);

                WczytanieDanychWybranejOsoby();

            }
            catch (Exception ex)
            {
                // Any failure, including in record creation, is reported as a failed add.
                OknaDialogowe.DodawanieNiePowiodloSie(this, ex);
            }
        }

        /// <summary>
        /// Edits the contract in the current grid row through FrmUCDM.Zmien, then reloads; errors
        /// are reported as a failed change.
        /// </summary>
        private void btnZmien_Click(object sender, EventArgs e)
        {
            try
            {
                XKOP wybranaOsobaKOP = XKOP.DajObiekt(WybranaOsoba.SymbolXNagObEw, WybranaOsoba.NrEwid);
                DSFrmUC.KPKUPiCRow row = (DSFrmUC.KPKUPiCRow)((DataRowView)bindingSource1.Current).Row;
                KPKUPiC kpkupic = KPKUPiC.DajObiekt(row.TypUmowy[0], row.NrEwid, row.NrUmowy);
                // A non-empty end code, or an end date that differs from the contract's end date,
                // marks the contract as already ended. Changing it withdraws that ending, so the
                // user must confirm.
                if (kpkupic.kodZakoncz != "" || kpkupic.dataZakoncz != kpkupic.dataUmowyDo)
                {
                    if (OknaDialogowe.QuestionSzablon("Umowa zastała zakonczona. Zmiana warunków umowy wycofuje datę i sposób zakończenia umowy. Czy kontynuować?"
                        , "Uwaga", this) == DialogResult.No)
                        return;
                }
                FrmUCDM okno = new FrmUCDM(wybranaOsobaKOP, upr, XKPConst.SymbolXNagObEw);
                okno.Zmien(kpkupic, this);

                WczytanieDanychWybranejOsoby();
            }
            catch (Exception ex)
            {
                OknaDialogowe.ModyfikacjaNiePowiodlaSie(this, ex);
            }
        }

        /// <summary>
        /// Opens the contract-ending dialog for the current row; nothing happens while the grid
        /// cursor is on one of the fixed header rows.
        /// </summary>
        private void btnZakoncz_Click(object sender, EventArgs e)
        {
            if (infraFlexGrid1.Row < infraFlexGrid1.Rows.Fixed) return;
            DSFrmUC.KPKUPiCRow row = (DSFrmUC.KPKUPiCRow)((DataRowView)bindingSource1.Current).Row;
            KPKUPiC kpkupic = KPKUPiC.DajObiekt(row.TypUmowy[0], row.NrEwid, row.NrUmowy);
            WybranaOsobaXKOP wybranaOsobaKOP = WybranaOsoba as WybranaOsobaXKOP;

            // An end date with a year after 1900 counts as already set, so the user is asked
            // before changing it; earlier dates count as empty.
            if (kpkupic.dataZakoncz.Year > 1900
              && OknaDialogowe.QuestionSzablon("Czy chcesz zmienić datę zakończenia umowy?"
              , "Zmiana daty zakończenia", this) == DialogResult.No
              )
            {
                return;
            }

            var okno = new FrmUCZakonczenieUmowy(upr, new CntrlUC(upr), kpkupic, wybranaOsobaKOP);
            okno.ShowDialog(this);

            // The row index is saved before reloading. If that index no longer exists, the setter
            // throws and the cursor falls back to the last row.
            int currRow = infraFlexGrid1.Row;

            WczytanieDanychWybranejOsoby();
            try
            {
                infraFlexGrid1.Row = currRow;
            }
            catch
            {
                infraFlexGrid1.Row = infraFlexGrid1.Rows.Count - 1;
            }
        }

        /// <summary>
        /// Deletes the current contract only if no payments refer to it, then reloads and keeps the
        /// cursor position as in the ending handler.
        /// </summary>
        private void btnUsun_Click(object sender, EventArgs e)
        {
            if (infraFlexGrid1.Row < infraFlexGrid1.Rows.Fixed) return;
            DSFrmUC.KPKUPiCRow row = (DSFrmUC.KPKUPiCRow)((DataRowView)bindingSource1.Current).Row;
            KPKUPiC kpkupic = KPKUPiC.DajObiekt(row.TypUmowy[0], row.NrEwid, row.NrUmowy);

            var sd = new Infra.Formy.SplashDialog("Czekaj...", "Trwa sprawdzanie mozliwości usunięcia umowy");
            sd.Show();
            bool czySaWyplaty;
            try
            {
                // The second payment source is queried only when the first finds nothing. The
                // splash is closed on both the error path and the normal path.
                czySaWyplaty =
                       KPUCRachunki.SprawdzCzySaWyplaty(kpkupic.nrEwid, kpkupic.nrUmowy, kpkupic.typUmowy)
                    || KPWyplatySkladniki.SprawdzCzySaWyplaty(kpkupic.nrEwid, kpkupic.nrUmowy, kpkupic.typUmowy);
            }
            catch (Exception exSpr)
            {
                sd.Close();
                OknaDialogowe.UsuniecieNiePowiodloSie(this, exSpr);
                return;
            }
            sd.Close();

            if (czySaWyplaty)
            {
                OknaDialogowe.AsteriskSzablon("Dokonano wypłat do umowy - usuwanie niemożliwe", "Uwaga");
                return;
            }

            // Deletion runs only after the user answers Yes.
            if (OknaDialogowe.QuestionSzablon("Czy usunąć dane o umowie?", "Usunąć?") == DialogResult.Yes)
            {
                try
                {
                    kpkupic.Usun();

                    int currRow = infraFlexGrid1.Row;

                    WczytanieDanychWybranejOsoby();
                    try
                    {
                        infraFlexGrid1.Row = currRow;
                    }
                    catch
                    {
                        infraFlexGrid1.Row = infraFlexGrid1.Rows.Count - 1;
                    }

                }
                catch (Exception excn)
                {
                    OknaDialogowe.UsuniecieNiePowiodloSie(this, excn);
                }
            }
        }

        /// <summary>
        /// Opens the conditions dictionary for the contract in the current row.
        /// </summary>
        private void btnWarunki_Click(object sender, EventArgs e)
        {
            if (infraFlexGrid1.Row < infraFlexGrid1.Rows.Fixed) return;
            DSFrmUC.KPKUPiCRow row = (DSFrmUC.KPKUPiCRow)((DataRowView)bindingSource1.Current).Row;
            KPKUPiC kpkupic = KPKUPiC.DajObiekt(row.TypUmowy[0], row.NrEwid, row.NrUmowy);
            WybranaOsobaXKOP wybranaOsobaKOP = WybranaOsoba as WybranaOsobaXKOP;

            CntrlKPZATR_UC_UMOWA cont = new CntrlKPZATR_UC_UMOWA(upr);
            cont.PokazSlownik(kpkupic, wybranaOsobaKOP, null, this);
        }

        /// <summary>
        /// Opens the document list for the current contract, typed as UC. Any exception is shown as
        /// a plain message.
        /// </summary>
        private void btnDok_Click(object sender, EventArgs e)
        {
            try
            {
                DSFrmUC.KPKUPiCRow row = (DSFrmUC.KPKUPiCRow)((DataRowView)bindingSource1.Current).Row;
                KPKUPiC kpkupic = KPKUPiC.DajObiekt(row.TypUmowy[0], row.NrEwid, row.NrUmowy);
                CntrlKPDOKPRAC cont = new CntrlKPDOKPRAC(upr);
                string typUmowy = kpkupic.typUmowy.ToString();
                string nrUmowy = kpkupic.nrUmowy;
                WybranaOsobaXKOP wybranaOsobaKOP = WybranaOsoba as WybranaOsobaXKOP;
                cont.PokazSlownik(kpkupic.nrEwid, typUmowy, nrUmowy, null, null,
                  wybranaOsobaKOP.SymbolXNagObEw,
                  CntrlKPDOKPRAC.TypUmowy.UC, this);
            }
            catch (Exception ex)
            {
                OknaDialogowe.AsteriskSzablon(ex.Message, "Uwaga");
            }
        }

        /// <summary>
        /// Switching mode enables or disables the date editors and rebuilds the filter.
        /// </summary>
        private void rbDatyUmowy_CheckedChanged(object sender, EventArgs e)
        {
            WlaczWylaczKontrolkiDaty();
            UstawFiltrDanych();
        }

        /// <summary>
        /// Editing either date refilters immediately.
        /// </summary>
        private void ideDatyUmowy_ValueChanged(object sender, EventArgs e)
        {
            UstawFiltrDanych();
        }

    }
}
