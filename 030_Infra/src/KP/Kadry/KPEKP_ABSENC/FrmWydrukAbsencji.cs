/*
 * Shows absences of a chosen period in a grid and prints them for selected people. Pokaz clears
 * the ROBAbsencje table of the form's own data set, has CntrlAbsencje fill it for the picked dates
 * and sorts the view; it runs once when the form loads and again on each "Pokaż". Drukuj works on
 * the same table: the person picker returns record numbers, the shared BindingSource is filtered
 * to them for the report and unfiltered afterwards. The grid, the report and the filter all go
 * through the one BindingSource bds, so while the report runs the grid shows only the filtered
 * rows.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.KP.Kadry.KPEKP.Logika;
using Infra.KP.Kadry.KPEKP_ABSENC.Model;
using Infra.Typy;

namespace Infra.KP.Kadry.KPEKP_ABSENC
{
    /// <summary>
    /// Warunki zestawienia absencji za okres (CntrlMenu.HR_WYDRUKI_ABSENCJE): okres, wariant i poziom sum;
    /// "Pokaż" zbiera absencje okresu (CntrlAbsencje.DajDaneOAbsencjachWydruk) do siatki, "Drukuj" pyta
    /// o osoby (FrmWyborOsobAbs) i drukuje wybranych wariantem RptWariantZbiorczy.
    /// </summary>
    public class FrmWydrukAbsencji : Form
    {
        /// <summary>
        /// Permissions passed to the CntrlAbsencje and report objects that each call creates.
        /// </summary>
        private readonly Uprawnienia upr;
        private readonly DSRobAbsencje ds = new DSRobAbsencje();
        private readonly BindingSource bds = new BindingSource();
        private readonly DateTimePicker dtpOd = new DateTimePicker { Name = "dtpOd", Format = DateTimePickerFormat.Short };
        private readonly DateTimePicker dtpDo = new DateTimePicker { Name = "dtpDo", Format = DateTimePickerFormat.Short };
        private readonly ComboBox cmbWariant = new ComboBox { Name = "cmbWariant", DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly ComboBox cmbPoziomSum = new ComboBox { Name = "cmbPoziomSum", DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly InfraFlexGrid dg = new InfraFlexGrid { Name = "dg", Dock = DockStyle.Fill };

        public FrmWydrukAbsencji(Uprawnienia upr)
        {
            this.upr = upr;
            Text = "Zestawienie absencji za okres";
            Width = 900;
            Height = 500;
            StartPosition = FormStartPosition.CenterScreen;
            DateTime dzis = DateTime.Today;
            dtpOd.Value = new DateTime(dzis.Year, dzis.Month, 1);
            // The first day of next month minus one day is the last day of the current month, so
            // the default range covers the whole month whether it has 28 or 31 days.
            dtpDo.Value = dtpOd.Value.AddMonths(1).AddDays(-1);
            cmbWariant.Items.AddRange(new object[] { "Wariant 1", "Wariant 2" });
            // Starting at index 0 matters because Drukuj adds 1 to SelectedIndex, so both combos
            // give the report 1 or 2, never 0.
            cmbWariant.SelectedIndex = 0;
            cmbPoziomSum.Items.AddRange(new object[] { "Poziom sum 1", "Poziom sum 2" });
            cmbPoziomSum.SelectedIndex = 0;

            FlowLayoutPanel warunki = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink };
            Button btnPokaz = new Button { Name = "btnPokaz", Text = "Pokaż", AutoSize = true };
            Button btnDrukuj = new Button { Name = "btnDrukuj", Text = "Drukuj", AutoSize = true };
            Button btnZamknij = new Button { Name = "btnZamknij", Text = "Zamknij", AutoSize = true };
            btnPokaz.Click += (s, e) => Pokaz();
            btnDrukuj.Click += (s, e) => Drukuj();
            btnZamknij.Click += (s, e) => Close();
            warunki.Controls.AddRange(new Control[] { new Label { Text = "Od dnia", AutoSize = true }, dtpOd,
                new Label { Text = "do dnia", AutoSize = true }, dtpDo, cmbWariant, cmbPoziomSum, btnPokaz, btnDrukuj, btnZamknij });

            bds.DataSource = ds;
            bds.DataMember = ds.ROBAbsencje.TableName;
            dg.DataSource = bds;
            Controls.Add(dg);
            Controls.Add(warunki);
            // Filling on Load means the grid already shows the current month when the dialog
            // opens.
            Load += (s, e) => Pokaz();
        }

        public void PokazWydrukAbsencji(IWin32Window oknoRodzica)
        {
            ShowDialog(oknoRodzica);
        }

        /// <summary>
        /// .Date drops the time part the pickers carry, so the range runs from midnight to midnight
        /// of the chosen days.
        /// </summary>
        private PrzedzialCzasu Okres
        {
            get { return new PrzedzialCzasu(dtpOd.Value.Date, dtpDo.Value.Date); }
        }

        private void Pokaz()
        {
            // Clearing first keeps repeated clicks from stacking the rows of several fills;
            // AcceptChanges then marks every loaded row as unchanged.
            ds.ROBAbsencje.Clear();
            new CntrlAbsencje(upr).DajDaneOAbsencjachWydruk(ds.ROBAbsencje, Okres, "1");
            ds.ROBAbsencje.AcceptChanges();
            // Sorts by person name, then by start date, so each person's absences appear together
            // in date order.
            bds.Sort = ds.ROBAbsencje.NazwiskoImionaColumn.ColumnName + ", " + ds.ROBAbsencje.DataOdColumn.ColumnName;
        }

        private void Drukuj()
        {
            FrmWyborOsobAbs wybor = new FrmWyborOsobAbs(ds.ROBAbsencje);
            wybor.Wyswielt(this);
            // When the picker is closed without choosing anyone, the list is null or empty and
            // nothing is printed.
            if (wybor.retLstNrewid == null || wybor.retLstNrewid.Count == 0)
                return;
            // Each record number is parsed and written back as an int, so the filter gets bare
            // numbers: a list of "12" and "007" gives IN (12, 7).
            bds.Filter = ds.ROBAbsencje.NrEwidColumn.ColumnName + " IN (" + string.Join(", ", wybor.retLstNrewid.Select(nr => int.Parse(nr).ToString()).ToArray()) + ")";
            try
            {
                new RptWariantZbiorczy(upr).DrukujZPodgladem(ds, bds, cmbWariant.SelectedIndex + 1, cmbPoziomSum.SelectedIndex + 1, Okres, this);
            }
            finally
            {
                // Runs even when printing throws, so the grid goes back to showing all rows.
                bds.Filter = null;
            }
        }
    }
}
