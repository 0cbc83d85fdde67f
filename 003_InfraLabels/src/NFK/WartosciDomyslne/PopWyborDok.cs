namespace Infra.NFK.ZarzadzanieRaportami.WartosciDomyslne
{
    /// <summary>Okienko wskazania zapisanego wyboru dokumentów (FKWyborDokWyk).</summary>
    public class PopWyborDok : PopWyboru
    {
        public PopWyborDok()
            : base(CntrlZarzadzanieRaportami.RodzajWyboru.Dokumentow)
        {
        }

        /// <summary>Kod wyboru: "G|symbol" publiczny, "P|symbol" prywatny operatora.</summary>
        public string WyborDok
        {
            get { return Wybor; }
            set { Wybor = value; }
        }
    }
}
