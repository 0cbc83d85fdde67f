/*
 * Holds a font's minimum and preferred sizes in points and the four page margins in millimetres as
 * plain settable values, with no checks of its own.
 */
namespace Wydruki.Prezentacja
{
  /// <summary>
  /// Parametry czcionki wyliczone na podstawie preferowanej wielkości
  /// </summary>
  public class ParametryCzcionkiWgPreferowanejWielkosci
  {
    public decimal MimalnaWielkoscPt { get; set; }

    public decimal PreferowanaWielkoscPt { get; set; }

    public decimal MarginesLewoMM { get; set; }

    public decimal MarginesPrawoMM { get; set; }

    public decimal MarginesGoraMM { get; set; }

    public decimal MarginesDolMM { get; set; }
  }
}
