namespace Infra.GarmeTor.XKP.XKOPEWOS
{
    partial class KPEWOS_N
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
            this.components = new System.ComponentModel.Container();
            this.buttonAnuluj = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.peselNumbers = new Infra.Formy.NumbersTextBox();
            this.lblPesel = new System.Windows.Forms.Label();
            this.linkOgraniczenia = new System.Windows.Forms.LinkLabel();
            this.nazwaskroconaTextBox = new Infra.Formy.NazwaTextBox();
            this.labelNazwaSkrocona = new System.Windows.Forms.Label();
            this.imie2TextBox = new Infra.Formy.NazwaTextBox();
            this.imie1TextBox = new Infra.Formy.NazwaTextBox();
            this.nazwiskoTextBox = new Infra.Formy.NazwaTextBox();
            this.nrewidNumeric = new C1.Win.C1Input.C1NumericEdit();
            this.labelNrEwid = new System.Windows.Forms.Label();
            this.labelImie2 = new System.Windows.Forms.Label();
            this.labelImie1 = new System.Windows.Forms.Label();
            this.labelNazwisko = new System.Windows.Forms.Label();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.infraFormExtender1 = new Infra.Formy.InfraFormExtender(this.components);
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nrewidNumeric)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonAnuluj
            // 
            this.buttonAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonAnuluj.Image = Infra.KP.Properties.Resources.button_Anuluj;
            this.buttonAnuluj.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonAnuluj.Location = new System.Drawing.Point(468, 219);
            this.buttonAnuluj.Name = "buttonAnuluj";
            this.buttonAnuluj.Size = new System.Drawing.Size(75, 23);
            this.buttonAnuluj.TabIndex = 2;
            this.buttonAnuluj.Text = "&Anuluj";
            this.buttonAnuluj.UseVisualStyleBackColor = true;
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOK.Image = Infra.KP.Properties.Resources.button_OK;
            this.buttonOK.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonOK.Location = new System.Drawing.Point(376, 219);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 1;
            this.buttonOK.Text = "&OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.peselNumbers);
            this.groupBox1.Controls.Add(this.lblPesel);
            this.groupBox1.Controls.Add(this.linkOgraniczenia);
            this.groupBox1.Controls.Add(this.nazwaskroconaTextBox);
            this.groupBox1.Controls.Add(this.labelNazwaSkrocona);
            this.groupBox1.Controls.Add(this.imie2TextBox);
            this.groupBox1.Controls.Add(this.imie1TextBox);
            this.groupBox1.Controls.Add(this.nazwiskoTextBox);
            this.groupBox1.Controls.Add(this.nrewidNumeric);
            this.groupBox1.Controls.Add(this.labelNrEwid);
            this.groupBox1.Controls.Add(this.labelImie2);
            this.groupBox1.Controls.Add(this.labelImie1);
            this.groupBox1.Controls.Add(this.labelNazwisko);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(531, 196);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Początkowe dane oraz nowy numer ewidencyjny w kartotece danych osobowych";
            // 
            // peselNumbers
            // 
            this.peselNumbers._NazwaPola = "PESEL";
            this.peselNumbers.FieldReference = "";
            this.peselNumbers.Location = new System.Drawing.Point(155, 19);
            this.peselNumbers.MaxLength = 11;
            this.peselNumbers.Name = "peselNumbers";
            this.peselNumbers.Size = new System.Drawing.Size(103, 20);
            this.peselNumbers.TabIndex = 1;
            this.peselNumbers._CustomValidation += new Infra.Formy.ValidateControl(this.peselNumbers__CustomValidation);
            // 
            // lblPesel
            // 
            this.lblPesel.AutoSize = true;
            this.lblPesel.Location = new System.Drawing.Point(29, 22);
            this.lblPesel.Name = "lblPesel";
            this.lblPesel.Size = new System.Drawing.Size(44, 13);
            this.lblPesel.TabIndex = 0;
            this.lblPesel.Text = "PESEL:";
            // 
            // linkOgraniczenia
            // 
            this.linkOgraniczenia.AutoSize = true;
            this.linkOgraniczenia.Location = new System.Drawing.Point(268, 148);
            this.linkOgraniczenia.Name = "linkOgraniczenia";
            this.linkOgraniczenia.Size = new System.Drawing.Size(226, 13);
            this.linkOgraniczenia.TabIndex = 12;
            this.linkOgraniczenia.TabStop = true;
            this.linkOgraniczenia.Text = "ograniczenie zakresu numerów ewidencyjnych";
            this.linkOgraniczenia.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkOgraniczenia_LinkClicked);
            // 
            // nazwaskroconaTextBox
            // 
            this.nazwaskroconaTextBox.Location = new System.Drawing.Point(155, 118);
            this.nazwaskroconaTextBox.MaxLength = 35;
            this.nazwaskroconaTextBox.Name = "nazwaskroconaTextBox";
            this.nazwaskroconaTextBox.ReadOnly = true;
            this.nazwaskroconaTextBox.Size = new System.Drawing.Size(346, 20);
            this.nazwaskroconaTextBox.TabIndex = 9;
            this.nazwaskroconaTextBox.TabStop = false;
            // 
            // labelNazwaSkrocona
            // 
            this.labelNazwaSkrocona.AutoSize = true;
            this.labelNazwaSkrocona.Location = new System.Drawing.Point(29, 122);
            this.labelNazwaSkrocona.Name = "labelNazwaSkrocona";
            this.labelNazwaSkrocona.Size = new System.Drawing.Size(87, 13);
            this.labelNazwaSkrocona.TabIndex = 8;
            this.labelNazwaSkrocona.Text = "Nazwa skrócona";
            // 
            // imie2TextBox
            // 
            this.imie2TextBox.Location = new System.Drawing.Point(155, 95);
            this.imie2TextBox.MaxLength = 15;
            this.imie2TextBox.Name = "imie2TextBox";
            this.imie2TextBox.Size = new System.Drawing.Size(346, 20);
            this.imie2TextBox.TabIndex = 7;
            // 
            // imie1TextBox
            // 
            this.imie1TextBox.Location = new System.Drawing.Point(155, 70);
            this.imie1TextBox.MaxLength = 15;
            this.imie1TextBox.Name = "imie1TextBox";
            this.imie1TextBox.Size = new System.Drawing.Size(346, 20);
            this.imie1TextBox.TabIndex = 5;
            // 
            // nazwiskoTextBox
            // 
            this.nazwiskoTextBox.Location = new System.Drawing.Point(155, 45);
            this.nazwiskoTextBox.MaxLength = 50;
            this.nazwiskoTextBox.Name = "nazwiskoTextBox";
            this.nazwiskoTextBox.Size = new System.Drawing.Size(346, 20);
            this.nazwiskoTextBox.TabIndex = 3;
            // 
            // nrewidNumeric
            // 
            this.nrewidNumeric.DataType = typeof(int);
            this.nrewidNumeric.FormatType = C1.Win.C1Input.FormatTypeEnum.Integer;
            this.nrewidNumeric.Location = new System.Drawing.Point(155, 144);
            this.nrewidNumeric.MaxLength = 10;
            this.nrewidNumeric.Name = "nrewidNumeric";
            this.nrewidNumeric.Size = new System.Drawing.Size(103, 20);
            this.nrewidNumeric.TabIndex = 11;
            this.nrewidNumeric.Tag = null;
            this.nrewidNumeric.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nrewidNumeric.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            this.nrewidNumeric.Validating += new System.ComponentModel.CancelEventHandler(this.c1numericNrEwid_Validating);
            // 
            // labelNrEwid
            // 
            this.labelNrEwid.AutoSize = true;
            this.labelNrEwid.Location = new System.Drawing.Point(29, 148);
            this.labelNrEwid.Name = "labelNrEwid";
            this.labelNrEwid.Size = new System.Drawing.Size(99, 13);
            this.labelNrEwid.TabIndex = 10;
            this.labelNrEwid.Text = "Numer ewidencyjny";
            // 
            // labelImie2
            // 
            this.labelImie2.AutoSize = true;
            this.labelImie2.Location = new System.Drawing.Point(29, 99);
            this.labelImie2.Name = "labelImie2";
            this.labelImie2.Size = new System.Drawing.Size(59, 13);
            this.labelImie2.TabIndex = 6;
            this.labelImie2.Text = "Drugie imię";
            // 
            // labelImie1
            // 
            this.labelImie1.AutoSize = true;
            this.labelImie1.Location = new System.Drawing.Point(29, 74);
            this.labelImie1.Name = "labelImie1";
            this.labelImie1.Size = new System.Drawing.Size(70, 13);
            this.labelImie1.TabIndex = 4;
            this.labelImie1.Text = "Pierwsze imię";
            // 
            // labelNazwisko
            // 
            this.labelNazwisko.AutoSize = true;
            this.labelNazwisko.Location = new System.Drawing.Point(29, 49);
            this.labelNazwisko.Name = "labelNazwisko";
            this.labelNazwisko.Size = new System.Drawing.Size(53, 13);
            this.labelNazwisko.TabIndex = 2;
            this.labelNazwisko.Text = "Nazwisko";
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // infraFormExtender1
            // 
            this.infraFormExtender1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.infraFormExtender1.Location = new System.Drawing.Point(5, 226);
            this.infraFormExtender1.Name = "infraFormExtender1";
            this.infraFormExtender1.Size = new System.Drawing.Size(446, 16);
            this.infraFormExtender1.SupressKeyEvents = false;
            this.infraFormExtender1.TabIndex = 3;
            this.infraFormExtender1.TabStop = false;
            // 
            // KPEWOS_N
            // 
            this.CancelButton = this.buttonAnuluj;
            this.ClientSize = new System.Drawing.Size(555, 260);
            this.ControlBox = false;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.buttonAnuluj);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.infraFormExtender1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "KPEWOS_N";
            this.ShowInTaskbar = false;
            this.Text = "XKOPEWOS_N";
            this.Load += new System.EventHandler(this.KPEWOS_N_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nrewidNumeric)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button buttonAnuluj;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label labelNrEwid;
        private System.Windows.Forms.Label labelImie2;
        private System.Windows.Forms.Label labelImie1;
        private System.Windows.Forms.Label labelNazwisko;
        private C1.Win.C1Input.C1NumericEdit nrewidNumeric;
        private System.Windows.Forms.ErrorProvider errorProvider;
        private Infra.Formy.NazwaTextBox nazwiskoTextBox;
        private Infra.Formy.NazwaTextBox imie2TextBox;
        private Infra.Formy.NazwaTextBox imie1TextBox;
        private Infra.Formy.InfraFormExtender infraFormExtender1;
        private Infra.Formy.NazwaTextBox nazwaskroconaTextBox;
        private System.Windows.Forms.Label labelNazwaSkrocona;
        private System.Windows.Forms.LinkLabel linkOgraniczenia;
        private System.Windows.Forms.Label lblPesel;
        private Infra.Formy.NumbersTextBox peselNumbers;
    }
}
