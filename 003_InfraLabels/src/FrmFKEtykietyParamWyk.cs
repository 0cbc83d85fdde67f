/*
 * Opens a browse-only window listing label function parameters with their default values. The
 * constructor builds a toolbar, a grid and the form extender, and both the form's Load event and
 * the refresh button call Odswiez. Odswiez reloads the dataset through the controller every time,
 * but binds the grid and lays out its columns only on the first call. After that, the
 * BindingSource carries new rows to the grid.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Formy;

namespace Infra.Labels
{
    /// <summary>
    /// CAS - parametry funkcji etykiet z wartościami domyślnymi (FKEtykietyParamWyk): typ funkcji,
    /// symbol i nazwa parametru, domyślna wartość i jej typ, wpis instalacyjny. Przeglądanie
    /// z odświeżeniem.
    /// </summary>
    public class FrmFKEtykietyParamWyk : Form
    {
        private readonly CntrlFKEtykietyParamWyk cntrl;
        private readonly DSFKEtykietyParamWyk ds = new DSFKEtykietyParamWyk();
        private readonly BindingSource bds = new BindingSource();
        private readonly InfraFlexGrid dgMain = new InfraFlexGrid();
        private readonly InfraFormExtender ifeExtend = new InfraFormExtender();

        public FrmFKEtykietyParamWyk(Uprawnienia upr, CntrlFKEtykietyParamWyk cntrl)
        {
            this.cntrl = cntrl;
            Text = "CAS - Parametry - wartości domyślne etykiet";
            ClientSize = new Size(720, 420);
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;

            ToolStrip pasek = new ToolStrip();
            pasek.Items.Add(new ToolStripButton("Odśwież", null, delegate { Odswiez(); }));
            dgMain.Name = "dgMain";
            dgMain.Dock = DockStyle.Fill;
            dgMain.AllowEditing = false;
            dgMain.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            bds.DataSource = ds;
            bds.DataMember = ds.FKEtykietyParamWyk.TableName;
            ifeExtend.Location = new Point(4, 4);
            ifeExtend.Size = new Size(100, 16);
            // The grid is added before the toolbar because WinForms docks from the back of the
            // control order, so the toolbar keeps the top edge and the grid fills the rest.
            Controls.Add(dgMain);
            Controls.Add(pasek);
            Controls.Add(ifeExtend);
            Load += delegate { Odswiez(); };
            ifeExtend.ExtendForm();
        }

        private void Odswiez()
        {
            cntrl.GetData(ds);
            // Once bound, the grid already shows the fresh data, so the column layout is not
            // rebuilt.
            if (dgMain.DataSource != null)
                return;
            dgMain.DataSource = bds;
            string[,] kolumny = { { "TypFunkcji", "Typ funkcji" }, { "SymbParam", "Symbol parametru" }, { "NzParam", "Nazwa parametru" },
                                  { "WDomWartParam", "Wartość domyślna" }, { "WDomTypParam", "Typ wartości" }, { "CzyWpisInstalacyjny", "Wpis instalacyjny" } };
            // All non-fixed columns are hidden, then only the listed ones are shown, captioned and
            // moved in list order. With one fixed column, entry 0 lands at index 1 and entry 1 at
            // index 2. A name with a null lookup is skipped, but later entries still use their own
            // list index.
            for (int c = dgMain.Cols.Fixed; c < dgMain.Cols.Count; c++)
                dgMain.Cols[c].Visible = false;
            for (int i = 0; i < kolumny.GetLength(0); i++)
            {
                C1.Win.C1FlexGrid.Column kol = dgMain.Cols[kolumny[i, 0]];
                if (kol == null)
                    continue;
                kol.Visible = true;
                kol.Caption = kolumny[i, 1];
                kol.Move(dgMain.Cols.Fixed + i);
            }
            dgMain.AutoSizeCols();
        }
    }
}
