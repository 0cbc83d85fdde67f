/*
 * Defines one row of the contribution CSV: the shared participant columns plus four amounts, the
 * reduction flag and the period.
 */
namespace Infra.KP.PPK.PlikiWymiany.PekaoEPPK_CSV
{
    public class SkladkaPPKzCSV : UczestnikzCSV
    {
        public decimal WARTOSC_PODST_PRACOWNIKA { get; set; }
        public decimal WARTOSC_DODATK_PRACOWNIKA { get; set; }
        public decimal WARTOSC_PODST_PRACODAWCY { get; set; }
        public decimal WARTOSC_DODATK_PRACODAWCY { get; set; }
        /// <summary>
        /// Holds "T" or "N" as set by PlikPPKSkladki.
        /// </summary>
        public string UCZ_OBNIZ_SKL_POD { get; set; }

        public int ZA_MIESIAC { get; set; }
        public int ZA_ROK { get; set; }

    }

}
