/*
 * Shows three tabs in one window. Each tab hosts a borderless child form that is built only when
 * the tab is first selected and then kept for reuse. When a tab is left, its form is suspended and
 * the value it returns is stored. That value is handed to the next tab's form when it is resumed.
 * The first two tabs share one dataset and binding source. The third tab builds its own controller
 * and gets no shared data.
 */
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Standardy;
using Infra.GarmeTor;
using Infra.Formy;

namespace Infra.NEM
{
    // XOkresy.dll also holds a namespace XOkresy, which would hide this type from a using outside the namespace.
    using XOkresy = Infra.GarmeTor.XOkresy;

    public class FrmEMKAIM : Form
    {
        Uprawnienia upr;
        CntrlEMKAIM cntrl;
        XOkresy okres;
        /// <summary>
        /// The child forms stay null until their tab is first selected. After that, the same
        /// instance is reused on every later visit.
        /// </summary>
        FrmEMKAIMCechyOgolne frmCechyOgolne = null;
        FrmEMKAIMOpisDodatkowy frmOpisDodatkowy = null;
        FrmISKAIM frmIsKaim = null;
        /// <summary>
        /// The child form of the tab now shown. It is null after leaving a tab and before another
        /// one is selected.
        /// </summary>
        IFormaZakladki wybranaForma = null;
        /// <summary>
        /// Holds the last value returned by a tab's ZawiesForme, which is passed to the next tab's
        /// WznowForme. It is null on the first selection.
        /// </summary>
        object parametrWznowienia = null;

        private IContainer components = null;
        private TabControl tabControl1;
        private TabPage tabCechyOgolne;
        private TabPage tabOpisDodatkowy;
        private TabPage tabIntrastat;
        private InfraFormExtender ifeExtend;
        private BindingSource bds;
        private DSEMKAIMMod ds;

        public FrmEMKAIM(Uprawnienia upr, CntrlEMKAIM cntrl, XOkresy okres)
        {
            // Must run first, because the tabs, ds and bds used below are created here.
            InitializeComponent();
            ifeExtend.ExtendForm();
            this.upr = upr;
            this.cntrl = cntrl;
            this.okres = okres;
            // The constructor raises the selection logic by hand so the first tab's form is built
            // and resumed at startup. It runs only after upr and cntrl are set, because the child
            // form's constructor takes them.
            tabControl1_Selecting(tabControl1, new TabControlCancelEventArgs(tabCechyOgolne, 0, false, TabControlAction.Selecting));
        }

        /// <summary>
        /// Deselecting fires before Selecting, so parametrWznowienia already holds the value from
        /// the tab being left when it reaches the new tab's form.
        /// </summary>
        private void tabControl1_Selecting(object sender, TabControlCancelEventArgs e)
        {
            IFormaZakladki frmZakladki = null;
            if (e.TabPage == tabCechyOgolne)
            {
                if (frmCechyOgolne == null)
                {
                    frmCechyOgolne = new FrmEMKAIMCechyOgolne(upr, cntrl, CntrlXOkresy.okresFirmy, ds, bds);
                    frmCechyOgolne.TopLevel = false;
                    frmCechyOgolne.FormBorderStyle = FormBorderStyle.None;
                    frmCechyOgolne.Parent = tabCechyOgolne;
                    frmCechyOgolne.Dock = DockStyle.Fill;
                    frmCechyOgolne.Show();
                }
                this.Text = frmCechyOgolne.Text;
                frmZakladki = frmCechyOgolne;
            }
            else if (e.TabPage == tabOpisDodatkowy)
            {
                if (frmOpisDodatkowy == null)
                {
                    frmOpisDodatkowy = new FrmEMKAIMOpisDodatkowy(upr, cntrl, CntrlXOkresy.okresFirmy, ds, bds);
                    frmOpisDodatkowy.TopLevel = false;
                    frmOpisDodatkowy.FormBorderStyle = FormBorderStyle.None;
                    frmOpisDodatkowy.Parent = tabOpisDodatkowy;
                    frmOpisDodatkowy.Dock = DockStyle.Fill;
                    frmOpisDodatkowy.Show();
                }
                this.Text = frmOpisDodatkowy.Text;
                frmZakladki = frmOpisDodatkowy;
            }
            else if (e.TabPage == tabIntrastat)
            {
                if (frmIsKaim == null)
                {
                    frmIsKaim = new FrmISKAIM(upr, new CntrlISKAIM(upr), CntrlXOkresy.okresFirmy);
                    frmIsKaim.TopLevel = false;
                    frmIsKaim.FormBorderStyle = FormBorderStyle.None;
                    frmIsKaim.Parent = tabIntrastat;
                    frmIsKaim.Dock = DockStyle.Fill;
                    frmIsKaim.Show();
                }
                this.Text = frmIsKaim.Text;
                frmZakladki = frmIsKaim;
            }

            // Stays null for a tab page that none of the branches handle, so nothing is resumed
            // for it.
            if (frmZakladki != null)
            {
                frmZakladki.WznowForme(parametrWznowienia);
                wybranaForma = frmZakladki;
            }
        }

        /// <summary>
        /// Clearing wybranaForma keeps a form from being suspended twice if Deselecting fires again
        /// before another tab is selected.
        /// </summary>
        private void tabControl1_Deselecting(object sender, TabControlCancelEventArgs e)
        {
            if (wybranaForma != null)
            {
                parametrWznowienia = wybranaForma.ZawiesForme();
                wybranaForma = null;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// bds is bound to the EMKAIM table of ds, and that same pair is passed to both the Cechy
        /// ogólne and Opis dodatkowy child forms.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.tabControl1 = new TabControl();
            this.tabCechyOgolne = new TabPage();
            this.ifeExtend = new InfraFormExtender(this.components);
            this.tabOpisDodatkowy = new TabPage();
            this.tabIntrastat = new TabPage();
            this.bds = new BindingSource(this.components);
            this.ds = new DSEMKAIMMod();
            this.tabControl1.SuspendLayout();
            this.tabCechyOgolne.SuspendLayout();
            ((ISupportInitialize)(this.bds)).BeginInit();
            ((ISupportInitialize)(this.ds)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabCechyOgolne);
            this.tabControl1.Controls.Add(this.tabOpisDodatkowy);
            this.tabControl1.Controls.Add(this.tabIntrastat);
            this.tabControl1.Dock = DockStyle.Fill;
            this.tabControl1.Location = new Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new Size(894, 550);
            this.tabControl1.TabIndex = 0;
            this.tabControl1.Selecting += new TabControlCancelEventHandler(this.tabControl1_Selecting);
            this.tabControl1.Deselecting += new TabControlCancelEventHandler(this.tabControl1_Deselecting);
            // 
            // tabCechyOgolne
            // 
            this.tabCechyOgolne.Controls.Add(this.ifeExtend);
            this.tabCechyOgolne.Location = new Point(4, 22);
            this.tabCechyOgolne.Name = "tabCechyOgolne";
            this.tabCechyOgolne.Padding = new Padding(3);
            this.tabCechyOgolne.Size = new Size(886, 524);
            this.tabCechyOgolne.TabIndex = 0;
            this.tabCechyOgolne.Text = "Cechy ogólne";
            this.tabCechyOgolne.UseVisualStyleBackColor = true;
            // 
            // ifeExtend
            // 
            this.ifeExtend.Location = new Point(239, 182);
            this.ifeExtend.Name = "ifeExtend";
            this.ifeExtend.Size = new Size(446, 16);
            this.ifeExtend.SupressKeyEvents = false;
            this.ifeExtend.TabIndex = 0;
            // 
            // tabOpisDodatkowy
            // 
            this.tabOpisDodatkowy.Location = new Point(4, 22);
            this.tabOpisDodatkowy.Name = "tabOpisDodatkowy";
            this.tabOpisDodatkowy.Padding = new Padding(3);
            this.tabOpisDodatkowy.Size = new Size(886, 524);
            this.tabOpisDodatkowy.TabIndex = 1;
            this.tabOpisDodatkowy.Text = "Opis dodatkowy";
            this.tabOpisDodatkowy.UseVisualStyleBackColor = true;
            // 
            // tabIntrastat
            // 
            this.tabIntrastat.Location = new Point(4, 22);
            this.tabIntrastat.Name = "tabIntrastat";
            this.tabIntrastat.Padding = new Padding(3);
            this.tabIntrastat.Size = new Size(886, 524);
            this.tabIntrastat.TabIndex = 2;
            this.tabIntrastat.Text = "INTRASTAT";
            this.tabIntrastat.UseVisualStyleBackColor = true;
            // 
            // bds
            // 
            this.bds.DataMember = "EMKAIM";
            this.bds.DataSource = this.ds;
            // 
            // ds
            // 
            this.ds.DataSetName = "DSEMKAIMMod";
            this.ds.SchemaSerializationMode = SchemaSerializationMode.IncludeSchema;
            // 
            // FrmEMKAIM
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(894, 550);
            this.Controls.Add(this.tabControl1);
            this.Name = "FrmEMKAIM";
            this.Text = "Kartoteka indeksów asortymentowych";
            this.tabControl1.ResumeLayout(false);
            this.tabCechyOgolne.ResumeLayout(false);
            ((ISupportInitialize)(this.bds)).EndInit();
            ((ISupportInitialize)(this.ds)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
