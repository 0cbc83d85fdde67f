/*
 * Writes three ZUS insurance periods for contract '1'/7/U1 through the KPKUPiCUZUS object and
 * checks its static queries against them: whether a code is in force on a date, the oldest and
 * youngest period begun by a date, and the selection for the ZUS112 export.
 */
using System;
using Infra.KP.Dziedzinowa;
using Infra.KP.ExportZUS;
using Xunit;

namespace Infra.Tests.KP
{
    /// <summary>
    /// Okresy ubezpieczeń ZUS umowy (KPKUPiCUZUS): osoba 7, umowa o pracę U1, tytuł 011000 od 1 stycznia do 31 marca
    /// 2024, potem 011000 od 1 kwietnia bez końca (zgłoszony 5 kwietnia); tytuł dodatkowy 041100 (D, z przerwą) na luty.
    /// </summary>
    public class KPOkresyUbezpieczenTests : KPBaza
    {
        public KPOkresyUbezpieczenTests() : base()
        {
            Okres("011000", new DateTime(2024, 1, 1), new DateTime(2024, 3, 31), 'P', '0', null);
            Okres("011000", new DateTime(2024, 4, 1), null, 'P', '0', new DateTime(2024, 4, 5));
            Okres("041100", new DateTime(2024, 2, 1), new DateTime(2024, 2, 29), 'D', '1', null);
        }

        /// <summary>
        /// Fixes contract type '1', person 7, contract U1, "01R" and operator "JAN", so every
        /// period belongs to the same contract; Dopisz writes the row.
        /// </summary>
        private void Okres(string kod, DateTime od, DateTime? doDnia, char podstDodat, char przerwa, DateTime? zgloszenie)
        {
            new KPKUPiCUZUS('1', 7, "U1", kod, od, doDnia, 'P', "01R", podstDodat, przerwa, zgloszenie, null, null, null, null, "JAN", null).Dopisz();
        }

        [Fact]
        public void OkresObowiazujeOdPoczatkuDoKoncaWlacznie_OtwartyBezKonca()
        {
            // Both ends are inclusive and an open end has no limit: 31 March is in the first
            // period, 2030 in the open one, 29 February (2024 is a leap year) in the D period,
            // while 1 March and 31 December 2023 fall outside.
            Assert.True(KPKUPiCUZUS.CzyIstniejeObowiazujacaWDacie('1', 7, "U1", "011000", new DateTime(2024, 3, 31)));
            Assert.True(KPKUPiCUZUS.CzyIstniejeObowiazujacaWDacie('1', 7, "U1", "011000", new DateTime(2030, 1, 1)));
            Assert.True(KPKUPiCUZUS.CzyIstniejeObowiazujacaWDacie('1', 7, "U1", "041100", new DateTime(2024, 2, 29)));
            Assert.False(KPKUPiCUZUS.CzyIstniejeObowiazujacaWDacie('1', 7, "U1", "041100", new DateTime(2024, 3, 1)));
            Assert.False(KPKUPiCUZUS.CzyIstniejeObowiazujacaWDacie('1', 7, "U1", "011000", new DateTime(2023, 12, 31)));
        }

        [Fact]
        public void OkresyUmowyNaDzien_NajstarszyINajmlodszyRozpoczetyDoTegoDnia()
        {
            // On 1 June both P periods have begun, so the oldest starts 1 January and the youngest
            // 1 April; on 31 March only the first has begun.
            Assert.Equal(new DateTime(2024, 1, 1), KPKUPiCUZUS.DajObiektNajstarszyDlaUmoway('1', 7, "U1", "P", new DateTime(2024, 6, 1)).okresOd);
            Assert.Equal(new DateTime(2024, 4, 1), KPKUPiCUZUS.DajObiektNajmłodszyDlaUmoway('1', 7, "U1", "P", new DateTime(2024, 6, 1)).okresOd);
            Assert.Equal(new DateTime(2024, 1, 1), KPKUPiCUZUS.DajObiektNajmłodszyDlaUmoway('1', 7, "U1", "P", new DateTime(2024, 3, 31)).okresOd);
            // The only D period starts 1 February, so none has begun by 31 January and null is
            // returned.
            Assert.Null(KPKUPiCUZUS.DajObiektNajmłodszyDlaUmoway('1', 7, "U1", "D", new DateTime(2024, 1, 31)));
        }

        [Fact]
        public void ZgloszeniaDoZUS_OkresyPodstawoweBezPrzerwyNiewyrejestrowane_NiezgloszoneLubZgloszoneDoDnia()
        {
            // ZUS112: okresy P bez przerwy, bez wyrejestrowania, bez zgłoszenia albo zgłoszone do dnia; tytuł D z przerwą pominięty.
            DSExportZus ds = KPKUPiCUZUS.DajUmowyZaOkresDo_ExportZus112(new DSExportZus(), new DateTime(2024, 4, 30), 'P');
            // On 30 April both P periods without a break qualify, each with code 011000, while the
            // D period with a break is left out.
            Assert.Equal(2, ds.RetListaOsob.Count);
            Assert.All(ds.RetListaOsob, r => Assert.Equal("011000", r.KodUbZUS));
            // On 4 April one row fewer is returned than on 30 April; the second period's
            // notification date, 5 April, lies after that day.
            Assert.Single(KPKUPiCUZUS.DajUmowyZaOkresDo_ExportZus112(new DSExportZus(), new DateTime(2024, 4, 4), 'P').RetListaOsob);
        }
    }
}
