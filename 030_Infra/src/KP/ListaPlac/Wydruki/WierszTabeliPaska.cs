/*
 * Holds one slip table row of four cells, each with a name, an amount and a sector, all arrays
 * sized four on construction.
 */
namespace Infra.KP.ListaPlac.Wydruki
{
    public class WierszTabeliPaska
    {
        public WierszTabeliPaska() {
            NazwaSkladnika = new string[4];
            Wartosc = new decimal[4];
            Sektor = new int[4];
        }
        public string[] NazwaSkladnika { get; set; }
        public decimal[] Wartosc { get; set; }
        public int[] Sektor { get; set; }
    }
}
