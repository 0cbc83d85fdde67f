namespace Infra.GarmeTor
{
    partial class TabXSwietaROB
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TabXSwietaROB));
            this.toolstripContainer = new System.Windows.Forms.ToolStripContainer();
            this.panelGrid = new System.Windows.Forms.Panel();
            this.c1dateedit = new Infra.Formy.InfraDateEdit();
            this.grid = new Infra.Formy.InfraTrueDbGrid();
            this.bindingsource = new System.Windows.Forms.BindingSource(this.components);
            this.kpkalendDataSet = new Infra.GarmeTor.XKPSlowniki.KPKALENDDataSet();
            this.panelDolny = new System.Windows.Forms.Panel();
            this.buttonAnuluj = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.panelOpis = new System.Windows.Forms.Panel();
            this.labelOpis = new System.Windows.Forms.Label();
            this.toolstripContainer.ContentPanel.SuspendLayout();
            this.toolstripContainer.SuspendLayout();
            this.panelGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.c1dateedit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingsource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kpkalendDataSet)).BeginInit();
            this.panelDolny.SuspendLayout();
            this.panelOpis.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolstripContainer
            // 
            // 
            // toolstripContainer.ContentPanel
            // 
            this.toolstripContainer.ContentPanel.Controls.Add(this.panelGrid);
            this.toolstripContainer.ContentPanel.Controls.Add(this.panelDolny);
            this.toolstripContainer.ContentPanel.Controls.Add(this.panelOpis);
            this.toolstripContainer.ContentPanel.Size = new System.Drawing.Size(340, 433);
            this.toolstripContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolstripContainer.Location = new System.Drawing.Point(0, 0);
            this.toolstripContainer.Name = "toolstripContainer";
            this.toolstripContainer.Size = new System.Drawing.Size(340, 458);
            this.toolstripContainer.TabIndex = 0;
            this.toolstripContainer.Text = "toolStripContainer1";
            // 
            // panelGrid
            // 
            this.panelGrid.Controls.Add(this.c1dateedit);
            this.panelGrid.Controls.Add(this.grid);
            this.panelGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelGrid.Location = new System.Drawing.Point(0, 40);
            this.panelGrid.Name = "panelGrid";
            this.panelGrid.Size = new System.Drawing.Size(340, 351);
            this.panelGrid.TabIndex = 3;
            // 
            // c1dateedit
            // 
            this.c1dateedit._NazwaPola = "";
            this.c1dateedit._Wymagane = true;
            this.c1dateedit.ButtonImages.ModalImage = ((System.Drawing.Image)(resources.GetObject("resource.ModalImage")));
            this.c1dateedit.Calendar.UIStrings.Content = new string[] {
        "&Clear:&Wyczyść",
        "&Today:&Dziś"};
            this.c1dateedit.EditFormat.CustomFormat = "dd-MM";
            this.c1dateedit.EditFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(218));
            this.c1dateedit.EmptyAsNull = true;
            this.c1dateedit.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.c1dateedit.InterceptArrowKeys = false;
            this.c1dateedit.Location = new System.Drawing.Point(18, 80);
            this.c1dateedit.Name = "c1dateedit";
            this.c1dateedit.Size = new System.Drawing.Size(124, 20);
            this.c1dateedit.TabIndex = 1;
            this.c1dateedit.Tag = null;
            this.c1dateedit.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // 
            // grid
            // 
            this.grid._PoziomRozwijaniaAutomatycznego = 0;
            this.grid._RozwijajWiersze = false;
            this.grid._SzukanieInkrementacyjne = true;
            this.grid.DataSource = this.bindingsource;
            this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid.FilterBar = true;
            this.grid.GroupByCaption = "Przeciągnij tu kolumnę by grupować po tej kolumnie";
            this.grid.Images.Add(((System.Drawing.Image)(resources.GetObject("grid.Images"))));
            this.grid.Location = new System.Drawing.Point(0, 0);
            this.grid.MaintainRowCurrency = true;
            this.grid.MultiSelect = C1.Win.C1TrueDBGrid.MultiSelectEnum.None;
            this.grid.Name = "grid";
            this.grid.PreviewInfo.Location = new System.Drawing.Point(0, 0);
            this.grid.PreviewInfo.Size = new System.Drawing.Size(0, 0);
            this.grid.PreviewInfo.ZoomFactor = 75D;
            this.grid.PrintInfo.PageSettings = ((System.Drawing.Printing.PageSettings)(resources.GetObject("grid.PrintInfo.PageSettings")));
            this.grid.Size = new System.Drawing.Size(340, 351);
            this.grid.TabIndex = 0;
            this.grid.Text = "infraTrueDbGrid1";
            this.grid.PropBag = resources.GetString("grid.PropBag");
            // 
            // bindingsource
            // 
            this.bindingsource.DataMember = "XSwietaROB";
            this.bindingsource.DataSource = this.kpkalendDataSet;
            // 
            // kpkalendDataSet
            // 
            this.kpkalendDataSet.DataSetName = "KPKALENDDataSet";
            this.kpkalendDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // panelDolny
            // 
            this.panelDolny.Controls.Add(this.buttonAnuluj);
            this.panelDolny.Controls.Add(this.buttonOK);
            this.panelDolny.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelDolny.Location = new System.Drawing.Point(0, 391);
            this.panelDolny.Name = "panelDolny";
            this.panelDolny.Size = new System.Drawing.Size(340, 42);
            this.panelDolny.TabIndex = 2;
            // 
            // buttonAnuluj
            // 
            this.buttonAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonAnuluj.Location = new System.Drawing.Point(262, 7);
            this.buttonAnuluj.Name = "buttonAnuluj";
            this.buttonAnuluj.Size = new System.Drawing.Size(75, 23);
            this.buttonAnuluj.TabIndex = 1;
            this.buttonAnuluj.Text = "&Anuluj";
            this.buttonAnuluj.UseVisualStyleBackColor = true;
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOK.Location = new System.Drawing.Point(181, 7);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 0;
            this.buttonOK.Text = "&OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            // 
            // panelOpis
            // 
            this.panelOpis.Controls.Add(this.labelOpis);
            this.panelOpis.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelOpis.Location = new System.Drawing.Point(0, 0);
            this.panelOpis.Name = "panelOpis";
            this.panelOpis.Size = new System.Drawing.Size(340, 40);
            this.panelOpis.TabIndex = 0;
            // 
            // labelOpis
            // 
            this.labelOpis.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelOpis.Location = new System.Drawing.Point(0, 0);
            this.labelOpis.Name = "labelOpis";
            this.labelOpis.Padding = new System.Windows.Forms.Padding(10);
            this.labelOpis.Size = new System.Drawing.Size(340, 40);
            this.labelOpis.TabIndex = 0;
            this.labelOpis.Text = "opis";
            // 
            // TabXSwietaROB
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonAnuluj;
            this.ClientSize = new System.Drawing.Size(340, 458);
            this.ControlBox = false;
            this.Controls.Add(this.toolstripContainer);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(356, 494);
            this.Name = "TabXSwietaROB";
            this.Text = "TabXSwietaROB";
            this.toolstripContainer.ContentPanel.ResumeLayout(false);
            this.toolstripContainer.ResumeLayout(false);
            this.toolstripContainer.PerformLayout();
            this.panelGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.c1dateedit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingsource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kpkalendDataSet)).EndInit();
            this.panelDolny.ResumeLayout(false);
            this.panelOpis.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ToolStripContainer toolstripContainer;
        private System.Windows.Forms.Panel panelOpis;
        private System.Windows.Forms.Panel panelDolny;
        private System.Windows.Forms.Panel panelGrid;
        private Infra.Formy.InfraTrueDbGrid grid;
        private System.Windows.Forms.Label labelOpis;
        private C1.Win.C1TrueDBGrid.C1DisplayColumn zeroColumn;
        private Infra.GarmeTor.XKPSlowniki.KPKALENDDataSet kpkalendDataSet;
        private System.Windows.Forms.BindingSource bindingsource;
        private C1.Win.C1TrueDBGrid.C1DisplayColumn dataddColumn;
        private C1.Win.C1TrueDBGrid.C1DisplayColumn nazwaswietaColumn;
        private Infra.Formy.InfraDateEdit c1dateedit;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonAnuluj;

    }
}
