using System.Drawing;

namespace Infra.GarmeTor
{
    /// <summary>
    /// Węzeł modelu struktury organizacyjnej (Tag węzłów drzew UcXSOTree i FrmXSODefDM): segment
    /// (symbol słownika SySlow, jego nazwa i kolor ramki) albo element segmentu (dodatkowo kod
    /// elementu); LpPoz - numer pozycji zapisanej w XSODef, null dla węzła jeszcze nie zapisanego.
    /// </summary>
    public class WezelModelu
    {
        public string SySlow { get; set; }
        public string Nazwa { get; set; }
        public Color Kolor { get; set; }
        public string Kod { get; set; }
        public short? LpPoz { get; set; }

        public WezelModelu()
        {
        }

        public WezelModelu(string sySlow, string nazwa, Color kolor)
            : this(sySlow, nazwa, kolor, null, null)
        {
        }

        public WezelModelu(string sySlow, string nazwa, Color kolor, string kod)
            : this(sySlow, nazwa, kolor, kod, null)
        {
        }

        public WezelModelu(string sySlow, string nazwa, Color kolor, string kod, short? lpPoz)
        {
            SySlow = sySlow;
            Nazwa = nazwa;
            Kolor = kolor;
            Kod = kod;
            LpPoz = lpPoz;
        }
    }
}
