/*
 * Shows a dialog that adds a new AMSZakl record or edits an existing one, chosen by whether the
 * constructor gets an object. On show, edit mode loads the record into the fields and locks year
 * and symbol, while add mode takes the year from CntrlWyborRoku. OK validates the form, copies the
 * fields into the record, and calls Dopisz or Modyfikuj. Only after a successful save is the
 * record put in DaneWprowadzoneObiekt and the dialog closed with DialogResult.OK.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infra.Standardy;
using Infra.Zentenor.WyborRoku;
using Infra.Bezpieczenstwo;
using Infra.Formy;

namespace Infra.Zentenor
{
    //========================================================================
    public partial class FrmAMSZaklDM : Form
    {
        private Uprawnienia upr;
        /// <summary>
        /// Null means add mode; otherwise this is the caller's record, and it is changed in place.
        /// </summary>
        private AMSZakl Obiekt { get; set; }
        /// <summary>
        /// Set only after a successful save, so the caller should read it only when the dialog
        /// returned OK.
        /// </summary>
        public AMSZakl DaneWprowadzoneObiekt { get; set; }
        private CntrlAMSZakl cntrl;

        //========================================================================
        public FrmAMSZaklDM(Uprawnienia upr, CntrlAMSZakl cntrl, AMSZakl modyfikowany = null)
        {
            InitializeComponent();
            this.cntrl = cntrl;
            this.upr = upr;
            Obiekt = modyfikowany;
        }


        //========================================================================
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (InfraFormExtender.Validate(this))
            {
                AMSZakl z = Obiekt==null ? new AMSZakl() : Obiekt ;
                // A snapshot taken before the fields are overwritten, so a failed Modyfikuj can
                // put the caller's record back as it was.
                AMSZakl kopia = KopiaPol.Kopia(z);

                z.adZakUlica = txtUlica.Text;
                z.dataCzas = DateTime.Now;
                z.grZak = txtGrupa.Text;
                // An empty Nr wspólny is stored as 0.
                z.ilMag = !ineNrWspolny.ValueIsDbNull ? (int)ineNrWspolny.Value : 0;
                // The "99-999" mask shows unfilled places as underscores, so a partly typed code
                // such as "12-3__" is stored as an empty string.
                z.kodPoczt= txtKod.Text.Contains("_") ? "" : txtKod.Text ;
                z.miasto = txtMiasto.Text;
                z.naZak = txtNazwa.Text;
                z.oper = upr.Login;
                z.poczta = txtPoczta.Text;
                z.rok = (int)ineRok.Value;
                z.syZak = Convert.ToInt32((int)ineSymbol.Value);

                if (Obiekt == null)
                {
                    try
                    {
                        z.Dopisz();
                    }
                    catch (Exception ex)
                    {
                        OknaDialogowe.DodawanieNiePowiodloSie(this, ex);
                        return;
                    }
                }
                else
                {
                    try
                    {
                        z.Modyfikuj();
                    }
                    catch (Exception ex)
                    {
                        // Undoes the field changes on the shared record before the error is shown.
                        KopiaPol.Przepisz(kopia, z);
                        OknaDialogowe.ModyfikacjaNiePowiodlaSie(this, ex);
                        return;
                    }
                }

                DaneWprowadzoneObiekt = z ;
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        //========================================================================
        private void btnAnuluj_Click(object sender, EventArgs e)
        {
            DaneWprowadzoneObiekt = null;
            DialogResult = DialogResult.Cancel;
            Close();
        }


        //========================================================================
        private void FrmAMSZaklDM_Shown(object sender, EventArgs e)
        {
            if (Obiekt != null)
            {
                txtUlica.Text = Obiekt.adZakUlica;
                txtGrupa.Text = Obiekt.grZak;
                ineNrWspolny.Value =Obiekt.ilMag;
                txtKod.Text = Obiekt.kodPoczt;
                txtMiasto.Text = Obiekt.miasto;
                txtNazwa.Text = Obiekt.naZak;
                txtPoczta.Text = Obiekt.poczta;
                ineRok.Value = Obiekt.rok;
                ineSymbol.Value = Obiekt.syZak;

                ineRok.Value = Obiekt.rok;
                ineRok.TabStop = false;
                ineRok.ReadOnly = true;

                ineSymbol.TabStop = false;
                ineSymbol.ReadOnly = true;

                txtNazwa.Select();
                this.Text = this.Text + "modyfikacja";
            }
            else
            {
                // A new record always gets the currently selected working year, and the user
                // cannot change it.
                ineRok.Value = CntrlWyborRoku.Rok ;
                ineRok.TabStop = false;
                ineRok.ReadOnly = true;

                ineSymbol.Select();

                this.Text = this.Text + "dopisywanie";
            }

        }

        //========================================================================
        private void ineSymbol_Leave(object sender, EventArgs e)
        {
            // The empty-text test comes first, so the cast is not reached for an empty field.
            // Example: symbol 15 with Nr wspólny empty or 0 sets Nr wspólny to 15.
            if (ineNrWspolny.Text == "" || (int)ineNrWspolny.Value <= 0)
            {
                ineNrWspolny.Value = ineSymbol.Value;
            }
        }
    }
}
