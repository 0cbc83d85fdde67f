namespace Infra.Mandaty
{
    partial class FrmWplatyOldDM
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmWplatyDM));
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnAnuluj = new System.Windows.Forms.Button();
            this.infraFormExtender1 = new Infra.Formy.InfraFormExtender(this.components);
            this.nudKwota = new Infra.Formy.InfraNumericEdit();
            this.label7 = new System.Windows.Forms.Label();
            this.dtpDataWplaty = new Infra.Formy.InfraDateEdit();
            this.label4 = new System.Windows.Forms.Label();
            this.nudOplata = new Infra.Formy.InfraNumericEdit();
            this.label1 = new System.Windows.Forms.Label();
            this.nudProwizja = new Infra.Formy.InfraNumericEdit();
            this.label2 = new System.Windows.Forms.Label();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudKwota)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpDataWplaty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudOplata)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudProwizja)).BeginInit();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnOK);
            this.panel2.Controls.Add(this.btnAnuluj);
            this.panel2.Controls.Add(this.infraFormExtender1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 158);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(399, 34);
            this.panel2.TabIndex = 6;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Image = global::Infra.Mandaty.Properties.Resources.button_OK;
            this.btnOK.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnOK.Location = new System.Drawing.Point(238, 6);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "&OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnAnuluj
            // 
            this.btnAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAnuluj.Image = global::Infra.Mandaty.Properties.Resources.button_Anuluj;
            this.btnAnuluj.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAnuluj.Location = new System.Drawing.Point(319, 6);
            this.btnAnuluj.Name = "btnAnuluj";
            this.btnAnuluj.Size = new System.Drawing.Size(75, 23);
            this.btnAnuluj.TabIndex = 2;
            this.btnAnuluj.Text = "&Anuluj";
            this.btnAnuluj.UseVisualStyleBackColor = true;
            this.btnAnuluj.Click += new System.EventHandler(this.btnAnuluj_Click);
            // 
            // infraFormExtender1
            // 
            this.infraFormExtender1.Location = new System.Drawing.Point(3, 13);
            this.infraFormExtender1.Name = "infraFormExtender1";
            this.infraFormExtender1.Size = new System.Drawing.Size(446, 16);
            this.infraFormExtender1.SupressKeyEvents = false;
            this.infraFormExtender1.TabIndex = 0;
            this.infraFormExtender1.TabStop = false;
            // 
            // nudKwota
            // 
            this.nudKwota._NazwaPola = "Kwota";
            this.nudKwota.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.nudKwota.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage")));
            this.nudKwota.Location = new System.Drawing.Point(123, 50);
            this.nudKwota.Name = "nudKwota";
            this.nudKwota.Size = new System.Drawing.Size(256, 20);
            this.nudKwota.TabIndex = 3;
            this.nudKwota.Tag = null;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(1, 53);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(37, 13);
            this.label7.TabIndex = 2;
            this.label7.Text = "Kwota";
            // 
            // dtpDataWplaty
            // 
            this.dtpDataWplaty._NazwaPola = "Data wpłaty";
            this.dtpDataWplaty._Wymagane = true;
            this.dtpDataWplaty.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dtpDataWplaty.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage1")));
            this.dtpDataWplaty.ButtonImages.ModalImage = ((System.Drawing.Image)(resources.GetObject("resource.ModalImage")));
            this.dtpDataWplaty.Calendar.UIStrings.Content = new string[] {
        "&Clear:&Wyczyść",
        "&Today:&Dziś"};
            this.dtpDataWplaty.EmptyAsNull = true;
            this.dtpDataWplaty.FormatType = C1.Win.C1Input.FormatTypeEnum.ShortDate;
            this.dtpDataWplaty.Location = new System.Drawing.Point(123, 9);
            this.dtpDataWplaty.Name = "dtpDataWplaty";
            this.dtpDataWplaty.Size = new System.Drawing.Size(256, 20);
            this.dtpDataWplaty.TabIndex = 1;
            this.dtpDataWplaty.Tag = null;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(1, 12);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 13);
            this.label4.TabIndex = 0;
            this.label4.Text = "Data wpłaty";
            // 
            // nudOplata
            // 
            this.nudOplata._NazwaPola = "Opłata komornicza";
            this.nudOplata._Wymagane = false;
            this.nudOplata.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.nudOplata.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage2")));
            this.nudOplata.Location = new System.Drawing.Point(123, 91);
            this.nudOplata.Name = "nudOplata";
            this.nudOplata.Size = new System.Drawing.Size(256, 20);
            this.nudOplata.TabIndex = 5;
            this.nudOplata.Tag = null;
            this.nudOplata.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(1, 94);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(97, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "Opłata komornicza";
            // 
            // nudProwizja
            // 
            this.nudProwizja._NazwaPola = "Opłata komornicza";
            this.nudProwizja._Wymagane = false;
            this.nudProwizja.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.nudProwizja.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage3")));
            this.nudProwizja.Location = new System.Drawing.Point(123, 129);
            this.nudProwizja.Name = "nudProwizja";
            this.nudProwizja.Size = new System.Drawing.Size(256, 20);
            this.nudProwizja.TabIndex = 8;
            this.nudProwizja.Tag = null;
            this.nudProwizja.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(1, 132);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(93, 13);
            this.label2.TabIndex = 7;
            this.label2.Text = "Prowizja bankowa";
            // 
            // FrmWplatyOldDM
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(399, 192);
            this.ControlBox = false;
            this.Controls.Add(this.nudProwizja);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.nudOplata);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.nudKwota);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.dtpDataWplaty);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.panel2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmWplatyDM";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Wpłata - ";
            this.Load += new System.EventHandler(this.FrmMDTDaneDodatkoweDM_Load);
            this.Shown += new System.EventHandler(this.FrmMDTDaneDodatkoweDM_Shown);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nudKwota)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpDataWplaty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudOplata)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudProwizja)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnAnuluj;
        private Infra.Formy.InfraFormExtender infraFormExtender1;
        private Infra.Formy.InfraNumericEdit nudKwota;
        private System.Windows.Forms.Label label7;
        private Infra.Formy.InfraDateEdit dtpDataWplaty;
        private System.Windows.Forms.Label label4;
        private Infra.Formy.InfraNumericEdit nudOplata;
        private System.Windows.Forms.Label label1;
        private Infra.Formy.InfraNumericEdit nudProwizja;
        private System.Windows.Forms.Label label2;
    }
}
