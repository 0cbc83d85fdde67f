namespace Faktura.FendaRo
{
    partial class FrmCennikGazetKontrahentaDM
    {
        /// <summary>
        /// Wymagana zmienna projektanta.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Wyczyść wszystkie używane zasoby.
        /// </summary>
        /// <param name="disposing">prawda, jeżeli zarządzane zasoby powinny zostać zlikwidowane; Fałsz w przeciwnym wypadku.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Kod generowany przez Projektanta formularzy systemu Windows

        /// <summary>
        /// Metoda wymagana do obsługi projektanta — nie należy modyfikować 
        /// jej zawartości w edytorze kodu.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCennikGazetKontrahentaDM));
            C1.Win.C1List.Style style1 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style2 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style3 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style4 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style5 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style6 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style7 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style8 = new C1.Win.C1List.Style();
            this.panel1 = new System.Windows.Forms.Panel();
            this.infraFormExtender1 = new Infra.Formy.InfraFormExtender(this.components);
            this.btnOK = new System.Windows.Forms.Button();
            this.btnAnuluj = new System.Windows.Forms.Button();
            this.nedRok = new Infra.Formy.InfraNumericEdit();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.nedCena = new Infra.Formy.InfraNumericEdit();
            this.label1 = new System.Windows.Forms.Label();
            this.ds = new DSGazety();
            this.bds = new System.Windows.Forms.BindingSource(this.components);
            this.cbxNumer = new Infra.Formy.InfraC1Combo();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nedRok)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nedCena)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxNumer)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.infraFormExtender1);
            this.panel1.Controls.Add(this.btnOK);
            this.panel1.Controls.Add(this.btnAnuluj);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 139);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(328, 46);
            this.panel1.TabIndex = 4;
            // 
            // infraFormExtender1
            // 
            this.infraFormExtender1.Location = new System.Drawing.Point(32, 9);
            this.infraFormExtender1.Name = "infraFormExtender1";
            this.infraFormExtender1.Size = new System.Drawing.Size(96, 19);
            this.infraFormExtender1.SupressKeyEvents = false;
            this.infraFormExtender1.TabIndex = 23;
            this.infraFormExtender1.TabStop = false;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(145, 9);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(85, 23);
            this.btnOK.TabIndex = 22;
            this.btnOK.Text = "O.K.";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnAnuluj
            // 
            this.btnAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAnuluj.Location = new System.Drawing.Point(236, 9);
            this.btnAnuluj.Name = "btnAnuluj";
            this.btnAnuluj.Size = new System.Drawing.Size(78, 23);
            this.btnAnuluj.TabIndex = 25;
            this.btnAnuluj.Text = "Anuluj";
            this.btnAnuluj.UseVisualStyleBackColor = true;
            this.btnAnuluj.Click += new System.EventHandler(this.btnAnuluj_Click);
            // 
            // nedRok
            // 
            this.nedRok._CyfrPoPrzecinku = 0;
            this.nedRok._CyfrPrzedPrzecinkiem = 4;
            this.nedRok._PozwalajNaWartoscZerowa = false;
            this.nedRok.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage")));
            this.nedRok.DataType = typeof(int);
            this.nedRok.DisplayFormat.CustomFormat = "9999";
            this.nedRok.DisplayFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(216));
            this.nedRok.EditFormat.CustomFormat = "9999";
            this.nedRok.EditFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(218));
            this.nedRok.Location = new System.Drawing.Point(132, 24);
            this.nedRok.MaksymalnaWartosc = new decimal(new int[] {
            2100,
            0,
            0,
            0});
            this.nedRok.MaxLength = 4;
            this.nedRok.MinimalnaWartosc = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            this.nedRok.Name = "nedRok";
            this.nedRok.Size = new System.Drawing.Size(62, 20);
            this.nedRok.TabIndex = 1;
            this.nedRok.Tag = null;
            this.nedRok.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nedRok.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            this.nedRok.ZezwalajNaZnakMinus = false;
            this.nedRok.ValueChanged += new System.EventHandler(this.nedRok_ValueChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(69, 57);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(38, 13);
            this.label5.TabIndex = 83;
            this.label5.Text = "Numer";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(69, 27);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(27, 13);
            this.label6.TabIndex = 82;
            this.label6.Text = "Rok";
            // 
            // nedCena
            // 
            this.nedCena._CyfrPrzedPrzecinkiem = 3;
            this.nedCena._InfraFormat = Infra.Formy.InfraNumericEdit.InfraNumericFormatEnum.XxYy;
            this.nedCena._KontrolujDlugosc = true;
            this.nedCena._PozwalajNaWartoscZerowa = false;
            this.nedCena.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage1")));
            this.nedCena.CustomFormat = "n2";
            this.nedCena.DisplayFormat.CustomFormat = "F2";
            this.nedCena.DisplayFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.nedCena.DisplayFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(216));
            this.nedCena.EditFormat.CustomFormat = "F2";
            this.nedCena.EditFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.nedCena.EditFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(216));
            this.nedCena.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.nedCena.Location = new System.Drawing.Point(132, 85);
            this.nedCena.MaksymalnaWartosc = new decimal(new int[] {
            99999,
            0,
            0,
            131072});
            this.nedCena.MaxLength = 6;
            this.nedCena.MinimalnaWartosc = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nedCena.Name = "nedCena";
            this.nedCena.Size = new System.Drawing.Size(62, 20);
            this.nedCena.TabIndex = 3;
            this.nedCena.Tag = null;
            this.nedCena.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nedCena.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            this.nedCena.ZezwalajNaZnakMinus = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(69, 88);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(32, 13);
            this.label1.TabIndex = 85;
            this.label1.Text = "Cena";
            // 
            // ds
            // 
            this.ds.DataSetName = "DSGazety";
            this.ds.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // bds
            // 
            this.bds.DataMember = "FAGNumer";
            this.bds.DataSource = this.ds;
            // 
            // cbxNumer
            // 
            this.cbxNumer._NazwaPola = "";
            this.cbxNumer._PierwszaWartosc = -1;
            this.cbxNumer._Wymagane = true;
            this.cbxNumer.AddItemSeparator = ';';
            this.cbxNumer.BtnSzukajVisible = true;
            this.cbxNumer.Caption = "";
            this.cbxNumer.CaptionHeight = 100;
            this.cbxNumer.CaptionStyle = style1;
            this.cbxNumer.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cbxNumer.ColumnCaptionHeight = 17;
            this.cbxNumer.ColumnFooterHeight = 17;
            this.cbxNumer.ColumnWidth = 100;
            this.cbxNumer.ComboStyle = C1.Win.C1List.ComboStyleEnum.DropdownList;
            this.cbxNumer.ContentHeight = 15;
            this.cbxNumer.DataSource = this.bds;
            this.cbxNumer.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.cbxNumer.DisplayMember = "Numer";
            this.cbxNumer.EditorBackColor = System.Drawing.SystemColors.Window;
            this.cbxNumer.EditorFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cbxNumer.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.cbxNumer.EditorHeight = 15;
            this.cbxNumer.EvenRowStyle = style2;
            this.cbxNumer.FooterStyle = style3;
            this.cbxNumer.HeadingStyle = style4;
            this.cbxNumer.HighLightRowStyle = style5;
            this.cbxNumer.Images.Add(((System.Drawing.Image)(resources.GetObject("cbxNumer.Images"))));
            this.cbxNumer.ItemHeight = 15;
            this.cbxNumer.KolumnaOpisu = "Numer";
            this.cbxNumer.KontrolkaOpisu = null;
            this.cbxNumer.Location = new System.Drawing.Point(132, 53);
            this.cbxNumer.MatchEntryTimeout = ((long)(2000));
            this.cbxNumer.MaxDropDownItems = ((short)(5));
            this.cbxNumer.MaxLength = 32767;
            this.cbxNumer.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cbxNumer.Name = "cbxNumer";
            this.cbxNumer.NullText = null;
            this.cbxNumer.OddRowStyle = style6;
            this.cbxNumer.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.cbxNumer.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
            this.cbxNumer.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cbxNumer.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cbxNumer.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cbxNumer.SelectedStyle = style7;
            this.cbxNumer.Size = new System.Drawing.Size(118, 21);
            this.cbxNumer.Style = style8;
            this.cbxNumer.TabIndex = 2;
            this.cbxNumer.ValueMember = "Numer";
            this.cbxNumer.BtnSzukajClick += new System.EventHandler(this.cbxNumer_BtnSzukajClick);
            this.cbxNumer.SelectedValueChanged += new System.EventHandler(this.cbxNumer_SelectedValueChanged);
            this.cbxNumer.PropBag = resources.GetString("cbxNumer.PropBag");
            // 
            // FrmCennikGazetKontrahentaDM
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnAnuluj;
            this.ClientSize = new System.Drawing.Size(328, 185);
            this.Controls.Add(this.cbxNumer);
            this.Controls.Add(this.nedCena);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.nedRok);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.panel1);
            this.Name = "FrmCennikGazetKontrahentaDM";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Cena gazety dla kontrhenta";
            this.Shown += new System.EventHandler(this.FrmCennikGazetKontrahentaDM_Shown);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nedRok)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nedCena)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxNumer)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private Infra.Formy.InfraFormExtender infraFormExtender1;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnAnuluj;
        private Infra.Formy.InfraNumericEdit nedRok;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private Infra.Formy.InfraNumericEdit nedCena;
        private System.Windows.Forms.Label label1;
        private DSGazety ds;
        private System.Windows.Forms.BindingSource bds;
        private Infra.Formy.InfraC1Combo cbxNumer;
    }
}
