namespace Infra.GarmeTor
{
    partial class SlXSwietaDopisz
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
            this.groupOpis = new System.Windows.Forms.GroupBox();
            this.panelCheckBox = new System.Windows.Forms.Panel();
            this.obnizawymiarCheckBox = new Infra.Formy.InfraCheckBox();
            this.dataDateEdit = new Infra.Formy.InfraDateEdit();
            this.rodzajCombo = new Infra.Formy.InfraCombo();
            this.labelRodzajSwieta = new System.Windows.Forms.Label();
            this.nazwaTextBox = new Infra.Formy.InfraTextBox();
            this.labelNazwa = new System.Windows.Forms.Label();
            this.labelData = new System.Windows.Forms.Label();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonAnuluj = new System.Windows.Forms.Button();
            this.infraFormExtender = new Infra.Formy.InfraFormExtender(this.components);
            this.groupOpis.SuspendLayout();
            this.panelCheckBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataDateEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nazwaTextBox)).BeginInit();
            this.SuspendLayout();
            // 
            // groupOpis
            // 
            this.groupOpis.Controls.Add(this.panelCheckBox);
            this.groupOpis.Controls.Add(this.dataDateEdit);
            this.groupOpis.Controls.Add(this.rodzajCombo);
            this.groupOpis.Controls.Add(this.labelRodzajSwieta);
            this.groupOpis.Controls.Add(this.nazwaTextBox);
            this.groupOpis.Controls.Add(this.labelNazwa);
            this.groupOpis.Controls.Add(this.labelData);
            this.groupOpis.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupOpis.Location = new System.Drawing.Point(0, 0);
            this.groupOpis.Name = "groupOpis";
            this.groupOpis.Size = new System.Drawing.Size(500, 154);
            this.groupOpis.TabIndex = 0;
            this.groupOpis.TabStop = false;
            // 
            // panelCheckBox
            // 
            this.panelCheckBox.Controls.Add(this.obnizawymiarCheckBox);
            this.panelCheckBox.Location = new System.Drawing.Point(93, 114);
            this.panelCheckBox.Name = "panelCheckBox";
            this.panelCheckBox.Size = new System.Drawing.Size(342, 35);
            this.panelCheckBox.TabIndex = 7;
            // 
            // obnizawymiarCheckBox
            // 
            this.obnizawymiarCheckBox._NazwaPola = "";
            this.obnizawymiarCheckBox.AutoSize = true;
            this.obnizawymiarCheckBox.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.obnizawymiarCheckBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.obnizawymiarCheckBox.Location = new System.Drawing.Point(0, 0);
            this.obnizawymiarCheckBox.Name = "obnizawymiarCheckBox";
            this.obnizawymiarCheckBox.ReadOnly = false;
            this.obnizawymiarCheckBox.Size = new System.Drawing.Size(342, 35);
            this.obnizawymiarCheckBox.TabIndex = 8;
            this.obnizawymiarCheckBox.Text = "Zaznacz jeśli święto obniża wymiar czasu pracy (nie musi być odpracowane)";
            this.obnizawymiarCheckBox.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.obnizawymiarCheckBox.UseVisualStyleBackColor = true;
            // 
            // dataDateEdit
            // 
            this.dataDateEdit._NazwaPola = "data";
            this.dataDateEdit._Wymagane = true;
            this.dataDateEdit.Calendar.UIStrings.Content = new string[] {
        "&Clear:&Wyczyść",
        "&Today:&Dziś"};
            this.dataDateEdit.EmptyAsNull = true;
            this.dataDateEdit.FormatType = C1.Win.C1Input.FormatTypeEnum.ShortDate;
            this.dataDateEdit.Location = new System.Drawing.Point(93, 33);
            this.dataDateEdit.Name = "dataDateEdit";
            this.dataDateEdit.Size = new System.Drawing.Size(142, 20);
            this.dataDateEdit.TabIndex = 2;
            this.dataDateEdit.Tag = null;
            this.dataDateEdit.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // 
            // rodzajCombo
            // 
            this.rodzajCombo._NazwaPola = "rodzaj święta";
            this.rodzajCombo._PierwszaWartosc = -1;
            this.rodzajCombo._Wymagane = true;
            this.rodzajCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.rodzajCombo.FormattingEnabled = true;
            this.rodzajCombo.Location = new System.Drawing.Point(93, 85);
            this.rodzajCombo.Name = "rodzajCombo";
            this.rodzajCombo.NullText = null;
            this.rodzajCombo.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.rodzajCombo.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
            this.rodzajCombo.Size = new System.Drawing.Size(342, 21);
            this.rodzajCombo.TabIndex = 6;
            // 
            // labelRodzajSwieta
            // 
            this.labelRodzajSwieta.AutoSize = true;
            this.labelRodzajSwieta.Location = new System.Drawing.Point(14, 89);
            this.labelRodzajSwieta.Name = "labelRodzajSwieta";
            this.labelRodzajSwieta.Size = new System.Drawing.Size(73, 13);
            this.labelRodzajSwieta.TabIndex = 5;
            this.labelRodzajSwieta.Text = "Rodzaj święta";
            // 
            // nazwaTextBox
            // 
            this.nazwaTextBox._ErrorText = "";
            this.nazwaTextBox._NazwaPola = "nazwa święta";
            this.nazwaTextBox._PoleWymagane = true;
            this.nazwaTextBox._PowiekszajPierwszaLitere = false;
            this.nazwaTextBox.EditMask = null;
            this.nazwaTextBox.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.nazwaTextBox.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.nazwaTextBox.ErrorInfo.ShowErrorMessage = false;
            this.nazwaTextBox.Location = new System.Drawing.Point(93, 59);
            this.nazwaTextBox.MaxLength = 35;
            this.nazwaTextBox.Name = "nazwaTextBox";
            this.nazwaTextBox.NullText = null;
            this.nazwaTextBox.Size = new System.Drawing.Size(342, 20);
            this.nazwaTextBox.TabIndex = 4;
            this.nazwaTextBox.Tag = null;
            this.nazwaTextBox.Value = "";
            // 
            // labelNazwa
            // 
            this.labelNazwa.AutoSize = true;
            this.labelNazwa.Location = new System.Drawing.Point(17, 63);
            this.labelNazwa.Name = "labelNazwa";
            this.labelNazwa.Size = new System.Drawing.Size(73, 13);
            this.labelNazwa.TabIndex = 3;
            this.labelNazwa.Text = "Nazwa święta";
            // 
            // labelData
            // 
            this.labelData.AutoSize = true;
            this.labelData.Location = new System.Drawing.Point(57, 37);
            this.labelData.Name = "labelData";
            this.labelData.Size = new System.Drawing.Size(33, 13);
            this.labelData.TabIndex = 1;
            this.labelData.Text = "Data ";
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOK.Image = global::Infra.GarmeTor.Properties.Resources.button_OK;
            this.buttonOK.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonOK.Location = new System.Drawing.Point(336, 166);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 2;
            this.buttonOK.Text = "&OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonAnuluj
            // 
            this.buttonAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonAnuluj.Image = global::Infra.GarmeTor.Properties.Resources.button_Anuluj;
            this.buttonAnuluj.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonAnuluj.Location = new System.Drawing.Point(417, 166);
            this.buttonAnuluj.Name = "buttonAnuluj";
            this.buttonAnuluj.Size = new System.Drawing.Size(75, 23);
            this.buttonAnuluj.TabIndex = 3;
            this.buttonAnuluj.Text = "&Anuluj";
            this.buttonAnuluj.UseVisualStyleBackColor = true;
            // 
            // infraFormExtender
            // 
            this.infraFormExtender.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.infraFormExtender.Location = new System.Drawing.Point(0, 167);
            this.infraFormExtender.Name = "infraFormExtender";
            this.infraFormExtender.Size = new System.Drawing.Size(446, 16);
            this.infraFormExtender.SupressKeyEvents = false;
            this.infraFormExtender.TabIndex = 5;
            this.infraFormExtender.TabStop = false;
            // 
            // SlXSwietaDopisz
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonAnuluj;
            this.ClientSize = new System.Drawing.Size(500, 198);
            this.Controls.Add(this.buttonAnuluj);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.groupOpis);
            this.Controls.Add(this.infraFormExtender);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SlXSwietaDopisz";
            this.Text = "SlXSwietaDopisz";
            this.groupOpis.ResumeLayout(false);
            this.groupOpis.PerformLayout();
            this.panelCheckBox.ResumeLayout(false);
            this.panelCheckBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataDateEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nazwaTextBox)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupOpis;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonAnuluj;
        private System.Windows.Forms.Label labelData;
        private System.Windows.Forms.Label labelNazwa;
        private Infra.Formy.InfraTextBox nazwaTextBox;
        private Infra.Formy.InfraFormExtender infraFormExtender;
        private Infra.Formy.InfraDateEdit dataDateEdit;
        private Infra.Formy.InfraCombo rodzajCombo;
        private System.Windows.Forms.Label labelRodzajSwieta;
        private System.Windows.Forms.Panel panelCheckBox;
        private Infra.Formy.InfraCheckBox obnizawymiarCheckBox;
    }
}
