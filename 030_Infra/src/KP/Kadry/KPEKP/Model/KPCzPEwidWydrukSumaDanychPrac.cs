/*
 * Twelve non-nullable decimal properties with no logic. Each reads 0 until set, unlike the
 * nullable hour fields of KPCzPEwidWydrukDanePracy.
 */
using Infra.GarmeTor.XKP.StrukturyDanychKP;

namespace Infra.KP.Kadry.KPEKP.Model
{
    public class KPCzPEwidWydrukSumaDanychPrac
    {
        public decimal SumaGodzNom { get; set; }
        public decimal SumaCzasAbs { get; set; }
        public decimal SumaGodzPracHarm { get; set; }
        public decimal SumaGodzPracNadl { get; set; }
        public decimal SumaGodz2ZmBezNocy { get; set; }
        public decimal SumaGodz3ZmBezNocy { get; set; }
        public decimal SumaGodzNocne { get; set; }
        public decimal SumaGodzSWiN { get; set; }
        public decimal SumaGodzDniWolne { get; set; }
        public decimal SumaGodzGotowosci { get; set; }
        public decimal SumaKontrolnaGodzinDlaPlac { get; set; }
        public decimal SumaKontrolnaCzasuPracy { get; set; }
    }    
}
