/*
 * Edits one AMGrupRoMa entry with boxes for syGrRoMaj, naGrRoMaj and opis; the symbol box turns
 * read-only once an entry is loaded.
 */
using Infra.Bezpieczenstwo;

namespace Infra.Zentenor
{
    /// <summary>Grupa rodzajów majątku: dopisanie i zmiana pozycji (CntrlAMGrupRoMa).</summary>
    public class FrmAMGrupRoMaDM : FrmAMSlownikDM<AMGrupRoMa>
    {
        public FrmAMGrupRoMaDM(Uprawnienia upr, CntrlAMGrupRoMa cntrl, AMGrupRoMa modyfikowany = null)
            : base(upr, "Grupa rodzajów majątku", modyfikowany, "syGrRoMaj|Symbol|10|1", "naGrRoMaj|Nazwa|60|1", "opis|Opis|255|0")
        {
        }
    }
}
