namespace Infra.GarmeTor.XKP.Kalendarze.KPSlKalendarze
{
    partial class KPKalenRozkladView
    {
        /// <summary> 
        /// Wymagana zmienna projektanta.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Wyczyść wszystkie używane zasoby.
        /// </summary>
        /// <param name="disposing">prawda, jeżeli zarządzane zasoby powinny zostać zlikwidowane; Fałsz w przeciwnym wypadku.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Kod generowany przez Projektanta składników

        /// <summary> 
        /// Metoda wymagana do obsługi projektanta — nie należy modyfikować 
        /// zawartość tej metody z edytorem kodu.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(KPKalenRozkladView));
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.groupboxRozklad = new System.Windows.Forms.GroupBox();
            this.gridRozklad = new Infra.Formy.InfraFlexGrid();
            this.bindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.panelFiltr = new System.Windows.Forms.Panel();
            this.buttonRefresh = new System.Windows.Forms.Button();
            this.miesiacComboBox = new System.Windows.Forms.ComboBox();
            this.okresComboBox = new System.Windows.Forms.ComboBox();
            this.bindingNavigator = new Infra.Formy.InfraBindingNavigator();
            this.toolStripButtonDopisz = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonZmien = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonUsun = new System.Windows.Forms.ToolStripButton();
            this.panelRazemWRoku = new System.Windows.Forms.Panel();
            this.panelRazem = new System.Windows.Forms.Panel();
            this.RazemGRN = new System.Windows.Forms.TextBox();
            this.RazemDRN = new System.Windows.Forms.TextBox();
            this.RazemWG = new System.Windows.Forms.TextBox();
            this.RazemWD = new System.Windows.Forms.TextBox();
            this.labelRazemWRoku = new System.Windows.Forms.Label();
            this.labelGRN = new System.Windows.Forms.Label();
            this.labelDRN = new System.Windows.Forms.Label();
            this.labelWG = new System.Windows.Forms.Label();
            this.labelWD = new System.Windows.Forms.Label();
            this.panelBottom = new System.Windows.Forms.Panel();
            this.checkboxFiltr = new System.Windows.Forms.CheckBox();
            this.comboBox2 = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.groupboxRozklad.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridRozklad)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit();
            this.panelFiltr.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingNavigator)).BeginInit();
            this.bindingNavigator.SuspendLayout();
            this.panelRazemWRoku.SuspendLayout();
            this.panelRazem.SuspendLayout();
            this.panelBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer
            // 
            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer.Location = new System.Drawing.Point(10, 10);
            this.splitContainer.Name = "splitContainer";
            this.splitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer.Panel1
            // 
            this.splitContainer.Panel1.Controls.Add(this.groupboxRozklad);
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.Controls.Add(this.panelRazemWRoku);
            this.splitContainer.Panel2.Controls.Add(this.panelBottom);
            this.splitContainer.Size = new System.Drawing.Size(451, 517);
            this.splitContainer.SplitterDistance = 411;
            this.splitContainer.SplitterWidth = 10;
            this.splitContainer.TabIndex = 0;
            // 
            // groupboxRozklad
            // 
            this.groupboxRozklad.Controls.Add(this.gridRozklad);
            this.groupboxRozklad.Controls.Add(this.panelFiltr);
            this.groupboxRozklad.Controls.Add(this.bindingNavigator);
            this.groupboxRozklad.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupboxRozklad.Location = new System.Drawing.Point(0, 0);
            this.groupboxRozklad.Name = "groupboxRozklad";
            this.groupboxRozklad.Padding = new System.Windows.Forms.Padding(3, 8, 3, 3);
            this.groupboxRozklad.Size = new System.Drawing.Size(451, 411);
            this.groupboxRozklad.TabIndex = 0;
            this.groupboxRozklad.TabStop = false;
            this.groupboxRozklad.Text = "Rozkład dni kalendarza";
            // 
            // gridRozklad
            // 
            this.gridRozklad.AutoSearchDelay = 5D;
            this.gridRozklad.ColumnInfo = resources.GetString("gridRozklad.ColumnInfo");
            this.gridRozklad.DataSource = this.bindingSource;
            this.gridRozklad.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridRozklad.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.gridRozklad.Location = new System.Drawing.Point(3, 76);
            this.gridRozklad.Name = "gridRozklad";
            this.gridRozklad.OriginalFilter = "";
            this.gridRozklad.Rows.Count = 2;
            this.gridRozklad.Rows.DefaultSize = 17;
            this.gridRozklad.Rows.Fixed = 2;
            this.gridRozklad.Size = new System.Drawing.Size(445, 332);
            this.gridRozklad.StyleInfo = resources.GetString("gridRozklad.StyleInfo");
            this.gridRozklad.TabIndex = 5;
            // 
            // bindingSource
            // 
            this.bindingSource.Filter = "";
            // 
            // panelFiltr
            // 
            this.panelFiltr.BackColor = System.Drawing.SystemColors.Info;
            this.panelFiltr.Controls.Add(this.buttonRefresh);
            this.panelFiltr.Controls.Add(this.miesiacComboBox);
            this.panelFiltr.Controls.Add(this.okresComboBox);
            this.panelFiltr.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelFiltr.Location = new System.Drawing.Point(3, 46);
            this.panelFiltr.Name = "panelFiltr";
            this.panelFiltr.Size = new System.Drawing.Size(445, 30);
            this.panelFiltr.TabIndex = 4;
            // 
            // buttonRefresh
            // 
            this.buttonRefresh.Image = global::Infra.GarmeTor.Properties.Resources.refresh;
            this.buttonRefresh.Location = new System.Drawing.Point(262, 5);
            this.buttonRefresh.Name = "buttonRefresh";
            this.buttonRefresh.Size = new System.Drawing.Size(23, 23);
            this.buttonRefresh.TabIndex = 4;
            this.buttonRefresh.UseVisualStyleBackColor = true;
            // 
            // miesiacComboBox
            // 
            this.miesiacComboBox.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.miesiacComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.miesiacComboBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.miesiacComboBox.FormattingEnabled = true;
            this.miesiacComboBox.Location = new System.Drawing.Point(135, 6);
            this.miesiacComboBox.Name = "miesiacComboBox";
            this.miesiacComboBox.Size = new System.Drawing.Size(121, 21);
            this.miesiacComboBox.TabIndex = 1;
            // 
            // okresComboBox
            // 
            this.okresComboBox.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.okresComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.okresComboBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.okresComboBox.FormattingEnabled = true;
            this.okresComboBox.Location = new System.Drawing.Point(8, 6);
            this.okresComboBox.Name = "okresComboBox";
            this.okresComboBox.Size = new System.Drawing.Size(121, 21);
            this.okresComboBox.TabIndex = 0;
            // 
            // bindingNavigator
            // 
            this.bindingNavigator.AddNewItem = null;
            this.bindingNavigator.BindingSource = this.bindingSource;
            this.bindingNavigator.CountItem = null;
            this.bindingNavigator.DeleteItem = null;
            this.bindingNavigator.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonDopisz,
            this.toolStripButtonZmien,
            this.toolStripSeparator1,
            this.toolStripButtonUsun});
            this.bindingNavigator.Location = new System.Drawing.Point(3, 21);
            this.bindingNavigator.MoveFirstItem = null;
            this.bindingNavigator.MoveLastItem = null;
            this.bindingNavigator.MoveNextItem = null;
            this.bindingNavigator.MovePreviousItem = null;
            this.bindingNavigator.Name = "bindingNavigator";
            this.bindingNavigator.PositionItem = null;
            this.bindingNavigator.Size = new System.Drawing.Size(445, 25);
            this.bindingNavigator.TabIndex = 2;
            this.bindingNavigator.Text = "infraBindingNavigator";
            // 
            // toolStripButtonDopisz
            // 
            this.toolStripButtonDopisz.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonDopisz.Image = global::Infra.GarmeTor.Properties.Resources.Add;
            this.toolStripButtonDopisz.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonDopisz.Name = "toolStripButtonDopisz";
            this.toolStripButtonDopisz.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonDopisz.Text = "Dopisz";
            // 
            // toolStripButtonZmien
            // 
            this.toolStripButtonZmien.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonZmien.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonZmien.Image")));
            this.toolStripButtonZmien.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonZmien.Name = "toolStripButtonZmien";
            this.toolStripButtonZmien.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonZmien.Text = "Zmień";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButtonUsun
            // 
            this.toolStripButtonUsun.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonUsun.Image = global::Infra.GarmeTor.Properties.Resources.Delete;
            this.toolStripButtonUsun.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonUsun.Name = "toolStripButtonUsun";
            this.toolStripButtonUsun.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonUsun.Text = "Usuń";
            // 
            // panelRazemWRoku
            // 
            this.panelRazemWRoku.Controls.Add(this.panelRazem);
            this.panelRazemWRoku.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelRazemWRoku.Location = new System.Drawing.Point(0, 0);
            this.panelRazemWRoku.Name = "panelRazemWRoku";
            this.panelRazemWRoku.Size = new System.Drawing.Size(451, 58);
            this.panelRazemWRoku.TabIndex = 3;
            // 
            // panelRazem
            // 
            this.panelRazem.Controls.Add(this.RazemGRN);
            this.panelRazem.Controls.Add(this.RazemDRN);
            this.panelRazem.Controls.Add(this.RazemWG);
            this.panelRazem.Controls.Add(this.RazemWD);
            this.panelRazem.Controls.Add(this.labelRazemWRoku);
            this.panelRazem.Controls.Add(this.labelGRN);
            this.panelRazem.Controls.Add(this.labelDRN);
            this.panelRazem.Controls.Add(this.labelWG);
            this.panelRazem.Controls.Add(this.labelWD);
            this.panelRazem.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelRazem.Location = new System.Drawing.Point(106, 0);
            this.panelRazem.Name = "panelRazem";
            this.panelRazem.Size = new System.Drawing.Size(345, 58);
            this.panelRazem.TabIndex = 0;
            // 
            // RazemGRN
            // 
            this.RazemGRN.Location = new System.Drawing.Point(281, 20);
            this.RazemGRN.Name = "RazemGRN";
            this.RazemGRN.ReadOnly = true;
            this.RazemGRN.Size = new System.Drawing.Size(60, 20);
            this.RazemGRN.TabIndex = 16;
            this.RazemGRN.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // RazemDRN
            // 
            this.RazemDRN.Location = new System.Drawing.Point(216, 20);
            this.RazemDRN.Name = "RazemDRN";
            this.RazemDRN.ReadOnly = true;
            this.RazemDRN.Size = new System.Drawing.Size(60, 20);
            this.RazemDRN.TabIndex = 14;
            this.RazemDRN.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // RazemWG
            // 
            this.RazemWG.Location = new System.Drawing.Point(152, 20);
            this.RazemWG.Name = "RazemWG";
            this.RazemWG.ReadOnly = true;
            this.RazemWG.Size = new System.Drawing.Size(60, 20);
            this.RazemWG.TabIndex = 12;
            this.RazemWG.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // RazemWD
            // 
            this.RazemWD.Location = new System.Drawing.Point(87, 20);
            this.RazemWD.Name = "RazemWD";
            this.RazemWD.ReadOnly = true;
            this.RazemWD.Size = new System.Drawing.Size(60, 20);
            this.RazemWD.TabIndex = 10;
            this.RazemWD.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // labelRazemWRoku
            // 
            this.labelRazemWRoku.AutoSize = true;
            this.labelRazemWRoku.Location = new System.Drawing.Point(6, 24);
            this.labelRazemWRoku.Name = "labelRazemWRoku";
            this.labelRazemWRoku.Size = new System.Drawing.Size(75, 13);
            this.labelRazemWRoku.TabIndex = 9;
            this.labelRazemWRoku.Text = "Razem w roku";
            // 
            // labelGRN
            // 
            this.labelGRN.AutoSize = true;
            this.labelGRN.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelGRN.Location = new System.Drawing.Point(294, 6);
            this.labelGRN.Name = "labelGRN";
            this.labelGRN.Size = new System.Drawing.Size(31, 13);
            this.labelGRN.TabIndex = 17;
            this.labelGRN.Text = "GR/n";
            // 
            // labelDRN
            // 
            this.labelDRN.AutoSize = true;
            this.labelDRN.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelDRN.Location = new System.Drawing.Point(229, 6);
            this.labelDRN.Name = "labelDRN";
            this.labelDRN.Size = new System.Drawing.Size(31, 13);
            this.labelDRN.TabIndex = 15;
            this.labelDRN.Text = "DR/n";
            // 
            // labelWG
            // 
            this.labelWG.AutoSize = true;
            this.labelWG.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelWG.Location = new System.Drawing.Point(169, 6);
            this.labelWG.Name = "labelWG";
            this.labelWG.Size = new System.Drawing.Size(24, 13);
            this.labelWG.TabIndex = 13;
            this.labelWG.Text = "WG";
            // 
            // labelWD
            // 
            this.labelWD.AutoSize = true;
            this.labelWD.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelWD.Location = new System.Drawing.Point(104, 6);
            this.labelWD.Name = "labelWD";
            this.labelWD.Size = new System.Drawing.Size(24, 13);
            this.labelWD.TabIndex = 11;
            this.labelWD.Text = "WD";
            // 
            // panelBottom
            // 
            this.panelBottom.Controls.Add(this.checkboxFiltr);
            this.panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelBottom.Location = new System.Drawing.Point(0, 58);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new System.Drawing.Size(451, 38);
            this.panelBottom.TabIndex = 2;
            // 
            // checkboxFiltr
            // 
            this.checkboxFiltr.AutoSize = true;
            this.checkboxFiltr.Location = new System.Drawing.Point(11, 11);
            this.checkboxFiltr.Name = "checkboxFiltr";
            this.checkboxFiltr.Size = new System.Drawing.Size(258, 17);
            this.checkboxFiltr.TabIndex = 0;
            this.checkboxFiltr.Text = "filtrowanie wg okresu, miesiąca obrachunkowego";
            this.checkboxFiltr.UseVisualStyleBackColor = true;
            // 
            // comboBox2
            // 
            this.comboBox2.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.comboBox2.FormattingEnabled = true;
            this.comboBox2.Location = new System.Drawing.Point(145, 21);
            this.comboBox2.Name = "comboBox2";
            this.comboBox2.Size = new System.Drawing.Size(121, 21);
            this.comboBox2.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(265, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(26, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "WG";
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(268, 16);
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.Size = new System.Drawing.Size(60, 20);
            this.textBox1.TabIndex = 3;
            // 
            // KPKalenRozkladView
            // 
            this.Controls.Add(this.splitContainer);
            this.Name = "KPKalenRozkladView";
            this.Padding = new System.Windows.Forms.Padding(10);
            this.Size = new System.Drawing.Size(471, 537);
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
            this.splitContainer.ResumeLayout(false);
            this.groupboxRozklad.ResumeLayout(false);
            this.groupboxRozklad.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridRozklad)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
            this.panelFiltr.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bindingNavigator)).EndInit();
            this.bindingNavigator.ResumeLayout(false);
            this.bindingNavigator.PerformLayout();
            this.panelRazemWRoku.ResumeLayout(false);
            this.panelRazem.ResumeLayout(false);
            this.panelRazem.PerformLayout();
            this.panelBottom.ResumeLayout(false);
            this.panelBottom.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer;
        private System.Windows.Forms.GroupBox groupboxRozklad;
        private Infra.Formy.InfraBindingNavigator bindingNavigator;
        private System.Windows.Forms.ToolStripButton toolStripButtonZmien;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.BindingSource bindingSource;
        private System.Windows.Forms.ToolStripButton toolStripButtonUsun;
        private System.Windows.Forms.ToolStripButton toolStripButtonDopisz;
        private System.Windows.Forms.Panel panelRazemWRoku;
        private System.Windows.Forms.Panel panelBottom;
        private System.Windows.Forms.CheckBox checkboxFiltr;
        private System.Windows.Forms.Panel panelFiltr;
        private System.Windows.Forms.ComboBox miesiacComboBox;
        private System.Windows.Forms.ComboBox okresComboBox;
        private Infra.Formy.InfraFlexGrid gridRozklad;
        private System.Windows.Forms.ComboBox comboBox2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Panel panelRazem;
        private System.Windows.Forms.TextBox RazemGRN;
        private System.Windows.Forms.TextBox RazemDRN;
        private System.Windows.Forms.TextBox RazemWG;
        private System.Windows.Forms.TextBox RazemWD;
        private System.Windows.Forms.Label labelRazemWRoku;
        private System.Windows.Forms.Label labelGRN;
        private System.Windows.Forms.Label labelDRN;
        private System.Windows.Forms.Label labelWG;
        private System.Windows.Forms.Label labelWD;
        private System.Windows.Forms.Button buttonRefresh;
    }
}
