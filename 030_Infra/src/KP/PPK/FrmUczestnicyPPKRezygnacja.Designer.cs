namespace Infra.KP.PPK
{
    partial class FrmUczestnicyPPKRezygnacja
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmUczestnicyPPKRezygnacja));
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnAnuluj = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.ifeExtender = new Infra.Formy.InfraFormExtender(this.components);
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblTytul2 = new System.Windows.Forms.Label();
            this.lblTytul1 = new System.Windows.Forms.Label();
            this.lblDataZmiany = new System.Windows.Forms.Label();
            this.ideDataZmiany = new Infra.Formy.InfraDateEdit();
            this.label1 = new System.Windows.Forms.Label();
            this.ideDataWznowienia = new Infra.Formy.InfraDateEdit();
            this.lblInformacjeOPrac = new System.Windows.Forms.Label();
            this.cmbZgloszeniePPK = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.grupaLinia5 = new Infra.Formy.GrupaLinia();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ideDataZmiany)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ideDataWznowienia)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.Control;
            this.panel1.Controls.Add(this.btnAnuluj);
            this.panel1.Controls.Add(this.btnOk);
            this.panel1.Controls.Add(this.ifeExtender);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 219);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(625, 41);
            this.panel1.TabIndex = 9;
            // 
            // btnAnuluj
            // 
            this.btnAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAnuluj.Image = global::Infra.KP.Properties.Resources.button_Anuluj;
            this.btnAnuluj.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAnuluj.Location = new System.Drawing.Point(538, 9);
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
            this.btnOk.Location = new System.Drawing.Point(457, 9);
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
            this.panel2.Size = new System.Drawing.Size(625, 50);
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
            this.lblDataZmiany.Size = new System.Drawing.Size(83, 13);
            this.lblDataZmiany.TabIndex = 1;
            this.lblDataZmiany.Text = "Data rezygnacji:";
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
            this.ideDataZmiany.FormatType = (C1.Win.C1Input.FormatTypeEnum)18;
            this.ideDataZmiany.Location = new System.Drawing.Point(218, 62);
            this.ideDataZmiany.Name = "ideDataZmiany";
            this.ideDataZmiany.Size = new System.Drawing.Size(146, 20);
            this.ideDataZmiany.TabIndex = 2;
            this.ideDataZmiany.Tag = null;
            this.ideDataZmiany._CustomValidation += new Infra.Formy.ValidateControl(this.ideDataZmiany__CustomValidation);
            this.ideDataZmiany.ValueChanged += new System.EventHandler(this.ideDataZmiany_ValueChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 92);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(91, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "Data wznowienia:";
            // 
            // ideDataWznowienia
            // 
            this.ideDataWznowienia._NazwaPola = "Data wznowienia";
            this.ideDataWznowienia._Wymagane = true;
            this.ideDataWznowienia.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage1")));
            this.ideDataWznowienia.ButtonImages.ModalImage = ((System.Drawing.Image)(resources.GetObject("resource.ModalImage1")));
            this.ideDataWznowienia.Calendar.UIStrings.Content = new string[] {
        "&Clear:&Wyczyść",
        "&Today:&Dziś"};
            this.ideDataWznowienia.EmptyAsNull = true;
            this.ideDataWznowienia.FormatType = (C1.Win.C1Input.FormatTypeEnum)18;
            this.ideDataWznowienia.Location = new System.Drawing.Point(218, 89);
            this.ideDataWznowienia.Name = "ideDataWznowienia";
            this.ideDataWznowienia.Size = new System.Drawing.Size(146, 20);
            this.ideDataWznowienia.TabIndex = 5;
            this.ideDataWznowienia.Tag = null;
            this.ideDataWznowienia._CustomValidation += new Infra.Formy.ValidateControl(this.ideDataWznowienia__CustomValidation);
            // 
            // lblInformacjeOPrac
            // 
            this.lblInformacjeOPrac.Location = new System.Drawing.Point(391, 65);
            this.lblInformacjeOPrac.Name = "lblInformacjeOPrac";
            this.lblInformacjeOPrac.Size = new System.Drawing.Size(207, 44);
            this.lblInformacjeOPrac.TabIndex = 3;
            this.lblInformacjeOPrac.Text = "Wiek na dzień: 32 lata, staż do PPK: 1 rok";
            // 
            // cmbZgloszeniePPK
            // 
            this.cmbZgloszeniePPK.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbZgloszeniePPK.FormattingEnabled = true;
            this.cmbZgloszeniePPK.Items.AddRange(new object[] {
            "Zgłoś przez plik wczytany w PPK",
            "Informacja już zgłoszona w PPK"});
            this.cmbZgloszeniePPK.Location = new System.Drawing.Point(216, 162);
            this.cmbZgloszeniePPK.Name = "cmbZgloszeniePPK";
            this.cmbZgloszeniePPK.Size = new System.Drawing.Size(372, 21);
            this.cmbZgloszeniePPK.TabIndex = 8;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(44, 165);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(145, 13);
            this.label7.TabIndex = 7;
            this.label7.Text = "Zgłoszenie informacji w PPK:";
            // 
            // grupaLinia5
            // 
            this.grupaLinia5.Location = new System.Drawing.Point(17, 133);
            this.grupaLinia5.Name = "grupaLinia5";
            this.grupaLinia5.Size = new System.Drawing.Size(577, 23);
            this.grupaLinia5.TabIndex = 6;
            this.grupaLinia5.Text = "Zgłoszenie informacji do PPK";
            // 
            // FrmUczestnicyPPKRezygnacja
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnAnuluj;
            this.ClientSize = new System.Drawing.Size(625, 260);
            this.Controls.Add(this.cmbZgloszeniePPK);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.grupaLinia5);
            this.Controls.Add(this.lblInformacjeOPrac);
            this.Controls.Add(this.ideDataWznowienia);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.ideDataZmiany);
            this.Controls.Add(this.lblDataZmiany);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmUczestnicyPPKRezygnacja";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Dane kontatowe w PPK";
            this.Load += new System.EventHandler(this.FrmUczesnicyPPKRejestracja_Load);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ideDataZmiany)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ideDataWznowienia)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Panel panel1;
        private Infra.Formy.InfraFormExtender ifeExtender;
        private System.Windows.Forms.Button btnAnuluj;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lblTytul2;
        private System.Windows.Forms.Label lblTytul1;
        private System.Windows.Forms.Label lblDataZmiany;
        private Infra.Formy.InfraDateEdit ideDataZmiany;
        private System.Windows.Forms.Label label1;
        private Infra.Formy.InfraDateEdit ideDataWznowienia;
        private System.Windows.Forms.Label lblInformacjeOPrac;
        private System.Windows.Forms.ComboBox cmbZgloszeniePPK;
        private System.Windows.Forms.Label label7;
        private Infra.Formy.GrupaLinia grupaLinia5;
    }
}
