namespace Faktura
{
    partial class FrmXSlAnalDM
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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tbxNIPUE = new System.Windows.Forms.TextBox();
            this.tbxTermin = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.tbxPoczta = new System.Windows.Forms.TextBox();
            this.tbxSlAnal = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.tbxNZ3 = new System.Windows.Forms.TextBox();
            this.tbxNZ2 = new System.Windows.Forms.TextBox();
            this.tbxNZ1 = new System.Windows.Forms.TextBox();
            this.tbxNaKth = new System.Windows.Forms.TextBox();
            this.bdsXPanstwa = new System.Windows.Forms.BindingSource(this.components);
            this.dsxPanstwa = new Faktura.DSXPanstwa();
            this.label8 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnAnuluj = new System.Windows.Forms.Button();
            this.tbxMiasto = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.tbxNrLokalu = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.tbxNIP = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.tbxNrDomu = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.tbxKodPoczt = new System.Windows.Forms.TextBox();
            this.tbxKthUlica = new System.Windows.Forms.TextBox();
            this.cmbKraj = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cbxPlaciVAT = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.bdsXPanstwa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsxPanstwa)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbxNIPUE
            // 
            this.tbxNIPUE.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tbxNIPUE.Location = new System.Drawing.Point(340, 292);
            this.tbxNIPUE.Name = "tbxNIPUE";
            this.tbxNIPUE.Size = new System.Drawing.Size(100, 20);
            this.tbxNIPUE.TabIndex = 84;
            // 
            // tbxTermin
            // 
            this.tbxTermin.Location = new System.Drawing.Point(123, 327);
            this.tbxTermin.MaxLength = 3;
            this.tbxTermin.Name = "tbxTermin";
            this.tbxTermin.Size = new System.Drawing.Size(100, 20);
            this.tbxTermin.TabIndex = 85;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(12, 330);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(109, 13);
            this.label7.TabIndex = 97;
            this.label7.Text = "Termin płatności (dni)";
            // 
            // tbxPoczta
            // 
            this.tbxPoczta.Location = new System.Drawing.Point(199, 240);
            this.tbxPoczta.MaxLength = 35;
            this.tbxPoczta.Name = "tbxPoczta";
            this.tbxPoczta.Size = new System.Drawing.Size(241, 20);
            this.tbxPoczta.TabIndex = 82;
            // 
            // tbxSlAnal
            // 
            this.tbxSlAnal.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tbxSlAnal.Location = new System.Drawing.Point(123, 46);
            this.tbxSlAnal.MaxLength = 7;
            this.tbxSlAnal.Name = "tbxSlAnal";
            this.tbxSlAnal.Size = new System.Drawing.Size(100, 20);
            this.tbxSlAnal.TabIndex = 72;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(11, 49);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(101, 13);
            this.label6.TabIndex = 96;
            this.label6.Text = "Symbol kontrahenta";
            // 
            // tbxNZ3
            // 
            this.tbxNZ3.Location = new System.Drawing.Point(123, 153);
            this.tbxNZ3.MaxLength = 35;
            this.tbxNZ3.Name = "tbxNZ3";
            this.tbxNZ3.Size = new System.Drawing.Size(320, 20);
            this.tbxNZ3.TabIndex = 76;
            // 
            // tbxNZ2
            // 
            this.tbxNZ2.Location = new System.Drawing.Point(123, 132);
            this.tbxNZ2.MaxLength = 35;
            this.tbxNZ2.Name = "tbxNZ2";
            this.tbxNZ2.Size = new System.Drawing.Size(320, 20);
            this.tbxNZ2.TabIndex = 75;
            // 
            // tbxNZ1
            // 
            this.tbxNZ1.Location = new System.Drawing.Point(123, 111);
            this.tbxNZ1.MaxLength = 35;
            this.tbxNZ1.Name = "tbxNZ1";
            this.tbxNZ1.Size = new System.Drawing.Size(320, 20);
            this.tbxNZ1.TabIndex = 74;
            // 
            // tbxNaKth
            // 
            this.tbxNaKth.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tbxNaKth.Location = new System.Drawing.Point(123, 78);
            this.tbxNaKth.MaxLength = 35;
            this.tbxNaKth.Name = "tbxNaKth";
            this.tbxNaKth.Size = new System.Drawing.Size(320, 20);
            this.tbxNaKth.TabIndex = 73;
            // 
            // bdsXPanstwa
            // 
            this.bdsXPanstwa.DataMember = "XPanstwa";
            this.bdsXPanstwa.DataSource = this.dsxPanstwa;
            // 
            // dsxPanstwa
            // 
            this.dsxPanstwa.DataSetName = "DSXPanstwa";
            this.dsxPanstwa.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(291, 295);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(43, 13);
            this.label8.TabIndex = 98;
            this.label8.Text = "NIP UE";
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.btnOK);
            this.panel1.Controls.Add(this.btnAnuluj);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 361);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(642, 53);
            this.panel1.TabIndex = 86;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(414, 14);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(91, 23);
            this.btnOK.TabIndex = 21;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnAnuluj
            // 
            this.btnAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAnuluj.Location = new System.Drawing.Point(523, 14);
            this.btnAnuluj.Name = "btnAnuluj";
            this.btnAnuluj.Size = new System.Drawing.Size(93, 23);
            this.btnAnuluj.TabIndex = 22;
            this.btnAnuluj.Text = "Anuluj";
            this.btnAnuluj.UseVisualStyleBackColor = true;
            this.btnAnuluj.Click += new System.EventHandler(this.btnAnuluj_Click);
            // 
            // tbxMiasto
            // 
            this.tbxMiasto.Location = new System.Drawing.Point(123, 214);
            this.tbxMiasto.MaxLength = 35;
            this.tbxMiasto.Name = "tbxMiasto";
            this.tbxMiasto.Size = new System.Drawing.Size(317, 20);
            this.tbxMiasto.TabIndex = 80;
            this.tbxMiasto.Leave += new System.EventHandler(this.tbxMiasto_Leave);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(12, 191);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(18, 13);
            this.label15.TabIndex = 88;
            this.label15.Text = "ul.";
            // 
            // tbxNrLokalu
            // 
            this.tbxNrLokalu.Location = new System.Drawing.Point(568, 188);
            this.tbxNrLokalu.MaxLength = 35;
            this.tbxNrLokalu.Name = "tbxNrLokalu";
            this.tbxNrLokalu.Size = new System.Drawing.Size(47, 20);
            this.tbxNrLokalu.TabIndex = 79;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(518, 191);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(47, 13);
            this.label14.TabIndex = 90;
            this.label14.Text = "nr lokalu";
            // 
            // tbxNIP
            // 
            this.tbxNIP.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tbxNIP.Location = new System.Drawing.Point(123, 292);
            this.tbxNIP.Name = "tbxNIP";
            this.tbxNIP.Size = new System.Drawing.Size(100, 20);
            this.tbxNIP.TabIndex = 83;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 295);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(25, 13);
            this.label5.TabIndex = 95;
            this.label5.Text = "NIP";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 217);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(67, 13);
            this.label3.TabIndex = 94;
            this.label3.Text = "miejscowość";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 118);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(71, 13);
            this.label2.TabIndex = 93;
            this.label2.Text = "Nazwa pełna";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 81);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(87, 13);
            this.label1.TabIndex = 92;
            this.label1.Text = "Nazwa skrócona";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(11, 243);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(57, 13);
            this.label16.TabIndex = 91;
            this.label16.Text = "kod poczt.";
            // 
            // tbxNrDomu
            // 
            this.tbxNrDomu.Location = new System.Drawing.Point(446, 188);
            this.tbxNrDomu.MaxLength = 35;
            this.tbxNrDomu.Name = "tbxNrDomu";
            this.tbxNrDomu.Size = new System.Drawing.Size(47, 20);
            this.tbxNrDomu.TabIndex = 78;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(398, 191);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(45, 13);
            this.label13.TabIndex = 89;
            this.label13.Text = "nr domu";
            // 
            // tbxKodPoczt
            // 
            this.tbxKodPoczt.Location = new System.Drawing.Point(123, 240);
            this.tbxKodPoczt.MaxLength = 35;
            this.tbxKodPoczt.Name = "tbxKodPoczt";
            this.tbxKodPoczt.Size = new System.Drawing.Size(70, 20);
            this.tbxKodPoczt.TabIndex = 81;
            // 
            // tbxKthUlica
            // 
            this.tbxKthUlica.Location = new System.Drawing.Point(123, 188);
            this.tbxKthUlica.MaxLength = 35;
            this.tbxKthUlica.Name = "tbxKthUlica";
            this.tbxKthUlica.Size = new System.Drawing.Size(252, 20);
            this.tbxKthUlica.TabIndex = 77;
            // 
            // cmbKraj
            // 
            this.cmbKraj.DataSource = this.bdsXPanstwa;
            this.cmbKraj.DisplayMember = "NaPL";
            this.cmbKraj.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbKraj.FormattingEnabled = true;
            this.cmbKraj.Location = new System.Drawing.Point(123, 3);
            this.cmbKraj.Name = "cmbKraj";
            this.cmbKraj.Size = new System.Drawing.Size(184, 21);
            this.cmbKraj.TabIndex = 71;
            this.cmbKraj.ValueMember = "SyKraj";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(11, 7);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(108, 13);
            this.label4.TabIndex = 87;
            this.label4.Text = "Państwo kontrahenta";
            // 
            // cbxPlaciVAT
            // 
            this.cbxPlaciVAT.AutoSize = true;
            this.cbxPlaciVAT.Location = new System.Drawing.Point(123, 266);
            this.cbxPlaciVAT.Name = "cbxPlaciVAT";
            this.cbxPlaciVAT.Size = new System.Drawing.Size(109, 17);
            this.cbxPlaciVAT.TabIndex = 99;
            this.cbxPlaciVAT.Text = "Płaci VAT (Firma)";
            this.cbxPlaciVAT.UseVisualStyleBackColor = true;
            // 
            // FrmXSlAnalDM
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(642, 414);
            this.Controls.Add(this.cbxPlaciVAT);
            this.Controls.Add(this.tbxNIPUE);
            this.Controls.Add(this.tbxTermin);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.tbxPoczta);
            this.Controls.Add(this.tbxSlAnal);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.tbxNZ3);
            this.Controls.Add(this.tbxNZ2);
            this.Controls.Add(this.tbxNZ1);
            this.Controls.Add(this.tbxNaKth);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.tbxMiasto);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.tbxNrLokalu);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.tbxNIP);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.tbxNrDomu);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.tbxKodPoczt);
            this.Controls.Add(this.tbxKthUlica);
            this.Controls.Add(this.cmbKraj);
            this.Controls.Add(this.label4);
            this.Name = "FrmXSlAnalDM";
            this.Text = "Kontrahent";
            this.Shown += new System.EventHandler(this.FrmXSlAnalDM_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.bdsXPanstwa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsxPanstwa)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox tbxNIPUE;
        private System.Windows.Forms.TextBox tbxTermin;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox tbxPoczta;
        private System.Windows.Forms.TextBox tbxSlAnal;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox tbxNZ3;
        private System.Windows.Forms.TextBox tbxNZ2;
        private System.Windows.Forms.TextBox tbxNZ1;
        private System.Windows.Forms.TextBox tbxNaKth;
        private System.Windows.Forms.BindingSource bdsXPanstwa;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnAnuluj;
        private System.Windows.Forms.TextBox tbxMiasto;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox tbxNrLokalu;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox tbxNIP;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox tbxNrDomu;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox tbxKodPoczt;
        private System.Windows.Forms.TextBox tbxKthUlica;
        private System.Windows.Forms.ComboBox cmbKraj;
        private System.Windows.Forms.Label label4;
        private DSXPanstwa dsxPanstwa;
        private System.Windows.Forms.CheckBox cbxPlaciVAT;
    }
}
