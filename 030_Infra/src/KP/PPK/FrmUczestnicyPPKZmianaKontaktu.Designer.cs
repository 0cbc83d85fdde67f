namespace Infra.KP.PPK
{
    partial class FrmUczestnicyPPKZmianaKontaktu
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmUczestnicyPPKZmianaKontaktu));
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnAnuluj = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.ifeExtender = new Infra.Formy.InfraFormExtender(this.components);
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblTytul2 = new System.Windows.Forms.Label();
            this.lblTytul1 = new System.Windows.Forms.Label();
            this.lblDataZmiany = new System.Windows.Forms.Label();
            this.ideDataZmiany = new Infra.Formy.InfraDateEdit();
            this.txtEMail = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtTelefon = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.grupaLinia4 = new Infra.Formy.GrupaLinia();
            this.lblInformacjeOPrac = new System.Windows.Forms.Label();
            this.cmbZgloszeniePPK = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.grupaLinia5 = new Infra.Formy.GrupaLinia();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ideDataZmiany)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.Control;
            this.panel1.Controls.Add(this.btnAnuluj);
            this.panel1.Controls.Add(this.btnOk);
            this.panel1.Controls.Add(this.ifeExtender);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 311);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(619, 41);
            this.panel1.TabIndex = 30;
            // 
            // btnAnuluj
            // 
            this.btnAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAnuluj.Image = global::Infra.KP.Properties.Resources.button_Anuluj;
            this.btnAnuluj.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAnuluj.Location = new System.Drawing.Point(532, 9);
            this.btnAnuluj.Name = "btnAnuluj";
            this.btnAnuluj.Size = new System.Drawing.Size(75, 23);
            this.btnAnuluj.TabIndex = 1;
            this.btnAnuluj.Text = "&Anuluj";
            this.btnAnuluj.UseVisualStyleBackColor = true;
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Image = global::Infra.KP.Properties.Resources.button_OK;
            this.btnOk.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnOk.Location = new System.Drawing.Point(451, 9);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 0;
            this.btnOk.Text = "&OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // ifeExtender
            // 
            this.ifeExtender.Location = new System.Drawing.Point(12, 14);
            this.ifeExtender.Name = "ifeExtender";
            this.ifeExtender.Size = new System.Drawing.Size(446, 18);
            this.ifeExtender.SupressKeyEvents = false;
            this.ifeExtender.TabIndex = 2;
            this.ifeExtender.TabStop = false;
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.lblTytul2);
            this.panel2.Controls.Add(this.lblTytul1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(619, 50);
            this.panel2.TabIndex = 0;
            // 
            // lblTytul2
            // 
            this.lblTytul2.AutoSize = true;
            this.lblTytul2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblTytul2.Location = new System.Drawing.Point(13, 29);
            this.lblTytul2.Name = "lblTytul2";
            this.lblTytul2.Size = new System.Drawing.Size(44, 16);
            this.lblTytul2.TabIndex = 1;
            this.lblTytul2.Text = "Tytul2";
            // 
            // lblTytul1
            // 
            this.lblTytul1.AutoSize = true;
            this.lblTytul1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblTytul1.Location = new System.Drawing.Point(13, 4);
            this.lblTytul1.Name = "lblTytul1";
            this.lblTytul1.Size = new System.Drawing.Size(44, 16);
            this.lblTytul1.TabIndex = 0;
            this.lblTytul1.Text = "Tytul1";
            // 
            // lblDataZmiany
            // 
            this.lblDataZmiany.AutoSize = true;
            this.lblDataZmiany.Location = new System.Drawing.Point(16, 65);
            this.lblDataZmiany.Name = "lblDataZmiany";
            this.lblDataZmiany.Size = new System.Drawing.Size(68, 13);
            this.lblDataZmiany.TabIndex = 1;
            this.lblDataZmiany.Text = "Data zmiany:";
            // 
            // ideDataZmiany
            // 
            this.ideDataZmiany._NazwaPola = "Data przystąpienia / zmiany";
            this.ideDataZmiany._Wymagane = true;
            this.ideDataZmiany.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage")));
            this.ideDataZmiany.ButtonImages.ModalImage = ((System.Drawing.Image)(resources.GetObject("resource.ModalImage")));
            this.ideDataZmiany.Calendar.UIStrings.Content = new string[] {
        "&Clear:&Wyczyść",
        "&Today:&Dziś"};
            this.ideDataZmiany.EmptyAsNull = true;
            this.ideDataZmiany.FormatType = C1.Win.C1Input.FormatTypeEnum.ShortDate;
            this.ideDataZmiany.Location = new System.Drawing.Point(218, 62);
            this.ideDataZmiany.Name = "ideDataZmiany";
            this.ideDataZmiany.Size = new System.Drawing.Size(146, 20);
            this.ideDataZmiany.TabIndex = 2;
            this.ideDataZmiany.Tag = null;
            this.ideDataZmiany._CustomValidation += new Infra.Formy.ValidateControl(this.ideDataZmiany__CustomValidation);
            this.ideDataZmiany.ValueChanged += new System.EventHandler(this.ideDataZmiany_ValueChanged);
            // 
            // txtEMail
            // 
            this.txtEMail.Location = new System.Drawing.Point(214, 181);
            this.txtEMail.MaxLength = 500;
            this.txtEMail.Name = "txtEMail";
            this.txtEMail.Size = new System.Drawing.Size(372, 20);
            this.txtEMail.TabIndex = 23;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(42, 184);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(38, 13);
            this.label6.TabIndex = 22;
            this.label6.Text = "E-mail:";
            // 
            // txtTelefon
            // 
            this.txtTelefon.Location = new System.Drawing.Point(214, 154);
            this.txtTelefon.MaxLength = 500;
            this.txtTelefon.Name = "txtTelefon";
            this.txtTelefon.Size = new System.Drawing.Size(372, 20);
            this.txtTelefon.TabIndex = 21;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(42, 157);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(46, 13);
            this.label5.TabIndex = 20;
            this.label5.Text = "Telefon:";
            // 
            // grupaLinia4
            // 
            this.grupaLinia4.Location = new System.Drawing.Point(15, 116);
            this.grupaLinia4.Name = "grupaLinia4";
            this.grupaLinia4.Size = new System.Drawing.Size(577, 23);
            this.grupaLinia4.TabIndex = 17;
            this.grupaLinia4.Text = "Dane kontaktowe przekazane do PPK";
            // 
            // lblInformacjeOPrac
            // 
            this.lblInformacjeOPrac.Location = new System.Drawing.Point(385, 62);
            this.lblInformacjeOPrac.Name = "lblInformacjeOPrac";
            this.lblInformacjeOPrac.Size = new System.Drawing.Size(207, 44);
            this.lblInformacjeOPrac.TabIndex = 26;
            this.lblInformacjeOPrac.Text = "Wiek na dzień: 32 lata, staż do PPK: 1 rok";
            // 
            // cmbZgloszeniePPK
            // 
            this.cmbZgloszeniePPK.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbZgloszeniePPK.FormattingEnabled = true;
            this.cmbZgloszeniePPK.Items.AddRange(new object[] {
            "Zgłoś przez plik wczytany w PPK",
            "Informacja już zgłoszona w PPK"});
            this.cmbZgloszeniePPK.Location = new System.Drawing.Point(214, 257);
            this.cmbZgloszeniePPK.Name = "cmbZgloszeniePPK";
            this.cmbZgloszeniePPK.Size = new System.Drawing.Size(372, 21);
            this.cmbZgloszeniePPK.TabIndex = 29;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(42, 260);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(145, 13);
            this.label7.TabIndex = 28;
            this.label7.Text = "Zgłoszenie informacji w PPK:";
            // 
            // grupaLinia5
            // 
            this.grupaLinia5.Location = new System.Drawing.Point(15, 228);
            this.grupaLinia5.Name = "grupaLinia5";
            this.grupaLinia5.Size = new System.Drawing.Size(577, 23);
            this.grupaLinia5.TabIndex = 27;
            this.grupaLinia5.Text = "Zgłoszenie informacji do PPK";
            // 
            // FrmUczestnicyPPKZmianaKontaktu
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnAnuluj;
            this.ClientSize = new System.Drawing.Size(619, 352);
            this.Controls.Add(this.cmbZgloszeniePPK);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.grupaLinia5);
            this.Controls.Add(this.lblInformacjeOPrac);
            this.Controls.Add(this.grupaLinia4);
            this.Controls.Add(this.txtEMail);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txtTelefon);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.ideDataZmiany);
            this.Controls.Add(this.lblDataZmiany);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmUczestnicyPPKZmianaKontaktu";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Dane kontatowe w PPK";
            this.Load += new System.EventHandler(this.FrmUczesnicyPPKRejestracja_Load);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ideDataZmiany)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private Formy.InfraFormExtender ifeExtender;
        private System.Windows.Forms.Button btnAnuluj;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lblTytul2;
        private System.Windows.Forms.Label lblTytul1;
        private System.Windows.Forms.Label lblDataZmiany;
        private Formy.InfraDateEdit ideDataZmiany;
        private System.Windows.Forms.TextBox txtEMail;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtTelefon;
        private System.Windows.Forms.Label label5;
        private Formy.GrupaLinia grupaLinia4;
        private System.Windows.Forms.Label lblInformacjeOPrac;
        private System.Windows.Forms.ComboBox cmbZgloszeniePPK;
        private System.Windows.Forms.Label label7;
        private Formy.GrupaLinia grupaLinia5;
    }
}
