namespace Infra.Mandaty
{
    partial class FrmMDTUpomnieniaDM
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose( bool disposing )
        {
            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( FrmMDTUpomnieniaDM ) );
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnAnulowanie = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnAnuluj = new System.Windows.Forms.Button();
            this.infraFormExtender1 = new Infra.Formy.InfraFormExtender( this.components );
            this.txtNrUp = new Infra.Formy.InfraTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.pskDecyzja = new Infra.Formy.ProstySlownikKontrolka();
            this.label2 = new System.Windows.Forms.Label();
            this.nudKoszt = new Infra.Formy.InfraNumericEdit();
            this.label7 = new System.Windows.Forms.Label();
            this.dtpTermPlat = new Infra.Formy.InfraDateEdit();
            this.dtpDataOtrz = new Infra.Formy.InfraDateEdit();
            this.dtpDataWys = new Infra.Formy.InfraDateEdit();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.chkAktywne = new System.Windows.Forms.CheckBox();
            this.panel2.SuspendLayout();
            ( ( System.ComponentModel.ISupportInitialize )( this.txtNrUp ) ).BeginInit();
            ( ( System.ComponentModel.ISupportInitialize )( this.nudKoszt ) ).BeginInit();
            ( ( System.ComponentModel.ISupportInitialize )( this.dtpTermPlat ) ).BeginInit();
            ( ( System.ComponentModel.ISupportInitialize )( this.dtpDataOtrz ) ).BeginInit();
            ( ( System.ComponentModel.ISupportInitialize )( this.dtpDataWys ) ).BeginInit();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.Controls.Add( this.btnAnulowanie );
            this.panel2.Controls.Add( this.btnOK );
            this.panel2.Controls.Add( this.btnAnuluj );
            this.panel2.Controls.Add( this.infraFormExtender1 );
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point( 0, 274 );
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size( 384, 34 );
            this.panel2.TabIndex = 13;
            // 
            // btnAnulowanie
            // 
            this.btnAnulowanie.Image = global::Infra.Mandaty.Properties.Resources.Edit_UndoHS;
            this.btnAnulowanie.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAnulowanie.Location = new System.Drawing.Point( 3, 6 );
            this.btnAnulowanie.Name = "btnAnulowanie";
            this.btnAnulowanie.Size = new System.Drawing.Size( 150, 23 );
            this.btnAnulowanie.TabIndex = 3;
            this.btnAnulowanie.Text = "Anuluj upomnienie";
            this.btnAnulowanie.UseVisualStyleBackColor = true;
            this.btnAnulowanie.Visible = false;
            this.btnAnulowanie.Click += new System.EventHandler( this.button1_Click );
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.btnOK.Image = global::Infra.Mandaty.Properties.Resources.button_OK;
            this.btnOK.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnOK.Location = new System.Drawing.Point( 225, 6 );
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size( 75, 23 );
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "&OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler( this.btnOK_Click );
            // 
            // btnAnuluj
            // 
            this.btnAnuluj.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.btnAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAnuluj.Image = global::Infra.Mandaty.Properties.Resources.button_Anuluj;
            this.btnAnuluj.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAnuluj.Location = new System.Drawing.Point( 306, 6 );
            this.btnAnuluj.Name = "btnAnuluj";
            this.btnAnuluj.Size = new System.Drawing.Size( 75, 23 );
            this.btnAnuluj.TabIndex = 2;
            this.btnAnuluj.Text = "&Anuluj";
            this.btnAnuluj.UseVisualStyleBackColor = true;
            this.btnAnuluj.Click += new System.EventHandler( this.btnAnuluj_Click );
            // 
            // infraFormExtender1
            // 
            this.infraFormExtender1.Location = new System.Drawing.Point( 3, 13 );
            this.infraFormExtender1.Name = "infraFormExtender1";
            this.infraFormExtender1.Size = new System.Drawing.Size( 446, 16 );
            this.infraFormExtender1.SupressKeyEvents = false;
            this.infraFormExtender1.TabIndex = 0;
            this.infraFormExtender1.TabStop = false;
            // 
            // txtNrUp
            // 
            this.txtNrUp._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtNrUp._NazwaPola = "Numer upomnienia";
            this.txtNrUp._PoleWymagane = true;
            this.txtNrUp._PowiekszajPierwszaLitere = false;
            this.txtNrUp.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left ) | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.txtNrUp.EditMask = null;
            this.txtNrUp.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtNrUp.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtNrUp.ErrorInfo.ShowErrorMessage = false;
            this.txtNrUp.Location = new System.Drawing.Point( 118, 9 );
            this.txtNrUp.MaxLength = 22;
            this.txtNrUp.Name = "txtNrUp";
            this.txtNrUp.NullText = null;
            this.txtNrUp.Size = new System.Drawing.Size( 244, 20 );
            this.txtNrUp.TabIndex = 1;
            this.txtNrUp.Tag = null;
            this.txtNrUp.Value = "";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point( 8, 12 );
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size( 95, 13 );
            this.label1.TabIndex = 0;
            this.label1.Text = "Numer upomnienia";
            // 
            // pskDecyzja
            // 
            this.pskDecyzja._MaskaInfra = false;
            this.pskDecyzja._NazwaPola = "Decyzja";
            this.pskDecyzja.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left ) | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.pskDecyzja.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.pskDecyzja.CzlonPo = "";
            this.pskDecyzja.CzlonPrzed = "";
            this.pskDecyzja.EditMask = null;
            this.pskDecyzja.EditorBackColor = System.Drawing.SystemColors.Window;
            this.pskDecyzja.KlasaDziedzinowa = "Infra.Mandaty.MDTDecyzje";
            this.pskDecyzja.Location = new System.Drawing.Point( 118, 45 );
            this.pskDecyzja.MaxLength = 128;
            this.pskDecyzja.Name = "pskDecyzja";
            this.pskDecyzja.NullText = null;
            this.pskDecyzja.PlikDLL = "Mandaty.dll";
            this.pskDecyzja.Size = new System.Drawing.Size( 264, 40 );
            this.pskDecyzja.StosunekDlugosci = new decimal( new int[] {
            2,
            0,
            0,
            0} );
            this.pskDecyzja.StronaBledow = Infra.Formy.StronaWyswietlania.Prawa;
            this.pskDecyzja.TabIndex = 3;
            this.pskDecyzja.Wartosc = null;
            this.pskDecyzja.OnSzukajClick += new Infra.Formy.Szukaj( this.pskDecyzja_OnSzukajClick );
            this.pskDecyzja.OnTextChange += new Infra.Formy.TextChange( this.pskDecyzja_OnTextChange );
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point( 8, 48 );
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size( 45, 13 );
            this.label2.TabIndex = 2;
            this.label2.Text = "Decyzja";
            // 
            // nudKoszt
            // 
            this.nudKoszt._NazwaPola = "Koszt";
            this.nudKoszt.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left ) | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.nudKoszt.ButtonImages.DropImage = ( ( System.Drawing.Image )( resources.GetObject( "resource.DropImage" ) ) );
            this.nudKoszt.Location = new System.Drawing.Point( 118, 104 );
            this.nudKoszt.Name = "nudKoszt";
            this.nudKoszt.Size = new System.Drawing.Size( 244, 20 );
            this.nudKoszt.TabIndex = 5;
            this.nudKoszt.Tag = null;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point( 8, 107 );
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size( 33, 13 );
            this.label7.TabIndex = 4;
            this.label7.Text = "Koszt";
            // 
            // dtpTermPlat
            // 
            this.dtpTermPlat._NazwaPola = "Termin płatności";
            this.dtpTermPlat._Wymagane = false;
            this.dtpTermPlat.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left ) | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.dtpTermPlat.ButtonImages.DropImage = ( ( System.Drawing.Image )( resources.GetObject( "resource.DropImage1" ) ) );
            this.dtpTermPlat.ButtonImages.ModalImage = ( ( System.Drawing.Image )( resources.GetObject( "resource.ModalImage" ) ) );
            this.dtpTermPlat.Calendar.UIStrings.Content = new string[] {
            "&Clear:&Wyczyść",
            "&Today:&Dziś"};
            this.dtpTermPlat.EmptyAsNull = true;
            this.dtpTermPlat.FormatType = C1.Win.C1Input.FormatTypeEnum.ShortDate;
            this.dtpTermPlat.Location = new System.Drawing.Point( 118, 221 );
            this.dtpTermPlat.Name = "dtpTermPlat";
            this.dtpTermPlat.Size = new System.Drawing.Size( 249, 20 );
            this.dtpTermPlat.TabIndex = 11;
            this.dtpTermPlat.Tag = null;
            // 
            // dtpDataOtrz
            // 
            this.dtpDataOtrz._NazwaPola = "Data otrzymania";
            this.dtpDataOtrz._Wymagane = false;
            this.dtpDataOtrz.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left ) | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.dtpDataOtrz.ButtonImages.DropImage = ( ( System.Drawing.Image )( resources.GetObject( "resource.DropImage2" ) ) );
            this.dtpDataOtrz.ButtonImages.ModalImage = ( ( System.Drawing.Image )( resources.GetObject( "resource.ModalImage1" ) ) );
            this.dtpDataOtrz.Calendar.UIStrings.Content = new string[] {
            "&Clear:&Wyczyść",
            "&Today:&Dziś"};
            this.dtpDataOtrz.EmptyAsNull = true;
            this.dtpDataOtrz.FormatType = C1.Win.C1Input.FormatTypeEnum.ShortDate;
            this.dtpDataOtrz.Location = new System.Drawing.Point( 118, 180 );
            this.dtpDataOtrz.Name = "dtpDataOtrz";
            this.dtpDataOtrz.Size = new System.Drawing.Size( 244, 20 );
            this.dtpDataOtrz.TabIndex = 9;
            this.dtpDataOtrz.Tag = null;
            this.dtpDataOtrz.ValueChanged += new System.EventHandler( this.dtpDataOtrz_ValueChanged );
            // 
            // dtpDataWys
            // 
            this.dtpDataWys._NazwaPola = "Data wystawienia";
            this.dtpDataWys._Wymagane = true;
            this.dtpDataWys.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left ) | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.dtpDataWys.ButtonImages.DropImage = ( ( System.Drawing.Image )( resources.GetObject( "resource.DropImage3" ) ) );
            this.dtpDataWys.ButtonImages.ModalImage = ( ( System.Drawing.Image )( resources.GetObject( "resource.ModalImage2" ) ) );
            this.dtpDataWys.Calendar.UIStrings.Content = new string[] {
            "&Clear:&Wyczyść",
            "&Today:&Dziś"};
            this.dtpDataWys.EmptyAsNull = true;
            this.dtpDataWys.FormatType = C1.Win.C1Input.FormatTypeEnum.ShortDate;
            this.dtpDataWys.Location = new System.Drawing.Point( 118, 141 );
            this.dtpDataWys.Name = "dtpDataWys";
            this.dtpDataWys.Size = new System.Drawing.Size( 244, 20 );
            this.dtpDataWys.TabIndex = 7;
            this.dtpDataWys.Tag = null;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point( 8, 144 );
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size( 90, 13 );
            this.label6.TabIndex = 6;
            this.label6.Text = "Data wystawienia";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point( 8, 183 );
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size( 83, 13 );
            this.label5.TabIndex = 8;
            this.label5.Text = "Data otrzymania";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point( 8, 224 );
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size( 86, 13 );
            this.label4.TabIndex = 10;
            this.label4.Text = "Termin płatności";
            // 
            // chkAktywne
            // 
            this.chkAktywne.AutoSize = true;
            this.chkAktywne.Checked = true;
            this.chkAktywne.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAktywne.Location = new System.Drawing.Point( 118, 253 );
            this.chkAktywne.Name = "chkAktywne";
            this.chkAktywne.Size = new System.Drawing.Size( 67, 17 );
            this.chkAktywne.TabIndex = 12;
            this.chkAktywne.Text = "Aktywne";
            this.chkAktywne.UseVisualStyleBackColor = true;
            // 
            // FrmMDTUpomnieniaDM
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size( 384, 308 );
            this.Controls.Add( this.chkAktywne );
            this.Controls.Add( this.dtpTermPlat );
            this.Controls.Add( this.dtpDataOtrz );
            this.Controls.Add( this.dtpDataWys );
            this.Controls.Add( this.label6 );
            this.Controls.Add( this.label5 );
            this.Controls.Add( this.label4 );
            this.Controls.Add( this.nudKoszt );
            this.Controls.Add( this.label7 );
            this.Controls.Add( this.pskDecyzja );
            this.Controls.Add( this.label2 );
            this.Controls.Add( this.txtNrUp );
            this.Controls.Add( this.label1 );
            this.Controls.Add( this.panel2 );
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ( ( System.Drawing.Icon )( resources.GetObject( "$this.Icon" ) ) );
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmMDTUpomnieniaDM";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Upomnienie - ";
            this.Load += new System.EventHandler( this.FrmMDTDaneDodatkoweDM_Load );
            this.Shown += new System.EventHandler( this.FrmMDTDaneDodatkoweDM_Shown );
            this.panel2.ResumeLayout( false );
            ( ( System.ComponentModel.ISupportInitialize )( this.txtNrUp ) ).EndInit();
            ( ( System.ComponentModel.ISupportInitialize )( this.nudKoszt ) ).EndInit();
            ( ( System.ComponentModel.ISupportInitialize )( this.dtpTermPlat ) ).EndInit();
            ( ( System.ComponentModel.ISupportInitialize )( this.dtpDataOtrz ) ).EndInit();
            ( ( System.ComponentModel.ISupportInitialize )( this.dtpDataWys ) ).EndInit();
            this.ResumeLayout( false );
            this.PerformLayout();
        }

        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnAnuluj;
        private Infra.Formy.InfraFormExtender infraFormExtender1;
        private Infra.Formy.InfraTextBox txtNrUp;
        private System.Windows.Forms.Label label1;
        private Infra.Formy.ProstySlownikKontrolka pskDecyzja;
        private System.Windows.Forms.Label label2;
        private Infra.Formy.InfraNumericEdit nudKoszt;
        private System.Windows.Forms.Label label7;
        private Infra.Formy.InfraDateEdit dtpTermPlat;
        private Infra.Formy.InfraDateEdit dtpDataOtrz;
        private Infra.Formy.InfraDateEdit dtpDataWys;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.CheckBox chkAktywne;
        private System.Windows.Forms.Button btnAnulowanie;
    }
}
