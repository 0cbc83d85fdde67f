using System;

namespace Infra.NFK
{
    // NFK.dll (the accounting module) is not in the first commit; the names of it that the label functions use
    // are written here, in the part that uses them, in the namespace the callers use (Infra.NFK, as CRM's
    // payment reminders name it; the label code in Infra.NFK.ZarzadzanieRaportami finds it there too).

    /// <summary>Nagłówek zapisanego wyboru kont (FKWyborKontWyk); niepusty operator_ - wybór prywatny operatora.</summary>
    public class FKWyborKontWyk
    {
        public int? okresO;
        public string operator_ = "";
        public string wyborKontSymbDef = "";
        public string wyborKontNzDef = "";
        public string wyborKontOpis = "";
        public int wyborKontRodzaj;
        public bool czyDomyslny;
        public string operZaloz;
        public DateTime? dataCzasZaloz;
        public string oper;
        public DateTime? dataCzas;

        public FKWyborKontWyk()
        {
        }

        /// <summary>Nagłówek wyboru kont ze wszystkimi polami (jak go tworzy okno przypomnień o zapłacie dla wyboru wpisanego ręcznie).</summary>
        public FKWyborKontWyk(int? okresO, string operator_, string wyborKontSymbDef, string wyborKontNzDef, string wyborKontOpis,
            int wyborKontRodzaj, bool czyDomyslny, string operZaloz, DateTime? dataCzasZaloz, string oper, DateTime? dataCzas)
        {
            this.okresO = okresO;
            this.operator_ = operator_;
            this.wyborKontSymbDef = wyborKontSymbDef;
            this.wyborKontNzDef = wyborKontNzDef;
            this.wyborKontOpis = wyborKontOpis;
            this.wyborKontRodzaj = wyborKontRodzaj;
            this.czyDomyslny = czyDomyslny;
            this.operZaloz = operZaloz;
            this.dataCzasZaloz = dataCzasZaloz;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }
    }
}
