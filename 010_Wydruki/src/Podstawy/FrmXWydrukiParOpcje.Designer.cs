using System;
using System.Collections.Generic;
using System.Text;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using C1.Win.C1FlexGrid;
using Infra.Formy;
namespace Wydruki.Podstawy
{
  partial class FrmXWydrukiParOpcje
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmXWydrukiParOpcje));
      this.panel1 = new System.Windows.Forms.Panel();
      this.btnOK = new System.Windows.Forms.Button();
      this.btnAnuluj = new System.Windows.Forms.Button();
      this.toolStripContainer1 = new System.Windows.Forms.ToolStripContainer();
      this.dgMain = new Infra.Formy.InfraFlexGrid();
      this.dsOpcje = new Wydruki.Podstawy.DSOpcje();
      this.edtNumeryk = new Infra.Formy.ValidCharactersTextBox();
      this.edtAlfanumeryk = new Infra.Formy.ValidCharactersTextBox();
      this.ifeExtender = new Infra.Formy.InfraFormExtender(this.components);
      this.tlsToolStrip = new System.Windows.Forms.ToolStrip();
      this.tbtExpand = new System.Windows.Forms.ToolStripButton();
      this.tbtCollapse = new System.Windows.Forms.ToolStripButton();
      this.tltTip = new System.Windows.Forms.ToolTip(this.components);
      this.panel1.SuspendLayout();
      this.toolStripContainer1.ContentPanel.SuspendLayout();
      this.toolStripContainer1.TopToolStripPanel.SuspendLayout();
      this.toolStripContainer1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dgMain)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.dsOpcje)).BeginInit();
      this.tlsToolStrip.SuspendLayout();
      this.SuspendLayout();
      // 
      // panel1
      // 
      this.panel1.Controls.Add(this.btnOK);
      this.panel1.Controls.Add(this.btnAnuluj);
      this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.panel1.Location = new System.Drawing.Point(0, 457);
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size(854, 37);
      this.panel1.TabIndex = 0;
      // 
      // btnOK
      // 
      this.btnOK.Location = new System.Drawing.Point(691, 7);
      this.btnOK.Name = "btnOK";
      this.btnOK.Size = new System.Drawing.Size(75, 23);
      this.btnOK.TabIndex = 1;
      this.btnOK.Text = "&OK";
      this.btnOK.UseVisualStyleBackColor = true;
      this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
      // 
      // btnAnuluj
      // 
      this.btnAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnAnuluj.Location = new System.Drawing.Point(772, 7);
      this.btnAnuluj.Name = "btnAnuluj";
      this.btnAnuluj.Size = new System.Drawing.Size(75, 23);
      this.btnAnuluj.TabIndex = 2;
      this.btnAnuluj.Text = "&Anuluj";
      this.btnAnuluj.UseVisualStyleBackColor = true;
      this.btnAnuluj.Click += new System.EventHandler(this.btnAnuluj_Click);
      // 
      // toolStripContainer1
      // 
      this.toolStripContainer1.BottomToolStripPanelVisible = false;
      // 
      // toolStripContainer1.ContentPanel
      // 
      this.toolStripContainer1.ContentPanel.Controls.Add(this.dgMain);
      this.toolStripContainer1.ContentPanel.Controls.Add(this.edtNumeryk);
      this.toolStripContainer1.ContentPanel.Controls.Add(this.edtAlfanumeryk);
      this.toolStripContainer1.ContentPanel.Controls.Add(this.ifeExtender);
      this.toolStripContainer1.ContentPanel.Size = new System.Drawing.Size(854, 432);
      this.toolStripContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.toolStripContainer1.LeftToolStripPanelVisible = false;
      this.toolStripContainer1.Location = new System.Drawing.Point(0, 0);
      this.toolStripContainer1.Name = "toolStripContainer1";
      this.toolStripContainer1.RightToolStripPanelVisible = false;
      this.toolStripContainer1.Size = new System.Drawing.Size(854, 457);
      this.toolStripContainer1.TabIndex = 1;
      this.toolStripContainer1.Text = "toolStripContainer1";
      // 
      // toolStripContainer1.TopToolStripPanel
      // 
      this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.tlsToolStrip);
      // 
      // dgMain
      // 
      this.dgMain.AllowEditing = true;
      this.dgMain.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Nodes;
      this.dgMain.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.Both;
      this.dgMain.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
      this.dgMain.AutoSearchDelay = 5D;
      this.dgMain.ColumnInfo = resources.GetString("dgMain.ColumnInfo");
      this.dgMain.Cursor = System.Windows.Forms.Cursors.Default;
      this.dgMain.DataSource = this.dsOpcje.XWydrukiParOpcje;
      this.dgMain.Dock = System.Windows.Forms.DockStyle.Fill;
      this.dgMain.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.dgMain.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.None;
      this.dgMain.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcrossOut;
      this.dgMain.Location = new System.Drawing.Point(0, 0);
      this.dgMain.Name = "dgMain";
      this.dgMain.OriginalFilter = "";
      this.dgMain.Rows.Count = 2;
      this.dgMain.Rows.DefaultSize = 17;
      this.dgMain.Rows.Fixed = 2;
      this.dgMain.ShowSort = false;
      this.dgMain.Size = new System.Drawing.Size(854, 432);
      this.dgMain.StyleInfo = resources.GetString("dgMain.StyleInfo");
      this.dgMain.TabIndex = 5;
      this.dgMain.Tree.Column = 1;
      this.dgMain.Tree.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
      this.dgMain.Tree.Style = C1.Win.C1FlexGrid.TreeStyleFlags.SimpleLeaf;
      this.dgMain.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.dgMain_AfterEdit);
      this.dgMain.BeforeEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.dgMain_BeforeEdit);
      // 
      // dsOpcje
      // 
      this.dsOpcje.DataSetName = "DSOpcje";
      this.dsOpcje.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
      // 
      // edtNumeryk
      // 
      this.edtNumeryk._NazwaPola = "";
      this.edtNumeryk.FieldReference = "";
      this.edtNumeryk.Location = new System.Drawing.Point(350, 287);
      this.edtNumeryk.Name = "edtNumeryk";
      this.edtNumeryk.ShowErrorIcon = false;
      this.edtNumeryk.Size = new System.Drawing.Size(100, 20);
      this.edtNumeryk.TabIndex = 3;
      this.edtNumeryk.TabStop = false;
      this.edtNumeryk.ValidText = "1234567890,";
      this.edtNumeryk.Visible = false;
      // 
      // edtAlfanumeryk
      // 
      this.edtAlfanumeryk._NazwaPola = "";
      this.edtAlfanumeryk.FieldReference = "";
      this.edtAlfanumeryk.Location = new System.Drawing.Point(352, 336);
      this.edtAlfanumeryk.Name = "edtAlfanumeryk";
      this.edtAlfanumeryk.ShowErrorIcon = false;
      this.edtAlfanumeryk.Size = new System.Drawing.Size(100, 20);
      this.edtAlfanumeryk.TabIndex = 4;
      this.edtAlfanumeryk.TabStop = false;
      this.edtAlfanumeryk.ValidText = "abcćdeęfghijklłmnńoópqrsśtuwxyzźżAĄBCĆDEĘFGHIJKLŁMNŃOÓPQRSŚTUWXYZŹŻ1234567890 ";
      this.edtAlfanumeryk.Visible = false;
      // 
      // ifeExtender
      // 
      this.ifeExtender.Location = new System.Drawing.Point(317, 181);
      this.ifeExtender.Name = "ifeExtender";
      this.ifeExtender.Size = new System.Drawing.Size(446, 16);
      this.ifeExtender.SupressKeyEvents = false;
      this.ifeExtender.TabIndex = 0;
      this.ifeExtender.TabStop = false;
      // 
      // tlsToolStrip
      // 
      this.tlsToolStrip.Dock = System.Windows.Forms.DockStyle.None;
      this.tlsToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tbtExpand,
            this.tbtCollapse});
      this.tlsToolStrip.Location = new System.Drawing.Point(3, 0);
      this.tlsToolStrip.Name = "tlsToolStrip";
      this.tlsToolStrip.Size = new System.Drawing.Size(58, 25);
      this.tlsToolStrip.TabIndex = 1;
      // 
      // tbtExpand
      // 
      this.tbtExpand.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.tbtExpand.Image = ((System.Drawing.Image)(resources.GetObject("tbtExpand.Image")));
      this.tbtExpand.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.tbtExpand.Name = "tbtExpand";
      this.tbtExpand.Size = new System.Drawing.Size(23, 22);
      this.tbtExpand.Text = "tbtExpand";
      this.tbtExpand.ToolTipText = "Rozwiń wszystkie wiersze";
      this.tbtExpand.Click += new System.EventHandler(this.tbtExpand_Click);
      // 
      // tbtCollapse
      // 
      this.tbtCollapse.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.tbtCollapse.Image = ((System.Drawing.Image)(resources.GetObject("tbtCollapse.Image")));
      this.tbtCollapse.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.tbtCollapse.Name = "tbtCollapse";
      this.tbtCollapse.Size = new System.Drawing.Size(23, 22);
      this.tbtCollapse.Text = "tbtCollapse";
      this.tbtCollapse.ToolTipText = "Zwiń wszystkie wiersze";
      this.tbtCollapse.Click += new System.EventHandler(this.tbtCollapse_Click);
      // 
      // FrmXWydrukiParOpcje
      // 
      this.AcceptButton = this.btnOK;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.btnAnuluj;
      this.ClientSize = new System.Drawing.Size(854, 494);
      this.Controls.Add(this.toolStripContainer1);
      this.Controls.Add(this.panel1);
      this.MinimumSize = new System.Drawing.Size(862, 528);
      this.Name = "FrmXWydrukiParOpcje";
      this.Text = "Edycja opcji wydruku";
      this.Load += new System.EventHandler(this.FrmXWydrukiPar_Load);
      this.panel1.ResumeLayout(false);
      this.toolStripContainer1.ContentPanel.ResumeLayout(false);
      this.toolStripContainer1.ContentPanel.PerformLayout();
      this.toolStripContainer1.TopToolStripPanel.ResumeLayout(false);
      this.toolStripContainer1.TopToolStripPanel.PerformLayout();
      this.toolStripContainer1.ResumeLayout(false);
      this.toolStripContainer1.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dgMain)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dsOpcje)).EndInit();
      this.tlsToolStrip.ResumeLayout(false);
      this.tlsToolStrip.PerformLayout();
      this.ResumeLayout(false);

    }

    #endregion

    private Panel panel1;
    private Button btnAnuluj;
    private Button btnOK;
    private ToolStripContainer toolStripContainer1;
    private InfraFormExtender ifeExtender;
    private DSOpcje dsOpcje;
    private ValidCharactersTextBox edtAlfanumeryk;
    private ValidCharactersTextBox edtNumeryk;
    private ToolTip tltTip;
    private ToolStrip tlsToolStrip;
    private ToolStripButton tbtExpand;
    private ToolStripButton tbtCollapse;
    private String symbolWydruku = "";
    private InfraFlexGrid dgMain;
  }
}
