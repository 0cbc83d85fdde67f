namespace Infra.GarmeTor {
	partial class FrmMiastaZInternetu {
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMiastaZInternetu));
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnAnuluj = new System.Windows.Forms.Button();
            this.dg = new Infra.Formy.InfraFlexGrid();
            this.bds = new System.Windows.Forms.BindingSource(this.components);
            this.ds = new Infra.GarmeTor.DSXSlMiastKontrolka();
            this.toolStripContainer1 = new System.Windows.Forms.ToolStripContainer();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.prgLoading = new Infra.Formy.LoadingCircleToolStripMenuItem();
            this.lblLoading = new System.Windows.Forms.ToolStripLabel();
            this.txtMiejscowosc = new System.Windows.Forms.ToolStripTextBox();
            this.btnSzukaj = new System.Windows.Forms.ToolStripButton();
            this.lblKomentarz = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).BeginInit();
            this.toolStripContainer1.ContentPanel.SuspendLayout();
            this.toolStripContainer1.TopToolStripPanel.SuspendLayout();
            this.toolStripContainer1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblKomentarz);
            this.panel1.Controls.Add(this.btnOk);
            this.panel1.Controls.Add(this.btnAnuluj);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 201);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(596, 31);
            this.panel1.TabIndex = 0;
            // 
            // btnOk
            // 
            this.btnOk.Image = global::Infra.GarmeTor.Properties.Resources.button_OK;
            this.btnOk.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnOk.Location = new System.Drawing.Point(444, 5);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 3;
            this.btnOk.Text = "&Ok";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnAnuluj
            // 
            this.btnAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAnuluj.Image = global::Infra.GarmeTor.Properties.Resources.button_Anuluj;
            this.btnAnuluj.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAnuluj.Location = new System.Drawing.Point(525, 5);
            this.btnAnuluj.Name = "btnAnuluj";
            this.btnAnuluj.Size = new System.Drawing.Size(75, 23);
            this.btnAnuluj.TabIndex = 4;
            this.btnAnuluj.Text = "&Anuluj";
            this.btnAnuluj.UseVisualStyleBackColor = true;
            this.btnAnuluj.Click += new System.EventHandler(this.btnAnuluj_Click);
            // 
            // dg
            // 
            this.dg.AutoSearchDelay = 5D;
            this.dg.ColumnInfo = resources.GetString("dg.ColumnInfo");
            this.dg.DataSource = this.bds;
            this.dg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dg.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.dg.Location = new System.Drawing.Point(0, 0);
            this.dg.Name = "dg";
            this.dg.OriginalFilter = "";
            this.dg.Rows.Count = 2;
            this.dg.Rows.DefaultSize = 17;
            this.dg.Rows.Fixed = 2;
            this.dg.Size = new System.Drawing.Size(596, 201);
            this.dg.StyleInfo = resources.GetString("dg.StyleInfo");
            this.dg.TabIndex = 1;
            // 
            // bds
            // 
            this.bds.DataMember = "XSlMiast";
            this.bds.DataSource = this.ds;
            // 
            // ds
            // 
            this.ds.DataSetName = "DSXSlMiastKontrolka";
            this.ds.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // toolStripContainer1
            // 
            // 
            // toolStripContainer1.ContentPanel
            // 
            this.toolStripContainer1.ContentPanel.Controls.Add(this.dg);
            this.toolStripContainer1.ContentPanel.Controls.Add(this.panel1);
            this.toolStripContainer1.ContentPanel.Size = new System.Drawing.Size(596, 232);
            this.toolStripContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStripContainer1.Location = new System.Drawing.Point(0, 0);
            this.toolStripContainer1.Name = "toolStripContainer1";
            this.toolStripContainer1.Size = new System.Drawing.Size(596, 257);
            this.toolStripContainer1.TabIndex = 2;
            this.toolStripContainer1.Text = "toolStripContainer1";
            // 
            // toolStripContainer1.TopToolStripPanel
            // 
            this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.toolStrip1);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.prgLoading,
            this.lblLoading,
            this.txtMiejscowosc,
            this.btnSzukaj});
            this.toolStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(596, 25);
            this.toolStrip1.Stretch = true;
            this.toolStrip1.TabIndex = 0;
            // 
            // prgLoading
            // 
            this.prgLoading.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.prgLoading.BackColor = System.Drawing.Color.Transparent;
            this.prgLoading.LoadingCircleControl.AccessibleName = "prgLoading";
            this.prgLoading.LoadingCircleControl.Active = false;
            this.prgLoading.LoadingCircleControl.BackColor = System.Drawing.Color.Transparent;
            this.prgLoading.LoadingCircleControl.Color = System.Drawing.Color.DarkOrange;
            this.prgLoading.LoadingCircleControl.InnerCircleRadius = 6;
            this.prgLoading.LoadingCircleControl.Location = new System.Drawing.Point(573, 1);
            this.prgLoading.LoadingCircleControl.Name = "loadKolko";
            this.prgLoading.LoadingCircleControl.NumberSpoke = 32;
            this.prgLoading.LoadingCircleControl.OuterCircleRadius = 7;
            this.prgLoading.LoadingCircleControl.RotationSpeed = 20;
            this.prgLoading.LoadingCircleControl.Size = new System.Drawing.Size(22, 22);
            this.prgLoading.LoadingCircleControl.SpokeThickness = 4;
            this.prgLoading.LoadingCircleControl.TabIndex = 0;
            this.prgLoading.LoadingCircleControl.Text = "Ladowanie danych...";
            this.prgLoading.Name = "prgLoading";
            this.prgLoading.Size = new System.Drawing.Size(22, 22);
            this.prgLoading.Text = "Ladowanie danych...";
            // 
            // lblLoading
            // 
            this.lblLoading.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.lblLoading.Name = "lblLoading";
            this.lblLoading.Size = new System.Drawing.Size(64, 22);
            this.lblLoading.Text = "Ładowanie";
            // 
            // txtMiejscowosc
            // 
            this.txtMiejscowosc.Name = "txtMiejscowosc";
            this.txtMiejscowosc.Size = new System.Drawing.Size(125, 25);
            this.txtMiejscowosc.TextChanged += new System.EventHandler(this.txtMiejscowosc_TextChanged);
            // 
            // btnSzukaj
            // 
            this.btnSzukaj.Image = global::Infra.GarmeTor.Properties.Resources.Web_Download;
            this.btnSzukaj.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSzukaj.Name = "btnSzukaj";
            this.btnSzukaj.Size = new System.Drawing.Size(60, 22);
            this.btnSzukaj.Text = "Szukaj";
            this.btnSzukaj.Click += new System.EventHandler(this.btnSzukaj_Click);
            // 
            // lblKomentarz
            // 
            this.lblKomentarz.AutoSize = true;
            this.lblKomentarz.Location = new System.Drawing.Point(12, 9);
            this.lblKomentarz.Name = "lblKomentarz";
            this.lblKomentarz.Size = new System.Drawing.Size(0, 13);
            this.lblKomentarz.TabIndex = 5;
            // 
            // FrmMiastaZInternetu
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnAnuluj;
            this.ClientSize = new System.Drawing.Size(596, 257);
            this.ControlBox = false;
            this.Controls.Add(this.toolStripContainer1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmMiastaZInternetu";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Pobierz miejscowość z bazy internetowej";
            this.Shown += new System.EventHandler(this.FrmMiastaZInternetu_Shown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).EndInit();
            this.toolStripContainer1.ContentPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.PerformLayout();
            this.toolStripContainer1.ResumeLayout(false);
            this.toolStripContainer1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
		}

		#endregion
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Button btnAnuluj;
		private DSXSlMiastKontrolka ds;
		private Infra.Formy.InfraFlexGrid dg;
		private System.Windows.Forms.BindingSource bds;
		private System.Windows.Forms.ToolStripContainer toolStripContainer1;
		private System.Windows.Forms.ToolStrip toolStrip1;
		private System.Windows.Forms.ToolStripLabel lblLoading;
		private System.Windows.Forms.ToolStripTextBox txtMiejscowosc;
		private System.Windows.Forms.ToolStripButton btnSzukaj;
		private Infra.Formy.LoadingCircleToolStripMenuItem prgLoading;
		private System.Windows.Forms.Label lblKomentarz;
	}
}
