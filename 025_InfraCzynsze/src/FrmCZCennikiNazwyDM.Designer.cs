namespace Infra.Czynsze
{
    partial class FrmCZCennikiNazwyDM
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCZCennikiNazwyDM));
            this.infraFormExtender1 = new Infra.Formy.InfraFormExtender(this.components);
            this.btnAnuluj = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnOK = new System.Windows.Forms.Button();
            this.txtNazwa = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.tbxNrCennika = new Infra.Formy.InfraNumericEdit();
            this.label3 = new System.Windows.Forms.Label();
            this.rbtOdNetto = new System.Windows.Forms.RadioButton();
            this.rbtOdBrutto = new System.Windows.Forms.RadioButton();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbxNrCennika)).BeginInit();
            this.SuspendLayout();
            // 
            // infraFormExtender1
            // 
            this.infraFormExtender1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.infraFormExtender1.Location = new System.Drawing.Point(3, 15);
            this.infraFormExtender1.Name = "infraFormExtender1";
            this.infraFormExtender1.Size = new System.Drawing.Size(446, 16);
            this.infraFormExtender1.SupressKeyEvents = false;
            this.infraFormExtender1.TabIndex = 2;
            this.infraFormExtender1.TabStop = false;
            // 
            // btnAnuluj
            // 
            this.btnAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAnuluj.Location = new System.Drawing.Point(635, 15);
            this.btnAnuluj.Name = "btnAnuluj";
            this.btnAnuluj.Size = new System.Drawing.Size(75, 23);
            this.btnAnuluj.TabIndex = 6;
            this.btnAnuluj.Text = "&Anuluj";
            this.btnAnuluj.UseVisualStyleBackColor = true;
            this.btnAnuluj.Click += new System.EventHandler(this.btnAnuluj_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(255, 192, 128);
            this.panel1.Controls.Add(this.infraFormExtender1);
            this.panel1.Controls.Add(this.btnAnuluj);
            this.panel1.Controls.Add(this.btnOK);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 141);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(735, 50);
            this.panel1.TabIndex = 9;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(554, 15);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 5;
            this.btnOK.Text = "&O.K.";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // txtNazwa
            // 
            this.txtNazwa.Location = new System.Drawing.Point(87, 36);
            this.txtNazwa.MaxLength = 255;
            this.txtNazwa.Name = "txtNazwa";
            this.txtNazwa.Size = new System.Drawing.Size(607, 20);
            this.txtNazwa.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(13, 39);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(40, 13);
            this.label2.TabIndex = 6;
            this.label2.Text = "Nazwa";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 13);
            this.label1.TabIndex = 5;
            this.label1.Text = "Nr cennika";
            // 
            // tbxNrCennika
            // 
            this.tbxNrCennika._CyfrPoPrzecinku = 0;
            this.tbxNrCennika._CyfrPrzedPrzecinkiem = 4;
            this.tbxNrCennika._KontrolujDlugosc = true;
            this.tbxNrCennika._PozwalajNaWartoscZerowa = false;
            this.tbxNrCennika._Wymagane = false;
            this.tbxNrCennika.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage")));
            this.tbxNrCennika.DataType = typeof(int);
            this.tbxNrCennika.Location = new System.Drawing.Point(87, 5);
            this.tbxNrCennika.Name = "tbxNrCennika";
            this.tbxNrCennika.NumericInputKeys = C1.Win.C1Input.NumericInputKeyFlags.F9 | C1.Win.C1Input.NumericInputKeyFlags.Plus | C1.Win.C1Input.NumericInputKeyFlags.Decimal;
            this.tbxNrCennika.Size = new System.Drawing.Size(86, 20);
            this.tbxNrCennika.TabIndex = 1;
            this.tbxNrCennika.Tag = null;
            this.tbxNrCennika.Value = 0;
            this.tbxNrCennika.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.UpDown;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(13, 77);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(77, 13);
            this.label3.TabIndex = 22;
            this.label3.Text = "Jak liczyć VAT";
            // 
            // rbtOdNetto
            // 
            this.rbtOdNetto.AutoSize = true;
            this.rbtOdNetto.Checked = true;
            this.rbtOdNetto.Location = new System.Drawing.Point(87, 104);
            this.rbtOdNetto.Name = "rbtOdNetto";
            this.rbtOdNetto.Size = new System.Drawing.Size(64, 17);
            this.rbtOdNetto.TabIndex = 3;
            this.rbtOdNetto.TabStop = true;
            this.rbtOdNetto.Text = "od netto";
            this.rbtOdNetto.UseVisualStyleBackColor = true;
            // 
            // rbtOdBrutto
            // 
            this.rbtOdBrutto.AutoSize = true;
            this.rbtOdBrutto.Location = new System.Drawing.Point(157, 104);
            this.rbtOdBrutto.Name = "rbtOdBrutto";
            this.rbtOdBrutto.Size = new System.Drawing.Size(67, 17);
            this.rbtOdBrutto.TabIndex = 4;
            this.rbtOdBrutto.Text = "od brutto";
            this.rbtOdBrutto.UseVisualStyleBackColor = true;
            // 
            // FrmCZCennikiNazwyDM
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnAnuluj;
            this.ClientSize = new System.Drawing.Size(735, 191);
            this.Controls.Add(this.rbtOdBrutto);
            this.Controls.Add(this.rbtOdNetto);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.tbxNrCennika);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.txtNazwa);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.MaximizeBox = false;
            this.Name = "FrmCZCennikiNazwyDM";
            this.Text = "Nazwy cenników";
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tbxNrCennika)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Infra.Formy.InfraFormExtender infraFormExtender1;
        private System.Windows.Forms.Button btnAnuluj;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.TextBox txtNazwa;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private Infra.Formy.InfraNumericEdit tbxNrCennika;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.RadioButton rbtOdNetto;
        private System.Windows.Forms.RadioButton rbtOdBrutto;
    }
}
