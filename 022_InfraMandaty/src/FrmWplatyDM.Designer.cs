namespace Infra.Mandaty
{
    partial class FrmWplatyDM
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmWplatyDM));
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblKaucja = new System.Windows.Forms.Label();
            this.btnKaucja = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnAnuluj = new System.Windows.Forms.Button();
            this.infraFormExtender1 = new Infra.Formy.InfraFormExtender(this.components);
            this.nudKwota = new Infra.Formy.InfraNumericEdit();
            this.label7 = new System.Windows.Forms.Label();
            this.dtpDataWplaty = new Infra.Formy.InfraDateEdit();
            this.label4 = new System.Windows.Forms.Label();
            this.nudKwotaDecyzji = new Infra.Formy.InfraNumericEdit();
            this.label1 = new System.Windows.Forms.Label();
            this.nudOplKomDec = new Infra.Formy.InfraNumericEdit();
            this.label2 = new System.Windows.Forms.Label();
            this.nudKwotaUpom = new Infra.Formy.InfraNumericEdit();
            this.label3 = new System.Windows.Forms.Label();
            this.nudOplKomOdsetek = new Infra.Formy.InfraNumericEdit();
            this.label5 = new System.Windows.Forms.Label();
            this.nudKwotaOdsetek = new Infra.Formy.InfraNumericEdit();
            this.label6 = new System.Windows.Forms.Label();
            this.nudProwizja = new Infra.Formy.InfraNumericEdit();
            this.label8 = new System.Windows.Forms.Label();
            this.nudOplKomUpom = new Infra.Formy.InfraNumericEdit();
            this.label10 = new System.Windows.Forms.Label();
            this.rdbDluznik = new System.Windows.Forms.RadioButton();
            this.rdbUrzad = new System.Windows.Forms.RadioButton();
            this.grbUrzad = new System.Windows.Forms.GroupBox();
            this.dtpDataKsiegowa = new Infra.Formy.InfraDateEdit();
            this.label9 = new System.Windows.Forms.Label();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudKwota)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpDataWplaty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudKwotaDecyzji)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudOplKomDec)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudKwotaUpom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudOplKomOdsetek)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudKwotaOdsetek)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudProwizja)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudOplKomUpom)).BeginInit();
            this.grbUrzad.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtpDataKsiegowa)).BeginInit();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.lblKaucja);
            this.panel2.Controls.Add(this.btnKaucja);
            this.panel2.Controls.Add(this.btnOK);
            this.panel2.Controls.Add(this.btnAnuluj);
            this.panel2.Controls.Add(this.infraFormExtender1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 309);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(392, 34);
            this.panel2.TabIndex = 5;
            // 
            // lblKaucja
            // 
            this.lblKaucja.AutoSize = true;
            this.lblKaucja.Location = new System.Drawing.Point(85, 11);
            this.lblKaucja.Name = "lblKaucja";
            this.lblKaucja.Size = new System.Drawing.Size(0, 13);
            this.lblKaucja.TabIndex = 3;
            // 
            // btnKaucja
            // 
            this.btnKaucja.Location = new System.Drawing.Point(4, 6);
            this.btnKaucja.Name = "btnKaucja";
            this.btnKaucja.Size = new System.Drawing.Size(75, 23);
            this.btnKaucja.TabIndex = 0;
            this.btnKaucja.Text = "Kaucja";
            this.btnKaucja.UseVisualStyleBackColor = true;
            this.btnKaucja.Click += new System.EventHandler(this.btnKaucja_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Image = global::Infra.Mandaty.Properties.Resources.button_OK;
            this.btnOK.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnOK.Location = new System.Drawing.Point(231, 6);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 1;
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
            this.btnAnuluj.Location = new System.Drawing.Point(312, 6);
            this.btnAnuluj.Name = "btnAnuluj";
            this.btnAnuluj.Size = new System.Drawing.Size(75, 23);
            this.btnAnuluj.TabIndex = 2;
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
            // nudKwota
            // 
            this.nudKwota._NazwaPola = "Kwota";
            this.nudKwota._Wymagane = false;
            this.nudKwota.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.nudKwota.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage")));
            this.nudKwota.FormatType = ((C1.Win.C1Input.FormatTypeEnum)(4));
            this.nudKwota.Location = new System.Drawing.Point(123, 70);
            this.nudKwota.Name = "nudKwota";
            this.nudKwota.Size = new System.Drawing.Size(252, 20);
            this.nudKwota.TabIndex = 3;
            this.nudKwota.Tag = null;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(1, 73);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(37, 13);
            this.label7.TabIndex = 2;
            this.label7.Text = "Kwota";
            // 
            // dtpDataWplaty
            // 
            this.dtpDataWplaty._NazwaPola = "Data wpłaty";
            this.dtpDataWplaty._Wymagane = true;
            this.dtpDataWplaty.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dtpDataWplaty.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage1")));
            this.dtpDataWplaty.ButtonImages.ModalImage = ((System.Drawing.Image)(resources.GetObject("resource.ModalImage")));
            this.dtpDataWplaty.Calendar.UIStrings.Content = new string[] {
        "&Clear:&Wyczyść",
        "&Today:&Dziś"};
            this.dtpDataWplaty.EmptyAsNull = true;
            this.dtpDataWplaty.FormatType = ((C1.Win.C1Input.FormatTypeEnum)(18));
            this.dtpDataWplaty.Location = new System.Drawing.Point(123, 46);
            this.dtpDataWplaty.Name = "dtpDataWplaty";
            this.dtpDataWplaty.Size = new System.Drawing.Size(252, 20);
            this.dtpDataWplaty.TabIndex = 2;
            this.dtpDataWplaty.Tag = null;
            this.dtpDataWplaty.ValueChanged += new System.EventHandler(this.dtpDataWplaty_ValueChanged);
            this.dtpDataWplaty.TextChanged += new System.EventHandler(this.dtpDataWplaty_TextChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(1, 49);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 13);
            this.label4.TabIndex = 0;
            this.label4.Text = "Data wpłaty";
            // 
            // nudKwotaDecyzji
            // 
            this.nudKwotaDecyzji._NazwaPola = "Opłata komornicza";
            this.nudKwotaDecyzji._Wymagane = false;
            this.nudKwotaDecyzji.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.nudKwotaDecyzji.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage2")));
            this.nudKwotaDecyzji.FormatType = ((C1.Win.C1Input.FormatTypeEnum)(4));
            this.nudKwotaDecyzji.Location = new System.Drawing.Point(159, 50);
            this.nudKwotaDecyzji.Name = "nudKwotaDecyzji";
            this.nudKwotaDecyzji.Size = new System.Drawing.Size(216, 20);
            this.nudKwotaDecyzji.TabIndex = 0;
            this.nudKwotaDecyzji.Tag = null;
            this.nudKwotaDecyzji.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nudKwotaDecyzji.ValueChanged += new System.EventHandler(this.nudKwotaDecyzji_ValueChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 53);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(72, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "Kwota decyzji";
            // 
            // nudOplKomDec
            // 
            this.nudOplKomDec._NazwaPola = "Opłata komornicza";
            this.nudOplKomDec._Wymagane = false;
            this.nudOplKomDec.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.nudOplKomDec.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage3")));
            this.nudOplKomDec.FormatType = ((C1.Win.C1Input.FormatTypeEnum)(4));
            this.nudOplKomDec.Location = new System.Drawing.Point(159, 74);
            this.nudOplKomDec.Name = "nudOplKomDec";
            this.nudOplKomDec.Size = new System.Drawing.Size(216, 20);
            this.nudOplKomDec.TabIndex = 1;
            this.nudOplKomDec.Tag = null;
            this.nudOplKomDec.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(16, 77);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(117, 13);
            this.label2.TabIndex = 7;
            this.label2.Text = "Opł komornicza decyzji";
            // 
            // nudKwotaUpom
            // 
            this.nudKwotaUpom._NazwaPola = "Opłata komornicza";
            this.nudKwotaUpom._Wymagane = false;
            this.nudKwotaUpom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.nudKwotaUpom.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage4")));
            this.nudKwotaUpom.FormatType = ((C1.Win.C1Input.FormatTypeEnum)(4));
            this.nudKwotaUpom.Location = new System.Drawing.Point(159, 146);
            this.nudKwotaUpom.Name = "nudKwotaUpom";
            this.nudKwotaUpom.Size = new System.Drawing.Size(216, 20);
            this.nudKwotaUpom.TabIndex = 4;
            this.nudKwotaUpom.Tag = null;
            this.nudKwotaUpom.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nudKwotaUpom.ValueChanged += new System.EventHandler(this.nudKwotaDecyzji_ValueChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(16, 149);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(94, 13);
            this.label3.TabIndex = 13;
            this.label3.Text = "Kwota upomnienia";
            // 
            // nudOplKomOdsetek
            // 
            this.nudOplKomOdsetek._NazwaPola = "Opłata komornicza";
            this.nudOplKomOdsetek._Wymagane = false;
            this.nudOplKomOdsetek.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.nudOplKomOdsetek.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage5")));
            this.nudOplKomOdsetek.FormatType = ((C1.Win.C1Input.FormatTypeEnum)(4));
            this.nudOplKomOdsetek.Location = new System.Drawing.Point(159, 122);
            this.nudOplKomOdsetek.Name = "nudOplKomOdsetek";
            this.nudOplKomOdsetek.Size = new System.Drawing.Size(216, 20);
            this.nudOplKomOdsetek.TabIndex = 3;
            this.nudOplKomOdsetek.Tag = null;
            this.nudOplKomOdsetek.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(16, 125);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(123, 13);
            this.label5.TabIndex = 11;
            this.label5.Text = "Opł komornicza odsetek";
            // 
            // nudKwotaOdsetek
            // 
            this.nudKwotaOdsetek._NazwaPola = "Kwota";
            this.nudKwotaOdsetek._Wymagane = false;
            this.nudKwotaOdsetek.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.nudKwotaOdsetek.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage6")));
            this.nudKwotaOdsetek.FormatType = ((C1.Win.C1Input.FormatTypeEnum)(4));
            this.nudKwotaOdsetek.Location = new System.Drawing.Point(159, 98);
            this.nudKwotaOdsetek.Name = "nudKwotaOdsetek";
            this.nudKwotaOdsetek.Size = new System.Drawing.Size(216, 20);
            this.nudKwotaOdsetek.TabIndex = 2;
            this.nudKwotaOdsetek.Tag = null;
            this.nudKwotaOdsetek.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nudKwotaOdsetek.ValueChanged += new System.EventHandler(this.nudKwotaDecyzji_ValueChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(16, 101);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(78, 13);
            this.label6.TabIndex = 9;
            this.label6.Text = "Kwota odsetek";
            // 
            // nudProwizja
            // 
            this.nudProwizja._NazwaPola = "Opłata komornicza";
            this.nudProwizja._Wymagane = false;
            this.nudProwizja.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.nudProwizja.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage7")));
            this.nudProwizja.FormatType = ((C1.Win.C1Input.FormatTypeEnum)(4));
            this.nudProwizja.Location = new System.Drawing.Point(159, 194);
            this.nudProwizja.Name = "nudProwizja";
            this.nudProwizja.Size = new System.Drawing.Size(216, 20);
            this.nudProwizja.TabIndex = 6;
            this.nudProwizja.Tag = null;
            this.nudProwizja.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(16, 197);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(46, 13);
            this.label8.TabIndex = 19;
            this.label8.Text = "Prowizja";
            // 
            // nudOplKomUpom
            // 
            this.nudOplKomUpom._NazwaPola = "Kwota";
            this.nudOplKomUpom._Wymagane = false;
            this.nudOplKomUpom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.nudOplKomUpom.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage8")));
            this.nudOplKomUpom.FormatType = ((C1.Win.C1Input.FormatTypeEnum)(4));
            this.nudOplKomUpom.Location = new System.Drawing.Point(159, 170);
            this.nudOplKomUpom.Name = "nudOplKomUpom";
            this.nudOplKomUpom.Size = new System.Drawing.Size(216, 20);
            this.nudOplKomUpom.TabIndex = 5;
            this.nudOplKomUpom.Tag = null;
            this.nudOplKomUpom.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(16, 173);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(139, 13);
            this.label10.TabIndex = 15;
            this.label10.Text = "Opł komornicza upomnienia";
            // 
            // rdbDluznik
            // 
            this.rdbDluznik.AutoSize = true;
            this.rdbDluznik.Checked = true;
            this.rdbDluznik.Location = new System.Drawing.Point(123, 3);
            this.rdbDluznik.Name = "rdbDluznik";
            this.rdbDluznik.Size = new System.Drawing.Size(105, 17);
            this.rdbDluznik.TabIndex = 0;
            this.rdbDluznik.TabStop = true;
            this.rdbDluznik.Text = "Wpłata dłużnika";
            this.rdbDluznik.UseVisualStyleBackColor = true;
            this.rdbDluznik.CheckedChanged += new System.EventHandler(this.rdbDluznik_CheckedChanged);
            // 
            // rdbUrzad
            // 
            this.rdbUrzad.AutoSize = true;
            this.rdbUrzad.Location = new System.Drawing.Point(123, 26);
            this.rdbUrzad.Name = "rdbUrzad";
            this.rdbUrzad.Size = new System.Drawing.Size(96, 17);
            this.rdbUrzad.TabIndex = 1;
            this.rdbUrzad.Text = "Wpłata urzędu";
            this.rdbUrzad.UseVisualStyleBackColor = true;
            this.rdbUrzad.CheckedChanged += new System.EventHandler(this.rdbUrzad_CheckedChanged);
            // 
            // grbUrzad
            // 
            this.grbUrzad.Controls.Add(this.dtpDataKsiegowa);
            this.grbUrzad.Controls.Add(this.label9);
            this.grbUrzad.Controls.Add(this.label1);
            this.grbUrzad.Controls.Add(this.nudKwotaDecyzji);
            this.grbUrzad.Controls.Add(this.label2);
            this.grbUrzad.Controls.Add(this.nudProwizja);
            this.grbUrzad.Controls.Add(this.nudOplKomDec);
            this.grbUrzad.Controls.Add(this.label8);
            this.grbUrzad.Controls.Add(this.label6);
            this.grbUrzad.Controls.Add(this.nudKwotaOdsetek);
            this.grbUrzad.Controls.Add(this.label5);
            this.grbUrzad.Controls.Add(this.nudOplKomUpom);
            this.grbUrzad.Controls.Add(this.nudOplKomOdsetek);
            this.grbUrzad.Controls.Add(this.label10);
            this.grbUrzad.Controls.Add(this.label3);
            this.grbUrzad.Controls.Add(this.nudKwotaUpom);
            this.grbUrzad.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.grbUrzad.Enabled = false;
            this.grbUrzad.Location = new System.Drawing.Point(0, 93);
            this.grbUrzad.Name = "grbUrzad";
            this.grbUrzad.Size = new System.Drawing.Size(392, 216);
            this.grbUrzad.TabIndex = 4;
            this.grbUrzad.TabStop = false;
            this.grbUrzad.Text = "Wpłata urzędu";
            // 
            // dtpDataKsiegowa
            // 
            this.dtpDataKsiegowa._NazwaPola = "Data księgowa";
            this.dtpDataKsiegowa._Wymagane = true;
            this.dtpDataKsiegowa.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dtpDataKsiegowa.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage2")));
            this.dtpDataKsiegowa.ButtonImages.ModalImage = ((System.Drawing.Image)(resources.GetObject("resource.ModalImage1")));
            this.dtpDataKsiegowa.Calendar.UIStrings.Content = new string[] {
        "&Clear:&Wyczyść",
        "&Today:&Dziś"};
            this.dtpDataKsiegowa.EmptyAsNull = true;
            this.dtpDataKsiegowa.FormatType = ((C1.Win.C1Input.FormatTypeEnum)(18));
            this.dtpDataKsiegowa.Location = new System.Drawing.Point(159, 16);
            this.dtpDataKsiegowa.Name = "dtpDataKsiegowa";
            this.dtpDataKsiegowa.Size = new System.Drawing.Size(216, 20);
            this.dtpDataKsiegowa.TabIndex = 21;
            this.dtpDataKsiegowa.Tag = null;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(16, 19);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(78, 13);
            this.label9.TabIndex = 20;
            this.label9.Text = "Data księgowa";
            // 
            // FrmWplatyDM
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(392, 343);
            this.Controls.Add(this.grbUrzad);
            this.Controls.Add(this.rdbUrzad);
            this.Controls.Add(this.rdbDluznik);
            this.Controls.Add(this.nudKwota);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.dtpDataWplaty);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.panel2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmWplatyDM";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Wpłata - ";
            this.Load += new System.EventHandler(this.FrmMDTDaneDodatkoweDM_Load);
            this.Shown += new System.EventHandler(this.FrmMDTDaneDodatkoweDM_Shown);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudKwota)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpDataWplaty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudKwotaDecyzji)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudOplKomDec)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudKwotaUpom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudOplKomOdsetek)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudKwotaOdsetek)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudProwizja)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudOplKomUpom)).EndInit();
            this.grbUrzad.ResumeLayout(false);
            this.grbUrzad.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtpDataKsiegowa)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnAnuluj;
        private Infra.Formy.InfraFormExtender infraFormExtender1;
        private Infra.Formy.InfraNumericEdit nudKwota;
        private System.Windows.Forms.Label label7;
        private Infra.Formy.InfraDateEdit dtpDataWplaty;
        private System.Windows.Forms.Label label4;
        private Infra.Formy.InfraNumericEdit nudKwotaDecyzji;
        private System.Windows.Forms.Label label1;
        private Infra.Formy.InfraNumericEdit nudOplKomDec;
        private System.Windows.Forms.Label label2;
        private Infra.Formy.InfraNumericEdit nudKwotaUpom;
        private System.Windows.Forms.Label label3;
        private Infra.Formy.InfraNumericEdit nudOplKomOdsetek;
        private System.Windows.Forms.Label label5;
        private Infra.Formy.InfraNumericEdit nudKwotaOdsetek;
        private System.Windows.Forms.Label label6;
        private Infra.Formy.InfraNumericEdit nudProwizja;
        private System.Windows.Forms.Label label8;
        private Infra.Formy.InfraNumericEdit nudOplKomUpom;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.RadioButton rdbDluznik;
        private System.Windows.Forms.RadioButton rdbUrzad;
        private System.Windows.Forms.GroupBox grbUrzad;
        private System.Windows.Forms.Button btnKaucja;
        private System.Windows.Forms.Label lblKaucja;
        private Infra.Formy.InfraDateEdit dtpDataKsiegowa;
        private System.Windows.Forms.Label label9;
    }
}
