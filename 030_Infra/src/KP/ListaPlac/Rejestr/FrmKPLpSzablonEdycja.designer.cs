using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.KP.Dziedzinowa;
using Infra.KP.Komponent;
using Infra.KP.Wspolne;
using Infra.Narzedzia;
using Infra.Typy;
using Infra.GarmeTor;
using Infra.GarmeTor.XKP.StrukturyDanychKP;

namespace Infra.KP.ListaPlac.Rejestr
{
    partial class FrmKPLpSzablonEdycja
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label label1; // komorka
        private System.Windows.Forms.Label label2; // stanowisko
        private System.Windows.Forms.Label label3; // etat
        private System.Windows.Forms.TextBox txtStanowisko;
        private System.Windows.Forms.TextBox txtEtat;
        private System.Windows.Forms.TextBox txtKomorka;
        private UCWarunkiUmowyPanel ucWarunkiUmowyPanel1;
        private BindingSource bds;
        private TableLayoutPanel tableLayoutPanel2;
        private Panel panel1;
        private InfraFlexGrid dgSkladniki;
        private Panel pnlCechyDokumentu;
        private Label label8;
        private RadioButton rbCalyDokument;
        private RadioButton rbAktualizacjaOsoby;
        private GroupBox grpCechyDokumentu;
        private TextBox txtKwotaDokumentuOgolem;
        private TextBox txtNrDokumentu;
        private TextBox txtSymbolDokumentu;
        private Label label7;
        private Label label5;
        private Label label4;
        private DSKPLpSzablonEdycja ds;
        private InfraNumericEdit txtWartosc;
        private FlexGridEditorHelper indeksKHelper;
        private GrbWczytajKontoZlecenie grbWczytajKontoZlecenie;
        private FlexGridEditorHelper txtWartoscHelper;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmKPLpSzablonEdycja));
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txtKomorka = new System.Windows.Forms.TextBox();
            this.txtStanowisko = new System.Windows.Forms.TextBox();
            this.txtEtat = new System.Windows.Forms.TextBox();
            this.ucWarunkiUmowyPanel1 = new Infra.KP.Komponent.UCWarunkiUmowyPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.dgSkladniki = new Infra.Formy.InfraFlexGrid();
            this.bds = new System.Windows.Forms.BindingSource(this.components);
            this.ds = new Infra.KP.ListaPlac.Rejestr.DSKPLpSzablonEdycja();
            this.pnlCechyDokumentu = new System.Windows.Forms.Panel();
            this.label8 = new System.Windows.Forms.Label();
            this.rbCalyDokument = new System.Windows.Forms.RadioButton();
            this.rbAktualizacjaOsoby = new System.Windows.Forms.RadioButton();
            this.grpCechyDokumentu = new System.Windows.Forms.GroupBox();
            this.txtWartoscHelper = new Infra.Formy.FlexGridEditorHelper();
            this.txtWartosc = new Infra.Formy.InfraNumericEdit();
            this.indeksKHelper = new Infra.Formy.FlexGridEditorHelper();
            this.grbWczytajKontoZlecenie = new Infra.KP.Komponent.GrbWczytajKontoZlecenie();
            this.txtKwotaDokumentuOgolem = new System.Windows.Forms.TextBox();
            this.txtNrDokumentu = new System.Windows.Forms.TextBox();
            this.txtSymbolDokumentu = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.panelFormularz.SuspendLayout();
            this.panelNazwiskoImiona.SuspendLayout();
            this.groupNazwiskoImiona.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bdsWybraneOsoby)).BeginInit();
            this.tableLayoutPanel2.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgSkladniki)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).BeginInit();
            this.pnlCechyDokumentu.SuspendLayout();
            this.grpCechyDokumentu.SuspendLayout();
            this.txtWartoscHelper.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtWartosc)).BeginInit();
            this.indeksKHelper.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripContainer.ContentPanel
            // 
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(924, 590);
            // 
            // toolStripContainer
            // 
            this.toolStripContainer.Size = new System.Drawing.Size(924, 640);
            this.toolStripContainer.TopToolStripPanelVisible = true;
            // 
            // panelFormularz
            // 
            this.panelFormularz.Controls.Add(this.panel1);
            this.panelFormularz.Controls.Add(this.tableLayoutPanel2);
            this.panelFormularz.Size = new System.Drawing.Size(924, 490);
            // 
            // panelNazwiskoImiona
            // 
            this.panelNazwiskoImiona.Size = new System.Drawing.Size(924, 100);
            // 
            // groupNazwiskoImiona
            // 
            this.groupNazwiskoImiona.Controls.Add(this.label1);
            this.groupNazwiskoImiona.Controls.Add(this.label2);
            this.groupNazwiskoImiona.Controls.Add(this.label3);
            this.groupNazwiskoImiona.Controls.Add(this.txtStanowisko);
            this.groupNazwiskoImiona.Controls.Add(this.txtEtat);
            this.groupNazwiskoImiona.Controls.Add(this.txtKomorka);
            this.groupNazwiskoImiona.Size = new System.Drawing.Size(924, 100);
            this.groupNazwiskoImiona.Controls.SetChildIndex(this.txtKomorka, 0);
            this.groupNazwiskoImiona.Controls.SetChildIndex(this.txtEtat, 0);
            this.groupNazwiskoImiona.Controls.SetChildIndex(this.txtStanowisko, 0);
            this.groupNazwiskoImiona.Controls.SetChildIndex(this.label3, 0);
            this.groupNazwiskoImiona.Controls.SetChildIndex(this.label2, 0);
            this.groupNazwiskoImiona.Controls.SetChildIndex(this.label1, 0);
            this.groupNazwiskoImiona.Controls.SetChildIndex(this.infraFormExtender, 0);
            this.groupNazwiskoImiona.Controls.SetChildIndex(this.labelNazwisko, 0);
            this.groupNazwiskoImiona.Controls.SetChildIndex(this.labelImiona, 0);
            this.groupNazwiskoImiona.Controls.SetChildIndex(this.labelNrEwid, 0);
            this.groupNazwiskoImiona.Controls.SetChildIndex(this.txtNrEwid, 0);
            this.groupNazwiskoImiona.Controls.SetChildIndex(this.txtNazwisko, 0);
            this.groupNazwiskoImiona.Controls.SetChildIndex(this.txtImie1, 0);
            this.groupNazwiskoImiona.Controls.SetChildIndex(this.txtImie2, 0);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(542, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(52, 13);
            this.label1.TabIndex = 8;
            this.label1.Text = "Komórka:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(542, 49);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 13);
            this.label2.TabIndex = 9;
            this.label2.Text = "Stanowisko:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(542, 74);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(29, 13);
            this.label3.TabIndex = 10;
            this.label3.Text = "Etat:";
            // 
            // txtKomorka
            // 
            this.txtKomorka.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtKomorka.Location = new System.Drawing.Point(613, 21);
            this.txtKomorka.Name = "txtKomorka";
            this.txtKomorka.ReadOnly = true;
            this.txtKomorka.Size = new System.Drawing.Size(299, 20);
            this.txtKomorka.TabIndex = 11;
            this.txtKomorka.TabStop = false;
            // 
            // txtStanowisko
            // 
            this.txtStanowisko.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtStanowisko.Location = new System.Drawing.Point(613, 45);
            this.txtStanowisko.Name = "txtStanowisko";
            this.txtStanowisko.ReadOnly = true;
            this.txtStanowisko.Size = new System.Drawing.Size(299, 20);
            this.txtStanowisko.TabIndex = 12;
            this.txtStanowisko.TabStop = false;
            // 
            // txtEtat
            // 
            this.txtEtat.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtEtat.Location = new System.Drawing.Point(613, 71);
            this.txtEtat.Name = "txtEtat";
            this.txtEtat.ReadOnly = true;
            this.txtEtat.Size = new System.Drawing.Size(299, 20);
            this.txtEtat.TabIndex = 13;
            this.txtEtat.TabStop = false;
            // 
            // ucWarunkiUmowyPanel1
            // 
            this.ucWarunkiUmowyPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.ucWarunkiUmowyPanel1.HelpMoznaZmienicUmowe = false;
            this.ucWarunkiUmowyPanel1.Location = new System.Drawing.Point(3, 3);
            this.ucWarunkiUmowyPanel1.Name = "ucWarunkiUmowyPanel1";
            this.ucWarunkiUmowyPanel1.Size = new System.Drawing.Size(918, 26);
            this.ucWarunkiUmowyPanel1.TabIndex = 0;
            this.ucWarunkiUmowyPanel1.Uprawnienia = null;
            this.ucWarunkiUmowyPanel1.WybranaOsoba = null;
            this.ucWarunkiUmowyPanel1.WybranaUmowa = null;
            this.ucWarunkiUmowyPanel1.WybranaUmowaId = null;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.AutoSize = true;
            this.tableLayoutPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.Controls.Add(this.ucWarunkiUmowyPanel1, 0, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(924, 32);
            this.tableLayoutPanel2.TabIndex = 3;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.dgSkladniki);
            this.panel1.Controls.Add(this.pnlCechyDokumentu);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 32);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(924, 458);
            this.panel1.TabIndex = 4;
            // 
            // dgSkladniki
            // 
            this.dgSkladniki._EdycjaPoWejsciu = true;
            this.dgSkladniki._TabTylkoPoEdytowalnych = true;
            this.dgSkladniki.AllowEditing = true;
            this.dgSkladniki.AutoSearchDelay = 5D;
            this.dgSkladniki.ColumnInfo = resources.GetString("dgSkladniki.ColumnInfo");
            this.dgSkladniki.DataSource = this.bds;
            this.dgSkladniki.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgSkladniki.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
            this.dgSkladniki.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.dgSkladniki.Location = new System.Drawing.Point(0, 105);
            this.dgSkladniki.Name = "dgSkladniki";
            this.dgSkladniki.OriginalFilter = "";
            this.dgSkladniki.Rows.Count = 2;
            this.dgSkladniki.Rows.DefaultSize = 17;
            this.dgSkladniki.Rows.Fixed = 2;
            this.dgSkladniki.Size = new System.Drawing.Size(924, 353);
            this.dgSkladniki.StyleInfo = resources.GetString("dgSkladniki.StyleInfo");
            this.dgSkladniki.TabIndex = 1;
            this.dgSkladniki.TestujMozliwoscEdycjiDlaTabulacji += new System.EventHandler<C1.Win.C1FlexGrid.RowColEventArgs>(this.dgSkladniki_TestujMozliwoscEdycjiDlaTabulacji);
            this.dgSkladniki.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.dgSkladniki_AfterEdit);
            this.dgSkladniki.LeaveEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.dgSkladniki_LeaveEdit);
            this.dgSkladniki.SetupEditor += new C1.Win.C1FlexGrid.RowColEventHandler(this.dgSkladniki_SetupEditor);
            this.dgSkladniki.GetUnboundValue += new C1.Win.C1FlexGrid.UnboundValueEventHandler(this.dgSkladniki_GetUnboundValue);
            this.dgSkladniki.SetUnboundValue += new C1.Win.C1FlexGrid.UnboundValueEventHandler(this.dgSkladniki_SetUnboundValue);
            this.dgSkladniki.OwnerDrawCell += new C1.Win.C1FlexGrid.OwnerDrawCellEventHandler(this.dgSkladniki_OwnerDrawCell);
            this.dgSkladniki.Click += new System.EventHandler(this.dgSkladniki_Click);
            // 
            // bds
            // 
            this.bds.DataMember = "KPWyplatySkladniki";
            this.bds.DataSource = this.ds;
            this.bds.Filter = "";
            this.bds.Sort = "KodSkPl, OkresO desc, IndeksK";
            this.bds.CurrentChanged += new System.EventHandler(this.bds_CurrentChanged);
            // 
            // ds
            // 
            this.ds.DataSetName = "DSKPLpSzablonEdycja";
            this.ds.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // pnlCechyDokumentu
            // 
            this.pnlCechyDokumentu.Controls.Add(this.label8);
            this.pnlCechyDokumentu.Controls.Add(this.rbCalyDokument);
            this.pnlCechyDokumentu.Controls.Add(this.rbAktualizacjaOsoby);
            this.pnlCechyDokumentu.Controls.Add(this.grpCechyDokumentu);
            this.pnlCechyDokumentu.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlCechyDokumentu.Location = new System.Drawing.Point(0, 0);
            this.pnlCechyDokumentu.Name = "pnlCechyDokumentu";
            this.pnlCechyDokumentu.Padding = new System.Windows.Forms.Padding(3);
            this.pnlCechyDokumentu.Size = new System.Drawing.Size(924, 105);
            this.pnlCechyDokumentu.TabIndex = 0;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(13, 81);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(113, 13);
            this.label8.TabIndex = 3;
            this.label8.Text = "Przeglądanie / edycja:";
            // 
            // rbCalyDokument
            // 
            this.rbCalyDokument.AutoSize = true;
            this.rbCalyDokument.Location = new System.Drawing.Point(283, 79);
            this.rbCalyDokument.Name = "rbCalyDokument";
            this.rbCalyDokument.Size = new System.Drawing.Size(97, 17);
            this.rbCalyDokument.TabIndex = 2;
            this.rbCalyDokument.Text = "Cały dokument";
            this.rbCalyDokument.UseVisualStyleBackColor = true;
            this.rbCalyDokument.CheckedChanged += new System.EventHandler(this.rbCalyDokument_CheckedChanged);
            // 
            // rbAktualizacjaOsoby
            // 
            this.rbAktualizacjaOsoby.AutoSize = true;
            this.rbAktualizacjaOsoby.Checked = true;
            this.rbAktualizacjaOsoby.Location = new System.Drawing.Point(132, 79);
            this.rbAktualizacjaOsoby.Name = "rbAktualizacjaOsoby";
            this.rbAktualizacjaOsoby.Size = new System.Drawing.Size(113, 17);
            this.rbAktualizacjaOsoby.TabIndex = 1;
            this.rbAktualizacjaOsoby.TabStop = true;
            this.rbAktualizacjaOsoby.Text = "Aktualizacja osoby";
            this.rbAktualizacjaOsoby.UseVisualStyleBackColor = true;
            this.rbAktualizacjaOsoby.CheckedChanged += new System.EventHandler(this.rbAktualizacjaOsoby_CheckedChanged);
            // 
            // grpCechyDokumentu
            // 
            this.grpCechyDokumentu.Controls.Add(this.txtWartoscHelper);
            this.grpCechyDokumentu.Controls.Add(this.indeksKHelper);
            this.grpCechyDokumentu.Controls.Add(this.txtKwotaDokumentuOgolem);
            this.grpCechyDokumentu.Controls.Add(this.txtNrDokumentu);
            this.grpCechyDokumentu.Controls.Add(this.txtSymbolDokumentu);
            this.grpCechyDokumentu.Controls.Add(this.label7);
            this.grpCechyDokumentu.Controls.Add(this.label5);
            this.grpCechyDokumentu.Controls.Add(this.label4);
            this.grpCechyDokumentu.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpCechyDokumentu.Location = new System.Drawing.Point(3, 3);
            this.grpCechyDokumentu.Name = "grpCechyDokumentu";
            this.grpCechyDokumentu.Size = new System.Drawing.Size(918, 71);
            this.grpCechyDokumentu.TabIndex = 0;
            this.grpCechyDokumentu.TabStop = false;
            this.grpCechyDokumentu.Text = "Cechy dokumentu / wykazu";
            // 
            // txtWartoscHelper
            // 
            this.txtWartoscHelper.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.txtWartoscHelper.Controls.Add(this.txtWartosc);
            this.txtWartoscHelper.Edytor = this.txtWartosc;
            this.txtWartoscHelper.Location = new System.Drawing.Point(641, 11);
            this.txtWartoscHelper.Name = "txtWartoscHelper";
            this.txtWartoscHelper.Padding = new System.Windows.Forms.Padding(0, 0, 20, 0);
            this.txtWartoscHelper.Size = new System.Drawing.Size(150, 26);
            this.txtWartoscHelper.TabIndex = 11;
            this.txtWartoscHelper.Visible = false;
            // 
            // txtWartosc
            // 
            this.txtWartosc._Wymagane = false;
            this.txtWartosc.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage")));
            this.txtWartosc.CustomFormat = "###########0.00##";
            this.txtWartosc.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.txtWartosc.Location = new System.Drawing.Point(0, 0);
            this.txtWartosc.Name = "txtWartosc";
            this.txtWartosc.Size = new System.Drawing.Size(131, 20);
            this.txtWartosc.TabIndex = 8;
            this.txtWartosc.Tag = null;
            this.txtWartosc.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            this.txtWartosc.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtWartosc_KeyDown);
            // 
            // indeksKHelper
            // 
            this.indeksKHelper.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.indeksKHelper.Controls.Add(this.grbWczytajKontoZlecenie);
            this.indeksKHelper.DostosujSzerokoscDoKolumny = false;
            this.indeksKHelper.Edytor = this.grbWczytajKontoZlecenie;
            this.indeksKHelper.Location = new System.Drawing.Point(597, 39);
            this.indeksKHelper.Name = "indeksKHelper";
            this.indeksKHelper.Padding = new System.Windows.Forms.Padding(0, 0, 20, 0);
            this.indeksKHelper.Size = new System.Drawing.Size(447, 122);
            this.indeksKHelper.TabIndex = 10;
            this.indeksKHelper.Visible = false;
            // 
            // grbWczytajKontoZlecenie
            // 
            this.grbWczytajKontoZlecenie.Komorka = "";
            this.grbWczytajKontoZlecenie.Location = new System.Drawing.Point(0, 0);
            this.grbWczytajKontoZlecenie.Name = "grbWczytajKontoZlecenie";
            this.grbWczytajKontoZlecenie.OkresO = -1;
            this.grbWczytajKontoZlecenie.PominRodzajKosztow = true;
            this.grbWczytajKontoZlecenie.ReadOnly = false;
            this.grbWczytajKontoZlecenie.Size = new System.Drawing.Size(427, 122);
            this.grbWczytajKontoZlecenie.SyStan = "";
            this.grbWczytajKontoZlecenie.SyZak = "";
            this.grbWczytajKontoZlecenie.TabIndex = 9;
            this.grbWczytajKontoZlecenie.Zlecenie = "";
            // 
            // txtKwotaDokumentuOgolem
            // 
            this.txtKwotaDokumentuOgolem.Location = new System.Drawing.Point(441, 17);
            this.txtKwotaDokumentuOgolem.Multiline = true;
            this.txtKwotaDokumentuOgolem.Name = "txtKwotaDokumentuOgolem";
            this.txtKwotaDokumentuOgolem.ReadOnly = true;
            this.txtKwotaDokumentuOgolem.Size = new System.Drawing.Size(141, 46);
            this.txtKwotaDokumentuOgolem.TabIndex = 7;
            this.txtKwotaDokumentuOgolem.TabStop = false;
            // 
            // txtNrDokumentu
            // 
            this.txtNrDokumentu.Location = new System.Drawing.Point(102, 43);
            this.txtNrDokumentu.Name = "txtNrDokumentu";
            this.txtNrDokumentu.ReadOnly = true;
            this.txtNrDokumentu.Size = new System.Drawing.Size(132, 20);
            this.txtNrDokumentu.TabIndex = 5;
            this.txtNrDokumentu.TabStop = false;
            // 
            // txtSymbolDokumentu
            // 
            this.txtSymbolDokumentu.Location = new System.Drawing.Point(102, 17);
            this.txtSymbolDokumentu.Name = "txtSymbolDokumentu";
            this.txtSymbolDokumentu.ReadOnly = true;
            this.txtSymbolDokumentu.Size = new System.Drawing.Size(132, 20);
            this.txtSymbolDokumentu.TabIndex = 4;
            this.txtSymbolDokumentu.TabStop = false;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(300, 20);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(135, 13);
            this.label7.TabIndex = 3;
            this.label7.Text = "Kwota dokumentu ogółem:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(10, 46);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(77, 13);
            this.label5.TabIndex = 1;
            this.label5.Text = "Nr dokumentu:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(10, 20);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(44, 13);
            this.label4.TabIndex = 0;
            this.label4.Text = "Symbol:";
            // 
            // FrmKPLpSzablonEdycja
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(924, 664);
            this.Name = "FrmKPLpSzablonEdycja";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Aktualizacja listy płac pracownika";
            this.Load += new System.EventHandler(this.FrmKPLpSzablonEdycja_Load);
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.panelFormularz.ResumeLayout(false);
            this.panelFormularz.PerformLayout();
            this.panelNazwiskoImiona.ResumeLayout(false);
            this.groupNazwiskoImiona.ResumeLayout(false);
            this.groupNazwiskoImiona.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bdsWybraneOsoby)).EndInit();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgSkladniki)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).EndInit();
            this.pnlCechyDokumentu.ResumeLayout(false);
            this.pnlCechyDokumentu.PerformLayout();
            this.grpCechyDokumentu.ResumeLayout(false);
            this.grpCechyDokumentu.PerformLayout();
            this.txtWartoscHelper.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtWartosc)).EndInit();
            this.indeksKHelper.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
