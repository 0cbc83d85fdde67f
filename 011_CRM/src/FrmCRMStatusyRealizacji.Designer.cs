namespace CRM
{
    partial class FrmCRMStatusyRealizacji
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCRMStatusyRealizacji));
            this.status = new System.Windows.Forms.StatusStrip();
            this.tekst = new System.Windows.Forms.ToolStripStatusLabel();
            this.infraFormExtender1 = new Infra.Formy.InfraFormExtender(this.components);
            this.dgMain = new Infra.Formy.InfraFlexGrid();
            this.bds = new System.Windows.Forms.BindingSource(this.components);
            this.ds = new CRM.DSCRMStatusyRealizacji();
            this.infraForm4Buttons = new Infra.Formy.InfraForm4Buttons();
            this.panel1 = new System.Windows.Forms.Panel();
            this.dgJezyki = new Infra.Formy.InfraFlexGrid();
            this.bdsJezyki = new System.Windows.Forms.BindingSource(this.components);
            this.status.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgJezyki)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsJezyki)).BeginInit();
            this.SuspendLayout();
            // 
            // status
            // 
            this.status.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tekst});
            this.status.Location = new System.Drawing.Point(0, 604);
            this.status.Name = "status";
            this.status.Size = new System.Drawing.Size(730, 22);
            this.status.TabIndex = 3;
            this.status.Text = "statusStrip1";
            // 
            // tekst
            // 
            this.tekst.Name = "tekst";
            this.tekst.Size = new System.Drawing.Size(0, 17);
            // 
            // infraFormExtender1
            // 
            this.infraFormExtender1.Location = new System.Drawing.Point(12, 6);
            this.infraFormExtender1.Name = "infraFormExtender1";
            this.infraFormExtender1.Size = new System.Drawing.Size(446, 16);
            this.infraFormExtender1.SupressKeyEvents = false;
            this.infraFormExtender1.TabIndex = 0;
            this.infraFormExtender1.TabStop = false;
            // 
            // dgMain
            // 
            this.dgMain.AutoSearchDelay = 5D;
            this.dgMain.ColumnInfo = resources.GetString("dgMain.ColumnInfo");
            this.dgMain.DataSource = this.bds;
            this.dgMain.Dock = System.Windows.Forms.DockStyle.Top;
            this.dgMain.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.dgMain.Location = new System.Drawing.Point(0, 0);
            this.dgMain.Name = "dgMain";
            this.dgMain.OriginalFilter = "";
            this.dgMain.Rows.Count = 2;
            this.dgMain.Rows.DefaultSize = 17;
            this.dgMain.Rows.Fixed = 2;
            this.dgMain.Size = new System.Drawing.Size(730, 422);
            this.dgMain.StyleInfo = resources.GetString("dgMain.StyleInfo");
            this.dgMain.TabIndex = 5;
            // 
            // bds
            // 
            this.bds.DataMember = "CRMStatusyRealizacji";
            this.bds.DataSource = this.ds;
            this.bds.CurrentChanged += new System.EventHandler(this.bds_CurrentChanged);
            // 
            // ds
            // 
            this.ds.DataSetName = "DSCRMStatusyRealizacji";
            this.ds.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // infraForm4Buttons
            // 
            this.infraForm4Buttons.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.infraForm4Buttons.BtnDopisz.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.infraForm4Buttons.BtnDopisz.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.infraForm4Buttons.BtnDopisz.ImageIndex = 1;
            this.infraForm4Buttons.BtnDopisz.Location = new System.Drawing.Point(82, 0);
            this.infraForm4Buttons.BtnDopisz.Margin = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.infraForm4Buttons.BtnDopisz.Name = "btnDopisz";
            this.infraForm4Buttons.BtnDopisz.TabIndex = 2;
            this.infraForm4Buttons.BtnDopisz.Text = "&Dopisz";
            this.infraForm4Buttons.BtnDopisz.UseVisualStyleBackColor = true;
            this.infraForm4Buttons.BtnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.infraForm4Buttons.BtnOk.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.infraForm4Buttons.BtnOk.ImageIndex = 0;
            this.infraForm4Buttons.BtnOk.Location = new System.Drawing.Point(1, 6);
            this.infraForm4Buttons.BtnOk.Margin = new System.Windows.Forms.Padding(0);
            this.infraForm4Buttons.BtnOk.Name = "btnOk";
            this.infraForm4Buttons.BtnOk.TabIndex = 1;
            this.infraForm4Buttons.BtnOk.Text = "&OK";
            this.infraForm4Buttons.BtnOk.UseVisualStyleBackColor = true;
            this.infraForm4Buttons.BtnOk.Visible = false;
            this.infraForm4Buttons.BtnOkVisible = false;
            this.infraForm4Buttons.BtnUsun.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.infraForm4Buttons.BtnUsun.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.infraForm4Buttons.BtnUsun.ImageIndex = 3;
            this.infraForm4Buttons.BtnUsun.Location = new System.Drawing.Point(244, 0);
            this.infraForm4Buttons.BtnUsun.Margin = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.infraForm4Buttons.BtnUsun.Name = "btnUsun";
            this.infraForm4Buttons.BtnUsun.TabIndex = 4;
            this.infraForm4Buttons.BtnUsun.Text = "&Usuń";
            this.infraForm4Buttons.BtnUsun.UseVisualStyleBackColor = true;
            this.infraForm4Buttons.BtnZmien.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.infraForm4Buttons.BtnZmien.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.infraForm4Buttons.BtnZmien.ImageIndex = 2;
            this.infraForm4Buttons.BtnZmien.Location = new System.Drawing.Point(163, 0);
            this.infraForm4Buttons.BtnZmien.Margin = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.infraForm4Buttons.BtnZmien.Name = "btnZmien";
            this.infraForm4Buttons.BtnZmien.TabIndex = 3;
            this.infraForm4Buttons.BtnZmien.Text = "&Zmień";
            this.infraForm4Buttons.BtnZmien.UseVisualStyleBackColor = true;
            this.infraForm4Buttons.Location = new System.Drawing.Point(402, 12);
            this.infraForm4Buttons.Margin = new System.Windows.Forms.Padding(0);
            this.infraForm4Buttons.Name = "infraForm4Buttons";
            this.infraForm4Buttons.Size = new System.Drawing.Size(319, 24);
            this.infraForm4Buttons.TabIndex = 1;
            this.infraForm4Buttons.OkClick += new System.EventHandler(this.infraForm4Buttons_OkClick);
            this.infraForm4Buttons.DopiszClick += new System.EventHandler(this.infraForm4Buttons_DopiszClick);
            this.infraForm4Buttons.ZmienClick += new System.EventHandler(this.infraForm4Buttons_ZmienClick);
            this.infraForm4Buttons.UsunClick += new System.EventHandler(this.infraForm4Buttons_UsunClick);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.panel1.Controls.Add(this.infraForm4Buttons);
            this.panel1.Controls.Add(this.infraFormExtender1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 557);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(730, 47);
            this.panel1.TabIndex = 4;
            // 
            // dgJezyki
            // 
            this.dgJezyki.AutoSearchDelay = 5D;
            this.dgJezyki.ColumnInfo = resources.GetString("dgJezyki.ColumnInfo");
            this.dgJezyki.DataSource = this.bdsJezyki;
            this.dgJezyki.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgJezyki.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.dgJezyki.Location = new System.Drawing.Point(0, 422);
            this.dgJezyki.Name = "dgJezyki";
            this.dgJezyki.OriginalFilter = "";
            this.dgJezyki.Rows.Count = 2;
            this.dgJezyki.Rows.DefaultSize = 17;
            this.dgJezyki.Rows.Fixed = 2;
            this.dgJezyki.Size = new System.Drawing.Size(730, 135);
            this.dgJezyki.StyleInfo = resources.GetString("dgJezyki.StyleInfo");
            this.dgJezyki.TabIndex = 6;
            // 
            // bdsJezyki
            // 
            this.bdsJezyki.DataMember = "CRMStatusyRealizacji_CRMStatusyRealizacjiJez";
            this.bdsJezyki.DataSource = this.bds;
            // 
            // FrmCRMStatusyRealizacji
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(730, 626);
            this.Controls.Add(this.dgJezyki);
            this.Controls.Add(this.dgMain);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.status);
            this.Name = "FrmCRMStatusyRealizacji";
            this.Text = "Słownik statusów realizacji";
            this.Load += new System.EventHandler(this.FrmCRMStatusyRealizacji_Load);
            this.status.ResumeLayout(false);
            this.status.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgJezyki)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsJezyki)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.StatusStrip status;
        private System.Windows.Forms.ToolStripStatusLabel tekst;
        private System.Windows.Forms.BindingSource bds;
        private Infra.Formy.InfraFormExtender infraFormExtender1;
        private Infra.Formy.InfraFlexGrid dgMain;
        private Infra.Formy.InfraForm4Buttons infraForm4Buttons;
        private System.Windows.Forms.Panel panel1;
        private Infra.Formy.InfraFlexGrid dgJezyki;
        private DSCRMStatusyRealizacji ds;
        private System.Windows.Forms.BindingSource bdsJezyki;
    }
}
