/*
 * Database-backed IKooperacjaDane: reads employee names from XKOP filtered by the employee-record
 * symbol, and passes report numbering, report saving and e-mail lookup to static methods of the
 * domain classes.
 */
#region using

using Infra.Bazy;

using System.Data;
using Infra.KP.Dziedzinowa;
using Infra.GarmeTor.XKP;
using System;
using Infra.GarmeTor;
using Infra.GarmeTor.XKP.StrukturyDanychKP;
using Infra.KP.Kooperacja.EInfra.Model;

#endregion

namespace Infra.KP.Kooperacja.EInfra.DostepDoDanych
{
    public class KooperacjaDane : IKooperacjaDane
    {
        private DostepBd baza;
        #region -------------------------------------------------------------- Konstruktory
        public KooperacjaDane(DostepBd baza)
        {
            this.baza = baza;

        }
        #endregion



        public void DajDanePracownikow(DSKooperacja.XKOPDataTable dt)
        {
            // Only rows whose SySlow equals the employee-record symbol are returned; @0 is bound
            // from the argument array.
            String sql = "SELECT\tNrEwid, Nazwisko, Imie1, Imie2\r\nFROM\tXKOP\r\nWHERE\tSySlow = @0";
            
            // Results land in the caller's DataSet under the given table's name, so the passed
            // table is filled in place.
            baza.PolDajDS_DA(sql, dt.TableName, dt.DataSet, new object[] {XKPConst.SymbolXNagObEw, DbType.AnsiString, XKPConst.SymbolXNagObEw.Length});
        }


        public int DajNrKolejnyRaportu()
        {
            return KPEUslugiRaport.DajNrKolejnyRaportu();
        }

        public void DopiszRaport(KPEUslugiRaport raport)
        {
            raport.Dopisz();
        }

        public string DajDowolnyEMailPracownika(int nrEwid)
        {
            return XMedia.DajDowolnyEMailPracownika(XKPConst.SymbolXNagObEw, nrEwid);
        }
    }
}
