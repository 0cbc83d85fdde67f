/*
 * Grid editor for the mapping between invoice registries and system numbers. On show it lists
 * every registry with its saved mapping, and OK hands the edited table to
 * CtrlKsiegowanie.RejNrFakt.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infra.Narzedzia;
using Infra.GarmeTor;

namespace Faktura
{
    public partial class FrmRejNrSyst : Form
    {
        CtrlKsiegowanie ctrl;
        Infra.Bezpieczenstwo.Uprawnienia upr;

        public FrmRejNrSyst(Infra.Bezpieczenstwo.Uprawnienia pUpr, CtrlKsiegowanie pCtrl)
        {
            this.InitializeComponent();
            this.ctrl = pCtrl;
            this.upr = pUpr;
            this.ifeExtender.ExtendForm();
        }

        private void FrmRejNrSyst_Shown(object sender, EventArgs e)
        {
            this.dsRejFakt.Clear();
            FARejFakt.DajWszystko(dsRejFakt);
            foreach (DSRejFakt.FARejFaktRow wrfakt in this.dsRejFakt.FARejFakt.Rows)
            {
                FARejNrSyst rns = FARejNrSyst.DajObiekt(wrfakt.RejestrFaktur);
                // A registry without a saved mapping still gets a row, with a blank number and
                // operator and today's date, so it can be filled in the grid.
                if (rns == null)
                    this.dsRejFakt.FARejNrSyst.AddFARejNrSystRow(wrfakt.RejestrFaktur, "", "", DateTime.Today);
                else
                {
                    this.dsRejFakt.FARejNrSyst.AddFARejNrSystRow(rns.rejestrFaktur, rns.nrSystemu.Value.ToString(), rns.oper, rns.dataCzas.Value);
                }
            }
        }

        private void btnAnuluj_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            DataTable dt = dsRejFakt.Tables["FARejNrSyst"];
            // The whole table goes to the controller, including rows left blank, and the dialog
            // then closes.
            ctrl.RejNrFakt(dt);
            Close();
        }
    }
}
