/*
 * Runs a modal dialog for editing a target list of items picked from a source list, with both
 * lists held as tables in one dataset and shown in two grids through two binding sources. A
 * provider supplies the tables, the symbol and description column names, and the captions.
 * PrzygotowanieOkna adds the provider's tables to the dataset, adds flag columns and a symbol
 * relation, and leaves only the symbol and description columns visible. The toolbar buttons add
 * rows to, or delete rows from, the target table. OK accepts all changes and passes the dataset
 * back to the provider to save. The expected order is PrzygotowanieOkna, then DataBinding, then
 * ShowDialog, after which the Shown handler applies the source filter.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Infra.Standardy;

namespace Infra.GarmeTor.XKP.Ogolne
{
    public class ManageListContentForm : Form
    {
        /// <summary>
        /// Set only by PrzygotowanieOkna and read by buttonOK_Click, which saves through it.
        /// </summary>
        private IManageListDataProvider refDataProvider;
        /// <summary>
        /// DataView filter that hides every source row whose flag column is true. Rows whose flag
        /// is false or null-free default stay visible.
        /// </summary>
        private readonly string SourceFilterExpression = "not _symbolintarget";

        /// <summary>
        /// Builds a working form bound to the empty template tables, so the buttons have tables to
        /// act on before any provider is attached. Each pair of toolbar buttons (Dodaj/Prawy,
        /// Usun/Lewy) shares one handler.
        /// </summary>
        public ManageListContentForm()
        {
            this.InitializeComponent();
            this.listcontentDataSet.refSourceTable = this.listcontentDataSet.SourceTemplate;
            this.listcontentDataSet.refTargetTable = this.listcontentDataSet.TargetTemplate;
            this.DataBinding();
            this.infraFormExtender.ExtendForm();

            this.buttonDodaj.Click += this.buttonPrawy_Click;
            this.buttonPrawy.Click += this.buttonPrawy_Click;
            this.buttonUsun.Click += this.buttonLewy_Click;
            this.buttonLewy.Click += this.buttonLewy_Click;
            this.button1.Click += this.buttonOK_Click;

            this.Shown += this.ManageListContentForm_Shown;

            this.gridSource2._WidocznyWierszFiltra = true;
            this.gridTarget2._WidocznyWierszFiltra = true;
        }

        #region Zdarzenia

        #region Form

        /// <summary>
        /// Runs after DataBinding has cleared the filter, so the filter is re-applied here on both
        /// the binding source and the grid, keeping the two in step.
        /// </summary>
        private void ManageListContentForm_Shown(object sender, EventArgs e)
        {
            this.bindingsourceSource.Filter = this.SourceFilterExpression;
            this.gridSource2.OriginalFilter = this.SourceFilterExpression;
            }

        #endregion

        #endregion

        #region Dane bindowane

        /// <summary>
        /// Rebinds both grids to their binding sources with no filter, which the Shown handler
        /// later restores. OtworzDoEdycji calls it again after the provider's tables have replaced
        /// the templates.
        /// </summary>
        private void DataBinding()
        {
            this.listcontentDataSet.UstawWlasciwosci();

            this.bindingsourceSource.Filter = "";
            this.gridSource2.OriginalFilter = "";

            this.gridSource2.SetDataBinding(this.bindingsourceSource, "", true);
            this.gridTarget2.SetDataBinding(this.bindingsourceTarget, "", true);
        }

        /// <summary>
        /// Moves the provider's settings and tables into the form. Returns false if any step inside
        /// the try block throws, and the caller then shows an error instead of the dialog.
        /// </summary>
        private bool PrzygotowanieOkna(IManageListDataProvider dataprovider)
        {
            bool flag;
            flag = true;

            this.refDataProvider = dataprovider;

            this.SuspendLayout();
            this.Text = dataprovider.NaglowekOkna;
            
            this.panelNaglProstySlownik.Visible = dataprovider.PanelNaglProstySlownik_Visible;
            if (dataprovider.NaglowekProstySlownik_TypDanych == Infra.GarmeTor.XKP.StrukturyDanychKP.TypDanychProstySlownikEnum.Pusty)
            {
                Infra.GarmeTor.XKP.StrukturyDanychKP.UstawTypDanychProstySlownik.UstawPusty(this.naglowekProstySlownik);
            } else if (dataprovider.NaglowekProstySlownik_TypDanych == Infra.GarmeTor.XKP.StrukturyDanychKP.TypDanychProstySlownikEnum.XSlSkPl)
            {
                Infra.GarmeTor.XKP.StrukturyDanychKP.UstawTypDanychProstySlownik.UstawXSlSkPl(this.naglowekProstySlownik);
            }
            this.naglowekProstySlownik.ReadOnly = dataprovider.NaglowekProstySlownik_ReadOnly;
            if (dataprovider.NaglowekProstySlownik_Text != null)
            {
                this.naglowekProstySlownik.Text = dataprovider.NaglowekProstySlownik_Text;
            }
            if (dataprovider.NaglowekProstySlownik_Wartosc != null)
            {
                this.naglowekProstySlownik.Wartosc = dataprovider.NaglowekProstySlownik_Wartosc;
            }

            this.labelOpis.Text = dataprovider.TrescPanelOpis;
            this.panelOpis.Visible = dataprovider.PanelOpis_Visible;

            this.groupboxSource.Text = dataprovider.OpisGroupBoxSource;
            this.groupboxTarget.Text = dataprovider.OpisGroupBoxTarget;

            // Binding is suspended while tables, DataMember and sort change underneath the grids.
            // It is resumed after the try/catch whether or not it succeeded.
            this.bindingsourceSource.SuspendBinding();
            this.bindingsourceTarget.SuspendBinding();

            try
            {
                // These names must match the DataMember values set below. If the dataset already
                // holds a table with either name, Tables.Add throws and the method returns false.
                dataprovider.ListContentSourceTable.TableName = "SOURCE";
                dataprovider.ListContentTargetTable.TableName = "TARGET";
                this.listcontentDataSet.Tables.Add(dataprovider.ListContentSourceTable);
                this.listcontentDataSet.Tables.Add(dataprovider.ListContentTargetTable);

                // The flag column defaults to false, so rows already in the table get false and
                // pass the "not _symbolintarget" filter instead of being hidden.
                DataColumn column = new DataColumn(this.listcontentDataSet.SourceTemplate._symbolintargetColumn.ColumnName, this.listcontentDataSet.SourceTemplate._symbolintargetColumn.DataType);
                column.DefaultValue = false;
                ((DataTable)this.listcontentDataSet.Tables[dataprovider.ListContentSourceTable.TableName]).Columns.Add(column);

                ((DataTable)this.listcontentDataSet.Tables[dataprovider.ListContentTargetTable.TableName]).Columns.Add(this.listcontentDataSet.TargetTemplate._symbolinColumn.ColumnName, this.listcontentDataSet.TargetTemplate._symbolinColumn.DataType).DefaultValue = false;

                // DataRelationCollection.Add creates constraints by default: a unique constraint
                // on the source symbol column and a foreign key on the target one. Duplicate
                // source symbols, or target symbols missing from the source, make it throw.
                this.listcontentDataSet.Relations.Clear();

                this.listcontentDataSet.Relations.Add("SOURCE_TARGET",
                    this.listcontentDataSet.Tables[dataprovider.ListContentSourceTable.TableName].Columns[dataprovider.SourceTableSymbolColumnName],
                    this.listcontentDataSet.Tables[dataprovider.ListContentTargetTable.TableName].Columns[dataprovider.TargetTableSymbolColumnName]);
                // Marks every loaded row Unchanged, so later row states reflect only the user's
                // edits.
                this.listcontentDataSet.AcceptChanges();

                this.bindingsourceSource.DataMember = dataprovider.ListContentSourceTable.TableName;
                this.bindingsourceTarget.DataMember = dataprovider.ListContentTargetTable.TableName;

                // Hides every non-fixed column first, then shows only the symbol and description
                // columns with fixed captions.
                for (int i = this.gridSource2.Cols.Fixed; i < this.gridSource2.Cols.Count; i++)
                {
                    this.gridSource2.Cols[i].Visible = false;
                }
                this.gridSource2.Cols[dataprovider.SourceTableSymbolColumnName].Visible = true;
                this.gridSource2.Cols[dataprovider.SourceTableSymbolColumnName].Caption = "Symbol";
                this.gridSource2.Cols[dataprovider.SourceTableOpisColumnName].Visible = true;
                this.gridSource2.Cols[dataprovider.SourceTableOpisColumnName].Caption = "Opis";

                for (int i = this.gridTarget2.Cols.Fixed; i < this.gridTarget2.Cols.Count; i++)
                {
                    this.gridTarget2.Cols[i].Visible = false;
                }
                this.gridTarget2.Cols[dataprovider.TargetTableSymbolColumnName].Visible = true;
                this.gridTarget2.Cols[dataprovider.TargetTableSymbolColumnName].Caption = "Symbol";
                this.gridTarget2.Cols[dataprovider.TargetTableOpisColumnName].Visible = true;
                this.gridTarget2.Cols[dataprovider.TargetTableOpisColumnName].Caption = "Opis";

                // Repoints the dataset's references from the templates to the provider's tables,
                // so the button handlers now edit those tables.
                this.listcontentDataSet.refSourceTable = this.listcontentDataSet.Tables[dataprovider.ListContentSourceTable.TableName];
                this.listcontentDataSet.refTargetTable = this.listcontentDataSet.Tables[dataprovider.ListContentTargetTable.TableName];
                this.listcontentDataSet.refTargetTableSymbolColumnName = dataprovider.TargetTableSymbolColumnName;
            
                this.bindingsourceSource.Sort = dataprovider.SourceTableSymbolColumnName;
                this.bindingsourceTarget.Sort = dataprovider.TargetTableSymbolColumnName;
            }
            catch
            {
                // Any exception from the steps above lands here. The remaining setup is skipped,
                // but binding and layout are still resumed below.
                flag = false;
            }

            this.bindingsourceTarget.ResumeBinding();
            this.bindingsourceSource.ResumeBinding();

            this.ResumeLayout();
            return(flag);
        }

        #endregion

        /// <summary>
        /// Fills the template source table with nine fixed rows, A to I, and shows the dialog
        /// without a provider.
        /// </summary>
        public void OtworzDoEdycji(IWin32Window owner)
        {
            this.listcontentDataSet.SourceTemplate.AddSourceTemplateRow("A", "element A", false);
            this.listcontentDataSet.SourceTemplate.AddSourceTemplateRow("B", "element B", false);
            this.listcontentDataSet.SourceTemplate.AddSourceTemplateRow("C", "element C", false);
            this.listcontentDataSet.SourceTemplate.AddSourceTemplateRow("D", "element D", false);
            this.listcontentDataSet.SourceTemplate.AddSourceTemplateRow("E", "element E", false);
            this.listcontentDataSet.SourceTemplate.AddSourceTemplateRow("F", "element F", false);
            this.listcontentDataSet.SourceTemplate.AddSourceTemplateRow("G", "element G", false);
            this.listcontentDataSet.SourceTemplate.AddSourceTemplateRow("H", "element H", false);
            this.listcontentDataSet.SourceTemplate.AddSourceTemplateRow("I", "element I", false);

            this.ShowDialog(owner);
        }
        /// <summary>
        /// On success, DataBinding runs before ShowDialog, and the Shown handler then re-applies
        /// the source filter.
        /// </summary>
        public void OtworzDoEdycji(IManageListDataProvider dataprovider, IWin32Window owner)
        {
            if (this.PrzygotowanieOkna(dataprovider))
            {
                this.DataBinding();

                this.ShowDialog(owner);
            }
            else
            {
                // Shows the failure message for this window.
                OknaDialogowe.AsteriskSzablon(KomunikatyGARMETOR.XKP.XKP003("OKNO ZARZĄDZANIA LISTĄ ELEMENTÓW"));
            }
        }

        #region Zdarzenia

        /// <summary>
        /// Copies the current source row's values into the target table. Rows.Add assigns values by
        /// position, so the target's columns must line up with the source's; an array longer than
        /// the target's column count throws.
        /// </summary>
        private void buttonPrawy_Click(object sender, EventArgs e)
        {
            if (this.bindingsourceSource.Current != null)
            {
                this.listcontentDataSet.refTargetTable.Rows.Add(((DataRowView)this.bindingsourceSource.Current).Row.ItemArray);
            }
            }

        private void buttonLewy_Click(object sender, EventArgs e)
        {
            // Delete marks the row Deleted, or removes it outright if it was added since the last
            // AcceptChanges. Either way it leaves the target view.
            if (this.bindingsourceTarget.Current != null)
            {
                ((DataRowView)this.bindingsourceTarget.Current).Row.Delete();
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            string komunikat;
            komunikat = "";
            // Commits all edits before saving: deleted rows are removed and added rows become
            // Unchanged. The provider therefore sees only the final list, with no row states. If
            // the save fails, the edits stay accepted.
            this.listcontentDataSet.AcceptChanges();
            // The `as` cast yields null if the dataset does not implement IListContentDataSet.
            if (this.refDataProvider.ZapisListContentTargetTable(this.listcontentDataSet as IListContentDataSet, ref komunikat))
            {
                this.Close();
            }
            else
            {
                // The dialog stays open and shows the provider's message.
                OknaDialogowe.AsteriskSzablon(komunikat);
            }
        }

        #endregion

        #region Standardowy kod okna
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The container owns the two binding sources and the form extender created in
            // InitializeComponent.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ManageListContentForm));
            this.panelButtons = new System.Windows.Forms.Panel();
            this.button2 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.infraFormExtender = new Infra.Formy.InfraFormExtender(this.components);
            this.listcontentDataSet = new Infra.GarmeTor.XKP.Ogolne.LISTCONTENTDataSet();
            this.bindingsourceSource = new System.Windows.Forms.BindingSource(this.components);
            this.toolStripButtonAdd = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonRemove = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonLewy = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonPrawy = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.bindingsourceTarget = new System.Windows.Forms.BindingSource(this.components);
            this.panelNaglProstySlownik = new System.Windows.Forms.Panel();
            this.naglowekProstySlownik = new Infra.Formy.ProstySlownikKontrolka();
            this.panelOpis = new System.Windows.Forms.Panel();
            this.labelOpis = new System.Windows.Forms.Label();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.groupboxSource = new System.Windows.Forms.GroupBox();
            this.toolStripContainer1 = new System.Windows.Forms.ToolStripContainer();
            this.groupboxTarget = new System.Windows.Forms.GroupBox();
            this.toolstripDodajUsunElement = new System.Windows.Forms.ToolStrip();
            this.buttonPrawy = new System.Windows.Forms.ToolStripButton();
            this.buttonDodaj = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.buttonUsun = new System.Windows.Forms.ToolStripButton();
            this.buttonLewy = new System.Windows.Forms.ToolStripButton();
            this.gridSource2 = new Infra.Formy.InfraFlexGrid();
            this.gridTarget2 = new Infra.Formy.InfraFlexGrid();
            this.panelButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.listcontentDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingsourceSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingsourceTarget)).BeginInit();
            this.panelNaglProstySlownik.SuspendLayout();
            this.panelOpis.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.groupboxSource.SuspendLayout();
            this.toolStripContainer1.ContentPanel.SuspendLayout();
            this.toolStripContainer1.LeftToolStripPanel.SuspendLayout();
            this.toolStripContainer1.SuspendLayout();
            this.groupboxTarget.SuspendLayout();
            this.toolstripDodajUsunElement.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridSource2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridTarget2)).BeginInit();
            this.SuspendLayout();
            // 
            // panelButtons
            // 
            this.panelButtons.Controls.Add(this.button2);
            this.panelButtons.Controls.Add(this.button1);
            this.panelButtons.Controls.Add(this.infraFormExtender);
            this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelButtons.Location = new System.Drawing.Point(0, 416);
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new System.Drawing.Size(698, 46);
            this.panelButtons.TabIndex = 3;
            // 
            // button2
            // 
            this.button2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button2.Location = new System.Drawing.Point(617, 13);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.TabIndex = 2;
            this.button2.Text = "&Anuluj";
            this.button2.UseVisualStyleBackColor = true;
            // 
            // button1
            // 
            this.button1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.button1.Location = new System.Drawing.Point(536, 13);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 1;
            this.button1.Text = "&OK";
            this.button1.UseVisualStyleBackColor = true;
            // 
            // infraFormExtender
            // 
            this.infraFormExtender.Location = new System.Drawing.Point(3, 6);
            this.infraFormExtender.Name = "infraFormExtender";
            this.infraFormExtender.Size = new System.Drawing.Size(452, 25);
            this.infraFormExtender.SupressKeyEvents = false;
            this.infraFormExtender.TabIndex = 0;
            this.infraFormExtender.TabStop = false;
            // 
            // listcontentDataSet
            // 
            this.listcontentDataSet.DataSetName = "LISTCONTENTDataSet";
            this.listcontentDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // bindingsourceSource
            // 
            this.bindingsourceSource.DataMember = "SourceTemplate";
            this.bindingsourceSource.DataSource = this.listcontentDataSet;
            // 
            // toolStripButtonAdd
            // 
            this.toolStripButtonAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonAdd.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonAdd.Image")));
            this.toolStripButtonAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonAdd.Name = "toolStripButtonAdd";
            this.toolStripButtonAdd.Size = new System.Drawing.Size(30, 20);
            this.toolStripButtonAdd.Text = "toolStripButton1";
            // 
            // toolStripSeparator
            // 
            this.toolStripSeparator.Name = "toolStripSeparator";
            this.toolStripSeparator.Size = new System.Drawing.Size(30, 6);
            // 
            // toolStripButtonRemove
            // 
            this.toolStripButtonRemove.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonRemove.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonRemove.Image")));
            this.toolStripButtonRemove.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonRemove.Name = "toolStripButtonRemove";
            this.toolStripButtonRemove.Size = new System.Drawing.Size(30, 20);
            this.toolStripButtonRemove.Text = "toolStripButton2";
            // 
            // toolStripButtonLewy
            // 
            this.toolStripButtonLewy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonLewy.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonLewy.Image")));
            this.toolStripButtonLewy.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonLewy.Name = "toolStripButtonLewy";
            this.toolStripButtonLewy.Size = new System.Drawing.Size(30, 20);
            this.toolStripButtonLewy.Text = "toolStripButton2";
            // 
            // toolStripButtonPrawy
            // 
            this.toolStripButtonPrawy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonPrawy.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonPrawy.Image")));
            this.toolStripButtonPrawy.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonPrawy.Name = "toolStripButtonPrawy";
            this.toolStripButtonPrawy.Size = new System.Drawing.Size(30, 20);
            this.toolStripButtonPrawy.Text = "toolStripButton1";
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new System.Drawing.Size(30, 20);
            this.toolStripButton2.Text = "toolStripButton2";
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(30, 20);
            this.toolStripButton1.Text = "toolStripButton1";
            // 
            // toolStrip1
            // 
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Location = new System.Drawing.Point(0, 103);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(32, 119);
            this.toolStrip1.TabIndex = 1;
            // 
            // bindingsourceTarget
            // 
            this.bindingsourceTarget.DataMember = "TargetTemplate";
            this.bindingsourceTarget.DataSource = this.listcontentDataSet;
            // 
            // panelNaglProstySlownik
            // 
            this.panelNaglProstySlownik.Controls.Add(this.naglowekProstySlownik);
            this.panelNaglProstySlownik.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelNaglProstySlownik.Location = new System.Drawing.Point(0, 16);
            this.panelNaglProstySlownik.Name = "panelNaglProstySlownik";
            this.panelNaglProstySlownik.Padding = new System.Windows.Forms.Padding(10);
            this.panelNaglProstySlownik.Size = new System.Drawing.Size(698, 29);
            this.panelNaglProstySlownik.TabIndex = 9;
            // 
            // naglowekProstySlownik
            // 
            this.naglowekProstySlownik._MaskaInfra = false;
            this.naglowekProstySlownik.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.naglowekProstySlownik.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.naglowekProstySlownik.CzlonPo = "";
            this.naglowekProstySlownik.CzlonPrzed = "";
            this.naglowekProstySlownik.EditMask = null;
            this.naglowekProstySlownik.EditorBackColor = System.Drawing.SystemColors.Window;
            this.naglowekProstySlownik.KlasaDziedzinowa = null;
            this.naglowekProstySlownik.Location = new System.Drawing.Point(13, 5);
            this.naglowekProstySlownik.MaxLength = 32767;
            this.naglowekProstySlownik.Name = "naglowekProstySlownik";
            this.naglowekProstySlownik.NullText = null;
            this.naglowekProstySlownik.PlikDLL = null;
            this.naglowekProstySlownik.PokazujBledy = false;
            this.naglowekProstySlownik.Size = new System.Drawing.Size(293, 20);
            this.naglowekProstySlownik.StosunekDlugosci = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.naglowekProstySlownik.StronaBledow = Infra.Formy.StronaWyswietlania.Dol;
            this.naglowekProstySlownik.StronaOpisu = Infra.Formy.StronaWyswietlania.Dol;
            this.naglowekProstySlownik.TabIndex = 0;
            this.naglowekProstySlownik.Wartosc = null;
            this.naglowekProstySlownik.Wymagane = false;
            // 
            // panelOpis
            // 
            this.panelOpis.Controls.Add(this.labelOpis);
            this.panelOpis.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelOpis.Location = new System.Drawing.Point(0, 45);
            this.panelOpis.Name = "panelOpis";
            this.panelOpis.Padding = new System.Windows.Forms.Padding(10, 4, 10, 10);
            this.panelOpis.Size = new System.Drawing.Size(698, 37);
            this.panelOpis.TabIndex = 10;
            // 
            // labelOpis
            // 
            this.labelOpis.AutoSize = true;
            this.labelOpis.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelOpis.Location = new System.Drawing.Point(10, 4);
            this.labelOpis.Name = "labelOpis";
            this.labelOpis.Size = new System.Drawing.Size(50, 13);
            this.labelOpis.TabIndex = 0;
            this.labelOpis.Text = "labelOpis";
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 82);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.groupboxSource);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.toolStripContainer1);
            this.splitContainer1.Size = new System.Drawing.Size(698, 334);
            this.splitContainer1.SplitterDistance = 323;
            this.splitContainer1.TabIndex = 11;
            // 
            // groupboxSource
            // 
            this.groupboxSource.Controls.Add(this.gridSource2);
            this.groupboxSource.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupboxSource.Location = new System.Drawing.Point(0, 0);
            this.groupboxSource.Name = "groupboxSource";
            this.groupboxSource.Size = new System.Drawing.Size(323, 334);
            this.groupboxSource.TabIndex = 5;
            this.groupboxSource.TabStop = false;
            this.groupboxSource.Text = "groupboxSource";
            // 
            // toolStripContainer1
            // 
            this.toolStripContainer1.BottomToolStripPanelVisible = false;
            // 
            // toolStripContainer1.ContentPanel
            // 
            this.toolStripContainer1.ContentPanel.Controls.Add(this.groupboxTarget);
            this.toolStripContainer1.ContentPanel.Size = new System.Drawing.Size(347, 334);
            this.toolStripContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStripContainer1.LeftToolStripPanel.Controls.Add(this.toolstripDodajUsunElement);
            this.toolStripContainer1.Location = new System.Drawing.Point(0, 0);
            this.toolStripContainer1.Name = "toolStripContainer1";
            this.toolStripContainer1.RightToolStripPanelVisible = false;
            this.toolStripContainer1.Size = new System.Drawing.Size(371, 334);
            this.toolStripContainer1.TabIndex = 0;
            this.toolStripContainer1.Text = "toolStripContainer1";
            this.toolStripContainer1.TopToolStripPanelVisible = false;
            // 
            // groupboxTarget
            // 
            this.groupboxTarget.Controls.Add(this.gridTarget2);
            this.groupboxTarget.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupboxTarget.Location = new System.Drawing.Point(0, 0);
            this.groupboxTarget.Name = "groupboxTarget";
            this.groupboxTarget.Size = new System.Drawing.Size(347, 334);
            this.groupboxTarget.TabIndex = 7;
            this.groupboxTarget.TabStop = false;
            this.groupboxTarget.Text = "groupboxTarget";
            // 
            // toolstripDodajUsunElement
            // 
            this.toolstripDodajUsunElement.Dock = System.Windows.Forms.DockStyle.None;
            this.toolstripDodajUsunElement.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolstripDodajUsunElement.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.buttonPrawy,
            this.buttonDodaj,
            this.toolStripSeparator1,
            this.buttonUsun,
            this.buttonLewy});
            this.toolstripDodajUsunElement.Location = new System.Drawing.Point(0, 104);
            this.toolstripDodajUsunElement.Name = "toolstripDodajUsunElement";
            this.toolstripDodajUsunElement.Size = new System.Drawing.Size(24, 100);
            this.toolstripDodajUsunElement.TabIndex = 0;
            // 
            // buttonPrawy
            // 
            this.buttonPrawy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.buttonPrawy.Image = ((System.Drawing.Image)(resources.GetObject("buttonPrawy.Image")));
            this.buttonPrawy.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonPrawy.Name = "buttonPrawy";
            this.buttonPrawy.Size = new System.Drawing.Size(22, 20);
            this.buttonPrawy.Text = "Dołącz element do listy wyboru";
            // 
            // buttonDodaj
            // 
            this.buttonDodaj.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.buttonDodaj.Image = ((System.Drawing.Image)(resources.GetObject("buttonDodaj.Image")));
            this.buttonDodaj.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonDodaj.Name = "buttonDodaj";
            this.buttonDodaj.Size = new System.Drawing.Size(22, 20);
            this.buttonDodaj.Text = "Dołącz element do listy wyboru";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(22, 6);
            // 
            // buttonUsun
            // 
            this.buttonUsun.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.buttonUsun.Image = ((System.Drawing.Image)(resources.GetObject("buttonUsun.Image")));
            this.buttonUsun.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonUsun.Name = "buttonUsun";
            this.buttonUsun.Size = new System.Drawing.Size(22, 20);
            this.buttonUsun.Text = "Usuń element z listy wyboru";
            // 
            // buttonLewy
            // 
            this.buttonLewy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.buttonLewy.Image = ((System.Drawing.Image)(resources.GetObject("buttonLewy.Image")));
            this.buttonLewy.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonLewy.Name = "buttonLewy";
            this.buttonLewy.Size = new System.Drawing.Size(22, 20);
            this.buttonLewy.Text = "Usuń element z listy wyboru";
            // 
            // gridSource2
            // 
            this.gridSource2.AutoGenerateColumns = true;
            this.gridSource2.AutoSearchDelay = 5D;
            this.gridSource2.ColumnInfo = resources.GetString("gridSource2.ColumnInfo");
            this.gridSource2.DataSource = this.bindingsourceSource;
            this.gridSource2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridSource2.FiltrIgnorujKolumne = null;
            this.gridSource2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.gridSource2.Location = new System.Drawing.Point(3, 16);
            this.gridSource2.Name = "gridSource2";
            this.gridSource2.OriginalFilter = "";
            this.gridSource2.Rows.Count = 2;
            this.gridSource2.Rows.DefaultSize = 17;
            this.gridSource2.Rows.Fixed = 2;
            this.gridSource2.Size = new System.Drawing.Size(317, 315);
            this.gridSource2.StyleInfo = resources.GetString("gridSource2.StyleInfo");
            this.gridSource2.TabIndex = 12;
            // 
            // gridTarget2
            // 
            this.gridTarget2.AutoGenerateColumns = true;
            this.gridTarget2.AutoSearchDelay = 5D;
            this.gridTarget2.ColumnInfo = resources.GetString("gridTarget2.ColumnInfo");
            this.gridTarget2.DataSource = this.bindingsourceTarget;
            this.gridTarget2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridTarget2.FiltrIgnorujKolumne = null;
            this.gridTarget2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.gridTarget2.Location = new System.Drawing.Point(3, 16);
            this.gridTarget2.Name = "gridTarget2";
            this.gridTarget2.OriginalFilter = "";
            this.gridTarget2.Rows.Count = 2;
            this.gridTarget2.Rows.DefaultSize = 17;
            this.gridTarget2.Rows.Fixed = 2;
            this.gridTarget2.Size = new System.Drawing.Size(341, 315);
            this.gridTarget2.StyleInfo = resources.GetString("gridTarget2.StyleInfo");
            this.gridTarget2.TabIndex = 13;
            // 
            // ManageListContentForm
            // 
            this.AcceptButton = this.button1;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button2;
            this.ClientSize = new System.Drawing.Size(698, 462);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.panelOpis);
            this.Controls.Add(this.panelNaglProstySlownik);
            this.Controls.Add(this.panelButtons);
            this.Name = "ManageListContentForm";
            this.Padding = new System.Windows.Forms.Padding(0, 16, 0, 0);
            this.Text = "ManageListContentForm";
            this.panelButtons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.listcontentDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingsourceSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingsourceTarget)).EndInit();
            this.panelNaglProstySlownik.ResumeLayout(false);
            this.panelOpis.ResumeLayout(false);
            this.panelOpis.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.groupboxSource.ResumeLayout(false);
            this.toolStripContainer1.ContentPanel.ResumeLayout(false);
            this.toolStripContainer1.LeftToolStripPanel.ResumeLayout(false);
            this.toolStripContainer1.LeftToolStripPanel.PerformLayout();
            this.toolStripContainer1.ResumeLayout(false);
            this.toolStripContainer1.PerformLayout();
            this.groupboxTarget.ResumeLayout(false);
            this.toolstripDodajUsunElement.ResumeLayout(false);
            this.toolstripDodajUsunElement.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridSource2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridTarget2)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Container for the components constructed with it in InitializeComponent. It is disposed
        /// in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panelButtons;
        /// <summary>
        /// The form's CancelButton. Its DialogResult is Cancel, so it closes the modal dialog
        /// without calling the provider.
        /// </summary>
        private System.Windows.Forms.Button button2;
        /// <summary>
        /// The form's AcceptButton, with no DialogResult of its own. The dialog closes only when
        /// buttonOK_Click gets a successful save.
        /// </summary>
        private System.Windows.Forms.Button button1;
        private Infra.Formy.InfraFormExtender infraFormExtender;
        /// <summary>
        /// Starts on the SourceTemplate member and is switched to SOURCE by PrzygotowanieOkna. It
        /// carries the source filter and sort.
        /// </summary>
        private System.Windows.Forms.BindingSource bindingsourceSource;
        /// <summary>
        /// Holds both the template tables and the provider's SOURCE/TARGET tables, plus the
        /// refSourceTable/refTargetTable references that the handlers use.
        /// </summary>
        private Infra.GarmeTor.XKP.Ogolne.LISTCONTENTDataSet listcontentDataSet;
        private System.Windows.Forms.ToolStripButton toolStripButtonAdd;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator;
        private System.Windows.Forms.ToolStripButton toolStripButtonRemove;
        private System.Windows.Forms.ToolStripButton toolStripButtonLewy;
        private System.Windows.Forms.ToolStripButton toolStripButtonPrawy;
        private System.Windows.Forms.ToolStripButton toolStripButton2;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        /// <summary>
        /// Starts on TargetTemplate and is switched to TARGET. Its Current row is the one the
        /// delete handler removes.
        /// </summary>
        private System.Windows.Forms.BindingSource bindingsourceTarget;
        private System.Windows.Forms.Panel panelNaglProstySlownik;
        private System.Windows.Forms.Panel panelOpis;
        private System.Windows.Forms.Label labelOpis;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.GroupBox groupboxSource;
        private System.Windows.Forms.ToolStripContainer toolStripContainer1;
        private System.Windows.Forms.GroupBox groupboxTarget;
        private System.Windows.Forms.ToolStrip toolstripDodajUsunElement;
        /// <summary>
        /// Shares buttonPrawy_Click with buttonDodaj.
        /// </summary>
        private System.Windows.Forms.ToolStripButton buttonPrawy;
        private System.Windows.Forms.ToolStripButton buttonDodaj;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        /// <summary>
        /// Shares buttonLewy_Click with buttonLewy.
        /// </summary>
        private System.Windows.Forms.ToolStripButton buttonUsun;
        private System.Windows.Forms.ToolStripButton buttonLewy;
        private Infra.Formy.ProstySlownikKontrolka naglowekProstySlownik;
        /// <summary>
        /// Bound to bindingsourceSource. Its OriginalFilter is kept equal to the binding source's
        /// filter.
        /// </summary>
        private Infra.Formy.InfraFlexGrid gridSource2;
        private Infra.Formy.InfraFlexGrid gridTarget2;

        #endregion

        #endregion
    }
}
