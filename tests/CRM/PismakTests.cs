/*
 * Checks that the letter window lists the contractors of the dictionary chosen in it, with none of
 * them ticked. The test registers dictionary KTH, backed by table XSlKth, and adds two contractors
 * to it. WierszeOkna then reads the SyKth, NaSkrKth and Wybor columns of each row.
 */
using System;
using CRM;
using Xunit;

namespace Infra.Tests.CRM
{
    /// <summary>Pismak (CntrlPismak.Pokaz, FrmPismak): kontrahenci kartoteki wybranej w oknie, do zaznaczenia pod pismo.</summary>
    public class PismakTests : CRMBaza
    {
        [Fact]
        public void Pismak_Pokaz_KontrahenciKartoteki()
        {
            // Header row for dictionary KTH. Tabela points it at XSlKth, where the contractors
            // below are stored.
            baza.PolBezW("insert into XNagObEw (SySlow, Kategoria, CechaKat, LpPrezentacji, NzSlow, KlasaDanych, NzKlasyDanych, TypSymb, DlSymbInst, DlSymbUzyt, CzySymbWgStrukt, Opis, ZakresOd, ZakresDo, NrAuto, PodzOkresy, Tabela, SymbolModulu, Akceptacja, OperA, DataCzasA, Obraz, Oper, DataCzas, KonstrukcjaWykazu, UdostepnioneFK) " +
                "values ('KTH', 'K', 'O', 1, 'Odbiorcy', 'XSlKth', 'Kontrahenci', 'A', 20, 20, 0, '', '', '', 0, 0, 'XSlKth', 'XX', 0, 'JAN', '2024-01-01', '', 'JAN', '2024-01-01', 'N', 0)");
            baza.PolBezW("insert into XSlKth(SySlow, SyKth, NaSkrKth, NaKth1) values ('KTH', 'K001', 'Okmet', 'Okmet Sp. z o.o.')");
            baza.PolBezW("insert into XSlKth(SySlow, SyKth, NaSkrKth, NaKth1) values ('KTH', 'K002', 'Bimet', 'Bimet S.A.')");

            // Each expected row is symbol, short name and selection flag joined by '|'. False on
            // both rows means the window starts with no contractor selected.
            Assert.Equal(new[] { "K001|Okmet|False", "K002|Bimet|False" }, WierszeOkna("CntrlPismak", "FrmPismak", "SyKth", "NaSkrKth", "Wybor"));
        }
    }
}
