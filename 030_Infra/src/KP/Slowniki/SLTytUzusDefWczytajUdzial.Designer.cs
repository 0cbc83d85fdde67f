namespace Infra.KP.Slowniki
{
    partial class SLTytUzusDefWczytajUdzial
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
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txtUUb = new Infra.Formy.InfraTextBox();
            this.txtUP = new Infra.Formy.InfraTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.txtUUb)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUP)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Image = global::Infra.KP.Properties.Resources.button_OK;
            this.btnOK.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnOK.Location = new System.Drawing.Point(359, 71);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "&OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Image = global::Infra.KP.Properties.Resources.button_Anuluj;
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancel.Location = new System.Drawing.Point(440, 71);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "&Anuluj";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(9, 9);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(277, 13);
            this.label3.TabIndex = 6;
            this.label3.Text = "Podaj współczynnik udziału ubezpieczonego w składce ";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(9, 37);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(238, 13);
            this.label4.TabIndex = 7;
            this.label4.Text = "Podaj współczynnik udziału płatnika w składce ";
            // 
            // txtUUb
            // 
            this.txtUUb._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtUUb._MaskaINFRA = true;
            this.txtUUb._NazwaPola = "";
            this.txtUUb._PoleWymagane = true;
            this.txtUUb._PowiekszajPierwszaLitere = false;
            this.txtUUb.DataType = typeof(double);
            this.txtUUb.DisplayFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.FixedPoint;
            this.txtUUb.DisplayFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(((((C1.Win.C1Input.FormatInfoInheritFlags.DecimalFormatUseCurrencySymbol | C1.Win.C1Input.FormatInfoInheritFlags.DecimalZeroBlank) 
            | C1.Win.C1Input.FormatInfoInheritFlags.DecimalZeroDisplay) 
            | C1.Win.C1Input.FormatInfoInheritFlags.DecimalZeroMode) 
            | C1.Win.C1Input.FormatInfoInheritFlags.FormatType)));
            this.txtUUb.EditFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.FixedPoint;
            this.txtUUb.EditFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(((((C1.Win.C1Input.FormatInfoInheritFlags.DecimalFormatUseCurrencySymbol | C1.Win.C1Input.FormatInfoInheritFlags.DecimalZeroBlank) 
            | C1.Win.C1Input.FormatInfoInheritFlags.DecimalZeroDisplay) 
            | C1.Win.C1Input.FormatInfoInheritFlags.DecimalZeroMode) 
            | C1.Win.C1Input.FormatInfoInheritFlags.FormatType)));
            this.txtUUb.EditMask = null;
            this.txtUUb.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtUUb.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtUUb.ErrorInfo.ShowErrorMessage = false;
            this.txtUUb.Location = new System.Drawing.Point(301, 9);
            this.txtUUb.MaskInfo.PromptChar = ' ';
            this.txtUUb.MaskInfo.StoredEmptyChar = ' ';
            this.txtUUb.MaxLength = 8;
            this.txtUUb.Name = "txtUUb";
            this.txtUUb.NullText = null;
            this.txtUUb.NumericInputKeys = ((C1.Win.C1Input.NumericInputKeyFlags)((C1.Win.C1Input.NumericInputKeyFlags.Digits | C1.Win.C1Input.NumericInputKeyFlags.DecimalPoint)));
            this.txtUUb.Size = new System.Drawing.Size(72, 20);
            this.txtUUb.TabIndex = 8;
            this.txtUUb.Tag = null;
            this.txtUUb.Text = "50,00 ";
            this.txtUUb.Value = ((double)(50));
            this.txtUUb.WordWrap = false;
            // 
            // txtUP
            // 
            this.txtUP._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtUP._MaskaINFRA = true;
            this.txtUP._NazwaPola = "";
            this.txtUP._PoleWymagane = true;
            this.txtUP._PowiekszajPierwszaLitere = false;
            this.txtUP.DataType = typeof(double);
            this.txtUP.DisplayFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.FixedPoint;
            this.txtUP.DisplayFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(((((C1.Win.C1Input.FormatInfoInheritFlags.DecimalFormatUseCurrencySymbol | C1.Win.C1Input.FormatInfoInheritFlags.DecimalZeroBlank) 
            | C1.Win.C1Input.FormatInfoInheritFlags.DecimalZeroDisplay) 
            | C1.Win.C1Input.FormatInfoInheritFlags.DecimalZeroMode) 
            | C1.Win.C1Input.FormatInfoInheritFlags.FormatType)));
            this.txtUP.EditFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.FixedPoint;
            this.txtUP.EditFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(((((C1.Win.C1Input.FormatInfoInheritFlags.DecimalFormatUseCurrencySymbol | C1.Win.C1Input.FormatInfoInheritFlags.DecimalZeroBlank) 
            | C1.Win.C1Input.FormatInfoInheritFlags.DecimalZeroDisplay) 
            | C1.Win.C1Input.FormatInfoInheritFlags.DecimalZeroMode) 
            | C1.Win.C1Input.FormatInfoInheritFlags.FormatType)));
            this.txtUP.EditMask = null;
            this.txtUP.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtUP.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtUP.ErrorInfo.ShowErrorMessage = false;
            this.txtUP.Location = new System.Drawing.Point(301, 37);
            this.txtUP.MaskInfo.PromptChar = ' ';
            this.txtUP.MaskInfo.StoredEmptyChar = ' ';
            this.txtUP.MaxLength = 8;
            this.txtUP.Name = "txtUP";
            this.txtUP.NullText = null;
            this.txtUP.NumericInputKeys = ((C1.Win.C1Input.NumericInputKeyFlags)((C1.Win.C1Input.NumericInputKeyFlags.Digits | C1.Win.C1Input.NumericInputKeyFlags.DecimalPoint)));
            this.txtUP.Size = new System.Drawing.Size(72, 20);
            this.txtUP.TabIndex = 9;
            this.txtUP.Tag = null;
            this.txtUP.Text = "50,00";
            this.txtUP.Value = ((double)(50));
            this.txtUP.WordWrap = false;
            // 
            // SLTytUzusDefWczytajUdzial
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(542, 103);
            this.Controls.Add(this.txtUP);
            this.Controls.Add(this.txtUUb);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SLTytUzusDefWczytajUdzial";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Udział procentowy ";
            this.Load += new System.EventHandler(this.SLTytUzusDefWczytajUdzial_Load);
            ((System.ComponentModel.ISupportInitialize)(this.txtUUb)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUP)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private Infra.Formy.InfraTextBox txtUUb;
        private Infra.Formy.InfraTextBox txtUP;
    }
}
