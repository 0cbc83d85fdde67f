using System;
using Infra.Bezpieczenstwo;
using Infra.GarmeTor;
using Infra.GarmeTor.Wspolne;
using Infra.Testy;
using Infra.Testy.ZrodlaObiektow;
using Infra.Tests.Bazy;
using Infra.Tests.GarmeTor.Slowniki;

namespace Infra.Tests.GarmeTor.ObiektyKosztowe
{
    /// <summary>
    /// Baza słowników GarmeTor z logowaniem z prawami funkcji obiektów kosztowych i struktur oraz
    /// nagłówkami słowników: segment struktury XSO (kategoria 'S') i stanowiska kosztów XST.
    /// </summary>
    public abstract class ObiektyKosztoweBaza : SlownikiBaza
    {
        protected readonly Uprawnienia uprSO;

        protected ObiektyKosztoweBaza()
        {
            uprSO = BazaTestowa.Zaloguj(baza, "JAN", "XX-XSLOWSO-LISTA", "XX-XSLOWSO-KREATOR", "XX-XKOP-KREATOR",
                "EM-SLOW-STANKOSZ", "XX-STRU-SYMB");
            BazaTestowa.Przygotuj(typeof(CntrlXSlowSO).Assembly, uprSO);
            // Jak Konfiguracja.RejestracjaInstancjiIoC (jeszcze poza kompilacją): transakcja na bazie.
            TworzaceZrodloObiektow tzo = new TworzaceZrodloObiektow();
            tzo.RejestrujTyp<ITransakcjaBD>(() => new TransakcjaBDDostepBd(baza));
            ServiceLocator.DodajZrodloObiektow("GarmeTor", tzo);
            Naglowek("SDZ", 'S', "Działy", 'A', 1);
            Naglowek("XST", 'X', "Stanowiska kosztów", 'A', 2);
        }

        protected static void Naglowek(string sySlow, char kategoria, string nazwa, char typSymb, int lp)
        {
            new DictionaryHeader(sySlow, kategoria, ' ', lp, nazwa, "", "", typSymb, 10, 10, false, "", "", "",
                false, true, "", "", false, "JAN", DateTime.Now, "", "JAN", DateTime.Now, 'D', false).Dodaj();
        }

        protected object UchwytSO(Type klasa)
        {
            return klasa.GetMethod("DajUchwyt").Invoke(null, new object[] { uprSO });
        }
    }
}
