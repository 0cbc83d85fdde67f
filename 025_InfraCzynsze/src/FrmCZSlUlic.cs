/*
 * Shows a grid of streets that follows the city picked in the combo, and lets the user add, change
 * or delete them. Each of these actions reloads the data through DajDane and then puts the grid
 * back on a row. The controller holds the shared state: kodMiasta, the chosen city, and czSlUlic,
 * the result of a search. In search mode, set by Szukaj, the OK button or a double-click stores
 * the picked street in czSlUlic, which Szukaj returns once the modal dialog closes.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Infra.Czynsze
{
    public partial class FrmCZSlUlic : Form
    {
        /// <summary>
        /// Holds kodMiasta and czSlUlic, so the city choice and the search result outlive this
        /// form.
        /// </summary>
        CntrlCZSlUlic cntrl;
        Bezpieczenstwo.Uprawnienia upr;
        /// <summary>
        /// Set only by Szukaj; it makes a double-click pick the row instead of editing it.
        /// </summary>
        bool szukaj = false;

        internal FrmCZSlUlic(Bezpieczenstwo.Uprawnienia pUpr, CntrlCZSlUlic pCntrl)
        {
            InitializeComponent();
            cntrl = pCntrl;
            upr = pUpr;

            infraFormExtender1.ExtendForm();

            // Each button shows only if the user has the matching right. dgMain_DoubleClick checks
            // btnZmien.Visible, so this also controls editing by double-click.
            this.infraForm4Buttons.btnUsun.Visible = this.upr.CzyUprawniony("CZYNSZE", "SLOWNIKI", "WIDOK", "USUN");
            this.infraForm4Buttons.btnDopisz.Visible = this.upr.CzyUprawniony("CZYNSZE", "SLOWNIKI", "WIDOK", "NOWY");
            this.infraForm4Buttons.btnZmien.Visible = this.upr.CzyUprawniony("CZYNSZE", "SLOWNIKI", "WIDOK", "ZMIANA");
        }

        /// <summary>
        /// Wyswietla okno do szukania, oraz zwraca znaleziony obiekt.
        /// </summary>
        internal CZSlUlic Szukaj(IWin32Window oknoRodzica)
        {
            // Must run before ShowDialog, which blocks until Close; the value returned is whatever
            // OkClick stored in cntrl.czSlUlic.
            this.szukaj = true;
            this.infraForm4Buttons._PokazOK();
            this.ShowInTaskbar = false;

            ShowDialog(oknoRodzica);

            return cntrl.czSlUlic;
        }

        private void checkFiltr_CheckedChanged(object sender, EventArgs e)
        {
            this.dgMain._WidocznyWierszFiltra = this.checkFiltr.Checked;
        }

        private void FrmCZSlUlic_Shown(object sender, EventArgs e)
        {
            // Without the view right the form closes before any data is loaded.
            if (!this.upr.CzyUprawniony("CZYNSZE", "SLOWNIKI", "WIDOK"))
            {
                Standardy.OknaDialogowe.BrakUprawnieniaDoFunkcji();
                this.Close();
                return;
            }

            this.DajDane();
        }

        private void DajDane()
        {
            // After the reload a positive kodMiasta wins. Otherwise the first city is selected,
            // and with no cities nothing is selected and the grid stays empty.
            this.cntrl.DajDane(this.ds);

            if (cntrl.kodMiasta > 0)
            {
                this.cbMiasta.SelectedValue = cntrl.kodMiasta;
            }
            else if (this.ds.XSlMiast.Rows.Count > 0)
            {
                this.cbMiasta.SelectedIndex = 0;
            }
        }

        private void infraForm4Buttons_DopiszClick(object sender, EventArgs e)
        {
            // Kept because the reload can move the grid. A returned object puts the grid on its
            // key pair, while null brings back the old row index.
            int bylyWiersz = dgMain.Row;
            CZSlUlic c = cntrl.Dodaj(this);
            this.DajDane();

            if (c != null)
                dgMain._UstawNaWierszu("KodMiasta", c.kodMiasta.Value.ToString(), "KodUlicy", c.kodUlicy.Value.ToString());
            else
            {
                try
                {
                    dgMain.Row = bylyWiersz;
                }
                catch
                {
                    // Used when the old index no longer exists, for example after the grid got
                    // shorter.
                    dgMain.Row = dgMain.Rows.Count - 1;
                }
            }
        }

        private void infraForm4Buttons_OkClick(object sender, EventArgs e)
        {
            // -1 means the grid has no current record.
            if (dgMain._BiezacyRekordIndeks == -1)
            {
                Standardy.OknaDialogowe.AsteriskSzablon("Nie zaznaczono pozycji", "Uwaga!");
                return;
            }

            try
            {
                // Any parse or lookup failure sets the result to null instead of showing an error,
                // and the form closes either way.
                CZSlUlic c = CZSlUlic.DajObiekt(
                        Int16.Parse(dgMain._BiezacyRekord["KodMiasta"].ToString()),
                        Int16.Parse(dgMain._BiezacyRekord["KodUlicy"].ToString())
                        );
                cntrl.czSlUlic = c;
            }
            catch
            {
                cntrl.czSlUlic = null;
            }

            this.Close();
        }

        private void infraForm4Buttons_UsunClick(object sender, EventArgs e)
        {
            if (dgMain._BiezacyRekordIndeks == -1)
            {
                Standardy.OknaDialogowe.AsteriskSzablon("Nie zaznaczono pozycji", "Uwaga!");
                return;
            }

            // Only a Yes answer goes on to delete.
            if (Standardy.OknaDialogowe.Usunac(this) != DialogResult.Yes)
                return;

            try
            {
                CZSlUlic c = CZSlUlic.DajObiekt(
                        Int16.Parse(dgMain._BiezacyRekord["KodMiasta"].ToString()),
                        Int16.Parse(dgMain._BiezacyRekord["KodUlicy"].ToString())
                        );

                int bylyWiersz = dgMain.Row;
                // A failure in the lookup, the delete or the reload is caught below and shows the
                // deletion-failed message.
                c.Usun();
                this.DajDane();

                try
                {
                    dgMain.Row = bylyWiersz;
                }
                catch
                {
                    dgMain.Row = dgMain.Rows.Count - 1;
                }
            }
            catch
            {
                Standardy.OknaDialogowe.UsuniecieNiePowiodloSie(this);
            }
        }

        private void infraForm4Buttons_ZmienClick(object sender, EventArgs e)
        {
            if (dgMain._BiezacyRekordIndeks == -1)
            {
                Standardy.OknaDialogowe.AsteriskSzablon("Nie zaznaczono pozycji", "Uwaga!");
                return;
            }

            try
            {
                CZSlUlic c = CZSlUlic.DajObiekt(
                        int.Parse(dgMain._BiezacyRekord["KodMiasta"].ToString()),
                        int.Parse(dgMain._BiezacyRekord["KodUlicy"].ToString())
                        );
                int bylyWiersz = dgMain.Row;

                // Null from Modyfikuj leads back to the previous row index instead of a key
                // lookup.
                c = cntrl.Modyfikuj(c, this);
                this.DajDane();

                if (c != null)
                    dgMain._UstawNaWierszu("KodMiasta", c.kodMiasta.ToString(), "KodUlicy", c.kodUlicy.ToString());
                else
                {
                    try
                    {
                        dgMain.Row = bylyWiersz;
                    }
                    catch
                    {
                        dgMain.Row = dgMain.Rows.Count - 1;
                    }
                }
            }
            catch
            {
                Standardy.OknaDialogowe.ModyfikacjaNiePowiodlaSie(this);
            }
        }

        private void bds_CurrentChanged(object sender, EventArgs e)
        {
            try
            {
                // With no current row the cast fails and the catch clears the status text.
                DSCZSlUlic.CZSlUlicRow r = (DSCZSlUlic.CZSlUlicRow)((DataRowView)bds.Current).Row;
                this.status.Items[0].Text = "Ostatnia aktualizacja: " + r.DataCzas.ToString("dd-MM-yyyy HH:mm") + " " + upr.DajOpisUzytkownika(r.Oper);
            }
            catch
            {
                this.status.Items[0].Text = "";
            }
        }

        private void cbMiasta_SelectedValueChanged(object sender, EventArgs e)
        {
            // A null value, meaning no selection, leaves kodMiasta as it was, so DajDane keeps
            // choosing the last city.
            if (cbMiasta.SelectedValue != null)
                cntrl.kodMiasta = Int32.Parse(cbMiasta.SelectedValue.ToString());
        }

        private void cbMiasta_BtnSzukajClick(object sender, EventArgs e)
        {
            // Null means the search was cancelled.
            GarmeTor.XSlMiast m = new GarmeTor.CntrlXSlMiast(this.upr).Szukaj("PL", this);
            if (m == null) return;

            DajDane();

            // After the reload, the found city is added to the combo's in-memory list if it is
            // missing, so the next line can select it.
            if (ds.XSlMiast.FindByNrMiasta((short)m.nrMiasta) == null)
                ds.XSlMiast.AddXSlMiastRow((short)m.nrMiasta, m.nMiasta, (short)m.lpGmina, m.nazwaKlucz, m.syKraj, m.komentarzKodPoczt, m.komentarzSyWoj, m.miastoWies.ToString(), m.oper, m.dataCzas);

            cbMiasta.SelectedValue = m.nrMiasta;
        }

        private void dgMain_DoubleClick(object sender, EventArgs e)
        {
            // In search mode this acts as OK. Otherwise it edits, but only when the edit button is
            // visible.
            if (this.szukaj)
                infraForm4Buttons_OkClick(sender, e);
            else
                if (this.infraForm4Buttons.btnZmien.Visible)
                    infraForm4Buttons_ZmienClick(sender, e);
        }
    }
}
