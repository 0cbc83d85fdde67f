/*
 * Embeds two child forms as borderless panels in the dialog's tabs, creating each one the first
 * time its tab is selected. When a tab is left, its form is suspended and the returned object is
 * kept, then passed to the next selected form's resume call, so state carries from tab to tab. The
 * constructor or PokazObroty sets the starting tab, which the Load handler selects.
 */
using System;
using System.Windows.Forms;

using Infra.GarmeTor;
using Infra.Standardy;

namespace Infra.NEM 
{
    // XOkresy.dll also holds a namespace XOkresy, which would hide this type from a using outside the namespace.
    using XOkresy = Infra.GarmeTor.XOkresy;

    public partial class FrmEMKaMa : Form
    {
        Infra.Bezpieczenstwo.Uprawnienia upr;
        CntrlEMKaMa cntrl;
        XOkresy okres;
        TabPage pierwszaZakladka;
        #region Zakładki
        FrmEMKaMaCechyOgolne frmCechyOgolne;
        FrmEMKaMaObrotyZakladka frmObroty;
        #endregion
        IFormaZakladki wybranaForma;
        object parametrWznowienia;
        
        public FrmEMKaMa(Infra.Bezpieczenstwo.Uprawnienia upr, CntrlEMKaMa cntrl, XOkresy okres)
        {
            InitializeComponent();
            ifeExtend.ExtendForm();
            this.upr = upr;
            this.cntrl = cntrl;
            this.okres = okres;
            pierwszaZakladka = tabCechyOgolne;
        }

        internal void PokazObroty()
        {
            // Must be set before ShowDialog, because the Load handler reads it to choose the
            // opening tab.
            pierwszaZakladka = tabObroty;
            this.ShowDialog();
        }

        private void FrmEMKaMa_Load(object sender, EventArgs e)
        {
            TabPage zakladka = tabControl1.SelectedTab;
            tabControl1.SelectedTab = pierwszaZakladka;
            // When the starting tab is already selected (the default case, index 0), assigning
            // SelectedTab raises no Selecting event, so the handler is called directly to still
            // create and resume its form.
            if (zakladka == pierwszaZakladka)
                tabControl1_Selecting(tabControl1, new TabControlCancelEventArgs(pierwszaZakladka, 0,false,TabControlAction.Selecting));
        }

        private void tabControl1_Selecting(object sender, TabControlCancelEventArgs e)
        {
            IFormaZakladki forma = null;
            if (e.TabPage == tabCechyOgolne)
            {
                if (frmCechyOgolne == null)
                {
                    frmCechyOgolne = new FrmEMKaMaCechyOgolne(upr, cntrl, okres);
                    // A form must stop being top-level before it can take a control as Parent;
                    // otherwise WinForms rejects the assignment.
                    frmCechyOgolne.TopLevel = false;
                    frmCechyOgolne.FormBorderStyle = FormBorderStyle.None;
                    frmCechyOgolne.Parent = (Control)tabCechyOgolne;
                    frmCechyOgolne.Dock = DockStyle.Fill;
                    frmCechyOgolne.Show();
                }
                this.Text = frmCechyOgolne.Text;
                forma = frmCechyOgolne;
            }
            else if (e.TabPage == tabObroty)
            {
                if (frmObroty == null)
                {
                    CntrlEMKaMaObroty cntrlObroty = new CntrlEMKaMaObroty(upr);
                    frmObroty = new FrmEMKaMaObrotyZakladka(upr, cntrlObroty, okres);
                    frmObroty.TopLevel = false;
                    frmObroty.FormBorderStyle = FormBorderStyle.None;
                    frmObroty.Parent = (Control)tabObroty;
                    frmObroty.Dock = DockStyle.Fill;
                    frmObroty.Show();
                }
                this.Text = frmObroty.Text;
                forma = frmObroty;
            }
            // Stays null for any other tab, so nothing is resumed and the previous selection is
            // kept.
            if (forma != null)
            {
                // On the first selection no tab has been left yet, so the parameter is still null.
                forma.WznowForme(parametrWznowienia);
                wybranaForma = forma;
            }
        }

        private void tabControl1_Deselecting(object sender, TabControlCancelEventArgs e)
        {
            if (wybranaForma != null)
            {
                parametrWznowienia = wybranaForma.ZawiesForme();
                // Clearing it prevents a second suspend before another form is resumed.
                wybranaForma = null;
            }
        }
    }
}
