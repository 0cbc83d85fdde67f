namespace Infra.KP.Kadry.KPPLA
{
    /// <summary>
    /// Roczne rozliczenie podatku pracownika (CntrlKPPla.KPPLA_Podatek_RR): odliczenia od przychodu i od podatku
    /// z oświadczenia rocznego, dochód, podatek według skali i jej stopa, ulga z kategorią; wydruk kartoteki
    /// podatkowej (RptPodatkiPrac_Druk) pokazuje je w podsumowaniu.
    /// </summary>
    public class RozliczenieRocznePodatku
    {
        public decimal OdliczOdPrzych;
        public decimal Dochod;
        public decimal Podatek;
        public decimal Stopa;
        public decimal Ulga;
        public decimal OdliczOdPodatku;
        public string UlgaKategoria;
    }
}
