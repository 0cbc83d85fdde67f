namespace Infra.Zentenor
{
    partial class FrmAMSKRSTDM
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAMSKRSTDM));
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnAnuluj = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtNazwa2 = new Infra.Formy.InfraTextBox();
            this.txtNazwa1 = new Infra.Formy.InfraTextBox();
            this.nudKRST = new Infra.Formy.InfraNumericEdit();
            this.label4 = new System.Windows.Forms.Label();
            this.ineRok = new Infra.Formy.InfraNumericEdit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtNazwa2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNazwa1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudKRST)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ineRok)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnAnuluj);
            this.panel1.Controls.Add(this.btnOK);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 109);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(436, 29);
            this.panel1.TabIndex = 4;
            // 
            // btnAnuluj
            // 
            this.btnAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAnuluj.Image = global::Infra.Zentenor.Properties.Resources.button_Anuluj;
            this.btnAnuluj.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAnuluj.Location = new System.Drawing.Point(358, 3);
            this.btnAnuluj.Name = "btnAnuluj";
            this.btnAnuluj.Size = new System.Drawing.Size(75, 23);
            this.btnAnuluj.TabIndex = 1;
            this.btnAnuluj.Text = "&Anuluj";
            this.btnAnuluj.UseVisualStyleBackColor = true;
            this.btnAnuluj.Click += new System.EventHandler(this.btnAnuluj_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Image = global::Infra.Zentenor.Properties.Resources.button_OK1;
            this.btnOK.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnOK.Location = new System.Drawing.Point(277, 3);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "&OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 34);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(36, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "KRŚT";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 60);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(40, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Nazwa";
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
            this.txtNazwa2.Location = new System.Drawing.Point(87, 86);
            this.txtNazwa2.MaxLength = 60;
            this.txtNazwa2.Name = "txtNazwa2";
            this.txtNazwa2.NullText = null;
            this.txtNazwa2.Size = new System.Drawing.Size(329, 20);
            this.txtNazwa2.TabIndex = 3;
            this.txtNazwa2.Tag = null;
            this.txtNazwa2.Value = "";
            // 
            // txtNazwa1
            // 
            this.txtNazwa1._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtNazwa1._NazwaPola = "Nazwa";
            this.txtNazwa1._PoleWymagane = true;
            this.txtNazwa1._PowiekszajPierwszaLitere = true;
            this.txtNazwa1.EditMask = null;
            this.txtNazwa1.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtNazwa1.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtNazwa1.ErrorInfo.ShowErrorMessage = false;
            this.txtNazwa1.Location = new System.Drawing.Point(87, 57);
            this.txtNazwa1.MaxLength = 60;
            this.txtNazwa1.Name = "txtNazwa1";
            this.txtNazwa1.NullText = null;
            this.txtNazwa1.Size = new System.Drawing.Size(329, 20);
            this.txtNazwa1.TabIndex = 2;
            this.txtNazwa1.Tag = null;
            this.txtNazwa1.Value = "";
            // 
            // nudKRST
            // 
            this.nudKRST._CyfrPoPrzecinku = 0;
            this.nudKRST._NazwaPola = "KRŚT";
            this.nudKRST.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage")));
            this.nudKRST.DataType = typeof(int);
            this.nudKRST.Location = new System.Drawing.Point(87, 31);
            this.nudKRST.Name = "nudKRST";
            this.nudKRST.Size = new System.Drawing.Size(200, 20);
            this.nudKRST.TabIndex = 1;
            this.nudKRST.Tag = null;
            this.nudKRST.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.UpDown;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 7);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(27, 13);
            this.label4.TabIndex = 67;
            this.label4.Text = "Rok";
            // 
            // ineRok
            // 
            this.ineRok._CyfrPoPrzecinku = 0;
            this.ineRok._NazwaPola = "Rok";
            this.ineRok.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage1")));
            this.ineRok.DataType = typeof(int);
            this.ineRok.Location = new System.Drawing.Point(87, 4);
            this.ineRok.MaxLength = 4;
            this.ineRok.Name = "ineRok";
            this.ineRok.Size = new System.Drawing.Size(200, 20);
            this.ineRok.TabIndex = 0;
            this.ineRok.Tag = null;
            this.ineRok.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.UpDown;
            // 
            // FrmAMSKRSTDM
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnAnuluj;
            this.ClientSize = new System.Drawing.Size(436, 138);
            this.ControlBox = false;
            this.Controls.Add(this.label4);
            this.Controls.Add(this.ineRok);
            this.Controls.Add(this.txtNazwa2);
            this.Controls.Add(this.txtNazwa1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.nudKRST);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmAMSKRSTDM";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Klasyfikacja Środków Trwałych - ";
            this.Shown += new System.EventHandler(this.FrmAMSKRSTDM_Shown);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtNazwa2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNazwa1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudKRST)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ineRok)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnAnuluj;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Label label1;
        private Infra.Formy.InfraNumericEdit nudKRST;
        private System.Windows.Forms.Label label2;
        private Infra.Formy.InfraTextBox txtNazwa1;
        private Infra.Formy.InfraTextBox txtNazwa2;
        private System.Windows.Forms.Label label4;
        private Infra.Formy.InfraNumericEdit ineRok;
    }
}
