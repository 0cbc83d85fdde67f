using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CRM;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.GarmeTor;
using Infra.Standardy;
using Infra.Tests.Bazy;

namespace Infra.Tests.CRM
{
    /// <summary>
    /// Baza zastępcza z tabelami okresów, GarmeTor i CRM, logowanie z prawami do słowników i wysyłki e-maili CRM,
    /// klasy CRM.dll i GarmeTor.dll przygotowane jak w SystemPrepare.
    /// </summary>
    public abstract class CRMBaza : IDisposable
    {
        protected readonly SqliteDostepBd baza = BazaTestowa.Nowa("012_Infra/schema.sql", "010_Wydruki/schema.sql", "014_InfraGarmeTor/schema.sql", "NFK/schema.sql", "011_CRM/schema.sql");
        protected readonly Uprawnienia upr;
        protected readonly List<string> komunikaty = new List<string>();
        private readonly Func<IWin32Window, string, string, MessageBoxButtons, MessageBoxIcon, DialogResult> oryginal = OknaDialogowe.PokazOkno;

        protected CRMBaza()
        {
            upr = BazaTestowa.Zaloguj(baza, "JAN", "CRM-SLOWNIKI-WIDOK", "CRM-SLOWNIKI-WIDOK-NOWY", "CRM-SLOWNIKI-WIDOK-ZMIANA",
                "CRM-SLOWNIKI-WIDOK-USUN", "CRM-EMAIL-WYSYLKA", "INFRA-INFRA-INFRA", "CRM-ZLECENIA-WIDOK", "CRM-ZAMOWIENIA-WIDOK", "XX-SLOW-TABKURSOWWALUT");
            BazaTestowa.Przygotuj(typeof(CRMKolory).Assembly, upr);
            BazaTestowa.Przygotuj(typeof(CntrlXOkresy).Assembly, upr);
            BazaTestowa.Przygotuj(typeof(DictionaryHeader).Assembly, upr);
            OknaDialogowe.PokazOkno = (o, tekst, tytul, p, i) => { komunikaty.Add(tekst); return DialogResult.OK; };
        }

        public void Dispose()
        {
            OknaDialogowe.PokazOkno = oryginal;
            baza.Dispose();
        }

        /// <summary>Drugi słownik kontrahentów kategorii K, DOS (zwykłe ustawienie: obok odbiorców CRM np. lokatorzy Czynszów).</summary>
        protected void SlownikDostawcow()
        {
            baza.PolBezW("insert into XNagObEw (SySlow, Kategoria, CechaKat, LpPrezentacji, NzSlow, KlasaDanych, NzKlasyDanych, TypSymb, DlSymbInst, DlSymbUzyt, CzySymbWgStrukt, Opis, ZakresOd, ZakresDo, NrAuto, PodzOkresy, Tabela, SymbolModulu, Akceptacja, OperA, DataCzasA, Obraz, Oper, DataCzas, KonstrukcjaWykazu, UdostepnioneFK) " +
                "values ('DOS', 'K', 'D', 2, 'Dostawcy', 'XSlKth', 'Kontrahenci', 'A', 20, 20, 0, '', '', '', 0, 0, 'XSlKth', 'XX', 0, 'JAN', '2024-01-01', '', 'JAN', '2024-01-01', 'N', 0)");
        }

        protected static Type Klasa(string nazwa)
        {
            return typeof(CRMKolory).Assembly.GetType("CRM." + nazwa, true);
        }

        /// <summary>Funkcja menu tak, jak uruchamia ją Infra.exe (MethodInvoker): DajUchwyt(upr), potem metoda.</summary>
        protected void Uruchom(string klasa, string metoda)
        {
            Type t = Klasa(klasa);
            object uchwyt = t.GetMethod("DajUchwyt").Invoke(null, new object[] { upr });
            t.GetMethod(metoda, new Type[0]).Invoke(uchwyt, new object[0]);
        }

        /// <summary>Gdy pokaże się okno typu o nazwie okno, wykonuje na nim akcję (błąd akcji zamyka okno); zwraca dostęp do błędu.</summary>
        protected static Func<Exception> GdyOkno(string okno, Action<Form> akcja)
        {
            Exception blad = null;
            Timer zegar = new Timer { Interval = 50 };
            zegar.Tick += (s, e) =>
            {
                Form f = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.Visible && x.GetType().Name == okno);
                if (f == null)
                    return;
                zegar.Stop();
                zegar.Dispose();
                // Po zdarzeniu Shown (okna wczytują w nim dane): akcja w kolejce okna.
                f.BeginInvoke(new Action(() =>
                {
                    try { akcja(f); }
                    // Mono nie zamyka okna wyłączonego: takie zostawia dialog, którego Shown rzucił wyjątek.
                    catch (Exception ex) { blad = ex; f.Enabled = true; f.Close(); }
                }));
            };
            zegar.Start();
            return () => blad;
        }

        /// <summary>Sprawdzenie okna wykonywane przez WierszeOkna przed jego zamknięciem.</summary>
        protected Action<Form> takzeWOknie;

        /// <summary>Funkcja menu klasy: okno z wierszami jego siatki (wartości kolumn przez '|'), potem zamknięte.</summary>
        protected string[] WierszeOkna(string klasa, string okno, params string[] kolumny)
        {
            List<string> wiersze = new List<string>();
            Func<Exception> blad = GdyOkno(okno, f =>
            {
                // Wiersze, które siatka okna pokazuje (główna dgMain, jeśli okno ma też siatkę podrzędną): lista jej źródła danych.
                Control siatka = Wszystkie(f).Where(c => c is DataGridView || c is Infra.Formy.InfraFlexGrid).OrderBy(c => c.Name != "dgMain").First();
                object zrodlo = siatka.GetType().GetProperty("DataSource").GetValue(siatka);
                string czlonek = (string)siatka.GetType().GetProperty("DataMember").GetValue(siatka);
                foreach (System.ComponentModel.ICustomTypeDescriptor w in ListBindingHelper.GetList(zrodlo, czlonek) as System.Collections.IList)
                    wiersze.Add(string.Join("|", kolumny.Select(k => Convert.ToString(((System.Data.DataRowView)w)[k], System.Globalization.CultureInfo.InvariantCulture))));
                if (takzeWOknie != null) takzeWOknie(f);
                f.Close();
            });
            Uruchom(klasa, klasa == "CntrlEMail" || klasa == "CntrlPismak" ? "Pokaz" : "PokazSlownik");
            Xunit.Assert.Null(blad());
            return wiersze.ToArray();
        }

        /// <summary>Wiersze, które pokazuje siatka okna o tej nazwie (wartości kolumn przez '|').</summary>
        protected static string[] WierszeSiatki(Form f, string siatka, params string[] kolumny)
        {
            C1.Win.C1FlexGrid.C1FlexGrid g = (C1.Win.C1FlexGrid.C1FlexGrid)Wszystkie(f).Single(c => c.Name == siatka);
            return Enumerable.Range(g.Rows.Fixed, g.Rows.Count - g.Rows.Fixed)
                .Select(r => string.Join("|", kolumny.Select(k => Convert.ToString(g[r, k], System.Globalization.CultureInfo.InvariantCulture)))).ToArray();
        }

        protected static IEnumerable<Control> Wszystkie(Control c)
        {
            foreach (Control d in c.Controls)
            {
                yield return d;
                foreach (Control e in Wszystkie(d))
                    yield return e;
            }
        }

        protected static void Wywolaj(object obiekt, string metoda)
        {
            obiekt.GetType().GetMethod(metoda, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
                .Invoke(obiekt, new object[] { null, EventArgs.Empty });
        }

        protected static T Pole<T>(object obiekt, string nazwa)
        {
            return (T)obiekt.GetType().GetField(nazwa, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(obiekt);
        }
    }
}
