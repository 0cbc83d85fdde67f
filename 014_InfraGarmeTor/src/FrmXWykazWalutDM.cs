/*
 * Edits one currency. The constructor builds the symbol, name, conversion unit, ISO number and
 * active fields, plus a duplicate-symbol check. Wypelnij loads an existing currency into the
 * controls and Zbuduj creates a CurrencyList from them. Zapisz sends the entity to the
 * controller's add or modify method according to the inherited modyfikacja flag.
 */
using System;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Formy;

namespace Infra.GarmeTor
{
    /// <summary>
    /// Dopisywanie i modyfikacja waluty: symbol (klucz), nazwa, jednostka przeliczeniowa (kurs
    /// podaje się za tyle jednostek waluty), numeryczny kod ISO, aktywność.
    /// </summary>
    public class FrmXWykazWalutDM : FrmEdycjaSlownika<CurrencyList>
    {
        private readonly CurrencyController cntrl;
        private readonly InfraTextBox txtSymbol, txtNazwa;
        private readonly NumericUpDown nudJednostka, nudISO;
        private readonly CheckBox chkAktywna;

        public FrmXWykazWalutDM(Uprawnienia upr, CurrencyController cntrl)
            : base(upr, "Waluta")
        {
            this.cntrl = cntrl;
            txtSymbol = PoleTekstowe("Symbol:", 3, true);
            txtNazwa = PoleTekstowe("Nazwa:", 60, true);
            nudJednostka = Pole("Jednostka przeliczeniowa:", new NumericUpDown());
            // The conversion unit is limited to the range 1–100000, so it cannot be zero.
            nudJednostka.Minimum = 1;
            nudJednostka.Maximum = 100000;
            nudISO = Pole("Kod ISO:", new NumericUpDown());
            // The minimum stays at the NumericUpDown default of 0, so the ISO number runs from 0
            // to 999.
            nudISO.Maximum = 999;
            chkAktywna = PoleWyboru("Aktywna:");
            chkAktywna.Checked = true;
            txtSymbol._CustomValidation += delegate(object s, CustomValidationEventArgs e)
            {
                // Symbols are trimmed and upper-cased both here and in Zbuduj, so 'eur' is checked
                // and saved as 'EUR'.
                if (!modyfikacja && CurrencyList.CzyIstnieje(txtSymbol.Text.Trim().ToUpper()))
                {
                    e.CriticalError = true;
                    e.ErrorMessage = "Waluta o tym symbolu już istnieje";
                }
            };
            infraFormExtender1.ExtendForm();
        }

        protected override void Wypelnij(CurrencyList ent)
        {
            txtSymbol.Text = ent.syWaluty;
            txtSymbol.ReadOnly = true;
            txtNazwa.Text = ent.naWaluty;
            // Stored values are pulled into the controls' ranges first, because NumericUpDown
            // rejects a Value outside Minimum and Maximum. A stored unit of 0 shows as 1.
            nudJednostka.Value = Math.Max(1, ent.jePrzelicz);
            // The ISO number is clamped to 0–999: 1200 shows as 999 and -5 shows as 0.
            nudISO.Value = Math.Min(999, Math.Max(0, ent.iSO));
            chkAktywna.Checked = ent.aktywny;
        }

        protected override CurrencyList Zbuduj()
        {
            // When editing, the original symbol and status are kept.
            return new CurrencyList(modyfikacja ? modyfikowany.syWaluty : txtSymbol.Text.Trim().ToUpper(), txtNazwa.Text.Trim(),
                (int)nudJednostka.Value, (int)nudISO.Value, chkAktywna.Checked, modyfikacja ? modyfikowany.status : "",
                upr.Login, DateTime.Now);
        }

        protected override void Zapisz(CurrencyList ent)
        {
            if (modyfikacja)
                cntrl.ModyfikujInt(ent);
            else
                cntrl.DodajInt(ent);
        }
    }
}
