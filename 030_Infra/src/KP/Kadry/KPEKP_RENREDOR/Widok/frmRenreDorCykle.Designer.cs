namespace Infra.KP.Kadry.KPEKP_RENREDOR.Widok
{
    partial class FrmRenreDorCykle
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmRenreDorCykle));
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtWymiarGodzin = new Infra.Formy.WymiarGodzinTextBox();
            this.txtKolejnoscZmian = new Infra.Formy.InfraTextBox();
            this.txtUkladDni = new Infra.Formy.InfraTextBox();
            this.ideDataZak = new Infra.Formy.InfraDateEdit();
            this.ideDataRozp = new Infra.Formy.InfraDateEdit();
            this.lblWymiarGodzin = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnAnuluj = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtKolejnoscZmian)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUkladDni)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ideDataZak)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ideDataRozp)).BeginInit();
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
            this.panel1.Size = new System.Drawing.Size(513, 198);
            this.panel1.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtWymiarGodzin);
            this.groupBox1.Controls.Add(this.txtKolejnoscZmian);
            this.groupBox1.Controls.Add(this.txtUkladDni);
            this.groupBox1.Controls.Add(this.ideDataZak);
            this.groupBox1.Controls.Add(this.ideDataRozp);
            this.groupBox1.Controls.Add(this.lblWymiarGodzin);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(8, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(497, 182);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Dane cyklu";
            // 
            // txtWymiarGodzin
            // 
            this.txtWymiarGodzin._DopuszczajWartoscZero = false;
            this.txtWymiarGodzin._NazwaPola = "Wymiar godzin w dniu roboczym";
            this.txtWymiarGodzin._PrzyciskWyczyscWidoczny = false;
            this.txtWymiarGodzin.Location = new System.Drawing.Point(266, 138);
            this.txtWymiarGodzin.Name = "txtWymiarGodzin";
            this.txtWymiarGodzin.Size = new System.Drawing.Size(200, 20);
            this.txtWymiarGodzin.TabIndex = 9;
            this.txtWymiarGodzin.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // txtKolejnoscZmian
            // 
            this.txtKolejnoscZmian._AktualizujWartosc = false;
            this.txtKolejnoscZmian._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtKolejnoscZmian._NazwaPola = "Kolejność zmian w kolejnych cyklach";
            this.txtKolejnoscZmian._PoleWymagane = true;
            this.txtKolejnoscZmian._PowiekszajPierwszaLitere = false;
            this.txtKolejnoscZmian.EditMask = "9\\,9\\,9";
            this.txtKolejnoscZmian.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtKolejnoscZmian.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtKolejnoscZmian.ErrorInfo.ShowErrorMessage = false;
            this.txtKolejnoscZmian.Location = new System.Drawing.Point(266, 107);
            this.txtKolejnoscZmian.MaskInfo.ShowLiterals = C1.Win.C1Input.ShowLiteralsEnum.Always;
            this.txtKolejnoscZmian.Name = "txtKolejnoscZmian";
            this.txtKolejnoscZmian.NullText = "1,1,1";
            this.txtKolejnoscZmian.Size = new System.Drawing.Size(200, 20);
            this.txtKolejnoscZmian.TabIndex = 8;
            this.txtKolejnoscZmian.Tag = null;
            this.txtKolejnoscZmian.TextDetached = false;
            this.txtKolejnoscZmian.Value = "1,1,1";
            this.txtKolejnoscZmian._CustomValidation += new Infra.Formy.ValidateControl(this.txtKolejnoscZmian__CustomValidation);
            // 
            // txtUkladDni
            // 
            this.txtUkladDni._AktualizujWartosc = false;
            this.txtUkladDni._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtUkladDni._NazwaPola = "Układ dni w cyku";
            this.txtUkladDni._PoleWymagane = true;
            this.txtUkladDni._PowiekszajPierwszaLitere = false;
            this.txtUkladDni.DisplayFormat.FormatType = ((C1.Win.C1Input.FormatTypeEnum)(1));
            this.txtUkladDni.DisplayFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(220));
            this.txtUkladDni.EditMask = "99\\/99";
            this.txtUkladDni.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtUkladDni.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtUkladDni.ErrorInfo.ShowErrorMessage = false;
            this.txtUkladDni.Location = new System.Drawing.Point(266, 78);
            this.txtUkladDni.Name = "txtUkladDni";
            this.txtUkladDni.NullText = "/";
            this.txtUkladDni.Size = new System.Drawing.Size(200, 20);
            this.txtUkladDni.TabIndex = 7;
            this.txtUkladDni.Tag = null;
            this.txtUkladDni.TextDetached = false;
            this.txtUkladDni.Value = "/";
            this.txtUkladDni._CustomValidation += new Infra.Formy.ValidateControl(this.txtUkladDni__CustomValidation);
            this.txtUkladDni.Formatting += new C1.Win.C1Input.FormatEventHandler(this.txtUkladDni_Formatting);
            // 
            // ideDataZak
            // 
            this.ideDataZak._NazwaPola = "Data zakończenia ostatniego cyklu";
            this.ideDataZak._Wymagane = true;
            // 
            // 
            // 
            this.ideDataZak.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage")));
            this.ideDataZak.ButtonImages.ModalImage = ((System.Drawing.Image)(resources.GetObject("resource.ModalImage")));
            this.ideDataZak.Calendar.UIStrings.Content = new string[] {
        "&Clear:&Wyczyść",
        "&Today:&Dziś"};
            this.ideDataZak.EmptyAsNull = true;
            this.ideDataZak.FormatType = ((C1.Win.C1Input.FormatTypeEnum)(18));
            this.ideDataZak.Location = new System.Drawing.Point(266, 49);
            this.ideDataZak.Name = "ideDataZak";
            this.ideDataZak.Size = new System.Drawing.Size(200, 20);
            this.ideDataZak.TabIndex = 6;
            this.ideDataZak.Tag = null;
            this.ideDataZak._CustomValidation += new Infra.Formy.ValidateControl(this.ideDataZak__CustomValidation);
            // 
            // ideDataRozp
            // 
            this.ideDataRozp._NazwaPola = "Data rozpoczęcia pierwszego cyklu";
            this.ideDataRozp._Wymagane = true;
            // 
            // 
            // 
            this.ideDataRozp.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage1")));
            this.ideDataRozp.ButtonImages.ModalImage = ((System.Drawing.Image)(resources.GetObject("resource.ModalImage1")));
            this.ideDataRozp.Calendar.UIStrings.Content = new string[] {
        "&Clear:&Wyczyść",
        "&Today:&Dziś"};
            this.ideDataRozp.EmptyAsNull = true;
            this.ideDataRozp.FormatType = ((C1.Win.C1Input.FormatTypeEnum)(18));
            this.ideDataRozp.Location = new System.Drawing.Point(266, 22);
            this.ideDataRozp.Name = "ideDataRozp";
            this.ideDataRozp.Size = new System.Drawing.Size(200, 20);
            this.ideDataRozp.TabIndex = 5;
            this.ideDataRozp.Tag = null;
            // 
            // lblWymiarGodzin
            // 
            this.lblWymiarGodzin.AutoSize = true;
            this.lblWymiarGodzin.Location = new System.Drawing.Point(19, 141);
            this.lblWymiarGodzin.Name = "lblWymiarGodzin";
            this.lblWymiarGodzin.Size = new System.Drawing.Size(223, 13);
            this.lblWymiarGodzin.TabIndex = 4;
            this.lblWymiarGodzin.Text = "Wymiar godzin w dniu roboczym (godz{0}min):";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(19, 110);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(185, 13);
            this.label4.TabIndex = 3;
            this.label4.Text = "Kolejność zmian w kolejnych cyklach:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(19, 81);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(214, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "Układ dni w cyku (dni robocze / dni wolne):";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(19, 52);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(176, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Data zakończenia ostatniego cyklu:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(19, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(177, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Data rozpoczęcia pierwszego cyklu:";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnAnuluj);
            this.panel2.Controls.Add(this.btnOk);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 198);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(513, 36);
            this.panel2.TabIndex = 1;
            // 
            // btnAnuluj
            // 
            this.btnAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAnuluj.Image = global::Infra.KP.Properties.Resources.button_Anuluj;
            this.btnAnuluj.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAnuluj.Location = new System.Drawing.Point(426, 6);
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
            this.btnOk.Location = new System.Drawing.Point(345, 6);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 0;
            this.btnOk.Text = "&OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // FrmRenreDorCykle
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnAnuluj;
            this.ClientSize = new System.Drawing.Size(513, 234);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "FrmRenreDorCykle";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Cykle w harmonogramie";
            this.Load += new System.EventHandler(this.FrmRenreDorCykle_Load);
            this.panel1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtKolejnoscZmian)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUkladDni)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ideDataZak)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ideDataRozp)).EndInit();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btnAnuluj;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lblWymiarGodzin;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private Infra.Formy.InfraTextBox txtKolejnoscZmian;
        private Infra.Formy.InfraTextBox txtUkladDni;
        private Formy.InfraDateEdit ideDataZak;
        private Formy.InfraDateEdit ideDataRozp;
        private Formy.WymiarGodzinTextBox txtWymiarGodzin;
    }
}
