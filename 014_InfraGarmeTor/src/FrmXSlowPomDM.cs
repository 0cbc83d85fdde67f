/*
 * Modal dialog for adding or editing one auxiliary dictionary entry, made of a code and a name.
 * The caller uses Dodaj or Modyfikuj; each shows the dialog and, once it closes, returns xSlowPom.
 * OK validates the fields, rejects a code that already exists when adding, and saves through the
 * controller. Only a successful add sets xSlowPom, so an add that is cancelled returns null, while
 * Modyfikuj returns the entity it was given.
 */
using System;
using System.Linq;
using System.Windows.Forms;

using Infra.Standardy;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra;
using Infra.GarmeTor;

namespace Infra.GarmeTor
{
    public partial class FrmXSlowPomDM : Form
    {
        Uprawnienia upr;
        CntrlXSlowPom cntrl;
        /// <summary>
        /// Chooses between update and insert on OK, and skips the duplicate-code check when
        /// editing.
        /// </summary>
        bool modyfikacja = false;

        XSlowPom xSlowPom;
        #region Methods
        internal FrmXSlowPomDM(Uprawnienia pUpr, CntrlXSlowPom pCntrl)
        {
            InitializeComponent();
            upr = pUpr;
            cntrl = pCntrl;
            ifeExtender.ExtendForm();
        }

        internal XSlowPom Dodaj(IWin32Window oknoRodzica)
        {
            Text = Text + " - Dopisywanie";
            txtKod.Select();
            // ShowDialog blocks until Close is called, so the return value is whatever btnOk_Click
            // left in xSlowPom.
            this.ShowDialog(oknoRodzica);

            return xSlowPom;
        }

        internal XSlowPom Modyfikuj(XSlowPom pEnt, IWin32Window oknoRodzica)
        {
            xSlowPom = pEnt;

            Text = Text + " - Modyfikacja";

            modyfikacja = true;

            txtKod.Text = pEnt.kodSlownika;
            // The code is disabled while editing, and the saved record takes its code from
            // xSlowPom rather than from the text box.
            txtKod.Enabled = false;

            txtNazwa.Text = pEnt.slownik;
            txtNazwa.Select();

            this.ShowDialog(oknoRodzica);

            return xSlowPom;
        }
        #endregion

        #region Obsluga przyciskow
        private void btnAnuluj_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        //-------------------------------------------------------------
        private void btnOk_Click(object sender, EventArgs e)
        {
            if (!InfraFormExtender.Validate(this))
                return;

            // The duplicate check runs only for new entries and looks in the controller's current
            // module.
            if (!modyfikacja && XSlowPom.CzyIstnieje(cntrl.modul, txtKod.Text))
            {
                OknaDialogowe.AsteriskSzablon("Taka pozycja już jest w słowniku", "Błąd");
                return;
            }
                          
           
            XSlowPom rek = new XSlowPom();

            if (modyfikacja)
            {
                try
                {
                    rek.kodSlownika = xSlowPom.kodSlownika;
                    rek.slownik = txtNazwa.Text;

                    // Only the edit path stamps the time and the operator login here.
                    rek.dataCzas = DateTime.Now;
                    rek.oper = upr.Login;

                    cntrl.InternalModify(rek);
                }
                catch (Exception ex)
                {
                    OknaDialogowe.ModyfikacjaNiePowiodlaSie(this, ex);
                    return;
                }
            }
            else
            {
                try
                {
                    rek.kodSlownika = txtKod.Text;
                    rek.slownik = txtNazwa.Text;

                    cntrl.IntDodaj(rek);
                }
                catch (Exception ex)
                {
                    OknaDialogowe.ModyfikacjaNiePowiodlaSie(this, ex);
                    return;
                }

                // Set only after IntDodaj succeeds; on failure the dialog stays open and xSlowPom
                // is unchanged.
                xSlowPom = rek;
            }

            this.Close();
        }
        //------------------------------------------------------------
        #endregion
    }
}
