namespace Faktura
	{
	partial class FrmKsiegowanie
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

		#region Windows Form Designer generated code

		private void InitializeComponent()
			{
			this.components = new System.ComponentModel.Container();
			this.label1 = new System.Windows.Forms.Label();
			this.ifeExtender = new Infra.Formy.InfraFormExtender(this.components);
			this.panel1 = new System.Windows.Forms.Panel();
			this.btnAnuluj = new System.Windows.Forms.Button();
			this.btnOk = new System.Windows.Forms.Button();
			this.label2 = new System.Windows.Forms.Label();
			this.dateOD = new System.Windows.Forms.DateTimePicker();
			this.dateDO = new System.Windows.Forms.DateTimePicker();
			this.label3 = new System.Windows.Forms.Label();
			this.cbxRejOd = new System.Windows.Forms.ComboBox();
			this.bdsOD = new System.Windows.Forms.BindingSource(this.components);
			this.dsRejFaktOD = new Faktura.DSRejFakt();
			this.cbxRejDo = new System.Windows.Forms.ComboBox();
			this.bdsDO = new System.Windows.Forms.BindingSource(this.components);
			this.dsRejFaktDO = new Faktura.DSRejFakt();
			this.label4 = new System.Windows.Forms.Label();
			this.tbxNrDo = new System.Windows.Forms.TextBox();
			this.tbxNrOd = new System.Windows.Forms.TextBox();
			this.lblSlad = new System.Windows.Forms.Label();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.bdsOD)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dsRejFaktOD)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bdsDO)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dsRejFaktDO)).BeginInit();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.label1.Location = new System.Drawing.Point(12, 29);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(162, 13);
			this.label1.TabIndex = 84;
			this.label1.Text = "Księgowanie faktur i korekt";
			// 
			// ifeExtender
			// 
			this.ifeExtender.Location = new System.Drawing.Point(65, 15);
			this.ifeExtender.Name = "ifeExtender";
			this.ifeExtender.Size = new System.Drawing.Size(274, 18);
			this.ifeExtender.SupressKeyEvents = false;
			this.ifeExtender.TabIndex = 20;
			this.ifeExtender.TabStop = false;
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(245)))), ((int)(((byte)(255)))));
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel1.Controls.Add(this.btnAnuluj);
			this.panel1.Controls.Add(this.btnOk);
			this.panel1.Controls.Add(this.ifeExtender);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(0, 173);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(598, 49);
			this.panel1.TabIndex = 20;
			// 
			// btnAnuluj
			// 
			this.btnAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnAnuluj.Image = global::Faktura.Properties.Resources.button_Anuluj;
			this.btnAnuluj.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnAnuluj.Location = new System.Drawing.Point(496, 10);
			this.btnAnuluj.Name = "btnAnuluj";
			this.btnAnuluj.Size = new System.Drawing.Size(88, 23);
			this.btnAnuluj.TabIndex = 28;
			this.btnAnuluj.Text = "&Powrót";
			this.btnAnuluj.UseVisualStyleBackColor = true;
			this.btnAnuluj.Click += new System.EventHandler(this.btnAnuluj_Click);
			// 
			// btnOk
			// 
			this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOk.Image = global::Faktura.Properties.Resources.button_OK;
			this.btnOk.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnOk.Location = new System.Drawing.Point(396, 10);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(94, 23);
			this.btnOk.TabIndex = 25;
			this.btnOk.Text = "&OK";
			this.btnOk.UseVisualStyleBackColor = true;
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(32, 51);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(149, 13);
			this.label2.TabIndex = 92;
			this.label2.Text = "Wystawione w okresie od - do";
			// 
			// dateOD
			// 
			this.dateOD.CustomFormat = "dd-MM-yyyy";
			this.dateOD.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dateOD.Location = new System.Drawing.Point(200, 45);
			this.dateOD.Name = "dateOD";
			this.dateOD.Size = new System.Drawing.Size(151, 20);
			this.dateOD.TabIndex = 5;
			// 
			// dateDO
			// 
			this.dateDO.CustomFormat = "dd-MM-yyyy";
			this.dateDO.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dateDO.Location = new System.Drawing.Point(384, 45);
			this.dateDO.Name = "dateDO";
			this.dateDO.Size = new System.Drawing.Size(151, 20);
			this.dateDO.TabIndex = 6;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(32, 74);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(132, 13);
			this.label3.TabIndex = 95;
			this.label3.Text = "Przedział rejestrów od - do";
			// 
			// cbxRejOd
			// 
			this.cbxRejOd.DataSource = this.bdsOD;
			this.cbxRejOd.DisplayMember = "RejestrFaktur";
			this.cbxRejOd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxRejOd.FormattingEnabled = true;
			this.cbxRejOd.Location = new System.Drawing.Point(200, 71);
			this.cbxRejOd.Name = "cbxRejOd";
			this.cbxRejOd.Size = new System.Drawing.Size(151, 21);
			this.cbxRejOd.TabIndex = 7;
			this.cbxRejOd.ValueMember = "RejestrFaktur";
			// 
			// bdsOD
			// 
			this.bdsOD.DataMember = "FARejFakt";
			this.bdsOD.DataSource = this.dsRejFaktOD;
			// 
			// dsRejFaktOD
			// 
			this.dsRejFaktOD.DataSetName = "DSRejFakt";
			this.dsRejFaktOD.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// cbxRejDo
			// 
			this.cbxRejDo.DataSource = this.bdsDO;
			this.cbxRejDo.DisplayMember = "RejestrFaktur";
			this.cbxRejDo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxRejDo.FormattingEnabled = true;
			this.cbxRejDo.Location = new System.Drawing.Point(384, 71);
			this.cbxRejDo.Name = "cbxRejDo";
			this.cbxRejDo.Size = new System.Drawing.Size(151, 21);
			this.cbxRejDo.TabIndex = 8;
			this.cbxRejDo.ValueMember = "RejestrFaktur";
			// 
			// bdsDO
			// 
			this.bdsDO.DataMember = "FARejFakt";
			this.bdsDO.DataSource = this.dsRejFaktDO;
			// 
			// dsRejFaktDO
			// 
			this.dsRejFaktDO.DataSetName = "DSRejFakt";
			this.dsRejFaktDO.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(32, 102);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(133, 13);
			this.label4.TabIndex = 99;
			this.label4.Text = "Przedział numerów od - do";
			// 
			// tbxNrDo
			// 
			this.tbxNrDo.Location = new System.Drawing.Point(384, 99);
			this.tbxNrDo.Name = "tbxNrDo";
			this.tbxNrDo.Size = new System.Drawing.Size(151, 20);
			this.tbxNrDo.TabIndex = 10;
			// 
			// tbxNrOd
			// 
			this.tbxNrOd.Location = new System.Drawing.Point(200, 99);
			this.tbxNrOd.Name = "tbxNrOd";
			this.tbxNrOd.Size = new System.Drawing.Size(151, 20);
			this.tbxNrOd.TabIndex = 9;
			// 
			// lblSlad
			// 
			this.lblSlad.AutoSize = true;
			this.lblSlad.Location = new System.Drawing.Point(384, 136);
			this.lblSlad.Name = "lblSlad";
			this.lblSlad.Size = new System.Drawing.Size(28, 13);
			this.lblSlad.TabIndex = 101;
			this.lblSlad.Text = "Ślad";
			// 
			// FrmKsiegowanie
			// 
			this.AcceptButton = this.btnOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnAnuluj;
			this.ClientSize = new System.Drawing.Size(598, 222);
			this.Controls.Add(this.lblSlad);
			this.Controls.Add(this.tbxNrDo);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.tbxNrOd);
			this.Controls.Add(this.cbxRejDo);
			this.Controls.Add(this.cbxRejOd);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.dateDO);
			this.Controls.Add(this.dateOD);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.panel1);
			this.MinimizeBox = false;
			this.Name = "FrmKsiegowanie";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Księgowanie faktur i korekt";
			this.Shown += new System.EventHandler(this.FrmKsiegowanie_Shown);
			this.panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.bdsOD)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dsRejFaktOD)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bdsDO)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dsRejFaktDO)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
			}

		#endregion

		private System.Windows.Forms.Label label1;
		private Infra.Formy.InfraFormExtender ifeExtender;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button btnAnuluj;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.DateTimePicker dateOD;
		private System.Windows.Forms.DateTimePicker dateDO;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.ComboBox cbxRejOd;
		private System.Windows.Forms.ComboBox cbxRejDo;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox tbxNrDo;
		private DSRejFakt dsRejFaktOD;
		private DSRejFakt dsRejFaktDO;
		private System.Windows.Forms.BindingSource bdsOD;
		private System.Windows.Forms.BindingSource bdsDO;
		private System.Windows.Forms.TextBox tbxNrOd;
		private System.Windows.Forms.Label lblSlad;
		}
	}
