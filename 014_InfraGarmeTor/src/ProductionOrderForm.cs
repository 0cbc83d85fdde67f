/*
 * Shows a production-order dictionary as three tabs, each hosting a separate child form that
 * implements IFormaZakladki. A child form is created only the first time its tab is selected, then
 * kept and reused. Selecting a tab copies the child's caption to this window and resumes the
 * child. Deselecting a tab suspends the child and keeps what it returns, so the form resumed next
 * receives it.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;
using Infra.Standardy;
using Infra.Bezpieczenstwo;

namespace Infra.GarmeTor {
    public class ProductionOrderForm : System.Windows.Forms.Form {
        private Infra.Bezpieczenstwo.Uprawnienia upr;

        private CntrlXSZlec cntrl;
        private XOkresy okres;
        private Infra.Formy.InfraFormExtender ifeExtend;
        private FrmXSZlecCechyOgolne frmCechyOgolne;
        private FrmXSZlecWyk frmWykonawcy;
        private FrmXSZlecMat frmNormy;
        private Infra.Standardy.IFormaZakladki wybranaForma;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabCechyOgolne;
        private System.Windows.Forms.TabPage tabWykonawcy;
        private System.Windows.Forms.TabPage tabNormy;
        /// <summary>
        /// Single slot shared by all tabs: whatever the last suspended form returned goes to the
        /// next form resumed, even on a different tab. It is null until the first deselect.
        /// </summary>
        private object parametrWznowienia;

        public ProductionOrderForm(Infra.Bezpieczenstwo.Uprawnienia upr, CntrlXSZlec cntrl, XOkresy okres) {
            InitializeComponent();
            ifeExtend.ExtendForm();
            this.upr = upr;
            this.cntrl = cntrl;
            this.okres = okres;
            // Runs the selection handler by hand for the first page so its child form exists at
            // construction. It must come after the fields are assigned, because the child forms
            // are built from them.
            tabControl1_Selecting(tabControl1, new TabControlCancelEventArgs(tabCechyOgolne, 0, false, TabControlAction.Selecting));
        }

        /// <summary>
        /// Only the first tab's child uses the shared cntrl; the other two each get a fresh
        /// controller built from upr.
        /// </summary>
        private void tabControl1_Selecting(object sender, TabControlCancelEventArgs e) {
            Infra.Standardy.IFormaZakladki forma = null;
            if (e.TabPage == tabCechyOgolne) {
                if (frmCechyOgolne == null) {
                    frmCechyOgolne = new FrmXSZlecCechyOgolne(upr, cntrl, okres);
                    // A form must stop being top-level before it can be parented inside another
                    // control; WinForms rejects the Parent assignment otherwise.
                    frmCechyOgolne.TopLevel = false;
                    frmCechyOgolne.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
                    frmCechyOgolne.Parent = tabCechyOgolne;
                    frmCechyOgolne.Dock = System.Windows.Forms.DockStyle.Fill;
                    frmCechyOgolne.Show();
                }
                Text = frmCechyOgolne.Text;
                forma = frmCechyOgolne;
            }
            else if (e.TabPage == tabWykonawcy) {
                if (frmWykonawcy == null) {
                    frmWykonawcy = new Infra.GarmeTor.FrmXSZlecWyk(upr, new Infra.GarmeTor.CntrlXSZlecWyk(upr), okres);
                    frmWykonawcy.TopLevel = false;
                    frmWykonawcy.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
                    frmWykonawcy.Parent = tabWykonawcy;
                    frmWykonawcy.Dock = System.Windows.Forms.DockStyle.Fill;
                    frmWykonawcy.Show();
                }
                Text = frmWykonawcy.Text;
                forma = frmWykonawcy;
            }
            else if (e.TabPage == tabNormy) {
                if (frmNormy == null) {
                    frmNormy = new Infra.GarmeTor.FrmXSZlecMat(upr, new Infra.GarmeTor.CntrlXSZlecMat(upr), okres);
                    frmNormy.TopLevel = false;
                    frmNormy.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
                    frmNormy.Parent = tabNormy;
                    frmNormy.Dock = System.Windows.Forms.DockStyle.Fill;
                    frmNormy.Show();
                }
                Text = frmNormy.Text;
                forma = frmNormy;
            }
            // Stays null for any page outside the three known tabs, so nothing is resumed.
            if (forma != null) {
                forma.WznowForme(parametrWznowienia);
                wybranaForma = forma;
            }
        }

        /// <summary>
        /// Deselecting fires before Selecting, so the saved parameter is ready when the next form
        /// resumes. Clearing wybranaForma prevents suspending the same form twice.
        /// </summary>
        private void tabControl1_Deselecting(object sender, TabControlCancelEventArgs e) {
            if (wybranaForma != null) {
                parametrWznowienia = wybranaForma.ZawiesForme();
                wybranaForma = null;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            // The child forms are not in components; base.Dispose releases them as controls of
            // their tab pages.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabCechyOgolne = new System.Windows.Forms.TabPage();
            this.tabWykonawcy = new System.Windows.Forms.TabPage();
            this.tabNormy = new System.Windows.Forms.TabPage();
            this.ifeExtend = new Infra.Formy.InfraFormExtender(this.components);
            this.tabControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabCechyOgolne);
            this.tabControl1.Controls.Add(this.tabWykonawcy);
            this.tabControl1.Controls.Add(this.tabNormy);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(728, 525);
            this.tabControl1.TabIndex = 0;
            this.tabControl1.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.tabControl1_Selecting);
            this.tabControl1.Deselecting += new System.Windows.Forms.TabControlCancelEventHandler(this.tabControl1_Deselecting);
            // 
            // tabCechyOgolne
            // 
            this.tabCechyOgolne.Location = new System.Drawing.Point(4, 22);
            this.tabCechyOgolne.Name = "tabCechyOgolne";
            this.tabCechyOgolne.Padding = new System.Windows.Forms.Padding(3);
            this.tabCechyOgolne.Size = new System.Drawing.Size(720, 499);
            this.tabCechyOgolne.TabIndex = 0;
            this.tabCechyOgolne.Text = "Cechy ogólne";
            this.tabCechyOgolne.UseVisualStyleBackColor = true;
            // 
            // tabWykonawcy
            // 
            this.tabWykonawcy.Location = new System.Drawing.Point(4, 22);
            this.tabWykonawcy.Name = "tabWykonawcy";
            this.tabWykonawcy.Padding = new System.Windows.Forms.Padding(3);
            this.tabWykonawcy.Size = new System.Drawing.Size(720, 499);
            this.tabWykonawcy.TabIndex = 1;
            this.tabWykonawcy.Text = "Wykonawcy";
            this.tabWykonawcy.UseVisualStyleBackColor = true;
            // 
            // tabNormy
            // 
            this.tabNormy.Location = new System.Drawing.Point(4, 22);
            this.tabNormy.Name = "tabNormy";
            this.tabNormy.Padding = new System.Windows.Forms.Padding(3);
            this.tabNormy.Size = new System.Drawing.Size(720, 499);
            this.tabNormy.TabIndex = 2;
            this.tabNormy.Text = "Normy materiałowe";
            this.tabNormy.UseVisualStyleBackColor = true;
            // 
            // ifeExtend
            // 
            this.ifeExtend.Location = new System.Drawing.Point(361, 0);
            this.ifeExtend.Name = "ifeExtend";
            this.ifeExtend.Size = new System.Drawing.Size(446, 16);
            this.ifeExtend.SupressKeyEvents = false;
            this.ifeExtend.TabIndex = 1;
            // 
            // ProductionOrderForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(728, 525);
            this.Controls.Add(this.ifeExtend);
            this.Controls.Add(this.tabControl1);
            this.Name = "ProductionOrderForm";
            this.Text = "Słownik zleceń produkcyjnych";
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
