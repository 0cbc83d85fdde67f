namespace Infra.KP.PPK.ExportImport
{
	partial class FrmPPKExportSkladek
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPPKExportSkladek));
			this.panel1 = new System.Windows.Forms.Panel();
			this.label7 = new System.Windows.Forms.Label();
			this.cbxXFirmaCechyPPK = new System.Windows.Forms.ComboBox();
			this.bdsPPK = new System.Windows.Forms.BindingSource(this.components);
			this.dsPPK = new Infra.KP.PPK.DSPPK();
			this.ideDataPrzekazania = new Infra.Formy.InfraDateEdit();
			this.label5 = new System.Windows.Forms.Label();
			this.cmbRejestr = new Infra.Formy.InfraCombo();
			this.bdsRejestrLP = new System.Windows.Forms.BindingSource(this.components);
			this.label3 = new System.Windows.Forms.Label();
			this.ideRokMiesiac = new Infra.Formy.InfraDateEdit();
			this.btnSzukajFolderu = new System.Windows.Forms.Button();
			this.cmbFormatPliku = new Infra.Formy.InfraCombo();
			this.label6 = new System.Windows.Forms.Label();
			this.txtFolder = new Infra.Formy.InfraTextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.panel2 = new System.Windows.Forms.Panel();
			this.btnAnuluj = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.infraFormExtender1 = new Infra.Formy.InfraFormExtender(this.components);
			this.dlgFolder = new System.Windows.Forms.FolderBrowserDialog();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.bdsPPK)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dsPPK)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ideDataPrzekazania)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bdsRejestrLP)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ideRokMiesiac)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtFolder)).BeginInit();
			this.panel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.label7);
			this.panel1.Controls.Add(this.cbxXFirmaCechyPPK);
			this.panel1.Controls.Add(this.ideDataPrzekazania);
			this.panel1.Controls.Add(this.label5);
			this.panel1.Controls.Add(this.cmbRejestr);
			this.panel1.Controls.Add(this.label3);
			this.panel1.Controls.Add(this.ideRokMiesiac);
			this.panel1.Controls.Add(this.btnSzukajFolderu);
			this.panel1.Controls.Add(this.cmbFormatPliku);
			this.panel1.Controls.Add(this.label6);
			this.panel1.Controls.Add(this.txtFolder);
			this.panel1.Controls.Add(this.label4);
			this.panel1.Controls.Add(this.label2);
			this.panel1.Controls.Add(this.label1);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(576, 268);
			this.panel1.TabIndex = 0;
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(24, 48);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(73, 13);
			this.label7.TabIndex = 1;
			this.label7.Text = "Program PPK:";
			// 
			// cbxXFirmaCechyPPK
			// 
			this.cbxXFirmaCechyPPK.DataSource = this.bdsPPK;
			this.cbxXFirmaCechyPPK.DisplayMember = "NazwaPPK";
			this.cbxXFirmaCechyPPK.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxXFirmaCechyPPK.FormattingEnabled = true;
			this.cbxXFirmaCechyPPK.Location = new System.Drawing.Point(254, 45);
			this.cbxXFirmaCechyPPK.Name = "cbxXFirmaCechyPPK";
			this.cbxXFirmaCechyPPK.Size = new System.Drawing.Size(290, 21);
			this.cbxXFirmaCechyPPK.TabIndex = 2;
			this.cbxXFirmaCechyPPK.ValueMember = "IdPPK";
			// 
			// bdsPPK
			// 
			this.bdsPPK.DataMember = "XFirmaCechyPPK";
			this.bdsPPK.DataSource = this.dsPPK;
			// 
			// dsPPK
			// 
			this.dsPPK.DataSetName = "DSPPK";
			this.dsPPK.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// ideDataPrzekazania
			// 
			this.ideDataPrzekazania._NazwaPola = "Data przekazania składek";
			this.ideDataPrzekazania._Wymagane = true;
			this.ideDataPrzekazania.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage")));
			this.ideDataPrzekazania.ButtonImages.ModalImage = ((System.Drawing.Image)(resources.GetObject("resource.ModalImage")));
			this.ideDataPrzekazania.Calendar.UIStrings.Content = new string[] {
        "&Clear:&Wyczyść",
        "&Today:&Dziś"};
			this.ideDataPrzekazania.EmptyAsNull = true;
			this.ideDataPrzekazania.FormatType = C1.Win.C1Input.FormatTypeEnum.ShortDate;
			this.ideDataPrzekazania.Location = new System.Drawing.Point(254, 133);
			this.ideDataPrzekazania.Name = "ideDataPrzekazania";
			this.ideDataPrzekazania.ReadOnly = true;
			this.ideDataPrzekazania.Size = new System.Drawing.Size(167, 20);
			this.ideDataPrzekazania.TabIndex = 8;
			this.ideDataPrzekazania.Tag = null;
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(25, 136);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(135, 13);
			this.label5.TabIndex = 7;
			this.label5.Text = "Data przekazania składek:";
			// 
			// cmbRejestr
			// 
			this.cmbRejestr._NazwaPola = "Rejestr list płac:";
			this.cmbRejestr._PierwszaWartosc = -1;
			this.cmbRejestr._Wymagane = true;
			this.cmbRejestr.DataSource = this.bdsRejestrLP;
			this.cmbRejestr.DisplayMember = "Kod";
			this.cmbRejestr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbRejestr.FormattingEnabled = true;
			this.cmbRejestr.Location = new System.Drawing.Point(254, 104);
			this.cmbRejestr.Name = "cmbRejestr";
			this.cmbRejestr.NullText = null;
			this.cmbRejestr.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
			this.cmbRejestr.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
			this.cmbRejestr.Size = new System.Drawing.Size(290, 21);
			this.cmbRejestr.TabIndex = 6;
			this.cmbRejestr.ValueMember = "Kod";
			this.cmbRejestr.Format += new System.Windows.Forms.ListControlConvertEventHandler(this.cmbRejestr_Format);
			// 
			// bdsRejestrLP
			// 
			this.bdsRejestrLP.DataSource = typeof(Infra.Typy.KodOpis);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(25, 107);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(83, 13);
			this.label3.TabIndex = 5;
			this.label3.Text = "Rejestr list płac:";
			// 
			// ideRokMiesiac
			// 
			this.ideRokMiesiac._NazwaPola = "Rok i miesiąc naliczania i pobrania składek";
			this.ideRokMiesiac._WalidacjaDatWZakresieKalendarza = true;
			this.ideRokMiesiac._Wymagane = false;
			this.ideRokMiesiac.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage1")));
			this.ideRokMiesiac.ButtonImages.ModalImage = ((System.Drawing.Image)(resources.GetObject("resource.ModalImage1")));
			this.ideRokMiesiac.Calendar.UIStrings.Content = new string[] {
        "&Clear:&Wyczyść",
        "&Today:&Dziś"};
			this.ideRokMiesiac.CustomFormat = "yyyy\\/MM";
			this.ideRokMiesiac.EmptyAsNull = true;
			this.ideRokMiesiac.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
			this.ideRokMiesiac.Location = new System.Drawing.Point(254, 74);
			this.ideRokMiesiac.Name = "ideRokMiesiac";
			this.ideRokMiesiac.Size = new System.Drawing.Size(167, 20);
			this.ideRokMiesiac.TabIndex = 4;
			this.ideRokMiesiac.Tag = null;
			// 
			// btnSzukajFolderu
			// 
			this.btnSzukajFolderu.Location = new System.Drawing.Point(513, 205);
			this.btnSzukajFolderu.Name = "btnSzukajFolderu";
			this.btnSzukajFolderu.Size = new System.Drawing.Size(31, 23);
			this.btnSzukajFolderu.TabIndex = 13;
			this.btnSzukajFolderu.Text = "...";
			this.btnSzukajFolderu.UseVisualStyleBackColor = true;
			this.btnSzukajFolderu.Click += new System.EventHandler(this.btnSzukajFolderu_Click);
			// 
			// cmbFormatPliku
			// 
			this.cmbFormatPliku._NazwaPola = "";
			this.cmbFormatPliku._PierwszaWartosc = -1;
			this.cmbFormatPliku._Wymagane = true;
			this.cmbFormatPliku.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbFormatPliku.FormattingEnabled = true;
			this.cmbFormatPliku.Location = new System.Drawing.Point(147, 180);
			this.cmbFormatPliku.Name = "cmbFormatPliku";
			this.cmbFormatPliku.NullText = null;
			this.cmbFormatPliku.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
			this.cmbFormatPliku.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
			this.cmbFormatPliku.Size = new System.Drawing.Size(397, 21);
			this.cmbFormatPliku.TabIndex = 10;
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(24, 183);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(67, 13);
			this.label6.TabIndex = 9;
			this.label6.Text = "Format pliku:";
			// 
			// txtFolder
			// 
			this.txtFolder._ErrorText = "Proszę wypełnić poprawną wartością.";
			this.txtFolder._NazwaPola = "Folder zapisu plików";
			this.txtFolder._PoleWymagane = true;
			this.txtFolder._PowiekszajPierwszaLitere = false;
			this.txtFolder.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
			this.txtFolder.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.FileSystemDirectories;
			this.txtFolder.EditMask = null;
			this.txtFolder.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
			this.txtFolder.ErrorInfo.ErrorMessageCaption = "Błąd maski";
			this.txtFolder.ErrorInfo.ShowErrorMessage = false;
			this.txtFolder.Location = new System.Drawing.Point(147, 207);
			this.txtFolder.Name = "txtFolder";
			this.txtFolder.NullText = null;
			this.txtFolder.Size = new System.Drawing.Size(342, 20);
			this.txtFolder.TabIndex = 12;
			this.txtFolder.Tag = null;
			this.txtFolder.Value = "";
			this.txtFolder._CustomValidation += new Infra.Formy.ValidateControl(this.txtFolder__CustomValidation);
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(24, 210);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(105, 13);
			this.label4.TabIndex = 11;
			this.label4.Text = "Folder zapisu plików:";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(25, 77);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(214, 13);
			this.label2.TabIndex = 3;
			this.label2.Text = "Rok i miesiąc naliczania i pobrania składek:";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(25, 16);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(284, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Utwórz pliki ze składkami do przekazania do instytucji PPK";
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.btnAnuluj);
			this.panel2.Controls.Add(this.btnOK);
			this.panel2.Controls.Add(this.infraFormExtender1);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel2.Location = new System.Drawing.Point(0, 268);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(576, 35);
			this.panel2.TabIndex = 1;
			// 
			// btnAnuluj
			// 
			this.btnAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnAnuluj.Image = global::Infra.KP.Properties.Resources.button_Anuluj;
			this.btnAnuluj.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnAnuluj.Location = new System.Drawing.Point(489, 6);
			this.btnAnuluj.Name = "btnAnuluj";
			this.btnAnuluj.Size = new System.Drawing.Size(75, 23);
			this.btnAnuluj.TabIndex = 1;
			this.btnAnuluj.Text = "&Anuluj";
			this.btnAnuluj.UseVisualStyleBackColor = true;
			// 
			// btnOK
			// 
			this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOK.Image = global::Infra.KP.Properties.Resources.button_OK;
			this.btnOK.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnOK.Location = new System.Drawing.Point(408, 6);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 0;
			this.btnOK.Text = "&OK";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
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
			// dlgFolder
			// 
			this.dlgFolder.Description = "Proszę wskazać folder zapisu plików PPK";
			// 
			// FrmPPKExportSkladek
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnAnuluj;
			this.ClientSize = new System.Drawing.Size(576, 303);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.panel2);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmPPKExportSkladek";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Przekazanie składek do PPK";
			this.Load += new System.EventHandler(this.FrmPPKExportSkladek_Load);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.bdsPPK)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dsPPK)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ideDataPrzekazania)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bdsRejestrLP)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ideRokMiesiac)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtFolder)).EndInit();
			this.panel2.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Button btnAnuluj;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnSzukajFolderu;
		private Infra.Formy.InfraCombo cmbFormatPliku;
		private System.Windows.Forms.Label label6;
		private Infra.Formy.InfraTextBox txtFolder;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private Infra.Formy.InfraDateEdit ideRokMiesiac;
		private Infra.Formy.InfraCombo cmbRejestr;
		private System.Windows.Forms.BindingSource bdsRejestrLP;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label5;
		private Infra.Formy.InfraDateEdit ideDataPrzekazania;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.ComboBox cbxXFirmaCechyPPK;
		private System.Windows.Forms.BindingSource bdsPPK;
		private Infra.KP.PPK.DSPPK dsPPK;
		private Infra.Formy.InfraFormExtender infraFormExtender1;
		private System.Windows.Forms.FolderBrowserDialog dlgFolder;
	}
}
