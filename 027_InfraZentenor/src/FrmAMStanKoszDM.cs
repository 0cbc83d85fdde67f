/*
 * A dialog that adds a new AMStanKosz record, or edits the one passed to the constructor. The
 * Shown handler fills the controls from that record, or presets the year for a new one. OK
 * validates the form and checks that the zakład exists for the year. It then writes the control
 * values into the record and saves it with Dopisz or Modyfikuj. The saved record is exposed
 * through DaneWprowadzoneObiekt. Editing the year or zakład number looks up the zakład name and
 * shows it in txtZakl.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infra.Zentenor.WyborRoku;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.Standardy;

namespace Infra.Zentenor 
{
    public partial class FrmAMStanKoszDM : Form 
    {
        private Uprawnienia upr;
        private CntrlAMStanKosz cntrl;
        /// <summary>
        /// Null means the dialog adds a new record; otherwise it is the record being modified in
        /// place.
        /// </summary>
        private AMStanKosz Obiekt { get; set; }
        /// <summary>
        /// Set only after a successful save; the cancel handler sets it to null.
        /// </summary>
        public AMStanKosz DaneWprowadzoneObiekt { get; set; }

        public FrmAMStanKoszDM(
            Uprawnienia upr, 
            CntrlAMStanKosz cntrl, 
            AMStanKosz modyfikowany = null) 
        {
            InitializeComponent();

            this.cntrl = cntrl;
            this.upr = upr;
            this.Obiekt = modyfikowany;
        }

        private void btnOK_Click(object sender, EventArgs e) 
        {
            if(InfraFormExtender.Validate(this)) 
            {
                // The casts assume validation has already rejected empty year and zakład values.
                if (!AMSZakl.CzyIstnieje(
                    (int)this.ineRok.Value,
                    (int)this.ineSyZak.Value)) 
                {
                    MessageBox.Show(
                        "Błędny symbol zakładu", 
                        "Błąd", 
                        MessageBoxButtons.OK, 
                        MessageBoxIcon.Stop);
                    return;
                }

                AMStanKosz praca = Obiekt;

                if (praca == null)
                    praca = new AMStanKosz();
                // The snapshot is taken before the fields are overwritten, so a failed Modyfikuj
                // can restore the caller's object to its earlier values.
                AMStanKosz kopia = KopiaPol.Kopia(praca);

                praca.adStan = this.txtUlica.Text;
                praca.naStan = this.txtNazwa.Text;
                praca.opis1 = this.txtOpis1.Text;
                praca.opis2 = this.txtOpis2.Text;
                praca.opis3 = this.txtOpis3.Text;
                praca.rok = (int)this.ineRok.Value;
                praca.syStan = (int)this.ineSymbol.Value;
                praca.syZak = (int)this.ineSyZak.Value;
                // The operator login and current time are stamped on every save, whether it adds
                // or modifies.
                praca.oper = upr.Login;
                praca.dataCzas = DateTime.Now;

                if (Obiekt == null) 
                {
                    try 
                    {
                        praca.Dopisz();
                    } catch (Exception ex) 
                    {
                        // On failure the dialog stays open, so the user can correct the input and
                        // press OK again.
                        OknaDialogowe.DodawanieNiePowiodloSie(this, ex);
                        return;
                    }
                } else 
                {
                    try 
                    {
                        praca.Modyfikuj();
                    } catch (Exception ex) 
                    {
                        KopiaPol.Przepisz(kopia, praca);
                        OknaDialogowe.ModyfikacjaNiePowiodlaSie(this, ex);
                        return;
                    }
                }

                DaneWprowadzoneObiekt = praca;
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        private void btnAnuluj_Click(object sender, EventArgs e) 
        {
            DaneWprowadzoneObiekt = null;
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void FrmAMSDSPDM_Shown(object sender, EventArgs e) 
        {
            // In modify mode the year, zakład and symbol are locked, so only the name, address and
            // descriptions can change.
            if(this.Obiekt != null) 
            {
                this.txtUlica.Text = Obiekt.adStan;
                this.txtNazwa.Text = Obiekt.naStan;
                this.txtOpis1.Text = Obiekt.opis1;
                this.txtOpis2.Text = Obiekt.opis2;
                this.txtOpis3.Text = Obiekt.opis3;
                // Setting the year and zakład values raises TextChanged on those controls, and
                // that handler fills txtZakl with the zakład name.
                this.ineRok.Value = Obiekt.rok;
                this.ineSymbol.Value = Obiekt.syStan;
                this.ineSyZak.Value = Obiekt.syZak;

                this.ineRok.TabStop = false;
                this.ineRok.ReadOnly = true;

                this.ineSyZak.TabStop = false;
                this.ineSyZak.ReadOnly = true;
                this.btnSzukaj.Enabled = false;

                this.ineSymbol.TabStop = false;
                this.ineSymbol.ReadOnly = true;

                this.txtNazwa.Select();
                this.Text = this.Text + "modyfikacja";
            } else 
            {
                // New records always take the year from CntrlWyborRoku.Rok, and that year cannot
                // be edited here.
                ineRok.Value = CntrlWyborRoku.Rok;
                ineRok.TabStop = false;
                ineRok.ReadOnly = true;

                ineSyZak.Select();
                this.Text = this.Text + "dopisywanie";
            }
        }

        private void ineSyZak_KeyDown(object sender, KeyEventArgs e) 
        {
            // F5 starts a search only while the search button is enabled, which means add mode.
            if (e.KeyCode == Keys.F5 && this.btnSzukaj.Enabled)
                btnSzukaj_Click(this, EventArgs.Empty);
        }

        private void btnSzukaj_Click(object sender, EventArgs e) 
        {
            CntrlAMSZakl cntrl = new CntrlAMSZakl(upr);
            AMSZakl praca = null;

            // The current zakład is passed to the search as a starting point only when both year
            // and zakład are filled; otherwise Szukaj receives null.
            if (this.ineRok.Text != null && this.ineRok.Text != "" &&
                this.ineSyZak.Text != null && this.ineSyZak.Text != "")
            {
                praca = AMSZakl.DajObiekt(
                    (int)this.ineRok.Value,
                    (int)this.ineSyZak.Value);
            }

            praca = cntrl.Szukaj(this, praca);

            // If the search returns null, the fields keep their previous values.
            if (praca != null) 
            {
                this.ineRok.Value = praca.rok;
                this.ineSyZak.Value = praca.syZak;
            }
        }

        private void ineSyZak_TextChanged(object sender, EventArgs e) 
        {
            AMSZakl praca = null;

            // The ValueIsDbNull check keeps the int cast from running on an empty value. If any
            // condition fails, txtZakl keeps its previous text.
            if (this.ineRok.Text != null && this.ineRok.Text != "" &&
                this.ineSyZak.Text != null && this.ineSyZak.Text != "" &&
                ineSyZak.ValueIsDbNull == false) 
            {
                praca = AMSZakl.DajObiekt(
                    (int)this.ineRok.Value,
                    (int)this.ineSyZak.Value);
                this.txtZakl.Text = praca != null ? praca.naZak : "";
            }
        }
    }
}
