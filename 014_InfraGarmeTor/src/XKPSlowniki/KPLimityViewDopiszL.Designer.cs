namespace Infra.GarmeTor.XKPSlowniki
{
    partial class KPLimityViewDopiszL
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(KPLimityViewDopiszL));
            this.labelDataZmiany = new System.Windows.Forms.Label();
            this.bindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.datazmianyDateEdit = new Infra.Formy.InfraDateEdit();
            this.panelButtons = new System.Windows.Forms.Panel();
            this.buttonAnuluj = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.infraFormExtender = new Infra.Formy.InfraFormExtender(this.components);
            this.groupOpis = new System.Windows.Forms.GroupBox();
            this.kategoriaText = new Infra.Formy.InfraTextBox();
            this.maksimumNumeric = new C1.Win.C1Input.C1NumericEdit();
            this.minimumNumeric = new C1.Win.C1Input.C1NumericEdit();
            this.labelMaksimum = new System.Windows.Forms.Label();
            this.labelMinimum = new System.Windows.Forms.Label();
            this.groupSeparator = new System.Windows.Forms.GroupBox();
            this.przedzialCheckBox = new System.Windows.Forms.CheckBox();
            this.labelKategoria = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.datazmianyDateEdit)).BeginInit();
            this.panelButtons.SuspendLayout();
            this.groupOpis.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kategoriaText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.maksimumNumeric)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.minimumNumeric)).BeginInit();
            this.SuspendLayout();
            // 
            // labelDataZmiany
            // 
            this.labelDataZmiany.AutoSize = true;
            this.labelDataZmiany.Location = new System.Drawing.Point(17, 34);
            this.labelDataZmiany.Name = "labelDataZmiany";
            this.labelDataZmiany.Size = new System.Drawing.Size(65, 13);
            this.labelDataZmiany.TabIndex = 2;
            this.labelDataZmiany.Text = "Data zmiany";
            // 
            // datazmianyDateEdit
            // 
            this.datazmianyDateEdit._NazwaPola = "Data zmiany";
            this.datazmianyDateEdit._Wymagane = true;
            this.datazmianyDateEdit.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage")));
            this.datazmianyDateEdit.ButtonImages.ModalImage = ((System.Drawing.Image)(resources.GetObject("resource.ModalImage")));
            this.datazmianyDateEdit.Calendar.UIStrings.Content = new string[] {
                "&Clear:&Wyczyść",
                "&Today:&Dziś"};
            this.datazmianyDateEdit.EmptyAsNull = true;
            this.datazmianyDateEdit.FormatType = C1.Win.C1Input.FormatTypeEnum.ShortDate;
            this.datazmianyDateEdit.Location = new System.Drawing.Point(95, 30);
            this.datazmianyDateEdit.Name = "datazmianyDateEdit";
            this.datazmianyDateEdit.Size = new System.Drawing.Size(110, 20);
            this.datazmianyDateEdit.TabIndex = 3;
            this.datazmianyDateEdit.Tag = null;
            this.datazmianyDateEdit.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // 
            // panelButtons
            // 
            this.panelButtons.Controls.Add(this.buttonAnuluj);
            this.panelButtons.Controls.Add(this.buttonOK);
            this.panelButtons.Controls.Add(this.infraFormExtender);
            this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelButtons.Location = new System.Drawing.Point(0, 196);
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new System.Drawing.Size(268, 38);
            this.panelButtons.TabIndex = 8;
            // 
            // buttonAnuluj
            // 
            this.buttonAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonAnuluj.Location = new System.Drawing.Point(181, 7);
            this.buttonAnuluj.Name = "buttonAnuluj";
            this.buttonAnuluj.Size = new System.Drawing.Size(75, 23);
            this.buttonAnuluj.TabIndex = 16;
            this.buttonAnuluj.Text = "&Anuluj";
            this.buttonAnuluj.UseVisualStyleBackColor = true;
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOK.Location = new System.Drawing.Point(100, 7);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 15;
            this.buttonOK.Text = "&OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            // 
            // infraFormExtender
            // 
            this.infraFormExtender.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.infraFormExtender.Location = new System.Drawing.Point(5, 14);
            this.infraFormExtender.Name = "infraFormExtender";
            this.infraFormExtender.Size = new System.Drawing.Size(446, 16);
            this.infraFormExtender.SupressKeyEvents = false;
            this.infraFormExtender.TabIndex = 7;
            this.infraFormExtender.TabStop = false;
            // 
            // groupOpis
            // 
            this.groupOpis.Controls.Add(this.kategoriaText);
            this.groupOpis.Controls.Add(this.maksimumNumeric);
            this.groupOpis.Controls.Add(this.minimumNumeric);
            this.groupOpis.Controls.Add(this.labelMaksimum);
            this.groupOpis.Controls.Add(this.labelMinimum);
            this.groupOpis.Controls.Add(this.groupSeparator);
            this.groupOpis.Controls.Add(this.przedzialCheckBox);
            this.groupOpis.Controls.Add(this.labelKategoria);
            this.groupOpis.Controls.Add(this.datazmianyDateEdit);
            this.groupOpis.Controls.Add(this.labelDataZmiany);
            this.groupOpis.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupOpis.Location = new System.Drawing.Point(0, 0);
            this.groupOpis.Name = "groupOpis";
            this.groupOpis.Size = new System.Drawing.Size(268, 196);
            this.groupOpis.TabIndex = 7;
            this.groupOpis.TabStop = false;
            // 
            // kategoriaText
            // 
            this.kategoriaText._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.kategoriaText._NazwaPola = "kategoria";
            this.kategoriaText._PoleWymagane = true;
            this.kategoriaText._PowiekszajPierwszaLitere = false;
            this.kategoriaText.EditMask = null;
            this.kategoriaText.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.kategoriaText.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.kategoriaText.ErrorInfo.ShowErrorMessage = false;
            this.kategoriaText.Location = new System.Drawing.Point(95, 54);
            this.kategoriaText.MaxLength = 7;
            this.kategoriaText.Name = "kategoriaText";
            this.kategoriaText.NullText = null;
            this.kategoriaText.Size = new System.Drawing.Size(110, 20);
            this.kategoriaText.TabIndex = 5;
            this.kategoriaText.Tag = null;
            this.kategoriaText.Value = "";
            // 
            // maksimumNumeric
            // 
            this.maksimumNumeric.Location = new System.Drawing.Point(95, 162);
            this.maksimumNumeric.MaxLength = 7;
            this.maksimumNumeric.Name = "maksimumNumeric";
            this.maksimumNumeric.Size = new System.Drawing.Size(110, 20);
            this.maksimumNumeric.TabIndex = 11;
            this.maksimumNumeric.Tag = null;
            this.maksimumNumeric.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // minimumNumeric
            // 
            this.minimumNumeric.Location = new System.Drawing.Point(95, 138);
            this.minimumNumeric.MaxLength = 7;
            this.minimumNumeric.Name = "minimumNumeric";
            this.minimumNumeric.Size = new System.Drawing.Size(110, 20);
            this.minimumNumeric.TabIndex = 10;
            this.minimumNumeric.Tag = null;
            this.minimumNumeric.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // labelMaksimum
            // 
            this.labelMaksimum.AutoSize = true;
            this.labelMaksimum.Location = new System.Drawing.Point(33, 166);
            this.labelMaksimum.Name = "labelMaksimum";
            this.labelMaksimum.Size = new System.Drawing.Size(56, 13);
            this.labelMaksimum.TabIndex = 9;
            this.labelMaksimum.Text = "maksimum";
            // 
            // labelMinimum
            // 
            this.labelMinimum.AutoSize = true;
            this.labelMinimum.Location = new System.Drawing.Point(33, 142);
            this.labelMinimum.Name = "labelMinimum";
            this.labelMinimum.Size = new System.Drawing.Size(47, 13);
            this.labelMinimum.TabIndex = 8;
            this.labelMinimum.Text = "minimum";
            // 
            // groupSeparator
            // 
            this.groupSeparator.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupSeparator.Location = new System.Drawing.Point(18, 87);
            this.groupSeparator.Name = "groupSeparator";
            this.groupSeparator.Size = new System.Drawing.Size(188, 9);
            this.groupSeparator.TabIndex = 7;
            this.groupSeparator.TabStop = false;
            // 
            // przedzialCheckBox
            // 
            this.przedzialCheckBox.AutoSize = true;
            this.przedzialCheckBox.Location = new System.Drawing.Point(17, 114);
            this.przedzialCheckBox.Name = "przedzialCheckBox";
            this.przedzialCheckBox.Size = new System.Drawing.Size(112, 17);
            this.przedzialCheckBox.TabIndex = 6;
            this.przedzialCheckBox.Text = "Przedział wartości";
            this.przedzialCheckBox.UseVisualStyleBackColor = true;
            // 
            // labelKategoria
            // 
            this.labelKategoria.AutoSize = true;
            this.labelKategoria.Location = new System.Drawing.Point(17, 58);
            this.labelKategoria.Name = "labelKategoria";
            this.labelKategoria.Size = new System.Drawing.Size(52, 13);
            this.labelKategoria.TabIndex = 4;
            this.labelKategoria.Text = "Kategoria";
            // 
            // KPLimityViewDopiszL
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonAnuluj;
            this.ClientSize = new System.Drawing.Size(268, 234);
            this.ControlBox = false;
            this.Controls.Add(this.groupOpis);
            this.Controls.Add(this.panelButtons);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "KPLimityViewDopiszL";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "KPLimityViewDopiszL";
            this.VisibleChanged += new System.EventHandler(this.KPLimityViewDopiszL_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.datazmianyDateEdit)).EndInit();
            this.panelButtons.ResumeLayout(false);
            this.groupOpis.ResumeLayout(false);
            this.groupOpis.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kategoriaText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.maksimumNumeric)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.minimumNumeric)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label labelDataZmiany;
        private System.Windows.Forms.BindingSource bindingSource;
        private Infra.Formy.InfraDateEdit datazmianyDateEdit;
        private System.Windows.Forms.Panel panelButtons;
        private System.Windows.Forms.Button buttonAnuluj;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.GroupBox groupOpis;
        private Infra.Formy.InfraFormExtender infraFormExtender;
        private System.Windows.Forms.Label labelKategoria;
        private System.Windows.Forms.CheckBox przedzialCheckBox;
        private System.Windows.Forms.GroupBox groupSeparator;
        private System.Windows.Forms.Label labelMinimum;
        private System.Windows.Forms.Label labelMaksimum;
        private C1.Win.C1Input.C1NumericEdit maksimumNumeric;
        private C1.Win.C1Input.C1NumericEdit minimumNumeric;
        private Infra.Formy.InfraTextBox kategoriaText;
    }
}
