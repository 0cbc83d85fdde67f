/*
 * Edits one bank of rate tables. The constructor builds the symbol, name, table-kind and
 * service-address fields, plus a check that blocks a duplicate symbol. Wypelnij copies an existing
 * record into the fields. Zbuduj creates a new record from the fields. Zapisz sends that record to
 * the controller's modify method when modyfikacja is set, and to its add method otherwise.
 */
using System;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Formy;

namespace Infra.GarmeTor
{
    /// <summary>
    /// Dopisywanie i modyfikacja banku tabel kursów: symbol (klucz w okresie), nazwa, rodzaj tabeli
    /// (1 - kupna/sprzedaży, 2 - średnie NBP, 3 - celne) i adres serwisu, z którego pobiera się kursy.
    /// </summary>
    public class FrmXTabKursowBankiDM : FrmEdycjaSlownika<XTabKursowBanki>
    {
        /// <summary>
        /// The first character of each entry is the kind code stored in rodzTab. Wypelnij and
        /// Zbuduj both read it, so every entry must start with its own distinct code.
        /// </summary>
        private static readonly string[] rodzaje = { "1 - Tabela kursów kupna, sprzedaży", "2 - Tabela kursów średnich NBP", "3 - Tabela kursów celnych" };
        private readonly CntrlXTabKursowBanki cntrl;
        private readonly InfraTextBox txtSymbol, txtNazwa, txtHttp;
        private readonly ComboBox cmbRodzaj;

        public FrmXTabKursowBankiDM(Uprawnienia upr, CntrlXTabKursowBanki cntrl)
            : base(upr, "Bank tabel kursów")
        {
            this.cntrl = cntrl;
            txtSymbol = PoleTekstowe("Bank:", 10, true);
            txtNazwa = PoleTekstowe("Nazwa banku:", 60, true);
            cmbRodzaj = Pole("Rodzaj tabeli:", new ComboBox());
            cmbRodzaj.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbRodzaj.Items.AddRange(rodzaje);
            cmbRodzaj.SelectedIndex = 0;
            txtHttp = PoleTekstowe("Adres serwisu:", 255, false);
            // The duplicate check runs only when adding. It compares the trimmed symbol against
            // the firm's current period.
            txtSymbol._CustomValidation += delegate(object s, CustomValidationEventArgs e)
            {
                if (!modyfikacja && XTabKursowBanki.CzyIstnieje(CntrlXOkresy.okresFirmy.okresO, txtSymbol.Text.Trim()))
                {
                    e.CriticalError = true;
                    e.ErrorMessage = "Bank o tym symbolu już istnieje";
                }
            };
            infraFormExtender1.ExtendForm();
        }

        protected override void Wypelnij(XTabKursowBanki ent)
        {
            txtSymbol.Text = ent.tKursuBank;
            // Locking the field keeps the key fixed. Zbuduj also takes the key from modyfikowany,
            // not from this field.
            txtSymbol.ReadOnly = true;
            txtNazwa.Text = ent.bankNazwa;
            // This maps the stored code to a list position. For example, rodzTab '2' gives index
            // 1. An unknown code gives -1, which Math.Max turns into 0, the first kind.
            cmbRodzaj.SelectedIndex = Math.Max(0, Array.FindIndex(rodzaje, r => r[0] == ent.rodzTab));
            txtHttp.Text = ent.http;
        }

        protected override XTabKursowBanki Zbuduj()
        {
            XTabKursowBanki m = modyfikowany;
            // When editing, the period, symbol, access code, transaction data and creator come
            // from modyfikowany, so only the name, kind and address change. A new record takes the
            // current period, the typed symbol, an empty access code and the login as creator. The
            // last two arguments stamp the login and time on every save.
            return new XTabKursowBanki(m != null ? m.okresO : CntrlXOkresy.okresFirmy.okresO, m != null ? m.tKursuBank : txtSymbol.Text.Trim(),
                rodzaje[cmbRodzaj.SelectedIndex][0], m != null ? m.kodDostepu : "", txtNazwa.Text.Trim(), m != null ? m.dataCzasTran : null,
                m != null ? m.operTran : "", m != null ? m.statusTran : null, txtHttp.Text.Trim(), m != null ? m.operZaloz : upr.Login,
                m != null ? m.dataCzasZaloz : DateTime.Now, upr.Login, DateTime.Now);
        }

        protected override void Zapisz(XTabKursowBanki ent)
        {
            if (modyfikacja)
                cntrl.ModyfikujInt(ent);
            else
                cntrl.DodajInt(ent);
        }
    }
}
