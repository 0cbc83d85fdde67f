using System.Xml;

namespace Infra.KP.PFRON.EksportSodir
{
  /// <summary>
  /// Formularz do programu SODiR (INF-DP, WND): dokument XML do zapisania w pliku, jego nazwa,
  /// wartości przekazywane dalej (np. kwota dofinansowania) i walidacja ze schematem.
  /// </summary>
  public interface IFormularz
  {
    string Nazwa { get; }

    XmlDocument XML { get; }

    string[] KodyWartosci { get; }

    decimal? DajWartosc(string kodWartosci);

    bool Waliduj(out string[] bledy);
  }
}
