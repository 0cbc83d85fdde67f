namespace Infra.Zentenor
{
  partial class FrmAMRodzWNPDM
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAMRodzWNPDM));
      this.label4 = new System.Windows.Forms.Label();
      this.ineRok = new Infra.Formy.InfraNumericEdit();
      this.txtNazwa = new Infra.Formy.InfraTextBox();
      this.label2 = new System.Windows.Forms.Label();
      this.panel1 = new System.Windows.Forms.Panel();
      this.btnAnuluj = new System.Windows.Forms.Button();
      this.btnOK = new System.Windows.Forms.Button();
      this.label3 = new System.Windows.Forms.Label();
      this.ineMinIl = new Infra.Formy.InfraNumericEdit();
      this.txtOpis1 = new Infra.Formy.InfraTextBox();
      this.label9 = new System.Windows.Forms.Label();
      this.txtSymbol = new Infra.Formy.InfraTextBox();
      this.label1 = new System.Windows.Forms.Label();
      this.label5 = new System.Windows.Forms.Label();
      this.pskGrupa = new Infra.Formy.ProstySlownikKontrolka();
      this.label6 = new System.Windows.Forms.Label();
      this.ineIl = new Infra.Formy.InfraNumericEdit();
      ((System.ComponentModel.ISupportInitialize)(this.ineRok)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtNazwa)).BeginInit();
      this.panel1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.ineMinIl)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtOpis1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtSymbol)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.ineIl)).BeginInit();
      this.SuspendLayout();
      // 
      // label4
      // 
      this.label4.AutoSize = true;
      this.label4.Location = new System.Drawing.Point(10, 5);
      this.label4.Name = "label4";
      this.label4.Size = new System.Drawing.Size(27, 13);
      this.label4.TabIndex = 94;
      this.label4.Text = "Rok";
      // 
      // ineRok
      // 
      this.ineRok._CyfrPoPrzecinku = 0;
      this.ineRok._NazwaPola = "Rok";
      this.ineRok.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage")));
      this.ineRok.DataType = typeof(int);
      this.ineRok.Location = new System.Drawing.Point(85, 2);
      this.ineRok.MaxLength = 4;
      this.ineRok.Name = "ineRok";
      this.ineRok.Size = new System.Drawing.Size(200, 20);
      this.ineRok.TabIndex = 0;
      this.ineRok.Tag = null;
      this.ineRok.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.UpDown;
      this.ineRok.TextChanged += new System.EventHandler(this.ineRok_TextChanged);
      // 
      // txtNazwa
      // 
      this.txtNazwa._ErrorText = "Proszę wypełnić poprawną wartością.";
      this.txtNazwa._NazwaPola = "Nazwa";
      this.txtNazwa._PoleWymagane = true;
      this.txtNazwa._PowiekszajPierwszaLitere = true;
      this.txtNazwa.EditMask = null;
      this.txtNazwa.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
      this.txtNazwa.ErrorInfo.ErrorMessageCaption = "Błąd maski";
      this.txtNazwa.ErrorInfo.ShowErrorMessage = false;
      this.txtNazwa.Location = new System.Drawing.Point(85, 56);
      this.txtNazwa.MaxLength = 30;
      this.txtNazwa.Name = "txtNazwa";
      this.txtNazwa.NullText = null;
      this.txtNazwa.Size = new System.Drawing.Size(329, 20);
      this.txtNazwa.TabIndex = 2;
      this.txtNazwa.Tag = null;
      this.txtNazwa.Value = "";
      // 
      // label2
      // 
      this.label2.AutoSize = true;
      this.label2.Location = new System.Drawing.Point(10, 59);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(40, 13);
      this.label2.TabIndex = 96;
      this.label2.Text = "Nazwa";
      // 
      // panel1
      // 
      this.panel1.Controls.Add(this.btnAnuluj);
      this.panel1.Controls.Add(this.btnOK);
      this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.panel1.Location = new System.Drawing.Point(0, 223);
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size(439, 29);
      this.panel1.TabIndex = 7;
      // 
      // btnAnuluj
      // 
      this.btnAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.btnAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnAnuluj.Image = global::Infra.Zentenor.Properties.Resources.button_Anuluj;
      this.btnAnuluj.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.btnAnuluj.Location = new System.Drawing.Point(361, 3);
      this.btnAnuluj.Name = "btnAnuluj";
      this.btnAnuluj.Size = new System.Drawing.Size(75, 23);
      this.btnAnuluj.TabIndex = 1;
      this.btnAnuluj.Text = "&Anuluj";
      this.btnAnuluj.UseVisualStyleBackColor = true;
      this.btnAnuluj.Click += new System.EventHandler(this.btnAnuluj_Click);
      // 
      // btnOK
      // 
      this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.btnOK.Image = global::Infra.Zentenor.Properties.Resources.button_OK1;
      this.btnOK.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.btnOK.Location = new System.Drawing.Point(280, 3);
      this.btnOK.Name = "btnOK";
      this.btnOK.Size = new System.Drawing.Size(75, 23);
      this.btnOK.TabIndex = 0;
      this.btnOK.Text = "&OK";
      this.btnOK.UseVisualStyleBackColor = true;
      this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
      // 
      // label3
      // 
      this.label3.AutoSize = true;
      this.label3.Location = new System.Drawing.Point(10, 160);
      this.label3.Name = "label3";
      this.label3.Size = new System.Drawing.Size(172, 13);
      this.label3.TabIndex = 103;
      this.label3.Text = "Minimalna ilość miesięcy umarzania";
      // 
      // ineMinIl
      // 
      this.ineMinIl._CyfrPoPrzecinku = 0;
      this.ineMinIl._NazwaPola = "Rok";
      this.ineMinIl.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage1")));
      this.ineMinIl.DataType = typeof(int);
      this.ineMinIl.Enabled = false;
      this.ineMinIl.Location = new System.Drawing.Point(281, 157);
      this.ineMinIl.MaxLength = 4;
      this.ineMinIl.Name = "ineMinIl";
      this.ineMinIl.Size = new System.Drawing.Size(133, 20);
      this.ineMinIl.TabIndex = 5;
      this.ineMinIl.TabStop = false;
      this.ineMinIl.Tag = null;
      this.ineMinIl.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.UpDown;
      // 
      // txtOpis1
      // 
      this.txtOpis1._ErrorText = "Proszę wypełnić poprawną wartością.";
      this.txtOpis1._NazwaPola = "Opis";
      this.txtOpis1._PoleWymagane = false;
      this.txtOpis1._PowiekszajPierwszaLitere = true;
      this.txtOpis1.EditMask = null;
      this.txtOpis1.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
      this.txtOpis1.ErrorInfo.ErrorMessageCaption = "Błąd maski";
      this.txtOpis1.ErrorInfo.ShowErrorMessage = false;
      this.txtOpis1.Location = new System.Drawing.Point(85, 184);
      this.txtOpis1.MaxLength = 60;
      this.txtOpis1.Multiline = true;
      this.txtOpis1.Name = "txtOpis1";
      this.txtOpis1.NullText = null;
      this.txtOpis1.Size = new System.Drawing.Size(329, 34);
      this.txtOpis1.TabIndex = 6;
      this.txtOpis1.Tag = null;
      this.txtOpis1.Value = "";
      // 
      // label9
      // 
      this.label9.AutoSize = true;
      this.label9.Location = new System.Drawing.Point(10, 187);
      this.label9.Name = "label9";
      this.label9.Size = new System.Drawing.Size(28, 13);
      this.label9.TabIndex = 101;
      this.label9.Text = "Opis";
      // 
      // txtSymbol
      // 
      this.txtSymbol._ErrorText = "Proszę wypełnić poprawną wartością.";
      this.txtSymbol._NazwaPola = "Symbol";
      this.txtSymbol._PoleWymagane = true;
      this.txtSymbol._PowiekszajPierwszaLitere = false;
      this.txtSymbol.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
      this.txtSymbol.EditMask = null;
      this.txtSymbol.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
      this.txtSymbol.ErrorInfo.ErrorMessageCaption = "Błąd maski";
      this.txtSymbol.ErrorInfo.ShowErrorMessage = false;
      this.txtSymbol.Location = new System.Drawing.Point(85, 29);
      this.txtSymbol.MaxLength = 6;
      this.txtSymbol.Name = "txtSymbol";
      this.txtSymbol.NullText = null;
      this.txtSymbol.Size = new System.Drawing.Size(200, 20);
      this.txtSymbol.TabIndex = 1;
      this.txtSymbol.Tag = null;
      this.txtSymbol.Value = "";
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point(10, 32);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(41, 13);
      this.label1.TabIndex = 99;
      this.label1.Text = "Symbol";
      // 
      // label5
      // 
      this.label5.AutoSize = true;
      this.label5.Location = new System.Drawing.Point(10, 87);
      this.label5.Name = "label5";
      this.label5.Size = new System.Drawing.Size(65, 13);
      this.label5.TabIndex = 106;
      this.label5.Text = "Grupa WNP";
      // 
      // pskGrupa
      // 
      this.pskGrupa._MaskaInfra = false;
      this.pskGrupa._NazwaPola = "Grupa";
      this.pskGrupa.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
      this.pskGrupa.CzlonPo = "";
      this.pskGrupa.CzlonPrzed = "";
      this.pskGrupa.EditMask = null;
      this.pskGrupa.EditorBackColor = System.Drawing.SystemColors.Window;
      this.pskGrupa.KlasaDziedzinowa = "Infra.Zentenor.AMSGrpWNP";
      this.pskGrupa.Location = new System.Drawing.Point(85, 83);
      this.pskGrupa.MaxLength = 32767;
      this.pskGrupa.Name = "pskGrupa";
      this.pskGrupa.NullText = null;
      this.pskGrupa.PlikDLL = "Zentenor.dll";
      this.pskGrupa.Size = new System.Drawing.Size(349, 40);
      this.pskGrupa.StosunekDlugosci = new decimal(new int[] {
            2,
            0,
            0,
            0});
      this.pskGrupa.StronaBledow = Infra.Formy.StronaWyswietlania.Prawa;
      this.pskGrupa.TabIndex = 3;
      this.pskGrupa.Wartosc = null;
      this.pskGrupa.OnSzukajClick += new Infra.Formy.Szukaj(this.pskGrupa_OnSzukajClick);
      // 
      // label6
      // 
      this.label6.AutoSize = true;
      this.label6.Location = new System.Drawing.Point(10, 132);
      this.label6.Name = "label6";
      this.label6.Size = new System.Drawing.Size(123, 13);
      this.label6.TabIndex = 107;
      this.label6.Text = "Ilość miesięcy umarzania";
      // 
      // ineIl
      // 
      this.ineIl._CyfrPoPrzecinku = 0;
      this.ineIl._NazwaPola = "Rok";
      this.ineIl.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage2")));
      this.ineIl.DataType = typeof(int);
      this.ineIl.Location = new System.Drawing.Point(281, 130);
      this.ineIl.MaxLength = 4;
      this.ineIl.Name = "ineIl";
      this.ineIl.Size = new System.Drawing.Size(133, 20);
      this.ineIl.TabIndex = 4;
      this.ineIl.Tag = null;
      this.ineIl.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.UpDown;
      // 
      // FrmAMRodzWNPDM
      // 
      this.AcceptButton = this.btnOK;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.btnAnuluj;
      this.ClientSize = new System.Drawing.Size(439, 252);
      this.ControlBox = false;
      this.Controls.Add(this.label6);
      this.Controls.Add(this.ineIl);
      this.Controls.Add(this.label5);
      this.Controls.Add(this.pskGrupa);
      this.Controls.Add(this.label4);
      this.Controls.Add(this.ineRok);
      this.Controls.Add(this.txtNazwa);
      this.Controls.Add(this.label2);
      this.Controls.Add(this.panel1);
      this.Controls.Add(this.label3);
      this.Controls.Add(this.ineMinIl);
      this.Controls.Add(this.txtOpis1);
      this.Controls.Add(this.label9);
      this.Controls.Add(this.txtSymbol);
      this.Controls.Add(this.label1);
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "FrmAMRodzWNPDM";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.Text = "Słownik rodzajów WNP - ";
      this.Shown += new System.EventHandler(this.FrmAMRodzWNPDM_Shown);
      ((System.ComponentModel.ISupportInitialize)(this.ineRok)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtNazwa)).EndInit();
      this.panel1.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.ineMinIl)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtOpis1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtSymbol)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.ineIl)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    private System.Windows.Forms.Label label4;
    private Infra.Formy.InfraNumericEdit ineRok;
    private Infra.Formy.InfraTextBox txtNazwa;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.Panel panel1;
    private System.Windows.Forms.Button btnAnuluj;
    private System.Windows.Forms.Button btnOK;
    private System.Windows.Forms.Label label3;
    private Infra.Formy.InfraNumericEdit ineMinIl;
    private Infra.Formy.InfraTextBox txtOpis1;
    private System.Windows.Forms.Label label9;
    private Infra.Formy.InfraTextBox txtSymbol;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.Label label5;
    private Infra.Formy.ProstySlownikKontrolka pskGrupa;
    private System.Windows.Forms.Label label6;
    private Infra.Formy.InfraNumericEdit ineIl;
  }
}
