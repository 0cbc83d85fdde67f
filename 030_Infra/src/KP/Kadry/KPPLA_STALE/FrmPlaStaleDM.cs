/*
 * Edit dialog for a single fixed pay component of one contract. Setting DaneWprowadzone loads an
 * existing record into the controls and locks the component code. Without it, Zatwierdz builds a
 * new KPStaleSkladniki for the contract in umowaId. Zatwierdz first validates with SprawdzDane,
 * then writes the control values, the operator login and the current time into that record, which
 * the caller reads back through DaneWprowadzone; no saving happens in this class.
 */
using System;
using Infra.KP.Slowniki;
using System.Globalization;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.KP.Dziedzinowa;
using Infra.KP.Kadry.KPPLA;
using Infra.GarmeTor;
using Infra.GarmeTor.XKP.StrukturyDanychKP;

namespace Infra.KP.Kadry.KPPLA_STALE
{
    /// <summary>
    /// Dopisanie i zmiana stałego składnika płacy umowy (FrmPlaStale): składnik, okres ważności od - do
    /// (bez daty końca bezterminowo), wartość, waluta, kategoria i wartość wg tabeli. DaneWprowadzone
    /// ustawione przed ShowDialog to zapis zmieniany; bez niego dopisywany jest nowy dla umowy okna.
    /// </summary>
    public class FrmPlaStaleDM : OknoPolKP
    {
        private readonly Uprawnienia upr;
        private readonly CntrlKPPla cntrl;
        private readonly UmowaIdentyfikator umowaId;
        /// <summary>
        /// A null value means a new record is created on accept; otherwise the object passed in is
        /// changed in place.
        /// </summary>
        private KPStaleSkladniki dane;

        private readonly TextBox txtSkladnik = new TextBox { Width = 90 };
        private readonly DateTimePicker dtpOdDnia = new DateTimePicker { Format = DateTimePickerFormat.Short, Width = 100 };
        /// <summary>
        /// With the checkbox cleared there is no end date, which makes the component open-ended.
        /// </summary>
        private readonly DateTimePicker dtpDoDnia = new DateTimePicker { Format = DateTimePickerFormat.Short, Width = 100, ShowCheckBox = true, Checked = false };
        private readonly TextBox txtWartosc = new TextBox { Width = 100 };
        private readonly TextBox txtWaluta = new TextBox { Width = 50, Text = "PLN" };
        private readonly TextBox txtKategoria = new TextBox { Width = 50 };
        private readonly CheckBox chkWgTabeli = new CheckBox { Text = "Wartość wg tabeli", AutoSize = true };

        public FrmPlaStaleDM(Uprawnienia upr, CntrlKPPla cntrl, UmowaIdentyfikator umowaId)
        {
            this.upr = upr;
            this.cntrl = cntrl;
            this.umowaId = umowaId;

            Text = "Składnik stały płacy";
            // The label and control pairs are added in the order listed, which sets the order of
            // the fields on the form.
            foreach (var para in new Tuple<string, Control>[] {
                Tuple.Create("Składnik:", (Control)txtSkladnik), Tuple.Create("Od dnia:", (Control)dtpOdDnia),
                Tuple.Create("Do dnia:", (Control)dtpDoDnia), Tuple.Create("Wartość:", (Control)txtWartosc),
                Tuple.Create("Waluta:", (Control)txtWaluta), Tuple.Create("Kategoria:", (Control)txtKategoria) })
                Pole(para.Item1, para.Item2);
            Pole("", chkWgTabeli);
        }

        /// <summary>Składnik podpowiadany przy dopisywaniu (filtr okna składników stałych).</summary>
        public string WybranySkladnik
        {
            get { return txtSkladnik.Text.Trim(); }
            set { txtSkladnik.Text = value; }
        }

        /// <summary>Zapis składnika: przed ShowDialog zmieniany, po OK wprowadzony.</summary>
        public KPStaleSkladniki DaneWprowadzone
        {
            get { return dane; }
            set
            {
                dane = value;
                txtSkladnik.Text = dane.kodSkladnika;
                // When editing, the code is read-only, so the component of an existing record
                // cannot change.
                txtSkladnik.ReadOnly = true;
                // A null start date leaves the picker at its default, the current date.
                if (dane.odDnia.HasValue) dtpOdDnia.Value = dane.odDnia.Value;
                dtpDoDnia.Checked = dane.doDnia.HasValue;
                if (dane.doDnia.HasValue) dtpDoDnia.Value = dane.doDnia.Value;
                // Formatted with the current culture, the same culture that SprawdzDane and
                // Zatwierdz use for parsing, so the value round-trips.
                txtWartosc.Text = dane.wartosc.HasValue ? dane.wartosc.Value.ToString(CultureInfo.CurrentCulture) : "";
                txtWaluta.Text = dane.syWaluty;
                txtKategoria.Text = dane.kategor;
                // A null "by table" flag shows as unchecked.
                chkWgTabeli.Checked = dane.czyWartoscWgTabeli ?? false;
            }
        }

        protected override bool Zatwierdz()
        {
            string blad = SprawdzDane();
            if (blad != null)
            {
                MessageBox.Show(this, blad, "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            decimal wartosc;
            // The parse result is not checked here; when "by table" is ticked and the text is not
            // a number, the value becomes 0. For example, "12,50" under a Polish culture gives
            // 12.50.
            decimal.TryParse(txtWartosc.Text, NumberStyles.Number, CultureInfo.CurrentCulture, out wartosc);
            // A new record gets the first character of the contract type code, the contract's
            // NrEwid and NrUmowy, and the chosen component; the remaining fields are set below.
            if (dane == null)
                dane = new KPStaleSkladniki(null, KPEnumRozszerzenia.DajKod(umowaId.TypUmowy)[0], umowaId.NrEwid, umowaId.NrUmowy,
                    WybranySkladnik, null, null, null, null, 0, null, null, null, null);
            // Only the date parts are stored, so the time of day from the pickers is dropped.
            dane.odDnia = dtpOdDnia.Value.Date;
            dane.doDnia = dtpDoDnia.Checked ? dtpDoDnia.Value.Date : (DateTime?)null;
            dane.wartosc = wartosc;
            dane.syWaluty = txtWaluta.Text.Trim();
            dane.kategor = txtKategoria.Text.Trim();
            dane.czyWartoscWgTabeli = chkWgTabeli.Checked;
            // The operator and timestamp are overwritten on every accept, for new and edited
            // records alike.
            dane.oper = upr.Login;
            dane.dataCzas = DateTime.Now;
            return true;
        }

        /// <summary>Opis pierwszego błędu danych okna albo null, gdy można je zapisać.</summary>
        internal string SprawdzDane()
        {
            // The checks run in order and the first failure is returned, so an empty component is
            // reported before any date or value error.
            if (WybranySkladnik.Length == 0)
                return "Nie wskazano składnika";
            if (!XSlSkPl.CzyIstnieje(WybranySkladnik))
                return "Składnik " + WybranySkladnik + " nie istnieje w słowniku składników płac";
            // The check applies only when an end date is ticked; equal start and end dates pass.
            if (dtpDoDnia.Checked && dtpDoDnia.Value.Date < dtpOdDnia.Value.Date)
                return "Data końca ważności składnika jest wcześniejsza niż data początku";
            decimal wartosc;
            // A value is required only when the component is not valued by table.
            if (!chkWgTabeli.Checked && !decimal.TryParse(txtWartosc.Text, NumberStyles.Number, CultureInfo.CurrentCulture, out wartosc))
                return "Nie podano wartości składnika";
            return null;
        }
    }
}
