/*
 * Dialog that adds a new AMRodzDz or edits the one passed to the constructor, the mode being
 * chosen by whether that object is null. On Shown it fills the controls from the object or, when
 * adding, takes the year from CntrlWyborRoku.Rok; the year is read-only in both modes. OK runs the
 * form's validation, copies the controls into the object and saves it with Dopisz or Modyfikuj. On
 * success the saved object is exposed through DaneWprowadzoneObiekt and the dialog closes with OK;
 * on failure an error window is shown and the dialog stays open.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.Standardy;
using Infra.Dane;
using Infra.Zentenor.WyborRoku;

namespace Infra.Zentenor
{   
    public partial class FrmAMRodzDzDM: Form
    {
        private Uprawnienia upr;
        /// <summary>
        /// Null means add mode; otherwise it is the caller's object, which the dialog edits in
        /// place.
        /// </summary>
        AMRodzDz Obiekt { get; set; }
        public AMRodzDz DaneWprowadzoneObiekt { get; set; }

        CntrlAMRodzDz cntrl;

        public FrmAMRodzDzDM(Uprawnienia upr, CntrlAMRodzDz cntrl, AMRodzDz modyfikowany = null)
        {
            InitializeComponent();
            this.cntrl = cntrl;
            this.upr = upr;
            this.Obiekt = modyfikowany;
        }
        
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (InfraFormExtender.Validate(this))
            {
                // In edit mode this is the caller's object, so its previous values are restored
                // when the save below throws.
                AMRodzDz o = this.Obiekt;
                if (o == null)
                    o = new AMRodzDz();

                // The snapshot must be taken before the assignments below overwrite the fields.
                var poprz = KopiaPol.Kopia(o);

                // The cast expects an int; Shown sets ineRok in both modes, and its DataType is
                // int.
                o.rok = (int)ineRok.Value;
                o.syRoDz = txtSymbol.Text;
                o.naRoDz = txtNazwa.Text;
                o.opis = txtOpis1.Text;
                o.oper = this.upr.Login;
                o.dataCzas = DateTime.Now;

                if (this.Obiekt ==null)
                { //dopisywanie
                    try
                    {
                        o.Dopisz();
                    }
                    catch (Exception ex)
                    {
                        // Nothing is restored here because o is a fresh object; returning keeps
                        // the dialog open for another try.
                        OknaDialogowe.DodawanieNiePowiodloSie(this, ex);
                        return;
                    }
                }
                else
                { //modyfikacja
                    try
                    {
                        o.Modyfikuj();
                    }
                    catch (Exception ex)
                    {
                        KopiaPol.Przepisz(poprz, o);
                        OknaDialogowe.ModyfikacjaNiePowiodlaSie(this, ex);
                        return;
                    }
                }

                this.DaneWprowadzoneObiekt = o;
                this.DialogResult = DialogResult.OK;
                this.Close();
            } //if (InfraFormExtender.Validate(this))
        }

        private void btnAnuluj_Click(object sender, EventArgs e)
        {
            // Cancel leaves DaneWprowadzoneObiekt null, so callers can tell that nothing was
            // saved.
            this.DaneWprowadzoneObiekt = null;
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void FrmAMRodzDzDM_Shown(object sender, EventArgs e)
        {
            if (this.Obiekt != null)
            {
                //modyfikacja
                //daj wartosci
                ineRok.Value = this.Obiekt.rok;
                txtSymbol.Text = this.Obiekt.syRoDz;
                txtNazwa.Text = this.Obiekt.naRoDz;
                txtOpis1.Text = this.Obiekt.opis;

                //wylacz
                ineRok.ReadOnly = true;
                ineRok.TabStop = false;
                // The symbol stays editable but is skipped by Tab.
                txtSymbol.TabStop = false;

                //wlacz
                txtSymbol.ReadOnly = false;

                //daj focus
                txtNazwa.Select();

                //naglowek okna
                this.Text += "modyfikacja";
            }
            else
            {
                //dopisywanie
                //daj wartosci
                this.ineRok.Value = CntrlWyborRoku.Rok;

                //wylacz
                ineRok.ReadOnly = true;
                ineRok.TabStop = false;

                //daj focus
                txtSymbol.Select();

                //naglowek okna
                this.Text += "dopisywanie";
            }            
        }
    }
}
