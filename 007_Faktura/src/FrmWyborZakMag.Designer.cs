namespace Faktura
{
    partial class FrmWyborZakMag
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
            C1.Win.C1List.Style style2 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style3 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style4 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style5 = new C1.Win.C1List.Style();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmWyborZakMag));
            C1.Win.C1List.Style style6 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style7 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style8 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style9 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style10 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style11 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style12 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style13 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style14 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style15 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style16 = new C1.Win.C1List.Style();
            this.tbxNazwaZakladu = new System.Windows.Forms.TextBox();
            this.cbSZakl = new Infra.Formy.InfraC1Combo();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cbSMag = new Infra.Formy.InfraC1Combo();
            this.tbxNazwaMagazynu = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnAnuluj = new System.Windows.Forms.Button();
            this.btnUsuń = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnZmien = new System.Windows.Forms.Button();
            this.btnNowy = new System.Windows.Forms.Button();
            this.ifeExtender = new Infra.Formy.InfraFormExtender(this.components);
            this.dsMelvoniaFakt = new Faktura.DSMelvoniaFakt();
            this.bdsZaklady = new System.Windows.Forms.BindingSource(this.components);
            this.bdsMagazyny = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.cbSZakl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbSMag)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dsMelvoniaFakt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsZaklady)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsMagazyny)).BeginInit();
            this.SuspendLayout();
            // 
            // tbxNazwaZakladu
            // 
            this.tbxNazwaZakladu.Location = new System.Drawing.Point(186, 25);
            this.tbxNazwaZakladu.Name = "tbxNazwaZakladu";
            this.tbxNazwaZakladu.ReadOnly = true;
            this.tbxNazwaZakladu.Size = new System.Drawing.Size(228, 20);
            this.tbxNazwaZakladu.TabIndex = 75;
            // 
            // cbSZakl
            // 
            this.cbSZakl._NazwaPola = "Zakład";
            this.cbSZakl._PierwszaWartosc = -1;
            this.cbSZakl._Wymagane = true;
            this.cbSZakl.AddItemSeparator = ';';
            this.cbSZakl.AutoCompletion = true;
            this.cbSZakl.AutoDropDown = true;
            this.cbSZakl.Caption = "";
            this.cbSZakl.CaptionHeight = 17;
            this.cbSZakl.CaptionStyle = style1;
            this.cbSZakl.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cbSZakl.ColumnCaptionHeight = 17;
            this.cbSZakl.ColumnFooterHeight = 17;
            this.cbSZakl.ColumnWidth = 100;
            this.cbSZakl.ContentHeight = 15;
            this.cbSZakl.DataSource = this.bdsZaklady;
            this.cbSZakl.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.cbSZakl.DisplayMember = "SyZak";
            this.cbSZakl.DropdownPosition = C1.Win.C1List.DropdownPositionEnum.CenterScreen;
            this.cbSZakl.DropDownWidth = 400;
            this.cbSZakl.EditorBackColor = System.Drawing.SystemColors.Window;
            this.cbSZakl.EditorFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cbSZakl.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.cbSZakl.EditorHeight = 15;
            this.cbSZakl.EvenRowStyle = style2;
            this.cbSZakl.FooterStyle = style3;
            this.cbSZakl.HeadingStyle = style4;
            this.cbSZakl.HighLightRowStyle = style5;
            this.cbSZakl.Images.Add(((System.Drawing.Image)(resources.GetObject("cbSZakl.Images"))));
            this.cbSZakl.ItemHeight = 15;
            this.cbSZakl.KolumnaOpisu = "NaZak";
            this.cbSZakl.KontrolkaOpisu = this.tbxNazwaZakladu;
            this.cbSZakl.Location = new System.Drawing.Point(70, 25);
            this.cbSZakl.MatchEntryTimeout = ((long)(2000));
            this.cbSZakl.MaxDropDownItems = ((short)(20));
            this.cbSZakl.MaxLength = 5;
            this.cbSZakl.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cbSZakl.Name = "cbSZakl";
            this.cbSZakl.NullText = null;
            this.cbSZakl.OddRowStyle = style6;
            this.cbSZakl.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.cbSZakl.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
            this.cbSZakl.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cbSZakl.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cbSZakl.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cbSZakl.SelectedStyle = style7;
            this.cbSZakl.Size = new System.Drawing.Size(110, 21);
            this.cbSZakl.Style = style8;
            this.cbSZakl.TabIndex = 74;
            this.cbSZakl.ValueMember = "SyZak";
            this.cbSZakl.PropBag = resources.GetString("cbSZakl.PropBag");
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(26, 28);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(42, 13);
            this.label1.TabIndex = 76;
            this.label1.Text = "Zakład";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(19, 54);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(50, 13);
            this.label2.TabIndex = 78;
            this.label2.Text = "Magazyn";
            // 
            // cbSMag
            // 
            this.cbSMag._NazwaPola = "Magazyn";
            this.cbSMag._PierwszaWartosc = -1;
            this.cbSMag._Wymagane = true;
            this.cbSMag.AddItemSeparator = ';';
            this.cbSMag.AutoCompletion = true;
            this.cbSMag.AutoDropDown = true;
            this.cbSMag.Caption = "";
            this.cbSMag.CaptionHeight = 17;
            this.cbSMag.CaptionStyle = style9;
            this.cbSMag.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cbSMag.ColumnCaptionHeight = 17;
            this.cbSMag.ColumnFooterHeight = 17;
            this.cbSMag.ColumnWidth = 100;
            this.cbSMag.ContentHeight = 15;
            this.cbSMag.DataSource = this.bdsMagazyny;
            this.cbSMag.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.cbSMag.DisplayMember = "SyMag";
            this.cbSMag.DropdownPosition = C1.Win.C1List.DropdownPositionEnum.CenterScreen;
            this.cbSMag.DropDownWidth = 400;
            this.cbSMag.EditorBackColor = System.Drawing.SystemColors.Window;
            this.cbSMag.EditorFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cbSMag.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.cbSMag.EditorHeight = 15;
            this.cbSMag.EvenRowStyle = style10;
            this.cbSMag.FooterStyle = style11;
            this.cbSMag.HeadingStyle = style12;
            this.cbSMag.HighLightRowStyle = style13;
            this.cbSMag.Images.Add(((System.Drawing.Image)(resources.GetObject("cbSMag.Images"))));
            this.cbSMag.ItemHeight = 15;
            this.cbSMag.KolumnaOpisu = "NaMag";
            this.cbSMag.KontrolkaOpisu = this.tbxNazwaMagazynu;
            this.cbSMag.Location = new System.Drawing.Point(70, 51);
            this.cbSMag.MatchEntryTimeout = ((long)(2000));
            this.cbSMag.MaxDropDownItems = ((short)(20));
            this.cbSMag.MaxLength = 5;
            this.cbSMag.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cbSMag.Name = "cbSMag";
            this.cbSMag.NullText = null;
            this.cbSMag.OddRowStyle = style14;
            this.cbSMag.ReadOnlyBackColor = System.Drawing.Color.White;
            this.cbSMag.ReadOnlyForeColor = System.Drawing.Color.Black;
            this.cbSMag.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cbSMag.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cbSMag.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cbSMag.SelectedStyle = style15;
            this.cbSMag.Size = new System.Drawing.Size(110, 21);
            this.cbSMag.Style = style16;
            this.cbSMag.TabIndex = 77;
            this.cbSMag.ValueMember = "SyMag";
            this.cbSMag.PropBag = resources.GetString("cbSMag.PropBag");
            // 
            // tbxNazwaMagazynu
            // 
            this.tbxNazwaMagazynu.Location = new System.Drawing.Point(186, 51);
            this.tbxNazwaMagazynu.Name = "tbxNazwaMagazynu";
            this.tbxNazwaMagazynu.ReadOnly = true;
            this.tbxNazwaMagazynu.Size = new System.Drawing.Size(228, 20);
            this.tbxNazwaMagazynu.TabIndex = 79;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.btnAnuluj);
            this.panel1.Controls.Add(this.btnUsuń);
            this.panel1.Controls.Add(this.btnOk);
            this.panel1.Controls.Add(this.btnZmien);
            this.panel1.Controls.Add(this.btnNowy);
            this.panel1.Controls.Add(this.ifeExtender);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 100);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(452, 48);
            this.panel1.TabIndex = 80;
            // 
            // btnAnuluj
            // 
            this.btnAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAnuluj.Image = global::Faktura.Properties.Resources.zamknij;
            this.btnAnuluj.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAnuluj.Location = new System.Drawing.Point(350, 11);
            this.btnAnuluj.Name = "btnAnuluj";
            this.btnAnuluj.Size = new System.Drawing.Size(86, 23);
            this.btnAnuluj.TabIndex = 26;
            this.btnAnuluj.Text = "&Zamknij";
            this.btnAnuluj.UseVisualStyleBackColor = true;
            this.btnAnuluj.Click += new System.EventHandler(this.btnAnuluj_Click);
            // 
            // btnUsuń
            // 
            this.btnUsuń.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUsuń.Image = global::Faktura.Properties.Resources.Usuwanie;
            this.btnUsuń.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnUsuń.Location = new System.Drawing.Point(-101, 11);
            this.btnUsuń.Name = "btnUsuń";
            this.btnUsuń.Size = new System.Drawing.Size(100, 23);
            this.btnUsuń.TabIndex = 76;
            this.btnUsuń.Text = "&Usuń";
            this.btnUsuń.UseVisualStyleBackColor = true;
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Image = global::Faktura.Properties.Resources.button_OK;
            this.btnOk.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnOk.Location = new System.Drawing.Point(244, 11);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(79, 23);
            this.btnOk.TabIndex = 25;
            this.btnOk.Text = "&Pokaż";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnZmien
            // 
            this.btnZmien.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnZmien.Image = global::Faktura.Properties.Resources.Modyfikacja;
            this.btnZmien.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnZmien.Location = new System.Drawing.Point(-158, 11);
            this.btnZmien.Name = "btnZmien";
            this.btnZmien.Size = new System.Drawing.Size(100, 23);
            this.btnZmien.TabIndex = 75;
            this.btnZmien.Text = "&Zmień";
            this.btnZmien.UseVisualStyleBackColor = true;
            this.btnZmien.Visible = false;
            // 
            // btnNowy
            // 
            this.btnNowy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNowy.Image = global::Faktura.Properties.Resources.Dopisywanie;
            this.btnNowy.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnNowy.Location = new System.Drawing.Point(-212, 11);
            this.btnNowy.Name = "btnNowy";
            this.btnNowy.Size = new System.Drawing.Size(100, 23);
            this.btnNowy.TabIndex = 74;
            this.btnNowy.Text = "&Dopisz";
            this.btnNowy.UseVisualStyleBackColor = true;
            // 
            // ifeExtender
            // 
            this.ifeExtender.Location = new System.Drawing.Point(12, 26);
            this.ifeExtender.Name = "ifeExtender";
            this.ifeExtender.Size = new System.Drawing.Size(446, 18);
            this.ifeExtender.SupressKeyEvents = false;
            this.ifeExtender.TabIndex = 15;
            this.ifeExtender.TabStop = false;
            // 
            // dsMelvoniaFakt
            // 
            this.dsMelvoniaFakt.DataSetName = "DSMelvoniaFakt";
            this.dsMelvoniaFakt.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // bdsZaklady
            // 
            this.bdsZaklady.DataMember = "szakl";
            this.bdsZaklady.DataSource = this.dsMelvoniaFakt;
            // 
            // bdsMagazyny
            // 
            this.bdsMagazyny.DataMember = "szakl_smag";
            this.bdsMagazyny.DataSource = this.bdsZaklady;
            // 
            // FrmWyborZakMag
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnAnuluj;
            this.ClientSize = new System.Drawing.Size(452, 148);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cbSMag);
            this.Controls.Add(this.tbxNazwaMagazynu);
            this.Controls.Add(this.tbxNazwaZakladu);
            this.Controls.Add(this.cbSZakl);
            this.Controls.Add(this.label1);
            this.Name = "FrmWyborZakMag";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Wybór";
            this.Shown += new System.EventHandler(this.FrmWyborZakMag_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.cbSZakl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbSMag)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dsMelvoniaFakt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsZaklady)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsMagazyny)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox tbxNazwaZakladu;
        private Infra.Formy.InfraC1Combo cbSZakl;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private Infra.Formy.InfraC1Combo cbSMag;
        private System.Windows.Forms.TextBox tbxNazwaMagazynu;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnAnuluj;
        private System.Windows.Forms.Button btnUsuń;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnZmien;
        private System.Windows.Forms.Button btnNowy;
        private Infra.Formy.InfraFormExtender ifeExtender;
        private DSMelvoniaFakt dsMelvoniaFakt;
        private System.Windows.Forms.BindingSource bdsZaklady;
        private System.Windows.Forms.BindingSource bdsMagazyny;

    }
}
