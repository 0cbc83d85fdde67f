namespace Infra.GarmeTor.KontrolkaKonto
{
    partial class KontrolkaKonto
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(KontrolkaKonto));
            this.txtNazwa = new C1.Win.C1Input.C1TextBox();
            this.btnSearch = new System.Windows.Forms.Button();
            this.tltTip = new System.Windows.Forms.ToolTip(this.components);
            this.btnNazwa = new System.Windows.Forms.Button();
            this.erpError = new System.Windows.Forms.ErrorProvider(this.components);
            this.erpRequired = new System.Windows.Forms.ErrorProvider(this.components);
            this.txtKonto = new System.Windows.Forms.MaskedTextBox();
            this.tlpTab = new System.Windows.Forms.TableLayoutPanel();
            this.erpInfo = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.txtNazwa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.erpError)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.erpRequired)).BeginInit();
            this.tlpTab.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.erpInfo)).BeginInit();
            this.SuspendLayout();
            // 
            // txtNazwa
            // 
            this.txtNazwa.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtNazwa.Location = new System.Drawing.Point(125, 0);
            this.txtNazwa.Name = "txtNazwa";
            this.txtNazwa.ReadOnly = true;
            this.txtNazwa.Size = new System.Drawing.Size(50, 20);
            this.txtNazwa.TabIndex = 3;
            this.txtNazwa.TabStop = false;
            this.txtNazwa.Tag = null;
            this.txtNazwa.TextDetached = true;
            this.tltTip.SetToolTip(this.txtNazwa, "Nazwa poziomu");
            this.txtNazwa.MouseHover += new System.EventHandler(this.txtNazwa_MouseHover);
            // 
            // btnSearch
            // 
            this.btnSearch.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btnSearch.Location = new System.Drawing.Point(100, 0);
            this.btnSearch.Margin = new System.Windows.Forms.Padding(0);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(25, 20);
            this.btnSearch.TabIndex = 1;
            this.btnSearch.TabStop = false;
            this.btnSearch.Text = "F5";
            this.tltTip.SetToolTip(this.btnSearch, "Szukaj konta");
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // btnNazwa
            // 
            this.btnNazwa.Image = global::Infra.GarmeTor.Properties.Resources.Tree;
            this.btnNazwa.Location = new System.Drawing.Point(175, 0);
            this.btnNazwa.Margin = new System.Windows.Forms.Padding(0);
            this.btnNazwa.Name = "btnNazwa";
            this.btnNazwa.Size = new System.Drawing.Size(25, 20);
            this.btnNazwa.TabIndex = 4;
            this.btnNazwa.TabStop = false;
            this.tltTip.SetToolTip(this.btnNazwa, "Nazwa złożona konta");
            this.btnNazwa.UseVisualStyleBackColor = true;
            this.btnNazwa.Click += new System.EventHandler(this.btnNazwa_Click);
            // 
            // erpError
            // 
            this.erpError.ContainerControl = this;
            this.erpError.Icon = ((System.Drawing.Icon)(resources.GetObject("erpError.Icon")));
            // 
            // erpRequired
            // 
            this.erpRequired.ContainerControl = this;
            this.erpRequired.Icon = ((System.Drawing.Icon)(resources.GetObject("erpRequired.Icon")));
            // 
            // txtKonto
            // 
            this.txtKonto.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtKonto.Location = new System.Drawing.Point(0, 0);
            this.txtKonto.Margin = new System.Windows.Forms.Padding(0);
            this.txtKonto.Name = "txtKonto";
            this.txtKonto.Size = new System.Drawing.Size(75, 20);
            this.txtKonto.TabIndex = 0;
            this.txtKonto.Click += new System.EventHandler(this.txtKonto_Click);
            this.txtKonto.TextChanged += new System.EventHandler(this.txtKonto_TextChanged);
            this.txtKonto.Enter += new System.EventHandler(this.txtKonto_Enter);
            this.txtKonto.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtKonto_KeyDown);
            this.txtKonto.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtKonto_KeyPress);
            this.txtKonto.Leave += new System.EventHandler(this.txtKonto_Leave);
            this.txtKonto.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtKonto_PreviewKeyDown);
            // 
            // tlpTab
            // 
            this.tlpTab.ColumnCount = 5;
            this.tlpTab.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tlpTab.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpTab.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpTab.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tlpTab.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpTab.Controls.Add(this.txtKonto, 0, 0);
            this.tlpTab.Controls.Add(this.btnNazwa, 4, 0);
            this.tlpTab.Controls.Add(this.btnSearch, 2, 0);
            this.tlpTab.Controls.Add(this.txtNazwa, 3, 0);
            this.tlpTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpTab.Location = new System.Drawing.Point(0, 0);
            this.tlpTab.Margin = new System.Windows.Forms.Padding(0);
            this.tlpTab.Name = "tlpTab";
            this.tlpTab.RowCount = 1;
            this.tlpTab.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpTab.Size = new System.Drawing.Size(200, 20);
            this.tlpTab.TabIndex = 5;
            // 
            // erpInfo
            // 
            this.erpInfo.ContainerControl = this;
            this.erpInfo.Icon = ((System.Drawing.Icon)(resources.GetObject("erpInfo.Icon")));
            // 
            // KontrolkaKonto
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tlpTab);
            this.MinimumSize = new System.Drawing.Size(0, 20);
            this.Name = "KontrolkaKonto";
            this.Size = new System.Drawing.Size(200, 20);
            this.EnabledChanged += new System.EventHandler(this.KontrolkaKonto_EnabledChanged);
            this.VisibleChanged += new System.EventHandler(this.KontrolkaKonto_VisibleChanged);
            this.Enter += new System.EventHandler(this.KontrolkaKonto_Enter);
            ((System.ComponentModel.ISupportInitialize)(this.txtNazwa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.erpError)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.erpRequired)).EndInit();
            this.tlpTab.ResumeLayout(false);
            this.tlpTab.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.erpInfo)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        public C1.Win.C1Input.C1TextBox txtNazwa;
        public System.Windows.Forms.Button btnSearch;
        public System.Windows.Forms.Button btnNazwa;
        private System.Windows.Forms.ToolTip tltTip;
        private System.Windows.Forms.ErrorProvider erpError;
        private System.Windows.Forms.ErrorProvider erpRequired;
        private System.Windows.Forms.MaskedTextBox txtKonto;
        private System.Windows.Forms.TableLayoutPanel tlpTab;
        private System.Windows.Forms.ErrorProvider erpInfo;
    }
}
