namespace Infra.KP.Kadry.KPPLA_ZASILKI
{
    partial class FrmPlaZasilki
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPlaZasilki));
            this.panel2 = new System.Windows.Forms.Panel();
            this.pnlPrzyciski = new System.Windows.Forms.FlowLayoutPanel();
            this.btnListaPlac = new System.Windows.Forms.Button();
            this.btnDrukuj = new System.Windows.Forms.Button();
            this.btnPrzeliczPodstawy = new System.Windows.Forms.Button();
            this.btnUsun = new System.Windows.Forms.Button();
            this.btnDropZmien = new Infra.Formy.DropDownButton();
            this.btnDopiszKorekte = new System.Windows.Forms.Button();
            this.btnObliczNowe = new System.Windows.Forms.Button();
            this.txtDCiagPodstawy = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.txtOkresZasIleDni = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtOkresZas = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tblSiatkaKomunikat = new System.Windows.Forms.TableLayoutPanel();
            this.dgZasilki = new Infra.Formy.InfraFlexGrid();
            this.bdsZasilki = new System.Windows.Forms.BindingSource(this.components);
            this.ds = new Infra.KP.Kadry.KPPLA_ZASILKI.DSPlaZasilki();
            this.lblKomunikat = new System.Windows.Forms.Label();
            this.ucWarunkiUmowyPanel = new Infra.KP.Komponent.UCWarunkiUmowyPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cmbGrupaUmow = new System.Windows.Forms.ComboBox();
            this.cmbTypUmowy = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.panelFormularz.SuspendLayout();
            this.panelNazwiskoImiona.SuspendLayout();
            this.groupNazwiskoImiona.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bdsWybraneOsoby)).BeginInit();
            this.panel2.SuspendLayout();
            this.pnlPrzyciski.SuspendLayout();
            this.tblSiatkaKomunikat.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgZasilki)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsZasilki)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).BeginInit();
            this.tableLayoutPanel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripContainer
            // 
            this.toolStripContainer.BottomToolStripPanelVisible = true;
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(976, 534);
            this.toolStripContainer.Size = new System.Drawing.Size(976, 556);
            // 
            // panelFormularz
            // 
            this.panelFormularz.Controls.Add(this.tblSiatkaKomunikat);
            this.panelFormularz.Controls.Add(this.panel1);
            this.panelFormularz.Controls.Add(this.tableLayoutPanel2);
            this.panelFormularz.Controls.Add(this.panel2);
            this.panelFormularz.Size = new System.Drawing.Size(976, 434);
            // 
            // panelNazwiskoImiona
            // 
            this.panelNazwiskoImiona.Size = new System.Drawing.Size(976, 100);
            // 
            // groupNazwiskoImiona
            // 
            this.groupNazwiskoImiona.Size = new System.Drawing.Size(976, 100);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.pnlPrzyciski);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 404);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(976, 30);
            this.panel2.TabIndex = 3;
            // 
            // pnlPrzyciski
            // 
            this.pnlPrzyciski.AutoSize = true;
            this.pnlPrzyciski.Controls.Add(this.btnListaPlac);
            this.pnlPrzyciski.Controls.Add(this.btnDrukuj);
            this.pnlPrzyciski.Controls.Add(this.btnPrzeliczPodstawy);
            this.pnlPrzyciski.Controls.Add(this.btnUsun);
            this.pnlPrzyciski.Controls.Add(this.btnDropZmien);
            this.pnlPrzyciski.Controls.Add(this.btnDopiszKorekte);
            this.pnlPrzyciski.Controls.Add(this.btnObliczNowe);
            this.pnlPrzyciski.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPrzyciski.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.pnlPrzyciski.Location = new System.Drawing.Point(0, 0);
            this.pnlPrzyciski.Margin = new System.Windows.Forms.Padding(0);
            this.pnlPrzyciski.Name = "pnlPrzyciski";
            this.pnlPrzyciski.Size = new System.Drawing.Size(976, 30);
            this.pnlPrzyciski.TabIndex = 12;
            this.pnlPrzyciski.WrapContents = false;
            // 
            // btnListaPlac
            // 
            this.btnListaPlac.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnListaPlac.Location = new System.Drawing.Point(898, 3);
            this.btnListaPlac.Name = "btnListaPlac";
            this.btnListaPlac.Size = new System.Drawing.Size(75, 23);
            this.btnListaPlac.TabIndex = 11;
            this.btnListaPlac.Text = "&Lista płac";
            this.btnListaPlac.UseVisualStyleBackColor = true;
            this.btnListaPlac.Click += new System.EventHandler(this.btnListaPlac_Click);
            // 
            // btnDrukuj
            // 
            this.btnDrukuj.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnDrukuj.Image = global::Infra.KP.Properties.Resources.Drukowanie;
            this.btnDrukuj.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDrukuj.Location = new System.Drawing.Point(817, 3);
            this.btnDrukuj.Name = "btnDrukuj";
            this.btnDrukuj.Size = new System.Drawing.Size(75, 23);
            this.btnDrukuj.TabIndex = 10;
            this.btnDrukuj.Text = "D&rukuj";
            this.btnDrukuj.UseVisualStyleBackColor = true;
            this.btnDrukuj.Click += new System.EventHandler(this.btnDrukuj_Click);
            // 
            // btnPrzeliczPodstawy
            // 
            this.btnPrzeliczPodstawy.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnPrzeliczPodstawy.Location = new System.Drawing.Point(736, 3);
            this.btnPrzeliczPodstawy.Name = "btnPrzeliczPodstawy";
            this.btnPrzeliczPodstawy.Size = new System.Drawing.Size(75, 23);
            this.btnPrzeliczPodstawy.TabIndex = 9;
            this.btnPrzeliczPodstawy.Text = "&Podstawy";
            this.btnPrzeliczPodstawy.UseVisualStyleBackColor = true;
            this.btnPrzeliczPodstawy.Click += new System.EventHandler(this.btnPrzeliczPodstawy_Click);
            // 
            // btnUsun
            // 
            this.btnUsun.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnUsun.Image = global::Infra.KP.Properties.Resources.Usuwanie;
            this.btnUsun.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnUsun.Location = new System.Drawing.Point(655, 3);
            this.btnUsun.Name = "btnUsun";
            this.btnUsun.Size = new System.Drawing.Size(75, 23);
            this.btnUsun.TabIndex = 8;
            this.btnUsun.Text = "&Usuń";
            this.btnUsun.UseVisualStyleBackColor = true;
            this.btnUsun.Click += new System.EventHandler(this.btnUsun_Click);
            // 
            // btnDropZmien
            // 
            this.btnDropZmien.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnDropZmien.ButtonText = "&Zmień";
            this.btnDropZmien.Commands = new string[] {
        "Zmień dane",
        "Zmień okres",
        "Zmień datę okresu zasiłkowego"};
            this.btnDropZmien.Image = global::Infra.KP.Properties.Resources.Modyfikacja;
            this.btnDropZmien.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDropZmien.Location = new System.Drawing.Point(563, 3);
            this.btnDropZmien.Name = "btnDropZmien";
            this.btnDropZmien.Size = new System.Drawing.Size(86, 23);
            this.btnDropZmien.TabIndex = 7;
            this.btnDropZmien.Text = "&Zmień";
            this.btnDropZmien.UseVisualStyleBackColor = true;
            this.btnDropZmien.CommandClick += new Infra.Formy.DropDownButton.DropDownClick(this.btnDropZmien_CommandClick);
            // 
            // btnDopiszKorekte
            // 
            this.btnDopiszKorekte.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnDopiszKorekte.Location = new System.Drawing.Point(463, 3);
            this.btnDopiszKorekte.Name = "btnDopiszKorekte";
            this.btnDopiszKorekte.Size = new System.Drawing.Size(94, 23);
            this.btnDopiszKorekte.TabIndex = 6;
            this.btnDopiszKorekte.Text = "&Dopisz korektę";
            this.btnDopiszKorekte.UseVisualStyleBackColor = true;
            this.btnDopiszKorekte.Click += new System.EventHandler(this.btnDopiszKorekte_Click);
            // 
            // btnObliczNowe
            // 
            this.btnObliczNowe.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnObliczNowe.Location = new System.Drawing.Point(371, 3);
            this.btnObliczNowe.Name = "btnObliczNowe";
            this.btnObliczNowe.Size = new System.Drawing.Size(86, 23);
            this.btnObliczNowe.TabIndex = 5;
            this.btnObliczNowe.Text = "&Oblicz nowe";
            this.btnObliczNowe.UseVisualStyleBackColor = true;
            this.btnObliczNowe.Click += new System.EventHandler(this.btnObliczNowe_Click);
            // 
            // txtDCiagPodstawy
            // 
            this.txtDCiagPodstawy.Location = new System.Drawing.Point(639, 28);
            this.txtDCiagPodstawy.Name = "txtDCiagPodstawy";
            this.txtDCiagPodstawy.ReadOnly = true;
            this.txtDCiagPodstawy.Size = new System.Drawing.Size(99, 20);
            this.txtDCiagPodstawy.TabIndex = 15;
            this.txtDCiagPodstawy.TabStop = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(507, 31);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(127, 13);
            this.label3.TabIndex = 14;
            this.label3.Text = "Data ciągłości podstawy:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(812, 9);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(24, 13);
            this.label6.TabIndex = 4;
            this.label6.Text = "dni.";
            // 
            // txtOkresZasIleDni
            // 
            this.txtOkresZasIleDni.Location = new System.Drawing.Point(767, 6);
            this.txtOkresZasIleDni.Name = "txtOkresZasIleDni";
            this.txtOkresZasIleDni.ReadOnly = true;
            this.txtOkresZasIleDni.Size = new System.Drawing.Size(39, 20);
            this.txtOkresZasIleDni.TabIndex = 3;
            this.txtOkresZasIleDni.TabStop = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(744, 9);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(15, 13);
            this.label5.TabIndex = 2;
            this.label5.Text = "tj.";
            // 
            // txtOkresZas
            // 
            this.txtOkresZas.Location = new System.Drawing.Point(639, 6);
            this.txtOkresZas.Name = "txtOkresZas";
            this.txtOkresZas.ReadOnly = true;
            this.txtOkresZas.Size = new System.Drawing.Size(99, 20);
            this.txtOkresZas.TabIndex = 1;
            this.txtOkresZas.TabStop = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(507, 9);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(126, 13);
            this.label4.TabIndex = 0;
            this.label4.Text = "Okres zasiłkowy od dnia:";
            // 
            // tblSiatkaKomunikat
            // 
            this.tblSiatkaKomunikat.ColumnCount = 1;
            this.tblSiatkaKomunikat.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblSiatkaKomunikat.Controls.Add(this.dgZasilki, 0, 0);
            this.tblSiatkaKomunikat.Controls.Add(this.lblKomunikat, 0, 1);
            this.tblSiatkaKomunikat.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblSiatkaKomunikat.Location = new System.Drawing.Point(0, 85);
            this.tblSiatkaKomunikat.Name = "tblSiatkaKomunikat";
            this.tblSiatkaKomunikat.RowCount = 2;
            this.tblSiatkaKomunikat.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblSiatkaKomunikat.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblSiatkaKomunikat.Size = new System.Drawing.Size(976, 319);
            this.tblSiatkaKomunikat.TabIndex = 2;
            // 
            // dgZasilki
            // 
            this.dgZasilki.AutoSearchDelay = 5D;
            this.dgZasilki.ColumnInfo = resources.GetString("dgZasilki.ColumnInfo");
            this.dgZasilki.DataSource = this.bdsZasilki;
            this.dgZasilki.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgZasilki.FiltrIgnorujKolumne = null;
            this.dgZasilki.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.dgZasilki.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.None;
            this.dgZasilki.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcrossOut;
            this.dgZasilki.Location = new System.Drawing.Point(3, 3);
            this.dgZasilki.Name = "dgZasilki";
            this.dgZasilki.OriginalFilter = "";
            this.dgZasilki.Rows.Count = 2;
            this.dgZasilki.Rows.DefaultSize = 17;
            this.dgZasilki.Rows.Fixed = 2;
            this.dgZasilki.Size = new System.Drawing.Size(970, 300);
            this.dgZasilki.StyleInfo = resources.GetString("dgZasilki.StyleInfo");
            this.dgZasilki.TabIndex = 1;
            // 
            // bdsZasilki
            // 
            this.bdsZasilki.DataMember = "KPZasChor";
            this.bdsZasilki.DataSource = this.ds;
            this.bdsZasilki.Filter = "";
            this.bdsZasilki.CurrentChanged += new System.EventHandler(this.bdsZasilki_CurrentChanged);
            // 
            // ds
            // 
            this.ds.DataSetName = "DSPlaZasilki";
            this.ds.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // lblKomunikat
            // 
            this.lblKomunikat.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblKomunikat.AutoSize = true;
            this.lblKomunikat.Location = new System.Drawing.Point(457, 306);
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
            this.ucWarunkiUmowyPanel.Size = new System.Drawing.Size(970, 26);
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
            this.tableLayoutPanel2.Size = new System.Drawing.Size(976, 32);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.txtDCiagPodstawy);
            this.panel1.Controls.Add(this.cmbGrupaUmow);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.cmbTypUmowy);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.txtOkresZasIleDni);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.txtOkresZas);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 32);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(976, 53);
            this.panel1.TabIndex = 1;
            // 
            // cmbGrupaUmow
            // 
            this.cmbGrupaUmow.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGrupaUmow.FormattingEnabled = true;
            this.cmbGrupaUmow.Location = new System.Drawing.Point(346, 15);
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
            this.cmbTypUmowy.Location = new System.Drawing.Point(122, 15);
            this.cmbTypUmowy.Name = "cmbTypUmowy";
            this.cmbTypUmowy.Size = new System.Drawing.Size(142, 21);
            this.cmbTypUmowy.TabIndex = 3;
            this.cmbTypUmowy.SelectedIndexChanged += new System.EventHandler(this.cmbTypUmowy_SelectedIndexChanged);
            this.cmbTypUmowy.Format += new System.Windows.Forms.ListControlConvertEventHandler(this.cmbTypUmowy_Format);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(270, 18);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(70, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Grupa umów:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(103, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Typ umowy o pracę:";
            // 
            // FrmPlaZasilki
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(976, 580);
            this.Name = "FrmPlaZasilki";
            this.Text = "Kartoteka zasiłkowa";
            this.Load += new System.EventHandler(this.FrmPlaZasilki_Load);
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.panelFormularz.ResumeLayout(false);
            this.panelFormularz.PerformLayout();
            this.panelNazwiskoImiona.ResumeLayout(false);
            this.groupNazwiskoImiona.ResumeLayout(false);
            this.groupNazwiskoImiona.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bdsWybraneOsoby)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.pnlPrzyciski.ResumeLayout(false);
            this.tblSiatkaKomunikat.ResumeLayout(false);
            this.tblSiatkaKomunikat.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgZasilki)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsZasilki)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).EndInit();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private Infra.KP.Komponent.UCWarunkiUmowyPanel ucWarunkiUmowyPanel;
        private System.Windows.Forms.BindingSource bdsZasilki;
        private System.Windows.Forms.TableLayoutPanel tblSiatkaKomunikat;
        private System.Windows.Forms.Label lblKomunikat;
        private Infra.Formy.InfraFlexGrid dgZasilki;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbTypUmowy;
        private System.Windows.Forms.ComboBox cmbGrupaUmow;
        private DSPlaZasilki ds;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtOkresZasIleDni;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtOkresZas;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button btnObliczNowe;
        private System.Windows.Forms.FlowLayoutPanel pnlPrzyciski;
        private System.Windows.Forms.Button btnListaPlac;
        private System.Windows.Forms.Button btnDrukuj;
        private System.Windows.Forms.Button btnPrzeliczPodstawy;
        private System.Windows.Forms.Button btnUsun;
        private System.Windows.Forms.Button btnDopiszKorekte;
        private Infra.Formy.DropDownButton btnDropZmien;
        private System.Windows.Forms.TextBox txtDCiagPodstawy;
        private System.Windows.Forms.Label label3;
    }
}
