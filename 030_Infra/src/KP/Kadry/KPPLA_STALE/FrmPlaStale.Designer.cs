namespace Infra.KP.Kadry.KPPLA_STALE {
    public partial class FrmPlaStale {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel pnlPrzyciski;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private Infra.KP.Komponent.UCWarunkiUmowyPanel ucWarunkiUmowyPanel;
        private Infra.Formy.InfraForm5Buttons infraForm5Buttons1;
        private System.Windows.Forms.BindingSource bdsStale;
        private DSPlaStale ds;
        private System.Windows.Forms.TableLayoutPanel tblSiatkaKomunikat;
        private System.Windows.Forms.Label lblKomunikat;
        private Infra.Formy.InfraFlexGrid dgSkladniki;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbTypUmowy;
        private System.Windows.Forms.ComboBox cmbGrupaUmow;
        private Infra.Formy.ProstySlownikKontrolka pskSkladnik;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPlaStale));
            this.pnlPrzyciski = new System.Windows.Forms.Panel();
            this.infraForm5Buttons1 = new Infra.Formy.InfraForm5Buttons();
            this.tblSiatkaKomunikat = new System.Windows.Forms.TableLayoutPanel();
            this.dgSkladniki = new Infra.Formy.InfraFlexGrid();
            this.bdsStale = new System.Windows.Forms.BindingSource(this.components);
            this.ds = new DSPlaStale();
            this.lblKomunikat = new System.Windows.Forms.Label();
            this.ucWarunkiUmowyPanel = new Infra.KP.Komponent.UCWarunkiUmowyPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pskSkladnik = new Infra.Formy.ProstySlownikKontrolka();
            this.cmbGrupaUmow = new System.Windows.Forms.ComboBox();
            this.cmbTypUmowy = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.panelFormularz.SuspendLayout();
            this.panelNazwiskoImiona.SuspendLayout();
            this.groupNazwiskoImiona.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bdsWybraneOsoby)).BeginInit();
            this.pnlPrzyciski.SuspendLayout();
            this.tblSiatkaKomunikat.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgSkladniki)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsStale)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).BeginInit();
            this.tableLayoutPanel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripContainer
            // 
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(825, 475);
            this.toolStripContainer.Size = new System.Drawing.Size(825, 475);
            // 
            // panelFormularz
            // 
            this.panelFormularz.Controls.Add(this.tblSiatkaKomunikat);
            this.panelFormularz.Controls.Add(this.panel1);
            this.panelFormularz.Controls.Add(this.tableLayoutPanel2);
            this.panelFormularz.Controls.Add(this.pnlPrzyciski);
            this.panelFormularz.Size = new System.Drawing.Size(825, 375);
            // 
            // panelNazwiskoImiona
            // 
            this.panelNazwiskoImiona.Size = new System.Drawing.Size(825, 100);
            // 
            // groupNazwiskoImiona
            // 
            this.groupNazwiskoImiona.Size = new System.Drawing.Size(825, 100);
            // 
            // pnlPrzyciski
            // 
            this.pnlPrzyciski.Controls.Add(this.infraForm5Buttons1);
            this.pnlPrzyciski.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlPrzyciski.Location = new System.Drawing.Point(0, 338);
            this.pnlPrzyciski.Name = "pnlPrzyciski";
            this.pnlPrzyciski.Size = new System.Drawing.Size(825, 37);
            this.pnlPrzyciski.TabIndex = 3;
            // 
            // infraForm5Buttons1
            // 
            this.infraForm5Buttons1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // infraForm5Buttons1.BtnDopisz
            // 
            this.infraForm5Buttons1.BtnDopisz.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.infraForm5Buttons1.BtnDopisz.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.infraForm5Buttons1.BtnDopisz.ImageIndex = 1;
            this.infraForm5Buttons1.BtnDopisz.Location = new System.Drawing.Point(81, 0);
            this.infraForm5Buttons1.BtnDopisz.Margin = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.infraForm5Buttons1.BtnDopisz.Name = "btnDopisz";
            this.infraForm5Buttons1.BtnDopisz.TabIndex = 2;
            this.infraForm5Buttons1.BtnDopisz.Text = "&Dopisz";
            this.infraForm5Buttons1.BtnDopisz.UseVisualStyleBackColor = true;
            // 
            // infraForm5Buttons1.BtnDrukuj
            // 
            this.infraForm5Buttons1.BtnDrukuj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.infraForm5Buttons1.BtnDrukuj.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.infraForm5Buttons1.BtnDrukuj.ImageIndex = 4;
            this.infraForm5Buttons1.BtnDrukuj.Location = new System.Drawing.Point(324, 0);
            this.infraForm5Buttons1.BtnDrukuj.Margin = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.infraForm5Buttons1.BtnDrukuj.Name = "btnDrukuj";
            this.infraForm5Buttons1.BtnDrukuj.TabIndex = 5;
            this.infraForm5Buttons1.BtnDrukuj.Text = "D&rukuj";
            this.infraForm5Buttons1.BtnDrukuj.UseVisualStyleBackColor = true;
            // 
            // infraForm5Buttons1.BtnOk
            // 
            this.infraForm5Buttons1.BtnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.infraForm5Buttons1.BtnOk.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.infraForm5Buttons1.BtnOk.ImageIndex = 0;
            this.infraForm5Buttons1.BtnOk.Location = new System.Drawing.Point(323, 23);
            this.infraForm5Buttons1.BtnOk.Margin = new System.Windows.Forms.Padding(0);
            this.infraForm5Buttons1.BtnOk.Name = "btnOk";
            this.infraForm5Buttons1.BtnOk.TabIndex = 1;
            this.infraForm5Buttons1.BtnOk.Text = "&OK";
            this.infraForm5Buttons1.BtnOk.UseVisualStyleBackColor = true;
            this.infraForm5Buttons1.BtnOk.Visible = false;
            this.infraForm5Buttons1.BtnOkVisible = false;
            // 
            // infraForm5Buttons1.BtnUsun
            // 
            this.infraForm5Buttons1.BtnUsun.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.infraForm5Buttons1.BtnUsun.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.infraForm5Buttons1.BtnUsun.ImageIndex = 3;
            this.infraForm5Buttons1.BtnUsun.Location = new System.Drawing.Point(243, 0);
            this.infraForm5Buttons1.BtnUsun.Margin = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.infraForm5Buttons1.BtnUsun.Name = "btnUsun";
            this.infraForm5Buttons1.BtnUsun.TabIndex = 4;
            this.infraForm5Buttons1.BtnUsun.Text = "&Usuń";
            this.infraForm5Buttons1.BtnUsun.UseVisualStyleBackColor = true;
            // 
            // infraForm5Buttons1.BtnZmien
            // 
            this.infraForm5Buttons1.BtnZmien.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.infraForm5Buttons1.BtnZmien.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.infraForm5Buttons1.BtnZmien.ImageIndex = 2;
            this.infraForm5Buttons1.BtnZmien.Location = new System.Drawing.Point(162, 0);
            this.infraForm5Buttons1.BtnZmien.Margin = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.infraForm5Buttons1.BtnZmien.Name = "btnZmien";
            this.infraForm5Buttons1.BtnZmien.TabIndex = 3;
            this.infraForm5Buttons1.BtnZmien.Text = "&Zmień";
            this.infraForm5Buttons1.BtnZmien.UseVisualStyleBackColor = true;
            this.infraForm5Buttons1.Location = new System.Drawing.Point(417, 7);
            this.infraForm5Buttons1.Margin = new System.Windows.Forms.Padding(0);
            this.infraForm5Buttons1.Name = "infraForm5Buttons1";
            this.infraForm5Buttons1.Size = new System.Drawing.Size(399, 23);
            this.infraForm5Buttons1.TabIndex = 0;
            this.infraForm5Buttons1.DopiszClick += new System.EventHandler(this.infraForm5Buttons1_DopiszClick);
            this.infraForm5Buttons1.ZmienClick += new System.EventHandler(this.infraForm5Buttons1_ZmienClick);
            this.infraForm5Buttons1.UsunClick += new System.EventHandler(this.infraForm5Buttons1_UsunClick);
            this.infraForm5Buttons1.DrukujClick += new System.EventHandler(this.infraForm5Buttons1_DrukujClick);
            // 
            // tblSiatkaKomunikat
            // 
            this.tblSiatkaKomunikat.ColumnCount = 1;
            this.tblSiatkaKomunikat.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblSiatkaKomunikat.Controls.Add(this.dgSkladniki, 0, 0);
            this.tblSiatkaKomunikat.Controls.Add(this.lblKomunikat, 0, 1);
            this.tblSiatkaKomunikat.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblSiatkaKomunikat.Location = new System.Drawing.Point(0, 64);
            this.tblSiatkaKomunikat.Name = "tblSiatkaKomunikat";
            this.tblSiatkaKomunikat.RowCount = 2;
            this.tblSiatkaKomunikat.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblSiatkaKomunikat.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblSiatkaKomunikat.Size = new System.Drawing.Size(825, 274);
            this.tblSiatkaKomunikat.TabIndex = 2;
            // 
            // dgSkladniki
            // 
            this.dgSkladniki.AutoSearchDelay = 5D;
            this.dgSkladniki.ColumnInfo = resources.GetString("dgSkladniki.ColumnInfo");
            this.dgSkladniki.DataSource = this.bdsStale;
            this.dgSkladniki.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgSkladniki.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
            this.dgSkladniki.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.dgSkladniki.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.None;
            this.dgSkladniki.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcrossOut;
            this.dgSkladniki.Location = new System.Drawing.Point(3, 3);
            this.dgSkladniki.Name = "dgSkladniki";
            this.dgSkladniki.OriginalFilter = "";
            this.dgSkladniki.Rows.Count = 2;
            this.dgSkladniki.Rows.DefaultSize = 17;
            this.dgSkladniki.Rows.Fixed = 2;
            this.dgSkladniki.Size = new System.Drawing.Size(819, 255);
            this.dgSkladniki.StyleInfo = resources.GetString("dgSkladniki.StyleInfo");
            this.dgSkladniki.TabIndex = 1;
            this.dgSkladniki.OwnerDrawCell += new C1.Win.C1FlexGrid.OwnerDrawCellEventHandler(this.dgSkladniki_OwnerDrawCell);
            // 
            // bdsStale
            // 
            this.bdsStale.DataMember = "KPStaleSkladniki";
            this.bdsStale.DataSource = this.ds;
            this.bdsStale.Filter = "";
            this.bdsStale.CurrentChanged += new System.EventHandler(this.bdsStale_CurrentChanged);
            // 
            // ds
            // 
            this.ds.DataSetName = "DSPlaStale";
            this.ds.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // lblKomunikat
            // 
            this.lblKomunikat.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblKomunikat.AutoSize = true;
            this.lblKomunikat.Location = new System.Drawing.Point(381, 261);
            this.lblKomunikat.Name = "lblKomunikat";
            this.lblKomunikat.Size = new System.Drawing.Size(62, 13);
            this.lblKomunikat.TabIndex = 0;
            this.lblKomunikat.Text = "Komunikaty";
            this.lblKomunikat.Visible = false;
            // 
            // ucWarunkiUmowyPanel
            // 
            this.ucWarunkiUmowyPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ucWarunkiUmowyPanel.Location = new System.Drawing.Point(3, 3);
            this.ucWarunkiUmowyPanel.Name = "ucWarunkiUmowyPanel";
            this.ucWarunkiUmowyPanel.Size = new System.Drawing.Size(819, 26);
            this.ucWarunkiUmowyPanel.TabIndex = 0;
            this.ucWarunkiUmowyPanel.Uprawnienia = null;
            this.ucWarunkiUmowyPanel.WybranaOsoba = null;
            this.ucWarunkiUmowyPanel.WybranaUmowa = null;
            this.ucWarunkiUmowyPanel.WybranaUmowaId = null;
            this.ucWarunkiUmowyPanel.WybranaUmowaChanged += new System.EventHandler(this.ucWarunkiUmowyPanel_WybranaUmowaChanged);
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.AutoSize = true;
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Controls.Add(this.ucWarunkiUmowyPanel, 0, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(825, 32);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.pskSkladnik);
            this.panel1.Controls.Add(this.cmbGrupaUmow);
            this.panel1.Controls.Add(this.cmbTypUmowy);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 32);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(825, 32);
            this.panel1.TabIndex = 1;
            // 
            // pskSkladnik
            // 
            this.pskSkladnik._MaskaInfra = false;
            this.pskSkladnik._NazwaPola = "Kod składnika do przeglądania";
            this.pskSkladnik.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pskSkladnik.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.pskSkladnik.CzlonPo = "";
            this.pskSkladnik.CzlonPrzed = "";
            this.pskSkladnik.EditMask = null;
            this.pskSkladnik.KlasaDziedzinowa = "Infra.GarmeTor.XSlSkPl";
            this.pskSkladnik.Location = new System.Drawing.Point(593, 7);
            this.pskSkladnik.MaxLength = 8;
            this.pskSkladnik.Name = "pskSkladnik";
            this.pskSkladnik.NullText = null;
            this.pskSkladnik.PlikDLL = "GarmeTor.dll";
            this.pskSkladnik.Size = new System.Drawing.Size(220, 20);
            this.pskSkladnik.StosunekDlugosci = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.pskSkladnik.StronaBledow = Infra.Formy.StronaWyswietlania.Prawa;
            this.pskSkladnik.StronaOpisu = Infra.Formy.StronaWyswietlania.Prawa;
            this.pskSkladnik.TabIndex = 6;
            this.pskSkladnik.Wartosc = null;
            this.pskSkladnik.Wymagane = false;
            this.pskSkladnik.OnSzukajClick += new Infra.Formy.Szukaj(this.pskSkladnik_OnSzukajClick);
            this.pskSkladnik.OnTextChange += new Infra.Formy.TextChange(this.pskSkladnik_OnTextChange);
            this.pskSkladnik._CustomValidation += new Infra.Formy.ValidateControl(this.pskSkladnik__CustomValidation);
            // 
            // cmbGrupaUmow
            // 
            this.cmbGrupaUmow.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGrupaUmow.FormattingEnabled = true;
            this.cmbGrupaUmow.Location = new System.Drawing.Point(346, 6);
            this.cmbGrupaUmow.Name = "cmbGrupaUmow";
            this.cmbGrupaUmow.Size = new System.Drawing.Size(139, 21);
            this.cmbGrupaUmow.TabIndex = 4;
            this.cmbGrupaUmow.SelectedIndexChanged += new System.EventHandler(this.cmbGrupaUmow_SelectedIndexChanged);
            this.cmbGrupaUmow.Format += new System.Windows.Forms.ListControlConvertEventHandler(this.cmbGrupaUmow_Format);
            // 
            // cmbTypUmowy
            // 
            this.cmbTypUmowy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTypUmowy.FormattingEnabled = true;
            this.cmbTypUmowy.Location = new System.Drawing.Point(122, 6);
            this.cmbTypUmowy.Name = "cmbTypUmowy";
            this.cmbTypUmowy.Size = new System.Drawing.Size(142, 21);
            this.cmbTypUmowy.TabIndex = 3;
            this.cmbTypUmowy.SelectedIndexChanged += new System.EventHandler(this.cmbTypUmowy_SelectedIndexChanged);
            this.cmbTypUmowy.Format += new System.Windows.Forms.ListControlConvertEventHandler(this.cmbTypUmowy_Format);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(491, 9);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(96, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "Wybrany składnik:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(270, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(70, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Grupa umów:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(103, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Typ umowy o pracę:";
            // 
            // FrmPlaStale
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(825, 499);
            this.Name = "FrmPlaStale";
            this.Text = "Kartoteka składników stałych";
            this.Load += new System.EventHandler(this.FrmPlaStale_Load);
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.panelFormularz.ResumeLayout(false);
            this.panelFormularz.PerformLayout();
            this.panelNazwiskoImiona.ResumeLayout(false);
            this.groupNazwiskoImiona.ResumeLayout(false);
            this.groupNazwiskoImiona.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bdsWybraneOsoby)).EndInit();
            this.pnlPrzyciski.ResumeLayout(false);
            this.tblSiatkaKomunikat.ResumeLayout(false);
            this.tblSiatkaKomunikat.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgSkladniki)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsStale)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).EndInit();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
