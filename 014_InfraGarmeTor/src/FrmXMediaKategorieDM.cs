/*
 * Dialog for adding or editing one contact category. Dopisz or Modyfikuj sets the title suffix and
 * the fields, shows the form modally and returns the entity built by the OK handler, which is
 * written through the controller. ret stays null after a cancel, after a failed write, or when the
 * form is closed without a successful OK.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Standardy;
using Infra.Formy;


namespace Infra.GarmeTor
{
    public partial class FrmXMediaKategorieDM : Form
    {
        Uprawnienia upr;
        CntrlXMediaKategorie cntrl;

        XMediaKategorie modyfikowany;
        bool modyfikacja;
        /// <summary>
        /// Set only after a successful write, cleared on failure or cancel, and returned by Dopisz
        /// and Modyfikuj.
        /// </summary>
        XMediaKategorie ret;

        public FrmXMediaKategorieDM(Uprawnienia upr, CntrlXMediaKategorie cntrl)
        {
            InitializeComponent();
            this.upr = upr;
            this.cntrl = cntrl;
            infraFormExtender1.ExtendForm();
        }


        internal XMediaKategorie Dopisz(IWin32Window oknoRodzica)
        {
            Text = Text + "dodawanie";

            txtKategoria.Select();
            ShowDialog(oknoRodzica);

            return ret;
        }
        
        internal XMediaKategorie Modyfikuj(XMediaKategorie ent, IWin32Window oknoRodzica)
        {
            Text = Text + "modyfikacja";
            modyfikacja= true;
            modyfikowany = ent;

            txtKategoria.Text=ent.kategoriaM ;
            // The key is locked because the update finds the record by the same KategoriaM value
            // that it writes.
            txtKategoria.ReadOnly=true ;
            txtKategoria.TabStop =false ;

            txtOpis.Text=ent.opis ;
            txtOpis.Select();

            ShowDialog(oknoRodzica);

            return ret;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // When validation fails nothing happens and the dialog stays open.
            if (InfraFormExtender.Validate(this))
                if (modyfikacja)
                {
                    // Builds the entity from the unchanged key and the trimmed description. The
                    // operator and time set here are not the ones stored, because the write takes
                    // them from the login and the database clock.
                    ret = new XMediaKategorie(
                        modyfikowany.kategoriaM ,
                        txtOpis.Text.Trim() ,
                        upr.Login, 
                        DateTime.Now);
                    try
                    {
                        cntrl.ModyfikujInt(ret);
                        Close();
                    }
                    catch(Exception exc)
                    {
                        OknaDialogowe.ModyfikacjaNiePowiodlaSie(this, exc);
                        // After a failed write the form stays open, so the user can retry or
                        // cancel.
                        ret = null;
                    }
                }
                else
                {
                    ret = new XMediaKategorie(
                        txtKategoria.Text.Trim() ,
                        txtOpis.Text.Trim() , 
                        upr.Login, 
                        DateTime.Now);
                    try
                    {
                        cntrl.DopiszInt(ret);
                        Close();
                    }
                    catch (Exception exc)
                    {
                        OknaDialogowe.DodawanieNiePowiodloSie(this, exc);
                        ret = null;
                    }
                }
        }

        private void btnAnuluj_Click(object sender, EventArgs e)
        {
            ret = null;
            Close();
        }
    }
}
