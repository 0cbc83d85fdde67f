/*
 * A dialog that collects parameters for a balance printout, then prints either the
 * overtime-for-time-off balance or the working-time balance. The caller opens it through one of
 * the two Pokaz methods, which set the godzinyNadliczbowe flag and the title before ShowDialog.
 * Drukuj checks the month range and builds ParametryWydrukuBilansu. It loads balance rows for the
 * period and contract group through ICntrlHarmonogramy and passes them to RptBilansGodzNadl or,
 * after remapping some enum values, to RptWariantZbiorczy. Drukuj never closes the form, so the
 * operator can print repeatedly until pressing Anuluj.
 */
using System;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Typy;
using Infra.KP.Kadry.KPEKP.Logika;
using Infra.KP.Kadry.KPEKP.Model;
using Infra.GarmeTor.XKP.StrukturyDanychKP;

namespace Infra.KP.Kadry.KPEKP_RENREDOR.Widok
{
    /// <summary>
    /// Warunki wydruku bilansu czasu pracy i bilansu godzin nadliczbowych za wolne (CntrlMenu.HR_WYDRUKI_CZB,
    /// HR_WYDRUKI_CZBGN): miesiące od - do, grupa umów, nr kalendarza, status osób, wariant (statystyczny / imienny),
    /// poziom sum (ogółem / wg komórek) i komórka. Dane bilansu okresu daje ICntrlHarmonogramy.DajDaneOBilansieCzasuPracyWydruk;
    /// bilans godzin nadliczbowych drukuje RptBilansGodzNadl, bilans czasu pracy RptWariantZbiorczy.
    /// </summary>
    public class FrmWydrukBilansu : Form
    {
        private readonly Uprawnienia upr;
        /// <summary>
        /// Set by the Pokaz method that opened the dialog and read by Drukuj to choose the report;
        /// a plain ShowDialog leaves it false and the title empty.
        /// </summary>
        private bool godzinyNadliczbowe;
        private readonly DateTimePicker dtpOd = new DateTimePicker();
        private readonly DateTimePicker dtpDo = new DateTimePicker();
        private readonly ComboBox cbxGrupa = new ComboBox();
        /// <summary>
        /// Defaults to the nrKal of the template calendar object for the current year, or 0 when
        /// none is returned.
        /// </summary>
        private readonly NumericUpDown nudKalendarz = new NumericUpDown { Maximum = short.MaxValue, Value = GarmeTor.XKPSlowniki.KPSlKalen.DajObiektWzorcowy(DateTime.Today.Year)?.nrKal ?? 0 };
        private readonly ComboBox cbxStatus = new ComboBox();
        private readonly ComboBox cbxWariant = new ComboBox();
        private readonly ComboBox cbxPoziom = new ComboBox();
        private readonly TextBox txtKomorka = new TextBox();

        public FrmWydrukBilansu(Uprawnienia upr)
        {
            this.upr = upr;
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new System.Drawing.Size(400, 285);
            foreach (DateTimePicker d in new[] { dtpOd, dtpDo })
            {
                d.Format = DateTimePickerFormat.Custom;
                d.CustomFormat = "MM.yyyy";
                d.ShowUpDown = true;
                // Both pickers start at the current month, so a fresh dialog covers a single
                // month.
                d.Value = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            }
            Lista(cbxGrupa, "P - umowy podstawowe", "D - umowy dodatkowe");
            // The list holds every StatusUmowyEnum name, so Enum.Parse in Drukuj can read the
            // selected text back.
            Lista(cbxStatus, Enum.GetNames(typeof(StatusUmowyEnum)));
            Lista(cbxWariant, WariantRaportuEnum.Statystyczny.ToString(), WariantRaportuEnum.Imienny.ToString());
            Lista(cbxPoziom, PoziomSumEnum.Ogolem.ToString(), PoziomSumEnum.WgKomorekOrg.ToString());
            int y = 12;
            // Each pair puts its label at x=12 and its control at x=170, with rows 28 px apart
            // from y=12; the eighth row sits at 208, above the buttons at 250.
            foreach (var para in new Tuple<string, Control>[] {
                Tuple.Create("Od miesiąca", (Control)dtpOd), Tuple.Create("Do miesiąca", (Control)dtpDo),
                Tuple.Create("Grupa umów", (Control)cbxGrupa), Tuple.Create("Nr kalendarza", (Control)nudKalendarz),
                Tuple.Create("Status osób", (Control)cbxStatus), Tuple.Create("Wariant", (Control)cbxWariant),
                Tuple.Create("Poziom sum", (Control)cbxPoziom), Tuple.Create("Komórka (pusta: wszystkie)", (Control)txtKomorka) })
            {
                Controls.Add(new Label { Text = para.Item1, Left = 12, Top = y + 3, AutoSize = true });
                para.Item2.SetBounds(170, y, 215, 21);
                Controls.Add(para.Item2);
                y += 28;
            }
            Button btnDrukuj = new Button { Text = "&Drukuj" };
            btnDrukuj.SetBounds(229, 250, 75, 23);
            btnDrukuj.Click += (s, e) => Drukuj();
            Button btnAnuluj = new Button { Text = "&Anuluj", DialogResult = DialogResult.Cancel };
            btnAnuluj.SetBounds(310, 250, 75, 23);
            Controls.Add(btnDrukuj);
            Controls.Add(btnAnuluj);
            AcceptButton = btnDrukuj;
            CancelButton = btnAnuluj;
        }

        /// <summary>
        /// The DropDownList style keeps the text equal to one of the items, which the char cast and
        /// Enum.Parse in Drukuj rely on; an empty list would make SelectedIndex = 0 throw.
        /// </summary>
        private static void Lista(ComboBox cbx, params string[] pozycje)
        {
            cbx.DropDownStyle = ComboBoxStyle.DropDownList;
            cbx.Items.AddRange(pozycje);
            cbx.SelectedIndex = 0;
        }

        public void PokazWydrukBilansuCzasuPracy(IWin32Window oknoRodzica)
        {
            godzinyNadliczbowe = false;
            Text = "Wydruk bilansu czasu pracy w godzinach";
            ShowDialog(oknoRodzica);
        }

        public void PokazWydrukBilansuGodzNadlZaWolne(IWin32Window oknoRodzica)
        {
            godzinyNadliczbowe = true;
            Text = "Wydruk bilansu godzin nadliczbowych za wolne";
            ShowDialog(oknoRodzica);
        }

        private void Drukuj()
        {
            var od = new RokMiesiac(dtpOd.Value);
            var @do = new RokMiesiac(dtpDo.Value);
            // Example: 05.2024 to 04.2024 shows the warning and prints nothing.
            if (@do.CompareTo(od) < 0)
            {
                MessageBox.Show(this, "Miesiąc końcowy nie może być wcześniejszy od początkowego.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The period runs from the start of the first month to the end of the last one. The
            // contract group is cast from the first character, 'P' or 'D'. A blank unit becomes
            // null; otherwise the trimmed text serves as both symbol and description.
            var parametry = new ParametryWydrukuBilansu
            {
                NrKal = (short)nudKalendarz.Value,
                OkresRaportu = new PrzedzialCzasu(od.JakoPrzedzialCzasu().DataOd, @do.JakoPrzedzialCzasu().DataDo),
                GrupaUmow = (TypUmowyOPraceEnum)cbxGrupa.Text[0],
                StatusOsob = (StatusUmowyEnum)Enum.Parse(typeof(StatusUmowyEnum), cbxStatus.Text),
                WariantRaportu = (WariantRaportuEnum)Enum.Parse(typeof(WariantRaportuEnum), cbxWariant.Text),
                PoziomSum = (PoziomSumEnum)Enum.Parse(typeof(PoziomSumEnum), cbxPoziom.Text),
                Komorka = txtKomorka.Text.Trim() == "" ? null : new SymbolOpis(txtKomorka.Text.Trim(), txtKomorka.Text.Trim())
            };
            // Only data loading and printing are inside the try; the range check above reports on
            // its own.
            try
            {
                ICntrlHarmonogramy logika = Testy.IoC.DajObiekt<ICntrlHarmonogramy>();
                var dane = new DSHarmonogramy.KPCzPBilansDataTable();
                // Rows are filtered only by period and contract group; the remaining parameters
                // travel to the report together with the rows.
                logika.DajDaneOBilansieCzasuPracyWydruk(dane, parametry.OkresRaportu, parametry.GrupaUmow);
                if (godzinyNadliczbowe)
                {
                    new RptBilansGodzNadl(upr).DrukujZPodgladem(parametry, dane, this);
                    // Returning here keeps the overtime report from seeing the remapping below, so
                    // it gets the values as chosen.
                    return;
                }
                // RptWariantZbiorczy nazywa wariant imienny Immienny, poziomy sum Zbiorcze / KomorkaOrg i drukuje opis kalendarza.
                parametry.WariantRaportu = parametry.WariantRaportu == WariantRaportuEnum.Imienny ? WariantRaportuEnum.Immienny : parametry.WariantRaportu;
                // Since the list offers only two levels, everything other than Ogolem becomes
                // KomorkaOrg; for example, WgKomorekOrg maps to KomorkaOrg.
                parametry.PoziomSum = parametry.PoziomSum == PoziomSumEnum.Ogolem ? PoziomSumEnum.Zbiorcze : PoziomSumEnum.KomorkaOrg;
                // The calendar symbol is the number as text, and its description is the short name
                // read from KPSlKalen for that number.
                parametry.Kalendarz = new SymbolOpis(parametry.NrKal.ToString(), GarmeTor.XKPSlowniki.KPSlKalen.DajObiekt(parametry.NrKal).nazwaSkr);
                new RptWariantZbiorczy(upr).DrukujZPodgladem(parametry, dane, this);
            }
            catch (Exception ex)
            {
                // Any exception from loading or printing is shown in an error dialog, and the form
                // stays open for another attempt.
                Standardy.OknaDialogowe.ErrorSzablon("Nie udało się przygotować wydruku bilansu.", Text, ex);
            }
        }
    }
}
