/*
 * Shows the records in a grid, through a BindingSource over a typed DataSet, and lets the user
 * add, change, delete and pick them. The controller fills the DataSet and does every add, change
 * and delete; after each one the form reloads and selects a row by its Rok, SyZak and SyStan
 * values. Call Szukaj before showing the form to use it as a picker: the chosen record is returned
 * in DaneWprowadzoneWybranyObiekt.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infra.Formy;
using Infra.Standardy;
using Infra.Bezpieczenstwo;
using Infra.Automaty;
using System.Drawing;

namespace Infra.Zentenor
{
public class FrmAMStanKosz : Form
{
  private Uprawnienia upr;
  private CntrlAMStanKosz cntrl;
  private System.ComponentModel.IContainer components;
  private ToolStripContainer toolStripContainer1;
  private InfraFlexGrid dg;
  private BindingSource bds;
  private Panel panel1;
  private InfraFormExtender infraFormExtender1;
  private FilterCheckBox filterCheckBox1;
  private InfraForm5Buttons infraForm5Buttons1;
  private InfraWordExcelToolStrip infraWordExcelToolStrip1;
  private InfraBindingNavigator infraBindingNavigator1;
  private ToolStripLabel bindingNavigatorCountItem;
  private ToolStripButton bindingNavigatorMoveFirstItem;
  private ToolStripButton bindingNavigatorMovePreviousItem;
  private ToolStripSeparator bindingNavigatorSeparator;
  private ToolStripTextBox bindingNavigatorPositionItem;
  private ToolStripSeparator bindingNavigatorSeparator1;
  private ToolStripButton bindingNavigatorMoveNextItem;
  private ToolStripButton bindingNavigatorMoveLastItem;
  private DSAMStanKosz ds;
  /// <summary>
  /// The record to select on load. Its SyZak also sets the Szukaj filter.
  /// </summary>
  private AMStanKosz Obiekt {get; set;}
  /// <summary>
  /// Set only when OK is pressed with a data row selected.
  /// </summary>
  public AMStanKosz DaneWprowadzoneWybranyObiekt {get; set;}

  public FrmAMStanKosz(CntrlAMStanKosz cntrl, Uprawnienia upr, AMStanKosz obiekt = null)
  {
    InitializeComponent();
    this.cntrl = cntrl;
    this.Obiekt = obiekt;
    this.upr = upr;
  }

  void GetData()
  {
    // The grid row index is saved before the DataSet is cleared and refilled. If setting that
    // index again throws, for example after a delete shrank the list, the last row is selected
    // instead.
    int pozycja = dg.Row;
    ds.AMStanKosz.Clear();
    cntrl.GetData(ds);
    try
    {
      dg.Row = pozycja;
    }
    catch
    {
      dg.Row = dg.Rows.Count - 1;
    }
  }

  AMStanKosz DajObiekt()
  {
    // Rows.Fixed is 2, so rows 0 and 1 are headers and return null for "no selection". The record
    // is read from bds.Current, so it follows the BindingSource position and any filter.
    if (dg.Row < dg.Rows.Fixed)
      return null;
    else
      return AMStanKosz.DataRow2AMStanKosz((DSAMStanKosz.AMStanKoszRow)((DataRowView)bds.Current).Row);
  }

  private void FrmAMStanKosz_Load(object sender, EventArgs e)
  {
    GetData();
    if (Obiekt != null)
      dg._UstawNaWierszu(new string[] { "Rok", Obiekt.rok.ToString(), "SyZak", Obiekt.syZak.ToString(), "SyStan", Obiekt.syStan.ToString() });

    // Without the EDYCJA right, the add, change and delete buttons are disabled; browsing and OK
    // still work.
    if (!upr.CzyUprawniony("NAM", "SLOW", "STANKOSZ", "EDYCJA"))
    {
      infraForm5Buttons1.BtnDopisz.Enabled = false;
      infraForm5Buttons1.BtnZmien.Enabled = false;
      infraForm5Buttons1.BtnUsun.Enabled = false;
    }

    infraFormExtender1.ExtendForm();
  }

  private void infraForm5Buttons1_DopiszClick(object sender, EventArgs e)
  {
    // A null result means nothing was added. Otherwise the grid is reloaded and moved to the new
    // record.
    AMStanKosz obiekt = cntrl.Dopisz(this);
    if (obiekt != null)
    {
      GetData();
      dg._UstawNaWierszu(new string[] { "Rok", obiekt.rok.ToString(), "SyZak", obiekt.syZak.ToString(), "SyStan", obiekt.syStan.ToString() });
    }
  }

  private void infraForm5Buttons1_DrukujClick(object sender, EventArgs e)
  {

  }

  private void infraForm5Buttons1_OkClick(object sender, EventArgs e)
  {
    AMStanKosz obiekt = DajObiekt();
    if (obiekt != null)
    {
      DaneWprowadzoneWybranyObiekt = obiekt;
      DialogResult = DialogResult.OK;
      Close();
    }
    else
      InfraToastNotifier.Ostrzezenie("Nie wybrano pozycji", "");
  }

  private void infraForm5Buttons1_UsunClick(object sender, EventArgs e)
  {
    AMStanKosz obiekt = DajObiekt();
    if (obiekt != null)
    {
      try
      {
        // The record is deleted only after the user answers Yes. A failure in Usun or in the
        // reload goes to the error dialog.
        if (MessageBox.Show("Usunąć pozycję", "Zdecyduj", MessageBoxButtons.YesNo, MessageBoxIcon.Question) ==
        DialogResult.Yes)
        {
          cntrl.Usun(obiekt);
          InfraToastNotifier.Sukces("Pozycja usunięta", "");
          GetData();
        }
      }
      catch (Exception ee)
      {
        OknaDialogowe.UsuniecieNiePowiodloSie(this, ee);
      }
    }
    else
      InfraToastNotifier.Ostrzezenie("Nie wybrano pozycji", "");

  }

  private void infraForm5Buttons1_ZmienClick(object sender, EventArgs e)
  {
    AMStanKosz obiekt = DajObiekt();
    if (obiekt != null)
    {
      // A null result means no change was saved, so the grid is left as it is.
      obiekt = cntrl.Modyfikuj(this, obiekt);
      if (obiekt != null)
      {
        GetData();
        dg._UstawNaWierszu(new string[] { "Rok", obiekt.rok.ToString(), "SyZak", obiekt.syZak.ToString(), "SyStan", obiekt.syStan.ToString() });
      }
    }
    else
      InfraToastNotifier.Ostrzezenie("Nie wybrano pozycji", "");

  }

  public void Szukaj()
  {
    Text += " - szukanie";
    infraForm5Buttons1.BtnOkVisible = true;
    // Cancel is the default, so closing without OK reports Cancel.
    DialogResult = DialogResult.Cancel;
    // The filter comes from the SyZak of Obiekt when it is above 0, otherwise from the
    // controller's vSyZak. For example, a value of 5 gives the filter "SyZak=5". If neither is
    // above 0, no filter is set.
    if (Obiekt != null && Obiekt.syZak.Value > 0)
      bds.Filter = "SyZak=" + Obiekt.syZak.Value;
    else if (cntrl.vSyZak > 0)
      bds.Filter = "SyZak=" + cntrl.vSyZak;
  }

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
    System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAMStanKosz));
    this.toolStripContainer1 = new ToolStripContainer();
    this.dg = new InfraFlexGrid();
    this.bds = new BindingSource(this.components);
    this.ds = new DSAMStanKosz();
    this.panel1 = new Panel();
    this.infraFormExtender1 = new InfraFormExtender(this.components);
    this.filterCheckBox1 = new FilterCheckBox();
    this.infraForm5Buttons1 = new InfraForm5Buttons();
    this.infraWordExcelToolStrip1 = new InfraWordExcelToolStrip();
    this.infraBindingNavigator1 = new InfraBindingNavigator();
    this.bindingNavigatorCountItem = new ToolStripLabel();
    this.bindingNavigatorMoveFirstItem = new ToolStripButton();
    this.bindingNavigatorMovePreviousItem = new ToolStripButton();
    this.bindingNavigatorSeparator = new ToolStripSeparator();
    this.bindingNavigatorPositionItem = new ToolStripTextBox();
    this.bindingNavigatorSeparator1 = new ToolStripSeparator();
    this.bindingNavigatorMoveNextItem = new ToolStripButton();
    this.bindingNavigatorMoveLastItem = new ToolStripButton();
    this.toolStripContainer1.ContentPanel.SuspendLayout();
    this.toolStripContainer1.TopToolStripPanel.SuspendLayout();
    this.toolStripContainer1.SuspendLayout();
    ((System.ComponentModel.ISupportInitialize)(this.dg)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.bds)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.ds)).BeginInit();
    this.panel1.SuspendLayout();
    ((System.ComponentModel.ISupportInitialize)(this.infraBindingNavigator1)).BeginInit();
    this.infraBindingNavigator1.SuspendLayout();
    this.SuspendLayout();
    //
    // toolStripContainer1
    //
    this.toolStripContainer1.ContentPanel.Controls.Add(this.dg);
    this.toolStripContainer1.ContentPanel.Controls.Add(this.panel1);
    this.toolStripContainer1.ContentPanel.Size = new Size(1044, 689);
    this.toolStripContainer1.Dock = DockStyle.Fill;
    this.toolStripContainer1.Location = new Point(0, 0);
    this.toolStripContainer1.Name = "toolStripContainer1";
    this.toolStripContainer1.Size = new Size(1044, 714);
    this.toolStripContainer1.TabIndex = 0;
    this.toolStripContainer1.Text = "toolStripContainer1";
    this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.infraWordExcelToolStrip1);
    this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.infraBindingNavigator1);
    //
    // dg
    //
    this.dg.AutoSearchDelay = 5D;
    this.dg.ColumnInfo = resources.GetString("dg.ColumnInfo");
    this.dg.DataSource = this.bds;
    this.dg.Dock = DockStyle.Fill;
    this.dg.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
    this.dg.Location = new Point(0, 0);
    this.dg.Name = "dg";
    this.dg.OriginalFilter = "";
    this.dg.Rows.Count = 2;
    this.dg.Rows.DefaultSize = 17;
    this.dg.Rows.Fixed = 2;
    this.dg.Size = new Size(1044, 658);
    this.dg.StyleInfo = resources.GetString("dg.StyleInfo");
    this.dg.TabIndex = 0;
    //
    // bds
    //
    this.bds.DataMember = "AMStanKosz";
    this.bds.DataSource = this.ds;
    //
    // ds
    //
    this.ds.DataSetName = "DSAMStanKosz";
    this.ds.SchemaSerializationMode = SchemaSerializationMode.IncludeSchema;
    //
    // panel1
    //
    this.panel1.Controls.Add(this.infraFormExtender1);
    this.panel1.Controls.Add(this.filterCheckBox1);
    this.panel1.Controls.Add(this.infraForm5Buttons1);
    this.panel1.Dock = DockStyle.Bottom;
    this.panel1.Location = new Point(0, 658);
    this.panel1.Name = "panel1";
    this.panel1.Size = new Size(1044, 31);
    this.panel1.TabIndex = 1;
    //
    // infraFormExtender1
    //
    this.infraFormExtender1.Location = new Point(51, 8);
    this.infraFormExtender1.Name = "infraFormExtender1";
    this.infraFormExtender1.Size = new Size(236, 16);
    this.infraFormExtender1.SupressKeyEvents = false;
    this.infraFormExtender1.TabIndex = 1;
    this.infraFormExtender1.TabStop = false;
    //
    // filterCheckBox1
    //
    this.filterCheckBox1.AutoSize = true;
    this.filterCheckBox1.Grid = this.dg;
    this.filterCheckBox1.Location = new Point(3, 8);
    this.filterCheckBox1.Name = "filterCheckBox1";
    this.filterCheckBox1.Size = new Size(42, 17);
    this.filterCheckBox1.TabIndex = 0;
    this.filterCheckBox1.TabStop = false;
    this.filterCheckBox1.Text = "Filtr";
    this.filterCheckBox1.UseVisualStyleBackColor = true;
    //
    // infraForm5Buttons1
    //
    this.infraForm5Buttons1.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
    this.infraForm5Buttons1.BtnDopisz.ImageAlign = ContentAlignment.MiddleRight;
    this.infraForm5Buttons1.BtnDopisz.ImageIndex = 1;
    this.infraForm5Buttons1.BtnDopisz.Location = new Point(161, 0);
    this.infraForm5Buttons1.BtnDopisz.Margin = new Padding(6, 0, 0, 0);
    this.infraForm5Buttons1.BtnDopisz.Name = "btnDopisz";
    this.infraForm5Buttons1.BtnDopisz.TabIndex = 2;
    this.infraForm5Buttons1.BtnDopisz.Text = "&Dopisz";
    this.infraForm5Buttons1.BtnDopisz.UseVisualStyleBackColor = true;
    this.infraForm5Buttons1.BtnDrukuj.ImageAlign = ContentAlignment.MiddleRight;
    this.infraForm5Buttons1.BtnDrukuj.ImageIndex = 4;
    this.infraForm5Buttons1.BtnDrukuj.Location = new Point(323, 0);
    this.infraForm5Buttons1.BtnDrukuj.Margin = new Padding(5, 0, 0, 0);
    this.infraForm5Buttons1.BtnDrukuj.Name = "btnDrukuj";
    this.infraForm5Buttons1.BtnDrukuj.TabIndex = 5;
    this.infraForm5Buttons1.BtnDrukuj.Text = "D&rukuj";
    this.infraForm5Buttons1.BtnDrukuj.UseVisualStyleBackColor = true;
    this.infraForm5Buttons1.BtnDrukuj.Visible = false;
    this.infraForm5Buttons1.BtnOk.ImageAlign = ContentAlignment.MiddleRight;
    this.infraForm5Buttons1.BtnOk.ImageIndex = 0;
    this.infraForm5Buttons1.BtnOk.Location = new Point(0, 0);
    this.infraForm5Buttons1.BtnOk.Margin = new Padding(0);
    this.infraForm5Buttons1.BtnOk.Name = "btnOk";
    this.infraForm5Buttons1.BtnOk.TabIndex = 1;
    this.infraForm5Buttons1.BtnOk.Text = "&OK";
    this.infraForm5Buttons1.BtnOk.UseVisualStyleBackColor = true;
    this.infraForm5Buttons1.BtnOk.Visible = false;
    this.infraForm5Buttons1.BtnOkVisible = false;
    this.infraForm5Buttons1.BtnUsun.ImageAlign = ContentAlignment.MiddleRight;
    this.infraForm5Buttons1.BtnUsun.ImageIndex = 3;
    this.infraForm5Buttons1.BtnUsun.Location = new Point(323, 0);
    this.infraForm5Buttons1.BtnUsun.Margin = new Padding(6, 0, 0, 0);
    this.infraForm5Buttons1.BtnUsun.Name = "btnUsun";
    this.infraForm5Buttons1.BtnUsun.TabIndex = 4;
    this.infraForm5Buttons1.BtnUsun.Text = "&Usuń";
    this.infraForm5Buttons1.BtnUsun.UseVisualStyleBackColor = true;
    this.infraForm5Buttons1.BtnZmien.ImageAlign = ContentAlignment.MiddleRight;
    this.infraForm5Buttons1.BtnZmien.ImageIndex = 2;
    this.infraForm5Buttons1.BtnZmien.Location = new Point(242, 0);
    this.infraForm5Buttons1.BtnZmien.Margin = new Padding(6, 0, 0, 0);
    this.infraForm5Buttons1.BtnZmien.Name = "btnZmien";
    this.infraForm5Buttons1.BtnZmien.TabIndex = 3;
    this.infraForm5Buttons1.BtnZmien.Text = "&Zmień";
    this.infraForm5Buttons1.BtnZmien.UseVisualStyleBackColor = true;
    this.infraForm5Buttons1.Location = new Point(643, 4);
    this.infraForm5Buttons1.Margin = new Padding(0);
    this.infraForm5Buttons1.Name = "infraForm5Buttons1";
    this.infraForm5Buttons1.Size = new Size(398, 24);
    this.infraForm5Buttons1.TabIndex = 2;
    this.infraForm5Buttons1.OkClick += new EventHandler(this.infraForm5Buttons1_OkClick);
    this.infraForm5Buttons1.DopiszClick += new EventHandler(this.infraForm5Buttons1_DopiszClick);
    this.infraForm5Buttons1.ZmienClick += new EventHandler(this.infraForm5Buttons1_ZmienClick);
    this.infraForm5Buttons1.UsunClick += new EventHandler(this.infraForm5Buttons1_UsunClick);
    this.infraForm5Buttons1.DrukujClick += new EventHandler(this.infraForm5Buttons1_DrukujClick);
    //
    // infraWordExcelToolStrip1
    //
    this.infraWordExcelToolStrip1._Grid = this.dg;
    this.infraWordExcelToolStrip1.Dock = DockStyle.None;
    this.infraWordExcelToolStrip1.Location = new Point(3, 0);
    this.infraWordExcelToolStrip1.Name = "infraWordExcelToolStrip1";
    this.infraWordExcelToolStrip1.Size = new Size(64, 25);
    this.infraWordExcelToolStrip1.TabIndex = 0;
    //
    // infraBindingNavigator1
    //
    this.infraBindingNavigator1.AddNewItem = null;
    this.infraBindingNavigator1.BindingSource = this.bds;
    this.infraBindingNavigator1.CountItem = this.bindingNavigatorCountItem;
    this.infraBindingNavigator1.DeleteItem = null;
    this.infraBindingNavigator1.Dock = DockStyle.None;
    this.infraBindingNavigator1.Items.AddRange(new ToolStripItem[] {
      this.bindingNavigatorMoveFirstItem,
      this.bindingNavigatorMovePreviousItem,
      this.bindingNavigatorSeparator,
      this.bindingNavigatorPositionItem,
      this.bindingNavigatorCountItem,
      this.bindingNavigatorSeparator1,
      this.bindingNavigatorMoveNextItem,
      this.bindingNavigatorMoveLastItem});
    this.infraBindingNavigator1.Location = new Point(67, 0);
    this.infraBindingNavigator1.MoveFirstItem = this.bindingNavigatorMoveFirstItem;
    this.infraBindingNavigator1.MoveLastItem = this.bindingNavigatorMoveLastItem;
    this.infraBindingNavigator1.MoveNextItem = this.bindingNavigatorMoveNextItem;
    this.infraBindingNavigator1.MovePreviousItem = this.bindingNavigatorMovePreviousItem;
    this.infraBindingNavigator1.Name = "infraBindingNavigator1";
    this.infraBindingNavigator1.PositionItem = this.bindingNavigatorPositionItem;
    this.infraBindingNavigator1.Size = new Size(197, 25);
    this.infraBindingNavigator1.TabIndex = 1;
    //
    // bindingNavigatorCountItem
    //
    this.bindingNavigatorCountItem.Name = "bindingNavigatorCountItem";
    this.bindingNavigatorCountItem.Size = new Size(29, 22);
    this.bindingNavigatorCountItem.Text = "z {0}";
    this.bindingNavigatorCountItem.ToolTipText = "Całkowita ilość rekordów";
    //
    // bindingNavigatorMoveFirstItem
    //
    this.bindingNavigatorMoveFirstItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
    this.bindingNavigatorMoveFirstItem.Image = ((Image)(resources.GetObject("bindingNavigatorMoveFirstItem.Image")));
    this.bindingNavigatorMoveFirstItem.Name = "bindingNavigatorMoveFirstItem";
    this.bindingNavigatorMoveFirstItem.RightToLeftAutoMirrorImage = true;
    this.bindingNavigatorMoveFirstItem.Size = new Size(23, 22);
    this.bindingNavigatorMoveFirstItem.Text = "Move first";
    this.bindingNavigatorMoveFirstItem.ToolTipText = "Pierwszy rekord";
    //
    // bindingNavigatorMovePreviousItem
    //
    this.bindingNavigatorMovePreviousItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
    this.bindingNavigatorMovePreviousItem.Image = ((Image)(resources.GetObject("bindingNavigatorMovePreviousItem.Image")));
    this.bindingNavigatorMovePreviousItem.Name = "bindingNavigatorMovePreviousItem";
    this.bindingNavigatorMovePreviousItem.RightToLeftAutoMirrorImage = true;
    this.bindingNavigatorMovePreviousItem.Size = new Size(23, 22);
    this.bindingNavigatorMovePreviousItem.Text = "Move previous";
    this.bindingNavigatorMovePreviousItem.ToolTipText = "Poprzedni rekord";
    //
    // bindingNavigatorSeparator
    //
    this.bindingNavigatorSeparator.Name = "bindingNavigatorSeparator";
    this.bindingNavigatorSeparator.Size = new Size(6, 25);
    //
    // bindingNavigatorPositionItem
    //
    this.bindingNavigatorPositionItem.AccessibleName = "Position";
    this.bindingNavigatorPositionItem.AutoSize = false;
    this.bindingNavigatorPositionItem.Name = "bindingNavigatorPositionItem";
    this.bindingNavigatorPositionItem.Size = new Size(50, 23);
    this.bindingNavigatorPositionItem.Text = "0";
    this.bindingNavigatorPositionItem.ToolTipText = "Aktualna pozycja";
    //
    // bindingNavigatorSeparator1
    //
    this.bindingNavigatorSeparator1.Name = "bindingNavigatorSeparator1";
    this.bindingNavigatorSeparator1.Size = new Size(6, 25);
    //
    // bindingNavigatorMoveNextItem
    //
    this.bindingNavigatorMoveNextItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
    this.bindingNavigatorMoveNextItem.Image = ((Image)(resources.GetObject("bindingNavigatorMoveNextItem.Image")));
    this.bindingNavigatorMoveNextItem.Name = "bindingNavigatorMoveNextItem";
    this.bindingNavigatorMoveNextItem.RightToLeftAutoMirrorImage = true;
    this.bindingNavigatorMoveNextItem.Size = new Size(23, 22);
    this.bindingNavigatorMoveNextItem.Text = "Move next";
    this.bindingNavigatorMoveNextItem.ToolTipText = "Następny rekord";
    //
    // bindingNavigatorMoveLastItem
    //
    this.bindingNavigatorMoveLastItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
    this.bindingNavigatorMoveLastItem.Image = ((Image)(resources.GetObject("bindingNavigatorMoveLastItem.Image")));
    this.bindingNavigatorMoveLastItem.Name = "bindingNavigatorMoveLastItem";
    this.bindingNavigatorMoveLastItem.RightToLeftAutoMirrorImage = true;
    this.bindingNavigatorMoveLastItem.Size = new Size(23, 22);
    this.bindingNavigatorMoveLastItem.Text = "Move last";
    this.bindingNavigatorMoveLastItem.ToolTipText = "Ostatni rekord";
    //
    // FrmAMStanKosz
    //
    this.AutoScaleDimensions = new SizeF(6F, 13F);
    this.AutoScaleMode = AutoScaleMode.Font;
    this.ClientSize = new Size(1044, 714);
    this.Controls.Add(this.toolStripContainer1);
    this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
    this.Name = "FrmAMStanKosz";
    this.Text = "Stanowiska kosztów";
    this.Load += new EventHandler(this.FrmAMStanKosz_Load);
    this.toolStripContainer1.ContentPanel.ResumeLayout(false);
    this.toolStripContainer1.TopToolStripPanel.ResumeLayout(false);
    this.toolStripContainer1.TopToolStripPanel.PerformLayout();
    this.toolStripContainer1.ResumeLayout(false);
    this.toolStripContainer1.PerformLayout();
    ((System.ComponentModel.ISupportInitialize)(this.dg)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.bds)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.ds)).EndInit();
    this.panel1.ResumeLayout(false);
    this.panel1.PerformLayout();
    ((System.ComponentModel.ISupportInitialize)(this.infraBindingNavigator1)).EndInit();
    this.infraBindingNavigator1.ResumeLayout(false);
    this.infraBindingNavigator1.PerformLayout();
    this.ResumeLayout(false);
  }
}
}
