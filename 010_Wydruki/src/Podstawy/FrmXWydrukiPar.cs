/*
 * Dialog for editing a report's parameters in a grid grouped into a collapsible tree, and for
 * saving them. The constructor keeps the report symbol, the rights object and the controller. On
 * Load, SetData fills dsParametry through the controller, builds one group node per SyGrupy value
 * and styles the value cells by each row's Typ; then the whole tree is expanded. During editing,
 * BeforeEdit picks a character-filtering editor by Typ and AfterEdit removes it. OK saves the rows
 * one by one and stops at the first failure.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using Infra.Bazy;
using C1.Win.C1FlexGrid;
using C1.Win.C1Input;
using System.Drawing.Drawing2D;
using Infra.Standardy;
using Infra.Formy;
using Wydruki.Okienka;
using Infra.Bezpieczenstwo;

namespace Wydruki.Podstawy
{
    public partial class FrmXWydrukiPar : Form
    {
        private Uprawnienia upr;
        private CntrlXWydrukiPar cntrl;

        string symbolWydruku = "";
        public FrmXWydrukiPar(string symbolWydruku, Uprawnienia upr,CntrlXWydrukiPar cntrl)
        {
            InitializeComponent(); 
            this.symbolWydruku = symbolWydruku;
            this.Text = this.Text + " - " + symbolWydruku;
            this.ifeExtender.ExtendForm();
            this.cntrl = cntrl;
            this.upr = upr;
        }

        int _fixedRows;
        internal void SetData()
        {
            this.cntrl.GetData(this.dsParametry);
            // Subtotal inserts a node row at each change of value in the group column, so the view
            // must be sorted by that column first; unsorted data would split one group into
            // several nodes.
            dgMain._DataView.Sort = "SyGrupy";
            int iColumnTree = dgMain.Cols.Count - 1;
            // No aggregate, tree level 0, grouped on column 1, with the "{0}" caption showing the
            // group's value in the node row.
            dgMain.Subtotal(AggregateEnum.None, 0, 1, iColumnTree, "{0}");
            dgMain.Tree.Show(0);
            _fixedRows = dgMain.Rows.Fixed;

            CellStyle cs = dgMain.Styles[CellStyleEnum.Subtotal0];
            cs.BackColor = SystemColors.Info;
            cs.ForeColor = Color.Black;
            cs.Font = new Font(cs.Font.FontFamily, cs.Font.Size, FontStyle.Bold);

            CellNoteManager cnm = new CellNoteManager(dgMain, "DodOpisParam",
                 "NaParam");

            #region Style tworzenie
            CellStyle cstyle = dgMain.Styles.Add("bool");
            cstyle.DataType = typeof(bool);
            cstyle.ImageAlign = ImageAlignEnum.CenterCenter;

            CellStyle cstyleDateTime = dgMain.Styles.Add("date");
            cstyleDateTime.DataType = typeof(System.DateTime);
            cstyleDateTime.Format = "yyyy-MM-dd";
            #endregion
            // The loop also visits fixed rows and group node rows. A row whose Typ value is null
            // makes ToString throw, and the empty catch skips that row.
            for (int i = 0; i < this.dgMain.Rows.Count; i++)
                try
                {
                    // Only value columns 5 and 6 are restyled: "L" rows show a centred checkbox,
                    // and "D" rows show yyyy-MM-dd dates.
                    if (this.dgMain.Cols["Typ"][i].ToString() == "L")
                    {
                        CellRange cr = this.dgMain.GetCellRange(i, 5);
                        cr.Style = this.dgMain.Styles["bool"];
                        cr = this.dgMain.GetCellRange(i, 6);
                        cr.Style = this.dgMain.Styles["bool"];
                    }
                    if (this.dgMain.Cols["Typ"][i].ToString() == "D")
                    { 
                        CellRange cr = this.dgMain.GetCellRange(i, 5);
                        cr.Style = this.dgMain.Styles["date"];
                        cr = this.dgMain.GetCellRange(i, 6);
                        cr.Style = this.dgMain.Styles["date"];
                    }
                }
                catch
                { }
        }

        private void FrmXWydrukiPar_Load(object sender, EventArgs e)
        {
            this.SetData();
            // Expanding must come after SetData, because the tree nodes exist only once Subtotal
            // has run.
            this.tbtExpand_Click(null, null);
        }

        private void btnAnuluj_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // If a row's Modyfikuj returns false or throws, an error is shown and the method
            // returns with the dialog still open. Modyfikuj has already been called for the rows
            // before it.
            foreach (DSParametry.XWydrukiParRow wiersz in this.dsParametry.XWydrukiPar.Rows)
            {
                XWydrukiPar par = XWydrukiPar.DataRow2XWydrukiPar(wiersz);
                try
                {
                    if (!par.Modyfikuj())
                        throw new Exception();
                }
                catch
                {
                    OknaDialogowe.ErrorSzablon("Zapisywanie nie powiodło się.", "Błąd!");
                    return;
                }
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void tbtExpand_Click(object sender, EventArgs e)
        {
            // Show(1) opens the tree down to the data rows. Show(0) in the collapse handler shows
            // only the group nodes.
            this.dgMain.Tree.Show(1);
        }

        private void tbtCollapse_Click(object sender, EventArgs e)
        {
            this.dgMain.Tree.Show(0);
        }

        private void dgMain_BeforeEdit(object sender, RowColEventArgs e)
        {
            try
            {
                // Editors belong to a column, not a cell, and one column holds values of different
                // types. So the editor is set before each edit: "A" allows letters, digits and
                // spaces, "N" allows digits and a comma, and any other type uses the grid's own
                // editor.
                switch (this.dgMain.Rows[e.Row]["Typ"].ToString())
                {
                    case "A":
                        this.dgMain.Cols[e.Col].Editor = this.edtAlfanumeryk;
                        break;
                    case "N":
                        this.dgMain.Cols[e.Col].Editor = this.edtNumeryk;
                        break;
                    default:
                        this.dgMain.Cols[e.Col].Editor = null;
                        break;
                }
            }
            catch
            { }
        }

        private void dgMain_AfterEdit(object sender, RowColEventArgs e)
        {
            // The editor is cleared so that the next edit, in a row of another type, does not
            // inherit it.
            this.dgMain.Cols[e.Col].Editor = null;
            // Stores dates as short date strings, read in the current culture; an emptied cell or
            // text that is not a date stays as entered.
            DateTime data;
            if (this.dgMain.Rows[e.Row]["Typ"].ToString() == "D" && DateTime.TryParse(Convert.ToString(this.dgMain[e.Row, e.Col]), out data))
                this.dgMain[e.Row, e.Col] = data.ToShortDateString();
        }

        private void dgMain_AfterCollapse(object sender, RowColEventArgs e)
        {
        }
    }
}
