namespace Infra.KP.Statystyki
{
    partial class FrmStatystykiPunktoweWybor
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmStatystykiPunktoweWybor));
            this.panel1 = new System.Windows.Forms.Panel();
            this.grpPunktyPomiarowe = new System.Windows.Forms.GroupBox();
            this.btnUsunPomiar = new System.Windows.Forms.Button();
            this.btnDodajPunkt = new System.Windows.Forms.Button();
            this.idePunktPosredni = new Infra.Formy.InfraDateEdit();
            this.lstPunktyPomiarowe = new System.Windows.Forms.ListBox();
            this.bds = new System.Windows.Forms.BindingSource(this.components);
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.llblWygenerujPunkty = new System.Windows.Forms.LinkLabel();
            this.ideOkresDo = new Infra.Formy.InfraDateEdit();
            this.ideOkresOd = new Infra.Formy.InfraDateEdit();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnAnuluj = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.ifeExtend = new Infra.Formy.InfraFormExtender(this.components);
            this.panel1.SuspendLayout();
            this.grpPunktyPomiarowe.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.idePunktPosredni)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bds)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ideOkresDo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ideOkresOd)).BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.grpPunktyPomiarowe);
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(8);
            this.panel1.Size = new System.Drawing.Size(341, 353);
            this.panel1.TabIndex = 0;
            // 
            // grpPunktyPomiarowe
            // 
            this.grpPunktyPomiarowe.Controls.Add(this.btnUsunPomiar);
            this.grpPunktyPomiarowe.Controls.Add(this.btnDodajPunkt);
            this.grpPunktyPomiarowe.Controls.Add(this.idePunktPosredni);
            this.grpPunktyPomiarowe.Controls.Add(this.lstPunktyPomiarowe);
            this.grpPunktyPomiarowe.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpPunktyPomiarowe.Location = new System.Drawing.Point(8, 102);
            this.grpPunktyPomiarowe.Name = "grpPunktyPomiarowe";
            this.grpPunktyPomiarowe.Size = new System.Drawing.Size(325, 243);
            this.grpPunktyPomiarowe.TabIndex = 1;
            this.grpPunktyPomiarowe.TabStop = false;
            this.grpPunktyPomiarowe.Text = "Punkty pomiarowe (maksymalnie {0})";
            // 
            // btnUsunPomiar
            // 
            this.btnUsunPomiar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUsunPomiar.Location = new System.Drawing.Point(257, 216);
            this.btnUsunPomiar.Name = "btnUsunPomiar";
            this.btnUsunPomiar.Size = new System.Drawing.Size(45, 23);
            this.btnUsunPomiar.TabIndex = 3;
            this.btnUsunPomiar.Text = "&Usuń";
            this.btnUsunPomiar.UseVisualStyleBackColor = true;
            this.btnUsunPomiar.Click += new System.EventHandler(this.btnUsunPomiar_Click);
            // 
            // btnDodajPunkt
            // 
            this.btnDodajPunkt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDodajPunkt.Location = new System.Drawing.Point(206, 216);
            this.btnDodajPunkt.Name = "btnDodajPunkt";
            this.btnDodajPunkt.Size = new System.Drawing.Size(45, 23);
            this.btnDodajPunkt.TabIndex = 2;
            this.btnDodajPunkt.Text = "&Dodaj";
            this.btnDodajPunkt.UseVisualStyleBackColor = true;
            this.btnDodajPunkt.Click += new System.EventHandler(this.btnDodajPunkt_Click);
            // 
            // idePunktPosredni
            // 
            this.idePunktPosredni._NazwaPola = "Punkt pomiarowy";
            this.idePunktPosredni._Wymagane = false;
            this.idePunktPosredni.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.idePunktPosredni.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage")));
            this.idePunktPosredni.ButtonImages.ModalImage = ((System.Drawing.Image)(resources.GetObject("resource.ModalImage")));
            this.idePunktPosredni.Calendar.UIStrings.Content = new string[] {
        "&Clear:&Wyczyść",
        "&Today:&Dziś"};
            this.idePunktPosredni.EmptyAsNull = true;
            this.idePunktPosredni.FormatType = C1.Win.C1Input.FormatTypeEnum.ShortDate;
            this.idePunktPosredni.Location = new System.Drawing.Point(12, 218);
            this.idePunktPosredni.Name = "idePunktPosredni";
            this.idePunktPosredni.Size = new System.Drawing.Size(170, 20);
            this.idePunktPosredni.TabIndex = 1;
            this.idePunktPosredni.Tag = null;
            this.idePunktPosredni._CustomValidation += new Infra.Formy.ValidateControl(this.idePunktPosredni__CustomValidation);
            this.idePunktPosredni.ValueChanged += new System.EventHandler(this.idePunktPosredni_ValueChanged);
            // 
            // lstPunktyPomiarowe
            // 
            this.lstPunktyPomiarowe.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstPunktyPomiarowe.DataSource = this.bds;
            this.lstPunktyPomiarowe.DisplayMember = "Opis";
            this.lstPunktyPomiarowe.FormattingEnabled = true;
            this.lstPunktyPomiarowe.Location = new System.Drawing.Point(12, 19);
            this.lstPunktyPomiarowe.Name = "lstPunktyPomiarowe";
            this.lstPunktyPomiarowe.Size = new System.Drawing.Size(290, 186);
            this.lstPunktyPomiarowe.TabIndex = 0;
            this.lstPunktyPomiarowe.ValueMember = "Data";
            // 
            // bds
            // 
            this.bds.DataSource = typeof(Infra.KP.Statystyki.KlasyUlotne.DataPomiaruPunktowego);
            this.bds.CurrentChanged += new System.EventHandler(this.bds_CurrentChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.llblWygenerujPunkty);
            this.groupBox1.Controls.Add(this.ideOkresDo);
            this.groupBox1.Controls.Add(this.ideOkresOd);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(8, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(325, 94);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Okres pomiarowy";
            // 
            // llblWygenerujPunkty
            // 
            this.llblWygenerujPunkty.AutoSize = true;
            this.llblWygenerujPunkty.Location = new System.Drawing.Point(7, 70);
            this.llblWygenerujPunkty.Name = "llblWygenerujPunkty";
            this.llblWygenerujPunkty.Size = new System.Drawing.Size(299, 13);
            this.llblWygenerujPunkty.TabIndex = 4;
            this.llblWygenerujPunkty.TabStop = true;
            this.llblWygenerujPunkty.Text = "Wygeneruj punkty pomiarowe na każdy ostatni dzień miesiąca";
            this.llblWygenerujPunkty.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llblWygenerujPunkty_LinkClicked);
            // 
            // ideOkresDo
            // 
            this.ideOkresDo._NazwaPola = "Okres do";
            this.ideOkresDo._Wymagane = true;
            this.ideOkresDo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ideOkresDo.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage1")));
            this.ideOkresDo.ButtonImages.ModalImage = ((System.Drawing.Image)(resources.GetObject("resource.ModalImage1")));
            this.ideOkresDo.Calendar.UIStrings.Content = new string[] {
        "&Clear:&Wyczyść",
        "&Today:&Dziś"};
            this.ideOkresDo.EmptyAsNull = true;
            this.ideOkresDo.FormatType = C1.Win.C1Input.FormatTypeEnum.ShortDate;
            this.ideOkresDo.Location = new System.Drawing.Point(86, 46);
            this.ideOkresDo.Name = "ideOkresDo";
            this.ideOkresDo.Size = new System.Drawing.Size(216, 20);
            this.ideOkresDo.TabIndex = 3;
            this.ideOkresDo.Tag = null;
            this.ideOkresDo._CustomValidation += new Infra.Formy.ValidateControl(this.ideOkresDo__CustomValidation);
            this.ideOkresDo.ValueChanged += new System.EventHandler(this.ideOkresDo_ValueChanged);
            // 
            // ideOkresOd
            // 
            this.ideOkresOd._NazwaPola = "Okres od";
            this.ideOkresOd._Wymagane = true;
            this.ideOkresOd.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ideOkresOd.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage2")));
            this.ideOkresOd.ButtonImages.ModalImage = ((System.Drawing.Image)(resources.GetObject("resource.ModalImage2")));
            this.ideOkresOd.Calendar.UIStrings.Content = new string[] {
        "&Clear:&Wyczyść",
        "&Today:&Dziś"};
            this.ideOkresOd.EmptyAsNull = true;
            this.ideOkresOd.FormatType = C1.Win.C1Input.FormatTypeEnum.ShortDate;
            this.ideOkresOd.Location = new System.Drawing.Point(86, 20);
            this.ideOkresOd.Name = "ideOkresOd";
            this.ideOkresOd.Size = new System.Drawing.Size(216, 20);
            this.ideOkresOd.TabIndex = 2;
            this.ideOkresOd.Tag = null;
            this.ideOkresOd._CustomValidation += new Infra.Formy.ValidateControl(this.ideOkresOd__CustomValidation);
            this.ideOkresOd.ValueChanged += new System.EventHandler(this.ideOkresOd_ValueChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(9, 49);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Okres do:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Okres od:";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnAnuluj);
            this.panel2.Controls.Add(this.btnOk);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 353);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(341, 38);
            this.panel2.TabIndex = 1;
            // 
            // btnAnuluj
            // 
            this.btnAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAnuluj.Image = global::Infra.KP.Properties.Resources.button_Anuluj;
            this.btnAnuluj.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAnuluj.Location = new System.Drawing.Point(258, 6);
            this.btnAnuluj.Name = "btnAnuluj";
            this.btnAnuluj.Size = new System.Drawing.Size(75, 23);
            this.btnAnuluj.TabIndex = 1;
            this.btnAnuluj.Text = "&Anuluj";
            this.btnAnuluj.UseVisualStyleBackColor = true;
            this.btnAnuluj.Click += new System.EventHandler(this.btnAnuluj_Click);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Image = global::Infra.KP.Properties.Resources.button_OK;
            this.btnOk.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnOk.Location = new System.Drawing.Point(177, 6);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 0;
            this.btnOk.Text = "&Ok";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // ifeExtend
            // 
            this.ifeExtend.Location = new System.Drawing.Point(103, 0);
            this.ifeExtend.Name = "ifeExtend";
            this.ifeExtend.Size = new System.Drawing.Size(446, 16);
            this.ifeExtend.SupressKeyEvents = false;
            this.ifeExtend.TabIndex = 2;
            this.ifeExtend.TabStop = false;
            // 
            // FrmStatystykiPunktoweWybor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(341, 391);
            this.Controls.Add(this.ifeExtend);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Name = "FrmStatystykiPunktoweWybor";
            this.Text = "Statystyki zatr. - stany punktowe";
            this.Load += new System.EventHandler(this.FrmStatystykiPunktoweWybor_Load);
            this.panel1.ResumeLayout(false);
            this.grpPunktyPomiarowe.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.idePunktPosredni)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bds)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ideOkresDo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ideOkresOd)).EndInit();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox grpPunktyPomiarowe;
        private System.Windows.Forms.GroupBox groupBox1;
        private Infra.Formy.InfraDateEdit ideOkresDo;
        private Infra.Formy.InfraDateEdit ideOkresOd;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.LinkLabel llblWygenerujPunkty;
        private System.Windows.Forms.Button btnUsunPomiar;
        private System.Windows.Forms.Button btnDodajPunkt;
        private Infra.Formy.InfraDateEdit idePunktPosredni;
        private System.Windows.Forms.ListBox lstPunktyPomiarowe;
        private System.Windows.Forms.Button btnAnuluj;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.BindingSource bds;
        private Infra.Formy.InfraFormExtender ifeExtend;
    }
}
