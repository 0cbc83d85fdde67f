/*
 * Three groups, each an array of KPCzPEwidWydrukGodzinySkladnika paired with its own decimal. The
 * decimals are set on their own and are not computed from the arrays, and the arrays stay null
 * until assigned.
 */
using Infra.GarmeTor.XKP.StrukturyDanychKP;

namespace Infra.KP.Kadry.KPEKP.Model
{
    public class KPCzPEwidWydrukZestawienieWgSklanikow 
    {
        public KPCzPEwidWydrukGodzinySkladnika[] SkladnikiAbsencji { get; set; }
        public decimal SumaGodzinAbsencji { get; set; }

        public KPCzPEwidWydrukGodzinySkladnika[] SkladnikiPracy { get; set; }
        public decimal SumaGodzinPracy { get; set; }

        public KPCzPEwidWydrukGodzinySkladnika[] SkladnikiGotowosci { get; set; }
        public decimal SumaGodzinGotowosci { get; set; }
    }
}
