namespace Infra.KP.Kadry.KPZATR_Stkosz
{
  partial class FrmKPZATR_StKosz_Edycja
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmKPZATR_StKosz_Edycja));
      this.panel1 = new System.Windows.Forms.Panel();
      this.label1 = new System.Windows.Forms.Label();
      this.txtNrEwid = new System.Windows.Forms.TextBox();
      this.txtNazIm = new System.Windows.Forms.TextBox();
      this.ucWarunkiUmowyPanel = new Infra.KP.Komponent.UCWarunkiUmowyPanel();
      this.panel2 = new System.Windows.Forms.Panel();
      this.btnAnuluj = new System.Windows.Forms.Button();
      this.btnOK = new System.Windows.Forms.Button();
      this.infraFormExtender1 = new Infra.Formy.InfraFormExtender(this.components);
      this.panel3 = new System.Windows.Forms.Panel();
      this.dtpDataZmiany = new Infra.Formy.InfraDateEdit();
      this.label2 = new System.Windows.Forms.Label();
      this.pskStanowisko = new Infra.Formy.ProstySlownikStruktKontrolka();
      this.labelStanowisko = new System.Windows.Forms.Label();
      this.pskKomorka = new Infra.Formy.ProstySlownikStruktKontrolka();
      this.labelKomorka = new System.Windows.Forms.Label();
      this.pskZaklad = new Infra.Formy.ProstySlownikStruktKontrolka();
      this.labelZaklad = new System.Windows.Forms.Label();
      this.grbKontoZlecenie = new Infra.KP.Komponent.GrbWczytajKontoZlecenie();
      this.panel1.SuspendLayout();
      this.panel2.SuspendLayout();
      this.panel3.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dtpDataZmiany)).BeginInit();
      this.SuspendLayout();
      // 
      // panel1
      // 
      this.panel1.Controls.Add(this.label1);
      this.panel1.Controls.Add(this.txtNrEwid);
      this.panel1.Controls.Add(this.txtNazIm);
      this.panel1.Controls.Add(this.ucWarunkiUmowyPanel);
      this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
      this.panel1.Location = new System.Drawing.Point(0, 0);
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size(759, 62);
      this.panel1.TabIndex = 1;
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point(586, 6);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(46, 13);
      this.label1.TabIndex = 1;
      this.label1.Text = "Nr ewid.";
      // 
      // txtNrEwid
      // 
      this.txtNrEwid.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.txtNrEwid.Location = new System.Drawing.Point(638, 3);
      this.txtNrEwid.Name = "txtNrEwid";
      this.txtNrEwid.ReadOnly = true;
      this.txtNrEwid.Size = new System.Drawing.Size(110, 20);
      this.txtNrEwid.TabIndex = 2;
      this.txtNrEwid.TabStop = false;
      // 
      // txtNazIm
      // 
      this.txtNazIm.Location = new System.Drawing.Point(12, 3);
      this.txtNazIm.Name = "txtNazIm";
      this.txtNazIm.ReadOnly = true;
      this.txtNazIm.Size = new System.Drawing.Size(568, 20);
      this.txtNazIm.TabIndex = 0;
      this.txtNazIm.TabStop = false;
      // 
      // ucWarunkiUmowyPanel
      // 
      this.ucWarunkiUmowyPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.ucWarunkiUmowyPanel.HelpButtonWidoczny = false;
      this.ucWarunkiUmowyPanel.Location = new System.Drawing.Point(12, 29);
      this.ucWarunkiUmowyPanel.Margin = new System.Windows.Forms.Padding(4);
      this.ucWarunkiUmowyPanel.Name = "ucWarunkiUmowyPanel";
      this.ucWarunkiUmowyPanel.Size = new System.Drawing.Size(736, 26);
      this.ucWarunkiUmowyPanel.TabIndex = 3;
      this.ucWarunkiUmowyPanel.Uprawnienia = null;
      this.ucWarunkiUmowyPanel.WybranaOsoba = null;
      this.ucWarunkiUmowyPanel.WybranaUmowa = null;
      this.ucWarunkiUmowyPanel.WybranaUmowaId = null;
      // 
      // panel2
      // 
      this.panel2.Controls.Add(this.btnAnuluj);
      this.panel2.Controls.Add(this.btnOK);
      this.panel2.Controls.Add(this.infraFormExtender1);
      this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.panel2.Location = new System.Drawing.Point(0, 302);
      this.panel2.Name = "panel2";
      this.panel2.Size = new System.Drawing.Size(759, 36);
      this.panel2.TabIndex = 2;
      // 
      // btnAnuluj
      // 
      this.btnAnuluj.Image = global::Infra.KP.Properties.Resources.button_Anuluj;
      this.btnAnuluj.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.btnAnuluj.Location = new System.Drawing.Point(678, 7);
      this.btnAnuluj.Name = "btnAnuluj";
      this.btnAnuluj.Size = new System.Drawing.Size(75, 23);
      this.btnAnuluj.TabIndex = 2;
      this.btnAnuluj.Text = "&Anuluj";
      this.btnAnuluj.UseVisualStyleBackColor = true;
      this.btnAnuluj.Click += new System.EventHandler(this.btnAnuluj_Click);
      // 
      // btnOK
      // 
      this.btnOK.Image = global::Infra.KP.Properties.Resources.button_OK;
      this.btnOK.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.btnOK.Location = new System.Drawing.Point(597, 7);
      this.btnOK.Name = "btnOK";
      this.btnOK.Size = new System.Drawing.Size(75, 23);
      this.btnOK.TabIndex = 1;
      this.btnOK.Text = "&OK";
      this.btnOK.UseVisualStyleBackColor = true;
      this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
      // 
      // infraFormExtender1
      // 
      this.infraFormExtender1.Location = new System.Drawing.Point(57, 13);
      this.infraFormExtender1.Name = "infraFormExtender1";
      this.infraFormExtender1.Size = new System.Drawing.Size(446, 16);
      this.infraFormExtender1.SupressKeyEvents = false;
      this.infraFormExtender1.TabIndex = 0;
      this.infraFormExtender1.TabStop = false;
      // 
      // panel3
      // 
      this.panel3.Controls.Add(this.dtpDataZmiany);
      this.panel3.Controls.Add(this.label2);
      this.panel3.Controls.Add(this.pskStanowisko);
      this.panel3.Controls.Add(this.labelStanowisko);
      this.panel3.Controls.Add(this.pskKomorka);
      this.panel3.Controls.Add(this.labelKomorka);
      this.panel3.Controls.Add(this.pskZaklad);
      this.panel3.Controls.Add(this.labelZaklad);
      this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panel3.Location = new System.Drawing.Point(0, 62);
      this.panel3.Name = "panel3";
      this.panel3.Size = new System.Drawing.Size(759, 118);
      this.panel3.TabIndex = 4;
      // 
      // dtpDataZmiany
      // 
      this.dtpDataZmiany._NazwaPola = "";
      this.dtpDataZmiany._Wymagane = true;
      this.dtpDataZmiany.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage")));
      this.dtpDataZmiany.ButtonImages.ModalImage = ((System.Drawing.Image)(resources.GetObject("resource.ModalImage")));
      this.dtpDataZmiany.Calendar.UIStrings.Content = new string[] {
        "&Clear:&Wyczyść",
        "&Today:&Dziś"};
      this.dtpDataZmiany.EmptyAsNull = true;
      this.dtpDataZmiany.FormatType = C1.Win.C1Input.FormatTypeEnum.ShortDate;
      this.dtpDataZmiany.Location = new System.Drawing.Point(105, 11);
      this.dtpDataZmiany.Name = "dtpDataZmiany";
      this.dtpDataZmiany.Size = new System.Drawing.Size(178, 20);
      this.dtpDataZmiany.TabIndex = 15;
      this.dtpDataZmiany.Tag = null;
      this.dtpDataZmiany.ValueChanged += new System.EventHandler(this.dtpDataZmiany_ValueChanged);
      // 
      // label2
      // 
      this.label2.AutoSize = true;
      this.label2.Location = new System.Drawing.Point(6, 14);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(65, 13);
      this.label2.TabIndex = 14;
      this.label2.Text = "Data zmiany";
      // 
      // pskStanowisko
      // 
      this.pskStanowisko._MaskaInfra = false;
      this.pskStanowisko._NazwaPola = "Stanowisko";
      this.pskStanowisko.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
      this.pskStanowisko.CzlonPo = "";
      this.pskStanowisko.CzlonPrzed = "";
      this.pskStanowisko.EditMask = null;
      this.pskStanowisko.KlasaDziedzinowa = "Infra.KP.Slowniki.KPSlStPr";
      this.pskStanowisko.Location = new System.Drawing.Point(105, 88);
      this.pskStanowisko.MaxLength = 7;
      this.pskStanowisko.Name = "pskStanowisko";
      this.pskStanowisko.NullText = null;
      this.pskStanowisko.PlikDLL = "kpnet.dll";
      this.pskStanowisko.ReadOnly = true;
      this.pskStanowisko.Size = new System.Drawing.Size(627, 20);
      this.pskStanowisko.StosunekDlugosci = 2M;
      this.pskStanowisko.StronaBledow = Infra.Formy.StronaWyswietlania.Prawa;
      this.pskStanowisko.StronaOpisu = Infra.Formy.StronaWyswietlania.Prawa;
      this.pskStanowisko.TabIndex = 13;
      this.pskStanowisko.Wartosc = null;
      this.pskStanowisko.Wymagane = false;
      // 
      // labelStanowisko
      // 
      this.labelStanowisko.AutoSize = true;
      this.labelStanowisko.Location = new System.Drawing.Point(6, 92);
      this.labelStanowisko.Name = "labelStanowisko";
      this.labelStanowisko.Size = new System.Drawing.Size(92, 13);
      this.labelStanowisko.TabIndex = 12;
      this.labelStanowisko.Text = "stanowisko służb.";
      // 
      // pskKomorka
      // 
      this.pskKomorka._MaskaInfra = false;
      this.pskKomorka._NazwaPola = "Komórka";
      this.pskKomorka.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
      this.pskKomorka.CzlonPo = "";
      this.pskKomorka.CzlonPrzed = "";
      this.pskKomorka.EditMask = null;
      this.pskKomorka.KlasaDziedzinowa = "Infra.KP.Slowniki.KPSlKOrg";
      this.pskKomorka.Location = new System.Drawing.Point(105, 66);
      this.pskKomorka.MaxLength = 7;
      this.pskKomorka.Name = "pskKomorka";
      this.pskKomorka.NullText = null;
      this.pskKomorka.PlikDLL = "kpnet.dll";
      this.pskKomorka.ReadOnly = true;
      this.pskKomorka.Size = new System.Drawing.Size(627, 20);
      this.pskKomorka.StosunekDlugosci = 2M;
      this.pskKomorka.StronaBledow = Infra.Formy.StronaWyswietlania.Prawa;
      this.pskKomorka.StronaOpisu = Infra.Formy.StronaWyswietlania.Prawa;
      this.pskKomorka.TabIndex = 11;
      this.pskKomorka.Wartosc = null;
      this.pskKomorka.Wymagane = false;
      // 
      // labelKomorka
      // 
      this.labelKomorka.AutoSize = true;
      this.labelKomorka.Location = new System.Drawing.Point(6, 70);
      this.labelKomorka.Name = "labelKomorka";
      this.labelKomorka.Size = new System.Drawing.Size(88, 13);
      this.labelKomorka.TabIndex = 10;
      this.labelKomorka.Text = "komórka organiz.";
      // 
      // pskZaklad
      // 
      this.pskZaklad._MaskaInfra = false;
      this.pskZaklad._NazwaPola = "Zakład";
      this.pskZaklad.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
      this.pskZaklad.CzlonPo = "";
      this.pskZaklad.CzlonPrzed = "";
      this.pskZaklad.EditMask = null;
      this.pskZaklad.KlasaDziedzinowa = "Infra.GarmeTor.XZaklady";
      this.pskZaklad.Location = new System.Drawing.Point(105, 44);
      this.pskZaklad.MaxLength = 3;
      this.pskZaklad.Name = "pskZaklad";
      this.pskZaklad.NullText = null;
      this.pskZaklad.PlikDLL = "garmetor.dll";
      this.pskZaklad.ReadOnly = true;
      this.pskZaklad.Size = new System.Drawing.Size(627, 20);
      this.pskZaklad.StosunekDlugosci = 2M;
      this.pskZaklad.StronaBledow = Infra.Formy.StronaWyswietlania.Prawa;
      this.pskZaklad.StronaOpisu = Infra.Formy.StronaWyswietlania.Prawa;
      this.pskZaklad.TabIndex = 9;
      this.pskZaklad.Wartosc = null;
      this.pskZaklad.Wymagane = false;
      // 
      // labelZaklad
      // 
      this.labelZaklad.AutoSize = true;
      this.labelZaklad.Location = new System.Drawing.Point(6, 48);
      this.labelZaklad.Name = "labelZaklad";
      this.labelZaklad.Size = new System.Drawing.Size(40, 13);
      this.labelZaklad.TabIndex = 8;
      this.labelZaklad.Text = "zakład";
      // 
      // grbKontoZlecenie
      // 
      this.grbKontoZlecenie.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.grbKontoZlecenie.Komorka = "";
      this.grbKontoZlecenie.Location = new System.Drawing.Point(0, 180);
      this.grbKontoZlecenie.Name = "grbKontoZlecenie";
      this.grbKontoZlecenie.OkresO = -1;
      this.grbKontoZlecenie.ReadOnly = false;
      this.grbKontoZlecenie.ReturnEmptyStringsAsNulls = true;
      this.grbKontoZlecenie.Size = new System.Drawing.Size(759, 122);
      this.grbKontoZlecenie.SyStan = null;
      this.grbKontoZlecenie.SyZak = null;
      this.grbKontoZlecenie.TabIndex = 3;
      this.grbKontoZlecenie.Zlecenie = "";
      // 
      // FrmKPZATR_StKosz_Edycja
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(759, 338);
      this.ControlBox = false;
      this.Controls.Add(this.panel3);
      this.Controls.Add(this.grbKontoZlecenie);
      this.Controls.Add(this.panel2);
      this.Controls.Add(this.panel1);
      this.Name = "FrmKPZATR_StKosz_Edycja";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.Text = "Przydział osób do kont i stanowisk kosztów - edycja";
      this.Load += new System.EventHandler(this.FrmKPZATR_StKosz_Edycja_Load);
      this.Shown += new System.EventHandler(this.FrmKPZATR_StKosz_Edycja_Shown);
      this.panel1.ResumeLayout(false);
      this.panel1.PerformLayout();
      this.panel2.ResumeLayout(false);
      this.panel3.ResumeLayout(false);
      this.panel3.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dtpDataZmiany)).EndInit();
      this.ResumeLayout(false);

    }

    #endregion

    private System.Windows.Forms.Panel panel1;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.TextBox txtNrEwid;
    private System.Windows.Forms.TextBox txtNazIm;
    private Infra.KP.Komponent.UCWarunkiUmowyPanel ucWarunkiUmowyPanel;
    private System.Windows.Forms.Panel panel2;
    private Infra.KP.Komponent.GrbWczytajKontoZlecenie grbKontoZlecenie;
    private System.Windows.Forms.Panel panel3;
    private System.Windows.Forms.Button btnAnuluj;
    private System.Windows.Forms.Button btnOK;
    private Infra.Formy.InfraFormExtender infraFormExtender1;
    private Infra.Formy.ProstySlownikStruktKontrolka pskStanowisko;
    private System.Windows.Forms.Label labelStanowisko;
    private Infra.Formy.ProstySlownikStruktKontrolka pskKomorka;
    private System.Windows.Forms.Label labelKomorka;
    private Infra.Formy.ProstySlownikStruktKontrolka pskZaklad;
    private System.Windows.Forms.Label labelZaklad;
    private Infra.Formy.InfraDateEdit dtpDataZmiany;
    private System.Windows.Forms.Label label2;
  }
}
