/*
 * Connects the currency windows to the currency data. Each public or dialog call builds a new
 * window and passes this controller in, and the windows call back the internal methods to load
 * lists and save entries. The same Uprawnienia object is handed to every window it creates.
 * GetData and GetDataNominaly clear their table before filling, so a refresh replaces rows instead
 * of appending them. The *Int methods and Usun only delegate to the entity and open no transaction
 * of their own.
 */
using System.Data;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;

namespace Infra.GarmeTor
{
    /// <summary>
    /// Kontroler wykazu walut (XWykazWalut, CurrencyList): wykaz, wybór waluty, dopisywanie,
    /// modyfikacja i usuwanie oraz nominały waluty (FrmXWalutyNominaly).
    /// </summary>
    public class CurrencyController
    {
        private readonly Uprawnienia upr;

        public CurrencyController(Uprawnienia upr)
        {
            this.upr = upr;
        }

        public static CurrencyController DajUchwyt(Uprawnienia upr)
        {
            return new CurrencyController(upr);
        }

        public void PokazSlownik()
        {
            // Opens the list modally with no owner window.
            PokazSlownik(true, null);
        }

        public void PokazSlownik(bool modal, IWin32Window oknoRodzica)
        {
            FrmXWykazWalut frm = new FrmXWykazWalut(upr, this);
            if (modal)
                frm.ShowDialog(oknoRodzica);
            else
                frm.Show(oknoRodzica);
        }

        public CurrencyList Szukaj(IWin32Window oknoRodzica)
        {
            // The result comes straight from the list window; CntrlXWykazWalut maps a null result
            // to null.
            return new FrmXWykazWalut(upr, this).Szukaj(oknoRodzica);
        }

        internal DSXWykazWalut GetData(DSXWykazWalut ds)
        {
            ds.XWykazWalut.Clear();
            CurrencyList.DajWszystko(ds);
            return ds;
        }

        /// <summary>Nominały (banknoty i monety) waluty.</summary>
        internal DSXWykazWalut GetDataNominaly(DSXWykazWalut ds, string syWaluty)
        {
            // Only the denominations table is cleared, so the currency rows stay loaded.
            ds.XWalutyNominaly.Clear();
            XWalutyNominaly.DajWszystko(ds, syWaluty);
            return ds;
        }

        internal void PokazNominaly(string syWaluty, IWin32Window oknoRodzica)
        {
            new FrmXWalutyNominaly(upr, this, syWaluty).PokazNominaly(oknoRodzica);
        }

        internal CurrencyList Dodaj(IWin32Window oknoRodzica)
        {
            return new FrmXWykazWalutDM(upr, this).Dodaj(oknoRodzica);
        }

        internal CurrencyList Modyfikuj(CurrencyList ent, IWin32Window oknoRodzica)
        {
            return new FrmXWykazWalutDM(upr, this).Modyfikuj(ent, oknoRodzica);
        }

        internal void DodajInt(CurrencyList ent)
        {
            ent.Dopisz();
        }

        internal void ModyfikujInt(CurrencyList ent)
        {
            ent.Modyfikuj();
        }

        internal void Usun(CurrencyList ent)
        {
            ent.Usun();
        }
    }
}
