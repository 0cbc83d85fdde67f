/*
 * Holds a set of properties keyed by the Konto string, ordered by Konto and copyable through
 * ICloneable.
 */
using System;
using Infra.Bazy;
using Infra.Standardy;
using Infra.Narzedzia;
using Infra.Fkd;
using Infra.Formy;

namespace Infra.GarmeTor
{
  public class XTPKOpisSkrot : IComparable<XTPKOpisSkrot>, ICloneable
  {
    public XTPKOpisSkrot()
    {
    }
    public XTPKOpisSkrot(string konto)
    {
      this.Konto = konto;
    }
    public String Konto { get; set; }
    public String NzKonta { get; set; }
    public Boolean Ksiegowalny { get; set; }
    public Int16 Poziom { get; set; }
    public String StronaSalda { get; set; }
    public String JakieSaldo { get; set; }
    public String SySlow { get; set; }
    public String Analityka { get; set; }
    public Int16 StatusDopisaniaInt { get; set; }
    public String TpKonta { get; set; }
    public String RdKonta { get; set; }
    public Boolean Walutowe { get; set; }
    public Boolean Rozrachunkowe { get; set; }
    public Char RodzRozrach { get; set; }
    public Boolean JestKomentarz { get; set; }
    #region IComparable<XTPKOpisSkrot> Members
    /// <summary>
    /// Uses the culture-sensitive string.CompareTo on Konto, so sorting needs a non-null Konto on
    /// this and a non-null other.
    /// </summary>
    public int CompareTo(XTPKOpisSkrot other)
    {
      return Konto.CompareTo(other.Konto);
    }
    #endregion
    #region ICloneable Members
    /// <summary>
    /// Makes a shallow copy; every property is a value type or an immutable string, so the copy
    /// shares no mutable state.
    /// </summary>
    public object Clone()
    {
      return this.MemberwiseClone();
    }
    #endregion
  }
}
