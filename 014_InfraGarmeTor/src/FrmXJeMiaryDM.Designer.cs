namespace Infra.GarmeTor
{
	partial class FrmXJeMiaryDM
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
			this.lblKomentarzJednUzup = new System.Windows.Forms.Label();
			this.lblKomentarzMasaNetto = new System.Windows.Forms.Label();
			this.chkJeUzup = new Infra.Formy.InfraCheckBox();
			this.chkMasaNetto = new Infra.Formy.InfraCheckBox();
			this.lblKomentarzAktywnosc = new System.Windows.Forms.Label();
			this.chkAktywna = new System.Windows.Forms.CheckBox();
			this.cmbSyJmGUS = new Infra.Formy.InfraCombo();
			this.xJeMiaryGUSBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.dSXJeMiaryGUS = new Infra.GarmeTor.DSXJeMiaryGUS();
			this.txtSyJmUCel = new Infra.Formy.InfraTextBox();
			this.txtNaJeMi = new Infra.Formy.InfraTextBox();
			this.txtSyJeMi = new Infra.Formy.InfraTextBox();
			this.txtOper = new System.Windows.Forms.TextBox();
			this.txtDataCzas = new System.Windows.Forms.TextBox();
			this.lblOpisOper = new System.Windows.Forms.Label();
			this.lblOpisDataCzas = new System.Windows.Forms.Label();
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
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.xJeMiaryGUSBindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dSXJeMiaryGUS)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSyJmUCel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtNaJeMi)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSyJeMi)).BeginInit();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.lblKomentarzJednUzup);
			this.groupBox1.Controls.Add(this.lblKomentarzMasaNetto);
			this.groupBox1.Controls.Add(this.chkJeUzup);
			this.groupBox1.Controls.Add(this.chkMasaNetto);
			this.groupBox1.Controls.Add(this.lblKomentarzAktywnosc);
			this.groupBox1.Controls.Add(this.chkAktywna);
			this.groupBox1.Controls.Add(this.cmbSyJmGUS);
			this.groupBox1.Controls.Add(this.txtSyJmUCel);
			this.groupBox1.Controls.Add(this.txtNaJeMi);
			this.groupBox1.Controls.Add(this.txtSyJeMi);
			this.groupBox1.Controls.Add(this.txtOper);
			this.groupBox1.Controls.Add(this.txtDataCzas);
			this.groupBox1.Controls.Add(this.lblOpisOper);
			this.groupBox1.Controls.Add(this.lblOpisDataCzas);
			this.groupBox1.Controls.Add(this.label7);
			this.groupBox1.Controls.Add(this.label6);
			this.groupBox1.Controls.Add(this.label5);
			this.groupBox1.Controls.Add(this.label4);
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBox1.Location = new System.Drawing.Point(0, 0);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(612, 242);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Jednostka miary";
			// 
			// lblKomentarzJednUzup
			// 
			this.lblKomentarzJednUzup.AutoSize = true;
			this.lblKomentarzJednUzup.Location = new System.Drawing.Point(245, 159);
			this.lblKomentarzJednUzup.Name = "lblKomentarzJednUzup";
			this.lblKomentarzJednUzup.Size = new System.Drawing.Size(247, 13);
			this.lblKomentarzJednUzup.TabIndex = 13;
			this.lblKomentarzJednUzup.Text = "Masa netto nie może być jednostką uzupełniającą.";
			this.lblKomentarzJednUzup.Visible = false;
			// 
			// lblKomentarzMasaNetto
			// 
			this.lblKomentarzMasaNetto.AutoSize = true;
			this.lblKomentarzMasaNetto.Location = new System.Drawing.Point(245, 133);
			this.lblKomentarzMasaNetto.Name = "lblKomentarzMasaNetto";
			this.lblKomentarzMasaNetto.Size = new System.Drawing.Size(261, 13);
			this.lblKomentarzMasaNetto.TabIndex = 10;
			this.lblKomentarzMasaNetto.Text = "Masa netto jest juz zdefiniowana dla jednostki miary = ";
			this.lblKomentarzMasaNetto.Visible = false;
			// 
			// chkJeUzup
			// 
			this.chkJeUzup._NazwaPola = "Jest jedn. uzupełniającą dla INTRASTAT";
			this.chkJeUzup.AutoSize = true;
			this.chkJeUzup.Location = new System.Drawing.Point(224, 158);
			this.chkJeUzup.Name = "chkJeUzup";
			this.chkJeUzup.ReadOnly = false;
			this.chkJeUzup.Size = new System.Drawing.Size(15, 14);
			this.chkJeUzup.TabIndex = 12;
			this.chkJeUzup.UseVisualStyleBackColor = true;
			// 
			// chkMasaNetto
			// 
			this.chkMasaNetto._NazwaPola = "Dotyczy masy netto dla INTRASTAT";
			this.chkMasaNetto.AutoSize = true;
			this.chkMasaNetto.Location = new System.Drawing.Point(224, 132);
			this.chkMasaNetto.Name = "chkMasaNetto";
			this.chkMasaNetto.ReadOnly = false;
			this.chkMasaNetto.Size = new System.Drawing.Size(15, 14);
			this.chkMasaNetto.TabIndex = 9;
			this.chkMasaNetto.UseVisualStyleBackColor = true;
			this.chkMasaNetto.CheckedChanged += new System.EventHandler(this.chkMasaNetto_CheckedChanged);
			// 
			// lblKomentarzAktywnosc
			// 
			this.lblKomentarzAktywnosc.AutoSize = true;
			this.lblKomentarzAktywnosc.Location = new System.Drawing.Point(245, 185);
			this.lblKomentarzAktywnosc.Name = "lblKomentarzAktywnosc";
			this.lblKomentarzAktywnosc.Size = new System.Drawing.Size(339, 13);
			this.lblKomentarzAktywnosc.TabIndex = 16;
			this.lblKomentarzAktywnosc.Text = "Jedn. używana w kartotece asort. Modyfikacja aktywności niemożliwa.";
			this.lblKomentarzAktywnosc.Visible = false;
			// 
			// chkAktywna
			// 
			this.chkAktywna.AutoSize = true;
			this.chkAktywna.Checked = true;
			this.chkAktywna.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkAktywna.Location = new System.Drawing.Point(224, 184);
			this.chkAktywna.Name = "chkAktywna";
			this.chkAktywna.Size = new System.Drawing.Size(15, 14);
			this.chkAktywna.TabIndex = 15;
			this.chkAktywna.UseVisualStyleBackColor = true;
			// 
			// cmbSyJmGUS
			// 
			this.cmbSyJmGUS._NazwaPola = "Symbol jednostek wg GUS";
			this.cmbSyJmGUS._PierwszaWartosc = -1;
			this.cmbSyJmGUS._Wymagane = true;
			this.cmbSyJmGUS.DataSource = this.xJeMiaryGUSBindingSource;
			this.cmbSyJmGUS.DisplayMember = "SyNaGus";
			this.cmbSyJmGUS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbSyJmGUS.FormattingEnabled = true;
			this.cmbSyJmGUS.Location = new System.Drawing.Point(224, 78);
			this.cmbSyJmGUS.Name = "cmbSyJmGUS";
			this.cmbSyJmGUS.NullText = null;
			this.cmbSyJmGUS.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
			this.cmbSyJmGUS.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
			this.cmbSyJmGUS.Size = new System.Drawing.Size(138, 21);
			this.cmbSyJmGUS.TabIndex = 5;
			this.cmbSyJmGUS.ValueMember = "SyJmGUS";
			this.cmbSyJmGUS.SelectedIndexChanged += new System.EventHandler(this.cmbSyJmGUS_SelectedIndexChanged);
			// 
			// xJeMiaryGUSBindingSource
			// 
			this.xJeMiaryGUSBindingSource.DataMember = "XJeMiaryGUS";
			this.xJeMiaryGUSBindingSource.DataSource = this.dSXJeMiaryGUS;
			// 
			// dSXJeMiaryGUS
			// 
			this.dSXJeMiaryGUS.DataSetName = "DSXJeMiaryGUS";
			this.dSXJeMiaryGUS.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// txtSyJmUCel
			// 
			this.txtSyJmUCel._ErrorText = "Proszę wypełnić poprawną wartością.";
			this.txtSyJmUCel._NazwaPola = "Symbol jednostki wg Urzędu Celnego";
			this.txtSyJmUCel._PoleWymagane = false;
			this.txtSyJmUCel._PowiekszajPierwszaLitere = false;
			this.txtSyJmUCel.EditMask = null;
			this.txtSyJmUCel.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
			this.txtSyJmUCel.ErrorInfo.ErrorMessageCaption = "Błąd maski";
			this.txtSyJmUCel.ErrorInfo.ShowErrorMessage = false;
			this.txtSyJmUCel.Location = new System.Drawing.Point(224, 104);
			this.txtSyJmUCel.MaxLength = 10;
			this.txtSyJmUCel.Name = "txtSyJmUCel";
			this.txtSyJmUCel.NullText = null;
			this.txtSyJmUCel.Size = new System.Drawing.Size(138, 20);
			this.txtSyJmUCel.TabIndex = 7;
			this.txtSyJmUCel.Tag = null;
			this.txtSyJmUCel.Value = "";
			// 
			// txtNaJeMi
			// 
			this.txtNaJeMi._ErrorText = "Proszę wypełnić poprawną wartością.";
			this.txtNaJeMi._NazwaPola = "Nazwa jednostki miary";
			this.txtNaJeMi._PoleWymagane = true;
			this.txtNaJeMi._PowiekszajPierwszaLitere = false;
			this.txtNaJeMi.EditMask = null;
			this.txtNaJeMi.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
			this.txtNaJeMi.ErrorInfo.ErrorMessageCaption = "Błąd maski";
			this.txtNaJeMi.ErrorInfo.ShowErrorMessage = false;
			this.txtNaJeMi.Location = new System.Drawing.Point(224, 52);
			this.txtNaJeMi.MaxLength = 30;
			this.txtNaJeMi.Name = "txtNaJeMi";
			this.txtNaJeMi.NullText = null;
			this.txtNaJeMi.Size = new System.Drawing.Size(341, 20);
			this.txtNaJeMi.TabIndex = 3;
			this.txtNaJeMi.Tag = null;
			this.txtNaJeMi.Value = "";
			// 
			// txtSyJeMi
			// 
			this.txtSyJeMi._ErrorText = "Proszę wypełnić poprawną wartością.";
			this.txtSyJeMi._NazwaPola = "Symbol jednostki miary";
			this.txtSyJeMi._PoleWymagane = true;
			this.txtSyJeMi._PowiekszajPierwszaLitere = false;
			this.txtSyJeMi.EditMask = "CCCCCCCCCC";
			this.txtSyJeMi.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
			this.txtSyJeMi.ErrorInfo.ErrorMessageCaption = "Błąd maski";
			this.txtSyJeMi.ErrorInfo.ShowErrorMessage = false;
			this.txtSyJeMi.Location = new System.Drawing.Point(224, 26);
			this.txtSyJeMi.MaxLength = 10;
			this.txtSyJeMi.Name = "txtSyJeMi";
			this.txtSyJeMi.NullText = null;
			this.txtSyJeMi.Size = new System.Drawing.Size(138, 20);
			this.txtSyJeMi.TabIndex = 1;
			this.txtSyJeMi.Tag = null;
			this.txtSyJeMi.Text = "__________";
			this.txtSyJeMi.Value = "";
			this.txtSyJeMi._CustomValidation += new Infra.Formy.ValidateControl(this.txtSyJeMi__CustomValidation);
			this.txtSyJeMi.TextChanged += new System.EventHandler(this.txtSyJeMi_TextChanged);
			// 
			// txtOper
			// 
			this.txtOper.Location = new System.Drawing.Point(395, 208);
			this.txtOper.Name = "txtOper";
			this.txtOper.ReadOnly = true;
			this.txtOper.Size = new System.Drawing.Size(170, 20);
			this.txtOper.TabIndex = 20;
			this.txtOper.TabStop = false;
			// 
			// txtDataCzas
			// 
			this.txtDataCzas.Location = new System.Drawing.Point(224, 208);
			this.txtDataCzas.Name = "txtDataCzas";
			this.txtDataCzas.ReadOnly = true;
			this.txtDataCzas.Size = new System.Drawing.Size(108, 20);
			this.txtDataCzas.TabIndex = 18;
			this.txtDataCzas.TabStop = false;
			// 
			// lblOpisOper
			// 
			this.lblOpisOper.AutoSize = true;
			this.lblOpisOper.Location = new System.Drawing.Point(338, 211);
			this.lblOpisOper.Name = "lblOpisOper";
			this.lblOpisOper.Size = new System.Drawing.Size(51, 13);
			this.lblOpisOper.TabIndex = 19;
			this.lblOpisOper.Text = "Operator:";
			// 
			// lblOpisDataCzas
			// 
			this.lblOpisDataCzas.AutoSize = true;
			this.lblOpisDataCzas.Location = new System.Drawing.Point(12, 211);
			this.lblOpisDataCzas.Name = "lblOpisDataCzas";
			this.lblOpisDataCzas.Size = new System.Drawing.Size(105, 13);
			this.lblOpisDataCzas.TabIndex = 17;
			this.lblOpisDataCzas.Text = "Data ostatniej edycji:";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(12, 185);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(50, 13);
			this.label7.TabIndex = 14;
			this.label7.Text = "Aktywny:";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(12, 159);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(206, 13);
			this.label6.TabIndex = 11;
			this.label6.Text = "Jest jedn. uzupełniającą dla INTRASTAT:";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(12, 133);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(183, 13);
			this.label5.TabIndex = 8;
			this.label5.Text = "Dotyczy masy netto dla INTRASTAT:";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(12, 107);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(185, 13);
			this.label4.TabIndex = 6;
			this.label4.Text = "Symbol jednostki wg Urzędu Celnego:";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(12, 81);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(126, 13);
			this.label3.TabIndex = 4;
			this.label3.Text = "Symol jednostki wg GUS:";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(12, 55);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(115, 13);
			this.label2.TabIndex = 2;
			this.label2.Text = "Nazwa jednostki miary:";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 29);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(116, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Symbol jednostki miary:";
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.btnAnuluj);
			this.panel1.Controls.Add(this.btnOK);
			this.panel1.Controls.Add(this.ifeExtend);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(0, 242);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(612, 34);
			this.panel1.TabIndex = 1;
			// 
			// btnAnuluj
			// 
			this.btnAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnAnuluj.Image = Infra.GarmeTor.Properties.Resources.button_Anuluj;
			this.btnAnuluj.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnAnuluj.Location = new System.Drawing.Point(529, 6);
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
			this.btnOK.Image = Infra.GarmeTor.Properties.Resources.button_OK;
			this.btnOK.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnOK.Location = new System.Drawing.Point(448, 6);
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
			// FrmXJeMiaryDM
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnAnuluj;
			this.ClientSize = new System.Drawing.Size(612, 276);
			this.ControlBox = false;
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.panel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Name = "FrmXJeMiaryDM";
			this.ShowInTaskbar = false;
			this.Text = "Jednostki miary - ";
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.xJeMiaryGUSBindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dSXJeMiaryGUS)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSyJmUCel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtNaJeMi)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSyJeMi)).EndInit();
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);
		}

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
		private System.Windows.Forms.TextBox txtOper;
		private System.Windows.Forms.TextBox txtDataCzas;
		private System.Windows.Forms.Label lblOpisOper;
		private System.Windows.Forms.Label lblOpisDataCzas;
		private Infra.Formy.InfraTextBox txtNaJeMi;
		private Infra.Formy.InfraTextBox txtSyJeMi;
		private Infra.Formy.InfraTextBox txtSyJmUCel;
		private System.Windows.Forms.Label label7;
		private Infra.Formy.InfraCombo cmbSyJmGUS;
		private System.Windows.Forms.CheckBox chkAktywna;
		private System.Windows.Forms.BindingSource xJeMiaryGUSBindingSource;
		private DSXJeMiaryGUS dSXJeMiaryGUS;
		private System.Windows.Forms.Label lblKomentarzAktywnosc;
		private Infra.Formy.InfraCheckBox chkMasaNetto;
		private Infra.Formy.InfraCheckBox chkJeUzup;
		private System.Windows.Forms.Label lblKomentarzMasaNetto;
		private System.Windows.Forms.Label lblKomentarzJednUzup;
	}
}
