namespace CRM
{
    partial class FrmZalacznikiDM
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmZalacznikiDM));
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnAnuluj = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.ifeExtender = new Infra.Formy.InfraFormExtender(this.components);
            this.txtKthMail = new System.Windows.Forms.TextBox();
            this.txtSyKth = new System.Windows.Forms.TextBox();
            this.txtSySlow = new System.Windows.Forms.TextBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.txtDataZlecenia = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtNrZlecenia = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.txtNaKth = new Infra.Formy.InfraTextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtKthAdres = new Infra.Formy.InfraTextBox();
            this.txtKthUlica = new Infra.Formy.InfraTextBox();
            this.txtDataZamow = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtIdZamow = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.txtKomentarz = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtTemat = new Infra.Formy.InfraTextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.txtOpis = new Infra.Formy.InfraTextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.ds = new CRM.DSCRMZalaczniki();
            this.infraForm4Buttons1 = new Infra.Formy.InfraForm4Buttons();
            this.dgMain = new Infra.Formy.InfraFlexGrid();
            this.bds = new System.Windows.Forms.BindingSource(this.components);
            this.btnPokaz = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtNaKth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtKthAdres)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtKthUlica)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTemat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOpis)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bds)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.btnAnuluj);
            this.panel1.Controls.Add(this.btnOk);
            this.panel1.Controls.Add(this.ifeExtender);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 570);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(932, 51);
            this.panel1.TabIndex = 99;
            // 
            // btnAnuluj
            // 
            this.btnAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAnuluj.Location = new System.Drawing.Point(843, 14);
            this.btnAnuluj.Name = "btnAnuluj";
            this.btnAnuluj.Size = new System.Drawing.Size(75, 23);
            this.btnAnuluj.TabIndex = 5;
            this.btnAnuluj.Text = "&Powrót";
            this.btnAnuluj.UseVisualStyleBackColor = true;
            this.btnAnuluj.Click += new System.EventHandler(this.btnAnuluj_Click);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Location = new System.Drawing.Point(762, 14);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 4;
            this.btnOk.Text = "&OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // ifeExtender
            // 
            this.ifeExtender.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ifeExtender.Location = new System.Drawing.Point(10, 19);
            this.ifeExtender.Name = "ifeExtender";
            this.ifeExtender.Size = new System.Drawing.Size(446, 18);
            this.ifeExtender.SupressKeyEvents = false;
            this.ifeExtender.TabIndex = 24;
            this.ifeExtender.TabStop = false;
            // 
            // txtKthMail
            // 
            this.txtKthMail.Location = new System.Drawing.Point(142, 70);
            this.txtKthMail.Name = "txtKthMail";
            this.txtKthMail.ReadOnly = true;
            this.txtKthMail.Size = new System.Drawing.Size(292, 20);
            this.txtKthMail.TabIndex = 43;
            this.txtKthMail.TabStop = false;
            // 
            // txtSyKth
            // 
            this.txtSyKth.Location = new System.Drawing.Point(288, 42);
            this.txtSyKth.Name = "txtSyKth";
            this.txtSyKth.ReadOnly = true;
            this.txtSyKth.Size = new System.Drawing.Size(146, 20);
            this.txtSyKth.TabIndex = 42;
            this.txtSyKth.TabStop = false;
            // 
            // txtSySlow
            // 
            this.txtSySlow.Location = new System.Drawing.Point(142, 42);
            this.txtSySlow.Name = "txtSySlow";
            this.txtSySlow.ReadOnly = true;
            this.txtSySlow.Size = new System.Drawing.Size(140, 20);
            this.txtSySlow.TabIndex = 41;
            this.txtSySlow.TabStop = false;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.txtDataZlecenia);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.txtNrZlecenia);
            this.panel2.Controls.Add(this.label4);
            this.panel2.Controls.Add(this.txtKthMail);
            this.panel2.Controls.Add(this.txtSyKth);
            this.panel2.Controls.Add(this.txtSySlow);
            this.panel2.Controls.Add(this.label9);
            this.panel2.Controls.Add(this.txtNaKth);
            this.panel2.Controls.Add(this.label5);
            this.panel2.Controls.Add(this.txtKthAdres);
            this.panel2.Controls.Add(this.txtKthUlica);
            this.panel2.Controls.Add(this.txtDataZamow);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.txtIdZamow);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(932, 112);
            this.panel2.TabIndex = 1;
            // 
            // txtDataZlecenia
            // 
            this.txtDataZlecenia.Location = new System.Drawing.Point(756, 9);
            this.txtDataZlecenia.Name = "txtDataZlecenia";
            this.txtDataZlecenia.ReadOnly = true;
            this.txtDataZlecenia.Size = new System.Drawing.Size(91, 20);
            this.txtDataZlecenia.TabIndex = 47;
            this.txtDataZlecenia.TabStop = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label3.Location = new System.Drawing.Point(710, 11);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(40, 15);
            this.label3.TabIndex = 46;
            this.label3.Text = "z dnia";
            // 
            // txtNrZlecenia
            // 
            this.txtNrZlecenia.Location = new System.Drawing.Point(526, 9);
            this.txtNrZlecenia.Name = "txtNrZlecenia";
            this.txtNrZlecenia.ReadOnly = true;
            this.txtNrZlecenia.Size = new System.Drawing.Size(145, 20);
            this.txtNrZlecenia.TabIndex = 45;
            this.txtNrZlecenia.TabStop = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label4.Location = new System.Drawing.Point(466, 10);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(54, 15);
            this.label4.TabIndex = 44;
            this.label4.Text = "Zlecenie";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(20, 73);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(37, 13);
            this.label9.TabIndex = 40;
            this.label9.Text = "e-mail ";
            // 
            // txtNaKth
            // 
            this.txtNaKth._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtNaKth._NazwaPola = "Dane kontrahenta: Nazwa skrócona";
            this.txtNaKth._PoleWymagane = false;
            this.txtNaKth._PowiekszajPierwszaLitere = false;
            this.txtNaKth.EditMask = null;
            this.txtNaKth.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtNaKth.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtNaKth.ErrorInfo.ShowErrorMessage = false;
            this.txtNaKth.Location = new System.Drawing.Point(437, 42);
            this.txtNaKth.MaxLength = 35;
            this.txtNaKth.Name = "txtNaKth";
            this.txtNaKth.NullText = null;
            this.txtNaKth.ReadOnly = true;
            this.txtNaKth.Size = new System.Drawing.Size(482, 20);
            this.txtNaKth.TabIndex = 31;
            this.txtNaKth.TabStop = false;
            this.txtNaKth.Tag = null;
            this.txtNaKth.Value = "";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(20, 45);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(59, 13);
            this.label5.TabIndex = 30;
            this.label5.Text = "Kontrahent";
            // 
            // txtKthAdres
            // 
            this.txtKthAdres._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtKthAdres._NazwaPola = "Dane kontrahenta: Nazwa skrócona";
            this.txtKthAdres._PoleWymagane = false;
            this.txtKthAdres._PowiekszajPierwszaLitere = false;
            this.txtKthAdres.EditMask = null;
            this.txtKthAdres.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtKthAdres.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtKthAdres.ErrorInfo.ShowErrorMessage = false;
            this.txtKthAdres.Location = new System.Drawing.Point(437, 80);
            this.txtKthAdres.MaxLength = 35;
            this.txtKthAdres.Name = "txtKthAdres";
            this.txtKthAdres.NullText = null;
            this.txtKthAdres.ReadOnly = true;
            this.txtKthAdres.Size = new System.Drawing.Size(482, 20);
            this.txtKthAdres.TabIndex = 33;
            this.txtKthAdres.TabStop = false;
            this.txtKthAdres.Tag = null;
            this.txtKthAdres.Value = "";
            // 
            // txtKthUlica
            // 
            this.txtKthUlica._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtKthUlica._NazwaPola = "Dane kontrahenta: Nazwa skrócona";
            this.txtKthUlica._PoleWymagane = false;
            this.txtKthUlica._PowiekszajPierwszaLitere = false;
            this.txtKthUlica.EditMask = null;
            this.txtKthUlica.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtKthUlica.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtKthUlica.ErrorInfo.ShowErrorMessage = false;
            this.txtKthUlica.Location = new System.Drawing.Point(437, 61);
            this.txtKthUlica.MaxLength = 35;
            this.txtKthUlica.Name = "txtKthUlica";
            this.txtKthUlica.NullText = null;
            this.txtKthUlica.ReadOnly = true;
            this.txtKthUlica.Size = new System.Drawing.Size(482, 20);
            this.txtKthUlica.TabIndex = 32;
            this.txtKthUlica.TabStop = false;
            this.txtKthUlica.Tag = null;
            this.txtKthUlica.Value = "";
            // 
            // txtDataZamow
            // 
            this.txtDataZamow.Location = new System.Drawing.Point(343, 8);
            this.txtDataZamow.Name = "txtDataZamow";
            this.txtDataZamow.ReadOnly = true;
            this.txtDataZamow.Size = new System.Drawing.Size(91, 20);
            this.txtDataZamow.TabIndex = 5;
            this.txtDataZamow.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label1.Location = new System.Drawing.Point(297, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(40, 15);
            this.label1.TabIndex = 4;
            this.label1.Text = "z dnia";
            // 
            // txtIdZamow
            // 
            this.txtIdZamow.Location = new System.Drawing.Point(142, 8);
            this.txtIdZamow.Name = "txtIdZamow";
            this.txtIdZamow.ReadOnly = true;
            this.txtIdZamow.Size = new System.Drawing.Size(145, 20);
            this.txtIdZamow.TabIndex = 3;
            this.txtIdZamow.TabStop = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label2.Location = new System.Drawing.Point(20, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(116, 15);
            this.label2.TabIndex = 1;
            this.label2.Text = "Identyfikator sprawy:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(10, 158);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(45, 13);
            this.label6.TabIndex = 3;
            this.label6.Text = "Notatka";
            // 
            // txtKomentarz
            // 
            this.txtKomentarz.Location = new System.Drawing.Point(68, 158);
            this.txtKomentarz.Multiline = true;
            this.txtKomentarz.Name = "txtKomentarz";
            this.txtKomentarz.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtKomentarz.Size = new System.Drawing.Size(852, 183);
            this.txtKomentarz.TabIndex = 1;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(10, 138);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(37, 13);
            this.label7.TabIndex = 4;
            this.label7.Text = "Temat";
            // 
            // txtTemat
            // 
            this.txtTemat._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtTemat._NazwaPola = "Temat";
            this.txtTemat._PoleWymagane = true;
            this.txtTemat._PowiekszajPierwszaLitere = true;
            this.txtTemat.EditMask = null;
            this.txtTemat.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtTemat.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtTemat.ErrorInfo.ShowErrorMessage = false;
            this.txtTemat.Location = new System.Drawing.Point(68, 131);
            this.txtTemat.Name = "txtTemat";
            this.txtTemat.NullText = null;
            this.txtTemat.Size = new System.Drawing.Size(852, 20);
            this.txtTemat.TabIndex = 0;
            this.txtTemat.Tag = null;
            this.txtTemat.Value = "";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(10, 370);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(26, 13);
            this.label8.TabIndex = 6;
            this.label8.Text = "Pliki";
            // 
            // txtOpis
            // 
            this.txtOpis._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtOpis._NazwaPola = "Temat";
            this.txtOpis._PoleWymagane = true;
            this.txtOpis._PowiekszajPierwszaLitere = true;
            this.txtOpis.EditMask = null;
            this.txtOpis.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtOpis.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtOpis.ErrorInfo.ShowErrorMessage = false;
            this.txtOpis.Location = new System.Drawing.Point(68, 344);
            this.txtOpis.Name = "txtOpis";
            this.txtOpis.NullText = null;
            this.txtOpis.Size = new System.Drawing.Size(852, 20);
            this.txtOpis.TabIndex = 100;
            this.txtOpis.Tag = null;
            this.txtOpis.Value = "";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(10, 347);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(52, 13);
            this.label10.TabIndex = 101;
            this.label10.Text = "Dod. opis";
            // 
            // ds
            // 
            this.ds.DataSetName = "DSCRMZalaczniki";
            this.ds.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // infraForm4Buttons1
            // 
            this.infraForm4Buttons1.BtnDopisz.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.infraForm4Buttons1.BtnDopisz.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.infraForm4Buttons1.BtnDopisz.ImageIndex = 1;
            this.infraForm4Buttons1.BtnDopisz.Location = new System.Drawing.Point(5, 23);
            this.infraForm4Buttons1.BtnDopisz.Margin = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.infraForm4Buttons1.BtnDopisz.Name = "btnDopisz";
            this.infraForm4Buttons1.BtnDopisz.TabIndex = 2;
            this.infraForm4Buttons1.BtnDopisz.Text = "&Dopisz";
            this.infraForm4Buttons1.BtnDopisz.UseVisualStyleBackColor = true;
            // 
            // infraForm4Buttons1.BtnOk
            // 
            this.infraForm4Buttons1.BtnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.infraForm4Buttons1.BtnOk.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.infraForm4Buttons1.BtnOk.ImageIndex = 0;
            this.infraForm4Buttons1.BtnOk.Location = new System.Drawing.Point(1, 6);
            this.infraForm4Buttons1.BtnOk.Margin = new System.Windows.Forms.Padding(0);
            this.infraForm4Buttons1.BtnOk.Name = "btnOk";
            this.infraForm4Buttons1.BtnOk.TabIndex = 1;
            this.infraForm4Buttons1.BtnOk.Text = "&OK";
            this.infraForm4Buttons1.BtnOk.UseVisualStyleBackColor = true;
            this.infraForm4Buttons1.BtnOk.Visible = false;
            this.infraForm4Buttons1.BtnOkVisible = false;
            // 
            // infraForm4Buttons1.BtnUsun
            // 
            this.infraForm4Buttons1.BtnUsun.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.infraForm4Buttons1.BtnUsun.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.infraForm4Buttons1.BtnUsun.ImageIndex = 3;
            this.infraForm4Buttons1.BtnUsun.Location = new System.Drawing.Point(5, 0);
            this.infraForm4Buttons1.BtnUsun.Margin = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.infraForm4Buttons1.BtnUsun.Name = "btnUsun";
            this.infraForm4Buttons1.BtnUsun.TabIndex = 4;
            this.infraForm4Buttons1.BtnUsun.Text = "&Usuń";
            this.infraForm4Buttons1.BtnUsun.UseVisualStyleBackColor = true;
            // 
            // infraForm4Buttons1.BtnZmien
            // 
            this.infraForm4Buttons1.BtnZmien.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.infraForm4Buttons1.BtnZmien.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.infraForm4Buttons1.BtnZmien.ImageIndex = 2;
            this.infraForm4Buttons1.BtnZmien.Location = new System.Drawing.Point(163, 0);
            this.infraForm4Buttons1.BtnZmien.Margin = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.infraForm4Buttons1.BtnZmien.Name = "btnZmien";
            this.infraForm4Buttons1.BtnZmien.TabIndex = 3;
            this.infraForm4Buttons1.BtnZmien.Text = "&Zmień";
            this.infraForm4Buttons1.BtnZmien.UseVisualStyleBackColor = true;
            this.infraForm4Buttons1.BtnZmien.Visible = false;
            this.infraForm4Buttons1.Location = new System.Drawing.Point(828, 370);
            this.infraForm4Buttons1.Margin = new System.Windows.Forms.Padding(0);
            this.infraForm4Buttons1.Name = "infraForm4Buttons1";
            this.infraForm4Buttons1.Size = new System.Drawing.Size(80, 57);
            this.infraForm4Buttons1.TabIndex = 103;
            this.infraForm4Buttons1.DopiszClick += new System.EventHandler(this.infraForm4Buttons1_DopiszClick);
            this.infraForm4Buttons1.UsunClick += new System.EventHandler(this.infraForm4Buttons1_UsunClick);
            // 
            // dgMain
            // 
            this.dgMain.AutoGenerateColumns = true;
            this.dgMain.AutoSearchDelay = 5D;
            this.dgMain.ColumnInfo = resources.GetString("dgMain.ColumnInfo");
            this.dgMain.DataSource = this.bds;
            this.dgMain.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.dgMain.Location = new System.Drawing.Point(68, 370);
            this.dgMain.Name = "dgMain";
            this.dgMain.OriginalFilter = "";
            this.dgMain.Rows.Count = 2;
            this.dgMain.Rows.DefaultSize = 17;
            this.dgMain.Rows.Fixed = 2;
            this.dgMain.Size = new System.Drawing.Size(744, 194);
            this.dgMain.StyleInfo = resources.GetString("dgMain.StyleInfo");
            this.dgMain.TabIndex = 104;
            this.dgMain.DoubleClick += new System.EventHandler(this.dgMain_DoubleClick);
            // 
            // bds
            // 
            this.bds.DataMember = "CRMZalacznikiPliki";
            this.bds.DataSource = this.ds;
            // 
            // btnPokaz
            // 
            this.btnPokaz.Location = new System.Drawing.Point(833, 417);
            this.btnPokaz.Name = "btnPokaz";
            this.btnPokaz.Size = new System.Drawing.Size(75, 23);
            this.btnPokaz.TabIndex = 105;
            this.btnPokaz.Text = "Pokaż";
            this.btnPokaz.UseVisualStyleBackColor = true;
            this.btnPokaz.Click += new System.EventHandler(this.btnPokaz_Click);
            // 
            // FrmZalacznikiDM
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnAnuluj;
            this.ClientSize = new System.Drawing.Size(932, 621);
            this.Controls.Add(this.btnPokaz);
            this.Controls.Add(this.dgMain);
            this.Controls.Add(this.infraForm4Buttons1);
            this.Controls.Add(this.txtOpis);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.txtTemat);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txtKomentarz);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmZalacznikiDM";
            this.Text = "Załącznik do sprawy / zlecenia";
            this.Shown += new System.EventHandler(this.FrmZalacznikiDM_Shown);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtNaKth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtKthAdres)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtKthUlica)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTemat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOpis)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bds)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnAnuluj;
        private System.Windows.Forms.Button btnOk;
        private Infra.Formy.InfraFormExtender ifeExtender;
        private System.Windows.Forms.TextBox txtKthMail;
        private System.Windows.Forms.TextBox txtSyKth;
        private System.Windows.Forms.TextBox txtSySlow;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.TextBox txtDataZlecenia;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtNrZlecenia;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label9;
        private Infra.Formy.InfraTextBox txtNaKth;
        private System.Windows.Forms.Label label5;
        private Infra.Formy.InfraTextBox txtKthAdres;
        private Infra.Formy.InfraTextBox txtKthUlica;
        private System.Windows.Forms.TextBox txtDataZamow;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtIdZamow;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtKomentarz;
        private System.Windows.Forms.Label label7;
        private Infra.Formy.InfraTextBox txtTemat;
        private System.Windows.Forms.Label label8;
	private System.Windows.Forms.OpenFileDialog openFileDialog;
	private Infra.Formy.InfraTextBox txtOpis;
	private System.Windows.Forms.Label label10;
        private DSCRMZalaczniki ds;
        private Infra.Formy.InfraForm4Buttons infraForm4Buttons1;
        private Infra.Formy.InfraFlexGrid dgMain;
        private System.Windows.Forms.BindingSource bds;
	private System.Windows.Forms.Button btnPokaz;
    }
}
