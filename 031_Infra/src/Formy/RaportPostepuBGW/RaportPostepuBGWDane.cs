namespace Infra.Formy.RaportPostepuBGW
{
    /// <summary>Stan pracy w zdarzeniu ProgressChanged RaportPostepuBGW: liczba kroków, wykonane kroki, ostatnia wiadomość.</summary>
    public class RaportPostepuBGWDane
    {
        public RaportPostepuBGWDane(int liczbaKrokow, int wykonane, string wiadomosc)
        {
            LiczbaKrokow = liczbaKrokow;
            Wykonane = wykonane;
            Wiadomosc = wiadomosc;
        }

        public int LiczbaKrokow { get; private set; }
        public int Wykonane { get; private set; }
        public string Wiadomosc { get; private set; }
    }
}
