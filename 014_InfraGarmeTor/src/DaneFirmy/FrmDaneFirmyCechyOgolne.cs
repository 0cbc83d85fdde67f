/*
 * Shows the company-feature rows of the XFirmaCechy table in a grid and echoes the current row's
 * details into the status-strip labels. Adding, changing, deleting and the record card are handed
 * to the CntrlDaneFirmy controller. After a change the dataset is reloaded with SetData and the
 * grid is moved back to the affected row. Printing fills a separate dataset, dsWydruk, runs the
 * FrmWydruk dialog, and formats each detail section of repDetale from bdsWydruk, using the licznik
 * counter as the row index.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using Wydruki.Prezentacja;

namespace Infra.GarmeTor.DaneFirmy
{
    public partial class FrmDaneFirmyCechyOgolne : Form
    {
        /// <summary>
        /// Used for the button permission checks in the constructor, for turning operator ids into
        /// user descriptions, and passed on to the print dialog and the search controller.
        /// </summary>
        Bezpieczenstwo.Uprawnienia upr;
        CntrlDaneFirmy cntrl;
        /// <summary>
        /// Counts the detail sections printed so far. It is reset to 0 before each print and used
        /// 1-based, so section n reads bdsWydruk[n-1].
        /// </summary>
        int licznik;
        /// <summary>
        /// Assigned in DrukujClick before the report is shown; repDetale_StartSection reads texts
        /// and options from it.
        /// </summary>
        FrmWydruk f;

        /// <summary>
        /// Swaps the designer-made dataset for the caller's one, so the grid shows the controller's
        /// data. Each missing FIRMACECHY right (NOWY, ZMIANA, USUN, DRUKUJ) disables the matching
        /// button.
        /// </summary>
        public FrmDaneFirmyCechyOgolne(DSDaneFirmy ds, CntrlDaneFirmy cntrl,
            Bezpieczenstwo.Uprawnienia upr)
        {
            InitializeComponent();
            this.cntrl = cntrl;
            this.upr = upr;
            Bindings.DataSource = ds;
            this.ds = ds;
            if (!upr.CzyUprawniony("XX", "SLOW", "FIRMACECHY", "NOWY")) { infraForm5Buttons1.btnDopisz.Enabled = false; }
            if (!upr.CzyUprawniony("XX", "SLOW", "FIRMACECHY", "ZMIANA")) { infraForm5Buttons1.btnZmien.Enabled = false; }
            if (!upr.CzyUprawniony("XX", "SLOW", "FIRMACECHY", "USUN")) { infraForm5Buttons1.BtnUsun.Enabled = false; }
            if (!upr.CzyUprawniony("XX", "SLOW", "FIRMACECHY", "DRUKUJ")) { infraForm5Buttons1.BtnDrukuj.Enabled = false; }
        }

        /// <summary>
        /// Reloads the bound dataset through the controller. Callers keep the grid row themselves
        /// and restore it afterwards.
        /// </summary>
        private void SetData()
        {
            cntrl.GetData(ds);
        }

        private void bds_CurrentChanged(object sender, EventArgs e)
        {
            try
            {
                // If there is no current row, or a typed column getter throws on DBNull, the empty
                // catch leaves the labels showing the previous row's values.
                DSDaneFirmy.XFirmaCechyRow row = (DSDaneFirmy.XFirmaCechyRow)((DataRowView)Bindings.Current).Row;

                // The array order fixes which label gets which value. Open and modify stamps keep
                // their time part, the other dates are shortened, and operator ids are shown as
                // user descriptions.
                string[] t = { row.NaFirmy1, row.NaFirmy2, row.NaFirmy3, row.NaFirmy4,
                    row.DataOtw.ToString(), upr.DajOpisUzytkownika(row.OperOtw),
                    row.DataCzas.ToString(), upr.DajOpisUzytkownika(row.Oper),
                    row.DataRozpDzial.ToShortDateString(), row.DataObowOd.ToShortDateString(),
                    row.OrganRejestr, row.DokRejestr, row.DataRejestr.ToShortDateString() };

                lblNaFirmy1.Text = t[0];
                lblNaFirmy2.Text = t[1];
                lblNaFirmy3.Text = t[2];
                lblNaFirmy4.Text = t[3];
                lblDataOtw.Text = t[4];
                lblOperOtw.Text = t[5];
                lblDataCzas.Text = t[6];
                lblOper.Text = t[7];
                lblDataRozpDzial.Text = t[8];
                lblDataObowOd.Text = t[9];
                lblOrganRejestr.Text = t[10];
                lblDokRejestr.Text = t[11];
                lblDataRejestr.Text = t[12];
            }
            catch
            {
            }
        }

        /// <summary>
        /// Once the form is visible, selects the row whose Aktywny column is "True".
        /// </summary>
        private void FrmDaneFirmyCechyOgolne_Shown(object sender, EventArgs e)
        {
            dgMain._UstawNaWierszu("Aktywny", "True");
        }

        /// <summary>
        /// The controller returns null when nothing was added. Otherwise the data is reloaded and
        /// the grid jumps to the new row by its SyPodm.
        /// </summary>
        private void infraForm5Buttons1_DopiszClick(object sender, EventArgs e)
        {
            XFirmaCechy nowy = cntrl.Dopisz(ds, this);
            if (nowy != null)
            {
                SetData();
                dgMain._UstawNaWierszu("SyPodm", nowy.syPodm);
            }
        }

       /// <summary>
       /// Shows the OK button that the designer hides, enabling the OkClick path that hands the
       /// selected row to the controller.
       /// </summary>
       internal void ShowOK() {infraForm5Buttons1.BtnOk.Visible = true;}

        private void infraForm5Buttons1_OkClick(object sender, EventArgs e)
        {
            if (dgMain._BiezacyRekordIndeks < 0)
            {
                MessageBox.Show("Nie zaznaczono pozycji"); return;
            }
            // The object for the selected SyPodm is recorded in the controller before any form
            // closes.
            cntrl.UstawZnaleziony(cntrl.DajObiekt(dgMain[dgMain.Row, "SyPodm"].ToString()));
            try
            {
                // When this form is hosted inside another control, the host form is closed. With
                // no parent the call throws, and the form closes itself instead.
                this.Parent.FindForm().Close();}
            catch
            {
                Close();
            }

        }

        private void infraForm5Buttons1_ZmienClick(object sender, EventArgs e)
        {
            if (dgMain._BiezacyRekordIndeks < 0)
            {
                MessageBox.Show("Nie zaznaczono pozycji"); return;
            }
            // Passes the controller object for the selected SyPodm. A null result means nothing
            // changed, so no reload happens.
            XFirmaCechy nowy = cntrl.Modyfikuj(ds,
                cntrl.DajObiekt(dgMain[dgMain.Row, "SyPodm"].ToString()), this);
            if (nowy != null)
            {
                SetData();
                dgMain._UstawNaWierszu("SyPodm", nowy.syPodm);
            }
        }

        private void infraForm5Buttons1_UsunClick(object sender, EventArgs e)
        {
            if (dgMain._BiezacyRekordIndeks < 0)
            { MessageBox.Show("Nie zaznaczono pozycji"); return; }
            // Deleting is refused while only one entity remains; the user is told to modify it
            // instead.
            if (cntrl.IlePodmiotow() == 1)
            {
                Standardy.OknaDialogowe.AsteriskSzablon("Nie można usuwać ostatniego podmiotu z tablicy danych firmy. Dokonaj modyfikacji danych tego podmiotu.");
                return;
            }
            DialogResult war1;
            war1 = Standardy.OknaDialogowe.Usunac(this);
            if (DialogResult.No == war1) { return; }
            string syPodm = dgMain[dgMain.Row, "SyPodm"].ToString();
            XFirmaCechy row = cntrl.DajObiekt(syPodm);

            // Keeps the grid row so the cursor can return near the same place after the reload.
            int w = dgMain.Row;
            try
            {

                {
                    // Deleting the active entity needs a replacement. The search dialog repeats
                    // while the user picks the row being deleted, and a cancelled search (null)
                    // ends the method without deleting.
                    if (row.aktywny)
                    {
                        DialogResult war;
                        war = Standardy.OknaDialogowe.QuestionSzablon("Podmiot jest aktywnym podmiotem. W razie kontynuacji należy" +
                            " wybrać inny aktywny podmiot. Czy kontynuować?", "Podmiot aktywny", this);
                        if (DialogResult.Yes == war)
                        {
                            XFirmaCechy noweAktywny=null;
                            do
                            {
                                noweAktywny = new CntrlDaneFirmy(upr).Szukaj(this);
                                if (noweAktywny != null && noweAktywny.syPodm == row.syPodm)
                                { 
                                    Standardy.OknaDialogowe.AsteriskSzablon("Wybrany podmiot jest usuwanym podmiotem." +
                                    " Proszę wybrać inny.");
                                }
                            } while (noweAktywny != null && noweAktywny.syPodm == row.syPodm);
                            // The chosen replacement is passed to the controller together with the
                            // row being deleted.
                            if (noweAktywny != null) cntrl.Usun(row, noweAktywny);
                                else 
                                    return;
                        }
                        else return;
                     }
                    else cntrl.Usun(row, null);
                 }
                SetData();
                try 
                { 
                    // If the old index can no longer be set, for example after the last row was
                    // removed, the cursor falls back to the last grid row.
                    dgMain.Row = w;}
                catch 
                { dgMain.Row = dgMain.Rows.Count - 1; 
                }
            }
            catch (Exception exc)
            {
                // Any exception from the delete or the reload ends up in this dialog.
                Standardy.OknaDialogowe.UsuniecieNiePowiodloSie(this, exc);
            }
        }

        private void infraWordExcelToolStrip1_RefreshClick(EventArgs args, object sender)
        {
            // Same keep-reload-restore pattern as after a delete.
            int wiersz = dgMain.Row;
            SetData();
            try { dgMain.Row = wiersz; }
            catch 
            { dgMain.Row = dgMain.Rows.Count - 1;}
        }

        private void repDetale_StartSection(object sender, C1.Win.C1Report.ReportEventArgs e)
        {
            if (e.Section == C1.Win.C1Report.SectionTypeEnum.Detail)
            {
                licznik++;
                // Third detail section example: licznik becomes 3 and bdsWydruk[2] is read. Report
                // order must therefore match bdsWydruk's filtered and sorted order.
                DSDaneFirmy.XFirmaCechyRow row = (DSDaneFirmy.XFirmaCechyRow)((DataRowView)bdsWydruk[licznik - 1]).Row;
                repDetale.Fields["Col1"].Text = licznik.ToString();
                repDetale.Fields["Col2"].Text= row.SyPodm+" Kraj: "+row.SyKraj + (row.PlaciVAT ? " VAT" : "") + 
                    "\n" + row.SyFormyPraw +
                 "\n"+ row.NaSkrFirmy;
                // Name parts after the first start a new line only when they are non-empty. "A",
                // "", "B", "" gives "A\nB".
                repDetale.Fields["Col3"].Text = row.NaFirmy1 +
                    (row.NaFirmy2==""? row.NaFirmy2: "\n"+row.NaFirmy2) + 
                    (row.NaFirmy3==""? row.NaFirmy3: "\n"+row.NaFirmy3) + 
                    (row.NaFirmy4==""? row.NaFirmy4:  "\n"+row.NaFirmy4);
                repDetale.Fields["Col4"].Text = row.IdMiejscowosc + "\nul.: " + row.Ulica +"\n"+
                    f.DajTekst(1176) + row.NrDomu +(row.NrLokalu=="" ? "": "/"+row.NrLokalu);
                repDetale.Fields["Col5"].Text = "Poczta: " + row.KodPoczt +"\n"+
                    row.IdPocztaMiejsc;
                // NIP is printed when present, otherwise NIP-UE. Col7 shows REGON for legal
                // persons and PESEL for others.
                repDetale.Fields["Col6"].Text = row.NIP !=  ""?   "NIP: " + row.NIP: "NIP-UE: " + row.NIPUE;
                repDetale.Fields["Col7"].Text = row.OsobaPrawna? row.Regon: row.PESEL;
                repDetale.Fields["Col8"].Text = row.SyWaluty;
                // The underline field is shown only when option "01Podkresl" equals "True",
                // ignoring case.
                if (f.DajWartoscOpcji("01Podkresl").ToUpper() == bool.TrueString.ToUpper())
                    repDetale.Fields["Linia"].Visible = true;
                else repDetale.Fields["Linia"].Visible = false;
            }
        }

        private void infraForm5Buttons1_DrukujClick(object sender, EventArgs e)
        {
            // Definitions are reloaded from resources so that texts changed by an earlier print,
            // such as Linia1 with its appended date range, do not build up.
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmDaneFirmyCechyOgolne));
            repDetale.ReportDefinition = resources.GetString("repDetale.ReportDefinition");
            repRaportWyboru.ReportDefinition = resources.GetString("repRaportWyboru.ReportDefinition");
            repTabelaNazw.ReportDefinition = resources.GetString("repTabelaNazw.ReportDefinition");
            repTabelaNumerow.ReportDefinition = resources.GetString("repTabelaNumerow.ReportDefinition");
            repTabelaFiltra.ReportDefinition = resources.GetString("repTabelaFiltra.ReportDefinition");

            // Removing the handler before adding it leaves exactly one subscription, so each
            // detail section raises licznik once.
            try
            { repDetale.StartSection -= new C1.Win.C1Report.ReportEventHandler(this.repDetale_StartSection); }
            catch { }
            repDetale.StartSection += new C1.Win.C1Report.ReportEventHandler(this.repDetale_StartSection);
            // Resets the counter and the print dataset so a new print starts from row 0 with no
            // earlier rows.
            licznik = 0;
            dsWydruk.XFirmaCechy.Clear();
            // Copying the grid's filter and sort makes the printed rows match what the grid shows.
            bdsWydruk.Filter = Bindings.Filter;
            bdsWydruk.Sort = Bindings.Sort;
            // Maps upper-case column names to the captions the print dialog offers.
            Dictionary<string, string> nazwyPolWydruku = new Dictionary<string, string>();
            nazwyPolWydruku.Add("SYPODM", "Symbol");
            nazwyPolWydruku.Add("NASKRFIRMY", "Nazwa skrócona");
            nazwyPolWydruku.Add("SYKRAJ", "Kraj");
            nazwyPolWydruku.Add("IDMIEJSCOWOSC", "Miejscowość");
            nazwyPolWydruku.Add("ULICA", "Ulica");
            nazwyPolWydruku.Add("NRDOMU", "Nr domu");
            nazwyPolWydruku.Add("NRLOKALU", "Nr lokalu");
            nazwyPolWydruku.Add("PLACIVAT", "Płaci VAT");
            nazwyPolWydruku.Add("NIP", "NIP");
            nazwyPolWydruku.Add("NIPUE", "NIP-UE");
            nazwyPolWydruku.Add("KODPOCZT", "Kod poczt.");
            nazwyPolWydruku.Add("IDPOCZTAMIEJSC", "Miejsc. poczty");
            nazwyPolWydruku.Add("PESEL", "Pesel");
            nazwyPolWydruku.Add("REGON", "Regon");
            nazwyPolWydruku.Add("REGON2", "Regon2");
            nazwyPolWydruku.Add("REGON3", "Regon3");
            nazwyPolWydruku.Add("SYFORMYPRAW", "S-l formy prawnej");
            nazwyPolWydruku.Add("OSOBAPRAWNA", "Osoba prawna");
            nazwyPolWydruku.Add("SYWALUTY", "Waluta");
            nazwyPolWydruku.Add("NAFIRMY1", "Nazwa pełna cz.1");
            nazwyPolWydruku.Add("NAFIRMY2", "Nazwa pełna cz.2");
            nazwyPolWydruku.Add("NAFIRMY3", "Nazwa pełna cz.3");
            nazwyPolWydruku.Add("NAFIRMY4", "Nazwa pełna cz.4");

            f = new FrmWydruk(this, upr, "XAD", "XX-FIRMA-CECHY", repRaportWyboru, null, repTabelaNazw,
                repTabelaNumerow, repDetale, repTabelaFiltra, bdsWydruk,
                nazwyPolWydruku, new string[0]);
            // If the dialog was cancelled, no data is loaded and nothing is printed.
            if (f.Anuluj) return;

            // Print data is loaded only after the dialog, for the company's current period.
            XFirmaCechy.DajWszystkoDlaCechOgolnych(dsWydruk, CntrlXOkresy.okresFirmy.okresO);
            repDetale.DataSource.Recordset = bdsWydruk;
            C1.Win.C1Report.Field field = repRaportWyboru.Fields["Linia1"];
            // The period's start and end dates are appended to the first heading line.
            field.Text = field.Text + " " + CntrlXOkresy.okresFirmy.dataOd.ToShortDateString() + " - " +
                CntrlXOkresy.okresFirmy.dataDo.ToShortDateString();
            // The dictionary name is requested in the language chosen in the print dialog.
            repRaportWyboru.Fields["Linia2"].Text = cntrl.SySlow + " - " + cntrl.NzSlow(f.SyJezyka);
            f.PokazSlownik();
        }

        private void btnMetryczka_Click(object sender, EventArgs e)
        {
            if (dgMain._BiezacyRekordIndeks < 0)
            {
                MessageBox.Show("Nie zaznaczono pozycji"); return;
            }
            // Opens the record card for the selected SyPodm, with 0 as the controller's second
            // argument.
            cntrl.Metryczka(dgMain[dgMain.Row, "SyPodm"].ToString(), 0, this);
        }

        /// <summary>
        /// Clears the filter check box that is tied to dgMain.
        /// </summary>
        internal void UncheckFilter() { filterCheckBox1.Checked = false; }
    }
}
