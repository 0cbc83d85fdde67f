/*
 * Lists the rows of the KPCzPOdwolajWolne table for one contract identifier and year, and lets the
 * user cancel the free time of the selected row. The harmonogram controller is resolved through
 * IoC and fills the typed dataset, which the grid shows through the binding source. Delete looks
 * up the matching KPCzPOdbiorWolnego entry by NrEwid and LpPoz and passes it to OdwolajWolne.
 * After each attempt the table is reloaded, and the delete button is enabled only while a row is
 * current.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infra.KP.Kadry.KPEKP.Model;
using Infra.KP.Dziedzinowa;
using Infra.KP.Kadry.KPEKP.Logika;
using Infra.GarmeTor.XKP.StrukturyDanychKP;
using Infra.Testy;
using Infra.Standardy;

namespace Infra.KP.Kadry.KPEKP_RENREDOR.Widok {
    public partial class FrmOdwolajWolne : Form {
        private UmowaIdentyfikator umowaId;
        private int rok;
        /// <summary>
        /// Set while the table is cleared and refilled, so the CurrentChanged events raised
        /// mid-reload do not toggle the buttons on a half-filled table.
        /// </summary>
        private bool blokadaZdarzeniaZmianaWiersza = false;

        public FrmOdwolajWolne(UmowaIdentyfikator umowaId, int rok) {
            InitializeComponent();
            infraFormExtender1.ExtendForm();
            this.umowaId = umowaId;
            this.rok = rok;
        }

        private void OdswiezDane() {
            ICntrlHarmonogramy Cntrl = IoC.DajObiekt<ICntrlHarmonogramy>();
            blokadaZdarzeniaZmianaWiersza = true;
            // The index is saved before Clear and restored after the fill, not the row itself.
            // After a deletion the cursor therefore lands on whatever row now holds that index.
            int indekswiersza = bds.Position;
            ds.KPCzPOdwolajWolne.Clear();
            Cntrl.DajDaneCzPOdwolajWolne(ds.KPCzPOdwolajWolne, umowaId, rok);
            bds.Position = indekswiersza;
            blokadaZdarzeniaZmianaWiersza = false;
            // Called once by hand after the flag is cleared, so the button state matches the
            // refreshed table even if no event came through.
            bds_CurrentChanged(bds, EventArgs.Empty);
        }

        private void WlaczWylaczPrzyciski() {
            // An empty table or no current item gives null, which disables delete.
            bool wiersz = WybranyWiersz != null;
            btnUsun.Enabled = wiersz;
        }
        /// <summary>
        /// Zwraca biezący zaznaczony wiersz z tabeli.
        /// </summary>
        private DSHarmonogramy.KPCzPOdwolajWolneRow WybranyWiersz {
            get {
                DSHarmonogramy.KPCzPOdwolajWolneRow wybranywiersz = null;
                // The cast relies on the binding source being bound to the KPCzPOdwolajWolne
                // table, so every current item is a DataRowView of that row type.
                if (bds.Current != null)
                    wybranywiersz = (DSHarmonogramy.KPCzPOdwolajWolneRow)((DataRowView)bds.Current).Row;
                return wybranywiersz;
            }
        }

        private void FrmOdwolajWolne_Load(object sender, EventArgs e) {
            OdswiezDane();
        }

        private void bds_CurrentChanged(object sender, EventArgs e) {
            if (!blokadaZdarzeniaZmianaWiersza)
                WlaczWylaczPrzyciski();
        }

        // Usuniecie powiązania z czasem nadliczbowpym. Czyli dorabia się ten dzień za nakłądki
        // jeżeli zostaalo jeszcze połączenei z jakimiś absencyjami to usuwa sie tylko werset z czasu nadliczbowego.
        private void btnUsun_Click(object sender, EventArgs e) {
            DSHarmonogramy.KPCzPOdwolajWolneRow wiersz = WybranyWiersz;
            if (wiersz != null) {
                try {
                    ICntrlHarmonogramy cntrl = IoC.DajObiekt<ICntrlHarmonogramy>();
                    KPCzPOdbiorWolnego okres = cntrl.DajWierszKPCzPOdbiorWolnego(wiersz.NrEwid, wiersz.LpPoz);
                    // False means only the link to overtime was removed and the absence period
                    // stayed, which the message below reports.
                    bool usunietocałość = cntrl.OdwolajWolne(okres);
                    if ( !usunietocałość ) { // nie usunięto całości
                        MessageBox.Show(
                            "Usunięto powiązanie z czasem nadliczbowym. Okres absencji nie może byc w całości usunięty, gdyż odwołują się do niego inne tabele.",
                            "Odwołanie wolnego",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Asterisk);
                    }
                } catch (Exception ex) {
                    // Errors are shown but not rethrown, so the reload below also runs after a
                    // failed attempt.
                    OknaDialogowe.ErrorSzablon("Błąd, nie można odwołać wolnego.", "Błąd", ex);
                }
                OdswiezDane();
            } else {
                OknaDialogowe.WarningSzablon("Nie wybrano pozycji");
            }
        }

        private void btnZamknij_Click(object sender, EventArgs e) {
            Close();
        }
    }
}
