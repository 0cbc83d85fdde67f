namespace Infra.KP.Kadry.KPPLA
{
    /// <summary>
    /// Roczne sumy podatkowe pracownika z KPPodatki (KPPodatki.DajSumyDlaPracownikaIRoku): przychód, koszty,
    /// odliczenia, ulga, składka zdrowotna do odliczenia, podatek pobrany i zaniechany oraz korekty kosztów i ulgi.
    /// </summary>
    public class PodatkiSuma
    {
        public decimal SKwotaPrzych;
        public decimal SKwotaKUP;
        public decimal SOdliczZUS;
        public decimal SOdliczInnePrzych;
        public decimal SDoPodatku;
        public decimal SKwotaUlgi;
        public decimal SOdliczNFZ;
        public decimal SOdliczInnePodat;
        public decimal SPodatek;
        public decimal SPodatekZaniechany;
        public decimal SKUP;
        public decimal SUlga;
    }
}
