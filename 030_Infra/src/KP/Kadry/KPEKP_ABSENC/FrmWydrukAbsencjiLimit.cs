/*
 * Computes each person's absence limit balance for a period, an absence code and a basic or
 * additional contract, shows the balances in a grid and prints them. Pokaz passes the form's
 * conditions to the shared CntrlMenu and then binds the BindingSource to cntrl.ds, whose
 * ROBAbsencjeLimit table the grid displays. Drukuj uses that same binding: it has cntrl run its
 * numbering step over bds and cntrl.ds and then hands bds to RptWydrukAbsencjiLimit. The data set
 * belongs to cntrl, not to the form, so Pokaz must run before Drukuj has anything to print.
 */
using System;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.GarmeTor;
using Infra.GarmeTor.XKP.StrukturyDanychKP;

namespace Infra.KP.Kadry.KPEKP_ABSENC
{
    /// <summary>
    /// Warunki zestawienia stanu absencji z limitem za rok (CntrlMenu.HR_WYDRUKI_ABSLIM): okres, podstawa
    /// (P - podstawowa, D - dodatkowa) i klucz absencji; "Pokaż" liczy stan limitów osób
    /// (CntrlMenu.HR_WYDRUKI_ABSLIMGEN) do siatki, "Drukuj" numeruje wiersze i drukuje RptWydrukAbsencjiLimit.
    /// </summary>
    public class FrmWydrukAbsencjiLimit : Form
    {
        private readonly Uprawnienia upr;
        /// <summary>
        /// Shared controller whose data set is the source for both the grid and the report.
        /// </summary>
        private readonly CntrlMenu cntrl;
        private readonly BindingSource bds = new BindingSource();
        private readonly DateTimePicker dtpOd = new DateTimePicker { Name = "dtpOd", Format = DateTimePickerFormat.Short };
        private readonly DateTimePicker dtpDo = new DateTimePicker { Name = "dtpDo", Format = DateTimePickerFormat.Short };
        private readonly ComboBox cmbPodstDodat = new ComboBox { Name = "cmbPodstDodat", DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly ComboBox cmbKodAbs = new ComboBox { Name = "cmbKodAbs", DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly CheckBox chkKomorkami = new CheckBox { Name = "chkKomorkami", Text = "Komórkami", AutoSize = true };
        private readonly InfraFlexGrid dg = new InfraFlexGrid { Name = "dg", Dock = DockStyle.Fill };

        public FrmWydrukAbsencjiLimit(Uprawnienia upr, CntrlMenu cntrl)
        {
            this.upr = upr;
            this.cntrl = cntrl;
            Text = "Zestawienie stanu absencji z limitem za rok kalendarzowy";
            Width = 900;
            Height = 500;
            StartPosition = FormStartPosition.CenterScreen;
            DateTime dzis = DateTime.Today;
            dtpOd.Value = new DateTime(dzis.Year, 1, 1);
            // The default range is the full current calendar year, from the first of January to
            // the thirty-first of December.
            dtpDo.Value = new DateTime(dzis.Year, 12, 31);
            cmbPodstDodat.Items.AddRange(new object[] { "P", "D" });
            cmbPodstDodat.SelectedIndex = 0;
            cmbKodAbs.DisplayMember = "Opis";
            cmbKodAbs.ValueMember = "Symbol";
            // Entries display Opis and carry Symbol as their value; Pokaz passes that Symbol, not
            // the displayed text, as the absence code.
            cmbKodAbs.DataSource = XSlSkPl.DajSkladniki(TypySkladnikowPlac.SlownikA.UrlopWypoczynkowy);

            FlowLayoutPanel warunki = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink };
            Button btnPokaz = new Button { Name = "btnPokaz", Text = "Pokaż", AutoSize = true };
            Button btnDrukuj = new Button { Name = "btnDrukuj", Text = "Drukuj", AutoSize = true };
            Button btnZamknij = new Button { Name = "btnZamknij", Text = "Zamknij", AutoSize = true };
            btnPokaz.Click += (s, e) => Pokaz();
            btnDrukuj.Click += (s, e) => Drukuj();
            btnZamknij.Click += (s, e) => Close();
            warunki.Controls.AddRange(new Control[] { new Label { Text = "Od dnia", AutoSize = true }, dtpOd,
                new Label { Text = "do dnia", AutoSize = true }, dtpDo, cmbPodstDodat, cmbKodAbs, chkKomorkami, btnPokaz, btnDrukuj, btnZamknij });
            // bds has no data source until the first Pokaz, so the grid starts empty, and Drukuj
            // relies on that null to return without printing.
            dg.DataSource = bds;
            Controls.Add(dg);
            Controls.Add(warunki);
        }

        public void PokazWydrukAbsencji(IWin32Window oknoRodzica)
        {
            ShowDialog(oknoRodzica);
        }

        private void Pokaz()
        {
            // With no absence code selected, for example when the dictionary returned no entries,
            // nothing is computed and the grid keeps its previous content.
            if (cmbKodAbs.SelectedValue == null)
                return;
            // The picker dates lose their time part; the contract choice is passed as the selected
            // string item, "P" or "D".
            cntrl.HR_WYDRUKI_ABSLIMGEN(dtpOd.Value.Date, dtpDo.Value.Date, "1", (string)cmbPodstDodat.SelectedItem, (string)cmbKodAbs.SelectedValue);
            // Rebinding after each computation makes the grid show the table as the call left it.
            bds.DataSource = cntrl.ds;
            bds.DataMember = cntrl.ds.ROBAbsencjeLimit.TableName;
            bds.Sort = cntrl.ds.ROBAbsencjeLimit.NazwiskoImionaColumn.ColumnName;
        }

        private void Drukuj()
        {
            if (bds.DataSource == null)
                return;
            // Must run before the report, because the report prints from bds as this step leaves
            // it.
            cntrl.WyznaczWartoscKolumnyLPNazImieSortIUsunNazwiska(bds, cntrl.ds);
            // The report header repeats the window title, the period in short date format and the
            // displayed description of the code; chkKomorkami.Checked is passed as one of the
            // report's flags.
            new RptWydrukAbsencjiLimit(upr).DrukujZPodgladem(bds, Text,
                "Okres: " + dtpOd.Value.ToShortDateString() + " - " + dtpDo.Value.ToShortDateString(),
                "Absencja: " + cmbKodAbs.Text, "", "", true, chkKomorkami.Checked, false, this);
        }
    }
}
