/*
 * Turns a stored transport state code back into the enum by comparing it with DajKod of each value
 * in turn. Any other code, including null, throws ArgumentException, so unexpected stored codes
 * are not silently read as Nieokreslony.
 */
using System;

namespace Infra.PakietPrzewozowy.Transporty
{
    /// <summary>Klasa parsująca kod StanTransportuEnum zapisany w bazie (odwrotność DajKod).</summary>
    public static class StanTransportuEnumParser
    {
        public static StanTransportuEnum Parse(string kod)
        {
            if (kod == StanTransportuEnumRozszerzenia.DajKod(StanTransportuEnum.Nieokreslony))
                return StanTransportuEnum.Nieokreslony;
            if (kod == StanTransportuEnumRozszerzenia.DajKod(StanTransportuEnum.Wprowadzony))
                return StanTransportuEnum.Wprowadzony;
            if (kod == StanTransportuEnumRozszerzenia.DajKod(StanTransportuEnum.Wyslany))
                return StanTransportuEnum.Wyslany;
            if (kod == StanTransportuEnumRozszerzenia.DajKod(StanTransportuEnum.Zakonczony))
                return StanTransportuEnum.Zakonczony;
            if (kod == StanTransportuEnumRozszerzenia.DajKod(StanTransportuEnum.Anulowany))
                return StanTransportuEnum.Anulowany;
            // Reached by any code that matches none of the five, for example "XX" or null.
            throw new ArgumentException("kod");
        }
    }
}
