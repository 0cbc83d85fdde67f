using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Infra.Tests.Faktura
{
    /// <summary>Funkcje menu Faktura.xml otwierające okna (słowniki, listy, gazety, import), wołane jak w Infra.exe za logowaniem.</summary>
    public class OknaTests : FakturaBaza
    {
        /// <summary>
        /// Funkcje Faktura.xml poza tym testem, każda z osobnym testem: stany magazynowe (baza magazynu), raporty gazet
        /// (podgląd QuabeVo bez zbiorów danych), pytanie przed oknem, komunikat po oknie.
        /// </summary>
        private static readonly Dictionary<string, string> nieOtwierane = new Dictionary<string, string>
        {
            { "NaprawWskaznikWystawieniaFaktury", "okno roku, potem MessageBox (GazetyTests)" },
            { "PrzegladanieStanowMagazynowych", "baza magazynu z parametru EMATSQL (StanyMagazynoweTests)" },
            { "PrzegladanieStanowMagazynowychBezUprawnien", "baza magazynu z parametru EMATSQL (StanyMagazynoweTests)" },
            { "RaportSprzedazy", "podgląd raportu QuabeVo (GazetyRaportyTests)" },
            { "WydrukKartotekiKontrahenta", "podgląd raportu QuabeVo (GazetyRaportyTests)" },
            { "ImportujZMagicaCzyscKaktKor", "MessageBox przed oknem (FakturaTests)" },
            { "DefiniujWzorce", "bez parametru 10ConStr komunikat; okno wzorców (WydrukFakturyTests)" },
            { "DrukujFakture", "wzorce z bazy dokumentów z parametru 10ConStr (WydrukFakturyTests)" },
            { "DrukujKorekte", "wzorce z bazy dokumentów z parametru 10ConStr (WydrukFakturyTests)" },
            { "SprzedazWGrupachAsortymentowych", "baza magazynu z parametru EMATSQL (SprzedazMelvoniaTests)" },
            { "SprzedazWRodzajachAsortymentow", "baza magazynu z parametru EMATSQL (SprzedazMelvoniaTests)" },
            { "SprzedazWgAsortymentow", "wydruk sprzedaży: BindingSource.Sort okna przed danymi (wydruki faktur)" },
            { "SprzedazWgKontrahentow", "wydruk sprzedaży: BindingSource.Sort okna przed danymi (wydruki faktur)" },
        };

        /// <summary>Okna bez wierszy z bazy: ślad importu (wiersze dopiero po "Importuj"), start i uzgodnienie gazet (przycisk, rok).</summary>
        private static readonly string[] oknaBezWierszy = { "FrmImportZMagicaSlad", "FrmGazetyStart", "FrmUzgodnijStanGazet" };

        public static IEnumerable<object[]> FunkcjeMenu()
        {
            return System.Xml.Linq.XDocument.Load(System.IO.Path.Combine(Infra.Tests.Bazy.BazaTestowa.Repo, "007_Faktura/Faktura.xml"))
                .Descendants("Node").Where(n => (string)n.Attribute("Method") != "" && !nieOtwierane.ContainsKey((string)n.Attribute("Method")))
                .Select(n => new object[] { (string)n.Attribute("ClassName"), (string)n.Attribute("Method") });
        }

        [Theory]
        [MemberData(nameof(FunkcjeMenu))]
        public void FunkcjaMenu_OtwieraOknoZWierszamiZBazy(string klasa, string metoda)
        {
            baza.PolBezW("update FAParGlob set WartoscParam='T' where SyParam='CZYOPERDOREJESTRU'");
            baza.PolBezW("insert into FAOper_Rejestr(OperLogin, RejestrFaktur, Oper) values ('JAN', 'FV', 'JAN')");
            baza.PolBezW("insert into FAParGlob(SyParam, LpPrezentacji, NaParam, WartoscParam, Oper) values ('FK-MDF', 1, 'FK-MDF', 'FK', 'JAN')");
            DaneGazet();
            Wystaw();
            // Lista faktur pokazuje dwa ostatnie miesiące.
            baza.PolBezW("update FAFaktNag set DataWystawienia=@0", DateTime.Today, System.Data.DbType.DateTime, 8);
            string okno = null, wiersze = null;
            Func<Exception> blad = GdyOkno<Form>(f =>
            {
                okno = f.GetType().Name;
                // Wiersze zbiorów danych okna (pola DataSet okna i jego klas bazowych).
                for (Type t = f.GetType(); t != typeof(Form); t = t.BaseType)
                    foreach (System.Reflection.FieldInfo p in t.GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.DeclaredOnly))
                        if (typeof(System.Data.DataSet).IsAssignableFrom(p.FieldType) && p.GetValue(f) != null)
                            foreach (System.Data.DataTable dt in ((System.Data.DataSet)p.GetValue(f)).Tables)
                                if (dt.Rows.Count > 0)
                                    wiersze += dt.TableName + "=" + dt.Rows.Count + " ";
            });
            Uruchom(typeof(global::Faktura.CntrlWystawianieFaktur).Assembly.GetType(klasa, true), metoda);
            Assert.Null(blad());
            Assert.NotNull(okno);
            Assert.Empty(komunikaty);
            Assert.True(wiersze != null || oknaBezWierszy.Contains(okno), okno + " bez wierszy");
        }

        [Fact]
        public void PrzegladanieKontrahentow_KontrahenciGrupyZeStatusemVIP()
        {
            baza.PolBezW("insert into XSlKth(SySlow, SyKth, TypKth, NaSkrKth, NaKth1) values ('K', '200', 'F', 'Sklep Kowalski', 'Sklep Kowalski')");
            baza.PolBezW("insert into XSlKthInfo(SySlow, SyKth, SyInfo, Info1War) values ('K', '200', '220VIP', 'True')");
            List<string> kontrahenci = new List<string>();
            Func<Exception> blad = GdyOkno<global::Faktura.FrmListaKontrahentow>(f =>
            {
                Infra.Formy.InfraFlexGrid grid = f.Controls.Find("grid", true).OfType<Infra.Formy.InfraFlexGrid>().Single();
                // Rysowanie wierszy (OwnerDrawCell czyta VIP każdego wiersza).
                using (Bitmap b = new Bitmap(grid.Width, grid.Height))
                    grid.DrawToBitmap(b, new Rectangle(0, 0, grid.Width, grid.Height));
                for (int i = grid.Rows.Fixed; i < grid.Rows.Count; i++)
                    kontrahenci.Add(grid[i, "SyKth"] + ((bool)grid[i, "VIP"] ? " VIP" : ""));
            });
            Uruchom(typeof(global::Faktura.CntrlFakturaPrzegladarki), "PrzegladanieKontrahentowBezUprawnien");
            Assert.Null(blad());
            Assert.Equal(new[] { "100", "200 VIP" }, kontrahenci);
        }
    }
}
