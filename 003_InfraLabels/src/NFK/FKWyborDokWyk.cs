using System;

namespace Infra.NFK.ZarzadzanieRaportami
{
    /// <summary>Nagłówek zapisanego wyboru dokumentów (FKWyborDokWyk); niepusty operator_ - wybór prywatny operatora.</summary>
    public class FKWyborDokWyk
    {
        public int? okresO;
        public string operator_ = "";
        public string wyborDokSymbDef = "";
        public string wyborDokNzDef = "";
        public string oper;
        public DateTime? dataCzas;
    }
}
