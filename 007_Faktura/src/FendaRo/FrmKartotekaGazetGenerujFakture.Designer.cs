namespace Faktura.FendaRo
{
    partial class FrmKartotekaGazetGenerujFakture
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
            C1.Win.C1List.Style style5 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style6 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style7 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style8 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style9 = new C1.Win.C1List.Style();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmKartotekaGazetGenerujFakture));
            C1.Win.C1List.Style style10 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style11 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style12 = new C1.Win.C1List.Style();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnAnuluj = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.ifeExtender = new Infra.Formy.InfraFormExtender(this.components);
            this.datDataWystawienia = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.datDataSprzedazy = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.tbxSposobZaplaty = new System.Windows.Forms.TextBox();
            this.cbSposobZaplaty = new Infra.Formy.InfraC1Combo();
            this.bdsSposobyZaplaty = new System.Windows.Forms.BindingSource(this.components);
            this.dsSposobyZaplaty = new Infra.GarmeTor.DSXSposobyZaplaty();
            this.label3 = new System.Windows.Forms.Label();
            this.datTerminzaplaty = new System.Windows.Forms.DateTimePicker();
            this.label4 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbSposobZaplaty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsSposobyZaplaty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsSposobyZaplaty)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(245)))), ((int)(((byte)(255)))));
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.btnAnuluj);
            this.panel1.Controls.Add(this.btnOk);
            this.panel1.Controls.Add(this.ifeExtender);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 167);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(526, 48);
            this.panel1.TabIndex = 11;
            // 
            // btnAnuluj
            // 
            this.btnAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAnuluj.Image = global::Faktura.Properties.Resources.zamknij;
            this.btnAnuluj.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAnuluj.Location = new System.Drawing.Point(403, 11);
            this.btnAnuluj.Name = "btnAnuluj";
            this.btnAnuluj.Size = new System.Drawing.Size(107, 23);
            this.btnAnuluj.TabIndex = 12;
            this.btnAnuluj.Text = "&Powrót";
            this.btnAnuluj.UseVisualStyleBackColor = true;
            this.btnAnuluj.Click += new System.EventHandler(this.btnAnuluj_Click);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));            
            this.btnOk.Image = global::Faktura.Properties.Resources.button_OK;
            this.btnOk.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnOk.Location = new System.Drawing.Point(271, 11);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(109, 23);
            this.btnOk.TabIndex = 11;
            this.btnOk.Text = "&OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // ifeExtender
            // 
            this.ifeExtender.Location = new System.Drawing.Point(12, 26);
            this.ifeExtender.Name = "ifeExtender";
            this.ifeExtender.Size = new System.Drawing.Size(306, 18);
            this.ifeExtender.SupressKeyEvents = false;
            this.ifeExtender.TabIndex = 15;
            this.ifeExtender.TabStop = false;            
            // 
            // datDataWystawienia
            // 
            this.datDataWystawienia.CustomFormat = "dd.MMMMM.yyyy";
            this.datDataWystawienia.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.datDataWystawienia.Location = new System.Drawing.Point(205, 29);
            this.datDataWystawienia.Name = "datDataWystawienia";
            this.datDataWystawienia.Size = new System.Drawing.Size(159, 20);
            this.datDataWystawienia.TabIndex = 109;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(22, 33);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(125, 13);
            this.label1.TabIndex = 110;
            this.label1.Text = "Data wystawienia faktury";
            // 
            // datDataSprzedazy
            // 
            this.datDataSprzedazy.CustomFormat = "dd.MMMMM.yyyy";
            this.datDataSprzedazy.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.datDataSprzedazy.Location = new System.Drawing.Point(205, 55);
            this.datDataSprzedazy.Name = "datDataSprzedazy";
            this.datDataSprzedazy.Size = new System.Drawing.Size(159, 20);
            this.datDataSprzedazy.TabIndex = 111;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(22, 59);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(80, 13);
            this.label2.TabIndex = 112;
            this.label2.Text = "Data sprzedaży";
            // 
            // tbxSposobZaplaty
            // 
            this.tbxSposobZaplaty.Location = new System.Drawing.Point(321, 82);
            this.tbxSposobZaplaty.Name = "tbxSposobZaplaty";
            this.tbxSposobZaplaty.Size = new System.Drawing.Size(175, 20);
            this.tbxSposobZaplaty.TabIndex = 114;
            // 
            // cbSposobZaplaty
            // 
            this.cbSposobZaplaty._NazwaPola = "Sposób zapłaty";
            this.cbSposobZaplaty._PierwszaWartosc = -1;
            this.cbSposobZaplaty._Wymagane = true;
            this.cbSposobZaplaty.AddItemSeparator = ';';
            this.cbSposobZaplaty.AutoCompletion = true;
            this.cbSposobZaplaty.AutoDropDown = true;
            this.cbSposobZaplaty.BtnSzukajVisible = true;
            this.cbSposobZaplaty.Caption = "";
            this.cbSposobZaplaty.CaptionHeight = 17;
            this.cbSposobZaplaty.CaptionStyle = style5;
            this.cbSposobZaplaty.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cbSposobZaplaty.ColumnCaptionHeight = 17;
            this.cbSposobZaplaty.ColumnFooterHeight = 17;
            this.cbSposobZaplaty.ContentHeight = 15;
            this.cbSposobZaplaty.DataSource = this.bdsSposobyZaplaty;
            this.cbSposobZaplaty.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.cbSposobZaplaty.DisplayMember = "SymbolZaplaty";
            this.cbSposobZaplaty.DropdownPosition = C1.Win.C1List.DropdownPositionEnum.Basic;
            this.cbSposobZaplaty.DropDownWidth = 400;
            this.cbSposobZaplaty.EditorBackColor = System.Drawing.SystemColors.Window;
            this.cbSposobZaplaty.EditorFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cbSposobZaplaty.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.cbSposobZaplaty.EditorHeight = 15;
            this.cbSposobZaplaty.EvenRowStyle = style6;
            this.cbSposobZaplaty.FooterStyle = style7;
            this.cbSposobZaplaty.HeadingStyle = style8;
            this.cbSposobZaplaty.HighLightRowStyle = style9;
            this.cbSposobZaplaty.Images.Add(((System.Drawing.Image)(resources.GetObject("cbSposobZaplaty.Images"))));
            this.cbSposobZaplaty.ItemHeight = 15;
            this.cbSposobZaplaty.KolumnaOpisu = "Nazwa";
            this.cbSposobZaplaty.KontrolkaOpisu = this.tbxSposobZaplaty;
            this.cbSposobZaplaty.Location = new System.Drawing.Point(205, 81);
            this.cbSposobZaplaty.MatchEntryTimeout = ((long)(2000));
            this.cbSposobZaplaty.MaxDropDownItems = ((short)(20));
            this.cbSposobZaplaty.MaxLength = 5;
            this.cbSposobZaplaty.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cbSposobZaplaty.Name = "cbSposobZaplaty";
            this.cbSposobZaplaty.NullText = null;
            this.cbSposobZaplaty.OddRowStyle = style10;
            this.cbSposobZaplaty.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.cbSposobZaplaty.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
            this.cbSposobZaplaty.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cbSposobZaplaty.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cbSposobZaplaty.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cbSposobZaplaty.SelectedStyle = style11;
            this.cbSposobZaplaty.Size = new System.Drawing.Size(110, 21);
            this.cbSposobZaplaty.Style = style12;
            this.cbSposobZaplaty.TabIndex = 113;
            this.cbSposobZaplaty.ValueMember = "SymbolZaplaty";
            this.cbSposobZaplaty.BtnSzukajClick += new System.EventHandler(this.cbSposobZaplaty_BtnSzukajClick);
            this.cbSposobZaplaty.PropBag = resources.GetString("cbSposobZaplaty.PropBag");
            // 
            // bdsSposobyZaplaty
            // 
            this.bdsSposobyZaplaty.DataMember = "XSposobyZaplaty";
            this.bdsSposobyZaplaty.DataSource = this.dsSposobyZaplaty;
            // 
            // dsSposobyZaplaty
            // 
            this.dsSposobyZaplaty.DataSetName = "DSXSposobyZaplaty";
            this.dsSposobyZaplaty.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(22, 85);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(81, 13);
            this.label3.TabIndex = 116;
            this.label3.Text = "Sposób zapłaty";
            // 
            // datTerminzaplaty
            // 
            this.datTerminzaplaty.CustomFormat = "dd.MMMMM.yyyy";
            this.datTerminzaplaty.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.datTerminzaplaty.Location = new System.Drawing.Point(205, 108);
            this.datTerminzaplaty.Name = "datTerminzaplaty";
            this.datTerminzaplaty.Size = new System.Drawing.Size(159, 20);
            this.datTerminzaplaty.TabIndex = 117;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(22, 112);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(77, 13);
            this.label4.TabIndex = 118;
            this.label4.Text = "Termin zapłaty";
            // 
            // FrmKartotekaGazetGenerujFakture
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(526, 215);
            this.Controls.Add(this.datTerminzaplaty);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.tbxSposobZaplaty);
            this.Controls.Add(this.cbSposobZaplaty);
            this.Controls.Add(this.datDataSprzedazy);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.datDataWystawienia);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.panel1);
            this.Name = "FrmKartotekaGazetGenerujFakture";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Wystaw fakturę";
            this.Shown += new System.EventHandler(this.FrmKartotekaGazetGenerujFakture_Shown);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cbSposobZaplaty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsSposobyZaplaty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsSposobyZaplaty)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnAnuluj;
        private System.Windows.Forms.Button btnOk;
        private Infra.Formy.InfraFormExtender ifeExtender;
        private System.Windows.Forms.DateTimePicker datDataWystawienia;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DateTimePicker datDataSprzedazy;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tbxSposobZaplaty;
        private Infra.Formy.InfraC1Combo cbSposobZaplaty;
        private System.Windows.Forms.BindingSource bdsSposobyZaplaty;
        private Infra.GarmeTor.DSXSposobyZaplaty dsSposobyZaplaty;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.DateTimePicker datTerminzaplaty;
        private System.Windows.Forms.Label label4;
    }
}
