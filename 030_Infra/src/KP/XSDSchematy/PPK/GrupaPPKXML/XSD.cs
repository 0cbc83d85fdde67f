namespace Infra.KP.XSDSchematy.PPK.GrupaPPKXML
{
  /// <summary>
  /// Znacznik zasobów: schemat pliku GRUPA_PPK (PPK-PRACODAWCA-DO-PZIP.xsd) jest osadzony w bibliotece
  /// w przestrzeni nazw tej klasy; ResourcesXmlResolver(typeof(XSD)) czyta go stąd.
  /// </summary>
  public class XSD
  {
  }
}
