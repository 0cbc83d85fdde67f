namespace Infra.KP.Kadry.KPEKP_RENREDOR.Widok
{
    partial class UCPlanUrlopu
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCPlanUrlopu));
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnDrukuj = new System.Windows.Forms.Button();
            this.btnZarejestrujUrlop = new System.Windows.Forms.Button();
            this.btnUsun = new System.Windows.Forms.Button();
            this.btnDopisz = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.calKalendarz = new System.Windows.Forms.MonthCalendar();
            this.lblKalendarz = new System.Windows.Forms.Label();
            this.dgPlanUrlopu = new Infra.Formy.InfraFlexGrid();
            this.bds = new System.Windows.Forms.BindingSource(this.components);
            this.ds = new Infra.KP.Kadry.KPEKP.Model.DSHarmonogramy();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgPlanUrlopu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnDrukuj);
            this.panel1.Controls.Add(this.btnZarejestrujUrlop);
            this.panel1.Controls.Add(this.btnUsun);
            this.panel1.Controls.Add(this.btnDopisz);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 363);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(747, 38);
            this.panel1.TabIndex = 0;
            // 
            // btnDrukuj
            // 
            this.btnDrukuj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDrukuj.Image = global::Infra.KP.Properties.Resources.Drukowanie;
            this.btnDrukuj.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDrukuj.Location = new System.Drawing.Point(639, 6);
            this.btnDrukuj.Name = "btnDrukuj";
            this.btnDrukuj.Size = new System.Drawing.Size(103, 23);
            this.btnDrukuj.TabIndex = 3;
            this.btnDrukuj.Text = "D&rukuj";
            this.btnDrukuj.UseVisualStyleBackColor = true;
            this.btnDrukuj.Click += new System.EventHandler(this.btnDrukuj_Click);
            // 
            // btnZarejestrujUrlop
            // 
            this.btnZarejestrujUrlop.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnZarejestrujUrlop.Location = new System.Drawing.Point(530, 6);
            this.btnZarejestrujUrlop.Name = "btnZarejestrujUrlop";
            this.btnZarejestrujUrlop.Size = new System.Drawing.Size(103, 23);
            this.btnZarejestrujUrlop.TabIndex = 2;
            this.btnZarejestrujUrlop.Text = "&Zarejestruj urlop";
            this.btnZarejestrujUrlop.UseVisualStyleBackColor = true;
            this.btnZarejestrujUrlop.Click += new System.EventHandler(this.btnZarejestrujUrlop_Click);
            // 
            // btnUsun
            // 
            this.btnUsun.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUsun.Image = global::Infra.KP.Properties.Resources.Usuwanie;
            this.btnUsun.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnUsun.Location = new System.Drawing.Point(421, 6);
            this.btnUsun.Name = "btnUsun";
            this.btnUsun.Size = new System.Drawing.Size(103, 23);
            this.btnUsun.TabIndex = 1;
            this.btnUsun.Text = "&Usuń";
            this.btnUsun.UseVisualStyleBackColor = true;
            this.btnUsun.Click += new System.EventHandler(this.btnUsun_Click);
            // 
            // btnDopisz
            // 
            this.btnDopisz.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDopisz.Image = global::Infra.KP.Properties.Resources.Dopisywanie;
            this.btnDopisz.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDopisz.Location = new System.Drawing.Point(312, 6);
            this.btnDopisz.Name = "btnDopisz";
            this.btnDopisz.Size = new System.Drawing.Size(103, 23);
            this.btnDopisz.TabIndex = 0;
            this.btnDopisz.Text = "&Dopisz";
            this.btnDopisz.UseVisualStyleBackColor = true;
            this.btnDopisz.Click += new System.EventHandler(this.btnDopisz_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.panel3);
            this.panel2.Controls.Add(this.dgPlanUrlopu);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(747, 363);
            this.panel2.TabIndex = 1;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.calKalendarz);
            this.panel3.Controls.Add(this.lblKalendarz);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(415, 0);
            this.panel3.Name = "panel3";
            this.panel3.Padding = new System.Windows.Forms.Padding(6);
            this.panel3.Size = new System.Drawing.Size(332, 363);
            this.panel3.TabIndex = 0;
            // 
            // calKalendarz
            // 
            this.calKalendarz.CalendarDimensions = new System.Drawing.Size(1, 2);
            this.calKalendarz.Dock = System.Windows.Forms.DockStyle.Fill;
            this.calKalendarz.Location = new System.Drawing.Point(6, 36);
            this.calKalendarz.MaxSelectionCount = 9999;
            this.calKalendarz.Name = "calKalendarz";
            this.calKalendarz.TabIndex = 0;
            // 
            // lblKalendarz
            // 
            this.lblKalendarz.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblKalendarz.Location = new System.Drawing.Point(6, 6);
            this.lblKalendarz.Name = "lblKalendarz";
            this.lblKalendarz.Size = new System.Drawing.Size(320, 30);
            this.lblKalendarz.TabIndex = 1;
            this.lblKalendarz.Text = "Kalendarz z planowanymi okresami:";
            this.lblKalendarz.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // dgPlanUrlopu
            // 
            this.dgPlanUrlopu.AutoSearchDelay = 5D;
            this.dgPlanUrlopu.ColumnInfo = resources.GetString("dgPlanUrlopu.ColumnInfo");
            this.dgPlanUrlopu.DataSource = this.bds;
            this.dgPlanUrlopu.Dock = System.Windows.Forms.DockStyle.Left;
            this.dgPlanUrlopu.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.dgPlanUrlopu.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.None;
            this.dgPlanUrlopu.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcrossOut;
            this.dgPlanUrlopu.Location = new System.Drawing.Point(0, 0);
            this.dgPlanUrlopu.Name = "dgPlanUrlopu";
            this.dgPlanUrlopu.OriginalFilter = "";
            this.dgPlanUrlopu.Rows.Count = 2;
            this.dgPlanUrlopu.Rows.DefaultSize = 17;
            this.dgPlanUrlopu.Rows.Fixed = 2;
            this.dgPlanUrlopu.Size = new System.Drawing.Size(415, 363);
            this.dgPlanUrlopu.StyleInfo = resources.GetString("dgPlanUrlopu.StyleInfo");
            this.dgPlanUrlopu.TabIndex = 1;
            // 
            // bds
            // 
            this.bds.DataMember = "KPPlanUrlopu";
            this.bds.DataSource = this.ds;
            this.bds.Filter = "";
            this.bds.CurrentChanged += new System.EventHandler(this.bds_CurrentChanged);
            // 
            // ds
            // 
            this.ds.DataSetName = "DSHarmonogramy";
            this.ds.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // UCPlanUrlopu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "UCPlanUrlopu";
            this.Size = new System.Drawing.Size(747, 401);
            this.Load += new System.EventHandler(this.UCPlanUrlopu_Load);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgPlanUrlopu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnDrukuj;
        private System.Windows.Forms.Button btnZarejestrujUrlop;
        private System.Windows.Forms.Button btnUsun;
        private System.Windows.Forms.Button btnDopisz;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label lblKalendarz;
        private System.Windows.Forms.MonthCalendar calKalendarz;
        private System.Windows.Forms.BindingSource bds;
        private Infra.KP.Kadry.KPEKP.Model.DSHarmonogramy ds;
        private Infra.Formy.InfraFlexGrid dgPlanUrlopu;
    }
}
