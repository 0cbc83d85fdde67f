/*
 * Turns a short orientation code back into its enum value, the reverse of DajKod.
 */
using System;

namespace Wydruki.Podstawy
{
  /// <summary>
  /// Klasa parsująca krótki kod orientacji strony
  /// </summary>
  public static class OrientacjaStronyEnumParser
  {
    public static OrientacjaStronyEnum Parse(string kod)
    {
      // Each code is compared with what DajKod returns, so the two stay in step: "I" gives
      // Pionowa, a single space gives Domyslna, and null or any other string throws
      // ArgumentException.
      if (kod == OrientacjaStronyEnumRozszerzenia.DajKod(OrientacjaStronyEnum.Domyslna))
        return OrientacjaStronyEnum.Domyslna;
      else if (kod == OrientacjaStronyEnumRozszerzenia.DajKod(OrientacjaStronyEnum.Pionowa))
        return OrientacjaStronyEnum.Pionowa;
      else if (kod == OrientacjaStronyEnumRozszerzenia.DajKod(OrientacjaStronyEnum.Pozioma))
        return OrientacjaStronyEnum.Pozioma;
      else
        throw new ArgumentException("kod");
    }
  }
}
