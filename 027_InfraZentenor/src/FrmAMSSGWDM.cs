/*
 * Edits one AMSSGW entry with boxes for syGoWy, naGoWy and opis; the symbol box turns read-only
 * once an entry is loaded.
 */
using Infra.Bezpieczenstwo;

namespace Infra.Zentenor
{
    /// <summary>Sposób gospodarczego wykorzystania: dopisanie i zmiana pozycji (CntrlAMSSGW).</summary>
    public class FrmAMSSGWDM : FrmAMSlownikDM<AMSSGW>
    {
        public FrmAMSSGWDM(Uprawnienia upr, CntrlAMSSGW cntrl, AMSSGW modyfikowany = null)
            : base(upr, "Sposób gospodarczego wykorzystania", modyfikowany, "syGoWy|Symbol|10|1", "naGoWy|Nazwa|60|1", "opis|Opis|255|0")
        {
        }
    }
}
