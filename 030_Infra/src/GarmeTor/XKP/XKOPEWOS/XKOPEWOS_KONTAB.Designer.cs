namespace Infra.GarmeTor.XKP.XKOPEWOS
{
    partial class XKOPEWOS_KONTAB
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(XKOPEWOS_KONTAB));
            this.panelPrzyciski = new System.Windows.Forms.Panel();
            this.infraForm4Buttons = new Infra.Formy.InfraForm4Buttons();
            this.filterCheckBox = new Infra.Formy.FilterCheckBox();
            this.gridRachunki = new Infra.Formy.InfraFlexGrid();
            this.xkopewosDataSet = new Infra.GarmeTor.XKP.XKOPEWOS.XKOPEWOSDataSet();
            this.bindingsourceXSlBank = new System.Windows.Forms.BindingSource(this.components);
            this.bindingsourceXKOPBank = new System.Windows.Forms.BindingSource(this.components);
            this.panelOpis = new System.Windows.Forms.Panel();
            this.groupOpis = new System.Windows.Forms.GroupBox();
            this.nazwarachText = new System.Windows.Forms.TextBox();
            this.nazwabankuText = new System.Windows.Forms.TextBox();
            this.labelNazwaRach = new System.Windows.Forms.Label();
            this.labelNazwaBanku = new System.Windows.Forms.Label();
            this.embednumPriorytet = new System.Windows.Forms.NumericUpDown();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.bindingsourceXKOP = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.gridRachunki)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingsourceWybraneOsoby)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xkopewosDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingsourceXSlBank)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingsourceXKOPBank)).BeginInit();
            this.panelPrzyciski.SuspendLayout();
            this.panelOpis.SuspendLayout();
            this.groupOpis.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.embednumPriorytet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingsourceXKOP)).BeginInit();
            this.groupNazwiskoImiona.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.panelNazwiskoImiona.SuspendLayout();
            this.panelFormularz.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupNazwiskoImiona
            // 
            this.groupNazwiskoImiona.Size = new System.Drawing.Size(697, 103);
            // 
            // toolStripContainer
            // 
            this.toolStripContainer.BottomToolStripPanelVisible = true;
            // 
            // toolStripContainer.ContentPanel
            // 
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(697, 339);
            this.toolStripContainer.LeftToolStripPanelVisible = true;
            this.toolStripContainer.RightToolStripPanelVisible = true;
            this.toolStripContainer.Size = new System.Drawing.Size(697, 389);
            this.toolStripContainer.TopToolStripPanelVisible = true;
            // 
            // panelNazwiskoImiona
            // 
            this.panelNazwiskoImiona.Size = new System.Drawing.Size(697, 103);
            // 
            // panelFormularz
            // 
            this.panelFormularz.Controls.Add(this.embednumPriorytet);
            this.panelFormularz.Controls.Add(this.gridRachunki);
            this.panelFormularz.Controls.Add(this.panelOpis);
            this.panelFormularz.Controls.Add(this.panelPrzyciski);
            this.panelFormularz.Location = new System.Drawing.Point(0, 103);
            this.panelFormularz.Size = new System.Drawing.Size(697, 236);
            this.panelFormularz.Controls.SetChildIndex(this.panelPrzyciski, 0);
            this.panelFormularz.Controls.SetChildIndex(this.panelOpis, 0);
            this.panelFormularz.Controls.SetChildIndex(this.gridRachunki, 0);
            this.panelFormularz.Controls.SetChildIndex(this.infraFormExtender, 0);
            this.panelFormularz.Controls.SetChildIndex(this.embednumPriorytet, 0);
            // 
            // panelPrzyciski
            // 
            this.panelPrzyciski.Controls.Add(this.infraForm4Buttons);
            this.panelPrzyciski.Controls.Add(this.filterCheckBox);
            this.panelPrzyciski.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelPrzyciski.Location = new System.Drawing.Point(0, 195);
            this.panelPrzyciski.Name = "panelPrzyciski";
            this.panelPrzyciski.Size = new System.Drawing.Size(697, 41);
            this.panelPrzyciski.TabIndex = 1;
            // 
            // infraForm4Buttons
            // 
            this.infraForm4Buttons.BtnOkVisible = true;
            this.infraForm4Buttons.Location = new System.Drawing.Point(375, 9);
            this.infraForm4Buttons.Name = "infraForm4Buttons";
            this.infraForm4Buttons.Size = new System.Drawing.Size(319, 24);
            this.infraForm4Buttons.TabIndex = 1;
            this.infraForm4Buttons.UsunClick += new System.EventHandler(this.infraForm4Buttons_UsunClick);
            this.infraForm4Buttons.ZmienClick += new System.EventHandler(this.infraForm4Buttons_ZmienClick);
            this.infraForm4Buttons.DopiszClick += new System.EventHandler(this.infraForm4Buttons_DopiszClick);
            this.infraForm4Buttons.OkClick += new System.EventHandler(this.infraForm4Buttons_OkClick);
            // 
            // filterCheckBox
            // 
            this.filterCheckBox.AutoSize = true;
            this.filterCheckBox.Grid = this.gridRachunki;
            this.filterCheckBox.Location = new System.Drawing.Point(16, 13);
            this.filterCheckBox.Name = "filterCheckBox";
            this.filterCheckBox.Size = new System.Drawing.Size(110, 17);
            this.filterCheckBox.TabIndex = 0;
            this.filterCheckBox.Text = "włącz/wyłącz filtr";
            this.filterCheckBox.UseVisualStyleBackColor = true;
            // 
            // gridRachunki
            // 
            this.gridRachunki.AllowEditing = true;
            this.gridRachunki.AutoSearchDelay = 5D;
            this.gridRachunki.ColumnInfo = resources.GetString("gridRachunki.ColumnInfo");
            this.gridRachunki.Cursor = System.Windows.Forms.Cursors.Default;
            this.gridRachunki.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridRachunki.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.gridRachunki.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.None;
            this.gridRachunki.Location = new System.Drawing.Point(0, 0);
            this.gridRachunki.Name = "gridRachunki";
            this.gridRachunki.Rows.DefaultSize = 17;
            this.gridRachunki.Rows.Fixed = 2;
            this.gridRachunki.Size = new System.Drawing.Size(697, 131);
            this.gridRachunki.StyleInfo = resources.GetString("gridRachunki.StyleInfo");
            this.gridRachunki.TabIndex = 3;
            // 
            // xkopewosDataSet
            // 
            this.xkopewosDataSet.DataSetName = "XKOPEWOSDataSet";
            this.xkopewosDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // bindingsourceXKOPBank
            // 
            this.bindingsourceXKOPBank.ListChanged += new System.ComponentModel.ListChangedEventHandler(this.bindingsourceXKOPBank_ListChanged);
            // 
            // panelOpis
            // 
            this.panelOpis.Controls.Add(this.groupOpis);
            this.panelOpis.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelOpis.Location = new System.Drawing.Point(0, 131);
            this.panelOpis.Name = "panelOpis";
            this.panelOpis.Size = new System.Drawing.Size(697, 64);
            this.panelOpis.TabIndex = 2;
            // 
            // groupOpis
            // 
            this.groupOpis.Controls.Add(this.nazwarachText);
            this.groupOpis.Controls.Add(this.nazwabankuText);
            this.groupOpis.Controls.Add(this.labelNazwaRach);
            this.groupOpis.Controls.Add(this.labelNazwaBanku);
            this.groupOpis.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupOpis.Location = new System.Drawing.Point(0, 0);
            this.groupOpis.Name = "groupOpis";
            this.groupOpis.Size = new System.Drawing.Size(697, 64);
            this.groupOpis.TabIndex = 0;
            this.groupOpis.TabStop = false;
            // 
            // nazwarachText
            // 
            this.nazwarachText.Location = new System.Drawing.Point(105, 36);
            this.nazwarachText.Name = "nazwarachText";
            this.nazwarachText.ReadOnly = true;
            this.nazwarachText.Size = new System.Drawing.Size(396, 20);
            this.nazwarachText.TabIndex = 3;
            // 
            // nazwabankuText
            // 
            this.nazwabankuText.Location = new System.Drawing.Point(105, 14);
            this.nazwabankuText.Name = "nazwabankuText";
            this.nazwabankuText.ReadOnly = true;
            this.nazwabankuText.Size = new System.Drawing.Size(396, 20);
            this.nazwabankuText.TabIndex = 2;
            // 
            // labelNazwaRach
            // 
            this.labelNazwaRach.AutoSize = true;
            this.labelNazwaRach.Location = new System.Drawing.Point(13, 40);
            this.labelNazwaRach.Name = "labelNazwaRach";
            this.labelNazwaRach.Size = new System.Drawing.Size(88, 13);
            this.labelNazwaRach.TabIndex = 1;
            this.labelNazwaRach.Text = "Nazwa rachunku";
            // 
            // labelNazwaBanku
            // 
            this.labelNazwaBanku.AutoSize = true;
            this.labelNazwaBanku.Location = new System.Drawing.Point(13, 18);
            this.labelNazwaBanku.Name = "labelNazwaBanku";
            this.labelNazwaBanku.Size = new System.Drawing.Size(73, 13);
            this.labelNazwaBanku.TabIndex = 0;
            this.labelNazwaBanku.Text = "Nazwa banku";
            // 
            // embednumPriorytet
            // 
            this.embednumPriorytet.Location = new System.Drawing.Point(499, 22);
            this.embednumPriorytet.Name = "embednumPriorytet";
            this.embednumPriorytet.Size = new System.Drawing.Size(75, 20);
            this.embednumPriorytet.TabIndex = 4;
            this.embednumPriorytet.Visible = false;
            this.embednumPriorytet.VisibleChanged += new System.EventHandler(this.embednumPriorytet_WejscieDoEdycjiPriorytetu);
            this.embednumPriorytet.Leave += new System.EventHandler(this.embednumPriorytet_WyjscieZEdycjiPriorytetu);
            this.embednumPriorytet.KeyDown += new System.Windows.Forms.KeyEventHandler(this.embednumPriorytet_KeyDown);
            // 
            // XKOPEWOS_KONTAB
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(697, 413);
            this.Name = "XKOPEWOS_KONTAB";
            this.Text = "XKOPEWOS_KONTAB";
            ((System.ComponentModel.ISupportInitialize)(this.gridRachunki)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingsourceWybraneOsoby)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xkopewosDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingsourceXSlBank)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingsourceXKOPBank)).EndInit();
            this.panelPrzyciski.ResumeLayout(false);
            this.panelPrzyciski.PerformLayout();
            this.panelOpis.ResumeLayout(false);
            this.groupOpis.ResumeLayout(false);
            this.groupOpis.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.embednumPriorytet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingsourceXKOP)).EndInit();
            this.groupNazwiskoImiona.ResumeLayout(false);
            this.groupNazwiskoImiona.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.panelNazwiskoImiona.ResumeLayout(false);
            this.panelFormularz.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Infra.Formy.InfraFlexGrid gridRachunki;
        private System.Windows.Forms.Panel panelOpis;
        private System.Windows.Forms.Panel panelPrzyciski;
        private Infra.Formy.FilterCheckBox filterCheckBox;
        private System.Windows.Forms.GroupBox groupOpis;
        private Infra.Formy.InfraForm4Buttons infraForm4Buttons;
        private System.Windows.Forms.Label labelNazwaRach;
        private System.Windows.Forms.Label labelNazwaBanku;
        private System.Windows.Forms.TextBox nazwarachText;
        private System.Windows.Forms.TextBox nazwabankuText;
        private System.Windows.Forms.BindingSource bindingsourceXSlBank;
        private XKOPEWOSDataSet xkopewosDataSet;
        private System.Windows.Forms.BindingSource bindingsourceXKOPBank;
        private System.Windows.Forms.NumericUpDown embednumPriorytet;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.BindingSource bindingsourceXKOP;
    }
}
