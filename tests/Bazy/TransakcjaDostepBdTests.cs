/*
 * Checks TransakcjaDostepBd against a fresh SQLite database built from the Infra schema. The scope
 * opens a transaction and commits only after ZatwierdzPrzyDispose. Otherwise it rolls back,
 * including when an exception leaves the using block. A scope created inside another scope leaves
 * commit and closing to the outer one. Each test gets its own database from the field initializer
 * and disposes it in Dispose, so rows never carry over between tests.
 */
using System;
using System.Data;
using Infra.Bazy;
using Xunit;

namespace Infra.Tests.Bazy
{
    /// <summary>Zakres transakcji: zatwierdzenie tylko na żądanie, wycofanie domyślnie, zakres zagnieżdżony nie kończy cudzej transakcji.</summary>
    public class TransakcjaDostepBdTests : IDisposable
    {
        private readonly SqliteDostepBd baza = BazaTestowa.Nowa("012_Infra/schema.sql");

        public void Dispose() { baza.Dispose(); }

        private void DodajOkres(short okresO)
        {
            // Parameters go as value, DbType, size triples for @0..@3; okresO 1 gives a period
            // from 2021-01-01 to 2021-12-31.
            baza.PolBezW("insert into XOkresy (OkresO, DataOd, DataDo, Opis) values (@0, @1, @2, @3)",
                okresO, DbType.Int16, 2,
                new DateTime(2020 + okresO, 1, 1), DbType.DateTime, 4,
                new DateTime(2020 + okresO, 12, 31), DbType.DateTime, 4,
                "Okres " + okresO, DbType.String, 20);
        }

        private int LiczbaOkresow() { return baza.PolDajInt("select count(*) from XOkresy"); }

        [Fact]
        public void ZatwierdzPrzyDispose_ZapisujeIZamykaPolaczenie()
        {
            using (TransakcjaDostepBd t = new TransakcjaDostepBd(baza))
            {
                // The first scope on an idle connection owns the transaction it opened.
                Assert.True(t.CzyWlasnaTransakcja);
                DodajOkres(1);
                DodajOkres(2);
                t.ZatwierdzPrzyDispose();
            }

            // Committing also closes the connection the scope opened.
            Assert.False(baza.CzyOtwarta());
            Assert.Equal(2, LiczbaOkresow());
        }

        [Fact]
        public void BezZatwierdzenia_WycofujeZmiany()
        {
            DodajOkres(1);
            using (new TransakcjaDostepBd(baza, IsolationLevel.ReadCommitted))
            {
                DodajOkres(2);
                baza.PolBezW("delete from XOkresy where OkresO=@0", 1, DbType.Int16, 2);
                // Inside the transaction the count sees its own uncommitted work: period 1
                // deleted, period 2 added, so 1 row.
                Assert.Equal(1, LiczbaOkresow());
            }

            // After rollback only period 1, inserted before the scope, is left; both the delete
            // and the insert of period 2 are undone.
            Assert.Equal(1, baza.PolDajInt("select OkresO from XOkresy"));
        }

        [Fact]
        public void Wyjatek_WZakresie_WycofujeZmiany()
        {
            Assert.ThrowsAny<Exception>(() =>
            {
                using (TransakcjaDostepBd t = new TransakcjaDostepBd(baza))
                {
                    DodajOkres(1);
                    // OkresO is the key, so the second insert throws before ZatwierdzPrzyDispose,
                    // and Dispose must also undo the first insert, leaving 0 rows.
                    DodajOkres(1); // klucz główny
                    t.ZatwierdzPrzyDispose();
                }
            });

            Assert.Equal(0, LiczbaOkresow());
        }

        [Fact]
        public void ZakresZagniezdzony_ZostawiaTransakcjeZewnetrznemu()
        {
            using (TransakcjaDostepBd zewnetrzna = new TransakcjaDostepBd(baza))
            {
                using (TransakcjaDostepBd wewnetrzna = new TransakcjaDostepBd(baza))
                {
                    // A scope opened while another transaction is active does not own it, so its
                    // ZatwierdzPrzyDispose below does not commit.
                    Assert.False(wewnetrzna.CzyWlasnaTransakcja);
                    DodajOkres(1);
                    wewnetrzna.ZatwierdzPrzyDispose();
                }

                // zakres wewnętrzny niczego nie zatwierdził ani nie zamknął
                Assert.True(baza.CzyOtwarta());
                DodajOkres(2);
                Assert.Equal(2, LiczbaOkresow());
            }

            // The outer scope never asked to commit, so both periods are lost, including the one
            // the inner scope asked to commit.
            Assert.Equal(0, LiczbaOkresow());
        }
    }
}
