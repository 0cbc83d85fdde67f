#pragma warning disable CS0108, CS0162, CS0219, CS1591, CS8019, CS8981
namespace Infra.GarmeTor.XKP.XKOPEWOS
{	using C1.Win.C1Input;
	
	
	
	
	
	
	
	
	
	
	
	
	using System;
	
	
	
	
	
	
	
	
	partial class FrmXKOPEWOS_UPRZAWOD_Dopisz : System.Windows.Forms.Form
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Button btnAnuluj;
		private System.Windows.Forms.Button btnOk;
		
		private global::Infra.Formy.InfraFormExtender infraFormExtender1;
		
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private global::Infra.Formy.ProstySlownikKontrolka pskKodUprZawod;
		private global::Infra.Formy.InfraTextBox txtNrDokumentu;
		private global::Infra.Formy.InfraDateEdit ideDataDokumentu;
		private global::Infra.Formy.InfraDateEdit ideDataWaznosci;
		private global::Infra.Formy.InfraDateEdit ideDataNabycia;
		private global::Infra.Formy.InfraTextBox txtKomentarz;
		private global::Infra.Formy.InfraDopisywanieTextBox txtNazwaPodmiotu;
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmXKOPEWOS_UPRZAWOD_Dopisz));
			this.panel1 = new System.Windows.Forms.Panel();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.txtNazwaPodmiotu = new global::Infra.Formy.InfraDopisywanieTextBox();
			this.txtKomentarz = new global::Infra.Formy.InfraTextBox();
			this.txtNrDokumentu = new global::Infra.Formy.InfraTextBox();
			this.ideDataDokumentu = new global::Infra.Formy.InfraDateEdit();
			this.ideDataWaznosci = new global::Infra.Formy.InfraDateEdit();
			this.ideDataNabycia = new global::Infra.Formy.InfraDateEdit();
			this.pskKodUprZawod = new global::Infra.Formy.ProstySlownikKontrolka();
			this.label9 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.panel2 = new System.Windows.Forms.Panel();
			this.btnAnuluj = new System.Windows.Forms.Button();
			this.btnOk = new System.Windows.Forms.Button();
			this.infraFormExtender1 = new global::Infra.Formy.InfraFormExtender(this.components);
			this.panel1.SuspendLayout();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtKomentarz)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtNrDokumentu)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ideDataDokumentu)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ideDataWaznosci)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ideDataNabycia)).BeginInit();
			this.panel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.groupBox1);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Padding = new System.Windows.Forms.Padding(8);
			this.panel1.Size = new System.Drawing.Size(469, 232);
			this.panel1.TabIndex = 0;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.txtNazwaPodmiotu);
			this.groupBox1.Controls.Add(this.txtKomentarz);
			this.groupBox1.Controls.Add(this.txtNrDokumentu);
			this.groupBox1.Controls.Add(this.ideDataDokumentu);
			this.groupBox1.Controls.Add(this.ideDataWaznosci);
			this.groupBox1.Controls.Add(this.ideDataNabycia);
			this.groupBox1.Controls.Add(this.pskKodUprZawod);
			this.groupBox1.Controls.Add(this.label9);
			this.groupBox1.Controls.Add(this.label8);
			this.groupBox1.Controls.Add(this.label5);
			this.groupBox1.Controls.Add(this.label4);
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBox1.Location = new System.Drawing.Point(8, 8);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(453, 216);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Dane uprawnienia zwodowego";
			// 
			// txtNazwaPodmiotu
			// 
			this.txtNazwaPodmiotu._NazwaPola = "Nazwa podmiotu";
			this.txtNazwaPodmiotu._Wymagane = false;
			this.txtNazwaPodmiotu.Location = new System.Drawing.Point(155, 152);
			this.txtNazwaPodmiotu.Name = "txtNazwaPodmiotu";
			// 
			// 
			// 
			this.txtNazwaPodmiotu.PoleTekstowe.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
			this.txtNazwaPodmiotu.PoleTekstowe.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
			this.txtNazwaPodmiotu.PoleTekstowe.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtNazwaPodmiotu.PoleTekstowe.Location = new System.Drawing.Point(0, 0);
			this.txtNazwaPodmiotu.PoleTekstowe.Name = "txtTekst";
			this.txtNazwaPodmiotu.PoleTekstowe.Size = new System.Drawing.Size(211, 20);
			this.txtNazwaPodmiotu.PoleTekstowe.TabIndex = 0;
			this.txtNazwaPodmiotu.Size = new System.Drawing.Size(271, 20);
			this.txtNazwaPodmiotu.TabIndex = 11;
			this.txtNazwaPodmiotu.SzukajClick += new System.EventHandler(this.txtNazwaPodmiotu_SzukajClick);
			this.txtNazwaPodmiotu.DodajClick += new System.EventHandler(this.txtNazwaPodmiotu_DodajClick);
			this.txtNazwaPodmiotu._CustomValidation += new Infra.Formy.ValidateControl(this.txtNazwaPodmiotu__CustomValidation);
			// 
			// txtKomentarz
			// 
			this.txtKomentarz._ErrorText = "Proszę wypełnić poprawną wartością.";
			this.txtKomentarz._NazwaPola = "Komentarz";
			this.txtKomentarz._PoleWymagane = false;
			this.txtKomentarz._PowiekszajPierwszaLitere = false;
			this.txtKomentarz.EditMask = null;
			this.txtKomentarz.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
			this.txtKomentarz.ErrorInfo.ErrorMessageCaption = "Błąd maski";
			this.txtKomentarz.ErrorInfo.ShowErrorMessage = false;
			this.txtKomentarz.Location = new System.Drawing.Point(155, 177);
			this.txtKomentarz.MaxLength = 50;
			this.txtKomentarz.Name = "txtKomentarz";
			this.txtKomentarz.NullText = null;
			this.txtKomentarz.Size = new System.Drawing.Size(271, 20);
			this.txtKomentarz.TabIndex = 13;
			this.txtKomentarz.Tag = null;
			this.txtKomentarz.Value = "";
			// 
			// txtNrDokumentu
			// 
			this.txtNrDokumentu._ErrorText = "Proszę wypełnić poprawną wartością.";
			this.txtNrDokumentu._NazwaPola = "Nr dokumentu";
			this.txtNrDokumentu._PoleWymagane = false;
			this.txtNrDokumentu._PowiekszajPierwszaLitere = false;
			this.txtNrDokumentu.EditMask = null;
			this.txtNrDokumentu.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
			this.txtNrDokumentu.ErrorInfo.ErrorMessageCaption = "Błąd maski";
			this.txtNrDokumentu.ErrorInfo.ShowErrorMessage = false;
			this.txtNrDokumentu.Location = new System.Drawing.Point(155, 102);
			this.txtNrDokumentu.MaxLength = 40;
			this.txtNrDokumentu.Name = "txtNrDokumentu";
			this.txtNrDokumentu.NullText = null;
			this.txtNrDokumentu.Size = new System.Drawing.Size(271, 20);
			this.txtNrDokumentu.TabIndex = 7;
			this.txtNrDokumentu.Tag = null;
			this.txtNrDokumentu.Value = "";
			// 
			// ideDataDokumentu
			// 
			this.ideDataDokumentu._NazwaPola = "Data dokumentu";
			this.ideDataDokumentu._Wymagane = false;
			this.ideDataDokumentu.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage")));
			this.ideDataDokumentu.ButtonImages.ModalImage = ((System.Drawing.Image)(resources.GetObject("resource.ModalImage")));
			this.ideDataDokumentu.Calendar.UIStrings.Content = new string[] {
        "&Clear:&Wyczyść",
        "&Today:&Dziś"};
			this.ideDataDokumentu.EmptyAsNull = true;
			this.ideDataDokumentu.FormatType = C1.Win.C1Input.FormatTypeEnum.ShortDate;
			this.ideDataDokumentu.Location = new System.Drawing.Point(155, 127);
			this.ideDataDokumentu.Name = "ideDataDokumentu";
			this.ideDataDokumentu.Size = new System.Drawing.Size(271, 20);
			this.ideDataDokumentu.TabIndex = 9;
			this.ideDataDokumentu.Tag = null;
			// 
			// ideDataWaznosci
			// 
			this.ideDataWaznosci._NazwaPola = "Data ważności";
			this.ideDataWaznosci._Wymagane = false;
			this.ideDataWaznosci.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage1")));
			this.ideDataWaznosci.ButtonImages.ModalImage = ((System.Drawing.Image)(resources.GetObject("resource.ModalImage1")));
			this.ideDataWaznosci.Calendar.UIStrings.Content = new string[] {
        "&Clear:&Wyczyść",
        "&Today:&Dziś"};
			this.ideDataWaznosci.EmptyAsNull = true;
			this.ideDataWaznosci.FormatType = C1.Win.C1Input.FormatTypeEnum.ShortDate;
			this.ideDataWaznosci.Location = new System.Drawing.Point(155, 77);
			this.ideDataWaznosci.Name = "ideDataWaznosci";
			this.ideDataWaznosci.Size = new System.Drawing.Size(271, 20);
			this.ideDataWaznosci.TabIndex = 5;
			this.ideDataWaznosci.Tag = null;
			// 
			// ideDataNabycia
			// 
			this.ideDataNabycia._NazwaPola = "Data nabycia";
			this.ideDataNabycia._Wymagane = true;
			this.ideDataNabycia.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage2")));
			this.ideDataNabycia.ButtonImages.ModalImage = ((System.Drawing.Image)(resources.GetObject("resource.ModalImage2")));
			this.ideDataNabycia.Calendar.UIStrings.Content = new string[] {
        "&Clear:&Wyczyść",
        "&Today:&Dziś"};
			this.ideDataNabycia.EmptyAsNull = true;
			this.ideDataNabycia.FormatType = C1.Win.C1Input.FormatTypeEnum.ShortDate;
			this.ideDataNabycia.Location = new System.Drawing.Point(155, 52);
			this.ideDataNabycia.Name = "ideDataNabycia";
			this.ideDataNabycia.Size = new System.Drawing.Size(271, 20);
			this.ideDataNabycia.TabIndex = 3;
			this.ideDataNabycia.Tag = null;
			this.ideDataNabycia.Leave += new System.EventHandler(this.ideDataNabycia_Leave);
			// 
			// pskKodUprZawod
			// 
			this.pskKodUprZawod._MaskaInfra = false;
			this.pskKodUprZawod._NazwaPola = "Kod uprawnienia";
			this.pskKodUprZawod.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
			this.pskKodUprZawod.CzlonPo = "";
			this.pskKodUprZawod.CzlonPrzed = "";
			this.pskKodUprZawod.EditMask = null;
			this.pskKodUprZawod.EditorBackColor = System.Drawing.SystemColors.Window;
			this.pskKodUprZawod.KlasaDziedzinowa = "Infra.KP.Dziedzinowa.KPSlRozne";
			this.pskKodUprZawod.Location = new System.Drawing.Point(155, 27);
			this.pskKodUprZawod.MaxLength = 7;
			this.pskKodUprZawod.Name = "pskKodUprZawod";
			this.pskKodUprZawod.NullText = null;
			this.pskKodUprZawod.PlikDLL = "kpnet.dll";
			this.pskKodUprZawod.Size = new System.Drawing.Size(271, 20);
			this.pskKodUprZawod.StosunekDlugosci = 2M;
			this.pskKodUprZawod.StronaBledow = Infra.Formy.StronaWyswietlania.Lewa;
			this.pskKodUprZawod.StronaOpisu = Infra.Formy.StronaWyswietlania.Lewa;
			this.pskKodUprZawod.TabIndex = 1;
			this.pskKodUprZawod.Wartosc = null;
			this.pskKodUprZawod.OnSzukajClick += new Infra.Formy.Szukaj(this.pskKodUprZawod_OnSzukajClick);
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(27, 180);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(60, 13);
			this.label9.TabIndex = 12;
			this.label9.Text = "Komentarz:";
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(27, 155);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(89, 13);
			this.label8.TabIndex = 10;
			this.label8.Text = "Nazwa podmiotu:";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(27, 105);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(77, 13);
			this.label5.TabIndex = 6;
			this.label5.Text = "Nr dokumentu:";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(27, 130);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(89, 13);
			this.label4.TabIndex = 8;
			this.label4.Text = "Data dokumentu:";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(27, 80);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(80, 13);
			this.label3.TabIndex = 4;
			this.label3.Text = "Data ważności:";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(27, 55);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(73, 13);
			this.label2.TabIndex = 2;
			this.label2.Text = "Data nabycia:";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(27, 30);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(89, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Kod uprawnienia:";
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.btnAnuluj);
			this.panel2.Controls.Add(this.btnOk);
			this.panel2.Controls.Add(this.infraFormExtender1);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel2.Location = new System.Drawing.Point(0, 232);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(469, 35);
			this.panel2.TabIndex = 1;
			// 
			// btnAnuluj
			// 
			this.btnAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnAnuluj.Image = global::Infra.KP.Properties.Resources.button_Anuluj;
			this.btnAnuluj.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnAnuluj.Location = new System.Drawing.Point(386, 6);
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
			this.btnOk.Location = new System.Drawing.Point(305, 6);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(75, 23);
			this.btnOk.TabIndex = 0;
			this.btnOk.Text = "&Ok";
			this.btnOk.UseVisualStyleBackColor = true;
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// infraFormExtender1
			// 
			this.infraFormExtender1.Location = new System.Drawing.Point(12, 13);
			this.infraFormExtender1.Name = "infraFormExtender1";
			this.infraFormExtender1.Size = new System.Drawing.Size(446, 16);
			this.infraFormExtender1.SupressKeyEvents = false;
			this.infraFormExtender1.TabIndex = 2;
			this.infraFormExtender1.TabStop = false;
			// 
			// FrmXKOPEWOS_UPRZAWOD_Dopisz
			// 
			this.AcceptButton = this.btnOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnAnuluj;
			this.ClientSize = new System.Drawing.Size(469, 267);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.panel2);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmXKOPEWOS_UPRZAWOD_Dopisz";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Uprawnienie zawodowe - {0}";
			this.Load += new System.EventHandler(this.FrmXKOPEWOS_UPRZAWOD_Dopisz_Load);
			this.panel1.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtKomentarz)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtNrDokumentu)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ideDataDokumentu)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ideDataWaznosci)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ideDataNabycia)).EndInit();
			this.panel2.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
#pragma warning restore CS0108, CS0162, CS0219, CS1591, CS8019, CS8981
