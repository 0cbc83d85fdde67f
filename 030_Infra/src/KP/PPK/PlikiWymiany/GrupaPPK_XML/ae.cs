using System.Collections.Generic;

namespace Infra.KP.PPK.PlikiWymiany.GrupaPPK_XML
{
  /// <summary>
  /// Zdarzenia PPK jednej osoby (grupa po numerze ewidencyjnym) w plikach GRUPA_PPK: numer ewidencyjny i jej zdarzenia.
  /// Równość po wartościach, jak typ anonimowy, w miejscu którego stoi.
  /// </summary>
  internal sealed class ae<TNrEwid, TZdarzenia>
  {
    public TNrEwid NrEwid { get; }
    public TZdarzenia Zdarzenia { get; }

    public ae(TNrEwid nrEwid, TZdarzenia zdarzenia)
    {
      NrEwid = nrEwid;
      Zdarzenia = zdarzenia;
    }

    public override bool Equals(object obj)
    {
      ae<TNrEwid, TZdarzenia> inny = obj as ae<TNrEwid, TZdarzenia>;
      return inny != null && EqualityComparer<TNrEwid>.Default.Equals(NrEwid, inny.NrEwid)
        && EqualityComparer<TZdarzenia>.Default.Equals(Zdarzenia, inny.Zdarzenia);
    }

    public override int GetHashCode()
    {
      return EqualityComparer<TNrEwid>.Default.GetHashCode(NrEwid) * -1521134295 + EqualityComparer<TZdarzenia>.Default.GetHashCode(Zdarzenia);
    }
  }
}
