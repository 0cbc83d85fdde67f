/*
 * Provides a modal dialog that adds or edits one note group. The code and name are typed into text
 * boxes, and the dialog returns the saved XGrNotatek, or null. Dopisz or Modyfikuj set up the
 * fields and mode and then block in ShowDialog. The OK handler builds the entity from the trimmed
 * text and saves it through the CntrlXGrNotatek controller.
 */
using Infra.Bazy;
using System;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using Infra.Standardy;
using Infra.Karty;
using Infra.Formy;
using Infra.Bezpieczenstwo;

namespace Infra.GarmeTor
{
    public partial class FrmXGrNotatekDM : Form
    {
        Uprawnienia upr;
        CntrlXGrNotatek cntrl;
        /// <summary>
        /// Result handed back after ShowDialog returns. It stays null on cancel or a failed save.
        /// </summary>
        XGrNotatek ret;
        XGrNotatek modyfikowany;
        /// <summary>
        /// Selects the update branch in btnOK_Click; it is false in add mode.
        /// </summary>
        bool modyfikacja;
        public FrmXGrNotatekDM(Uprawnienia upr, CntrlXGrNotatek cntrl)
        {
            InitializeComponent();
            this.cntrl = cntrl;
            this.upr = upr;
            infraFormExtender1.ExtendForm();
        }

        internal XGrNotatek Dopisz(IWin32Window oknoRodzica)
        {
            // Appends the mode to the designer caption "Grupy notatek - ".
            this.Text = this.Text + "dopisywanie";
            txtGrupa.Select();
            this.ShowDialog(oknoRodzica);
            return ret;
        }

        internal XGrNotatek Modyfikuj(XGrNotatek ent, IWin32Window oknoRodzica)
        {
            modyfikowany = ent;
            modyfikacja = true;
            this.Text = this.Text + "modyfikacja";

            txtGrupa.Text = modyfikowany.grNotatek;
            txtNaGrupy.Text = modyfikowany.naGrNotatek;

            // The code is the row key, so it cannot be changed here. The OK handler takes it from
            // modyfikowany, not from the text box.
            txtGrupa.ReadOnly = true;
            txtGrupa.TabStop = false;
            txtNaGrupy.Select();
            this.ShowDialog(oknoRodzica);
            return ret;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (InfraFormExtender.Validate(this))
            {
                if (modyfikacja)
                {
                    // Login and DateTime.Now are set on the object, but XGrNotatek writes
                    // upr.Login and the server's GetDate() when saving.
                    ret = new XGrNotatek(modyfikowany.grNotatek, txtNaGrupy.Text.Trim(), upr.Login, DateTime.Now);
                    try
                    {
                        cntrl.EditInternal(ret);
                        // The form closes only after a successful save. On failure ret is reset
                        // and the dialog stays open for correction or cancel.
                        this.Close();
                    }
                    catch (Exception ex)
                    {
                        OknaDialogowe.ModyfikacjaNiePowiodlaSie(this, ex);
                        ret = null;
                    }
                }
                else
                {
                    ret = new XGrNotatek(txtGrupa.Text.Trim(), txtNaGrupy.Text.Trim(), upr.Login, DateTime.Now);
                    try
                    {
                        cntrl.DopiszInt(ret);
                        this.Close();
                    }
                    catch (Exception ex)
                    {
                        OknaDialogowe.DodawanieNiePowiodloSie(this, ex);
                        ret = null;
                    }
                }
            }
        }

        private void btnAnuluj_Click(object sender, EventArgs e)
        {
            // Also reached through Escape, because btnAnuluj is the form's CancelButton.
            ret = null;
            this.Close();
        }

    }
}
