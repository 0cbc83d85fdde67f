namespace Infra.KP.Statystyki.Prezentacja {
  partial class FrmPrezentacjaWykres {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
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
      this.pnlWykresy = new System.Windows.Forms.Panel();
      this.ucStatystykiWykres1 = new Infra.KP.Statystyki.Prezentacja.UCStatystykiWykres();
      this.ifeExtend = new Infra.Formy.InfraFormExtender(this.components);
      this.toolStripContainer1 = new System.Windows.Forms.ToolStripContainer();
      this.toolStrip1 = new System.Windows.Forms.ToolStrip();
      this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
      this.cmbTypWykresu = new System.Windows.Forms.ToolStripComboBox();
      this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
      this.cmbSerieDanych = new System.Windows.Forms.ToolStripComboBox();
      this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
      this.btnInformacja = new System.Windows.Forms.ToolStripButton();
      this.pnlWykresy.SuspendLayout();
      this.toolStripContainer1.ContentPanel.SuspendLayout();
      this.toolStripContainer1.TopToolStripPanel.SuspendLayout();
      this.toolStripContainer1.SuspendLayout();
      this.toolStrip1.SuspendLayout();
      this.SuspendLayout();
      // 
      // pnlWykresy
      // 
      this.pnlWykresy.AutoScroll = true;
      this.pnlWykresy.Controls.Add(this.ucStatystykiWykres1);
      this.pnlWykresy.Dock = System.Windows.Forms.DockStyle.Fill;
      this.pnlWykresy.Location = new System.Drawing.Point(0, 0);
      this.pnlWykresy.Name = "pnlWykresy";
      this.pnlWykresy.Size = new System.Drawing.Size(739, 367);
      this.pnlWykresy.TabIndex = 3;
      // 
      // ucStatystykiWykres1
      // 
      this.ucStatystykiWykres1.AutorozmiarWykresu = true;
      this.ucStatystykiWykres1.AutoWysokoscSlupka = 40;
      this.ucStatystykiWykres1.Dock = System.Windows.Forms.DockStyle.Top;
      this.ucStatystykiWykres1.Location = new System.Drawing.Point(0, 0);
      this.ucStatystykiWykres1.MinimalnyRozmiarWykresu = 300;
      this.ucStatystykiWykres1.Name = "ucStatystykiWykres1";
      this.ucStatystykiWykres1.Size = new System.Drawing.Size(739, 325);
      this.ucStatystykiWykres1.Statystyki = null;
      this.ucStatystykiWykres1.TabIndex = 0;
      // 
      // ifeExtend
      // 
      this.ifeExtend.Location = new System.Drawing.Point(204, 0);
      this.ifeExtend.Name = "ifeExtend";
      this.ifeExtend.Size = new System.Drawing.Size(446, 16);
      this.ifeExtend.SupressKeyEvents = false;
      this.ifeExtend.TabIndex = 4;
      this.ifeExtend.TabStop = false;
      // 
      // toolStripContainer1
      // 
      // 
      // toolStripContainer1.ContentPanel
      // 
      this.toolStripContainer1.ContentPanel.Controls.Add(this.pnlWykresy);
      this.toolStripContainer1.ContentPanel.Size = new System.Drawing.Size(739, 367);
      this.toolStripContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.toolStripContainer1.LeftToolStripPanelVisible = false;
      this.toolStripContainer1.Location = new System.Drawing.Point(0, 0);
      this.toolStripContainer1.Name = "toolStripContainer1";
      this.toolStripContainer1.RightToolStripPanelVisible = false;
      this.toolStripContainer1.Size = new System.Drawing.Size(739, 392);
      this.toolStripContainer1.TabIndex = 5;
      this.toolStripContainer1.Text = "toolStripContainer1";
      this.toolStripContainer1.BottomToolStripPanelVisible = false;
      // 
      // toolStripContainer1.TopToolStripPanel
      // 
      this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.toolStrip1);
      // 
      // toolStrip1
      // 
      this.toolStrip1.Dock = System.Windows.Forms.DockStyle.None;
      this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
      this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.cmbTypWykresu,
            this.toolStripLabel2,
            this.cmbSerieDanych,
            this.toolStripSeparator1,
            this.btnInformacja});
      this.toolStrip1.Location = new System.Drawing.Point(3, 0);
      this.toolStrip1.Name = "toolStrip1";
      this.toolStrip1.Size = new System.Drawing.Size(451, 25);
      this.toolStrip1.TabIndex = 0;
      // 
      // toolStripLabel1
      // 
      this.toolStripLabel1.Name = "toolStripLabel1";
      this.toolStripLabel1.Size = new System.Drawing.Size(72, 22);
      this.toolStripLabel1.Text = "Typ wykresu:";
      // 
      // cmbTypWykresu
      // 
      this.cmbTypWykresu.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cmbTypWykresu.Name = "cmbTypWykresu";
      this.cmbTypWykresu.Size = new System.Drawing.Size(120, 25);
      this.cmbTypWykresu.SelectedIndexChanged += new System.EventHandler(this.cmbTypWykresu_SelectedIndexChanged);
      // 
      // toolStripLabel2
      // 
      this.toolStripLabel2.Name = "toolStripLabel2";
      this.toolStripLabel2.Size = new System.Drawing.Size(73, 22);
      this.toolStripLabel2.Text = "Seria danych:";
      // 
      // cmbSerieDanych
      // 
      this.cmbSerieDanych.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cmbSerieDanych.Name = "cmbSerieDanych";
      this.cmbSerieDanych.Size = new System.Drawing.Size(150, 25);
      this.cmbSerieDanych.SelectedIndexChanged += new System.EventHandler(this.cmbSerieDanych_SelectedIndexChanged);
      // 
      // toolStripSeparator1
      // 
      this.toolStripSeparator1.Name = "toolStripSeparator1";
      this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
      // 
      // btnInformacja
      // 
      this.btnInformacja.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.btnInformacja.Image = global::Infra.KP.Properties.Resources.informationImage;
      this.btnInformacja.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.btnInformacja.Name = "btnInformacja";
      this.btnInformacja.Size = new System.Drawing.Size(23, 22);
      this.btnInformacja.Text = "Informacja";
      this.btnInformacja.Click += new System.EventHandler(this.btnInformacja_Click);
      // 
      // FrmPrezentacjaWykres
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(739, 392);
      this.Controls.Add(this.toolStripContainer1);
      this.Controls.Add(this.ifeExtend);
      this.Name = "FrmPrezentacjaWykres";
      this.Text = "Statystyki zatrudnienia - wykresy";
      this.Load += new System.EventHandler(this.FrmPrezentacjaWykres_Load);
      this.pnlWykresy.ResumeLayout(false);
      this.toolStripContainer1.ContentPanel.ResumeLayout(false);
      this.toolStripContainer1.TopToolStripPanel.ResumeLayout(false);
      this.toolStripContainer1.TopToolStripPanel.PerformLayout();
      this.toolStripContainer1.ResumeLayout(false);
      this.toolStripContainer1.PerformLayout();
      this.toolStrip1.ResumeLayout(false);
      this.toolStrip1.PerformLayout();
      this.ResumeLayout(false);
    }

    #endregion

    private System.Windows.Forms.Panel pnlWykresy;
    private UCStatystykiWykres ucStatystykiWykres1;
    private Infra.Formy.InfraFormExtender ifeExtend;
    private System.Windows.Forms.ToolStripContainer toolStripContainer1;
    private System.Windows.Forms.ToolStrip toolStrip1;
    private System.Windows.Forms.ToolStripLabel toolStripLabel1;
    private System.Windows.Forms.ToolStripComboBox cmbTypWykresu;
    private System.Windows.Forms.ToolStripLabel toolStripLabel2;
    private System.Windows.Forms.ToolStripComboBox cmbSerieDanych;
    private System.Windows.Forms.ToolStripButton btnInformacja;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
  }
}
