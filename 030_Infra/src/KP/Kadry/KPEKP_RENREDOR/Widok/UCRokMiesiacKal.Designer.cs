namespace Infra.KP.Kadry.KPEKP_RENREDOR.Widok
{
    partial class UCRokMiesiacKal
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCRokMiesiacKal));
            this.lblKomentarz = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.txtMiesiac = new System.Windows.Forms.TextBox();
            this.bds = new System.Windows.Forms.BindingSource(this.components);
            this.dsOkresySprawozdawcze = new Infra.KP.OkresyObrachunkowe.DataSety.DSKPOkresySprawozdawcze();
            this.panel2 = new System.Windows.Forms.Panel();
            this.cmbRokMiesiac = new System.Windows.Forms.ComboBox();
            this.pnlBtnSzukaj = new System.Windows.Forms.Panel();
            this.btnSzukaj = new System.Windows.Forms.Button();
            this.erpWymagany = new System.Windows.Forms.ErrorProvider(this.components);
            this.erpBlad = new System.Windows.Forms.ErrorProvider(this.components);
            this.erpInfo = new System.Windows.Forms.ErrorProvider(this.components);
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsOkresySprawozdawcze)).BeginInit();
            this.panel2.SuspendLayout();
            this.pnlBtnSzukaj.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.erpWymagany)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.erpBlad)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.erpInfo)).BeginInit();
            this.SuspendLayout();
            // 
            // lblKomentarz
            // 
            this.lblKomentarz.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.SetColumnSpan(this.lblKomentarz, 2);
            this.lblKomentarz.Location = new System.Drawing.Point(0, 27);
            this.lblKomentarz.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.lblKomentarz.Name = "lblKomentarz";
            this.lblKomentarz.Size = new System.Drawing.Size(368, 26);
            this.lblKomentarz.TabIndex = 1;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            this.tableLayoutPanel1.Controls.Add(this.lblKomentarz, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.txtMiesiac, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel2, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(368, 53);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // txtMiesiac
            // 
            this.txtMiesiac.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMiesiac.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bds, "Status", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.txtMiesiac.Location = new System.Drawing.Point(261, 0);
            this.txtMiesiac.Margin = new System.Windows.Forms.Padding(3, 0, 3, 1);
            this.txtMiesiac.Name = "txtMiesiac";
            this.txtMiesiac.ReadOnly = true;
            this.txtMiesiac.Size = new System.Drawing.Size(104, 20);
            this.txtMiesiac.TabIndex = 0;
            this.txtMiesiac.TabStop = false;
            // 
            // bds
            // 
            this.bds.DataMember = "KPOkresySprawozdawcze";
            this.bds.DataSource = this.dsOkresySprawozdawcze;
            this.bds.CurrentChanged += new System.EventHandler(this.bds_CurrentChanged);
            // 
            // dsOkresySprawozdawcze
            // 
            this.dsOkresySprawozdawcze.DataSetName = "DSKPOkresySprawozdawcze";
            this.dsOkresySprawozdawcze.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.Controls.Add(this.cmbRokMiesiac);
            this.panel2.Controls.Add(this.pnlBtnSzukaj);
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Margin = new System.Windows.Forms.Padding(0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(258, 24);
            this.panel2.TabIndex = 1;
            // 
            // cmbRokMiesiac
            // 
            this.cmbRokMiesiac.DataSource = this.bds;
            this.cmbRokMiesiac.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbRokMiesiac.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRokMiesiac.FormattingEnabled = true;
            this.cmbRokMiesiac.Location = new System.Drawing.Point(0, 0);
            this.cmbRokMiesiac.Name = "cmbRokMiesiac";
            this.cmbRokMiesiac.Size = new System.Drawing.Size(209, 21);
            this.cmbRokMiesiac.TabIndex = 0;
            this.cmbRokMiesiac.Format += new System.Windows.Forms.ListControlConvertEventHandler(this.cmbRokMiesiac_Format);
            this.cmbRokMiesiac.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.cmbRokMiesiac_PreviewKeyDown);
            // 
            // pnlBtnSzukaj
            // 
            this.pnlBtnSzukaj.Controls.Add(this.btnSzukaj);
            this.pnlBtnSzukaj.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlBtnSzukaj.Location = new System.Drawing.Point(209, 0);
            this.pnlBtnSzukaj.Name = "pnlBtnSzukaj";
            this.pnlBtnSzukaj.Size = new System.Drawing.Size(49, 24);
            this.pnlBtnSzukaj.TabIndex = 1;
            // 
            // btnSzukaj
            // 
            this.btnSzukaj.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btnSzukaj.Location = new System.Drawing.Point(1, 1);
            this.btnSzukaj.Name = "btnSzukaj";
            this.btnSzukaj.Size = new System.Drawing.Size(24, 20);
            this.btnSzukaj.TabIndex = 0;
            this.btnSzukaj.Text = "F5";
            this.btnSzukaj.UseVisualStyleBackColor = true;
            this.btnSzukaj.Click += new System.EventHandler(this.btnSzukaj_Click);
            this.btnSzukaj.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.btnSzukaj_PreviewKeyDown);
            // 
            // erpWymagany
            // 
            this.erpWymagany.ContainerControl = this;
            this.erpWymagany.Icon = ((System.Drawing.Icon)(resources.GetObject("erpWymagany.Icon")));
            // 
            // erpBlad
            // 
            this.erpBlad.ContainerControl = this;
            this.erpBlad.Icon = ((System.Drawing.Icon)(resources.GetObject("erpBlad.Icon")));
            // 
            // erpInfo
            // 
            this.erpInfo.ContainerControl = this;
            this.erpInfo.Icon = ((System.Drawing.Icon)(resources.GetObject("erpInfo.Icon")));
            // 
            // UCRokMiesiacKal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "UCRokMiesiacKal";
            this.Size = new System.Drawing.Size(368, 53);
            this.Load += new System.EventHandler(this.UCRokMiesiacKal_Load);
            this.VisibleChanged += new System.EventHandler(this.UCRokMiesiacKal_VisibleChanged);
            this.Leave += new System.EventHandler(this.UCRokMiesiacKal_Leave);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsOkresySprawozdawcze)).EndInit();
            this.panel2.ResumeLayout(false);
            this.pnlBtnSzukaj.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.erpWymagany)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.erpBlad)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.erpInfo)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblKomentarz;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TextBox txtMiesiac;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.ComboBox cmbRokMiesiac;
        private Infra.KP.OkresyObrachunkowe.DataSety.DSKPOkresySprawozdawcze dsOkresySprawozdawcze;
        private System.Windows.Forms.BindingSource bds;
        private System.Windows.Forms.Panel pnlBtnSzukaj;
        private System.Windows.Forms.Button btnSzukaj;
        private System.Windows.Forms.ErrorProvider erpWymagany;
        private System.Windows.Forms.ErrorProvider erpBlad;
        private System.Windows.Forms.ErrorProvider erpInfo;
    }
}
