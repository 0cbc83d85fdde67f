namespace Infra.GarmeTor {
  partial class FrmXTabKursowWalutArchiwum {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing) {
      if(disposing && (components != null)) {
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmXTabKursowWalutArchiwum));
      this.panel1 = new System.Windows.Forms.Panel();
      this.dg = new Infra.Formy.InfraFlexGrid();
      this.grbWaluta = new System.Windows.Forms.GroupBox();
      this.label1 = new System.Windows.Forms.Label();
      this.label2 = new System.Windows.Forms.Label();
      this.dtpDataOd = new Infra.Formy.InfraDateEdit();
      this.dtpDataDo = new Infra.Formy.InfraDateEdit();
      this.ds = new Infra.GarmeTor.DSXTabKursowWalutArchiwum();
      this.bds = new System.Windows.Forms.BindingSource(this.components);
      this.infraFormExtender1 = new Infra.Formy.InfraFormExtender(this.components);
      this.panel1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dg)).BeginInit();
      this.grbWaluta.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dtpDataOd)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.dtpDataDo)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.ds)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.bds)).BeginInit();
      this.SuspendLayout();
      // 
      // panel1
      // 
      this.panel1.Controls.Add(this.grbWaluta);
      this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
      this.panel1.Location = new System.Drawing.Point(0, 0);
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size(444, 64);
      this.panel1.TabIndex = 0;
      // 
      // dg
      // 
      this.dg.AutoSearchDelay = 5D;
      this.dg.ColumnInfo = resources.GetString("dg.ColumnInfo");
      this.dg.Cursor = System.Windows.Forms.Cursors.Default;
      this.dg.DataSource = this.bds;
      this.dg.Dock = System.Windows.Forms.DockStyle.Fill;
      this.dg.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.dg.Location = new System.Drawing.Point(0, 64);
      this.dg.Name = "dg";
      this.dg.Rows.Count = 2;
      this.dg.Rows.DefaultSize = 17;
      this.dg.Rows.Fixed = 2;
      this.dg.Size = new System.Drawing.Size(444, 174);
      this.dg.StyleInfo = resources.GetString("dg.StyleInfo");
      this.dg.TabIndex = 1;
      // 
      // grbWaluta
      // 
      this.grbWaluta.Controls.Add(this.dtpDataDo);
      this.grbWaluta.Controls.Add(this.dtpDataOd);
      this.grbWaluta.Controls.Add(this.label2);
      this.grbWaluta.Controls.Add(this.label1);
      this.grbWaluta.Dock = System.Windows.Forms.DockStyle.Fill;
      this.grbWaluta.Location = new System.Drawing.Point(0, 0);
      this.grbWaluta.Name = "grbWaluta";
      this.grbWaluta.Size = new System.Drawing.Size(444, 64);
      this.grbWaluta.TabIndex = 0;
      this.grbWaluta.TabStop = false;
      this.grbWaluta.Text = "groupBox1";
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point(12, 16);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(129, 13);
      this.label1.TabIndex = 0;
      this.label1.Text = "Kursy waluty w okresie od";
      // 
      // label2
      // 
      this.label2.AutoSize = true;
      this.label2.Location = new System.Drawing.Point(12, 39);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(19, 13);
      this.label2.TabIndex = 1;
      this.label2.Text = "do";
      // 
      // dtpDataOd
      // 
      this.dtpDataOd._NazwaPola = "";
      this.dtpDataOd._Wymagane = true;
      this.dtpDataOd.Calendar.ShowClearButton = false;
      this.dtpDataOd.Calendar.UIStrings.Content = new string[] {
        "&Clear:&Wyczyść",
        "&Today:&Dziś"};
      this.dtpDataOd.EmptyAsNull = true;
      this.dtpDataOd.FormatType = C1.Win.C1Input.FormatTypeEnum.ShortDate;
      this.dtpDataOd.Location = new System.Drawing.Point(143, 13);
      this.dtpDataOd.Name = "dtpDataOd";
      this.dtpDataOd.Size = new System.Drawing.Size(200, 20);
      this.dtpDataOd.TabIndex = 2;
      this.dtpDataOd.Tag = null;
      this.dtpDataOd.ValueChanged += new System.EventHandler(this.dtpDataOd_ValueChanged);
      // 
      // dtpDataDo
      // 
      this.dtpDataDo._NazwaPola = "";
      this.dtpDataDo._Wymagane = true;
      this.dtpDataDo.Calendar.ShowClearButton = false;
      this.dtpDataDo.Calendar.UIStrings.Content = new string[] {
        "&Clear:&Wyczyść",
        "&Today:&Dziś"};
      this.dtpDataDo.EmptyAsNull = true;
      this.dtpDataDo.FormatType = C1.Win.C1Input.FormatTypeEnum.ShortDate;
      this.dtpDataDo.Location = new System.Drawing.Point(143, 36);
      this.dtpDataDo.Name = "dtpDataDo";
      this.dtpDataDo.Size = new System.Drawing.Size(200, 20);
      this.dtpDataDo.TabIndex = 3;
      this.dtpDataDo.Tag = null;
      this.dtpDataDo.ValueChanged += new System.EventHandler(this.dtpDataDo_ValueChanged);
      // 
      // ds
      // 
      this.ds.DataSetName = "DSXTabKursowWalutArchiwum";
      this.ds.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
      // 
      // bds
      // 
      this.bds.DataMember = "XTabKursowWalut";
      this.bds.DataSource = this.ds;
      // 
      // infraFormExtender1
      // 
      this.infraFormExtender1.Location = new System.Drawing.Point(213, 158);
      this.infraFormExtender1.Name = "infraFormExtender1";
      this.infraFormExtender1.Size = new System.Drawing.Size(446, 16);
      this.infraFormExtender1.SupressKeyEvents = false;
      this.infraFormExtender1.TabIndex = 2;
      // 
      // FrmXTabKursowWalutArchiwum
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(444, 238);
      this.Controls.Add(this.infraFormExtender1);
      this.Controls.Add(this.dg);
      this.Controls.Add(this.panel1);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "FrmXTabKursowWalutArchiwum";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Kursy archiwalne";
      this.panel1.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.dg)).EndInit();
      this.grbWaluta.ResumeLayout(false);
      this.grbWaluta.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dtpDataOd)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dtpDataDo)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.ds)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.bds)).EndInit();
      this.ResumeLayout(false);

    }

    #endregion

    private System.Windows.Forms.Panel panel1;
    private System.Windows.Forms.GroupBox grbWaluta;
    private Infra.Formy.InfraDateEdit dtpDataDo;
    private Infra.Formy.InfraDateEdit dtpDataOd;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.Label label1;
    private Infra.Formy.InfraFlexGrid dg;
    private DSXTabKursowWalutArchiwum ds;
    private System.Windows.Forms.BindingSource bds;
    private Infra.Formy.InfraFormExtender infraFormExtender1;
  }
}
