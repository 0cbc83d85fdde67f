using Infra.GarmeTor.Properties;
namespace Infra.GarmeTor
{
    partial class FrmXSlKthInfoDM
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
            this.infraFormExtender1 = new Infra.Formy.InfraFormExtender(this.components);
            this.panel2 = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtOpis = new Infra.Formy.InfraTextBox();
            this.txtZawartosc2 = new Infra.Formy.InfraTextBox();
            this.txtNazwa2 = new Infra.Formy.InfraTextBox();
            this.txtZawartosc1 = new Infra.Formy.InfraTextBox();
            this.txtNazwa1 = new Infra.Formy.InfraTextBox();
            this.cmbSymbol = new Infra.Formy.InfraCombo();
            this.bds = new System.Windows.Forms.BindingSource(this.components);
            this.ds = new Infra.GarmeTor.DSXSlKthInfoDM();
            this.txtGrupa = new Infra.Formy.InfraTextBox();
            this.pnlCntrl = new System.Windows.Forms.Panel();
            this.btnAnuluj = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnOK = new System.Windows.Forms.Button();
            this.panel2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtOpis)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtZawartosc2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNazwa2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtZawartosc1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNazwa1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGrupa)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // infraFormExtender1
            // 
            this.infraFormExtender1.Location = new System.Drawing.Point(294, 287);
            this.infraFormExtender1.Name = "infraFormExtender1";
            this.infraFormExtender1.Size = new System.Drawing.Size(446, 16);
            this.infraFormExtender1.SupressKeyEvents = false;
            this.infraFormExtender1.TabIndex = 1;
            this.infraFormExtender1.TabStop = false;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.groupBox1);
            this.panel2.Controls.Add(this.infraFormExtender1);
            this.panel2.Controls.Add(this.pnlCntrl);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(707, 356);
            this.panel2.TabIndex = 3;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.txtOpis);
            this.groupBox1.Controls.Add(this.txtZawartosc2);
            this.groupBox1.Controls.Add(this.txtNazwa2);
            this.groupBox1.Controls.Add(this.txtZawartosc1);
            this.groupBox1.Controls.Add(this.txtNazwa1);
            this.groupBox1.Controls.Add(this.cmbSymbol);
            this.groupBox1.Controls.Add(this.txtGrupa);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 129);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(707, 227);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Informacje dodatkowe";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(12, 202);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(133, 13);
            this.label8.TabIndex = 15;
            this.label8.Text = "Opis informacji dodatkowej";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(12, 172);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(132, 13);
            this.label7.TabIndex = 14;
            this.label7.Text = "Zawartość informacji 2-giej";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 142);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(115, 13);
            this.label6.TabIndex = 13;
            this.label6.Text = "Nazwa informacji 2-giej";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 112);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(134, 13);
            this.label5.TabIndex = 12;
            this.label5.Text = "Zawartość informacji 1-szej";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 82);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(117, 13);
            this.label4.TabIndex = 11;
            this.label4.Text = "Nazwa informacji 1-szej";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 52);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(88, 13);
            this.label2.TabIndex = 9;
            this.label2.Text = "Symbol informacji";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(83, 13);
            this.label1.TabIndex = 8;
            this.label1.Text = "Grupa informacji";
            // 
            // txtOpis
            // 
            this.txtOpis._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtOpis._NazwaPola = "Opis informacji dodatkowej";
            this.txtOpis._PoleWymagane = false;
            this.txtOpis._PowiekszajPierwszaLitere = false;
            this.txtOpis.EditMask = null;
            this.txtOpis.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtOpis.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtOpis.ErrorInfo.ShowErrorMessage = false;
            this.txtOpis.Location = new System.Drawing.Point(157, 199);
            this.txtOpis.MaxLength = 80;
            this.txtOpis.Name = "txtOpis";
            this.txtOpis.NullText = null;
            this.txtOpis.Size = new System.Drawing.Size(515, 20);
            this.txtOpis.TabIndex = 7;
            this.txtOpis.Tag = null;
            this.txtOpis.Value = "";
            // 
            // txtZawartosc2
            // 
            this.txtZawartosc2._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtZawartosc2._NazwaPola = "Zawartość informacji 2-giej";
            this.txtZawartosc2._PoleWymagane = true;
            this.txtZawartosc2._PowiekszajPierwszaLitere = false;
            this.txtZawartosc2.EditMask = null;
            this.txtZawartosc2.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtZawartosc2.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtZawartosc2.ErrorInfo.ShowErrorMessage = false;
            this.txtZawartosc2.Location = new System.Drawing.Point(157, 169);
            this.txtZawartosc2.MaxLength = 255;
            this.txtZawartosc2.Name = "txtZawartosc2";
            this.txtZawartosc2.NullText = null;
            this.txtZawartosc2.Size = new System.Drawing.Size(515, 20);
            this.txtZawartosc2.TabIndex = 6;
            this.txtZawartosc2.Tag = null;
            this.txtZawartosc2.Value = "";
            this.txtZawartosc2._CustomValidation += new Infra.Formy.ValidateControl(this.txtZawartosc2__CustomValidation);
            // 
            // txtNazwa2
            // 
            this.txtNazwa2._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtNazwa2._NazwaPola = "";
            this.txtNazwa2._PoleWymagane = false;
            this.txtNazwa2._PowiekszajPierwszaLitere = false;
            this.txtNazwa2.EditMask = null;
            this.txtNazwa2.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtNazwa2.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtNazwa2.ErrorInfo.ShowErrorMessage = false;
            this.txtNazwa2.Location = new System.Drawing.Point(157, 139);
            this.txtNazwa2.Name = "txtNazwa2";
            this.txtNazwa2.NullText = null;
            this.txtNazwa2.ReadOnly = true;
            this.txtNazwa2.Size = new System.Drawing.Size(300, 20);
            this.txtNazwa2.TabIndex = 5;
            this.txtNazwa2.TabStop = false;
            this.txtNazwa2.Tag = null;
            this.txtNazwa2.Value = "";
            // 
            // txtZawartosc1
            // 
            this.txtZawartosc1._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtZawartosc1._NazwaPola = "Zawartość informacji 1-szej";
            this.txtZawartosc1._PoleWymagane = true;
            this.txtZawartosc1._PowiekszajPierwszaLitere = false;
            this.txtZawartosc1.EditMask = null;
            this.txtZawartosc1.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtZawartosc1.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtZawartosc1.ErrorInfo.ShowErrorMessage = false;
            this.txtZawartosc1.Location = new System.Drawing.Point(157, 109);
            this.txtZawartosc1.MaxLength = 255;
            this.txtZawartosc1.Name = "txtZawartosc1";
            this.txtZawartosc1.NullText = null;
            this.txtZawartosc1.Size = new System.Drawing.Size(515, 20);
            this.txtZawartosc1.TabIndex = 4;
            this.txtZawartosc1.Tag = null;
            this.txtZawartosc1.Value = "";
            this.txtZawartosc1._CustomValidation += new Infra.Formy.ValidateControl(this.txtZawartosc1__CustomValidation);
            // 
            // txtNazwa1
            // 
            this.txtNazwa1._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtNazwa1._NazwaPola = "";
            this.txtNazwa1._PoleWymagane = false;
            this.txtNazwa1._PowiekszajPierwszaLitere = false;
            this.txtNazwa1.EditMask = null;
            this.txtNazwa1.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtNazwa1.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtNazwa1.ErrorInfo.ShowErrorMessage = false;
            this.txtNazwa1.Location = new System.Drawing.Point(157, 79);
            this.txtNazwa1.Name = "txtNazwa1";
            this.txtNazwa1.NullText = null;
            this.txtNazwa1.ReadOnly = true;
            this.txtNazwa1.Size = new System.Drawing.Size(300, 20);
            this.txtNazwa1.TabIndex = 3;
            this.txtNazwa1.TabStop = false;
            this.txtNazwa1.Tag = null;
            this.txtNazwa1.Value = "";
            // 
            // cmbSymbol
            // 
            this.cmbSymbol._NazwaPola = "Symbol informacji";
            this.cmbSymbol._PierwszaWartosc = -1;
            this.cmbSymbol._Wymagane = true;
            this.cmbSymbol.BtnSzukajVisible = true;
            this.cmbSymbol.DataSource = this.bds;
            this.cmbSymbol.DisplayMember = "NaInfo";
            this.cmbSymbol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSymbol.FormattingEnabled = true;
            this.cmbSymbol.Location = new System.Drawing.Point(157, 49);
            this.cmbSymbol.Name = "cmbSymbol";
            this.cmbSymbol.NullText = null;
            this.cmbSymbol.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.cmbSymbol.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbSymbol.Size = new System.Drawing.Size(300, 21);
            this.cmbSymbol.TabIndex = 1;
            this.cmbSymbol.ValueMember = "SyInfo";
            this.cmbSymbol._CustomValidation += new Infra.Formy.ValidateControl(this.cmbSymbol__CustomValidation);
            this.cmbSymbol.BtnSzukajClick += new System.EventHandler(this.cmbSymbol_BtnSzukajClick);
            // 
            // bds
            // 
            this.bds.DataMember = "XInfoInstal";
            this.bds.DataSource = this.ds;
            this.bds.CurrentChanged += new System.EventHandler(this.bds_CurrentChanged);
            // 
            // ds
            // 
            this.ds.DataSetName = "DSXSlKthInfoDM";
            this.ds.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // txtGrupa
            // 
            this.txtGrupa._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtGrupa._NazwaPola = "";
            this.txtGrupa._PoleWymagane = false;
            this.txtGrupa._PowiekszajPierwszaLitere = false;
            this.txtGrupa.EditMask = null;
            this.txtGrupa.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtGrupa.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtGrupa.ErrorInfo.ShowErrorMessage = false;
            this.txtGrupa.Location = new System.Drawing.Point(157, 19);
            this.txtGrupa.Name = "txtGrupa";
            this.txtGrupa.NullText = null;
            this.txtGrupa.ReadOnly = true;
            this.txtGrupa.Size = new System.Drawing.Size(300, 20);
            this.txtGrupa.TabIndex = 0;
            this.txtGrupa.TabStop = false;
            this.txtGrupa.Tag = null;
            this.txtGrupa.Value = "";
            // 
            // pnlCntrl
            // 
            this.pnlCntrl.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlCntrl.Location = new System.Drawing.Point(0, 0);
            this.pnlCntrl.Name = "pnlCntrl";
            this.pnlCntrl.Size = new System.Drawing.Size(707, 129);
            this.pnlCntrl.TabIndex = 0;
            // 
            // btnAnuluj
            // 
            this.btnAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAnuluj.Image = global::Infra.GarmeTor.Properties.Resources.button_Anuluj;
            this.btnAnuluj.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAnuluj.Location = new System.Drawing.Point(629, 3);
            this.btnAnuluj.Name = "btnAnuluj";
            this.btnAnuluj.Size = new System.Drawing.Size(75, 23);
            this.btnAnuluj.TabIndex = 2;
            this.btnAnuluj.Text = "&Anuluj";
            this.btnAnuluj.UseVisualStyleBackColor = true;
            this.btnAnuluj.Click += new System.EventHandler(this.btnAnuluj_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnAnuluj);
            this.panel1.Controls.Add(this.btnOK);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 356);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(707, 28);
            this.panel1.TabIndex = 4;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Image = global::Infra.GarmeTor.Properties.Resources.button_OK;
            this.btnOK.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnOK.Location = new System.Drawing.Point(548, 3);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "&OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // FrmXSlKthInfoDM
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnAnuluj;
            this.ClientSize = new System.Drawing.Size(707, 384);
            this.ControlBox = false;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmXSlKthInfoDM";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Informacje dodatkowe o kontrachencie - ";
            this.panel2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtOpis)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtZawartosc2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNazwa2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtZawartosc1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNazwa1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGrupa)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Formy.InfraFormExtender infraFormExtender1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Panel pnlCntrl;
        private System.Windows.Forms.Button btnAnuluj;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private Formy.InfraTextBox txtOpis;
        private Formy.InfraTextBox txtZawartosc2;
        private Formy.InfraTextBox txtNazwa2;
        private Formy.InfraTextBox txtZawartosc1;
        private Formy.InfraTextBox txtNazwa1;
        private Formy.InfraCombo cmbSymbol;
        private Formy.InfraTextBox txtGrupa;
        private System.Windows.Forms.BindingSource bds;
        private DSXSlKthInfoDM ds;
    }
}
