/*
 * Edits one AMSTyp entry with boxes for syTyp, naTyp and opis, the first read-only when changing.
 */
using Infra.Bezpieczenstwo;

namespace Infra.Zentenor
{
    /// <summary>Typ obiektu: dopisanie i zmiana pozycji (CntrlAMSTyp).</summary>
    public class FrmAMSTypDM : FrmAMSlownikDM<AMSTyp>
    {
        public FrmAMSTypDM(Uprawnienia upr, CntrlAMSTyp cntrl, AMSTyp modyfikowany = null)
            : base(upr, "Typ obiektu", modyfikowany, "syTyp|Symbol|10|1", "naTyp|Nazwa|60|1", "opis|Opis|255|0")
        {
        }
    }
}
