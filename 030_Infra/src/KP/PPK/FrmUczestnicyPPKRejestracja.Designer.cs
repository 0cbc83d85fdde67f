namespace Infra.KP.PPK
{
  partial class FrmUczestnicyPPKRejestracja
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmUczestnicyPPKRejestracja));
      this.panel1 = new System.Windows.Forms.Panel();
      this.btnAnuluj = new System.Windows.Forms.Button();
      this.btnOk = new System.Windows.Forms.Button();
      this.ifeExtender = new Infra.Formy.InfraFormExtender(this.components);
      this.panel2 = new System.Windows.Forms.Panel();
      this.lblTytul2 = new System.Windows.Forms.Label();
      this.lblTytul1 = new System.Windows.Forms.Label();
      this.lblDataZmiany = new System.Windows.Forms.Label();
      this.label1 = new System.Windows.Forms.Label();
      this.lblProcentWplatyIndywid = new System.Windows.Forms.Label();
      this.label2 = new System.Windows.Forms.Label();
      this.label3 = new System.Windows.Forms.Label();
      this.label4 = new System.Windows.Forms.Label();
      this.txtOpisProcDodPrac = new System.Windows.Forms.TextBox();
      this.ideDataZmiany = new Infra.Formy.InfraDateEdit();
      this.ideData1Naliczenia = new Infra.Formy.InfraDateEdit();
      this.txtProcWplPodst = new Infra.Formy.InfraTextBox();
      this.txtProcWplDod = new Infra.Formy.InfraTextBox();
      this.txtProcWplDodPracodawcy = new Infra.Formy.InfraTextBox();
      this.chkObnizonaPodstawaPrac = new System.Windows.Forms.CheckBox();
      this.grupaLinia1 = new Infra.Formy.GrupaLinia();
      this.grupaLinia2 = new Infra.Formy.GrupaLinia();
      this.grupaLinia3 = new Infra.Formy.GrupaLinia();
      this.txtEMail = new System.Windows.Forms.TextBox();
      this.label6 = new System.Windows.Forms.Label();
      this.txtTelefon = new System.Windows.Forms.TextBox();
      this.label5 = new System.Windows.Forms.Label();
      this.grupaLinia4 = new Infra.Formy.GrupaLinia();
      this.lblInformacjeOPrac = new System.Windows.Forms.Label();
      this.grupaLinia5 = new Infra.Formy.GrupaLinia();
      this.label7 = new System.Windows.Forms.Label();
      this.cmbZgloszeniePPK = new System.Windows.Forms.ComboBox();
      this.panel1.SuspendLayout();
      this.panel2.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.ideDataZmiany)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.ideData1Naliczenia)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtProcWplPodst)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtProcWplDod)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtProcWplDodPracodawcy)).BeginInit();
      this.SuspendLayout();
      // 
      // panel1
      // 
      this.panel1.BackColor = System.Drawing.SystemColors.Control;
      this.panel1.Controls.Add(this.btnAnuluj);
      this.panel1.Controls.Add(this.btnOk);
      this.panel1.Controls.Add(this.ifeExtender);
      this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.panel1.Location = new System.Drawing.Point(0, 591);
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size(619, 41);
      this.panel1.TabIndex = 28;
      // 
      // btnAnuluj
      // 
      this.btnAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.btnAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnAnuluj.Image = global::Infra.KP.Properties.Resources.button_Anuluj;
      this.btnAnuluj.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.btnAnuluj.Location = new System.Drawing.Point(532, 9);
      this.btnAnuluj.Name = "btnAnuluj";
      this.btnAnuluj.Size = new System.Drawing.Size(75, 23);
      this.btnAnuluj.TabIndex = 1;
      this.btnAnuluj.Text = "&Anuluj";
      this.btnAnuluj.UseVisualStyleBackColor = true;
      // 
      // btnOk
      // 
      this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.btnOk.Image = global::Infra.KP.Properties.Resources.button_OK;
      this.btnOk.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.btnOk.Location = new System.Drawing.Point(451, 9);
      this.btnOk.Name = "btnOk";
      this.btnOk.Size = new System.Drawing.Size(75, 23);
      this.btnOk.TabIndex = 0;
      this.btnOk.Text = "&OK";
      this.btnOk.UseVisualStyleBackColor = true;
      this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
      // 
      // ifeExtender
      // 
      this.ifeExtender.Location = new System.Drawing.Point(12, 14);
      this.ifeExtender.Name = "ifeExtender";
      this.ifeExtender.Size = new System.Drawing.Size(446, 18);
      this.ifeExtender.SupressKeyEvents = false;
      this.ifeExtender.TabIndex = 2;
      this.ifeExtender.TabStop = false;
      // 
      // panel2
      // 
      this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.panel2.Controls.Add(this.lblTytul2);
      this.panel2.Controls.Add(this.lblTytul1);
      this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
      this.panel2.Location = new System.Drawing.Point(0, 0);
      this.panel2.Name = "panel2";
      this.panel2.Size = new System.Drawing.Size(619, 50);
      this.panel2.TabIndex = 0;
      // 
      // lblTytul2
      // 
      this.lblTytul2.AutoSize = true;
      this.lblTytul2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.lblTytul2.Location = new System.Drawing.Point(13, 29);
      this.lblTytul2.Name = "lblTytul2";
      this.lblTytul2.Size = new System.Drawing.Size(44, 16);
      this.lblTytul2.TabIndex = 1;
      this.lblTytul2.Text = "Tytul2";
      // 
      // lblTytul1
      // 
      this.lblTytul1.AutoSize = true;
      this.lblTytul1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.lblTytul1.Location = new System.Drawing.Point(13, 4);
      this.lblTytul1.Name = "lblTytul1";
      this.lblTytul1.Size = new System.Drawing.Size(44, 16);
      this.lblTytul1.TabIndex = 0;
      this.lblTytul1.Text = "Tytul1";
      // 
      // lblDataZmiany
      // 
      this.lblDataZmiany.AutoSize = true;
      this.lblDataZmiany.Location = new System.Drawing.Point(16, 65);
      this.lblDataZmiany.Name = "lblDataZmiany";
      this.lblDataZmiany.Size = new System.Drawing.Size(97, 13);
      this.lblDataZmiany.TabIndex = 1;
      this.lblDataZmiany.Text = "Data przystąpienia:";
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point(16, 92);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(107, 13);
      this.label1.TabIndex = 3;
      this.label1.Text = "Data 1-go naliczenia:";
      // 
      // lblProcentWplatyIndywid
      // 
      this.lblProcentWplatyIndywid.AutoSize = true;
      this.lblProcentWplatyIndywid.Location = new System.Drawing.Point(42, 185);
      this.lblProcentWplatyIndywid.Name = "lblProcentWplatyIndywid";
      this.lblProcentWplatyIndywid.Size = new System.Drawing.Size(163, 13);
      this.lblProcentWplatyIndywid.TabIndex = 7;
      this.lblProcentWplatyIndywid.Text = "% obniżony wpłaty podstawowej:";
      // 
      // label2
      // 
      this.label2.AutoSize = true;
      this.label2.Location = new System.Drawing.Point(42, 255);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(111, 13);
      this.label2.TabIndex = 10;
      this.label2.Text = "% wpłaty dodatkowej:";
      // 
      // label3
      // 
      this.label3.AutoSize = true;
      this.label3.Location = new System.Drawing.Point(42, 330);
      this.label3.Name = "label3";
      this.label3.Size = new System.Drawing.Size(172, 13);
      this.label3.TabIndex = 13;
      this.label3.Text = "% wpłaty dodatkowej pracodawcy:";
      // 
      // label4
      // 
      this.label4.AutoSize = true;
      this.label4.Location = new System.Drawing.Point(42, 361);
      this.label4.Name = "label4";
      this.label4.Size = new System.Drawing.Size(122, 13);
      this.label4.TabIndex = 15;
      this.label4.Text = "Opis wplaty dodatkowej:";
      // 
      // txtOpisProcDodPrac
      // 
      this.txtOpisProcDodPrac.Location = new System.Drawing.Point(218, 358);
      this.txtOpisProcDodPrac.MaxLength = 500;
      this.txtOpisProcDodPrac.Name = "txtOpisProcDodPrac";
      this.txtOpisProcDodPrac.Size = new System.Drawing.Size(368, 20);
      this.txtOpisProcDodPrac.TabIndex = 16;
      // 
      // ideDataZmiany
      // 
      this.ideDataZmiany._NazwaPola = "Data przystąpienia / zmiany";
      this.ideDataZmiany._Wymagane = true;
      this.ideDataZmiany.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage")));
      this.ideDataZmiany.ButtonImages.ModalImage = ((System.Drawing.Image)(resources.GetObject("resource.ModalImage")));
      this.ideDataZmiany.Calendar.UIStrings.Content = new string[] {
        "&Clear:&Wyczyść",
        "&Today:&Dziś"};
      this.ideDataZmiany.EmptyAsNull = true;
      this.ideDataZmiany.FormatType = C1.Win.C1Input.FormatTypeEnum.ShortDate;
      this.ideDataZmiany.Location = new System.Drawing.Point(218, 62);
      this.ideDataZmiany.Name = "ideDataZmiany";
      this.ideDataZmiany.Size = new System.Drawing.Size(146, 20);
      this.ideDataZmiany.TabIndex = 2;
      this.ideDataZmiany.Tag = null;
      this.ideDataZmiany._CustomValidation += new Infra.Formy.ValidateControl(this.ideDataZmiany__CustomValidation);
      this.ideDataZmiany.ValueChanged += new System.EventHandler(this.ideDataZmiany_ValueChanged);
      // 
      // ideData1Naliczenia
      // 
      this.ideData1Naliczenia._NazwaPola = "Data 1-go naliczenia";
      this.ideData1Naliczenia._Wymagane = true;
      this.ideData1Naliczenia.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage1")));
      this.ideData1Naliczenia.ButtonImages.ModalImage = ((System.Drawing.Image)(resources.GetObject("resource.ModalImage1")));
      this.ideData1Naliczenia.Calendar.UIStrings.Content = new string[] {
        "&Clear:&Wyczyść",
        "&Today:&Dziś"};
      this.ideData1Naliczenia.EmptyAsNull = true;
      this.ideData1Naliczenia.FormatType = C1.Win.C1Input.FormatTypeEnum.ShortDate;
      this.ideData1Naliczenia.Location = new System.Drawing.Point(218, 89);
      this.ideData1Naliczenia.Name = "ideData1Naliczenia";
      this.ideData1Naliczenia.Size = new System.Drawing.Size(146, 20);
      this.ideData1Naliczenia.TabIndex = 4;
      this.ideData1Naliczenia.Tag = null;
      this.ideData1Naliczenia._CustomValidation += new Infra.Formy.ValidateControl(this.ideData1Naliczenia__CustomValidation);
      // 
      // txtProcWplPodst
      // 
      this.txtProcWplPodst._AktualizujWartosc = false;
      this.txtProcWplPodst._ErrorText = "Proszę wypełnić poprawną wartością.";
      this.txtProcWplPodst._NazwaPola = "% wpłaty podstawowej";
      this.txtProcWplPodst._PoleWymagane = true;
      this.txtProcWplPodst._PowiekszajPierwszaLitere = false;
      this.txtProcWplPodst.CustomFormat = "N2";
      this.txtProcWplPodst.DataType = typeof(decimal);
      this.txtProcWplPodst.EditMask = null;
      this.txtProcWplPodst.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
      this.txtProcWplPodst.ErrorInfo.ErrorMessageCaption = "Błąd maski";
      this.txtProcWplPodst.ErrorInfo.ShowErrorMessage = false;
      this.txtProcWplPodst.FormatType = C1.Win.C1Input.FormatTypeEnum.Decimal;
      this.txtProcWplPodst.Location = new System.Drawing.Point(218, 182);
      this.txtProcWplPodst.Name = "txtProcWplPodst";
      this.txtProcWplPodst.NullText = null;
      this.txtProcWplPodst.Size = new System.Drawing.Size(83, 20);
      this.txtProcWplPodst.TabIndex = 8;
      this.txtProcWplPodst.Tag = null;
      this.txtProcWplPodst.TextDetached = false;
      this.txtProcWplPodst._CustomValidation += new Infra.Formy.ValidateControl(this.txtProcWplPodst__CustomValidation);
      // 
      // txtProcWplDod
      // 
      this.txtProcWplDod._AktualizujWartosc = false;
      this.txtProcWplDod._ErrorText = "Proszę wypełnić poprawną wartością.";
      this.txtProcWplDod._NazwaPola = "% wpłaty dodatkowej";
      this.txtProcWplDod._PoleWymagane = false;
      this.txtProcWplDod._PowiekszajPierwszaLitere = false;
      this.txtProcWplDod.CustomFormat = "N2";
      this.txtProcWplDod.DataType = typeof(decimal);
      this.txtProcWplDod.EditMask = null;
      this.txtProcWplDod.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
      this.txtProcWplDod.ErrorInfo.ErrorMessageCaption = "Błąd maski";
      this.txtProcWplDod.ErrorInfo.ShowErrorMessage = false;
      this.txtProcWplDod.FormatType = C1.Win.C1Input.FormatTypeEnum.Decimal;
      this.txtProcWplDod.Location = new System.Drawing.Point(218, 252);
      this.txtProcWplDod.Name = "txtProcWplDod";
      this.txtProcWplDod.NullText = null;
      this.txtProcWplDod.Size = new System.Drawing.Size(83, 20);
      this.txtProcWplDod.TabIndex = 11;
      this.txtProcWplDod.Tag = null;
      this.txtProcWplDod.TextDetached = false;
      this.txtProcWplDod._CustomValidation += new Infra.Formy.ValidateControl(this.txtProcWplDod__CustomValidation);
      // 
      // txtProcWplDodPracodawcy
      // 
      this.txtProcWplDodPracodawcy._AktualizujWartosc = false;
      this.txtProcWplDodPracodawcy._ErrorText = "Proszę wypełnić poprawną wartością.";
      this.txtProcWplDodPracodawcy._NazwaPola = "% wpłaty dodatkowej pracodawcy";
      this.txtProcWplDodPracodawcy._PoleWymagane = false;
      this.txtProcWplDodPracodawcy._PowiekszajPierwszaLitere = false;
      this.txtProcWplDodPracodawcy.CustomFormat = "N2";
      this.txtProcWplDodPracodawcy.DataType = typeof(decimal);
      this.txtProcWplDodPracodawcy.EditMask = null;
      this.txtProcWplDodPracodawcy.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
      this.txtProcWplDodPracodawcy.ErrorInfo.ErrorMessageCaption = "Błąd maski";
      this.txtProcWplDodPracodawcy.ErrorInfo.ShowErrorMessage = false;
      this.txtProcWplDodPracodawcy.FormatType = C1.Win.C1Input.FormatTypeEnum.Decimal;
      this.txtProcWplDodPracodawcy.Location = new System.Drawing.Point(218, 327);
      this.txtProcWplDodPracodawcy.Name = "txtProcWplDodPracodawcy";
      this.txtProcWplDodPracodawcy.NullText = null;
      this.txtProcWplDodPracodawcy.Size = new System.Drawing.Size(83, 20);
      this.txtProcWplDodPracodawcy.TabIndex = 14;
      this.txtProcWplDodPracodawcy.Tag = null;
      this.txtProcWplDodPracodawcy.TextDetached = false;
      this.txtProcWplDodPracodawcy._CustomValidation += new Infra.Formy.ValidateControl(this.txtProcWplDodPracodawcy__CustomValidation);
      // 
      // chkObnizonaPodstawaPrac
      // 
      this.chkObnizonaPodstawaPrac.AutoSize = true;
      this.chkObnizonaPodstawaPrac.Location = new System.Drawing.Point(218, 152);
      this.chkObnizonaPodstawaPrac.Name = "chkObnizonaPodstawaPrac";
      this.chkObnizonaPodstawaPrac.Size = new System.Drawing.Size(239, 17);
      this.chkObnizonaPodstawaPrac.TabIndex = 6;
      this.chkObnizonaPodstawaPrac.Text = "Stosuj obniżony procent wpłaty podstawowej";
      this.chkObnizonaPodstawaPrac.UseVisualStyleBackColor = true;
      this.chkObnizonaPodstawaPrac.CheckedChanged += new System.EventHandler(this.chkObnizonaPodstawaPrac_CheckedChanged);
      // 
      // grupaLinia1
      // 
      this.grupaLinia1.Location = new System.Drawing.Point(15, 123);
      this.grupaLinia1.Name = "grupaLinia1";
      this.grupaLinia1.Size = new System.Drawing.Size(577, 23);
      this.grupaLinia1.TabIndex = 5;
      this.grupaLinia1.Text = "Wpłata podstawowa pracownika";
      // 
      // grupaLinia2
      // 
      this.grupaLinia2.Location = new System.Drawing.Point(15, 223);
      this.grupaLinia2.Name = "grupaLinia2";
      this.grupaLinia2.Size = new System.Drawing.Size(577, 23);
      this.grupaLinia2.TabIndex = 9;
      this.grupaLinia2.Text = "Wpłata dodatkowa pracownika";
      // 
      // grupaLinia3
      // 
      this.grupaLinia3.Location = new System.Drawing.Point(15, 295);
      this.grupaLinia3.Name = "grupaLinia3";
      this.grupaLinia3.Size = new System.Drawing.Size(577, 23);
      this.grupaLinia3.TabIndex = 12;
      this.grupaLinia3.Text = "Wpłata dodatkowa pracodawcy";
      // 
      // txtEMail
      // 
      this.txtEMail.Location = new System.Drawing.Point(214, 469);
      this.txtEMail.MaxLength = 500;
      this.txtEMail.Name = "txtEMail";
      this.txtEMail.Size = new System.Drawing.Size(372, 20);
      this.txtEMail.TabIndex = 23;
      // 
      // label6
      // 
      this.label6.AutoSize = true;
      this.label6.Location = new System.Drawing.Point(42, 472);
      this.label6.Name = "label6";
      this.label6.Size = new System.Drawing.Size(38, 13);
      this.label6.TabIndex = 22;
      this.label6.Text = "E-mail:";
      // 
      // txtTelefon
      // 
      this.txtTelefon.Location = new System.Drawing.Point(214, 442);
      this.txtTelefon.MaxLength = 500;
      this.txtTelefon.Name = "txtTelefon";
      this.txtTelefon.Size = new System.Drawing.Size(372, 20);
      this.txtTelefon.TabIndex = 21;
      // 
      // label5
      // 
      this.label5.AutoSize = true;
      this.label5.Location = new System.Drawing.Point(42, 445);
      this.label5.Name = "label5";
      this.label5.Size = new System.Drawing.Size(46, 13);
      this.label5.TabIndex = 20;
      this.label5.Text = "Telefon:";
      // 
      // grupaLinia4
      // 
      this.grupaLinia4.Location = new System.Drawing.Point(15, 404);
      this.grupaLinia4.Name = "grupaLinia4";
      this.grupaLinia4.Size = new System.Drawing.Size(577, 23);
      this.grupaLinia4.TabIndex = 17;
      this.grupaLinia4.Text = "Dane kontaktowe przekazane do PPK";
      // 
      // lblInformacjeOPrac
      // 
      this.lblInformacjeOPrac.Location = new System.Drawing.Point(379, 65);
      this.lblInformacjeOPrac.Name = "lblInformacjeOPrac";
      this.lblInformacjeOPrac.Size = new System.Drawing.Size(207, 44);
      this.lblInformacjeOPrac.TabIndex = 25;
      this.lblInformacjeOPrac.Text = "Wiek na dzień: 32 lata, staż do PPK: 1 rok";
      // 
      // grupaLinia5
      // 
      this.grupaLinia5.Location = new System.Drawing.Point(15, 512);
      this.grupaLinia5.Name = "grupaLinia5";
      this.grupaLinia5.Size = new System.Drawing.Size(577, 23);
      this.grupaLinia5.TabIndex = 24;
      this.grupaLinia5.Text = "Zgłoszenie informacji do PPK";
      // 
      // label7
      // 
      this.label7.AutoSize = true;
      this.label7.Location = new System.Drawing.Point(42, 544);
      this.label7.Name = "label7";
      this.label7.Size = new System.Drawing.Size(145, 13);
      this.label7.TabIndex = 25;
      this.label7.Text = "Zgłoszenie informacji w PPK:";
      // 
      // cmbZgloszeniePPK
      // 
      this.cmbZgloszeniePPK.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cmbZgloszeniePPK.FormattingEnabled = true;
      this.cmbZgloszeniePPK.Items.AddRange(new object[] {
            "Zgłoś przez plik wczytany w PPK",
            "Informacja już zgłoszona w PPK"});
      this.cmbZgloszeniePPK.Location = new System.Drawing.Point(214, 541);
      this.cmbZgloszeniePPK.Name = "cmbZgloszeniePPK";
      this.cmbZgloszeniePPK.Size = new System.Drawing.Size(372, 21);
      this.cmbZgloszeniePPK.TabIndex = 27;
      // 
      // FrmUczestnicyPPKRejestracja
      // 
      this.AcceptButton = this.btnOk;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.btnAnuluj;
      this.ClientSize = new System.Drawing.Size(619, 632);
      this.Controls.Add(this.cmbZgloszeniePPK);
      this.Controls.Add(this.label7);
      this.Controls.Add(this.grupaLinia5);
      this.Controls.Add(this.lblInformacjeOPrac);
      this.Controls.Add(this.grupaLinia4);
      this.Controls.Add(this.txtEMail);
      this.Controls.Add(this.label6);
      this.Controls.Add(this.txtTelefon);
      this.Controls.Add(this.label5);
      this.Controls.Add(this.grupaLinia3);
      this.Controls.Add(this.grupaLinia2);
      this.Controls.Add(this.grupaLinia1);
      this.Controls.Add(this.chkObnizonaPodstawaPrac);
      this.Controls.Add(this.txtProcWplDodPracodawcy);
      this.Controls.Add(this.txtProcWplDod);
      this.Controls.Add(this.txtProcWplPodst);
      this.Controls.Add(this.ideData1Naliczenia);
      this.Controls.Add(this.ideDataZmiany);
      this.Controls.Add(this.txtOpisProcDodPrac);
      this.Controls.Add(this.label4);
      this.Controls.Add(this.label3);
      this.Controls.Add(this.label2);
      this.Controls.Add(this.lblProcentWplatyIndywid);
      this.Controls.Add(this.label1);
      this.Controls.Add(this.lblDataZmiany);
      this.Controls.Add(this.panel2);
      this.Controls.Add(this.panel1);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "FrmUczestnicyPPKRejestracja";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Rejestracja pracownika w PPK";
      this.Load += new System.EventHandler(this.FrmUczesnicyPPKRejestracja_Load);
      this.panel1.ResumeLayout(false);
      this.panel2.ResumeLayout(false);
      this.panel2.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.ideDataZmiany)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.ideData1Naliczenia)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtProcWplPodst)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtProcWplDod)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtProcWplDodPracodawcy)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #endregion

    private System.Windows.Forms.Panel panel1;
    private Formy.InfraFormExtender ifeExtender;
    private System.Windows.Forms.Button btnAnuluj;
    private System.Windows.Forms.Button btnOk;
    private System.Windows.Forms.Panel panel2;
    private System.Windows.Forms.Label lblTytul2;
    private System.Windows.Forms.Label lblTytul1;
    private System.Windows.Forms.Label lblDataZmiany;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.Label lblProcentWplatyIndywid;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.TextBox txtOpisProcDodPrac;
    private Formy.InfraDateEdit ideDataZmiany;
    private Formy.InfraDateEdit ideData1Naliczenia;
    private Formy.InfraTextBox txtProcWplPodst;
    private Formy.InfraTextBox txtProcWplDod;
    private Formy.InfraTextBox txtProcWplDodPracodawcy;
    private System.Windows.Forms.CheckBox chkObnizonaPodstawaPrac;
    private Formy.GrupaLinia grupaLinia1;
    private Formy.GrupaLinia grupaLinia2;
    private Formy.GrupaLinia grupaLinia3;
    private System.Windows.Forms.TextBox txtEMail;
    private System.Windows.Forms.Label label6;
    private System.Windows.Forms.TextBox txtTelefon;
    private System.Windows.Forms.Label label5;
    private Formy.GrupaLinia grupaLinia4;
    private System.Windows.Forms.Label lblInformacjeOPrac;
    private Formy.GrupaLinia grupaLinia5;
    private System.Windows.Forms.Label label7;
    private System.Windows.Forms.ComboBox cmbZgloszeniePPK;
  }
}
