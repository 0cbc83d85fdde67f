namespace Infra.KP.ExportZUS
{
    partial class FrmKPEXPZUS_Zgloszenia_Wybor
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmKPEXPZUS_Zgloszenia_Wybor));
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnAnuluj = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.dtWypelnienia = new Infra.Formy.InfraDateEdit();
            this.labelUstanieDo = new System.Windows.Forms.Label();
            this.labelDataUstaniaOd = new System.Windows.Forms.Label();
            this.dtUstanieUbDo = new Infra.Formy.InfraDateEdit();
            this.dtUstanieUbOd = new Infra.Formy.InfraDateEdit();
            this.labelDo = new System.Windows.Forms.Label();
            this.labelDataOd = new System.Windows.Forms.Label();
            this.dtPowstanieUbDo = new Infra.Formy.InfraDateEdit();
            this.dtPowstanieUbOd = new Infra.Formy.InfraDateEdit();
            this.gbRodzajUbezpieczen = new System.Windows.Forms.GroupBox();
            this.rbSpolZdrow = new System.Windows.Forms.RadioButton();
            this.rbSpol = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.rbTypUmowyOPrace = new System.Windows.Forms.RadioButton();
            this.rbTypUmowyCywilnoprawne = new System.Windows.Forms.RadioButton();
            this.cmbCelZlozenia = new Infra.Formy.InfraCombo();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbFormularz = new Infra.Formy.InfraCombo();
            this.label1 = new System.Windows.Forms.Label();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.otwórzFolderZapisuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtWypelnienia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtUstanieUbDo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtUstanieUbOd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtPowstanieUbDo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtPowstanieUbOd)).BeginInit();
            this.gbRodzajUbezpieczen.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnAnuluj);
            this.panel2.Controls.Add(this.btnOK);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 328);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(570, 37);
            this.panel2.TabIndex = 2;
            // 
            // btnAnuluj
            // 
            this.btnAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAnuluj.Image = global::Infra.KP.Properties.Resources.button_Anuluj;
            this.btnAnuluj.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAnuluj.Location = new System.Drawing.Point(483, 6);
            this.btnAnuluj.Name = "btnAnuluj";
            this.btnAnuluj.Size = new System.Drawing.Size(75, 23);
            this.btnAnuluj.TabIndex = 1;
            this.btnAnuluj.Text = "&Zakończ";
            this.btnAnuluj.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAnuluj.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Image = global::Infra.KP.Properties.Resources.button_OK;
            this.btnOK.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnOK.Location = new System.Drawing.Point(402, 6);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "&OK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 24);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(8);
            this.panel1.Size = new System.Drawing.Size(570, 304);
            this.panel1.TabIndex = 3;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.dtWypelnienia);
            this.groupBox1.Controls.Add(this.labelUstanieDo);
            this.groupBox1.Controls.Add(this.labelDataUstaniaOd);
            this.groupBox1.Controls.Add(this.dtUstanieUbDo);
            this.groupBox1.Controls.Add(this.dtUstanieUbOd);
            this.groupBox1.Controls.Add(this.labelDo);
            this.groupBox1.Controls.Add(this.labelDataOd);
            this.groupBox1.Controls.Add(this.dtPowstanieUbDo);
            this.groupBox1.Controls.Add(this.dtPowstanieUbOd);
            this.groupBox1.Controls.Add(this.gbRodzajUbezpieczen);
            this.groupBox1.Controls.Add(this.groupBox2);
            this.groupBox1.Controls.Add(this.cmbCelZlozenia);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.cmbFormularz);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(8, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(554, 288);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Warunki eksportu danych";
            this.groupBox1.Enter += new System.EventHandler(this.groupBox1_Enter);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(20, 261);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(146, 13);
            this.label2.TabIndex = 19;
            this.label2.Text = "Data wypełnienia dokumentu";
            // 
            // dtWypelnienia
            // 
            this.dtWypelnienia._NazwaPola = "Data wypełnienia dokumentu";
            this.dtWypelnienia._Wymagane = true;
            this.dtWypelnienia.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage")));
            this.dtWypelnienia.ButtonImages.ModalImage = ((System.Drawing.Image)(resources.GetObject("resource.ModalImage")));
            this.dtWypelnienia.Calendar.UIStrings.Content = new string[] {
        "&Clear:&Wyczyść",
        "&Today:&Dziś"};
            this.dtWypelnienia.EmptyAsNull = true;
            this.dtWypelnienia.FormatType = C1.Win.C1Input.FormatTypeEnum.ShortDate;
            this.dtWypelnienia.Location = new System.Drawing.Point(188, 257);
            this.dtWypelnienia.Name = "dtWypelnienia";
            this.dtWypelnienia.Size = new System.Drawing.Size(150, 20);
            this.dtWypelnienia.TabIndex = 18;
            this.dtWypelnienia.Tag = null;
            // 
            // labelUstanieDo
            // 
            this.labelUstanieDo.AutoSize = true;
            this.labelUstanieDo.Location = new System.Drawing.Point(341, 235);
            this.labelUstanieDo.Name = "labelUstanieDo";
            this.labelUstanieDo.Size = new System.Drawing.Size(22, 13);
            this.labelUstanieDo.TabIndex = 17;
            this.labelUstanieDo.Text = "do:";
            this.labelUstanieDo.Visible = false;
            // 
            // labelDataUstaniaOd
            // 
            this.labelDataUstaniaOd.AutoSize = true;
            this.labelDataUstaniaOd.Location = new System.Drawing.Point(20, 235);
            this.labelDataUstaniaOd.Name = "labelDataUstaniaOd";
            this.labelDataUstaniaOd.Size = new System.Drawing.Size(120, 13);
            this.labelDataUstaniaOd.TabIndex = 16;
            this.labelDataUstaniaOd.Text = "Data ustania ubezp. od:";
            this.labelDataUstaniaOd.Visible = false;
            // 
            // dtUstanieUbDo
            // 
            this.dtUstanieUbDo._NazwaPola = "Data ustania do";
            this.dtUstanieUbDo._Wymagane = true;
            this.dtUstanieUbDo.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage1")));
            this.dtUstanieUbDo.ButtonImages.ModalImage = ((System.Drawing.Image)(resources.GetObject("resource.ModalImage1")));
            this.dtUstanieUbDo.Calendar.UIStrings.Content = new string[] {
        "&Clear:&Wyczyść",
        "&Today:&Dziś"};
            this.dtUstanieUbDo.EmptyAsNull = true;
            this.dtUstanieUbDo.FormatType = C1.Win.C1Input.FormatTypeEnum.ShortDate;
            this.dtUstanieUbDo.Location = new System.Drawing.Point(364, 232);
            this.dtUstanieUbDo.Name = "dtUstanieUbDo";
            this.dtUstanieUbDo.Size = new System.Drawing.Size(150, 20);
            this.dtUstanieUbDo.TabIndex = 15;
            this.dtUstanieUbDo.Tag = null;
            this.dtUstanieUbDo.Visible = false;
            // 
            // dtUstanieUbOd
            // 
            this.dtUstanieUbOd._NazwaPola = "Data ustania od";
            this.dtUstanieUbOd._Wymagane = true;
            this.dtUstanieUbOd.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage2")));
            this.dtUstanieUbOd.ButtonImages.ModalImage = ((System.Drawing.Image)(resources.GetObject("resource.ModalImage2")));
            this.dtUstanieUbOd.Calendar.UIStrings.Content = new string[] {
        "&Clear:&Wyczyść",
        "&Today:&Dziś"};
            this.dtUstanieUbOd.EmptyAsNull = true;
            this.dtUstanieUbOd.FormatType = C1.Win.C1Input.FormatTypeEnum.ShortDate;
            this.dtUstanieUbOd.Location = new System.Drawing.Point(187, 232);
            this.dtUstanieUbOd.Name = "dtUstanieUbOd";
            this.dtUstanieUbOd.Size = new System.Drawing.Size(150, 20);
            this.dtUstanieUbOd.TabIndex = 14;
            this.dtUstanieUbOd.Tag = null;
            this.dtUstanieUbOd.Visible = false;
            // 
            // labelDo
            // 
            this.labelDo.AutoSize = true;
            this.labelDo.Location = new System.Drawing.Point(341, 209);
            this.labelDo.Name = "labelDo";
            this.labelDo.Size = new System.Drawing.Size(22, 13);
            this.labelDo.TabIndex = 13;
            this.labelDo.Text = "do:";
            this.labelDo.Visible = false;
            // 
            // labelDataOd
            // 
            this.labelDataOd.AutoSize = true;
            this.labelDataOd.Location = new System.Drawing.Point(20, 209);
            this.labelDataOd.Name = "labelDataOd";
            this.labelDataOd.Size = new System.Drawing.Size(134, 13);
            this.labelDataOd.TabIndex = 12;
            this.labelDataOd.Text = "Data powstania ubezp. od:";
            this.labelDataOd.Visible = false;
            // 
            // dtPowstanieUbDo
            // 
            this.dtPowstanieUbDo._NazwaPola = "Data do";
            this.dtPowstanieUbDo._Wymagane = true;
            this.dtPowstanieUbDo.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage3")));
            this.dtPowstanieUbDo.ButtonImages.ModalImage = ((System.Drawing.Image)(resources.GetObject("resource.ModalImage3")));
            this.dtPowstanieUbDo.Calendar.UIStrings.Content = new string[] {
        "&Clear:&Wyczyść",
        "&Today:&Dziś"};
            this.dtPowstanieUbDo.EmptyAsNull = true;
            this.dtPowstanieUbDo.FormatType = C1.Win.C1Input.FormatTypeEnum.ShortDate;
            this.dtPowstanieUbDo.Location = new System.Drawing.Point(364, 206);
            this.dtPowstanieUbDo.Name = "dtPowstanieUbDo";
            this.dtPowstanieUbDo.Size = new System.Drawing.Size(150, 20);
            this.dtPowstanieUbDo.TabIndex = 11;
            this.dtPowstanieUbDo.Tag = null;
            this.dtPowstanieUbDo.Visible = false;
            // 
            // dtPowstanieUbOd
            // 
            this.dtPowstanieUbOd._NazwaPola = "Data od";
            this.dtPowstanieUbOd._Wymagane = true;
            this.dtPowstanieUbOd.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage4")));
            this.dtPowstanieUbOd.ButtonImages.ModalImage = ((System.Drawing.Image)(resources.GetObject("resource.ModalImage4")));
            this.dtPowstanieUbOd.Calendar.UIStrings.Content = new string[] {
        "&Clear:&Wyczyść",
        "&Today:&Dziś"};
            this.dtPowstanieUbOd.EmptyAsNull = true;
            this.dtPowstanieUbOd.FormatType = C1.Win.C1Input.FormatTypeEnum.ShortDate;
            this.dtPowstanieUbOd.Location = new System.Drawing.Point(187, 206);
            this.dtPowstanieUbOd.Name = "dtPowstanieUbOd";
            this.dtPowstanieUbOd.Size = new System.Drawing.Size(150, 20);
            this.dtPowstanieUbOd.TabIndex = 10;
            this.dtPowstanieUbOd.Tag = null;
            this.dtPowstanieUbOd.Visible = false;
            // 
            // gbRodzajUbezpieczen
            // 
            this.gbRodzajUbezpieczen.Controls.Add(this.rbSpolZdrow);
            this.gbRodzajUbezpieczen.Controls.Add(this.rbSpol);
            this.gbRodzajUbezpieczen.Location = new System.Drawing.Point(17, 143);
            this.gbRodzajUbezpieczen.Name = "gbRodzajUbezpieczen";
            this.gbRodzajUbezpieczen.Size = new System.Drawing.Size(497, 59);
            this.gbRodzajUbezpieczen.TabIndex = 9;
            this.gbRodzajUbezpieczen.TabStop = false;
            this.gbRodzajUbezpieczen.Text = "Zgłoszenie dotyczy:";
            // 
            // rbSpolZdrow
            // 
            this.rbSpolZdrow.AutoSize = true;
            this.rbSpolZdrow.Checked = true;
            this.rbSpolZdrow.Location = new System.Drawing.Point(122, 12);
            this.rbSpolZdrow.Name = "rbSpolZdrow";
            this.rbSpolZdrow.Size = new System.Drawing.Size(218, 17);
            this.rbSpolZdrow.TabIndex = 3;
            this.rbSpolZdrow.TabStop = true;
            this.rbSpolZdrow.Text = "ubezpieczeń społecznych i &zdrowotnego";
            this.rbSpolZdrow.UseVisualStyleBackColor = true;
            // 
            // rbSpol
            // 
            this.rbSpol.AutoSize = true;
            this.rbSpol.Location = new System.Drawing.Point(122, 35);
            this.rbSpol.Name = "rbSpol";
            this.rbSpol.Size = new System.Drawing.Size(149, 17);
            this.rbSpol.TabIndex = 4;
            this.rbSpol.Text = "ubezpieczeń &społecznych";
            this.rbSpol.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.rbTypUmowyOPrace);
            this.groupBox2.Controls.Add(this.rbTypUmowyCywilnoprawne);
            this.groupBox2.Location = new System.Drawing.Point(18, 52);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(496, 59);
            this.groupBox2.TabIndex = 8;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Typ umowy:";
            // 
            // rbTypUmowyOPrace
            // 
            this.rbTypUmowyOPrace.AutoSize = true;
            this.rbTypUmowyOPrace.Checked = true;
            this.rbTypUmowyOPrace.Location = new System.Drawing.Point(122, 12);
            this.rbTypUmowyOPrace.Name = "rbTypUmowyOPrace";
            this.rbTypUmowyOPrace.Size = new System.Drawing.Size(61, 17);
            this.rbTypUmowyOPrace.TabIndex = 3;
            this.rbTypUmowyOPrace.TabStop = true;
            this.rbTypUmowyOPrace.Text = "o &pracę";
            this.rbTypUmowyOPrace.UseVisualStyleBackColor = true;
            // 
            // rbTypUmowyCywilnoprawne
            // 
            this.rbTypUmowyCywilnoprawne.AutoSize = true;
            this.rbTypUmowyCywilnoprawne.Location = new System.Drawing.Point(122, 35);
            this.rbTypUmowyCywilnoprawne.Name = "rbTypUmowyCywilnoprawne";
            this.rbTypUmowyCywilnoprawne.Size = new System.Drawing.Size(95, 17);
            this.rbTypUmowyCywilnoprawne.TabIndex = 4;
            this.rbTypUmowyCywilnoprawne.Text = "&cywilnoprawne";
            this.rbTypUmowyCywilnoprawne.UseVisualStyleBackColor = true;
            // 
            // cmbCelZlozenia
            // 
            this.cmbCelZlozenia._NazwaPola = "Cel złożenia dokumentu";
            this.cmbCelZlozenia._PierwszaWartosc = -1;
            this.cmbCelZlozenia._Wymagane = true;
            this.cmbCelZlozenia.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCelZlozenia.FormattingEnabled = true;
            this.cmbCelZlozenia.Items.AddRange(new object[] {
            "ZUA  \t- Zgłoszenie do ubezpieczeń / zmiana danych",
            "ZZA  \t- Zgłoszenie do ub. zdrowotnego / zmiana danych",
            "ZCNA  \t- Zgłoszenie danych o członkach rodziny do ub. zdrowotnego",
            "ZIUA  \t- Zgłoszenie zmiany danych identyfikacyjnych ",
            "ZWUA\t- Wyrejestrowanie z ubezpieczeń"});
            this.cmbCelZlozenia.Location = new System.Drawing.Point(150, 116);
            this.cmbCelZlozenia.Name = "cmbCelZlozenia";
            this.cmbCelZlozenia.NullText = null;
            this.cmbCelZlozenia.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.cmbCelZlozenia.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbCelZlozenia.Size = new System.Drawing.Size(364, 21);
            this.cmbCelZlozenia.TabIndex = 7;
            this.cmbCelZlozenia.SelectedIndexChanged += new System.EventHandler(this.cmbCelZlozenia_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(20, 119);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(124, 13);
            this.label3.TabIndex = 6;
            this.label3.Text = "Cel złożenia dokumentu:";
            // 
            // cmbFormularz
            // 
            this.cmbFormularz._NazwaPola = "Wybór formularza";
            this.cmbFormularz._PierwszaWartosc = 0;
            this.cmbFormularz._Wymagane = true;
            this.cmbFormularz.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFormularz.FormattingEnabled = true;
            this.cmbFormularz.Items.AddRange(new object[] {
            "ZUA       - Zgłoszenie do ubezpieczeń / zmiana danych",
            "ZZA       - Zgłoszenie do ub. zdrowotnego / zmiana danych",
            "ZCNA     - Zgłoszenie danych o członkach rodziny do ub. zdrowotnego",
            "ZIUA      - Zgłoszenie zmiany danych identyfikacyjnych ",
            "ZWUA     - Wyrejestrowanie z ubezpieczeń"});
            this.cmbFormularz.Location = new System.Drawing.Point(150, 29);
            this.cmbFormularz.Name = "cmbFormularz";
            this.cmbFormularz.NullText = null;
            this.cmbFormularz.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.cmbFormularz.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbFormularz.Size = new System.Drawing.Size(364, 21);
            this.cmbFormularz.TabIndex = 5;
            this.cmbFormularz.SelectedIndexChanged += new System.EventHandler(this.cmbFormularz_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 32);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(93, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Wybierz formularz:";
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(570, 24);
            this.menuStrip1.TabIndex = 4;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Checked = true;
            this.toolStripMenuItem1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.toolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.otwórzFolderZapisuToolStripMenuItem});
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(41, 20);
            this.toolStripMenuItem1.Text = "Pliki";
            // 
            // otwórzFolderZapisuToolStripMenuItem
            // 
            this.otwórzFolderZapisuToolStripMenuItem.Name = "otwórzFolderZapisuToolStripMenuItem";
            this.otwórzFolderZapisuToolStripMenuItem.Size = new System.Drawing.Size(182, 22);
            this.otwórzFolderZapisuToolStripMenuItem.Text = "Otwórz folder zapisu";
            this.otwórzFolderZapisuToolStripMenuItem.Click += new System.EventHandler(this.otwórzFolderZapisuToolStripMenuItem_Click);
            // 
            // FrmKPEXPZUS_Zgloszenia_Wybor
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnAnuluj;
            this.ClientSize = new System.Drawing.Size(570, 365);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.menuStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmKPEXPZUS_Zgloszenia_Wybor";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Eksport dokumentów zgłoszeniowych ZUS";
            this.panel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtWypelnienia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtUstanieUbDo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtUstanieUbOd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtPowstanieUbDo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtPowstanieUbOd)).EndInit();
            this.gbRodzajUbezpieczen.ResumeLayout(false);
            this.gbRodzajUbezpieczen.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btnAnuluj;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RadioButton rbTypUmowyCywilnoprawne;
        private System.Windows.Forms.RadioButton rbTypUmowyOPrace;
        private Infra.Formy.InfraCombo cmbFormularz;
        private Infra.Formy.InfraCombo cmbCelZlozenia;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox gbRodzajUbezpieczen;
        private System.Windows.Forms.RadioButton rbSpolZdrow;
        private System.Windows.Forms.RadioButton rbSpol;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label labelDo;
        private System.Windows.Forms.Label labelDataOd;
        private Infra.Formy.InfraDateEdit dtPowstanieUbDo;
        private Infra.Formy.InfraDateEdit dtPowstanieUbOd;
        private System.Windows.Forms.Label labelUstanieDo;
        private System.Windows.Forms.Label labelDataUstaniaOd;
        private Infra.Formy.InfraDateEdit dtUstanieUbDo;
        private Infra.Formy.InfraDateEdit dtUstanieUbOd;
        private System.Windows.Forms.Label label2;
        private Infra.Formy.InfraDateEdit dtWypelnienia;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem otwórzFolderZapisuToolStripMenuItem;
    }
}
