namespace Infra.GarmeTor {
	partial class FrmXSZlecMatDM {
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing) {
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
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.txtOper = new System.Windows.Forms.TextBox();
			this.txtDataEdycji = new System.Windows.Forms.TextBox();
			this.lblOpisOper = new System.Windows.Forms.Label();
			this.lblOpisData = new System.Windows.Forms.Label();
			this.chkAktywny = new System.Windows.Forms.CheckBox();
			this.txtOpis = new Infra.Formy.InfraTextBox();
			this.txtStatus = new Infra.Formy.InfraTextBox();
			this.txtCenaSr = new Infra.Formy.NumBox();
			this.txtNormaWar = new Infra.Formy.NumBox();
			this.txtNormaIlo = new Infra.Formy.NumBox();
			this.pskSyMat = new Infra.Formy.ProstySlownikKontrolka();
			this.label8 = new System.Windows.Forms.Label();
			this.txtSyJeMi = new System.Windows.Forms.TextBox();
			this.label7 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.btnAnuluj = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.ifeExtend = new Infra.Formy.InfraFormExtender(this.components);
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.ucxsZlecDaneZlecenia = new UCXSZlecDaneZlecenia();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtOpis)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtStatus)).BeginInit();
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
			this.groupBox1.Controls.Add(this.chkAktywny);
			this.groupBox1.Controls.Add(this.txtOpis);
			this.groupBox1.Controls.Add(this.txtStatus);
			this.groupBox1.Controls.Add(this.txtCenaSr);
			this.groupBox1.Controls.Add(this.txtNormaWar);
			this.groupBox1.Controls.Add(this.txtNormaIlo);
			this.groupBox1.Controls.Add(this.pskSyMat);
			this.groupBox1.Controls.Add(this.label8);
			this.groupBox1.Controls.Add(this.txtSyJeMi);
			this.groupBox1.Controls.Add(this.label7);
			this.groupBox1.Controls.Add(this.label6);
			this.groupBox1.Controls.Add(this.label5);
			this.groupBox1.Controls.Add(this.label4);
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.groupBox1.Location = new System.Drawing.Point(0, 327);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(605, 259);
			this.groupBox1.TabIndex = 1;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Dane normy materiałowej";
			// 
			// txtOper
			// 
			this.txtOper.Location = new System.Drawing.Point(422, 233);
			this.txtOper.Name = "txtOper";
			this.txtOper.ReadOnly = true;
			this.txtOper.Size = new System.Drawing.Size(160, 20);
			this.txtOper.TabIndex = 21;
			this.txtOper.TabStop = false;
			// 
			// txtDataEdycji
			// 
			this.txtDataEdycji.Location = new System.Drawing.Point(205, 233);
			this.txtDataEdycji.Name = "txtDataEdycji";
			this.txtDataEdycji.ReadOnly = true;
			this.txtDataEdycji.Size = new System.Drawing.Size(154, 20);
			this.txtDataEdycji.TabIndex = 19;
			this.txtDataEdycji.TabStop = false;
			// 
			// lblOpisOper
			// 
			this.lblOpisOper.AutoSize = true;
			this.lblOpisOper.Location = new System.Drawing.Point(365, 236);
			this.lblOpisOper.Name = "lblOpisOper";
			this.lblOpisOper.Size = new System.Drawing.Size(51, 13);
			this.lblOpisOper.TabIndex = 20;
			this.lblOpisOper.Text = "Operator:";
			// 
			// lblOpisData
			// 
			this.lblOpisData.AutoSize = true;
			this.lblOpisData.Location = new System.Drawing.Point(9, 236);
			this.lblOpisData.Name = "lblOpisData";
			this.lblOpisData.Size = new System.Drawing.Size(105, 13);
			this.lblOpisData.TabIndex = 18;
			this.lblOpisData.Text = "Data ostatniej edycji:";
			// 
			// chkAktywny
			// 
			this.chkAktywny.AutoSize = true;
			this.chkAktywny.Checked = true;
			this.chkAktywny.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkAktywny.Location = new System.Drawing.Point(205, 210);
			this.chkAktywny.Name = "chkAktywny";
			this.chkAktywny.Size = new System.Drawing.Size(15, 14);
			this.chkAktywny.TabIndex = 15;
			this.chkAktywny.UseVisualStyleBackColor = true;
			// 
			// txtOpis
			// 
			this.txtOpis._ErrorText = "Proszę wypełnić poprawną wartością.";
			this.txtOpis._NazwaPola = "Opis normy materiałowej";
			this.txtOpis._PoleWymagane = false;
			this.txtOpis._PowiekszajPierwszaLitere = false;
			this.txtOpis.EditMask = null;
			this.txtOpis.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
			this.txtOpis.ErrorInfo.ErrorMessageCaption = "Błąd maski";
			this.txtOpis.ErrorInfo.ShowErrorMessage = false;
			this.txtOpis.Location = new System.Drawing.Point(205, 156);
			this.txtOpis.MaxLength = 80;
			this.txtOpis.Name = "txtOpis";
			this.txtOpis.NullText = null;
			this.txtOpis.Size = new System.Drawing.Size(377, 20);
			this.txtOpis.TabIndex = 11;
			this.txtOpis.Tag = null;
			this.txtOpis.TextDetached = true;
			this.txtOpis.Value = "";
			this.txtOpis.ReadOnlyChanged += new System.EventHandler(this.infraTextBox_ReadOnlyChanged);
			// 
			// txtStatus
			// 
			this.txtStatus._ErrorText = "Proszę wypełnić poprawną wartością.";
			this.txtStatus._NazwaPola = "Status normy";
			this.txtStatus._PoleWymagane = true;
			this.txtStatus._PowiekszajPierwszaLitere = false;
			this.txtStatus.EditMask = null;
			this.txtStatus.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
			this.txtStatus.ErrorInfo.ErrorMessageCaption = "Błąd maski";
			this.txtStatus.ErrorInfo.ShowErrorMessage = false;
			this.txtStatus.Location = new System.Drawing.Point(205, 182);
			this.txtStatus.MaxLength = 3;
			this.txtStatus.Name = "txtStatus";
			this.txtStatus.NullText = "001";
			this.txtStatus.Size = new System.Drawing.Size(154, 20);
			this.txtStatus.TabIndex = 13;
			this.txtStatus.Tag = null;
			this.txtStatus.Text = "001";
			this.txtStatus.TextDetached = true;
			this.txtStatus.Value = "001";
			this.txtStatus.ReadOnlyChanged += new System.EventHandler(this.infraTextBox_ReadOnlyChanged);
			// 
			// txtCenaSr
			// 
			this.txtCenaSr.Location = new System.Drawing.Point(205, 130);
			this.txtCenaSr.Max = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.txtCenaSr.Min = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.txtCenaSr.Name = "txtCenaSr";
			this.txtCenaSr.ReadOnly = true;
			this.txtCenaSr.Size = new System.Drawing.Size(154, 20);
			this.txtCenaSr.TabIndex = 9;
			this.txtCenaSr.TabStop = false;
			this.txtCenaSr.Text = "1,00";
			this.txtCenaSr.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtCenaSr.Wartosc = new decimal(new int[] {
            100,
            0,
            0,
            131072});
			this.txtCenaSr.WykrzyknikZLewej = true;
			this.txtCenaSr.ReadOnlyChanged += new System.EventHandler(this.numBox_ReadOnlyChanged);
			// 
			// txtNormaWar
			// 
			this.txtNormaWar.Location = new System.Drawing.Point(205, 104);
			this.txtNormaWar.Max = new decimal(new int[] {
            1316134911,
            2328,
            0,
            0});
			this.txtNormaWar.Min = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.txtNormaWar.Name = "txtNormaWar";
			this.txtNormaWar.Size = new System.Drawing.Size(154, 20);
			this.txtNormaWar.TabIndex = 7;
			this.txtNormaWar.Text = "1,00";
			this.txtNormaWar.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtNormaWar.Wartosc = new decimal(new int[] {
            100,
            0,
            0,
            131072});
			this.txtNormaWar.WykrzyknikZLewej = true;
			this.txtNormaWar.ReadOnlyChanged += new System.EventHandler(this.numBox_ReadOnlyChanged);
			this.txtNormaWar.TextChanged += new System.EventHandler(this.txtNormaWar_TextChanged);
			// 
			// txtNormaIlo
			// 
			this.txtNormaIlo.Location = new System.Drawing.Point(205, 78);
			this.txtNormaIlo.Max = new decimal(new int[] {
            1316134911,
            2328,
            0,
            0});
			this.txtNormaIlo.Min = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.txtNormaIlo.Name = "txtNormaIlo";
			this.txtNormaIlo.Picture = "N#12,3C";
			this.txtNormaIlo.Size = new System.Drawing.Size(154, 20);
			this.txtNormaIlo.TabIndex = 5;
			this.txtNormaIlo.Text = "1,000";
			this.txtNormaIlo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtNormaIlo.Wartosc = new decimal(new int[] {
            1000,
            0,
            0,
            196608});
			this.txtNormaIlo.WykrzyknikZLewej = true;
			this.txtNormaIlo.ReadOnlyChanged += new System.EventHandler(this.numBox_ReadOnlyChanged);
			this.txtNormaIlo.TextChanged += new System.EventHandler(this.txtNormaIlo_TextChanged);
			// 
			// pskSyMat
			// 
			this.pskSyMat._MaskaInfra = false;
			this.pskSyMat._NazwaPola = "Symbol materiału";
			this.pskSyMat.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
			this.pskSyMat.CzlonPo = "";
			this.pskSyMat.CzlonPrzed = "";
			this.pskSyMat.EditMask = null;
			this.pskSyMat.KlasaDziedzinowa = "Infra.NEM.EMKAIM";
			this.pskSyMat.Location = new System.Drawing.Point(205, 26);
			this.pskSyMat.MaxLength = 30;
			this.pskSyMat.Name = "pskSyMat";
			this.pskSyMat.NullText = null;
			this.pskSyMat.PlikDLL = "Melvonia.dll";
			this.pskSyMat.Size = new System.Drawing.Size(377, 20);
			this.pskSyMat.StosunekDlugosci = ((decimal)(1));
			this.pskSyMat.StronaBledow = Infra.Formy.StronaWyswietlania.Nazwa;
			this.pskSyMat.StronaOpisu = Infra.Formy.StronaWyswietlania.Nazwa;
			this.pskSyMat.TabIndex = 1;
			this.pskSyMat.Wartosc = null;
			this.pskSyMat.OnSzukajClick += new Infra.Formy.Szukaj(this.pskSyMat_OnSzukajClick);
			this.pskSyMat.ReadOnlyChanged += new System.EventHandler(this.prostySlownikKontrolka_ReadOnlyChanged);
			this.pskSyMat.OnTextChange += new Infra.Formy.TextChange(this.pskSyMat_OnTextChange);
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(12, 211);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(50, 13);
			this.label8.TabIndex = 14;
			this.label8.Text = "Aktywny:";
			// 
			// txtSyJeMi
			// 
			this.txtSyJeMi.Location = new System.Drawing.Point(205, 52);
			this.txtSyJeMi.Name = "txtSyJeMi";
			this.txtSyJeMi.ReadOnly = true;
			this.txtSyJeMi.Size = new System.Drawing.Size(154, 20);
			this.txtSyJeMi.TabIndex = 3;
			this.txtSyJeMi.TabStop = false;
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(12, 185);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(71, 13);
			this.label7.TabIndex = 12;
			this.label7.Text = "Status normy:";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(12, 159);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(125, 13);
			this.label6.TabIndex = 10;
			this.label6.Text = "Opis normy materiałowej:";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(12, 133);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(119, 13);
			this.label5.TabIndex = 8;
			this.label5.Text = "Cena średnia materiału:";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(12, 107);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(150, 13);
			this.label4.TabIndex = 6;
			this.label4.Text = "Norma wartościowa materiału:";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(12, 81);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(134, 13);
			this.label3.TabIndex = 4;
			this.label3.Text = "Norma ilościowa materiału:";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(12, 55);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(133, 13);
			this.label2.TabIndex = 2;
			this.label2.Text = "Jednostka miary materiału:";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 29);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(91, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Symbol materiału:";
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.btnAnuluj);
			this.panel1.Controls.Add(this.btnOK);
			this.panel1.Controls.Add(this.ifeExtend);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(0, 586);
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
			this.groupBox2.Controls.Add(this.ucxsZlecDaneZlecenia);
			this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBox2.Location = new System.Drawing.Point(0, 0);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(605, 327);
			this.groupBox2.TabIndex = 0;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Dane zlecenia";
			// 
			// ucxsZlecDaneZlecenia
			// 
			this.ucxsZlecDaneZlecenia._EdycjaDozwolona = true;
			this.ucxsZlecDaneZlecenia._WymaganeZlecenie = true;
			this.ucxsZlecDaneZlecenia._Zlecenie = null;
			this.ucxsZlecDaneZlecenia.Location = new System.Drawing.Point(6, 12);
			this.ucxsZlecDaneZlecenia.Name = "ucxsZlecDaneZlecenia";
			this.ucxsZlecDaneZlecenia.Size = new System.Drawing.Size(578, 312);
			this.ucxsZlecDaneZlecenia.TabIndex = 0;
			this.ucxsZlecDaneZlecenia._ZlecenieChanged += new System.EventHandler(this.ucxsZlecDaneZlecenia__ZlecenieChanged);
			// 
			// FrmXSZlecMatDM
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnAnuluj;
			this.ClientSize = new System.Drawing.Size(605, 620);
			this.ControlBox = false;
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.panel1);
			this.MaximizeBox = false;
			this.Name = "FrmXSZlecMatDM";
			this.ShowInTaskbar = false;
			this.Text = "Normy materiałowe zlecenia produkcyjnego - ";
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtOpis)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtStatus)).EndInit();
			this.panel1.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		private Infra.Bezpieczenstwo.Uprawnienia upr;
		private CntrlXSZlecMat cntrl;
		private XSZlecMat ent;
		private XSZlecMat modyfikowany;
		private XSZlec zlec;
		private XOkresy okresO;
		private bool dodawanie;

		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button btnAnuluj;
		private System.Windows.Forms.Button btnOK;
		private Formy.InfraFormExtender ifeExtend;
		private System.Windows.Forms.TextBox txtSyJeMi;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private Infra.Formy.NumBox txtCenaSr;
		private Infra.Formy.NumBox txtNormaWar;
		private Infra.Formy.NumBox txtNormaIlo;
		private Infra.Formy.ProstySlownikKontrolka pskSyMat;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.CheckBox chkAktywny;
		private Formy.InfraTextBox txtOpis;
		private Formy.InfraTextBox txtStatus;
		private System.Windows.Forms.TextBox txtOper;
		private System.Windows.Forms.TextBox txtDataEdycji;
		private System.Windows.Forms.Label lblOpisOper;
		private System.Windows.Forms.Label lblOpisData;
		private System.Windows.Forms.GroupBox groupBox2;
		private UCXSZlecDaneZlecenia ucxsZlecDaneZlecenia;
	}
}
