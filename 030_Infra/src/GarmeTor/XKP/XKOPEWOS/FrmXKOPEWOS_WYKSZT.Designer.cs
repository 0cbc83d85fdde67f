namespace Infra.GarmeTor.XKP.XKOPEWOS {
    partial class FrmXKOPEWOS_WYKSZT {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing ) {
            if( disposing && ( components != null ) ) {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            Infra.GarmeTor.XKP.XKOPEWOS.XKOPEWOSDataSet xKOPEWOSDataSet;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( FrmXKOPEWOS_WYKSZT ) );
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblKontaktyDataCzas = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel3 = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblKontaktyOper = new System.Windows.Forms.ToolStripStatusLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.filterCheckBox1 = new Infra.Formy.FilterCheckBox();
            this.infraFlexGrid1 = new Infra.Formy.InfraFlexGrid();
            this.bdsWykszt = new System.Windows.Forms.BindingSource( this.components );
            this.bdsKPKOP = new System.Windows.Forms.BindingSource( this.components );
            this.infraForm5Buttons1 = new Infra.Formy.InfraForm5Buttons();
            this.panel2 = new System.Windows.Forms.Panel();
            xKOPEWOSDataSet = new Infra.GarmeTor.XKP.XKOPEWOS.XKOPEWOSDataSet();
            this.groupNazwiskoImiona.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.panelNazwiskoImiona.SuspendLayout();
            this.panelFormularz.SuspendLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.bindingsourceWybraneOsoby ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( xKOPEWOSDataSet ) ).BeginInit();
            this.statusStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.infraFlexGrid1 ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.bdsWykszt ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.bdsKPKOP ) ).BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupNazwiskoImiona
            // 
            this.groupNazwiskoImiona.Size = new System.Drawing.Size( 692, 100 );
            // 
            // toolStripContainer.ContentPanel
            // 
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size( 692, 428 );
            this.toolStripContainer.Size = new System.Drawing.Size( 692, 428 );
            // 
            // panelNazwiskoImiona
            // 
            this.panelNazwiskoImiona.Size = new System.Drawing.Size( 692, 100 );
            // 
            // panelFormularz
            // 
            this.panelFormularz.Controls.Add( this.panel2 );
            this.panelFormularz.Controls.Add( this.panel1 );
            this.panelFormularz.Controls.Add( this.statusStrip1 );
            this.panelFormularz.Size = new System.Drawing.Size( 692, 328 );
            this.panelFormularz.Controls.SetChildIndex( this.statusStrip1, 0 );
            this.panelFormularz.Controls.SetChildIndex( this.panel1, 0 );
            this.panelFormularz.Controls.SetChildIndex( this.infraFormExtender, 0 );
            this.panelFormularz.Controls.SetChildIndex( this.panel2, 0 );
            // 
            // xKOPEWOSDataSet
            // 
            xKOPEWOSDataSet.DataSetName = "XKOPEWOSDataSet";
            xKOPEWOSDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.lblKontaktyDataCzas,
            this.toolStripStatusLabel3,
            this.lblKontaktyOper} );
            this.statusStrip1.Location = new System.Drawing.Point( 0, 306 );
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.statusStrip1.Size = new System.Drawing.Size( 692, 22 );
            this.statusStrip1.TabIndex = 1;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size( 147, 17 );
            this.toolStripStatusLabel1.Text = "Data ostatniej modyfikacji:";
            // 
            // lblKontaktyDataCzas
            // 
            this.lblKontaktyDataCzas.Name = "lblKontaktyDataCzas";
            this.lblKontaktyDataCzas.Size = new System.Drawing.Size( 38, 17 );
            this.lblKontaktyDataCzas.Text = "(brak)";
            // 
            // toolStripStatusLabel3
            // 
            this.toolStripStatusLabel3.Name = "toolStripStatusLabel3";
            this.toolStripStatusLabel3.Size = new System.Drawing.Size( 72, 17 );
            this.toolStripStatusLabel3.Text = "Wprowadził:";
            // 
            // lblKontaktyOper
            // 
            this.lblKontaktyOper.Name = "lblKontaktyOper";
            this.lblKontaktyOper.Size = new System.Drawing.Size( 38, 17 );
            this.lblKontaktyOper.Text = "(brak)";
            // 
            // panel1
            // 
            this.panel1.Controls.Add( this.filterCheckBox1 );
            this.panel1.Controls.Add( this.infraForm5Buttons1 );
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point( 0, 273 );
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size( 692, 33 );
            this.panel1.TabIndex = 2;
            // 
            // filterCheckBox1
            // 
            this.filterCheckBox1.AutoSize = true;
            this.filterCheckBox1.Grid = this.infraFlexGrid1;
            this.filterCheckBox1.Location = new System.Drawing.Point( 12, 8 );
            this.filterCheckBox1.Name = "filterCheckBox1";
            this.filterCheckBox1.Size = new System.Drawing.Size( 42, 17 );
            this.filterCheckBox1.TabIndex = 0;
            this.filterCheckBox1.TabStop = false;
            this.filterCheckBox1.Text = "&Filtr";
            this.filterCheckBox1.UseVisualStyleBackColor = true;
            // 
            // infraFlexGrid1
            // 
            this.infraFlexGrid1.AutoSearchDelay = 5D;
            this.infraFlexGrid1.ColumnInfo = resources.GetString( "infraFlexGrid1.ColumnInfo" );
            this.infraFlexGrid1.DataSource = this.bdsWykszt;
            this.infraFlexGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.infraFlexGrid1.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 238 ) ) );
            this.infraFlexGrid1.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.None;
            this.infraFlexGrid1.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcrossOut;
            this.infraFlexGrid1.Location = new System.Drawing.Point( 0, 0 );
            this.infraFlexGrid1.Name = "infraFlexGrid1";
            this.infraFlexGrid1.OriginalFilter = "";
            this.infraFlexGrid1.Rows.Count = 2;
            this.infraFlexGrid1.Rows.DefaultSize = 17;
            this.infraFlexGrid1.Rows.Fixed = 2;
            this.infraFlexGrid1.Size = new System.Drawing.Size( 692, 273 );
            this.infraFlexGrid1.StyleInfo = resources.GetString( "infraFlexGrid1.StyleInfo" );
            this.infraFlexGrid1.TabIndex = 0;
            // 
            // bdsWykszt
            // 
            this.bdsWykszt.DataMember = "KPKOP_KPKOPWykszt";
            this.bdsWykszt.DataSource = this.bdsKPKOP;
            this.bdsWykszt.Filter = "";
            this.bdsWykszt.CurrentChanged += new System.EventHandler( this.bdsWykszt_CurrentChanged );
            // 
            // bdsKPKOP
            // 
            this.bdsKPKOP.DataMember = "KPKOP";
            this.bdsKPKOP.DataSource = xKOPEWOSDataSet;
            // 
            // infraForm5Buttons1
            // 
            this.infraForm5Buttons1.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
            // 
            // infraForm5Buttons1.BtnDopisz
            // 
            this.infraForm5Buttons1.BtnDopisz.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.infraForm5Buttons1.BtnDopisz.ImageIndex = 1;
            this.infraForm5Buttons1.BtnDopisz.Location = new System.Drawing.Point( 82, 0 );
            this.infraForm5Buttons1.BtnDopisz.Margin = new System.Windows.Forms.Padding( 6, 0, 0, 0 );
            this.infraForm5Buttons1.BtnDopisz.Name = "btnDopisz";
            this.infraForm5Buttons1.BtnDopisz.TabIndex = 2;
            this.infraForm5Buttons1.BtnDopisz.Text = "&Dopisz";
            this.infraForm5Buttons1.BtnDopisz.UseVisualStyleBackColor = true;
            // 
            // infraForm5Buttons1.BtnDrukuj
            // 
            this.infraForm5Buttons1.BtnDrukuj.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.infraForm5Buttons1.BtnDrukuj.ImageIndex = 4;
            this.infraForm5Buttons1.BtnDrukuj.Location = new System.Drawing.Point( 324, 0 );
            this.infraForm5Buttons1.BtnDrukuj.Margin = new System.Windows.Forms.Padding( 5, 0, 0, 0 );
            this.infraForm5Buttons1.BtnDrukuj.Name = "btnDrukuj";
            this.infraForm5Buttons1.BtnDrukuj.TabIndex = 5;
            this.infraForm5Buttons1.BtnDrukuj.Text = "D&rukuj";
            this.infraForm5Buttons1.BtnDrukuj.UseVisualStyleBackColor = true;
            // 
            // infraForm5Buttons1.BtnOk
            // 
            this.infraForm5Buttons1.BtnOk.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.infraForm5Buttons1.BtnOk.ImageIndex = 0;
            this.infraForm5Buttons1.BtnOk.Location = new System.Drawing.Point( 0, 0 );
            this.infraForm5Buttons1.BtnOk.Margin = new System.Windows.Forms.Padding( 0 );
            this.infraForm5Buttons1.BtnOk.Name = "btnOk";
            this.infraForm5Buttons1.BtnOk.TabIndex = 1;
            this.infraForm5Buttons1.BtnOk.Text = "&OK";
            this.infraForm5Buttons1.BtnOk.UseVisualStyleBackColor = true;
            this.infraForm5Buttons1.BtnOk.Visible = false;
            this.infraForm5Buttons1.BtnOkVisible = false;
            // 
            // infraForm5Buttons1.BtnUsun
            // 
            this.infraForm5Buttons1.BtnUsun.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.infraForm5Buttons1.BtnUsun.ImageIndex = 3;
            this.infraForm5Buttons1.BtnUsun.Location = new System.Drawing.Point( 244, 0 );
            this.infraForm5Buttons1.BtnUsun.Margin = new System.Windows.Forms.Padding( 6, 0, 0, 0 );
            this.infraForm5Buttons1.BtnUsun.Name = "btnUsun";
            this.infraForm5Buttons1.BtnUsun.TabIndex = 4;
            this.infraForm5Buttons1.BtnUsun.Text = "&Usuń";
            this.infraForm5Buttons1.BtnUsun.UseVisualStyleBackColor = true;
            // 
            // infraForm5Buttons1.BtnZmien
            // 
            this.infraForm5Buttons1.BtnZmien.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.infraForm5Buttons1.BtnZmien.ImageIndex = 2;
            this.infraForm5Buttons1.BtnZmien.Location = new System.Drawing.Point( 163, 0 );
            this.infraForm5Buttons1.BtnZmien.Margin = new System.Windows.Forms.Padding( 6, 0, 0, 0 );
            this.infraForm5Buttons1.BtnZmien.Name = "btnZmien";
            this.infraForm5Buttons1.BtnZmien.TabIndex = 3;
            this.infraForm5Buttons1.BtnZmien.Text = "&Zmień";
            this.infraForm5Buttons1.BtnZmien.UseVisualStyleBackColor = true;
            this.infraForm5Buttons1.Location = new System.Drawing.Point( 284, 5 );
            this.infraForm5Buttons1.Margin = new System.Windows.Forms.Padding( 0 );
            this.infraForm5Buttons1.Name = "infraForm5Buttons1";
            this.infraForm5Buttons1.Size = new System.Drawing.Size( 399, 23 );
            this.infraForm5Buttons1.TabIndex = 0;
            this.infraForm5Buttons1.DopiszClick += new System.EventHandler( this.infraForm5Buttons1_DopiszClick );
            this.infraForm5Buttons1.ZmienClick += new System.EventHandler( this.infraForm5Buttons1_ZmienClick );
            this.infraForm5Buttons1.UsunClick += new System.EventHandler( this.infraForm5Buttons1_UsunClick );
            this.infraForm5Buttons1.DrukujClick += new System.EventHandler( this.infraForm5Buttons1_DrukujClick );
            // 
            // panel2
            // 
            this.panel2.Controls.Add( this.infraFlexGrid1 );
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point( 0, 0 );
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size( 692, 273 );
            this.panel2.TabIndex = 3;
            // 
            // FrmXKOPEWOS_WYKSZT
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size( 692, 452 );
            this.Name = "FrmXKOPEWOS_WYKSZT";
            this.Text = "Wykształcenie, zawody";
            this.Load += new System.EventHandler( this.FrmXKOPEWOS_WYKSZT_Load );
            this.Shown += new System.EventHandler( this.FrmXKOPEWOS_WYKSZT_Shown );
            this.groupNazwiskoImiona.ResumeLayout( false );
            this.groupNazwiskoImiona.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout( false );
            this.toolStripContainer.ResumeLayout( false );
            this.toolStripContainer.PerformLayout();
            this.panelNazwiskoImiona.ResumeLayout( false );
            this.panelFormularz.ResumeLayout( false );
            this.panelFormularz.PerformLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.bindingsourceWybraneOsoby ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( xKOPEWOSDataSet ) ).EndInit();
            this.statusStrip1.ResumeLayout( false );
            this.statusStrip1.PerformLayout();
            this.panel1.ResumeLayout( false );
            this.panel1.PerformLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.infraFlexGrid1 ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.bdsWykszt ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.bdsKPKOP ) ).EndInit();
            this.panel2.ResumeLayout( false );
            this.ResumeLayout( false );
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripStatusLabel lblKontaktyDataCzas;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel3;
        private System.Windows.Forms.ToolStripStatusLabel lblKontaktyOper;
        private Infra.Formy.FilterCheckBox filterCheckBox1;
        private Infra.Formy.InfraForm5Buttons infraForm5Buttons1;
        private Infra.Formy.InfraFlexGrid infraFlexGrid1;
        private System.Windows.Forms.BindingSource bdsWykszt;
        private System.Windows.Forms.BindingSource bdsKPKOP;
    }
}
