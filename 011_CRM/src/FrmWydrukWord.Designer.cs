namespace CRM
{
    partial class FrmWydrukWord
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private Infra.Formy.InfraFormExtender ifeExtender;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnAnuluj;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.RadioButton rbEkran;
        private System.Windows.Forms.CheckBox cbxLpDomyslna;
        private System.Windows.Forms.TextBox tbxOpis;
        private Infra.Formy.InfraC1Combo cbWzorzec;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.RadioButton rbDrukarka;
        private Faktura.DSMagicWord dsMagicWord;
        private System.Windows.Forms.BindingSource bdsMagicWord;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmWydrukWord));
            C1.Win.C1List.Style style6 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style7 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style8 = new C1.Win.C1List.Style();
            this.ifeExtender = new Infra.Formy.InfraFormExtender(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnAnuluj = new System.Windows.Forms.Button();
            this.rbEkran = new System.Windows.Forms.RadioButton();
            this.cbxLpDomyslna = new System.Windows.Forms.CheckBox();
            this.tbxOpis = new System.Windows.Forms.TextBox();
            this.cbWzorzec = new Infra.Formy.InfraC1Combo();
            this.bdsMagicWord = new System.Windows.Forms.BindingSource(this.components);
            this.dsMagicWord = new Faktura.DSMagicWord();
            this.label2 = new System.Windows.Forms.Label();
            this.rbDrukarka = new System.Windows.Forms.RadioButton();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbWzorzec)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsMagicWord)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsMagicWord)).BeginInit();
            this.SuspendLayout();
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
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.btnOk);
            this.panel1.Controls.Add(this.ifeExtender);
            this.panel1.Controls.Add(this.btnAnuluj);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 126);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(572, 54);
            this.panel1.TabIndex = 28;
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Location = new System.Drawing.Point(400, 15);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 17;
            this.btnOk.Text = "&OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnAnuluj
            // 
            this.btnAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAnuluj.Location = new System.Drawing.Point(481, 15);
            this.btnAnuluj.Name = "btnAnuluj";
            this.btnAnuluj.Size = new System.Drawing.Size(75, 23);
            this.btnAnuluj.TabIndex = 18;
            this.btnAnuluj.Text = "&Powrót";
            this.btnAnuluj.UseVisualStyleBackColor = true;
            // 
            // rbEkran
            // 
            this.rbEkran.AutoSize = true;
            this.rbEkran.Location = new System.Drawing.Point(36, 87);
            this.rbEkran.Name = "rbEkran";
            this.rbEkran.Size = new System.Drawing.Size(117, 17);
            this.rbEkran.TabIndex = 31;
            this.rbEkran.Text = "Podgląd na ekranie";
            this.rbEkran.UseVisualStyleBackColor = true;
            // 
            // cbxLpDomyslna
            // 
            this.cbxLpDomyslna.AutoSize = true;
            this.cbxLpDomyslna.Checked = true;
            this.cbxLpDomyslna.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbxLpDomyslna.Location = new System.Drawing.Point(385, 64);
            this.cbxLpDomyslna.Name = "cbxLpDomyslna";
            this.cbxLpDomyslna.Size = new System.Drawing.Size(115, 17);
            this.cbxLpDomyslna.TabIndex = 30;
            this.cbxLpDomyslna.Text = "drukarka domyślna";
            this.cbxLpDomyslna.UseVisualStyleBackColor = true;
            // 
            // tbxOpis
            // 
            this.tbxOpis.Location = new System.Drawing.Point(159, 34);
            this.tbxOpis.Name = "tbxOpis";
            this.tbxOpis.ReadOnly = true;
            this.tbxOpis.Size = new System.Drawing.Size(377, 20);
            this.tbxOpis.TabIndex = 34;
            this.tbxOpis.Text = "Wybierz wzorzec";
            // 
            // cbWzorzec
            // 
            this.cbWzorzec._NazwaPola = "Wzorzec";
            this.cbWzorzec._PierwszaWartosc = 1;
            this.cbWzorzec._PozwalajNaPustyWybor = true;
            this.cbWzorzec._Wymagane = true;
            this.cbWzorzec.AddItemSeparator = ';';
            this.cbWzorzec.AutoCompletion = true;
            this.cbWzorzec.AutoDropDown = true;
            this.cbWzorzec.BtnSzukajVisible = true;
            this.cbWzorzec.Caption = "";
            this.cbWzorzec.CaptionHeight = 17;
            this.cbWzorzec.CaptionStyle = style1;
            this.cbWzorzec.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cbWzorzec.ColumnCaptionHeight = 17;
            this.cbWzorzec.ColumnFooterHeight = 17;
            this.cbWzorzec.ColumnWidth = 100;
            this.cbWzorzec.ContentHeight = 15;
            this.cbWzorzec.DataSource = this.bdsMagicWord;
            this.cbWzorzec.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.cbWzorzec.DisplayMember = "symbol";
            this.cbWzorzec.DropdownPosition = C1.Win.C1List.DropdownPositionEnum.Auto;
            this.cbWzorzec.DropDownWidth = 500;
            this.cbWzorzec.EditorBackColor = System.Drawing.SystemColors.Window;
            this.cbWzorzec.EditorFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cbWzorzec.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.cbWzorzec.EditorHeight = 15;
            this.cbWzorzec.EvenRowStyle = style2;
            this.cbWzorzec.ExtendRightColumn = true;
            this.cbWzorzec.FooterStyle = style3;
            this.cbWzorzec.HeadingStyle = style4;
            this.cbWzorzec.HighLightRowStyle = style5;
            this.cbWzorzec.Images.Add(((System.Drawing.Image)(resources.GetObject("cbWzorzec.Images"))));
            this.cbWzorzec.ItemHeight = 15;
            this.cbWzorzec.KolumnaOpisu = "opis";
            this.cbWzorzec.KontrolkaOpisu = this.tbxOpis;
            this.cbWzorzec.LimitToList = true;
            this.cbWzorzec.Location = new System.Drawing.Point(159, 12);
            this.cbWzorzec.MatchEntryTimeout = ((long)(2000));
            this.cbWzorzec.MaxDropDownItems = ((short)(20));
            this.cbWzorzec.MaxLength = 32767;
            this.cbWzorzec.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cbWzorzec.Name = "cbWzorzec";
            this.cbWzorzec.NullText = null;
            this.cbWzorzec.OddRowStyle = style6;
            this.cbWzorzec.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.cbWzorzec.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
            this.cbWzorzec.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cbWzorzec.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cbWzorzec.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cbWzorzec.SelectedStyle = style7;
            this.cbWzorzec.Size = new System.Drawing.Size(164, 21);
            this.cbWzorzec.Style = style8;
            this.cbWzorzec.SuperBack = true;
            this.cbWzorzec.TabIndex = 32;
            this.cbWzorzec.ValueMember = "symbol";
            this.cbWzorzec.BtnSzukajClick += new System.EventHandler(this.cbWzorzec_BtnSzukajClick);
            ((C1.Win.C1List.C1Combo)(this.cbWzorzec)).PropBag = resources.GetString("cbWzorzec.PropBag");
            // 
            // bdsMagicWord
            // 
            this.bdsMagicWord.DataMember = "Wzorce";
            this.bdsMagicWord.DataSource = this.dsMagicWord;
            // 
            // dsMagicWord
            // 
            this.dsMagicWord.DataSetName = "DSMagicWord";
            this.dsMagicWord.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(35, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(49, 13);
            this.label2.TabIndex = 33;
            this.label2.Text = "Wzorzec";
            // 
            // rbDrukarka
            // 
            this.rbDrukarka.AutoSize = true;
            this.rbDrukarka.Checked = true;
            this.rbDrukarka.Location = new System.Drawing.Point(36, 63);
            this.rbDrukarka.Name = "rbDrukarka";
            this.rbDrukarka.Size = new System.Drawing.Size(188, 17);
            this.rbDrukarka.TabIndex = 29;
            this.rbDrukarka.TabStop = true;
            this.rbDrukarka.Text = "Wydruk bezposrednio na drukarkę";
            this.rbDrukarka.UseVisualStyleBackColor = true;
            // 
            // FrmWydrukWord
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(572, 180);
            this.Controls.Add(this.rbEkran);
            this.Controls.Add(this.cbxLpDomyslna);
            this.Controls.Add(this.tbxOpis);
            this.Controls.Add(this.cbWzorzec);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.rbDrukarka);
            this.Controls.Add(this.panel1);
            this.Name = "FrmWydrukWord";
            this.Text = "Wydruk";
            this.Shown += new System.EventHandler(this.FrmWydrukWord_Shown);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cbWzorzec)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsMagicWord)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsMagicWord)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
