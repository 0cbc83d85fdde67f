/*
 * Declares the reads behind the monthly employment-movement reports. There is one month-wide query
 * each for the ordinary and the internal report. The rest are per-contract lookups keyed by
 * contract type, registry number and contract number, several of them also by change date. Each
 * method returns its own typed dataset.
 */
using System;
using Infra.KP.RaportyZatrudnienia.Model;

namespace Infra.KP.RaportyZatrudnienia.DostepDoDanych
{
  using StrukturyDanychKP = Infra.GarmeTor.XKP.StrukturyDanychKP;

  /// <summary>
  /// Odczyty danych raportów ruchu zatrudnienia (RaportyZatrudnieniaDane); kontrolery raportów
  /// przyjmują je przez ten kontrakt.
  /// </summary>
  public interface IRaportyZatrudnieniaDane
  {
    /// <summary>
    /// Takes the contract type as TypUmowyEnum, while the per-contract reads below take it as a
    /// string.
    /// </summary>
    DSRuchZatrMies DajDSRuchZatrMies(int rok, int miesiac, StrukturyDanychKP.TypUmowyEnum typUmowy, string sySlow);
    DSRuchZatrMiesDaneKodAE DajDaneKodUmowyAlubE(string typUmowy, int nrEwid, string nrUmowy);
    DSRuchZatrMiesDaneKodBC DajDaneKodUmowyBlubC(string typUmowy, int nrEwid, string nrUmowy, DateTime dataZmiany);
    DSRuchZatrMiesDaneKodDF DajDaneKodUmowyDlubF(string typUmowy, int nrEwid, string nrUmowy);
    DSRuchZatrMiesKomorkaEtat DajKomorkeEtatDlaAlubE(string typUmowy, int nrEwid, string nrUmowy, DateTime dataZmiany);
    DSRuchZatrMiesKomorkaEtat DajKomorkeEtatDlaBCDlubF(string typUmowy, int nrEwid, string nrUmowy, DateTime dataZmiany);
    /// <summary>
    /// Uses TypUmowyOPraceEnum and takes a second dictionary symbol, sySlowSlKOrg, besides sySlow.
    /// </summary>
    DSWewRuchZatrMies DajDSWewRuchZatrMies(int rok, int miesiac, StrukturyDanychKP.TypUmowyOPraceEnum typUmowy, string sySlow, string sySlowSlKOrg);
    /// <summary>
    /// Kryt1 to Kryt8 share one parameter list and differ only in the dataset type they return.
    /// </summary>
    DSStatRuchZatrMiesKryt1 DajDSStatRuchZatrMiesKryt1(string typUmowy, int nrEwid, string nrUmowy, DateTime dataZmiany);
    DSStatRuchZatrMiesKryt2 DajDSStatRuchZatrMiesKryt2(string typUmowy, int nrEwid, string nrUmowy, DateTime dataZmiany);
    DSStatRuchZatrMiesKryt3 DajDSStatRuchZatrMiesKryt3(string typUmowy, int nrEwid, string nrUmowy, DateTime dataZmiany);
    DSStatRuchZatrMiesKryt4 DajDSStatRuchZatrMiesKryt4(string typUmowy, int nrEwid, string nrUmowy, DateTime dataZmiany);
    DSStatRuchZatrMiesKryt5 DajDSStatRuchZatrMiesKryt5(string typUmowy, int nrEwid, string nrUmowy, DateTime dataZmiany);
    DSStatRuchZatrMiesKryt6 DajDSStatRuchZatrMiesKryt6(string typUmowy, int nrEwid, string nrUmowy, DateTime dataZmiany);
    DSStatRuchZatrMiesKryt7 DajDSStatRuchZatrMiesKryt7(string typUmowy, int nrEwid, string nrUmowy, DateTime dataZmiany);
    DSStatRuchZatrMiesKryt8 DajDSStatRuchZatrMiesKryt8(string typUmowy, int nrEwid, string nrUmowy, DateTime dataZmiany);
  }
}
