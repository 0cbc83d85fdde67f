/*
 * Moves payment deadlines for three kinds of decisions. The constructor builds one grid tab per
 * kind, and the Load event runs LoadData, which replaces the three datasets and binds each grid to
 * its "Decyzje" table. The user marks rows in the grids. btnPrzesun_Click then commits the edit,
 * calls PrzesunTerminy to recompute and save the marked rows, and reloads the data.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;

namespace Infra.Mandaty.Specjalne
{
    /// <summary>
    /// Funkcje specjalne COVID-19: decyzje (GITD, WITD, ważenie), których termin płatności,
    /// termin po odwołaniu lub po wyroku sądu przypadł na okres pandemii (ZnajdzCOVID19), z
    /// przesunięciem tych terminów wg CntrlSpecjalne.COVID19TermPlat - od daty otrzymania decyzji,
    /// doręczenia decyzji GITD i rozstrzygnięcia sądu, jak w oknie decyzji. Przesuwane są wiersze
    /// z Modyfikuj = 1.
    /// </summary>
    public class FrmCOVID19 : Form
    {
        private readonly CntrlSpecjalne cntrl;
        private readonly Uprawnienia upr;
        private readonly TabControl tabs = new TabControl();
        private readonly DataGridView dgGITD = new DataGridView();
        private readonly DataGridView dgWITD = new DataGridView();
        private readonly DataGridView dgW = new DataGridView();
        private readonly Button btnPrzesun = new Button();
        private readonly Button btnZamknij = new Button();
        /// <summary>
        /// These are null until LoadData runs. PrzesunTerminy reads their "Decyzje" tables without
        /// checks, so it needs LoadData to have run first.
        /// </summary>
        private DataSet dsGITD;
        private DataSet dsWITD;
        private DataSet dsW;

        public FrmCOVID19(CntrlSpecjalne cntrl, Uprawnienia upr)
        {
            this.cntrl = cntrl;
            this.upr = upr;
            Text = "Funkcje specjalne COVID-19 - przesunięcie terminów płatności";
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new System.Drawing.Size(900, 520);
            tabs.SetBounds(8, 8, 884, 460);
            tabs.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            DodajZakladke("Decyzje GITD", dgGITD);
            DodajZakladke("Decyzje WITD", dgWITD);
            DodajZakladke("Decyzje - ważenie", dgW);
            btnPrzesun.Text = "Przesuń terminy płatności";
            btnPrzesun.SetBounds(600, 480, 190, 28);
            btnPrzesun.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnPrzesun.Click += btnPrzesun_Click;
            btnZamknij.Text = "Zamknij";
            btnZamknij.DialogResult = DialogResult.Cancel;
            btnZamknij.SetBounds(800, 480, 90, 28);
            btnZamknij.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            CancelButton = btnZamknij;
            Controls.AddRange(new Control[] { tabs, btnPrzesun, btnZamknij });
            Load += (s, e) => LoadData();
        }

        /// <summary>
        /// Rows cannot be added or deleted, so the grid keeps exactly the rows the search returned.
        /// Existing cells stay editable, which is how Modyfikuj gets set.
        /// </summary>
        private void DodajZakladke(string tytul, DataGridView dg)
        {
            TabPage tp = new TabPage(tytul);
            dg.Dock = DockStyle.Fill;
            dg.AllowUserToAddRows = false;
            dg.AllowUserToDeleteRows = false;
            tp.Controls.Add(dg);
            tabs.TabPages.Add(tp);
        }

        /// <summary>Decyzje trzech rodzajów z okresu pandemii.</summary>
        public void LoadData()
        {
            // Each search receives a fresh DataSet, so repeated loads never mix old and new rows.
            // Every result must contain a "Decyzje" table.
            dsGITD = MDTDecyzje.ZnajdzCOVID19(new DataSet());
            dsWITD = MDTDecyzjeWITD.ZnajdzCOVID19(new DataSet());
            dsW = DebtDecisionRecord.ZnajdzCOVID19(new DataSet());
            dgGITD.DataSource = dsGITD.Tables["Decyzje"];
            dgWITD.DataSource = dsWITD.Tables["Decyzje"];
            dgW.DataSource = dsW.Tables["Decyzje"];
        }

        /// <summary>
        /// Convert.ToInt32 accepts int, bool and numeric strings. So 1, true or "1" select the row,
        /// while 0, 2 and DBNull skip it.
        /// </summary>
        private static bool DoZmiany(DataRow r)
        {
            return r["Modyfikuj"] != DBNull.Value && Convert.ToInt32(r["Modyfikuj"]) == 1;
        }

        /// <summary>
        /// Przesuwa terminy zaznaczonych decyzji i zapisuje je; zwraca liczbę zmienionych decyzji.
        /// </summary>
        public int PrzesunTerminy()
        {
            int ile = 0;
            foreach (DataRow r in dsGITD.Tables["Decyzje"].Rows)
            {
                if (!DoZmiany(r)) continue;
                MDTDecyzje d = MDTDecyzje.DataRow2MDTDecyzje(r);
                // A row with no debtor is skipped and not counted.
                if (d.dluznik == null) continue;
                int dl = d.dluznik.Value;
                if (d.dataOtrzymania != null)
                    d.terminPlatnosci = CntrlSpecjalne.COVID19TermPlat(d.dataOtrzymania.Value, CntrlSpecjalne.TypDec.GITD, CntrlSpecjalne.TypTerm.WITD, dl);
                // Comparing a nullable bool with true treats null as false. Each date is
                // recomputed only when its source date is present; otherwise the value read from
                // the row is saved unchanged.
                if (d.wskGITD == true && d.dataOtrzGITD != null)
                    d.dataGITD = CntrlSpecjalne.COVID19TermPlat(d.dataOtrzGITD.Value, CntrlSpecjalne.TypDec.GITD, CntrlSpecjalne.TypTerm.GITD, dl);
                if (d.wskSad == true && d.dataRozstSad != null)
                    d.dataSad = CntrlSpecjalne.COVID19TermPlat(d.dataRozstSad.Value, CntrlSpecjalne.TypDec.GITD, CntrlSpecjalne.TypTerm.SAD, dl);
                // The row is stamped and counted even if none of the three dates had a source.
                d.oper = upr.Login;
                d.dataCzas = DateTime.Now;
                d.Modyfikuj();
                ile++;
            }
            foreach (DataRow r in dsWITD.Tables["Decyzje"].Rows)
            {
                if (!DoZmiany(r)) continue;
                MDTDecyzjeWITD d = MDTDecyzjeWITD.DataRow2MDTDecyzjeWITD(r);
                if (d.Debtor == null) continue;
                int dl = d.Debtor.Value;
                if (d.dataOtrzymania != null)
                    d.terminPlatnosci = CntrlSpecjalne.COVID19TermPlat(d.dataOtrzymania.Value, CntrlSpecjalne.TypDec.WITD, CntrlSpecjalne.TypTerm.WITD, dl);
                if (d.wskGITD == true && d.dataOtrzGITD != null)
                    d.dataGITD = CntrlSpecjalne.COVID19TermPlat(d.dataOtrzGITD.Value, CntrlSpecjalne.TypDec.WITD, CntrlSpecjalne.TypTerm.GITD, dl);
                if (d.CourtIndicator == true && d.dataRozstSad != null)
                    d.dataSad = CntrlSpecjalne.COVID19TermPlat(d.dataRozstSad.Value, CntrlSpecjalne.TypDec.WITD, CntrlSpecjalne.TypTerm.SAD, dl);
                d.oper = upr.Login;
                d.dataCzas = DateTime.Now;
                d.Modyfikuj();
                ile++;
            }
            foreach (DataRow r in dsW.Tables["Decyzje"].Rows)
            {
                if (!DoZmiany(r)) continue;
                DebtDecisionRecord d = DebtDecisionRecord.DataRow2MDTDecyzjeW(r);
                if (d.DebtorId == null) continue;
                int dl = d.DebtorId.Value;
                if (d.dataOtrzymania != null)
                    d.terminPlatnosci = CntrlSpecjalne.COVID19TermPlat(d.dataOtrzymania.Value, CntrlSpecjalne.TypDec.Wazenie, CntrlSpecjalne.TypTerm.WITD, dl);
                if (d.wskGITD == true && d.dataOtrzGITD != null)
                    d.dataGITD = CntrlSpecjalne.COVID19TermPlat(d.dataOtrzGITD.Value, CntrlSpecjalne.TypDec.Wazenie, CntrlSpecjalne.TypTerm.GITD, dl);
                if (d.CourtFlag == true && d.dataRozstSad != null)
                    d.dataSad = CntrlSpecjalne.COVID19TermPlat(d.dataRozstSad.Value, CntrlSpecjalne.TypDec.Wazenie, CntrlSpecjalne.TypTerm.SAD, dl);
                d.oper = upr.Login;
                d.dataCzas = DateTime.Now;
                d.Modyfikuj();
                ile++;
            }
            return ile;
        }

        /// <summary>
        /// Validate commits a pending grid cell edit to its DataRow, so a Modyfikuj value that was
        /// just changed is seen by DoZmiany.
        /// </summary>
        private void btnPrzesun_Click(object sender, EventArgs e)
        {
            Validate();
            int ile;
            try
            {
                ile = PrzesunTerminy();
            }
            catch (Exception ex)
            {
                // On failure the data is not reloaded, so the user's marks stay for another
                // attempt.
                Infra.Standardy.OknaDialogowe.ModyfikacjaNiePowiodlaSie(this, ex);
                return;
            }
            Infra.Automaty.InfraToastNotifier.Sukces("Przesunięto terminy płatności decyzji: " + ile, "");
            // Reloading replaces the datasets, so the marks are cleared and the grids show the
            // search result after the changes.
            LoadData();
        }
    }
}
