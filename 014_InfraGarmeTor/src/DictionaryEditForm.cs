/*
 * Edits one cost-centre dictionary entry inside the FrmEdycjaSlownika dialog. The constructor lays
 * out the fields and their maximum lengths. Wypelnij loads an existing entry and locks its symbol.
 * When OK is pressed, the base class calls Zbuduj and then Zapisz, in that order. Zbuduj builds a
 * new entry in the current company period from the trimmed field values, and when adding it
 * rejects a symbol that already exists. Zapisz sends the entry to the controller. An exception
 * from either step is shown by the base dialog, which then stays open.
 */
using System;
using Infra.Bezpieczenstwo;
using Infra.Formy;

namespace Infra.GarmeTor
{
    /// <summary>
    /// Dopisanie / modyfikacja miejsca powstawania kosztów (XMPK): symbol (długość z nagłówka
    /// słownika, niezmienny przy modyfikacji, jedyny w okresie), nazwy, lokalizacja, stanowisko
    /// kosztów, znaczniki zleceń i aktywności.
    /// </summary>
    public class DictionaryEditForm : FrmEdycjaSlownika<CostCentreDictionaryEntry>
    {
        private readonly CostCentreDictionaryController cntrl;
        private readonly InfraTextBox txtSymbol, txtNazwaSkr, txtNazwaPelna, txtLokalizacja, txtStanowisko;
        private readonly System.Windows.Forms.CheckBox chkZlecenia, chkAktywna;

        public DictionaryEditForm(Uprawnienia upr, CostCentreDictionaryController cntrl, DictionaryHeader nag)
            : base(upr, nag != null ? nag.nzSlow : "Miejsce powstawania kosztów")
        {
            this.cntrl = cntrl;
            // The symbol's maximum length comes from the header's dlSymbUzyt when that value is
            // positive; otherwise it is 10. For example, a null header or a header with dlSymbUzyt
            // 0 both give 10.
            txtSymbol = PoleTekstowe("Symbol:", nag != null && nag.dlSymbUzyt > 0 ? nag.dlSymbUzyt : 10, true);
            txtNazwaSkr = PoleTekstowe("Nazwa skrócona:", 40, true);
            txtNazwaPelna = PoleTekstowe("Nazwa pełna:", 100, false);
            txtLokalizacja = PoleTekstowe("Lokalizacja:", 60, false);
            txtStanowisko = PoleTekstowe("Stanowisko kosztów:", 20, false);
            chkZlecenia = PoleWyboru("Zlecenia:");
            chkAktywna = PoleWyboru("Aktywne:");
            // New entries start as active; when modifying, Wypelnij overwrites this from the
            // entry.
            chkAktywna.Checked = true;
            infraFormExtender1.ExtendForm();
        }

        protected override void Wypelnij(CostCentreDictionaryEntry ent)
        {
            txtSymbol.Text = ent.syMPK;
            // The symbol is the entry's key, so it cannot be changed while modifying; Zbuduj still
            // reads it from this box.
            txtSymbol.ReadOnly = true;
            txtNazwaSkr.Text = ent.naMPKSkr;
            txtNazwaPelna.Text = ent.naMPKPelna;
            txtLokalizacja.Text = ent.lokalizacja;
            txtStanowisko.Text = ent.syStan;
            // A null flag is shown as unchecked, so saving the form stores false for it.
            chkZlecenia.Checked = ent.zlecenia ?? false;
            chkAktywna.Checked = ent.aktywna ?? false;
        }

        protected override CostCentreDictionaryEntry Zbuduj()
        {
            string symbol = txtSymbol.Text.Trim();
            // The duplicate check runs only when adding. The exception ends Zatwierdz in the base
            // class, the failed-add message is shown and the dialog stays open.
            if (!modyfikacja && CostCentreDictionaryEntry.CzyIstnieje(CntrlXOkresy.okresFirmy.okresO, CostCentreDictionaryController.SySlow, symbol))
            {
                throw new InvalidOperationException("Miejsce powstawania kosztów o symbolu " + symbol + " już jest w tym okresie.");
            }
            // When modifying, the entry keeps the modified entry's status; a new entry gets an
            // empty status. Every build stamps the operator login and the current time.
            return new CostCentreDictionaryEntry(CntrlXOkresy.okresFirmy.okresO, CostCentreDictionaryController.SySlow, symbol,
                txtNazwaSkr.Text.Trim(), txtNazwaPelna.Text.Trim(), txtLokalizacja.Text.Trim(), chkZlecenia.Checked,
                chkAktywna.Checked, modyfikacja ? modyfikowany.status : "", txtStanowisko.Text.Trim(), upr.Login, DateTime.Now);
        }

        protected override void Zapisz(CostCentreDictionaryEntry ent)
        {
            // modyfikacja is set by the base Modyfikuj before the dialog opens, so adding calls
            // DodajInt and modifying calls ModifyEntry.
            if (modyfikacja)
                cntrl.ModifyEntry(ent);
            else
                cntrl.DodajInt(ent);
        }
    }
}
