using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.GarmeTor;
using Infra.Standardy;
using Infra.Tests.Bazy;

namespace Infra.Tests.Mandaty
{
    /// <summary>
    /// Baza zastępcza z tabelami okresów, słowników GarmeTor, NFK i modułu Mandaty, logowanie z prawami do funkcji
    /// modułu, klasy Mandaty.dll przygotowane jak w SystemPrepare, okres firmy 1 (rok 2024) i parametry modułu
    /// (MDTParGlob): bez progu i bez COVID-19 (z instalacji parametrów, MDTParGlob.Wyczysc); odsetki ustawowe 'U' i terminy
    /// nieprzesuwane na weekendy i święta to wiersze instalacyjne schema.sql.
    /// </summary>
    public abstract class MandatyBaza : IDisposable
    {
        protected readonly SqliteDostepBd baza = BazaTestowa.Nowa("012_Infra/schema.sql", "010_Wydruki/schema.sql", "014_InfraGarmeTor/schema.sql", "NFK/schema.sql", "022_InfraMandaty/schema.sql");
        protected readonly Uprawnienia upr;
        protected readonly List<string> komunikaty = new List<string>();
        private readonly Func<IWin32Window, string, string, MessageBoxButtons, MessageBoxIcon, DialogResult> oryginal = OknaDialogowe.PokazOkno;

        protected MandatyBaza() : this("JAN")
        {
        }

        /// <summary>Logowanie użytkownika o tym loginie z prawami do funkcji modułu i prawami podanymi.</summary>
        protected MandatyBaza(string login, params string[] prawa)
        {
            upr = BazaTestowa.Zaloguj(baza, login, prawa.Concat(new[] { "MDT-SLOW-ODSETKI", "MDT-SLOW-UPOMNIENIA", "MDT-SLOW-IMPORT", "MDT-SLOW-DECYZJE", "MDT-SLOW-PARGLOB",
                "MDT-SLOW-ZARZDROG", "MDT-SLOW-DLUZNICY", "MDT-SLOW-DLUZNICYWITD", "MDT-SLOW-DLUZNICYW", "MDT-SLOW-FORMULARZE", "MDT-SLOW-KAUCJEW", "MDT-SLOW-ODSETKIW",
                "MDT-FK-KSIEGOWANIE", "MDT-SLOW-DECYZJEWITD", "MDT-SLOW-UPOMNIENIAWITD", "MDT-SLOW-DECYZJEW", "MDT-SLOW-UPOMNIENIAW",
                "MDT-SLOW-KAUCJE", "MDT-SLOW-KAUCJEWITD", "MDT-PAR-WYKAZ", "MDT-SLOW-ODSETKIWITD" }).ToArray());
            BazaTestowa.Przygotuj(typeof(Infra.Mandaty.MDTParGlob).Assembly, upr);
            BazaTestowa.Przygotuj(typeof(CntrlXOkresy).Assembly, upr);
            BazaTestowa.Przygotuj(typeof(DictionaryHeader).Assembly, upr);
            BazaTestowa.Przygotuj(typeof(Infra.NFK.FKParGlob).Assembly, upr);
            CntrlXOkresy.okresFirmy = new Infra.GarmeTor.XOkresy(1, new DateTime(2024, 1, 1), new DateTime(2024, 12, 31), "Rok 2024", "JAN", DateTime.Now, "JAN", DateTime.Now);
            CntrlXOkresy.okresFirmy.Dodaj();
            foreach (string[] p in new[] { new[] { "900COVID19", "False" }, new[] { "130ProgOds", "False" } })
                baza.PolBezW("insert into MDTParGlob(SyParam, Typ, NaParam, TekstParam, Aktywna) values (@0, 'T', @0, @1, 1)",
                    p[0], System.Data.DbType.AnsiString, p[0].Length, p[1], System.Data.DbType.AnsiString, p[1].Length);
            OknaDialogowe.PokazOkno = (o, tekst, tytul, b, i) => { komunikaty.Add(tekst); return DialogResult.OK; };
        }

        public void Dispose()
        {
            // Powiadomienia (np. "Naliczono" po wpłacie) nie zostają widoczne dla okien następnych testów.
            Infra.Automaty.InfraToastNotifier.Zamknij();
            OknaDialogowe.PokazOkno = oryginal;
            CntrlXOkresy.okresFirmy = null;
            baza.Dispose();
        }

        /// <summary>Stawka odsetek ustawowych obowiązująca od dnia od (XSlOdsetek).</summary>
        protected void Stawka(DateTime od, decimal stawka)
        {
            baza.PolBezW("insert into XSlOdsetek(RodzajStawek, DataOd, NrKol, Stawka, ZaokrOdsetek, Aktywne) values ('U', @0, 1, @1, 2, 1)",
                od, System.Data.DbType.DateTime, 4, new Infra.Bazy.Paczka(stawka, 9, 4), System.Data.DbType.Decimal, 5);
        }

        /// <summary>Funkcja menu tak, jak uruchamia ją Infra.exe (MethodInvoker): DajUchwyt(upr), potem metoda.</summary>
        protected void Uruchom(Type klasa, string metoda)
        {
            object uchwyt = klasa.GetMethod("DajUchwyt").Invoke(null, new object[] { upr });
            klasa.GetMethod(metoda, new Type[0]).Invoke(uchwyt, new object[0]);
        }

        /// <summary>Wiersze danych siatki okna wykazu (pierwsza siatka FlexGrid lub DataGridView w oknie).</summary>
        protected static int WierszeWykazu(Control okno)
        {
            foreach (Control c in okno.Controls)
            {
                if (c is C1.Win.C1FlexGrid.C1FlexGrid)
                    return ((C1.Win.C1FlexGrid.C1FlexGrid)c).Rows.Count - ((C1.Win.C1FlexGrid.C1FlexGrid)c).Rows.Fixed;
                if (c is DataGridView)
                    return ((DataGridView)c).Rows.Count;
                int w = WierszeWykazu(c);
                if (w >= 0)
                    return w;
            }
            return -1;
        }

        /// <summary>Kontrolki okna o tych nazwach, których prostokąt wychodzi poza kontrolkę nadrzędną (aż do okna): ucięte albo poza oknem.</summary>
        protected static string[] Poza(Form okno, params string[] nazwy)
        {
            return nazwy.Where(n =>
            {
                for (Control c = okno.Controls.Find(n, true).Single(); c != okno; c = c.Parent)
                    if (!c.Parent.ClientRectangle.Contains(c.Bounds))
                        return true;
                return false;
            }).ToArray();
        }

        /// <summary>Słownik decyzji (GITD, WITD) z funkcji menu: jego przyciski i pola szczegółów decyzji, które wychodzą poza okno.</summary>
        protected string[] PozaOknaDecyzji<T>(Type kontroler) where T : Form
        {
            string[] poza = null;
            var blad = GdyOkno<T>(okno => poza = Poza(okno, "btnDopisz", "btnZmien", "btnUsun", "btnDrukuj", "nudKwotaDec", "txtNrKonta", "chkWstrzymaj", "nudRatyKwotaDec", "linkTytuly"));
            Uruchom(kontroler, "PokazSlownik");
            Xunit.Assert.Null(blad());
            return poza;
        }

        /// <summary>Gdy pokaże się okno typu T, wykonuje na nim akcję (błąd akcji zamyka okno); zwraca dostęp do błędu.</summary>
        protected static Func<Exception> GdyOkno<T>(Action<T> akcja) where T : Form
        {
            Exception blad = null;
            Timer zegar = new Timer { Interval = 50 };
            zegar.Tick += (s, e) =>
            {
                T okno = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (okno == null)
                    return;
                zegar.Stop();
                zegar.Dispose();
                try { akcja(okno); }
                catch (Exception ex) { blad = ex; }
                okno.Close();
            };
            zegar.Start();
            return () => blad;
        }
    }
}
