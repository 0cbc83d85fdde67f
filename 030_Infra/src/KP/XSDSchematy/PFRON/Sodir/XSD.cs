namespace Infra.KP.XSDSchematy.PFRON.Sodir
{
  /// <summary>
  /// Znacznik zasobów: schematy SODiR (infdp8.xsd, infdp9.xsd, wnd6_mod.xsd) są osadzone w bibliotece
  /// w przestrzeni nazw tej klasy; ResourcesXmlResolver(typeof(XSD)) czyta je stąd.
  /// </summary>
  public class XSD
  {
  }
}
