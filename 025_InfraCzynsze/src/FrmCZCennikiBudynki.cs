/*
 * A WinForms form for viewing and editing price-list entries, either for the basic price list or
 * for a single building. The grid shows one table of entries, filtered by the chosen price list
 * number and building code. City, street and building combos are chained through binding sources,
 * so picking a city narrows the streets and picking a street narrows the buildings. The controller
 * object holds the current city, street, building and price list, and is read and written by both
 * the form and the combo handlers. Each add, change or delete reloads the data with DajDane and
 * then puts the selection and grid row back.
 */
using System;
using System.Windows.Forms;
using System.Linq;

using Infra.Bezpieczenstwo;
using Infra.Standardy;
using Infra.Formy;

namespace Infra.Czynsze
{
    public partial class FrmCZCennikiBudynki : Form
    {
        /// <summary>
        /// Stays true until the Shown handler has loaded the price list names and applied any
        /// preset number, so the combo's change events fired while it binds cannot overwrite the
        /// controller's price list number.
        /// </summary>
        bool stanPoczatkowy = true;
        /// <summary>
        /// Shared selection state: city, street and building codes plus the price list number, all
        /// read back when data is reloaded.
        /// </summary>
        CntrlCZCennikiBudynki cntrl;
        Uprawnienia upr;
        
        internal FrmCZCennikiBudynki(Uprawnienia pUpr, CntrlCZCennikiBudynki pCntrl)
        {
            InitializeComponent();

            cntrl = pCntrl;
            upr = pUpr;
            // Buttons are shown only for the permissions held; a hidden button cannot raise its
            // click event, but a double click on the grid still reaches the change action through
            // dgMain_Click.
            infraFormExtender1.ExtendForm();

            infraForm4Buttons.btnUsun.Visible = upr.CzyUprawniony("CZYNSZE", "SLOWNIKI", "WIDOK", "USUN");
            infraForm4Buttons.btnDopisz.Visible = upr.CzyUprawniony("CZYNSZE", "SLOWNIKI", "WIDOK", "NOWY");
            infraForm4Buttons.btnZmien.Visible = upr.CzyUprawniony("CZYNSZE", "SLOWNIKI", "WIDOK", "ZMIANA");
        }

        private void FrmCZCennikiBudynki_Shown(object sender, EventArgs e)
        {
            // Without the base view permission the form closes before any data is loaded.
            if (!upr.CzyUprawniony("CZYNSZE", "SLOWNIKI", "WIDOK"))
            {
                OknaDialogowe.BrakUprawnieniaDoFunkcji();
                Close();
                return;
            }

            DajDane();
           
            CntrlCZCennikiNazwy cntCzN = new CntrlCZCennikiNazwy(upr);
            cntCzN.DajDane(dsCennikiNazwy);

            // A non-negative number preset on the controller fixes the price list; the combo is
            // disabled, so the call below returns early and keeps that number.
            if (cntrl.nrCennika >= 0)
            {
                cbxCennik.SelectedValue = cntrl.nrCennika;
                cbxCennik.Enabled = false;
            }

            stanPoczatkowy = false;
            UstawFiltr();
            cbxCennik_SelectedValueChanged(null, null);


        }


        /// <summary>
        /// Reloads all data for the current mode and restores the combo selections from the
        /// controller codes.
        /// </summary>
        public void DajDane()
        {
            // The codes are copied first because the reload below clears the data set, and the
            // combo change handlers then write new values into the controller.
            int kodMiasta = cntrl.kodMiasta;
            int kodUlicy = cntrl.kodUlicy;
            string kodBudynku = cntrl.kodBudynku;

            rbnPodstawowy_CheckedChanged(null, null);

            // In basic mode the location combos are disabled and empty, so nothing is left to
            // restore.
            if (rbnPodstawowy.Checked)
                return;

            if (ds.XSlMiast.Rows.Count <= 0)
            {
                MessageBox.Show("Słownik ulic jest pusty!", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Close();
                return;
            }

            // A code of 0 or less means no saved choice; each missing level falls back to the
            // first item, and the empty catch blocks ignore an empty list, where index 0 is out of
            // range.
            if (kodMiasta > 0)
            {
                cbMiasta.SelectedValue = kodMiasta;
                if (kodUlicy > 0)
                {
                    cbUlice.SelectedValue = kodUlicy;
                    if (!String.IsNullOrWhiteSpace(kodBudynku))
                        cbBudynek.SelectedValue = kodBudynku;
                    else
                    {  // sciągnij na pierwszy budynek
                        try { cbBudynek.SelectedIndex = 0; }
                        catch { }
                    }

                }
                else
                {  // sciągnij na pierwszą ulice
                    try
                    {
                        cbUlice.SelectedIndex = 0;
                        cbBudynek.SelectedIndex = 0;
                    }
                    catch { }

                }

            }
            else
            { //sciągnij na pierwsze warianty
                try { cbMiasta.SelectedIndex = 0; }
                catch { }
                try { cbUlice.SelectedIndex = 0; }
                catch { }
                try { cbBudynek.SelectedIndex = 0; }
                catch { }


            }
        }

        /// <summary>
        /// Also called directly by DajDane with null arguments. Clearing the data set empties every
        /// table, so the entry table is loaded again in both branches.
        /// </summary>
        private void rbnPodstawowy_CheckedChanged(object sender, EventArgs e)
        {
            ds.Clear();
            if (rbnPodstawowy.Checked)
            {
                cbMiasta.Enabled = false;
                cbUlice.Enabled = false;
                cbBudynek.Enabled = false;
                // Basic entries are those with an empty building code, which the filter relies on.
                cntrl.kodBudynku = "";
            }
            else
            {
                // Only cities for the "PL" country code are loaded, followed by all streets and
                // buildings, which fill the chained binding sources.
                Infra.GarmeTor.XSlMiast.GetAllByCountry(ds, "PL"); 
                CZSlUlic.DajWszystko(ds);
                Infra.Czynsze.BuildingRecord.DajWszystko(ds);
                cbMiasta.Enabled = true;
                cbUlice.Enabled = true;
                cbBudynek.Enabled = true;
            }

            Infra.Czynsze.CZCennikiBudynki.DajWszystkoNazwaSkladnika(ds);
            UstawFiltr();
        }

        /// <summary>
        /// Wired to the grid's DoubleClick event; it needs the change permission and then runs the
        /// same path as the change button.
        /// </summary>
        private void dgMain_Click(object sender, EventArgs e)
        {
            if (!upr.CzyUprawniony("CZYNSZE", "SLOWNIKI", "WIDOK", "ZMIANA"))
                return;
            infraForm4Buttons_ZmienClick(null, null);
        }

        private void cbxCennik_SelectedValueChanged(object sender, EventArgs e)
        {
            // Ignored while the form is starting up or when the price list is locked by a preset
            // number.
            if (!cbxCennik.Enabled || cntrl == null || stanPoczatkowy)
                return;
            try
            {
                // A missing or non-numeric selection leaves -1 in the controller.
                cntrl.nrCennika = int.Parse(cbxCennik.SelectedValue.ToString());
            }
            catch { cntrl.nrCennika = -1; }

            try { UstawFiltr(); }
            catch { }
        }

        /// <summary>
        /// Builds the row filter, for example NrCennika='3' and KodBudynku='B12' in building mode,
        /// or NrCennika='3' and KodBudynku='' in basic mode. With no price list selected the filter
        /// is left unchanged, and any error is swallowed.
        /// </summary>
        private void UstawFiltr()
        {
            try
            {
                if (cbxCennik.SelectedValue != null)
                {
                    bdsCennikiBudynki.Filter = "NrCennika='" + cbxCennik.SelectedValue.ToString() + "'";
                    if (cbBudynek.Enabled)
                    {
                        string sKod = cntrl.kodBudynku;
                        // With no building chosen, a fixed placeholder code is used instead of an
                        // empty one, so basic-list rows with an empty code are not shown in
                        // building mode.
                        if (String.IsNullOrWhiteSpace(sKod))
                            sKod = "%$#";
                        // Single quotes are doubled to escape them inside the filter expression
                        // literal.
                        bdsCennikiBudynki.Filter += " and KodBudynku='" + sKod.Replace("'", "''") + "'";
                    }
                    else
                        bdsCennikiBudynki.Filter += " and KodBudynku='' ";
                }
            }
            catch (Exception) { }

        }


        private void infraForm4Buttons_DopiszClick(object sender, EventArgs e)
        {
            // In building mode an entry needs a chosen building, and the price list must already
            // have components assigned.
            if (!rbnPodstawowy.Checked && String.IsNullOrWhiteSpace(cntrl.kodBudynku))
            {
                MessageBox.Show("Wybrany jest cennik dla budynku." + Environment.NewLine + "Wybierz budynek!", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }


            if (!cntrl.CzySaSkladnikiDlaCennika(cntrl.nrCennika))
            {
                MessageBox.Show("Nie przypisano jeszcze składników do tego cennika." + Environment.NewLine + "Przejdź do słownika składników opłat.", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // The grid row and the location codes are saved before the add, because DajDane
            // rebuilds the grid and the combos.
            int row = dgMain.Row;

            int kodMiasta = cntrl.kodMiasta;
            int kodUlicy = cntrl.kodUlicy;
            string kodBudynku = cntrl.kodBudynku;

            CZCennikiBudynki obie = cntrl.Dodaj(cntrl.nrCennika, rbnPodstawowy.Checked, this);
            DajDane();

            if (!rbnPodstawowy.Checked)
            {
                cbMiasta.SelectedValue = kodMiasta;
                cbUlice.SelectedValue = kodUlicy;
                cbBudynek.SelectedValue = kodBudynku;
            }


            // A new entry is found by its full key of price list, building, component and date,
            // with the date written as yyyy-MM-dd; otherwise the old row index is restored, or the
            // last row if that index no longer exists.
            if (obie != null)
                dgMain._UstawNaWierszu(new string[] {
                    "NrCennika", obie.nrCennika.ToString(),
                    "KodBudynku", obie.kodBudynku,
                    "KodSkladnika", obie.kodSkladnika,
                    "DataCeny", obie.dataCeny.Value.ToString("yyyy-MM-dd")});
            else 
                try { dgMain.Row = row; }
                catch
                {
                    dgMain.Row = dgMain.Rows.Count - 1;
                }

        }

        private void infraForm4Buttons_ZmienClick(object sender, EventArgs e)
        {
            if (!rbnPodstawowy.Checked && String.IsNullOrWhiteSpace(cntrl.kodBudynku))
            {
                MessageBox.Show("Wybrany jest cennik dla budynku." + Environment.NewLine + "Wybierz budynek!", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // An index of -1 means no record is selected in the grid.
            if (dgMain._BiezacyRekordIndeks == -1)
            {
                OknaDialogowe.AsteriskSzablon("Nie zaznaczono pozycji", "Uwaga");
                return;
            }

            try
            {
                // The stored entry is read by its key: the selected price list, the controller's
                // building code, and the component code and price date from the current grid
                // record. A parse or lookup failure ends up in the modification-failed dialog.
                CZCennikiBudynki obieSTARY = CZCennikiBudynki.DajObiekt(int.Parse(cbxCennik.SelectedValue.ToString()), 
                    cntrl.kodBudynku, dgMain._BiezacyRekord["KodSkladnika"].ToString(), 
                    DateTime.Parse(dgMain._BiezacyRekord["DataCeny"].ToString()));

                int row = dgMain.Row;

                int kodMiasta = cntrl.kodMiasta;
                int kodUlicy = cntrl.kodUlicy;
                string kodBudynku = cntrl.kodBudynku;

                CZCennikiBudynki obie = cntrl.Modyfikuj(obieSTARY, rbnPodstawowy.Checked,  this);

                DajDane();
                
                if (!rbnPodstawowy.Checked)
                {
                    cbMiasta.SelectedValue = kodMiasta;
                    cbUlice.SelectedValue = kodUlicy;
                    cbBudynek.SelectedValue = kodBudynku;
                }
           
                if (obie != null)
                {
                    // After a change the grid is placed on the first row with the same component
                    // code, not on the full key.
                    dgMain._UstawNaWierszu(new string[] {"KodSkladnika", obie.kodSkladnika});
                }
                else try { dgMain.Row = row; }
                    catch
                    {
                        dgMain.Row = dgMain.Rows.Count - 1;
                    }
            }
            catch (Exception err)
            {
                OknaDialogowe.ModyfikacjaNiePowiodlaSie(this, err);
            }

        }

        private void infraForm4Buttons_UsunClick(object sender, EventArgs e)
        {
            if (!rbnPodstawowy.Checked && String.IsNullOrWhiteSpace(cntrl.kodBudynku))
            {
                MessageBox.Show("Wybrany jest cennik dla budynku." + Environment.NewLine + "Wybierz budynek!", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }


            if (dgMain._BiezacyRekordIndeks == -1)
            {
                OknaDialogowe.AsteriskSzablon("Nie zaznaczono pozycji", "Uwaga");
                return;
            }

            try
            {
                int row = dgMain.Row;

                // The entry is read before the confirmation prompt, so a failed lookup is reported
                // even if the user would have cancelled.
                CZCennikiBudynki obie = CZCennikiBudynki.DajObiekt(int.Parse(cbxCennik.SelectedValue.ToString()), cntrl.kodBudynku, dgMain._BiezacyRekord["KodSkladnika"].ToString(), DateTime.Parse(dgMain._BiezacyRekord["DataCeny"].ToString()));

                if (MessageBox.Show("Usunąć składnik z cennika?", "Zdecyduj", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    return;


                int kodMiasta = cntrl.kodMiasta;
                int kodUlicy = cntrl.kodUlicy;
                string kodBudynku = cntrl.kodBudynku;

                obie.Usun();
                DajDane();

                if (!rbnPodstawowy.Checked)
                {
                    cbMiasta.SelectedValue = kodMiasta;
                    cbUlice.SelectedValue = kodUlicy;
                    cbBudynek.SelectedValue = kodBudynku;
                }
                
                if (obie != null)
                {
                    // The deleted object still holds its component code, so the grid is moved to
                    // another row with that code if one remains.
                    dgMain._UstawNaWierszu(new string[] { "KodSkladnika", obie.kodSkladnika });
                } else try { dgMain.Row = row; }
                    catch
                    {
                        dgMain.Row = dgMain.Rows.Count - 1;
                    }

            }
            catch (Exception err)
            {
                OknaDialogowe.UsuniecieNiePowiodloSie(this, err);
            }
        }

        /// <summary>
        /// Only the building combo refilters the grid; city and street changes reach it through the
        /// chained binding sources, which move the building selection.
        /// </summary>
        private void cbBudynek_SelectedValueChanged(object sender, EventArgs e)
        {
            if (cntrl != null)
            {
                if (cbBudynek.SelectedValue != null)
                    cntrl.kodBudynku = cbBudynek.SelectedValue.ToString();
                else 
                    cntrl.kodBudynku = "";
                UstawFiltr();
            }
        }

        /// <summary>
        /// The value is parsed as an integer, and 0 stands for no city, matching the check in
        /// DajDane.
        /// </summary>
        private void cbMiasta_SelectedValueChanged(object sender, EventArgs e)
        {
            if (cntrl != null)
            {
                if (cbMiasta.SelectedValue != null)
                    cntrl.kodMiasta = int.Parse(cbMiasta.SelectedValue.ToString());
                else
                    cntrl.kodMiasta = 0;
            }
        }

        /// <summary>
        /// As for the city, 0 stands for no street, which DajDane treats as a reason to fall back
        /// to the first street.
        /// </summary>
        private void cbUlice_SelectedValueChanged(object sender, EventArgs e)
        {
            if (cntrl != null)
            {
                if (cbUlice.SelectedValue != null)
                    cntrl.kodUlicy = int.Parse(cbUlice.SelectedValue.ToString());
                else
                    cntrl.kodUlicy = 0;
            }
        }
    }
}
