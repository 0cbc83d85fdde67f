namespace Infra.KP.Kadry.KPPLA_ZASILKI
{
    partial class FrmPlaZasilkiPodstawy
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPlaZasilkiPodstawy));
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.txtKodZasilku = new System.Windows.Forms.TextBox();
            this.txtOkresZasilku = new System.Windows.Forms.TextBox();
            this.txtKwotaZasilku = new System.Windows.Forms.TextBox();
            this.txtDataCiaglosciPodstawyZas = new System.Windows.Forms.TextBox();
            this.txtIloscMcy = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.infraFormExtender1 = new Infra.Formy.InfraFormExtender(this.components);
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.tcZakladkiPodstawy = new System.Windows.Forms.TabControl();
            this.tabPodstawyMc = new System.Windows.Forms.TabPage();
            this.dgMiesiac = new Infra.Formy.InfraFlexGrid();
            this.bdsMc = new System.Windows.Forms.BindingSource(this.components);
            this.ds = new DSPlaZasilki();
            this.panel6 = new System.Windows.Forms.Panel();
            this.btnDrukuj = new System.Windows.Forms.Button();
            this.btnUsun = new System.Windows.Forms.Button();
            this.btnZmien = new System.Windows.Forms.Button();
            this.btnDopisz = new System.Windows.Forms.Button();
            this.tabPodstawyKwartalne = new System.Windows.Forms.TabPage();
            this.dgKwartalne = new Infra.Formy.InfraFlexGrid();
            this.bdsKwart = new System.Windows.Forms.BindingSource(this.components);
            this.tabPodstawyRoczne = new System.Windows.Forms.TabPage();
            this.dgRoczne = new Infra.Formy.InfraFlexGrid();
            this.bdsRok = new System.Windows.Forms.BindingSource(this.components);
            this.panel8 = new System.Windows.Forms.Panel();
            this.btnPrzeliczZasilek = new System.Windows.Forms.Button();
            this.btnPrzeliczPodstawy = new System.Windows.Forms.Button();
            this.panel5 = new System.Windows.Forms.Panel();
            this.grpDanePodstawy = new System.Windows.Forms.GroupBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.lblPodstWymiaruOgolemOpis = new System.Windows.Forms.Label();
            this.txtPodstawaWymiaruOgolem = new Infra.Formy.InfraTextBox();
            this.chkZalicz = new System.Windows.Forms.CheckBox();
            this.txtInneWyplatyBrutto = new Infra.Formy.InfraTextBox();
            this.txtWynagrodzenieRoczNetto = new Infra.Formy.InfraTextBox();
            this.txtWynagrodzenieKwartNetto = new Infra.Formy.InfraTextBox();
            this.txtWynagrodzenieMcNetto = new Infra.Formy.InfraTextBox();
            this.txtSkladkiZUSOdWynagrodzenMC = new Infra.Formy.InfraTextBox();
            this.txtSredniProcZUS = new Infra.Formy.InfraTextBox();
            this.txtWynagrodzeniePoUzup = new Infra.Formy.InfraTextBox();
            this.txtSkladnikiDoUzup = new Infra.Formy.InfraTextBox();
            this.txtWynagrodzenieMcBrutto = new Infra.Formy.InfraTextBox();
            this.numDniAbsencji = new System.Windows.Forms.NumericUpDown();
            this.numDniNominalne = new System.Windows.Forms.NumericUpDown();
            this.ideRokMiesiac = new Infra.Formy.InfraDateEdit();
            this.label18 = new System.Windows.Forms.Label();
            this.btnPodstawyAnuluj = new System.Windows.Forms.Button();
            this.btnPodstawyOK = new System.Windows.Forms.Button();
            this.label16 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.lblZmianaEtatu = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.tcZakladkiPodstawy.SuspendLayout();
            this.tabPodstawyMc.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgMiesiac)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsMc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).BeginInit();
            this.panel6.SuspendLayout();
            this.tabPodstawyKwartalne.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgKwartalne)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsKwart)).BeginInit();
            this.tabPodstawyRoczne.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgRoczne)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsRok)).BeginInit();
            this.panel8.SuspendLayout();
            this.panel5.SuspendLayout();
            this.grpDanePodstawy.SuspendLayout();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPodstawaWymiaruOgolem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInneWyplatyBrutto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWynagrodzenieRoczNetto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWynagrodzenieKwartNetto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWynagrodzenieMcNetto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSkladkiZUSOdWynagrodzenMC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSredniProcZUS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWynagrodzeniePoUzup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSkladnikiDoUzup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWynagrodzenieMcBrutto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDniAbsencji)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDniNominalne)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ideRokMiesiac)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(19, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(80, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Rodzaj zasiłku:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(304, 15);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(75, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Okres zasiłku:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(612, 15);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(77, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Kwota zasiłku:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(19, 41);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(127, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "Data ciągłości podstawy:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(304, 41);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(57, 13);
            this.label5.TabIndex = 8;
            this.label5.Text = "Ilość m-cy:";
            // 
            // txtKodZasilku
            // 
            this.txtKodZasilku.Location = new System.Drawing.Point(152, 12);
            this.txtKodZasilku.Name = "txtKodZasilku";
            this.txtKodZasilku.ReadOnly = true;
            this.txtKodZasilku.Size = new System.Drawing.Size(126, 20);
            this.txtKodZasilku.TabIndex = 1;
            this.txtKodZasilku.TabStop = false;
            // 
            // txtOkresZasilku
            // 
            this.txtOkresZasilku.Location = new System.Drawing.Point(385, 12);
            this.txtOkresZasilku.Name = "txtOkresZasilku";
            this.txtOkresZasilku.ReadOnly = true;
            this.txtOkresZasilku.Size = new System.Drawing.Size(199, 20);
            this.txtOkresZasilku.TabIndex = 3;
            this.txtOkresZasilku.TabStop = false;
            // 
            // txtKwotaZasilku
            // 
            this.txtKwotaZasilku.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtKwotaZasilku.Location = new System.Drawing.Point(695, 12);
            this.txtKwotaZasilku.Name = "txtKwotaZasilku";
            this.txtKwotaZasilku.ReadOnly = true;
            this.txtKwotaZasilku.Size = new System.Drawing.Size(274, 20);
            this.txtKwotaZasilku.TabIndex = 5;
            this.txtKwotaZasilku.TabStop = false;
            // 
            // txtDataCiaglosciPodstawyZas
            // 
            this.txtDataCiaglosciPodstawyZas.Location = new System.Drawing.Point(152, 38);
            this.txtDataCiaglosciPodstawyZas.Name = "txtDataCiaglosciPodstawyZas";
            this.txtDataCiaglosciPodstawyZas.ReadOnly = true;
            this.txtDataCiaglosciPodstawyZas.Size = new System.Drawing.Size(126, 20);
            this.txtDataCiaglosciPodstawyZas.TabIndex = 7;
            this.txtDataCiaglosciPodstawyZas.TabStop = false;
            // 
            // txtIloscMcy
            // 
            this.txtIloscMcy.Location = new System.Drawing.Point(383, 38);
            this.txtIloscMcy.Name = "txtIloscMcy";
            this.txtIloscMcy.ReadOnly = true;
            this.txtIloscMcy.Size = new System.Drawing.Size(201, 20);
            this.txtIloscMcy.TabIndex = 9;
            this.txtIloscMcy.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.infraFormExtender1);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.txtIloscMcy);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.txtDataCiaglosciPodstawyZas);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.txtKwotaZasilku);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.txtOkresZasilku);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.txtKodZasilku);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(981, 70);
            this.panel1.TabIndex = 0;
            // 
            // infraFormExtender1
            // 
            this.infraFormExtender1.Location = new System.Drawing.Point(615, 41);
            this.infraFormExtender1.Name = "infraFormExtender1";
            this.infraFormExtender1.Size = new System.Drawing.Size(446, 16);
            this.infraFormExtender1.SupressKeyEvents = false;
            this.infraFormExtender1.TabIndex = 10;
            this.infraFormExtender1.TabStop = false;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.panel3);
            this.panel2.Controls.Add(this.panel5);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 70);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(981, 460);
            this.panel2.TabIndex = 1;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.tcZakladkiPodstawy);
            this.panel3.Controls.Add(this.panel8);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Padding = new System.Windows.Forms.Padding(8);
            this.panel3.Size = new System.Drawing.Size(525, 460);
            this.panel3.TabIndex = 0;
            // 
            // tcZakladkiPodstawy
            // 
            this.tcZakladkiPodstawy.Controls.Add(this.tabPodstawyMc);
            this.tcZakladkiPodstawy.Controls.Add(this.tabPodstawyKwartalne);
            this.tcZakladkiPodstawy.Controls.Add(this.tabPodstawyRoczne);
            this.tcZakladkiPodstawy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcZakladkiPodstawy.Location = new System.Drawing.Point(8, 8);
            this.tcZakladkiPodstawy.Name = "tcZakladkiPodstawy";
            this.tcZakladkiPodstawy.SelectedIndex = 0;
            this.tcZakladkiPodstawy.Size = new System.Drawing.Size(509, 411);
            this.tcZakladkiPodstawy.TabIndex = 0;
            // 
            // tabPodstawyMc
            // 
            this.tabPodstawyMc.Controls.Add(this.dgMiesiac);
            this.tabPodstawyMc.Controls.Add(this.panel6);
            this.tabPodstawyMc.Location = new System.Drawing.Point(4, 22);
            this.tabPodstawyMc.Name = "tabPodstawyMc";
            this.tabPodstawyMc.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.tabPodstawyMc.Size = new System.Drawing.Size(501, 385);
            this.tabPodstawyMc.TabIndex = 0;
            this.tabPodstawyMc.Text = "Podstawy miesięczne";
            this.tabPodstawyMc.UseVisualStyleBackColor = true;
            // 
            // dgMiesiac
            // 
            this.dgMiesiac.AutoSearchDelay = 5D;
            this.dgMiesiac.ColumnInfo = resources.GetString("dgMiesiac.ColumnInfo");
            this.dgMiesiac.DataSource = this.bdsMc;
            this.dgMiesiac.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgMiesiac.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.dgMiesiac.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.None;
            this.dgMiesiac.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcrossOut;
            this.dgMiesiac.Location = new System.Drawing.Point(3, 0);
            this.dgMiesiac.Name = "dgMiesiac";
            this.dgMiesiac.OriginalFilter = "";
            this.dgMiesiac.Rows.Count = 2;
            this.dgMiesiac.Rows.DefaultSize = 17;
            this.dgMiesiac.Rows.Fixed = 2;
            this.dgMiesiac.Size = new System.Drawing.Size(495, 351);
            this.dgMiesiac.StyleInfo = resources.GetString("dgMiesiac.StyleInfo");
            this.dgMiesiac.TabIndex = 1;
            // 
            // bdsMc
            // 
            this.bdsMc.DataMember = "KPPodstChorMc";
            this.bdsMc.DataSource = this.ds;
            this.bdsMc.Filter = "";
            this.bdsMc.CurrentChanged += new System.EventHandler(this.bdsMc_CurrentChanged);
            // 
            // ds
            // 
            this.ds.DataSetName = "DSPlaZasilki";
            this.ds.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.btnDrukuj);
            this.panel6.Controls.Add(this.btnUsun);
            this.panel6.Controls.Add(this.btnZmien);
            this.panel6.Controls.Add(this.btnDopisz);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel6.Location = new System.Drawing.Point(3, 351);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(495, 34);
            this.panel6.TabIndex = 0;
            // 
            // btnDrukuj
            // 
            this.btnDrukuj.Image = global::Infra.KP.Properties.Resources.Drukowanie;
            this.btnDrukuj.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDrukuj.Location = new System.Drawing.Point(417, 5);
            this.btnDrukuj.Name = "btnDrukuj";
            this.btnDrukuj.Size = new System.Drawing.Size(75, 23);
            this.btnDrukuj.TabIndex = 3;
            this.btnDrukuj.Text = "&Drukuj";
            this.btnDrukuj.UseVisualStyleBackColor = true;
            this.btnDrukuj.Click += new System.EventHandler(this.btnDrukuj_Click);
            // 
            // btnUsun
            // 
            this.btnUsun.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUsun.Image = global::Infra.KP.Properties.Resources.Usuwanie;
            this.btnUsun.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnUsun.Location = new System.Drawing.Point(336, 5);
            this.btnUsun.Name = "btnUsun";
            this.btnUsun.Size = new System.Drawing.Size(75, 23);
            this.btnUsun.TabIndex = 2;
            this.btnUsun.Text = "&Usuń";
            this.btnUsun.UseVisualStyleBackColor = true;
            this.btnUsun.Click += new System.EventHandler(this.btnUsun_Click);
            // 
            // btnZmien
            // 
            this.btnZmien.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnZmien.Image = global::Infra.KP.Properties.Resources.Modyfikacja;
            this.btnZmien.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnZmien.Location = new System.Drawing.Point(255, 5);
            this.btnZmien.Name = "btnZmien";
            this.btnZmien.Size = new System.Drawing.Size(75, 23);
            this.btnZmien.TabIndex = 1;
            this.btnZmien.Text = "&Zmień";
            this.btnZmien.UseVisualStyleBackColor = true;
            this.btnZmien.Click += new System.EventHandler(this.btnZmien_Click);
            // 
            // btnDopisz
            // 
            this.btnDopisz.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDopisz.Image = global::Infra.KP.Properties.Resources.Dopisywanie;
            this.btnDopisz.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDopisz.Location = new System.Drawing.Point(174, 5);
            this.btnDopisz.Name = "btnDopisz";
            this.btnDopisz.Size = new System.Drawing.Size(75, 23);
            this.btnDopisz.TabIndex = 0;
            this.btnDopisz.Text = "&Dopisz";
            this.btnDopisz.UseVisualStyleBackColor = true;
            this.btnDopisz.Click += new System.EventHandler(this.btnDopisz_Click);
            // 
            // tabPodstawyKwartalne
            // 
            this.tabPodstawyKwartalne.Controls.Add(this.dgKwartalne);
            this.tabPodstawyKwartalne.Location = new System.Drawing.Point(4, 22);
            this.tabPodstawyKwartalne.Name = "tabPodstawyKwartalne";
            this.tabPodstawyKwartalne.Padding = new System.Windows.Forms.Padding(3);
            this.tabPodstawyKwartalne.Size = new System.Drawing.Size(501, 385);
            this.tabPodstawyKwartalne.TabIndex = 1;
            this.tabPodstawyKwartalne.Text = "Podstawy kwartalne";
            this.tabPodstawyKwartalne.UseVisualStyleBackColor = true;
            // 
            // dgKwartalne
            // 
            this.dgKwartalne.AutoSearchDelay = 5D;
            this.dgKwartalne.ColumnInfo = resources.GetString("dgKwartalne.ColumnInfo");
            this.dgKwartalne.DataSource = this.bdsKwart;
            this.dgKwartalne.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgKwartalne.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.dgKwartalne.Location = new System.Drawing.Point(3, 3);
            this.dgKwartalne.Name = "dgKwartalne";
            this.dgKwartalne.OriginalFilter = "";
            this.dgKwartalne.Rows.Count = 2;
            this.dgKwartalne.Rows.DefaultSize = 17;
            this.dgKwartalne.Rows.Fixed = 2;
            this.dgKwartalne.Size = new System.Drawing.Size(495, 379);
            this.dgKwartalne.StyleInfo = resources.GetString("dgKwartalne.StyleInfo");
            this.dgKwartalne.TabIndex = 0;
            // 
            // bdsKwart
            // 
            this.bdsKwart.DataMember = "KPPodstChorKwart";
            this.bdsKwart.DataSource = this.ds;
            this.bdsKwart.Filter = "";
            this.bdsKwart.CurrentChanged += new System.EventHandler(this.bdsKwart_CurrentChanged);
            // 
            // tabPodstawyRoczne
            // 
            this.tabPodstawyRoczne.Controls.Add(this.dgRoczne);
            this.tabPodstawyRoczne.Location = new System.Drawing.Point(4, 22);
            this.tabPodstawyRoczne.Name = "tabPodstawyRoczne";
            this.tabPodstawyRoczne.Padding = new System.Windows.Forms.Padding(3);
            this.tabPodstawyRoczne.Size = new System.Drawing.Size(501, 385);
            this.tabPodstawyRoczne.TabIndex = 2;
            this.tabPodstawyRoczne.Text = "Podstawy roczne";
            this.tabPodstawyRoczne.UseVisualStyleBackColor = true;
            // 
            // dgRoczne
            // 
            this.dgRoczne.AutoSearchDelay = 5D;
            this.dgRoczne.ColumnInfo = resources.GetString("dgRoczne.ColumnInfo");
            this.dgRoczne.DataSource = this.bdsRok;
            this.dgRoczne.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgRoczne.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.dgRoczne.Location = new System.Drawing.Point(3, 3);
            this.dgRoczne.Name = "dgRoczne";
            this.dgRoczne.OriginalFilter = "";
            this.dgRoczne.Rows.Count = 2;
            this.dgRoczne.Rows.DefaultSize = 17;
            this.dgRoczne.Rows.Fixed = 2;
            this.dgRoczne.Size = new System.Drawing.Size(495, 379);
            this.dgRoczne.StyleInfo = resources.GetString("dgRoczne.StyleInfo");
            this.dgRoczne.TabIndex = 0;
            // 
            // bdsRok
            // 
            this.bdsRok.DataMember = "KPPodstChorRok";
            this.bdsRok.DataSource = this.ds;
            this.bdsRok.Filter = "";
            this.bdsRok.CurrentChanged += new System.EventHandler(this.bdsRok_CurrentChanged);
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.btnPrzeliczZasilek);
            this.panel8.Controls.Add(this.btnPrzeliczPodstawy);
            this.panel8.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel8.Location = new System.Drawing.Point(8, 419);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(509, 33);
            this.panel8.TabIndex = 1;
            // 
            // btnPrzeliczZasilek
            // 
            this.btnPrzeliczZasilek.Location = new System.Drawing.Point(343, 5);
            this.btnPrzeliczZasilek.Name = "btnPrzeliczZasilek";
            this.btnPrzeliczZasilek.Size = new System.Drawing.Size(156, 23);
            this.btnPrzeliczZasilek.TabIndex = 1;
            this.btnPrzeliczZasilek.Text = "Przelicz zasiłek";
            this.btnPrzeliczZasilek.UseVisualStyleBackColor = true;
            this.btnPrzeliczZasilek.Click += new System.EventHandler(this.btnPrzeliczZasilek_Click);
            // 
            // btnPrzeliczPodstawy
            // 
            this.btnPrzeliczPodstawy.Location = new System.Drawing.Point(181, 5);
            this.btnPrzeliczPodstawy.Name = "btnPrzeliczPodstawy";
            this.btnPrzeliczPodstawy.Size = new System.Drawing.Size(156, 23);
            this.btnPrzeliczPodstawy.TabIndex = 0;
            this.btnPrzeliczPodstawy.Text = "Przelicz podstawy";
            this.btnPrzeliczPodstawy.UseVisualStyleBackColor = true;
            this.btnPrzeliczPodstawy.Click += new System.EventHandler(this.btnPrzeliczPodstawy_Click);
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.grpDanePodstawy);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel5.Location = new System.Drawing.Point(525, 0);
            this.panel5.Name = "panel5";
            this.panel5.Padding = new System.Windows.Forms.Padding(8);
            this.panel5.Size = new System.Drawing.Size(456, 460);
            this.panel5.TabIndex = 1;
            // 
            // grpDanePodstawy
            // 
            this.grpDanePodstawy.Controls.Add(this.lblZmianaEtatu);
            this.grpDanePodstawy.Controls.Add(this.panel4);
            this.grpDanePodstawy.Controls.Add(this.chkZalicz);
            this.grpDanePodstawy.Controls.Add(this.txtInneWyplatyBrutto);
            this.grpDanePodstawy.Controls.Add(this.txtWynagrodzenieRoczNetto);
            this.grpDanePodstawy.Controls.Add(this.txtWynagrodzenieKwartNetto);
            this.grpDanePodstawy.Controls.Add(this.txtWynagrodzenieMcNetto);
            this.grpDanePodstawy.Controls.Add(this.txtSkladkiZUSOdWynagrodzenMC);
            this.grpDanePodstawy.Controls.Add(this.txtSredniProcZUS);
            this.grpDanePodstawy.Controls.Add(this.txtWynagrodzeniePoUzup);
            this.grpDanePodstawy.Controls.Add(this.txtSkladnikiDoUzup);
            this.grpDanePodstawy.Controls.Add(this.txtWynagrodzenieMcBrutto);
            this.grpDanePodstawy.Controls.Add(this.numDniAbsencji);
            this.grpDanePodstawy.Controls.Add(this.numDniNominalne);
            this.grpDanePodstawy.Controls.Add(this.ideRokMiesiac);
            this.grpDanePodstawy.Controls.Add(this.label18);
            this.grpDanePodstawy.Controls.Add(this.btnPodstawyAnuluj);
            this.grpDanePodstawy.Controls.Add(this.btnPodstawyOK);
            this.grpDanePodstawy.Controls.Add(this.label16);
            this.grpDanePodstawy.Controls.Add(this.label15);
            this.grpDanePodstawy.Controls.Add(this.label14);
            this.grpDanePodstawy.Controls.Add(this.label13);
            this.grpDanePodstawy.Controls.Add(this.label12);
            this.grpDanePodstawy.Controls.Add(this.label11);
            this.grpDanePodstawy.Controls.Add(this.label10);
            this.grpDanePodstawy.Controls.Add(this.label9);
            this.grpDanePodstawy.Controls.Add(this.label8);
            this.grpDanePodstawy.Controls.Add(this.label7);
            this.grpDanePodstawy.Controls.Add(this.label6);
            this.grpDanePodstawy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpDanePodstawy.Location = new System.Drawing.Point(8, 8);
            this.grpDanePodstawy.Name = "grpDanePodstawy";
            this.grpDanePodstawy.Size = new System.Drawing.Size(440, 444);
            this.grpDanePodstawy.TabIndex = 0;
            this.grpDanePodstawy.TabStop = false;
            this.grpDanePodstawy.Text = "Dane podstawy";
            // 
            // panel4
            // 
            this.panel4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel4.Controls.Add(this.lblPodstWymiaruOgolemOpis);
            this.panel4.Controls.Add(this.txtPodstawaWymiaruOgolem);
            this.panel4.Location = new System.Drawing.Point(8, 338);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(416, 30);
            this.panel4.TabIndex = 23;
            // 
            // lblPodstWymiaruOgolemOpis
            // 
            this.lblPodstWymiaruOgolemOpis.AutoSize = true;
            this.lblPodstWymiaruOgolemOpis.Location = new System.Drawing.Point(7, 7);
            this.lblPodstWymiaruOgolemOpis.Name = "lblPodstWymiaruOgolemOpis";
            this.lblPodstWymiaruOgolemOpis.Size = new System.Drawing.Size(137, 13);
            this.lblPodstWymiaruOgolemOpis.TabIndex = 0;
            this.lblPodstWymiaruOgolemOpis.Text = "Podstawa wymiaru ogółem:";
            // 
            // txtPodstawaWymiaruOgolem
            // 
            this.txtPodstawaWymiaruOgolem._AktualizujWartosc = false;
            this.txtPodstawaWymiaruOgolem._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtPodstawaWymiaruOgolem._NazwaPola = "Podstawa wymiaru ogółem";
            this.txtPodstawaWymiaruOgolem._PoleWymagane = true;
            this.txtPodstawaWymiaruOgolem._PowiekszajPierwszaLitere = false;
            this.txtPodstawaWymiaruOgolem.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPodstawaWymiaruOgolem.CustomFormat = "#######0.00";
            this.txtPodstawaWymiaruOgolem.DataType = typeof(decimal);
            this.txtPodstawaWymiaruOgolem.EditMask = null;
            this.txtPodstawaWymiaruOgolem.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtPodstawaWymiaruOgolem.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtPodstawaWymiaruOgolem.ErrorInfo.ShowErrorMessage = false;
            this.txtPodstawaWymiaruOgolem.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtPodstawaWymiaruOgolem.Location = new System.Drawing.Point(237, 4);
            this.txtPodstawaWymiaruOgolem.Name = "txtPodstawaWymiaruOgolem";
            this.txtPodstawaWymiaruOgolem.NullText = null;
            this.txtPodstawaWymiaruOgolem.ReadOnly = true;
            this.txtPodstawaWymiaruOgolem.Size = new System.Drawing.Size(166, 20);
            this.txtPodstawaWymiaruOgolem.TabIndex = 1;
            this.txtPodstawaWymiaruOgolem.TabStop = false;
            this.txtPodstawaWymiaruOgolem.Tag = null;
            this.txtPodstawaWymiaruOgolem.TextDetached = false;
            // 
            // chkZalicz
            // 
            this.chkZalicz.AutoSize = true;
            this.chkZalicz.Location = new System.Drawing.Point(246, 106);
            this.chkZalicz.Name = "chkZalicz";
            this.chkZalicz.Size = new System.Drawing.Size(92, 17);
            this.chkZalicz.TabIndex = 6;
            this.chkZalicz.Text = "Zalicz miesiąc";
            this.chkZalicz.UseVisualStyleBackColor = true;
            // 
            // txtInneWyplatyBrutto
            // 
            this.txtInneWyplatyBrutto._AktualizujWartosc = false;
            this.txtInneWyplatyBrutto._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtInneWyplatyBrutto._NazwaPola = "Inne wypłaty poza podst. chorobowego brutto";
            this.txtInneWyplatyBrutto._PoleWymagane = true;
            this.txtInneWyplatyBrutto._PowiekszajPierwszaLitere = false;
            this.txtInneWyplatyBrutto.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtInneWyplatyBrutto.CustomFormat = "#######0.00";
            this.txtInneWyplatyBrutto.DataType = typeof(decimal);
            this.txtInneWyplatyBrutto.EditMask = null;
            this.txtInneWyplatyBrutto.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtInneWyplatyBrutto.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtInneWyplatyBrutto.ErrorInfo.ShowErrorMessage = false;
            this.txtInneWyplatyBrutto.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtInneWyplatyBrutto.Location = new System.Drawing.Point(246, 374);
            this.txtInneWyplatyBrutto.Name = "txtInneWyplatyBrutto";
            this.txtInneWyplatyBrutto.NullText = null;
            this.txtInneWyplatyBrutto.Size = new System.Drawing.Size(166, 20);
            this.txtInneWyplatyBrutto.TabIndex = 25;
            this.txtInneWyplatyBrutto.Tag = null;
            this.txtInneWyplatyBrutto.TextDetached = false;
            // 
            // txtWynagrodzenieRoczNetto
            // 
            this.txtWynagrodzenieRoczNetto._AktualizujWartosc = false;
            this.txtWynagrodzenieRoczNetto._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtWynagrodzenieRoczNetto._NazwaPola = "Wynagrodzenie roczne / 12 netto";
            this.txtWynagrodzenieRoczNetto._PoleWymagane = true;
            this.txtWynagrodzenieRoczNetto._PowiekszajPierwszaLitere = false;
            this.txtWynagrodzenieRoczNetto.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtWynagrodzenieRoczNetto.CustomFormat = "#######0.00";
            this.txtWynagrodzenieRoczNetto.DataType = typeof(decimal);
            this.txtWynagrodzenieRoczNetto.EditMask = null;
            this.txtWynagrodzenieRoczNetto.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtWynagrodzenieRoczNetto.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtWynagrodzenieRoczNetto.ErrorInfo.ShowErrorMessage = false;
            this.txtWynagrodzenieRoczNetto.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtWynagrodzenieRoczNetto.Location = new System.Drawing.Point(246, 312);
            this.txtWynagrodzenieRoczNetto.Name = "txtWynagrodzenieRoczNetto";
            this.txtWynagrodzenieRoczNetto.NullText = null;
            this.txtWynagrodzenieRoczNetto.Size = new System.Drawing.Size(166, 20);
            this.txtWynagrodzenieRoczNetto.TabIndex = 22;
            this.txtWynagrodzenieRoczNetto.Tag = null;
            this.txtWynagrodzenieRoczNetto.TextDetached = false;
            this.txtWynagrodzenieRoczNetto.ValueChanged += new System.EventHandler(this.txtWynagrodzenieRoczNetto_ValueChanged);
            // 
            // txtWynagrodzenieKwartNetto
            // 
            this.txtWynagrodzenieKwartNetto._AktualizujWartosc = false;
            this.txtWynagrodzenieKwartNetto._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtWynagrodzenieKwartNetto._NazwaPola = "Wynagrodzenie kwart / 12 netto";
            this.txtWynagrodzenieKwartNetto._PoleWymagane = true;
            this.txtWynagrodzenieKwartNetto._PowiekszajPierwszaLitere = false;
            this.txtWynagrodzenieKwartNetto.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtWynagrodzenieKwartNetto.CustomFormat = "#######0.00";
            this.txtWynagrodzenieKwartNetto.DataType = typeof(decimal);
            this.txtWynagrodzenieKwartNetto.EditMask = null;
            this.txtWynagrodzenieKwartNetto.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtWynagrodzenieKwartNetto.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtWynagrodzenieKwartNetto.ErrorInfo.ShowErrorMessage = false;
            this.txtWynagrodzenieKwartNetto.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtWynagrodzenieKwartNetto.Location = new System.Drawing.Point(246, 286);
            this.txtWynagrodzenieKwartNetto.Name = "txtWynagrodzenieKwartNetto";
            this.txtWynagrodzenieKwartNetto.NullText = null;
            this.txtWynagrodzenieKwartNetto.Size = new System.Drawing.Size(166, 20);
            this.txtWynagrodzenieKwartNetto.TabIndex = 20;
            this.txtWynagrodzenieKwartNetto.Tag = null;
            this.txtWynagrodzenieKwartNetto.TextDetached = false;
            this.txtWynagrodzenieKwartNetto.ValueChanged += new System.EventHandler(this.txtWynagrodzenieKwartNetto_ValueChanged);
            // 
            // txtWynagrodzenieMcNetto
            // 
            this.txtWynagrodzenieMcNetto._AktualizujWartosc = false;
            this.txtWynagrodzenieMcNetto._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtWynagrodzenieMcNetto._NazwaPola = "Wynagrodzenie m-c netto";
            this.txtWynagrodzenieMcNetto._PoleWymagane = true;
            this.txtWynagrodzenieMcNetto._PowiekszajPierwszaLitere = false;
            this.txtWynagrodzenieMcNetto.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtWynagrodzenieMcNetto.CustomFormat = "#######0.00";
            this.txtWynagrodzenieMcNetto.DataType = typeof(decimal);
            this.txtWynagrodzenieMcNetto.EditMask = null;
            this.txtWynagrodzenieMcNetto.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtWynagrodzenieMcNetto.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtWynagrodzenieMcNetto.ErrorInfo.ShowErrorMessage = false;
            this.txtWynagrodzenieMcNetto.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtWynagrodzenieMcNetto.Location = new System.Drawing.Point(246, 260);
            this.txtWynagrodzenieMcNetto.Name = "txtWynagrodzenieMcNetto";
            this.txtWynagrodzenieMcNetto.NullText = null;
            this.txtWynagrodzenieMcNetto.ReadOnly = true;
            this.txtWynagrodzenieMcNetto.Size = new System.Drawing.Size(166, 20);
            this.txtWynagrodzenieMcNetto.TabIndex = 18;
            this.txtWynagrodzenieMcNetto.TabStop = false;
            this.txtWynagrodzenieMcNetto.Tag = null;
            this.txtWynagrodzenieMcNetto.TextDetached = false;
            this.txtWynagrodzenieMcNetto.ValueChanged += new System.EventHandler(this.txtWynagrodzenieMcNetto_ValueChanged);
            // 
            // txtSkladkiZUSOdWynagrodzenMC
            // 
            this.txtSkladkiZUSOdWynagrodzenMC._AktualizujWartosc = false;
            this.txtSkladkiZUSOdWynagrodzenMC._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtSkladkiZUSOdWynagrodzenMC._NazwaPola = "Składki ZUS od wynagrodzeń m-c";
            this.txtSkladkiZUSOdWynagrodzenMC._PoleWymagane = true;
            this.txtSkladkiZUSOdWynagrodzenMC._PowiekszajPierwszaLitere = false;
            this.txtSkladkiZUSOdWynagrodzenMC.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSkladkiZUSOdWynagrodzenMC.CustomFormat = "#######0.00";
            this.txtSkladkiZUSOdWynagrodzenMC.DataType = typeof(decimal);
            this.txtSkladkiZUSOdWynagrodzenMC.EditMask = null;
            this.txtSkladkiZUSOdWynagrodzenMC.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtSkladkiZUSOdWynagrodzenMC.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtSkladkiZUSOdWynagrodzenMC.ErrorInfo.ShowErrorMessage = false;
            this.txtSkladkiZUSOdWynagrodzenMC.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtSkladkiZUSOdWynagrodzenMC.Location = new System.Drawing.Point(246, 234);
            this.txtSkladkiZUSOdWynagrodzenMC.Name = "txtSkladkiZUSOdWynagrodzenMC";
            this.txtSkladkiZUSOdWynagrodzenMC.NullText = null;
            this.txtSkladkiZUSOdWynagrodzenMC.Size = new System.Drawing.Size(166, 20);
            this.txtSkladkiZUSOdWynagrodzenMC.TabIndex = 16;
            this.txtSkladkiZUSOdWynagrodzenMC.Tag = null;
            this.txtSkladkiZUSOdWynagrodzenMC.TextDetached = false;
            this.txtSkladkiZUSOdWynagrodzenMC.ValueChanged += new System.EventHandler(this.txtSkladkiZUSOdWynagrodzenMC_ValueChanged);
            // 
            // txtSredniProcZUS
            // 
            this.txtSredniProcZUS._AktualizujWartosc = false;
            this.txtSredniProcZUS._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtSredniProcZUS._NazwaPola = "Średni % składek ZUS";
            this.txtSredniProcZUS._PoleWymagane = true;
            this.txtSredniProcZUS._PowiekszajPierwszaLitere = false;
            this.txtSredniProcZUS.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSredniProcZUS.CustomFormat = "######0.000";
            this.txtSredniProcZUS.DataType = typeof(decimal);
            this.txtSredniProcZUS.EditMask = null;
            this.txtSredniProcZUS.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtSredniProcZUS.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtSredniProcZUS.ErrorInfo.ShowErrorMessage = false;
            this.txtSredniProcZUS.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtSredniProcZUS.Location = new System.Drawing.Point(246, 208);
            this.txtSredniProcZUS.Name = "txtSredniProcZUS";
            this.txtSredniProcZUS.NullText = null;
            this.txtSredniProcZUS.Size = new System.Drawing.Size(166, 20);
            this.txtSredniProcZUS.TabIndex = 14;
            this.txtSredniProcZUS.Tag = null;
            this.txtSredniProcZUS.TextDetached = false;
            this.txtSredniProcZUS.ValueChanged += new System.EventHandler(this.txtSredniProcZUS_ValueChanged);
            // 
            // txtWynagrodzeniePoUzup
            // 
            this.txtWynagrodzeniePoUzup._AktualizujWartosc = false;
            this.txtWynagrodzeniePoUzup._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtWynagrodzeniePoUzup._NazwaPola = "Wynagrodzenie po uzupełnieniu";
            this.txtWynagrodzeniePoUzup._PoleWymagane = true;
            this.txtWynagrodzeniePoUzup._PowiekszajPierwszaLitere = false;
            this.txtWynagrodzeniePoUzup.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtWynagrodzeniePoUzup.CustomFormat = "#######0.00";
            this.txtWynagrodzeniePoUzup.DataType = typeof(decimal);
            this.txtWynagrodzeniePoUzup.EditMask = null;
            this.txtWynagrodzeniePoUzup.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtWynagrodzeniePoUzup.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtWynagrodzeniePoUzup.ErrorInfo.ShowErrorMessage = false;
            this.txtWynagrodzeniePoUzup.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtWynagrodzeniePoUzup.Location = new System.Drawing.Point(246, 182);
            this.txtWynagrodzeniePoUzup.Name = "txtWynagrodzeniePoUzup";
            this.txtWynagrodzeniePoUzup.NullText = null;
            this.txtWynagrodzeniePoUzup.ReadOnly = true;
            this.txtWynagrodzeniePoUzup.Size = new System.Drawing.Size(166, 20);
            this.txtWynagrodzeniePoUzup.TabIndex = 12;
            this.txtWynagrodzeniePoUzup.TabStop = false;
            this.txtWynagrodzeniePoUzup.Tag = null;
            this.txtWynagrodzeniePoUzup.TextDetached = false;
            this.txtWynagrodzeniePoUzup.ValueChanged += new System.EventHandler(this.txtWynagrodzeniePoUzup_ValueChanged);
            // 
            // txtSkladnikiDoUzup
            // 
            this.txtSkladnikiDoUzup._AktualizujWartosc = false;
            this.txtSkladnikiDoUzup._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtSkladnikiDoUzup._NazwaPola = "Składniki do uzupełnienia";
            this.txtSkladnikiDoUzup._PoleWymagane = true;
            this.txtSkladnikiDoUzup._PowiekszajPierwszaLitere = false;
            this.txtSkladnikiDoUzup.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSkladnikiDoUzup.CustomFormat = "#######0.00";
            this.txtSkladnikiDoUzup.DataType = typeof(decimal);
            this.txtSkladnikiDoUzup.EditMask = null;
            this.txtSkladnikiDoUzup.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtSkladnikiDoUzup.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtSkladnikiDoUzup.ErrorInfo.ShowErrorMessage = false;
            this.txtSkladnikiDoUzup.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtSkladnikiDoUzup.Location = new System.Drawing.Point(246, 156);
            this.txtSkladnikiDoUzup.Name = "txtSkladnikiDoUzup";
            this.txtSkladnikiDoUzup.NullText = null;
            this.txtSkladnikiDoUzup.Size = new System.Drawing.Size(166, 20);
            this.txtSkladnikiDoUzup.TabIndex = 10;
            this.txtSkladnikiDoUzup.Tag = null;
            this.txtSkladnikiDoUzup.TextDetached = false;
            this.txtSkladnikiDoUzup.ValueChanged += new System.EventHandler(this.txtSkladnikiDoUzup_ValueChanged);
            // 
            // txtWynagrodzenieMcBrutto
            // 
            this.txtWynagrodzenieMcBrutto._AktualizujWartosc = false;
            this.txtWynagrodzenieMcBrutto._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtWynagrodzenieMcBrutto._NazwaPola = "Wynagrodzenie m-c brutto";
            this.txtWynagrodzenieMcBrutto._PoleWymagane = true;
            this.txtWynagrodzenieMcBrutto._PowiekszajPierwszaLitere = false;
            this.txtWynagrodzenieMcBrutto.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtWynagrodzenieMcBrutto.CustomFormat = "#######0.00";
            this.txtWynagrodzenieMcBrutto.DataType = typeof(decimal);
            this.txtWynagrodzenieMcBrutto.EditMask = null;
            this.txtWynagrodzenieMcBrutto.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtWynagrodzenieMcBrutto.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtWynagrodzenieMcBrutto.ErrorInfo.ShowErrorMessage = false;
            this.txtWynagrodzenieMcBrutto.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtWynagrodzenieMcBrutto.Location = new System.Drawing.Point(246, 130);
            this.txtWynagrodzenieMcBrutto.Name = "txtWynagrodzenieMcBrutto";
            this.txtWynagrodzenieMcBrutto.NullText = null;
            this.txtWynagrodzenieMcBrutto.Size = new System.Drawing.Size(166, 20);
            this.txtWynagrodzenieMcBrutto.TabIndex = 8;
            this.txtWynagrodzenieMcBrutto.Tag = null;
            this.txtWynagrodzenieMcBrutto.TextDetached = false;
            this.txtWynagrodzenieMcBrutto.ValueChanged += new System.EventHandler(this.txtWynagrodzenieMcBrutto_ValueChanged);
            // 
            // numDniAbsencji
            // 
            this.numDniAbsencji.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.numDniAbsencji.Location = new System.Drawing.Point(246, 80);
            this.numDniAbsencji.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.numDniAbsencji.Name = "numDniAbsencji";
            this.numDniAbsencji.Size = new System.Drawing.Size(166, 20);
            this.numDniAbsencji.TabIndex = 5;
            this.numDniAbsencji.ValueChanged += new System.EventHandler(this.numDniAbsencji_ValueChanged);
            // 
            // numDniNominalne
            // 
            this.numDniNominalne.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.numDniNominalne.Location = new System.Drawing.Point(246, 54);
            this.numDniNominalne.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.numDniNominalne.Name = "numDniNominalne";
            this.numDniNominalne.Size = new System.Drawing.Size(166, 20);
            this.numDniNominalne.TabIndex = 3;
            this.numDniNominalne.ValueChanged += new System.EventHandler(this.numDniNominalne_ValueChanged);
            // 
            // ideRokMiesiac
            // 
            this.ideRokMiesiac._NazwaPola = "Rok / miesiąc";
            this.ideRokMiesiac._WalidacjaDatWZakresieKalendarza = true;
            this.ideRokMiesiac._Wymagane = true;
            this.ideRokMiesiac.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ideRokMiesiac.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage")));
            this.ideRokMiesiac.ButtonImages.ModalImage = ((System.Drawing.Image)(resources.GetObject("resource.ModalImage")));
            this.ideRokMiesiac.Calendar.UIStrings.Content = new string[] {
            "&Clear:&Wyczyść",
            "&Today:&Dziś"};
            this.ideRokMiesiac.CustomFormat = "yyyy\\/MM";
            this.ideRokMiesiac.EmptyAsNull = true;
            this.ideRokMiesiac.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.ideRokMiesiac.Location = new System.Drawing.Point(246, 28);
            this.ideRokMiesiac.Name = "ideRokMiesiac";
            this.ideRokMiesiac.Size = new System.Drawing.Size(166, 20);
            this.ideRokMiesiac.TabIndex = 1;
            this.ideRokMiesiac.Tag = null;
            this.ideRokMiesiac._CustomValidation += new Infra.Formy.ValidateControl(this.ideRokMiesiac__CustomValidation);
            this.ideRokMiesiac.ValueChanged += new System.EventHandler(this.ideRokMiesiac_ValueChanged);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(16, 377);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(227, 13);
            this.label18.TabIndex = 24;
            this.label18.Text = "Inne wypłaty poza podst. chorobowego brutto:";
            // 
            // btnPodstawyAnuluj
            // 
            this.btnPodstawyAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPodstawyAnuluj.Image = global::Infra.KP.Properties.Resources.button_Anuluj;
            this.btnPodstawyAnuluj.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnPodstawyAnuluj.Location = new System.Drawing.Point(337, 413);
            this.btnPodstawyAnuluj.Name = "btnPodstawyAnuluj";
            this.btnPodstawyAnuluj.Size = new System.Drawing.Size(75, 23);
            this.btnPodstawyAnuluj.TabIndex = 27;
            this.btnPodstawyAnuluj.Text = "&Anuluj";
            this.btnPodstawyAnuluj.UseVisualStyleBackColor = true;
            this.btnPodstawyAnuluj.Visible = false;
            this.btnPodstawyAnuluj.Click += new System.EventHandler(this.btnPodstawyAnuluj_Click);
            // 
            // btnPodstawyOK
            // 
            this.btnPodstawyOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPodstawyOK.Image = global::Infra.KP.Properties.Resources.button_OK;
            this.btnPodstawyOK.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnPodstawyOK.Location = new System.Drawing.Point(256, 413);
            this.btnPodstawyOK.Name = "btnPodstawyOK";
            this.btnPodstawyOK.Size = new System.Drawing.Size(75, 23);
            this.btnPodstawyOK.TabIndex = 26;
            this.btnPodstawyOK.Text = "&OK";
            this.btnPodstawyOK.UseVisualStyleBackColor = true;
            this.btnPodstawyOK.Visible = false;
            this.btnPodstawyOK.Click += new System.EventHandler(this.btnPodstawyOK_Click);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(16, 315);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(169, 13);
            this.label16.TabIndex = 21;
            this.label16.Text = "Wynagrodzenie roczne / 12 netto:";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(16, 289);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(163, 13);
            this.label15.TabIndex = 19;
            this.label15.Text = "Wynagrodzenie kwart / 12 netto:";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(16, 263);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(131, 13);
            this.label14.TabIndex = 17;
            this.label14.Text = "Wynagrodzenie m-c netto:";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(16, 237);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(173, 13);
            this.label13.TabIndex = 15;
            this.label13.Text = "Składki ZUS od wynagrodzeń m-c:";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(16, 211);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(118, 13);
            this.label12.TabIndex = 13;
            this.label12.Text = "Średni % składek ZUS:";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(16, 185);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(163, 13);
            this.label11.TabIndex = 11;
            this.label11.Text = "Wynagrodzenie po uzupełnieniu:";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(16, 159);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(134, 13);
            this.label10.TabIndex = 9;
            this.label10.Text = "Składniki do uzupełnienia:";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(16, 133);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(134, 13);
            this.label9.TabIndex = 7;
            this.label9.Text = "Wynagrodzenie m-c brutto:";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(16, 82);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(68, 13);
            this.label8.TabIndex = 4;
            this.label8.Text = "Dni absencji:";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(16, 56);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(77, 13);
            this.label7.TabIndex = 2;
            this.label7.Text = "Dni nominalne:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(16, 27);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(76, 13);
            this.label6.TabIndex = 0;
            this.label6.Text = "Rok / miesiąc:";
            // 
            // lblZmianaEtatu
            // 
            this.lblZmianaEtatu.AutoSize = true;
            this.lblZmianaEtatu.ForeColor = System.Drawing.Color.Red;
            this.lblZmianaEtatu.Location = new System.Drawing.Point(154, 31);
            this.lblZmianaEtatu.Name = "lblZmianaEtatu";
            this.lblZmianaEtatu.Size = new System.Drawing.Size(87, 13);
            this.lblZmianaEtatu.TabIndex = 29;
            this.lblZmianaEtatu.Text = "ZMIANA ETATU";
            this.lblZmianaEtatu.Visible = false;
            // 
            // FrmPlaZasilkiPodstawy
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(981, 530);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmPlaZasilkiPodstawy";
            this.Text = "Podstawy zasiłków chorobowych";
            this.Load += new System.EventHandler(this.FrmPlaZasilkiPodstawy_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.tcZakladkiPodstawy.ResumeLayout(false);
            this.tabPodstawyMc.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgMiesiac)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsMc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).EndInit();
            this.panel6.ResumeLayout(false);
            this.tabPodstawyKwartalne.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgKwartalne)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsKwart)).EndInit();
            this.tabPodstawyRoczne.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgRoczne)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsRok)).EndInit();
            this.panel8.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.grpDanePodstawy.ResumeLayout(false);
            this.grpDanePodstawy.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPodstawaWymiaruOgolem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInneWyplatyBrutto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWynagrodzenieRoczNetto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWynagrodzenieKwartNetto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWynagrodzenieMcNetto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSkladkiZUSOdWynagrodzenMC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSredniProcZUS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWynagrodzeniePoUzup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSkladnikiDoUzup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWynagrodzenieMcBrutto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDniAbsencji)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDniNominalne)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ideRokMiesiac)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtKodZasilku;
        private System.Windows.Forms.TextBox txtOkresZasilku;
        private System.Windows.Forms.TextBox txtKwotaZasilku;
        private System.Windows.Forms.TextBox txtDataCiaglosciPodstawyZas;
        private System.Windows.Forms.TextBox txtIloscMcy;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.TabControl tcZakladkiPodstawy;
        private System.Windows.Forms.TabPage tabPodstawyMc;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Button btnUsun;
        private System.Windows.Forms.Button btnZmien;
        private System.Windows.Forms.Button btnDopisz;
        private System.Windows.Forms.TabPage tabPodstawyKwartalne;
        private System.Windows.Forms.TabPage tabPodstawyRoczne;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.GroupBox grpDanePodstawy;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button btnPodstawyAnuluj;
        private System.Windows.Forms.Button btnPodstawyOK;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label lblPodstWymiaruOgolemOpis;
        private System.Windows.Forms.NumericUpDown numDniAbsencji;
        private System.Windows.Forms.NumericUpDown numDniNominalne;
        private Infra.Formy.InfraDateEdit ideRokMiesiac;
        private Infra.Formy.InfraTextBox txtWynagrodzenieMcBrutto;
        private Infra.Formy.InfraTextBox txtSkladnikiDoUzup;
        private Infra.Formy.InfraTextBox txtSredniProcZUS;
        private Infra.Formy.InfraTextBox txtWynagrodzeniePoUzup;
        private Infra.Formy.InfraTextBox txtWynagrodzenieRoczNetto;
        private Infra.Formy.InfraTextBox txtWynagrodzenieKwartNetto;
        private Infra.Formy.InfraTextBox txtWynagrodzenieMcNetto;
        private Infra.Formy.InfraTextBox txtSkladkiZUSOdWynagrodzenMC;
        private Infra.Formy.InfraTextBox txtInneWyplatyBrutto;
        private Infra.Formy.InfraTextBox txtPodstawaWymiaruOgolem;
        private System.Windows.Forms.CheckBox chkZalicz;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Button btnPrzeliczZasilek;
        private System.Windows.Forms.Button btnPrzeliczPodstawy;
        private DSPlaZasilki ds;
        private System.Windows.Forms.BindingSource bdsMc;
        private System.Windows.Forms.BindingSource bdsKwart;
        private System.Windows.Forms.BindingSource bdsRok;
        private Infra.Formy.InfraFormExtender infraFormExtender1;
        private System.Windows.Forms.Panel panel4;
        private Infra.Formy.InfraFlexGrid dgMiesiac;
        private Infra.Formy.InfraFlexGrid dgKwartalne;
        private Infra.Formy.InfraFlexGrid dgRoczne;
        private System.Windows.Forms.Button btnDrukuj;
        private System.Windows.Forms.Label lblZmianaEtatu;
    }
}
