namespace Infra.KP.Kadry.KPZATR
{
    partial class FrmKPZATR_KURSYBHP
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && cntrlKursBHP != null)
            {
                cntrlKursBHP.CntrlKPZATR.ZmianaUmowy -= CntrlKPZATR_ZmianaUmowy;
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            KP.Kadry.KPZATR.KPZATRDataSet kPZATRDataSet;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmKPZATR_KURSYBHP));
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.ucWarunkiUmowyPanel = new Infra.KP.Komponent.UCWarunkiUmowyPanel();
            this.rbWszystkieDane = new System.Windows.Forms.RadioButton();
            this.rbDaneUmowy = new System.Windows.Forms.RadioButton();
            this.bdsXKOP = new System.Windows.Forms.BindingSource(this.components);
            this.bdsKursBHP = new System.Windows.Forms.BindingSource(this.components);
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblKontaktyDataCzas = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel3 = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblKontaktyOper = new System.Windows.Forms.ToolStripStatusLabel();
            this.pnlPanelPrzyciskow = new System.Windows.Forms.Panel();
            this.filterCheckBox1 = new Infra.Formy.FilterCheckBox();
            this.infraFlexGrid1 = new Infra.Formy.InfraFlexGrid();
            this.infraForm5Buttons1 = new Infra.Formy.InfraForm5Buttons();
            kPZATRDataSet = new Infra.KP.Kadry.KPZATR.KPZATRDataSet();
            this.groupNazwiskoImiona.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.panelNazwiskoImiona.SuspendLayout();
            this.panelFormularz.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingsourceWybraneOsoby)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(kPZATRDataSet)).BeginInit();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bdsXKOP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsKursBHP)).BeginInit();
            this.statusStrip1.SuspendLayout();
            this.pnlPanelPrzyciskow.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.infraFlexGrid1)).BeginInit();
            this.SuspendLayout();
            // 
            // groupNazwiskoImiona
            // 
            this.groupNazwiskoImiona.Size = new System.Drawing.Size(672, 100);
            // 
            // toolStripContainer.ContentPanel
            // 
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(672, 422);
            this.toolStripContainer.Size = new System.Drawing.Size(672, 472);
            // 
            // panelNazwiskoImiona
            // 
            this.panelNazwiskoImiona.Size = new System.Drawing.Size(672, 100);
            // 
            // panelFormularz
            // 
            this.panelFormularz.Controls.Add(this.infraFlexGrid1);
            this.panelFormularz.Controls.Add(this.pnlPanelPrzyciskow);
            this.panelFormularz.Controls.Add(this.statusStrip1);
            this.panelFormularz.Controls.Add(this.panel1);
            this.panelFormularz.Size = new System.Drawing.Size(672, 322);
            this.panelFormularz.Controls.SetChildIndex(this.panel1, 0);
            this.panelFormularz.Controls.SetChildIndex(this.statusStrip1, 0);
            this.panelFormularz.Controls.SetChildIndex(this.infraFormExtender, 0);
            this.panelFormularz.Controls.SetChildIndex(this.pnlPanelPrzyciskow, 0);
            this.panelFormularz.Controls.SetChildIndex(this.infraFlexGrid1, 0);
            // 
            // kPZATRDataSet
            // 
            kPZATRDataSet.DataSetName = "KPZATRDataSet";
            kPZATRDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(5);
            this.panel1.Size = new System.Drawing.Size(672, 85);
            this.panel1.TabIndex = 1;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.ucWarunkiUmowyPanel);
            this.groupBox1.Controls.Add(this.rbWszystkieDane);
            this.groupBox1.Controls.Add(this.rbDaneUmowy);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(5, 5);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(662, 75);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Informacje o bieżącej umowie";
            // 
            // ucWarunkiUmowyPanel
            // 
            this.ucWarunkiUmowyPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ucWarunkiUmowyPanel.Location = new System.Drawing.Point(7, 19);
            this.ucWarunkiUmowyPanel.Name = "ucWarunkiUmowyPanel";
            this.ucWarunkiUmowyPanel.Size = new System.Drawing.Size(648, 26);
            this.ucWarunkiUmowyPanel.TabIndex = 5;
            this.ucWarunkiUmowyPanel.Uprawnienia = null;
            this.ucWarunkiUmowyPanel.WybranaOsoba = null;
            this.ucWarunkiUmowyPanel.WybranaUmowa = null;
            this.ucWarunkiUmowyPanel.WybranaUmowaId = null;
            this.ucWarunkiUmowyPanel.WybranaUmowaChanged += new System.EventHandler(this.warunkiUmowyPanel_WybranaUmowaChanged);
            // 
            // rbWszystkieDane
            // 
            this.rbWszystkieDane.AutoSize = true;
            this.rbWszystkieDane.Location = new System.Drawing.Point(176, 51);
            this.rbWszystkieDane.Name = "rbWszystkieDane";
            this.rbWszystkieDane.Size = new System.Drawing.Size(130, 17);
            this.rbWszystkieDane.TabIndex = 4;
            this.rbWszystkieDane.Text = "Pokaż wszystkie dane";
            this.rbWszystkieDane.UseVisualStyleBackColor = true;
            // 
            // rbDaneUmowy
            // 
            this.rbDaneUmowy.AutoSize = true;
            this.rbDaneUmowy.Checked = true;
            this.rbDaneUmowy.Location = new System.Drawing.Point(7, 51);
            this.rbDaneUmowy.Name = "rbDaneUmowy";
            this.rbDaneUmowy.Size = new System.Drawing.Size(163, 17);
            this.rbDaneUmowy.TabIndex = 3;
            this.rbDaneUmowy.TabStop = true;
            this.rbDaneUmowy.Text = "Pokaż dane wybranej umowy";
            this.rbDaneUmowy.UseVisualStyleBackColor = true;
            this.rbDaneUmowy.CheckedChanged += new System.EventHandler(this.rbDane_CheckedChanged);
            // 
            // bdsXKOP
            // 
            this.bdsXKOP.DataMember = "XKOP";
            this.bdsXKOP.DataSource = kPZATRDataSet;
            // 
            // bdsKursBHP
            // 
            this.bdsKursBHP.DataMember = "XKOP_KPKOPKursBHP";
            this.bdsKursBHP.DataSource = this.bdsXKOP;
            this.bdsKursBHP.Filter = "";
            this.bdsKursBHP.CurrentChanged += new System.EventHandler(this.bdsKursBHP_CurrentChanged);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.lblKontaktyDataCzas,
            this.toolStripStatusLabel3,
            this.lblKontaktyOper});
            this.statusStrip1.Location = new System.Drawing.Point(0, 300);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.statusStrip1.Size = new System.Drawing.Size(672, 22);
            this.statusStrip1.TabIndex = 2;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(147, 17);
            this.toolStripStatusLabel1.Text = "Data ostatniej modyfikacji:";
            // 
            // lblKontaktyDataCzas
            // 
            this.lblKontaktyDataCzas.Name = "lblKontaktyDataCzas";
            this.lblKontaktyDataCzas.Size = new System.Drawing.Size(38, 17);
            this.lblKontaktyDataCzas.Text = "(brak)";
            // 
            // toolStripStatusLabel3
            // 
            this.toolStripStatusLabel3.Name = "toolStripStatusLabel3";
            this.toolStripStatusLabel3.Size = new System.Drawing.Size(72, 17);
            this.toolStripStatusLabel3.Text = "Wprowadził:";
            // 
            // lblKontaktyOper
            // 
            this.lblKontaktyOper.Name = "lblKontaktyOper";
            this.lblKontaktyOper.Size = new System.Drawing.Size(38, 17);
            this.lblKontaktyOper.Text = "(brak)";
            // 
            // pnlPanelPrzyciskow
            // 
            this.pnlPanelPrzyciskow.Controls.Add(this.filterCheckBox1);
            this.pnlPanelPrzyciskow.Controls.Add(this.infraForm5Buttons1);
            this.pnlPanelPrzyciskow.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlPanelPrzyciskow.Location = new System.Drawing.Point(0, 266);
            this.pnlPanelPrzyciskow.Name = "pnlPanelPrzyciskow";
            this.pnlPanelPrzyciskow.Size = new System.Drawing.Size(672, 34);
            this.pnlPanelPrzyciskow.TabIndex = 3;
            // 
            // filterCheckBox1
            // 
            this.filterCheckBox1.AutoSize = true;
            this.filterCheckBox1.Grid = this.infraFlexGrid1;
            this.filterCheckBox1.Location = new System.Drawing.Point(12, 9);
            this.filterCheckBox1.Name = "filterCheckBox1";
            this.filterCheckBox1.Size = new System.Drawing.Size(42, 17);
            this.filterCheckBox1.TabIndex = 1;
            this.filterCheckBox1.TabStop = false;
            this.filterCheckBox1.Text = "&Filtr";
            this.filterCheckBox1.UseVisualStyleBackColor = true;
            // 
            // infraFlexGrid1
            // 
            this.infraFlexGrid1.AutoSearchDelay = 5D;
            this.infraFlexGrid1.ColumnInfo = resources.GetString("infraFlexGrid1.ColumnInfo");
            this.infraFlexGrid1.DataSource = this.bdsKursBHP;
            this.infraFlexGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.infraFlexGrid1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.infraFlexGrid1.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.None;
            this.infraFlexGrid1.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcrossOut;
            this.infraFlexGrid1.Location = new System.Drawing.Point(0, 85);
            this.infraFlexGrid1.Name = "infraFlexGrid1";
            this.infraFlexGrid1.OriginalFilter = "";
            this.infraFlexGrid1.Rows.Count = 2;
            this.infraFlexGrid1.Rows.DefaultSize = 17;
            this.infraFlexGrid1.Rows.Fixed = 2;
            this.infraFlexGrid1.Size = new System.Drawing.Size(672, 181);
            this.infraFlexGrid1.StyleInfo = resources.GetString("infraFlexGrid1.StyleInfo");
            this.infraFlexGrid1.TabIndex = 4;
            // 
            // infraForm5Buttons1
            // 
            this.infraForm5Buttons1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // infraForm5Buttons1.BtnDopisz
            // 
            this.infraForm5Buttons1.BtnDopisz.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.infraForm5Buttons1.BtnDopisz.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.infraForm5Buttons1.BtnDopisz.ImageIndex = 1;
            this.infraForm5Buttons1.BtnDopisz.Location = new System.Drawing.Point(82, 0);
            this.infraForm5Buttons1.BtnDopisz.Margin = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.infraForm5Buttons1.BtnDopisz.Name = "btnDopisz";
            this.infraForm5Buttons1.BtnDopisz.TabIndex = 2;
            this.infraForm5Buttons1.BtnDopisz.Text = "&Dopisz";
            this.infraForm5Buttons1.BtnDopisz.UseVisualStyleBackColor = true;
            // 
            // infraForm5Buttons1.BtnDrukuj
            // 
            this.infraForm5Buttons1.BtnDrukuj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.infraForm5Buttons1.BtnDrukuj.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.infraForm5Buttons1.BtnDrukuj.ImageIndex = 4;
            this.infraForm5Buttons1.BtnDrukuj.Location = new System.Drawing.Point(325, 0);
            this.infraForm5Buttons1.BtnDrukuj.Margin = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.infraForm5Buttons1.BtnDrukuj.Name = "btnDrukuj";
            this.infraForm5Buttons1.BtnDrukuj.TabIndex = 5;
            this.infraForm5Buttons1.BtnDrukuj.Text = "D&rukuj";
            this.infraForm5Buttons1.BtnDrukuj.UseVisualStyleBackColor = true;
            // 
            // infraForm5Buttons1.BtnOk
            // 
            this.infraForm5Buttons1.BtnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.infraForm5Buttons1.BtnOk.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.infraForm5Buttons1.BtnOk.ImageIndex = 0;
            this.infraForm5Buttons1.BtnOk.Location = new System.Drawing.Point(1, 0);
            this.infraForm5Buttons1.BtnOk.Margin = new System.Windows.Forms.Padding(0);
            this.infraForm5Buttons1.BtnOk.Name = "btnOk";
            this.infraForm5Buttons1.BtnOk.TabIndex = 1;
            this.infraForm5Buttons1.BtnOk.Text = "&OK";
            this.infraForm5Buttons1.BtnOk.UseVisualStyleBackColor = true;
            this.infraForm5Buttons1.BtnOk.Visible = false;
            this.infraForm5Buttons1.BtnOkVisible = false;
            // 
            // infraForm5Buttons1.BtnUsun
            // 
            this.infraForm5Buttons1.BtnUsun.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.infraForm5Buttons1.BtnUsun.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.infraForm5Buttons1.BtnUsun.ImageIndex = 3;
            this.infraForm5Buttons1.BtnUsun.Location = new System.Drawing.Point(244, 0);
            this.infraForm5Buttons1.BtnUsun.Margin = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.infraForm5Buttons1.BtnUsun.Name = "btnUsun";
            this.infraForm5Buttons1.BtnUsun.TabIndex = 4;
            this.infraForm5Buttons1.BtnUsun.Text = "&Usuń";
            this.infraForm5Buttons1.BtnUsun.UseVisualStyleBackColor = true;
            // 
            // infraForm5Buttons1.BtnZmien
            // 
            this.infraForm5Buttons1.BtnZmien.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.infraForm5Buttons1.BtnZmien.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.infraForm5Buttons1.BtnZmien.ImageIndex = 2;
            this.infraForm5Buttons1.BtnZmien.Location = new System.Drawing.Point(163, 0);
            this.infraForm5Buttons1.BtnZmien.Margin = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.infraForm5Buttons1.BtnZmien.Name = "btnZmien";
            this.infraForm5Buttons1.BtnZmien.TabIndex = 3;
            this.infraForm5Buttons1.BtnZmien.Text = "&Zmień";
            this.infraForm5Buttons1.BtnZmien.UseVisualStyleBackColor = true;
            this.infraForm5Buttons1.Location = new System.Drawing.Point(264, 5);
            this.infraForm5Buttons1.Margin = new System.Windows.Forms.Padding(0);
            this.infraForm5Buttons1.Name = "infraForm5Buttons1";
            this.infraForm5Buttons1.Size = new System.Drawing.Size(399, 23);
            this.infraForm5Buttons1.TabIndex = 0;
            this.infraForm5Buttons1.DopiszClick += new System.EventHandler(this.infraForm5Buttons1_DopiszClick);
            this.infraForm5Buttons1.ZmienClick += new System.EventHandler(this.infraForm5Buttons1_ZmienClick);
            this.infraForm5Buttons1.UsunClick += new System.EventHandler(this.infraForm5Buttons1_UsunClick);
            this.infraForm5Buttons1.DrukujClick += new System.EventHandler(this.infraForm5Buttons1_DrukujClick);
            // 
            // FrmKPZATR_KURSYBHP
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(672, 496);
            this.Name = "FrmKPZATR_KURSYBHP";
            this.Text = "Kursy BHP";
            this.Load += new System.EventHandler(this.FrmKPZATR_KURSYBHP_Load);
            this.Shown += new System.EventHandler(this.FrmKPZATR_KURSYBHP_Shown);
            this.groupNazwiskoImiona.ResumeLayout(false);
            this.groupNazwiskoImiona.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.panelNazwiskoImiona.ResumeLayout(false);
            this.panelFormularz.ResumeLayout(false);
            this.panelFormularz.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingsourceWybraneOsoby)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(kPZATRDataSet)).EndInit();
            this.panel1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bdsXKOP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsKursBHP)).EndInit();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.pnlPanelPrzyciskow.ResumeLayout(false);
            this.pnlPanelPrzyciskow.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.infraFlexGrid1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox groupBox1;
        private Infra.KP.Komponent.UCWarunkiUmowyPanel ucWarunkiUmowyPanel;
        private System.Windows.Forms.BindingSource bdsXKOP;
        private System.Windows.Forms.BindingSource bdsKursBHP;
        private System.Windows.Forms.RadioButton rbWszystkieDane;
        private System.Windows.Forms.RadioButton rbDaneUmowy;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripStatusLabel lblKontaktyDataCzas;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel3;
        private System.Windows.Forms.ToolStripStatusLabel lblKontaktyOper;
        private System.Windows.Forms.Panel pnlPanelPrzyciskow;
        private Infra.Formy.FilterCheckBox filterCheckBox1;
        private Formy.InfraForm5Buttons infraForm5Buttons1;
        private Formy.InfraFlexGrid infraFlexGrid1;

        #endregion
    }
}
