namespace Infra.GarmeTor.XKPSlowniki
{
    partial class KPLimityViewDopiszP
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(KPLimityViewDopiszP));
            this.labelDataZmiany = new System.Windows.Forms.Label();
            this.bindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.datazmianyDateEdit = new Infra.Formy.InfraDateEdit();
            this.panelButtons = new System.Windows.Forms.Panel();
            this.buttonAnuluj = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.infraFormExtender = new Infra.Formy.InfraFormExtender(this.components);
            this.groupOpis = new System.Windows.Forms.GroupBox();
            this.stopaNumeric = new C1.Win.C1Input.C1NumericEdit();
            this.maksimumNumeric = new C1.Win.C1Input.C1NumericEdit();
            this.minimumNumeric = new C1.Win.C1Input.C1NumericEdit();
            this.labelMaksimum = new System.Windows.Forms.Label();
            this.labelMinimum = new System.Windows.Forms.Label();
            this.groupSeparator = new System.Windows.Forms.GroupBox();
            this.labelStopa = new System.Windows.Forms.Label();
            this.groupDataZmiany = new System.Windows.Forms.GroupBox();
            this.walStopa = new Infra.Formy.KomponentDoWalidacji(this.components);
            this.walMaksimum = new Infra.Formy.KomponentDoWalidacji(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.datazmianyDateEdit)).BeginInit();
            this.panelButtons.SuspendLayout();
            this.groupOpis.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.stopaNumeric)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.maksimumNumeric)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.minimumNumeric)).BeginInit();
            this.groupDataZmiany.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelDataZmiany
            // 
            this.labelDataZmiany.AutoSize = true;
            this.labelDataZmiany.Location = new System.Drawing.Point(24, 20);
            this.labelDataZmiany.Name = "labelDataZmiany";
            this.labelDataZmiany.Size = new System.Drawing.Size(65, 13);
            this.labelDataZmiany.TabIndex = 2;
            this.labelDataZmiany.Text = "Data zmiany";
            // 
            // datazmianyDateEdit
            // 
            this.datazmianyDateEdit._NazwaPola = "";
            this.datazmianyDateEdit._Wymagane = true;
            this.datazmianyDateEdit.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage")));
            this.datazmianyDateEdit.ButtonImages.ModalImage = ((System.Drawing.Image)(resources.GetObject("resource.ModalImage")));
            this.datazmianyDateEdit.Calendar.UIStrings.Content = new string[] {
            "&Clear:&Wyczyść",
            "&Today:&Dziś"};
            this.datazmianyDateEdit.EmptyAsNull = true;
            this.datazmianyDateEdit.FormatType = C1.Win.C1Input.FormatTypeEnum.ShortDate;
            this.datazmianyDateEdit.Location = new System.Drawing.Point(95, 17);
            this.datazmianyDateEdit.Name = "datazmianyDateEdit";
            this.datazmianyDateEdit.Size = new System.Drawing.Size(110, 20);
            this.datazmianyDateEdit.TabIndex = 3;
            this.datazmianyDateEdit.Tag = null;
            this.datazmianyDateEdit.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // panelButtons
            // 
            this.panelButtons.Controls.Add(this.buttonAnuluj);
            this.panelButtons.Controls.Add(this.buttonOK);
            this.panelButtons.Controls.Add(this.infraFormExtender);
            this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelButtons.Location = new System.Drawing.Point(0, 186);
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
            this.groupOpis.Controls.Add(this.stopaNumeric);
            this.groupOpis.Controls.Add(this.maksimumNumeric);
            this.groupOpis.Controls.Add(this.minimumNumeric);
            this.groupOpis.Controls.Add(this.labelMaksimum);
            this.groupOpis.Controls.Add(this.labelMinimum);
            this.groupOpis.Controls.Add(this.groupSeparator);
            this.groupOpis.Controls.Add(this.labelStopa);
            this.groupOpis.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupOpis.Location = new System.Drawing.Point(0, 52);
            this.groupOpis.Name = "groupOpis";
            this.groupOpis.Size = new System.Drawing.Size(268, 134);
            this.groupOpis.TabIndex = 7;
            this.groupOpis.TabStop = false;
            this.groupOpis.Text = "Próg dla wskazanej daty";
            // 
            // stopaNumeric
            // 
            this.stopaNumeric.Location = new System.Drawing.Point(95, 30);
            this.stopaNumeric.MaxLength = 6;
            this.stopaNumeric.Name = "stopaNumeric";
            this.stopaNumeric.Size = new System.Drawing.Size(110, 20);
            this.stopaNumeric.TabIndex = 5;
            this.stopaNumeric.Tag = null;
            this.stopaNumeric.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // maksimumNumeric
            // 
            this.maksimumNumeric.Location = new System.Drawing.Point(95, 93);
            this.maksimumNumeric.MaxLength = 7;
            this.maksimumNumeric.Name = "maksimumNumeric";
            this.maksimumNumeric.Size = new System.Drawing.Size(110, 20);
            this.maksimumNumeric.TabIndex = 11;
            this.maksimumNumeric.Tag = null;
            this.maksimumNumeric.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // minimumNumeric
            // 
            this.minimumNumeric.Location = new System.Drawing.Point(95, 69);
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
            this.labelMaksimum.Location = new System.Drawing.Point(33, 96);
            this.labelMaksimum.Name = "labelMaksimum";
            this.labelMaksimum.Size = new System.Drawing.Size(56, 13);
            this.labelMaksimum.TabIndex = 9;
            this.labelMaksimum.Text = "maksimum";
            // 
            // labelMinimum
            // 
            this.labelMinimum.AutoSize = true;
            this.labelMinimum.Location = new System.Drawing.Point(42, 72);
            this.labelMinimum.Name = "labelMinimum";
            this.labelMinimum.Size = new System.Drawing.Size(47, 13);
            this.labelMinimum.TabIndex = 8;
            this.labelMinimum.Text = "minimum";
            // 
            // groupSeparator
            // 
            this.groupSeparator.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupSeparator.Location = new System.Drawing.Point(17, 53);
            this.groupSeparator.Name = "groupSeparator";
            this.groupSeparator.Size = new System.Drawing.Size(188, 9);
            this.groupSeparator.TabIndex = 7;
            this.groupSeparator.TabStop = false;
            // 
            // labelStopa
            // 
            this.labelStopa.AutoSize = true;
            this.labelStopa.Location = new System.Drawing.Point(56, 33);
            this.labelStopa.Name = "labelStopa";
            this.labelStopa.Size = new System.Drawing.Size(33, 13);
            this.labelStopa.TabIndex = 4;
            this.labelStopa.Text = "stopa";
            // 
            // groupDataZmiany
            // 
            this.groupDataZmiany.Controls.Add(this.datazmianyDateEdit);
            this.groupDataZmiany.Controls.Add(this.labelDataZmiany);
            this.groupDataZmiany.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupDataZmiany.Location = new System.Drawing.Point(0, 0);
            this.groupDataZmiany.Name = "groupDataZmiany";
            this.groupDataZmiany.Size = new System.Drawing.Size(268, 52);
            this.groupDataZmiany.TabIndex = 0;
            this.groupDataZmiany.TabStop = false;
            // 
            // walStopa
            // 
            this.walStopa._Kontrolka = this.stopaNumeric;
            this.walStopa._NazwaKontrolki = "stopa";
            this.walStopa._WymaganeValidation += new Infra.Formy.ValidateControl(this.walStopa_WymaganeValidation);
            this.walStopa._CustomValidation += new Infra.Formy.ValidateControl(this.walStopa_CustomValidation);
            // 
            // walMaksimum
            // 
            this.walMaksimum._Kontrolka = this.maksimumNumeric;
            this.walMaksimum._NazwaKontrolki = "maksimum";
            this.walMaksimum._WymaganeValidation += new Infra.Formy.ValidateControl(this.walMaksimum_WymaganeValidation);
            this.walMaksimum._CustomValidation += new Infra.Formy.ValidateControl(this.walMaksimum_CustomValidation);
            // 
            // KPLimityViewDopiszP
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonAnuluj;
            this.ClientSize = new System.Drawing.Size(268, 224);
            this.ControlBox = false;
            this.Controls.Add(this.groupOpis);
            this.Controls.Add(this.panelButtons);
            this.Controls.Add(this.groupDataZmiany);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "KPLimityViewDopiszP";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "KPLimityViewDopiszP";
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.datazmianyDateEdit)).EndInit();
            this.panelButtons.ResumeLayout(false);
            this.groupOpis.ResumeLayout(false);
            this.groupOpis.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.stopaNumeric)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.maksimumNumeric)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.minimumNumeric)).EndInit();
            this.groupDataZmiany.ResumeLayout(false);
            this.groupDataZmiany.PerformLayout();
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
        private System.Windows.Forms.Label labelStopa;
        private System.Windows.Forms.GroupBox groupSeparator;
        private System.Windows.Forms.Label labelMinimum;
        private System.Windows.Forms.Label labelMaksimum;
        private C1.Win.C1Input.C1NumericEdit maksimumNumeric;
        private C1.Win.C1Input.C1NumericEdit minimumNumeric;
        private System.Windows.Forms.GroupBox groupDataZmiany;
        private C1.Win.C1Input.C1NumericEdit stopaNumeric;
        private Infra.Formy.KomponentDoWalidacji walStopa;
        private Infra.Formy.KomponentDoWalidacji walMaksimum;
    }
}
