using System;
using System.ComponentModel;
using System.Data;
using Infra;
using Infra.Bezpieczenstwo;
using Infra.Labels;
using Infra.Formy;
using Infra.NFK;
using Infra.NFK.ZarzadzanieRaportami;
using Infra.Standardy;
using System.Windows.Forms;

namespace Infra.Labels
{
    public partial class FrmFKEtykietyFunkcjeWykDM : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnAnuluj;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private Infra.Formy.InfraC1Combo cmbOkres;
        private Infra.Formy.InfraC1Combo cmbFunkcja;
        private Infra.Formy.InfraC1Combo cmbWzorzec;
        private Infra.Formy.InfraTextBox txtWyrazenie;
        private Infra.Formy.InfraTextBox txtNazwa;
        private Infra.Formy.InfraTextBox infraTextBox2;



        private DSWybKont dsWybKont;
        private BindingSource bdsWybKont;
        private Infra.Formy.InfraExpanderPanel infraExpanderPanel1;
        private System.Windows.Forms.Label lblWyborKontStatus;
        private System.Windows.Forms.LinkLabel lnkWyborKont;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Panel panel2;
        private Formy.DropDownButton btnWybKontUsun;
        private System.Windows.Forms.Button btnWybKontDopisz;
        private Formy.InfraFlexGrid dgDefWybKont;



        private DSWybDok dsWybDok;
        private BindingSource bdsWybDok;
        private Infra.Formy.InfraExpanderPanel infraExpanderPanel3;
        private Formy.InfraFlexGrid dgDefWybDok;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Button btnWybDokDopisz;
        private System.Windows.Forms.Label lblWyborDokStatus;
        private System.Windows.Forms.LinkLabel lnkWyborDok;
        private System.Windows.Forms.Label lblWyborDokumentowOpis;

        private DSWyborObEw dsWybObEw;
        private BindingSource bdsWybObEw;
        private Infra.Formy.InfraExpanderPanel infraExpanderPanel4;
        private Infra.Formy.InfraFlexGrid infraFlexGrid2;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Button btnWybObEwZmien;
        private System.Windows.Forms.Button btnWybObEwDopiszDefinicje;
        private Infra.Formy.DropDownButton btnWybObEwUsun;
        private System.Windows.Forms.Button btnWybObEwDopiszGrupe;
        private System.Windows.Forms.Label lblWyborObEwStatus;
        private System.Windows.Forms.LinkLabel lnkWyborObEw;
        private System.Windows.Forms.Label label10;

        private Infra.NFK.ZarzadzanieRaportami.CntrlZarzadzanieRaportami cZarzadzanie;
        private Infra.Bezpieczenstwo.Uprawnienia upr;
        private LabelFunctionsController cntrl;

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private Infra.Formy.InfraFormExtender infraFormExtender1;
        private BindingSource bdsOkresy;
        private BindingSource bdsFunkcje;
        private LabelFunctionsDataSet ds;
        private DSFKEtykietyWykDM dsGrupa;
        private InfraCombo cmbTyp;
        private BindingSource bdsGrupy;
        private InfraC1Combo cmbGrupa;
        private BindingSource bdsWzorce;        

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
            C1.Win.C1List.Style style1 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style2 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style3 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style4 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style5 = new C1.Win.C1List.Style();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmFKEtykietyFunkcjeWykDM));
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
            C1.Win.C1List.Style style17 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style18 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style19 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style20 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style21 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style22 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style23 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style24 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style25 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style26 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style27 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style28 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style29 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style30 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style31 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style32 = new C1.Win.C1List.Style();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.infraFormExtender1 = new Infra.Formy.InfraFormExtender(this.components);
            this.btnOK = new System.Windows.Forms.Button();
            this.btnAnuluj = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.cmbOkres = new Infra.Formy.InfraC1Combo();
            this.cmbFunkcja = new Infra.Formy.InfraC1Combo();
            this.cmbWzorzec = new Infra.Formy.InfraC1Combo();
            this.txtWyrazenie = new Infra.Formy.InfraTextBox();
            this.txtNazwa = new Infra.Formy.InfraTextBox();
            this.infraTextBox2 = new Infra.Formy.InfraTextBox();
            this.infraExpanderPanel1 = new Infra.Formy.InfraExpanderPanel();
            this.lblWyborKontStatus = new System.Windows.Forms.Label();
            this.lnkWyborKont = new System.Windows.Forms.LinkLabel();
            this.label11 = new System.Windows.Forms.Label();
            this.dgDefWybKont = new Infra.Formy.InfraFlexGrid();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnWybKontDopisz = new System.Windows.Forms.Button();
            this.btnWybKontUsun = new Infra.Formy.DropDownButton();
            this.infraExpanderPanel3 = new Infra.Formy.InfraExpanderPanel();
            this.lblWyborDokStatus = new System.Windows.Forms.Label();
            this.lnkWyborDok = new System.Windows.Forms.LinkLabel();
            this.lblWyborDokumentowOpis = new System.Windows.Forms.Label();
            this.dgDefWybDok = new Infra.Formy.InfraFlexGrid();
            this.panel4 = new System.Windows.Forms.Panel();
            this.btnWybDokDopisz = new System.Windows.Forms.Button();
            this.infraExpanderPanel4 = new Infra.Formy.InfraExpanderPanel();
            this.lblWyborObEwStatus = new System.Windows.Forms.Label();
            this.lnkWyborObEw = new System.Windows.Forms.LinkLabel();
            this.label10 = new System.Windows.Forms.Label();
            this.infraFlexGrid2 = new Infra.Formy.InfraFlexGrid();
            this.panel7 = new System.Windows.Forms.Panel();
            this.btnWybObEwZmien = new System.Windows.Forms.Button();
            this.btnWybObEwDopiszDefinicje = new System.Windows.Forms.Button();
            this.btnWybObEwUsun = new Infra.Formy.DropDownButton();
            this.btnWybObEwDopiszGrupe = new System.Windows.Forms.Button();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.cmbTyp = new Infra.Formy.InfraCombo();
            this.dsGrupa = new DSFKEtykietyWykDM();
            this.bdsGrupy = new System.Windows.Forms.BindingSource(this.components);
            this.cmbGrupa = new Infra.Formy.InfraC1Combo();
            this.bdsOkresy = new System.Windows.Forms.BindingSource(this.components);
            this.ds = new LabelFunctionsDataSet();
            this.bdsFunkcje = new System.Windows.Forms.BindingSource(this.components);
            this.bdsWzorce = new System.Windows.Forms.BindingSource(this.components);
            this.bdsWybKont = new System.Windows.Forms.BindingSource(this.components);
            this.dsWybKont = new Infra.NFK.ZarzadzanieRaportami.DSWybKont();
            this.bdsWybObEw = new System.Windows.Forms.BindingSource(this.components);
            this.dsWybObEw = new Infra.NFK.ZarzadzanieRaportami.DSWyborObEw();
            this.bdsWybDok = new System.Windows.Forms.BindingSource(this.components);
            this.dsWybDok = new Infra.NFK.ZarzadzanieRaportami.DSWybDok();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbOkres)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFunkcja)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbWzorzec)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWyrazenie)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNazwa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.infraTextBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.infraExpanderPanel1)).BeginInit();
            this.infraExpanderPanel1.ZawartoscGora.SuspendLayout();
            this.infraExpanderPanel1.ZawartoscRozwinieta.SuspendLayout();
            this.infraExpanderPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgDefWybKont)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.infraExpanderPanel3)).BeginInit();
            this.infraExpanderPanel3.ZawartoscGora.SuspendLayout();
            this.infraExpanderPanel3.ZawartoscRozwinieta.SuspendLayout();
            this.infraExpanderPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgDefWybDok)).BeginInit();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.infraExpanderPanel4)).BeginInit();
            this.infraExpanderPanel4.ZawartoscGora.SuspendLayout();
            this.infraExpanderPanel4.ZawartoscRozwinieta.SuspendLayout();
            this.infraExpanderPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.infraFlexGrid2)).BeginInit();
            this.panel7.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dsGrupa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsGrupy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbGrupa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsOkresy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsFunkcje)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsWzorce)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsWybKont)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsWybKont)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsWybObEw)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsWybObEw)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsWybDok)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsWybDok)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Okres";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.infraFormExtender1);
            this.panel1.Controls.Add(this.btnOK);
            this.panel1.Controls.Add(this.btnAnuluj);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 342);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(890, 29);
            this.panel1.TabIndex = 2;
            // 
            // infraFormExtender1
            // 
            this.infraFormExtender1.Location = new System.Drawing.Point(74, 8);
            this.infraFormExtender1.Name = "infraFormExtender1";
            this.infraFormExtender1.Size = new System.Drawing.Size(446, 16);
            this.infraFormExtender1.SupressKeyEvents = false;
            this.infraFormExtender1.TabIndex = 2;
            this.infraFormExtender1.TabStop = false;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Image = global::Infra.Labels.Properties.Resources.button_OK;
            this.btnOK.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnOK.Location = new System.Drawing.Point(731, 3);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "&OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnAnuluj
            // 
            this.btnAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAnuluj.Image = global::Infra.Labels.Properties.Resources.button_Anuluj;
            this.btnAnuluj.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAnuluj.Location = new System.Drawing.Point(812, 3);
            this.btnAnuluj.Name = "btnAnuluj";
            this.btnAnuluj.Size = new System.Drawing.Size(75, 23);
            this.btnAnuluj.TabIndex = 0;
            this.btnAnuluj.Text = "&Anuluj";
            this.btnAnuluj.UseVisualStyleBackColor = true;
            this.btnAnuluj.Click += new System.EventHandler(this.btnAnuluj_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 35);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(70, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Grupa etykiet";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 87);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(45, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Funkcja";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 113);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(74, 13);
            this.label4.TabIndex = 5;
            this.label4.Text = "Nazwa funkcji";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 61);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(59, 13);
            this.label5.TabIndex = 9;
            this.label5.Text = "Typ funkcji";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 191);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(57, 13);
            this.label6.TabIndex = 10;
            this.label6.Text = "Wyrażenie";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(12, 165);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(74, 13);
            this.label7.TabIndex = 11;
            this.label7.Text = "Rodzaj funkcji";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(12, 139);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(83, 13);
            this.label8.TabIndex = 12;
            this.label8.Text = "Wzorzec funkcji";
            // 
            // cmbOkres
            // 
            this.cmbOkres._NazwaPola = "Okres";
            this.cmbOkres._PierwszaWartosc = -1;
            this.cmbOkres._Wymagane = true;
            this.cmbOkres.AddItemSeparator = ';';
            this.cmbOkres.Caption = "";
            this.cmbOkres.CaptionHeight = 17;
            this.cmbOkres.CaptionStyle = style1;
            this.cmbOkres.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cmbOkres.ColumnCaptionHeight = 17;
            this.cmbOkres.ColumnFooterHeight = 17;
            this.cmbOkres.ComboStyle = C1.Win.C1List.ComboStyleEnum.DropdownList;
            this.cmbOkres.ContentHeight = 15;
            this.cmbOkres.DataSource = this.bdsOkresy;
            this.cmbOkres.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.cmbOkres.DisplayMember = "Opis";
            this.cmbOkres.DropDownWidth = 300;
            this.cmbOkres.EditorBackColor = System.Drawing.SystemColors.Window;
            this.cmbOkres.EditorFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cmbOkres.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbOkres.EditorHeight = 15;
            this.cmbOkres.EvenRowStyle = style2;
            this.cmbOkres.ExtendRightColumn = true;
            this.cmbOkres.FooterStyle = style3;
            this.cmbOkres.HeadingStyle = style4;
            this.cmbOkres.HighLightRowStyle = style5;
            this.cmbOkres.Images.Add(((System.Drawing.Image)(resources.GetObject("cmbOkres.Images"))));
            this.cmbOkres.ItemHeight = 15;
            this.cmbOkres.KolumnaOpisu = null;
            this.cmbOkres.KontrolkaOpisu = null;
            this.cmbOkres.Location = new System.Drawing.Point(101, 5);
            this.cmbOkres.MatchEntryTimeout = ((long)(2000));
            this.cmbOkres.MaxDropDownItems = ((short)(5));
            this.cmbOkres.MaxLength = 32767;
            this.cmbOkres.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cmbOkres.Name = "cmbOkres";
            this.cmbOkres.NullText = null;
            this.cmbOkres.OddRowStyle = style6;
            this.cmbOkres.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.cmbOkres.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbOkres.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cmbOkres.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cmbOkres.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cmbOkres.SelectedStyle = style7;
            this.cmbOkres.Size = new System.Drawing.Size(121, 21);
            this.cmbOkres.Style = style8;
            this.cmbOkres.TabIndex = 13;
            this.cmbOkres.ValueMember = "OkresO";
            this.cmbOkres.PropBag = resources.GetString("cmbOkres.PropBag");
            // 
            // cmbFunkcja
            // 
            this.cmbFunkcja._NazwaPola = "Rodzaj funkcji";
            this.cmbFunkcja._PierwszaWartosc = -1;
            this.cmbFunkcja._Wymagane = false;
            this.cmbFunkcja.AddItemSeparator = ';';
            this.cmbFunkcja.Caption = "";
            this.cmbFunkcja.CaptionHeight = 17;
            this.cmbFunkcja.CaptionStyle = style9;
            this.cmbFunkcja.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cmbFunkcja.ColumnCaptionHeight = 17;
            this.cmbFunkcja.ColumnFooterHeight = 17;
            this.cmbFunkcja.ColumnWidth = 100;
            this.cmbFunkcja.ComboStyle = C1.Win.C1List.ComboStyleEnum.DropdownList;
            this.cmbFunkcja.ContentHeight = 15;
            this.cmbFunkcja.DataSource = this.bdsFunkcje;
            this.cmbFunkcja.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.cmbFunkcja.DropdownPosition = C1.Win.C1List.DropdownPositionEnum.RightDown;
            this.cmbFunkcja.DropDownWidth = 400;
            this.cmbFunkcja.EditorBackColor = System.Drawing.SystemColors.Window;
            this.cmbFunkcja.EditorFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cmbFunkcja.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbFunkcja.EditorHeight = 15;
            this.cmbFunkcja.Enabled = false;
            this.cmbFunkcja.EvenRowStyle = style10;
            this.cmbFunkcja.ExtendRightColumn = true;
            this.cmbFunkcja.FooterStyle = style11;
            this.cmbFunkcja.HeadingStyle = style12;
            this.cmbFunkcja.HighLightRowStyle = style13;
            this.cmbFunkcja.Images.Add(((System.Drawing.Image)(resources.GetObject("cmbFunkcja.Images"))));
            this.cmbFunkcja.ItemHeight = 15;
            this.cmbFunkcja.KolumnaOpisu = null;
            this.cmbFunkcja.KontrolkaOpisu = null;
            this.cmbFunkcja.Location = new System.Drawing.Point(101, 161);
            this.cmbFunkcja.MatchEntryTimeout = ((long)(2000));
            this.cmbFunkcja.MaxDropDownItems = ((short)(5));
            this.cmbFunkcja.MaxLength = 32767;
            this.cmbFunkcja.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cmbFunkcja.Name = "cmbFunkcja";
            this.cmbFunkcja.NullText = null;
            this.cmbFunkcja.OddRowStyle = style14;
            this.cmbFunkcja.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.cmbFunkcja.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbFunkcja.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cmbFunkcja.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cmbFunkcja.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cmbFunkcja.SelectedStyle = style15;
            this.cmbFunkcja.Size = new System.Drawing.Size(121, 21);
            this.cmbFunkcja.Style = style16;
            this.cmbFunkcja.TabIndex = 16;
            this.cmbFunkcja.PropBag = resources.GetString("cmbFunkcja.PropBag");
            // 
            // cmbWzorzec
            // 
            this.cmbWzorzec._NazwaPola = "Wzorzec funkcji";
            this.cmbWzorzec._PierwszaWartosc = -1;
            this.cmbWzorzec._Wymagane = false;
            this.cmbWzorzec.AddItemSeparator = ';';
            this.cmbWzorzec.Caption = "";
            this.cmbWzorzec.CaptionHeight = 17;
            this.cmbWzorzec.CaptionStyle = style17;
            this.cmbWzorzec.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cmbWzorzec.ColumnCaptionHeight = 17;
            this.cmbWzorzec.ColumnFooterHeight = 17;
            this.cmbWzorzec.ColumnWidth = 100;
            this.cmbWzorzec.ComboStyle = C1.Win.C1List.ComboStyleEnum.DropdownList;
            this.cmbWzorzec.ContentHeight = 15;
            this.cmbWzorzec.DataSource = this.bdsWzorce;
            this.cmbWzorzec.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.cmbWzorzec.DropdownPosition = C1.Win.C1List.DropdownPositionEnum.RightDown;
            this.cmbWzorzec.DropDownWidth = 400;
            this.cmbWzorzec.EditorBackColor = System.Drawing.SystemColors.Window;
            this.cmbWzorzec.EditorFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cmbWzorzec.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbWzorzec.EditorHeight = 15;
            this.cmbWzorzec.Enabled = false;
            this.cmbWzorzec.EvenRowStyle = style18;
            this.cmbWzorzec.ExtendRightColumn = true;
            this.cmbWzorzec.FooterStyle = style19;
            this.cmbWzorzec.HeadingStyle = style20;
            this.cmbWzorzec.HighLightRowStyle = style21;
            this.cmbWzorzec.Images.Add(((System.Drawing.Image)(resources.GetObject("cmbWzorzec.Images"))));
            this.cmbWzorzec.ItemHeight = 15;
            this.cmbWzorzec.KolumnaOpisu = null;
            this.cmbWzorzec.KontrolkaOpisu = null;
            this.cmbWzorzec.Location = new System.Drawing.Point(101, 135);
            this.cmbWzorzec.MatchEntryTimeout = ((long)(2000));
            this.cmbWzorzec.MaxDropDownItems = ((short)(5));
            this.cmbWzorzec.MaxLength = 32767;
            this.cmbWzorzec.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cmbWzorzec.Name = "cmbWzorzec";
            this.cmbWzorzec.NullText = null;
            this.cmbWzorzec.OddRowStyle = style22;
            this.cmbWzorzec.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.cmbWzorzec.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbWzorzec.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cmbWzorzec.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cmbWzorzec.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cmbWzorzec.SelectedStyle = style23;
            this.cmbWzorzec.Size = new System.Drawing.Size(121, 21);
            this.cmbWzorzec.Style = style24;
            this.cmbWzorzec.TabIndex = 17;
            this.cmbWzorzec.PropBag = resources.GetString("cmbWzorzec.PropBag");
            // 
            // txtWyrazenie
            // 
            this.txtWyrazenie._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtWyrazenie._NazwaPola = "Wyrażenie";
            this.txtWyrazenie._PoleWymagane = false;
            this.txtWyrazenie._PowiekszajPierwszaLitere = false;
            this.txtWyrazenie.EditMask = null;
            this.txtWyrazenie.Enabled = false;
            this.txtWyrazenie.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtWyrazenie.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtWyrazenie.ErrorInfo.ShowErrorMessage = false;
            this.txtWyrazenie.Location = new System.Drawing.Point(101, 188);
            this.txtWyrazenie.Multiline = true;
            this.txtWyrazenie.Name = "txtWyrazenie";
            this.txtWyrazenie.NullText = null;
            this.txtWyrazenie.Size = new System.Drawing.Size(253, 83);
            this.txtWyrazenie.TabIndex = 18;
            this.txtWyrazenie.Tag = null;
            this.txtWyrazenie.Value = "";
            // 
            // txtNazwa
            // 
            this.txtNazwa._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtNazwa._NazwaPola = "Nazwa funkcji";
            this.txtNazwa._PoleWymagane = true;
            this.txtNazwa._PowiekszajPierwszaLitere = false;
            this.txtNazwa.EditMask = null;
            this.txtNazwa.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtNazwa.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtNazwa.ErrorInfo.ShowErrorMessage = false;
            this.txtNazwa.Location = new System.Drawing.Point(101, 110);
            this.txtNazwa.MaxLength = 30;
            this.txtNazwa.Name = "txtNazwa";
            this.txtNazwa.NullText = null;
            this.txtNazwa.Size = new System.Drawing.Size(253, 20);
            this.txtNazwa.TabIndex = 19;
            this.txtNazwa.Tag = null;
            this.txtNazwa.Value = "";
            // 
            // infraTextBox2
            // 
            this.infraTextBox2._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.infraTextBox2._NazwaPola = "Funkcja";
            this.infraTextBox2._PoleWymagane = true;
            this.infraTextBox2._PowiekszajPierwszaLitere = false;
            this.infraTextBox2.EditMask = null;
            this.infraTextBox2.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.infraTextBox2.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.infraTextBox2.ErrorInfo.ShowErrorMessage = false;
            this.infraTextBox2.Location = new System.Drawing.Point(101, 84);
            this.infraTextBox2.MaxLength = 30;
            this.infraTextBox2.Name = "infraTextBox2";
            this.infraTextBox2.NullText = null;
            this.infraTextBox2.Size = new System.Drawing.Size(253, 20);
            this.infraTextBox2.TabIndex = 20;
            this.infraTextBox2.Tag = null;
            this.infraTextBox2.Value = "";
            // 
            // infraExpanderPanel1
            // 
            this.infraExpanderPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.infraExpanderPanel1.Location = new System.Drawing.Point(3, 3);
            this.infraExpanderPanel1.Name = "infraExpanderPanel1";
            this.infraExpanderPanel1.Size = new System.Drawing.Size(507, 201);
            this.infraExpanderPanel1.TabIndex = 21;
            this.infraExpanderPanel1.ZawartoscGora.BackColor = System.Drawing.Color.Transparent;
            this.infraExpanderPanel1.ZawartoscGora.Controls.Add(this.lblWyborKontStatus);
            this.infraExpanderPanel1.ZawartoscGora.Controls.Add(this.lnkWyborKont);
            this.infraExpanderPanel1.ZawartoscGora.Controls.Add(this.label11);
            this.infraExpanderPanel1.ZawartoscGora.Dock = System.Windows.Forms.DockStyle.Fill;
            this.infraExpanderPanel1.ZawartoscGora.Location = new System.Drawing.Point(0, 0);
            this.infraExpanderPanel1.ZawartoscGora.Margin = new System.Windows.Forms.Padding(0);
            this.infraExpanderPanel1.ZawartoscGora.Name = "ZawartoscGora";
            this.infraExpanderPanel1.ZawartoscGora.Size = new System.Drawing.Size(477, 30);
            this.infraExpanderPanel1.ZawartoscGora.TabIndex = 0;
            this.infraExpanderPanel1.ZawartoscRozwinieta.Controls.Add(this.dgDefWybKont);
            this.infraExpanderPanel1.ZawartoscRozwinieta.Controls.Add(this.panel2);
            this.infraExpanderPanel1.ZawartoscRozwinieta.Dock = System.Windows.Forms.DockStyle.Fill;
            this.infraExpanderPanel1.ZawartoscRozwinieta.Location = new System.Drawing.Point(0, 30);
            this.infraExpanderPanel1.ZawartoscRozwinieta.Margin = new System.Windows.Forms.Padding(0);
            this.infraExpanderPanel1.ZawartoscRozwinieta.Name = "ZawartoscRozwinieta";
            this.infraExpanderPanel1.ZawartoscRozwinieta.Size = new System.Drawing.Size(507, 171);
            this.infraExpanderPanel1.ZawartoscRozwinieta.TabIndex = 1;
            this.infraExpanderPanel1.RozwinietyChaged += new System.EventHandler(this.infraExpanderPanel1_RozwinietyChaged);
            // 
            // lblWyborKontStatus
            // 
            this.lblWyborKontStatus.AutoSize = true;
            this.lblWyborKontStatus.Location = new System.Drawing.Point(288, 9);
            this.lblWyborKontStatus.Name = "lblWyborKontStatus";
            this.lblWyborKontStatus.Size = new System.Drawing.Size(99, 13);
            this.lblWyborKontStatus.TabIndex = 11;
            this.lblWyborKontStatus.Text = "Wybór kont - status";
            // 
            // lnkWyborKont
            // 
            this.lnkWyborKont.AutoSize = true;
            this.lnkWyborKont.Location = new System.Drawing.Point(181, 9);
            this.lnkWyborKont.Name = "lnkWyborKont";
            this.lnkWyborKont.Size = new System.Drawing.Size(88, 13);
            this.lnkWyborKont.TabIndex = 10;
            this.lnkWyborKont.TabStop = true;
            this.lnkWyborKont.Text = "Pobierz z definicji";
            this.lnkWyborKont.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkWyborKont_LinkClicked);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(40, 9);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(62, 13);
            this.label11.TabIndex = 9;
            this.label11.Text = "Wybór kont";
            // 
            // dgDefWybKont
            // 
            this.dgDefWybKont.AutoSearchDelay = 5D;
            this.dgDefWybKont.ColumnInfo = resources.GetString("dgDefWybKont.ColumnInfo");
            this.dgDefWybKont.DataSource = this.bdsWybKont;
            this.dgDefWybKont.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgDefWybKont.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.dgDefWybKont.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.None;
            this.dgDefWybKont.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcrossOut;
            this.dgDefWybKont.Location = new System.Drawing.Point(0, 0);
            this.dgDefWybKont.Name = "dgDefWybKont";
            this.dgDefWybKont.OriginalFilter = "";
            this.dgDefWybKont.Rows.Count = 2;
            this.dgDefWybKont.Rows.DefaultSize = 17;
            this.dgDefWybKont.Rows.Fixed = 2;
            this.dgDefWybKont.Size = new System.Drawing.Size(507, 141);
            this.dgDefWybKont.StyleInfo = resources.GetString("dgDefWybKont.StyleInfo");
            this.dgDefWybKont.TabIndex = 4;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnWybKontDopisz);
            this.panel2.Controls.Add(this.btnWybKontUsun);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 141);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(507, 30);
            this.panel2.TabIndex = 0;
            // 
            // btnWybKontDopisz
            // 
            this.btnWybKontDopisz.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnWybKontDopisz.Location = new System.Drawing.Point(342, 3);
            this.btnWybKontDopisz.Name = "btnWybKontDopisz";
            this.btnWybKontDopisz.Size = new System.Drawing.Size(75, 23);
            this.btnWybKontDopisz.TabIndex = 1;
            this.btnWybKontDopisz.Text = "Dopi&sz";
            this.btnWybKontDopisz.UseVisualStyleBackColor = true;
            this.btnWybKontDopisz.Click += new System.EventHandler(this.btnWybKontDopisz_Click);
            // 
            // btnWybKontUsun
            // 
            this.btnWybKontUsun.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnWybKontUsun.ButtonText = "U&suń";
            this.btnWybKontUsun.Commands = new string[] {
        "Usuń wiersz",
        "Usuń wszystko"};
            this.btnWybKontUsun.Location = new System.Drawing.Point(423, 3);
            this.btnWybKontUsun.Name = "btnWybKontUsun";
            this.btnWybKontUsun.Size = new System.Drawing.Size(75, 23);
            this.btnWybKontUsun.TabIndex = 0;
            this.btnWybKontUsun.Text = "U&suń";
            this.btnWybKontUsun.UseVisualStyleBackColor = true;
            this.btnWybKontUsun.CommandClick += new Infra.Formy.DropDownButton.DropDownClick(this.btnWybKontUsun_CommandClick);
            // 
            // infraExpanderPanel3
            // 
            this.infraExpanderPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.infraExpanderPanel3.Location = new System.Drawing.Point(3, 210);
            this.infraExpanderPanel3.Name = "infraExpanderPanel3";
            this.infraExpanderPanel3.Size = new System.Drawing.Size(507, 201);
            this.infraExpanderPanel3.TabIndex = 22;
            this.infraExpanderPanel3.ZawartoscGora.BackColor = System.Drawing.Color.Transparent;
            this.infraExpanderPanel3.ZawartoscGora.Controls.Add(this.lblWyborDokStatus);
            this.infraExpanderPanel3.ZawartoscGora.Controls.Add(this.lnkWyborDok);
            this.infraExpanderPanel3.ZawartoscGora.Controls.Add(this.lblWyborDokumentowOpis);
            this.infraExpanderPanel3.ZawartoscGora.Dock = System.Windows.Forms.DockStyle.Fill;
            this.infraExpanderPanel3.ZawartoscGora.Location = new System.Drawing.Point(0, 0);
            this.infraExpanderPanel3.ZawartoscGora.Margin = new System.Windows.Forms.Padding(0);
            this.infraExpanderPanel3.ZawartoscGora.Name = "ZawartoscGora";
            this.infraExpanderPanel3.ZawartoscGora.Size = new System.Drawing.Size(477, 30);
            this.infraExpanderPanel3.ZawartoscGora.TabIndex = 0;
            this.infraExpanderPanel3.ZawartoscRozwinieta.Controls.Add(this.dgDefWybDok);
            this.infraExpanderPanel3.ZawartoscRozwinieta.Controls.Add(this.panel4);
            this.infraExpanderPanel3.ZawartoscRozwinieta.Dock = System.Windows.Forms.DockStyle.Fill;
            this.infraExpanderPanel3.ZawartoscRozwinieta.Location = new System.Drawing.Point(0, 30);
            this.infraExpanderPanel3.ZawartoscRozwinieta.Margin = new System.Windows.Forms.Padding(0);
            this.infraExpanderPanel3.ZawartoscRozwinieta.MinimumSize = new System.Drawing.Size(438, 139);
            this.infraExpanderPanel3.ZawartoscRozwinieta.Name = "ZawartoscRozwinieta";
            this.infraExpanderPanel3.ZawartoscRozwinieta.Size = new System.Drawing.Size(507, 171);
            this.infraExpanderPanel3.ZawartoscRozwinieta.TabIndex = 1;
            this.infraExpanderPanel3.RozwinietyChaged += new System.EventHandler(this.infraExpanderPanel3_RozwinietyChaged);
            // 
            // lblWyborDokStatus
            // 
            this.lblWyborDokStatus.AutoSize = true;
            this.lblWyborDokStatus.Location = new System.Drawing.Point(261, 9);
            this.lblWyborDokStatus.Name = "lblWyborDokStatus";
            this.lblWyborDokStatus.Size = new System.Drawing.Size(139, 13);
            this.lblWyborDokStatus.TabIndex = 12;
            this.lblWyborDokStatus.Text = "Wybór dokumentów - status";
            // 
            // lnkWyborDok
            // 
            this.lnkWyborDok.AutoSize = true;
            this.lnkWyborDok.Location = new System.Drawing.Point(148, 9);
            this.lnkWyborDok.Name = "lnkWyborDok";
            this.lnkWyborDok.Size = new System.Drawing.Size(88, 13);
            this.lnkWyborDok.TabIndex = 11;
            this.lnkWyborDok.TabStop = true;
            this.lnkWyborDok.Text = "Pobierz z definicji";
            this.lnkWyborDok.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkWyborDok_LinkClicked);
            // 
            // lblWyborDokumentowOpis
            // 
            this.lblWyborDokumentowOpis.AutoSize = true;
            this.lblWyborDokumentowOpis.Location = new System.Drawing.Point(8, 9);
            this.lblWyborDokumentowOpis.Name = "lblWyborDokumentowOpis";
            this.lblWyborDokumentowOpis.Size = new System.Drawing.Size(102, 13);
            this.lblWyborDokumentowOpis.TabIndex = 10;
            this.lblWyborDokumentowOpis.Text = "Wybór dokumentów";
            // 
            // dgDefWybDok
            // 
            this.dgDefWybDok.AutoSearchDelay = 5D;
            this.dgDefWybDok.ColumnInfo = resources.GetString("dgDefWybDok.ColumnInfo");
            this.dgDefWybDok.DataSource = this.bdsWybDok;
            this.dgDefWybDok.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgDefWybDok.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.dgDefWybDok.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.None;
            this.dgDefWybDok.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcrossOut;
            this.dgDefWybDok.Location = new System.Drawing.Point(0, 0);
            this.dgDefWybDok.Name = "dgDefWybDok";
            this.dgDefWybDok.OriginalFilter = "";
            this.dgDefWybDok.Rows.Count = 2;
            this.dgDefWybDok.Rows.DefaultSize = 17;
            this.dgDefWybDok.Rows.Fixed = 2;
            this.dgDefWybDok.Size = new System.Drawing.Size(507, 142);
            this.dgDefWybDok.StyleInfo = resources.GetString("dgDefWybDok.StyleInfo");
            this.dgDefWybDok.TabIndex = 2;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.btnWybDokDopisz);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel4.Location = new System.Drawing.Point(0, 142);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(507, 29);
            this.panel4.TabIndex = 3;
            // 
            // btnWybDokDopisz
            // 
            this.btnWybDokDopisz.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnWybDokDopisz.Location = new System.Drawing.Point(423, 3);
            this.btnWybDokDopisz.Name = "btnWybDokDopisz";
            this.btnWybDokDopisz.Size = new System.Drawing.Size(75, 23);
            this.btnWybDokDopisz.TabIndex = 2;
            this.btnWybDokDopisz.Text = "Z&mień";
            this.btnWybDokDopisz.UseVisualStyleBackColor = true;
            this.btnWybDokDopisz.Click += new System.EventHandler(this.btnWybDokDopisz_Click);
            // 
            // infraExpanderPanel4
            // 
            this.infraExpanderPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.infraExpanderPanel4.Location = new System.Drawing.Point(3, 417);
            this.infraExpanderPanel4.Name = "infraExpanderPanel4";
            this.infraExpanderPanel4.Size = new System.Drawing.Size(507, 203);
            this.infraExpanderPanel4.TabIndex = 24;
            this.infraExpanderPanel4.ZawartoscGora.BackColor = System.Drawing.Color.Transparent;
            this.infraExpanderPanel4.ZawartoscGora.Controls.Add(this.lblWyborObEwStatus);
            this.infraExpanderPanel4.ZawartoscGora.Controls.Add(this.lnkWyborObEw);
            this.infraExpanderPanel4.ZawartoscGora.Controls.Add(this.label10);
            this.infraExpanderPanel4.ZawartoscGora.Dock = System.Windows.Forms.DockStyle.Fill;
            this.infraExpanderPanel4.ZawartoscGora.Location = new System.Drawing.Point(0, 0);
            this.infraExpanderPanel4.ZawartoscGora.Margin = new System.Windows.Forms.Padding(0);
            this.infraExpanderPanel4.ZawartoscGora.Name = "ZawartoscGora";
            this.infraExpanderPanel4.ZawartoscGora.Size = new System.Drawing.Size(477, 30);
            this.infraExpanderPanel4.ZawartoscGora.TabIndex = 0;
            this.infraExpanderPanel4.ZawartoscRozwinieta.Controls.Add(this.infraFlexGrid2);
            this.infraExpanderPanel4.ZawartoscRozwinieta.Controls.Add(this.panel7);
            this.infraExpanderPanel4.ZawartoscRozwinieta.Dock = System.Windows.Forms.DockStyle.Fill;
            this.infraExpanderPanel4.ZawartoscRozwinieta.Location = new System.Drawing.Point(0, 30);
            this.infraExpanderPanel4.ZawartoscRozwinieta.Margin = new System.Windows.Forms.Padding(0);
            this.infraExpanderPanel4.ZawartoscRozwinieta.MinimumSize = new System.Drawing.Size(438, 139);
            this.infraExpanderPanel4.ZawartoscRozwinieta.Name = "ZawartoscRozwinieta";
            this.infraExpanderPanel4.ZawartoscRozwinieta.Size = new System.Drawing.Size(507, 173);
            this.infraExpanderPanel4.ZawartoscRozwinieta.TabIndex = 1;
            this.infraExpanderPanel4.RozwinietyChaged += new System.EventHandler(this.infraExpanderPanel4_RozwinietyChaged);
            // 
            // lblWyborObEwStatus
            // 
            this.lblWyborObEwStatus.AutoSize = true;
            this.lblWyborObEwStatus.Location = new System.Drawing.Point(272, 9);
            this.lblWyborObEwStatus.Name = "lblWyborObEwStatus";
            this.lblWyborObEwStatus.Size = new System.Drawing.Size(113, 13);
            this.lblWyborObEwStatus.TabIndex = 14;
            this.lblWyborObEwStatus.Text = "Wybór ob. ew. - status";
            // 
            // lnkWyborObEw
            // 
            this.lnkWyborObEw.AutoSize = true;
            this.lnkWyborObEw.Location = new System.Drawing.Point(165, 9);
            this.lnkWyborObEw.Name = "lnkWyborObEw";
            this.lnkWyborObEw.Size = new System.Drawing.Size(88, 13);
            this.lnkWyborObEw.TabIndex = 13;
            this.lnkWyborObEw.TabStop = true;
            this.lnkWyborObEw.Text = "Pobierz z definicji";
            this.lnkWyborObEw.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkWyborObEw_LinkClicked);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(24, 9);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(112, 13);
            this.label10.TabIndex = 12;
            this.label10.Text = "Wybór obiektów ewid.";
            // 
            // infraFlexGrid2
            // 
            this.infraFlexGrid2.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.RestrictRows;
            this.infraFlexGrid2.AutoSearchDelay = 5D;
            this.infraFlexGrid2.ColumnInfo = resources.GetString("infraFlexGrid2.ColumnInfo");
            this.infraFlexGrid2.DataSource = this.bdsWybObEw;
            this.infraFlexGrid2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.infraFlexGrid2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.infraFlexGrid2.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.None;
            this.infraFlexGrid2.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcrossOut;
            this.infraFlexGrid2.Location = new System.Drawing.Point(0, 0);
            this.infraFlexGrid2.Name = "infraFlexGrid2";
            this.infraFlexGrid2.OriginalFilter = "";
            this.infraFlexGrid2.Rows.Count = 2;
            this.infraFlexGrid2.Rows.DefaultSize = 17;
            this.infraFlexGrid2.Rows.Fixed = 2;
            this.infraFlexGrid2.Size = new System.Drawing.Size(507, 144);
            this.infraFlexGrid2.StyleInfo = resources.GetString("infraFlexGrid2.StyleInfo");
            this.infraFlexGrid2.TabIndex = 6;
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.btnWybObEwZmien);
            this.panel7.Controls.Add(this.btnWybObEwDopiszDefinicje);
            this.panel7.Controls.Add(this.btnWybObEwUsun);
            this.panel7.Controls.Add(this.btnWybObEwDopiszGrupe);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel7.Location = new System.Drawing.Point(0, 144);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(507, 29);
            this.panel7.TabIndex = 5;
            // 
            // btnWybObEwZmien
            // 
            this.btnWybObEwZmien.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnWybObEwZmien.Location = new System.Drawing.Point(339, 3);
            this.btnWybObEwZmien.Name = "btnWybObEwZmien";
            this.btnWybObEwZmien.Size = new System.Drawing.Size(78, 23);
            this.btnWybObEwZmien.TabIndex = 3;
            this.btnWybObEwZmien.Text = "Zmień";
            this.btnWybObEwZmien.UseVisualStyleBackColor = true;
            this.btnWybObEwZmien.Click += new System.EventHandler(this.btnWybObEwZmien_Click);
            // 
            // btnWybObEwDopiszDefinicje
            // 
            this.btnWybObEwDopiszDefinicje.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnWybObEwDopiszDefinicje.Location = new System.Drawing.Point(217, 3);
            this.btnWybObEwDopiszDefinicje.Name = "btnWybObEwDopiszDefinicje";
            this.btnWybObEwDopiszDefinicje.Size = new System.Drawing.Size(116, 23);
            this.btnWybObEwDopiszDefinicje.TabIndex = 2;
            this.btnWybObEwDopiszDefinicje.Text = "Dopi&sz definicję";
            this.btnWybObEwDopiszDefinicje.UseVisualStyleBackColor = true;
            this.btnWybObEwDopiszDefinicje.Click += new System.EventHandler(this.btnWybObEwDopiszDefinicje_Click);
            // 
            // btnWybObEwUsun
            // 
            this.btnWybObEwUsun.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnWybObEwUsun.AutoSize = true;
            this.btnWybObEwUsun.ButtonText = "U&suń";
            this.btnWybObEwUsun.Commands = new string[] {
        "Usuń wiersz",
        "Usuń wszystko"};
            this.btnWybObEwUsun.Location = new System.Drawing.Point(423, 3);
            this.btnWybObEwUsun.Name = "btnWybObEwUsun";
            this.btnWybObEwUsun.Size = new System.Drawing.Size(75, 23);
            this.btnWybObEwUsun.TabIndex = 1;
            this.btnWybObEwUsun.Text = "U&suń";
            this.btnWybObEwUsun.UseVisualStyleBackColor = true;
            this.btnWybObEwUsun.CommandClick += new Infra.Formy.DropDownButton.DropDownClick(this.btnWybObEwUsun_CommandClick);
            // 
            // btnWybObEwDopiszGrupe
            // 
            this.btnWybObEwDopiszGrupe.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnWybObEwDopiszGrupe.Location = new System.Drawing.Point(95, 3);
            this.btnWybObEwDopiszGrupe.Name = "btnWybObEwDopiszGrupe";
            this.btnWybObEwDopiszGrupe.Size = new System.Drawing.Size(116, 23);
            this.btnWybObEwDopiszGrupe.TabIndex = 0;
            this.btnWybObEwDopiszGrupe.Text = "Dopi&sz grupę";
            this.btnWybObEwDopiszGrupe.UseVisualStyleBackColor = true;
            this.btnWybObEwDopiszGrupe.Click += new System.EventHandler(this.btnWybObEwDopiszGrupe_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.infraExpanderPanel1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.infraExpanderPanel4, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.infraExpanderPanel3, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(377, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(513, 342);
            this.tableLayoutPanel1.TabIndex = 25;
            // 
            // cmbTyp
            // 
            this.cmbTyp._NazwaPola = "Typ funkcji";
            this.cmbTyp._PierwszaWartosc = -1;
            this.cmbTyp._Wymagane = true;
            this.cmbTyp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTyp.FormattingEnabled = true;
            this.cmbTyp.Items.AddRange(new object[] {
            "O – Obroty i salda",
            "R – Rozrachunki",
            "V – Rejestry Vat",
            "P – Pisma",
            "W – własne klienta"});
            this.cmbTyp.Location = new System.Drawing.Point(101, 57);
            this.cmbTyp.Name = "cmbTyp";
            this.cmbTyp.NullText = null;
            this.cmbTyp.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.cmbTyp.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbTyp.Size = new System.Drawing.Size(121, 21);
            this.cmbTyp.TabIndex = 27;
            this.cmbTyp.SelectedIndexChanged += new System.EventHandler(this.cmbTyp_SelectedIndexChanged);
            // 
            // dsGrupa
            // 
            this.dsGrupa.DataSetName = "DSFKEtykietyWykDM";
            this.dsGrupa.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // bdsGrupy
            // 
            this.bdsGrupy.DataMember = "Grupy";
            this.bdsGrupy.DataSource = this.dsGrupa;
            // 
            // cmbGrupa
            // 
            this.cmbGrupa._NazwaPola = "Grupa etykiet";
            this.cmbGrupa._PierwszaWartosc = -1;
            this.cmbGrupa._Wymagane = true;
            this.cmbGrupa.AddItemSeparator = ';';
            this.cmbGrupa.Caption = "";
            this.cmbGrupa.CaptionHeight = 17;
            this.cmbGrupa.CaptionStyle = style25;
            this.cmbGrupa.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cmbGrupa.ColumnCaptionHeight = 17;
            this.cmbGrupa.ColumnFooterHeight = 17;
            this.cmbGrupa.ComboStyle = C1.Win.C1List.ComboStyleEnum.DropdownList;
            this.cmbGrupa.ContentHeight = 15;
            this.cmbGrupa.DataSource = this.bdsGrupy;
            this.cmbGrupa.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.cmbGrupa.DisplayMember = "Text";
            this.cmbGrupa.EditorBackColor = System.Drawing.SystemColors.Window;
            this.cmbGrupa.EditorFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cmbGrupa.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbGrupa.EditorHeight = 15;
            this.cmbGrupa.EvenRowStyle = style26;
            this.cmbGrupa.ExtendRightColumn = true;
            this.cmbGrupa.FooterStyle = style27;
            this.cmbGrupa.HeadingStyle = style28;
            this.cmbGrupa.HighLightRowStyle = style29;
            this.cmbGrupa.Images.Add(((System.Drawing.Image)(resources.GetObject("cmbGrupa.Images"))));
            this.cmbGrupa.ItemHeight = 15;
            this.cmbGrupa.KolumnaOpisu = null;
            this.cmbGrupa.KontrolkaOpisu = null;
            this.cmbGrupa.LimitToList = true;
            this.cmbGrupa.Location = new System.Drawing.Point(101, 31);
            this.cmbGrupa.MatchEntryTimeout = ((long)(2000));
            this.cmbGrupa.MaxDropDownItems = ((short)(5));
            this.cmbGrupa.MaxLength = 32767;
            this.cmbGrupa.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cmbGrupa.Name = "cmbGrupa";
            this.cmbGrupa.NullText = null;
            this.cmbGrupa.OddRowStyle = style30;
            this.cmbGrupa.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.cmbGrupa.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbGrupa.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cmbGrupa.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cmbGrupa.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cmbGrupa.SelectedStyle = style31;
            this.cmbGrupa.Size = new System.Drawing.Size(253, 21);
            this.cmbGrupa.Style = style32;
            this.cmbGrupa.TabIndex = 28;
            this.cmbGrupa.ValueMember = "Symbol";
            this.cmbGrupa.PropBag = resources.GetString("cmbGrupa.PropBag");
            // 
            // bdsOkresy
            // 
            this.bdsOkresy.DataMember = "XOkresy";
            this.bdsOkresy.DataSource = this.ds;
            // 
            // ds
            // 
            this.ds.DataSetName = "DSFKEtykietyFunkcjeWyk";
            this.ds.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // bdsFunkcje
            // 
            this.bdsFunkcje.DataMember = "Funkcje";
            this.bdsFunkcje.DataSource = this.ds;
            // 
            // bdsWzorce
            // 
            this.bdsWzorce.DataMember = "Wzorce";
            this.bdsWzorce.DataSource = this.ds;
            // 
            // bdsWybKont
            // 
            this.bdsWybKont.DataMember = "FKWyborKontDef";
            this.bdsWybKont.DataSource = this.dsWybKont;
            // 
            // dsWybKont
            // 
            this.dsWybKont.DataSetName = "DSWybKont";
            this.dsWybKont.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // bdsWybObEw
            // 
            this.bdsWybObEw.DataMember = "FKWyborObEwDef";
            this.bdsWybObEw.DataSource = this.dsWybObEw;
            // 
            // dsWybObEw
            // 
            this.dsWybObEw.DataSetName = "DSWyborObEw";
            this.dsWybObEw.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // bdsWybDok
            // 
            this.bdsWybDok.DataMember = "FKWyborDokDef";
            this.bdsWybDok.DataSource = this.dsWybDok;
            // 
            // dsWybDok
            // 
            this.dsWybDok.DataSetName = "DSWybDok";
            this.dsWybDok.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // FrmFKEtykietyFunkcjeWykDM
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(890, 371);
            this.ControlBox = false;
            this.Controls.Add(this.cmbGrupa);
            this.Controls.Add(this.cmbTyp);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.infraTextBox2);
            this.Controls.Add(this.txtNazwa);
            this.Controls.Add(this.txtWyrazenie);
            this.Controls.Add(this.cmbWzorzec);
            this.Controls.Add(this.cmbFunkcja);
            this.Controls.Add(this.cmbOkres);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmFKEtykietyFunkcjeWykDM";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Funkcje - ";
            this.Shown += new System.EventHandler(this.FrmFKEtykietyFunkcjeWykDM_Shown);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cmbOkres)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFunkcja)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbWzorzec)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWyrazenie)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNazwa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.infraTextBox2)).EndInit();
            this.infraExpanderPanel1.ZawartoscGora.ResumeLayout(false);
            this.infraExpanderPanel1.ZawartoscGora.PerformLayout();
            this.infraExpanderPanel1.ZawartoscRozwinieta.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.infraExpanderPanel1)).EndInit();
            this.infraExpanderPanel1.ResumeLayout(false);
            this.infraExpanderPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgDefWybKont)).EndInit();
            this.panel2.ResumeLayout(false);
            this.infraExpanderPanel3.ZawartoscGora.ResumeLayout(false);
            this.infraExpanderPanel3.ZawartoscGora.PerformLayout();
            this.infraExpanderPanel3.ZawartoscRozwinieta.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.infraExpanderPanel3)).EndInit();
            this.infraExpanderPanel3.ResumeLayout(false);
            this.infraExpanderPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgDefWybDok)).EndInit();
            this.panel4.ResumeLayout(false);
            this.infraExpanderPanel4.ZawartoscGora.ResumeLayout(false);
            this.infraExpanderPanel4.ZawartoscGora.PerformLayout();
            this.infraExpanderPanel4.ZawartoscRozwinieta.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.infraExpanderPanel4)).EndInit();
            this.infraExpanderPanel4.ResumeLayout(false);
            this.infraExpanderPanel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.infraFlexGrid2)).EndInit();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dsGrupa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsGrupy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbGrupa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsOkresy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsFunkcje)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsWzorce)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsWybKont)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsWybKont)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsWybObEw)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsWybObEw)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsWybDok)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsWybDok)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
