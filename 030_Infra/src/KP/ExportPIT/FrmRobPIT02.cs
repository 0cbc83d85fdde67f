/*
 * Shows the dataset rows of table RobPIT02 in a grid for a modal dialog, letting the user select
 * people and pass the selection to the controller for printing or form generation. The constructor
 * binds the grid to the controller's dataset; on Shown the view is filtered and sorted, the
 * controller numbers the rows and the rows are styled. The BrakRR flag must be set before the form
 * is shown, because it drives both the styling and the check run before generating.
 */
using System;
using System.Linq;
using System.Windows.Forms;

using C1.Win.C1FlexGrid;
using Infra;
using Infra.Bezpieczenstwo;
using Infra.GarmeTor;
using Infra.Formy;

namespace Infra.KP.ExportPIT
{
    public partial class FrmRobPIT02 : Form
    {
        private Uprawnienia upr;
        private CntrlExpPit cntrl;
        private XSlFormularzePodatkowe xslformpod;
        /// <summary>
        /// When true, detail rows whose CzyBylRR is not true are highlighted and generating asks
        /// for confirmation.
        /// </summary>
        private bool brakRR = false;

        public bool BrakRR
        {
            set { brakRR = value; }
        }

        public FrmRobPIT02(Uprawnienia up, CntrlExpPit cnt, XSlFormularzePodatkowe xslformpodat)
        {
            InitializeComponent();

            upr = up;
            cntrl = cnt;
            dsExportPit = cntrl.DsExportPIT;
            bs.DataSource = dsExportPit;
            // Mono's BindingSource drops the designer's DataMember when the DataSource changes.
            bs.DataMember = dsExportPit.RobPIT02.TableName;
            xslformpod = xslformpodat;
        }

        public DialogResult PokazOkno(IWin32Window oknoRodzica)
        {
            return ShowDialog(oknoRodzica);
        }

        private void FrmRobPIT02_Shown(object sender, EventArgs e)
        {
            // The sort groups rows by Status and name with PoziomSumowania ordering detail and
            // summary rows; Lp is computed on this ordered view, so styling comes last.
            bs.Filter = "NrPolaPrzych<1";
            bs.Sort = "Status,NazwiskoImieSort,PoziomSumowania";
            cntrl.WyznaczWartoscKolumnyLp(bs);
            UstalStylWierszy();
        }

        private void fxGridZestawienie_OwnerDrawCell(object sender, C1.Win.C1FlexGrid.OwnerDrawCellEventArgs e)
        {
        }

        private void UstalStylWierszy()
        {
            int kolCR = fxGridZestawienie.Cols["ZwolnieniePit0"].Index;
            // Data rows start after the Fixed header rows, two as designed.
            for (int i = fxGridZestawienie.Rows.Fixed; i < fxGridZestawienie.Rows.Count; i++)
            {
                // An exception on one row is swallowed so the remaining rows are still styled.
                try
                {
                    Row r = fxGridZestawienie.Rows[i];
                    // A nonzero PoziomSumowania marks a summary row: it becomes read-only, gets
                    // the subtotal style and loses its selection value.
                    if (r["PoziomSumowania"].ToString() != "0")
                    {
                        r.AllowEditing = false;

                        r.Style = fxGridZestawienie.Styles[CellStyleEnum.Subtotal0];
                        r["Zaznaczony"] = null;
                    }
                    else
                    {
                        // A null CzyBylRR gives an empty string here, so it counts as missing just
                        // like false.
                        if (brakRR && r["CzyBylRR"].ToString().ToUpper() != "TRUE")
                        {
                            CellRange cr = fxGridZestawienie.GetCellRange(i, kolCR);
                            cr.Style = fxGridZestawienie.Styles["ZlyRekord"];
                            // Writing false turns a null value into false, so the query in
                            // btnGeneruj_Click, which skips null CzyBylRR, counts this row.
                            r["CzyBylRR"] = false;
                        }
                    }
                }
                catch { }
            }
        }
        
        private void btnZaznacz_Click(object sender, EventArgs e)
        {
            // Walks the whole table, not the filtered view, so rows hidden by the filter are
            // selected as well.
            foreach (DSExportPit.RobPIT02Row rwRobPIT02 in dsExportPit.RobPIT02)
            {
                rwRobPIT02.Zaznaczony = true;
            }
        }

        private void btnOdznacz_Click(object sender, EventArgs e)
        {
            foreach (DSExportPit.RobPIT02Row rwRobPIT02 in dsExportPit.RobPIT02)
            {
                rwRobPIT02.Zaznaczony = false;
            }
        }

        private void btnWydruk_Click(object sender, EventArgs e)
        {
            // Passes bs, so the printout follows the current filter and sort.
            cntrl.KPPLA_Podatki_Druk_02(xslformpod, 0, bs, this);
        }

        private void btnGeneruj_Click(object sender, EventArgs e)
        {
            // Checked against the current selection on every click.
            if (brakRR)
            {
                // Only selected rows with CzyBylRR explicitly false match; null values on either
                // field are skipped.
                var r = from rw in dsExportPit.RobPIT02
                        where !rw.IsZaznaczonyNull() && rw.Zaznaczony == true && !rw.IsCzyBylRRNull() && rw.CzyBylRR == false
                        select rw;
                bool jestBrakRR = r.ToArray().Length > 0;
                if (jestBrakRR && MessageBox.Show("Uwaga - istnieją osoby, dla których nie obliczono rozliczenia rocznego, formularz PIT-40 dla takich osób będzie nieprawidłowy. Czy chcesz kontynuować? ", "Należy uzupełnić dane", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    return;
                }
            }
            cntrl.KPEkspPIT_TXT_OSOBY(xslformpod, 0);
        }

        private void btnWydrukKPod_Click(object sender, EventArgs e)
        {
            cntrl.Drukuj_Kart_Pod_OSOBY(xslformpod, 0, this);
        }

        private void fxGridZestawienie_Click(object sender, EventArgs e)
        {

        }

    }
}
