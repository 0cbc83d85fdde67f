namespace Faktura
{
    partial class FrmKsiegowanieCzynsz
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
            this.lblSlad = new System.Windows.Forms.Label();
            this.tbxNrDo = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.dsRejFaktDO = new Faktura.DSRejFakt();
            this.bdsDO = new System.Windows.Forms.BindingSource(this.components);
            this.dsRejFaktOD = new Faktura.DSRejFakt();
            this.bdsOD = new System.Windows.Forms.BindingSource(this.components);
            this.tbxNrOd = new System.Windows.Forms.TextBox();
            this.dateDO = new System.Windows.Forms.DateTimePicker();
            this.dateOD = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.btnAnuluj = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.ifeExtender = new Infra.Formy.InfraFormExtender(this.components);
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cbxRejFakt = new System.Windows.Forms.CheckBox();
            this.cbxRejKor = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.dsRejFaktDO)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsDO)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsRejFaktOD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsOD)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblSlad
            // 
            this.lblSlad.AutoSize = true;
            this.lblSlad.Location = new System.Drawing.Point(340, 122);
            this.lblSlad.Name = "lblSlad";
            this.lblSlad.Size = new System.Drawing.Size(28, 13);
            this.lblSlad.TabIndex = 113;
            this.lblSlad.Text = "Ślad";
            // 
            // tbxNrDo
            // 
            this.tbxNrDo.Location = new System.Drawing.Point(340, 85);
            this.tbxNrDo.Name = "tbxNrDo";
            this.tbxNrDo.Size = new System.Drawing.Size(107, 20);
            this.tbxNrDo.TabIndex = 107;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(32, 88);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(133, 13);
            this.label4.TabIndex = 112;
            this.label4.Text = "Przedział numerów od - do";
            // 
            // dsRejFaktDO
            // 
            this.dsRejFaktDO.DataSetName = "DSRejFakt";
            this.dsRejFaktDO.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // bdsDO
            // 
            this.bdsDO.DataMember = "FARejFakt";
            this.bdsDO.DataSource = this.dsRejFaktDO;
            // 
            // dsRejFaktOD
            // 
            this.dsRejFaktOD.DataSetName = "DSRejFakt";
            this.dsRejFaktOD.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // bdsOD
            // 
            this.bdsOD.DataMember = "FARejFakt";
            this.bdsOD.DataSource = this.dsRejFaktOD;
            // 
            // tbxNrOd
            // 
            this.tbxNrOd.Location = new System.Drawing.Point(200, 85);
            this.tbxNrOd.Name = "tbxNrOd";
            this.tbxNrOd.Size = new System.Drawing.Size(107, 20);
            this.tbxNrOd.TabIndex = 106;
            // 
            // dateDO
            // 
            this.dateDO.CustomFormat = "dd-MM-yyyy";
            this.dateDO.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateDO.Location = new System.Drawing.Point(340, 31);
            this.dateDO.Name = "dateDO";
            this.dateDO.Size = new System.Drawing.Size(107, 20);
            this.dateDO.TabIndex = 103;
            // 
            // dateOD
            // 
            this.dateOD.CustomFormat = "dd-MM-yyyy";
            this.dateOD.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateOD.Location = new System.Drawing.Point(200, 31);
            this.dateOD.Name = "dateOD";
            this.dateOD.Size = new System.Drawing.Size(107, 20);
            this.dateOD.TabIndex = 102;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(32, 37);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(149, 13);
            this.label2.TabIndex = 110;
            this.label2.Text = "Wystawione w okresie od - do";
            // 
            // btnAnuluj
            // 
            this.btnAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAnuluj.Image = global::Faktura.Properties.Resources.button_Anuluj;
            this.btnAnuluj.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAnuluj.Location = new System.Drawing.Point(363, 10);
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
            this.btnOk.Location = new System.Drawing.Point(263, 10);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(94, 23);
            this.btnOk.TabIndex = 25;
            this.btnOk.Text = "&OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(180, 245, 255);
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.btnAnuluj);
            this.panel1.Controls.Add(this.btnOk);
            this.panel1.Controls.Add(this.ifeExtender);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 152);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(465, 49);
            this.panel1.TabIndex = 108;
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
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(32, 60);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(48, 13);
            this.label3.TabIndex = 111;
            this.label3.Text = "Rejestry:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(176, 13);
            this.label1.TabIndex = 109;
            this.label1.Text = "Księgowanie naliczeń i korekt";
            // 
            // cbxRejFakt
            // 
            this.cbxRejFakt.AutoSize = true;
            this.cbxRejFakt.Location = new System.Drawing.Point(200, 59);
            this.cbxRejFakt.Name = "cbxRejFakt";
            this.cbxRejFakt.Size = new System.Drawing.Size(15, 14);
            this.cbxRejFakt.TabIndex = 114;
            this.cbxRejFakt.UseVisualStyleBackColor = true;
            this.cbxRejFakt.Visible = false;
            // 
            // cbxRejKor
            // 
            this.cbxRejKor.AutoSize = true;
            this.cbxRejKor.Location = new System.Drawing.Point(340, 60);
            this.cbxRejKor.Name = "cbxRejKor";
            this.cbxRejKor.Size = new System.Drawing.Size(15, 14);
            this.cbxRejKor.TabIndex = 115;
            this.cbxRejKor.UseVisualStyleBackColor = true;
            this.cbxRejKor.Visible = false;
            // 
            // FrmKsiegowanieCzynsz
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnAnuluj;
            this.ClientSize = new System.Drawing.Size(465, 201);
            this.Controls.Add(this.cbxRejKor);
            this.Controls.Add(this.cbxRejFakt);
            this.Controls.Add(this.lblSlad);
            this.Controls.Add(this.tbxNrDo);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.tbxNrOd);
            this.Controls.Add(this.dateDO);
            this.Controls.Add(this.dateOD);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label1);
            this.Name = "FrmKsiegowanieCzynsz";
            this.Text = "Księgowanie naliczeń czynszowych";
            this.Shown += new System.EventHandler(this.FrmKsiegowanieCzynsz_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.dsRejFaktDO)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsDO)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsRejFaktOD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsOD)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblSlad;
        private System.Windows.Forms.TextBox tbxNrDo;
        private System.Windows.Forms.Label label4;
        private DSRejFakt dsRejFaktDO;
        private System.Windows.Forms.BindingSource bdsDO;
        private DSRejFakt dsRejFaktOD;
        private System.Windows.Forms.BindingSource bdsOD;
        private System.Windows.Forms.TextBox tbxNrOd;
        private System.Windows.Forms.DateTimePicker dateDO;
        private System.Windows.Forms.DateTimePicker dateOD;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnAnuluj;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Panel panel1;
        private Infra.Formy.InfraFormExtender ifeExtender;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox cbxRejFakt;
        private System.Windows.Forms.CheckBox cbxRejKor;
    }
}
