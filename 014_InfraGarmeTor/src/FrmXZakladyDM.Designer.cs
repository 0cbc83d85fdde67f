namespace Infra.GarmeTor
{
	partial class FrmXZakladyDM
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
			this.components = new System.ComponentModel.Container();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.txtGrZak = new Infra.Formy.InfraTextBox();
			this.txtLokalizacja = new Infra.Formy.InfraTextBox();
			this.txtOpis = new Infra.Formy.InfraTextBox();
			this.txtNaZak = new Infra.Formy.InfraTextBox();
			this.txtOper = new System.Windows.Forms.TextBox();
			this.txtDataEdycji = new System.Windows.Forms.TextBox();
			this.lblKomentarz = new System.Windows.Forms.Label();
			this.txtSyZak = new Infra.Formy.InfraTextBox();
			this.txtSySlowNzSlow = new System.Windows.Forms.TextBox();
			this.lblOpisOper = new System.Windows.Forms.Label();
			this.lblOpisData = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.ifeExtend = new Infra.Formy.InfraFormExtender(this.components);
			this.panel1 = new System.Windows.Forms.Panel();
			this.btnAnuluj = new System.Windows.Forms.Button();
			this.btnOk = new System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtGrZak)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtLokalizacja)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtOpis)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtNaZak)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSyZak)).BeginInit();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.txtGrZak);
			this.groupBox1.Controls.Add(this.txtLokalizacja);
			this.groupBox1.Controls.Add(this.txtOpis);
			this.groupBox1.Controls.Add(this.txtNaZak);
			this.groupBox1.Controls.Add(this.txtOper);
			this.groupBox1.Controls.Add(this.txtDataEdycji);
			this.groupBox1.Controls.Add(this.lblKomentarz);
			this.groupBox1.Controls.Add(this.txtSyZak);
			this.groupBox1.Controls.Add(this.txtSySlowNzSlow);
			this.groupBox1.Controls.Add(this.lblOpisOper);
			this.groupBox1.Controls.Add(this.lblOpisData);
			this.groupBox1.Controls.Add(this.label6);
			this.groupBox1.Controls.Add(this.label5);
			this.groupBox1.Controls.Add(this.label4);
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBox1.Location = new System.Drawing.Point(0, 0);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(456, 220);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Dane zakładu";
			// 
			// txtGrZak
			// 
			this.txtGrZak._ErrorText = "Proszę wypełnić poprawną wartością.";
			this.txtGrZak._NazwaPola = "Grupa zakładów";
			this.txtGrZak._PoleWymagane = false;
			this.txtGrZak._PowiekszajPierwszaLitere = false;
			this.txtGrZak.EditMask = null;
			this.txtGrZak.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
			this.txtGrZak.ErrorInfo.ErrorMessageCaption = "Błąd maski";
			this.txtGrZak.ErrorInfo.ShowErrorMessage = false;
			this.txtGrZak.Location = new System.Drawing.Point(121, 79);
			this.txtGrZak.MaxLength = 3;
			this.txtGrZak.Name = "txtGrZak";
			this.txtGrZak.NullText = null;
			this.txtGrZak.Size = new System.Drawing.Size(41, 20);
			this.txtGrZak.TabIndex = 6;
			this.txtGrZak.Tag = null;
			this.txtGrZak.Value = "";
			this.txtGrZak.ReadOnlyChanged += new System.EventHandler(this.infraTextBox_ReadOnlyChanged);
			// 
			// txtLokalizacja
			// 
			this.txtLokalizacja._ErrorText = "Proszę wypełnić poprawną wartością.";
			this.txtLokalizacja._NazwaPola = "Lokalizacja zakładu";
			this.txtLokalizacja._PoleWymagane = false;
			this.txtLokalizacja._PowiekszajPierwszaLitere = false;
			this.txtLokalizacja.EditMask = null;
			this.txtLokalizacja.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
			this.txtLokalizacja.ErrorInfo.ErrorMessageCaption = "Błąd maski";
			this.txtLokalizacja.ErrorInfo.ShowErrorMessage = false;
			this.txtLokalizacja.Location = new System.Drawing.Point(121, 131);
			this.txtLokalizacja.MaxLength = 50;
			this.txtLokalizacja.Name = "txtLokalizacja";
			this.txtLokalizacja.NullText = null;
			this.txtLokalizacja.Size = new System.Drawing.Size(316, 20);
			this.txtLokalizacja.TabIndex = 10;
			this.txtLokalizacja.Tag = null;
			this.txtLokalizacja.Value = "";
			this.txtLokalizacja.ReadOnlyChanged += new System.EventHandler(this.infraTextBox_ReadOnlyChanged);
			// 
			// txtOpis
			// 
			this.txtOpis._ErrorText = "Proszę wypełnić poprawną wartością.";
			this.txtOpis._NazwaPola = "Opis cech zakładu";
			this.txtOpis._PoleWymagane = false;
			this.txtOpis._PowiekszajPierwszaLitere = false;
			this.txtOpis.EditMask = null;
			this.txtOpis.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
			this.txtOpis.ErrorInfo.ErrorMessageCaption = "Błąd maski";
			this.txtOpis.ErrorInfo.ShowErrorMessage = false;
			this.txtOpis.Location = new System.Drawing.Point(120, 157);
			this.txtOpis.MaxLength = 80;
			this.txtOpis.Name = "txtOpis";
			this.txtOpis.NullText = null;
			this.txtOpis.Size = new System.Drawing.Size(317, 20);
			this.txtOpis.TabIndex = 12;
			this.txtOpis.Tag = null;
			this.txtOpis.Value = "";
			this.txtOpis.ReadOnlyChanged += new System.EventHandler(this.infraTextBox_ReadOnlyChanged);
			// 
			// txtNaZak
			// 
			this.txtNaZak._ErrorText = "Proszę wypełnić poprawną wartością.";
			this.txtNaZak._NazwaPola = "Nazwa zakładu";
			this.txtNaZak._PoleWymagane = true;
			this.txtNaZak._PowiekszajPierwszaLitere = false;
			this.txtNaZak.EditMask = null;
			this.txtNaZak.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
			this.txtNaZak.ErrorInfo.ErrorMessageCaption = "Błąd maski";
			this.txtNaZak.ErrorInfo.ShowErrorMessage = false;
			this.txtNaZak.Location = new System.Drawing.Point(121, 105);
			this.txtNaZak.MaxLength = 30;
			this.txtNaZak.Name = "txtNaZak";
			this.txtNaZak.NullText = null;
			this.txtNaZak.Size = new System.Drawing.Size(316, 20);
			this.txtNaZak.TabIndex = 8;
			this.txtNaZak.Tag = null;
			this.txtNaZak.Value = "";
			this.txtNaZak.ReadOnlyChanged += new System.EventHandler(this.infraTextBox_ReadOnlyChanged);
			// 
			// txtOper
			// 
			this.txtOper.Location = new System.Drawing.Point(284, 183);
			this.txtOper.Name = "txtOper";
			this.txtOper.ReadOnly = true;
			this.txtOper.Size = new System.Drawing.Size(153, 20);
			this.txtOper.TabIndex = 16;
			this.txtOper.TabStop = false;
			// 
			// txtDataEdycji
			// 
			this.txtDataEdycji.Location = new System.Drawing.Point(120, 183);
			this.txtDataEdycji.Name = "txtDataEdycji";
			this.txtDataEdycji.ReadOnly = true;
			this.txtDataEdycji.Size = new System.Drawing.Size(100, 20);
			this.txtDataEdycji.TabIndex = 14;
			this.txtDataEdycji.TabStop = false;
			// 
			// lblKomentarz
			// 
			this.lblKomentarz.AutoSize = true;
			this.lblKomentarz.Location = new System.Drawing.Point(165, 56);
			this.lblKomentarz.Name = "lblKomentarz";
			this.lblKomentarz.Size = new System.Drawing.Size(115, 13);
			this.lblKomentarz.TabIndex = 4;
			this.lblKomentarz.Text = "Nadany automatycznie";
			this.lblKomentarz.Visible = false;
			// 
			// txtSyZak
			// 
			this.txtSyZak._ErrorText = "Proszę wypełnić poprawną wartością.";
			this.txtSyZak._MaskaINFRA = true;
			this.txtSyZak._NazwaPola = "Symbol zakładu";
			this.txtSyZak._PoleWymagane = true;
			this.txtSyZak._PowiekszajPierwszaLitere = false;
			this.txtSyZak.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txtSyZak.EditMask = null;
			this.txtSyZak.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
			this.txtSyZak.ErrorInfo.ErrorMessageCaption = "Błąd maski";
			this.txtSyZak.ErrorInfo.ShowErrorMessage = false;
			this.txtSyZak.Location = new System.Drawing.Point(120, 53);
			this.txtSyZak.MaxLength = 3;
			this.txtSyZak.Name = "txtSyZak";
			this.txtSyZak.NullText = null;
			this.txtSyZak.Size = new System.Drawing.Size(42, 20);
			this.txtSyZak.TabIndex = 3;
			this.txtSyZak.Tag = null;
			this.txtSyZak.Value = "";
			this.txtSyZak.ReadOnlyChanged += new System.EventHandler(this.infraTextBox_ReadOnlyChanged);
			this.txtSyZak.Leave += new System.EventHandler(this.txtSyZak_Leave);
			this.txtSyZak._CustomValidation += new Infra.Formy.ValidateControl(this.txtSyZak__CustomValidation);
			// 
			// txtSySlowNzSlow
			// 
			this.txtSySlowNzSlow.Location = new System.Drawing.Point(120, 27);
			this.txtSySlowNzSlow.Name = "txtSySlowNzSlow";
			this.txtSySlowNzSlow.ReadOnly = true;
			this.txtSySlowNzSlow.Size = new System.Drawing.Size(317, 20);
			this.txtSySlowNzSlow.TabIndex = 1;
			this.txtSySlowNzSlow.TabStop = false;
			this.txtSySlowNzSlow.Text = "SySlow NzSlow";
			// 
			// lblOpisOper
			// 
			this.lblOpisOper.AutoSize = true;
			this.lblOpisOper.Location = new System.Drawing.Point(227, 186);
			this.lblOpisOper.Name = "lblOpisOper";
			this.lblOpisOper.Size = new System.Drawing.Size(51, 13);
			this.lblOpisOper.TabIndex = 15;
			this.lblOpisOper.Text = "Operator:";
			// 
			// lblOpisData
			// 
			this.lblOpisData.AutoSize = true;
			this.lblOpisData.Location = new System.Drawing.Point(10, 186);
			this.lblOpisData.Name = "lblOpisData";
			this.lblOpisData.Size = new System.Drawing.Size(105, 13);
			this.lblOpisData.TabIndex = 13;
			this.lblOpisData.Text = "Data ostatniej edycji:";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(10, 160);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(100, 13);
			this.label6.TabIndex = 11;
			this.label6.Text = "Opis cech zakładu:";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(10, 134);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(105, 13);
			this.label5.TabIndex = 9;
			this.label5.Text = "Lokalizacja zakładu:";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(10, 82);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(89, 13);
			this.label4.TabIndex = 5;
			this.label4.Text = "Grupa zakładów:";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(10, 108);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(85, 13);
			this.label3.TabIndex = 7;
			this.label3.Text = "Nazwa zakładu:";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(10, 56);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(86, 13);
			this.label2.TabIndex = 2;
			this.label2.Text = "Symbol zakładu:";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(9, 30);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(86, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Cechy słownika:";
			// 
			// ifeExtend
			// 
			this.ifeExtend.Location = new System.Drawing.Point(2, 3);
			this.ifeExtend.Name = "ifeExtend";
			this.ifeExtend.Size = new System.Drawing.Size(446, 16);
			this.ifeExtend.SupressKeyEvents = false;
			this.ifeExtend.TabIndex = 0;
			this.ifeExtend.TabStop = false;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.btnAnuluj);
			this.panel1.Controls.Add(this.btnOk);
			this.panel1.Controls.Add(this.ifeExtend);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(0, 220);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(456, 29);
			this.panel1.TabIndex = 1;
			// 
			// btnAnuluj
			// 
			this.btnAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnAnuluj.Location = new System.Drawing.Point(378, 3);
			this.btnAnuluj.Name = "btnAnuluj";
			this.btnAnuluj.Size = new System.Drawing.Size(75, 23);
			this.btnAnuluj.TabIndex = 2;
			this.btnAnuluj.Text = "&Anuluj";
			this.btnAnuluj.UseVisualStyleBackColor = true;
			this.btnAnuluj.Click += new System.EventHandler(this.btnAnuluj_Click);
			// 
			// btnOk
			// 
			this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOk.Location = new System.Drawing.Point(297, 3);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(75, 23);
			this.btnOk.TabIndex = 1;
			this.btnOk.Text = "&Ok";
			this.btnOk.UseVisualStyleBackColor = true;
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// FrmXZakladyDM
			// 
			this.AcceptButton = this.btnOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnAnuluj;
			this.ClientSize = new System.Drawing.Size(456, 249);
			this.ControlBox = false;
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.panel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.MaximizeBox = false;
			this.Name = "FrmXZakladyDM";
			this.ShowInTaskbar = false;
			this.Text = "Cechy zakładu - ";
			this.Load += new System.EventHandler(this.FrmXZakladyDM_Load);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtGrZak)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtLokalizacja)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtOpis)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtNaZak)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSyZak)).EndInit();
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Panel panel1;
		private Infra.Formy.InfraFormExtender ifeExtend;
		private System.Windows.Forms.Button btnAnuluj;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Label lblOpisOper;
		private System.Windows.Forms.Label lblOpisData;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private Infra.Formy.InfraTextBox txtSyZak;
		private System.Windows.Forms.TextBox txtSySlowNzSlow;
		private System.Windows.Forms.Label lblKomentarz;
		private System.Windows.Forms.TextBox txtDataEdycji;
		private System.Windows.Forms.TextBox txtOper;
		private Infra.Formy.InfraTextBox txtGrZak;
		private Infra.Formy.InfraTextBox txtLokalizacja;
		private Infra.Formy.InfraTextBox txtOpis;
		private Infra.Formy.InfraTextBox txtNaZak;
	}
}
