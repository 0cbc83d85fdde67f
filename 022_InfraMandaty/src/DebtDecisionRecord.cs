/*
 * Maps rows of the MDTDecyzjeW table to objects with one public field per column, and reads and
 * inserts those rows through a database accessor held in static state. SetBaza and SetUprawnienia
 * store the accessor and the permissions object that every instance shares. Both must run before
 * any query or insert, because those methods dereference them. GetAll fills a DataSet table keyed
 * on NrDec, GetByNumber and CzyIstnieje look rows up by decision number, and Dopisz writes the
 * current instance as a new row. Nulls reach the database as DBNull, and an insert takes its
 * operator and timestamp columns from the login and the server clock.
 */
using System;
using System.Data;
using Infra.Bazy;
using Infra.Bezpieczenstwo;

using Complex=System.Decimal;

namespace Infra.Mandaty
{
[Infra.Formy.InitDb()]
[Infra.Formy.InitUpr()]
public partial class DebtDecisionRecord:Infra.Standardy.IKlasaDziedzinowa
{
///<summary>
///Dluznik
///</summary>
public Nullable<int> DebtorId;
///<summary>
///NrDec
///</summary>
public String nrDec;
///<summary>
///NrPorz
///</summary>
public String OrderNumber;
///<summary>
///DataWystawienia
///</summary>
public DateTime? dataWystawienia;
///<summary>
///DataWprowadzenia
///</summary>
public DateTime? dataWprowadzenia;
///<summary>
///DataOtrzymania
///</summary>
public DateTime? dataOtrzymania;
///<summary>
///TerminPlatnosci
///</summary>
public DateTime? terminPlatnosci;
///<summary>
///KwotaDecyzji
///</summary>
public Nullable<Complex> DecisionAmount;
///<summary>
///NrPary
///</summary>
public String nrPary;
///<summary>
///NrKonta
///</summary>
public String nrKonta;
///<summary>
///WskGITD
///</summary>
public Nullable<bool> wskGITD;
///<summary>
///DataWplGITD
///</summary>
public DateTime? dataWplGITD;
///<summary>
///DataRozstGITD
///</summary>
public DateTime? dataRozstGITD;
///<summary>
///DataGITD
///</summary>
public DateTime? dataGITD;
///<summary>
///DataOtrzGITD
///</summary>
public DateTime? dataOtrzGITD;
///<summary>
///WynikGITD
///</summary>
public String wynikGITD;
///<summary>
///NrDecGITD
///</summary>
public String nrDecGITD;
///<summary>
///KwotaGITD
///</summary>
public Nullable<Complex> kwotaGITD;
///<summary>
///WskSad
///</summary>
public Nullable<bool> CourtFlag;
///<summary>
///DataRozstSad
///</summary>
public DateTime? dataRozstSad;
///<summary>
///DataPrawomSad
///</summary>
public DateTime? dataPrawomSad;
///<summary>
///DataSad
///</summary>
public DateTime? dataSad;
///<summary>
///WynikSad
///</summary>
public String CourtResult;
///<summary>
///KwotaSad
///</summary>
public Nullable<Complex> CourtAmount;
///<summary>
///WskWstrzymaj
///</summary>
public Nullable<bool> SuspendFlag;
///<summary>
///WskRaty
///</summary>
public Nullable<bool> wskRaty;
///<summary>
///DataWplywuRaty
///</summary>
public DateTime? dataWplywuRaty;
///<summary>
///DataRozstRaty
///</summary>
public DateTime? dataRozstRaty;
///<summary>
///WynikRaty
///</summary>
public String wynikRaty;
///<summary>
///KwotaRaty
///</summary>
public Nullable<Complex> kwotaRaty;
///<summary>
///WskTytul
///</summary>
public Nullable<bool> wskTytul;
///<summary>
///KwotaTytul
///</summary>
public Nullable<Complex> kwotaTytul;
///<summary>
///DataTytul
///</summary>
public DateTime? dataTytul;
///<summary>
///NrTyt
///</summary>
public String TitleNumber;
///<summary>
///Uwagi
///</summary>
public String Remarks;
///<summary>
///WskOdsetki
///</summary>
public Nullable<bool> InterestFlag;
///<summary>
///ZarzDrogi
///</summary>
public Nullable<int> zarzDrogi;
///<summary>
///DataUmorzenia
///</summary>
public DateTime? dataUmorzenia;
///<summary>
///DataSkutCzyn
///</summary>
public DateTime? dataSkutCzyn;
///<summary>
///Oper
///</summary>
public String oper;
///<summary>
///DataCzas
///</summary>
public DateTime? dataCzas;
/// <summary>
/// Shared by all instances and by the static methods. It stays null until SetBaza runs, so GetAll,
/// GetByNumber, CzyIstnieje or Dopisz called before then throw a NullReferenceException.
/// </summary>
private static DostepBd baza;
/// <summary>
/// Only Dopisz reads it, taking Login for the Oper column. Login.Length is also read for the
/// parameter size, so a null Login throws during the insert.
/// </summary>
private static Uprawnienia permissions;
/// <summary>
/// Replaces the accessor for every instance at once, so every query and insert after the call goes
/// through the new one.
/// </summary>
public static void SetBaza(DostepBd baza1)
{
baza=baza1;
}
/// <summary>
/// Like SetBaza, this affects all instances; the login of the most recent object set here is what
/// Dopisz records.
/// </summary>
public static void SetUprawnienia(Uprawnienia upr1)
{
permissions=upr1;
}
///<summary>
///Konstruktor pelny
///</summary>
public DebtDecisionRecord(
Nullable<int> dluznik,
String nrDec,
String nrPorz,
DateTime? dataWystawienia,
DateTime? dataWprowadzenia,
DateTime? dataOtrzymania,
DateTime? terminPlatnosci,
Nullable<Complex> kwotaDecyzji,
String nrPary,
String nrKonta,
Nullable<bool> wskGITD,
DateTime? dataWplGITD,
DateTime? dataRozstGITD,
DateTime? dataGITD,
DateTime? dataOtrzGITD,
String wynikGITD,
String nrDecGITD,
Nullable<Complex> kwotaGITD,
Nullable<bool> wskSad,
DateTime? dataRozstSad,
DateTime? dataPrawomSad,
DateTime? dataSad,
String wynikSad,
Nullable<Complex> kwotaSad,
Nullable<bool> wskWstrzymaj,
Nullable<bool> wskRaty,
DateTime? dataWplywuRaty,
DateTime? dataRozstRaty,
String wynikRaty,
Nullable<Complex> kwotaRaty,
Nullable<bool> wskTytul,
Nullable<Complex> kwotaTytul,
DateTime? dataTytul,
String nrTyt,
String uwagi,
Nullable<bool> wskOdsetki,
Nullable<int> zarzDrogi,
DateTime? dataUmorzenia,
DateTime? dataSkutCzyn,
String oper,
DateTime? dataCzas)
{
// Parameters follow the column order of the SELECT and INSERT lists. Several are stored under
// differently named fields, e.g. dluznik goes to DebtorId, nrPorz to OrderNumber and wskSad to
// CourtFlag.
this.DebtorId=dluznik;
this.nrDec=nrDec;
this.OrderNumber=nrPorz;
this.dataWystawienia=dataWystawienia;
this.dataWprowadzenia=dataWprowadzenia;
this.dataOtrzymania=dataOtrzymania;
this.terminPlatnosci=terminPlatnosci;
this.DecisionAmount=kwotaDecyzji;
this.nrPary=nrPary;
this.nrKonta=nrKonta;
this.wskGITD=wskGITD;
this.dataWplGITD=dataWplGITD;
this.dataRozstGITD=dataRozstGITD;
this.dataGITD=dataGITD;
this.dataOtrzGITD=dataOtrzGITD;
this.wynikGITD=wynikGITD;
this.nrDecGITD=nrDecGITD;
this.kwotaGITD=kwotaGITD;
this.CourtFlag=wskSad;
this.dataRozstSad=dataRozstSad;
this.dataPrawomSad=dataPrawomSad;
this.dataSad=dataSad;
this.CourtResult=wynikSad;
this.CourtAmount=kwotaSad;
this.SuspendFlag=wskWstrzymaj;
this.wskRaty=wskRaty;
this.dataWplywuRaty=dataWplywuRaty;
this.dataRozstRaty=dataRozstRaty;
this.wynikRaty=wynikRaty;
this.kwotaRaty=kwotaRaty;
this.wskTytul=wskTytul;
this.kwotaTytul=kwotaTytul;
this.dataTytul=dataTytul;
this.TitleNumber=nrTyt;
this.Remarks=uwagi;
this.InterestFlag=wskOdsetki;
this.zarzDrogi=zarzDrogi;
this.dataUmorzenia=dataUmorzenia;
this.dataSkutCzyn=dataSkutCzyn;
this.oper=oper;
this.dataCzas=dataCzas;
}
///<summary>
///Konstruktor domyslny
///</summary>
public DebtDecisionRecord()
{
// Only some fields get defaults. The strings become empty, the flags become false, and the ids and
// DecisionAmount become 0. Every other date and amount, dataWystawienia included, stays null, so
// Dopisz writes NULL for them. dataCzas is set to DateTime.MinValue, not null; it is never sent on
// insert.
DebtorId=0;//Dluznik
// An empty string, unlike null, is bound by Dopisz as a real value of size 0, because the
// parameter size is the string length.
nrDec="";//NrDec
OrderNumber="";//NrPorz
dataWystawienia=null;//DataWystawienia
// DecisionAmount is the only amount given 0. An insert from a default object therefore stores 0
// here and NULL for the other four amounts.
DecisionAmount=0;//KwotaDecyzji
nrPary="";//NrPary
nrKonta="";//NrKonta
wskGITD=false;//WskGITD
wynikGITD="";//WynikGITD
nrDecGITD="";//NrDecGITD
CourtFlag=false;//WskSad
CourtResult="";//WynikSad
SuspendFlag=false;//WskWstrzymaj
wskRaty=false;//WskRaty
wynikRaty="";//WynikRaty
wskTytul=false;//WskTytul
TitleNumber="";//NrTyt
InterestFlag=false;//WskOdsetki
oper="";//Oper
dataCzas=DateTime.MinValue;//DataCzas
}
///<summary>
///Pobiera wszystkie rekordy z bazy
///</summary>
public static DataSet GetAll(DataSet ds)
{
// Reads every row and column of MDTDecyzjeW, with no filter, into a table of that name inside the
// caller's DataSet. That same DataSet is returned, so the caller's reference already holds the
// data.
baza.PolDajDS_DA("select dluznik, nrDec, nrPorz, dataWystawienia, dataWprowadzenia, dataOtrzymania, terminPlatnosci, kwotaDecyzji, nrPary, nrKonta, wskGITD, dataWplGITD, dataRozstGITD, dataGITD, dataOtrzGITD, wynikGITD, nrDecGITD, kwotaGITD, wskSad, dataRozstSad, dataPrawomSad, dataSad, wynikSad, kwotaSad, wskWstrzymaj, wskRaty, dataWplywuRaty, dataRozstRaty, wynikRaty, kwotaRaty, wskTytul, kwotaTytul, dataTytul, nrTyt, uwagi, wskOdsetki, zarzDrogi, dataUmorzenia, dataSkutCzyn, oper, dataCzas from MDTDecyzjeW",
"MDTDecyzjeW",ds);
// Keys the table on the decision number so rows can be located with Rows.Find. The column was
// selected as nrDec, and DataColumnCollection falls back to a case-insensitive name match, so the
// lookup for NrDec finds it. If two rows share a number, this assignment throws, because a primary
// key must be unique.
ds.Tables["MDTDecyzjeW"].PrimaryKey=new DataColumn[]{ds.Tables["MDTDecyzjeW"].Columns["NrDec"]};

return ds;
}
///<summary>
///Pobiera obiekt
///</summary>
public static DebtDecisionRecord GetByNumber(String nrDec)
{
// Uses the same column list as GetAll, so DataRow2MDTDecyzjeW sees the same column names either
// way. A null number is bound as DBNull with size 1; otherwise the AnsiString size is the string
// length, e.g. 7 for a seven-character number.
DataTable dt=baza.PolDajDT_DA("select dluznik, nrDec, nrPorz, dataWystawienia, dataWprowadzenia, dataOtrzymania, terminPlatnosci, kwotaDecyzji, nrPary, nrKonta, wskGITD, dataWplGITD, dataRozstGITD, dataGITD, dataOtrzGITD, wynikGITD, nrDecGITD, kwotaGITD, wskSad, dataRozstSad, dataPrawomSad, dataSad, wynikSad, kwotaSad, wskWstrzymaj, wskRaty, dataWplywuRaty, dataRozstRaty, wynikRaty, kwotaRaty, wskTytul, kwotaTytul, dataTytul, nrTyt, uwagi, wskOdsetki, zarzDrogi, dataUmorzenia, dataSkutCzyn, oper, dataCzas from MDTDecyzjeW where NrDec=@0",
nrDec==null?DBNull.Value:(Object)nrDec,DbType.AnsiString,nrDec==null?1:nrDec.Length
);
DebtDecisionRecord rv=null;
// No matching row leaves the result null. If several rows share the number, only the first one
// returned is converted.
if(dt.Rows.Count>0)
rv=DataRow2MDTDecyzjeW(dt.Rows[0]);

return rv;
}
///<summary>
///Sprawdza czy obiekt istnieje
///</summary>
public static bool CzyIstnieje(String nrDec)
{return baza.PolDajInt("select count(*) from MDTDecyzjeW where NrDec=@0",nrDec==null?DBNull.Value:(Object)nrDec,DbType.AnsiString,nrDec==null?1:nrDec.Length
)>0;
}
///<summary>
///Wstawia nowy rekord do tablicy bazy danych
///</summary>
public bool Dopisz()
{baza.PolBezW("insert into MDTDecyzjeW(Dluznik, NrDec, NrPorz, DataWystawienia, DataWprowadzenia, DataOtrzymania, TerminPlatnosci, KwotaDecyzji, NrPary, NrKonta, WskGITD, DataWplGITD, DataRozstGITD, DataGITD, DataOtrzGITD, WynikGITD, NrDecGITD, KwotaGITD, WskSad, DataRozstSad, DataPrawomSad, DataSad, WynikSad, KwotaSad, WskWstrzymaj, WskRaty, DataWplywuRaty, DataRozstRaty, WynikRaty, KwotaRaty, WskTytul, KwotaTytul, DataTytul, NrTyt, Uwagi, WskOdsetki, ZarzDrogi, DataUmorzenia, DataSkutCzyn, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, @11, @12, @13, @14, @15, @16, @17, @18, @19, @20, @21, @22, @23, @24, @25, @26, @27, @28, @29, @30, @31, @32, @33, @34, @35, @36, @37, @38, @39, GetDate())",
DebtorId==null?DBNull.Value:(Object)DebtorId,DbType.Int32,DebtorId==null?1:4,
nrDec==null?DBNull.Value:(Object)nrDec,DbType.AnsiString,nrDec==null?1:nrDec.Length,
OrderNumber==null?DBNull.Value:(Object)OrderNumber,DbType.AnsiString,OrderNumber==null?1:OrderNumber.Length,
dataWystawienia==null?DBNull.Value:(Object)dataWystawienia,DbType.DateTime,dataWystawienia==null?1:4,
dataWprowadzenia==null?DBNull.Value:(Object)dataWprowadzenia,DbType.DateTime,dataWprowadzenia==null?1:4,
dataOtrzymania==null?DBNull.Value:(Object)dataOtrzymania,DbType.DateTime,dataOtrzymania==null?1:4,
terminPlatnosci==null?DBNull.Value:(Object)terminPlatnosci,DbType.DateTime,terminPlatnosci==null?1:4,
new DecimalParameter(DecisionAmount==null?DBNull.Value:(Object)DecisionAmount,8,2),DbType.Decimal,5,
nrPary==null?DBNull.Value:(Object)nrPary,DbType.AnsiString,nrPary==null?1:nrPary.Length,
nrKonta==null?DBNull.Value:(Object)nrKonta,DbType.AnsiString,nrKonta==null?1:nrKonta.Length,
wskGITD==null?DBNull.Value:(Object)wskGITD,DbType.Boolean,wskGITD==null?1:1,
dataWplGITD==null?DBNull.Value:(Object)dataWplGITD,DbType.DateTime,dataWplGITD==null?1:4,
dataRozstGITD==null?DBNull.Value:(Object)dataRozstGITD,DbType.DateTime,dataRozstGITD==null?1:4,
dataGITD==null?DBNull.Value:(Object)dataGITD,DbType.DateTime,dataGITD==null?1:4,
dataOtrzGITD==null?DBNull.Value:(Object)dataOtrzGITD,DbType.DateTime,dataOtrzGITD==null?1:4,
wynikGITD==null?DBNull.Value:(Object)wynikGITD,DbType.AnsiString,wynikGITD==null?1:wynikGITD.Length,
nrDecGITD==null?DBNull.Value:(Object)nrDecGITD,DbType.AnsiString,nrDecGITD==null?1:nrDecGITD.Length,
new DecimalParameter(kwotaGITD==null?DBNull.Value:(Object)kwotaGITD,8,2),DbType.Decimal,5,
CourtFlag==null?DBNull.Value:(Object)CourtFlag,DbType.Boolean,CourtFlag==null?1:1,
dataRozstSad==null?DBNull.Value:(Object)dataRozstSad,DbType.DateTime,dataRozstSad==null?1:4,
dataPrawomSad==null?DBNull.Value:(Object)dataPrawomSad,DbType.DateTime,dataPrawomSad==null?1:4,
dataSad==null?DBNull.Value:(Object)dataSad,DbType.DateTime,dataSad==null?1:4,
CourtResult==null?DBNull.Value:(Object)CourtResult,DbType.AnsiString,CourtResult==null?1:CourtResult.Length,
new DecimalParameter(CourtAmount==null?DBNull.Value:(Object)CourtAmount,8,2),DbType.Decimal,5,
SuspendFlag==null?DBNull.Value:(Object)SuspendFlag,DbType.Boolean,SuspendFlag==null?1:1,
wskRaty==null?DBNull.Value:(Object)wskRaty,DbType.Boolean,wskRaty==null?1:1,
dataWplywuRaty==null?DBNull.Value:(Object)dataWplywuRaty,DbType.DateTime,dataWplywuRaty==null?1:4,
dataRozstRaty==null?DBNull.Value:(Object)dataRozstRaty,DbType.DateTime,dataRozstRaty==null?1:4,
wynikRaty==null?DBNull.Value:(Object)wynikRaty,DbType.AnsiString,wynikRaty==null?1:wynikRaty.Length,
new DecimalParameter(kwotaRaty==null?DBNull.Value:(Object)kwotaRaty,8,2),DbType.Decimal,5,
wskTytul==null?DBNull.Value:(Object)wskTytul,DbType.Boolean,wskTytul==null?1:1,
new DecimalParameter(kwotaTytul==null?DBNull.Value:(Object)kwotaTytul,8,2),DbType.Decimal,5,
dataTytul==null?DBNull.Value:(Object)dataTytul,DbType.DateTime,dataTytul==null?1:4,
TitleNumber==null?DBNull.Value:(Object)TitleNumber,DbType.AnsiString,TitleNumber==null?1:TitleNumber.Length,
Remarks==null?DBNull.Value:(Object)Remarks,DbType.AnsiString,Remarks==null?1:Remarks.Length,
InterestFlag==null?DBNull.Value:(Object)InterestFlag,DbType.Boolean,InterestFlag==null?1:1,
zarzDrogi==null?DBNull.Value:(Object)zarzDrogi,DbType.Int32,zarzDrogi==null?1:4,
dataUmorzenia==null?DBNull.Value:(Object)dataUmorzenia,DbType.DateTime,dataUmorzenia==null?1:4,
dataSkutCzyn==null?DBNull.Value:(Object)dataSkutCzyn,DbType.DateTime,dataSkutCzyn==null?1:4,
permissions.Login,DbType.AnsiString,permissions.Login.Length
);
// The result is true on every path that gets here. An exception from PolBezW propagates instead of
// giving false. The INSERT binds 40 parameters, @0 to @39, as value, DbType and size triples:
// nulls become DBNull with size 1, dates and ints use size 4, flags use 1 and strings use their
// length. The five amounts are wrapped in DecimalParameter with the arguments 8 and 2 and bound
// with size 5. The 41st column, DataCzas, comes from GetDate() on the server.
return true;
}
}
}
