namespace Wydruki.Prezentacja
{
    partial class FrmWyborUstawien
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmWyborUstawien));
            this.cmbJezyk = new Infra.Formy.InfraCombo();
            this.ds = new Wydruki.Prezentacja.DSJezykiWydruku();
            this.cmbStandard = new Infra.Formy.InfraCombo();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.btnAnuluj = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnUstawnienia = new System.Windows.Forms.Button();
            this.btnTlumacz = new System.Windows.Forms.Button();
            this.ifeExtend = new Infra.Formy.InfraFormExtender(this.components);
            this.btnOpcje = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbOpcje = new Infra.Formy.InfraCombo();
            this.lblDataWydruku = new System.Windows.Forms.Label();
            this.dtpDataWydruku = new Infra.Formy.InfraDateEdit();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblPreferencjaCzcionkiOpis = new System.Windows.Forms.Label();
            this.btnPreferencjaCzcionki = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtPreferencjaCzcionki = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpDataWydruku)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmbJezyk
            // 
            this.cmbJezyk._NazwaPola = "";
            this.cmbJezyk._PierwszaWartosc = -1;
            this.cmbJezyk._Wymagane = false;
            this.cmbJezyk.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.cmbJezyk.DataSource = this.ds;
            this.cmbJezyk.DisplayMember = "XJezyki.Nazwa";
            this.cmbJezyk.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbJezyk.FormattingEnabled = true;
            this.cmbJezyk.Location = new System.Drawing.Point(115, 8);
            this.cmbJezyk.Name = "cmbJezyk";
            this.cmbJezyk.NullText = null;
            this.cmbJezyk.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.cmbJezyk.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbJezyk.Size = new System.Drawing.Size(232, 21);
            this.cmbJezyk.TabIndex = 1;
            this.cmbJezyk.ValueMember = "XJezyki.SyJezyka";
            this.cmbJezyk.VisibleChanged += new System.EventHandler(this.cmbJezyk_VisibleChanged);
            // 
            // ds
            // 
            this.ds.DataSetName = "DSJezykiWydruku";
            this.ds.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // cmbStandard
            // 
            this.cmbStandard._NazwaPola = "";
            this.cmbStandard._PierwszaWartosc = -1;
            this.cmbStandard._Wymagane = false;
            this.cmbStandard.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.cmbStandard.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStandard.FormattingEnabled = true;
            this.cmbStandard.Items.AddRange(new object[] {
            "Według parametrów globalnych",
            "Według parametrów operatora"});
            this.cmbStandard.Location = new System.Drawing.Point(115, 46);
            this.cmbStandard.Name = "cmbStandard";
            this.cmbStandard.NullText = null;
            this.cmbStandard.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.cmbStandard.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbStandard.Size = new System.Drawing.Size(232, 21);
            this.cmbStandard.TabIndex = 3;
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Język wydruku";
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 50);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(93, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Standard wydruku";
            // 
            // btnAnuluj
            // 
            this.btnAnuluj.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAnuluj.Location = new System.Drawing.Point(352, 4);
            this.btnAnuluj.Name = "btnAnuluj";
            this.btnAnuluj.Size = new System.Drawing.Size(78, 23);
            this.btnAnuluj.TabIndex = 6;
            this.btnAnuluj.Text = "&Anuluj";
            this.btnAnuluj.UseVisualStyleBackColor = true;
            this.btnAnuluj.Click += new System.EventHandler(this.btnAnuluj_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnOK.Location = new System.Drawing.Point(268, 4);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(78, 23);
            this.btnOK.TabIndex = 5;
            this.btnOK.Text = "&OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnUstawnienia
            // 
            this.btnUstawnienia.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnUstawnienia.Location = new System.Drawing.Point(353, 45);
            this.btnUstawnienia.Name = "btnUstawnienia";
            this.btnUstawnienia.Size = new System.Drawing.Size(78, 23);
            this.btnUstawnienia.TabIndex = 4;
            this.btnUstawnienia.Text = "&Zmień/pokaż";
            this.btnUstawnienia.UseVisualStyleBackColor = true;
            this.btnUstawnienia.Click += new System.EventHandler(this.btnUstawnienia_Click);
            // 
            // btnTlumacz
            // 
            this.btnTlumacz.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnTlumacz.Location = new System.Drawing.Point(353, 7);
            this.btnTlumacz.Name = "btnTlumacz";
            this.btnTlumacz.Size = new System.Drawing.Size(78, 23);
            this.btnTlumacz.TabIndex = 2;
            this.btnTlumacz.Text = "&Tłumacz";
            this.btnTlumacz.UseVisualStyleBackColor = true;
            this.btnTlumacz.Click += new System.EventHandler(this.btnTlumacz_Click);
            // 
            // ifeExtend
            // 
            this.ifeExtend.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.ifeExtend.Location = new System.Drawing.Point(-2, 216);
            this.ifeExtend.Name = "ifeExtend";
            this.ifeExtend.Size = new System.Drawing.Size(446, 16);
            this.ifeExtend.SupressKeyEvents = false;
            this.ifeExtend.TabIndex = 7;
            this.ifeExtend.TabStop = false;
            // 
            // btnOpcje
            // 
            this.btnOpcje.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnOpcje.Location = new System.Drawing.Point(353, 83);
            this.btnOpcje.Name = "btnOpcje";
            this.btnOpcje.Size = new System.Drawing.Size(78, 23);
            this.btnOpcje.TabIndex = 10;
            this.btnOpcje.Text = "Z&mień/pokaż";
            this.btnOpcje.UseVisualStyleBackColor = true;
            this.btnOpcje.Click += new System.EventHandler(this.btnOpcje_Click);
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(3, 88);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(78, 13);
            this.label3.TabIndex = 9;
            this.label3.Text = "Opcje wydruku";
            // 
            // cmbOpcje
            // 
            this.cmbOpcje._NazwaPola = "";
            this.cmbOpcje._PierwszaWartosc = -1;
            this.cmbOpcje._Wymagane = false;
            this.cmbOpcje.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.cmbOpcje.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOpcje.FormattingEnabled = true;
            this.cmbOpcje.Items.AddRange(new object[] {
            "Według opcji globalnych",
            "Według opcji operatora"});
            this.cmbOpcje.Location = new System.Drawing.Point(115, 84);
            this.cmbOpcje.Name = "cmbOpcje";
            this.cmbOpcje.NullText = null;
            this.cmbOpcje.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.cmbOpcje.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbOpcje.Size = new System.Drawing.Size(232, 21);
            this.cmbOpcje.TabIndex = 8;
            // 
            // lblDataWydruku
            // 
            this.lblDataWydruku.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblDataWydruku.AutoSize = true;
            this.lblDataWydruku.Location = new System.Drawing.Point(3, 126);
            this.lblDataWydruku.Name = "lblDataWydruku";
            this.lblDataWydruku.Size = new System.Drawing.Size(73, 13);
            this.lblDataWydruku.TabIndex = 11;
            this.lblDataWydruku.Text = "Data wydruku";
            // 
            // dtpDataWydruku
            // 
            this.dtpDataWydruku._NazwaPola = "";
            this.dtpDataWydruku._Wymagane = true;
            this.dtpDataWydruku.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.dtpDataWydruku.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage")));
            this.dtpDataWydruku.ButtonImages.ModalImage = ((System.Drawing.Image)(resources.GetObject("resource.ModalImage")));
            this.dtpDataWydruku.Calendar.ShowClearButton = false;
            this.dtpDataWydruku.Calendar.UIStrings.Content = new string[] {
            "&Clear:&Wyczyść",
            "&Today:&Dziś"};
            this.dtpDataWydruku.EmptyAsNull = true;
            this.dtpDataWydruku.FormatType = C1.Win.C1Input.FormatTypeEnum.ShortDate;
            this.dtpDataWydruku.Location = new System.Drawing.Point(112, 123);
            this.dtpDataWydruku.Name = "dtpDataWydruku";
            this.dtpDataWydruku.Size = new System.Drawing.Size(238, 20);
            this.dtpDataWydruku.TabIndex = 12;
            this.dtpDataWydruku.Tag = null;
            this.dtpDataWydruku.ValueChanged += new System.EventHandler(this.dtpDataWydruku_ValueChanged);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.cmbJezyk, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.dtpDataWydruku, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.btnTlumacz, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblDataWydruku, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.label2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.btnOpcje, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.cmbStandard, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.cmbOpcje, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.label3, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.btnUstawnienia, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblPreferencjaCzcionkiOpis, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.btnPreferencjaCzcionki, 2, 4);
            this.tableLayoutPanel1.Controls.Add(this.txtPreferencjaCzcionki, 1, 4);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 5;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(434, 194);
            this.tableLayoutPanel1.TabIndex = 13;
            // 
            // lblPreferencjaCzcionkiOpis
            // 
            this.lblPreferencjaCzcionkiOpis.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblPreferencjaCzcionkiOpis.AutoSize = true;
            this.lblPreferencjaCzcionkiOpis.Location = new System.Drawing.Point(3, 166);
            this.lblPreferencjaCzcionkiOpis.Name = "lblPreferencjaCzcionkiOpis";
            this.lblPreferencjaCzcionkiOpis.Size = new System.Drawing.Size(106, 13);
            this.lblPreferencjaCzcionkiOpis.TabIndex = 13;
            this.lblPreferencjaCzcionkiOpis.Text = "Preferencje czcionki:";
            // 
            // btnPreferencjaCzcionki
            // 
            this.btnPreferencjaCzcionki.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnPreferencjaCzcionki.Location = new System.Drawing.Point(353, 161);
            this.btnPreferencjaCzcionki.Name = "btnPreferencjaCzcionki";
            this.btnPreferencjaCzcionki.Size = new System.Drawing.Size(78, 23);
            this.btnPreferencjaCzcionki.TabIndex = 14;
            this.btnPreferencjaCzcionki.Text = "Zmień/pokaż";
            this.btnPreferencjaCzcionki.UseVisualStyleBackColor = true;
            this.btnPreferencjaCzcionki.Click += new System.EventHandler(this.btnPreferencjaCzcionki_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnAnuluj);
            this.panel1.Controls.Add(this.btnOK);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 194);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(434, 32);
            this.panel1.TabIndex = 14;
            // 
            // txtPreferencjaCzcionki
            // 
            this.txtPreferencjaCzcionki.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtPreferencjaCzcionki.Location = new System.Drawing.Point(115, 163);
            this.txtPreferencjaCzcionki.Name = "txtPreferencjaCzcionki";
            this.txtPreferencjaCzcionki.ReadOnly = true;
            this.txtPreferencjaCzcionki.Size = new System.Drawing.Size(232, 20);
            this.txtPreferencjaCzcionki.TabIndex = 15;
            this.txtPreferencjaCzcionki.TabStop = false;
            // 
            // FrmWyborUstawien
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnAnuluj;
            this.ClientSize = new System.Drawing.Size(434, 226);
            this.ControlBox = false;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.ifeExtend);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmWyborUstawien";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FrmWyborUstawien";
            this.Load += new System.EventHandler(this.FrmWyborUstawien_Load);
            this.Shown += new System.EventHandler(this.FrmWyborUstawien_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.ds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpDataWydruku)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private Infra.Formy.InfraCombo cmbJezyk;
        private Infra.Formy.InfraCombo cmbStandard;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnAnuluj;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnUstawnienia;
        private System.Windows.Forms.Button btnTlumacz;
        private DSJezykiWydruku ds;
        private Infra.Formy.InfraFormExtender ifeExtend;
        private System.Windows.Forms.Button btnOpcje;
        private System.Windows.Forms.Label label3;
        private Infra.Formy.InfraCombo cmbOpcje;
        private System.Windows.Forms.Label lblDataWydruku;
        private Infra.Formy.InfraDateEdit dtpDataWydruku;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label lblPreferencjaCzcionkiOpis;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnPreferencjaCzcionki;
        private System.Windows.Forms.TextBox txtPreferencjaCzcionki;
    }
}
