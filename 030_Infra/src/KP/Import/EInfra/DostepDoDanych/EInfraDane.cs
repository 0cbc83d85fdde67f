/*
 * Reads leave absences that were entered from electronic requests and are still waiting for
 * acceptance, and wraps the database connection in a transaction. The injected DostepBd does the
 * database work. OtworzTransakcje and ZamknijTransakcje are meant to bracket other calls as a
 * pair.
 */
using Infra.Bazy;
using System.Data;
using Infra.KP.Import.EInfra.Model;
using Infra.KP.Dziedzinowa;
using Infra.Typy;
using Infra.GarmeTor.XKP;
using Infra.GarmeTor.XKP.StrukturyDanychKP;

namespace Infra.KP.Import.EInfra.DostepDoDanych
{
  public class EInfraDane : IEInfraDane
  {
    public EInfraDane(DostepBd baza)
    {
      this.baza = baza;
    }
    DostepBd baza;

    #region IEInfraDane Members

    /// <summary>
    /// The connection is opened before the transaction, and the result of opening the transaction
    /// is returned.
    /// </summary>
    public bool OtworzTransakcje()
    {
      baza.OtworzPolaczenie();
      return baza.OtworzTransakcje();
    }

    /// <summary>
    /// Commits or rolls back according to zatwierdzic, then closes the connection that
    /// OtworzTransakcje opened.
    /// </summary>
    public void ZamknijTransakcje(bool zatwierdzic)
    {
      baza.ZamknijTransakcje(zatwierdzic);
      baza.ZamknijPolaczenie();
    }

    public void DajWnioskiDoAkceptacji(DSWnioskiAkceptacja.KPAbsencDataTable dt)
    {
      // Selects only contract type '1' absences that are unaccepted and have no acceptance date,
      // and whose source-document symbol equals @0. The organisational unit comes from the latest
      // KPKHP change of type 'U' or 'A' dated on or before the absence start. Because that join
      // and the unit-name join are left outer joins, absences without such a record still come
      // back, with null unit columns.
      string sqlSelect = @"SELECT	Absenc.TypUmowy, Absenc.NrEwid, Absenc.NrAbsencji, Absenc.KodAbsencji, Absenc.DataOd, Absenc.DataDo, Absenc.TrybUdzielenia, Absenc.Opis10, Absenc.Zawiesza, XKOP.Imie1 XKOPImie, XKOP.Nazwisko XKOPNazwisko, KHP.Komorka KPKHPKomorka, KPSlKOrg.Nazwa KPSlKOrgNazwa, XSlSkPl.NazwaSkr XSlSkPlNazwaabsencji
FROM	KPAbsenc Absenc
INNER JOIN XKOP
	ON	XKOP.NrEwid = Absenc.NrEwid
	AND	XKOP.SySlow = 'XKP'
INNER JOIN XSlSkPl
	ON	XSlSkPl.KodSkl = Absenc.KodAbsencji
LEFT OUTER JOIN KPKHP KHP
	ON KHP.NrEwid = Absenc.NrEwid
	AND	KHP.TypUmowy = Absenc.TypUmowy
	AND KHP.NrUmowy = Absenc.NrUmowy
	AND KHP.DataZmiany =	(SELECT MAX(DataZmiany)
							 FROM	KPKHP KHPWew
							 WHERE	KHPWew.NrEwid = KHP.NrEwid
								AND	KHPWew.TypUmowy = KHP.TypUmowy
								AND KHPWew.NrUmowy = KHP.NrUmowy
								AND	KHPWew.TypZmiany IN ('U', 'A')
								AND KHPWew.DataZmiany <= Absenc.DataOd)
LEFT OUTER JOIN KPSlKOrg
	ON	KPSlKOrg.Kod = KHP.Komorka
	AND	KPSlKOrg.SySlow = 'XSK'
WHERE	Absenc.TypUmowy = '1'
	AND	Absenc.WniosekAkceptacja = 0
	AND	Absenc.WniosekDataAkcept IS NULL
    AND Absenc.SyDokumentu = @0
ORDER BY    XKOP.Nazwisko, XKOP.Imie1, Absenc.DataOd";

      // The source-document symbol is bound as an ANSI string parameter of its own length and
      // fills the table named dt.TableName inside dt's DataSet.
      baza.PolDajDS_DA(
        sqlSelect,
        dt.TableName,
        dt.DataSet, 
        RodzajDokumZrodl.WniosekUrlopElektroniczny.Symbol, DbType.AnsiString, RodzajDokumZrodl.WniosekUrlopElektroniczny.Symbol.Length);
    }
    #endregion
  }
}
