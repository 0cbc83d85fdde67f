/*
 * Shows the rows of a typed DataSet in a grid, either as a plain window or as a modal picker. The
 * controller fills the DataSet, which is bound through a BindingSource to the grid. The add, edit
 * and delete buttons call the controller and then reload the data. After each reload the form
 * tries to return the grid to the affected row. Szukaj opens the form as a dialog, and the OK
 * handler stores the chosen object in a field that Szukaj returns. The status labels follow the
 * current row's modification time and operator.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Infra.Standardy;

namespace Infra.GarmeTor
{
    /// <summary>
    /// Słownik gmin.
    /// </summary>
    public class FrmXSlGmin : Form
    {
        CntrlXSlGmin cntrl;
        Infra.Bezpieczenstwo.Uprawnienia upr;
        /// <summary>
        /// The record chosen with OK. It stays null until the OK handler assigns it, and Szukaj
        /// returns it after the dialog closes.
        /// </summary>
        XSlGmin xSlGmin;
        private System.ComponentModel.IContainer components;
        private ToolStripContainer toolStripContainer1;
        private Panel panel1;
        private Infra.Formy.InfraFormExtender ifeExtend;
        private Infra.Formy.FilterCheckBox chkFiltr;
        private Infra.Formy.InfraForm4Buttons infraForm4Buttons;
        private Infra.Formy.InfraFlexGrid dgMain;
        private DSXSlGmin ds;
        private Infra.Formy.InfraWordExcelToolStrip infraWordExcelToolStrip1;
        private Infra.Formy.InfraBindingNavigator infraBindingNavigator1;
        private ToolStripButton bindingNavigatorAddNewItem;
        private BindingSource bds;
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
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private ToolStripStatusLabel lblDataCzas;
        private ToolStripStatusLabel toolStripStatusLabel3;
        private ToolStripStatusLabel lblOper;

        /// <summary>
        /// Data is not loaded here but in the Load handler. ExtendForm runs only after
        /// InitializeComponent has created the extender control.
        /// </summary>
        internal FrmXSlGmin(Infra.Bezpieczenstwo.Uprawnienia upr, CntrlXSlGmin cntrl)
        {
            InitializeComponent();
            this.cntrl = cntrl;
            this.upr = upr;
            ifeExtend.ExtendForm();
        }

        /// <summary>
        /// The controller receives the current DataSet and returns the one to show. Both the
        /// BindingSource and the grid are re-pointed at the returned object, and the BindingSource
        /// keeps the DataMember set by the designer.
        /// </summary>
        void SetData()
        {
            ds = cntrl.GetData(ds);
            bds.DataSource = ds;
            dgMain.DataSource = bds;
        }

        /// <summary>
        /// The OK button is hidden by the designer, so only this path shows it.
        /// </summary>
        internal XSlGmin Szukaj(IWin32Window oknoRodzica)
        {
            infraForm4Buttons._PokazOK();
            ShowInTaskbar = false;
            ShowDialog(oknoRodzica);
            return xSlGmin;
        }

        private void infraForm4Buttons_DopiszClick(object sender, EventArgs e)
        {
            // The row index is saved first because SetData rebinds the grid.
            int przedZmianą = dgMain.Row;

            XSlGmin obj = cntrl.Dodaj(this);
            SetData();

            // A returned object is reselected by its LpGmina key. Otherwise the old index is
            // restored, and if that assignment throws the last row is used. For example, with 2
            // fixed rows and 5 data rows, Rows.Count is 7, so the fallback selects row 6.
            if (obj != null)
                dgMain._UstawNaWierszu(new string[] { "LpGmina", obj.lpGmina.ToString() });
            else
                // Męczymy się w miarę możliwości.
                try
                {
                    dgMain.Row = przedZmianą;
                }
                catch
                {
                    dgMain.Row = dgMain.Rows.Count - 1;
                }
        }

        private void infraForm4Buttons_OkClick(object sender, EventArgs e)
        {
            // An index of -1 means the grid has no current record.
            if (dgMain._BiezacyRekordIndeks == -1)
            {
                OknaDialogowe.AsteriskSzablon("Nie zaznaczono pozycji.", "Uwaga!");
                return;
            }

            try
            {
                // Any failure while reading or parsing the key leaves the result null, and the
                // form still closes.
                xSlGmin = cntrl.DajObiekt(int.Parse(dgMain._BiezacyRekord["LpGmina"].ToString()));
            }
            catch
            {
                xSlGmin = null;
            }
            Close();
        }

        private void infraForm4Buttons_UsunClick(object sender, EventArgs e)
        {
            if (dgMain._BiezacyRekordIndeks == -1)
            {
                OknaDialogowe.AsteriskSzablon("Nie zaznaczono pozycji.", "Uwaga!");
                return;
            }

            // The controller is only asked for the object after the user confirms the deletion.
            if (OknaDialogowe.Usunac(this) == DialogResult.Yes)
            {
                XSlGmin obj = cntrl.DajObiekt(int.Parse(dgMain._BiezacyRekord["LpGmina"].ToString()));

                try
                {
                    int przedZmianą = dgMain.Row;
                    // If deleting or reloading throws, the user sees the deletion-failed message
                    // instead of an exception.
                    cntrl.Usun(obj);
                    SetData();

                    try
                    {
                        dgMain.Row = przedZmianą;
                    }
                    catch
                    {
                        dgMain.Row = dgMain.Rows.Count - 1;
                    }
                }
                catch
                {
                    OknaDialogowe.UsuniecieNiePowiodloSie(this);
                }
            }
        }

        private void infraForm4Buttons_ZmienClick(object sender, EventArgs e)
        {
            if (dgMain._BiezacyRekordIndeks == -1)
            {
                OknaDialogowe.AsteriskSzablon("Nie zaznaczono pozycji.", "Uwaga!");
                return;
            }

            int przedZmianą = dgMain.Row;
            // The key is read before the reload so that the edited row can be found again
            // afterwards.
            int lpGmina = int.Parse(dgMain._BiezacyRekord["LpGmina"].ToString());
            XSlGmin obj = cntrl.DajObiekt(lpGmina);
            obj = cntrl.Modyfikuj(obj, this);
            SetData();
            if (obj != null)
                dgMain._UstawNaWierszu(new string[] { "LpGmina", lpGmina.ToString() });
            else
                // Męczymy się w miarę możliwości.
                try
                {
                    dgMain.Row = przedZmianą;
                }
                catch
                {
                    dgMain.Row = dgMain.Rows.Count - 1;
                }
        }

        private void FrmXSlGmin_Load(object sender, EventArgs e)
        {
            SetData();
        }

        /// <summary>
        /// The data is reloaded while keeping the grid position, using the same fallback to the
        /// last row.
        /// </summary>
        private void infraWordExcelToolStrip1_RefreshClick(EventArgs args, object sender)
        {
            int przedZmianą = dgMain.Row;
            SetData();
            try
            {
                dgMain.Row = przedZmianą;
            }
            catch
            {
                dgMain.Row = dgMain.Rows.Count - 1;
            }
        }

        /// <summary>
        /// When there is no current row, or its DataCzas or Oper field is empty, the typed
        /// accessors throw. The empty catch then leaves the labels with their previous text.
        /// </summary>
        private void bds_CurrentChanged(object sender, EventArgs e)
        {
            try
            {
                DSXSlGmin.XSlGminRow row = (DSXSlGmin.XSlGminRow)
                    ((DataRowView)bds.Current).Row;
                lblDataCzas.Text = row.DataCzas.ToString();
                lblOper.Text = upr.DajOpisUzytkownika(row.Oper);
            }
            catch { }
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
        /// Designer setup: the grid has 2 fixed header rows and the BindingSource reads the XSlGmin
        /// table of ds. All button, refresh, CurrentChanged and Load handlers are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmXSlGmin));
            toolStripContainer1 = new ToolStripContainer();
            dgMain = new Infra.Formy.InfraFlexGrid();
            ds = new DSXSlGmin();
            panel1 = new Panel();
            chkFiltr = new Infra.Formy.FilterCheckBox();
            infraForm4Buttons = new Infra.Formy.InfraForm4Buttons();
            ifeExtend = new Infra.Formy.InfraFormExtender(components);
            infraWordExcelToolStrip1 = new Infra.Formy.InfraWordExcelToolStrip();
            infraBindingNavigator1 = new Infra.Formy.InfraBindingNavigator();
            bindingNavigatorAddNewItem = new ToolStripButton();
            bds = new BindingSource(components);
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
            statusStrip1 = new StatusStrip();
            toolStripStatusLabel1 = new ToolStripStatusLabel();
            lblDataCzas = new ToolStripStatusLabel();
            toolStripStatusLabel3 = new ToolStripStatusLabel();
            lblOper = new ToolStripStatusLabel();
            toolStripContainer1.BottomToolStripPanel.SuspendLayout();
            toolStripContainer1.ContentPanel.SuspendLayout();
            toolStripContainer1.TopToolStripPanel.SuspendLayout();
            toolStripContainer1.SuspendLayout();
            ((ISupportInitialize)dgMain).BeginInit();
            ((ISupportInitialize)ds).BeginInit();
            panel1.SuspendLayout();
            ((ISupportInitialize)infraBindingNavigator1).BeginInit();
            infraBindingNavigator1.SuspendLayout();
            ((ISupportInitialize)bds).BeginInit();
            statusStrip1.SuspendLayout();
            SuspendLayout();
            // 
            // toolStripContainer1
            // 
            toolStripContainer1.BottomToolStripPanel.Controls.Add(statusStrip1);
            toolStripContainer1.ContentPanel.Controls.Add(dgMain);
            toolStripContainer1.ContentPanel.Controls.Add(panel1);
            toolStripContainer1.ContentPanel.Controls.Add(ifeExtend);
            toolStripContainer1.ContentPanel.Size = new Size(807, 371);
            toolStripContainer1.Dock = DockStyle.Fill;
            toolStripContainer1.Location = new Point(0, 0);
            toolStripContainer1.Name = "toolStripContainer1";
            toolStripContainer1.Size = new Size(807, 418);
            toolStripContainer1.TabIndex = 0;
            toolStripContainer1.Text = "toolStripContainer1";
            toolStripContainer1.TopToolStripPanel.Controls.Add(infraWordExcelToolStrip1);
            toolStripContainer1.TopToolStripPanel.Controls.Add(infraBindingNavigator1);
            // 
            // dgMain
            // 
            dgMain.AutoSearchDelay = 5D;
            dgMain.ColumnInfo = resources.GetString("dgMain.ColumnInfo");
            dgMain.Cursor = Cursors.Default;
            dgMain.DataSource = ds.XSlGmin;
            dgMain.Dock = DockStyle.Fill;
            dgMain.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            dgMain.Location = new Point(0, 0);
            dgMain.Name = "dgMain";
            dgMain.Rows.Count = 2;
            dgMain.Rows.DefaultSize = 17;
            dgMain.Rows.Fixed = 2;
            dgMain.Size = new Size(807, 341);
            dgMain.StyleInfo = resources.GetString("dgMain.StyleInfo");
            dgMain.TabIndex = 1;
            // 
            // ds
            // 
            ds.DataSetName = "DSXSlGmin";
            ds.SchemaSerializationMode = SchemaSerializationMode.IncludeSchema;
            // 
            // panel1
            // 
            panel1.Controls.Add(chkFiltr);
            panel1.Controls.Add(infraForm4Buttons);
            panel1.Dock = DockStyle.Bottom;
            panel1.Location = new Point(0, 341);
            panel1.Name = "panel1";
            panel1.Size = new Size(807, 30);
            panel1.TabIndex = 1;
            // 
            // chkFiltr
            // 
            chkFiltr.AutoSize = true;
            chkFiltr.Grid = dgMain;
            chkFiltr.Location = new Point(3, 7);
            chkFiltr.Name = "chkFiltr";
            chkFiltr.Size = new Size(42, 17);
            chkFiltr.TabIndex = 2;
            chkFiltr.Text = "Filtr";
            chkFiltr.UseVisualStyleBackColor = true;
            // 
            // infraForm4Buttons
            // 
            infraForm4Buttons.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            infraForm4Buttons.BtnOkVisible = false;
            infraForm4Buttons.Location = new Point(485, 3);
            infraForm4Buttons.Name = "infraForm4Buttons";
            infraForm4Buttons.Size = new Size(319, 24);
            infraForm4Buttons.TabIndex = 3;
            infraForm4Buttons.UsunClick += new EventHandler(infraForm4Buttons_UsunClick);
            infraForm4Buttons.ZmienClick += new EventHandler(infraForm4Buttons_ZmienClick);
            infraForm4Buttons.DopiszClick += new EventHandler(infraForm4Buttons_DopiszClick);
            infraForm4Buttons.OkClick += new EventHandler(infraForm4Buttons_OkClick);
            // 
            // ifeExtend
            // 
            ifeExtend.Location = new Point(184, 203);
            ifeExtend.Name = "ifeExtend";
            ifeExtend.Size = new Size(446, 16);
            ifeExtend.SupressKeyEvents = false;
            ifeExtend.TabIndex = 0;
            // 
            // infraWordExcelToolStrip1
            // 
            infraWordExcelToolStrip1._Grid = dgMain;
            infraWordExcelToolStrip1.Dock = DockStyle.None;
            infraWordExcelToolStrip1.Location = new Point(3, 0);
            infraWordExcelToolStrip1.Name = "infraWordExcelToolStrip1";
            infraWordExcelToolStrip1.Size = new Size(64, 25);
            infraWordExcelToolStrip1.TabIndex = 0;
            infraWordExcelToolStrip1.RefreshClick += new Infra.Formy.InfraWordExcelToolStrip.ToolStripButtonClick(infraWordExcelToolStrip1_RefreshClick);
            // 
            // infraBindingNavigator1
            // 
            infraBindingNavigator1.AddNewItem = bindingNavigatorAddNewItem;
            infraBindingNavigator1.BindingSource = bds;
            infraBindingNavigator1.CountItem = bindingNavigatorCountItem;
            infraBindingNavigator1.DeleteItem = bindingNavigatorDeleteItem;
            infraBindingNavigator1.Dock = DockStyle.None;
            infraBindingNavigator1.Items.AddRange(new ToolStripItem[] {
                bindingNavigatorMoveFirstItem,
                bindingNavigatorMovePreviousItem,
                bindingNavigatorSeparator,
                bindingNavigatorPositionItem,
                bindingNavigatorCountItem,
                bindingNavigatorSeparator1,
                bindingNavigatorMoveNextItem,
                bindingNavigatorMoveLastItem});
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
            // bds
            // 
            bds.DataMember = "XSlGmin";
            bds.DataSource = ds;
            bds.CurrentChanged += new EventHandler(bds_CurrentChanged);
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
            // statusStrip1
            // 
            statusStrip1.Dock = DockStyle.None;
            statusStrip1.Items.AddRange(new ToolStripItem[] {
                toolStripStatusLabel1,
                lblDataCzas,
                toolStripStatusLabel3,
                lblOper});
            statusStrip1.Location = new Point(0, 0);
            statusStrip1.Name = "statusStrip1";
            statusStrip1.RenderMode = ToolStripRenderMode.Professional;
            statusStrip1.Size = new Size(807, 22);
            statusStrip1.TabIndex = 1;
            // 
            // toolStripStatusLabel1
            // 
            toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            toolStripStatusLabel1.Size = new Size(135, 17);
            toolStripStatusLabel1.Text = "Data ostatniej modyfikacji:";
            // 
            // lblDataCzas
            // 
            lblDataCzas.Name = "lblDataCzas";
            lblDataCzas.Size = new Size(53, 17);
            lblDataCzas.Text = "DataCzas";
            // 
            // toolStripStatusLabel3
            // 
            toolStripStatusLabel3.Name = "toolStripStatusLabel3";
            toolStripStatusLabel3.Size = new Size(55, 17);
            toolStripStatusLabel3.Text = "Operator:";
            // 
            // lblOper
            // 
            lblOper.Name = "lblOper";
            lblOper.Size = new Size(31, 17);
            lblOper.Text = "Oper";
            // 
            // FrmXSlGmin
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(807, 418);
            Controls.Add(toolStripContainer1);
            MinimumSize = new Size(815, 452);
            Name = "FrmXSlGmin";
            Text = "Słownik gmin";
            Load += new EventHandler(FrmXSlGmin_Load);
            toolStripContainer1.BottomToolStripPanel.ResumeLayout(false);
            toolStripContainer1.BottomToolStripPanel.PerformLayout();
            toolStripContainer1.ContentPanel.ResumeLayout(false);
            toolStripContainer1.TopToolStripPanel.ResumeLayout(false);
            toolStripContainer1.TopToolStripPanel.PerformLayout();
            toolStripContainer1.ResumeLayout(false);
            toolStripContainer1.PerformLayout();
            ((ISupportInitialize)dgMain).EndInit();
            ((ISupportInitialize)ds).EndInit();
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ((ISupportInitialize)infraBindingNavigator1).EndInit();
            infraBindingNavigator1.ResumeLayout(false);
            infraBindingNavigator1.PerformLayout();
            ((ISupportInitialize)bds).EndInit();
            statusStrip1.ResumeLayout(false);
            statusStrip1.PerformLayout();
            ResumeLayout(false);
        }
    }
}
