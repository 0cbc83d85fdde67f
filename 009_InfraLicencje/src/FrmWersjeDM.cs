/*
 * Dialog for adding or editing a version record tied to a module and a print. The constructor
 * loads both lookup tables into the dataset behind the combo boxes. Dopisz or Modyfikuj sets the
 * mode and blocks in ShowDialog. The Ok handler then inserts or updates the entity built from the
 * controls, and the caller receives that entity.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infra.Standardy;
using Infra.Formy;
namespace Infra.Licencje {
    public partial class FrmWersjeDM : Form {
        /// <summary>
        /// Set by Dopisz or Modyfikuj before ShowDialog; btnOk_Click reads it to choose between
        /// insert and update.
        /// </summary>
        private bool modyfikacja;
        /// <summary>
        /// Result handed back to the caller: built by btnOk_Click, set to null by Anuluj.
        /// </summary>
        private Wersje ent;

        public FrmWersjeDM() {
            InitializeComponent();
            infraFormExtender1.ExtendForm();
            Systemy.DajWszystko(ds);
            Wydruki.DajWszystko(ds);
        }

        // Dopisz - pokazuje gotowe okno, wersja dla programu macierzystego
        public Wersje Dopisz() {
            Text += "dopisywanie";
            modyfikacja = false;
            cmbWydruk.Select();
            ShowDialog();
            return ent;
        }

        // Modyfikuj - pokazuje wypełnione okno, wersja dla programu macierzystego
        public Wersje Modyfikuj(Wersje ent) {
            Text += "modyfikacja";
            modyfikacja = true;
            
            // The controls are filled before ShowDialog, and the three key fields are then
            // disabled so only the title can be edited.
            cmbModul.SelectedValue = ent.modul;
            cmbWydruk.SelectedValue = ent.symbolWydruku;
            txtTytul.Text = ent.tytulWersji;
            txtWersja.Text = ent.wersja;
                
            cmbWydruk.Enabled = false;
            txtWersja.Enabled = false;
            cmbModul.Enabled = false;
            txtTytul.Select();
            ShowDialog();

            // Returns the field built on Ok rather than the parameter, so a cancelled edit gives
            // null.
            return this.ent;
        }


        // Zdarzenia od kontrolek
        private void btnOk_Click(object sender, EventArgs e) {
            // The entity is built after validation. If validation fails the dialog stays open and
            // the next Ok click validates again.
            
            // poniższy warunek musi być spełniony, by przejść dalej
            if (InfraFormExtender.Validate(this) && cmbWydruk.SelectedValue != null && cmbModul.SelectedValue != null) {
                ent = new Wersje(cmbWydruk.SelectedValue.ToString(), int.Parse(cmbModul.SelectedValue.ToString()),txtWersja.Text, txtTytul.Text);
                if (!modyfikacja) {
    
                    ent.Dopisz();
                    Close();
                    
                } else {

                    ent.Modyfikuj();
                    Close();
                }
            }

        }

        private void btnAnuluj_Click(object sender, EventArgs e) {
            ent = null;
            Close();
        }

         private void cmbModul_SelectedIndexChanged(object sender, EventArgs e) {

        }

        private void cmbWydruk_SelectedIndexChanged(object sender, EventArgs e) {
            // Finds the Systemy row whose Id equals the selected print's Modul and shows its code
            // in the module combo, keeping the two selections consistent.
            DSWersjeDM.WydrukiRow wiersz = (DSWersjeDM.WydrukiRow)((DataRowView)bdsWydruki.Current).Row;
            DSWersjeDM.SystemyRow wiersz1 = ds.Systemy.FindById(wiersz.Modul);
            cmbModul.Text = wiersz1.Kod;
        }

        private void FrmWersjeDM_Shown(object sender, EventArgs e) {
            // Runs the print handler once at startup so the module combo matches the initially
            // selected print.
            cmbWydruk_SelectedIndexChanged(null, null);
        }
     }
}
