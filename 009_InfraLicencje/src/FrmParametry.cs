/*
 * Shows a dialog for browsing and editing a dictionary of parameters, grouped by their group
 * column in a tree grid. GetData is the single reload path: it refills the DSParametry dataset
 * that the grid reads through the binding source, then rebuilds the group nodes. The add, edit and
 * delete handlers each open a dialog or confirm box, then call GetData and put the cursor back on
 * the affected row. GetData runs on Load, so the grid is empty until the form is shown.
 */
#region

using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.Standardy;

#endregion

namespace Infra.Licencje
{
  public class FrmParametry : Form
  {
    private readonly Infra.Bezpieczenstwo.Uprawnienia upr;
    private IContainer components;
    private Panel panel1;
    private InfraFormExtender infraFormExtender1;
    private InfraForm4Buttons infraForm4Buttons1;
    private InfraFlexGrid dgMain;
    private BindingSource bds;
    private DSParametry ds;
    private ToolStripContainer toolStripContainer1;
    private InfraWordExcelToolStrip infraWordExcelToolStrip1;
    private InfraBindingNavigator infraBindingNavigator1;
    private ToolStripButton bindingNavigatorAddNewItem;
    private ToolStripLabel bindingNavigatorCountItem;
    private ToolStripButton bindingNavigatorDeleteItem;
    private ToolStripButton bindingNavigatorMoveFirstItem;
    private ToolStripButton bindingNavigatorMovePreviousItem;
    private ToolStripSeparator bindingNavigatorSeparator;
    private ToolStripTextBox bindingNavigatorPositionItem;
    private ToolStripSeparator bindingNavigatorSeparator1;
    private ToolStripButton bindingNavigatorMoveNextItem;
    private ToolStripButton bindingNavigatorMoveLastItem;
    private ToolStripSeparator bindingNavigatorSeparator2;
  
    public FrmParametry(Infra.Bezpieczenstwo.Uprawnienia upr)
    {
      InitializeComponent();
      infraFormExtender1.ExtendForm();
      this.upr = upr;
    }

    /// <summary>
    /// Builds a new form on every call; nothing is cached.
    /// </summary>
    public static FrmParametry DajUchwyt(Infra.Bezpieczenstwo.Uprawnienia upr)
    {
      var frm = new FrmParametry(upr);
      return frm;
    }

    /// <summary>
    /// Clears the table first so a reload replaces the rows instead of appending to them.
    /// </summary>
    private void GetData()
    {
      ds.Parametry.Clear();
      Parametry.DajWszystko(ds);
      // Any failure while building the tree is swallowed, so the loaded rows still appear, just
      // without group nodes.
      try
      {
        dgMain.Tree.Style = C1.Win.C1FlexGrid.TreeStyleFlags.Complete;
        dgMain.Tree.Column = dgMain.Cols["SyParam"].Index;
        dgMain.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Nodes;
        int last = dgMain.Cols.Count - 1;
        // Subtotal with AggregateEnum.None inserts one node row above each run of equal SyGrupy
        // values, giving the group headers.
        dgMain.Subtotal(C1.Win.C1FlexGrid.AggregateEnum.None, 0, dgMain.Cols["SyGrupy"].Index, last, "{0}");
        // Attaches cell notes from the DodOpisParam column to the SyParam cells.
        new CellNoteManager(dgMain, "DodOpisParam", "SyParam");
      }
      catch { }
    }

    public void Pokaz()
    {
      ShowDialog();
    }

    private void infraForm4Buttons1_DopiszClick(object sender, EventArgs e)
    {
      var frm = new FrmParametryDM();
      Parametry parametry = frm.Dopisz();
      // A null result means the dialog was cancelled, so nothing is reloaded.
      if (parametry != null)
      {
        GetData();
        // Reloading rebuilds the rows, so the new entry is found again by its SyParam value.
        dgMain._UstawNaWierszu(new[] { "SyParam", parametry.syParam });
      }
    }

    private void infraForm4Buttons1_ZmienClick(object sender, EventArgs e)
    {
      // Group node rows come from Subtotal and have no dataset row behind them, so they are
      // rejected like an empty selection.
      if (dgMain._BiezacyRekordIndeks == -1 || dgMain.Rows[dgMain.Row].IsNode)
      {
        OknaDialogowe.AsteriskSzablon("Nie zaznaczono pozycji.", "Uwaga!");
        return;
      }
      BindingManagerBase bmb = BindingContext[bds];
      var x = (DataRowView)bmb.Current;
      Parametry par = Parametry.DataRow2Parametry((DSParametry.ParametryRow)x.Row);
      var frm = new FrmParametryDM();
      par = frm.Modyfikuj(par);
      if (par != null)
      {
        GetData();
        dgMain._UstawNaWierszu(new[] { "SyParam", par.syParam });
      }
    }

    private void infraForm4Buttons1_UsunClick(object sender, EventArgs e)
    {
      if (dgMain._BiezacyRekordIndeks == -1 || dgMain.Rows[dgMain.Row].IsNode)
      {
        OknaDialogowe.AsteriskSzablon("Nie zaznaczono pozycji.", "Uwaga!");
        return;
      }
      if (OknaDialogowe.Usunac(this) == DialogResult.Yes)
      {
        BindingManagerBase bmb = BindingContext[bds];
        var x = (DataRowView)bmb.Current;
        Parametry par = Parametry.DataRow2Parametry((DSParametry.ParametryRow)x.Row);
        par.Usun();
      }
      // The grid is reloaded even when the user answers No.
      int index = dgMain.Row;
      GetData();
      try
      {
        dgMain.Row = index;
      }
      catch
      {
        // When the old index can no longer be set, for example after the last row was deleted, the
        // cursor moves to the final row.
        dgMain.Row = dgMain.Rows.Count - 1;
      }
    }

    private void FrmParametry_Load(object sender, EventArgs e)
    {
      GetData();
    }

    private void infraWordExcelToolStrip1_RefreshClick(EventArgs args, object sender)
    {
      int index = dgMain.Row;
      GetData();
      try
      {
        dgMain.Row = index;
      }
      catch
      {
        dgMain.Row = dgMain.Rows.Count - 1;
      }
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Designer layout: two fixed header rows on the grid, the button strip docked at the bottom,
    /// and the toolbars above the grid.
    /// </summary>
    private void InitializeComponent()
    {
      components = new Container();
      var resources = new ComponentResourceManager(typeof(FrmParametry));
      panel1 = new Panel();
      infraFormExtender1 = new InfraFormExtender(components);
      infraForm4Buttons1 = new InfraForm4Buttons();
      dgMain = new InfraFlexGrid();
      bds = new BindingSource(components);
      ds = new DSParametry();
      toolStripContainer1 = new ToolStripContainer();
      infraWordExcelToolStrip1 = new InfraWordExcelToolStrip();
      infraBindingNavigator1 = new InfraBindingNavigator();
      bindingNavigatorAddNewItem = new ToolStripButton();
      bindingNavigatorCountItem = new ToolStripLabel();
      bindingNavigatorDeleteItem = new ToolStripButton();
      bindingNavigatorMoveFirstItem = new ToolStripButton();
      bindingNavigatorMovePreviousItem = new ToolStripButton();
      bindingNavigatorSeparator = new ToolStripSeparator();
      bindingNavigatorPositionItem = new ToolStripTextBox();
      bindingNavigatorSeparator1 = new ToolStripSeparator();
      bindingNavigatorMoveNextItem = new ToolStripButton();
      bindingNavigatorMoveLastItem = new ToolStripButton();
      bindingNavigatorSeparator2 = new ToolStripSeparator();
      panel1.SuspendLayout();
      ((ISupportInitialize)dgMain).BeginInit();
      ((ISupportInitialize)bds).BeginInit();
      ((ISupportInitialize)ds).BeginInit();
      toolStripContainer1.ContentPanel.SuspendLayout();
      toolStripContainer1.TopToolStripPanel.SuspendLayout();
      toolStripContainer1.SuspendLayout();
      ((ISupportInitialize)infraBindingNavigator1).BeginInit();
      infraBindingNavigator1.SuspendLayout();
      SuspendLayout();
      // 
      // panel1
      // 
      panel1.Controls.Add(infraFormExtender1);
      panel1.Controls.Add(infraForm4Buttons1);
      panel1.Dock = DockStyle.Bottom;
      panel1.Location = new Point(0, 491);
      panel1.Name = "panel1";
      panel1.Size = new Size(824, 32);
      panel1.TabIndex = 0;
      // 
      // infraFormExtender1
      // 
      infraFormExtender1.Location = new Point(82, 13);
      infraFormExtender1.Name = "infraFormExtender1";
      infraFormExtender1.Size = new Size(446, 16);
      infraFormExtender1.SupressKeyEvents = false;
      infraFormExtender1.TabIndex = 1;
      // 
      // infraForm4Buttons1
      // 
      infraForm4Buttons1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
      infraForm4Buttons1.BtnOkVisible = false;
      infraForm4Buttons1.Location = new Point(502, 5);
      infraForm4Buttons1.Name = "infraForm4Buttons1";
      infraForm4Buttons1.Size = new Size(319, 24);
      infraForm4Buttons1.TabIndex = 0;
      infraForm4Buttons1.UsunClick += infraForm4Buttons1_UsunClick;
      infraForm4Buttons1.ZmienClick += infraForm4Buttons1_ZmienClick;
      infraForm4Buttons1.DopiszClick += infraForm4Buttons1_DopiszClick;
      // 
      // dgMain
      // 
      dgMain.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
      dgMain.AutoSearchDelay = 5D;
      dgMain.ColumnInfo = resources.GetString("dgMain.ColumnInfo");
      dgMain.Cursor = Cursors.Default;
      dgMain.DataSource = bds;
      dgMain.Dock = DockStyle.Fill;
      dgMain.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
      dgMain.Location = new Point(0, 0);
      dgMain.Name = "dgMain";
      dgMain.Rows.Count = 2;
      dgMain.Rows.DefaultSize = 17;
      dgMain.Rows.Fixed = 2;
      dgMain.Size = new Size(824, 491);
      dgMain.StyleInfo = resources.GetString("dgMain.StyleInfo");
      dgMain.TabIndex = 1;
      // 
      // bds
      // 
      bds.DataMember = "Parametry";
      bds.DataSource = ds;
      // 
      // ds
      // 
      ds.DataSetName = "DSParametry";
      ds.SchemaSerializationMode = SchemaSerializationMode.IncludeSchema;
      // 
      // toolStripContainer1
      // 
      toolStripContainer1.ContentPanel.Controls.Add(dgMain);
      toolStripContainer1.ContentPanel.Controls.Add(panel1);
      toolStripContainer1.ContentPanel.Size = new Size(824, 523);
      toolStripContainer1.Dock = DockStyle.Fill;
      toolStripContainer1.Location = new Point(0, 0);
      toolStripContainer1.Name = "toolStripContainer1";
      toolStripContainer1.Size = new Size(824, 548);
      toolStripContainer1.TabIndex = 2;
      toolStripContainer1.Text = "toolStripContainer1";
      toolStripContainer1.TopToolStripPanel.Controls.Add(infraWordExcelToolStrip1);
      toolStripContainer1.TopToolStripPanel.Controls.Add(infraBindingNavigator1);
      // 
      // infraWordExcelToolStrip1
      // 
      infraWordExcelToolStrip1._Grid = dgMain;
      infraWordExcelToolStrip1.Dock = DockStyle.None;
      infraWordExcelToolStrip1.Location = new Point(3, 0);
      infraWordExcelToolStrip1.Name = "infraWordExcelToolStrip1";
      infraWordExcelToolStrip1.Size = new Size(64, 25);
      infraWordExcelToolStrip1.TabIndex = 0;
      infraWordExcelToolStrip1.RefreshClick += new InfraWordExcelToolStrip.ToolStripButtonClick(infraWordExcelToolStrip1_RefreshClick);
      // 
      // infraBindingNavigator1
      // 
      infraBindingNavigator1.AddNewItem = bindingNavigatorAddNewItem;
      infraBindingNavigator1.BindingSource = bds;
      infraBindingNavigator1.CountItem = bindingNavigatorCountItem;
      infraBindingNavigator1.DeleteItem = bindingNavigatorDeleteItem;
      infraBindingNavigator1.Dock = DockStyle.None;
      infraBindingNavigator1.Items.AddRange(new ToolStripItem[]
                                              {
                                                bindingNavigatorMoveFirstItem,
                                                bindingNavigatorMovePreviousItem,
                                                bindingNavigatorSeparator,
                                                bindingNavigatorPositionItem,
                                                bindingNavigatorCountItem,
                                                bindingNavigatorSeparator1,
                                                bindingNavigatorMoveNextItem,
                                                bindingNavigatorMoveLastItem
                                              });
      infraBindingNavigator1.Location = new Point(67, 0);
      infraBindingNavigator1.MoveFirstItem = bindingNavigatorMoveFirstItem;
      infraBindingNavigator1.MoveLastItem = bindingNavigatorMoveLastItem;
      infraBindingNavigator1.MoveNextItem = bindingNavigatorMoveNextItem;
      infraBindingNavigator1.MovePreviousItem = bindingNavigatorMovePreviousItem;
      infraBindingNavigator1.Name = "infraBindingNavigator1";
      infraBindingNavigator1.PositionItem = bindingNavigatorPositionItem;
      infraBindingNavigator1.Size = new Size(204, 25);
      infraBindingNavigator1.TabIndex = 1;
      // 
      // bindingNavigatorAddNewItem
      // 
      bindingNavigatorAddNewItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
      bindingNavigatorAddNewItem.Image = (Image)resources.GetObject("bindingNavigatorAddNewItem.Image");
      bindingNavigatorAddNewItem.Name = "bindingNavigatorAddNewItem";
      bindingNavigatorAddNewItem.RightToLeftAutoMirrorImage = true;
      bindingNavigatorAddNewItem.Size = new Size(23, 22);
      bindingNavigatorAddNewItem.Text = "Add new";
      bindingNavigatorAddNewItem.ToolTipText = "Dodaj nowy";
      // 
      // bindingNavigatorCountItem
      // 
      bindingNavigatorCountItem.Name = "bindingNavigatorCountItem";
      bindingNavigatorCountItem.Size = new Size(36, 22);
      bindingNavigatorCountItem.Text = "of {0}";
      bindingNavigatorCountItem.ToolTipText = "Całkowita ilość rekordów";
      // 
      // bindingNavigatorDeleteItem
      // 
      bindingNavigatorDeleteItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
      bindingNavigatorDeleteItem.Image = (Image)resources.GetObject("bindingNavigatorDeleteItem.Image");
      bindingNavigatorDeleteItem.Name = "bindingNavigatorDeleteItem";
      bindingNavigatorDeleteItem.RightToLeftAutoMirrorImage = true;
      bindingNavigatorDeleteItem.Size = new Size(23, 22);
      bindingNavigatorDeleteItem.Text = "Delete";
      bindingNavigatorDeleteItem.ToolTipText = "Usuń";
      // 
      // bindingNavigatorMoveFirstItem
      // 
      bindingNavigatorMoveFirstItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
      bindingNavigatorMoveFirstItem.Image = (Image)resources.GetObject("bindingNavigatorMoveFirstItem.Image");
      bindingNavigatorMoveFirstItem.Name = "bindingNavigatorMoveFirstItem";
      bindingNavigatorMoveFirstItem.RightToLeftAutoMirrorImage = true;
      bindingNavigatorMoveFirstItem.Size = new Size(23, 22);
      bindingNavigatorMoveFirstItem.Text = "Move first";
      bindingNavigatorMoveFirstItem.ToolTipText = "Pierwszy rekord";
      // 
      // bindingNavigatorMovePreviousItem
      // 
      bindingNavigatorMovePreviousItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
      bindingNavigatorMovePreviousItem.Image = (Image)resources.GetObject("bindingNavigatorMovePreviousItem.Image");
      bindingNavigatorMovePreviousItem.Name = "bindingNavigatorMovePreviousItem";
      bindingNavigatorMovePreviousItem.RightToLeftAutoMirrorImage = true;
      bindingNavigatorMovePreviousItem.Size = new Size(23, 22);
      bindingNavigatorMovePreviousItem.Text = "Move previous";
      bindingNavigatorMovePreviousItem.ToolTipText = "Poprzedni rekord";
      // 
      // bindingNavigatorSeparator
      // 
      bindingNavigatorSeparator.Name = "bindingNavigatorSeparator";
      bindingNavigatorSeparator.Size = new Size(6, 25);
      // 
      // bindingNavigatorPositionItem
      // 
      bindingNavigatorPositionItem.AccessibleName = "Position";
      bindingNavigatorPositionItem.AutoSize = false;
      bindingNavigatorPositionItem.Name = "bindingNavigatorPositionItem";
      bindingNavigatorPositionItem.Size = new Size(50, 21);
      bindingNavigatorPositionItem.Text = "0";
      bindingNavigatorPositionItem.ToolTipText = "Aktualna pozycja";
      // 
      // bindingNavigatorSeparator1
      // 
      bindingNavigatorSeparator1.Name = "bindingNavigatorSeparator1";
      bindingNavigatorSeparator1.Size = new Size(6, 25);
      // 
      // bindingNavigatorMoveNextItem
      // 
      bindingNavigatorMoveNextItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
      bindingNavigatorMoveNextItem.Image = (Image)resources.GetObject("bindingNavigatorMoveNextItem.Image");
      bindingNavigatorMoveNextItem.Name = "bindingNavigatorMoveNextItem";
      bindingNavigatorMoveNextItem.RightToLeftAutoMirrorImage = true;
      bindingNavigatorMoveNextItem.Size = new Size(23, 22);
      bindingNavigatorMoveNextItem.Text = "Move next";
      bindingNavigatorMoveNextItem.ToolTipText = "Następny rekord";
      // 
      // bindingNavigatorMoveLastItem
      // 
      bindingNavigatorMoveLastItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
      bindingNavigatorMoveLastItem.Image = (Image)resources.GetObject("bindingNavigatorMoveLastItem.Image");
      bindingNavigatorMoveLastItem.Name = "bindingNavigatorMoveLastItem";
      bindingNavigatorMoveLastItem.RightToLeftAutoMirrorImage = true;
      bindingNavigatorMoveLastItem.Size = new Size(23, 22);
      bindingNavigatorMoveLastItem.Text = "Move last";
      bindingNavigatorMoveLastItem.ToolTipText = "Ostatni rekord";
      // 
      // bindingNavigatorSeparator2
      // 
      bindingNavigatorSeparator2.Name = "bindingNavigatorSeparator2";
      bindingNavigatorSeparator2.Size = new Size(6, 25);
      // 
      // FrmParametry
      // 
      AutoScaleDimensions = new SizeF(6F, 13F);
      AutoScaleMode = AutoScaleMode.Font;
      ClientSize = new Size(824, 548);
      Controls.Add(toolStripContainer1);
      Icon = (Icon)resources.GetObject("$this.Icon");
      Name = "FrmParametry";
      Text = "Słownik parametrów";
      Load += FrmParametry_Load;
      panel1.ResumeLayout(false);
      ((ISupportInitialize)dgMain).EndInit();
      ((ISupportInitialize)bds).EndInit();
      ((ISupportInitialize)ds).EndInit();
      toolStripContainer1.ContentPanel.ResumeLayout(false);
      toolStripContainer1.TopToolStripPanel.ResumeLayout(false);
      toolStripContainer1.TopToolStripPanel.PerformLayout();
      toolStripContainer1.ResumeLayout(false);
      toolStripContainer1.PerformLayout();
      ((ISupportInitialize)infraBindingNavigator1).EndInit();
      infraBindingNavigator1.ResumeLayout(false);
      infraBindingNavigator1.PerformLayout();
      ResumeLayout(false);
    }
  }
}
