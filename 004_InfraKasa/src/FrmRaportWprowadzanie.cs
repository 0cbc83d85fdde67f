/*
 * Shows the documents of one cash report in a grid and lets the user add, change, delete and print
 * them. The controller passed in holds the register, period and report; the handlers read from it
 * and also write back its position number and, when printing, its report object. DajDane is the
 * single refresh path: it has the controller fill the data set, reflows text fields onto several
 * lines, sums receipts and payments into the totals boxes and restores the grid position. When
 * dataZamkniecia is set, the add, change and delete buttons are hidden.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.NFK;
using Infra.Standardy;

namespace Infra.Kasa
{
    public partial class FrmRaportWprowadzanie : Form
    {
        private Uprawnienia upr;
        /// <summary>
        /// Shared with the other forms this one opens; the handlers change its lpPozycjiRaportu and
        /// kasaRaportyObroty, so its state after a click depends on the last document touched.
        /// </summary>
        private CntrlObslugaKas cntrl;

        internal FrmRaportWprowadzanie(Uprawnienia pUpr, CntrlObslugaKas pCntrl)
        {
            InitializeComponent();
            ifeExtender.ExtendForm();
            upr = pUpr;
            cntrl = pCntrl;
        }

        private void FrmRaportWprowadzanie_Shown(object sender, EventArgs e)
        {
            labelKasa.Text = "Kasa: " + cntrl.SyRejestru + " - " + FKRejestry.DajObiekt(cntrl.okresO.okresO, cntrl.SyRejestru).nzRejestru;
            labelRaport.Text = "Raport kasowy nr " + cntrl.kasaRaportyObroty.nrKolejnyRK;
            // Expects dataOtwarcia to be set; .Value on an empty date throws before any data is
            // loaded.
            labelRaport.Text += "   od: " + cntrl.kasaRaportyObroty.dataOtwarcia.Value.ToString("dd.MM.yyyy"); 

            if (cntrl.kasaRaportyObroty.dataZamkniecia != null)
            {
                labelRaport.Text += "   do: " + cntrl.kasaRaportyObroty.dataZamkniecia.Value.ToString("dd.MM.yyyy"); 

                // Hiding btnZmien also turns off double-click editing, because dgMain_DoubleClick
                // checks that button's visibility.
                infraForm5Buttons.btnDopisz.Visible = false;
                infraForm5Buttons.btnUsun.Visible = false;
                infraForm5Buttons.btnZmien.Visible = false;
            }

            dgMain.Cols["NrDokPodrejestr"].Caption = "Nr dokumentu" + Environment.NewLine + "Podrejestr";

            // Makes the header row tall enough for the two-line caption set above.
            dgMain.Rows[0].Height = 30;

            lblWaluta.Text = cntrl.kasaRaportyObroty.syWaluty;

            DajDane();
        }

        private void cbFiltr_CheckedChanged(object sender, EventArgs e)
        {
            dgMain._WidocznyWierszFiltra = cbFiltr.Checked;
        }

        private void DajDane()
        {
            // Remembers the prior redraw state so that finally restores it instead of forcing it
            // on, which keeps redraw off if a caller had already switched it off.
            ulong lockUpdate = dgMain.Redraw ? 1UL : 0UL;
            dgMain.Redraw = false;
            
            // Records the current row by LpPozycjiRaportu and LpOperacji so the same position can
            // be selected again after the reload.
            var p = dgMain._DajPozycjeSiatki(new string[] { ds.KASADokumentyPozycje.LpPozycjiRaportuColumn.ColumnName, ds.KASADokumentyPozycje.LpOperacjiColumn.ColumnName });

            try
            {
                cntrl.DajDaneWprowadzanie(ds);

                decimal wplaty, wyplaty;

                wplaty = 0;
                wyplaty = 0;

                foreach (DSObslugaKas.KASADokumentyPozycjeRow p1 in ds.KASADokumentyPozycje.Rows)
                {
                    // Each "|" becomes a blank line, so "A|B" shows as A, an empty line, then B.
                    p1.NrDokPodrejestr = p1.NrDokPodrejestr.Replace("|", Environment.NewLine + Environment.NewLine);

                    // Removes "(-)" and moves any bracketed part to its own line: "ABC (12)"
                    // becomes "ABC " and "(12)".
                    p1.NazwaKthOsoby = p1.NazwaKthOsoby.Replace("(-)", "").Replace("(", Environment.NewLine + "(");

                    p1.TrescOperNrDokKth = p1.TrescOperNrDokKth.Replace("|",Environment.NewLine);

                    wplaty += p1.KwotaWn;
                    wyplaty += p1.KwotaMa;
                }
                tbWplaty.Text = wplaty.ToString("n2");
                tbWyplaty.Text = wyplaty.ToString("n2");

                // The opening balance is stanPoczWn minus stanPoczMa. With 1000 and 200 it is 800;
                // with receipts of 300 and payments of 150, the cash box shows 800 + 300 - 150 =
                // 950.
                tbStanPocz.Text = (cntrl.kasaRaportyObroty.stanPoczWn.Value - cntrl.kasaRaportyObroty.stanPoczMa.Value).ToString("n2");
                tbWKasie.Text = (cntrl.kasaRaportyObroty.stanPoczWn.Value - cntrl.kasaRaportyObroty.stanPoczMa.Value + wplaty - wyplaty).ToString("n2");
                // Runs after the text rewrites so that rows grow to fit the added line breaks.
                dgMain.AutoSizeRows();
                
                dgMain._PrzywrocPozycjeSiatki(p);
            }
            finally 
            {
                dgMain.Redraw = lockUpdate > 0UL;
            }
        }

        private void infraForm5Buttons_DopiszClick(object sender, EventArgs e)
        {
            // Clears the position number that the other handlers set to the selected document,
            // before the add dialog runs.
            cntrl.lpPozycjiRaportu = 0;
            cntrl.DokumentDopisz(this);
            DajDane();
            try
            {
                // Selects the first data row; any exception, such as one raised when the grid has
                // no data rows, is ignored.
                dgMain.Row = dgMain.Rows.Fixed;
            }
            catch
            { }
        }

        private void infraForm5Buttons_DrukujClick(object sender, EventArgs e)
        {
            if (dgMain._BiezacyRekordIndeks == -1)
            {
                OknaDialogowe.AsteriskSzablon("Nie zaznaczono pozycji", "Uwaga!");
                return;
            }
            int Lpraportu = int.Parse(dgMain._BiezacyRekord["LpPozycjiRaportu"].ToString());

            KASADokumentyNaglowki kdn = KASADokumentyNaglowki.DajObiekt(cntrl.okresO.okresO, cntrl.SyRejestru, cntrl.kasaRaportyObroty.nrKolejnyRK.Value, Lpraportu);

            cntrl.lpPozycjiRaportu = kdn.lpPozycjiRaportu.Value;
            // Replaces the controller's report with the one loaded from the header's keys, so the
            // print form and later handlers use that object.
            cntrl.kasaRaportyObroty = KASARaportyObroty.DajObiekt(kdn.okresO.Value, kdn.syRejestru, kdn.nrKolejnyRK.Value, kdn.sySlowObEw, kdn.syAnalObEw);
            FrmWydrukKPKW FC3 = new FrmWydrukKPKW(upr, cntrl, kdn.lpPozycjiRaportu.Value);
            FC3.Drukuj(this);
        }

        private void infraForm5Buttons_ZmienClick(object sender, EventArgs e)
        {
            if (dgMain._BiezacyRekordIndeks == -1)
            {
                OknaDialogowe.AsteriskSzablon("Nie zaznaczono pozycji", "Uwaga!");
                return;
            }
            try
            {
                int Lpraportu = int.Parse(dgMain._BiezacyRekord["LpPozycjiRaportu"].ToString());
                KASADokumentyNaglowki kdn = KASADokumentyNaglowki.DajObiekt(cntrl.okresO.okresO, cntrl.SyRejestru, cntrl.kasaRaportyObroty.nrKolejnyRK.Value, Lpraportu);
                cntrl.lpPozycjiRaportu = kdn.lpPozycjiRaportu.Value;

                kdn = cntrl.DokumentModyfikuj(kdn, this);

                // Any exception from the lookup, the edit or the refresh ends up in the generic
                // failure message below.
                DajDane();
            }
            catch
            {
                OknaDialogowe.ModyfikacjaNiePowiodlaSie(this);
            }
        }

        private void infraForm5Buttons_UsunClick(object sender, EventArgs e)
        {
            if (dgMain._BiezacyRekordIndeks == -1)
            {
                OknaDialogowe.AsteriskSzablon("Nie zaznaczono pozycji", "Uwaga!");
                return;
            }
            int Lpraportu = int.Parse(dgMain._BiezacyRekord["LpPozycjiRaportu"].ToString());

            KASADokumentyNaglowki kdn = KASADokumentyNaglowki.DajObiekt(cntrl.okresO.okresO, cntrl.SyRejestru, cntrl.kasaRaportyObroty.nrKolejnyRK.Value, Lpraportu);

            // Current balance is (stanPoczWn - stanPoczMa) + (obrotyWn - obrotyMa). Deletion is
            // refused when it is below the document's Wn - Ma: with a balance of 500, a receipt of
            // 700 is blocked because 500 - 700 would be -200.
            if ((cntrl.kasaRaportyObroty.stanPoczWn.Value - cntrl.kasaRaportyObroty.stanPoczMa.Value + cntrl.kasaRaportyObroty.obrotyWn.Value - cntrl.kasaRaportyObroty.obrotyMa.Value < kdn.kwotaWn.Value - kdn.kwotaMa.Value))
            {
                MessageBox.Show("Usunięcie niemożliwe - saldo kasy po usunięciu dokumentu będzie ujemne", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            if (MessageBox.Show("Usunąć cały dokument z raportu?", "Zdecyduj", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != System.Windows.Forms.DialogResult.Yes)
                return;

            try
            {
                // When DokumentUsun returns false, the grid is not reloaded and an error box is
                // shown.
                if (cntrl.DokumentUsun(kdn))
                    DajDane();
                else MessageBox.Show("Usuwanie dokumentu nie powiodło się", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            catch
            {
                OknaDialogowe.ModyfikacjaNiePowiodlaSie(this);
            }
        }

        private void dgMain_DoubleClick(object sender, EventArgs e)
        {
            if (infraForm5Buttons.btnZmien.Visible)
                infraForm5Buttons_ZmienClick(sender, e);
        }

        private void dgMain_AfterDataRefresh(object sender, System.ComponentModel.ListChangedEventArgs e)
        {
            C1.Win.C1FlexGrid.CellStyle cs = dgMain.Styles.Add("stylSzary", dgMain.Styles.Normal);
            cs.BackColor = System.Drawing.Color.PapayaWhip;
            // Shades every data row whose LpPozycjiRaportu is even, so all rows of one document
            // share a colour; for positions 1, 2 and 3 only the rows of 2 are shaded.
            for (int i = dgMain.Rows.Fixed; i < dgMain.Rows.Count; i++)
            {
                C1.Win.C1FlexGrid.Row r = dgMain.Rows[i];
                if (r.DataSource != null && ((DSObslugaKas.KASADokumentyPozycjeRow)((DataRowView)r.DataSource).Row).LpPozycjiRaportu % 2 == 0)
                    r.Style = cs;
            }
        }
    }
}
