/*
 * Shows a print's option rows in a tree grid grouped by group name, lets the user edit them, and
 * saves every row on OK. On Load, SetData fills the data set through the controller, builds one
 * node row per group and gives boolean and date rows their cell styles; then the tree is expanded.
 * BeforeEdit picks an editor by the row's Typ, and AfterEdit removes it again and normalises
 * dates. OK saves row by row and stops at the first failure.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infra;
using C1.Win.C1FlexGrid;
using Infra.Bezpieczenstwo;
using Infra.Standardy;
using Infra.Formy;
using Infra.Frameworki;


namespace Wydruki.Podstawy
{
  internal partial class FrmXWydrukiParOpcje : Form
  {
    Uprawnienia upr;
    CntrlXWydrukiParOpcje cntrl;
    int _fixedRows;

    public FrmXWydrukiParOpcje(String symbolWydruku, Uprawnienia upr, CntrlXWydrukiParOpcje cntrl)
    {
      InitializeComponent();
      this.symbolWydruku = symbolWydruku;
      Text = Text + " - " + symbolWydruku;
      ifeExtender.ExtendForm();
      this.cntrl = cntrl;
      this.upr = upr;
    }



    internal void SetData()
    {
      cntrl.GetData(dsOpcje);
      // Sorting by group name is needed before Subtotal, which starts a new node row each time
      // column 0 changes value.
      dgMain._DataView.Sort = "NaGrupy";
      int lastCol = dgMain.Cols.Count - 1;
      // AggregateEnum.None adds node rows with no totals; each node's caption is just the group
      // value.
      dgMain.Subtotal(AggregateEnum.None, 0, 1, lastCol, "{0}");
      dgMain.Tree.Show(0);
      _fixedRows = dgMain.Rows.Fixed;
      CellStyle bookstyle = dgMain.Styles[CellStyleEnum.Subtotal0];
      bookstyle.BackColor = SystemColors.Info;
      bookstyle.ForeColor = Color.Black;
      bookstyle.Font = new Font(bookstyle.Font.FontFamily, bookstyle.Font.Size, FontStyle.Bold);

      CellNoteManager cnm = new CellNoteManager(dgMain, "NaParam", "DodOpisParam");

      //style bool
      CellStyle boolStyle = dgMain.Styles.Add("bool");
      boolStyle.DataType = typeof(Boolean);
      boolStyle.ImageAlign = C1.Win.C1FlexGrid.ImageAlignEnum.CenterCenter;

      CellStyle dateStyle = dgMain.Styles.Add("date");
      dateStyle.DataType = typeof(DateTime);
      dateStyle.Format ="yyyy-MM-dd";



      // The loop also reaches fixed rows and node rows, where reading Typ can throw; the empty
      // catch skips those rows.
      for (int i = 0; i < dgMain.Rows.Count; i++)
      {
        try
        {
          if (dgMain.Cols["Typ"][i].ToString() == "L")
          {
            CellRange rng = dgMain.GetCellRange(i, 5);
            rng.Style = dgMain.Styles["bool"];

            rng = dgMain.GetCellRange(i, 6);
            rng.Style = dgMain.Styles["bool"];
          }
          if (dgMain.Cols["Typ"][i].ToString() == "D")
          {
            CellRange rng = dgMain.GetCellRange(i, 5);
            rng.Style = dgMain.Styles["date"];

            rng = dgMain.GetCellRange(i, 6);
            rng.Style = dgMain.Styles["date"];
          }
        }
        catch { }
      }
    }

    private void FrmXWydrukiPar_Load(object sender, EventArgs e)
    {
      SetData();
      tbtExpand_Click(null, null);
    }

    private void btnAnuluj_Click(object sender, EventArgs e)
    {
      DialogResult = System.Windows.Forms.DialogResult.Cancel;
      Close();
    }

    /// <summary>
    /// An empty table closes at once with OK. On the first row whose Modyfikuj returns false or
    /// throws, an error is shown and the form stays open; rows saved before that are not undone
    /// here.
    /// </summary>
    private void btnOK_Click(object sender, EventArgs e)
    {
      foreach (DSOpcje.XWydrukiParOpcjeRow dr in dsOpcje.XWydrukiParOpcje.Rows)
      {
        XWydrukiParOpcje nowyXWydrukiPar = XWydrukiParOpcje.DataRow2XWydrukiParOpcje(dr);
        try
        {
          if (!(nowyXWydrukiPar.Modyfikuj())) throw new Exception();
        }
        catch
        {
          OknaDialogowe.ErrorSzablon("Zapisywanie nie powiodło się.", "Błąd!");
          return;
        }
      }
      DialogResult = System.Windows.Forms.DialogResult.OK;
      Close();
    }

    private void tbtExpand_Click(object sender, EventArgs e)
    {
      dgMain.Tree.Show(1);
    }

    private void tbtCollapse_Click(object sender, EventArgs e)
    {
      dgMain.Tree.Show(0);
    }

    /// <summary>
    /// Only TekstParam gets a type-specific editor. Rows of type A or N get the filtering text
    /// boxes, and every other type falls back to the grid's own editor for the cell style.
    /// </summary>
    private void dgMain_BeforeEdit(object sender, RowColEventArgs e)
    {
      try
      {
        // Typ describes the value column only; Aktywna keeps its own check box.
        if (dgMain.Cols[e.Col].Name != "TekstParam") return;
        switch (dgMain.Rows[e.Row]["Typ"].ToString())
        {
          case "A":
            dgMain.Cols[e.Col].Editor = edtAlfanumeryk;
            break;
          case "N":
            dgMain.Cols[e.Col].Editor = edtNumeryk;
            break;
          default:
            dgMain.Cols[e.Col].Editor = null;
            break;
        }
      }
      catch { }
    }

    private void dgMain_AfterEdit(object sender, RowColEventArgs e)
    {
      dgMain.Cols[e.Col].Editor = null;
      // An emptied cell or text that is not a date stays as entered.
      DateTime data;
      // A parsed date is written back in the current culture's short date format.
      if (dgMain.Rows[e.Row]["Typ"].ToString() == "D" && DateTime.TryParse(Convert.ToString(dgMain[e.Row, e.Col]), out data))
      {
        dgMain[e.Row, e.Col] = data.ToShortDateString();
      }
    }
  }
}
