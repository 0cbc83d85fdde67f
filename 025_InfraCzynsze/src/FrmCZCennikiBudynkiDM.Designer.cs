namespace Infra.Czynsze
{
    partial class FrmCZCennikiBudynkiDM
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCZCennikiBudynkiDM));
            C1.Win.C1List.Style style6 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style7 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style8 = new C1.Win.C1List.Style();
            this.infraFormExtender1 = new Infra.Formy.InfraFormExtender(this.components);
            this.btnAnuluj = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnOK = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.bds = new System.Windows.Forms.BindingSource(this.components);
            this.ds = new Infra.Czynsze.DSCZSkladniki();
            this.tbxSkladnik = new System.Windows.Forms.TextBox();
            this.cbxSkladnik = new Infra.Formy.InfraC1Combo();
            this.label3 = new System.Windows.Forms.Label();
            this.dedDataObowOd = new Infra.Formy.InfraDateEdit();
            this.tbxJM = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.tbnWartoscBrutto = new Infra.Formy.InfraNumericEdit();
            this.label11 = new System.Windows.Forms.Label();
            this.tbnWartoscNetto = new Infra.Formy.InfraNumericEdit();
            this.tbnWartoscVAT = new Infra.Formy.InfraNumericEdit();
            this.label9 = new System.Windows.Forms.Label();
            this.tbxPozVat = new System.Windows.Forms.TextBox();
            this.lblOpis = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxSkladnik)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dedDataObowOd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbnWartoscBrutto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbnWartoscNetto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbnWartoscVAT)).BeginInit();
            this.SuspendLayout();
            // 
            // infraFormExtender1
            // 
            this.infraFormExtender1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.infraFormExtender1.Location = new System.Drawing.Point(3, 15);
            this.infraFormExtender1.Name = "infraFormExtender1";
            this.infraFormExtender1.Size = new System.Drawing.Size(446, 16);
            this.infraFormExtender1.SupressKeyEvents = false;
            this.infraFormExtender1.TabIndex = 2;
            this.infraFormExtender1.TabStop = false;
            // 
            // btnAnuluj
            // 
            this.btnAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAnuluj.Location = new System.Drawing.Point(496, 15);
            this.btnAnuluj.Name = "btnAnuluj";
            this.btnAnuluj.Size = new System.Drawing.Size(75, 23);
            this.btnAnuluj.TabIndex = 35;
            this.btnAnuluj.Text = "&Anuluj";
            this.btnAnuluj.UseVisualStyleBackColor = true;
            this.btnAnuluj.Click += new System.EventHandler(this.btnAnuluj_Click_1);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))));
            this.panel1.Controls.Add(this.btnAnuluj);
            this.panel1.Controls.Add(this.btnOK);
            this.panel1.Controls.Add(this.infraFormExtender1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 253);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(583, 50);
            this.panel1.TabIndex = 29;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(415, 15);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 30;
            this.btnOK.Text = "&O.K.";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(50, 13);
            this.label1.TabIndex = 27;
            this.label1.Text = "Składnik";
            // 
            // bds
            // 
            this.bds.DataMember = "CZSkladniki";
            this.bds.DataSource = this.ds;
            // 
            // ds
            // 
            this.ds.DataSetName = "DSCZSkladniki";
            this.ds.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // tbxSkladnik
            // 
            this.tbxSkladnik.Location = new System.Drawing.Point(236, 8);
            this.tbxSkladnik.Name = "tbxSkladnik";
            this.tbxSkladnik.ReadOnly = true;
            this.tbxSkladnik.Size = new System.Drawing.Size(319, 20);
            this.tbxSkladnik.TabIndex = 999;
            this.tbxSkladnik.TabStop = false;
            // 
            // cbxSkladnik
            // 
            this.cbxSkladnik._NazwaPola = "Symbol składnika";
            this.cbxSkladnik._PierwszaWartosc = -1;
            this.cbxSkladnik._Wymagane = true;
            this.cbxSkladnik.AddItemSeparator = ';';
            this.cbxSkladnik.AutoCompletion = true;
            this.cbxSkladnik.AutoDropDown = true;
            this.cbxSkladnik.BtnSzukajVisible = true;
            this.cbxSkladnik.Caption = "";
            this.cbxSkladnik.CaptionHeight = 17;
            this.cbxSkladnik.CaptionStyle = style1;
            this.cbxSkladnik.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cbxSkladnik.ColumnCaptionHeight = 17;
            this.cbxSkladnik.ColumnFooterHeight = 17;
            this.cbxSkladnik.ColumnWidth = 100;
            this.cbxSkladnik.ContentHeight = 15;
            this.cbxSkladnik.DataSource = this.bds;
            this.cbxSkladnik.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.cbxSkladnik.DisplayMember = "KodSkladnika";
            this.cbxSkladnik.DropdownPosition = ((C1.Win.C1List.DropdownPositionEnum)(3));
            this.cbxSkladnik.DropDownWidth = 400;
            this.cbxSkladnik.EditorBackColor = System.Drawing.SystemColors.Window;
            this.cbxSkladnik.EditorFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cbxSkladnik.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.cbxSkladnik.EditorHeight = 15;
            this.cbxSkladnik.EvenRowStyle = style2;
            this.cbxSkladnik.FooterStyle = style3;
            this.cbxSkladnik.HeadingStyle = style4;
            this.cbxSkladnik.HighLightRowStyle = style5;
            this.cbxSkladnik.Images.Add(((System.Drawing.Image)(resources.GetObject("cbxSkladnik.Images"))));
            this.cbxSkladnik.ItemHeight = 15;
            this.cbxSkladnik.KolumnaOpisu = "NazwaSkladnika";
            this.cbxSkladnik.KontrolkaOpisu = this.tbxSkladnik;
            this.cbxSkladnik.Location = new System.Drawing.Point(87, 7);
            this.cbxSkladnik.MatchEntryTimeout = ((long)(2000));
            this.cbxSkladnik.MaxDropDownItems = ((short)(20));
            this.cbxSkladnik.MaxLength = 25;
            this.cbxSkladnik.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cbxSkladnik.Name = "cbxSkladnik";
            this.cbxSkladnik.NullText = null;
            this.cbxSkladnik.OddRowStyle = style6;
            this.cbxSkladnik.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.cbxSkladnik.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
            this.cbxSkladnik.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cbxSkladnik.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cbxSkladnik.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cbxSkladnik.SelectedStyle = style7;
            this.cbxSkladnik.Size = new System.Drawing.Size(143, 21);
            this.cbxSkladnik.Style = style8;
            this.cbxSkladnik.TabIndex = 1;
            this.cbxSkladnik.ValueMember = "KodSkladnika";
            this.cbxSkladnik.BtnSzukajClick += new System.EventHandler(this.cbxSkladnik_BtnSzukajClick);
            this.cbxSkladnik.SelectedValueChanged += new System.EventHandler(this.cbxSkladnik_SelectedValueChanged);
            this.cbxSkladnik.Leave += new System.EventHandler(this.cbxSkladnik_Leave);
            this.cbxSkladnik.PropBag = resources.GetString("cbxSkladnik.PropBag");
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(38, 71);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(120, 13);
            this.label3.TabIndex = 1002;
            this.label3.Text = "Data obowiązywania od";
            // 
            // dedDataObowOd
            // 
            this.dedDataObowOd._NazwaPola = "Data obowiązywania od";
            this.dedDataObowOd._Wymagane = true;
            // 
            // dedDataObowOd.Calendar
            // 
            this.dedDataObowOd.Calendar.UIStrings.Content = new string[] {
        "&Clear:&Wyczyść",
        "&Today:&Dziś"};
            this.dedDataObowOd.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage")));
            this.dedDataObowOd.ButtonImages.ModalImage = ((System.Drawing.Image)(resources.GetObject("resource.ModalImage")));
            this.dedDataObowOd.CustomFormat = "dd-MM-yyyy";
            this.dedDataObowOd.DisplayFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.dedDataObowOd.DisplayFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(220));
            this.dedDataObowOd.EditFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.dedDataObowOd.EditFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(220));
            this.dedDataObowOd.EmptyAsNull = true;
            this.dedDataObowOd.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.dedDataObowOd.Location = new System.Drawing.Point(164, 68);
            this.dedDataObowOd.Name = "dedDataObowOd";
            this.dedDataObowOd.Size = new System.Drawing.Size(146, 20);
            this.dedDataObowOd.TabIndex = 3;
            this.dedDataObowOd.Tag = null;
            this.dedDataObowOd.Value = new System.DateTime(((long)(0)));
            // 
            // tbxJM
            // 
            this.tbxJM.Enabled = false;
            this.tbxJM.Location = new System.Drawing.Point(164, 98);
            this.tbxJM.Name = "tbxJM";
            this.tbxJM.Size = new System.Drawing.Size(146, 20);
            this.tbxJM.TabIndex = 1003;
            this.tbxJM.TabStop = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(38, 101);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(83, 13);
            this.label2.TabIndex = 1004;
            this.label2.Text = "Jednostka miary";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(362, 101);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(39, 13);
            this.label10.TabIndex = 1006;
            this.label10.Text = "% VAT";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(298, 194);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(77, 13);
            this.label12.TabIndex = 1012;
            this.label12.Text = "Wartość brutto";
            // 
            // tbnWartoscBrutto
            // 
            this.tbnWartoscBrutto._Wymagane = false;
            this.tbnWartoscBrutto.DisplayFormat.CustomFormat = "F2";
            this.tbnWartoscBrutto.DisplayFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.tbnWartoscBrutto.DisplayFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(208));
            this.tbnWartoscBrutto.EditFormat.CustomFormat = "F2";
            this.tbnWartoscBrutto.EditFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.tbnWartoscBrutto.EditFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(216));
            this.tbnWartoscBrutto.Enabled = false;
            this.tbnWartoscBrutto.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.tbnWartoscBrutto.Location = new System.Drawing.Point(409, 191);
            this.tbnWartoscBrutto.MaxLength = 10;
            this.tbnWartoscBrutto.Name = "tbnWartoscBrutto";
            this.tbnWartoscBrutto.NumericInputKeys = ((C1.Win.C1Input.NumericInputKeyFlags)(112));
            this.tbnWartoscBrutto.Size = new System.Drawing.Size(146, 20);
            this.tbnWartoscBrutto.TabIndex = 7;
            this.tbnWartoscBrutto.Tag = null;
            this.tbnWartoscBrutto.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbnWartoscBrutto.Value = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.tbnWartoscBrutto.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            this.tbnWartoscBrutto.Enter += new System.EventHandler(this.tbnWartoscBrutto_Enter);
            this.tbnWartoscBrutto.Leave += new System.EventHandler(this.tbnWartoscBrutto_Leave);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(298, 168);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(71, 13);
            this.label11.TabIndex = 1011;
            this.label11.Text = "Wartość VAT";
            // 
            // tbnWartoscNetto
            // 
            this.tbnWartoscNetto._Wymagane = false;
            this.tbnWartoscNetto.DisplayFormat.CustomFormat = "F2";
            this.tbnWartoscNetto.DisplayFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.tbnWartoscNetto.DisplayFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(208));
            this.tbnWartoscNetto.EditFormat.CustomFormat = "F2";
            this.tbnWartoscNetto.EditFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.tbnWartoscNetto.EditFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(216));
            this.tbnWartoscNetto.Enabled = false;
            this.tbnWartoscNetto.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.tbnWartoscNetto.Location = new System.Drawing.Point(409, 136);
            this.tbnWartoscNetto.MaxLength = 10;
            this.tbnWartoscNetto.Name = "tbnWartoscNetto";
            this.tbnWartoscNetto.NumericInputKeys = ((C1.Win.C1Input.NumericInputKeyFlags)(112));
            this.tbnWartoscNetto.Size = new System.Drawing.Size(146, 20);
            this.tbnWartoscNetto.TabIndex = 5;
            this.tbnWartoscNetto.Tag = null;
            this.tbnWartoscNetto.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbnWartoscNetto.Value = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.tbnWartoscNetto.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            this.tbnWartoscNetto.Enter += new System.EventHandler(this.tbnWartoscNetto_Enter);
            this.tbnWartoscNetto.Leave += new System.EventHandler(this.tbnWartoscNetto_Leave);
            // 
            // tbnWartoscVAT
            // 
            this.tbnWartoscVAT._Wymagane = false;
            this.tbnWartoscVAT.DisplayFormat.CustomFormat = "F2";
            this.tbnWartoscVAT.DisplayFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.tbnWartoscVAT.DisplayFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(208));
            this.tbnWartoscVAT.EditFormat.CustomFormat = "F2";
            this.tbnWartoscVAT.EditFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.tbnWartoscVAT.EditFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(216));
            this.tbnWartoscVAT.Enabled = false;
            this.tbnWartoscVAT.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.tbnWartoscVAT.Location = new System.Drawing.Point(409, 165);
            this.tbnWartoscVAT.MaxLength = 10;
            this.tbnWartoscVAT.Name = "tbnWartoscVAT";
            this.tbnWartoscVAT.NumericInputKeys = ((C1.Win.C1Input.NumericInputKeyFlags)(112));
            this.tbnWartoscVAT.Size = new System.Drawing.Size(146, 20);
            this.tbnWartoscVAT.TabIndex = 6;
            this.tbnWartoscVAT.Tag = null;
            this.tbnWartoscVAT.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbnWartoscVAT.Value = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.tbnWartoscVAT.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            this.tbnWartoscVAT.Enter += new System.EventHandler(this.tbnWartoscVAT_Enter);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(298, 139);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(74, 13);
            this.label9.TabIndex = 1010;
            this.label9.Text = "Wartość netto";
            // 
            // tbxPozVat
            // 
            this.tbxPozVat.Enabled = false;
            this.tbxPozVat.Location = new System.Drawing.Point(409, 98);
            this.tbxPozVat.Name = "tbxPozVat";
            this.tbxPozVat.Size = new System.Drawing.Size(146, 20);
            this.tbxPozVat.TabIndex = 1013;
            this.tbxPozVat.TabStop = false;
            // 
            // lblOpis
            // 
            this.lblOpis.AutoSize = true;
            this.lblOpis.Location = new System.Drawing.Point(87, 35);
            this.lblOpis.Name = "lblOpis";
            this.lblOpis.Size = new System.Drawing.Size(260, 13);
            this.lblOpis.TabIndex = 1014;
            this.lblOpis.Text = "(widoczne są tylko pozycje z cennika podstawowego)";
            this.lblOpis.Visible = false;
            // 
            // FrmCZCennikiBudynkiDM
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnAnuluj;
            this.ClientSize = new System.Drawing.Size(583, 303);
            this.Controls.Add(this.lblOpis);
            this.Controls.Add(this.tbxPozVat);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.tbnWartoscBrutto);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.tbnWartoscNetto);
            this.Controls.Add(this.tbnWartoscVAT);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tbxJM);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.dedDataObowOd);
            this.Controls.Add(this.cbxSkladnik);
            this.Controls.Add(this.tbxSkladnik);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label1);
            this.Name = "FrmCZCennikiBudynkiDM";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Cenniki";
            this.Shown += new System.EventHandler(this.FrmCZCennikiBudynkiDM_Shown);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxSkladnik)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dedDataObowOd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbnWartoscBrutto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbnWartoscNetto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbnWartoscVAT)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Infra.Formy.InfraFormExtender infraFormExtender1;
        private System.Windows.Forms.Button btnAnuluj;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tbxSkladnik;
        private System.Windows.Forms.BindingSource bds;
        private DSCZSkladniki ds;
        private Infra.Formy.InfraC1Combo cbxSkladnik;
        private System.Windows.Forms.Label label3;
        private Infra.Formy.InfraDateEdit dedDataObowOd;
        private System.Windows.Forms.TextBox tbxJM;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label12;
        private Infra.Formy.InfraNumericEdit tbnWartoscBrutto;
        private System.Windows.Forms.Label label11;
        private Infra.Formy.InfraNumericEdit tbnWartoscNetto;
        private Infra.Formy.InfraNumericEdit tbnWartoscVAT;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox tbxPozVat;
        private System.Windows.Forms.Label lblOpis;
    }
}
