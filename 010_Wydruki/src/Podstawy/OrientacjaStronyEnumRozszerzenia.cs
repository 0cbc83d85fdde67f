using System;

namespace Wydruki.Podstawy
{
  /// <summary>
  /// Klasa rozszerzenia enum'a OrientacjaStronyEnum.
  /// </summary>
  public static class OrientacjaStronyEnumRozszerzenia
  {
    // Krótki kod
    public static string DajKod(this OrientacjaStronyEnum orientacja)
    {
      // A space means default, "I" portrait, "O" landscape. OrientacjaStronyEnumParser compares
      // against these, so changing a code changes what parses. Any other enum value throws
      // ArgumentException.
      switch (orientacja)
      {
        case OrientacjaStronyEnum.Domyslna: return " "; // domyślna
        case OrientacjaStronyEnum.Pionowa: return "I"; // pionowa
        case OrientacjaStronyEnum.Pozioma: return "O"; // pozioma
        default: throw new ArgumentException("orientacja");
      }
    }

    // Wartość dostępna do prezentowania osobie
    public static string DajOpis(this OrientacjaStronyEnum orientacja)
    {
      switch (orientacja)
      {
        case OrientacjaStronyEnum.Domyslna: return "Domyślna"; // domyślna
        case OrientacjaStronyEnum.Pionowa: return "Pionowa"; // pionowa
        case OrientacjaStronyEnum.Pozioma: return "Pozioma"; // pozioma
        default: throw new ArgumentException("orientacja");
      }
    }
  }
}
