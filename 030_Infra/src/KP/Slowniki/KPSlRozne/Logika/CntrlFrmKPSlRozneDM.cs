/*
 * Drives FrmKPSlRozneDM, the dialog for adding or modifying a single entry. PokazDopisz and
 * PokazModyfikuj create a new form, run it, and return its Wynik only when the form reports OK.
 * The form calls back the internal methods to check codes and to decide which code fields it
 * reads. Code lookups go to CntrlKPSlRozne, and the field flags come from the KPSlowniki passed
 * in.
 */
namespace Infra.KP.Slowniki.KPSlRozne.Logika
{
    using Infra.Bezpieczenstwo;
    using Infra.KP.Dziedzinowa;
    using Infra.KP.Slowniki.KPSlRozne.Widok;
    using System.Windows.Forms;

    public class CntrlFrmKPSlRozneDM
    {
        private CntrlKPSlRozne logika;
        private Uprawnienia upr;

        public CntrlFrmKPSlRozneDM(Uprawnienia upr, CntrlKPSlRozne logika)
        {
            this.upr = upr;
            this.logika = logika;
        }

        internal bool CzyIstniejeKod(string symbSlow, string kod)
        {
            return this.logika.CzyIstniejeKodKPSlRozne(symbSlow, kod);
        }

        /// <summary>
        /// True only when the dictionary's typKoduDostepu equals 'K', the character DajKod gives
        /// for KodUzytkownika; with 'N' (NumerAutomatyczny) this returns false.
        /// </summary>
        internal bool CzyWczytacKod(KPSlowniki slownik)
        {
            return slownik.typKoduDostepu == Model.EnumRozszerzenia.DajKod(Model.TypKoduDostepuEnum.KodUzytkownika);
        }

        /// <summary>
        /// Follows the dictionary's klasyfGus flag.
        /// </summary>
        internal bool CzyWczytacKodGUS(KPSlowniki slownik)
        {
            return (bool) slownik.klasyfGus;
        }

        /// <summary>
        /// Follows the dictionary's klasyfZus flag.
        /// </summary>
        internal bool CzyWczytacKodZUS(KPSlowniki slownik)
        {
            return (bool) slownik.klasyfZus;
        }

        internal string DajKodDlaNazwy(string symbSlow, string nazwa)
        {
            return this.logika.DajKodDlaNazwyKPSlRozne(symbSlow, nazwa);
        }

        /// <summary>
        /// Returns null when the dialog ends with anything other than OK; the form is disposed in
        /// both cases.
        /// </summary>
        public KPSlRozne PokazDopisz(KPSlowniki slownik, string nazwa, IWin32Window oknoRodzica)
        {
            KPSlRozne wynik = null;
            FrmKPSlRozneDM widDodajZmien = new FrmKPSlRozneDM(this.upr, this);
            if (widDodajZmien.Dopisz(slownik, nazwa, oknoRodzica) == DialogResult.OK)
            {
                wynik = widDodajZmien.Wynik;
            }
            widDodajZmien.Dispose();
            return wynik;
        }

        /// <summary>
        /// Same pattern as PokazDopisz, but the form starts from modyfikowany.
        /// </summary>
        public KPSlRozne PokazModyfikuj(KPSlowniki slownik, KPSlRozne modyfikowany, IWin32Window oknoRodzica)
        {
            KPSlRozne wynik = null;
            FrmKPSlRozneDM widDodajZmien = new FrmKPSlRozneDM(this.upr, this);
            if (widDodajZmien.Modyfikuj(slownik, modyfikowany, oknoRodzica) == DialogResult.OK)
            {
                wynik = widDodajZmien.Wynik;
            }
            widDodajZmien.Dispose();
            return wynik;
        }
    }
}
