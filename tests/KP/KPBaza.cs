using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.GarmeTor;
using Infra.Standardy;
using Infra.Tests.Bazy;

namespace Infra.Tests.KP
{
    /// <summary>
    /// Baza zastępcza z tabelami okresów, wydruków, GarmeTor i modułu kadr i płac (kpnet.dll), logowanie z prawami
    /// do słowników kadrowych, klasy kpnet.dll i GarmeTor.dll przygotowane jak w SystemPrepare, okres firmy 1 (rok 2024).
    /// </summary>
    public abstract class KPBaza : IDisposable
    {
        protected readonly SqliteDostepBd baza = BazaTestowa.Nowa("012_Infra/schema.sql", "010_Wydruki/schema.sql", "014_InfraGarmeTor/schema.sql", "NFK/schema.sql", "030_Infra/schema.sql");
        protected readonly Uprawnienia upr;
        protected readonly List<string> komunikaty = new List<string>();
        private readonly Func<IWin32Window, string, string, MessageBoxButtons, MessageBoxIcon, DialogResult> oryginal = OknaDialogowe.PokazOkno;

        protected KPBaza(params string[] prawa)
        {
            upr = BazaTestowa.Zaloguj(baza, "JAN", prawa);
            BazaTestowa.Przygotuj(typeof(Infra.KP.Slowniki.KPSlKOrg).Assembly, upr);
            BazaTestowa.Przygotuj(typeof(CntrlXOkresy).Assembly, upr);
            BazaTestowa.Przygotuj(typeof(DictionaryHeader).Assembly, upr);
            BazaTestowa.Przygotuj(typeof(Infra.NFK.FKParGlob).Assembly, upr);
            CntrlXOkresy.okresFirmy = new Infra.GarmeTor.XOkresy(1, new DateTime(2024, 1, 1), new DateTime(2024, 12, 31), "Rok 2024", "JAN", DateTime.Now, "JAN", DateTime.Now);
            CntrlXOkresy.okresFirmy.Dodaj();
            OknaDialogowe.PokazOkno = (o, tekst, tytul, p, i) => { komunikaty.Add(tekst); return DialogResult.OK; };
        }

        public void Dispose()
        {
            OknaDialogowe.PokazOkno = oryginal;
            CntrlXOkresy.okresFirmy = null;
            baza.Dispose();
        }

        /// <summary>Nagłówek słownika w XNagObEw (symbole alfanumeryczne do dl znaków).</summary>
        protected void Naglowek(string sySlow, string nzSlow, int dl)
        {
            baza.PolBezW("insert into XNagObEw(SySlow, Kategoria, CechaKat, LpPrezentacji, NzSlow, KlasaDanych, NzKlasyDanych, TypSymb, DlSymbInst, DlSymbUzyt, CzySymbWgStrukt, KonstrukcjaWykazu, Opis, ZakresOd, ZakresDo, NrAuto, PodzOkresy, Tabela, SymbolModulu, Akceptacja, UdostepnioneFK, OperA, DataCzasA, Obraz, Oper, DataCzas)"
                + " values (@0, 'X', 'S', 1, @1, '', '', 'A', @2, @2, 0, 'T', '', '', '', 0, 0, '', 'KP', 0, 0, 'JAN', '2024-01-01', @3, 'JAN', '2024-01-01')",
                sySlow, System.Data.DbType.AnsiString, sySlow.Length, nzSlow, System.Data.DbType.AnsiString, nzSlow.Length,
                dl, System.Data.DbType.Int16, 2, new string('A', dl), System.Data.DbType.AnsiString, dl);
        }

        /// <summary>Wydruki (Wydruki.dll) na tej bazie: klasy przygotowane i firma ALFA (język i wydruki są w schematach).</summary>
        protected void Wydruki()
        {
            BazaTestowa.Przygotuj(typeof(global::Wydruki.Podstawy.XWydrukiWykJez).Assembly, upr);
            baza.PolBezW("insert into XFirmaCechy(OkresO, SySlow, SyPodm, SyKraj, NaSkrFirmy, NaFirmy1, NaFirmy2, NaFirmy3, NaFirmy4, KodPoczt, Ulica, NrDomu, NrLokalu, Aktywny)"
                + " values (1, 'XFC', 'F1', 'PL', 'ALFA', 'Alfa sp. z o.o.', '', '', '', '00-950', 'Polna', '7', '', 1)");
        }

        /// <summary>Wszystkie kontrolki w głąb okna lub kontrolki (bez niej samej).</summary>
        protected static IEnumerable<Control> Wszystkie(Control c)
        {
            return c.Controls.Cast<Control>().SelectMany(k => new[] { k }.Concat(Wszystkie(k)));
        }

        /// <summary>
        /// Funkcja menu tak, jak uruchamia ją Infra.exe (MethodInvoker): DajUchwyt(upr), potem metoda; okno typu T
        /// pokazane przez funkcję daje wiersze siatki o nazwie siatka (wartości kolumn przez '|') i jest zamykane.
        /// </summary>
        protected string[] WierszeOkna<T>(Type klasa, string metoda, string siatka, params string[] kolumny) where T : Form
        {
            List<string> wiersze = new List<string>();
            Exception blad = null;
            Timer zegar = new Timer { Interval = 50 };
            zegar.Tick += (s, e) =>
            {
                T okno = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (okno == null)
                    return;
                zegar.Stop();
                zegar.Dispose();
                try
                {
                    InfraFlexGrid grid = (InfraFlexGrid)okno.Controls.Find(siatka, true).Single();
                    for (int r = grid.Rows.Fixed; r < grid.Rows.Count; r++)
                        wiersze.Add(string.Join("|", kolumny.Select(k => Convert.ToString(grid[r, k], System.Globalization.CultureInfo.InvariantCulture))));
                }
                catch (Exception ex) { blad = ex; }
                okno.Close();
            };
            zegar.Start();
            object uchwyt = klasa.GetMethod("DajUchwyt").Invoke(null, new object[] { upr });
            Xunit.Assert.NotNull(uchwyt);
            klasa.GetMethod(metoda, new Type[0]).Invoke(uchwyt, new object[0]);
            Xunit.Assert.Null(blad);
            return wiersze.ToArray();
        }
    }
}
