/*
 * Shows a window for label functions, backed by a typed data set that the controller fills. The
 * constructor loads the data before the form is extended. The add button opens an edit dialog that
 * shares the same permissions and controller, and it reloads the data set when that dialog returns
 * OK.
 */
using Infra.Bezpieczenstwo;
using Infra.Formy;
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace Infra.Labels
{
    public class LabelFunctionsForm : Form
    {
        private Uprawnienia upr;
        private LabelFunctionsController cntrl;

        public LabelFunctionsForm(Uprawnienia upr, LabelFunctionsController cntrl)
        {
            InitializeComponent();
            this.upr = upr;
            this.cntrl = cntrl;
            // ds is created inside InitializeComponent, so the load has to come after it.
            // ExtendForm then runs on a form that already holds data.
            cntrl.GetData(ds);
            infraFormExtender1.ExtendForm();
        }

        private void infraForm4Buttons1_DopiszClick(object sender, EventArgs e)
        {
            using (FrmFKEtykietyFunkcjeWykDM f = new FrmFKEtykietyFunkcjeWykDM(upr, cntrl))
            {
                // The dialog is disposed by the using block either way. Rows are reloaded only on
                // OK, so a cancelled dialog leaves the grid untouched.
                if (f.Dopisz(this) == DialogResult.OK)
                    cntrl.GetData(ds);
            }
        }

        private void infraForm4Buttons1_OkClick(object sender, EventArgs e)
        {
        }

        private void infraForm4Buttons1_UsunClick(object sender, EventArgs e)
        {

        }

        private void infraForm4Buttons1_ZmienClick(object sender, EventArgs e)
        {

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ToolStripContainer toolStripContainer1;
        private System.Windows.Forms.Panel panel1;
        private FilterCheckBox filterCheckBox1;
        private InfraForm4Buttons infraForm4Buttons1;
        private InfraFormExtender infraFormExtender1;
        private LabelFunctionsDataSet ds;
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolStripContainer1 = new System.Windows.Forms.ToolStripContainer();
            this.panel1 = new System.Windows.Forms.Panel();
            this.infraFormExtender1 = new Infra.Formy.InfraFormExtender(this.components);
            this.infraForm4Buttons1 = new Infra.Formy.InfraForm4Buttons();
            this.filterCheckBox1 = new Infra.Formy.FilterCheckBox();
            this.ds = new Infra.Labels.LabelFunctionsDataSet();
            this.toolStripContainer1.ContentPanel.SuspendLayout();
            this.toolStripContainer1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStripContainer1
            // 
            this.toolStripContainer1.ContentPanel.Controls.Add(this.panel1);
            this.toolStripContainer1.ContentPanel.Size = new System.Drawing.Size(844, 531);
            this.toolStripContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStripContainer1.Location = new System.Drawing.Point(0, 0);
            this.toolStripContainer1.Name = "toolStripContainer1";
            this.toolStripContainer1.Size = new System.Drawing.Size(844, 556);
            this.toolStripContainer1.TabIndex = 0;
            this.toolStripContainer1.Text = "toolStripContainer1";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.filterCheckBox1);
            this.panel1.Controls.Add(this.infraForm4Buttons1);
            this.panel1.Controls.Add(this.infraFormExtender1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 501);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(844, 30);
            this.panel1.TabIndex = 0;
            // 
            // infraFormExtender1
            // 
            this.infraFormExtender1.Location = new System.Drawing.Point(90, 13);
            this.infraFormExtender1.Name = "infraFormExtender1";
            this.infraFormExtender1.Size = new System.Drawing.Size(446, 16);
            this.infraFormExtender1.SupressKeyEvents = false;
            this.infraFormExtender1.TabIndex = 0;
            this.infraFormExtender1.TabStop = false;
            // 
            // infraForm4Buttons1
            // 
            this.infraForm4Buttons1.BtnDopisz.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.infraForm4Buttons1.BtnDopisz.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.infraForm4Buttons1.BtnDopisz.ImageIndex = 1;
            this.infraForm4Buttons1.BtnDopisz.Location = new System.Drawing.Point(82, 0);
            this.infraForm4Buttons1.BtnDopisz.Margin = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.infraForm4Buttons1.BtnDopisz.Name = "btnDopisz";
            this.infraForm4Buttons1.BtnDopisz.TabIndex = 2;
            this.infraForm4Buttons1.BtnDopisz.Text = "&Dopisz";
            this.infraForm4Buttons1.BtnDopisz.UseVisualStyleBackColor = true;
            this.infraForm4Buttons1.BtnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.infraForm4Buttons1.BtnOk.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.infraForm4Buttons1.BtnOk.ImageIndex = 0;
            this.infraForm4Buttons1.BtnOk.Location = new System.Drawing.Point(1, 0);
            this.infraForm4Buttons1.BtnOk.Margin = new System.Windows.Forms.Padding(0);
            this.infraForm4Buttons1.BtnOk.Name = "btnOk";
            this.infraForm4Buttons1.BtnOk.TabIndex = 1;
            this.infraForm4Buttons1.BtnOk.Text = "&OK";
            this.infraForm4Buttons1.BtnOk.UseVisualStyleBackColor = true;
            this.infraForm4Buttons1.BtnOk.Visible = false;
            this.infraForm4Buttons1.BtnOkVisible = false;
            this.infraForm4Buttons1.BtnUsun.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.infraForm4Buttons1.BtnUsun.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.infraForm4Buttons1.BtnUsun.ImageIndex = 3;
            this.infraForm4Buttons1.BtnUsun.Location = new System.Drawing.Point(244, 0);
            this.infraForm4Buttons1.BtnUsun.Margin = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.infraForm4Buttons1.BtnUsun.Name = "btnUsun";
            this.infraForm4Buttons1.BtnUsun.TabIndex = 4;
            this.infraForm4Buttons1.BtnUsun.Text = "&Usuń";
            this.infraForm4Buttons1.BtnUsun.UseVisualStyleBackColor = true;
            this.infraForm4Buttons1.BtnZmien.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.infraForm4Buttons1.BtnZmien.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.infraForm4Buttons1.BtnZmien.ImageIndex = 2;
            this.infraForm4Buttons1.BtnZmien.Location = new System.Drawing.Point(163, 0);
            this.infraForm4Buttons1.BtnZmien.Margin = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.infraForm4Buttons1.BtnZmien.Name = "btnZmien";
            this.infraForm4Buttons1.BtnZmien.TabIndex = 3;
            this.infraForm4Buttons1.BtnZmien.Text = "&Zmień";
            this.infraForm4Buttons1.BtnZmien.UseVisualStyleBackColor = true;
            this.infraForm4Buttons1.Location = new System.Drawing.Point(522, 4);
            this.infraForm4Buttons1.Margin = new System.Windows.Forms.Padding(0);
            this.infraForm4Buttons1.Name = "infraForm4Buttons1";
            this.infraForm4Buttons1.Size = new System.Drawing.Size(319, 24);
            this.infraForm4Buttons1.TabIndex = 1;
            this.infraForm4Buttons1.OkClick += new System.EventHandler(this.infraForm4Buttons1_OkClick);
            this.infraForm4Buttons1.DopiszClick += new System.EventHandler(this.infraForm4Buttons1_DopiszClick);
            this.infraForm4Buttons1.ZmienClick += new System.EventHandler(this.infraForm4Buttons1_ZmienClick);
            this.infraForm4Buttons1.UsunClick += new System.EventHandler(this.infraForm4Buttons1_UsunClick);
            // 
            // filterCheckBox1
            // 
            this.filterCheckBox1.AutoSize = true;
            this.filterCheckBox1.Grid = null;
            this.filterCheckBox1.Location = new System.Drawing.Point(12, 7);
            this.filterCheckBox1.Name = "filterCheckBox1";
            this.filterCheckBox1.Size = new System.Drawing.Size(42, 17);
            this.filterCheckBox1.TabIndex = 2;
            this.filterCheckBox1.TabStop = false;
            this.filterCheckBox1.Text = "Filtr";
            this.filterCheckBox1.UseVisualStyleBackColor = true;
            // 
            // ds
            // 
            this.ds.DataSetName = "LabelFunctionsDataSet";
            this.ds.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // LabelFunctionsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(844, 556);
            this.Controls.Add(this.toolStripContainer1);
            this.Name = "LabelFunctionsForm";
            this.Text = "LabelFunctionsForm";
            this.toolStripContainer1.ContentPanel.ResumeLayout(false);
            this.toolStripContainer1.ResumeLayout(false);
            this.toolStripContainer1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
