/*
 * Tests AnalizaBazySql on a SQLite database built from 012_Infra/schema.sql; xUnit makes a new
 * class instance for each test, so every test gets a fresh database, which Dispose releases.
 */
using System;
using System.Collections;
using Infra.Bazy;
using Infra.Narzedzia;
using Xunit;

namespace Infra.Tests.Bazy
{
    /// <summary>Analiza bazy (wersja, klucze obce, definicje kolumn) na schemacie okresów obrachunkowych.</summary>
    public class AnalizaBazySqlTests : IDisposable
    {
        private readonly SqliteDostepBd baza = BazaTestowa.Nowa("012_Infra/schema.sql");

        public void Dispose() { baza.Dispose(); }

        [Fact]
        public void DajWersjeDb_DajeNajwyzszaWersje()
        {
            // The two rows are chosen so that the highest by numer1 (4, 9) and the highest by
            // numer2 (3, 99) are different rows.
            baza.PolBezW("insert into XWersjaDb (numer1, numer2) values (4, 9)");
            baza.PolBezW("insert into XWersjaDb (numer1, numer2) values (3, 99)");
            int n1 = 0, n2 = 0;

            new AnalizaBazySql(baza).DajWersjeDb(ref n1, ref n2);

            Assert.Equal(AnalizaBazySql.WERSJAL1, n1);
            Assert.Equal(AnalizaBazySql.WERSJAL2, n2);
        }

        [Fact]
        public void DajFKDoTabeli_DajeKolumnyWskazujaceTabele()
        {
            // The table name is passed in lower case while the schema spells it XOkresy, so this
            // test expects the lookup to ignore case.
            ArrayList fk = new AnalizaBazySql(baza).DajFKDoTabeli("xokresy", true);

            // Single fails unless exactly one key is returned; IsType is needed because the
            // ArrayList holds plain objects.
            KluczeObce k = Assert.IsType<KluczeObce>(Assert.Single(fk));
            Assert.Equal("XOkresyModuly", k.tabela);
            Assert.Equal("OkresO", k.pole);
            Assert.Empty(new AnalizaBazySql(baza).DajFKDoTabeli("XModuly", true));
        }

        [Fact]
        public void DajDefKolumnyTabeli_DajeTypRozmiarINullowalnosc()
        {
            AnalizaBazySql analiza = new AnalizaBazySql(baza);

            DefPolTabeli opis = analiza.DajDefKolumnyTabeli("XOkresy", "Opis");
            Assert.Equal("nvarchar", opis.typ);
            Assert.Equal(100, opis.rozmiar);
            Assert.True(opis.czyNull);

            DefPolTabeli okres = analiza.DajDefKolumnyTabeli("XOkresy", "OkresO");
            Assert.Equal("smallint", okres.typ);
            Assert.Equal(5, okres.precyzja);
            Assert.False(okres.czyNull);

            // A column the table does not have gives null rather than an exception.
            Assert.Null(analiza.DajDefKolumnyTabeli("XOkresy", "Brak"));
        }
    }
}
