/*
 * Collects contract type, organisational unit and a document date range for serial acceptance,
 * starting from proposals the controller supplies through out parameters. Type items are the enum
 * values themselves, shown through DajOpis. The unit box holds unit codes but also accepts typed
 * text or a code returned by the controller's lookup. Zatwierdz checks the unit, the order of the
 * dates and that both dates lie within okres. Only when all checks pass does it build Parametry;
 * until then Parametry stays null.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Infra.GarmeTor.XKP.StrukturyDanychKP;
using Infra.KP.PrzetwarzanieSeryjne.Logika;
using Infra.KP.PrzetwarzanieSeryjne.Model;
using Infra.KP.Slowniki;

namespace Infra.KP.PrzetwarzanieSeryjne.Widok
{
    using XOkresy = Infra.GarmeTor.XOkresy;

    /// <summary>
    /// Parametry seryjnej akceptacji dokumentów do umowy o pracę: typ umowy, komórka organizacyjna (z listy komórek
    /// do akceptacji lub ze słownika, przycisk "...") i okres dat dokumentów w okresie firmy. Propozycje daje
    /// kontroler (DajDanePoczatkoweParametry); OK zwraca je w Parametry.
    /// </summary>
    public class FrmAkceptacjaParametry : OknoPolKP
    {
        private readonly CntrlAkceptacjaDokumentow cntrl;
        /// <summary>
        /// Accounting period whose dataOd and dataDo bound the accepted dates in Zatwierdz.
        /// </summary>
        private readonly XOkresy okres;
        private readonly ComboBox cmbTypUmowy = new ComboBox { Name = "cmbTypUmowy", DropDownStyle = ComboBoxStyle.DropDownList, FormattingEnabled = true };
        /// <summary>
        /// Left in the default DropDown style, so a unit code can be typed, unlike the type list.
        /// </summary>
        private readonly ComboBox cmbKomorka = new ComboBox { Name = "cmbKomorka" };
        private readonly DateTimePicker dtpDataOd = new DateTimePicker { Name = "dtpDataOd", Format = DateTimePickerFormat.Short };
        private readonly DateTimePicker dtpDataDo = new DateTimePicker { Name = "dtpDataDo", Format = DateTimePickerFormat.Short };

        public FrmAkceptacjaParametry(CntrlAkceptacjaDokumentow cntrl, XOkresy okres)
        {
            this.cntrl = cntrl;
            this.okres = okres;
            Text = "Seryjna akceptacja dokumentów - parametry";
            ParametryAkceptacjaDokumentow parametry;
            KPSlKOrg[] komorki;
            TypUmowyEnum[] typyUmowy;
            cntrl.DajDanePoczatkoweParametry(out parametry, out komorki, out typyUmowy);

            // Items stay TypUmowyEnum values so that Zatwierdz can cast SelectedItem back; Format
            // changes only the text shown.
            cmbTypUmowy.Format += (s, e) => e.Value = ((TypUmowyEnum)e.ListItem).DajOpis();
            // Distinct lists a type returned twice only once.
            foreach (TypUmowyEnum t in typyUmowy.Distinct())
                cmbTypUmowy.Items.Add(t);
            cmbTypUmowy.SelectedItem = parametry.TypUmowy;
            foreach (KPSlKOrg k in komorki)
                cmbKomorka.Items.Add(k.Kod);
            cmbKomorka.Text = parametry.Komorka;
            dtpDataOd.Value = parametry.DataOd;
            dtpDataDo.Value = parametry.DataDo;

            Pole("Typ umowy", cmbTypUmowy);
            Pole("Komórka organizacyjna", cmbKomorka);
            cmbKomorka.Width = 170;
            // The button's position is computed once from the combo's bounds, so it depends on
            // Pole having placed the combo and on the width set just above.
            Button btnKomorka = new Button { Text = "...", Width = 24, Location = new System.Drawing.Point(cmbKomorka.Right + 4, cmbKomorka.Top) };
            btnKomorka.Click += (s, e) =>
            {
                string kod = cntrl.WczytajKomorke(this);
                // A null code from the lookup leaves the unit text unchanged.
                if (kod != null)
                    cmbKomorka.Text = kod;
            };
            Controls.Add(btnKomorka);
            Pole("Data dokumentu od", dtpDataOd);
            Pole("Data dokumentu do", dtpDataDo);
        }

        /// <summary>Parametry z pól okna (po OK).</summary>
        public ParametryAkceptacjaDokumentow Parametry { get; private set; }

        protected override bool Zatwierdz()
        {
            if (string.IsNullOrEmpty(cmbKomorka.Text))
                return Brak("Komórka organizacyjna");
            // Dates are compared by .Date, so the pickers' time part is ignored and equal dates
            // pass.
            if (dtpDataDo.Value.Date < dtpDataOd.Value.Date)
            {
                Infra.Standardy.OknaDialogowe.AsteriskSzablon("Koniec okresu nie może być datą wcześniejszą od początku okresu.", "Uwaga", this);
                return false;
            }
            // Example: a DataDo one day after okres.dataDo is refused even when DataOd is inside
            // the period.
            if (dtpDataOd.Value.Date < okres.dataOd || dtpDataDo.Value.Date > okres.dataDo)
            {
                Infra.Standardy.OknaDialogowe.AsteriskSzablon(string.Format("Wybrane daty muszą mieścić się w bieżącym okresie obrachunkowym (od {0:d} do {1:d})", okres.dataOd, okres.dataDo), "Uwaga", this);
                return false;
            }
            // The type is cast from SelectedItem, and both dates keep only their date part.
            Parametry = new ParametryAkceptacjaDokumentow
            {
                TypUmowy = (TypUmowyEnum)cmbTypUmowy.SelectedItem,
                Komorka = cmbKomorka.Text,
                DataOd = dtpDataOd.Value.Date,
                DataDo = dtpDataDo.Value.Date
            };
            return true;
        }
    }
}
