namespace Infra.KP.ImportZUS
{
    partial class FrmEZLA_Dysponowanie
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmEZLA_Dysponowanie));
            this.panel3 = new System.Windows.Forms.Panel();
            this.infraFormExtender1 = new Infra.Formy.InfraFormExtender(this.components);
            this.btnZarejestruj = new System.Windows.Forms.Button();
            this.btnKwalifikacja = new System.Windows.Forms.Button();
            this.dgMain = new Infra.Formy.InfraFlexGrid();
            this.bds = new System.Windows.Forms.BindingSource(this.components);
            this.ds = new DSImportZus();
            this.bdsUmowy = new System.Windows.Forms.BindingSource(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.textBox6 = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.dgUmowy = new Infra.Formy.InfraFlexGrid();
            this.btnUsun = new System.Windows.Forms.Button();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsUmowy)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgUmowy)).BeginInit();
            this.SuspendLayout();
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.btnUsun);
            this.panel3.Controls.Add(this.infraFormExtender1);
            this.panel3.Controls.Add(this.btnZarejestruj);
            this.panel3.Controls.Add(this.btnKwalifikacja);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 433);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(1007, 36);
            this.panel3.TabIndex = 3;
            // 
            // infraFormExtender1
            // 
            this.infraFormExtender1.Location = new System.Drawing.Point(549, 8);
            this.infraFormExtender1.Name = "infraFormExtender1";
            this.infraFormExtender1.Size = new System.Drawing.Size(446, 16);
            this.infraFormExtender1.SupressKeyEvents = false;
            this.infraFormExtender1.TabIndex = 5;
            this.infraFormExtender1.TabStop = false;
            this.infraFormExtender1.Visible = false;
            // 
            // btnZarejestruj
            // 
            this.btnZarejestruj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnZarejestruj.Image = global::Infra.KP.Properties.Resources.button_OK;
            this.btnZarejestruj.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnZarejestruj.Location = new System.Drawing.Point(268, 7);
            this.btnZarejestruj.Name = "btnZarejestruj";
            this.btnZarejestruj.Size = new System.Drawing.Size(175, 23);
            this.btnZarejestruj.TabIndex = 1;
            this.btnZarejestruj.Text = "&Zarejestruj nieobecność";
            this.btnZarejestruj.UseVisualStyleBackColor = true;
            this.btnZarejestruj.Click += new System.EventHandler(this.btnZarejestruj_Click);
            // 
            // btnKwalifikacja
            // 
            this.btnKwalifikacja.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnKwalifikacja.Image = global::Infra.KP.Properties.Resources.Modyfikacja_zestaw;
            this.btnKwalifikacja.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnKwalifikacja.Location = new System.Drawing.Point(12, 7);
            this.btnKwalifikacja.Name = "btnKwalifikacja";
            this.btnKwalifikacja.Size = new System.Drawing.Size(250, 23);
            this.btnKwalifikacja.TabIndex = 0;
            this.btnKwalifikacja.Text = "&Kwalifikacja danych do rejestracji";
            this.btnKwalifikacja.UseVisualStyleBackColor = true;
            this.btnKwalifikacja.Click += new System.EventHandler(this.btnKwalifikacja_Click);
            // 
            // dgMain
            // 
            this.dgMain._ZmieniajWysokosc = true;
            this.dgMain.AutoSearchDelay = 5D;
            this.dgMain.ColumnInfo = resources.GetString("dgMain.ColumnInfo");
            this.dgMain.DataSource = this.bds;
            this.dgMain.Dock = System.Windows.Forms.DockStyle.Top;
            this.dgMain.FiltrIgnorujKolumne = null;
            this.dgMain.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.dgMain.Location = new System.Drawing.Point(0, 0);
            this.dgMain.Name = "dgMain";
            this.dgMain.OriginalFilter = "";
            this.dgMain.Rows.Count = 2;
            this.dgMain.Rows.DefaultSize = 17;
            this.dgMain.Rows.Fixed = 2;
            this.dgMain.Size = new System.Drawing.Size(1007, 246);
            this.dgMain.StyleInfo = resources.GetString("dgMain.StyleInfo");
            this.dgMain.TabIndex = 4;
            this.dgMain.Click += new System.EventHandler(this.dgMain_Click);
            // 
            // bds
            // 
            this.bds.DataMember = "KPImportZLA";
            this.bds.DataSource = this.ds;
            // 
            // ds
            // 
            this.ds.DataSetName = "DSImportZus";
            this.ds.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // bdsUmowy
            // 
            this.bdsUmowy.DataMember = "KPImportZLA_KPImportZLAUmowy";
            this.bdsUmowy.DataSource = this.bds;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.dgUmowy);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 246);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1007, 187);
            this.panel1.TabIndex = 5;
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.Controls.Add(this.textBox6);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.textBox3);
            this.panel2.Controls.Add(this.textBox2);
            this.panel2.Controls.Add(this.textBox1);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Location = new System.Drawing.Point(599, 6);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(408, 176);
            this.panel2.TabIndex = 6;
            // 
            // textBox6
            // 
            this.textBox6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox6.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bds, "CustDaneLekarza", true));
            this.textBox6.Location = new System.Drawing.Point(6, 104);
            this.textBox6.Name = "textBox6";
            this.textBox6.ReadOnly = true;
            this.textBox6.Size = new System.Drawing.Size(396, 20);
            this.textBox6.TabIndex = 6;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 88);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(70, 13);
            this.label2.TabIndex = 5;
            this.label2.Text = "Dane lekarza";
            // 
            // textBox3
            // 
            this.textBox3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox3.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bds, "CustPrzychAdres", true));
            this.textBox3.Location = new System.Drawing.Point(6, 68);
            this.textBox3.Name = "textBox3";
            this.textBox3.ReadOnly = true;
            this.textBox3.Size = new System.Drawing.Size(396, 20);
            this.textBox3.TabIndex = 4;
            // 
            // textBox2
            // 
            this.textBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bds, "PrzychMiasto", true));
            this.textBox2.Location = new System.Drawing.Point(6, 43);
            this.textBox2.Name = "textBox2";
            this.textBox2.ReadOnly = true;
            this.textBox2.Size = new System.Drawing.Size(396, 20);
            this.textBox2.TabIndex = 3;
            // 
            // textBox1
            // 
            this.textBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bds, "PrzychNazwa", true));
            this.textBox1.Location = new System.Drawing.Point(6, 17);
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.Size = new System.Drawing.Size(396, 20);
            this.textBox1.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 1);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(87, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Dane przychodni";
            // 
            // dgUmowy
            // 
            this.dgUmowy._ZmieniajWysokosc = true;
            this.dgUmowy.AutoSearchDelay = 5D;
            this.dgUmowy.ColumnInfo = resources.GetString("dgUmowy.ColumnInfo");
            this.dgUmowy.DataSource = this.bdsUmowy;
            this.dgUmowy.Dock = System.Windows.Forms.DockStyle.Left;
            this.dgUmowy.FiltrIgnorujKolumne = null;
            this.dgUmowy.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.dgUmowy.Location = new System.Drawing.Point(0, 0);
            this.dgUmowy.Name = "dgUmowy";
            this.dgUmowy.OriginalFilter = "";
            this.dgUmowy.Rows.Count = 2;
            this.dgUmowy.Rows.DefaultSize = 17;
            this.dgUmowy.Rows.Fixed = 2;
            this.dgUmowy.Size = new System.Drawing.Size(593, 187);
            this.dgUmowy.StyleInfo = resources.GetString("dgUmowy.StyleInfo");
            this.dgUmowy.TabIndex = 5;
            this.dgUmowy.Click += new System.EventHandler(this.infraFlexGrid1_Click);
            // 
            // btnUsun
            // 
            this.btnUsun.Image = global::Infra.KP.Properties.Resources.Usuwanie;
            this.btnUsun.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnUsun.Location = new System.Drawing.Point(904, 7);
            this.btnUsun.Name = "btnUsun";
            this.btnUsun.Size = new System.Drawing.Size(100, 23);
            this.btnUsun.TabIndex = 6;
            this.btnUsun.Text = "Usuń E-ZLA";
            this.btnUsun.UseVisualStyleBackColor = true;
            this.btnUsun.Click += new System.EventHandler(this.btnUsun_Click);
            // 
            // FrmEZLA_Dysponowanie
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1007, 469);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.dgMain);
            this.Controls.Add(this.panel3);
            this.Name = "FrmEZLA_Dysponowanie";
            this.Text = "E-ZLA - Dysponowane";
            this.Load += new System.EventHandler(this.FrmEZLA_Dysponowanie_Load);
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsUmowy)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgUmowy)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Button btnZarejestruj;
        private System.Windows.Forms.Button btnKwalifikacja;
        private Infra.Formy.InfraFlexGrid dgMain;
        private System.Windows.Forms.BindingSource bds;
        private DSImportZus ds;
        private Infra.Formy.InfraFormExtender infraFormExtender1;
        private System.Windows.Forms.BindingSource bdsUmowy;
        private System.Windows.Forms.Panel panel1;
        private Infra.Formy.InfraFlexGrid dgUmowy;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.TextBox textBox3;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.TextBox textBox6;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnUsun;
    }
}
