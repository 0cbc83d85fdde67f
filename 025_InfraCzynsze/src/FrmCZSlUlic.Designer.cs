namespace Infra.Czynsze
{
    public partial class FrmCZSlUlic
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
            C1.Win.C1List.Style style1 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style17 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style18 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style19 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style20 = new C1.Win.C1List.Style();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCZSlUlic));
            C1.Win.C1List.Style style21 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style22 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style23 = new C1.Win.C1List.Style();
            this.label1 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.cbMiasta = new Infra.Formy.InfraC1Combo();
            this.bdsMiasta = new System.Windows.Forms.BindingSource(this.components);
            this.ds = new DSCZSlUlic();
            this.dgMain = new Infra.Formy.InfraFlexGrid();
            this.bds = new System.Windows.Forms.BindingSource(this.components);
            this.checkFiltr = new System.Windows.Forms.CheckBox();
            this.panelDolny = new System.Windows.Forms.Panel();
            this.status = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.infraForm4Buttons = new Infra.Formy.InfraForm4Buttons();
            this.infraFormExtender1 = new Infra.Formy.InfraFormExtender(this.components);
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbMiasta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsMiasta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bds)).BeginInit();
            this.panelDolny.SuspendLayout();
            this.status.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(101, 16);
            this.label1.TabIndex = 1;
            this.label1.Text = "Miejscowość:";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(247)))), ((int)(((byte)(234)))));
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.cbMiasta);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(600, 42);
            this.panel2.TabIndex = 11;
            // 
            // cbMiasta
            // 
            this.cbMiasta._NazwaPola = "";
            this.cbMiasta._PierwszaWartosc = -1;
            this.cbMiasta._Wymagane = true;
            this.cbMiasta._WyrozniajBledyKolorem = true;
            this.cbMiasta.AddItemSeparator = ';';
            this.cbMiasta.BtnSzukajVisible = true;
            this.cbMiasta.Caption = "";
            this.cbMiasta.CaptionHeight = 17;
            this.cbMiasta.CaptionStyle = style1;
            this.cbMiasta.CellTipsDelay = 300;
            this.cbMiasta.CellTipsWidth = -1;
            this.cbMiasta.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cbMiasta.ColumnCaptionHeight = 17;
            this.cbMiasta.ColumnFooterHeight = 17;
            this.cbMiasta.ComboStyle = C1.Win.C1List.ComboStyleEnum.DropdownList;
            this.cbMiasta.ContentHeight = 15;
            this.cbMiasta.DataSource = this.bdsMiasta;
            this.cbMiasta.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.cbMiasta.DisplayMember = "NMiasta";
            this.cbMiasta.EditorBackColor = System.Drawing.SystemColors.Window;
            this.cbMiasta.EditorFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cbMiasta.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.cbMiasta.EditorHeight = 15;
            this.cbMiasta.EvenRowStyle = style17;
            this.cbMiasta.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cbMiasta.FooterStyle = style18;
            this.cbMiasta.HeadingStyle = style19;
            this.cbMiasta.HighLightRowStyle = style20;
            this.cbMiasta.Images.Add(((System.Drawing.Image)(resources.GetObject("cbMiasta.Images"))));
            this.cbMiasta.ItemHeight = 15;
            this.cbMiasta.KolumnaOpisu = null;
            this.cbMiasta.KontrolkaOpisu = null;
            this.cbMiasta.Location = new System.Drawing.Point(118, 12);
            this.cbMiasta.MatchEntryTimeout = ((long)(2000));
            this.cbMiasta.MaxDropDownItems = ((short)(25));
            this.cbMiasta.MaxLength = 32767;
            this.cbMiasta.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cbMiasta.Name = "cbMiasta";
            this.cbMiasta.NullText = null;
            this.cbMiasta.OddRowStyle = style21;
            this.cbMiasta.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.cbMiasta.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
            this.cbMiasta.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cbMiasta.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cbMiasta.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cbMiasta.SelectedStyle = style22;
            this.cbMiasta.Size = new System.Drawing.Size(439, 21);
            this.cbMiasta.Style = style23;
            this.cbMiasta.TabIndex = 1;
            this.cbMiasta.ValueMember = "NrMiasta";
            this.cbMiasta.BtnSzukajClick += new System.EventHandler(this.cbMiasta_BtnSzukajClick);
            this.cbMiasta.SelectedValueChanged += new System.EventHandler(this.cbMiasta_SelectedValueChanged);
            this.cbMiasta.PropBag = resources.GetString("cbMiasta.PropBag");
            // 
            // bdsMiasta
            // 
            this.bdsMiasta.DataMember = "XSlMiast";
            this.bdsMiasta.DataSource = this.ds;
            this.bdsMiasta.Sort = "";
            // 
            // ds
            // 
            this.ds.DataSetName = "DSCZSlUlic";
            this.ds.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // dgMain
            // 
            this.dgMain.AutoSearchDelay = 5D;
            this.dgMain.ColumnInfo = resources.GetString("dgMain.ColumnInfo");
            this.dgMain.DataSource = this.bds;
            this.dgMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgMain.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.dgMain.Location = new System.Drawing.Point(0, 42);
            this.dgMain.Name = "dgMain";
            this.dgMain.OriginalFilter = "";
            this.dgMain.Rows.Count = 2;
            this.dgMain.Rows.DefaultSize = 17;
            this.dgMain.Rows.Fixed = 2;
            this.dgMain.Size = new System.Drawing.Size(600, 354);
            this.dgMain.StyleInfo = resources.GetString("dgMain.StyleInfo");
            this.dgMain.TabIndex = 12;
            this.dgMain.DoubleClick += new System.EventHandler(this.dgMain_DoubleClick);
            // 
            // bds
            // 
            this.bds.DataMember = "XSlMiast_CZSlUlic";
            this.bds.DataSource = this.bdsMiasta;
            this.bds.CurrentChanged += new System.EventHandler(this.bds_CurrentChanged);
            // 
            // checkFiltr
            // 
            this.checkFiltr.AutoSize = true;
            this.checkFiltr.Location = new System.Drawing.Point(16, 18);
            this.checkFiltr.Name = "checkFiltr";
            this.checkFiltr.Size = new System.Drawing.Size(42, 17);
            this.checkFiltr.TabIndex = 6;
            this.checkFiltr.Text = "Filtr";
            this.checkFiltr.UseVisualStyleBackColor = true;
            this.checkFiltr.CheckedChanged += new System.EventHandler(this.checkFiltr_CheckedChanged);
            // 
            // panelDolny
            // 
            this.panelDolny.AutoSize = true;
            this.panelDolny.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))));
            this.panelDolny.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelDolny.Controls.Add(this.checkFiltr);
            this.panelDolny.Controls.Add(this.status);
            this.panelDolny.Controls.Add(this.infraForm4Buttons);
            this.panelDolny.Controls.Add(this.infraFormExtender1);
            this.panelDolny.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelDolny.Location = new System.Drawing.Point(0, 396);
            this.panelDolny.Name = "panelDolny";
            this.panelDolny.Size = new System.Drawing.Size(600, 68);
            this.panelDolny.TabIndex = 13;
            // 
            // status
            // 
            this.status.BackColor = System.Drawing.SystemColors.Control;
            this.status.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1});
            this.status.Location = new System.Drawing.Point(0, 42);
            this.status.Name = "status";
            this.status.Size = new System.Drawing.Size(596, 22);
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
            this.infraForm4Buttons.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.infraForm4Buttons.BtnDopisz.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.infraForm4Buttons.BtnDopisz.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.infraForm4Buttons.BtnDopisz.ImageIndex = 1;
            this.infraForm4Buttons.BtnDopisz.Location = new System.Drawing.Point(179, 0);
            this.infraForm4Buttons.BtnDopisz.Margin = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.infraForm4Buttons.BtnDopisz.Name = "btnDopisz";
            this.infraForm4Buttons.BtnDopisz.Size = new System.Drawing.Size(135, 23);
            this.infraForm4Buttons.BtnDopisz.TabIndex = 2;
            this.infraForm4Buttons.BtnDopisz.Text = "&Dopisz";
            this.infraForm4Buttons.BtnDopisz.UseVisualStyleBackColor = true;
            this.infraForm4Buttons.BtnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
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
            this.infraForm4Buttons.BtnUsun.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.infraForm4Buttons.BtnUsun.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.infraForm4Buttons.BtnUsun.ImageIndex = 3;
            this.infraForm4Buttons.BtnUsun.Location = new System.Drawing.Point(461, 0);
            this.infraForm4Buttons.BtnUsun.Margin = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.infraForm4Buttons.BtnUsun.Name = "btnUsun";
            this.infraForm4Buttons.BtnUsun.Size = new System.Drawing.Size(135, 23);
            this.infraForm4Buttons.BtnUsun.TabIndex = 4;
            this.infraForm4Buttons.BtnUsun.Text = "&Usuń";
            this.infraForm4Buttons.BtnUsun.UseVisualStyleBackColor = true;
            this.infraForm4Buttons.BtnZmien.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.infraForm4Buttons.BtnZmien.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.infraForm4Buttons.BtnZmien.ImageIndex = 2;
            this.infraForm4Buttons.BtnZmien.Location = new System.Drawing.Point(320, 0);
            this.infraForm4Buttons.BtnZmien.Margin = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.infraForm4Buttons.BtnZmien.Name = "btnZmien";
            this.infraForm4Buttons.BtnZmien.Size = new System.Drawing.Size(135, 23);
            this.infraForm4Buttons.BtnZmien.TabIndex = 3;
            this.infraForm4Buttons.BtnZmien.Text = "&Zmień ";
            this.infraForm4Buttons.BtnZmien.UseVisualStyleBackColor = true;
            this.infraForm4Buttons.Location = new System.Drawing.Point(-9, 10);
            this.infraForm4Buttons.Margin = new System.Windows.Forms.Padding(0);
            this.infraForm4Buttons.Name = "infraForm4Buttons";
            this.infraForm4Buttons.Size = new System.Drawing.Size(596, 24);
            this.infraForm4Buttons.TabIndex = 1;
            this.infraForm4Buttons.OkClick += new System.EventHandler(this.infraForm4Buttons_OkClick);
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
            // FrmCZSlUlic
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(600, 464);
            this.Controls.Add(this.dgMain);
            this.Controls.Add(this.panelDolny);
            this.Controls.Add(this.panel2);
            this.Name = "FrmCZSlUlic";
            this.Text = "Slownik ulic";
            this.Shown += new System.EventHandler(this.FrmCZSlUlic_Shown);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbMiasta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsMiasta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bds)).EndInit();
            this.panelDolny.ResumeLayout(false);
            this.panelDolny.PerformLayout();
            this.status.ResumeLayout(false);
            this.status.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.BindingSource bdsMiasta;
        private System.Windows.Forms.BindingSource bds;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel2;
        private Infra.Formy.InfraFlexGrid dgMain;
        private System.Windows.Forms.CheckBox checkFiltr;
        private System.Windows.Forms.Panel panelDolny;
        private Infra.Formy.InfraForm4Buttons infraForm4Buttons;
        private Infra.Formy.InfraFormExtender infraFormExtender1;
        private System.Windows.Forms.StatusStrip status;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private Infra.Formy.InfraC1Combo cbMiasta;
        private DSCZSlUlic ds;
    }
}
