/*
 * Shows quantity statistics for order items in a date range: totals per day in the left grid, and
 * totals per product group in the right grid for the day selected on the left. Pokaz computes the
 * default range before showing: from the first of the current month to today. The Oblicz button
 * reruns the controller's DajSumyZaOkres into the same data set for the dates chosen. The right
 * grid follows the left through a master-detail binding, so refreshing the data set updates both
 * grids.
 */
using System;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;

namespace CRM
{
    /// <summary>
    /// Statystyka ilości (CntrlZlecenia.StatIlosci): ilości pozycji zleceń z przedziału dat zlecenia, razem i dniami
    /// (StatDaty), a dla wskazanego dnia grupami produktów (StatGrupy); " Razem" to suma wszystkich dni / grup.
    /// </summary>
    public class FrmZlecStatIlosci : Form
    {
        private Uprawnienia upr;
        private CntrlZlecenia cntrl;
        private DSZlecenia ds = new DSZlecenia();
        private DateTimePicker dataOd = new DateTimePicker { Left = 60, Top = 8, Width = 110, Format = DateTimePickerFormat.Short };
        private DateTimePicker dataDo = new DateTimePicker { Left = 210, Top = 8, Width = 110, Format = DateTimePickerFormat.Short };
        private DataGridView dgDaty = new DataGridView();
        private DataGridView dgGrupy = new DataGridView();
        private BindingSource bdsDaty = new BindingSource();
        private BindingSource bdsGrupy = new BindingSource();

        public FrmZlecStatIlosci(Uprawnienia pUpr, CntrlZlecenia pCntrl)
        {
            upr = pUpr;
            cntrl = pCntrl;
            Text = "Zlecenia: statystyka ilości";
            ClientSize = new System.Drawing.Size(520, 400);
            StartPosition = FormStartPosition.CenterParent;
            // On the 15th of a month, for example, the range runs from the 1st to the 15th.
            dataOd.Value = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            dataDo.Value = DateTime.Today;
            Button btnOblicz = new Button { Text = "Oblicz", Left = 340, Top = 7, Width = 75 };
            btnOblicz.Click += delegate { Oblicz(); };
            dgDaty.SetBounds(0, 40, 200, 320);
            dgGrupy.SetBounds(205, 40, 315, 320);
            foreach (DataGridView dg in new[] { dgDaty, dgGrupy })
            {
                dg.ReadOnly = true;
                dg.AllowUserToAddRows = dg.AllowUserToDeleteRows = false;
                dg.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            }
            // When the form is resized, the day grid keeps its width while the group grid
            // stretches.
            dgDaty.Anchor &= ~AnchorStyles.Right;
            bdsDaty.DataSource = ds;
            bdsDaty.DataMember = "StatDaty";
            bdsDaty.Sort = "KodData";
            // Binding the group source to the day source through the relation StatDaty_StatGrupy
            // makes it show only the child rows of the current day.
            bdsGrupy.DataSource = bdsDaty;
            bdsGrupy.DataMember = "StatDaty_StatGrupy";
            bdsGrupy.Sort = "Grupa";
            dgDaty.DataSource = bdsDaty;
            dgGrupy.DataSource = bdsGrupy;
            Button btnZamknij = new Button { Text = "Zamknij", Left = 435, Top = 368, Width = 75, Anchor = AnchorStyles.Bottom | AnchorStyles.Right, DialogResult = DialogResult.Cancel };
            Controls.AddRange(new Control[] { new Label { Text = "Od:", Left = 8, Top = 11, Width = 50 }, dataOd,
                new Label { Text = "do:", Left = 175, Top = 11, Width = 30 }, dataDo, btnOblicz, dgDaty, dgGrupy, btnZamknij });
            CancelButton = btnZamknij;
        }

        private void Oblicz()
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                // .Date drops the time part the pickers carry, so both bounds are passed as
                // midnight of the chosen days.
                cntrl.DajSumyZaOkres(dataOd.Value.Date, dataDo.Value.Date, ds);
            }
            finally
            {
                // Runs in finally so the cursor is restored even if the controller throws.
                Cursor = Cursors.Default;
            }
        }

        public void Pokaz(IWin32Window oknoRodzica)
        {
            Oblicz();
            ShowDialog(oknoRodzica);
        }
    }
}
