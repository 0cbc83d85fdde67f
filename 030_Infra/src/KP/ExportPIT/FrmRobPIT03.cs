/*
 * Shows the controller's RobPIT03 table in a grid through the binding source, filtered to one
 * level of PoziomSumowania. The checkbox switches between summed rows ('1') and detail rows ('0'),
 * revealing and sorting by KodPrzych only for detail. Print, generate and the list of people all
 * go back to the same controller and tax form.
 */
using System;
using System.Windows.Forms;

using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.GarmeTor;
using Infra.KP.Properties;

using C1.Win.C1FlexGrid;



namespace Infra.KP.ExportPIT
{
    public partial class FrmRobPIT03 : Form
    {
        private Uprawnienia upr;
        private CntrlExpPit cntrl;
        private DSExportPit dsExportPit;
        private XSlFormularzePodatkowe xslformpod;

        public FrmRobPIT03(Uprawnienia up, CntrlExpPit cnt, XSlFormularzePodatkowe xslformpodat)
        {
            InitializeComponent();

            this.upr = up;
            this.cntrl = cnt;
            // The controller's dataset replaces the instance the designer created, so the grid
            // shows the controller's data.
            this.dsExportPit = cntrl.DsExportPIT;
            bs.DataSource = dsExportPit;
            // Mono's BindingSource drops the designer's DataMember when the DataSource changes.
            bs.DataMember = dsExportPit.RobPIT03.TableName;
            this.xslformpod = xslformpodat;
            // The list of people is offered only when the form symbol contains "8AR".
            btnOsoby.Visible = xslformpod.symbDeklaracji.Contains("8AR");
        }

        public DialogResult PokazOkno(IWin32Window oknoRodzica)
        {
            return this.ShowDialog(oknoRodzica);
        }

        private void FrmRobPIT03_Shown(object sender, EventArgs e)
        {
            // These settings match the checkbox, which starts checked, so first display shows
            // summed rows without KodPrzych.
            bs.Filter = "PoziomSumowania='1'";
            bs.Sort = "NrPolaPrzych,Mc";
            fxGridZestawienie.Cols["KodPrzych"].Visible = false;
        }

        private void chBoxSumy_CheckedChanged(object sender, EventArgs e)
        {
            fxGridZestawienie.Cols["KodPrzych"].Visible = !chBoxSumy.Checked;
            bs.Filter = "PoziomSumowania=" + (chBoxSumy.Checked ? "'1'" : "'0'");
            bs.Sort = chBoxSumy.Checked ? "NrPolaPrzych,Mc" : "NrPolaPrzych,Mc,KodPrzych";
        }

        private void fxGridZestawienie_OwnerDrawCell(object sender, OwnerDrawCellEventArgs e)
        {
        }

        private void btnWydruk_Click(object sender, EventArgs e)
        {
            // The printout receives the binding source with whatever filter and sort the checkbox
            // last set.
            cntrl.KPPLA_Podatki_Druk_03(xslformpod, 0, bs);
        }

        private void btnGeneruj_Click(object sender, EventArgs e)
        {
            cntrl.KPEkspPIT_TXT_PLATNIK(xslformpod, 0);
        }

        private void btnOsoby_Click(object sender, EventArgs e)
        {
            // The people window is modal and is disposed when it closes.
            using (FrmRobPIT03_osoby ok = new FrmRobPIT03_osoby(upr, cntrl))
            {
                ok.PokazOkno(this);
            }
        }
    }
}
