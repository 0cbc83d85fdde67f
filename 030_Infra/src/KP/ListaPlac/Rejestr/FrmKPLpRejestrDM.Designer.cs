namespace Infra.KP.ListaPlac.Rejestr
{
    partial class FrmKPLpRejestrDM
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btnAnuluj;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private Infra.Formy.InfraCombo cmbWalutaWyplaty;
        private Infra.Formy.InfraTextBox txtTytulListyPlac;
        private Infra.Formy.ProstySlownikKontrolka pskWzorzecGenerowania;
        private Infra.Formy.InfraTextBox txtNrListy;
        private System.Windows.Forms.Label label7;
        private Infra.Formy.InfraDateEdit ideDataWyplaty;
        private Infra.Formy.InfraFormExtender infraFormExtender1;
        private System.Windows.Forms.TextBox txtRokMiesiacObrach;
        private Infra.Formy.InfraCombo cmbTerminWyplaty;
        private System.Windows.Forms.Label lblDataWyplatyOpis;
        private System.Windows.Forms.Label lblTerminWyplatyOpis;
        private System.Windows.Forms.BindingSource bdsTerminWyplaty;
        private System.Windows.Forms.BindingSource bdsWaluty;
        private DSKPLpRejestr dsTerminy;

        /// <summary>
        /// Zwalnia wykorzystywane zasoby.
        /// </summary>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmKPLpRejestrDM));
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblDataWyplatyOpis = new System.Windows.Forms.Label();
            this.lblTerminWyplatyOpis = new System.Windows.Forms.Label();
            this.cmbTerminWyplaty = new Infra.Formy.InfraCombo();
            this.bdsTerminWyplaty = new System.Windows.Forms.BindingSource(this.components);
            this.dsTerminy = new DSKPLpRejestr();
            this.txtRokMiesiacObrach = new System.Windows.Forms.TextBox();
            this.ideDataWyplaty = new Infra.Formy.InfraDateEdit();
            this.cmbWalutaWyplaty = new Infra.Formy.InfraCombo();
            this.bdsWaluty = new System.Windows.Forms.BindingSource(this.components);
            this.txtTytulListyPlac = new Infra.Formy.InfraTextBox();
            this.pskWzorzecGenerowania = new Infra.Formy.ProstySlownikKontrolka();
            this.txtNrListy = new Infra.Formy.InfraTextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnAnuluj = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.infraFormExtender1 = new Infra.Formy.InfraFormExtender(this.components);
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bdsTerminWyplaty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsTerminy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ideDataWyplaty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsWaluty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTytulListyPlac)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNrListy)).BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(8);
            this.panel1.Size = new System.Drawing.Size(619, 233);
            this.panel1.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblDataWyplatyOpis);
            this.groupBox1.Controls.Add(this.lblTerminWyplatyOpis);
            this.groupBox1.Controls.Add(this.cmbTerminWyplaty);
            this.groupBox1.Controls.Add(this.txtRokMiesiacObrach);
            this.groupBox1.Controls.Add(this.ideDataWyplaty);
            this.groupBox1.Controls.Add(this.cmbWalutaWyplaty);
            this.groupBox1.Controls.Add(this.txtTytulListyPlac);
            this.groupBox1.Controls.Add(this.pskWzorzecGenerowania);
            this.groupBox1.Controls.Add(this.txtNrListy);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(8, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(603, 217);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Dane listy płac";
            // 
            // lblDataWyplatyOpis
            // 
            this.lblDataWyplatyOpis.AutoSize = true;
            this.lblDataWyplatyOpis.Location = new System.Drawing.Point(327, 156);
            this.lblDataWyplatyOpis.Name = "lblDataWyplatyOpis";
            this.lblDataWyplatyOpis.Size = new System.Drawing.Size(202, 13);
            this.lblDataWyplatyOpis.TabIndex = 13;
            this.lblDataWyplatyOpis.Text = "wybierz datę zgodnie z terminem wypłaty.";
            // 
            // lblTerminWyplatyOpis
            // 
            this.lblTerminWyplatyOpis.AutoSize = true;
            this.lblTerminWyplatyOpis.Location = new System.Drawing.Point(327, 129);
            this.lblTerminWyplatyOpis.Name = "lblTerminWyplatyOpis";
            this.lblTerminWyplatyOpis.Size = new System.Drawing.Size(254, 13);
            this.lblTerminWyplatyOpis.TabIndex = 10;
            this.lblTerminWyplatyOpis.Text = "dla listy z wzorcem generowania nie może być pusty.";
            // 
            // cmbTerminWyplaty
            // 
            this.cmbTerminWyplaty._NazwaPola = "Termin wypłaty";
            this.cmbTerminWyplaty._PierwszaWartosc = -1;
            this.cmbTerminWyplaty._Wymagane = false;
            this.cmbTerminWyplaty.DataSource = this.bdsTerminWyplaty;
            this.cmbTerminWyplaty.DisplayMember = "KodTerminu";
            this.cmbTerminWyplaty.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTerminWyplaty.FormattingEnabled = true;
            this.cmbTerminWyplaty.Location = new System.Drawing.Point(170, 126);
            this.cmbTerminWyplaty.Name = "cmbTerminWyplaty";
            this.cmbTerminWyplaty.NullText = null;
            this.cmbTerminWyplaty.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.cmbTerminWyplaty.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbTerminWyplaty.Size = new System.Drawing.Size(139, 21);
            this.cmbTerminWyplaty.TabIndex = 9;
            this.cmbTerminWyplaty.ValueMember = "Termin";
            this.cmbTerminWyplaty.SelectedIndexChanged += new System.EventHandler(this.cmbTerminWyplaty_SelectedIndexChanged);
            // 
            // bdsTerminWyplaty
            // 
            this.bdsTerminWyplaty.DataMember = "KPTerminy";
            this.bdsTerminWyplaty.DataSource = this.dsTerminy;
            // 
            // dsTerminy
            // 
            this.dsTerminy.DataSetName = "DSKPLpRejestr";
            this.dsTerminy.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // txtRokMiesiacObrach
            // 
            this.txtRokMiesiacObrach.Location = new System.Drawing.Point(170, 22);
            this.txtRokMiesiacObrach.Name = "txtRokMiesiacObrach";
            this.txtRokMiesiacObrach.ReadOnly = true;
            this.txtRokMiesiacObrach.Size = new System.Drawing.Size(139, 20);
            this.txtRokMiesiacObrach.TabIndex = 1;
            this.txtRokMiesiacObrach.TabStop = false;
            // 
            // ideDataWyplaty
            // 
            this.ideDataWyplaty._NazwaPola = "Data wypłaty";
            this.ideDataWyplaty._Wymagane = true;
            this.ideDataWyplaty.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage")));
            this.ideDataWyplaty.ButtonImages.ModalImage = ((System.Drawing.Image)(resources.GetObject("resource.ModalImage")));
            this.ideDataWyplaty.Calendar.UIStrings.Content = new string[] {
        "&Clear:&Wyczyść",
        "&Today:&Dziś"};
            this.ideDataWyplaty.EmptyAsNull = true;
            this.ideDataWyplaty.FormatType = C1.Win.C1Input.FormatTypeEnum.ShortDate;
            this.ideDataWyplaty.Location = new System.Drawing.Point(170, 153);
            this.ideDataWyplaty.Name = "ideDataWyplaty";
            this.ideDataWyplaty.Size = new System.Drawing.Size(139, 20);
            this.ideDataWyplaty.TabIndex = 12;
            this.ideDataWyplaty.Tag = null;
            this.ideDataWyplaty._CustomValidation += new Infra.Formy.ValidateControl(this.ideDataWyplaty__CustomValidation);
            // 
            // cmbWalutaWyplaty
            // 
            this.cmbWalutaWyplaty._NazwaPola = "Waluta wypłaty";
            this.cmbWalutaWyplaty._PierwszaWartosc = -1;
            this.cmbWalutaWyplaty._Wymagane = true;
            this.cmbWalutaWyplaty.BtnSzukajVisible = true;
            this.cmbWalutaWyplaty.DataSource = this.bdsWaluty;
            this.cmbWalutaWyplaty.DisplayMember = "Kod";
            this.cmbWalutaWyplaty.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbWalutaWyplaty.FormattingEnabled = true;
            this.cmbWalutaWyplaty.Location = new System.Drawing.Point(170, 183);
            this.cmbWalutaWyplaty.Name = "cmbWalutaWyplaty";
            this.cmbWalutaWyplaty.NullText = null;
            this.cmbWalutaWyplaty.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.cmbWalutaWyplaty.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbWalutaWyplaty.Size = new System.Drawing.Size(139, 21);
            this.cmbWalutaWyplaty.TabIndex = 15;
            this.cmbWalutaWyplaty.ValueMember = "Kod";
            this.cmbWalutaWyplaty.BtnSzukajClick += new System.EventHandler(this.cmbWalutaWyplaty_BtnSzukajClick);
            // 
            // bdsWaluty
            // 
            this.bdsWaluty.DataSource = typeof(Infra.Typy.KodOpis);
            // 
            // txtTytulListyPlac
            // 
            this.txtTytulListyPlac._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtTytulListyPlac._NazwaPola = "Tytuł listy płac";
            this.txtTytulListyPlac._PoleWymagane = true;
            this.txtTytulListyPlac._PowiekszajPierwszaLitere = false;
            this.txtTytulListyPlac.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTytulListyPlac.EditMask = null;
            this.txtTytulListyPlac.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtTytulListyPlac.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtTytulListyPlac.ErrorInfo.ShowErrorMessage = false;
            this.txtTytulListyPlac.Location = new System.Drawing.Point(170, 100);
            this.txtTytulListyPlac.MaxLength = 40;
            this.txtTytulListyPlac.Name = "txtTytulListyPlac";
            this.txtTytulListyPlac.NullText = null;
            this.txtTytulListyPlac.Size = new System.Drawing.Size(408, 20);
            this.txtTytulListyPlac.TabIndex = 7;
            this.txtTytulListyPlac.Tag = null;
            this.txtTytulListyPlac.Value = "";
            // 
            // pskWzorzecGenerowania
            // 
            this.pskWzorzecGenerowania._MaskaInfra = false;
            this.pskWzorzecGenerowania._NazwaPola = "Wzorzec generowania";
            this.pskWzorzecGenerowania.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pskWzorzecGenerowania.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.pskWzorzecGenerowania.CzlonPo = "";
            this.pskWzorzecGenerowania.CzlonPrzed = "";
            this.pskWzorzecGenerowania.EditMask = null;
            this.pskWzorzecGenerowania.KlasaDziedzinowa = "Infra.KP.Dziedzinowa.KPWyplatyWzorce";
            this.pskWzorzecGenerowania.Location = new System.Drawing.Point(170, 74);
            this.pskWzorzecGenerowania.MaxLength = 32767;
            this.pskWzorzecGenerowania.Name = "pskWzorzecGenerowania";
            this.pskWzorzecGenerowania.NullText = null;
            this.pskWzorzecGenerowania.PlikDLL = "kpnet.dll";
            this.pskWzorzecGenerowania.Size = new System.Drawing.Size(408, 20);
            this.pskWzorzecGenerowania.StronaBledow = Infra.Formy.StronaWyswietlania.Prawa;
            this.pskWzorzecGenerowania.StronaOpisu = Infra.Formy.StronaWyswietlania.Prawa;
            this.pskWzorzecGenerowania.TabIndex = 5;
            this.pskWzorzecGenerowania.Wartosc = null;
            this.pskWzorzecGenerowania.Wymagane = false;
            this.pskWzorzecGenerowania.OnSzukajClick += new Infra.Formy.Szukaj(this.pskWzorzecGenerowania_OnSzukajClick);
            this.pskWzorzecGenerowania.OnTextChange += new Infra.Formy.TextChange(this.pskWzorzecGenerowania_OnTextChange);
            this.pskWzorzecGenerowania._CustomValidation += new Infra.Formy.ValidateControl(this.pskWzorzecGenerowania__CustomValidation);
            // 
            // txtNrListy
            // 
            this.txtNrListy._AktualizujWartosc = false;
            this.txtNrListy._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtNrListy._NazwaPola = "Numer listy płac";
            this.txtNrListy._PoleWymagane = true;
            this.txtNrListy._PowiekszajPierwszaLitere = false;
            this.txtNrListy.DataType = typeof(int);
            this.txtNrListy.EditMask = null;
            this.txtNrListy.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtNrListy.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtNrListy.ErrorInfo.ShowErrorMessage = false;
            this.txtNrListy.FormatType = C1.Win.C1Input.FormatTypeEnum.Integer;
            this.txtNrListy.Location = new System.Drawing.Point(170, 48);
            this.txtNrListy.Name = "txtNrListy";
            this.txtNrListy.NullText = null;
            this.txtNrListy.Size = new System.Drawing.Size(139, 20);
            this.txtNrListy.TabIndex = 3;
            this.txtNrListy.Tag = null;
            this.txtNrListy.TextDetached = false;
            this.txtNrListy._CustomValidation += new Infra.Formy.ValidateControl(this.txtNrListy__CustomValidation);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(19, 186);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(84, 13);
            this.label7.TabIndex = 14;
            this.label7.Text = "Waluta wypłaty:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(19, 156);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(73, 13);
            this.label6.TabIndex = 11;
            this.label6.Text = "Data wypłaty:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(19, 129);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(82, 13);
            this.label5.TabIndex = 8;
            this.label5.Text = "Termin wypłaty:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(19, 78);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(116, 13);
            this.label4.TabIndex = 4;
            this.label4.Text = "Wzorzec generowania:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(19, 103);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(80, 13);
            this.label3.TabIndex = 6;
            this.label3.Text = "Tytuł listy płac:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(19, 51);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(86, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Numer listy płac:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(19, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(145, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Miesiąc / rok obrachunkowy:";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnAnuluj);
            this.panel2.Controls.Add(this.btnOK);
            this.panel2.Controls.Add(this.infraFormExtender1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 233);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(619, 35);
            this.panel2.TabIndex = 1;
            // 
            // btnAnuluj
            // 
            this.btnAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAnuluj.Image = Infra.KP.Properties.Resources.button_Anuluj;
            this.btnAnuluj.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAnuluj.Location = new System.Drawing.Point(532, 6);
            this.btnAnuluj.Name = "btnAnuluj";
            this.btnAnuluj.Size = new System.Drawing.Size(75, 23);
            this.btnAnuluj.TabIndex = 1;
            this.btnAnuluj.Text = "Anuluj";
            this.btnAnuluj.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Image = Infra.KP.Properties.Resources.button_OK;
            this.btnOK.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnOK.Location = new System.Drawing.Point(451, 6);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "&OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // infraFormExtender1
            // 
            this.infraFormExtender1.Location = new System.Drawing.Point(8, 7);
            this.infraFormExtender1.Name = "infraFormExtender1";
            this.infraFormExtender1.Size = new System.Drawing.Size(446, 16);
            this.infraFormExtender1.SupressKeyEvents = false;
            this.infraFormExtender1.TabIndex = 2;
            this.infraFormExtender1.TabStop = false;
            // 
            // FrmKPLpRejestrDM
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnAnuluj;
            this.ClientSize = new System.Drawing.Size(619, 268);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmKPLpRejestrDM";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Otwarcie nowej listy płac. Rejestr: ";
            this.Load += new System.EventHandler(this.FrmKPLpRejestrDM_Load);
            this.panel1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bdsTerminWyplaty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsTerminy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ideDataWyplaty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsWaluty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTytulListyPlac)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNrListy)).EndInit();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
