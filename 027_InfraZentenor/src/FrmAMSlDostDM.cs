/*
 * Edits one AMSlDost entry: symbol in dostawca, name, street, postal code, town, post office and
 * REGON, with the symbol locked when changing.
 */
using Infra.Bezpieczenstwo;

namespace Infra.Zentenor
{
    /// <summary>Dostawca: dopisanie i zmiana pozycji (CntrlAMSlDost).</summary>
    public class FrmAMSlDostDM : FrmAMSlownikDM<AMSlDost>
    {
        public FrmAMSlDostDM(Uprawnienia upr, CntrlAMSlDost cntrl, AMSlDost modyfikowany = null)
            : base(upr, "Dostawca", modyfikowany, "dostawca|Symbol|9|1", "naDostaw|Nazwa|60|1", "ulica|Ulica|40|0", "kodPoczt|Kod pocztowy|6|0", "miasto|Miasto|40|0", "poczta|Poczta|40|0", "regon1|REGON|14|0")
        {
        }
    }
}
