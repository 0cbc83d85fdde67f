namespace Infra.NEM
{
    partial class FrmEMRoAsortDM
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnAnuluj = new System.Windows.Forms.Button();
            this.ifeExtend = new Infra.Formy.InfraFormExtender(this.components);
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblKomentarz = new System.Windows.Forms.Label();
            this.txtOper = new System.Windows.Forms.TextBox();
            this.txtDataCzas = new System.Windows.Forms.TextBox();
            this.chkAktywny = new System.Windows.Forms.CheckBox();
            this.txtOpis = new Infra.Formy.InfraTextBox();
            this.txtNaRoAs = new Infra.Formy.InfraTextBox();
            this.pskSyParRoAs = new Infra.Formy.ProstySlownikKontrolka();
            this.txtSyRoAs = new Infra.Formy.InfraTextBox();
            this.txtSySlowNzSlow = new System.Windows.Forms.TextBox();
            this.lblOpisOper = new System.Windows.Forms.Label();
            this.lblOpisDataCzas = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtOpis)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNaRoAs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSyRoAs)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnOk);
            this.panel1.Controls.Add(this.btnAnuluj);
            this.panel1.Controls.Add(this.ifeExtend);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 215);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(520, 29);
            this.panel1.TabIndex = 1;
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Location = new System.Drawing.Point(361, 3);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 1;
            this.btnOk.Text = "&Ok";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnAnuluj
            // 
            this.btnAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAnuluj.Location = new System.Drawing.Point(442, 3);
            this.btnAnuluj.Name = "btnAnuluj";
            this.btnAnuluj.Size = new System.Drawing.Size(75, 23);
            this.btnAnuluj.TabIndex = 2;
            this.btnAnuluj.Text = "&Anuluj";
            this.btnAnuluj.UseVisualStyleBackColor = true;
            this.btnAnuluj.Click += new System.EventHandler(this.btnAnuluj_Click);
            // 
            // ifeExtend
            // 
            this.ifeExtend.Location = new System.Drawing.Point(12, 6);
            this.ifeExtend.Name = "ifeExtend";
            this.ifeExtend.Size = new System.Drawing.Size(446, 16);
            this.ifeExtend.SupressKeyEvents = false;
            this.ifeExtend.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblKomentarz);
            this.groupBox1.Controls.Add(this.txtOper);
            this.groupBox1.Controls.Add(this.txtDataCzas);
            this.groupBox1.Controls.Add(this.chkAktywny);
            this.groupBox1.Controls.Add(this.txtOpis);
            this.groupBox1.Controls.Add(this.txtNaRoAs);
            this.groupBox1.Controls.Add(this.pskSyParRoAs);
            this.groupBox1.Controls.Add(this.txtSyRoAs);
            this.groupBox1.Controls.Add(this.txtSySlowNzSlow);
            this.groupBox1.Controls.Add(this.lblOpisOper);
            this.groupBox1.Controls.Add(this.lblOpisDataCzas);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(520, 215);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Dane rodzaju asortymentu";
            // 
            // lblKomentarz
            // 
            this.lblKomentarz.AutoSize = true;
            this.lblKomentarz.Location = new System.Drawing.Point(310, 56);
            this.lblKomentarz.Name = "lblKomentarz";
            this.lblKomentarz.Size = new System.Drawing.Size(115, 13);
            this.lblKomentarz.TabIndex = 4;
            this.lblKomentarz.Text = "Nadany automatycznie";
            this.lblKomentarz.Visible = false;
            // 
            // txtOper
            // 
            this.txtOper.Location = new System.Drawing.Point(351, 185);
            this.txtOper.Name = "txtOper";
            this.txtOper.ReadOnly = true;
            this.txtOper.Size = new System.Drawing.Size(148, 20);
            this.txtOper.TabIndex = 16;
            this.txtOper.TabStop = false;
            // 
            // txtDataCzas
            // 
            this.txtDataCzas.Location = new System.Drawing.Point(181, 185);
            this.txtDataCzas.Name = "txtDataCzas";
            this.txtDataCzas.ReadOnly = true;
            this.txtDataCzas.Size = new System.Drawing.Size(108, 20);
            this.txtDataCzas.TabIndex = 14;
            this.txtDataCzas.TabStop = false;
            // 
            // chkAktywny
            // 
            this.chkAktywny.AutoSize = true;
            this.chkAktywny.Checked = true;
            this.chkAktywny.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAktywny.Location = new System.Drawing.Point(181, 137);
            this.chkAktywny.Name = "chkAktywny";
            this.chkAktywny.Size = new System.Drawing.Size(15, 14);
            this.chkAktywny.TabIndex = 10;
            this.chkAktywny.UseVisualStyleBackColor = true;
            // 
            // txtOpis
            // 
            this.txtOpis._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtOpis._NazwaPola = "Opis cech rodzaju asortymentu";
            this.txtOpis._PoleWymagane = false;
            this.txtOpis._PowiekszajPierwszaLitere = false;
            this.txtOpis.EditMask = null;
            this.txtOpis.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtOpis.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtOpis.ErrorInfo.ShowErrorMessage = false;
            this.txtOpis.Location = new System.Drawing.Point(181, 158);
            this.txtOpis.MaxLength = 80;
            this.txtOpis.Name = "txtOpis";
            this.txtOpis.NullText = null;
            this.txtOpis.Size = new System.Drawing.Size(318, 20);
            this.txtOpis.TabIndex = 12;
            this.txtOpis.Tag = null;
            this.txtOpis.TextDetached = true;
            this.txtOpis.Value = "";
            this.txtOpis.ReadOnlyChanged += new System.EventHandler(this.infraTextBox_ReadOnlyChanged);
            // 
            // txtNaRoAs
            // 
            this.txtNaRoAs._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtNaRoAs._NazwaPola = "Nazwa rodzaju asortymentu";
            this.txtNaRoAs._PoleWymagane = true;
            this.txtNaRoAs._PowiekszajPierwszaLitere = false;
            this.txtNaRoAs.EditMask = null;
            this.txtNaRoAs.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtNaRoAs.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtNaRoAs.ErrorInfo.ShowErrorMessage = false;
            this.txtNaRoAs.Location = new System.Drawing.Point(181, 80);
            this.txtNaRoAs.MaxLength = 30;
            this.txtNaRoAs.Name = "txtNaRoAs";
            this.txtNaRoAs.NullText = null;
            this.txtNaRoAs.Size = new System.Drawing.Size(318, 20);
            this.txtNaRoAs.TabIndex = 6;
            this.txtNaRoAs.Tag = null;
            this.txtNaRoAs.TextDetached = true;
            this.txtNaRoAs.Value = "";
            this.txtNaRoAs.ReadOnlyChanged += new System.EventHandler(this.infraTextBox_ReadOnlyChanged);
            // 
            // pskSyParRoAs
            // 
            this.pskSyParRoAs._MaskaInfra = false;
            this.pskSyParRoAs._NazwaPola = "Symbol parametru rodzaju asort.";
            this.pskSyParRoAs.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.pskSyParRoAs.CzlonPo = "";
            this.pskSyParRoAs.CzlonPrzed = "";
            this.pskSyParRoAs.EditMask = null;
            this.pskSyParRoAs.KlasaDziedzinowa = "Infra.NEM.EMParRoAsort";
            this.pskSyParRoAs.Location = new System.Drawing.Point(181, 107);
            this.pskSyParRoAs.MaxLength = 3;
            this.pskSyParRoAs.Name = "pskSyParRoAs";
            this.pskSyParRoAs.NullText = null;
            this.pskSyParRoAs.PlikDLL = "Melvonia.dll";
            this.pskSyParRoAs.Size = new System.Drawing.Size(318, 20);
            this.pskSyParRoAs.StosunekDlugosci = new decimal(3);
            this.pskSyParRoAs.StronaBledow = Infra.Formy.StronaWyswietlania.Prawa;
            this.pskSyParRoAs.StronaOpisu = Infra.Formy.StronaWyswietlania.Prawa;
            this.pskSyParRoAs.TabIndex = 8;
            this.pskSyParRoAs.Wartosc = null;
            this.pskSyParRoAs.OnSzukajClick += new Infra.Formy.Szukaj(this.pskSyParRoAs_OnSzukajClick);
            this.pskSyParRoAs.ReadOnlyChanged += new System.EventHandler(this.prostySlownikKontrolka_ReadOnlyChanged);
            this.pskSyParRoAs.OnTextChange += new Infra.Formy.TextChange(this.pskSyParRoAs_OnTextChange);
            this.pskSyParRoAs._CustomValidation += new Infra.Formy.ValidateControl(this.pskSyParRoAs__CustomValidation);
            this.pskSyParRoAs.Click += new System.EventHandler(this.pskSyParRoAs_OnSzukajClick);
            // 
            // txtSyRoAs
            // 
            this.txtSyRoAs._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtSyRoAs._NazwaPola = "Symbol rodzaju asortymentu";
            this.txtSyRoAs._PoleWymagane = true;
            this.txtSyRoAs._PowiekszajPierwszaLitere = false;
            this.txtSyRoAs.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSyRoAs.EditMask = null;
            this.txtSyRoAs.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtSyRoAs.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtSyRoAs.ErrorInfo.ShowErrorMessage = false;
            this.txtSyRoAs.Location = new System.Drawing.Point(181, 53);
            this.txtSyRoAs.MaxLength = 10;
            this.txtSyRoAs.Name = "txtSyRoAs";
            this.txtSyRoAs.NullText = null;
            this.txtSyRoAs.Size = new System.Drawing.Size(126, 20);
            this.txtSyRoAs.TabIndex = 3;
            this.txtSyRoAs.Tag = null;
            this.txtSyRoAs.TextDetached = true;
            this.txtSyRoAs.Value = "";
            this.txtSyRoAs.Leave += new System.EventHandler(this.txtSyRoAs_Leave);
            this.txtSyRoAs.ReadOnlyChanged += new System.EventHandler(this.infraTextBox_ReadOnlyChanged);
            this.txtSyRoAs._CustomValidation += new Infra.Formy.ValidateControl(this.txtSyRoAs__CustomValidation);
            // 
            // txtSySlowNzSlow
            // 
            this.txtSySlowNzSlow.Location = new System.Drawing.Point(181, 26);
            this.txtSySlowNzSlow.Name = "txtSySlowNzSlow";
            this.txtSySlowNzSlow.ReadOnly = true;
            this.txtSySlowNzSlow.Size = new System.Drawing.Size(318, 20);
            this.txtSySlowNzSlow.TabIndex = 1;
            this.txtSySlowNzSlow.TabStop = false;
            // 
            // lblOpisOper
            // 
            this.lblOpisOper.AutoSize = true;
            this.lblOpisOper.Location = new System.Drawing.Point(294, 188);
            this.lblOpisOper.Name = "lblOpisOper";
            this.lblOpisOper.Size = new System.Drawing.Size(51, 13);
            this.lblOpisOper.TabIndex = 15;
            this.lblOpisOper.Text = "Operator:";
            // 
            // lblOpisDataCzas
            // 
            this.lblOpisDataCzas.AutoSize = true;
            this.lblOpisDataCzas.Location = new System.Drawing.Point(17, 188);
            this.lblOpisDataCzas.Name = "lblOpisDataCzas";
            this.lblOpisDataCzas.Size = new System.Drawing.Size(105, 13);
            this.lblOpisDataCzas.TabIndex = 13;
            this.lblOpisDataCzas.Text = "Data ostatniej edycji:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(17, 161);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(155, 13);
            this.label6.TabIndex = 11;
            this.label6.Text = "Opis cech rodzaju asortymentu:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(17, 137);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(50, 13);
            this.label5.TabIndex = 9;
            this.label5.Text = "Aktywny:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(17, 111);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(160, 13);
            this.label4.TabIndex = 7;
            this.label4.Text = "Symbol parametru rodzaju asort.:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(17, 83);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(140, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "Nazwa rodzaju asortymentu:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(17, 56);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(141, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Symbol rodzaju asortymentu:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(17, 29);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(86, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Cechy słownika:";
            // 
            // FrmEMRoAsortDM
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(520, 244);
            this.ControlBox = false;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "FrmEMRoAsortDM";
            this.ShowInTaskbar = false;
            this.Text = "Rodzaje asortymentów - ";
            this.Load += new System.EventHandler(this.FrmEMRoAsortDM_Load);
            this.panel1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtOpis)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNaRoAs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSyRoAs)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnAnuluj;
        private Infra.Formy.InfraFormExtender ifeExtend;
        private Infra.Formy.InfraTextBox txtNaRoAs;
        private Infra.Formy.ProstySlownikKontrolka pskSyParRoAs;
        private Infra.Formy.InfraTextBox txtSyRoAs;
        private System.Windows.Forms.TextBox txtSySlowNzSlow;
        private System.Windows.Forms.Label lblOpisOper;
        private System.Windows.Forms.Label lblOpisDataCzas;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtOper;
        private System.Windows.Forms.TextBox txtDataCzas;
        private System.Windows.Forms.CheckBox chkAktywny;
        private Infra.Formy.InfraTextBox txtOpis;
        private System.Windows.Forms.Label lblKomentarz;
    }
}
