/*
 * Shows the monthly or yearly values of one limits table in a modal window that hosts a
 * KPLimityView control. Each Otworz method titles the window from the table's progression flag and
 * puts the table number in a field it then locks. It then has the control load values from the
 * CtrlKPLimity given to the constructor and shows the window modally.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infra.Standardy;
using Infra.Istota;
using Infra.RzadNarzedzia;
using Infra.GarmeTor.Cechy;
using Infra.KontrolkiDziedziczone;
using Infra.Formy;
using Infra.Bazy;
using Infra.Synchronizacja;
using Infra.Sluzby;
using Infra.GarmeTor;
using Infra.GarmeTor.XKP;
using Infra.GarmeTor.XKP.Logowanie;
using Infra.GarmeTor.XKP.StrukturyDanychKP;
using Infra.TeVA;
using Infra.GarmeTor.XKP.Bufory;

namespace Infra.GarmeTor.XKPSlowniki
{
    public class SlLimityWartosci : Form
    {
        /// <summary>
        /// This field is set only by the constructor that takes a controller. The parameterless
        /// constructor leaves it null.
        /// </summary>
        public readonly CtrlKPLimity RefCtrlKPLimity;

        public SlLimityWartosci()
        {
            InitializeComponent();
        }

        public SlLimityWartosci(CtrlKPLimity ctrl)
        {
            InitializeComponent();
            RefCtrlKPLimity = ctrl;
            // ExtendForm is called only on this path, not in the parameterless constructor.
            this.infraFormExtender.ExtendForm();
        }

        public void OtworzOknoLimityMC(IWin32Window form, KPLimityNaglowki kpsl)
        {
            this.SuspendLayout();
            // The flag is nullable and read through Value. True gives the thresholds title and
            // false gives the limits title.
            if (kpsl.czyProgresja.Value)
            {
                Text = "Tablica progów miesięcznych";
            }
            else
            {
                Text = "Tablica limitów miesięcznych";
            }
            // The number field is unlocked only long enough to set its text, then locked again so
            // the shown table cannot be changed here.
            kontrolkaLimityView.nrtablicyProstySlownik.ReadOnly = false;
            kontrolkaLimityView.nrtablicyProstySlownik.Text = kpsl.nrTablicyKP.ToString();
            kontrolkaLimityView.nrtablicyProstySlownik.ReadOnly = true;
            // The monthly values are loaded after the table number has been placed in the field.
            kontrolkaLimityView.UstawLimityMC(RefCtrlKPLimity);
            kontrolkaLimityView.groupboxTablicaLimitow.Text = "dla wybranego numeru z tabeli";
            
            this.ResumeLayout();
            ShowDialog(form);
        }
        /// <summary>
        /// This follows the same steps as OtworzOknoLimityMC, but uses yearly titles and
        /// UstawLimityROK.
        /// </summary>
        public void OtworzOknoLimityROK(IWin32Window form, KPLimityNaglowki kpsl)
        {
            this.SuspendLayout();
            if (kpsl.czyProgresja.Value)
            {
                Text = "Tablica progów rocznych";
            }
            else
            {
                Text = "Tablica limitów rocznych";
            }
            kontrolkaLimityView.nrtablicyProstySlownik.ReadOnly = false;
            kontrolkaLimityView.nrtablicyProstySlownik.Text = kpsl.nrTablicyKP.ToString();
            kontrolkaLimityView.nrtablicyProstySlownik.ReadOnly = true;
            kontrolkaLimityView.UstawLimityROK(RefCtrlKPLimity);                                          
            kontrolkaLimityView.groupboxTablicaLimitow.Text = "dla wybranego numeru z tabeli";
            
            this.ResumeLayout();
            ShowDialog(form);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;
        private KPLimityView kontrolkaLimityView;
        private Infra.Formy.InfraFormExtender infraFormExtender;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.kontrolkaLimityView = new KPLimityView();
            this.infraFormExtender = new Infra.Formy.InfraFormExtender(this.components);
            this.SuspendLayout();
            // 
            // kontrolkaLimityView
            // 
            this.kontrolkaLimityView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kontrolkaLimityView.Location = new System.Drawing.Point(0, 10);
            this.kontrolkaLimityView.Name = "kontrolkaLimityView";
            this.kontrolkaLimityView.NrTablicyKP = null;
            this.kontrolkaLimityView.ReadOnly = false;
            this.kontrolkaLimityView.Size = new System.Drawing.Size(388, 444);
            this.kontrolkaLimityView.TabIndex = 0;
            // 
            // infraFormExtender
            // 
            this.infraFormExtender.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.infraFormExtender.Location = new System.Drawing.Point(12, 426);
            this.infraFormExtender.Name = "infraFormExtender";
            this.infraFormExtender.Size = new System.Drawing.Size(78, 16);
            this.infraFormExtender.SupressKeyEvents = false;
            this.infraFormExtender.TabIndex = 1;
            this.infraFormExtender.TabStop = false;
            // 
            // SlLimityWartosci
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(388, 454);
            this.Controls.Add(this.infraFormExtender);
            this.Controls.Add(this.kontrolkaLimityView);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SlLimityWartosci";
            this.Padding = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "SlLimityWartosci";
            this.ResumeLayout(false);
        }
    }
}
