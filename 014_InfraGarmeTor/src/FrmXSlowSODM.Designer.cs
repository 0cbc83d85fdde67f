using Infra.Bezpieczenstwo;
using Infra.Formy;

namespace Infra.GarmeTor
{
	partial class FrmXSlowSODM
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
			this.lblKomentarz = new System.Windows.Forms.Label();
			this.txtOpis = new Infra.Formy.InfraTextBox();
			this.txtNazwaSkr = new Infra.Formy.InfraTextBox();
			this.txtKod = new Infra.Formy.InfraTextBox();
			this.lblOpis = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.btnAnuluj = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.ifeExtend = new Infra.Formy.InfraFormExtender(this.components);
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtOpis)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtNazwaSkr)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtKod)).BeginInit();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.lblKomentarz);
			this.groupBox1.Controls.Add(this.txtOpis);
			this.groupBox1.Controls.Add(this.txtNazwaSkr);
			this.groupBox1.Controls.Add(this.txtKod);
			this.groupBox1.Controls.Add(this.lblOpis);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBox1.Location = new System.Drawing.Point(0, 0);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(416, 108);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Dane pozycji";
			// 
			// lblKomentarz
			// 
			this.lblKomentarz.AutoSize = true;
			this.lblKomentarz.Location = new System.Drawing.Point(189, 26);
			this.lblKomentarz.Name = "lblKomentarz";
			this.lblKomentarz.Size = new System.Drawing.Size(115, 13);
			this.lblKomentarz.TabIndex = 2;
			this.lblKomentarz.Text = "Nadany automatycznie";
			this.lblKomentarz.Visible = false;
			// 
			// txtOpis
			// 
			this.txtOpis._ErrorText = "Proszę wypełnić poprawną wartością.";
			this.txtOpis._NazwaPola = "Opis";
			this.txtOpis._PoleWymagane = true;
			this.txtOpis._PowiekszajPierwszaLitere = false;
			this.txtOpis.EditMask = null;
			this.txtOpis.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
			this.txtOpis.ErrorInfo.ErrorMessageCaption = "Błąd maski";
			this.txtOpis.ErrorInfo.ShowErrorMessage = false;
			this.txtOpis.Location = new System.Drawing.Point(96, 75);
			this.txtOpis.MaxLength = 80;
			this.txtOpis.Name = "txtOpis";
			this.txtOpis.NullText = null;
			this.txtOpis.Size = new System.Drawing.Size(296, 20);
			this.txtOpis.TabIndex = 6;
			this.txtOpis.Tag = null;
			this.txtOpis.TextDetached = true;
			this.txtOpis.Value = "";
			this.txtOpis.ReadOnlyChanged += new System.EventHandler(this.infraTextBox_ReadOnlyChanged);
			// 
			// txtNazwaSkr
			// 
			this.txtNazwaSkr._ErrorText = "Proszę wypełnić poprawną wartością.";
			this.txtNazwaSkr._NazwaPola = "Nazwa pozycji";
			this.txtNazwaSkr._PoleWymagane = true;
			this.txtNazwaSkr._PowiekszajPierwszaLitere = false;
			this.txtNazwaSkr.EditMask = null;
			this.txtNazwaSkr.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
			this.txtNazwaSkr.ErrorInfo.ErrorMessageCaption = "Błąd maski";
			this.txtNazwaSkr.ErrorInfo.ShowErrorMessage = false;
			this.txtNazwaSkr.Location = new System.Drawing.Point(96, 49);
			this.txtNazwaSkr.MaxLength = 35;
			this.txtNazwaSkr.Name = "txtNazwaSkr";
			this.txtNazwaSkr.NullText = null;
			this.txtNazwaSkr.Size = new System.Drawing.Size(296, 20);
			this.txtNazwaSkr.TabIndex = 4;
			this.txtNazwaSkr.Tag = null;
			this.txtNazwaSkr.TextDetached = true;
			this.txtNazwaSkr.Value = "";
			this.txtNazwaSkr.ReadOnlyChanged += new System.EventHandler(this.infraTextBox_ReadOnlyChanged);
			// 
			// txtKod
			// 
			this.txtKod._ErrorText = "Proszę wypełnić poprawną wartością.";
			this.txtKod._NazwaPola = "Kod pozycji";
			this.txtKod._PoleWymagane = true;
			this.txtKod._PowiekszajPierwszaLitere = false;
			this.txtKod.EditMask = null;
			this.txtKod.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
			this.txtKod.ErrorInfo.ErrorMessageCaption = "Błąd maski";
			this.txtKod.ErrorInfo.ShowErrorMessage = false;
			this.txtKod.Location = new System.Drawing.Point(96, 23);
			this.txtKod.MaxLength = 7;
			this.txtKod.Name = "txtKod";
			this.txtKod.NullText = null;
			this.txtKod.Size = new System.Drawing.Size(90, 20);
			this.txtKod.TabIndex = 1;
			this.txtKod.Tag = null;
			this.txtKod.TextDetached = true;
			this.txtKod.Value = "";
			this.txtKod.ReadOnlyChanged += new System.EventHandler(this.infraTextBox_ReadOnlyChanged);
			this.txtKod._CustomValidation += new Infra.Formy.ValidateControl(this.txtKod__CustomValidation);
			// 
			// lblOpis
			// 
			this.lblOpis.AutoSize = true;
			this.lblOpis.Location = new System.Drawing.Point(12, 78);
			this.lblOpis.Name = "lblOpis";
			this.lblOpis.Size = new System.Drawing.Size(31, 13);
			this.lblOpis.TabIndex = 5;
			this.lblOpis.Text = "Opis:";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(12, 52);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(78, 13);
			this.label2.TabIndex = 3;
			this.label2.Text = "Nazwa pozycji:";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 26);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(64, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Kod pozycji:";
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.btnAnuluj);
			this.panel1.Controls.Add(this.btnOK);
			this.panel1.Controls.Add(this.ifeExtend);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(0, 108);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(416, 34);
			this.panel1.TabIndex = 1;
			// 
			// btnAnuluj
			// 
			this.btnAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnAnuluj.Location = new System.Drawing.Point(329, 6);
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
			this.btnOK.Location = new System.Drawing.Point(248, 6);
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
			// FrmXSlowSODM
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnAnuluj;
			this.ClientSize = new System.Drawing.Size(416, 142);
			this.ControlBox = false;
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.panel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Name = "FrmXSlowSODM";
			this.ShowInTaskbar = false;
			this.Text = "Pozycja dla segmentu ";
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtOpis)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtNazwaSkr)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtKod)).EndInit();
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button btnAnuluj;
		private System.Windows.Forms.Button btnOK;
		private InfraFormExtender ifeExtend;
		private System.Windows.Forms.Label lblOpis;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private InfraTextBox txtOpis;
		private InfraTextBox txtNazwaSkr;
		private InfraTextBox txtKod;
		private System.Windows.Forms.Label lblKomentarz;

	}
}
