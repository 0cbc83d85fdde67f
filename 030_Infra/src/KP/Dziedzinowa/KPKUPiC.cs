/*
 * Maps rows of the KPKUPiC table, one per contract keyed by TypUmowy, NrEwid and NrUmowy, to
 * objects, and answers date-range questions about an employee's contracts. Every query goes
 * through the static DostepBd that SetBaza stores, so SetBaza must run before any other member
 * touches the database. SetUprawnienia must also run before Modyfikuj() or UsunSwiadectwaPracy,
 * which write the stored login. Full rows become objects through DataRow2KPKUPiC, and the lighter
 * lookups build KrotkieDaneUmowy or UmowaIdentyfikator values. Writes go through PolBezW as
 * parameter triples of value, DbType and size, and each triple's position in the list fixes its @n
 * number.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Infra.Bazy;
using Infra.Standardy;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.KP.Wspolne.Model;
using Infra.GarmeTor.XKP;
using Infra.GarmeTor.XKP.StrukturyDanychKP;
using Infra.Typy;

namespace Infra.KP.Dziedzinowa {
  
/// <summary>
/// One instance mirrors one KPKUPiC row, with a public lowercase field per column. Instance methods
/// write the row back, keyed by typUmowy, nrEwid and nrUmowy. The static methods each run their own
/// query, and the IKlasaDziedzinowa members at the end are stubs.
/// </summary>
[DbVersion(1, 51)]
[InitDb]
[InitUpr]
 public class KPKUPiC: IKlasaDziedzinowa {
  /// <summary>
  /// Shared by every instance and every static call; it stays null until SetUprawnienia is called,
  /// and upr.Login is read when Oper is stamped.
  /// </summary>
  private static Uprawnienia upr;
   /// <summary>
   /// Contract type as a single character. Many queries treat type '1' apart from all other types,
   /// for example sorting it first or filtering on = '1' versus &lt;&gt; '1'.
   /// </summary>
   public char typUmowy;
   public int nrEwid;
   public string nrUmowy = "";
   public char podstDodat;
   public string kodUmowy = "";
   /// <summary>
   /// The date fields start at the value parsed here. Dopisz and both Modyfikuj overloads send any
   /// date at or below XKPConst.DataMinimalna to the database as NULL.
   /// </summary>
   public DateTime dataUmowyOd = Convert.ToDateTime( "1-1-1753");
   public DateTime dataUmowyDo = Convert.ToDateTime( "1-1-1753");
   public DateTime dataZakoncz = Convert.ToDateTime( "1-1-1753");
   public string kodZakoncz = "";
   public string lLMMDD = "";
   public bool pierwszaPraca;
   public string kierunPrzyj = "";
   public string statusZatrudn = "";
   public string przedmUC = "";
   public string nrUmSwiadPr = "";
   public bool skOkWyp;
   public string skOkWypPodst = "";
   public int dzienWypl;
   public int iloscRatUC;
   public int ilMcyPowt;
   public string kodPrzych = "";
   public string oper = "";
   public DateTime dataCzas = Convert.ToDateTime("1-1-1753");
  /// <summary>
  /// Static connection wrapper used by every query and write; it is null until SetBaza stores one.
  /// </summary>
  private static Infra.Bazy.DostepBd baza;
 /// <summary>
 /// Sets only the three key columns; every other field keeps its initializer. NowyNumerUmowy uses
 /// this to insert a bare placeholder row.
 /// </summary>
 public KPKUPiC( char typUmowy, int nrEwid, string nrUmowy) {
  this.typUmowy = typUmowy;
  this.nrEwid = nrEwid;
  this.nrUmowy = nrUmowy;
 }

 /// <summary>
 /// Field-by-field copy of another instance. Strings and DateTimes are immutable, so later edits to
 /// either object do not affect the other.
 /// </summary>
 public KPKUPiC( KPKUPiC referencjaKPKUPiC) {
  typUmowy = referencjaKPKUPiC.typUmowy;
  nrEwid = referencjaKPKUPiC.nrEwid;
  nrUmowy = referencjaKPKUPiC.nrUmowy;
  podstDodat = referencjaKPKUPiC.podstDodat;
  kodUmowy = referencjaKPKUPiC.kodUmowy;
  dataUmowyOd = referencjaKPKUPiC.dataUmowyOd;
  dataUmowyDo = referencjaKPKUPiC.dataUmowyDo;
  dataZakoncz = referencjaKPKUPiC.dataZakoncz;
  kodZakoncz = referencjaKPKUPiC.kodZakoncz;
  lLMMDD = referencjaKPKUPiC.lLMMDD;
  pierwszaPraca = referencjaKPKUPiC.pierwszaPraca;
  kierunPrzyj = referencjaKPKUPiC.kierunPrzyj;
  statusZatrudn = referencjaKPKUPiC.statusZatrudn;
  przedmUC = referencjaKPKUPiC.przedmUC;
  nrUmSwiadPr = referencjaKPKUPiC.nrUmSwiadPr;
  skOkWyp = referencjaKPKUPiC.skOkWyp;
  skOkWypPodst = referencjaKPKUPiC.skOkWypPodst;
  dzienWypl = referencjaKPKUPiC.dzienWypl;
  iloscRatUC = referencjaKPKUPiC.iloscRatUC;
  ilMcyPowt = referencjaKPKUPiC.ilMcyPowt;
  kodPrzych = referencjaKPKUPiC.kodPrzych;
  oper = referencjaKPKUPiC.oper;
  dataCzas = referencjaKPKUPiC.dataCzas;
 }

 /// <summary>
 /// Builds a fresh identifier on each read, turning the stored type character into the enum through
 /// KPEnumParser.DajTypUmowy.
 /// </summary>
 public UmowaIdentyfikator Identyfikator {
  get {
   return new UmowaIdentyfikator{
    NrEwid = this.nrEwid,
    NrUmowy = this.nrUmowy,
    TypUmowy = KPEnumParser.DajTypUmowy(this.typUmowy.ToString())
   };
  }
 }

 /// <summary>
 /// Stores the rights object whose Login is later written into the Oper column by Modyfikuj() and
 /// UsunSwiadectwaPracy.
 /// </summary>
 public static void SetUprawnienia(Uprawnienia upr1) {
  upr = upr1;
 }

 /// <summary>
 /// Fills or refills the "KPKUPiC" table of the given DataSet with all contracts of one employee.
 /// It then sets the three-column key, so callers can use Rows.Find on TypUmowy, NrEwid and
 /// NrUmowy.
 /// </summary>
 public static DataSet DajUmowy(int NrEwid, DataSet ds){
            baza.PolDajDS_DA("select * from KPKUPiC where NrEwid=@0", "KPKUPiC", ds, NrEwid,System.Data.DbType.Int32,4);
            ds.Tables["KPKUPiC"].PrimaryKey = new DataColumn[] { ds.Tables["KPKUPiC"].Columns["TypUmowy"],  ds.Tables["KPKUPiC"].Columns["NrEwid"],  ds.Tables["KPKUPiC"].Columns["NrUmowy"] };

            return ds;
        }

 public static DataSet DajUmowy(int NrEwid, char TypUmowy, DataSet ds){
            baza.PolDajDS_DA("select * from KPKUPiC where TypUmowy=@1 and NrEwid=@0", "KPKUPiC", ds, NrEwid,System.Data.DbType.Int32,4,TypUmowy,System.Data.DbType.StringFixedLength,1);
            ds.Tables["KPKUPiC"].PrimaryKey = new DataColumn[] { ds.Tables["KPKUPiC"].Columns["TypUmowy"],  ds.Tables["KPKUPiC"].Columns["NrEwid"],  ds.Tables["KPKUPiC"].Columns["NrUmowy"] };

            return ds;
        }


 /// <summary>
 /// Returns the matching rows as a DataTable; with the full key supplied, this is zero or one row.
 /// </summary>
 public static DataTable DajUmowe( char typUmowy, int nrEwid, string nrUmowy){
            return baza.PolDajDT_DA("select * from KPKUPiC where TypUmowy=@0 AND NrEwid=@1 AND NrUmowy=@2",typUmowy,System.Data.DbType.StringFixedLength,1,nrEwid,System.Data.DbType.Int32,4,nrUmowy,System.Data.DbType.AnsiString,nrUmowy.Length);
     }

 /// <summary>
 /// Finds a contract valid on pTestowanaData for a non-'A' XKOP employee under the
 /// XKPConst.SymbolXNagObEw symbol. It must have started by that day, and if DataZakoncz is set it
 /// must be on or after the day. Otherwise DataUmowyDo must be missing or on or after it.
 /// </summary>
 public static KPKUPiC DajUmoweWDniu(int pNrEwid, char pTypUmowy, char pPodsDodat, DateTime pTestowanaData){
  string sqll = @"SELECT *
                            FROM	KPKUPiC KUPIC
                                JOIN	XKOP 
	                                ON	KUPIC.NrEwid = XKOP.NrEwid
	                                    AND	XKOP.SySlow = @0
                                WHERE	LEFT(XKOP.Status, 1) <> 'A'
	                                    AND	KUPIC.NrEwid = @1
                                        and KUPIC.TypUmowy = @2
                                        and KUPIC.PodstDodat = @3
                                        and KUPIC.DataUmowyOd <= @4 
                                        and (KUPIC.DataZakoncz is not NULL and KUPiC.DataZakoncz >= @4 or 
                                             KUPIC.DataZakoncz is NULL and (KUPiC.DataUmowyDo is null or KUPiC.DataUmowyDo >=@4))";

            // The triples bind in order to @0 (symbol), @1 (employee), @2 (type), @3 (PodstDodat)
            // and @4 (test date). @4 is reused in three comparisons.
            DataTable dt = baza.PolDajDT_DA(sqll,
                XKPConst.SymbolXNagObEw,System.Data.DbType.AnsiString,XKPConst.SymbolXNagObEw.Length,
                pNrEwid,System.Data.DbType.Int32, 4,
                pTypUmowy,System.Data.DbType.StringFixedLength,1,
                pPodsDodat,System.Data.DbType.StringFixedLength,1,
                pTestowanaData,System.Data.DbType.DateTime,10
                );
            // The query has no ORDER BY, so with several valid rows the one returned is whichever
            // the database lists first.
            if (dt == null || dt.Rows.Count == 0) {
                return null;
            }

            return KPKUPiC.DataRow2KPKUPiC(dt.Rows[0]);
  }

 /// <summary>
 /// Returns the earliest DataUmowyOd over the whole table, or DateTime.MinValue when there is none.
 /// </summary>
 public static DateTime DajPierwszaDate() {
  DataTable tabela = baza.PolDajDT_DA("SELECT MIN(dataUmowyOd) as minData FROM KPKUPiC");
                // MIN over an empty table still yields one row holding NULL, whose ToString is
                // empty, so this branch catches both an empty table and no rows.
                if (tabela.Rows.Count == 0 || tabela.Rows[0]["MinData"].ToString().Trim() == "")
                    return DateTime.MinValue;
                else
                    return (DateTime)tabela.Rows[0][0];
            }

 /// <summary>
 /// Converts a row from any of this class's queries into an object, or returns null for a null row.
 /// A column that is missing, NULL or unparsable leaves that field at its initializer instead of
 /// failing the whole row.
 /// </summary>
 public static KPKUPiC DataRow2KPKUPiC(DataRow dr) {
  if (dr == null) {
   return null;
  }
  try {
   // Starts from the parameterless constructor, so fields the row cannot supply keep their
   // declared defaults, such as "" for strings and 0 for numbers.
   KPKUPiC lObjekt = new KPKUPiC();

   try {
    // An empty TypUmowy string makes [0] throw; the catch then leaves typUmowy as '\0'.
    lObjekt.typUmowy = dr["TypUmowy"].ToString()[0];
   } catch {
   }
   try {
    lObjekt.nrEwid = Int32.Parse(dr["NrEwid"].ToString());
   } catch {
   }
   try {
    lObjekt.nrUmowy = dr["NrUmowy"].ToString();
   } catch {
   }
   try {
    lObjekt.podstDodat = dr["PodstDodat"].ToString()[0];
   } catch {
   }
   try {
    lObjekt.kodUmowy = dr["KodUmowy"].ToString();
   } catch {
   }
   try {
    // A NULL DataUmowyOd turns into an empty string that DateTime.Parse rejects, so the field
    // keeps its initializer rather than becoming DataZerowa.
    lObjekt.dataUmowyOd = DateTime.Parse(dr["DataUmowyOd"].ToString());
   } catch {
   }
   try {
    // A NULL end date becomes XKPConst.DataZerowa. SprawdzDateWOkresieUmowy, Dopisz and Modyfikuj
    // test dates against DataMinimalna instead.
    if (dr["DataUmowyDo"] == System.DBNull.Value) {
     lObjekt.dataUmowyDo = XKPConst.DataZerowa;
    } else {
     lObjekt.dataUmowyDo = DateTime.Parse(dr["DataUmowyDo"].ToString());
    }
   } catch {
   }
   try {
    if (dr["DataZakoncz"] == System.DBNull.Value) {
     lObjekt.dataZakoncz = XKPConst.DataZerowa;
    } else {
     lObjekt.dataZakoncz = DateTime.Parse(dr["DataZakoncz"].ToString());
    }
   } catch {
   }
   try {
    if (dr["KodZakoncz"] == System.DBNull.Value) {
     lObjekt.kodZakoncz = "";
    } else {
     lObjekt.kodZakoncz = dr["KodZakoncz"].ToString();
    }
   } catch {
   }
   try {
    lObjekt.lLMMDD = dr["LLMMDD"].ToString();
   } catch {
   }
   try {
    // A bit column's ToString gives "True" or "False", which Boolean.Parse accepts. Any other text
    // throws, and the field stays false.
    lObjekt.pierwszaPraca = Boolean.Parse(dr["PierwszaPraca"].ToString());
   } catch {
   }
   try {
    lObjekt.kierunPrzyj = dr["KierunPrzyj"].ToString();
   } catch {
   }
   try {
    lObjekt.statusZatrudn = dr["StatusZatrudn"].ToString();
   } catch {
   }
   try {
    lObjekt.przedmUC = dr["PrzedmUC"].ToString();
   } catch {
   }
   try {
    lObjekt.nrUmSwiadPr = dr["NrUmSwiadPr"].ToString();
   } catch {
   }
   try {
    lObjekt.skOkWyp = Boolean.Parse(dr["SkOkWyp"].ToString());
   } catch {
   }
   try {
    lObjekt.skOkWypPodst = dr["SkOkWypPodst"].ToString();
   } catch {
   }
   try {
    lObjekt.dzienWypl = Int32.Parse(dr["DzienWypl"].ToString());
   } catch {
   }
   try {
    lObjekt.iloscRatUC = Int32.Parse(dr["IloscRatUC"].ToString());
   } catch {
   }
   try {
    lObjekt.ilMcyPowt = Int32.Parse(dr["IlMcyPowt"].ToString());
   } catch {
   }
   try {
    lObjekt.kodPrzych = dr["KodPrzych"].ToString();
   } catch {
   }
   try {
    lObjekt.oper = dr["Oper"].ToString();
   } catch {
   }
   try {
    lObjekt.dataCzas = DateTime.Parse(dr["DataCzas"].ToString());
   } catch {
   }

   return lObjekt;

  } catch {
   return null;
  }

 }

 /// <summary>
 /// Inserts this object as a new row, writing NULL for DataUmowyDo and DataZakoncz at or below
 /// DataMinimalna and for an empty kodZakoncz, each with size 1. Oper and DataCzas come from the
 /// fields. It returns true whenever PolBezW returns, whatever the row count.
 /// </summary>
 public bool Dopisz(){
  baza.PolBezW(@"insert into KPKUPiC(TypUmowy, NrEwid, NrUmowy, PodstDodat, KodUmowy, DataUmowyOd, DataUmowyDo, DataZakoncz, KodZakoncz, LLMMDD, PierwszaPraca, KierunPrzyj, StatusZatrudn, PrzedmUC, NrUmSwiadPr, SkOkWyp, SkOkWypPodst, DzienWypl, IloscRatUC, IlMcyPowt, KodPrzych, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, @11, @12, @13, @14, @15, @16, @17, @18, @19, @20, @21, @22)",typUmowy, System.Data.DbType.StringFixedLength,1,nrEwid, System.Data.DbType.Int32,4,nrUmowy, System.Data.DbType.AnsiString, nrUmowy.Length,podstDodat, System.Data.DbType.StringFixedLength,1,kodUmowy, System.Data.DbType.AnsiString, kodUmowy.Length,dataUmowyOd, System.Data.DbType.DateTime,4,dataUmowyDo <= XKPConst.DataMinimalna ? System.DBNull.Value : (object)dataUmowyDo, System.Data.DbType.DateTime,dataUmowyDo <= XKPConst.DataMinimalna ? 1 : 4,dataZakoncz <= XKPConst.DataMinimalna ? System.DBNull.Value : (object)dataZakoncz, System.Data.DbType.DateTime,dataZakoncz <= XKPConst.DataMinimalna ? 1 : 4,kodZakoncz=="" ? System.DBNull.Value : (object)kodZakoncz, System.Data.DbType.AnsiString, kodZakoncz=="" ? 1 : kodZakoncz.Length,lLMMDD, System.Data.DbType.AnsiString, lLMMDD.Length,pierwszaPraca, System.Data.DbType.Boolean,1,kierunPrzyj, System.Data.DbType.AnsiString, kierunPrzyj.Length,statusZatrudn, System.Data.DbType.AnsiString, statusZatrudn.Length,przedmUC, System.Data.DbType.AnsiString, przedmUC.Length,nrUmSwiadPr, System.Data.DbType.AnsiString, nrUmSwiadPr.Length,skOkWyp, System.Data.DbType.Boolean,1,skOkWypPodst, System.Data.DbType.AnsiString, skOkWypPodst.Length,dzienWypl, System.Data.DbType.Int16,2,iloscRatUC, System.Data.DbType.Int16,2,ilMcyPowt, System.Data.DbType.Int16,2,kodPrzych, System.Data.DbType.AnsiString, kodPrzych.Length,oper, System.Data.DbType.AnsiString, oper.Length,dataCzas, System.Data.DbType.DateTime, 4);

  return true;
 }
 /// <summary>
 /// Rewrites every column of the row whose key equals this object's current key, so the key columns
 /// are set to the same values they are matched on. Oper gets upr.Login, so SetUprawnienia must
 /// have run, and DataCzas gets the server's GETDATE(). Here kodZakoncz becomes NULL only when it
 /// is null; an empty string is written as is.
 /// </summary>
 public bool Modyfikuj(){
  baza.PolBezW(@"update KPKUPiC set TypUmowy=@0, NrEwid=@1, NrUmowy=@2, PodstDodat=@3, KodUmowy=@4, DataUmowyOd=@5, DataUmowyDo=@6, DataZakoncz=@7, KodZakoncz=@8, LLMMDD=@9, PierwszaPraca=@10, KierunPrzyj=@11, StatusZatrudn=@12, PrzedmUC=@13, NrUmSwiadPr=@14, SkOkWyp=@15, SkOkWypPodst=@16, DzienWypl=@17, IloscRatUC=@18, IlMcyPowt=@19, KodPrzych=@20, Oper=@21, DataCzas=GETDATE() where TypUmowy=@22 and NrEwid=@23 and NrUmowy=@24",typUmowy, System.Data.DbType.StringFixedLength,1,nrEwid, System.Data.DbType.Int32,4,nrUmowy, System.Data.DbType.AnsiString, nrUmowy.Length,podstDodat, System.Data.DbType.StringFixedLength,1,kodUmowy, System.Data.DbType.AnsiString, kodUmowy.Length,dataUmowyOd, System.Data.DbType.DateTime,4,dataUmowyDo <= XKPConst.DataMinimalna ? System.DBNull.Value : (object)dataUmowyDo, System.Data.DbType.DateTime,dataUmowyDo <= XKPConst.DataMinimalna ? 1 : 4,dataZakoncz <= XKPConst.DataMinimalna ? System.DBNull.Value : (object)dataZakoncz, System.Data.DbType.DateTime,dataZakoncz <= XKPConst.DataMinimalna ? 1 : 4,kodZakoncz!=null ? (object)kodZakoncz : System.DBNull.Value, System.Data.DbType.AnsiString, kodZakoncz==null ? 1 : kodZakoncz.Length,lLMMDD, System.Data.DbType.AnsiString, lLMMDD.Length,pierwszaPraca, System.Data.DbType.Boolean,1,kierunPrzyj, System.Data.DbType.AnsiString, kierunPrzyj.Length,statusZatrudn, System.Data.DbType.AnsiString, statusZatrudn.Length,przedmUC, System.Data.DbType.AnsiString, przedmUC.Length,nrUmSwiadPr, System.Data.DbType.AnsiString, nrUmSwiadPr.Length,skOkWyp, System.Data.DbType.Boolean,1,skOkWypPodst, System.Data.DbType.AnsiString, skOkWypPodst.Length,dzienWypl, System.Data.DbType.Int16,2,iloscRatUC, System.Data.DbType.Int16,2,ilMcyPowt, System.Data.DbType.Int16,2,kodPrzych, System.Data.DbType.AnsiString, kodPrzych.Length,upr.Login, System.Data.DbType.AnsiString, upr.Login.Length,typUmowy, System.Data.DbType.StringFixedLength,1,nrEwid, System.Data.DbType.Int32,4,nrUmowy, System.Data.DbType.AnsiString, nrUmowy.Length);

  return true;
 }
 /// <summary>
 /// Same update as Modyfikuj(), but it matches the row by the old key passed in, so the key columns
 /// can be changed to this object's current values. Oper comes from the oper field rather than from
 /// upr.
 /// </summary>
 public bool Modyfikuj(char staryTypUmowy, int staryNrEwid, string staryNrUmowy){
  baza.PolBezW(@"update KPKUPiC set TypUmowy=@0, NrEwid=@1, NrUmowy=@2, PodstDodat=@3, KodUmowy=@4, DataUmowyOd=@5, DataUmowyDo=@6, DataZakoncz=@7, KodZakoncz=@8, LLMMDD=@9, PierwszaPraca=@10, KierunPrzyj=@11, StatusZatrudn=@12, PrzedmUC=@13, NrUmSwiadPr=@14, SkOkWyp=@15, SkOkWypPodst=@16, DzienWypl=@17, IloscRatUC=@18, IlMcyPowt=@19, KodPrzych=@20, Oper=@21, DataCzas=GETDATE() where TypUmowy=@22 and NrEwid=@23 and NrUmowy=@24",typUmowy, System.Data.DbType.StringFixedLength,1,nrEwid, System.Data.DbType.Int32,4,nrUmowy, System.Data.DbType.AnsiString, nrUmowy.Length,podstDodat, System.Data.DbType.StringFixedLength,1,kodUmowy, System.Data.DbType.AnsiString, kodUmowy.Length,dataUmowyOd, System.Data.DbType.DateTime,4,dataUmowyDo <= XKPConst.DataMinimalna ? System.DBNull.Value : (object)dataUmowyDo, System.Data.DbType.DateTime,dataUmowyDo <= XKPConst.DataMinimalna ? 1 : 4,dataZakoncz <= XKPConst.DataMinimalna ? System.DBNull.Value : (object)dataZakoncz, System.Data.DbType.DateTime,dataZakoncz <= XKPConst.DataMinimalna ? 1 : 4,kodZakoncz!=null ? (object)kodZakoncz : System.DBNull.Value, System.Data.DbType.AnsiString, kodZakoncz==null ? 1 : kodZakoncz.Length,lLMMDD, System.Data.DbType.AnsiString, lLMMDD.Length,pierwszaPraca, System.Data.DbType.Boolean,1,kierunPrzyj, System.Data.DbType.AnsiString, kierunPrzyj.Length,statusZatrudn, System.Data.DbType.AnsiString, statusZatrudn.Length,przedmUC, System.Data.DbType.AnsiString, przedmUC.Length,nrUmSwiadPr, System.Data.DbType.AnsiString, nrUmSwiadPr.Length,skOkWyp, System.Data.DbType.Boolean,1,skOkWypPodst, System.Data.DbType.AnsiString, skOkWypPodst.Length,dzienWypl, System.Data.DbType.Int16,2,iloscRatUC, System.Data.DbType.Int16,2,ilMcyPowt, System.Data.DbType.Int16,2,kodPrzych, System.Data.DbType.AnsiString, kodPrzych.Length,oper, System.Data.DbType.AnsiString, oper.Length,staryTypUmowy, System.Data.DbType.StringFixedLength,1,staryNrEwid, System.Data.DbType.Int32,4,staryNrUmowy, System.Data.DbType.AnsiString, staryNrUmowy.Length);
  return true;
 }

 /// <summary>
 /// True when data lies within the contract. The start always bounds it, and DataUmowyDo and
 /// DataZakoncz bound it only when they are after DataMinimalna. Example: start on day 1,
 /// DataUmowyDo on day 30, DataZakoncz on day 20; day 25 passes the first two checks but fails the
 /// termination check, giving false.
 /// </summary>
 public bool SprawdzDateWOkresieUmowy(DateTime data){
  bool result = dataUmowyOd <= data;
  if (result && this.dataUmowyDo > XKPConst.DataMinimalna) {
   result = data <= this.dataUmowyDo;
  }
  if (result && this.dataZakoncz > XKPConst.DataMinimalna) {
   result = data <= this.dataZakoncz;
  }
  return result;
 }

 
        
 
 /// <summary>
 /// For type '1' the numbers are converted to INT before MAX, so "10" ranks above "9". Other
 /// types are converted the same way. With no contracts yet, the result is 1.
 /// </summary>
 public static string NowyNumerUmowy(char typumowy,int nrewid,string oper){
  // Computes the next number as one more than the largest numeric NrUmowy of this employee and
  // type.
  int numer=0;

  if (typumowy=='1') {
  numer=baza.PolDajInt("select isnull(max(convert(INT, NrUmowy)),0)+1 from KPKUPiC where NrEwid=@0 and TypUmowy=@1",nrewid, System.Data.DbType.Int32,4,typumowy, System.Data.DbType.StringFixedLength,1);
  }
  else
  {
  numer=baza.PolDajInt("select isnull(max(convert(INT, NrUmowy)),0)+1 from KPKUPiC where NrEwid=@0 and TypUmowy=@1",nrewid, System.Data.DbType.Int32,4,typumowy, System.Data.DbType.StringFixedLength,1);
  }

      // Inserts a placeholder row carrying only the key, oper and the current time straight away.
      // The number is reserved, so the next call sees it and moves on by one.
      KPKUPiC Umowa=new KPKUPiC(typumowy,nrewid,numer.ToString());
      Umowa.oper=oper;
      Umowa.dataCzas=DateTime.Now;
      Umowa.Dopisz();

      return numer.ToString();
  

 }

 

 
 /// <summary>
 /// Returns DataUmowyOd of the most recently started contract for this employee, type and
 /// PodstDodat. If the query throws, the result stays XKPConst.DataZerowa.
 /// </summary>
 public static DateTime  DataRozpoczOstatniejUmowy(char typumowy,int nrewid,char podstdodat){
   DateTime dataRozpoczecia=XKPConst.DataZerowa;
   try {
    dataRozpoczecia= baza.PolDajDateTime("select top 1 DataUmowyOd from KPKUPiC where NrEwid=@0 and TypUmowy=@1 and PodstDodat=@2 order by DataUmowyOd desc",nrewid, System.Data.DbType.Int32,4,typumowy, System.Data.DbType.StringFixedLength,1,podstdodat, System.Data.DbType.StringFixedLength,1);
   }
   catch {
   }
   return dataRozpoczecia;
  
 }


 
 
 /// <summary>
 /// Looks only at contracts with a DataZakoncz and picks the one that started last, not the one
 /// that ended last. Any exception leaves XKPConst.DataZerowa.
 /// </summary>
 public static DateTime DataZakonczOstatniejUmowy(char typumowy,int nrewid,char podstdodat){
   
   DateTime dataZakonczenia=XKPConst.DataZerowa;
   try {
    dataZakonczenia= baza.PolDajDateTime("select top 1 DataZakoncz from KPKUPiC where NrEwid=@0 and TypUmowy=@1 and PodstDodat=@2 and DataZakoncz is not null order by DataUmowyOd desc",nrewid, System.Data.DbType.Int32,4,typumowy, System.Data.DbType.StringFixedLength,1,podstdodat, System.Data.DbType.StringFixedLength,1);
   }
   catch {
   }
   return dataZakonczenia;
  
 }

 
 /// <summary>
 /// Checks whether a contract of this employee, type and PodstDodat started before okresod and has
 /// no DataZakoncz.
 /// </summary>
 public static Boolean CzyJestUmowaNiezakonczona(char typumowy,int nrewid,char podstdodat,DateTime okresod,DateTime okresdo){
 
   // A start before DataMinimalna is raised to DataMinimalna, so a default DateTime still gives a
   // valid SQL datetime.
   if (okresod<XKPConst.DataMinimalna) {
     okresod=XKPConst.DataMinimalna;
   }
   
   // An end before DataMinimalna is taken as unset and replaced by DataMaksymalna.
   if (okresdo<XKPConst.DataMinimalna) {
     okresdo=XKPConst.DataMaksymalna;
   }

  // Only @0 to @3 appear in the SQL. The okresdo triple is bound as @4 but does not take part in
  // the count.
  int ileumow=baza.PolDajInt("select count(*) from KPKUPiC where NrEwid=@0 and TypUmowy=@1 and PodstDodat=@2 and  DataUmowyOd<@3 and DataZakoncz is null",nrewid, System.Data.DbType.Int32,4,typumowy, System.Data.DbType.StringFixedLength,1,podstdodat, System.Data.DbType.StringFixedLength,1,okresod, System.Data.DbType.DateTime,4,okresdo, System.Data.DbType.DateTime,4);

  return ileumow>0;

 }


 /// <summary>
 /// True when an existing contract of this employee, type and PodstDodat overlaps the open range
 /// (okresod, okresdo). It must start before okresdo, and its end, as computed by dbo.KPMinDate
 /// from DataZakoncz and DataUmowyDo, must be after okresod.
 /// </summary>
 public static Boolean PokrywanieUmowWOkresie(char typumowy,int nrewid,char podstdodat,DateTime okresod,DateTime okresdo){
 
   if (okresod<XKPConst.DataMinimalna) {
     okresod=XKPConst.DataMinimalna;
   }
   
   if (okresdo<XKPConst.DataMinimalna) {
     okresdo=XKPConst.DataMaksymalna;
   }

  // Both comparisons are strict. Example: if the end computed for an existing contract falls on
  // day 10 and okresod is day 10, then 10 < 10 fails and touching ranges count as no overlap.
  int ileumow=baza.PolDajInt("select count(*) from KPKUPiC where NrEwid=@0 and TypUmowy=@1 and PodstDodat=@2 and  DataUmowyOd<@4 and @3<dbo.KPMinDate(DataZakoncz,DataUmowyDo)",nrewid, System.Data.DbType.Int32,4,typumowy, System.Data.DbType.StringFixedLength,1,podstdodat, System.Data.DbType.StringFixedLength,1,okresod, System.Data.DbType.DateTime,4,okresdo, System.Data.DbType.DateTime,4);

  return ileumow>0;

 }


 /// <summary>
 /// Same overlap test, but the contract numbered nrUmowy is left out, so a contract being edited is
 /// not counted against itself.
 /// </summary>
 public static Boolean PokrywanieUmowWOkresie(char typumowy,int nrewid,char podstdodat,DateTime okresod,DateTime okresdo, string nrUmowy){
 
   if (okresod<XKPConst.DataMinimalna) {
     okresod=XKPConst.DataMinimalna;
   }
   
   if (okresdo<XKPConst.DataMinimalna) {
     okresdo=XKPConst.DataMaksymalna;
   }

  int ileumow=baza.PolDajInt("select count(*) from KPKUPiC where NrEwid=@0 and TypUmowy=@1 and PodstDodat=@2 and  DataUmowyOd<@4 and @3<dbo.KPMinDate(DataZakoncz,DataUmowyDo) and NrUmowy <> @5",nrewid, System.Data.DbType.Int32,4,typumowy, System.Data.DbType.StringFixedLength,1,podstdodat, System.Data.DbType.StringFixedLength,1,okresod, System.Data.DbType.DateTime,4,okresdo, System.Data.DbType.DateTime,4, nrUmowy, System.Data.DbType.AnsiString, nrUmowy.Length);

  return ileumow>0;

 }


 /// <summary>
 /// True when at least one contract of the given type records kodzakoncz as its termination code.
 /// </summary>
 public static Boolean CzyUmowyZakonczoneWgKodu(char typumowy, string kodzakoncz){

  int ileumow=baza.PolDajInt("select count(*) from KPKUPiC where TypUmowy=@0 AND KodZakoncz=@1",typumowy, System.Data.DbType.StringFixedLength,1,kodzakoncz, System.Data.DbType.AnsiString, kodzakoncz.Length);

  return ileumow>0;

 }




 /// <summary>
 /// Lists this employee's contracts whose NrUmSwiadPr equals the given value, in no particular
 /// order.
 /// </summary>
 public static DataTable DajWykazUmowOPrace(string nrUmowySwiadPr,int nrEwid){
  DataTable umowy=baza.PolDajDT_DA("select * from KPKUPiC where NrUmSwiadPr=@0 and NrEwid=@1",nrUmowySwiadPr, System.Data.DbType.String, nrUmowySwiadPr.Length,nrEwid, System.Data.DbType.Int32, 4);

  return umowy;
 } 

 /// <summary>
 /// Lists the contracts of this object's employee with the same PodstDodat and NrUmSwiadPr, oldest
 /// start first.
 /// </summary>
 public static DataTable DajWykazUmowOPrace(KPKUPiC kpkupic){
  DataTable umowy=baza.PolDajDT_DA("select * from KPKUPiC where PodstDodat=@0 and NrEwid=@1 and NrUmSwiadPr=@2 order by DataUmowyOd",kpkupic.podstDodat, System.Data.DbType.StringFixedLength, 1,kpkupic.nrEwid, System.Data.DbType.Int32, 4,kpkupic.nrUmSwiadPr, System.Data.DbType.String, kpkupic.nrUmSwiadPr.Length);
  return umowy;
 } 

 /// <summary>
 /// Returns the contracts of this employee, type and PodstDodat that are in force on parData:
 /// started by that day and either not terminated or terminated on or after it.
 /// </summary>
 public static DataTable DajWykazUmowOPraceWOkresie(char podstDodat,int nrEwid, char typUmowy, DateTime parData){
  DateTime daa=parData;
  // A date below DataMinimalna returns null instead of an empty table, so callers must check for
  // null.
  if (daa < XKPConst.DataMinimalna) {
   return null;
  }
  // @3 and @4 both carry the same day, parData and its copy daa.
  DataTable umowy=baza.PolDajDT_DA(@"select * from KPKUPiC where PodstDodat=@0 and NrEwid=@1 and TypUmowy=@2 and DataUmowyOd<=@3 and (DataZakoncz>=@4 or DataZakoncz IS NULL) order by DataUmowyOd",podstDodat, System.Data.DbType.StringFixedLength, 1,nrEwid, System.Data.DbType.Int32, 4,typUmowy, System.Data.DbType.StringFixedLength, 1,parData, System.Data.DbType.DateTime, 4,daa, System.Data.DbType.DateTime, 4);
  return umowy;

 } 




 /// <summary>
 /// Counts type '1' contracts of the employee, joined to XKOP under XKPConst.SymbolXNagObEw, whose
 /// XKOP status does not start with 'A'. An employee with no such XKOP row yields false.
 /// </summary>
 public static bool CzyJestUmowaOPrace(int nrEwid) {
  string sqll = @"SELECT	COUNT(*)
FROM	KPKUPiC KUPIC
JOIN	XKOP 
	ON	KUPIC.NrEwid = XKOP.NrEwid
	AND	XKOP.SySlow = @0
WHERE	KUPIC.TypUmowy = '1'
	AND	LEFT(XKOP.Status, 1) <> 'A'
	AND	KUPIC.NrEwid = @1";

  return 0 < baza.PolDajInt(sqll, XKPConst.SymbolXNagObEw, System.Data.DbType.AnsiString, XKPConst.SymbolXNagObEw.Length, nrEwid, System.Data.DbType.Int32, 4);
 }

 /// <summary>
 /// Same as CzyJestUmowaOPrace but counts every type other than '1'.
 /// </summary>
 public static bool CzyJestUmowaInna(int nrEwid) {
  string sqll = @"SELECT	COUNT(*)
FROM	KPKUPiC KUPIC
JOIN	XKOP 
	ON	KUPIC.NrEwid = XKOP.NrEwid
	AND	XKOP.SySlow = @0
WHERE	KUPIC.TypUmowy <> '1'
	AND	LEFT(XKOP.Status, 1) <> 'A'
	AND	KUPIC.NrEwid = @1";

  return 0 < baza.PolDajInt(sqll, XKPConst.SymbolXNagObEw, System.Data.DbType.AnsiString, XKPConst.SymbolXNagObEw.Length, nrEwid, System.Data.DbType.Int32, 4);
 }

 /// <summary>
 /// Same XKOP condition as the two methods above, with no filter on contract type.
 /// </summary>
 public static bool CzyJestUmowa(int nrEwid) {
  string sqll = @"SELECT	COUNT(*)
FROM	KPKUPiC KUPIC
JOIN	XKOP 
	ON	KUPIC.NrEwid = XKOP.NrEwid
	AND	XKOP.SySlow = @0
WHERE	LEFT(XKOP.Status, 1) <> 'A'
	AND	KUPIC.NrEwid = @1";

  return 0 < baza.PolDajInt(sqll, XKPConst.SymbolXNagObEw, System.Data.DbType.AnsiString, XKPConst.SymbolXNagObEw.Length, nrEwid, System.Data.DbType.Int32, 4);
 }

  /// <summary>
  /// Returns the PodstDodat character of one contract, or '\0' when no row matches.
  /// </summary>
  public static char DajPodstDodat(int nrEwid, char typUmowy, string nrUmowy) {
   string sqll = @"SELECT PodstDodat
FROM    KPKUPiC
WHERE   NrEwid = @0
	AND	TypUmowy = @1
	AND	NrUmowy = @2";

   char result = '\0';
   // The reader is disposed by the using block, which closes it even if GetString throws.
   using (System.Data.IDataReader reader = baza.PolDajDataReader(sqll, nrEwid, System.Data.DbType.Int32, 4, typUmowy, System.Data.DbType.AnsiStringFixedLength, 1, nrUmowy, System.Data.DbType.AnsiString, nrUmowy.Length)) {
    if (reader.Read()) {
     result = reader.GetString(0)[0];
    }
   }
    return result;
  }

  /// <summary>
  /// Loads one contract with its KPSlUmowy name and its KPSlZUmowy termination name. The
  /// termination name comes from the row with the latest DataZmUstawy not after DataZakoncz. A
  /// contract without DataZakoncz makes that subquery NULL, so NazwaZakonczeniaUmowy stays null.
  /// </summary>
  public static KrotkieDaneUmowy DajKrotkieDaneUmowy(UmowaIdentyfikator idUmowy) {
   KrotkieDaneUmowy result = null;
   string sqll = @"SELECT	Kupic.TypUmowy, Kupic.NrEwid, Kupic.NrUmowy, Kupic.PodstDodat, Kupic.KodUmowy, Kupic.DataUmowyOd, Kupic.DataUmowyDo, Kupic.DataZakoncz, Kupic.KodZakoncz, SlUm.Nazwa KPSlUmowyNazwa, SlZUm.Nazwa KPSlZUmowyNazwa
FROM	KPKUPiC Kupic
LEFT OUTER JOIN	KPSlUmowy SlUm ON
		Kupic.KodUmowy = SlUm.Kod
	AND	Kupic.TypUmowy = SlUm.TypUmowy
LEFT OUTER JOIN KPSlZUmowy SlZUm ON
		Kupic.KodZakoncz = SlZUm.Kod
	AND	Kupic.TypUmowy = SlZUm.TypUmowy
	AND	SlZUm.DataZmUstawy =
			(SELECT MAX(WewZUm.DataZmUstawy)
			 FROM	KPSlZUmowy WewZUm
			 WHERE	WewZUm.Kod = SlZUm.Kod
				AND	WewZUm.TypUmowy = SlZUm.TypUmowy
				AND	WewZUm.DataZmUstawy <= Kupic.DataZakoncz)
WHERE	Kupic.NrEwid = @0
	AND	Kupic.TypUmowy = @1
	AND	Kupic.NrUmowy = @2";

   DataTable tabela = baza.PolDajDT_DA(sqll, idUmowy.NrEwid, System.Data.DbType.Int32, 4,
    KPEnumRozszerzenia.DajKod(idUmowy.TypUmowy)[0], System.Data.DbType.AnsiStringFixedLength, 1, idUmowy.NrUmowy, System.Data.DbType.AnsiString, idUmowy.NrUmowy.Length);
   // Anything other than exactly one row, including none, leaves the result null. The direct casts
   // throw if a non-nullable column such as KodUmowy is NULL.
   if (tabela.Rows.Count == 1) {
    DataRow row = tabela.Rows[0];
    result = new KrotkieDaneUmowy{
     TypUmowy = ((string)row["TypUmowy"])[0],
     NrEwid = (int)row["NrEwid"],
     NrUmowy = (string)row["NrUmowy"],
     PodstDodat = ((string)row["PodstDodat"])[0],
     KodUmowy = (string)row["KodUmowy"],
     DataUmowyOd = (DateTime)row["DataUmowyOd"],
     DataUmowyDo = row.IsNull("DataUmowyDo") ? (DateTime?)null : (DateTime?)row["DataUmowyDo"],
     DataZakoncz = row.IsNull("DataZakoncz") ? (DateTime?)null : (DateTime?)row["DataZakoncz"],
     KodZakoncz = row.IsNull("KodZakoncz") ? null : (string)row["KodZakoncz"],
     NazwaUmowy = row.IsNull("KPSlUmowyNazwa") ? null : (string)row["KPSlUmowyNazwa"],
     NazwaZakonczeniaUmowy = row.IsNull("KPSlZUmowyNazwa") ? null : (string)row["KPSlZUmowyNazwa"]
    };
   }
   return result;
  }

  /// <summary>
  /// Picks one default contract for an employee: type '1' before others, then PodstDodat 'P' before
  /// others, then the latest start. It is limited by the optional filters. A time filter missing
  /// either bound throws NotSupportedException, unlike DajWykazUmowKrotkieDane, which fills in
  /// defaults.
  /// </summary>
  public static KrotkieDaneUmowy DajDomyslnaUmowe(int nrEwid, TypUmowyEnum? typUmowyFiltr, TypUmowyOPraceEnum? typUmowyOPraceFiltr, PrzedzialCzasu przedzialCzasuFiltr) {
   if (przedzialCzasuFiltr != null && (null == przedzialCzasuFiltr.DataOd || null == przedzialCzasuFiltr.DataDo)) {
    throw new NotSupportedException("Filtr na przedzial czasu musi miec okreslone wartosci brzegowe.");
   }
   KrotkieDaneUmowy result = null;
   int indeksParametru = 1;
   // parametry holds flat triples of value, DbType and size. @0 is the employee, and each filter
   // added below takes the next index.
   List<object> parametry = new List<object>{ nrEwid, System.Data.DbType.Int32, 4 };
   StringBuilder strSQL = new StringBuilder(@"SELECT	TypUmowy, NrEwid, NrUmowy, PodstDodat, KodUmowy, DataUmowyOd, DataUmowyDo, DataZakoncz, KodZakoncz, KPSlUmowyNazwa, KPSlZUmowyNazwa
FROM
(
	SELECT	TOP(1) Kupic.TypUmowy, Kupic.NrEwid, Kupic.NrUmowy, Kupic.PodstDodat, Kupic.KodUmowy, Kupic.DataUmowyOd, Kupic.DataUmowyDo, Kupic.DataZakoncz, Kupic.KodZakoncz, SlUm.Nazwa KPSlUmowyNazwa, SlZUm.Nazwa KPSlZUmowyNazwa, CASE WHEN Kupic.TypUmowy = '1' THEN 0 ELSE 1 END SortTypUmowy, CASE WHEN Kupic.PodstDodat = 'P' THEN 0 ELSE 1 END SortPodstDodat
	FROM	KPKUPiC Kupic
	LEFT OUTER JOIN	KPSlUmowy SlUm ON
			Kupic.KodUmowy = SlUm.Kod
		AND	Kupic.TypUmowy = SlUm.TypUmowy
	LEFT OUTER JOIN KPSlZUmowy SlZUm ON
			Kupic.KodZakoncz = SlZUm.Kod
		AND	Kupic.TypUmowy = SlZUm.TypUmowy
		AND	SlZUm.DataZmUstawy =
				(SELECT MAX(WewZUm.DataZmUstawy)
				 FROM	KPSlZUmowy WewZUm
				 WHERE	WewZUm.Kod = SlZUm.Kod
					AND	WewZUm.TypUmowy = SlZUm.TypUmowy
					AND	WewZUm.DataZmUstawy <= Kupic.DataZakoncz)
	WHERE	Kupic.NrEwid = @0");
   if (typUmowyFiltr != null) {
    if (typUmowyFiltr == TypUmowyEnum.cpl) {
     strSQL.Append(" AND	Kupic.TypUmowy = '1'");
    } else {
     strSQL.Append(" AND	Kupic.TypUmowy <> '1'");
    }
   }
   if (typUmowyOPraceFiltr != null) {
    // The PodstDodat code from KPEnumRozszerzenia.DajKod becomes the next parameter, with its own
    // length as the size.
    strSQL.Append(" AND   Kupic.PodstDodat = @").Append(indeksParametru++);
    parametry.AddRange(new object[] { KPEnumRozszerzenia.DajKod(typUmowyOPraceFiltr.Value), System.Data.DbType.AnsiStringFixedLength, KPEnumRozszerzenia.DajKod(typUmowyOPraceFiltr.Value).Length });
   }
   if (przedzialCzasuFiltr != null) {
    // One index is used for the start bound and the next one twice for the end bound. With both
    // filters set, PodstDodat is @1, DataDo is @2 and DataOd is @3, matching the order in which
    // the values are added below.
    strSQL.Append(" AND Kupic.DataUmowyOd <= @").Append(indeksParametru++).Append(@"
			AND ((Kupic.DataZakoncz IS NULL AND Kupic.DataUmowyDo IS NULL)
					OR (Kupic.DataZakoncz IS NULL AND Kupic.DataUmowyDo >= @").Append(indeksParametru).Append(")").Append(@"
					OR (Kupic.DataZakoncz IS NOT NULL AND Kupic.DataZakoncz >= @").Append(indeksParametru++).Append("))");
    parametry.AddRange(new object[] { przedzialCzasuFiltr.DataDo.Value, System.Data.DbType.DateTime, 4, przedzialCzasuFiltr.DataOd.Value, System.Data.DbType.DateTime, 4 });
   }
   // TOP(1) in the inner query takes the first row in this order; the outer SELECT only drops the
   // two sort columns.
   strSQL.Append(@"	ORDER BY	SortTypUmowy ASC, SortPodstDodat ASC, Kupic.DataUmowyOd DESC
) Wew");
   DataTable tabela = baza.PolDajDT_DA(strSQL.ToString(), parametry.ToArray());
   if (tabela.Rows.Count == 1) {
    DataRow row = tabela.Rows[0];
    result = new KrotkieDaneUmowy{
     TypUmowy = ((string)row["TypUmowy"])[0],
     NrEwid = (int)row["NrEwid"],
     NrUmowy = (string)row["NrUmowy"],
     PodstDodat = ((string)row["PodstDodat"])[0],
     KodUmowy = (string)row["KodUmowy"],
     DataUmowyOd = (DateTime)row["DataUmowyOd"],
     DataUmowyDo = row.IsNull("DataUmowyDo") ? (DateTime?)null : (DateTime?)row["DataUmowyDo"],
     DataZakoncz = row.IsNull("DataZakoncz") ? (DateTime?)null : (DateTime?)row["DataZakoncz"],
     KodZakoncz = row.IsNull("KodZakoncz") ? null : (string)row["KodZakoncz"],
     NazwaUmowy = row.IsNull("KPSlUmowyNazwa") ? null : (string)row["KPSlUmowyNazwa"],
     NazwaZakonczeniaUmowy = row.IsNull("KPSlZUmowyNazwa") ? null : (string)row["KPSlZUmowyNazwa"]
    };
   }
   return result;
  }

  public static KrotkieDaneUmowy[] DajDomyslneUmowy(TypUmowyEnum? typUmowyFiltr, TypUmowyOPraceEnum? typUmowyOPraceFiltr, PrzedzialCzasu przedzialCzasuFiltr) {
   if (przedzialCzasuFiltr != null && (null == przedzialCzasuFiltr.DataOd || null == przedzialCzasuFiltr.DataDo)) {
    throw new NotSupportedException("Filtr na przedzial czasu musi miec okreslone wartosci brzegowe.");
   }
   List<KrotkieDaneUmowy> result = new List<KrotkieDaneUmowy>();
   int indeksParametru = 0;
   List<object> parametry = new List<object>();
   StringBuilder strSQL = new StringBuilder(@"SELECT	Kupic.TypUmowy, Kupic.NrEwid, Kupic.NrUmowy, Kupic.PodstDodat, Kupic.KodUmowy, Kupic.DataUmowyOd, Kupic.DataUmowyDo, Kupic.DataZakoncz, Kupic.KodZakoncz, SlUm.Nazwa KPSlUmowyNazwa, SlZUm.Nazwa KPSlZUmowyNazwa
FROM	KPKUPiC Kupic
LEFT OUTER JOIN	KPSlUmowy SlUm ON
		Kupic.KodUmowy = SlUm.Kod
	AND	Kupic.TypUmowy = SlUm.TypUmowy
LEFT OUTER JOIN KPSlZUmowy SlZUm ON
		Kupic.KodZakoncz = SlZUm.Kod
	AND	Kupic.TypUmowy = SlZUm.TypUmowy
	AND	SlZUm.DataZmUstawy =
			(SELECT MAX(WewZUm.DataZmUstawy)
			 FROM	KPSlZUmowy WewZUm
			 WHERE	WewZUm.Kod = SlZUm.Kod
				AND	WewZUm.TypUmowy = SlZUm.TypUmowy
				AND	WewZUm.DataZmUstawy <= Kupic.DataZakoncz)
WHERE	1 = 1");
   if (typUmowyFiltr != null) {
    if (typUmowyFiltr == TypUmowyEnum.cpl) {
     strSQL.Append(" AND	Kupic.TypUmowy = '1'");
    } else {
     strSQL.Append(" AND	Kupic.TypUmowy <> '1'");
    }
   }
   if (typUmowyOPraceFiltr != null) {
    strSQL.Append(" AND   Kupic.PodstDodat = @").Append(indeksParametru++);
    parametry.AddRange(new object[] { KPEnumRozszerzenia.DajKod(typUmowyOPraceFiltr.Value), System.Data.DbType.AnsiStringFixedLength, KPEnumRozszerzenia.DajKod(typUmowyOPraceFiltr.Value).Length });
   }
   // The correlated subquery picks the preferred NrUmowy for each outer row's employee, and the
   // outer row is kept only when its own NrUmowy equals it. The time filter is applied only inside
   // the subquery, and Wew is tied to the outer type or PodstDodat only when that filter is set.
   strSQL.Append(@" AND  Kupic.NrUmowy = (SELECT	TOP(1) Wew.NrUmowy
						 FROM	KPKUPiC Wew
						 WHERE	Wew.NrEwid = Kupic.NrEwid");
      if (typUmowyFiltr != null) {
       strSQL.Append(" AND Wew.TypUmowy = Kupic.TypUmowy");
      }
      if (typUmowyOPraceFiltr != null) {
       strSQL.Append(" AND Wew.PodstDodat = Kupic.PodstDodat");
      }
      if (przedzialCzasuFiltr != null) {
       strSQL.Append(" AND Wew.DataUmowyOd <= @").Append(indeksParametru++).Append(@"
			AND ((Wew.DataZakoncz IS NULL AND Wew.DataUmowyDo IS NULL)
					OR (Wew.DataZakoncz IS NULL AND Wew.DataUmowyDo >= @").Append(indeksParametru).Append(")").Append(@"
					OR (Wew.DataZakoncz IS NOT NULL AND Wew.DataZakoncz >= @").Append(indeksParametru++).Append("))");
      parametry.AddRange(new object[] { przedzialCzasuFiltr.DataDo.Value, System.Data.DbType.DateTime, 4, przedzialCzasuFiltr.DataOd.Value, System.Data.DbType.DateTime, 4 });
      }
      strSQL.Append(@"	ORDER BY CASE WHEN Wew.TypUmowy = '1' THEN 0 ELSE 1 END, CASE WHEN Wew.PodstDodat = 'P' THEN 0 ELSE 1 END, DataUmowyOd DESC)");
      // The final ORDER BY follows the subquery's closing parenthesis, so it sorts the outer
      // result by employee number.
      strSQL.Append(" ORDER BY NrEwid");
      // Columns are read by position, so the order of the outer SELECT list must stay in step with
      // these ordinals.
      using (System.Data.IDataReader reader = baza.PolDajDataReader(strSQL.ToString(), parametry.ToArray())) {
       while (reader.Read()) {
        KrotkieDaneUmowy row = new KrotkieDaneUmowy{
         TypUmowy = reader.GetString(0)[0],
    NrEwid = reader.GetInt32(1),
         NrUmowy = reader.GetString(2),
         PodstDodat = reader.GetString(3)[0],
         KodUmowy = reader.GetString(4),
        DataUmowyOd = reader.GetDateTime(5),
        DataUmowyDo = reader.IsDBNull(6) ? (DateTime?)null : reader.GetDateTime(6),
   DataZakoncz = reader.IsDBNull(7) ? (DateTime?)null : reader.GetDateTime(7),
        KodZakoncz = reader.IsDBNull(8) ? null : reader.GetString(8),
         NazwaUmowy = reader.IsDBNull(9) ? null : reader.GetString(9),
         NazwaZakonczeniaUmowy = reader.IsDBNull(10) ? null : reader.GetString(10)
        };
        result.Add(row);
       }
      }
      return result.ToArray();
    }


  public static KrotkieDaneUmowy[] DajWykazUmowKrotkieDane(int nrEwid, PrzedzialCzasu przedzialCzasuFiltr, TypUmowyOPraceEnum? typUmowyOPraceFiltr, TypUmowyEnum? typUmowyFiltr) {
   StringBuilder strSQL = new StringBuilder(@"SELECT	Kupic.TypUmowy, Kupic.NrEwid, Kupic.NrUmowy, Kupic.PodstDodat, Kupic.KodUmowy, Kupic.DataUmowyOd, Kupic.DataUmowyDo, Kupic.DataZakoncz, Kupic.KodZakoncz, SlUm.Nazwa KPSlUmowyNazwa, SlZUm.Nazwa KPSlZUmowyNazwa
FROM	KPKUPiC Kupic
LEFT OUTER JOIN	KPSlUmowy SlUm ON
		Kupic.KodUmowy = SlUm.Kod
	AND	Kupic.TypUmowy = SlUm.TypUmowy
LEFT OUTER JOIN KPSlZUmowy SlZUm ON
		Kupic.KodZakoncz = SlZUm.Kod
	AND	Kupic.TypUmowy = SlZUm.TypUmowy
	AND	SlZUm.DataZmUstawy =
			(SELECT MAX(WewZUm.DataZmUstawy)
			 FROM	KPSlZUmowy WewZUm
			 WHERE	WewZUm.Kod = SlZUm.Kod
				AND	WewZUm.TypUmowy = SlZUm.TypUmowy
				AND	WewZUm.DataZmUstawy <= Kupic.DataZakoncz)
WHERE	Kupic.NrEwid = @0");
   List<object> parametry = new List<object> { nrEwid, System.Data.DbType.Int32, 4 };
   int indeksPar = 1;
   if (przedzialCzasuFiltr != null) {
    strSQL.Append(" AND Kupic.DataUmowyOd <= @").Append(indeksPar++).Append(@"		AND ((Kupic.DataZakoncz IS NULL AND Kupic.DataUmowyDo IS NULL)
				OR (Kupic.DataZakoncz IS NULL AND Kupic.DataUmowyDo >= @").Append(indeksPar).Append(@")
				OR (Kupic.DataZakoncz IS NOT NULL AND Kupic.DataZakoncz >= @").Append(indeksPar++).Append("))");
    // A missing bound is replaced instead of rejected. A null DataDo becomes DataMaksymalna and a
    // null DataOd becomes DataMinimalna, which leaves that side of the range open.
    parametry.AddRange(new object[] { przedzialCzasuFiltr.DataDo ?? XKPConst.DataMaksymalna, System.Data.DbType.DateTime, 4, przedzialCzasuFiltr.DataOd ?? XKPConst.DataMinimalna, System.Data.DbType.DateTime, 4 });
   }
   if (typUmowyOPraceFiltr != null) {
    strSQL.Append(" AND Kupic.PodstDodat = @").Append(indeksPar++);
    parametry.AddRange(new object[] { KPEnumRozszerzenia.DajKod(typUmowyOPraceFiltr.Value), System.Data.DbType.AnsiStringFixedLength, KPEnumRozszerzenia.DajKod(typUmowyOPraceFiltr.Value).Length });
   }
   if (typUmowyFiltr != null) {
    if (typUmowyFiltr == TypUmowyEnum.cpl) {
     strSQL.Append(" AND	Kupic.TypUmowy = '1'");
    } else {
     strSQL.Append(" AND	Kupic.TypUmowy <> '1'");
    }
   }
   strSQL.Append(" ORDER BY	Kupic.DataUmowyOd DESC");
   DataTable tabela = baza.PolDajDT_DA(strSQL.ToString(), parametry.ToArray());
   KrotkieDaneUmowy[] result = new KrotkieDaneUmowy[tabela.Rows.Count];
   int indeksWiersza = 0;
   foreach (DataRow row in tabela.Rows) {
    result[indeksWiersza++] = new KrotkieDaneUmowy{
     TypUmowy = ((string)row["TypUmowy"])[0],
     NrEwid = (int)row["NrEwid"],
     NrUmowy = (string)row["NrUmowy"],
     PodstDodat = ((string)row["PodstDodat"])[0],
     KodUmowy = (string)row["KodUmowy"],
     DataUmowyOd = (DateTime)row["DataUmowyOd"],
     DataUmowyDo = row.IsNull("DataUmowyDo") ? (DateTime?)null : (DateTime?)row["DataUmowyDo"],
     DataZakoncz = row.IsNull("DataZakoncz") ? (DateTime?)null : (DateTime?)row["DataZakoncz"],
     KodZakoncz = row.IsNull("KodZakoncz") ? null : (string)row["KodZakoncz"],
     NazwaUmowy = row.IsNull("KPSlUmowyNazwa") ? null : (string)row["KPSlUmowyNazwa"],
     NazwaZakonczeniaUmowy = row.IsNull("KPSlZUmowyNazwa") ? null : (string)row["KPSlZUmowyNazwa"]
    };
   }

   return result;
  }

  public static KrotkieDaneUmowy[] DajWykazUmowKrotkieDane(PrzedzialCzasu przedzialCzasuFiltr, TypUmowyOPraceEnum? typUmowyOPraceFiltr, TypUmowyEnum? typUmowyFiltr) {
   StringBuilder strSQL = new StringBuilder(@"SELECT	Kupic.TypUmowy, Kupic.NrEwid, Kupic.NrUmowy, Kupic.PodstDodat, Kupic.KodUmowy, Kupic.DataUmowyOd, Kupic.DataUmowyDo, Kupic.DataZakoncz, Kupic.KodZakoncz, SlUm.Nazwa KPSlUmowyNazwa, SlZUm.Nazwa KPSlZUmowyNazwa
FROM	KPKUPiC Kupic
LEFT OUTER JOIN	KPSlUmowy SlUm ON
		Kupic.KodUmowy = SlUm.Kod
	AND	Kupic.TypUmowy = SlUm.TypUmowy
LEFT OUTER JOIN KPSlZUmowy SlZUm ON
		Kupic.KodZakoncz = SlZUm.Kod
	AND	Kupic.TypUmowy = SlZUm.TypUmowy
	AND	SlZUm.DataZmUstawy =
			(SELECT MAX(WewZUm.DataZmUstawy)
			 FROM	KPSlZUmowy WewZUm
			 WHERE	WewZUm.Kod = SlZUm.Kod
				AND	WewZUm.TypUmowy = SlZUm.TypUmowy
				AND	WewZUm.DataZmUstawy <= Kupic.DataZakoncz)
WHERE	1=1");
   List<object> parametry = new List<object>();
   int indeksPar = 0;
   if (przedzialCzasuFiltr != null) {
    strSQL.Append(" AND Kupic.DataUmowyOd <= @").Append(indeksPar++).Append(@"		AND ((Kupic.DataZakoncz IS NULL AND Kupic.DataUmowyDo IS NULL)
				OR (Kupic.DataZakoncz IS NULL AND Kupic.DataUmowyDo >= @").Append(indeksPar).Append(@")
				OR (Kupic.DataZakoncz IS NOT NULL AND Kupic.DataZakoncz >= @").Append(indeksPar++).Append("))");
    parametry.AddRange(new object[] { przedzialCzasuFiltr.DataDo ?? XKPConst.DataMaksymalna, System.Data.DbType.DateTime, 4, przedzialCzasuFiltr.DataOd ?? XKPConst.DataMinimalna, System.Data.DbType.DateTime, 4 });
   }
   if (typUmowyOPraceFiltr != null) {
    strSQL.Append(" AND Kupic.PodstDodat = @").Append(indeksPar++);
    parametry.AddRange(new object[] { KPEnumRozszerzenia.DajKod(typUmowyOPraceFiltr.Value), System.Data.DbType.AnsiStringFixedLength, KPEnumRozszerzenia.DajKod(typUmowyOPraceFiltr.Value).Length });
   }
   if (typUmowyFiltr != null) {
    if (typUmowyFiltr == TypUmowyEnum.cpl) {
     strSQL.Append(" AND	Kupic.TypUmowy = '1'");
    } else {
     strSQL.Append(" AND	Kupic.TypUmowy <> '1'");
    }
   }
   strSQL.Append(" ORDER BY	Kupic.DataUmowyOd DESC");
   DataTable tabela = baza.PolDajDT_DA(strSQL.ToString(), parametry.ToArray());
   KrotkieDaneUmowy[] result = new KrotkieDaneUmowy[tabela.Rows.Count];
   int indeksWiersza = 0;
   foreach (DataRow row in tabela.Rows) {
    result[indeksWiersza++] = new KrotkieDaneUmowy{
     TypUmowy = ((string)row["TypUmowy"])[0],
     NrEwid = (int)row["NrEwid"],
     NrUmowy = (string)row["NrUmowy"],
     PodstDodat = ((string)row["PodstDodat"])[0],
     KodUmowy = (string)row["KodUmowy"],
     DataUmowyOd = (DateTime)row["DataUmowyOd"],
     DataUmowyDo = row.IsNull("DataUmowyDo") ? (DateTime?)null : (DateTime?)row["DataUmowyDo"],
     DataZakoncz = row.IsNull("DataZakoncz") ? (DateTime?)null : (DateTime?)row["DataZakoncz"],
     KodZakoncz = row.IsNull("KodZakoncz") ? null : (string)row["KodZakoncz"],
     NazwaUmowy = row.IsNull("KPSlUmowyNazwa") ? null : (string)row["KPSlUmowyNazwa"],
     NazwaZakonczeniaUmowy = row.IsNull("KPSlZUmowyNazwa") ? null : (string)row["KPSlZUmowyNazwa"]
    };
   }

   return result;
  }

  /// <summary>
  /// Returns the contract of the same employee, type and PodstDodat that started most recently
  /// before the reference one, or null. The WHERE clause compares Nowa with Stara columns, so rows
  /// whose Stara side is missing are dropped. A contract with the same start date is never
  /// returned.
  /// </summary>
  public static UmowaIdentyfikator DajPoprzedniaUmowe(UmowaIdentyfikator umowaWzorcowa) {
   UmowaIdentyfikator result = null;
   string sqll = @"SELECT	TOP(1) Nowa.NrEwid, Nowa.TypUmowy, Nowa.NrUmowy
FROM	KPKUPiC Nowa
LEFT OUTER JOIN	KPKUPiC Stara
	ON	Stara.NrEwid = @0
	AND	Stara.TypUmowy = @1
	AND	Stara.NrUmowy = @2
WHERE	Nowa.NrEwid = Stara.NrEwid
	AND	Nowa.TypUmowy = Stara.TypUmowy
	AND	Nowa.PodstDodat = Stara.PodstDodat
	AND	Nowa.DataUmowyOd < Stara.DataUmowyOd
ORDER BY Nowa.DataUmowyOd DESC";

   // The type enum is turned back into its database code by KPEnumRozszerzenia.DajKod, which sets
   // both the value and the declared size.
   using (System.Data.IDataReader reader = baza.PolDajDataReader(sqll, umowaWzorcowa.NrEwid, System.Data.DbType.Int32, 4, KPEnumRozszerzenia.DajKod(umowaWzorcowa.TypUmowy), System.Data.DbType.AnsiStringFixedLength, KPEnumRozszerzenia.DajKod(umowaWzorcowa.TypUmowy).Length, umowaWzorcowa.NrUmowy, System.Data.DbType.AnsiString, umowaWzorcowa.NrUmowy.Length)) {
    if (reader.Read()) {
     result = new UmowaIdentyfikator();
     result.NrEwid = reader.GetInt32(0);
     result.TypUmowy = KPEnumParser.DajTypUmowy(reader.GetString(1));
     result.NrUmowy = reader.GetString(2);
    }
   }
   return result;

  }

  /// <summary>
  /// Mirror of DajPoprzedniaUmowe: returns the earliest contract starting strictly after the
  /// reference one, or null.
  /// </summary>
  public static UmowaIdentyfikator DajNastepnaUmowe(UmowaIdentyfikator umowaWzorcowa) {
   UmowaIdentyfikator result = null;
   string sqll = @"SELECT	TOP(1) Nowa.NrEwid, Nowa.TypUmowy, Nowa.NrUmowy
FROM	KPKUPiC Nowa
LEFT OUTER JOIN	KPKUPiC Stara
	ON	Stara.NrEwid = @0
	AND	Stara.TypUmowy = @1
	AND	Stara.NrUmowy = @2
WHERE	Nowa.NrEwid = Stara.NrEwid
	AND	Nowa.TypUmowy = Stara.TypUmowy
	AND	Nowa.PodstDodat = Stara.PodstDodat
	AND	Nowa.DataUmowyOd > Stara.DataUmowyOd
ORDER BY Nowa.DataUmowyOd ASC";

   using (System.Data.IDataReader reader = baza.PolDajDataReader(sqll, umowaWzorcowa.NrEwid, System.Data.DbType.Int32, 4, KPEnumRozszerzenia.DajKod(umowaWzorcowa.TypUmowy), System.Data.DbType.AnsiStringFixedLength, KPEnumRozszerzenia.DajKod(umowaWzorcowa.TypUmowy).Length, umowaWzorcowa.NrUmowy, System.Data.DbType.AnsiString, umowaWzorcowa.NrUmowy.Length)) {
    if (reader.Read()) {
     result = new UmowaIdentyfikator();
     result.NrEwid = reader.GetInt32(0);
     result.TypUmowy = KPEnumParser.DajTypUmowy(reader.GetString(1));
     result.NrUmowy = reader.GetString(2);
    }
   }
   return result;
  }





  
  



   
  /// <summary>
  /// Walks back from the reference contract to the first contract of an unbroken chain with the
  /// same employee, type and PodstDodat. It returns the identifier of that first contract.
  /// </summary>
  public static UmowaIdentyfikator DajPierwszaUmoweWCiaglosci(UmowaIdentyfikator umowaWzorcowa) {
   UmowaIdentyfikator result = null;
   // For each candidate KKC up to the reference start, newest first, KKCPop looks for a
   // predecessor whose end falls before KKC starts, where the end is DataZakoncz for type '1' or
   // when set, and DataUmowyDo otherwise. The gap must also be bridgeable by the computed day
   // allowance. The first candidate with no such predecessor is returned. With DATEFIRST 7, Sunday
   // counts as weekday 1. Example: an end on a Monday and a start on Tuesday give 1/7 = 0, plus 0
   // for the weekday test, plus 0 XSwieta rows, plus 1, so the allowance is 1. Monday + 1 reaches
   // Tuesday and the chain continues.
   string sqll = @"SET DATEFIRST 7

SELECT	KC.NrEwid, KC.TypUmowy,
            (
	            SELECT	TOP(1) KKC.NrUmowy
	            FROM	KPKUPiC KKC
	            LEFT OUTER JOIN	KPKUPiC KKCPop
		            ON	KKCPop.NrEwid = KKC.NrEwid
		            AND	KKCPop.TypUmowy = KKC.TypUmowy
		            AND	KKCPop.PodstDodat = KKC.PodstDodat
		            AND CASE WHEN KKC.TypUmowy = '1' OR KKCPop.DataZakoncz IS NOT NULL THEN KKCPop.DataZakoncz ELSE KKCPop.DataUmowyDo END < KKC.DataUmowyOd
		            AND	DATEADD(DAY, 
				            (SELECT	DATEDIFF(DAY, CASE WHEN KKC.TypUmowy = '1' OR KKCPop.DataZakoncz IS NOT NULL THEN KKCPop.DataZakoncz ELSE KKCPop.DataUmowyDo END, KKC.DataUmowyOd) / 7 + CASE WHEN DATEPART(WEEKDAY, CASE WHEN KKC.TypUmowy = '1' OR KKCPop.DataZakoncz IS NOT NULL THEN KKCPop.DataZakoncz ELSE KKCPop.DataUmowyDo END) = 1 OR DATEPART(WEEKDAY, KKC.DataUmowyOd) = 1 OR DATEPART(WEEKDAY, KKC.DataUmowyOd) < DATEPART(WEEKDAY, CASE WHEN KKC.TypUmowy = '1' OR KKCPop.DataZakoncz IS NOT NULL THEN KKCPop.DataZakoncz ELSE KKCPop.DataUmowyDo END) THEN 1 ELSE 0 END
				            +	(SELECT	COUNT(*)
					            FROM	XSwieta
					            WHERE	DataDD BETWEEN CASE WHEN KKC.TypUmowy = '1' OR KKCPop.DataZakoncz IS NOT NULL THEN KKCPop.DataZakoncz ELSE KKCPop.DataUmowyDo END AND KKC.DataUmowyOd)
				            +	1), 
			            CASE WHEN KKC.TypUmowy = '1' OR KKCPop.DataZakoncz IS NOT NULL THEN KKCPop.DataZakoncz ELSE KKCPop.DataUmowyDo END) >= KKC.DataUmowyOd
	            WHERE	KKC.NrEwid = KC.NrEwid
		            AND	KKC.TypUmowy = KC.TypUmowy
		            AND	KKC.PodstDodat = KC.PodstDodat
		            AND	KKC.DataUmowyOd <= KC.DataUmowyOd
		            AND KKCPop.NrUmowy IS NULL
	            ORDER BY KKC.DataUmowyOd DESC
            ) Nr1Umowy
FROM	KPKUPiC KC
WHERE   KC.NrEwid = @0
    AND KC.TypUmowy = @1
    AND Kc.NrUmowy = @2";

   using (System.Data.IDataReader reader = baza.PolDajDataReader(sqll, umowaWzorcowa.NrEwid, System.Data.DbType.Int32, 4, KPEnumRozszerzenia.DajKod(umowaWzorcowa.TypUmowy), System.Data.DbType.AnsiStringFixedLength, KPEnumRozszerzenia.DajKod(umowaWzorcowa.TypUmowy).Length, umowaWzorcowa.NrUmowy, System.Data.DbType.AnsiString, umowaWzorcowa.NrUmowy.Length)) {
    if (reader.Read()) {
     result = new UmowaIdentyfikator();
     result.NrEwid = reader.GetInt32(0);
     result.TypUmowy = KPEnumParser.DajTypUmowy(reader.GetString(1));
     result.NrUmowy = reader.GetString(2);
    }
   }
   return result;
  }

  /// <summary>
  /// Returns the contract with the same employee, type and KodUmowy that started latest before
  /// data, or null.
  /// </summary>
  public static KPKUPiC DajWczesniejszaUmowe(int nrEwid, char typUmowy, string kodUmowy, DateTime data) {
   string sqll = @"SELECT	TOP(1) *
FROM	KPKUPiC 
WHERE	
    NrEwid = @0
	AND TypUmowy = @1
	AND	KodUmowy = @2
    AND DataUmowyOd<@3
ORDER BY DataUmowyOd DESC";
   // An empty table makes Rows[0] throw, and the catch turns that into null.
   DataTable tabela = baza.PolDajDT_DA(sqll, nrEwid, System.Data.DbType.Int32, 4, typUmowy, System.Data.DbType.AnsiStringFixedLength, 1, kodUmowy, System.Data.DbType.String, kodUmowy.Length, data, System.Data.DbType.Date, 4);
   try {
    return KPKUPiC.DataRow2KPKUPiC(tabela.Rows[0]);
   } catch {
    return null;
   }
  }

  

  /// <summary>
  /// True only when nothing recorded under this contract falls before nowaDataUmowyOd, so the start
  /// can be moved there. It checks payroll components, KPAbsenc, KPKHP changes other than 'U',
  /// KPDokPrac documents and KPCzPEwid days.
  /// </summary>
  public static Boolean CzyMoznaPrzesunacDateUmowy(int nrEwid, char typUmowy, string nrUmowy, DateTime nowaDataUmowyOd) {
   string sqll = @"SELECT	SUM(ile)
FROM	
(
	SELECT	COUNT(*) ile
	FROM	KPWyplatySkladniki
	WHERE	NrEwid = @0
		AND	TypUmowy = @1
		AND	NrUmowy = @2
		AND	RokObrach * 100 + McObrach <= DATEPART(YEAR, @3) * 100 + DATEPART(MONTH, @3)
	UNION
	SELECT	COUNT(*) ile
	FROM	KPAbsenc
	WHERE	NrEwid = @0
		AND	TypUmowy = @1
		AND	NrUmowy = @2
		AND	DataOd < @3
	UNION
	SELECT	COUNT(*) ile
	FROM	KPKHP
	WHERE	NrEwid = @0
		AND	TypUmowy = @1
		AND	NrUmowy = @2
		AND DataZmiany < @3
		AND TypZmiany <> 'U'
	UNION
	SELECT	COUNT(*) ile
	FROM	KPDokPrac
	WHERE	NrEwid = @0
		AND	TypUmowy = @1
		AND	NrUmowy = @2
		AND DataDokumentu < @3
	UNION
	SELECT	COUNT(*) ile
	FROM	KPCzPEwid
	WHERE	NrEwid = @0
		AND	TypUmowy = @1
		AND	NrUmowy = @2
		AND DataDD < @3
) Liczby";

   // UNION drops equal counts, so two tables each returning 3 add up to 3. The sum is still zero
   // exactly when every count is zero, which is all this comparison needs. Payroll months are
   // compared as year*100+month, so month 3 of year Y becomes Y*100+3.
   return baza.PolDajInt(sqll, nrEwid, System.Data.DbType.Int32, 4, typUmowy, System.Data.DbType.AnsiStringFixedLength, 1, nrUmowy, System.Data.DbType.AnsiString, nrUmowy.Length, nowaDataUmowyOd, System.Data.DbType.DateTime, 4) == 0;
  }

  

   
  /// <summary>
  /// Returns each distinct PodstDodat of the employee as an enum, sorted descending by code, so for
  /// example 'P' comes before 'D'.
  /// </summary>
  public static TypUmowyOPraceEnum[] DajTypyUmowOPracePracownika(int nrEwid) {
   string sqll = @"SELECT DISTINCT	PodstDodat
FROM	KPKUPiC
WHERE	NrEwid = @0
ORDER BY PodstDodat DESC";

   DataTable tabela = baza.PolDajDT_DA(sqll, nrEwid, System.Data.DbType.Int32, 4);
            TypUmowyOPraceEnum[] result = new TypUmowyOPraceEnum[tabela.Rows.Count];
            for (int i = 0; i < tabela.Rows.Count; i++) {
    DataRow row = tabela.Rows[i];
    result[i] = KPEnumParser.DajTypUmowyOPrace((string)row[0]);
   }
   return result;
  }

  /// <summary>
  /// Zwraca date najwczesniejszej umowy pracownika.
  /// </summary>
  /// <param name="nrEwid">Numer pracownika.</param>
  /// <returns>Data najwczesniejszej umowy lub wartosc domyslna, jesli pracownik nie ma umowy.</returns>
  public static DateTime DajPierwszaDateUmowyOPracePracownika(int nrEwid) {
   string sqll = @"SELECT DataUmowyOd
FROM	KPKUPiC
WHERE	NrEwid = @0
ORDER BY DataUmowyOd";

   // Every contract row is loaded, and only the first, the earliest start, is used.
   DateTime result = default(DateTime);
   DataTable tabela = baza.PolDajDT_DA(sqll, nrEwid, System.Data.DbType.Int32, 4);
   if (0 < tabela.Rows.Count) {
    result = (DateTime)tabela.Rows[0][0];
   }
   return result;
  }

  /// <summary>
  /// Zwraca dane umow obowiazujacych w zadanym okresie dla dowolnego pracownika.
  /// </summary>
  /// <param name="pDataOd">Poczatek okresu.</param>
  /// <param name="pDataDo">Koniec okresu.</param>
  /// <param name="pPodstDodat">Podstawowa lub dodatkowa umowa.</param>
  /// <returns>Tabela umow.</returns>
  public static System.Data.DataTable DajWazneUmowyWOkresie(DateTime pDataOd, DateTime pDataDo, char pPodstDodat)
  {
      // Contracts of every employee that overlap the period from pDataOd to pDataDo. Each must
      // start by pDataDo, and neither DataZakoncz nor DataUmowyDo may fall before pDataOd. Rows
      // are sorted by employee, then newest start.
      return baza.PolDajDT_DA("select * from KPKUPiC where DataUmowyOd<=@1 and (DataZakoncz is null or DataZakoncz>=@0) and (DataUmowyDo is null or DataUmowyDo>=@0) and PodstDodat=@2 order by NrEwid , DataUmowyOd desc", pDataOd, System.Data.DbType.DateTime, 10, pDataDo, System.Data.DbType.DateTime, 10, pPodstDodat, System.Data.DbType.AnsiString, 1);
  }

  public static System.Data.DataTable DajWazneUmowyPracownikaWOkresie(int pNrEwid, DateTime pDataOd, DateTime pDataDo, char pPodstDodat, char pTypUmowy) {
   // Same overlap test as DajWazneUmowyWOkresie, limited to one employee and type, oldest start
   // first.
   return baza.PolDajDT_DA("select * from KPKUPiC where NrEwid=@0 and DataUmowyOd<=@2 and (DataZakoncz is null or DataZakoncz>=@1) and (DataUmowyDo is null or DataUmowyDo>=@1) and PodstDodat=@3 and TypUmowy=@4 order by DataUmowyOd", pNrEwid, System.Data.DbType.Int32, 16, pDataOd, System.Data.DbType.DateTime, 10, pDataDo, System.Data.DbType.DateTime, 10, pPodstDodat, System.Data.DbType.AnsiString, 1, pTypUmowy, System.Data.DbType.AnsiString, 1);
            }

  public static System.Data.DataTable DajWazneUmowyPracownikaWOkresieTypUmowyInnyNiz1(int pNrEwid, DateTime pDataOd, DateTime pDataDo, char pPodstDodat) {
   // Same as the previous method but for every type other than '1'.
   return baza.PolDajDT_DA("select * from KPKUPiC where NrEwid=@0 and DataUmowyOd<=@2 and (DataZakoncz is null or DataZakoncz>=@1) and (DataUmowyDo is null or DataUmowyDo>=@1) and PodstDodat=@3 and TypUmowy<>'1' order by DataUmowyOd", pNrEwid, System.Data.DbType.Int32, 16, pDataOd, System.Data.DbType.DateTime, 10, pDataDo, System.Data.DbType.DateTime, 10, pPodstDodat, System.Data.DbType.AnsiString, 1);
           }

  /// <summary>
  /// Finds a contract by its exact DataZakoncz together with type, employee and PodstDodat. If
  /// several match, the first row returned is used.
  /// </summary>
  public static KPKUPiC DajObiekt(char typUmowy, int nrEwid, char podstDodat, DateTime dataZakoncz) {
   DataTable tabela = baza.PolDajDT_DA("select typUmowy, nrEwid, nrUmowy, podstDodat, kodUmowy, dataUmowyOd, dataUmowyDo, dataZakoncz, kodZakoncz, lLMMDD, pierwszaPraca, kierunPrzyj, statusZatrudn, przedmUC, nrUmSwiadPr, skOkWyp, skOkWypPodst, dzienWypl, iloscRatUC, ilMcyPowt, kodPrzych, oper, dataCzas from KPKUPiC where TypUmowy=@0 AND NrEwid=@1 AND PodstDodat=@2 AND DataZakoncz=@3", typUmowy, System.Data.DbType.StringFixedLength, 1, nrEwid, System.Data.DbType.Int32, 4, podstDodat, System.Data.DbType.String, 1, dataZakoncz, System.Data.DbType.DateTime, 4);
   KPKUPiC result = null;
   if (tabela.Rows.Count > 0) {
    result = DataRow2KPKUPiC(tabela.Rows[0]);
   }
   return result;
  }

  /// <summary>
  /// Clears NrUmSwiadPr to an empty string on every matching row instead of deleting anything, and
  /// stamps DataCzas and Oper from upr.Login. SetUprawnienia must have run.
  /// </summary>
  public static void UsunSwiadectwaPracy(char typUmowy, int nrEwid, char podstDodat, string nrUmSwPr) {
    baza.PolBezW(@"Update KPKUPiC set nrUmSwiadPr='', DataCzas=GetDate(), Oper=@0 where TypUmowy=@1 AND NrEwid=@2 AND PodstDodat=@3 AND nrUmSwiadPr=@4", upr.Login, System.Data.DbType.String, upr.Login.Length, typUmowy, System.Data.DbType.StringFixedLength, 1, nrEwid, System.Data.DbType.Int32, 4, podstDodat, System.Data.DbType.String, 1, nrUmSwPr, System.Data.DbType.String, nrUmSwPr.Length);
  }

  /// <summary>
  /// Fills the "KPKUPiC" table with terminated contracts started by parData that have a KPUPStaz
  /// row of kind rodzStaz whose Zalicz is '1', 'T' or 'Y'. A contract with several such rows
  /// appears once per row.
  /// </summary>
  public static DataSet DajWszystko_PodstDodat_DataUmowyOd_DataZakonczNotNull_KpKupisStazZaliczTrue_TypUmowy_NrEwid(char podstDodat, int nrEwid, char typUmowy, DateTime parData, int rodzStaz, DataSet ds) {
   return baza.PolDajDS_DA(@"select k.typUmowy, k.nrEwid, k.nrUmowy, k.podstDodat, k.kodUmowy, k.dataUmowyOd, k.dataUmowyDo, k.dataZakoncz, k.kodZakoncz, k.lLMMDD, k.pierwszaPraca, k.kierunPrzyj, k.statusZatrudn, k.przedmUC, k.nrUmSwiadPr, k.skOkWyp, k.skOkWypPodst, k.dzienWypl, k.iloscRatUC, k.ilMcyPowt, k.kodPrzych, k.oper, k.dataCzas from KPKUPiC k, KPUPStaz s where k.PodstDodat=@0 and k.NrEwid=@1 and k.TypUmowy=@2 and k.DataUmowyOd<=@3 and k.DataZakoncz IS NOT NULL and k.NrEwid=s.NrEwid and k.TypUmowy=s.Typumowy and k.NrUmowy=s.NrUmowy and s.RodzStazu=@4 and (s.Zalicz='1' OR s.Zalicz='T' OR s.Zalicz='Y') order by k.DataUmowyOd", "KPKUPiC", ds, podstDodat, System.Data.DbType.StringFixedLength, 1, nrEwid, System.Data.DbType.Int32, 4, typUmowy, System.Data.DbType.StringFixedLength, 1, parData, System.Data.DbType.DateTime, 4, rodzStaz, System.Data.DbType.Int32, 4);
  }

  /// <summary>
  /// Returns every terminated contract of the employee and type; the DataSet argument is not used.
  /// </summary>
  public static DataTable DajWszystko_NrEwid_TypUmowy_DataZakonczNotNull(int nrEwid, char typUmowy, DataSet ds) {
   DataTable tabela = baza.PolDajDT_DA(@"select k.typUmowy, k.nrEwid, k.nrUmowy, k.podstDodat, k.kodUmowy, k.dataUmowyOd, k.dataUmowyDo, k.dataZakoncz, k.kodZakoncz, k.lLMMDD, k.pierwszaPraca, k.kierunPrzyj, k.statusZatrudn, k.przedmUC, k.nrUmSwiadPr, k.skOkWyp, k.skOkWypPodst, k.dzienWypl, k.iloscRatUC, k.ilMcyPowt, k.kodPrzych, k.oper, k.dataCzas from KPKUPiC k where k.NrEwid=@0 and k.TypUmowy=@1 and k.DataZakoncz IS NOT NULL", "KPKUPiC", nrEwid, System.Data.DbType.Int32, 4, typUmowy, System.Data.DbType.StringFixedLength, 1);
   return tabela;
  }

  /// <summary>
  /// Returns distinct employee numbers of non-'A' XKOP employees for pSySlow whose contracts all
  /// ended by pDataZwolnieniaDo. The NOT EXISTS drops anyone with an open contract or one ending
  /// later.
  /// </summary>
  public static DataTable DajZwolnionychNieArchiwum(string pSySlow, DateTime pDataZwolnieniaDo, bool pBezCywilnoPrawnych) {
   string sqll = @"SELECT distinct KPKUPiC.NrEwid
                            FROM	KPKUPiC
                                JOIN	XKOP 
	                                ON	KPKUPIC.NrEwid = XKOP.NrEwid
	                                    AND	XKOP.SySlow = @0
                                WHERE	LEFT(XKOP.Status, 1) <> 'A'
                                        and KPKUPIC.DataZakoncz is not NULL 
                                        and KPKUPiC.DataZakoncz <= @1
                                        and not exists(select * from KPKUPiC k 
                                                        where k.NrEwid=KPKUPiC.NrEwid
                                                          and (k.DataZakoncz is null or k.DataZakoncz > @1))
                            ";

            // The appended filter goes after the NOT EXISTS closing parenthesis, so it limits the
            // outer rows. It takes type '1' only, or the string range '1' to '3'.
            if (pBezCywilnoPrawnych) {
                sqll += " and KPKUPIC.TypUmowy = '1'";
            } else {
                sqll += " and KPKUPiC.TypUmowy>='1' and KPKUPIC.TypUmowy <= '3'";
            }		  
            return baza.PolDajDT_DA(sqll, pSySlow, System.Data.DbType.AnsiString, pSySlow.Length, pDataZwolnieniaDo, System.Data.DbType.DateTime, 10);
		  }

  /// <summary>
  /// Fills the "KPKUPIC" table with open type '1' contracts of the given PodstDodat that started by
  /// parData.
  /// </summary>
  public static DataSet DajWszystko_DSPlaStale(char podstDodat, DateTime parData, DataSet ds) {
   string sqll = @"select k.typUmowy, k.nrEwid, k.nrUmowy, k.podstDodat, k.kodUmowy, k.dataUmowyOd, k.dataUmowyDo, k.dataZakoncz, k.kodZakoncz, k.lLMMDD, k.pierwszaPraca, k.kierunPrzyj, k.statusZatrudn, k.przedmUC, k.nrUmSwiadPr, k.skOkWyp, k.skOkWypPodst, k.dzienWypl, k.iloscRatUC, k.ilMcyPowt, k.kodPrzych, k.oper, k.dataCzas 
                          from KPKUPiC k
                          where  k.TypUmowy='1' AND k.PodstDodat=@0 AND k.DataUmowyOd<=@1 and k.DataZakoncz IS NULL";
   return baza.PolDajDS_DA(sqll, "KPKUPIC", ds, podstDodat, System.Data.DbType.StringFixedLength, 1, parData, System.Data.DbType.DateTime, 4);
  }

  /// <summary>
  /// Returns the contract of the employee, type '1' or not '1', that started latest on or before
  /// data. When several exist, the newest 'P' contract wins over a newer non-'P' one.
  /// </summary>
  public static KPKUPiC DajObiektDlaDatyNrEwid(bool typUmowyRowne1, int nrEwid, DateTime data) {
   DataTable tabela = baza.PolDajDT_DA("select typUmowy, nrEwid, nrUmowy, podstDodat, kodUmowy, dataUmowyOd, dataUmowyDo, dataZakoncz, kodZakoncz, lLMMDD, pierwszaPraca, kierunPrzyj, statusZatrudn, przedmUC, nrUmSwiadPr, skOkWyp, skOkWypPodst, dzienWypl, iloscRatUC, ilMcyPowt, kodPrzych, oper, dataCzas from KPKUPiC where NrEwid=@0 AND DataUmowyOd<=@1 AND TypUmowy" + (typUmowyRowne1 ? "='1'" : "<>'1'") + "Order by DataUmowyOd desc", nrEwid, System.Data.DbType.Int32, 4, data, System.Data.DbType.DateTime, 4);
   KPKUPiC result = null;
   if (tabela.Rows.Count > 0) {
    // If reading podstDodat as a string throws, the catch falls back to the newest row.
    if (tabela.Rows.Count > 1) {
     try {
      var rows = tabela.AsEnumerable()
       .Where(r => r.Field<string>("podstDodat") == "P");
      if (rows.Count() > 0) {
       result = DataRow2KPKUPiC(rows.First());
      } else {
       result = DataRow2KPKUPiC(tabela.Rows[0]);
      }
     } catch {
      result = DataRow2KPKUPiC(tabela.Rows[0]);
     }
    } else {
     result = DataRow2KPKUPiC(tabela.Rows[0]);
    }
   }
   return result;
 }

  /// <summary>
  /// Fills the "KPKUPiC" table with the employee's type '1' contracts started before the day of
  /// przedData. The comma join with KpSlUmowy drops contracts whose code has no dictionary entry.
  /// The DataUmowyDo column shows DataZakoncz when set, and PodstDodatOpis spells out 'P' and 'D'.
  /// </summary>
  public static DataSet DajWszystkoDlaFormyStaze(DataSet ds, int nrEwid, DateTime przedData) {
   // ToShortDateString followed by Parse drops the time of day, relying on the same culture in
   // both directions.
   baza.PolDajDS_DA(@"select u.typUmowy, u.nrEwid, u.nrUmowy, s.Nazwa UmowaNazwa, u.podstDodat, case u.podstDodat when 'P' then 'Podstawowa' when 'D' then 'Dodatkowa' end PodstDodatOpis, u.kodUmowy, u.dataUmowyOd, case when u.dataZakoncz IS NULL then u.dataUmowyDo else u.dataZakoncz end as DataUmowyDo, u.dataZakoncz, u.kodZakoncz, u.lLMMDD, u.pierwszaPraca, u.kierunPrzyj, u.statusZatrudn, u.przedmUC, u.nrUmSwiadPr, u.skOkWyp, u.skOkWypPodst, u.dzienWypl, u.iloscRatUC, u.ilMcyPowt, u.kodPrzych, u.oper, u.dataCzas from KPKUPiC u, KpSlUmowy s where u.TypUmowy='1' and u.NrEwid=@0 and s.TypUmowy=u.TypUmowy and s.Kod=u.KodUmowy and u.dataUmowyOd<@1", "KPKUPiC", ds, nrEwid, System.Data.DbType.Int32, 4, DateTime.Parse(przedData.ToShortDateString()), System.Data.DbType.DateTime, 4);
   ds.Tables["KPKUPiC"].PrimaryKey = new DataColumn[] { ds.Tables["KPKUPiC"].Columns["TypUmowy"],  ds.Tables["KPKUPiC"].Columns["NrEwid"],  ds.Tables["KPKUPiC"].Columns["NrUmowy"] };
   return ds;
  }





        
  /// <summary>
  /// Returns the earliest DataZakoncz among contracts that have payroll components on lists whose
  /// KPWyplatyRejestr DataWyplaty is on or after DataDo. If the query throws, DataDo itself is
  /// returned.
  /// </summary>
  public static DateTime DajNajdawniejszaDateZakonczeniaUmowyPrzedData(DateTime DataDo){
   try {
    return baza.PolDajDateTime("select MIN(k.DataZakoncz) from KPKUPiC k, " + @"
(select distinct s.nrewid, s.typumowy, s.NrUmowy from KpWyplatySkladniki s where 
(select r.DataWyplaty from KPWyplatyRejestr r where r.OkresO = s.OkresO and r.RejestrLP = s.RejestrLP and r.RokObrach = s.RokObrach and r.McObrach = s.McObrach and r.NrListy = s.NrListy) >= @0) tab
where
tab.NrEwid = k.NrEwid AND k.TypUmowy = tab.TypUmowy and k.NrUmowy = tab.NrUmowy",DataDo,System.Data.DbType.DateTime,4);
   } catch {
                return DataDo;
   }
  }

  /// <summary>
  /// Per employee, adds up inclusive day counts of each contract of one type, clipped to dataOd and
  /// to dbo.KPMinDate(dataDo, DataZakoncz). Overlapping contracts are counted twice. Example: a
  /// contract running from day 10 to day 20 inside a month-long period gives DATEDIFF 10 + 1 = 11
  /// days.
  /// </summary>
  public static Dictionary<int, int> DajLiczbeDniPracyWOkresie(DateTime dataOd,DateTime dataDo,char typUmowy) {
   String sqll = @"SELECT	NrEwid, SUM(DATEDIFF(DAY, CASE WHEN DataUmowyOd < @0 THEN @0 ELSE DataUmowyOd END, dbo.KPMinDate(@1, DataZakoncz)) + 1) StazDni
FROM	KPKUPIC
WHERE	DataUmowyOd <= @1
	AND dbo.KPMinDate(@1, DataZakoncz) >= @0
	AND	TypUmowy = @2
GROUP BY NrEwid";

   Dictionary<int, int> result = new Dictionary<int, int>();
   using (System.Data.IDataReader reader = baza.PolDajDataReader(sqll, dataOd, System.Data.DbType.DateTime, 4, dataDo, System.Data.DbType.DateTime, 4, typUmowy, System.Data.DbType.AnsiStringFixedLength, 1)) {
    while (reader.Read()) {
     // GROUP BY NrEwid yields one row per employee, so Dictionary.Add never meets a duplicate key.
     result.Add(reader.GetInt32(0), reader.GetInt32(1));
    }
   }
   return result;
  }

  /// <summary>
  /// Zwraca liczbe dni pracy w danym przedziale czasu dla kazdego pracownika.
  /// </summary>
  /// <param name="dataOd">Poczatek okresu.</param>
  /// <param name="dataDo">Koniec okresu.</param>
  /// <returns>Para numer pracownika - liczba dni.</returns>
  public static Dictionary<int, int> DajLiczbeDniPracyWOkresie(DateTime dataOd, DateTime dataDo) {
   // Returns one clipped interval per contract of any type. The end is computed from DataZakoncz
   // for type '1' and from DataUmowyDo, falling back to DataZakoncz, for the others.
   String sqll = @"SELECT	NrEwid,  CASE WHEN DataUmowyOd < @0 THEN @0 ELSE DataUmowyOd END DataOd, CASE WHEN TypUmowy = '1' THEN dbo.KPMinDate(@1, DataZakoncz) ELSE dbo.KPMinDate(@1, COALESCE(DataUmowyDo, DataZakoncz)) END DataDo
FROM	KPKUPIC
WHERE	DataUmowyOd <= @1
	AND CASE WHEN TypUmowy = '1' THEN dbo.KPMinDate(@1, DataZakoncz) ELSE dbo.KPMinDate(@1, COALESCE(DataUmowyDo, DataZakoncz)) END >= @0";

   List<Tuple<int, PrzedzialCzasu>> umowyLista = new List<Tuple<int, PrzedzialCzasu>>();
   using (System.Data.IDataReader reader = baza.PolDajDataReader(sqll, dataOd, System.Data.DbType.DateTime, 4, dataDo, System.Data.DbType.DateTime, 4)) {
    while (reader.Read()) {
     umowyLista.Add(new Tuple<int, PrzedzialCzasu>(reader.GetInt32(0), new PrzedzialCzasu(reader.GetDateTime(1), reader.GetDateTime(2))));
    }
   }
   // Each employee's intervals go through PrzedzialCzasu.Scal before WyliczDlugosc().Days + 1 is
   // summed. This differs from the per-type overload, which adds each contract separately.
   return umowyLista.GroupBy(p => p.Item1).Select(grupa => new { NrEwid = grupa.Key, Staz = PrzedzialCzasu.Scal(grupa.Select(g => g.Item2).ToArray()).Sum(p => p.WyliczDlugosc().Days + 1) }).ToDictionary(p => p.NrEwid, p => p.Staz);
  }

    /// <summary>
    /// Zwraca numery pracownikow, identyfikatory umow obowiazujacych w parametrze okresWaznosciUmow i posiadajacych skladke na ubezpieczenie emerytalne.
    /// </summary>
    /// <param name="okresWaznosciUmow">Okres waznosci szukanych umow.</param>
    /// <returns>Identyfikatory umow.</returns>
    public static UmowaIdentyfikator[] DajUmowyOplacajaceSkladkiEmerytalne(PrzedzialCzasu okresWaznosciUmow) {
  // Type '1' contracts valid in the period always qualify. Other types qualify only through a
  // joined KPKUPiCSklZUS row that matches one of the listed KodUbZUS prefix conditions. There is
  // no DISTINCT, so a contract appears once per qualifying joined row.
  string sqll = @"SELECT	KPKUPiC.TypUmowy, KPKUPiC.NrEwid, KPKUPiC.NrUmowy
FROM	KPKUPiC
LEFT OUTER JOIN	KPKUPiCSklZUS
	ON	KPKUPIC.TypUmowy = KPKUPiCSklZUS.TypUmowy
	AND KPKUPIC.NrEwid = KPKUPiCSklZUS.NrEwid
	AND KPKUPIC.NrUmowy = KPKUPiCSklZUS.NrUmowy
WHERE	KPKUPiC.DataUmowyOd <= @1
	AND CASE WHEN KPKUPiC.TypUmowy = '1' THEN dbo.KPMinDate(@1, DataZakoncz) ELSE dbo.KPMinDate(@1, COALESCE(DataUmowyDo, DataZakoncz)) END >= @0
	AND (KPKUPiC.TypUmowy = '1'
		OR (((LEFT(KodUbZUS, 4) = '0411' AND TypSkladki = 'OE' AND ObowUbezp = 'O')
				OR	(LEFT(KodUbZUS, 4) IN ('2241', '2242')))))";

            List<UmowaIdentyfikator> result = new List<UmowaIdentyfikator>();
            // Both bounds are cut to the date part, and .Value throws if either bound is null.
            using (System.Data.IDataReader reader = baza.PolDajDataReader(sqll, okresWaznosciUmow.DataOd.Value.Date, System.Data.DbType.DateTime, 4, okresWaznosciUmow.DataDo.Value.Date, System.Data.DbType.DateTime, 4)) {
                while (reader.Read()) {
                    // Columns are read by position: ordinal 1 is NrEwid, 0 is TypUmowy and 2 is
                    // NrUmowy, passed in that order to the UmowaIdentyfikator constructor.
                    result.Add(new UmowaIdentyfikator(reader.GetInt32(1), reader.GetString(0)[0], reader.GetString(2)));
                }
            }
    return result.ToArray();
  }
  /// <summary>
  /// IKlasaDziedzinowa members are stubs returning null, false or empty strings; lookups go through
  /// the static methods.
  /// </summary>
  public Standardy.IKlasaDziedzinowa I_PobierzObiekt(string klucz) {return null;}
  public bool I_SprawdzPoprawnosc(string klucz) {return false;}
  public string I_PobierzOpis(string klucz) {return "";}
  public string I_DajKlucz() {return "";}

  /// <summary>
  /// Stores the shared connection used by every method of this class.
  /// </summary>
  public static void SetBaza(Infra.Bazy.DostepBd baza1) {
   baza = baza1;
  }

  /// <summary>
  /// Sets every field from the arguments, with no checks or defaults.
  /// </summary>
  public KPKUPiC(char typUmowy, int nrEwid, string nrUmowy, char podstDodat, string kodUmowy, DateTime dataUmowyOd, DateTime dataUmowyDo, DateTime dataZakoncz, string kodZakoncz, string lLMMDD, bool pierwszaPraca, string kierunPrzyj, string statusZatrudn, string przedmUC, string nrUmSwiadPr, bool skOkWyp, string skOkWypPodst, int dzienWypl, int iloscRatUC, int ilMcyPowt, string kodPrzych, string oper, DateTime dataCzas) {
   this.typUmowy = typUmowy;
   this.nrEwid = nrEwid;
   this.nrUmowy = nrUmowy;
   this.podstDodat = podstDodat;
   this.kodUmowy = kodUmowy;
   this.dataUmowyOd = dataUmowyOd;
   this.dataUmowyDo = dataUmowyDo;
   this.dataZakoncz = dataZakoncz;
   this.kodZakoncz = kodZakoncz;
   this.lLMMDD = lLMMDD;
   this.pierwszaPraca = pierwszaPraca;
   this.kierunPrzyj = kierunPrzyj;
   this.statusZatrudn = statusZatrudn;
   this.przedmUC = przedmUC;
   this.nrUmSwiadPr = nrUmSwiadPr;
   this.skOkWyp = skOkWyp;
   this.skOkWypPodst = skOkWypPodst;
   this.dzienWypl = dzienWypl;
   this.iloscRatUC = iloscRatUC;
   this.ilMcyPowt = ilMcyPowt;
   this.kodPrzych = kodPrzych;
   this.oper = oper;
   this.dataCzas = dataCzas;
  }
  /// <summary>
  /// Leaves every field at its initializer; DataRow2KPKUPiC starts from this.
  /// </summary>
  public KPKUPiC() {}

  /// <summary>
  /// Fills the "KPKUPiC" table with the whole table and sets the three-column primary key for
  /// Rows.Find.
  /// </summary>
  public static DataSet DajWszystko( DataSet ds){
            baza.PolDajDS_DA("select typUmowy, nrEwid, nrUmowy, podstDodat, kodUmowy, dataUmowyOd, dataUmowyDo, dataZakoncz, kodZakoncz, lLMMDD, pierwszaPraca, kierunPrzyj, statusZatrudn, przedmUC, nrUmSwiadPr, skOkWyp, skOkWypPodst, dzienWypl, iloscRatUC, ilMcyPowt, kodPrzych, oper, dataCzas from KPKUPiC", "KPKUPiC", ds);
            ds.Tables["KPKUPiC"].PrimaryKey = new DataColumn[] { ds.Tables["KPKUPiC"].Columns["TypUmowy"],  ds.Tables["KPKUPiC"].Columns["NrEwid"],  ds.Tables["KPKUPiC"].Columns["NrUmowy"] };

            return ds;
        }
 

 /// <summary>
 /// Loads one contract by its full key, or null when none exists.
 /// </summary>
 public static KPKUPiC DajObiekt(char typUmowy, int nrEwid, string nrUmowy){
  DataTable tabela=baza.PolDajDT_DA("select typUmowy, nrEwid, nrUmowy, podstDodat, kodUmowy, dataUmowyOd, dataUmowyDo, dataZakoncz, kodZakoncz, lLMMDD, pierwszaPraca, kierunPrzyj, statusZatrudn, przedmUC, nrUmSwiadPr, skOkWyp, skOkWypPodst, dzienWypl, iloscRatUC, ilMcyPowt, kodPrzych, oper, dataCzas from KPKUPiC where TypUmowy=@0 AND NrEwid=@1 AND NrUmowy=@2",typUmowy,System.Data.DbType.StringFixedLength,1,nrEwid,System.Data.DbType.Int32,4,nrUmowy,System.Data.DbType.AnsiString,nrUmowy.Length);
  KPKUPiC rekord=null;
  if (tabela.Rows.Count>0){
   rekord=KPKUPiC.DataRow2KPKUPiC( tabela.Rows[0]);
  }
  return rekord;
 }

 /// <summary>
 /// True when a row with the full key exists.
 /// </summary>
 public static Boolean CzyIstnieje(char typUmowy, int nrEwid, string nrUmowy) {

  if (baza.PolDajInt("select count(*) from KPKUPiC where TypUmowy=@0 AND NrEwid=@1 AND NrUmowy=@2",typUmowy,System.Data.DbType.StringFixedLength,1,nrEwid,System.Data.DbType.Int32,4,nrUmowy,System.Data.DbType.AnsiString,nrUmowy.Length)>0){
   return true;
  } else {
   return false;
  }
 }

 /// <summary>
 /// True when the employee has at least one contract of any type.
 /// </summary>
 public static bool CzyIstniejeOsoba(int nrEwid) {
    return baza.PolDajInt("select count(*) from KPKUPiC where NrEwid=@0", new object[] { nrEwid, System.Data.DbType.Int32, 4 }) > 0;
 }


 /// <summary>
 /// Deletes the row with this object's current key and returns true whenever PolBezW returns.
 /// </summary>
 public bool Usun() {
  baza.PolBezW("delete from KPKUPiC where TypUmowy=@0 and NrEwid=@1 and NrUmowy=@2 ",typUmowy,System.Data.DbType.StringFixedLength,1,nrEwid,System.Data.DbType.Int32,4,nrUmowy,System.Data.DbType.AnsiString,nrUmowy.Length);

  return true;
 }

 /// <summary>
 /// Linear search of dt for x's key, comparing the string forms of the three key columns. Returns
 /// the row index, or -1 when x is null or no row matches.
 /// </summary>
 public static int SzukajPozWDT(KPKUPiC x,DataTable dt) {

  if (x != null) {

   int i=0;
   while (i<dt.Rows.Count && (dt.Rows[i]["TypUmowy"].ToString()!=x.typUmowy.ToString() || dt.Rows[i]["NrEwid"].ToString()!=x.nrEwid.ToString() || dt.Rows[i]["NrUmowy"].ToString()!=x.nrUmowy.ToString()))
    i++;

   if (i!=dt.Rows.Count)
    return i;
   else
    return -1;
  } else {
   return -1;
  }
 }

	/// <summary>
	/// Returns the first row of dt whose column, as a string, equals wartKolumny, converted to an
	/// object. Returns null when nothing matches or when any exception occurs, for example an
	/// unknown column name.
	/// </summary>
	public static KPKUPiC SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt){
			try{
				int i=0;

				while(i<dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString()!=wartKolumny)
					i++;
				
				if (i==dt.Rows.Count)
					return null;
				else
					return KPKUPiC.DataRow2KPKUPiC(dt.Rows[i]);
			}
			catch
			{
				return null;
			}

	}
 }


}
