/*
 * Edits one VAT rate inside the generic dictionary editor base. The constructor lays out the
 * fields and adds a symbol-uniqueness check. Wypelnij copies an existing entity into the fields,
 * Zbuduj turns the fields back into a new XTabVat, and Zapisz hands it to the controller. Zbuduj,
 * Zapisz and the validator each branch on the inherited modyfikacja flag, and when editing Zbuduj
 * reads the inherited modyfikowany entity.
 */
using System;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Formy;

namespace Infra.GarmeTor
{
    /// <summary>
    /// Dopisywanie i modyfikacja stawki VAT w bieżącym okresie: symbol (klucz), nazwa, stawka
    /// procentowa, czy stawka jest w sprzedaży i w zakupie, czy wolno zmieniać kwotę VAT, blokada.
    /// Nowa stawka dostaje ostatnią pozycję w kolejności prezentacji.
    /// </summary>
    public class FrmXTabVatDM : FrmEdycjaSlownika<XTabVat>
    {
        private readonly CntrlXTabVat cntrl;
        private readonly InfraTextBox txtSymbol, txtNazwa, txtOpis;
        private readonly NumericUpDown nudProc;
        private readonly CheckBox chkSprzedaz, chkZakup, chkEdycjaVat, chkBlokada;

        internal FrmXTabVatDM(Uprawnienia upr, CntrlXTabVat cntrl)
            : base(upr, "Stawka VAT")
        {
            this.cntrl = cntrl;
            txtSymbol = PoleTekstowe("Symbol:", 3, true);
            txtNazwa = PoleTekstowe("Nazwa:", 30, true);
            nudProc = Pole("Stawka %:", new NumericUpDown());
            nudProc.DecimalPlaces = 2;
            chkSprzedaz = PoleWyboru("W sprzedaży:");
            chkSprzedaz.Checked = true;
            chkZakup = PoleWyboru("W zakupie:");
            chkZakup.Checked = true;
            chkEdycjaVat = PoleWyboru("Edycja kwoty VAT:");
            chkBlokada = PoleWyboru("Blokada:");
            txtOpis = PoleTekstowe("Opis:", 255, false);
            // The duplicate check runs only when adding, against the period held in
            // CntrlXOkresy.okresFirmy, using the trimmed symbol that Zbuduj stores.
            txtSymbol._CustomValidation += delegate(object s, CustomValidationEventArgs e)
            {
                if (!modyfikacja && XTabVat.CzyIstnieje(CntrlXOkresy.okresFirmy.okresO, txtSymbol.Text.Trim()))
                {
                    e.CriticalError = true;
                    e.ErrorMessage = "Stawka o tym symbolu już istnieje";
                }
            };
            infraFormExtender1.ExtendForm();
        }

        protected override void Wypelnij(XTabVat ent)
        {
            txtSymbol.Text = ent.pozVat;
            // The symbol is the key, so it is locked once an existing rate is loaded; Zbuduj
            // ignores the box when editing anyway.
            txtSymbol.ReadOnly = true;
            txtNazwa.Text = ent.nzPozVat;
            nudProc.Value = (decimal)ent.procVat;
            chkSprzedaz.Checked = ent.pozAktywnaSprzedaz;
            chkZakup.Checked = ent.pozAktywnaZakup;
            chkEdycjaVat.Checked = ent.czyEdycjaVat;
            chkBlokada.Checked = ent.blokada;
            txtOpis.Text = ent.opis255;
        }

        protected override XTabVat Zbuduj()
        {
            XTabVat m = modyfikowany;
            // An edited rate keeps its position; a new one goes after the highest existing
            // position.
            int lp = m != null ? m.lpPrezentacji : NastepnaPozycja();
            // When editing, the period, symbol, install-entry flag, creator and creation time come
            // from the original. A new rate gets the current company period, the trimmed symbol,
            // false for the install flag, and the current login and time as creator. The last two
            // arguments are the current login and time in both cases.
            return new XTabVat(m != null ? m.okresO : CntrlXOkresy.okresFirmy.okresO, m != null ? m.pozVat : txtSymbol.Text.Trim(),
                txtNazwa.Text.Trim(), lp, (double)nudProc.Value, chkSprzedaz.Checked, chkZakup.Checked, chkEdycjaVat.Checked,
                txtOpis.Text.Trim(), chkBlokada.Checked, m != null && m.czyWpisInstalacyjny, m != null ? m.operZaloz : upr.Login,
                m != null ? m.dataCzasZaloz : DateTime.Now, upr.Login, DateTime.Now);
        }

        /// <summary>
        /// Loads the rates through XTabVat.DajWszystkoFrmXTabVatOkresO and returns the largest
        /// LpPrezentacji plus one, skipping null positions. Positions 1, 2 and 5 give 6; no rows
        /// give 1.
        /// </summary>
        private static int NastepnaPozycja()
        {
            DSXTabVat ds = new DSXTabVat();
            XTabVat.DajWszystkoFrmXTabVatOkresO(ds);
            int lp = 0;
            foreach (DSXTabVat.XTabVatRow r in ds.XTabVat)
                if (!r.IsLpPrezentacjiNull() && r.LpPrezentacji > lp)
                    lp = r.LpPrezentacji;
            return lp + 1;
        }

        protected override void Zapisz(XTabVat ent)
        {
            if (modyfikacja)
                cntrl.ModyfikujInt(ent);
            else
                cntrl.DodajInt(ent);
        }
    }
}
