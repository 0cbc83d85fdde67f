namespace Infra.KP.Kooperacja.EInfra.Widok
{
    partial class FrmZarzadzanieKontami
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmZarzadzanieKontami));
            this.panel1 = new System.Windows.Forms.Panel();
            this.dgMain = new Infra.Formy.InfraFlexGrid();
            this.bds = new System.Windows.Forms.BindingSource(this.components);
            this.ds = new Infra.KP.Kooperacja.EInfra.Model.DSKooperacja();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btnZaznaczWszystko = new System.Windows.Forms.LinkLabel();
            this.lblInformacja = new System.Windows.Forms.Label();
            this.infraFormExtender1 = new Infra.Formy.InfraFormExtender(this.components);
            this.panel2 = new System.Windows.Forms.Panel();
            this.filterCheckBox1 = new Infra.Formy.FilterCheckBox();
            this.btnSkasujKonto = new System.Windows.Forms.Button();
            this.btnUtworzKonto = new System.Windows.Forms.Button();
            this.btnRaport = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).BeginInit();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.dgMain);
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Controls.Add(this.infraFormExtender1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(734, 396);
            this.panel1.TabIndex = 0;
            // 
            // dgMain
            // 
            this.dgMain._TabTylkoPoEdytowalnych = true;
            this.dgMain.AllowEditing = true;
            this.dgMain.AutoSearchDelay = 5D;
            this.dgMain.ColumnInfo = resources.GetString("dgMain.ColumnInfo");
            this.dgMain.Cursor = System.Windows.Forms.Cursors.Default;
            this.dgMain.DataSource = this.bds;
            this.dgMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgMain.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
            this.dgMain.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.dgMain.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.None;
            this.dgMain.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcrossOut;
            this.dgMain.Location = new System.Drawing.Point(0, 55);
            this.dgMain.Name = "dgMain";
            this.dgMain.OriginalFilter = "";
            this.dgMain.Rows.Count = 2;
            this.dgMain.Rows.DefaultSize = 17;
            this.dgMain.Rows.Fixed = 2;
            this.dgMain.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
            this.dgMain.Size = new System.Drawing.Size(734, 341);
            this.dgMain.StyleInfo = resources.GetString("dgMain.StyleInfo");
            this.dgMain.TabIndex = 1;
            this.dgMain.OwnerDrawCell += new C1.Win.C1FlexGrid.OwnerDrawCellEventHandler(this.dgMain_OwnerDrawCell);
            this.dgMain.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dgMain_KeyPress);
            // 
            // bds
            // 
            this.bds.DataMember = "ZarzadzanieKontami";
            this.bds.DataSource = this.ds;
            this.bds.Filter = "";
            // 
            // ds
            // 
            this.ds.DataSetName = "DSKooperacja";
            this.ds.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.btnZaznaczWszystko);
            this.panel3.Controls.Add(this.lblInformacja);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(734, 55);
            this.panel3.TabIndex = 0;
            // 
            // btnZaznaczWszystko
            // 
            this.btnZaznaczWszystko.AutoSize = true;
            this.btnZaznaczWszystko.Location = new System.Drawing.Point(12, 33);
            this.btnZaznaczWszystko.Name = "btnZaznaczWszystko";
            this.btnZaznaczWszystko.Size = new System.Drawing.Size(127, 13);
            this.btnZaznaczWszystko.TabIndex = 1;
            this.btnZaznaczWszystko.TabStop = true;
            this.btnZaznaczWszystko.Text = "Zaznacz wszystkie osoby";
            this.btnZaznaczWszystko.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.btnZaznaczWszystko_LinkClicked);
            // 
            // lblInformacja
            // 
            this.lblInformacja.AutoSize = true;
            this.lblInformacja.Location = new System.Drawing.Point(12, 9);
            this.lblInformacja.Name = "lblInformacja";
            this.lblInformacja.Size = new System.Drawing.Size(370, 13);
            this.lblInformacja.TabIndex = 0;
            this.lblInformacja.Text = "Wybierz osoby, dla których utworzyć / skasować konto na serwerze e-usług.";
            // 
            // infraFormExtender1
            // 
            this.infraFormExtender1.Location = new System.Drawing.Point(101, 148);
            this.infraFormExtender1.Name = "infraFormExtender1";
            this.infraFormExtender1.Size = new System.Drawing.Size(446, 16);
            this.infraFormExtender1.SupressKeyEvents = false;
            this.infraFormExtender1.TabIndex = 2;
            this.infraFormExtender1.TabStop = false;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.filterCheckBox1);
            this.panel2.Controls.Add(this.btnSkasujKonto);
            this.panel2.Controls.Add(this.btnUtworzKonto);
            this.panel2.Controls.Add(this.btnRaport);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 396);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(734, 37);
            this.panel2.TabIndex = 1;
            // 
            // filterCheckBox1
            // 
            this.filterCheckBox1.AutoSize = true;
            this.filterCheckBox1.Grid = this.dgMain;
            this.filterCheckBox1.Location = new System.Drawing.Point(15, 10);
            this.filterCheckBox1.Name = "filterCheckBox1";
            this.filterCheckBox1.Size = new System.Drawing.Size(42, 17);
            this.filterCheckBox1.TabIndex = 3;
            this.filterCheckBox1.TabStop = false;
            this.filterCheckBox1.Text = "&Filtr";
            this.filterCheckBox1.UseVisualStyleBackColor = true;
            // 
            // btnSkasujKonto
            // 
            this.btnSkasujKonto.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSkasujKonto.Location = new System.Drawing.Point(612, 6);
            this.btnSkasujKonto.Name = "btnSkasujKonto";
            this.btnSkasujKonto.Size = new System.Drawing.Size(110, 23);
            this.btnSkasujKonto.TabIndex = 2;
            this.btnSkasujKonto.Text = "&Skasuj konto";
            this.btnSkasujKonto.UseVisualStyleBackColor = true;
            this.btnSkasujKonto.Click += new System.EventHandler(this.btnSkasujKonto_Click);
            // 
            // btnUtworzKonto
            // 
            this.btnUtworzKonto.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUtworzKonto.Location = new System.Drawing.Point(498, 6);
            this.btnUtworzKonto.Name = "btnUtworzKonto";
            this.btnUtworzKonto.Size = new System.Drawing.Size(110, 23);
            this.btnUtworzKonto.TabIndex = 1;
            this.btnUtworzKonto.Text = "&Utwórz konto";
            this.btnUtworzKonto.UseVisualStyleBackColor = true;
            this.btnUtworzKonto.Click += new System.EventHandler(this.btnUtworzKonto_Click);
            // 
            // btnRaport
            // 
            this.btnRaport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRaport.Location = new System.Drawing.Point(382, 6);
            this.btnRaport.Name = "btnRaport";
            this.btnRaport.Size = new System.Drawing.Size(110, 23);
            this.btnRaport.TabIndex = 0;
            this.btnRaport.Text = "&Raport działań";
            this.btnRaport.UseVisualStyleBackColor = true;
            this.btnRaport.Click += new System.EventHandler(this.btnRaport_Click);
            // 
            // FrmZarzadzanieKontami
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(734, 433);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Name = "FrmZarzadzanieKontami";
            this.Text = "Zarządzanie kontami pracowników na serwerze e-usług";
            this.Shown += new System.EventHandler(this.FrmZarzadzanieKontami_Shown);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btnSkasujKonto;
        private System.Windows.Forms.Button btnUtworzKonto;
        private System.Windows.Forms.Button btnRaport;
        private Infra.Formy.InfraFormExtender infraFormExtender1;
        private System.Windows.Forms.BindingSource bds;
        private Infra.KP.Kooperacja.EInfra.Model.DSKooperacja ds;
        private Infra.Formy.InfraFlexGrid dgMain;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.LinkLabel btnZaznaczWszystko;
        private System.Windows.Forms.Label lblInformacja;
        private Infra.Formy.FilterCheckBox filterCheckBox1;
    }
}
