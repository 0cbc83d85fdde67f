using System;

namespace Infra.NFK.ZarzadzanieRaportami
{
    /// <summary>
    /// Jeden wiersz definicji wyboru kont: działanie ('+' dołącz, '-' wyłącz) i rodzaj ('M' maska konta,
    /// 'P' przedział kont od-do, 'T' konto z planu kont).
    /// </summary>
    public class FKWyborKontDef
    {
        public int? okresO;
        public string operator_ = "";
        public string wyborKontSymbDef = "";
        public int? wyborKontLpDef;
        public char? wyborKontRodzDef;
        public char? wyborKontDzialanie;
        public string wyborKontKluczMaska = "";
        public string wyborKontPrzedzOd = "";
        public string wyborKontPrzedzDo = "";
        public string wyborKontKontoZTPK = "";
        public string operZaloz;
        public DateTime? dataCzasZaloz;
        public string oper;
        public DateTime? dataCzas;
    }
}
