/*
 * Header values for a printout, with the person's names and operators as strings and two
 * SymbolOpis values, with no logic of its own.
 */
using Infra.GarmeTor.XKP.StrukturyDanychKP;

namespace Infra.KP.Kadry.KPEKP.Model
{
    public class KPCzPEwidWydrukDaneNaglowkowe
    {
        public string ImiePracownika { get; set; }
        public string NazwiskoPracownika { get; set; }
        public SymbolOpis StanowiskoPracy { get; set; }
        public SymbolOpis KomorkaOrg { get; set; }
        public string OperatorZatwierdzajacy { get; set; }
        public string OperatorSporzadzajacy { get; set; }
    }

}
