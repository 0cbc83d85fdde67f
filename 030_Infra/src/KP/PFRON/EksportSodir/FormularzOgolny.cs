/*
 * Wraps one XML form with its name, an optional set of decimal values keyed by code, and the
 * validator that checks it. Callers read values by code and ask the form to validate its own
 * document. The shorter constructor passes a null value map.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using Infra.Xml;

namespace Infra.KP.PFRON.EksportSodir
{
  public class FormularzOgolny : IFormularz
  {
    private Dictionary<string, decimal> wartosci;
    private XmlValidator validator;

    public FormularzOgolny(XmlDocument xml, string nazwa, XmlValidator validator)
      : this(xml, nazwa, validator, null)
    {
      
    }

    public FormularzOgolny(XmlDocument xml, string nazwa, XmlValidator validator, Dictionary<string, decimal> wartosci)
    {
      XML = xml;
      Nazwa = nazwa;
      this.validator = validator;
      this.wartosci = wartosci;
    }

    public string Nazwa { get; private set; }

    public XmlDocument XML { get; private set; }

    /// <summary>
    /// Returns null, not an empty array, both when no map was given and when the map is empty.
    /// </summary>
    public string[] KodyWartosci
    {
      get
      {
        string[] tmp = null;
        if (wartosci != null && wartosci.Count > 0)
        {
          tmp = wartosci.Keys.ToArray();
        }
        return tmp;
      }
    }

    public decimal? DajWartosc(string kodWartosci)
    {
      decimal? wartosc = null;
      decimal tmp;
      if (wartosci != null && wartosci.TryGetValue(kodWartosci, out tmp))
      {
        wartosc = tmp;
      }
      return wartosc;
    }

    /// <summary>
    /// The form counts as valid when the validator returns either null or an empty array; bledy is
    /// the validator's result unchanged.
    /// </summary>
    public bool Waliduj(out string[] bledy)
    {
      bledy = validator.Validate(XML);
      bool walidacja = bledy == null || bledy.Length == 0;
      return walidacja;
    }
  }
}
