namespace CRM
{
    partial class FrmCRMWzoryMaile
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCRMWzoryMaile));
            this.panel3 = new System.Windows.Forms.Panel();
            this.dgMain = new Infra.Formy.InfraFlexGrid();
            this.bds = new System.Windows.Forms.BindingSource(this.components);
            this.ds = new CRM.DSCRMWzoryMaile();
            this.panel4 = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.txtTresc = new System.Windows.Forms.TextBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.infraForm4Buttons = new Infra.Formy.InfraForm4Buttons();
            this.checkFiltr = new System.Windows.Forms.CheckBox();
            this.infraFormExtender1 = new Infra.Formy.InfraFormExtender(this.components);
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).BeginInit();
            this.panel4.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.dgMain);
            this.panel3.Controls.Add(this.panel4);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(919, 510);
            this.panel3.TabIndex = 4;
            // 
            // dgMain
            // 
            this.dgMain.AutoSearchDelay = 5D;
            this.dgMain.ColumnInfo = resources.GetString("dgMain.ColumnInfo");
            this.dgMain.DataSource = this.bds;
            this.dgMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgMain.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.dgMain.Location = new System.Drawing.Point(0, 0);
            this.dgMain.Name = "dgMain";
            this.dgMain.OriginalFilter = "";
            this.dgMain.Rows.Count = 2;
            this.dgMain.Rows.DefaultSize = 17;
            this.dgMain.Rows.Fixed = 2;
            this.dgMain.Size = new System.Drawing.Size(919, 293);
            this.dgMain.StyleInfo = resources.GetString("dgMain.StyleInfo");
            this.dgMain.TabIndex = 1;
            this.dgMain.DoubleClick += new System.EventHandler(this.dgMain_DoubleClick);
            // 
            // bds
            // 
            this.bds.DataMember = "CRMWzoryMaile";
            this.bds.DataSource = this.ds;
            this.bds.CurrentChanged += new System.EventHandler(this.bdsZalaczniki_CurrentChanged);
            // 
            // ds
            // 
            this.ds.DataSetName = "DSCRMWzoryMaile";
            this.ds.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.label3);
            this.panel4.Controls.Add(this.txtTresc);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel4.Location = new System.Drawing.Point(0, 293);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(919, 217);
            this.panel4.TabIndex = 0;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(13, 19);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(34, 13);
            this.label3.TabIndex = 1;
            this.label3.Text = "Treść";
            // 
            // txtTresc
            // 
            this.txtTresc.Location = new System.Drawing.Point(64, 19);
            this.txtTresc.Multiline = true;
            this.txtTresc.Name = "txtTresc";
            this.txtTresc.ReadOnly = true;
            this.txtTresc.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtTresc.Size = new System.Drawing.Size(855, 183);
            this.txtTresc.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel2.Controls.Add(this.infraForm4Buttons);
            this.panel2.Controls.Add(this.checkFiltr);
            this.panel2.Controls.Add(this.infraFormExtender1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 510);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(919, 65);
            this.panel2.TabIndex = 3;
            // 
            // infraForm4Buttons
            // 
            this.infraForm4Buttons.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)
            )));
            this.infraForm4Buttons.BtnDopisz.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)
            )));
            this.infraForm4Buttons.BtnDopisz.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.infraForm4Buttons.BtnDopisz.ImageIndex = 1;
            this.infraForm4Buttons.BtnDopisz.Location = new System.Drawing.Point(179, 0);
            this.infraForm4Buttons.BtnDopisz.Margin = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.infraForm4Buttons.BtnDopisz.Name = "btnDopisz";
            this.infraForm4Buttons.BtnDopisz.Size = new System.Drawing.Size(135, 23);
            this.infraForm4Buttons.BtnDopisz.TabIndex = 2;
            this.infraForm4Buttons.BtnDopisz.Text = "&Dopisz";
            this.infraForm4Buttons.BtnDopisz.UseVisualStyleBackColor = true;
            // 
            // infraForm4Buttons.BtnOk
            // 
            this.infraForm4Buttons.BtnOk.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)
            )));
            this.infraForm4Buttons.BtnOk.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.infraForm4Buttons.BtnOk.ImageIndex = 0;
            this.infraForm4Buttons.BtnOk.Location = new System.Drawing.Point(244, 29);
            this.infraForm4Buttons.BtnOk.Margin = new System.Windows.Forms.Padding(0);
            this.infraForm4Buttons.BtnOk.Name = "btnOk";
            this.infraForm4Buttons.BtnOk.TabIndex = 1;
            this.infraForm4Buttons.BtnOk.Text = "&OK";
            this.infraForm4Buttons.BtnOk.UseVisualStyleBackColor = true;
            this.infraForm4Buttons.BtnOk.Visible = false;
            this.infraForm4Buttons.BtnOkVisible = false;
            this.infraForm4Buttons.BtnUsun.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)
            )));
            this.infraForm4Buttons.BtnUsun.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.infraForm4Buttons.BtnUsun.ImageIndex = 3;
            this.infraForm4Buttons.BtnUsun.Location = new System.Drawing.Point(461, 0);
            this.infraForm4Buttons.BtnUsun.Margin = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.infraForm4Buttons.BtnUsun.Name = "btnUsun";
            this.infraForm4Buttons.BtnUsun.Size = new System.Drawing.Size(135, 23);
            this.infraForm4Buttons.BtnUsun.TabIndex = 4;
            this.infraForm4Buttons.BtnUsun.Text = "&Usuń";
            this.infraForm4Buttons.BtnUsun.UseVisualStyleBackColor = true;
            this.infraForm4Buttons.BtnZmien.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)
            )));
            this.infraForm4Buttons.BtnZmien.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.infraForm4Buttons.BtnZmien.ImageIndex = 2;
            this.infraForm4Buttons.BtnZmien.Location = new System.Drawing.Point(320, 0);
            this.infraForm4Buttons.BtnZmien.Margin = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.infraForm4Buttons.BtnZmien.Name = "btnZmien";
            this.infraForm4Buttons.BtnZmien.Size = new System.Drawing.Size(135, 23);
            this.infraForm4Buttons.BtnZmien.TabIndex = 3;
            this.infraForm4Buttons.BtnZmien.Text = "&Zmień ";
            this.infraForm4Buttons.BtnZmien.UseVisualStyleBackColor = true;
            this.infraForm4Buttons.Location = new System.Drawing.Point(308, 20);
            this.infraForm4Buttons.Margin = new System.Windows.Forms.Padding(0);
            this.infraForm4Buttons.Name = "infraForm4Buttons";
            this.infraForm4Buttons.Size = new System.Drawing.Size(596, 24);
            this.infraForm4Buttons.TabIndex = 8;
            this.infraForm4Buttons.OkClick += new System.EventHandler(this.infraForm4Buttons_OkClick);
            this.infraForm4Buttons.DopiszClick += new System.EventHandler(this.infraForm4Buttons_DopiszClick);
            this.infraForm4Buttons.ZmienClick += new System.EventHandler(this.infraForm4Buttons_ZmienClick);
            this.infraForm4Buttons.UsunClick += new System.EventHandler(this.infraForm4Buttons_UsunClick);
            // 
            // checkFiltr
            // 
            this.checkFiltr.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.checkFiltr.AutoSize = true;
            this.checkFiltr.Location = new System.Drawing.Point(10, 24);
            this.checkFiltr.Name = "checkFiltr";
            this.checkFiltr.Size = new System.Drawing.Size(42, 17);
            this.checkFiltr.TabIndex = 7;
            this.checkFiltr.Text = "Filtr";
            this.checkFiltr.UseVisualStyleBackColor = true;
            this.checkFiltr.CheckedChanged += new System.EventHandler(this.checkFiltr_CheckedChanged);
            // 
            // infraFormExtender1
            // 
            this.infraFormExtender1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            )));
            this.infraFormExtender1.Location = new System.Drawing.Point(3, 41);
            this.infraFormExtender1.Name = "infraFormExtender1";
            this.infraFormExtender1.Size = new System.Drawing.Size(446, 16);
            this.infraFormExtender1.SupressKeyEvents = false;
            this.infraFormExtender1.TabIndex = 1;
            this.infraFormExtender1.TabStop = false;
            // 
            // FrmCRMWzoryMaile
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(919, 575);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Name = "FrmCRMWzoryMaile";
            this.Text = "Maile - Wzory";
            this.Shown += new System.EventHandler(this.FrmWzoryMaile_Shown);
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).EndInit();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel3;
        private Infra.Formy.InfraFlexGrid dgMain;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtTresc;
        private System.Windows.Forms.Panel panel2;
        private Infra.Formy.InfraForm4Buttons infraForm4Buttons;
        private System.Windows.Forms.CheckBox checkFiltr;
        private Infra.Formy.InfraFormExtender infraFormExtender1;
        private System.Windows.Forms.BindingSource bds;
        private DSCRMWzoryMaile ds;


    }
}
