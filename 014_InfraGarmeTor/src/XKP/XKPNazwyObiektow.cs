/*
 * Static read-only properties return fixed Polish display-name literals; the class itself holds no
 * instance state.
 */
namespace Infra.GarmeTor.XKP

{
    public class XKPNazwyObiektow

    {

        #region static

        public static string KPKUPiCoprace { get { return "UMOWA O PRACĘ"; } }

        static public string KPKUPlace { get { return "SKŁADNIK WYNAGRODZENIA"; } }

        static public string XSlSkPl { get { return "SŁOWNIK SKŁADNIKÓW PŁAC"; } }

        #endregion



    }

}
