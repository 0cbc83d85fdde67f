using System;

namespace Infra.NFK.ZarzadzanieRaportami
{
    // NFK.dll (the accounting module) is not in the first commit; the names of it that the label functions use
    // are written here, in the part that uses them, in the namespace the callers use.

    /// <summary>Nagłówek zapisanego wyboru kont (FKWyborKontWyk); niepusty operator_ - wybór prywatny operatora.</summary>
    public class FKWyborKontWyk
    {
        public int? okresO;
        public string operator_ = "";
        public string wyborKontSymbDef = "";
        public string wyborKontNzDef = "";
        public string oper;
        public DateTime? dataCzas;
    }
}
