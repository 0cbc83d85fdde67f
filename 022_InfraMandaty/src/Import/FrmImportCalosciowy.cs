/*
 * Shows a form where the user picks an Excel file; the controller loads it into the shared dataset
 * ds, and five tabs show its decisions, debtors, reminders, payments and errors tables. The import
 * runs from the same dataset through the controller, in normal mode from the button or in repair
 * mode from the menu. The choose and import buttons each turn off after use.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra;
using C1.Win.C1Input;
using Infra.Formy;
using C1.Win.C1List;
using ETw.Slowniki;
using ETw;
using C1.C1Excel;

namespace Infra.Mandaty.Import
{
  /// <summary>
  /// Main form of the import with tabs with data read from excel file
  /// </summary>
  public class FrmImportCalosciowy : Form
  {
    /// <summary>
    /// Controller that does all loading and importing; each handler passes it the form's dataset.
    /// </summary>
    private CntrlImport cntrl;
    private Uprawnienia upr;

    /// <summary>
    /// Main form constructor
    /// </summary>
    /// <param name="cntrl">Main controler</param>
    /// <param name="upr">Users rights holder</param>
    public FrmImportCalosciowy(CntrlImport cntrl, Uprawnienia upr)
    {
      InitializeComponent();
      this.upr = upr;
      this.cntrl = cntrl;
    }

    /// <summary>
    /// Event wybiera plik importu
    /// </summary>
    private void btnWybierz_Click(object sender, EventArgs e)
    {
      // Display OpenFileDialog by calling ShowDialog method
      DialogResult result = ofdFile.ShowDialog(this);

      // On cancel, the path box, the dataset and the button stay as they were.
      if (result == DialogResult.OK) // Test result.
      {
        txtFile.Text = ofdFile.FileName;
        cntrl.LoadFileComplete(txtFile.Text, ds, true);
        // Disabled only after a file was picked, so a cancelled dialog can be reopened, but a
        // second file cannot be loaded into this form.
        btnWybierz.Enabled = false;
      }
    }

    /// <summary>
    /// Start importu całościowego
    /// </summary>
    private void btnImport_Click(object sender, EventArgs e)
    {
      //  Start importu całościowego
      cntrl.ImportCalosciowy(ds, this, false);
      // Disabled only after the call returns, so a second full import needs a new form.
      btnImport.Enabled = false;
    }

    /// <summary>
    /// Reruns the import in the mode repairing errors of the debtors import
    /// </summary>
    private void naprawBłędyImportuDłużnikówToolStripMenuItem_Click(object sender, EventArgs e)
    {
      // Same dataset and form as the import button, with the last argument true; the menu item
      // stays enabled, so this can be rerun.
      cntrl.ImportCalosciowy(ds, this, true);
    }

    #region Windows Form Designer generated code

    private IContainer components;
    private ToolStripContainer toolStripContainer1;
    private Panel panel2;
    private Button btnWybierz;
    private TextBox txtFile;
    private TabControl tabControl1;
    private TabPage tabPage1;
    private TabPage tabPage2;
    private OpenFileDialog ofdFile;
    private InfraFlexGrid infraFlexGrid1;
    private BindingSource bdsDecyzje;
    /// <summary>
    /// Filled by the controller; the binding sources read its tables by name, so renaming a table
    /// breaks the tab that shows it.
    /// </summary>
    private DSImportCalosciowy ds;
    private InfraFlexGrid infraFlexGrid2;
    private BindingSource bdsDluznicy;
    private C1XLBook c1XLBook;
    private Panel panel1;
    private Button btnImport;
    private TabPage tabPage3;
    private InfraFlexGrid infraFlexGrid3;
    private BindingSource bdsUpomnienia;
    private TabPage tabPage4;
    private InfraFlexGrid infraFlexGrid4;
    private BindingSource bdsWplaty;
    private TabPage tabPage5;
    private InfraFlexGrid infraFlexGrid5;
    private BindingSource bdsBledy;
    private MenuStrip menuStrip1;
    private ToolStripMenuItem specjalneToolStripMenuItem;
    private ToolStripMenuItem naprawBłędyImportuDłużnikówToolStripMenuItem;

    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.components = new Container();
      ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmImportCalosciowy));
      this.toolStripContainer1 = new ToolStripContainer();
      this.tabControl1 = new TabControl();
      this.tabPage1 = new TabPage();
      this.infraFlexGrid1 = new InfraFlexGrid();
      this.bdsDecyzje = new BindingSource(this.components);
      this.ds = new DSImportCalosciowy();
      this.tabPage2 = new TabPage();
      this.infraFlexGrid2 = new InfraFlexGrid();
      this.bdsDluznicy = new BindingSource(this.components);
      this.tabPage3 = new TabPage();
      this.infraFlexGrid3 = new InfraFlexGrid();
      this.bdsUpomnienia = new BindingSource(this.components);
      this.tabPage4 = new TabPage();
      this.infraFlexGrid4 = new InfraFlexGrid();
      this.bdsWplaty = new BindingSource(this.components);
      this.tabPage5 = new TabPage();
      this.infraFlexGrid5 = new InfraFlexGrid();
      this.bdsBledy = new BindingSource(this.components);
      this.panel1 = new Panel();
      this.btnImport = new Button();
      this.panel2 = new Panel();
      this.btnWybierz = new Button();
      this.txtFile = new TextBox();
      this.ofdFile = new OpenFileDialog();
      this.c1XLBook = new C1XLBook();
      this.menuStrip1 = new MenuStrip();
      this.specjalneToolStripMenuItem = new ToolStripMenuItem();
      this.naprawBłędyImportuDłużnikówToolStripMenuItem = new ToolStripMenuItem();
      this.toolStripContainer1.ContentPanel.SuspendLayout();
      this.toolStripContainer1.TopToolStripPanel.SuspendLayout();
      this.toolStripContainer1.SuspendLayout();
      this.tabControl1.SuspendLayout();
      this.tabPage1.SuspendLayout();
      ((ISupportInitialize)(this.infraFlexGrid1)).BeginInit();
      ((ISupportInitialize)(this.bdsDecyzje)).BeginInit();
      ((ISupportInitialize)(this.ds)).BeginInit();
      this.tabPage2.SuspendLayout();
      ((ISupportInitialize)(this.infraFlexGrid2)).BeginInit();
      ((ISupportInitialize)(this.bdsDluznicy)).BeginInit();
      this.tabPage3.SuspendLayout();
      ((ISupportInitialize)(this.infraFlexGrid3)).BeginInit();
      ((ISupportInitialize)(this.bdsUpomnienia)).BeginInit();
      this.tabPage4.SuspendLayout();
      ((ISupportInitialize)(this.infraFlexGrid4)).BeginInit();
      ((ISupportInitialize)(this.bdsWplaty)).BeginInit();
      this.tabPage5.SuspendLayout();
      ((ISupportInitialize)(this.infraFlexGrid5)).BeginInit();
      ((ISupportInitialize)(this.bdsBledy)).BeginInit();
      this.panel1.SuspendLayout();
      this.panel2.SuspendLayout();
      this.menuStrip1.SuspendLayout();
      this.SuspendLayout();
      // 
      // toolStripContainer1
      // 
      this.toolStripContainer1.ContentPanel.Controls.Add(this.tabControl1);
      this.toolStripContainer1.ContentPanel.Controls.Add(this.panel1);
      this.toolStripContainer1.ContentPanel.Controls.Add(this.panel2);
      this.toolStripContainer1.ContentPanel.Size = new Size(943, 633);
      this.toolStripContainer1.Dock = DockStyle.Fill;
      this.toolStripContainer1.Location = new Point(0, 0);
      this.toolStripContainer1.Name = "toolStripContainer1";
      this.toolStripContainer1.Size = new Size(943, 657);
      this.toolStripContainer1.TabIndex = 0;
      this.toolStripContainer1.Text = "toolStripContainer1";
      this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.menuStrip1);
      // 
      // tabControl1
      // 
      this.tabControl1.Controls.Add(this.tabPage1);
      this.tabControl1.Controls.Add(this.tabPage2);
      this.tabControl1.Controls.Add(this.tabPage3);
      this.tabControl1.Controls.Add(this.tabPage4);
      this.tabControl1.Controls.Add(this.tabPage5);
      this.tabControl1.Dock = DockStyle.Fill;
      this.tabControl1.Location = new Point(0, 26);
      this.tabControl1.Name = "tabControl1";
      this.tabControl1.SelectedIndex = 0;
      this.tabControl1.Size = new Size(943, 579);
      this.tabControl1.TabIndex = 3;
      // 
      // tabPage1
      // 
      this.tabPage1.Controls.Add(this.infraFlexGrid1);
      this.tabPage1.Location = new Point(4, 22);
      this.tabPage1.Name = "tabPage1";
      this.tabPage1.Padding = new Padding(3);
      this.tabPage1.Size = new Size(935, 553);
      this.tabPage1.TabIndex = 0;
      this.tabPage1.Text = "Decyzje";
      this.tabPage1.UseVisualStyleBackColor = true;
      // 
      // infraFlexGrid1
      // 
      this.infraFlexGrid1.AllowEditing = true;
      this.infraFlexGrid1.AutoSearchDelay = 5D;
      this.infraFlexGrid1.ColumnInfo = resources.GetString("infraFlexGrid1.ColumnInfo");
      this.infraFlexGrid1.DataSource = this.bdsDecyzje;
      this.infraFlexGrid1.Dock = DockStyle.Fill;
      this.infraFlexGrid1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
      this.infraFlexGrid1.Location = new Point(3, 3);
      this.infraFlexGrid1.Name = "infraFlexGrid1";
      this.infraFlexGrid1.OriginalFilter = "";
      this.infraFlexGrid1.Rows.Count = 2;
      this.infraFlexGrid1.Rows.DefaultSize = 17;
      this.infraFlexGrid1.Rows.Fixed = 2;
      this.infraFlexGrid1.Size = new Size(929, 547);
      this.infraFlexGrid1.StyleInfo = resources.GetString("infraFlexGrid1.StyleInfo");
      this.infraFlexGrid1.TabIndex = 0;
      // 
      // bdsDecyzje
      // 
      this.bdsDecyzje.DataMember = "MDTDecyzje";
      this.bdsDecyzje.DataSource = this.ds;
      // 
      // ds
      // 
      this.ds.DataSetName = "DSImportCalosciowy";
      this.ds.SchemaSerializationMode = SchemaSerializationMode.IncludeSchema;
      // 
      // tabPage2
      // 
      this.tabPage2.Controls.Add(this.infraFlexGrid2);
      this.tabPage2.Location = new Point(4, 22);
      this.tabPage2.Name = "tabPage2";
      this.tabPage2.Padding = new Padding(3);
      this.tabPage2.Size = new Size(935, 552);
      this.tabPage2.TabIndex = 1;
      this.tabPage2.Text = "Dłużnicy";
      this.tabPage2.UseVisualStyleBackColor = true;
      // 
      // infraFlexGrid2
      // 
      this.infraFlexGrid2.AllowEditing = true;
      this.infraFlexGrid2.AutoSearchDelay = 5D;
      this.infraFlexGrid2.ColumnInfo = resources.GetString("infraFlexGrid2.ColumnInfo");
      this.infraFlexGrid2.DataSource = this.bdsDluznicy;
      this.infraFlexGrid2.Dock = DockStyle.Fill;
      this.infraFlexGrid2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
      this.infraFlexGrid2.Location = new Point(3, 3);
      this.infraFlexGrid2.Name = "infraFlexGrid2";
      this.infraFlexGrid2.OriginalFilter = "";
      this.infraFlexGrid2.Rows.Count = 2;
      this.infraFlexGrid2.Rows.DefaultSize = 17;
      this.infraFlexGrid2.Rows.Fixed = 2;
      this.infraFlexGrid2.Size = new Size(929, 546);
      this.infraFlexGrid2.StyleInfo = resources.GetString("infraFlexGrid2.StyleInfo");
      this.infraFlexGrid2.TabIndex = 1;
      // 
      // bdsDluznicy
      // 
      this.bdsDluznicy.DataMember = "MDTDluznicy";
      this.bdsDluznicy.DataSource = this.ds;
      // 
      // tabPage3
      // 
      this.tabPage3.Controls.Add(this.infraFlexGrid3);
      this.tabPage3.Location = new Point(4, 22);
      this.tabPage3.Name = "tabPage3";
      this.tabPage3.Size = new Size(935, 552);
      this.tabPage3.TabIndex = 2;
      this.tabPage3.Text = "Upomnienia";
      this.tabPage3.UseVisualStyleBackColor = true;
      // 
      // infraFlexGrid3
      // 
      this.infraFlexGrid3.AllowEditing = true;
      this.infraFlexGrid3.AutoSearchDelay = 5D;
      this.infraFlexGrid3.ColumnInfo = resources.GetString("infraFlexGrid3.ColumnInfo");
      this.infraFlexGrid3.DataSource = this.bdsUpomnienia;
      this.infraFlexGrid3.Dock = DockStyle.Fill;
      this.infraFlexGrid3.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
      this.infraFlexGrid3.Location = new Point(0, 0);
      this.infraFlexGrid3.Name = "infraFlexGrid3";
      this.infraFlexGrid3.OriginalFilter = "";
      this.infraFlexGrid3.Rows.Count = 2;
      this.infraFlexGrid3.Rows.DefaultSize = 17;
      this.infraFlexGrid3.Rows.Fixed = 2;
      this.infraFlexGrid3.Size = new Size(935, 552);
      this.infraFlexGrid3.StyleInfo = resources.GetString("infraFlexGrid3.StyleInfo");
      this.infraFlexGrid3.TabIndex = 2;
      // 
      // bdsUpomnienia
      // 
      this.bdsUpomnienia.DataMember = "MDTUpomnienia";
      this.bdsUpomnienia.DataSource = this.ds;
      // 
      // tabPage4
      // 
      this.tabPage4.Controls.Add(this.infraFlexGrid4);
      this.tabPage4.Location = new Point(4, 22);
      this.tabPage4.Name = "tabPage4";
      this.tabPage4.Size = new Size(935, 552);
      this.tabPage4.TabIndex = 3;
      this.tabPage4.Text = "Wpłaty";
      this.tabPage4.UseVisualStyleBackColor = true;
      // 
      // infraFlexGrid4
      // 
      this.infraFlexGrid4.AllowEditing = true;
      this.infraFlexGrid4.AutoSearchDelay = 5D;
      this.infraFlexGrid4.ColumnInfo = resources.GetString("infraFlexGrid4.ColumnInfo");
      this.infraFlexGrid4.DataSource = this.bdsWplaty;
      this.infraFlexGrid4.Dock = DockStyle.Fill;
      this.infraFlexGrid4.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
      this.infraFlexGrid4.Location = new Point(0, 0);
      this.infraFlexGrid4.Name = "infraFlexGrid4";
      this.infraFlexGrid4.OriginalFilter = "";
      this.infraFlexGrid4.Rows.Count = 2;
      this.infraFlexGrid4.Rows.DefaultSize = 17;
      this.infraFlexGrid4.Rows.Fixed = 2;
      this.infraFlexGrid4.Size = new Size(935, 552);
      this.infraFlexGrid4.StyleInfo = resources.GetString("infraFlexGrid4.StyleInfo");
      this.infraFlexGrid4.TabIndex = 2;
      // 
      // bdsWplaty
      // 
      this.bdsWplaty.DataMember = "MDTWplaty";
      this.bdsWplaty.DataSource = this.ds;
      // 
      // tabPage5
      // 
      this.tabPage5.Controls.Add(this.infraFlexGrid5);
      this.tabPage5.Location = new Point(4, 22);
      this.tabPage5.Name = "tabPage5";
      this.tabPage5.Size = new Size(935, 552);
      this.tabPage5.TabIndex = 4;
      this.tabPage5.Text = "Błędy";
      this.tabPage5.UseVisualStyleBackColor = true;
      // 
      // infraFlexGrid5
      // 
      this.infraFlexGrid5.AutoGenerateColumns = true;
      this.infraFlexGrid5.AutoSearchDelay = 5D;
      this.infraFlexGrid5.ColumnInfo = resources.GetString("infraFlexGrid5.ColumnInfo");
      this.infraFlexGrid5.DataSource = this.bdsBledy;
      this.infraFlexGrid5.Dock = DockStyle.Fill;
      this.infraFlexGrid5.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
      this.infraFlexGrid5.Location = new Point(0, 0);
      this.infraFlexGrid5.Name = "infraFlexGrid5";
      this.infraFlexGrid5.OriginalFilter = "";
      this.infraFlexGrid5.Rows.Count = 2;
      this.infraFlexGrid5.Rows.DefaultSize = 17;
      this.infraFlexGrid5.Rows.Fixed = 2;
      this.infraFlexGrid5.Size = new Size(935, 552);
      this.infraFlexGrid5.StyleInfo = resources.GetString("infraFlexGrid5.StyleInfo");
      this.infraFlexGrid5.TabIndex = 3;
      // 
      // bdsBledy
      // 
      this.bdsBledy.DataMember = "Bledy";
      this.bdsBledy.DataSource = this.ds;
      // 
      // panel1
      // 
      this.panel1.Controls.Add(this.btnImport);
      this.panel1.Dock = DockStyle.Bottom;
      this.panel1.Location = new Point(0, 605);
      this.panel1.Name = "panel1";
      this.panel1.Size = new Size(943, 28);
      this.panel1.TabIndex = 4;
      // 
      // btnImport
      // 
      this.btnImport.Image = Infra.Mandaty.Properties.Resources.gear_2;
      this.btnImport.ImageAlign = ContentAlignment.MiddleRight;
      this.btnImport.Location = new Point(840, 3);
      this.btnImport.Name = "btnImport";
      this.btnImport.Size = new Size(100, 23);
      this.btnImport.TabIndex = 0;
      this.btnImport.Text = "Importuj";
      this.btnImport.UseVisualStyleBackColor = true;
      this.btnImport.Click += new EventHandler(this.btnImport_Click);
      // 
      // panel2
      // 
      this.panel2.Controls.Add(this.btnWybierz);
      this.panel2.Controls.Add(this.txtFile);
      this.panel2.Dock = DockStyle.Top;
      this.panel2.Location = new Point(0, 0);
      this.panel2.Name = "panel2";
      this.panel2.Size = new Size(943, 26);
      this.panel2.TabIndex = 2;
      // 
      // btnWybierz
      // 
      this.btnWybierz.Image = Infra.Mandaty.Properties.Resources.Office_Excel_Application_16xLG;
      this.btnWybierz.ImageAlign = ContentAlignment.MiddleRight;
      this.btnWybierz.Location = new Point(840, 1);
      this.btnWybierz.Name = "btnWybierz";
      this.btnWybierz.Size = new Size(100, 23);
      this.btnWybierz.TabIndex = 1;
      this.btnWybierz.Text = "&Wybierz";
      this.btnWybierz.UseVisualStyleBackColor = true;
      this.btnWybierz.Click += new EventHandler(this.btnWybierz_Click);
      // 
      // txtFile
      // 
      this.txtFile.Location = new Point(3, 3);
      this.txtFile.Name = "txtFile";
      this.txtFile.ReadOnly = true;
      this.txtFile.Size = new Size(831, 20);
      this.txtFile.TabIndex = 0;
      // 
      // ofdFile
      // 
      this.ofdFile.Filter = "Pliki programu Excel|*.xls;*.xlsx;*.ods|Wszystkie pliki|*.*";
      this.ofdFile.InitialDirectory = Environment.ExpandEnvironmentVariables("%USERPROFILE%\\Desktop");
      // 
      // menuStrip1
      // 
      this.menuStrip1.Dock = DockStyle.None;
      this.menuStrip1.Items.AddRange(new ToolStripItem[] {
        this.specjalneToolStripMenuItem});
      this.menuStrip1.Location = new Point(0, 0);
      this.menuStrip1.Name = "menuStrip1";
      this.menuStrip1.Size = new Size(943, 24);
      this.menuStrip1.TabIndex = 0;
      this.menuStrip1.Text = "menuStrip1";
      // 
      // specjalneToolStripMenuItem
      // 
      this.specjalneToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
        this.naprawBłędyImportuDłużnikówToolStripMenuItem});
      this.specjalneToolStripMenuItem.Name = "specjalneToolStripMenuItem";
      this.specjalneToolStripMenuItem.Size = new Size(69, 20);
      this.specjalneToolStripMenuItem.Text = "Specjalne";
      // 
      // naprawBłędyImportuDłużnikówToolStripMenuItem
      // 
      this.naprawBłędyImportuDłużnikówToolStripMenuItem.Name = "naprawBłędyImportuDłużnikówToolStripMenuItem";
      this.naprawBłędyImportuDłużnikówToolStripMenuItem.Size = new Size(250, 22);
      this.naprawBłędyImportuDłużnikówToolStripMenuItem.Text = "Napraw błędy importu dłużników";
      this.naprawBłędyImportuDłużnikówToolStripMenuItem.Click += new EventHandler(this.naprawBłędyImportuDłużnikówToolStripMenuItem_Click);
      // 
      // FrmImportCalosciowy
      // 
      this.AutoScaleDimensions = new SizeF(6F, 13F);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.ClientSize = new Size(943, 657);
      this.Controls.Add(this.toolStripContainer1);
      this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
      this.MainMenuStrip = this.menuStrip1;
      this.Name = "FrmImportCalosciowy";
      this.Text = "Import całościowy z pliku Excel";
      this.toolStripContainer1.ContentPanel.ResumeLayout(false);
      this.toolStripContainer1.TopToolStripPanel.ResumeLayout(false);
      this.toolStripContainer1.TopToolStripPanel.PerformLayout();
      this.toolStripContainer1.ResumeLayout(false);
      this.toolStripContainer1.PerformLayout();
      this.tabControl1.ResumeLayout(false);
      this.tabPage1.ResumeLayout(false);
      ((ISupportInitialize)(this.infraFlexGrid1)).EndInit();
      ((ISupportInitialize)(this.bdsDecyzje)).EndInit();
      ((ISupportInitialize)(this.ds)).EndInit();
      this.tabPage2.ResumeLayout(false);
      ((ISupportInitialize)(this.infraFlexGrid2)).EndInit();
      ((ISupportInitialize)(this.bdsDluznicy)).EndInit();
      this.tabPage3.ResumeLayout(false);
      ((ISupportInitialize)(this.infraFlexGrid3)).EndInit();
      ((ISupportInitialize)(this.bdsUpomnienia)).EndInit();
      this.tabPage4.ResumeLayout(false);
      ((ISupportInitialize)(this.infraFlexGrid4)).EndInit();
      ((ISupportInitialize)(this.bdsWplaty)).EndInit();
      this.tabPage5.ResumeLayout(false);
      ((ISupportInitialize)(this.infraFlexGrid5)).EndInit();
      ((ISupportInitialize)(this.bdsBledy)).EndInit();
      this.panel1.ResumeLayout(false);
      this.panel2.ResumeLayout(false);
      this.panel2.PerformLayout();
      this.menuStrip1.ResumeLayout(false);
      this.menuStrip1.PerformLayout();
      this.ResumeLayout(false);
    }

    #endregion
  }
}
