namespace Infra.Zentenor.RozdzielnikKosztow.Wskaznik
{
    partial class FrmAMDefKontPodzial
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            C1.Win.C1List.Style style1 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style2 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style3 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style4 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style5 = new C1.Win.C1List.Style();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAMDefKontPodzial));
            C1.Win.C1List.Style style6 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style7 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style8 = new C1.Win.C1List.Style();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnZaakceptuj = new System.Windows.Forms.Button();
            this.btnWyczyscMies = new System.Windows.Forms.Button();
            this.btnImportuZMca = new System.Windows.Forms.Button();
            this.btnImportujZZentenor = new System.Windows.Forms.Button();
            this.cmbObowiazujeOd = new Infra.Formy.InfraC1Combo();
            this.bdsOkresyMcOd = new System.Windows.Forms.BindingSource(this.components);
            this.dsOkresy = new Infra.NFK.ZarzadzanieRaportami.DSWartosciDomyslne();
            this.label1 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.ucGridAMDefKontPodzial1 = new UcGridAMDefKontPodzial();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lnkPomocKontrolaWartosci = new System.Windows.Forms.LinkLabel();
            this.btnDrukuj = new System.Windows.Forms.Button();
            this.txtSumaWartosci = new Infra.Formy.InfraTextBox();
            this.btnUsun = new System.Windows.Forms.Button();
            this.chkKontrolaSumy = new System.Windows.Forms.CheckBox();
            this.btnZmien = new System.Windows.Forms.Button();
            this.btnPodziel = new System.Windows.Forms.Button();
            this.btnDopisz = new System.Windows.Forms.Button();
            this.infraFormExtender1 = new Infra.Formy.InfraFormExtender(this.components);
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbObowiazujeOd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsOkresyMcOd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsOkresy)).BeginInit();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSumaWartosci)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnZaakceptuj);
            this.panel1.Controls.Add(this.btnWyczyscMies);
            this.panel1.Controls.Add(this.btnImportuZMca);
            this.panel1.Controls.Add(this.btnImportujZZentenor);
            this.panel1.Controls.Add(this.cmbObowiazujeOd);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(924, 46);
            this.panel1.TabIndex = 0;
            // 
            // btnZaakceptuj
            // 
            this.btnZaakceptuj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnZaakceptuj.Image = global::Infra.Zentenor.Properties.Resources.button_OK1;
            this.btnZaakceptuj.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnZaakceptuj.Location = new System.Drawing.Point(781, 12);
            this.btnZaakceptuj.Name = "btnZaakceptuj";
            this.btnZaakceptuj.Size = new System.Drawing.Size(131, 23);
            this.btnZaakceptuj.TabIndex = 18;
            this.btnZaakceptuj.Text = "Z&aakceptuj";
            this.btnZaakceptuj.UseVisualStyleBackColor = true;
            this.btnZaakceptuj.Click += new System.EventHandler(this.btnZaakceptuj_Click);
            // 
            // btnWyczyscMies
            // 
            this.btnWyczyscMies.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnWyczyscMies.Location = new System.Drawing.Point(644, 12);
            this.btnWyczyscMies.Name = "btnWyczyscMies";
            this.btnWyczyscMies.Size = new System.Drawing.Size(131, 23);
            this.btnWyczyscMies.TabIndex = 12;
            this.btnWyczyscMies.Text = "Wyczyść";
            this.btnWyczyscMies.UseVisualStyleBackColor = true;
            this.btnWyczyscMies.Click += new System.EventHandler(this.btnWyczyscMies_Click);
            // 
            // btnImportuZMca
            // 
            this.btnImportuZMca.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnImportuZMca.Location = new System.Drawing.Point(507, 12);
            this.btnImportuZMca.Name = "btnImportuZMca";
            this.btnImportuZMca.Size = new System.Drawing.Size(131, 23);
            this.btnImportuZMca.TabIndex = 11;
            this.btnImportuZMca.Text = "Importuj z m-ca";
            this.btnImportuZMca.UseVisualStyleBackColor = true;
            this.btnImportuZMca.Click += new System.EventHandler(this.btnImportuZMca_Click);
            // 
            // btnImportujZZentenor
            // 
            this.btnImportujZZentenor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnImportujZZentenor.Location = new System.Drawing.Point(370, 12);
            this.btnImportujZZentenor.Name = "btnImportujZZentenor";
            this.btnImportujZZentenor.Size = new System.Drawing.Size(131, 23);
            this.btnImportujZZentenor.TabIndex = 10;
            this.btnImportujZZentenor.Text = "Importuj z ZENTENOR";
            this.btnImportujZZentenor.UseVisualStyleBackColor = true;
            this.btnImportujZZentenor.Click += new System.EventHandler(this.btnImportujZZentenor_Click);
            // 
            // cmbObowiazujeOd
            // 
            this.cmbObowiazujeOd._NazwaPola = "Tabela obowiązuje od";
            this.cmbObowiazujeOd._PierwszaWartosc = -1;
            this.cmbObowiazujeOd._Wymagane = true;
            this.cmbObowiazujeOd.AddItemSeparator = ';';
            this.cmbObowiazujeOd.Caption = "";
            this.cmbObowiazujeOd.CaptionHeight = 17;
            this.cmbObowiazujeOd.CaptionStyle = style1;
            this.cmbObowiazujeOd.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cmbObowiazujeOd.ColumnCaptionHeight = 17;
            this.cmbObowiazujeOd.ColumnFooterHeight = 17;
            this.cmbObowiazujeOd.ColumnWidth = 100;
            this.cmbObowiazujeOd.ComboStyle = C1.Win.C1List.ComboStyleEnum.DropdownList;
            this.cmbObowiazujeOd.ContentHeight = 15;
            this.cmbObowiazujeOd.DataSource = this.bdsOkresyMcOd;
            this.cmbObowiazujeOd.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.cmbObowiazujeOd.DisplayMember = "CustRokMies";
            this.cmbObowiazujeOd.DropDownWidth = 300;
            this.cmbObowiazujeOd.EditorBackColor = System.Drawing.SystemColors.Window;
            this.cmbObowiazujeOd.EditorFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cmbObowiazujeOd.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbObowiazujeOd.EditorHeight = 15;
            this.cmbObowiazujeOd.EvenRowStyle = style2;
            this.cmbObowiazujeOd.ExtendRightColumn = true;
            this.cmbObowiazujeOd.FooterStyle = style3;
            this.cmbObowiazujeOd.HeadingStyle = style4;
            this.cmbObowiazujeOd.HighLightRowStyle = style5;
            this.cmbObowiazujeOd.Images.Add(((System.Drawing.Image)(resources.GetObject("cmbObowiazujeOd.Images"))));
            this.cmbObowiazujeOd.ItemHeight = 15;
            this.cmbObowiazujeOd.KolumnaOpisu = null;
            this.cmbObowiazujeOd.KontrolkaOpisu = null;
            this.cmbObowiazujeOd.Location = new System.Drawing.Point(105, 12);
            this.cmbObowiazujeOd.MatchEntryTimeout = ((long)(2000));
            this.cmbObowiazujeOd.MaxDropDownItems = ((short)(14));
            this.cmbObowiazujeOd.MaxLength = 32767;
            this.cmbObowiazujeOd.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cmbObowiazujeOd.Name = "cmbObowiazujeOd";
            this.cmbObowiazujeOd.NullText = null;
            this.cmbObowiazujeOd.OddRowStyle = style6;
            this.cmbObowiazujeOd.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.cmbObowiazujeOd.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbObowiazujeOd.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cmbObowiazujeOd.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cmbObowiazujeOd.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cmbObowiazujeOd.SelectedStyle = style7;
            this.cmbObowiazujeOd.Size = new System.Drawing.Size(158, 21);
            this.cmbObowiazujeOd.Style = style8;
            this.cmbObowiazujeOd.TabIndex = 9;
            this.cmbObowiazujeOd.TextChanged += new System.EventHandler(this.cmbObowiazujeOd_TextChanged);
            this.cmbObowiazujeOd.PropBag = resources.GetString("cmbObowiazujeOd.PropBag");
            // 
            // bdsOkresyMcOd
            // 
            this.bdsOkresyMcOd.DataMember = "FKOkresySprawozdawcze";
            this.bdsOkresyMcOd.DataSource = this.dsOkresy;
            // 
            // dsOkresy
            // 
            this.dsOkresy.DataSetName = "DSWartosciDomyslne";
            this.dsOkresy.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(15, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(73, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Rok i miesiąc:";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.ucGridAMDefKontPodzial1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 46);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(924, 397);
            this.panel2.TabIndex = 1;
            // 
            // ucGridAMDefKontPodzial1
            // 
            this.ucGridAMDefKontPodzial1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucGridAMDefKontPodzial1.FiltrDodatkowy = null;
            this.ucGridAMDefKontPodzial1.Location = new System.Drawing.Point(0, 0);
            this.ucGridAMDefKontPodzial1.Name = "ucGridAMDefKontPodzial1";
            this.ucGridAMDefKontPodzial1.Size = new System.Drawing.Size(924, 397);
            this.ucGridAMDefKontPodzial1.TabIndex = 0;
            this.ucGridAMDefKontPodzial1.WybranyWiersz = null;
            this.ucGridAMDefKontPodzial1.OdswiezDaneClick += new System.EventHandler(this.ucGridAMDefKontPodzial1_OdswiezDaneClick);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.lnkPomocKontrolaWartosci);
            this.panel3.Controls.Add(this.btnDrukuj);
            this.panel3.Controls.Add(this.txtSumaWartosci);
            this.panel3.Controls.Add(this.btnUsun);
            this.panel3.Controls.Add(this.chkKontrolaSumy);
            this.panel3.Controls.Add(this.btnZmien);
            this.panel3.Controls.Add(this.btnPodziel);
            this.panel3.Controls.Add(this.btnDopisz);
            this.panel3.Controls.Add(this.infraFormExtender1);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 443);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(924, 71);
            this.panel3.TabIndex = 2;
            // 
            // lnkPomocKontrolaWartosci
            // 
            this.lnkPomocKontrolaWartosci.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lnkPomocKontrolaWartosci.AutoSize = true;
            this.lnkPomocKontrolaWartosci.Location = new System.Drawing.Point(899, 10);
            this.lnkPomocKontrolaWartosci.Name = "lnkPomocKontrolaWartosci";
            this.lnkPomocKontrolaWartosci.Size = new System.Drawing.Size(13, 13);
            this.lnkPomocKontrolaWartosci.TabIndex = 2;
            this.lnkPomocKontrolaWartosci.TabStop = true;
            this.lnkPomocKontrolaWartosci.Text = "?";
            this.lnkPomocKontrolaWartosci.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkPomocKontrolaWartosci_LinkClicked);
            // 
            // btnDrukuj
            // 
            this.btnDrukuj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDrukuj.Image = global::Infra.Zentenor.Properties.Resources.Drukowanie;
            this.btnDrukuj.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDrukuj.Location = new System.Drawing.Point(837, 39);
            this.btnDrukuj.Name = "btnDrukuj";
            this.btnDrukuj.Size = new System.Drawing.Size(75, 23);
            this.btnDrukuj.TabIndex = 7;
            this.btnDrukuj.Text = "D&rukuj";
            this.btnDrukuj.UseVisualStyleBackColor = true;
            this.btnDrukuj.Click += new System.EventHandler(this.btnDrukuj_Click);
            // 
            // txtSumaWartosci
            // 
            this.txtSumaWartosci._AktualizujWartosc = false;
            this.txtSumaWartosci._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtSumaWartosci._NazwaPola = "Wartość";
            this.txtSumaWartosci._PoleWymagane = true;
            this.txtSumaWartosci._PowiekszajPierwszaLitere = false;
            this.txtSumaWartosci.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSumaWartosci.CustomFormat = "N2";
            this.txtSumaWartosci.DataType = typeof(decimal);
            this.txtSumaWartosci.EditMask = null;
            this.txtSumaWartosci.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtSumaWartosci.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtSumaWartosci.ErrorInfo.ShowErrorMessage = false;
            this.txtSumaWartosci.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtSumaWartosci.Location = new System.Drawing.Point(768, 7);
            this.txtSumaWartosci.Name = "txtSumaWartosci";
            this.txtSumaWartosci.NullText = null;
            this.txtSumaWartosci.Size = new System.Drawing.Size(123, 20);
            this.txtSumaWartosci.TabIndex = 1;
            this.txtSumaWartosci.Tag = null;
            this.txtSumaWartosci.TextDetached = false;
            // 
            // btnUsun
            // 
            this.btnUsun.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUsun.Image = global::Infra.Zentenor.Properties.Resources.Usuwanie;
            this.btnUsun.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnUsun.Location = new System.Drawing.Point(756, 39);
            this.btnUsun.Name = "btnUsun";
            this.btnUsun.Size = new System.Drawing.Size(75, 23);
            this.btnUsun.TabIndex = 6;
            this.btnUsun.Text = "&Usuń";
            this.btnUsun.UseVisualStyleBackColor = true;
            this.btnUsun.Click += new System.EventHandler(this.btnUsun_Click);
            // 
            // chkKontrolaSumy
            // 
            this.chkKontrolaSumy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkKontrolaSumy.AutoSize = true;
            this.chkKontrolaSumy.Location = new System.Drawing.Point(600, 9);
            this.chkKontrolaSumy.Name = "chkKontrolaSumy";
            this.chkKontrolaSumy.Size = new System.Drawing.Size(165, 17);
            this.chkKontrolaSumy.TabIndex = 0;
            this.chkKontrolaSumy.Text = "Kontrola wartości w miesiącu:";
            this.chkKontrolaSumy.UseVisualStyleBackColor = true;
            this.chkKontrolaSumy.CheckedChanged += new System.EventHandler(this.chkKontrolaSumy_CheckedChanged);
            // 
            // btnZmien
            // 
            this.btnZmien.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnZmien.Image = global::Infra.Zentenor.Properties.Resources.Modyfikacja;
            this.btnZmien.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnZmien.Location = new System.Drawing.Point(675, 39);
            this.btnZmien.Name = "btnZmien";
            this.btnZmien.Size = new System.Drawing.Size(75, 23);
            this.btnZmien.TabIndex = 5;
            this.btnZmien.Text = "&Zmień";
            this.btnZmien.UseVisualStyleBackColor = true;
            this.btnZmien.Click += new System.EventHandler(this.btnZmien_Click);
            // 
            // btnPodziel
            // 
            this.btnPodziel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPodziel.Image = global::Infra.Zentenor.Properties.Resources.Add;
            this.btnPodziel.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnPodziel.Location = new System.Drawing.Point(594, 39);
            this.btnPodziel.Name = "btnPodziel";
            this.btnPodziel.Size = new System.Drawing.Size(75, 23);
            this.btnPodziel.TabIndex = 4;
            this.btnPodziel.Text = "&Podziel";
            this.btnPodziel.UseVisualStyleBackColor = true;
            this.btnPodziel.Click += new System.EventHandler(this.btnPodziel_Click);
            // 
            // btnDopisz
            // 
            this.btnDopisz.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDopisz.Image = global::Infra.Zentenor.Properties.Resources.Dopisywanie;
            this.btnDopisz.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDopisz.Location = new System.Drawing.Point(513, 39);
            this.btnDopisz.Name = "btnDopisz";
            this.btnDopisz.Size = new System.Drawing.Size(75, 23);
            this.btnDopisz.TabIndex = 3;
            this.btnDopisz.Text = "&Dopisz";
            this.btnDopisz.UseVisualStyleBackColor = true;
            this.btnDopisz.Click += new System.EventHandler(this.btnDopisz_Click);
            // 
            // infraFormExtender1
            // 
            this.infraFormExtender1.Location = new System.Drawing.Point(0, 6);
            this.infraFormExtender1.Name = "infraFormExtender1";
            this.infraFormExtender1.Size = new System.Drawing.Size(446, 16);
            this.infraFormExtender1.SupressKeyEvents = false;
            this.infraFormExtender1.TabIndex = 13;
            this.infraFormExtender1.TabStop = false;
            // 
            // FrmAMDefKontPodzial
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(924, 514);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel3);
            this.Name = "FrmAMDefKontPodzial";
            this.Text = "Wskaźniki dla ZENTENOR";
            this.Load += new System.EventHandler(this.FrmAMDefKontPodzial_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbObowiazujeOd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsOkresyMcOd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsOkresy)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSumaWartosci)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Button btnWyczyscMies;
        private System.Windows.Forms.Button btnImportuZMca;
        private System.Windows.Forms.Button btnImportujZZentenor;
        private Infra.Formy.InfraC1Combo cmbObowiazujeOd;
        private System.Windows.Forms.BindingSource bdsOkresyMcOd;
        private Infra.NFK.ZarzadzanieRaportami.DSWartosciDomyslne dsOkresy;
        private Infra.Formy.InfraFormExtender infraFormExtender1;
        private UcGridAMDefKontPodzial ucGridAMDefKontPodzial1;
        private System.Windows.Forms.Button btnUsun;
        private System.Windows.Forms.Button btnZmien;
        private System.Windows.Forms.Button btnPodziel;
        private System.Windows.Forms.Button btnDopisz;
        private System.Windows.Forms.Button btnZaakceptuj;
        private System.Windows.Forms.Button btnDrukuj;
        private Infra.Formy.InfraTextBox txtSumaWartosci;
        private System.Windows.Forms.CheckBox chkKontrolaSumy;
        private System.Windows.Forms.LinkLabel lnkPomocKontrolaWartosci;
    }
}
