namespace Infra.KP.RaportyZatrudnienia.Widok
    {
    partial class FrmKPRaportMiesiecznyWarunki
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmKPRaportMiesiecznyWarunki));
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnZamknij = new System.Windows.Forms.Button();
            this.btnDrukuj = new System.Windows.Forms.Button();
            this.ifeExtend = new Infra.Formy.InfraFormExtender(this.components);
            this.panel2 = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.ideMiesiacRok = new Infra.Formy.InfraDateEdit();
            this.cmbStatusOsob = new System.Windows.Forms.ComboBox();
            this.bdsWarunki = new System.Windows.Forms.BindingSource(this.components);
            this.cmbRodzajZatrudnienia = new System.Windows.Forms.ComboBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.rbWartiantIndywidualny = new System.Windows.Forms.RadioButton();
            this.rbWariantZbiorczy = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.rbZakresTylkoZmianyOsob = new System.Windows.Forms.RadioButton();
            this.rbZakresWszystkieZmiany = new System.Windows.Forms.RadioButton();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ideMiesiacRok)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsWarunki)).BeginInit();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnZamknij);
            this.panel1.Controls.Add(this.btnDrukuj);
            this.panel1.Controls.Add(this.ifeExtend);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 266);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(399, 38);
            this.panel1.TabIndex = 1;
            // 
            // btnZamknij
            // 
            this.btnZamknij.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnZamknij.Image = global::Infra.KP.Properties.Resources.zamknij;
            this.btnZamknij.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnZamknij.Location = new System.Drawing.Point(312, 6);
            this.btnZamknij.Name = "btnZamknij";
            this.btnZamknij.Size = new System.Drawing.Size(75, 23);
            this.btnZamknij.TabIndex = 1;
            this.btnZamknij.Text = "&Zamknij";
            this.btnZamknij.UseVisualStyleBackColor = true;
            this.btnZamknij.Click += new System.EventHandler(this.btnZamknij_Click);
            // 
            // btnDrukuj
            // 
            this.btnDrukuj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDrukuj.Image = global::Infra.KP.Properties.Resources.Drukowanie;
            this.btnDrukuj.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDrukuj.Location = new System.Drawing.Point(231, 6);
            this.btnDrukuj.Name = "btnDrukuj";
            this.btnDrukuj.Size = new System.Drawing.Size(75, 23);
            this.btnDrukuj.TabIndex = 0;
            this.btnDrukuj.Text = "&Drukuj";
            this.btnDrukuj.UseVisualStyleBackColor = true;
            this.btnDrukuj.Click += new System.EventHandler(this.btnDrukuj_Click);
            // 
            // ifeExtend
            // 
            this.ifeExtend.Location = new System.Drawing.Point(12, 13);
            this.ifeExtend.Name = "ifeExtend";
            this.ifeExtend.Size = new System.Drawing.Size(446, 16);
            this.ifeExtend.SupressKeyEvents = false;
            this.ifeExtend.TabIndex = 2;
            this.ifeExtend.TabStop = false;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.groupBox1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new System.Windows.Forms.Padding(8);
            this.panel2.Size = new System.Drawing.Size(399, 266);
            this.panel2.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.ideMiesiacRok);
            this.groupBox1.Controls.Add(this.cmbStatusOsob);
            this.groupBox1.Controls.Add(this.cmbRodzajZatrudnienia);
            this.groupBox1.Controls.Add(this.groupBox3);
            this.groupBox1.Controls.Add(this.groupBox2);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(8, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(383, 250);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Parametry raportu";
            // 
            // ideMiesiacRok
            // 
            this.ideMiesiacRok._NazwaPola = "Miesiąc / rok raportu";
            this.ideMiesiacRok._Wymagane = true;
            this.ideMiesiacRok.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage")));
            this.ideMiesiacRok.ButtonImages.ModalImage = ((System.Drawing.Image)(resources.GetObject("resource.ModalImage")));
            this.ideMiesiacRok.Calendar.UIStrings.Content = new string[] {
                "&Clear:&Wyczyść",
                "&Today:&Dziś"};
            this.ideMiesiacRok.CustomFormat = "MM\\/yyyy";
            this.ideMiesiacRok.EmptyAsNull = true;
            this.ideMiesiacRok.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.ideMiesiacRok.Location = new System.Drawing.Point(137, 20);
            this.ideMiesiacRok.Name = "ideMiesiacRok";
            this.ideMiesiacRok.Size = new System.Drawing.Size(220, 20);
            this.ideMiesiacRok.TabIndex = 1;
            this.ideMiesiacRok.Tag = null;
            this.ideMiesiacRok.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            this.ideMiesiacRok._CustomValidation += new Infra.Formy.ValidateControl(this.ideMiesiacRok__CustomValidation);
            this.ideMiesiacRok.ValueChanged += new System.EventHandler(this.ideMiesiacRok_ValueChanged);
            // 
            // cmbStatusOsob
            // 
            this.cmbStatusOsob.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.bdsWarunki, "StatusOsob", true));
            this.cmbStatusOsob.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStatusOsob.FormattingEnabled = true;
            this.cmbStatusOsob.Location = new System.Drawing.Point(137, 73);
            this.cmbStatusOsob.Name = "cmbStatusOsob";
            this.cmbStatusOsob.Size = new System.Drawing.Size(220, 21);
            this.cmbStatusOsob.TabIndex = 5;
            this.cmbStatusOsob.Format += new System.Windows.Forms.ListControlConvertEventHandler(this.cmbStatusOsob_Format);
            // 
            // bdsWarunki
            // 
            this.bdsWarunki.DataSource = typeof(Infra.KP.RaportyZatrudnienia.Model.RaportMiesiecznyWarunki);
            // 
            // cmbRodzajZatrudnienia
            // 
            this.cmbRodzajZatrudnienia.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.bdsWarunki, "RodzajZatrudnienia", true));
            this.cmbRodzajZatrudnienia.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRodzajZatrudnienia.FormattingEnabled = true;
            this.cmbRodzajZatrudnienia.Location = new System.Drawing.Point(137, 46);
            this.cmbRodzajZatrudnienia.Name = "cmbRodzajZatrudnienia";
            this.cmbRodzajZatrudnienia.Size = new System.Drawing.Size(220, 21);
            this.cmbRodzajZatrudnienia.TabIndex = 3;
            this.cmbRodzajZatrudnienia.Format += new System.Windows.Forms.ListControlConvertEventHandler(this.cmbRodzajZatrudnienia_Format);
            this.cmbRodzajZatrudnienia.SelectedValueChanged += new System.EventHandler(this.cmbRodzajZatrudnienia_SelectedValueChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.rbWartiantIndywidualny);
            this.groupBox3.Controls.Add(this.rbWariantZbiorczy);
            this.groupBox3.Location = new System.Drawing.Point(20, 171);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(337, 65);
            this.groupBox3.TabIndex = 7;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Wariant raportu";
            // 
            // rbWartiantIndywidualny
            // 
            this.rbWartiantIndywidualny.AutoSize = true;
            this.rbWartiantIndywidualny.Location = new System.Drawing.Point(6, 42);
            this.rbWartiantIndywidualny.Name = "rbWartiantIndywidualny";
            this.rbWartiantIndywidualny.Size = new System.Drawing.Size(61, 17);
            this.rbWartiantIndywidualny.TabIndex = 1;
            this.rbWartiantIndywidualny.TabStop = true;
            this.rbWartiantIndywidualny.Text = "Imienny";
            this.rbWartiantIndywidualny.UseVisualStyleBackColor = true;
            this.rbWartiantIndywidualny.CheckedChanged += new System.EventHandler(this.rbWariant_CheckedChanged);
            // 
            // rbWariantZbiorczy
            // 
            this.rbWariantZbiorczy.AutoSize = true;
            this.rbWariantZbiorczy.Location = new System.Drawing.Point(6, 19);
            this.rbWariantZbiorczy.Name = "rbWariantZbiorczy";
            this.rbWariantZbiorczy.Size = new System.Drawing.Size(65, 17);
            this.rbWariantZbiorczy.TabIndex = 0;
            this.rbWariantZbiorczy.Text = "Zbiorczy";
            this.rbWariantZbiorczy.UseVisualStyleBackColor = true;
            this.rbWariantZbiorczy.CheckedChanged += new System.EventHandler(this.rbWariant_CheckedChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.rbZakresTylkoZmianyOsob);
            this.groupBox2.Controls.Add(this.rbZakresWszystkieZmiany);
            this.groupBox2.Location = new System.Drawing.Point(20, 100);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(337, 65);
            this.groupBox2.TabIndex = 6;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Zakres zmian";
            // 
            // rbZakresTylkoZmianyOsob
            // 
            this.rbZakresTylkoZmianyOsob.AutoSize = true;
            this.rbZakresTylkoZmianyOsob.Location = new System.Drawing.Point(6, 42);
            this.rbZakresTylkoZmianyOsob.Name = "rbZakresTylkoZmianyOsob";
            this.rbZakresTylkoZmianyOsob.Size = new System.Drawing.Size(239, 17);
            this.rbZakresTylkoZmianyOsob.TabIndex = 1;
            this.rbZakresTylkoZmianyOsob.TabStop = true;
            this.rbZakresTylkoZmianyOsob.Text = "Tylko zmiany osób w ewidencji zatrudnionych";
            this.rbZakresTylkoZmianyOsob.UseVisualStyleBackColor = true;
            this.rbZakresTylkoZmianyOsob.CheckedChanged += new System.EventHandler(this.rbZakresZmiany_CheckedChanged);
            // 
            // rbZakresWszystkieZmiany
            // 
            this.rbZakresWszystkieZmiany.AutoSize = true;
            this.rbZakresWszystkieZmiany.Location = new System.Drawing.Point(6, 19);
            this.rbZakresWszystkieZmiany.Name = "rbZakresWszystkieZmiany";
            this.rbZakresWszystkieZmiany.Size = new System.Drawing.Size(139, 17);
            this.rbZakresWszystkieZmiany.TabIndex = 0;
            this.rbZakresWszystkieZmiany.TabStop = true;
            this.rbZakresWszystkieZmiany.Text = "Wszystkie zmiany umów";
            this.rbZakresWszystkieZmiany.UseVisualStyleBackColor = true;
            this.rbZakresWszystkieZmiany.CheckedChanged += new System.EventHandler(this.rbZakresZmiany_CheckedChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(17, 76);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(66, 13);
            this.label4.TabIndex = 4;
            this.label4.Text = "Status osób:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(17, 49);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(103, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Rodzaj zatrudnienia:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(17, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(102, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Miesiąc/rok raportu:";
            // 
            // FrmKPRaportMiesiecznyWarunki
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(399, 304);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmKPRaportMiesiecznyWarunki";
            this.Text = "Ruch zatrudnienia w miesiącu";
            this.Load += new System.EventHandler(this.FrmKPRaportMiesiecznyWarunki_Load);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ideMiesiacRok)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsWarunki)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.BindingSource bdsWarunki;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.RadioButton rbWartiantIndywidualny;
        private System.Windows.Forms.RadioButton rbWariantZbiorczy;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton rbZakresTylkoZmianyOsob;
        private System.Windows.Forms.RadioButton rbZakresWszystkieZmiany;
        private System.Windows.Forms.ComboBox cmbStatusOsob;
        private System.Windows.Forms.ComboBox cmbRodzajZatrudnienia;
        private System.Windows.Forms.Button btnZamknij;
        private System.Windows.Forms.Button btnDrukuj;
        private Infra.Formy.InfraFormExtender ifeExtend;
        private Infra.Formy.InfraDateEdit ideMiesiacRok;
        }
    }
