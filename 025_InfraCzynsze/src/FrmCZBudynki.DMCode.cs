/*
 * Dialog for adding or editing one building in a street chosen by the caller's controller. The
 * caller opens it through Dodaj or Modyfikuj, which set the mode, fill the controls and block in
 * ShowDialog until the form closes; both then return the czBudynki field. On OK, Sprawdz validates
 * the inputs, Zapisz copies every control into a BuildingRecord and inserts or updates it, and the
 * dialog stays open if either step fails. The Shown handler fills the read-only city and street
 * names and, when editing, the area totals of the building's premises. The zone combo is fed from
 * a dictionary table that its search button can reload.
 */
using System;
using System.Data;
using System.Linq;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.GarmeTor;
using System.Windows.Forms;

namespace Infra.Czynsze
{
    /// <summary>
    /// Formatka do edytowania budynków.
    /// </summary>
    public partial class FrmCZBudynkiDM : Form
    {
        /// <summary>
        /// Permissions handed on to the zone dictionary search in cbxStrefa_BtnSzukajClick.
        /// </summary>
        private Uprawnienia upr;
        /// <summary>
        /// Supplies the city and street codes used for the header names and for a new record's
        /// location.
        /// </summary>
        private CntrlCZBudynki cntrl;
        /// <summary>
        /// The record being edited, or after a successful insert the new one; this is what Dodaj
        /// and Modyfikuj return.
        /// </summary>
        private BuildingRecord czBudynki;
        /// <summary>
        /// True only after Modyfikuj; it selects update instead of insert and skips the code checks
        /// in Sprawdz.
        /// </summary>
        private Boolean modyfikacja;
        /// <summary>
        /// Set by Zapisz when the database call throws; btnOK_Click reads it to keep the dialog
        /// open.
        /// </summary>
        private Boolean bladZapisu;

        internal FrmCZBudynkiDM(Uprawnienia pUpr, CntrlCZBudynki pCntrl)
        {
            InitializeComponent();

            this.upr = pUpr;
            this.cntrl = pCntrl;

            infraFormExtender1.ExtendForm();

            // Clearing first keeps the table from holding duplicate rows. The combo is bound to
            // this table through bdsBudynki with Kod as its value, and index -1 leaves no zone
            // chosen for a new building.
            this.dsczBudynki.CZSlowniki.Clear();
            CZSlowniki.DajWszystkoTyp("SLSTREFA", dsczBudynki);
            cbxStrefa.SelectedIndex = -1;
        }

        internal BuildingRecord Dodaj(IWin32Window oknoRodzica)
        {
            this.Text = this.Text + " - Dopisywanie";
            this.tbxKodBudynku.Select();
            // ShowDialog blocks until the form closes, so czBudynki is read only after OK or
            // Cancel. It is assigned only when Dopisz succeeds, so a cancelled add returns the
            // field's initial value.
            this.ShowDialog(oknoRodzica);
            return czBudynki;
        }

        internal BuildingRecord Modyfikuj(BuildingRecord pEnt, IWin32Window oknoRodzica)
        {
            // In modify mode the building code is shown but disabled, since Sprawdz does not
            // recheck it and Zapisz keeps the code from the loaded record.
            this.czBudynki = pEnt;
            this.Text = this.Text + " - Modyfikacja";
            this.modyfikacja = true;

            this.tbxKodBudynku.Text = czBudynki.kodBudynku;
            this.tbxKodBudynku.Enabled = false;
            this.tbxLiczbaWejsc.Value = czBudynki.liczbaWejsc.Value;
            this.tbxNrDomuOd.Text = czBudynki.nrDomuOd;
            this.tbxNrDomuDo.Text = czBudynki.nrDomuDo;

            // House numbers are stored as one '|'-separated string that fills up to twelve boxes
            // in order, and parts beyond the twelfth are not shown. For example "1|3A" puts 1 in
            // tbxN1 and 3A in tbxN2 and leaves the other boxes as designed.
            string[] nDomow = czBudynki.numeryDomow.Split('|');
            if (nDomow.Length > 0)
                this.tbxN1.Text = nDomow[0];
            if (nDomow.Length > 1)
                this.tbxN2.Text = nDomow[1];
            if (nDomow.Length > 2)
                this.tbxN3.Text = nDomow[2];
            if (nDomow.Length > 3)
                this.tbxN4.Text = nDomow[3];
            if (nDomow.Length > 4)
                this.tbxN5.Text = nDomow[4];
            if (nDomow.Length > 5)
                this.tbxN6.Text = nDomow[5];
            if (nDomow.Length > 6)
                this.tbxN7.Text = nDomow[6];
            if (nDomow.Length > 7)
                this.tbxN8.Text = nDomow[7];
            if (nDomow.Length > 8)
                this.tbxN9.Text = nDomow[8];
            if (nDomow.Length > 9)
                this.tbxN10.Text = nDomow[9];
            if (nDomow.Length > 10)
                this.tbxN11.Text = nDomow[10];
            if (nDomow.Length > 11)
                this.tbxN12.Text = nDomow[11];

            this.tbxPKWiU.Text = czBudynki.pKWiU;
            this.tbxNrDzialki.Text = czBudynki.nrDziałki;
            this.cbxZabytek.Checked = czBudynki.zabytek.Value;
            this.tbxNrKsiegiWieczystej.Text = czBudynki.nrKsiegiWieczystej;
            // With no stored date the control keeps its designer value, which Zapisz reads back as
            // null.
            if (czBudynki.dataWprowadzDoEwidST != null)
                this.dedDataWprowDoEwidST.Value = czBudynki.dataWprowadzDoEwidST.Value;
            this.tbxNrEwidST.Text = czBudynki.nrEwidST;
            this.tbxPowUzyt.Value = czBudynki.powUzyt.Value;
            this.tbxPowMieszkalna.Value = czBudynki.powMieszkalna.Value;
            this.tbxPowPiwnic.Value = czBudynki.powPiwnic.Value;
            this.tbxPowGarazy.Value = czBudynki.powGarazy.Value;
            this.tbxPowStrychow.Value = czBudynki.powStrychow.Value;
            this.tbxPowWspolne.Value = czBudynki.powWspolne.Value;
            this.tbxPowGrzewcza.Value = czBudynki.powGrzewcza.Value;
            this.tbxPowReklam.Value = czBudynki.powReklam.Value;
            this.tbxLiczbaKondygnacji.Value = czBudynki.liczbaKondygnacji.Value;
            this.tbxLiczbaWind.Value = czBudynki.liczbaWind.Value;
            this.tbxPowTerenowZielonych.Value = czBudynki.powTerenowZielonych.Value;
            this.tbxPowKomorek.Value = czBudynki.powKomorek.Value;
            this.cbxCO.Checked = czBudynki.cO.Value;
            this.cbxGaz.Checked = czBudynki.gaz.Value;
            this.cbxKanalizacja.Checked = czBudynki.kanalizacja.Value;
            this.cbxZimnaWoda.Checked = czBudynki.zimnaWoda.Value;
            this.cbxCieplaWoda.Checked = czBudynki.cieplaWoda.Value;
            
            // A blank zone clears the selection; otherwise the combo is matched on its Kod value
            // column.
            if (String.IsNullOrWhiteSpace(czBudynki.strefa))
                cbxStrefa.SelectedIndex = -1;
            else
                cbxStrefa.SelectedValue = czBudynki.strefa;

            this.cbxKomercyjny.Checked = czBudynki.czyKomercyjny.Value;
            this.tbxKOB.Text = czBudynki.kOB;

            this.tbxLiczbaWejsc.Select();

            // Returns czBudynki once the dialog closes, whether it was closed by OK or Cancel.
            this.ShowDialog(oknoRodzica);
            return czBudynki;
        }

        private void FrmCZWlascicielDM_Shown(object sender, EventArgs e)
        {
            // City and street names come from the controller's codes and are filled on first
            // display in both modes.
            txtMiasto.Text = GarmeTor.XSlMiast.DajObiekt(cntrl.kodMiasta).nMiasta;
            txtUlica.Text = CZSlUlic.DajObiekt(cntrl.kodMiasta, cntrl.kodUlicy).ulica;

            if (modyfikacja)
            {
                // Only an existing building has premises to total; in add mode these boxes keep
                // their designer text. Row 0 of the returned table holds one column per area type,
                // each copied as text.
                DataTable dtSumy = CZLokale.DajSumyDlaBudynku(tbxKodBudynku.Text);
                tbxSumaPowGarazy.Text = dtSumy.Rows[0]["PowGarazy"].ToString();
                tbxSumaPowGrzewcza.Text = dtSumy.Rows[0]["PowGrzewcza"].ToString();
                tbxSumaPowKomorek.Text = dtSumy.Rows[0]["PowKomorek"].ToString();
                tbxSumaPowMiesz.Text = dtSumy.Rows[0]["PowMieszkalna"].ToString();
                tbxSumaPowPiwnic.Text = dtSumy.Rows[0]["PowPiwnic"].ToString();
                tbxSumaPowReklam.Text = dtSumy.Rows[0]["PowReklamy"].ToString();
                tbxSumaPowUzyt.Text = dtSumy.Rows[0]["PowUzyt"].ToString();
            }
        }
        
        private void btnAnuluj_Click(object sender, EventArgs e)
        {
            // Closing without Zapisz writes nothing. The designer also makes this the form's
            // CancelButton with a Cancel dialog result, so Esc takes the same path.
            this.Close();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Validation runs first so that nothing is written for rejected input.
            if (!Sprawdz()) return;

            // Reset on each attempt, because a flag left over from an earlier failed save would
            // otherwise keep the form open after a later success.
            this.bladZapisu = false;
            this.Zapisz();
            if (this.bladZapisu) return;
            this.Close();
        }

        private Boolean Sprawdz()
        {
            // The code is checked only when adding, because in modify mode the box is disabled and
            // the existing code is kept. The designer limits the box to 7 upper-case characters.
            if (!modyfikacja)
            {
                if (String.IsNullOrWhiteSpace(tbxKodBudynku.Text))
                {
                    MessageBox.Show("Brak kodu budynku", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                // Rejects a code that is already stored, so a duplicate is reported here with a
                // message rather than at insert.
                if (BuildingRecord.CzyIstnieje(tbxKodBudynku.Text))
                {
                    MessageBox.Show("Budynek o takim kodzie już istnieje", "Błąd", MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
                    return false;
                }
            }

            // Each numeric control is checked the same way. A negative value shows a message and
            // stops validation at the first such field. If reading the value as decimal throws,
            // for example when the control holds no number, the field is set to 0 and checking
            // goes on, so an empty area box is saved as 0.
            try
            {
                if ((decimal)tbxPowUzyt.Value < 0)
                {
                    MessageBox.Show("Pow. użytkowa nie może być ujemna", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            catch
            {
                tbxPowUzyt.Value = 0;
            }

            try
            {
                if ((decimal)tbxPowMieszkalna.Value < 0)
                {
                    MessageBox.Show("Pow. mieszkalna nie może być ujemna", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            catch
            {
                tbxPowMieszkalna.Value = 0;
            }

            try
            {
                if ((decimal)tbxPowPiwnic.Value < 0)
                {
                    MessageBox.Show("Pow. piwnic nie może być ujemna", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            catch
            {
                tbxPowPiwnic.Value = 0;
            }

            try
            {
                if ((decimal)tbxPowGarazy.Value < 0)
                {
                    MessageBox.Show("Pow. garaży nie może być ujemna", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            catch
            {
                tbxPowGarazy.Value = 0;
            }

            try
            {
                if ((decimal)tbxPowStrychow.Value < 0)
                {
                    MessageBox.Show("Pow. strychów nie może być ujemna", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            catch
            {
                tbxPowStrychow.Value = 0;
            }

            try
            {
                if ((decimal)tbxPowWspolne.Value < 0)
                {
                    MessageBox.Show("Pow. wspólne nie mogą być ujemne", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            catch
            {
                tbxPowWspolne.Value = 0;
            }

            try
            {
                if ((decimal)tbxPowGrzewcza.Value < 0)
                {
                    MessageBox.Show("Pow. grzewcza nie może być ujemna", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            catch
            {
                tbxPowGrzewcza.Value = 0;
            }

            try
            {
                if ((decimal)tbxPowReklam.Value < 0)
                {
                    MessageBox.Show("Pow. reklam nie może być ujemna", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            catch
            {
                tbxPowReklam.Value = 0;
            }

            try
            {
                if ((decimal)tbxPowTerenowZielonych.Value < 0)
                {
                    MessageBox.Show("Pow. terenów zielonych nie może być ujemna", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            catch
            {
                tbxPowTerenowZielonych.Value = 0;
            }

            try
            {
                if ((decimal)tbxPowKomorek.Value < 0)
                {
                    MessageBox.Show("Pow. komórek nie może być ujemna", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            catch
            {
                tbxPowKomorek.Value = 0;
            }

            try
            {
                // Counts are read as short, matching the designer DataType, and get the same
                // negative check and reset to 0.
                if ((short)tbxLiczbaKondygnacji.Value < 0)
                {
                    MessageBox.Show("Liczba kondygnacji nie może być ujemna", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            catch
            {
                tbxLiczbaKondygnacji.Value = 0;
            }

            try
            {
                if ((short)tbxLiczbaWind.Value < 0)
                {
                    MessageBox.Show("Liczba wind nie może być ujemna", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            catch
            {
                tbxLiczbaWind.Value = 0;
            }

            try
            {
                if ((short)tbxLiczbaWejsc.Value < 0)
                {
                    MessageBox.Show("Liczba wejść nie może być ujemna", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            catch
            {
                tbxLiczbaWejsc.Value = 0;
            }

            // Reached only when every field is non-negative or was reset to 0.
            return true;
        }

        private void Zapisz()
        {
            // A new record is built only for inserts. In modify mode the loaded record is reused,
            // so its code, city and street stay as they were and only the fields below are
            // replaced.
            BuildingRecord zap = new BuildingRecord();

            if (modyfikacja)
                zap = czBudynki;
            else
            {
                // New buildings take their city and street from the controller, the same codes
                // shown in the header.
                zap.kodBudynku = tbxKodBudynku.Text;
                zap.kodMiasta = cntrl.kodMiasta;
                zap.kodUlicy = cntrl.kodUlicy;
            }

            zap.liczbaWejsc = (short)tbxLiczbaWejsc.Value;
            zap.nrDomuOd = tbxNrDomuOd.Text;
            zap.nrDomuDo = tbxNrDomuDo.Text;

            // Non-blank house-number boxes are joined with '|' in box order and blanks are
            // skipped, so gaps close up. For example tbxN1 "1", tbxN2 empty and tbxN3 "3A" give
            // "1|3A", which Modyfikuj later shows in tbxN1 and tbxN2. All boxes blank give an
            // empty string.
            String nDomow = "";

            if (!String.IsNullOrWhiteSpace(tbxN1.Text))
                nDomow += (String.IsNullOrWhiteSpace(nDomow) ? "" : "|") + tbxN1.Text;
            if (!String.IsNullOrWhiteSpace(tbxN2.Text))
                nDomow += (String.IsNullOrWhiteSpace(nDomow) ? "" : "|") + tbxN2.Text;
            if (!String.IsNullOrWhiteSpace(tbxN3.Text))
                nDomow += (String.IsNullOrWhiteSpace(nDomow) ? "" : "|") + tbxN3.Text;
            if (!String.IsNullOrWhiteSpace(tbxN4.Text))
                nDomow += (String.IsNullOrWhiteSpace(nDomow) ? "" : "|") + tbxN4.Text;
            if (!String.IsNullOrWhiteSpace(tbxN5.Text))
                nDomow += (String.IsNullOrWhiteSpace(nDomow) ? "" : "|") + tbxN5.Text;
            if (!String.IsNullOrWhiteSpace(tbxN6.Text))
                nDomow += (String.IsNullOrWhiteSpace(nDomow) ? "" : "|") + tbxN6.Text;
            if (!String.IsNullOrWhiteSpace(tbxN7.Text))
                nDomow += (String.IsNullOrWhiteSpace(nDomow) ? "" : "|") + tbxN7.Text;
            if (!String.IsNullOrWhiteSpace(tbxN8.Text))
                nDomow += (String.IsNullOrWhiteSpace(nDomow) ? "" : "|") + tbxN8.Text;
            if (!String.IsNullOrWhiteSpace(tbxN9.Text))
                nDomow += (String.IsNullOrWhiteSpace(nDomow) ? "" : "|") + tbxN9.Text;
            if (!String.IsNullOrWhiteSpace(tbxN10.Text))
                nDomow += (String.IsNullOrWhiteSpace(nDomow) ? "" : "|") + tbxN10.Text;
            if (!String.IsNullOrWhiteSpace(tbxN11.Text))
                nDomow += (String.IsNullOrWhiteSpace(nDomow) ? "" : "|") + tbxN11.Text;
            if (!String.IsNullOrWhiteSpace(tbxN12.Text))
                nDomow += (String.IsNullOrWhiteSpace(nDomow) ? "" : "|") + tbxN12.Text;
            
            zap.numeryDomow = nDomow;
            
            zap.pKWiU = tbxPKWiU.Text;
            zap.nrDziałki = tbxNrDzialki.Text;
            zap.zabytek = cbxZabytek.Checked;
            zap.nrKsiegiWieczystej = tbxNrKsiegiWieczystej.Text;
            // An empty date control is saved as null rather than as a date.
            zap.dataWprowadzDoEwidST = dedDataWprowDoEwidST.ValueIsDbNull ? null : (DateTime?)dedDataWprowDoEwidST.Value;
            zap.nrEwidST = tbxNrEwidST.Text;
            zap.powUzyt = (decimal)tbxPowUzyt.Value;
            zap.powMieszkalna = (decimal)tbxPowMieszkalna.Value;
            zap.powPiwnic = (decimal)tbxPowPiwnic.Value;
            zap.powGarazy = (decimal)tbxPowGarazy.Value;
            zap.powStrychow = (decimal)tbxPowStrychow.Value;
            zap.powWspolne = (decimal)tbxPowWspolne.Value;
            zap.powGrzewcza = (decimal)tbxPowGrzewcza.Value;
            zap.powReklam = (decimal)tbxPowReklam.Value;
            zap.liczbaKondygnacji = (short)tbxLiczbaKondygnacji.Value;
            zap.liczbaWind = (short)tbxLiczbaWind.Value;
            zap.powTerenowZielonych = (decimal)tbxPowTerenowZielonych.Value;
            zap.powKomorek = (decimal)tbxPowKomorek.Value;
            zap.cO = cbxCO.Checked;
            zap.gaz = cbxGaz.Checked;
            zap.kanalizacja = cbxKanalizacja.Checked;
            zap.zimnaWoda = cbxZimnaWoda.Checked;
            zap.cieplaWoda = cbxCieplaWoda.Checked;
            // The combo's display and value columns are both Kod, so its text is the zone code.
            zap.strefa = cbxStrefa.Text;
            zap.czyKomercyjny = cbxKomercyjny.Checked;
            zap.kOB = tbxKOB.Text;
            // A failed update only shows a message here, and btnOK_Click then keeps the dialog
            // open.
            try
            {
                if (modyfikacja)
                    zap.Modyfikuj();
                else
                {
                    // czBudynki is set only after the insert returns, so a failed insert leaves
                    // Dodaj returning the earlier value.
                    zap.Dopisz();
                    czBudynki = zap;
                }
            }
            catch
            {
                MessageBox.Show("Aktualizacja nie powiodła się", "Błąd", MessageBoxButtons.OK,
                                              MessageBoxIcon.Error);
                bladZapisu = true;
            }
        }

        private void cbxStrefa_BtnSzukajClick(object sender, EventArgs e)
        {
            // Opens the zone dictionary search, starting from the current zone when one is
            // selected.
            CntrlCZSlowniki cntrlCZSlowniki = new CntrlCZSlowniki(upr);
            CZSlowniki przek = null;

            if (cbxStrefa.SelectedValue == null)
                przek = cntrlCZSlowniki.Szukaj("SLSTREFA", this);
            else
                przek = cntrlCZSlowniki.Szukaj("SLSTREFA", cbxStrefa.SelectedValue.ToString(), this);

            // A null result means nothing was picked, and the list is left as it is.
            if (przek != null)
            {
                // The table is copied and the selection saved before Clear, because the combo is
                // bound to this table. Reloading picks up entries added during the search. If
                // reloading or selecting the picked code throws, the copy and the previous
                // selection are put back.
                DataTable kopia = dsczBudynki.CZSlowniki.Copy();
                object poprzStrefa = cbxStrefa.SelectedValue;
                dsczBudynki.CZSlowniki.Clear();
                try
                {
                    CZSlowniki.DajWszystkoTyp("SLSTREFA", dsczBudynki);
                    cbxStrefa.SelectedValue = przek.kod;
                }
                catch
                {
                    dsczBudynki.CZSlowniki.Clear();
                    dsczBudynki.CZSlowniki.Merge(kopia);
                    if (poprzStrefa == null)
                        cbxStrefa.SelectedIndex = -1;
                    else
                        cbxStrefa.SelectedValue = poprzStrefa;
                };
            }
        }
    }
}
