namespace Faktura
{
    partial class FrmListaKontrahentow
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmListaKontrahentow));
            this.cbSySlow = new System.Windows.Forms.ComboBox();
            this.bdsXNagObEwO = new System.Windows.Forms.BindingSource(this.components);
            this.dsxSlKth = new Faktura.DSXSlKth();
            this.ifeExtender = new Infra.Formy.InfraFormExtender(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnNiezapłacone = new System.Windows.Forms.Button();
            this.btnWystawioneFaktury = new System.Windows.Forms.Button();
            this.btnEdytuj = new System.Windows.Forms.Button();
            this.btnNowy = new System.Windows.Forms.Button();
            this.cbxFiltr = new System.Windows.Forms.CheckBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label8 = new System.Windows.Forms.Label();
            this.grid = new Infra.Formy.InfraFlexGrid();
            this.bdsDane = new System.Windows.Forms.BindingSource(this.components);
            this.bdsXSlKth = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.bdsXNagObEwO)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsxSlKth)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsDane)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsXSlKth)).BeginInit();
            this.SuspendLayout();
            // 
            // cbSySlow
            // 
            this.cbSySlow.DataSource = this.bdsXNagObEwO;
            this.cbSySlow.DisplayMember = "NzSlow";
            this.cbSySlow.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSySlow.FormattingEnabled = true;
            this.cbSySlow.Location = new System.Drawing.Point(200, 12);
            this.cbSySlow.Name = "cbSySlow";
            this.cbSySlow.Size = new System.Drawing.Size(226, 21);
            this.cbSySlow.TabIndex = 13;
            this.cbSySlow.ValueMember = "SySlow";
            // 
            // bdsXNagObEwO
            // 
            this.bdsXNagObEwO.DataMember = "XNagObEw";
            this.bdsXNagObEwO.DataSource = this.dsxSlKth;
            // 
            // dsxSlKth
            // 
            this.dsxSlKth.DataSetName = "DSXSlKth";
            this.dsxSlKth.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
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
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(245)))), ((int)(((byte)(255)))));
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.btnNiezapłacone);
            this.panel1.Controls.Add(this.btnWystawioneFaktury);
            this.panel1.Controls.Add(this.btnEdytuj);
            this.panel1.Controls.Add(this.btnNowy);
            this.panel1.Controls.Add(this.cbxFiltr);
            this.panel1.Controls.Add(this.ifeExtender);
            this.panel1.Controls.Add(this.btnOk);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 632);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1120, 48);
            this.panel1.TabIndex = 69;
            // 
            // btnNiezapłacone
            // 
            this.btnNiezapłacone.Location = new System.Drawing.Point(236, 9);
            this.btnNiezapłacone.Name = "btnNiezapłacone";
            this.btnNiezapłacone.Size = new System.Drawing.Size(168, 23);
            this.btnNiezapłacone.TabIndex = 78;
            this.btnNiezapłacone.Text = "Nierozrachowane dokumenty";
            this.btnNiezapłacone.UseVisualStyleBackColor = true;
            this.btnNiezapłacone.Click += new System.EventHandler(this.btnNiezapłacone_Click);
            // 
            // btnWystawioneFaktury
            // 
            this.btnWystawioneFaktury.Location = new System.Drawing.Point(410, 9);
            this.btnWystawioneFaktury.Name = "btnWystawioneFaktury";
            this.btnWystawioneFaktury.Size = new System.Drawing.Size(130, 23);
            this.btnWystawioneFaktury.TabIndex = 77;
            this.btnWystawioneFaktury.Text = "Wystawione faktury";
            this.btnWystawioneFaktury.UseVisualStyleBackColor = true;
            this.btnWystawioneFaktury.Click += new System.EventHandler(this.btnWystawioneFaktury_Click);
            // 
            // btnEdytuj
            // 
            this.btnEdytuj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnEdytuj.Image = global::Faktura.Properties.Resources.Modyfikacja;
            this.btnEdytuj.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnEdytuj.Location = new System.Drawing.Point(818, 11);
            this.btnEdytuj.Name = "btnEdytuj";
            this.btnEdytuj.Size = new System.Drawing.Size(124, 23);
            this.btnEdytuj.TabIndex = 76;
            this.btnEdytuj.Text = "&Edytuj kontrahenta";
            this.btnEdytuj.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnEdytuj.UseVisualStyleBackColor = true;
            this.btnEdytuj.Click += new System.EventHandler(this.btnEdytuj_Click);
            // 
            // btnNowy
            // 
            this.btnNowy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNowy.Image = global::Faktura.Properties.Resources.Dopisywanie;
            this.btnNowy.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnNowy.Location = new System.Drawing.Point(688, 11);
            this.btnNowy.Name = "btnNowy";
            this.btnNowy.Size = new System.Drawing.Size(124, 23);
            this.btnNowy.TabIndex = 75;
            this.btnNowy.Text = "&Dopisz kontrahenta";
            this.btnNowy.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnNowy.UseVisualStyleBackColor = true;
            this.btnNowy.Click += new System.EventHandler(this.btnNowy_Click);
            // 
            // cbxFiltr
            // 
            this.cbxFiltr.AutoSize = true;
            this.cbxFiltr.Location = new System.Drawing.Point(12, 9);
            this.cbxFiltr.Name = "cbxFiltr";
            this.cbxFiltr.Size = new System.Drawing.Size(42, 17);
            this.cbxFiltr.TabIndex = 28;
            this.cbxFiltr.Text = "Filtr";
            this.cbxFiltr.UseVisualStyleBackColor = true;
            this.cbxFiltr.CheckedChanged += new System.EventHandler(this.cbxFiltr_CheckedChanged);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Image = global::Faktura.Properties.Resources.button_OK;
            this.btnOk.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnOk.Location = new System.Drawing.Point(997, 9);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(109, 23);
            this.btnOk.TabIndex = 25;
            this.btnOk.Text = "Wystaw &fakturę";
            this.btnOk.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.panel2.Controls.Add(this.label8);
            this.panel2.Controls.Add(this.cbSySlow);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1120, 46);
            this.panel2.TabIndex = 84;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(72, 15);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(104, 13);
            this.label8.TabIndex = 82;
            this.label8.Text = "Grupa kontrahentów";
            // 
            // grid
            // 
            this.grid.AllowFreezing = C1.Win.C1FlexGrid.AllowFreezingEnum.None;
            this.grid.AutoSearchDelay = 5D;
            this.grid.ColumnInfo = resources.GetString("grid.ColumnInfo");
            this.grid.DataSource = this.bdsDane;
            this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
            this.grid.FiltrIgnorujKolumne = null;
            this.grid.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.grid.Location = new System.Drawing.Point(0, 46);
            this.grid.Name = "grid";
            this.grid.OriginalFilter = "";
            this.grid.Rows.Count = 2;
            this.grid.Rows.DefaultSize = 17;
            this.grid.Rows.Fixed = 2;
            this.grid.Size = new System.Drawing.Size(1120, 586);
            this.grid.StyleInfo = resources.GetString("grid.StyleInfo");
            this.grid.TabIndex = 85;
            this.grid.OwnerDrawCell += new C1.Win.C1FlexGrid.OwnerDrawCellEventHandler(this.grid_OwnerDrawCell);
            this.grid.DoubleClick += new System.EventHandler(this.grid_DoubleClick);
            // 
            // bdsDane
            // 
            this.bdsDane.DataMember = "XNagObEw_XSlKth";
            this.bdsDane.DataSource = this.bdsXNagObEwO;
            // 
            // bdsXSlKth
            // 
            this.bdsXSlKth.DataMember = "XSlKth";
            this.bdsXSlKth.DataSource = this.dsxSlKth;
            // 
            // FrmListaKontrahentow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1120, 680);
            this.Controls.Add(this.grid);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "FrmListaKontrahentow";
            this.Text = "Lista kontrahentów";
            this.Shown += new System.EventHandler(this.FrmListaKontrahentow_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.bdsXNagObEwO)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsxSlKth)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsDane)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsXSlKth)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.ComboBox cbSySlow;
        private DSXSlKth dsxSlKth;
        private System.Windows.Forms.BindingSource bdsXNagObEwO;
        private Infra.Formy.InfraFormExtender ifeExtender;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label8;
        private Infra.Formy.InfraFlexGrid grid;
        private System.Windows.Forms.BindingSource bdsXSlKth;
        private System.Windows.Forms.CheckBox cbxFiltr;
        private System.Windows.Forms.Button btnNowy;
        private System.Windows.Forms.Button btnEdytuj;
        private System.Windows.Forms.Button btnWystawioneFaktury;
        private System.Windows.Forms.Button btnNiezapłacone;
        private System.Windows.Forms.BindingSource bdsDane;
    }
}
