/*
 * Exports the PFRON INF-DP form through the InfDP_9 form controller against a seeded test
 * database, then checks the XML and the subsidy value it produces. The constructor seeds one
 * disabled employee with a contract, a half-time employment record and a March 2024 payroll list.
 * Skladnik adds the two payroll components that the export reads through key codes. Each test
 * calls Eksportuj for March 2024, takes the single form it returns and reads fields by XPath and
 * through DajWartosc. The second test first switches the disability record to the
 * special-condition case.
 */
using System;
using System.Data;
using Infra.KP.PFRON.EksportSodir;
using Infra.Tests.KP;
using Xunit;

namespace Infra.Tests.KPWymiana
{
    /// <summary>
    /// Eksport INF-DP (kpnet.dll, PFRON/EksportSodir/InfDP_9.CntrlFormularz) z bazy zastępczej: Jan Kowalski (7) z
    /// umiarkowanym stopniem niepełnosprawności, na pół etatu, na liście płac marca 2024 (brutto 4000, składki 800).
    /// </summary>
    public class SodirEksportTests : KPBaza
    {
        /// <summary>
        /// These rows must exist before any test calls Eksportuj. The register, list-person and
        /// component rows all share OkresO 1, register P, 2024/3 and list 1, so they join into one
        /// list entry for person 7.
        /// </summary>
        public SodirEksportTests()
        {
            baza.PolBezW("insert into KPParGlob(OkresO, SyParam, TekstParam) values (0, 'SOD_NrPFRON', '12345')");
            baza.PolBezW("insert into XKOP(SySlow, NrEwid, Status, Nazwisko, Imie1, Imie2, PESEL, NIP, AdStNrMiasta, AdStNrPoczta, AdStKod, AdStUlica, AdStNrDomu, AdStNrMiesz) values ('XKP', 7, 'P', 'Kowalski', 'Jan', '', '80010112345', '', 0, 0, '00-001', 'Polna', '1', '')");
            baza.PolBezW("insert into KPKOP(NrEwid, SySlow) values (7, 'XKP')");
            baza.PolBezW("insert into KPKOPInwal(NrEwid, DataPrzyznania, StopNiepelnospr, NrOrzeczenia, CzyPsychiczne) values (7, '2019-01-01', '2', 'O1', 0)");
            baza.PolBezW("insert into KPKUPiC(TypUmowy, NrEwid, NrUmowy, PodstDodat, KodUmowy, DataUmowyOd, StatusZatrudn) values ('1', 7, 'U1', 'P', 'UP', '2005-01-01', 'P')");
            // Etat 001/002 is the half-time fraction that appears as 0,500 in the form's norm
            // field.
            baza.PolBezW("insert into KPKHP(NrEwid, TypUmowy, NrUmowy, DataZmiany, TypZmiany, Kalendarz, Etat) values (7, '1', 'U1', '2005-01-01', 'U', 1, '001/002')");
            baza.PolBezW("insert into KPWyplatyRejestr(OkresO, RejestrLP, RokObrach, McObrach, NrListy, DataWyplaty) values (1, 'P', 2024, 3, 1, '2024-03-28')");
            baza.PolBezW("insert into KPWyplatyOsoby(OkresO, RejestrLP, RokObrach, McObrach, NrListy, NrEwid, NrUmowyWyplaty, TypUmowy, PodsDodat) values (1, 'P', 2024, 3, 1, 7, 'U1', '1', 'P')");
            Skladnik(1, "BR", "KBR", 4000);
            Skladnik(2, "ZUS", "KSK", 800);
        }

        private void Skladnik(int id, string kod, string klucz, int wartosc)
        {
            baza.PolBezW("insert into XSlSkPl(KodSkl, SySlowSkPl, NazwaSkr, RodzajMiaryEw) values (@0, 'XSP', @0, 'K')", kod, DbType.AnsiString, kod.Length);
            baza.PolBezW("insert into KPOpisKlZal(KodKlucza, KodSkl) values (@0, @1)", klucz, DbType.AnsiString, klucz.Length, kod, DbType.AnsiString, kod.Length);
            baza.PolBezW("insert into KPWyplatySkladniki(OkresO, RejestrLP, RokObrach, McObrach, NrListy, IdPozycjiLP, NrEwid, NrUmowyWyplaty, TypUmowy, NrUmowy, PodstDodat, KodSkPl, WartoscLP, WartoscBilansowa) values (1, 'P', 2024, 3, 1, @0, 7, 'U1', '1', 'U1', 'P', @1, @2, @2)",
                id, DbType.Int32, 4, kod, DbType.AnsiString, kod.Length, wartosc, DbType.Int32, 4);
        }

        /// <summary>Jeden wniosek dla osoby z orzeczeniem: pół etatu w umiarkowanym, dofinansowanie 1200 x 0,5, i przechodzi walidację.</summary>
        [Fact]
        public void Eksportuj_OsobaZOrzeczeniem_WniosekWypelnionyIPoprawny()
        {
            // KBR and KSK are the key codes that Skladnik mapped to BR (4000) and ZUS (800).
            IFormularz[] formularze = new Infra.KP.PFRON.EksportSodir.InfDP_9.CntrlFormularz(upr)
                .Eksportuj(new Infra.Typy.RokMiesiac(2024, 3), "KBR", "KSK", false, new DateTime(2024, 4, 1), false);

            IFormularz f = Assert.Single(formularze);
            Assert.Equal("infdp9_03-2024_80010112345", f.Nazwa);
            Assert.Equal("0,500", f.XML.SelectSingleNode("//normUmiarkowany").InnerText);
            // 4800,00 is the BR 4000 plus the ZUS 800 on the list.
            Assert.Equal("4800,00", f.XML.SelectSingleNode("//kosztyPlacy").InnerText);
            Assert.Equal(600m, f.DajWartosc(Infra.KP.PFRON.EksportSodir.InfDP_9.CntrlFormularz.KluczWartosciKWDOF));
            string[] bledy;
            // The ?? keeps the failure message buildable if no error array comes back.
            Assert.True(f.Waliduj(out bledy), string.Join("; ", bledy ?? new string[0]));
        }

        /// <summary>Stopień umiarkowany ze schorzeniem szczególnym (psychicznym): kwota ustalona 1200 + 1200, dofinansowanie 2400 x 0,5.</summary>
        [Fact]
        public void Eksportuj_UmiarkowanySchorzenieSzczegolne_KwotaUstalona2400()
        {
            // CzyPsychiczne = 1 moves the half-time share from normUmiarkowany to normSUmiarkowany
            // and doubles the fixed amount.
            baza.PolBezW("update KPKOPInwal set CzyPsychiczne = 1 where NrEwid = 7");

            IFormularz f = Assert.Single(new Infra.KP.PFRON.EksportSodir.InfDP_9.CntrlFormularz(upr)
                .Eksportuj(new Infra.Typy.RokMiesiac(2024, 3), "KBR", "KSK", false, new DateTime(2024, 4, 1), false));

            Assert.Equal("0,500", f.XML.SelectSingleNode("//normSUmiarkowany").InnerText);
            Assert.Equal("2400,00", f.XML.SelectSingleNode("//kwUstalona").InnerText);
            Assert.Equal(1200m, f.DajWartosc(Infra.KP.PFRON.EksportSodir.InfDP_9.CntrlFormularz.KluczWartosciKWDOF));
        }
    }
}
