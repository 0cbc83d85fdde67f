/*
 * Add-or-edit dialog for an AMRoMaj record. The constructor receives permissions, a controller and
 * an optional existing object, where null means add mode. The Shown handler fills or presets the
 * fields. OK copies the fields back into the object and calls Dopisz or Modyfikuj. The saved
 * object is returned to the caller through DaneWprowadzoneObiekt together with DialogResult.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace Infra.Zentenor
{
    public partial class FrmAMRoMajDM : Form
    {

        #region Deklaracje

        private Bezpieczenstwo.Uprawnienia upr;
        private CntrlAMRoMaj cntrl;

        #endregion

        /// <summary>
        /// When modyfikowany is not null, that same instance is changed in place on OK rather than
        /// being copied.
        /// </summary>
        public FrmAMRoMajDM(Bezpieczenstwo.Uprawnienia upr, CntrlAMRoMaj cntrl, AMRoMaj modyfikowany = null)
        {
            InitializeComponent();
            this.cntrl = cntrl;
            this.upr = upr;
            this.Obiekt = modyfikowany;
        }

        private AMRoMaj Obiekt { get; set; }
        public AMRoMaj DaneWprowadzoneObiekt { get; set; }

        private void ineRok_TextChanged(object sender, EventArgs e)
        {
            // Keeps the group control's CzlonPrzed equal to the year text, so it changes whenever
            // the year changes.
            pskGrupa.CzlonPrzed = ineRok.Text;
        }

        private void pskGrupa_OnSzukajClick(object sender, EventArgs args)
        {
            CntrlAMGrupRoMa cntrlinner = new CntrlAMGrupRoMa(upr);
            // The search opens on the currently chosen group; a null result means nothing was
            // picked, and the field is left unchanged.
            AMGrupRoMa outer = cntrlinner.Szukaj(this, pskGrupa.Wartosc as AMGrupRoMa);
            if (outer != null)
            {
                // A group is accepted only if it belongs to the same year. For example, with year
                // 2023 and a group whose rok is 2022, an error toast is shown and the text keeps
                // its old value.
                if ((int)ineRok.Value == outer.rok)
                {
                    pskGrupa.Text = outer.syGrRoMaj;
                }
                else
                {
                    Automaty.InfraToastNotifier.Blad("Wybrana grupa z innego roku niż rodzaj", "");
                }
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (Formy.InfraFormExtender.Validate(this)) //powinna obejść się bez tego... ale na wszelki woałek
            {
                AMRoMaj a = this.Obiekt;
                if (a == null) a = new AMRoMaj();
                // The snapshot is taken before any field is overwritten, so a failed Modyfikuj can
                // restore the instance the caller still holds.
                var poprzednie = KopiaPol.Kopia(a);
                a.rok = (int)ineRok.Value;
                a.syRoMaj = txtSymbol.Text;
                a.naRoMaj = txtNazwa.Text;
                a.syGrRoMaj = pskGrupa.Text;
                a.opis = txtOpis1.Text;
                a.oper = upr.Login;
                a.dataCzas = DateTime.Now;
                // Tests Obiekt, not a, because a is never null at this point.
                if (this.Obiekt == null)
                {
                    try
                    {
                        a.Dopisz();
                    }
                    catch (Exception ex)
                    {
                        // On failure the dialog stays open with the entered values so the user can
                        // retry.
                        Standardy.OknaDialogowe.DodawanieNiePowiodloSie(this, ex);
                        return;
                    }
                }
                else
                {
                    try
                    {
                        a.Modyfikuj();
                    }
                    catch (Exception ex)
                    {
                        KopiaPol.Przepisz(poprzednie, a);
                        Standardy.OknaDialogowe.ModyfikacjaNiePowiodlaSie(this, ex);
                        return;
                    }
                }
                // Set only after a successful save; Cancel leaves it null.
                this.DaneWprowadzoneObiekt = a;
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        private void btnAnuluj_Click(object sender, EventArgs e)
        {
            this.DaneWprowadzoneObiekt = null;
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void FrmAMSKRSTDM_Shown(object sender, EventArgs e)
        {
            if (this.Obiekt != null)
            {
                ineRok.Value = this.Obiekt.rok;
                txtSymbol.Text = this.Obiekt.syRoMaj;
                txtNazwa.Text = this.Obiekt.naRoMaj;
                pskGrupa.Text = this.Obiekt.syGrRoMaj;
                txtOpis1.Text = this.Obiekt.opis;
                // In edit mode the year and symbol cannot be changed, so editing starts at the
                // name.
                ineRok.ReadOnly = true;
                ineRok.TabStop = false;
                txtSymbol.ReadOnly = true;
                txtSymbol.TabStop = false;
                txtNazwa.Select();
                this.Text += "modyfikacja";
            }
            else
            {
                // New records always take the globally selected year, and the year field is
                // locked.
                ineRok.Value = Zentenor.WyborRoku.CntrlWyborRoku.Rok;
                ineRok.ReadOnly = true;
                ineRok.TabStop = false;
                txtSymbol.Select();
                this.Text += "dopisywanie";
            }
        }
    }
}
