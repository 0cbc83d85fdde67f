namespace Faktura.FendaRo.CSKartotekaKontrahenta
{
    using System;
    using Infra.Bezpieczenstwo;

    /// <summary>
    /// Program wydruku kartoteki gazet kontrahentów (CntrlGazety.WydrukKartotekiKontrahenta): parametry i sumy,
    /// które czytają jego zadania UtworzROBa715 (zbiór roboczy) i Drukuj715 (wydruk).
    /// </summary>
    public class CSKartotekaKontrahenta
    {
        private Uprawnienia upr;

        // parametry: rok, przedział numerów gazet i symboli kontrahentów
        public decimal vRok = DateTime.Today.Year;
        public decimal vODNumeruNr = 1;
        public decimal vDONumeruNr = 9999;
        public string vSyKthlOD = "";
        public string vSyKthlDO = "zzzzzzzzzzzzzzz";
        public bool vZbiorowka;
        public bool vKoniecWydruku;
        public string vPictCena = "#####.##";
        public string v_Wersja = typeof(CSKartotekaKontrahenta).Assembly.GetName().Version.ToString();

        // sumy wydruku: na kontrahencie i ogółem
        public decimal vSprzedIlosc, vSprzedWartosc, vZwrotyIlosc, vOgSprzedIlosc, vOgSprzedWartosc, vOgZwrotyIlosc;

        public CSKartotekaKontrahenta(Uprawnienia pUpr)
        {
            upr = pUpr;
        }

        // zbiór roboczy, potem wydruk
        public void Run()
        {
            UtworzROBa715.Provide(this).Run();
            Drukuj715.Provide(this).Run();
        }
    }
}
