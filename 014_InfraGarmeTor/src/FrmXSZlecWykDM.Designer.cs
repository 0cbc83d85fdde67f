namespace Infra.GarmeTor
{
	partial class FrmXSZlecWykDM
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
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.txtOper = new System.Windows.Forms.TextBox();
			this.txtDataEdycji = new System.Windows.Forms.TextBox();
			this.lblOpisOper = new System.Windows.Forms.Label();
			this.lblOpisData = new System.Windows.Forms.Label();
			this.txtStatus = new Infra.Formy.InfraTextBox();
			this.ideDzTerminWyk = new Infra.Formy.InfraDateEdit();
			this.ideDzZam = new Infra.Formy.InfraDateEdit();
			this.ideDzOtw = new Infra.Formy.InfraDateEdit();
			this.pskSyStan = new Infra.Formy.ProstySlownikKontrolka();
			this.txtOpis = new Infra.Formy.InfraTextBox();
			this.label7 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.txtNaZak = new System.Windows.Forms.TextBox();
			this.txtSyZak = new System.Windows.Forms.TextBox();
			this.panel1 = new System.Windows.Forms.Panel();
			this.btnAnuluj = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.ifeExtend = new Infra.Formy.InfraFormExtender(this.components);
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.ucxsZlecDaneZlecenia1 = new Infra.GarmeTor.UCXSZlecDaneZlecenia();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtStatus)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ideDzTerminWyk)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ideDzZam)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ideDzOtw)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtOpis)).BeginInit();
			this.panel1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.txtOper);
			this.groupBox1.Controls.Add(this.txtDataEdycji);
			this.groupBox1.Controls.Add(this.lblOpisOper);
			this.groupBox1.Controls.Add(this.lblOpisData);
			this.groupBox1.Controls.Add(this.txtStatus);
			this.groupBox1.Controls.Add(this.ideDzTerminWyk);
			this.groupBox1.Controls.Add(this.ideDzZam);
			this.groupBox1.Controls.Add(this.ideDzOtw);
			this.groupBox1.Controls.Add(this.pskSyStan);
			this.groupBox1.Controls.Add(this.txtOpis);
			this.groupBox1.Controls.Add(this.label7);
			this.groupBox1.Controls.Add(this.label6);
			this.groupBox1.Controls.Add(this.label5);
			this.groupBox1.Controls.Add(this.label4);
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.txtNaZak);
			this.groupBox1.Controls.Add(this.txtSyZak);
			this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBox1.Location = new System.Drawing.Point(0, 327);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(605, 240);
			this.groupBox1.TabIndex = 1;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Dane wykonawcy";
			// 
			// txtOper
			// 
			this.txtOper.Location = new System.Drawing.Point(422, 208);
			this.txtOper.Name = "txtOper";
			this.txtOper.ReadOnly = true;
			this.txtOper.Size = new System.Drawing.Size(162, 20);
			this.txtOper.TabIndex = 18;
			this.txtOper.TabStop = false;
			// 
			// txtDataEdycji
			// 
			this.txtDataEdycji.Location = new System.Drawing.Point(217, 208);
			this.txtDataEdycji.Name = "txtDataEdycji";
			this.txtDataEdycji.ReadOnly = true;
			this.txtDataEdycji.Size = new System.Drawing.Size(142, 20);
			this.txtDataEdycji.TabIndex = 16;
			this.txtDataEdycji.TabStop = false;
			// 
			// lblOpisOper
			// 
			this.lblOpisOper.AutoSize = true;
			this.lblOpisOper.Location = new System.Drawing.Point(365, 211);
			this.lblOpisOper.Name = "lblOpisOper";
			this.lblOpisOper.Size = new System.Drawing.Size(51, 13);
			this.lblOpisOper.TabIndex = 17;
			this.lblOpisOper.Text = "Operator:";
			// 
			// lblOpisData
			// 
			this.lblOpisData.AutoSize = true;
			this.lblOpisData.Location = new System.Drawing.Point(12, 211);
			this.lblOpisData.Name = "lblOpisData";
			this.lblOpisData.Size = new System.Drawing.Size(105, 13);
			this.lblOpisData.TabIndex = 15;
			this.lblOpisData.Text = "Data ostatniej edycji:";
			// 
			// txtStatus
			// 
			this.txtStatus._ErrorText = "Proszę wypełnić poprawną wartością.";
			this.txtStatus._NazwaPola = "Status";
			this.txtStatus._PoleWymagane = true;
			this.txtStatus._PowiekszajPierwszaLitere = false;
			this.txtStatus.EditMask = null;
			this.txtStatus.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
			this.txtStatus.ErrorInfo.ErrorMessageCaption = "Błąd maski";
			this.txtStatus.ErrorInfo.ShowErrorMessage = false;
			this.txtStatus.Location = new System.Drawing.Point(217, 182);
			this.txtStatus.MaxLength = 3;
			this.txtStatus.Name = "txtStatus";
			this.txtStatus.NullText = "001";
			this.txtStatus.Size = new System.Drawing.Size(142, 20);
			this.txtStatus.TabIndex = 14;
			this.txtStatus.Tag = null;
			this.txtStatus.Text = "001";
			this.txtStatus.TextDetached = true;
			this.txtStatus.Value = "001";
			this.txtStatus.ReadOnlyChanged += new System.EventHandler(this.infraTextBox_ReadOnlyChanged);
			// 
			// ideDzTerminWyk
			// 
			this.ideDzTerminWyk._NazwaPola = "Termin wykonania";
			this.ideDzTerminWyk._Wymagane = false;
			this.ideDzTerminWyk.Calendar.UIStrings.Content = new string[] {
				"&Clear:&Wyczyść",
				"&Today:&Dziś"};
			this.ideDzTerminWyk.EmptyAsNull = true;
			this.ideDzTerminWyk.FormatType = (C1.Win.C1Input.FormatTypeEnum)18;
			this.ideDzTerminWyk.Location = new System.Drawing.Point(217, 130);
			this.ideDzTerminWyk.Name = "ideDzTerminWyk";
			this.ideDzTerminWyk.Size = new System.Drawing.Size(142, 20);
			this.ideDzTerminWyk.TabIndex = 10;
			this.ideDzTerminWyk.Tag = null;
			this.ideDzTerminWyk.ReadOnlyChanged += new System.EventHandler(this.infraDateEdit_ReadOnlyChanged);
			// 
			// ideDzZam
			// 
			this.ideDzZam._NazwaPola = "Data zamknięcia zlecenia u wykonawcy";
			this.ideDzZam._Wymagane = false;
			this.ideDzZam.Calendar.UIStrings.Content = new string[] {
				"&Clear:&Wyczyść",
				"&Today:&Dziś"};
			this.ideDzZam.EmptyAsNull = true;
			this.ideDzZam.FormatType = (C1.Win.C1Input.FormatTypeEnum)18;
			this.ideDzZam.Location = new System.Drawing.Point(217, 104);
			this.ideDzZam.Name = "ideDzZam";
			this.ideDzZam.Size = new System.Drawing.Size(142, 20);
			this.ideDzZam.TabIndex = 8;
			this.ideDzZam.Tag = null;
			this.ideDzZam._CustomValidation += new Infra.Formy.ValidateControl(this.ideDzZam__CustomValidation);
			this.ideDzZam.ReadOnlyChanged += new System.EventHandler(this.infraDateEdit_ReadOnlyChanged);
			// 
			// ideDzOtw
			// 
			this.ideDzOtw._NazwaPola = "Data otwarcia zlecenia u wykonawcy";
			this.ideDzOtw._Wymagane = true;
			this.ideDzOtw.Calendar.UIStrings.Content = new string[] {
				"&Clear:&Wyczyść",
				"&Today:&Dziś"};
			this.ideDzOtw.EmptyAsNull = true;
			this.ideDzOtw.FormatType = (C1.Win.C1Input.FormatTypeEnum)18;
			this.ideDzOtw.Location = new System.Drawing.Point(217, 78);
			this.ideDzOtw.Name = "ideDzOtw";
			this.ideDzOtw.Size = new System.Drawing.Size(142, 20);
			this.ideDzOtw.TabIndex = 6;
			this.ideDzOtw.Tag = null;
			this.ideDzOtw._CustomValidation += new Infra.Formy.ValidateControl(this.ideDzOtw__CustomValidation);
			this.ideDzOtw.ReadOnlyChanged += new System.EventHandler(this.infraDateEdit_ReadOnlyChanged);
			// 
			// pskSyStan
			// 
			this.pskSyStan._MaskaInfra = false;
			this.pskSyStan._NazwaPola = "Symbol wykonawcy";
			this.pskSyStan.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
			this.pskSyStan.CzlonPo = "";
			this.pskSyStan.CzlonPrzed = "";
			this.pskSyStan.EditMask = null;
			this.pskSyStan.KlasaDziedzinowa = "Infra.GarmeTor.XStanKosz";
			this.pskSyStan.Location = new System.Drawing.Point(217, 26);
			this.pskSyStan.MaxLength = 10;
			this.pskSyStan.Name = "pskSyStan";
			this.pskSyStan.NullText = null;
			this.pskSyStan.PlikDLL = "GarmeTor.dll";
			this.pskSyStan.Size = new System.Drawing.Size(368, 20);
			this.pskSyStan.StronaBledow = Infra.Formy.StronaWyswietlania.Prawa;
			this.pskSyStan.StronaOpisu = Infra.Formy.StronaWyswietlania.Prawa;
			this.pskSyStan.TabIndex = 1;
			this.pskSyStan.Wartosc = null;
			this.pskSyStan.OnSzukajClick += new Infra.Formy.Szukaj(this.pskSyStan_OnSzukajClick);
			this.pskSyStan.ReadOnlyChanged += new System.EventHandler(this.prostySlownikKontrolka_ReadOnlyChanged);
			this.pskSyStan.OnTextChange += new Infra.Formy.TextChange(this.pskSyStan_OnTextChange);
			// 
			// txtOpis
			// 
			this.txtOpis._ErrorText = "Proszę wypełnić poprawną wartością.";
			this.txtOpis._NazwaPola = "Opis zlecenia u wykonawcy";
			this.txtOpis._PoleWymagane = false;
			this.txtOpis._PowiekszajPierwszaLitere = false;
			this.txtOpis.EditMask = null;
			this.txtOpis.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
			this.txtOpis.ErrorInfo.ErrorMessageCaption = "Błąd maski";
			this.txtOpis.ErrorInfo.ShowErrorMessage = false;
			this.txtOpis.Location = new System.Drawing.Point(217, 156);
			this.txtOpis.MaxLength = 80;
			this.txtOpis.Name = "txtOpis";
			this.txtOpis.NullText = null;
			this.txtOpis.Size = new System.Drawing.Size(367, 20);
			this.txtOpis.TabIndex = 12;
			this.txtOpis.Tag = null;
			this.txtOpis.TextDetached = true;
			this.txtOpis.Value = "";
			this.txtOpis.ReadOnlyChanged += new System.EventHandler(this.infraTextBox_ReadOnlyChanged);
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(12, 185);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(40, 13);
			this.label7.TabIndex = 13;
			this.label7.Text = "Status:";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(12, 159);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(141, 13);
			this.label6.TabIndex = 11;
			this.label6.Text = "Opis zlecenia u wykonawcy:";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(12, 133);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(96, 13);
			this.label5.TabIndex = 9;
			this.label5.Text = "Termin wykonania:";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(12, 107);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(199, 13);
			this.label4.TabIndex = 7;
			this.label4.Text = "Data zamknięcia zlecenia u wykonawcy:";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(12, 81);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(186, 13);
			this.label3.TabIndex = 5;
			this.label3.Text = "Data otwarcia zlecenia u wykonawcy:";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(12, 29);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(103, 13);
			this.label2.TabIndex = 0;
			this.label2.Text = "Symbol wykonawcy:";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 55);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(145, 13);
			this.label1.TabIndex = 2;
			this.label1.Text = "Symbol zakładu wykonawcy:";
			// 
			// txtNaZak
			// 
			this.txtNaZak.Location = new System.Drawing.Point(353, 52);
			this.txtNaZak.Name = "txtNaZak";
			this.txtNaZak.ReadOnly = true;
			this.txtNaZak.Size = new System.Drawing.Size(232, 20);
			this.txtNaZak.TabIndex = 4;
			this.txtNaZak.TabStop = false;
			// 
			// txtSyZak
			// 
			this.txtSyZak.Location = new System.Drawing.Point(217, 52);
			this.txtSyZak.Name = "txtSyZak";
			this.txtSyZak.ReadOnly = true;
			this.txtSyZak.Size = new System.Drawing.Size(92, 20);
			this.txtSyZak.TabIndex = 3;
			this.txtSyZak.TabStop = false;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.btnAnuluj);
			this.panel1.Controls.Add(this.btnOK);
			this.panel1.Controls.Add(this.ifeExtend);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(0, 567);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(605, 34);
			this.panel1.TabIndex = 2;
			// 
			// btnAnuluj
			// 
			this.btnAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnAnuluj.Location = new System.Drawing.Point(518, 6);
			this.btnAnuluj.Name = "btnAnuluj";
			this.btnAnuluj.Size = new System.Drawing.Size(75, 23);
			this.btnAnuluj.TabIndex = 2;
			this.btnAnuluj.Text = "&Anuluj";
			this.btnAnuluj.UseVisualStyleBackColor = true;
			this.btnAnuluj.Click += new System.EventHandler(this.btnAnuluj_Click);
			// 
			// btnOK
			// 
			this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOK.Location = new System.Drawing.Point(437, 6);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 1;
			this.btnOK.Text = "&Ok";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// ifeExtend
			// 
			this.ifeExtend.Location = new System.Drawing.Point(12, 6);
			this.ifeExtend.Name = "ifeExtend";
			this.ifeExtend.Size = new System.Drawing.Size(446, 16);
			this.ifeExtend.SupressKeyEvents = false;
			this.ifeExtend.TabIndex = 0;
			this.ifeExtend.TabStop = false;
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.ucxsZlecDaneZlecenia1);
			this.groupBox2.Dock = System.Windows.Forms.DockStyle.Top;
			this.groupBox2.Location = new System.Drawing.Point(0, 0);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(605, 327);
			this.groupBox2.TabIndex = 0;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Dane zlecenia";
			// 
			// ucxsZlecDaneZlecenia1
			// 
			this.ucxsZlecDaneZlecenia1._EdycjaDozwolona = true;
			this.ucxsZlecDaneZlecenia1._WymaganeZlecenie = true;
			this.ucxsZlecDaneZlecenia1._Zlecenie = null;
			this.ucxsZlecDaneZlecenia1.Location = new System.Drawing.Point(6, 12);
			this.ucxsZlecDaneZlecenia1.Name = "ucxsZlecDaneZlecenia1";
			this.ucxsZlecDaneZlecenia1.Size = new System.Drawing.Size(578, 312);
			this.ucxsZlecDaneZlecenia1.TabIndex = 0;
			this.ucxsZlecDaneZlecenia1._ZlecenieChanged += new System.EventHandler(this.ucxsZlecDaneZlecenia1__ZlecenieChanged);
			// 
			// FrmXSZlecWykDM
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnAnuluj;
			this.ClientSize = new System.Drawing.Size(605, 601);
			this.ControlBox = false;
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.panel1);
			this.MaximizeBox = false;
			this.Name = "FrmXSZlecWykDM";
			this.ShowInTaskbar = false;
			this.Text = "Wykonawcy zlecenia produkcyjnego - ";
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtStatus)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ideDzTerminWyk)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ideDzZam)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ideDzOtw)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtOpis)).EndInit();
			this.panel1.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button btnAnuluj;
		private System.Windows.Forms.Button btnOK;
		private Infra.Formy.InfraFormExtender ifeExtend;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label7;
		private Infra.Formy.InfraTextBox txtOpis;
		private Infra.Formy.InfraTextBox txtStatus;
		private Infra.Formy.InfraDateEdit ideDzTerminWyk;
		private Infra.Formy.InfraDateEdit ideDzZam;
		private Infra.Formy.InfraDateEdit ideDzOtw;
		private Infra.Formy.ProstySlownikKontrolka pskSyStan;
		private System.Windows.Forms.TextBox txtOper;
		private System.Windows.Forms.TextBox txtDataEdycji;
		private System.Windows.Forms.Label lblOpisOper;
		private System.Windows.Forms.Label lblOpisData;
		private System.Windows.Forms.TextBox txtNaZak;
		private System.Windows.Forms.TextBox txtSyZak;
		private System.Windows.Forms.GroupBox groupBox2;
		private UCXSZlecDaneZlecenia ucxsZlecDaneZlecenia1;
	}
}
