namespace CRM
{
    partial class FrmCRMProduktyDM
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCRMProduktyDM));
            this.txtKodProduktu = new Infra.Formy.InfraTextBox();
            this.btnAnuluj = new System.Windows.Forms.Button();
            this.groupBox = new System.Windows.Forms.GroupBox();
            this.cbProcVAT = new System.Windows.Forms.ComboBox();
            this.bdsXTabVat = new System.Windows.Forms.BindingSource(this.components);
            this.dsXTabVat = new CRM.DSXTabVat();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.SWW = new Infra.Formy.InfraTextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtJM = new Infra.Formy.InfraTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtNazwa = new Infra.Formy.InfraTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.ifeExtender = new Infra.Formy.InfraFormExtender(this.components);
            this.btnOk = new System.Windows.Forms.Button();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.dgJezyki = new Infra.Formy.InfraFlexGrid();
            this.bdsProdJezyki = new System.Windows.Forms.BindingSource(this.components);
            this.dsProdukty = new CRM.DSCRMProdukty();
            this.panel2 = new System.Windows.Forms.Panel();
            this.infraForm4Buttons1 = new Infra.Formy.InfraForm4Buttons();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cbxWyliczCene = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.txtKodProduktu)).BeginInit();
            this.groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bdsXTabVat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsXTabVat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SWW)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtJM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNazwa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgJezyki)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsProdJezyki)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsProdukty)).BeginInit();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtKodProduktu
            // 
            this.txtKodProduktu._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtKodProduktu._NazwaPola = "KodProduktu";
            this.txtKodProduktu._PoleWymagane = true;
            this.txtKodProduktu._PowiekszajPierwszaLitere = false;
            this.txtKodProduktu.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtKodProduktu.EditMask = null;
            // 
            // 
            // 
            this.txtKodProduktu.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtKodProduktu.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtKodProduktu.ErrorInfo.ShowErrorMessage = false;
            this.txtKodProduktu.Location = new System.Drawing.Point(122, 24);
            this.txtKodProduktu.MaxLength = 16;
            this.txtKodProduktu.Name = "txtKodProduktu";
            this.txtKodProduktu.NullText = null;
            this.txtKodProduktu.Size = new System.Drawing.Size(100, 20);
            this.txtKodProduktu.TabIndex = 0;
            this.txtKodProduktu.Tag = null;
            this.txtKodProduktu.Value = "";
            // 
            // btnAnuluj
            // 
            this.btnAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAnuluj.Location = new System.Drawing.Point(747, 13);
            this.btnAnuluj.Name = "btnAnuluj";
            this.btnAnuluj.Size = new System.Drawing.Size(75, 23);
            this.btnAnuluj.TabIndex = 17;
            this.btnAnuluj.Text = "&Powrót";
            this.btnAnuluj.UseVisualStyleBackColor = true;
            this.btnAnuluj.Click += new System.EventHandler(this.btnAnuluj_Click);
            // 
            // groupBox
            // 
            this.groupBox.Controls.Add(this.cbxWyliczCene);
            this.groupBox.Controls.Add(this.cbProcVAT);
            this.groupBox.Controls.Add(this.label6);
            this.groupBox.Controls.Add(this.label5);
            this.groupBox.Controls.Add(this.SWW);
            this.groupBox.Controls.Add(this.label4);
            this.groupBox.Controls.Add(this.txtJM);
            this.groupBox.Controls.Add(this.label2);
            this.groupBox.Controls.Add(this.txtKodProduktu);
            this.groupBox.Controls.Add(this.txtNazwa);
            this.groupBox.Controls.Add(this.label3);
            this.groupBox.Controls.Add(this.label1);
            this.groupBox.Location = new System.Drawing.Point(13, 12);
            this.groupBox.Name = "groupBox";
            this.groupBox.Size = new System.Drawing.Size(811, 171);
            this.groupBox.TabIndex = 14;
            this.groupBox.TabStop = false;
            this.groupBox.Text = "Produkt";
            // 
            // cbProcVAT
            // 
            this.cbProcVAT.DataSource = this.bdsXTabVat;
            this.cbProcVAT.DisplayMember = "NzPozVat";
            this.cbProcVAT.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbProcVAT.FormattingEnabled = true;
            this.cbProcVAT.Location = new System.Drawing.Point(122, 101);
            this.cbProcVAT.Name = "cbProcVAT";
            this.cbProcVAT.Size = new System.Drawing.Size(184, 21);
            this.cbProcVAT.TabIndex = 3;
            this.cbProcVAT.ValueMember = "PozVat";
            this.cbProcVAT.SelectedIndexChanged += new System.EventHandler(this.cbProcVAT_SelectedIndexChanged);
            // 
            // bdsXTabVat
            // 
            this.bdsXTabVat.DataMember = "XTabVat";
            this.bdsXTabVat.DataSource = this.dsXTabVat;
            // 
            // dsXTabVat
            // 
            this.dsXTabVat.DataSetName = "DSXTabVat";
            this.dsXTabVat.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(225, 128);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(231, 13);
            this.label6.TabIndex = 11;
            this.label6.Text = "(wymagane dla stawek innych niż podstawowa)";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(33, 128);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(42, 13);
            this.label5.TabIndex = 10;
            this.label5.Text = "PKWiU";
            // 
            // SWW
            // 
            this.SWW._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.SWW._NazwaPola = "PKWiU";
            this.SWW._PoleWymagane = false;
            this.SWW._PowiekszajPierwszaLitere = false;
            this.SWW.EditMask = null;
            // 
            // 
            // 
            this.SWW.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.SWW.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.SWW.ErrorInfo.ShowErrorMessage = false;
            this.SWW.Location = new System.Drawing.Point(122, 125);
            this.SWW.Name = "SWW";
            this.SWW.NullText = null;
            this.SWW.Size = new System.Drawing.Size(100, 20);
            this.SWW.TabIndex = 4;
            this.SWW.Tag = null;
            this.SWW.Value = "";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(33, 104);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(39, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "% VAT";
            // 
            // txtJM
            // 
            this.txtJM._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtJM._NazwaPola = "JednMiary";
            this.txtJM._PoleWymagane = true;
            this.txtJM._PowiekszajPierwszaLitere = false;
            this.txtJM.EditMask = null;
            // 
            // 
            // 
            this.txtJM.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtJM.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtJM.ErrorInfo.ShowErrorMessage = false;
            this.txtJM.Location = new System.Drawing.Point(122, 77);
            this.txtJM.MaxLength = 8;
            this.txtJM.Name = "txtJM";
            this.txtJM.NullText = null;
            this.txtJM.Size = new System.Drawing.Size(100, 20);
            this.txtJM.TabIndex = 2;
            this.txtJM.Tag = null;
            this.txtJM.Value = "";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(33, 80);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(83, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Jednostka miary";
            // 
            // txtNazwa
            // 
            this.txtNazwa._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtNazwa._NazwaPola = "Nazwa";
            this.txtNazwa._PoleWymagane = true;
            this.txtNazwa._PowiekszajPierwszaLitere = true;
            this.txtNazwa.EditMask = null;
            // 
            // 
            // 
            this.txtNazwa.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtNazwa.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtNazwa.ErrorInfo.ShowErrorMessage = false;
            this.txtNazwa.Location = new System.Drawing.Point(122, 50);
            this.txtNazwa.MaxLength = 500;
            this.txtNazwa.Name = "txtNazwa";
            this.txtNazwa.NullText = null;
            this.txtNazwa.Size = new System.Drawing.Size(667, 20);
            this.txtNazwa.TabIndex = 1;
            this.txtNazwa.Tag = null;
            this.txtNazwa.Value = "";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(33, 53);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(40, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "Nazwa";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(33, 27);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(71, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Kod produktu";
            // 
            // ifeExtender
            // 
            this.ifeExtender.Location = new System.Drawing.Point(12, 26);
            this.ifeExtender.Name = "ifeExtender";
            this.ifeExtender.Size = new System.Drawing.Size(446, 18);
            this.ifeExtender.SupressKeyEvents = false;
            this.ifeExtender.TabIndex = 15;
            this.ifeExtender.TabStop = false;
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Location = new System.Drawing.Point(666, 13);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 16;
            this.btnOk.Text = "&OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.groupBox);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.dgJezyki);
            this.splitContainer1.Panel2.Controls.Add(this.panel2);
            this.splitContainer1.Size = new System.Drawing.Size(834, 414);
            this.splitContainer1.SplitterDistance = 183;
            this.splitContainer1.TabIndex = 18;
            // 
            // dgJezyki
            // 
            this.dgJezyki.AutoSearchDelay = 5D;
            this.dgJezyki.ColumnInfo = resources.GetString("dgJezyki.ColumnInfo");
            this.dgJezyki.DataSource = this.bdsProdJezyki;
            this.dgJezyki.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgJezyki.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.dgJezyki.Location = new System.Drawing.Point(0, 0);
            this.dgJezyki.Name = "dgJezyki";
            this.dgJezyki.OriginalFilter = "";
            this.dgJezyki.Rows.Count = 2;
            this.dgJezyki.Rows.DefaultSize = 17;
            this.dgJezyki.Rows.Fixed = 2;
            this.dgJezyki.Size = new System.Drawing.Size(834, 181);
            this.dgJezyki.StyleInfo = resources.GetString("dgJezyki.StyleInfo");
            this.dgJezyki.TabIndex = 1;
            // 
            // bdsProdJezyki
            // 
            this.bdsProdJezyki.DataMember = "CRMProduktyJez";
            this.bdsProdJezyki.DataSource = this.dsProdukty;
            // 
            // dsProdukty
            // 
            this.dsProdukty.DataSetName = "DSCRMProdukty";
            this.dsProdukty.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(220)))));
            this.panel2.Controls.Add(this.infraForm4Buttons1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 181);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(834, 46);
            this.panel2.TabIndex = 0;
            // 
            // infraForm4Buttons1
            // 
            this.infraForm4Buttons1.BtnDopisz.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.infraForm4Buttons1.BtnDopisz.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.infraForm4Buttons1.BtnDopisz.ImageIndex = 1;
            this.infraForm4Buttons1.BtnDopisz.Location = new System.Drawing.Point(19, 0);
            this.infraForm4Buttons1.BtnDopisz.Margin = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.infraForm4Buttons1.BtnDopisz.Name = "btnDopisz";
            this.infraForm4Buttons1.BtnDopisz.Size = new System.Drawing.Size(135, 23);
            this.infraForm4Buttons1.BtnDopisz.TabIndex = 2;
            this.infraForm4Buttons1.BtnDopisz.Text = "&Dopisz tłumaczenie";
            this.infraForm4Buttons1.BtnDopisz.UseVisualStyleBackColor = true;
            // 
            // infraForm4Buttons1.BtnOk
            // 
            this.infraForm4Buttons1.BtnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.infraForm4Buttons1.BtnOk.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.infraForm4Buttons1.BtnOk.ImageIndex = 0;
            this.infraForm4Buttons1.BtnOk.Location = new System.Drawing.Point(244, 29);
            this.infraForm4Buttons1.BtnOk.Margin = new System.Windows.Forms.Padding(0);
            this.infraForm4Buttons1.BtnOk.Name = "btnOk";
            this.infraForm4Buttons1.BtnOk.TabIndex = 1;
            this.infraForm4Buttons1.BtnOk.Text = "&OK";
            this.infraForm4Buttons1.BtnOk.UseVisualStyleBackColor = true;
            this.infraForm4Buttons1.BtnOk.Visible = false;
            this.infraForm4Buttons1.BtnOkVisible = false;
            // 
            // infraForm4Buttons1.BtnUsun
            // 
            this.infraForm4Buttons1.BtnUsun.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.infraForm4Buttons1.BtnUsun.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.infraForm4Buttons1.BtnUsun.ImageIndex = 3;
            this.infraForm4Buttons1.BtnUsun.Location = new System.Drawing.Point(301, 0);
            this.infraForm4Buttons1.BtnUsun.Margin = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.infraForm4Buttons1.BtnUsun.Name = "btnUsun";
            this.infraForm4Buttons1.BtnUsun.Size = new System.Drawing.Size(135, 23);
            this.infraForm4Buttons1.BtnUsun.TabIndex = 4;
            this.infraForm4Buttons1.BtnUsun.Text = "&Usuń tłumaczenie";
            this.infraForm4Buttons1.BtnUsun.UseVisualStyleBackColor = true;
            // 
            // infraForm4Buttons1.BtnZmien
            // 
            this.infraForm4Buttons1.BtnZmien.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.infraForm4Buttons1.BtnZmien.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.infraForm4Buttons1.BtnZmien.ImageIndex = 2;
            this.infraForm4Buttons1.BtnZmien.Location = new System.Drawing.Point(160, 0);
            this.infraForm4Buttons1.BtnZmien.Margin = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.infraForm4Buttons1.BtnZmien.Name = "btnZmien";
            this.infraForm4Buttons1.BtnZmien.Size = new System.Drawing.Size(135, 23);
            this.infraForm4Buttons1.BtnZmien.TabIndex = 3;
            this.infraForm4Buttons1.BtnZmien.Text = "&Zmień tłumaczenie";
            this.infraForm4Buttons1.BtnZmien.UseVisualStyleBackColor = true;
            this.infraForm4Buttons1.Location = new System.Drawing.Point(366, 12);
            this.infraForm4Buttons1.Margin = new System.Windows.Forms.Padding(0);
            this.infraForm4Buttons1.Name = "infraForm4Buttons1";
            this.infraForm4Buttons1.Size = new System.Drawing.Size(436, 24);
            this.infraForm4Buttons1.TabIndex = 0;
            this.infraForm4Buttons1.DopiszClick += new System.EventHandler(this.infraForm4Buttons1_DopiszClick);
            this.infraForm4Buttons1.ZmienClick += new System.EventHandler(this.infraForm4Buttons1_ZmienClick);
            this.infraForm4Buttons1.UsunClick += new System.EventHandler(this.infraForm4Buttons1_UsunClick);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.panel1.Controls.Add(this.ifeExtender);
            this.panel1.Controls.Add(this.btnAnuluj);
            this.panel1.Controls.Add(this.btnOk);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 414);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(834, 48);
            this.panel1.TabIndex = 19;
            // 
            // cbxWyliczCene
            // 
            this.cbxWyliczCene.AutoSize = true;
            this.cbxWyliczCene.Location = new System.Drawing.Point(122, 149);
            this.cbxWyliczCene.Name = "cbxWyliczCene";
            this.cbxWyliczCene.Size = new System.Drawing.Size(419, 17);
            this.cbxWyliczCene.TabIndex = 12;
            this.cbxWyliczCene.Text = "Cena jest wyliczana przez program (w przeciwnym przypadku cenę podaje operator)";
            this.cbxWyliczCene.UseVisualStyleBackColor = true;
            this.cbxWyliczCene.Visible = false;
            // 
            // FrmCRMProduktyDM
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnAnuluj;
            this.ClientSize = new System.Drawing.Size(834, 462);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.panel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmCRMProduktyDM";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Produkt";
            this.Shown += new System.EventHandler(this.FrmCRMProduktyDM_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.txtKodProduktu)).EndInit();
            this.groupBox.ResumeLayout(false);
            this.groupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bdsXTabVat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsXTabVat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SWW)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtJM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNazwa)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgJezyki)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsProdJezyki)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsProdukty)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Infra.Formy.InfraTextBox txtKodProduktu;
        private System.Windows.Forms.Button btnAnuluj;
        private System.Windows.Forms.GroupBox groupBox;
        private Infra.Formy.InfraTextBox txtNazwa;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private Infra.Formy.InfraFormExtender ifeExtender;
        private System.Windows.Forms.Button btnOk;
        private Infra.Formy.InfraTextBox txtJM;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private Infra.Formy.InfraTextBox SWW;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cbProcVAT;
        private System.Windows.Forms.BindingSource bdsXTabVat;
        private CRM.DSXTabVat dsXTabVat;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel1;
        private Infra.Formy.InfraFlexGrid dgJezyki;
        private System.Windows.Forms.BindingSource bdsProdJezyki;
        private DSCRMProdukty dsProdukty;
        private Infra.Formy.InfraForm4Buttons infraForm4Buttons1;
        private System.Windows.Forms.CheckBox cbxWyliczCene;
    }
}
