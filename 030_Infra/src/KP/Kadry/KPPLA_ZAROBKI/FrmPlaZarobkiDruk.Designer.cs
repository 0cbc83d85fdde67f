namespace Infra.KP.Kadry.KPPLA_ZAROBKI
{
    partial class FrmPlaZarobkiDruk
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnAnuluj = new System.Windows.Forms.Button();
            this.btnDrukuj = new System.Windows.Forms.Button();
            this.infraFormExtender = new Infra.Formy.InfraFormExtender(this.components);
            this.label6 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rbPodatkowy = new System.Windows.Forms.RadioButton();
            this.rbObrachunkowy = new System.Windows.Forms.RadioButton();
            this.rok1 = new Infra.Formy.Rok();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.bdsRejestrLP = new System.Windows.Forms.BindingSource(this.components);
            this.cmbRejestrLP = new System.Windows.Forms.ComboBox();
            this.bdsRaporty = new System.Windows.Forms.BindingSource(this.components);
            this.dsRaportyWykaz = new Infra.KP.RaportyOZatrudnionych.DSRaportyWykaz();
            this.cmbNrRaportu = new Infra.Formy.InfraCombo();
            this.label3 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bdsRejestrLP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsRaporty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsRaportyWykaz)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.btnAnuluj);
            this.panel1.Controls.Add(this.btnDrukuj);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 196);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(392, 44);
            this.panel1.TabIndex = 0;
            // 
            // btnAnuluj
            // 
            this.btnAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAnuluj.Image = global::Infra.KP.Properties.Resources.button_Anuluj;
            this.btnAnuluj.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAnuluj.Location = new System.Drawing.Point(305, 11);
            this.btnAnuluj.Name = "btnAnuluj";
            this.btnAnuluj.Size = new System.Drawing.Size(75, 23);
            this.btnAnuluj.TabIndex = 6;
            this.btnAnuluj.Text = "&Anuluj";
            this.btnAnuluj.UseVisualStyleBackColor = true;
            // 
            // btnDrukuj
            // 
            this.btnDrukuj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDrukuj.Image = global::Infra.KP.Properties.Resources.Drukowanie;
            this.btnDrukuj.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDrukuj.Location = new System.Drawing.Point(224, 11);
            this.btnDrukuj.Name = "btnDrukuj";
            this.btnDrukuj.Size = new System.Drawing.Size(75, 23);
            this.btnDrukuj.TabIndex = 0;
            this.btnDrukuj.Text = "Drukuj";
            this.btnDrukuj.UseVisualStyleBackColor = true;
            this.btnDrukuj.Click += new System.EventHandler(this.btnDrukuj_Click);
            // 
            // infraFormExtender
            // 
            this.infraFormExtender.Location = new System.Drawing.Point(20, 166);
            this.infraFormExtender.Name = "infraFormExtender";
            this.infraFormExtender.Size = new System.Drawing.Size(446, 16);
            this.infraFormExtender.SupressKeyEvents = false;
            this.infraFormExtender.TabIndex = 13;
            this.infraFormExtender.TabStop = false;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(7, 70);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(83, 13);
            this.label6.TabIndex = 20;
            this.label6.Text = "Rejestr list płac:";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rbPodatkowy);
            this.groupBox1.Controls.Add(this.rbObrachunkowy);
            this.groupBox1.Location = new System.Drawing.Point(119, 5);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(261, 63);
            this.groupBox1.TabIndex = 25;
            this.groupBox1.TabStop = false;
            // 
            // rbPodatkowy
            // 
            this.rbPodatkowy.AutoSize = true;
            this.rbPodatkowy.Location = new System.Drawing.Point(18, 37);
            this.rbPodatkowy.Name = "rbPodatkowy";
            this.rbPodatkowy.Size = new System.Drawing.Size(100, 17);
            this.rbPodatkowy.TabIndex = 1;
            this.rbPodatkowy.Text = "Rok podatkowy";
            this.rbPodatkowy.UseVisualStyleBackColor = true;
            // 
            // rbObrachunkowy
            // 
            this.rbObrachunkowy.AutoSize = true;
            this.rbObrachunkowy.Checked = true;
            this.rbObrachunkowy.Location = new System.Drawing.Point(18, 14);
            this.rbObrachunkowy.Name = "rbObrachunkowy";
            this.rbObrachunkowy.Size = new System.Drawing.Size(118, 17);
            this.rbObrachunkowy.TabIndex = 0;
            this.rbObrachunkowy.TabStop = true;
            this.rbObrachunkowy.Text = "Rok obrachunkowy";
            this.rbObrachunkowy.UseVisualStyleBackColor = true;
            this.rbObrachunkowy.CheckedChanged += new System.EventHandler(this.rbObrachunkowy_CheckedChanged);
            // 
            // rok1
            // 
            this.rok1.Location = new System.Drawing.Point(41, 12);
            this.rok1.Name = "rok1";
            this.rok1.PoczatekWieku = 2001;
            this.rok1.Size = new System.Drawing.Size(72, 24);
            this.rok1.TabIndex = 26;
            this.rok1.Wartosc = 1;
            this.rok1.WykrzyknikZLewej = true;
            this.rok1.Validated += new System.EventHandler(this.rok1_Validated);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(7, 12);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(30, 13);
            this.label2.TabIndex = 27;
            this.label2.Text = "Rok:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(7, 98);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(42, 13);
            this.label1.TabIndex = 28;
            this.label1.Text = "Raport:";
            // 
            // bdsRejestrLP
            // 
            this.bdsRejestrLP.DataSource = typeof(Infra.Typy.KodOpis);
            // 
            // cmbRejestrLP
            // 
            this.cmbRejestrLP.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cmbRejestrLP.DataSource = this.bdsRejestrLP;
            this.cmbRejestrLP.DisplayMember = "Opis";
            this.cmbRejestrLP.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRejestrLP.FormattingEnabled = true;
            this.cmbRejestrLP.Location = new System.Drawing.Point(120, 74);
            this.cmbRejestrLP.Name = "cmbRejestrLP";
            this.cmbRejestrLP.Size = new System.Drawing.Size(260, 21);
            this.cmbRejestrLP.TabIndex = 30;
            this.cmbRejestrLP.ValueMember = "Kod";
            // 
            // bdsRaporty
            // 
            this.bdsRaporty.DataMember = "KPRaportyTytuly";
            this.bdsRaporty.DataSource = this.dsRaportyWykaz;
            this.bdsRaporty.Filter = "";
            this.bdsRaporty.CurrentChanged += new System.EventHandler(this.bdsRaporty_CurrentChanged);
            // 
            // dsRaportyWykaz
            // 
            this.dsRaportyWykaz.DataSetName = "DSRaportyWykaz";
            this.dsRaportyWykaz.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // cmbNrRaportu
            // 
            this.cmbNrRaportu._NazwaPola = "";
            this.cmbNrRaportu._PierwszaWartosc = -1;
            this.cmbNrRaportu._Wymagane = true;
            this.cmbNrRaportu.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cmbNrRaportu.BtnSzukajVisible = true;
            this.cmbNrRaportu.DataSource = this.bdsRaporty;
            this.cmbNrRaportu.DisplayMember = "TytulRaportu";
            this.cmbNrRaportu.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbNrRaportu.FormattingEnabled = true;
            this.cmbNrRaportu.Location = new System.Drawing.Point(120, 101);
            this.cmbNrRaportu.Name = "cmbNrRaportu";
            this.cmbNrRaportu.NullText = null;
            this.cmbNrRaportu.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.cmbNrRaportu.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbNrRaportu.Size = new System.Drawing.Size(260, 21);
            this.cmbNrRaportu.TabIndex = 31;
            this.cmbNrRaportu.ValueMember = "NrRaportu";
            this.cmbNrRaportu.BtnSzukajClick += new System.EventHandler(this.cmbNrRaportu_BtnSzukajClick);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(3, 11);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(0, 13);
            this.label3.TabIndex = 32;
            // 
            // FrmPlaZarobkiDruk
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(392, 240);
            this.Controls.Add(this.cmbNrRaportu);
            this.Controls.Add(this.cmbRejestrLP);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.rok1);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.infraFormExtender);
            this.Controls.Add(this.panel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmPlaZarobkiDruk";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Wybór danych do wydruku kartoteki zarobkowej";
            this.Load += new System.EventHandler(this.FrmPlaZarobkiDruk_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bdsRejestrLP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsRaporty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsRaportyWykaz)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnDrukuj;
        private System.Windows.Forms.Button btnAnuluj;
        private Infra.Formy.InfraFormExtender infraFormExtender;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rbPodatkowy;
        private System.Windows.Forms.RadioButton rbObrachunkowy;
        private Infra.Formy.Rok rok1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.BindingSource bdsRejestrLP;
        private System.Windows.Forms.ComboBox cmbRejestrLP;
        private System.Windows.Forms.BindingSource bdsRaporty;
        private Infra.KP.RaportyOZatrudnionych.DSRaportyWykaz dsRaportyWykaz;
        private Infra.Formy.InfraCombo cmbNrRaportu;
        private System.Windows.Forms.Label label3;
    }
}
