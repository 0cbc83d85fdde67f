/*
 * Shows the RobPIT03Osoby table of the controller's dataset in a grid inside a modal dialog. The
 * constructor replaces the designer's dataset with the controller's one and rebinds the
 * BindingSource, so the grid shows the rows the controller holds. Sorting is applied once the form
 * is first shown.
 */
using System;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;

namespace Infra.KP.ExportPIT
{
    public partial class FrmRobPIT03_osoby : Form
    {
        private Uprawnienia upr;
        private CntrlExpPit cntrl;

        public FrmRobPIT03_osoby(Uprawnienia up, CntrlExpPit cnt)
        {
            InitializeComponent();
            upr = up;
            cntrl = cnt;
            this.dsExportPit = cntrl.DsExportPIT;
            bs.DataSource = dsExportPit;
            // Mono's BindingSource drops the designer's DataMember when the DataSource changes.
            bs.DataMember = dsExportPit.RobPIT03Osoby.TableName;
        }

        public DialogResult PokazOkno(IWin32Window oknoRodzica)
        {
            return this.ShowDialog(oknoRodzica);
        }

        private void FrmRobPIT03_osoby_Shown(object sender, EventArgs e)
        {
            bs.Sort = "KodPrzych,Mc,Nazwisko_Imie";
        }

        private void fxGridZestawienie_OwnerDrawCell(object sender, C1.Win.C1FlexGrid.OwnerDrawCellEventArgs e)
        {
        }
    }
}
