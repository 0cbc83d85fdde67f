namespace Infra.NFK.ZarzadzanieRaportami.WartosciDomyslne
{
    /// <summary>Okienko wskazania zapisanego wyboru kont (FKWyborKontWyk).</summary>
    public class PopWyborKont : PopWyboru
    {
        public PopWyborKont()
            : base(CntrlZarzadzanieRaportami.RodzajWyboru.Kont)
        {
        }

        /// <summary>Kod wyboru: "G|symbol" publiczny, "P|symbol" prywatny operatora.</summary>
        public string WyborKont
        {
            get { return Wybor; }
            set { Wybor = value; }
        }
    }
}
