/*
 * Builds a shared xUnit base for rent-module tests. Each test class instance gets a new SQLite
 * test database built from several schema scripts, a logged-in permission set, prepared
 * assemblies, a company period, and a minimal city, street, building and VAT row. The constructor
 * also replaces the global message-box delegate, so dialog text is collected in komunikaty and
 * nothing waits for a user. Dispose undoes that replacement, closes open forms, clears the static
 * period and disposes the database. Derived classes add their own rows in their constructors,
 * which run after this one, and use Lokal and Skladnik to insert premises and charge components.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.GarmeTor;
using Infra.Standardy;
using Infra.Tests.Bazy;

namespace Infra.Tests.Czynsze
{
    /// <summary>
    /// Baza zastępcza z tabelami okresów, słowników GarmeTor, faktur i czynszów; logowanie z prawami do
    /// funkcji czynszów, klasy Czynsze.dll przygotowane jak w SystemPrepare, okres firmy 1 (rok 2024),
    /// miasto 1 z ulicą 1 i budynkiem B1 oraz stawka VAT "8".
    /// </summary>
    public abstract class CzynszeBaza : IDisposable
    {
        protected readonly SqliteDostepBd baza = BazaTestowa.Nowa("012_Infra/schema.sql", "010_Wydruki/schema.sql", "014_InfraGarmeTor/schema.sql", "007_Faktura/schema.sql", "NFK/schema.sql", "025_InfraCzynsze/schema.sql");
        protected readonly Uprawnienia upr;
        protected readonly List<string> komunikaty = new List<string>();
        /// <summary>
        /// Captures the dialog delegate before the constructor replaces it, so Dispose can restore
        /// it; otherwise later tests in the same process would keep using the replaced delegate.
        /// </summary>
        private readonly Func<IWin32Window, string, string, MessageBoxButtons, MessageBoxIcon, DialogResult> oryginal = OknaDialogowe.PokazOkno;

        protected CzynszeBaza()
        {
            upr = BazaTestowa.Zaloguj(baza, "JAN", "CZYNSZE-SLOWNIKI-WIDOK", "CZYNSZE-SLOWNIKI-WIDOK-NOWY", "CZYNSZE-SLOWNIKI-WIDOK-ZMIANA", "CZYNSZE-SLOWNIKI-WIDOK-USUN", "FAKT-FAKTURY-WIDOK");
            BazaTestowa.Przygotuj(typeof(Infra.Czynsze.CntrlCZParGlob).Assembly, upr);
            BazaTestowa.Przygotuj(typeof(CntrlXOkresy).Assembly, upr);
            BazaTestowa.Przygotuj(typeof(DictionaryHeader).Assembly, upr);
            BazaTestowa.Przygotuj(typeof(global::Faktura.FAFaktNag).Assembly, upr);
            BazaTestowa.Przygotuj(typeof(Infra.NFK.FKParGlob).Assembly, upr);
            // okresFirmy is static, so it is set for each test here and reset to null in Dispose;
            // its period number 1 matches OkresO in the VAT row inserted below.
            CntrlXOkresy.okresFirmy = new Infra.GarmeTor.XOkresy(1, new DateTime(2024, 1, 1), new DateTime(2024, 12, 31), "Rok 2024", "JAN", DateTime.Now, "JAN", DateTime.Now);
            CntrlXOkresy.okresFirmy.Dodaj();
            // Every dialog shown through PokazOkno records its text and answers OK, so code that
            // would wait for a click continues and tests can assert on the collected messages.
            OknaDialogowe.PokazOkno = (o, tekst, tytul, p, i) => { komunikaty.Add(tekst); return DialogResult.OK; };
            baza.PolBezW("insert into XSlMiast(NrMiasta, NMiasta, SyKraj) values (1, 'Opole', 'PL')");
            baza.PolBezW("insert into CZSlUlic(KodMiasta, KodUlicy, Ulica) values (1, 1, 'Lipowa')");
            baza.PolBezW("insert into CZBudynki(KodBudynku, KodMiasta, KodUlicy, Strefa) values ('B1', 1, 1, '')");
            baza.PolBezW("insert into XTabVat(OkresO, PozVat, NzPozVat, ProcVat) values (1, '8', 'VAT 8%', 8)");
        }

        public void Dispose()
        {
            // OpenForms is copied into a list first, because closing a form removes it from the
            // collection while it is being enumerated.
            foreach (Form f in new List<Form>(System.Linq.Enumerable.Cast<Form>(Application.OpenForms)))
                f.Close();
            OknaDialogowe.PokazOkno = oryginal;
            CntrlXOkresy.okresFirmy = null;
            baza.Dispose();
        }

        /// <summary>Lokal budynku B1, dom 1, z lokatorem 1 (najemca), o powierzchni użytkowej i standardzie.</summary>
        protected void Lokal(string nrLokalu, decimal powUzyt, decimal standard)
        {
            // The invariant culture keeps a decimal point in the SQL literal, e.g. 48.50m is
            // written as 48.50 rather than 48,50, which SQL would read as two values.
            baza.PolBezW(string.Format(System.Globalization.CultureInfo.InvariantCulture,
                "insert into CZLokale(KodBudynku, NrDomu, NrLokalu, PowUzyt, Standard, TypZasobu) values ('B1', '1', '{0}', {1}, {2}, 'M')", nrLokalu, powUzyt, standard));
            // Each premises gets exactly one occupant, numbered 1 and marked 'N'; the premises
            // number is concatenated into the SQL directly.
            baza.PolBezW("insert into CZLokatorzy(KodBudynku, NrDomu, NrLokalu, LpLokatora, PlatnikWlascicielNajemca) values ('B1', '1', '" + nrLokalu + "', 1, 'N')");
        }

        /// <summary>Składnik opłat z cennika 1, liczony od netto, VAT "8"; cena ogólna (budynek "") od 2024-01-01.</summary>
        protected void Skladnik(string kod, string typ, int algorytm, decimal? cenaNetto)
        {
            // The component name is the same as its code; no culture is passed because only
            // strings and an integer are formatted here.
            baza.PolBezW(string.Format("insert into CZSkladniki(KodSkladnika, TypSkladnika, NazwaSkladnika, NrAlgorytmu, JMiary, NrCennika, PozVat, JakLiczycVat) values ('{0}', '{1}', '{0}', {2}, 'm2', 1, '8', 'N')", kod, typ, algorytm));
            // With no price, only the component is inserted. Otherwise one general price row
            // (empty building code) dated 2024-01-01 is added, with the net value also written as
            // the gross price.
            if (cenaNetto.HasValue)
                baza.PolBezW(string.Format(System.Globalization.CultureInfo.InvariantCulture,
                    "insert into CZCennikiBudynki(NrCennika, KodBudynku, KodSkladnika, DataCeny, JM, CenaNetto, ProcVat, CenaBrutto) values (1, '', '{0}', '2024-01-01', 'm2', {1}, 8, {1})", kod, cenaNetto.Value));
        }
    }
}
