/*
 * Checks that opening a period copies FKZrodloDanych rows from period 1 into period 2 and leaves
 * out the row of period 3. The copy class is looked up by name in the assembly of CntrlXSlKth and
 * built with the table name and the permissions. KopiujTabele is then invoked through reflection
 * with the source period, the target period and a slot for a message.
 */
using System;
using Infra.Bezpieczenstwo;
using Infra.GarmeTor;
using Infra.Tests.Bazy;
using Infra.Tests.GarmeTor.Kontrahenci;
using Xunit;

namespace Infra.Tests.GarmeTor.NFK
{
    /// <summary>
    /// Otwarcie okresu: tabela do kopiowania "FKZrodloDanych" przenosi źródła danych księgowości
    /// poprzedniego okresu do nowego przez FKZrodloDanych.KopiujDoNowegoOkresu z NFK.dll.
    /// </summary>
    public class ZrodloDanychTests : KontrahenciBaza
    {
        [Fact]
        public void OtwarcieOkresu_KopiujeZrodlaDanychPoprzedniegoOkresu()
        {
            BazaTestowa.FolderProgramuJakInfraExe();
            baza.PolBezW("insert into FKZrodloDanych(OkresO, SyDanych, NzDanych, OpisDanych, Blokada, OperZaloz, DataCzasZaloz, Oper, DataCzas) values (1, 'CZYNSZ', 'CZYNSZ', 'CZYNSZ', 0, 'ADAM', '2024-01-02', 'ADAM', '2024-01-02')");
            baza.PolBezW("insert into FKZrodloDanych(OkresO, SyDanych, NzDanych, OpisDanych, Blokada, OperZaloz, DataCzasZaloz, Oper, DataCzas) values (1, 'NKA', 'Kasa', '', 0, 'ADAM', '2024-01-02', 'ADAM', '2024-01-02')");
            baza.PolBezW("insert into FKZrodloDanych(OkresO, SyDanych, NzDanych, OpisDanych, Blokada, OperZaloz, DataCzasZaloz, Oper, DataCzas) values (3, 'MDT', 'Mandaty', '', 0, 'ADAM', '2024-01-02', 'ADAM', '2024-01-02')");

            Type typ = typeof(CntrlXSlKth).Assembly.GetType("Infra.GarmeTor.OkresyObrachunkowe.KlasyUlotne.GarmeTorTabelaDoKopiowania");
            object tabela = Activator.CreateInstance(typ, "FKZrodloDanych", upr);
            // The third slot receives the method's output parameter, and Invoke writes it back
            // into this array, so the array is kept and read after the call.
            object[] argumenty = { 1, 2, null };
            int liczba = (int)typ.GetMethod("KopiujTabele").Invoke(tabela, argumenty);

            Assert.Equal("", argumenty[2]);
            Assert.Equal(2, liczba);
            Assert.Equal("CZYNSZ|NKA", baza.PolDajStr("select group_concat(SyDanych, '|') from (select SyDanych from FKZrodloDanych where OkresO=2 order by SyDanych)"));
            // The operator stored on the period-1 row is different, so the copy stamps its own
            // operator instead of carrying the source row's value.
            Assert.Equal("JAN", baza.PolDajStr("select Oper from FKZrodloDanych where OkresO=2 and SyDanych='NKA'"));
        }
    }
}
