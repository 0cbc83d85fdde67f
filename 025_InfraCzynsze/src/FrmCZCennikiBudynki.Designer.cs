namespace Infra.Czynsze
{
    partial class FrmCZCennikiBudynki
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCZCennikiBudynki));
            this.panelDolny = new System.Windows.Forms.Panel();
            this.status = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.infraForm4Buttons = new Infra.Formy.InfraForm4Buttons();
            this.infraFormExtender1 = new Infra.Formy.InfraFormExtender(this.components);
            this.panel2 = new System.Windows.Forms.Panel();
            this.cbxCennik = new System.Windows.Forms.ComboBox();
            this.bdsCenniki = new System.Windows.Forms.BindingSource(this.components);
            this.dsCennikiNazwy = new Infra.Czynsze.DSCZCennikiNazwy();
            this.label4 = new System.Windows.Forms.Label();
            this.rbnDlaBudynku = new System.Windows.Forms.RadioButton();
            this.rbnPodstawowy = new System.Windows.Forms.RadioButton();
            this.cbBudynek = new System.Windows.Forms.ComboBox();
            this.bdsBudynki = new System.Windows.Forms.BindingSource(this.components);
            this.bdsUlice = new System.Windows.Forms.BindingSource(this.components);
            this.bdsMiasta = new System.Windows.Forms.BindingSource(this.components);
            this.ds = new Infra.Czynsze.DSCZCennikiBudynki();
            this.label3 = new System.Windows.Forms.Label();
            this.cbUlice = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cbMiasta = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.dgMain = new Infra.Formy.InfraFlexGrid();
            this.bdsCennikiBudynki = new System.Windows.Forms.BindingSource(this.components);
            this.panelDolny.SuspendLayout();
            this.status.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bdsCenniki)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsCennikiNazwy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsBudynki)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsUlice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsMiasta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsCennikiBudynki)).BeginInit();
            this.SuspendLayout();
            // 
            // panelDolny
            // 
            this.panelDolny.AutoSize = true;
            this.panelDolny.BackColor = System.Drawing.Color.FromArgb(255, 192, 128);
            this.panelDolny.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelDolny.Controls.Add(this.status);
            this.panelDolny.Controls.Add(this.infraForm4Buttons);
            this.panelDolny.Controls.Add(this.infraFormExtender1);
            this.panelDolny.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelDolny.Location = new System.Drawing.Point(0, 382);
            this.panelDolny.Name = "panelDolny";
            this.panelDolny.Size = new System.Drawing.Size(909, 68);
            this.panelDolny.TabIndex = 20;
            // 
            // status
            // 
            this.status.BackColor = System.Drawing.SystemColors.Control;
            this.status.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1});
            this.status.Location = new System.Drawing.Point(0, 42);
            this.status.Name = "status";
            this.status.Size = new System.Drawing.Size(905, 22);
            this.status.TabIndex = 2;
            this.status.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(0, 17);
            // 
            // infraForm4Buttons
            // 
            this.infraForm4Buttons.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.infraForm4Buttons.BtnDopisz.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.infraForm4Buttons.BtnDopisz.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.infraForm4Buttons.BtnDopisz.ImageIndex = 1;
            this.infraForm4Buttons.BtnDopisz.Location = new System.Drawing.Point(179, 0);
            this.infraForm4Buttons.BtnDopisz.Margin = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.infraForm4Buttons.BtnDopisz.Name = "btnDopisz";
            this.infraForm4Buttons.BtnDopisz.Size = new System.Drawing.Size(135, 23);
            this.infraForm4Buttons.BtnDopisz.TabIndex = 2;
            this.infraForm4Buttons.BtnDopisz.Text = "&Dopisz";
            this.infraForm4Buttons.BtnDopisz.UseVisualStyleBackColor = true;
            this.infraForm4Buttons.BtnOk.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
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
            this.infraForm4Buttons.BtnUsun.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.infraForm4Buttons.BtnUsun.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.infraForm4Buttons.BtnUsun.ImageIndex = 3;
            this.infraForm4Buttons.BtnUsun.Location = new System.Drawing.Point(461, 0);
            this.infraForm4Buttons.BtnUsun.Margin = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.infraForm4Buttons.BtnUsun.Name = "btnUsun";
            this.infraForm4Buttons.BtnUsun.Size = new System.Drawing.Size(135, 23);
            this.infraForm4Buttons.BtnUsun.TabIndex = 4;
            this.infraForm4Buttons.BtnUsun.Text = "&Usuń";
            this.infraForm4Buttons.BtnUsun.UseVisualStyleBackColor = true;
            this.infraForm4Buttons.BtnZmien.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.infraForm4Buttons.BtnZmien.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.infraForm4Buttons.BtnZmien.ImageIndex = 2;
            this.infraForm4Buttons.BtnZmien.Location = new System.Drawing.Point(320, 0);
            this.infraForm4Buttons.BtnZmien.Margin = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.infraForm4Buttons.BtnZmien.Name = "btnZmien";
            this.infraForm4Buttons.BtnZmien.Size = new System.Drawing.Size(135, 23);
            this.infraForm4Buttons.BtnZmien.TabIndex = 3;
            this.infraForm4Buttons.BtnZmien.Text = "&Zmień ";
            this.infraForm4Buttons.BtnZmien.UseVisualStyleBackColor = true;
            this.infraForm4Buttons.Location = new System.Drawing.Point(300, 10);
            this.infraForm4Buttons.Margin = new System.Windows.Forms.Padding(0);
            this.infraForm4Buttons.Name = "infraForm4Buttons";
            this.infraForm4Buttons.Size = new System.Drawing.Size(596, 24);
            this.infraForm4Buttons.TabIndex = 1;
            this.infraForm4Buttons.DopiszClick += new System.EventHandler(this.infraForm4Buttons_DopiszClick);
            this.infraForm4Buttons.ZmienClick += new System.EventHandler(this.infraForm4Buttons_ZmienClick);
            this.infraForm4Buttons.UsunClick += new System.EventHandler(this.infraForm4Buttons_UsunClick);
            // 
            // infraFormExtender1
            // 
            this.infraFormExtender1.Location = new System.Drawing.Point(205, 45);
            this.infraFormExtender1.Name = "infraFormExtender1";
            this.infraFormExtender1.Size = new System.Drawing.Size(446, 16);
            this.infraFormExtender1.SupressKeyEvents = false;
            this.infraFormExtender1.TabIndex = 0;
            this.infraFormExtender1.TabStop = false;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(255, 247, 234);
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.cbxCennik);
            this.panel2.Controls.Add(this.label4);
            this.panel2.Controls.Add(this.rbnDlaBudynku);
            this.panel2.Controls.Add(this.rbnPodstawowy);
            this.panel2.Controls.Add(this.cbBudynek);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.cbUlice);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.cbMiasta);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(909, 76);
            this.panel2.TabIndex = 21;
            // 
            // cbxCennik
            // 
            this.cbxCennik.DataSource = this.bdsCenniki;
            this.cbxCennik.DisplayMember = "NrNazwa";
            this.cbxCennik.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxCennik.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cbxCennik.FormattingEnabled = true;
            this.cbxCennik.Location = new System.Drawing.Point(115, 7);
            this.cbxCennik.Name = "cbxCennik";
            this.cbxCennik.Size = new System.Drawing.Size(371, 24);
            this.cbxCennik.TabIndex = 10;
            this.cbxCennik.ValueMember = "NrCennika";
            this.cbxCennik.SelectedValueChanged += new System.EventHandler(this.cbxCennik_SelectedValueChanged);
            // 
            // bdsCenniki
            // 
            this.bdsCenniki.DataMember = "CZCennikiNazwy";
            this.bdsCenniki.DataSource = this.dsCennikiNazwy;
            // 
            // dsCennikiNazwy
            // 
            this.dsCennikiNazwy.DataSetName = "DSCZCennikiNazwy";
            this.dsCennikiNazwy.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label4.Location = new System.Drawing.Point(11, 10);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(55, 16);
            this.label4.TabIndex = 9;
            this.label4.Text = "Cennik";
            // 
            // rbnDlaBudynku
            // 
            this.rbnDlaBudynku.AutoSize = true;
            this.rbnDlaBudynku.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.rbnDlaBudynku.Location = new System.Drawing.Point(731, 8);
            this.rbnDlaBudynku.Name = "rbnDlaBudynku";
            this.rbnDlaBudynku.Size = new System.Drawing.Size(161, 20);
            this.rbnDlaBudynku.TabIndex = 8;
            this.rbnDlaBudynku.Text = "Cennik dla budynku";
            this.rbnDlaBudynku.UseVisualStyleBackColor = true;
            // 
            // rbnPodstawowy
            // 
            this.rbnPodstawowy.AutoSize = true;
            this.rbnPodstawowy.Checked = true;
            this.rbnPodstawowy.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.rbnPodstawowy.Location = new System.Drawing.Point(559, 8);
            this.rbnPodstawowy.Name = "rbnPodstawowy";
            this.rbnPodstawowy.Size = new System.Drawing.Size(166, 20);
            this.rbnPodstawowy.TabIndex = 7;
            this.rbnPodstawowy.TabStop = true;
            this.rbnPodstawowy.Text = "Cennik podstawowy ";
            this.rbnPodstawowy.UseVisualStyleBackColor = true;
            this.rbnPodstawowy.CheckedChanged += new System.EventHandler(this.rbnPodstawowy_CheckedChanged);
            // 
            // cbBudynek
            // 
            this.cbBudynek.DataSource = this.bdsBudynki;
            this.cbBudynek.DisplayMember = "KodBudynku";
            this.cbBudynek.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBudynek.Enabled = false;
            this.cbBudynek.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cbBudynek.FormattingEnabled = true;
            this.cbBudynek.Location = new System.Drawing.Point(809, 39);
            this.cbBudynek.Name = "cbBudynek";
            this.cbBudynek.Size = new System.Drawing.Size(82, 24);
            this.cbBudynek.TabIndex = 6;
            this.cbBudynek.ValueMember = "KodBudynku";
            this.cbBudynek.SelectedValueChanged += new System.EventHandler(this.cbBudynek_SelectedValueChanged);
            // 
            // bdsBudynki
            // 
            this.bdsBudynki.DataMember = "CZSlUlic_CZBudynki";
            this.bdsBudynki.DataSource = this.bdsUlice;
            // 
            // bdsUlice
            // 
            this.bdsUlice.DataMember = "XSlMiast_CZSlUlic";
            this.bdsUlice.DataSource = this.bdsMiasta;
            // 
            // bdsMiasta
            // 
            this.bdsMiasta.DataMember = "XSlMiast";
            this.bdsMiasta.DataSource = this.ds;
            this.bdsMiasta.Sort = "";
            // 
            // ds
            // 
            this.ds.DataSetName = "DSCZCennikiBudynki";
            this.ds.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label3.Location = new System.Drawing.Point(735, 42);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(72, 16);
            this.label3.TabIndex = 5;
            this.label3.Text = "Budynek:";
            // 
            // cbUlice
            // 
            this.cbUlice.DataSource = this.bdsUlice;
            this.cbUlice.DisplayMember = "Ulica";
            this.cbUlice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbUlice.Enabled = false;
            this.cbUlice.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cbUlice.FormattingEnabled = true;
            this.cbUlice.Location = new System.Drawing.Point(413, 39);
            this.cbUlice.Name = "cbUlice";
            this.cbUlice.Size = new System.Drawing.Size(300, 24);
            this.cbUlice.TabIndex = 4;
            this.cbUlice.ValueMember = "KodUlicy";
            this.cbUlice.SelectedValueChanged += new System.EventHandler(this.cbUlice_SelectedValueChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label2.Location = new System.Drawing.Point(362, 42);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(48, 16);
            this.label2.TabIndex = 3;
            this.label2.Text = "Ulica:";
            // 
            // cbMiasta
            // 
            this.cbMiasta.DataSource = this.bdsMiasta;
            this.cbMiasta.DisplayMember = "NMiasta";
            this.cbMiasta.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMiasta.Enabled = false;
            this.cbMiasta.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cbMiasta.FormattingEnabled = true;
            this.cbMiasta.Location = new System.Drawing.Point(115, 39);
            this.cbMiasta.Name = "cbMiasta";
            this.cbMiasta.Size = new System.Drawing.Size(228, 24);
            this.cbMiasta.TabIndex = 2;
            this.cbMiasta.ValueMember = "NrMiasta";
            this.cbMiasta.SelectedValueChanged += new System.EventHandler(this.cbMiasta_SelectedValueChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label1.Location = new System.Drawing.Point(11, 42);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(101, 16);
            this.label1.TabIndex = 1;
            this.label1.Text = "Miejscowość:";
            // 
            // dgMain
            // 
            this.dgMain.AutoSearchDelay = 5D;
            this.dgMain.ColumnInfo = resources.GetString("dgMain.ColumnInfo");
            this.dgMain.DataSource = this.bdsCennikiBudynki;
            this.dgMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgMain.FiltrIgnorujKolumne = null;
            this.dgMain.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.dgMain.Location = new System.Drawing.Point(0, 76);
            this.dgMain.Name = "dgMain";
            this.dgMain.OriginalFilter = "";
            this.dgMain.Rows.Count = 2;
            this.dgMain.Rows.DefaultSize = 17;
            this.dgMain.Rows.Fixed = 2;
            this.dgMain.Size = new System.Drawing.Size(909, 306);
            this.dgMain.StyleInfo = resources.GetString("dgMain.StyleInfo");
            this.dgMain.TabIndex = 22;
            this.dgMain.DoubleClick += new System.EventHandler(this.dgMain_Click);
            // 
            // bdsCennikiBudynki
            // 
            this.bdsCennikiBudynki.DataMember = "CZCennikiBudynki";
            this.bdsCennikiBudynki.DataSource = this.ds;
            // 
            // FrmCZCennikiBudynki
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(909, 450);
            this.Controls.Add(this.dgMain);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panelDolny);
            this.Name = "FrmCZCennikiBudynki";
            this.Text = "Cenniki - budynki";
            this.Shown += new System.EventHandler(this.FrmCZCennikiBudynki_Shown);
            this.panelDolny.ResumeLayout(false);
            this.panelDolny.PerformLayout();
            this.status.ResumeLayout(false);
            this.status.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bdsCenniki)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsCennikiNazwy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsBudynki)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsUlice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsMiasta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsCennikiBudynki)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Panel panelDolny;
        private System.Windows.Forms.StatusStrip status;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private Infra.Formy.InfraForm4Buttons infraForm4Buttons;
        private Infra.Formy.InfraFormExtender infraFormExtender1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.RadioButton rbnDlaBudynku;
        private System.Windows.Forms.RadioButton rbnPodstawowy;
        private System.Windows.Forms.ComboBox cbBudynek;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cbUlice;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cbMiasta;
        private System.Windows.Forms.Label label1;
        private Infra.Formy.InfraFlexGrid dgMain;
        private DSCZCennikiBudynki ds;
        private System.Windows.Forms.BindingSource bdsMiasta;
        private System.Windows.Forms.BindingSource bdsUlice;
        private System.Windows.Forms.BindingSource bdsBudynki;
        private System.Windows.Forms.ComboBox cbxCennik;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.BindingSource bdsCenniki;
        private DSCZCennikiNazwy dsCennikiNazwy;
        private System.Windows.Forms.BindingSource bdsCennikiBudynki;
    }
}
