namespace Infra.Mandaty
{
	partial class FrmMDTKorespondencjaDM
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMDTKorespondencjaDM));
			this.panel2 = new System.Windows.Forms.Panel();
			this.lblKaucja = new System.Windows.Forms.Label();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnAnuluj = new System.Windows.Forms.Button();
			this.infraFormExtender1 = new Infra.Formy.InfraFormExtender(this.components);
			this.label1 = new System.Windows.Forms.Label();
			this.txtTemat = new Infra.Formy.InfraTextBox();
			this.cmbPodmiot = new Infra.Formy.InfraCombo();
			this.dtpData = new Infra.Formy.InfraDateEdit();
			this.rdbWyslana = new System.Windows.Forms.RadioButton();
			this.label2 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.rdbOdebrana = new System.Windows.Forms.RadioButton();
			this.txtTresc = new Infra.Formy.InfraTextBox();
			this.panel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtTemat)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dtpData)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTresc)).BeginInit();
			this.SuspendLayout();
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.lblKaucja);
			this.panel2.Controls.Add(this.btnOK);
			this.panel2.Controls.Add(this.btnAnuluj);
			this.panel2.Controls.Add(this.infraFormExtender1);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel2.Location = new System.Drawing.Point(0, 440);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(732, 34);
			this.panel2.TabIndex = 11;
			// 
			// lblKaucja
			// 
			this.lblKaucja.AutoSize = true;
			this.lblKaucja.Location = new System.Drawing.Point(85, 11);
			this.lblKaucja.Name = "lblKaucja";
			this.lblKaucja.Size = new System.Drawing.Size(0, 13);
			this.lblKaucja.TabIndex = 1;
			// 
			// btnOK
			// 
			this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOK.Image = global::Infra.Mandaty.Properties.Resources.button_OK;
			this.btnOK.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnOK.Location = new System.Drawing.Point(571, 6);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 2;
			this.btnOK.Text = "&OK";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnAnuluj
			// 
			this.btnAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnAnuluj.Image = global::Infra.Mandaty.Properties.Resources.button_Anuluj;
			this.btnAnuluj.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnAnuluj.Location = new System.Drawing.Point(652, 6);
			this.btnAnuluj.Name = "btnAnuluj";
			this.btnAnuluj.Size = new System.Drawing.Size(75, 23);
			this.btnAnuluj.TabIndex = 3;
			this.btnAnuluj.Text = "&Anuluj";
			this.btnAnuluj.UseVisualStyleBackColor = true;
			this.btnAnuluj.Click += new System.EventHandler(this.btnAnuluj_Click);
			// 
			// infraFormExtender1
			// 
			this.infraFormExtender1.Location = new System.Drawing.Point(3, 13);
			this.infraFormExtender1.Name = "infraFormExtender1";
			this.infraFormExtender1.Size = new System.Drawing.Size(446, 16);
			this.infraFormExtender1.SupressKeyEvents = false;
			this.infraFormExtender1.TabIndex = 0;
			this.infraFormExtender1.TabStop = false;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 16);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(37, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Temat";
			// 
			// txtTemat
			// 
			this.txtTemat._ErrorText = "Proszę wypełnić poprawną wartością.";
			this.txtTemat._NazwaPola = "Temat";
			this.txtTemat._PoleWymagane = true;
			this.txtTemat._PowiekszajPierwszaLitere = false;
			this.txtTemat.EditMask = null;
			this.txtTemat.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
			this.txtTemat.ErrorInfo.ErrorMessageCaption = "Błąd maski";
			this.txtTemat.ErrorInfo.ShowErrorMessage = false;
			this.txtTemat.Location = new System.Drawing.Point(99, 13);
			this.txtTemat.MaxLength = 128;
			this.txtTemat.Name = "txtTemat";
			this.txtTemat.NullText = null;
			this.txtTemat.Size = new System.Drawing.Size(291, 20);
			this.txtTemat.TabIndex = 1;
			this.txtTemat.Tag = null;
			this.txtTemat.Value = "";
			// 
			// cmbPodmiot
			// 
			this.cmbPodmiot._NazwaPola = "Podmiot";
			this.cmbPodmiot._PierwszaWartosc = -1;
			this.cmbPodmiot._Wymagane = true;
			this.cmbPodmiot.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.cmbPodmiot.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cmbPodmiot.FormattingEnabled = true;
			this.cmbPodmiot.Location = new System.Drawing.Point(99, 97);
			this.cmbPodmiot.Name = "cmbPodmiot";
			this.cmbPodmiot.NullText = null;
			this.cmbPodmiot.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
			this.cmbPodmiot.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
			this.cmbPodmiot.Size = new System.Drawing.Size(291, 21);
			this.cmbPodmiot.TabIndex = 5;
			this.cmbPodmiot._CustomValidation += new Infra.Formy.ValidateControl(this.cmbPodmiot__CustomValidation);
			// 
			// dtpData
			// 
			this.dtpData._NazwaPola = "Data";
			this.dtpData._Wymagane = true;
			this.dtpData.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage")));
			this.dtpData.ButtonImages.ModalImage = ((System.Drawing.Image)(resources.GetObject("resource.ModalImage")));
			this.dtpData.Calendar.UIStrings.Content = new string[] {
				"&Clear:&Wyczyść",
				"&Today:&Dziś"};
			this.dtpData.EmptyAsNull = true;
			this.dtpData.FormatType = (C1.Win.C1Input.FormatTypeEnum)18;
			this.dtpData.Location = new System.Drawing.Point(99, 55);
			this.dtpData.Name = "dtpData";
			this.dtpData.Size = new System.Drawing.Size(291, 20);
			this.dtpData.TabIndex = 3;
			this.dtpData.Tag = null;
			// 
			// rdbWyslana
			// 
			this.rdbWyslana.AutoSize = true;
			this.rdbWyslana.Checked = true;
			this.rdbWyslana.Location = new System.Drawing.Point(99, 140);
			this.rdbWyslana.Name = "rdbWyslana";
			this.rdbWyslana.Size = new System.Drawing.Size(68, 17);
			this.rdbWyslana.TabIndex = 7;
			this.rdbWyslana.TabStop = true;
			this.rdbWyslana.Text = "Wysłana";
			this.rdbWyslana.UseVisualStyleBackColor = true;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(12, 58);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(30, 13);
			this.label2.TabIndex = 2;
			this.label2.Text = "Data";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(12, 142);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(49, 13);
			this.label4.TabIndex = 6;
			this.label4.Text = "Kierunek";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(12, 100);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(45, 13);
			this.label5.TabIndex = 4;
			this.label5.Text = "Podmiot";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(12, 226);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(34, 13);
			this.label6.TabIndex = 9;
			this.label6.Text = "Treść";
			// 
			// rdbOdebrana
			// 
			this.rdbOdebrana.AutoSize = true;
			this.rdbOdebrana.Location = new System.Drawing.Point(99, 179);
			this.rdbOdebrana.Name = "rdbOdebrana";
			this.rdbOdebrana.Size = new System.Drawing.Size(72, 17);
			this.rdbOdebrana.TabIndex = 8;
			this.rdbOdebrana.Text = "Odebrana";
			this.rdbOdebrana.UseVisualStyleBackColor = true;
			// 
			// txtTresc
			// 
			this.txtTresc._ErrorText = "Proszę wypełnić poprawną wartością.";
			this.txtTresc._NazwaPola = "Treść";
			this.txtTresc._PoleWymagane = true;
			this.txtTresc._PowiekszajPierwszaLitere = false;
			this.txtTresc.EditMask = null;
			this.txtTresc.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
			this.txtTresc.ErrorInfo.ErrorMessageCaption = "Błąd maski";
			this.txtTresc.ErrorInfo.ShowErrorMessage = false;
			this.txtTresc.Location = new System.Drawing.Point(99, 223);
			this.txtTresc.Multiline = true;
			this.txtTresc.Name = "txtTresc";
			this.txtTresc.NullText = null;
			this.txtTresc.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtTresc.Size = new System.Drawing.Size(606, 210);
			this.txtTresc.TabIndex = 10;
			this.txtTresc.Tag = null;
			this.txtTresc.Value = "";
			// 
			// FrmMDTKorespondencjaDM
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnAnuluj;
			this.ClientSize = new System.Drawing.Size(732, 474);
			this.Controls.Add(this.txtTresc);
			this.Controls.Add(this.rdbOdebrana);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.rdbWyslana);
			this.Controls.Add(this.dtpData);
			this.Controls.Add(this.cmbPodmiot);
			this.Controls.Add(this.txtTemat);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.panel2);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmMDTKorespondencjaDM";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Text = "Korespondencja - ";
			this.Load += new System.EventHandler(this.FrmMDTDaneDodatkoweDM_Load);
			this.Shown += new System.EventHandler(this.FrmMDTDaneDodatkoweDM_Shown);
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtTemat)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dtpData)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTresc)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Label lblKaucja;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnAnuluj;
		private Infra.Formy.InfraFormExtender infraFormExtender1;
		private System.Windows.Forms.Label label1;
		private Infra.Formy.InfraTextBox txtTemat;
		private Infra.Formy.InfraCombo cmbPodmiot;
		private Infra.Formy.InfraDateEdit dtpData;
		private System.Windows.Forms.RadioButton rdbWyslana;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.RadioButton rdbOdebrana;
		private Infra.Formy.InfraTextBox txtTresc;
	}
}
