using System;

namespace Infra.NFK.ZarzadzanieRaportami
{
    /// <summary>Nagłówek zapisanego wyboru obiektów ewidencji (FKWyborObEwWyk); niepusty operDef - wybór prywatny operatora.</summary>
    public class FKWyborObEwWyk
    {
        public int? okresO;
        public string operDef = "";
        public string wyborObEwSymbDef = "";
        public string wyborObEwNzDef = "";
        public string oper;
        public DateTime? dataCzas;
    }
}
