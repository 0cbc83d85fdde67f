/*
 * Turns a stored direction code back into the enum by comparing it with DajKod of each value, so
 * the codes are defined only in the extension class. Any other code, including null, throws
 * ArgumentException.
 */
using System;

namespace Infra.PakietPrzewozowy.Transporty
{
    /// <summary>Klasa parsująca kod KierunekTransportuEnum zapisany w bazie (odwrotność DajKod).</summary>
    public static class KierunekTransportuEnumParser
    {
        public static KierunekTransportuEnum Parse(string kod)
        {
            if (kod == KierunekTransportuEnumRozszerzenia.DajKod(KierunekTransportuEnum.Nieokreslony))
                return KierunekTransportuEnum.Nieokreslony;
            if (kod == KierunekTransportuEnumRozszerzenia.DajKod(KierunekTransportuEnum.Wychodzacy))
                return KierunekTransportuEnum.Wychodzacy;
            if (kod == KierunekTransportuEnumRozszerzenia.DajKod(KierunekTransportuEnum.Przychodzacy))
                return KierunekTransportuEnum.Przychodzacy;
            // Reached by any unmatched code, for example "X" or null.
            throw new ArgumentException("kod");
        }
    }
}
