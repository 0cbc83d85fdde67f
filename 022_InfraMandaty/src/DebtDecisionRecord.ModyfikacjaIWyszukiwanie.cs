/*
 * Reads and writes rows of the MDTDecyzjeW decision table for DebtDecisionRecord. Modyfikuj pushes
 * every field of the object back to its row in one parameterised update keyed by NrDec. Usun runs
 * that update and then a delete, inside a transaction it commits or rolls back only when it opened
 * that transaction itself. DataRow2MDTDecyzjeW maps a DataRow onto a new record, and the column
 * lookup helper reuses it for the row it finds. The remaining static methods run fixed queries
 * through the static baza helper and hand back DataTable or DataSet results.
 */
using System;
using System.Linq;
using System.Data;
using Infra.Formy;
using Infra.Standardy;
using Infra.Bazy;
using Infra.Bezpieczenstwo;

namespace Infra.Mandaty
{
  public partial class DebtDecisionRecord : IKlasaDziedzinowa
  {
    public bool Modyfikuj()
    {

      // Nulls become DBNull with size 1, and ints and dates use size 4. Strings use their own
      // length, so a nrDec of "AB/12" goes in as AnsiString with size 5. Decimals are wrapped in
      // DecimalParameter(…, 8, 2) with size 5. The final @40 repeats nrDec for the WHERE clause,
      // so NrDec is rewritten with the value it is matched on, and this method cannot change a
      // record's number.
      baza.PolBezW("update MDTDecyzjeW set Dluznik=@0, NrDec=@1, NrPorz=@2, DataWystawienia=@3, "
        + "DataWprowadzenia=@4, DataOtrzymania=@5, TerminPlatnosci=@6, KwotaDecyzji=@7, NrPary=@8, NrKonta=@9, WskGITD=@10, DataWplGITD=@11, DataRozstGITD=@12, DataGITD=@13, DataOtrzGITD=@14, WynikGITD=@15, NrDecGITD=@16, KwotaGITD=@17, WskSad=@18, DataRozstSad=@19, DataPrawomSad=@20, DataSad=@21, WynikSad=@22, KwotaSad=@23, WskWstrzymaj=@24, WskRaty=@25, DataWplywuRaty=@26, DataRozstRaty=@27, WynikRaty=@28, KwotaRaty=@29, WskTytul=@30, KwotaTytul=@31, DataTytul=@32, NrTyt=@33, Uwagi=@34,"
        + " WskOdsetki=@35, ZarzDrogi=@36, DataUmorzenia=@37, DataSkutCzyn=@38, Oper=@39, DataCzas=GetDate() where NrDec=@40",
        DebtorId==null ? DBNull.Value : (object)DebtorId, DbType.Int32, DebtorId == null ? 1 : 4,
        nrDec==null ? DBNull.Value : (object)nrDec, DbType.AnsiString, nrDec == null ? 1 : nrDec.Length,
        OrderNumber==null ? DBNull.Value : (object)OrderNumber, DbType.AnsiString, OrderNumber == null ? 1 : OrderNumber.Length,
        dataWystawienia==null ? DBNull.Value : (object)dataWystawienia, DbType.DateTime, dataWystawienia == null ? 1 : 4,
        dataWprowadzenia==null ? DBNull.Value : (object)dataWprowadzenia, DbType.DateTime, dataWprowadzenia == null ? 1 : 4,
        dataOtrzymania==null ? DBNull.Value : (object)dataOtrzymania, DbType.DateTime, dataOtrzymania == null ? 1 : 4,
        terminPlatnosci==null ? DBNull.Value : (object)terminPlatnosci, DbType.DateTime, terminPlatnosci == null ? 1 : 4,
        new DecimalParameter(DecisionAmount==null ? DBNull.Value : (object)DecisionAmount, 8, 2), DbType.Decimal, 5,
        nrPary==null ? DBNull.Value : (object)nrPary, DbType.AnsiString, nrPary == null ? 1 : nrPary.Length,
        nrKonta==null ? DBNull.Value : (object)nrKonta, DbType.AnsiString, nrKonta == null ? 1 : nrKonta.Length,
        wskGITD==null ? DBNull.Value : (object)wskGITD, DbType.Boolean, wskGITD == null ? 1 : 1,
        dataWplGITD==null ? DBNull.Value : (object)dataWplGITD, DbType.DateTime, dataWplGITD == null ? 1 : 4,
        dataRozstGITD==null ? DBNull.Value : (object)dataRozstGITD, DbType.DateTime, dataRozstGITD == null ? 1 : 4,
        dataGITD==null ? DBNull.Value : (object)dataGITD, DbType.DateTime, dataGITD == null ? 1 : 4,
        dataOtrzGITD==null ? DBNull.Value : (object)dataOtrzGITD, DbType.DateTime, dataOtrzGITD == null ? 1 : 4,
        wynikGITD==null ? DBNull.Value : (object)wynikGITD, DbType.AnsiString, wynikGITD == null ? 1 : wynikGITD.Length,
        nrDecGITD==null ? DBNull.Value : (object)nrDecGITD, DbType.AnsiString, nrDecGITD == null ? 1 : nrDecGITD.Length,
        new DecimalParameter(kwotaGITD==null ? DBNull.Value : (object)kwotaGITD, 8, 2), DbType.Decimal, 5,
        CourtFlag==null ? DBNull.Value : (object)CourtFlag, DbType.Boolean, CourtFlag == null ? 1 : 1,
        dataRozstSad==null ? DBNull.Value : (object)dataRozstSad, DbType.DateTime, dataRozstSad == null ? 1 : 4,
        dataPrawomSad==null ? DBNull.Value : (object)dataPrawomSad, DbType.DateTime, dataPrawomSad == null ? 1 : 4,
        dataSad==null ? DBNull.Value : (object)dataSad, DbType.DateTime, dataSad == null ? 1 : 4,
        CourtResult==null ? DBNull.Value : (object)CourtResult, DbType.AnsiString, CourtResult == null ? 1 : CourtResult.Length,
        new DecimalParameter(CourtAmount==null ? DBNull.Value : (object)CourtAmount, 8, 2), DbType.Decimal, 5,
        SuspendFlag==null ? DBNull.Value : (object)SuspendFlag, DbType.Boolean, SuspendFlag == null ? 1 : 1,
        wskRaty==null ? DBNull.Value : (object)wskRaty, DbType.Boolean, wskRaty == null ? 1 : 1,
        dataWplywuRaty==null ? DBNull.Value : (object)dataWplywuRaty, DbType.DateTime, dataWplywuRaty == null ? 1 : 4,
        dataRozstRaty==null ? DBNull.Value : (object)dataRozstRaty, DbType.DateTime, dataRozstRaty == null ? 1 : 4,
        wynikRaty==null ? DBNull.Value : (object)wynikRaty, DbType.AnsiString, wynikRaty == null ? 1 : wynikRaty.Length,
        new DecimalParameter(kwotaRaty==null ? DBNull.Value : (object)kwotaRaty, 8, 2), DbType.Decimal, 5,
        wskTytul==null ? DBNull.Value : (object)wskTytul, DbType.Boolean, wskTytul == null ? 1 : 1,
        new DecimalParameter(kwotaTytul==null ? DBNull.Value : (object)kwotaTytul, 8, 2), DbType.Decimal, 5,
        dataTytul==null ? DBNull.Value : (object)dataTytul, DbType.DateTime, dataTytul == null ? 1 : 4,
        TitleNumber==null ? DBNull.Value : (object)TitleNumber, DbType.AnsiString, TitleNumber == null ? 1 : TitleNumber.Length,
        Remarks==null ? DBNull.Value : (object)Remarks, DbType.AnsiString, Remarks == null ? 1 : Remarks.Length,
        InterestFlag==null ? DBNull.Value : (object)InterestFlag, DbType.Boolean, InterestFlag == null ? 1 : 1,
        zarzDrogi==null ? DBNull.Value : (object)zarzDrogi, DbType.Int32, zarzDrogi == null ? 1 : 4,
        dataUmorzenia==null ? DBNull.Value : (object)dataUmorzenia, DbType.DateTime, dataUmorzenia == null ? 1 : 4,
        dataSkutCzyn==null ? DBNull.Value : (object)dataSkutCzyn, DbType.DateTime, dataSkutCzyn == null ? 1 : 4,
        permissions.Login, DbType.AnsiString, permissions.Login.Length,
        nrDec==null ? DBNull.Value : (object)nrDec, DbType.AnsiString, nrDec == null ? 1 : nrDec.Length);
      // Always true, whether or not a row matched.
      return true;
    }

    /// <summary>
    /// Marks the row with the current operator through a last update, then deletes it by NrDec.
    /// When this method owns the transaction, both statements are committed or rolled back
    /// together.
    /// </summary>
    public bool Usun()
    {
      baza.OtworzPolaczenie();
      // A false result means a transaction is already open. The caller that opened it then decides
      // commit or rollback, so the closing calls below are skipped.
      bool gotTrans = baza.OtworzTransakcje();
      // These set the in-memory audit fields only; the update itself takes the operator from
      // permissions.Login and the time from GetDate().
      oper = permissions.Login;
      dataCzas = DateTime.Now;

      try
      {
        // The update must run before the delete, because once the row is gone its WHERE NrDec
        // clause would match nothing.
        Modyfikuj();
        baza.PolBezW("delete from MDTDecyzjeW where NrDec=@0 ",
          nrDec==null ? DBNull.Value : (object)nrDec, DbType.AnsiString, nrDec == null ? 1 : nrDec.Length);

        if (gotTrans)
        {
          // Commits the update and the delete as one unit and releases the connection this method
          // is responsible for.
          baza.ZamknijTransakcje(true);
          baza.ZamknijPolaczenie();
        }
      }
      catch (Exception e)
      {
        // Rolls back so a failed delete does not leave the preceding update committed, then
        // rethrows to the caller.
        if (gotTrans)
        {
          baza.ZamknijTransakcje(false);
          baza.ZamknijPolaczenie();
        }
        throw e;
      }
      return true;
    }


    /// <summary>
    /// Every column is read inside its own try/catch. A missing column or an unparsable value
    /// leaves that field at its default, and the other fields still load. DBNull becomes null.
    /// Non-null values are turned into text with ToString and then parsed back, so the result
    /// depends on the current culture's number and date formats. The outer catch returns null only
    /// if something outside those per-field blocks throws, such as the constructor.
    /// </summary>
    public static DebtDecisionRecord DataRow2MDTDecyzjeW(DataRow dr)
    {
      try
      {
        DebtDecisionRecord x = new DebtDecisionRecord();
        // For example, a Dluznik cell holding 42 becomes "42" and then int 42. A text value such
        // as "x" makes int.Parse throw, and DebtorId stays null.
        try { x.DebtorId =              (dr.IsNull("Dluznik") ?           null : (int?)int.Parse(dr["Dluznik"].ToString())); } catch { }
        try { x.nrDec =                 dr.IsNull("NrDec") ?              null : dr["NrDec"].ToString(); } catch { }
        try { x.OrderNumber =           dr.IsNull("NrPorz") ?             null : dr["NrPorz"].ToString(); } catch { }
        try { x.dataWystawienia =       (dr.IsNull("DataWystawienia") ?   null : (DateTime?)DateTime.Parse(dr["DataWystawienia"].ToString())); } catch { }
        try { x.dataWprowadzenia =      (dr.IsNull("DataWprowadzenia") ?  null : (DateTime?)DateTime.Parse(dr["DataWprowadzenia"].ToString())); } catch { }
        try { x.dataOtrzymania =        (dr.IsNull("DataOtrzymania") ?    null : (DateTime?)DateTime.Parse(dr["DataOtrzymania"].ToString())); } catch { }
        try { x.terminPlatnosci =       (dr.IsNull("TerminPlatnosci") ?   null : (DateTime?)DateTime.Parse(dr["TerminPlatnosci"].ToString())); } catch { }
        try { x.DecisionAmount =        (dr.IsNull("KwotaDecyzji") ?      null : (decimal?)decimal.Parse(dr["KwotaDecyzji"].ToString())); } catch { }
        try { x.nrPary =                dr.IsNull("NrPary") ?             null : dr["NrPary"].ToString(); } catch { }
        try { x.nrKonta =               dr.IsNull("NrKonta") ?            null : dr["NrKonta"].ToString(); } catch { }
        // bool.Parse accepts only the text "True" or "False", which is what a boolean column's
        // ToString gives. A cell holding 1 or "1" throws, is swallowed, and leaves the flag null.
        try { x.wskGITD =               (dr.IsNull("WskGITD") ?           null : (bool?)bool.Parse(dr["WskGITD"].ToString())); } catch { }
        try { x.dataWplGITD =           (dr.IsNull("DataWplGITD") ?       null : (DateTime?)DateTime.Parse(dr["DataWplGITD"].ToString())); } catch { }
        try { x.dataRozstGITD =         (dr.IsNull("DataRozstGITD") ?     null : (DateTime?)DateTime.Parse(dr["DataRozstGITD"].ToString())); } catch { }
        try { x.dataGITD =              (dr.IsNull("DataGITD") ?          null : (DateTime?)DateTime.Parse(dr["DataGITD"].ToString())); } catch { }
        try { x.dataOtrzGITD =          (dr.IsNull("DataOtrzGITD") ?      null : (DateTime?)DateTime.Parse(dr["DataOtrzGITD"].ToString())); } catch { }
        try { x.wynikGITD =             dr.IsNull("WynikGITD") ?          null : dr["WynikGITD"].ToString(); } catch { }
        try { x.nrDecGITD =             dr.IsNull("NrDecGITD") ?          null : dr["NrDecGITD"].ToString(); } catch { }
        try { x.kwotaGITD =             (dr.IsNull("KwotaGITD") ?         null : (decimal?)decimal.Parse(dr["KwotaGITD"].ToString())); } catch { }
        try { x.CourtFlag =             (dr.IsNull("WskSad") ?            null : (bool?)bool.Parse(dr["WskSad"].ToString())); } catch { }
        try { x.dataRozstSad =          (dr.IsNull("DataRozstSad") ?      null : (DateTime?)DateTime.Parse(dr["DataRozstSad"].ToString())); } catch { }
        try { x.dataPrawomSad =         (dr.IsNull("DataPrawomSad") ?     null : (DateTime?)DateTime.Parse(dr["DataPrawomSad"].ToString())); } catch { }
        try { x.dataSad =               (dr.IsNull("DataSad") ?           null : (DateTime?)DateTime.Parse(dr["DataSad"].ToString())); } catch { }
        try { x.CourtResult =           dr.IsNull("WynikSad") ?           null : dr["WynikSad"].ToString(); } catch { }
        try { x.CourtAmount =           (dr.IsNull("KwotaSad") ?          null : (decimal?)decimal.Parse(dr["KwotaSad"].ToString())); } catch { }
        try { x.SuspendFlag =           (dr.IsNull("WskWstrzymaj") ?      null : (bool?)bool.Parse(dr["WskWstrzymaj"].ToString())); } catch { }
        try { x.wskRaty =               (dr.IsNull("WskRaty") ?           null : (bool?)bool.Parse(dr["WskRaty"].ToString())); } catch { }
        try { x.dataWplywuRaty =        (dr.IsNull("DataWplywuRaty") ?    null : (DateTime?)DateTime.Parse(dr["DataWplywuRaty"].ToString())); } catch { }
        try { x.dataRozstRaty =         (dr.IsNull("DataRozstRaty") ?     null : (DateTime?)DateTime.Parse(dr["DataRozstRaty"].ToString())); } catch { }
        try { x.wynikRaty =             dr.IsNull("WynikRaty") ?          null : dr["WynikRaty"].ToString(); } catch { }
        try { x.kwotaRaty =             (dr.IsNull("KwotaRaty") ?         null : (decimal?)decimal.Parse(dr["KwotaRaty"].ToString())); } catch { }
        try { x.wskTytul =              (dr.IsNull("WskTytul") ?          null : (bool?)bool.Parse(dr["WskTytul"].ToString())); } catch { }
        try { x.kwotaTytul =            (dr.IsNull("KwotaTytul") ?        null : (decimal?)decimal.Parse(dr["KwotaTytul"].ToString())); } catch { }
        try { x.dataTytul =             (dr.IsNull("DataTytul") ?         null : (DateTime?)DateTime.Parse(dr["DataTytul"].ToString())); } catch { }
        try { x.TitleNumber =           dr.IsNull("NrTyt") ?              null : dr["NrTyt"].ToString(); } catch { }
        try { x.Remarks =               dr.IsNull("Uwagi") ?              null : dr["Uwagi"].ToString(); } catch { }
        try { x.InterestFlag =          (dr.IsNull("WskOdsetki") ?        null : (bool?)bool.Parse(dr["WskOdsetki"].ToString())); } catch { }
        try { x.zarzDrogi =             (dr.IsNull("ZarzDrogi") ?         null : (int?)int.Parse(dr["ZarzDrogi"].ToString())); } catch { }
        try { x.dataUmorzenia =         (dr.IsNull("DataUmorzenia") ?     null : (DateTime?)DateTime.Parse(dr["DataUmorzenia"].ToString())); } catch { }
        try { x.dataSkutCzyn =          (dr.IsNull("DataSkutCzyn") ?      null : (DateTime?)DateTime.Parse(dr["DataSkutCzyn"].ToString())); } catch { }
        // Oper and DataCzas are loaded here even though Modyfikuj never writes them from the
        // object.
        try { x.oper =                  dr.IsNull("Oper") ?               null : dr["Oper"].ToString(); } catch { }
        try { x.dataCzas =              (dr.IsNull("DataCzas") ?          null : (DateTime?)DateTime.Parse(dr["DataCzas"].ToString())); } catch { }

        // Fields whose parse failed keep their defaults, so a partly filled record can come back.
        return x;
      }
      catch
      {
        return null;
      }
    }

    /// <summary>
    /// Returns the index of the first row whose NrDec text equals x.nrDec, or -1 when there is no
    /// match or x is null.
    /// </summary>
    public static int SzukajPozWDT(DebtDecisionRecord x, DataTable dt)
    {
      if (x != null)
      {
        int i = 0;
        // Linear scan that stops at the first match. Cells are compared as text, and a DBNull cell
        // gives "". A record whose nrDec is null therefore never matches and gets -1.
        for (; i < dt.Rows.Count && dt.Rows[i]["NrDec"].ToString() != x.nrDec; i++) ;
        if (i != dt.Rows.Count)
          return i;
        else
          return -1;
      }
      else
        return -1;
    }

    /// <summary>
    /// Finds the first row whose named column, as text, equals wartKolumny, and maps it with
    /// DataRow2MDTDecyzjeW. Null is returned when no row matches, and also when the column name is
    /// unknown or dt is null, because the resulting exception is caught.
    /// </summary>
    public static DebtDecisionRecord SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
    {
      try
      {
        int i = 0;
        // The comparison is ordinal and case-sensitive, so "abc" does not match "ABC". A DBNull
        // cell compares as "".
        for (; i < dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny; i++) ;
        if (i == dt.Rows.Count)
          return null;
        return DataRow2MDTDecyzjeW(dt.Rows[i]);
      }
      catch { return null; }
    }

    /// <summary>
    /// Selects decisions whose WynikRaty is one of the three listed outcomes and that have no rows
    /// in MDTRatyW with the same NrDec. The concatenation gives "and(select …", which SQL accepts
    /// without a space.
    /// </summary>
    public static DataTable DajDecyzjeDoPoprawki()
    {
      return baza.PolDajDT_DA("select * from MDTDecyzjeW d where d.WynikRaty IN('Zwrot podania', 'Dec. o odmowie rat/umorz./odrocz. spłaty', 'Dec. o umorz. postęp. ze wzgl. na bezprz.') and" +
                              "(select count(*) from MDTRatyW r where r.NrDec = d.NrDec) = 0");
    }

    /// <summary>
    /// Loads a table named "Decyzje" into the given DataSet and returns that same instance.
    /// </summary>
    public static DataSet DajDecyzjeDoPoprawyTerminow(DataSet ds)
    {
      // Wybrana is a constant 0 and the three Nowy… columns are NULL, so these are empty slots for
      // the caller to fill. The rest pair each delivery date with a payment deadline for the
      // decision, GITD and court stages. A row with a NULL DataWystawienia fails the year > 2018
      // test and is left out.
      baza.PolDajDS_DA("select 0 Wybrana, \r\n    NrDec,\r\n    Dluznik,\r\n" +
                          "\tDataWystawienia, \r\n" +
                          "\tDataOtrzymania DataDoreczeniaDec, \r\n" +
                          "\tTerminPlatnosci TerminPlatnosciDec, \r\n" +
                          "\tNULL NowyTerminPlatnosciDec,\r\n" +
                          "\tDataOtrzGITD DataDoreczeniaGITD,\r\n" +
                          "\tDataGITD TerminPlatnosciGITD,\r\n" +
                          "\tNULL NowyTerminPlatnosciGITD,\r\n" +
                          "\tDataRozstSad DataDoreczeniaSad,\r\n" +
                          "\tDataSad TerminPlatnosciSad,\r\n" +
                          "\tNULL NowyTerminPlatnosciSad\r\n" +
                       "FROM MDTDecyzjeW where DATEPART(YEAR, DataWystawienia)>2018", "Decyzje", ds);
      // The same DataSet instance the caller passed in.
      return ds;
    }
  }
}
