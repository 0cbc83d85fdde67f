namespace Infra.KP.OkresyObrachunkowe
{
    internal partial class FrmKPXOkresyModulyKopiowanieTabel
    {
        private System.ComponentModel.IContainer components;
        private C1.Win.C1FlexGrid.C1FlexGrid flexGrid;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Button btnAnuluj;
        private System.Windows.Forms.BindingSource bds;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ProgressBar pbPostep;
        private System.ComponentModel.BackgroundWorker bgwKopiowanie;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmKPXOkresyModulyKopiowanieTabel));
            this.flexGrid = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.bds = new System.Windows.Forms.BindingSource(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.btnAnuluj = new System.Windows.Forms.Button();
            this.pbPostep = new System.Windows.Forms.ProgressBar();
            this.lblStatus = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.bgwKopiowanie = new System.ComponentModel.BackgroundWorker();
            ((System.ComponentModel.ISupportInitialize)(this.flexGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bds)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // flexGrid
            // 
            this.flexGrid.AutoGenerateColumns = false;
            this.flexGrid.AutoResize = false;
            this.flexGrid.ColumnInfo = resources.GetString("flexGrid.ColumnInfo");
            this.flexGrid.DataSource = this.bds;
            this.flexGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flexGrid.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
            this.flexGrid.ExtendLastCol = true;
            this.flexGrid.Location = new System.Drawing.Point(0, 36);
            this.flexGrid.Name = "flexGrid";
            this.flexGrid.Rows.Count = 1;
            this.flexGrid.Rows.DefaultSize = 17;
            this.flexGrid.Rows.MinSize = 20;
            this.flexGrid.Size = new System.Drawing.Size(568, 241);
            this.flexGrid.StyleInfo = resources.GetString("flexGrid.StyleInfo");
            this.flexGrid.TabIndex = 0;
            this.flexGrid.OwnerDrawCell += new C1.Win.C1FlexGrid.OwnerDrawCellEventHandler(this.flexGrid_OwnerDrawCell);
            this.flexGrid.MouseClick += new System.Windows.Forms.MouseEventHandler(this.flexGrid_MouseClick);
            this.flexGrid.MouseMove += new System.Windows.Forms.MouseEventHandler(this.flexGrid_MouseMove);
            // 
            // bds
            // 
            this.bds.DataSource = typeof(Infra.KP.OkresyObrachunkowe.KlasyUlotne.StatusKopiowaniaTabeli);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.flexGrid);
            this.panel1.Controls.Add(this.panel4);
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(568, 314);
            this.panel1.TabIndex = 1;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.btnAnuluj);
            this.panel4.Controls.Add(this.pbPostep);
            this.panel4.Controls.Add(this.lblStatus);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel4.Location = new System.Drawing.Point(0, 277);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(568, 37);
            this.panel4.TabIndex = 1;
            // 
            // btnAnuluj
            // 
            this.btnAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAnuluj.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnAnuluj.Image = Infra.KP.Properties.Resources.button_Anuluj;
            this.btnAnuluj.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAnuluj.Location = new System.Drawing.Point(461, 6);
            this.btnAnuluj.Name = "btnAnuluj";
            this.btnAnuluj.Size = new System.Drawing.Size(100, 23);
            this.btnAnuluj.TabIndex = 0;
            this.btnAnuluj.Text = "&Anuluj";
            this.btnAnuluj.UseVisualStyleBackColor = true;
            this.btnAnuluj.Click += new System.EventHandler(this.btnAnuluj_Click);
            // 
            // pbPostep
            // 
            this.pbPostep.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.pbPostep.Location = new System.Drawing.Point(213, 6);
            this.pbPostep.Name = "pbPostep";
            this.pbPostep.Size = new System.Drawing.Size(242, 23);
            this.pbPostep.TabIndex = 1;
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.Location = new System.Drawing.Point(12, 11);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(195, 13);
            this.lblStatus.TabIndex = 0;
            this.lblStatus.Text = "Proszę czekać, trwa kopiowanie tabel...";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.label1);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(568, 36);
            this.panel3.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.White;
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(568, 36);
            this.label1.TabIndex = 0;
            this.label1.Text = "Kopiowanie tabel";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // bgwKopiowanie
            // 
            this.bgwKopiowanie.WorkerReportsProgress = true;
            this.bgwKopiowanie.WorkerSupportsCancellation = true;
            this.bgwKopiowanie.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwKopiowanie_DoWork);
            this.bgwKopiowanie.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bgwKopiowanie_ProgressChanged);
            this.bgwKopiowanie.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwKopiowanie_RunWorkerCompleted);
            // 
            // FrmKPXOkresyModulyKopiowanieTabel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnAnuluj;
            this.ClientSize = new System.Drawing.Size(568, 314);
            this.ControlBox = false;
            this.Controls.Add(this.panel1);
            this.Name = "FrmKPXOkresyModulyKopiowanieTabel";
            this.Text = "Otwarcie okresu obrachunkowego FENLANIX - kopiowanie tabel";
            this.Load += new System.EventHandler(this.FrmKPXOkresyModulyKopiowanieTabel_Load);
            ((System.ComponentModel.ISupportInitialize)(this.flexGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bds)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
