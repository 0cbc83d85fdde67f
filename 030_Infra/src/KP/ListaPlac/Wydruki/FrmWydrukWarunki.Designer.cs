namespace Infra.KP.ListaPlac.Wydruki
{
	partial class FrmWydrukWarunki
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmWydrukWarunki));
			this.panel1 = new System.Windows.Forms.Panel();
			this.tblParametry = new System.Windows.Forms.TableLayoutPanel();
			this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
			this.rbKryteriumPodstawoweTak = new System.Windows.Forms.RadioButton();
			this.rbKryteriumPodstawoweNie = new System.Windows.Forms.RadioButton();
			this.cmbWatulaWydruku = new System.Windows.Forms.ComboBox();
			this.bdsWaluty = new System.Windows.Forms.BindingSource(this.components);
			this.cmbModelStrukturyOrg = new Infra.Formy.InfraCombo();
			this.bdsModele = new System.Windows.Forms.BindingSource(this.components);
			this.dsModele = new Infra.GarmeTor.DSXSOUserMod();
			this.label6 = new System.Windows.Forms.Label();
			this.chkPodsumowanieOdNowejStrony = new System.Windows.Forms.CheckBox();
			this.label1 = new System.Windows.Forms.Label();
			this.chkDrukujSumyKryteriumDodatkowe = new System.Windows.Forms.CheckBox();
			this.label4 = new System.Windows.Forms.Label();
			this.cmbNumerSegmentu = new System.Windows.Forms.ComboBox();
			this.bdsSegmenty = new System.Windows.Forms.BindingSource(this.components);
			this.dsWarunki = new DSWarunkiWydrukuListyPlac();
			this.label2 = new System.Windows.Forms.Label();
			this.cmbDodatkoweKryterium = new System.Windows.Forms.ComboBox();
			this.label3 = new System.Windows.Forms.Label();
			this.chkPokwitowanieZKwota = new System.Windows.Forms.CheckBox();
			this.lblDataWyplaty = new System.Windows.Forms.Label();
			this.cmbDataWyplaty = new Infra.Formy.InfraCombo();
			this.grpListySkumulowane = new System.Windows.Forms.GroupBox();
			this.infraFlexGrid1 = new Infra.Formy.InfraFlexGrid();
			this.bdsListyPlacSkum = new System.Windows.Forms.BindingSource(this.components);
			this.lblRokMiesiacObrachOpis = new System.Windows.Forms.Label();
			this.lblOkresSumowaniaOpis = new System.Windows.Forms.Label();
			this.cmbOkresSumowaniaRodzaj = new System.Windows.Forms.ComboBox();
			this.chkTylkoPodsumowanie = new System.Windows.Forms.CheckBox();
			this.ucRokMcObrach = new Infra.KP.Kadry.KPEKP_RENREDOR.Widok.UCRokMiesiacKal();
			this.chkPasekOdNowejStrony = new System.Windows.Forms.CheckBox();
			this.lblSposobWyplaty = new System.Windows.Forms.Label();
			this.cmbSposobWyplaty = new System.Windows.Forms.ComboBox();
			this.chkAdresDoKopert = new System.Windows.Forms.CheckBox();
			this.chkTylkoGotowka = new System.Windows.Forms.CheckBox();
			this.panel2 = new System.Windows.Forms.Panel();
			this.btnAnuluj = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.infraFormExtender1 = new Infra.Formy.InfraFormExtender(this.components);
			this.panel1.SuspendLayout();
			this.tblParametry.SuspendLayout();
			this.tableLayoutPanel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.bdsWaluty)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bdsModele)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dsModele)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bdsSegmenty)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dsWarunki)).BeginInit();
			this.grpListySkumulowane.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.infraFlexGrid1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bdsListyPlacSkum)).BeginInit();
			this.panel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.tblParametry);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Padding = new System.Windows.Forms.Padding(8);
			this.panel1.Size = new System.Drawing.Size(771, 419);
			this.panel1.TabIndex = 0;
			// 
			// tblParametry
			// 
			this.tblParametry.AutoSize = true;
			this.tblParametry.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tblParametry.ColumnCount = 3;
			this.tblParametry.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tblParametry.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tblParametry.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tblParametry.Controls.Add(this.tableLayoutPanel2, 1, 3);
			this.tblParametry.Controls.Add(this.cmbWatulaWydruku, 1, 13);
			this.tblParametry.Controls.Add(this.cmbModelStrukturyOrg, 1, 5);
			this.tblParametry.Controls.Add(this.label6, 0, 13);
			this.tblParametry.Controls.Add(this.chkPodsumowanieOdNowejStrony, 1, 9);
			this.tblParametry.Controls.Add(this.label1, 0, 3);
			this.tblParametry.Controls.Add(this.chkDrukujSumyKryteriumDodatkowe, 1, 7);
			this.tblParametry.Controls.Add(this.label4, 0, 5);
			this.tblParametry.Controls.Add(this.cmbNumerSegmentu, 1, 6);
			this.tblParametry.Controls.Add(this.label2, 0, 4);
			this.tblParametry.Controls.Add(this.cmbDodatkoweKryterium, 1, 4);
			this.tblParametry.Controls.Add(this.label3, 0, 6);
			this.tblParametry.Controls.Add(this.chkPokwitowanieZKwota, 1, 12);
			this.tblParametry.Controls.Add(this.lblDataWyplaty, 0, 2);
			this.tblParametry.Controls.Add(this.cmbDataWyplaty, 1, 2);
			this.tblParametry.Controls.Add(this.grpListySkumulowane, 2, 0);
			this.tblParametry.Controls.Add(this.lblRokMiesiacObrachOpis, 0, 0);
			this.tblParametry.Controls.Add(this.lblOkresSumowaniaOpis, 0, 1);
			this.tblParametry.Controls.Add(this.cmbOkresSumowaniaRodzaj, 1, 1);
			this.tblParametry.Controls.Add(this.chkTylkoPodsumowanie, 1, 8);
			this.tblParametry.Controls.Add(this.ucRokMcObrach, 1, 0);
			this.tblParametry.Controls.Add(this.chkPasekOdNowejStrony, 1, 10);
			this.tblParametry.Controls.Add(this.lblSposobWyplaty, 0, 14);
			this.tblParametry.Controls.Add(this.cmbSposobWyplaty, 1, 14);
			this.tblParametry.Controls.Add(this.chkAdresDoKopert, 1, 11);
			this.tblParametry.Controls.Add(this.chkTylkoGotowka, 1, 15);
			this.tblParametry.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tblParametry.Location = new System.Drawing.Point(8, 8);
			this.tblParametry.Name = "tblParametry";
			this.tblParametry.RowCount = 16;
			this.tblParametry.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tblParametry.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tblParametry.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tblParametry.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tblParametry.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tblParametry.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tblParametry.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tblParametry.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tblParametry.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tblParametry.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tblParametry.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tblParametry.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tblParametry.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tblParametry.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tblParametry.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tblParametry.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tblParametry.Size = new System.Drawing.Size(755, 403);
			this.tblParametry.TabIndex = 0;
			// 
			// tableLayoutPanel2
			// 
			this.tableLayoutPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.tableLayoutPanel2.AutoSize = true;
			this.tableLayoutPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tableLayoutPanel2.ColumnCount = 2;
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel2.Controls.Add(this.rbKryteriumPodstawoweTak, 0, 0);
			this.tableLayoutPanel2.Controls.Add(this.rbKryteriumPodstawoweNie, 1, 0);
			this.tableLayoutPanel2.Location = new System.Drawing.Point(199, 81);
			this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
			this.tableLayoutPanel2.Name = "tableLayoutPanel2";
			this.tableLayoutPanel2.RowCount = 1;
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel2.Size = new System.Drawing.Size(278, 23);
			this.tableLayoutPanel2.TabIndex = 7;
			// 
			// rbKryteriumPodstawoweTak
			// 
			this.rbKryteriumPodstawoweTak.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.rbKryteriumPodstawoweTak.AutoSize = true;
			this.rbKryteriumPodstawoweTak.Checked = true;
			this.rbKryteriumPodstawoweTak.Location = new System.Drawing.Point(3, 3);
			this.rbKryteriumPodstawoweTak.Name = "rbKryteriumPodstawoweTak";
			this.rbKryteriumPodstawoweTak.Size = new System.Drawing.Size(44, 17);
			this.rbKryteriumPodstawoweTak.TabIndex = 0;
			this.rbKryteriumPodstawoweTak.TabStop = true;
			this.rbKryteriumPodstawoweTak.Text = "Tak";
			this.rbKryteriumPodstawoweTak.UseVisualStyleBackColor = true;
			// 
			// rbKryteriumPodstawoweNie
			// 
			this.rbKryteriumPodstawoweNie.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.rbKryteriumPodstawoweNie.AutoSize = true;
			this.rbKryteriumPodstawoweNie.Location = new System.Drawing.Point(53, 3);
			this.rbKryteriumPodstawoweNie.Name = "rbKryteriumPodstawoweNie";
			this.rbKryteriumPodstawoweNie.Size = new System.Drawing.Size(41, 17);
			this.rbKryteriumPodstawoweNie.TabIndex = 1;
			this.rbKryteriumPodstawoweNie.TabStop = true;
			this.rbKryteriumPodstawoweNie.Text = "Nie";
			this.rbKryteriumPodstawoweNie.UseVisualStyleBackColor = true;
			// 
			// cmbWatulaWydruku
			// 
			this.cmbWatulaWydruku.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.cmbWatulaWydruku.DataSource = this.bdsWaluty;
			this.cmbWatulaWydruku.DisplayMember = "Opis";
			this.cmbWatulaWydruku.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbWatulaWydruku.FormattingEnabled = true;
			this.cmbWatulaWydruku.Location = new System.Drawing.Point(202, 326);
			this.cmbWatulaWydruku.Margin = new System.Windows.Forms.Padding(3, 3, 25, 3);
			this.cmbWatulaWydruku.Name = "cmbWatulaWydruku";
			this.cmbWatulaWydruku.Size = new System.Drawing.Size(250, 21);
			this.cmbWatulaWydruku.TabIndex = 21;
			this.cmbWatulaWydruku.ValueMember = "Kod";
			this.cmbWatulaWydruku.SelectedIndexChanged += new System.EventHandler(this.cmbWatulaWydruku_SelectedIndexChanged);
			// 
			// bdsWaluty
			// 
			this.bdsWaluty.DataSource = typeof(Infra.Typy.KodOpis);
			// 
			// cmbModelStrukturyOrg
			// 
			this.cmbModelStrukturyOrg._NazwaPola = "Model struktury organizacyjnej";
			this.cmbModelStrukturyOrg._PierwszaWartosc = -1;
			this.cmbModelStrukturyOrg._Wymagane = false;
			this.cmbModelStrukturyOrg.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.cmbModelStrukturyOrg.BtnSzukajVisible = true;
			this.cmbModelStrukturyOrg.DataSource = this.bdsModele;
			this.cmbModelStrukturyOrg.DisplayMember = "NzDefSO";
			this.cmbModelStrukturyOrg.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbModelStrukturyOrg.FormattingEnabled = true;
			this.cmbModelStrukturyOrg.Location = new System.Drawing.Point(202, 134);
			this.cmbModelStrukturyOrg.Margin = new System.Windows.Forms.Padding(3, 3, 25, 3);
			this.cmbModelStrukturyOrg.Name = "cmbModelStrukturyOrg";
			this.cmbModelStrukturyOrg.NullText = null;
			this.cmbModelStrukturyOrg.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
			this.cmbModelStrukturyOrg.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
			this.cmbModelStrukturyOrg.Size = new System.Drawing.Size(250, 21);
			this.cmbModelStrukturyOrg.TabIndex = 11;
			this.cmbModelStrukturyOrg.ValueMember = "NrDef";
			this.cmbModelStrukturyOrg.BtnSzukajClick += new System.EventHandler(this.cmbModelStrukturyOrg_BtnSzukajClick);
			// 
			// bdsModele
			// 
			this.bdsModele.DataMember = "XSOUser";
			this.bdsModele.DataSource = this.dsModele;
			this.bdsModele.CurrentChanged += new System.EventHandler(this.bdsModele_CurrentChanged);
			// 
			// dsModele
			// 
			this.dsModele.DataSetName = "DSXSOUserMod";
			this.dsModele.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// label6
			// 
			this.label6.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(3, 330);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(87, 13);
			this.label6.TabIndex = 20;
			this.label6.Text = "Waluta wydruku:";
			// 
			// chkPodsumowanieOdNowejStrony
			// 
			this.chkPodsumowanieOdNowejStrony.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.chkPodsumowanieOdNowejStrony.AutoSize = true;
			this.chkPodsumowanieOdNowejStrony.Location = new System.Drawing.Point(202, 234);
			this.chkPodsumowanieOdNowejStrony.Name = "chkPodsumowanieOdNowejStrony";
			this.chkPodsumowanieOdNowejStrony.Size = new System.Drawing.Size(175, 17);
			this.chkPodsumowanieOdNowejStrony.TabIndex = 16;
			this.chkPodsumowanieOdNowejStrony.Text = "Podsumowanie od nowej strony";
			this.chkPodsumowanieOdNowejStrony.UseVisualStyleBackColor = true;
			// 
			// label1
			// 
			this.label1.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(3, 86);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(193, 13);
			this.label1.TabIndex = 6;
			this.label1.Text = "Podział główny listy wg miejsc wypłaty:";
			// 
			// chkDrukujSumyKryteriumDodatkowe
			// 
			this.chkDrukujSumyKryteriumDodatkowe.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.chkDrukujSumyKryteriumDodatkowe.AutoSize = true;
			this.chkDrukujSumyKryteriumDodatkowe.Location = new System.Drawing.Point(202, 188);
			this.chkDrukujSumyKryteriumDodatkowe.Name = "chkDrukujSumyKryteriumDodatkowe";
			this.chkDrukujSumyKryteriumDodatkowe.Size = new System.Drawing.Size(197, 17);
			this.chkDrukujSumyKryteriumDodatkowe.TabIndex = 14;
			this.chkDrukujSumyKryteriumDodatkowe.Text = "Drukuj sumy kryterium dodatkowego";
			this.chkDrukujSumyKryteriumDodatkowe.UseVisualStyleBackColor = true;
			// 
			// label4
			// 
			this.label4.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(3, 138);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(152, 13);
			this.label4.TabIndex = 10;
			this.label4.Text = "Model struktury organizacyjnej:";
			// 
			// cmbNumerSegmentu
			// 
			this.cmbNumerSegmentu.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.cmbNumerSegmentu.DataSource = this.bdsSegmenty;
			this.cmbNumerSegmentu.DisplayMember = "ExprOpisSegmentu";
			this.cmbNumerSegmentu.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbNumerSegmentu.FormattingEnabled = true;
			this.cmbNumerSegmentu.Location = new System.Drawing.Point(202, 161);
			this.cmbNumerSegmentu.Margin = new System.Windows.Forms.Padding(3, 3, 25, 3);
			this.cmbNumerSegmentu.Name = "cmbNumerSegmentu";
			this.cmbNumerSegmentu.Size = new System.Drawing.Size(250, 21);
			this.cmbNumerSegmentu.TabIndex = 13;
			this.cmbNumerSegmentu.ValueMember = "NrSegm";
			// 
			// bdsSegmenty
			// 
			this.bdsSegmenty.DataMember = "XSOModel";
			this.bdsSegmenty.DataSource = this.dsWarunki;
			// 
			// dsWarunki
			// 
			this.dsWarunki.DataSetName = "DSWarunkiWydrukuListyPlac";
			this.dsWarunki.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// label2
			// 
			this.label2.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(3, 111);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(180, 13);
			this.label2.TabIndex = 8;
			this.label2.Text = "Dodatkowe kryterium podziału osób:";
			// 
			// cmbDodatkoweKryterium
			// 
			this.cmbDodatkoweKryterium.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.cmbDodatkoweKryterium.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbDodatkoweKryterium.FormattingEnabled = true;
			this.cmbDodatkoweKryterium.Location = new System.Drawing.Point(202, 107);
			this.cmbDodatkoweKryterium.Margin = new System.Windows.Forms.Padding(3, 3, 25, 3);
			this.cmbDodatkoweKryterium.Name = "cmbDodatkoweKryterium";
			this.cmbDodatkoweKryterium.Size = new System.Drawing.Size(250, 21);
			this.cmbDodatkoweKryterium.TabIndex = 9;
			this.cmbDodatkoweKryterium.SelectedIndexChanged += new System.EventHandler(this.cmbDodatkoweKryterium_SelectedIndexChanged);
			this.cmbDodatkoweKryterium.Format += new System.Windows.Forms.ListControlConvertEventHandler(this.cmbDodatkoweKryterium_Format);
			// 
			// label3
			// 
			this.label3.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(3, 165);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(191, 13);
			this.label3.TabIndex = 12;
			this.label3.Text = "Wyszczególnij podział do segmentu nr:";
			// 
			// chkPokwitowanieZKwota
			// 
			this.chkPokwitowanieZKwota.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.chkPokwitowanieZKwota.AutoSize = true;
			this.chkPokwitowanieZKwota.Checked = true;
			this.chkPokwitowanieZKwota.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkPokwitowanieZKwota.Location = new System.Drawing.Point(202, 303);
			this.chkPokwitowanieZKwota.Name = "chkPokwitowanieZKwota";
			this.chkPokwitowanieZKwota.Size = new System.Drawing.Size(172, 17);
			this.chkPokwitowanieZKwota.TabIndex = 19;
			this.chkPokwitowanieZKwota.Text = "Drukuj kwote do pokwitowania";
			this.chkPokwitowanieZKwota.UseVisualStyleBackColor = true;
			// 
			// lblDataWyplaty
			// 
			this.lblDataWyplaty.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lblDataWyplaty.AutoSize = true;
			this.lblDataWyplaty.Location = new System.Drawing.Point(3, 61);
			this.lblDataWyplaty.Name = "lblDataWyplaty";
			this.lblDataWyplaty.Size = new System.Drawing.Size(73, 13);
			this.lblDataWyplaty.TabIndex = 4;
			this.lblDataWyplaty.Text = "Data wypłaty:";
			// 
			// cmbDataWyplaty
			// 
			this.cmbDataWyplaty._NazwaPola = "Data wypłaty";
			this.cmbDataWyplaty._PierwszaWartosc = -1;
			this.cmbDataWyplaty._Wymagane = true;
			this.cmbDataWyplaty.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.cmbDataWyplaty.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbDataWyplaty.FormatString = "d";
			this.cmbDataWyplaty.FormattingEnabled = true;
			this.cmbDataWyplaty.Location = new System.Drawing.Point(202, 57);
			this.cmbDataWyplaty.Margin = new System.Windows.Forms.Padding(3, 3, 25, 3);
			this.cmbDataWyplaty.Name = "cmbDataWyplaty";
			this.cmbDataWyplaty.NullText = null;
			this.cmbDataWyplaty.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
			this.cmbDataWyplaty.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
			this.cmbDataWyplaty.Size = new System.Drawing.Size(250, 21);
			this.cmbDataWyplaty.TabIndex = 5;
			this.cmbDataWyplaty.SelectedIndexChanged += new System.EventHandler(this.cmbDataWyplaty_SelectedIndexChanged);
			// 
			// grpListySkumulowane
			// 
			this.grpListySkumulowane.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.grpListySkumulowane.AutoSize = true;
			this.grpListySkumulowane.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.grpListySkumulowane.Controls.Add(this.infraFlexGrid1);
			this.grpListySkumulowane.Location = new System.Drawing.Point(480, 3);
			this.grpListySkumulowane.Name = "grpListySkumulowane";
			this.tblParametry.SetRowSpan(this.grpListySkumulowane, 15);
			this.grpListySkumulowane.Size = new System.Drawing.Size(272, 371);
			this.grpListySkumulowane.TabIndex = 24;
			this.grpListySkumulowane.TabStop = false;
			this.grpListySkumulowane.Text = "Listy płac, które ulegną skumulowaniu";
			// 
			// infraFlexGrid1
			// 
			this.infraFlexGrid1.AllowEditing = true;
			this.infraFlexGrid1.AutoSearchDelay = 5D;
			this.infraFlexGrid1.ColumnInfo = resources.GetString("infraFlexGrid1.ColumnInfo");
			this.infraFlexGrid1.DataSource = this.bdsListyPlacSkum;
			this.infraFlexGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.infraFlexGrid1.FiltrIgnorujKolumne = null;
			this.infraFlexGrid1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.infraFlexGrid1.Location = new System.Drawing.Point(3, 16);
			this.infraFlexGrid1.Name = "infraFlexGrid1";
			this.infraFlexGrid1.OriginalFilter = "";
			this.infraFlexGrid1.Rows.Count = 2;
			this.infraFlexGrid1.Rows.DefaultSize = 17;
			this.infraFlexGrid1.Rows.Fixed = 2;
			this.infraFlexGrid1.Size = new System.Drawing.Size(266, 352);
			this.infraFlexGrid1.StyleInfo = resources.GetString("infraFlexGrid1.StyleInfo");
			this.infraFlexGrid1.TabIndex = 0;
			// 
			// bdsListyPlacSkum
			// 
			this.bdsListyPlacSkum.DataMember = "KPWyplatyRejestr";
			this.bdsListyPlacSkum.DataSource = this.dsWarunki;
			this.bdsListyPlacSkum.Filter = "";
			// 
			// lblRokMiesiacObrachOpis
			// 
			this.lblRokMiesiacObrachOpis.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lblRokMiesiacObrachOpis.AutoSize = true;
			this.lblRokMiesiacObrachOpis.Location = new System.Drawing.Point(3, 7);
			this.lblRokMiesiacObrachOpis.Name = "lblRokMiesiacObrachOpis";
			this.lblRokMiesiacObrachOpis.Size = new System.Drawing.Size(76, 13);
			this.lblRokMiesiacObrachOpis.TabIndex = 0;
			this.lblRokMiesiacObrachOpis.Text = "Rok / miesiąc:";
			// 
			// lblOkresSumowaniaOpis
			// 
			this.lblOkresSumowaniaOpis.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lblOkresSumowaniaOpis.AutoSize = true;
			this.lblOkresSumowaniaOpis.Location = new System.Drawing.Point(3, 34);
			this.lblOkresSumowaniaOpis.Name = "lblOkresSumowaniaOpis";
			this.lblOkresSumowaniaOpis.Size = new System.Drawing.Size(127, 13);
			this.lblOkresSumowaniaOpis.TabIndex = 2;
			this.lblOkresSumowaniaOpis.Text = "Okresem sumowania jest:";
			// 
			// cmbOkresSumowaniaRodzaj
			// 
			this.cmbOkresSumowaniaRodzaj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.cmbOkresSumowaniaRodzaj.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbOkresSumowaniaRodzaj.FormattingEnabled = true;
			this.cmbOkresSumowaniaRodzaj.Location = new System.Drawing.Point(202, 30);
			this.cmbOkresSumowaniaRodzaj.Margin = new System.Windows.Forms.Padding(3, 3, 25, 3);
			this.cmbOkresSumowaniaRodzaj.Name = "cmbOkresSumowaniaRodzaj";
			this.cmbOkresSumowaniaRodzaj.Size = new System.Drawing.Size(250, 21);
			this.cmbOkresSumowaniaRodzaj.TabIndex = 3;
			this.cmbOkresSumowaniaRodzaj.SelectedIndexChanged += new System.EventHandler(this.cmbOkresSumowaniaRodzaj_SelectedIndexChanged);
			this.cmbOkresSumowaniaRodzaj.Format += new System.Windows.Forms.ListControlConvertEventHandler(this.cmbOkresSumowaniaRodzaj_Format);
			// 
			// chkTylkoPodsumowanie
			// 
			this.chkTylkoPodsumowanie.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.chkTylkoPodsumowanie.AutoSize = true;
			this.chkTylkoPodsumowanie.Checked = true;
			this.chkTylkoPodsumowanie.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkTylkoPodsumowanie.Location = new System.Drawing.Point(202, 211);
			this.chkTylkoPodsumowanie.Name = "chkTylkoPodsumowanie";
			this.chkTylkoPodsumowanie.Size = new System.Drawing.Size(126, 17);
			this.chkTylkoPodsumowanie.TabIndex = 15;
			this.chkTylkoPodsumowanie.Text = "Tylko podsumowania";
			this.chkTylkoPodsumowanie.UseVisualStyleBackColor = true;
			this.chkTylkoPodsumowanie.CheckedChanged += new System.EventHandler(this.chkTylkoPodsumowanie_CheckedChanged);
			// 
			// ucRokMcObrach
			// 
			this.ucRokMcObrach._NazwaPola = "Rok / miesiąc";
			this.ucRokMcObrach.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.ucRokMcObrach.Location = new System.Drawing.Point(202, 3);
			this.ucRokMcObrach.Name = "ucRokMcObrach";
			this.ucRokMcObrach.PokazujKomentarz = false;
			this.ucRokMcObrach.Size = new System.Drawing.Size(272, 21);
			this.ucRokMcObrach.TabIndex = 1;
			this.ucRokMcObrach.Uprawnienia = null;
			this.ucRokMcObrach.RokMiesiacChanged += new System.EventHandler(this.ucRokMcObrach_RokMiesiacChanged);
			// 
			// chkPasekOdNowejStrony
			// 
			this.chkPasekOdNowejStrony.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.chkPasekOdNowejStrony.AutoSize = true;
			this.chkPasekOdNowejStrony.Location = new System.Drawing.Point(202, 257);
			this.chkPasekOdNowejStrony.Name = "chkPasekOdNowejStrony";
			this.chkPasekOdNowejStrony.Size = new System.Drawing.Size(164, 17);
			this.chkPasekOdNowejStrony.TabIndex = 17;
			this.chkPasekOdNowejStrony.Text = "Każdy pasek od nowej strony";
			this.chkPasekOdNowejStrony.UseVisualStyleBackColor = true;
			this.chkPasekOdNowejStrony.CheckedChanged += new System.EventHandler(this.chkPasekOdNowejStrony_CheckedChanged);
			this.chkPasekOdNowejStrony.EnabledChanged += new System.EventHandler(this.chkPasekOdNowejStrony_EnabledChanged);
			// 
			// lblSposobWyplaty
			// 
			this.lblSposobWyplaty.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lblSposobWyplaty.AutoSize = true;
			this.lblSposobWyplaty.Location = new System.Drawing.Point(3, 357);
			this.lblSposobWyplaty.Name = "lblSposobWyplaty";
			this.lblSposobWyplaty.Size = new System.Drawing.Size(86, 13);
			this.lblSposobWyplaty.TabIndex = 22;
			this.lblSposobWyplaty.Text = "Sposób wypłaty:";
			// 
			// cmbSposobWyplaty
			// 
			this.cmbSposobWyplaty.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.cmbSposobWyplaty.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbSposobWyplaty.FormattingEnabled = true;
			this.cmbSposobWyplaty.Location = new System.Drawing.Point(202, 353);
			this.cmbSposobWyplaty.Margin = new System.Windows.Forms.Padding(3, 3, 25, 3);
			this.cmbSposobWyplaty.Name = "cmbSposobWyplaty";
			this.cmbSposobWyplaty.Size = new System.Drawing.Size(250, 21);
			this.cmbSposobWyplaty.TabIndex = 23;
			this.cmbSposobWyplaty.Format += new System.Windows.Forms.ListControlConvertEventHandler(this.cmbSposobWyplaty_Format);
			// 
			// chkAdresDoKopert
			// 
			this.chkAdresDoKopert.AutoSize = true;
			this.chkAdresDoKopert.Location = new System.Drawing.Point(202, 280);
			this.chkAdresDoKopert.Name = "chkAdresDoKopert";
			this.chkAdresDoKopert.Size = new System.Drawing.Size(134, 17);
			this.chkAdresDoKopert.TabIndex = 18;
			this.chkAdresDoKopert.Text = "Drukuj adres do kopert";
			this.chkAdresDoKopert.UseVisualStyleBackColor = true;
			// 
			// chkTylkoGotowka
			// 
			this.chkTylkoGotowka.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.chkTylkoGotowka.AutoSize = true;
			this.chkTylkoGotowka.Checked = true;
			this.chkTylkoGotowka.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkTylkoGotowka.Location = new System.Drawing.Point(202, 381);
			this.chkTylkoGotowka.Name = "chkTylkoGotowka";
			this.chkTylkoGotowka.Size = new System.Drawing.Size(150, 17);
			this.chkTylkoGotowka.TabIndex = 25;
			this.chkTylkoGotowka.Text = "Tylko wypłaty gotówkowe";
			this.chkTylkoGotowka.UseVisualStyleBackColor = true;
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.btnAnuluj);
			this.panel2.Controls.Add(this.btnOK);
			this.panel2.Controls.Add(this.infraFormExtender1);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel2.Location = new System.Drawing.Point(0, 419);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(771, 36);
			this.panel2.TabIndex = 1;
			// 
			// btnAnuluj
			// 
			this.btnAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnAnuluj.Image = global::Infra.KP.Properties.Resources.button_Anuluj;
			this.btnAnuluj.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnAnuluj.Location = new System.Drawing.Point(684, 6);
			this.btnAnuluj.Name = "btnAnuluj";
			this.btnAnuluj.Size = new System.Drawing.Size(75, 23);
			this.btnAnuluj.TabIndex = 1;
			this.btnAnuluj.Text = "&Anuluj";
			this.btnAnuluj.UseVisualStyleBackColor = true;
			// 
			// btnOK
			// 
			this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOK.Image = global::Infra.KP.Properties.Resources.button_OK;
			this.btnOK.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnOK.Location = new System.Drawing.Point(603, 6);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 0;
			this.btnOK.Text = "&OK";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// infraFormExtender1
			// 
			this.infraFormExtender1.Location = new System.Drawing.Point(12, 6);
			this.infraFormExtender1.Name = "infraFormExtender1";
			this.infraFormExtender1.Size = new System.Drawing.Size(446, 16);
			this.infraFormExtender1.SupressKeyEvents = false;
			this.infraFormExtender1.TabIndex = 2;
			this.infraFormExtender1.TabStop = false;
			// 
			// FrmWydrukWarunki
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnAnuluj;
			this.ClientSize = new System.Drawing.Size(771, 455);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.panel2);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmWydrukWarunki";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Warunki drukowania list płac";
			this.Load += new System.EventHandler(this.FrmWydrukImiennyWarunki_Load);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.tblParametry.ResumeLayout(false);
			this.tblParametry.PerformLayout();
			this.tableLayoutPanel2.ResumeLayout(false);
			this.tableLayoutPanel2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.bdsWaluty)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bdsModele)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dsModele)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bdsSegmenty)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dsWarunki)).EndInit();
			this.grpListySkumulowane.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.infraFlexGrid1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bdsListyPlacSkum)).EndInit();
			this.panel2.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion

		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Button btnAnuluj;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.RadioButton rbKryteriumPodstawoweNie;
		private System.Windows.Forms.RadioButton rbKryteriumPodstawoweTak;
		private System.Windows.Forms.ComboBox cmbWatulaWydruku;
		private System.Windows.Forms.CheckBox chkPodsumowanieOdNowejStrony;
		private System.Windows.Forms.CheckBox chkDrukujSumyKryteriumDodatkowe;
		private System.Windows.Forms.ComboBox cmbNumerSegmentu;
		private System.Windows.Forms.ComboBox cmbDodatkoweKryterium;
		private Infra.Formy.InfraFormExtender infraFormExtender1;
		private System.Windows.Forms.Label label4;
		private Infra.Formy.InfraCombo cmbModelStrukturyOrg;
		private Infra.GarmeTor.DSXSOUserMod dsModele;
		private System.Windows.Forms.BindingSource bdsModele;
		private System.Windows.Forms.BindingSource bdsSegmenty;
		private DSWarunkiWydrukuListyPlac dsWarunki;
		private System.Windows.Forms.BindingSource bdsWaluty;
		private System.Windows.Forms.TableLayoutPanel tblParametry;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
		private System.Windows.Forms.CheckBox chkPokwitowanieZKwota;
		private System.Windows.Forms.Label lblDataWyplaty;
		private Infra.Formy.InfraCombo cmbDataWyplaty;
		private System.Windows.Forms.GroupBox grpListySkumulowane;
		private System.Windows.Forms.BindingSource bdsListyPlacSkum;
		private Infra.Formy.InfraFlexGrid infraFlexGrid1;
		private System.Windows.Forms.Label lblRokMiesiacObrachOpis;
		private System.Windows.Forms.Label lblOkresSumowaniaOpis;
		private System.Windows.Forms.ComboBox cmbOkresSumowaniaRodzaj;
		private System.Windows.Forms.CheckBox chkTylkoPodsumowanie;
		private Infra.KP.Kadry.KPEKP_RENREDOR.Widok.UCRokMiesiacKal ucRokMcObrach;
		private System.Windows.Forms.CheckBox chkPasekOdNowejStrony;
		private System.Windows.Forms.Label lblSposobWyplaty;
		private System.Windows.Forms.ComboBox cmbSposobWyplaty;
		private System.Windows.Forms.CheckBox chkAdresDoKopert;
		private System.Windows.Forms.CheckBox chkTylkoGotowka;
	}
}
