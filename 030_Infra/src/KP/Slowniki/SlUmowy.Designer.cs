namespace Infra.KP.Slowniki
{
    partial class SlUmowy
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SlUmowy));
            this.kpSlUmowyDataSet = new KPSlUmowyDataSet();
            this.bindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.toolStripContainer = new System.Windows.Forms.ToolStripContainer();
            this.gridRodzUmow = new Infra.Formy.InfraFlexGrid();
            this.panelButtons = new System.Windows.Forms.Panel();
            this.infraFormExtender = new Infra.Formy.InfraFormExtender(this.components);
            this.infraForm4Buttons = new Infra.Formy.InfraForm4Buttons();
            this.filterCheckBox = new Infra.Formy.FilterCheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.kpSlUmowyDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridRodzUmow)).BeginInit();
            this.panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // kpSlUmowyDataSet
            // 
            this.kpSlUmowyDataSet.DataSetName = "KPSlUmowyDataSet";
            this.kpSlUmowyDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // bindingSource
            // 
            this.bindingSource.DataMember = "KPSlUmowy";
            this.bindingSource.DataSource = this.kpSlUmowyDataSet;
            // 
            // toolStripContainer
            // 
            this.toolStripContainer.ContentPanel.Controls.Add(this.gridRodzUmow);
            this.toolStripContainer.ContentPanel.Controls.Add(this.panelButtons);
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(645, 372);
            this.toolStripContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStripContainer.Location = new System.Drawing.Point(0, 0);
            this.toolStripContainer.Name = "toolStripContainer";
            this.toolStripContainer.Size = new System.Drawing.Size(645, 397);
            this.toolStripContainer.TabIndex = 1;
            this.toolStripContainer.Text = "toolStripContainer1";
            // 
            // gridRodzUmow
            // 
            this.gridRodzUmow.AutoSearchDelay = 5D;
            this.gridRodzUmow.ColumnInfo = resources.GetString("gridRodzUmow.ColumnInfo");
            this.gridRodzUmow.Cursor = System.Windows.Forms.Cursors.Default;
            this.gridRodzUmow.DataSource = this.bindingSource;
            this.gridRodzUmow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridRodzUmow.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.gridRodzUmow.Location = new System.Drawing.Point(0, 0);
            this.gridRodzUmow.Name = "gridRodzUmow";
            this.gridRodzUmow.Rows.Count = 2;
            this.gridRodzUmow.Rows.DefaultSize = 17;
            this.gridRodzUmow.Rows.Fixed = 2;
            this.gridRodzUmow.Size = new System.Drawing.Size(645, 325);
            this.gridRodzUmow.StyleInfo = resources.GetString("gridRodzUmow.StyleInfo");
            this.gridRodzUmow.TabIndex = 1;
            // 
            // panelButtons
            // 
            this.panelButtons.Controls.Add(this.infraFormExtender);
            this.panelButtons.Controls.Add(this.infraForm4Buttons);
            this.panelButtons.Controls.Add(this.filterCheckBox);
            this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelButtons.Location = new System.Drawing.Point(0, 325);
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new System.Drawing.Size(645, 47);
            this.panelButtons.TabIndex = 0;
            // 
            // infraFormExtender
            // 
            this.infraFormExtender.Location = new System.Drawing.Point(12, 6);
            this.infraFormExtender.Name = "infraFormExtender";
            this.infraFormExtender.Size = new System.Drawing.Size(446, 16);
            this.infraFormExtender.SupressKeyEvents = false;
            this.infraFormExtender.TabIndex = 2;
            // 
            // infraForm4Buttons
            // 
            this.infraForm4Buttons.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.infraForm4Buttons.BtnOkVisible = false;
            this.infraForm4Buttons.Location = new System.Drawing.Point(314, 16);
            this.infraForm4Buttons.Name = "infraForm4Buttons";
            this.infraForm4Buttons.Size = new System.Drawing.Size(319, 24);
            this.infraForm4Buttons.TabIndex = 1;
            // 
            // filterCheckBox
            // 
            this.filterCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.filterCheckBox.AutoSize = true;
            this.filterCheckBox.Grid = this.gridRodzUmow;
            this.filterCheckBox.Location = new System.Drawing.Point(12, 23);
            this.filterCheckBox.Name = "filterCheckBox";
            this.filterCheckBox.Size = new System.Drawing.Size(107, 17);
            this.filterCheckBox.TabIndex = 0;
            this.filterCheckBox.Text = "filtr rodzaje umów";
            this.filterCheckBox.UseVisualStyleBackColor = true;
            // 
            // SlUmowy
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(645, 397);
            this.Controls.Add(this.toolStripContainer);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SlUmowy";
            this.Text = "Rodzaje umów";
            ((System.ComponentModel.ISupportInitialize)(this.kpSlUmowyDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridRodzUmow)).EndInit();
            this.panelButtons.ResumeLayout(false);
            this.panelButtons.PerformLayout();
            this.ResumeLayout(false);
        }

        private KPSlUmowyDataSet kpSlUmowyDataSet;
        private System.Windows.Forms.BindingSource bindingSource;
        private System.Windows.Forms.ToolStripContainer toolStripContainer;
        private Infra.Formy.InfraFlexGrid gridRodzUmow;
        private System.Windows.Forms.Panel panelButtons;
        private Infra.Formy.InfraFormExtender infraFormExtender;
        private Infra.Formy.InfraForm4Buttons infraForm4Buttons;
        private Infra.Formy.FilterCheckBox filterCheckBox;
    }
}
