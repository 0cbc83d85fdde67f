/*
 * Lists the payments recorded for one decision in a grid and lets the user add, change, delete,
 * print, view details of, refund an overpayment on, or reverse a payment. Every data-changing
 * action ends by calling GetData, which clears the dataset, reloads it for the decision and tries
 * to keep the grid row. bds_CurrentChanged enables the overpayment-refund button only for rows
 * with a nonzero overpayment, and the pause flag stops it from reacting while the dataset is being
 * refilled. Deletion and reversal run their database writes in one transaction on the connection
 * taken from upr.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;


namespace Infra.Mandaty
{
    public partial class FrmWplatyW : Form
    {
        /// <summary>
        /// Permission checker, also the source of the database access used to open and close
        /// connections and transactions.
        /// </summary>
        private Bezpieczenstwo.Uprawnienia upr;
        private CntrlMDTWplatyW cntrl;
        /// <summary>
        /// The decision whose payments are shown; it is passed to loading, the edit and print
        /// dialogs, and the reversal's column-number lookup.
        /// </summary>
        private DebtDecisionRecord decyzja;

        /// <summary>
        /// True only while GetData refills the dataset, so the CurrentChanged events raised by
        /// Clear and the reload are ignored.
        /// </summary>
        private bool pause;

        public FrmWplatyW(DebtDecisionRecord decyzja, CntrlMDTWplatyW cntrl, Bezpieczenstwo.Uprawnienia upr)
        {
            this.upr = upr;
            this.cntrl = cntrl;
            this.decyzja = decyzja;

            this.InitializeComponent();

            // Add, change, delete and print are enabled once, from the "WPLATYW" permission codes;
            // the reversal menu item checks the "NOWY" right again on each click.
            infraForm5Buttons1.BtnDopisz.Enabled = upr.CzyUprawniony("MDT", "SLOW", "WPLATYW", "NOWY");
            infraForm5Buttons1.BtnZmien.Enabled = upr.CzyUprawniony("MDT", "SLOW", "WPLATYW", "ZMIANA");
            infraForm5Buttons1.BtnUsun.Enabled = upr.CzyUprawniony("MDT", "SLOW", "WPLATYW", "USUN");
            infraForm5Buttons1.BtnDrukuj.Enabled = upr.CzyUprawniony("MDT", "SLOW", "WPLATYW", "DRUK");
        }

        /// <summary>
        /// Reloads all payments for the decision and tries to keep the cursor on the same grid row
        /// index.
        /// </summary>
        private void GetData()
        {
            pause = true;
            // zapamiętuj bieżący wiersz
            int bw = dg.Row;
            // pobierz dane
            ds.MDTWplatyW.Clear();
            MDTWplatyW.DajWszystko(decyzja, ds);
            try
            {
                // If assigning the saved index throws, for example after the last row was deleted,
                // the catch moves the cursor to the last row instead.
                dg.Row = bw;
            }
            catch
            {
                dg.Row = dg.Rows.Count - 1;
            }
            pause = false;
            // Button states are refreshed explicitly here because the events raised during the
            // reload were suppressed.
            bds_CurrentChanged(null, null);
        }

        private void infraForm4Buttons1_DopiszClick(object sender, EventArgs e)
        {
            using (FrmWplatyWDM frm = new FrmWplatyWDM(cntrl, decyzja, upr))
            {
                // dopisuj
                if (frm.Dopisz(this) == DialogResult.OK)
                {
                    // After the reload, the grid is positioned on the row whose nrKol matches the
                    // payment the dialog returned.
                    GetData();
                    // ustaw na ostatnim dopisanym wierszu
                    dg._UstawNaWierszu(new string[] { "nrKol", frm.wartosc.nrKol.Value.ToString() });
                }
            }
        }

        private void infraForm4Buttons1_UsunClick(object sender, EventArgs e)
        {
            // Grid rows below Rows.Fixed are header rows (the designer sets two), so a row index
            // there means no payment is selected.
            if (dg.Row < dg.Rows.Fixed)
            {
                Automaty.InfraToastNotifier.Ostrzezenie("Nie zaznaczono pozycji");
                return;
            }
            DSMDTWplatyW.MDTWplatyWRow row = (DSMDTWplatyW.MDTWplatyWRow)((DataRowView)bds.Current).Row;
            // The business object is looked up by decision and column number from the current row
            // before the user is asked to confirm.
            MDTWplatyW wplata = MDTWplatyW.DajObiekt(row.NrDec, row.NrKol);
            if (Standardy.OknaDialogowe.Usunac(this) == DialogResult.Yes)
            {
                try
                {
                    // Payment details are removed before the payment itself, inside one
                    // transaction; on any exception both are rolled back and an error dialog is
                    // shown.
                    upr.DajDostepBd().OtworzPolaczenie();
                    upr.DajDostepBd().OtworzTransakcje();
                    PaymentDetail.Usun(wplata);   
                    wplata.Usun();
                    upr.DajDostepBd().ZamknijTransakcje(true);
                    upr.DajDostepBd().ZamknijPolaczenie();
                }
                catch (Exception ex)
                {
                    upr.DajDostepBd().ZamknijTransakcje(false);
                    upr.DajDostepBd().ZamknijPolaczenie();
                    Standardy.OknaDialogowe.UsuniecieNiePowiodloSie(this, ex);
                }
                // The grid is reloaded whether the delete succeeded or failed.
                GetData();
            }
        }

        private void infraForm4Buttons1_ZmienClick(object sender, EventArgs e)
        {
            if (dg.Row < dg.Rows.Fixed)
            {
                Automaty.InfraToastNotifier.Ostrzezenie("Nie zaznaczono pozycji");
                return;
            }
            using (FrmWplatyWDM frm = new FrmWplatyWDM(cntrl, decyzja, upr))
            {
                // pobierz daną wpłatę
                DSMDTWplatyW.MDTWplatyWRow row = (DSMDTWplatyW.MDTWplatyWRow)((DataRowView)bds.Current).Row;
                // The payment is re-read by its key rather than taken from the grid row and then
                // handed to the edit dialog.
                MDTWplatyW wplata = MDTWplatyW.DajObiekt(row.NrDec, row.NrKol);
                // modyfikuj
                if (frm.Modyfikuj(wplata, this) == DialogResult.OK)
                {
                    GetData();
                    // ustaw na zmienionym wierszu
                    dg._UstawNaWierszu(new string[] { "nrKol", frm.wartosc.nrKol.Value.ToString() });
                }
            }
        }

        private void FrmMDTDaneDodatkowe_Load(object sender, EventArgs e)
        {
            Infra.Formy.Narzedzia.PoprawUlozenieToolStrip(toolStripContainer1.TopToolStripPanel);
            // Loads the data after the tool strips are arranged and before the form extender runs.
            GetData();
            bds_CurrentChanged(null, null);
            infraFormExtender1.ExtendForm();
        }

        private void infraWordExcelToolStrip1_RefreshClick(EventArgs args, object sender)
        {
            GetData();
        }

        private void infraForm5Buttons1_DrukujClick(object sender, EventArgs e)
        {
            // utwórz obiekt wydruku
            using (FrmWplatyWWydruk frm = new FrmWplatyWWydruk(upr, cntrl, decyzja))
            {
                // pokaż wydruk
                frm.PokazWydruk(this);
            }
        }

        private void bds_CurrentChanged(object sender, EventArgs e)
        {
            // During a reload the handler does nothing; GetData calls it again once pause is
            // cleared.
            if (pause) return;
            btnOdsetki.Enabled = true;
            var row = bds.Current as DataRowView;
            // With no current row, the refund button keeps whatever state it had before.
            if (row != null && row.Row != null)
            {
                DSMDTWplatyW.MDTWplatyWRow mWplata = (DSMDTWplatyW.MDTWplatyWRow)row.Row;
                // A null or zero overpayment disables the refund button; any other value enables
                // it.
                if (mWplata.IsNadplataNull() || mWplata.Nadplata == 0)
                    btnZwrocNadplate.Enabled = false;
                else
                    btnZwrocNadplate.Enabled = true;
            }
        }

        private void btnOdsetki_Click(object sender, EventArgs e)
        {
            if (bds.Current == null)
            {
                Automaty.InfraToastNotifier.Ostrzezenie("Nie zaznaczono pozycji");
                return;
            }
            DSMDTWplatyW.MDTWplatyWRow mWplata = (DSMDTWplatyW.MDTWplatyWRow)((DataRowView)bds.Current).Row;
            // Details are shown for the payment re-read by decision and column number through a
            // new PaymentDetailsController.
            MDTWplatyW wplata = MDTWplatyW.DajObiekt(mWplata.NrDec, mWplata.NrKol);
            PaymentDetailsController cnt = new PaymentDetailsController(upr);
            cnt.Pokaz(wplata, this);
        }

        private void btnZwrocNadplate_Click(object sender, EventArgs e)
        {
            if (bds.Current == null)
            {
                Automaty.InfraToastNotifier.Ostrzezenie("Nie zaznaczono pozycji");
                return;
            }
            // The date dialog starts at today; a null result skips the refund and leaves the data
            // unchanged.
            DateTime? dt = DateTime.Today;
            using (Formy.FrmWyborDaty frmData = new Formy.FrmWyborDaty("Wprowadź datę zwrotu nadpłaty", "Data zwrotu"))
                dt = frmData.PokazOkno("Wprowadź datę zwrotu nadpłaty", "Data zwrotu", dt);
            if (dt.HasValue)
            {
                DSMDTWplatyW.MDTWplatyWRow mWplata = (DSMDTWplatyW.MDTWplatyWRow)((DataRowView)bds.Current).Row;
                // The refund itself is delegated to the controller, with the selected row and the
                // chosen date.
                cntrl.ZwrocNadplate(mWplata, dt.Value);
                GetData();
            }
        }

        private void zwróćWpłatęToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The reversal writes a new payment, so it requires the same "NOWY" right as adding
            // one.
            if (!upr.CzyUprawniony("MDT", "SLOW", "WPLATYW", "NOWY"))
            {
                Automaty.InfraToastNotifier.Ostrzezenie("Brak uprawnień");
                return;
            }
            if (bds.Current != null)
            {
                DSMDTWplatyW.MDTWplatyWRow wplata = (DSMDTWplatyW.MDTWplatyWRow)((DataRowView)bds.Current).Row;
                if (Standardy.OknaDialogowe.QuestionSzablon(String.Format("Czy na pewno wykonać zwrot wpłaty z dnia {0} o wartości {1}", wplata.Data.ToShortDateString(), wplata.Kwota), "Zwrot wpłaty", this) == DialogResult.Yes)
                {
                    // wpłata
                    MDTWplatyW wp = new MDTWplatyW(wplata.NrDec, MDTWplatyW.DajNrKol(decyzja), -wplata.Kwota, DateTime.Today, DateTime.Today, wplata.OplataKomornicza,
                        wplata.ProwizjaBankowa, "U", upr.Login, DateTime.Now);
                    // wpłaty szczegóły
                    DSZwrotWplatyW ds_wws = new DSZwrotWplatyW();
                    // Loads the original payment's detail rows into a separate dataset so they can
                    // be copied as negated rows.
                    PaymentDetail.DajWszystkoDlaWplaty(ds_wws, "MDTWplatySzczegolyW", wplata.NrDec, wplata.NrKol);
                    List<PaymentDetail> wss = new List<PaymentDetail>();
                    for (int i = 0; i < ds_wws.MDTWplatySzczegolyW.Rows.Count; i++)
                    {
                        DSZwrotWplatyW.MDTWplatySzczegolyWRow row = ds_wws.MDTWplatySzczegolyW[i];
                        // Each copied detail gets the new payment's keys, its own position i as
                        // index, negated amount, rate and interest, and today's dates; null
                        // instalment and reminder numbers stay null. For example, a detail with
                        // amount 100 and interest 5 becomes -100 and -5.
                        PaymentDetail ws = new PaymentDetail(wp.nrDec, wp.nrKol, i, row.IsNrRatyNull() ? (int?)null : row.NrRaty,
                            row.IsNrUpomnieniaNull() ? (string)null : row.NrUpomnienia, row.RodzWplaty[0], -row.Naleznosc, DateTime.Today, 
                            row.RodzStawki[0], -row.Stawka, 0, DateTime.Today, DateTime.Today, -row.Odsetki, upr.Login, DateTime.Now);
                        wss.Add(ws);
                    }
                    // dopisuj
                    upr.DajDostepBd().OtworzPolaczenie();
                    upr.DajDostepBd().OtworzTransakcje();
                    try
                    {
                        // The payment header is inserted before its details; if any insert fails,
                        // all of them are rolled back.
                        wp.Dopisz();
                        for (int i = 0; i < wss.Count; i++)
                        {
                            wss[i].Dopisz();
                        }
                        Automaty.InfraToastNotifier.Sukces("Zwrot wpłaty zakończony");
                        upr.DajDostepBd().ZamknijTransakcje(true);
                        upr.DajDostepBd().ZamknijPolaczenie();
                    }
                    catch(Exception ex)
                    {
                        upr.DajDostepBd().ZamknijTransakcje(false);
                        upr.DajDostepBd().ZamknijPolaczenie();
                        Standardy.OknaDialogowe.ErrorSzablon("Uwaga", "Wystąpiły błędy podczas zwracania wpłaty", this, ex);
                    }
                }
            }
            else
                Automaty.InfraToastNotifier.Ostrzezenie("Nie zaznaczono pozycji");
            // The grid is reloaded after a reversal, a declined confirmation or the no-selection
            // warning, but not when permission is missing.
            GetData();
        }
    }
}
