namespace Infra.NFK.ZarzadzanieRaportami.WartosciDomyslne
{
    /// <summary>Okienko wskazania zapisanego wyboru obiektów ewidencji (FKWyborObEwWyk).</summary>
    public class PopWyborObEw : PopWyboru
    {
        public PopWyborObEw()
            : base(CntrlZarzadzanieRaportami.RodzajWyboru.ObiektowEwidencji)
        {
        }

        /// <summary>Kod wyboru: "G|symbol" publiczny, "P|symbol" prywatny operatora.</summary>
        public string WyborObEw
        {
            get { return Wybor; }
            set { Wybor = value; }
        }
    }
}
