namespace Faktura.FendaRo.CSRaportSprzedazy
{
    using System;
    using Infra.Bezpieczenstwo;

    /// <summary>
    /// Program raportu sprzedaży gazet (CntrlGazety.RaportSprzedazy): parametry i liczniki, które czytają i sumują
    /// jego zadania UtworzROBa714 (zbiór roboczy rozchodów) i Drukuj714 (wydruk).
    /// </summary>
    public class CSRaportSprzedazy
    {
        private Uprawnienia upr;
        private CntrlGazety cntrl;

        // parametry raportu: rok i przedział numerów gazet, daty graniczne, rodzaje pozycji
        public decimal vRok = DateTime.Today.Year;
        public decimal vODNumeruNr = 1;
        public decimal vDONumeruNr = 9999;
        public DateTime vWydaneDoDnia = DateTime.Today;
        public DateTime vZwrotyDoDnia = DateTime.Today;
        public DateTime vFakturyDoDnia = DateTime.Today;
        public bool vSprzedane = true;
        public bool vNiezafakturowane = true;
        public bool vZbiorowka;
        public string v_Wersja = typeof(CSRaportSprzedazy).Assembly.GetName().Version.ToString();

        // sumy wydruku: na pozycji, na numerze (nakład) i ogółem
        public decimal vSprzedIlosc, vSprzedWartosc, vZwrotyIlosc, vZwrotyWartosc, vNieplatneIlosc, vNieplatneZwrotyIlosc;
        public decimal vNakladSprzedIlosc, vNakladSprzedWartosc, vNakladZwrotyIlosc, vNakladZwrotyWartosc, vNakladNieplatneIlosc, vNakladNieplatneZwrotyIlosc;
        public decimal vOgNakladIlosc, vOgSprzedIlosc, vOgSprzedWartosc, vOgZwrotyIlosc, vOgZwrotyWartosc, vOgNieplatneIlosc, vOgNieplatneZwrotyIlosc;

        public CSRaportSprzedazy(Uprawnienia pUpr, CntrlGazety pCntrl)
        {
            upr = pUpr;
            cntrl = pCntrl;
        }

        // zbiór roboczy, potem wydruk
        public void Run()
        {
            UtworzROBa714.Provide(this).Run();
            Drukuj714.Provide(this).Run();
        }
    }
}
