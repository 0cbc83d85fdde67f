/*
 * Reads, writes and deletes decision rows in the MDTDecyzje table, and turns such rows into
 * MDTDecyzje objects. Modyfikuj writes every field of the object back to the row with the same
 * NrDec. Usun runs that update and then the delete inside one transaction. DataRow2MDTDecyzje maps
 * a row column by column, and SzukajPozWDTPoKolumnie reuses it to return the first matching
 * DataTable row as an object. The static queries use the same baza object as the instance methods:
 * one fills a DataSet for correcting payment terms and one returns a single interest rate.
 */
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.XOkresy;
using System;
using System.Data;
using System.Windows.Forms;
using System.Linq;
using Infra.Standardy;
using System.Drawing.Imaging;
using C1.Win.C1FlexGrid;
using System.Data.SqlTypes;
using Infra.Mandaty;
using Infra.Formy;
using Infra.Controls.Zoom;
using Infra.Wydruki;
using Wydruki;

namespace Infra.Mandaty
{
    public partial class MDTDecyzje : IKlasaDziedzinowa
        {
            /// <summary>
            /// Overwrites all 37 data columns of the row whose NrDec equals this object's nrDec,
            /// and stamps Oper with the current login and DataCzas with the server clock. It
            /// returns true whether or not a row matched. A null nrDec compares NrDec with NULL, so
            /// no row is updated.
            /// </summary>
            public bool Modyfikuj()
            {
                // Parameters go in as triples of value, DbType and size, in the order @0 to @38. A
                // null field becomes DBNull with size 1. Otherwise dates use size 4, booleans size
                // 1 and strings their length, and each amount is wrapped in DecimalParameter with
                // 8 and 2 and size 5. NrDec is both set (@1) and matched (@38) from the same
                // field, so this update cannot change a decision's number. Adding a column means
                // inserting a triple at the right position and renumbering every later
                // placeholder.
                baza.PolBezW(@"update MDTDecyzje set
                        Dluznik=@0, NrDec=@1, NrPorz=@2, DataWystawienia=@3, DataWprowadzenia=@4, DataOtrzymania=@5, TerminPlatnosci=@6, KwotaDecyzji=@7, NrPary=@8, NrKonta=@9, 
                        WskGITD=@10, DataWplGITD=@11, DataRozstGITD=@12, DataGITD=@13, DataOtrzGITD=@14, WynikGITD=@15, NrDecGITD=@16, KwotaGITD=@17, 
                        WskSad=@18, DataRozstSad=@19, DataSad=@20, WynikSad=@21, KwotaSad=@22, WskWstrzymaj=@23, WskRaty=@24, DataWplywuRaty=@25, DataRozstRaty=@26, WynikRaty=@27, KwotaRaty=@28, 
                        WskTytul=@29, KwotaTytul=@30, DataTytul=@31, NrTyt=@32, Uwagi=@33, WskOdsetki=@34, DataUmorzenia=@35, DataSkutCzyn=@36, Oper=@37, DataCzas=GetDate() " +
                    "where NrDec=@38",
                    dluznik == null ? DBNull.Value : (object)dluznik, DbType.Int32, dluznik == null ? 1 : 4, nrDec == null ? DBNull.Value : (object)nrDec, DbType.AnsiString, nrDec == null ? 1 : nrDec.Length,
                    nrPorz == null ? DBNull.Value : (object)nrPorz, DbType.AnsiString, nrPorz == null ? 1 : nrPorz.Length, dataWystawienia == null ? DBNull.Value : (object)dataWystawienia, DbType.DateTime, dataWystawienia == null ? 1 : 4,
                    dataWprowadzenia == null ? DBNull.Value : (object)dataWprowadzenia, DbType.DateTime, dataWprowadzenia == null ? 1 : 4, dataOtrzymania == null ? DBNull.Value : (object)dataOtrzymania, DbType.DateTime, dataOtrzymania == null ? 1 : 4,
                    terminPlatnosci == null ? DBNull.Value : (object)terminPlatnosci, DbType.DateTime, terminPlatnosci == null ? 1 : 4, new Infra.Bazy.DecimalParameter(kwotaDecyzji == null ? DBNull.Value : (object)kwotaDecyzji, 8, 2), DbType.Decimal, 5,
                    nrPary == null ? DBNull.Value : (object)nrPary, DbType.AnsiString, nrPary == null ? 1 : nrPary.Length, nrKonta == null ? DBNull.Value : (object)nrKonta, DbType.AnsiString, nrKonta == null ? 1 : nrKonta.Length,
                    wskGITD == null ? DBNull.Value : (object)wskGITD, DbType.Boolean, wskGITD == null ? 1 : 1, dataWplGITD == null ? DBNull.Value : (object)dataWplGITD, DbType.DateTime, dataWplGITD == null ? 1 : 4, 
                    dataRozstGITD == null ? DBNull.Value : (object)dataRozstGITD, DbType.DateTime, dataRozstGITD == null ? 1 : 4, dataGITD == null ? DBNull.Value : (object)dataGITD, DbType.DateTime, dataGITD == null ? 1 : 4,
                    dataOtrzGITD == null ? DBNull.Value : (object)dataOtrzGITD, DbType.DateTime, dataOtrzGITD == null ? 1 : 4, wynikGITD == null ? DBNull.Value : (object)wynikGITD, DbType.AnsiString, wynikGITD == null ? 1 : wynikGITD.Length,
                    nrDecGITD == null ? DBNull.Value : (object)nrDecGITD, DbType.AnsiString, nrDecGITD == null ? 1 : nrDecGITD.Length, new Infra.Bazy.DecimalParameter(kwotaGITD == null ? DBNull.Value : (object)kwotaGITD, 8, 2), DbType.Decimal, 5,
                    wskSad == null ? DBNull.Value : (object)wskSad, DbType.Boolean, wskSad == null ? 1 : 1, dataRozstSad == null ? DBNull.Value : (object)dataRozstSad, DbType.DateTime, dataRozstSad == null ? 1 : 4, 
                    dataSad == null ? DBNull.Value : (object)dataSad, DbType.DateTime, dataSad == null ? 1 : 4, wynikSad == null ? DBNull.Value : (object)wynikSad, DbType.AnsiString, wynikSad == null ? 1 : wynikSad.Length,
                    new Infra.Bazy.DecimalParameter(kwotaSad == null ? DBNull.Value : (object)kwotaSad, 8, 2), DbType.Decimal, 5, wskWstrzymaj == null ? DBNull.Value : (object)wskWstrzymaj, DbType.Boolean, wskWstrzymaj == null ? 1 : 1,
                    wskRaty == null ? DBNull.Value : (object)wskRaty, DbType.Boolean, wskRaty == null ? 1 : 1, dataWplywuRaty == null ? DBNull.Value : (object)dataWplywuRaty, DbType.DateTime, dataWplywuRaty == null ? 1 : 4, 
                    dataRozstRaty == null ? DBNull.Value : (object)dataRozstRaty, DbType.DateTime, dataRozstRaty == null ? 1 : 4, wynikRaty == null ? DBNull.Value : (object)wynikRaty, DbType.AnsiString, wynikRaty == null ? 1 : wynikRaty.Length,
                    new Infra.Bazy.DecimalParameter(kwotaRaty == null ? DBNull.Value : (object)kwotaRaty, 8, 2), DbType.Decimal, 5, wskTytul == null ? DBNull.Value : (object)wskTytul, DbType.Boolean, wskTytul == null ? 1 : 1,
                    new Infra.Bazy.DecimalParameter(kwotaTytul == null ? DBNull.Value : (object)kwotaTytul, 8, 2), DbType.Decimal, 5, dataTytul == null ? DBNull.Value : (object)dataTytul, DbType.DateTime, dataTytul == null ? 1 : 4,
                    nrTyt == null ? DBNull.Value : (object)nrTyt, DbType.AnsiString, nrTyt == null ? 1 : nrTyt.Length, uwagi == null ? DBNull.Value : (object)uwagi, DbType.AnsiString, uwagi == null ? 1 : uwagi.Length,
                    wskOdsetki == null ? DBNull.Value : (object)wskOdsetki, DbType.Boolean, wskOdsetki == null ? 1 : 1, dataUmorzenia == null ? DBNull.Value : (object)dataUmorzenia, DbType.DateTime, dataUmorzenia == null ? 1 : 4,
                    dataSkutCzyn == null ? DBNull.Value : (object)dataSkutCzyn, DbType.DateTime, dataSkutCzyn == null ? 1 : 4,
                    upr.Login, DbType.AnsiString, upr.Login.Length, nrDec == null ? DBNull.Value : (object)nrDec, DbType.AnsiString, nrDec == null ? 1 : nrDec.Length);
                return true;
            }

            /// <summary>
            /// Deletes the row for this object's nrDec after first writing the object's current
            /// state, including the operator login, through Modyfikuj. It returns true or rethrows
            /// the failure.
            /// </summary>
            public bool Usun()
            {
                baza.OtworzPolaczenie();
                // The code treats true as meaning this call started the transaction. Only then
                // does it commit or roll back and close the connection; otherwise both are left to
                // the outer caller.
                bool transakcja = baza.OtworzTransakcje();
                // These fields are set on the object, but the stored row gets Oper from upr.Login
                // and DataCzas from GetDate() inside Modyfikuj.
                oper = upr.Login;
                dataCzas = DateTime.Now;
                try
                {
                    // The update and the delete share one try block. A failure in either one rolls
                    // back both when this call owns the transaction.
                    Modyfikuj();
                    baza.PolBezW("delete from MDTDecyzje where NrDec=@0 ",
                        nrDec == null	? DBNull.Value	: (object)nrDec, DbType.AnsiString,	nrDec == null	? 1	: nrDec.Length);
                    if (transakcja)
                    {
                        baza.ZamknijTransakcje(true);
                        baza.ZamknijPolaczenie();
                    }
                }
                catch (Exception ex)
                {
                    // Only a transaction this call opened is rolled back here. Inside an outer
                    // transaction the exception is passed on and the caller decides.
                    if (transakcja)
                    {
                        baza.ZamknijTransakcje(false);
                        baza.ZamknijPolaczenie();
                    }
                    throw ex;
                }
                return true;
            }

            #region statyczne konwersje
            /// <summary>
            /// Builds an object from a row of MDTDecyzje columns and returns null for a null row.
            /// Each column is converted through ToString and the matching Parse, so values
            /// round-trip under the current culture. For example, a bit column gives "True", which
            /// bool.Parse turns into true.
            /// </summary>
            public static MDTDecyzje DataRow2MDTDecyzje(DataRow dr)
            {
                if (dr == null) return null;
                try
                {
                    MDTDecyzje tmp = new MDTDecyzje();
                    // Each field has its own try/catch. A missing column or a value that will not
                    // parse leaves only that field at whatever the constructor set, and the rest
                    // of the row is still read.
                    try { tmp.dluznik = dr.IsNull("Dluznik") ? (int?)null : int.Parse(dr["Dluznik"].ToString()); } catch {}
                    try { tmp.nrDec = dr.IsNull("NrDec") ? null : dr["NrDec"].ToString(); } catch {}
                    try { tmp.nrPorz = dr.IsNull("NrPorz") ? null : dr["NrPorz"].ToString(); } catch {}
                    try { tmp.dataWystawienia = dr.IsNull("DataWystawienia") ? (DateTime?)null : DateTime.Parse(dr["DataWystawienia"].ToString()); } catch {}
                    try { tmp.dataWprowadzenia = dr.IsNull("DataWprowadzenia") ? (DateTime?)null : DateTime.Parse(dr["DataWprowadzenia"].ToString()); } catch {}
                    try { tmp.dataOtrzymania = dr.IsNull("DataOtrzymania") ? (DateTime?)null : DateTime.Parse(dr["DataOtrzymania"].ToString()); } catch {}
                    try { tmp.terminPlatnosci = dr.IsNull("TerminPlatnosci") ? (DateTime?)null : DateTime.Parse(dr["TerminPlatnosci"].ToString()); } catch {}
                    try { tmp.kwotaDecyzji = dr.IsNull("KwotaDecyzji") ? (decimal?)null : decimal.Parse(dr["KwotaDecyzji"].ToString()); } catch {}
                    try { tmp.nrPary = dr.IsNull("NrPary") ? null : dr["NrPary"].ToString(); } catch {}
                    try { tmp.nrKonta = dr.IsNull("NrKonta") ? null : dr["NrKonta"].ToString(); } catch {}
                    try { tmp.wskGITD = dr.IsNull("WskGITD") ? (bool?)null : bool.Parse(dr["WskGITD"].ToString()); } catch {}
                    try { tmp.dataWplGITD = dr.IsNull("DataWplGITD") ? (DateTime?)null : DateTime.Parse(dr["DataWplGITD"].ToString()); } catch {}
                    try { tmp.dataRozstGITD = dr.IsNull("DataRozstGITD") ? (DateTime?)null : DateTime.Parse(dr["DataRozstGITD"].ToString()); } catch {}
                    try { tmp.dataGITD = dr.IsNull("DataGITD") ? (DateTime?)null : DateTime.Parse(dr["DataGITD"].ToString()); } catch {}
                    try { tmp.dataOtrzGITD = dr.IsNull("DataOtrzGITD") ? (DateTime?)null : DateTime.Parse(dr["DataOtrzGITD"].ToString()); } catch {}
                    try { tmp.wynikGITD = dr.IsNull("WynikGITD") ? null : dr["WynikGITD"].ToString(); } catch {}
                    try { tmp.nrDecGITD = dr.IsNull("NrDecGITD") ? null : dr["NrDecGITD"].ToString(); } catch {}
                    try { tmp.kwotaGITD = dr.IsNull("KwotaGITD") ? (decimal?)null : decimal.Parse(dr["KwotaGITD"].ToString()); } catch {}
                    try { tmp.wskSad = dr.IsNull("WskSad") ? (bool?)null : bool.Parse(dr["WskSad"].ToString()); } catch {}
                    try { tmp.dataRozstSad = dr.IsNull("DataRozstSad") ? (DateTime?)null : DateTime.Parse(dr["DataRozstSad"].ToString()); } catch {}
                    try { tmp.dataSad = dr.IsNull("DataSad") ? (DateTime?)null : DateTime.Parse(dr["DataSad"].ToString()); } catch {}
                    try { tmp.wynikSad = dr.IsNull("WynikSad") ? null : dr["WynikSad"].ToString(); } catch {}
                    try { tmp.kwotaSad = dr.IsNull("KwotaSad") ? (decimal?)null : decimal.Parse(dr["KwotaSad"].ToString()); } catch {}
                    try { tmp.wskWstrzymaj = dr.IsNull("WskWstrzymaj") ? (bool?)null : bool.Parse(dr["WskWstrzymaj"].ToString()); } catch {}
                    try { tmp.wskRaty = dr.IsNull("WskRaty") ? (bool?)null : bool.Parse(dr["WskRaty"].ToString()); } catch {}
                    try { tmp.dataWplywuRaty = dr.IsNull("DataWplywuRaty") ? (DateTime?)null : DateTime.Parse(dr["DataWplywuRaty"].ToString()); } catch {}
                    try { tmp.dataRozstRaty = dr.IsNull("DataRozstRaty") ? (DateTime?)null : DateTime.Parse(dr["DataRozstRaty"].ToString()); } catch {}
                    try { tmp.wynikRaty = dr.IsNull("WynikRaty") ? null : dr["WynikRaty"].ToString(); } catch {}
                    try { tmp.kwotaRaty = dr.IsNull("KwotaRaty") ? (decimal?)null : decimal.Parse(dr["KwotaRaty"].ToString()); } catch {}
                    try { tmp.wskTytul = dr.IsNull("WskTytul") ? (bool?)null : bool.Parse(dr["WskTytul"].ToString()); } catch {}
                    try { tmp.kwotaTytul = dr.IsNull("KwotaTytul") ? (decimal?)null : decimal.Parse(dr["KwotaTytul"].ToString()); } catch {}
                    try { tmp.dataTytul = dr.IsNull("DataTytul") ? (DateTime?)null : DateTime.Parse(dr["DataTytul"].ToString()); } catch {}
                    try { tmp.nrTyt = dr.IsNull("NrTyt") ? null : dr["NrTyt"].ToString(); } catch {}
                    try { tmp.uwagi = dr.IsNull("Uwagi") ? null : dr["Uwagi"].ToString(); } catch {}
                    try { tmp.wskOdsetki = dr.IsNull("WskOdsetki") ? (bool?)null : bool.Parse(dr["WskOdsetki"].ToString()); } catch {}
                    try { tmp.dataUmorzenia = dr.IsNull("DataUmorzenia") ? (DateTime?)null : DateTime.Parse(dr["DataUmorzenia"].ToString()); } catch {}
                    try { tmp.dataSkutCzyn = dr.IsNull("DataSkutCzyn") ? (DateTime?)null : DateTime.Parse(dr["DataSkutCzyn"].ToString()); } catch {}
                    // Oper and DataCzas are read into the object, although Modyfikuj takes them
                    // from the login and the server clock rather than from these fields.
                    try { tmp.oper = dr.IsNull("Oper") ? null : dr["Oper"].ToString(); } catch {}
                    try { tmp.dataCzas = dr.IsNull("DataCzas") ? (DateTime?)null : DateTime.Parse(dr["DataCzas"].ToString()); } catch {}

                    return tmp;
                }
                catch 
                {
                    // Reached only when something outside the per-column blocks fails, such as the
                    // constructor.
                    return null;
                }
            }

            /// <summary>
            /// Returns the index of the first row whose NrDec text equals x.nrDec. It returns -1
            /// when x is null or no row matches. A DBNull NrDec reads as an empty string, so it
            /// never matches a null nrDec.
            /// </summary>
            public static int SzukajPozWDT(MDTDecyzje x, DataTable dt)
            {
                if (x == null) return -1;
                else
                {
                    int row = 0;
                    while (row < dt.Rows.Count && dt.Rows[row]["NrDec"].ToString() != x.nrDec) row++;
                    // Running off the end leaves row equal to Rows.Count, which is the not-found
                    // case. Example: three rows with no match end with row 3, giving -1.
                    if (row != dt.Rows.Count)
                        return row;
                    return -1;
                }
            }

            /// <summary>
            /// Returns the first row whose named column reads as wartKolumny, converted by
            /// DataRow2MDTDecyzje, or null. An unknown column name or a null table throws inside
            /// the try and also yields null, so callers cannot tell those cases from no match.
            /// </summary>
            public static MDTDecyzje SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
            {
                try
                {
                    int row = 0;
                    while (row < dt.Rows.Count && dt.Rows[row][nazwaKolumny].ToString() != wartKolumny) row++;
                    if (row == dt.Rows.Count)
                        return null;
                    return DataRow2MDTDecyzje(dt.Rows[row]);
                }
                catch { return null; }
            }
            #endregion //statyczne konwersje

            #region statyczne zwracaj±ce typowe dane

            /// <summary>
            /// Fills table "Decyzje" in the caller's DataSet and returns that same DataSet. Each
            /// row pairs a delivery date with a payment term for the decision, for GITD and for
            /// Sad. It also adds an empty column for a new term at each of those three, plus a
            /// Wybrana flag starting at 0.
            /// </summary>
            public static DataSet DajDecyzjeDoPoprawyTerminow(DataSet ds)
            {
                // The year filter also drops rows with a null DataWystawienia, since DATEPART of
                // NULL is NULL and the comparison fails.
                baza.PolDajDS_DA(@"select 0 Wybrana, 
    NrDec,
    Dluznik,
	DataWystawienia, 
	DataOtrzymania DataDoreczeniaDec, 
	TerminPlatnosci TerminPlatnosciDec, 
	NULL NowyTerminPlatnosciDec,
	DataOtrzGITD DataDoreczeniaGITD,
	DataGITD TerminPlatnosciGITD,
	NULL NowyTerminPlatnosciGITD,
	DataRozstSad DataDoreczeniaSad,
	DataSad TerminPlatnosciSad,
	NULL NowyTerminPlatnosciSad
FROM MDTDecyzje where DATEPART(YEAR, DataWystawienia)>2018", @"Decyzje", ds);
                return ds;
            }

            /// <summary>
            /// Returns the stawka from XSlOdsetek in force on a reference date for the decision, or
            /// zero on any failure. The reference date is dataRozstGITD when nrDecGITD is non-empty
            /// and DataWystawienia otherwise. A NULL nrDecGITD makes the test unknown, so it also
            /// falls to DataWystawienia.
            /// </summary>
            public static decimal DajStawkeOdsetekDlaDecyzji(string nrDec)
            {
                try
                {
                    // The test DataOd < reference + 1 day keeps rates starting on or before the
                    // reference day, even when the reference carries a time. The inner top(1),
                    // ordered by DataOd desc, picks the newest such start, and the outer filter
                    // keeps rows from it onward. Example: with starts on days 1, 10 and 20 and a
                    // reference on day 15, days 1 and 10 remain, top(1) gives 10, and that rate is
                    // returned. nrDec is passed twice because it fills @0 and @1.
                    return decimal.Parse(baza.PolDajDT_DA(@"select stawka from XSlOdsetek xOds
		WHERE DataOd<DATEADD(dd,1,(select case 
						when ec.nrDecGITD<>'' then dataRozstGITD
						else ec.DataWystawienia
						end NrDec 
					from MDTDecyzje ec where ec.NrDec=@0)) 
		and DataOd>=(select top(1) DataOd from XSlOdsetek 
						where DataOd<DATEADD(dd,1,(select case 
											when ec.nrDecGITD<>'' then dataRozstGITD
											else ec.DataWystawienia
											end NrDec 
										from MDTDecyzje ec where ec.NrDec=@1)) 
							and RodzajStawek=(SELECT TekstParam from MDTParGlob where SyParam='100Odsetki')
						order by DataOd desc)
		and RodzajStawek=(SELECT TekstParam from MDTParGlob where SyParam='100Odsetki')", nrDec, DbType.String, nrDec.Length, nrDec, DbType.String, nrDec.Length).Rows[0][0].ToString());
                }
                catch
                {
                    // An empty result (Rows[0] throws), a NULL stawka, a null nrDec or a database
                    // error all end here. The caller therefore cannot tell them from a real zero
                    // rate.
                    return decimal.Zero;
                }
            }
         
            #endregion

            /// <summary>
            /// Maps a debtor kind to an extra SQL condition on l.Poczta: 0 adds none, 1 excludes
            /// rows whose Poczta is 'ZAGRANICA', and 2 keeps only those. The fragment starts with
            /// AND and needs a query with a table aliased l.
            /// </summary>
            static string KlauzulaDluznicy(int dluzRodzaj)
            {
                switch (dluzRodzaj)
                {
                    case 0:
                        return "";
                    case 1:
                        // Under SQL null rules, a NULL Poczta fails both this test and the one for
                        // 2, so such rows appear only with 0.
                        return " AND l.Poczta<>'ZAGRANICA'";
                    case 2:
                        return " AND l.Poczta='ZAGRANICA'";
                }
                // Any other value also adds no condition.
                return "";
            }
        }
}
