/*
 * Maps rows of the KPStZatrD table to objects of this class and back, and runs counting and
 * summary queries over that table. Every database call goes through two static fields, the
 * DostepBd in baza and the Uprawnienia in upr, so SetBaza and SetUprawnienia must both run before
 * any reading or writing method. Reads return either a filled DataSet or objects built row by row
 * by DataRow2KPStZatrD. Writes identify a row by the five columns SySlow, DataStanu, TypUmowy,
 * NrEwid and NrUmowy, stamp Oper with upr.Login and DataCzas with the server's GetDate(), and the
 * deleting methods run their update and delete inside one transaction.
 */
using System;
using System.Data;
using Infra.Bezpieczenstwo;
using Infra.Bazy;
using Infra.Standardy;
using Infra.Formy;

namespace Infra.KP.Statystyki.Dziedzinowa
{
   /// <summary>
   /// Klasa definiuj¹ca obiekt dziedzinowy KPStZatrD
   /// </summary>
   [InitDb]
   [InitUpr]
   public class KPStZatrD: IKlasaDziedzinowa 
   {
      /// <summary>
      /// sySlow
      /// </summary>
      public string sySlow;
      /// <summary>
      /// dataStanu
      /// </summary>
      public DateTime? dataStanu;
      /// <summary>
      /// typUmowy
      /// </summary>
      public char? typUmowy;
      /// <summary>
      /// nrEwid
      /// </summary>
      public int? nrEwid;
      /// <summary>
      /// nrUmowy
      /// </summary>
      public string nrUmowy;
      /// <summary>
      /// statusZatrudn
      /// </summary>
      public string statusZatrudn;
      /// <summary>
      /// kodUmowy
      /// </summary>
      public string kodUmowy;
      /// <summary>
      /// kodZwoln
      /// </summary>
      public string kodZwoln;
      /// <summary>
      /// zaklad
      /// </summary>
      public string zaklad;
      /// <summary>
      /// komorka
      /// </summary>
      public string komorka;
      /// <summary>
      /// stanowPr
      /// </summary>
      public string stanowPr;
      /// <summary>
      /// rodzStanPr
      /// </summary>
      public char? rodzStanPr;
      /// <summary>
      /// sysWynagr
      /// </summary>
      public string sysWynagr;
      /// <summary>
      /// miejsceWyplaty
      /// </summary>
      public string miejsceWyplaty;
      /// <summary>
      /// kodZawiesz
      /// </summary>
      public string kodZawiesz;
      /// <summary>
      /// kodInwal
      /// </summary>
      public string kodInwal;
      /// <summary>
      /// kodWykszt
      /// </summary>
      public string kodWykszt;
      /// <summary>
      /// kodWyksztGUS
      /// </summary>
      public string kodWyksztGUS;
      /// <summary>
      /// kodZawodu
      /// </summary>
      public string kodZawodu;
      /// <summary>
      /// kodZawoduGUS
      /// </summary>
      public string kodZawoduGUS;
      /// <summary>
      /// statusUmowy
      /// </summary>
      public char? statusUmowy;
      /// <summary>
      /// wiek
      /// </summary>
      public int? wiek;
      /// <summary>
      /// plec
      /// </summary>
      public char? plec;
      /// <summary>
      /// etat
      /// </summary>
      public string etat;
      /// <summary>
      /// etatDec
      /// </summary>
      public decimal? etatDec;
      /// <summary>
      /// podstDodat
      /// </summary>
      public char? podstDodat;
      /// <summary>
      /// oper
      /// </summary>
      public string oper;
      /// <summary>
      /// dataCzas
      /// </summary>
      public DateTime? dataCzas;
      // ------------------------------------------------------------------------------- Interfejsy
      private static DostepBd baza;
      /// <summary>
      /// Both static fields are shared by all instances and all static methods; upr.Login is the
      /// value written to Oper by Dopisz, Modyfikuj, Usun and UsunNaliczenia, and its Length is
      /// read, so Login must not be null there.
      /// </summary>
      private static Uprawnienia upr;
      /// <summary>
      /// Ustawia dostêp do bazy danych
      /// </summary>
      /// <param name="baza1">Obiekt obs³uguj¹cy bazê danych</param>
      public static void SetBaza(DostepBd baza1)
      {
         // Replaces the connection for every later call on the class, including calls from other
         // instances, because the field is static.
         baza = baza1;
      }
      /// <summary>
      /// Ustawia uprawnienia u¿ytkownika importuj¹cego dane
      /// </summary>
      /// <param name="upr1">Obiekt uprawnieñ</param>
      public static void SetUprawnienia(Uprawnienia upr1)
      {
         // Replaces the login that every later insert, update and delete writes into the Oper
         // column.
         upr = upr1;
      }
      /// <summary>
      /// Konstruktor z parametrami.
      /// </summary>
      /// <param name="sySlow">sySlow</param>
      /// <param name="dataStanu">dataStanu</param>
      /// <param name="typUmowy">typUmowy</param>
      /// <param name="nrEwid">nrEwid</param>
      /// <param name="nrUmowy">nrUmowy</param>
      /// <param name="statusZatrudn">statusZatrudn</param>
      /// <param name="kodUmowy">kodUmowy</param>
      /// <param name="kodZwoln">kodZwoln</param>
      /// <param name="zaklad">zaklad</param>
      /// <param name="komorka">komorka</param>
      /// <param name="stanowPr">stanowPr</param>
      /// <param name="rodzStanPr">rodzStanPr</param>
      /// <param name="sysWynagr">sysWynagr</param>
      /// <param name="miejsceWyplaty">miejsceWyplaty</param>
      /// <param name="kodZawiesz">kodZawiesz</param>
      /// <param name="kodInwal">kodInwal</param>
      /// <param name="kodWykszt">kodWykszt</param>
      /// <param name="kodWyksztGUS">kodWyksztGUS</param>
      /// <param name="kodZawodu">kodZawodu</param>
      /// <param name="kodZawoduGUS">kodZawoduGUS</param>
      /// <param name="statusUmowy">statusUmowy</param>
      /// <param name="wiek">wiek</param>
      /// <param name="plec">plec</param>
      /// <param name="etat">etat</param>
      /// <param name="etatDec">etatDec</param>
      /// <param name="podstDodat">podstDodat</param>
      /// <param name="oper">oper</param>
      /// <param name="dataCzas">dataCzas</param>
      public KPStZatrD(string sySlow,DateTime? dataStanu,char? typUmowy,int? nrEwid,string nrUmowy,string statusZatrudn,string kodUmowy,string kodZwoln,string zaklad,string komorka,string stanowPr,char? rodzStanPr,string sysWynagr,string miejsceWyplaty,string kodZawiesz,string kodInwal,string kodWykszt,string kodWyksztGUS,string kodZawodu,string kodZawoduGUS,char? statusUmowy,int? wiek,char? plec,string etat,decimal? etatDec,char? podstDodat,string oper,DateTime? dataCzas)
      {
         // Copies each argument as given, with no validation; oper and dataCzas are kept on the
         // object but Dopisz and Modyfikuj do not send them, writing upr.Login and the server time
         // instead.
         this.sySlow = sySlow;
         this.dataStanu = dataStanu;
         this.typUmowy = typUmowy;
         this.nrEwid = nrEwid;
         this.nrUmowy = nrUmowy;
         this.statusZatrudn = statusZatrudn;
         this.kodUmowy = kodUmowy;
         this.kodZwoln = kodZwoln;
         this.zaklad = zaklad;
         this.komorka = komorka;
         this.stanowPr = stanowPr;
         this.rodzStanPr = rodzStanPr;
         this.sysWynagr = sysWynagr;
         this.miejsceWyplaty = miejsceWyplaty;
         this.kodZawiesz = kodZawiesz;
         this.kodInwal = kodInwal;
         this.kodWykszt = kodWykszt;
         this.kodWyksztGUS = kodWyksztGUS;
         this.kodZawodu = kodZawodu;
         this.kodZawoduGUS = kodZawoduGUS;
         this.statusUmowy = statusUmowy;
         this.wiek = wiek;
         this.plec = plec;
         this.etat = etat;
         this.etatDec = etatDec;
         this.podstDodat = podstDodat;
         this.oper = oper;
         this.dataCzas = dataCzas;
      }
   
      /// <summary>
      /// Konstruktor pusty.
      /// </summary>
      public KPStZatrD()
      {
      }
   
      // ------------------------------------------------------------------------------- DajWszystko
      /// <summary>
      /// Pobiera wszystkie obiekty z bazy danych
      /// </summary>
      /// <param name="ds">Wype³niany DataSet</param>
      /// <returns>DataSet zawieraj¹cy rekordy z BD</returns>
      public static DataSet DajWszystko(DataSet ds)
      {
   
         // Fills the DataTable named "KPStZatrD" inside ds with every row and all 28 columns; the
         // table name is what the next line uses to find it.
         baza.PolDajDS_DA("select sySlow, dataStanu, typUmowy, nrEwid, nrUmowy, statusZatrudn, kodUmowy, kodZwoln, zaklad, komorka, stanowPr, rodzStanPr, sysWynagr, miejsceWyplaty, kodZawiesz, kodInwal, kodWykszt, kodWyksztGUS, kodZawodu, kodZawoduGUS, statusUmowy, wiek, plec, etat, etatDec, podstDodat, oper, dataCzas from KPStZatrD", "KPStZatrD", ds);
         // Column lookup in a DataTable falls back to case-insensitive matching, so "SySlow" finds
         // the selected "sySlow" column. Setting the five-column key adds a unique constraint,
         // which requires the loaded rows to have distinct, non-null key combinations.
         ds.Tables["KPStZatrD"].PrimaryKey = new DataColumn[]{ds.Tables["KPStZatrD"].Columns["SySlow"], ds.Tables["KPStZatrD"].Columns["DataStanu"], ds.Tables["KPStZatrD"].Columns["TypUmowy"], ds.Tables["KPStZatrD"].Columns["NrEwid"], ds.Tables["KPStZatrD"].Columns["NrUmowy"]};
         // Returns the same DataSet instance that was passed in, now holding the table.
         return ds;
      }
   
      // ------------------------------------------------------------------------------- DajObiekt
      /// <summary>
      /// Odnajduje obiekt w bazie danych o podanym kluczu i zwraca go
      /// </summary>
      /// <param name="sySlow">sySlow</param>
      /// <param name="dataStanu">dataStanu</param>
      /// <param name="typUmowy">typUmowy</param>
      /// <param name="nrEwid">nrEwid</param>
      /// <param name="nrUmowy">nrUmowy</param>
      /// <returns>Odszukany obiekt lub null, jeœli nie znaleziony</returns>
      public static KPStZatrD DajObiekt(string sySlow,DateTime? dataStanu,char? typUmowy,int? nrEwid,string nrUmowy)
      {
         DostepBd db = baza;
         // Each parameter goes as a triple of value, DbType and a number: a string's Length, 1
         // when the value is null, otherwise a fixed 4 for DateTime and Int32 or 1 for a char.
         // Null key parts are sent as DBNull.Value, and under SQL comparison rules "= NULL"
         // matches no row, so a null key part gives an empty table.
         DataTable dt = db.PolDajDT_DA("select sySlow, dataStanu, typUmowy, nrEwid, nrUmowy, statusZatrudn, kodUmowy, kodZwoln, zaklad, komorka, stanowPr, rodzStanPr, sysWynagr, miejsceWyplaty, kodZawiesz, kodInwal, kodWykszt, kodWyksztGUS, kodZawodu, kodZawoduGUS, statusUmowy, wiek, plec, etat, etatDec, podstDodat, oper, dataCzas from KPStZatrD where SySlow=@0 AND DataStanu=@1 AND TypUmowy=@2 AND NrEwid=@3 AND NrUmowy=@4", (object)sySlow ?? DBNull.Value,DbType.AnsiString,sySlow == null ? 1 : sySlow.Length,dataStanu == null ? (object)DBNull.Value : (object)dataStanu,DbType.DateTime,dataStanu == null ? 1 : 4,typUmowy == null ? (object)DBNull.Value : (object)typUmowy,DbType.StringFixedLength,typUmowy == null ? 1 : 1,nrEwid == null ? (object)DBNull.Value : (object)nrEwid,DbType.Int32,nrEwid == null ? 1 : 4,(object)nrUmowy ?? DBNull.Value,DbType.AnsiString,nrUmowy == null ? 1 : nrUmowy.Length);
         KPStZatrD res = null;
         // Only the first row is converted; with no match res stays null. Example: keys ("X",
         // 2020-01-31, '1', 12, "A") with no such row returns null.
         if (dt.Rows.Count > 0) res = DataRow2KPStZatrD(dt.Rows[0]);
         return res;
      }
      /// <summary>
      /// Odpowiada na pytanie, czy istnieje w bazie danych podany obiekt zawieraj¹cy podane wartoœci kluczy obcych
      /// </summary>
      /// <param name="sySlow">sySlow</param>
      /// <param name="dataStanu">dataStanu</param>
      /// <param name="typUmowy">typUmowy</param>
      /// <param name="nrEwid">nrEwid</param>
      /// <param name="nrUmowy">nrUmowy</param>
      /// <returns>Wartoœæ true, jeœli w bazie istnieje taki obiekt</returns>
      public static bool CzyIstnieje(string sySlow,DateTime? dataStanu,char? typUmowy,int? nrEwid,string nrUmowy)
      {
         DostepBd db = baza;
         // Uses the same five-part key and parameter triples as DajObiekt, but only counts rows
         // instead of loading them.
         int count = db.PolDajInt("select count(*) from KPStZatrD where SySlow=@0 AND DataStanu=@1 AND TypUmowy=@2 AND NrEwid=@3 AND NrUmowy=@4", (object)sySlow ?? DBNull.Value,DbType.AnsiString,sySlow == null ? 1 : sySlow.Length,dataStanu == null ? (object)DBNull.Value : (object)dataStanu,DbType.DateTime,dataStanu == null ? 1 : 4,typUmowy == null ? (object)DBNull.Value : (object)typUmowy,DbType.StringFixedLength,typUmowy == null ? 1 : 1,nrEwid == null ? (object)DBNull.Value : (object)nrEwid,DbType.Int32,nrEwid == null ? 1 : 4,(object)nrUmowy ?? DBNull.Value,DbType.AnsiString,nrUmowy == null ? 1 : nrUmowy.Length);
         // Any count above zero means the key exists; a null key part yields 0 and therefore
         // false.
         return count > 0;
      }
      // ------------------------------------------------------------------------------- Dopisz
      /// <summary>
      /// Wpisuje do bazy danych podany obiekt
      /// </summary>
      /// <returns>Wartoœæ true, jeœli siê operacja uda³a</returns>
      public bool Dopisz()
      {
         DostepBd db = baza;
         // Sends 27 parameters, @0 to @26, in the column order of the insert list; @26 is
         // upr.Login rather than the oper field, DataCzas comes from GetDate() on the server, wiek
         // goes as Int16 with size 2, and etatDec is wrapped in a Paczka with two byte arguments
         // and a size of 5.
         db.PolBezW("insert into KPStZatrD(SySlow, DataStanu, TypUmowy, NrEwid, NrUmowy, StatusZatrudn, KodUmowy, KodZwoln, Zaklad, Komorka, StanowPr, RodzStanPr, SysWynagr, MiejsceWyplaty, KodZawiesz, KodInwal, KodWykszt, KodWyksztGUS, KodZawodu, KodZawoduGUS, StatusUmowy, Wiek, Plec, Etat, EtatDec, PodstDodat, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, @11, @12, @13, @14, @15, @16, @17, @18, @19, @20, @21, @22, @23, @24, @25, @26, GetDate())", (object)sySlow ?? DBNull.Value,DbType.AnsiString,sySlow == null ? 1 : sySlow.Length,dataStanu == null ? (object)DBNull.Value : (object)dataStanu,DbType.DateTime,dataStanu == null ? 1 : 4,typUmowy == null ? (object)DBNull.Value : (object)typUmowy,DbType.StringFixedLength,typUmowy == null ? 1 : 1,nrEwid == null ? (object)DBNull.Value : (object)nrEwid,DbType.Int32,nrEwid == null ? 1 : 4,(object)nrUmowy ?? DBNull.Value,DbType.AnsiString,nrUmowy == null ? 1 : nrUmowy.Length,(object)statusZatrudn ?? DBNull.Value,DbType.AnsiString,statusZatrudn == null ? 1 : statusZatrudn.Length,(object)kodUmowy ?? DBNull.Value,DbType.AnsiString,kodUmowy == null ? 1 : kodUmowy.Length,(object)kodZwoln ?? DBNull.Value,DbType.AnsiString,kodZwoln == null ? 1 : kodZwoln.Length,(object)zaklad ?? DBNull.Value,DbType.AnsiString,zaklad == null ? 1 : zaklad.Length,(object)komorka ?? DBNull.Value,DbType.AnsiString,komorka == null ? 1 : komorka.Length,(object)stanowPr ?? DBNull.Value,DbType.AnsiString,stanowPr == null ? 1 : stanowPr.Length,rodzStanPr == null ? (object)DBNull.Value : (object)rodzStanPr,DbType.StringFixedLength,rodzStanPr == null ? 1 : 1,(object)sysWynagr ?? DBNull.Value,DbType.AnsiString,sysWynagr == null ? 1 : sysWynagr.Length,(object)miejsceWyplaty ?? DBNull.Value,DbType.AnsiString,miejsceWyplaty == null ? 1 : miejsceWyplaty.Length,(object)kodZawiesz ?? DBNull.Value,DbType.AnsiString,kodZawiesz == null ? 1 : kodZawiesz.Length,(object)kodInwal ?? DBNull.Value,DbType.AnsiString,kodInwal == null ? 1 : kodInwal.Length,(object)kodWykszt ?? DBNull.Value,DbType.AnsiString,kodWykszt == null ? 1 : kodWykszt.Length,(object)kodWyksztGUS ?? DBNull.Value,DbType.AnsiString,kodWyksztGUS == null ? 1 : kodWyksztGUS.Length,(object)kodZawodu ?? DBNull.Value,DbType.AnsiString,kodZawodu == null ? 1 : kodZawodu.Length,(object)kodZawoduGUS ?? DBNull.Value,DbType.AnsiString,kodZawoduGUS == null ? 1 : kodZawoduGUS.Length,statusUmowy == null ? (object)DBNull.Value : (object)statusUmowy,DbType.StringFixedLength,statusUmowy == null ? 1 : 1,wiek == null ? (object)DBNull.Value : (object)wiek,DbType.Int16,wiek == null ? 1 : 2,plec == null ? (object)DBNull.Value : (object)plec,DbType.StringFixedLength,plec == null ? 1 : 1,(object)etat ?? DBNull.Value,DbType.AnsiString,etat == null ? 1 : etat.Length,new Paczka((object)etatDec == null ? (object)DBNull.Value : (object)etatDec, (byte) 8, (byte) 6),DbType.Decimal,5,podstDodat == null ? (object)DBNull.Value : (object)podstDodat,DbType.StringFixedLength,podstDodat == null ? 1 : 1,upr.Login,DbType.AnsiString,upr.Login.Length);
         // Returns true once PolBezW returns; no affected-row count is checked.
         return true;
      }
      // ------------------------------------------------------------------------------- Modyfikuj
      /// <summary>
      /// Modyfikuje w bazie danych podany obiekt
      /// </summary>
      /// <returns>Wartoœæ true, jeœli siê operacja uda³a</returns>
      public bool Modyfikuj()
      {
         DostepBd db = baza;
         // The SET list writes the five key columns too, but they receive the same values that @27
         // to @31 use in WHERE, so the key of the object both finds and rewrites the row and
         // cannot be changed through this method. If no row matches, nothing is updated and true
         // is still returned.
         db.PolBezW("update KPStZatrD set SySlow=@0, DataStanu=@1, TypUmowy=@2, NrEwid=@3, NrUmowy=@4, StatusZatrudn=@5, KodUmowy=@6, KodZwoln=@7, Zaklad=@8, Komorka=@9, StanowPr=@10, RodzStanPr=@11, SysWynagr=@12, MiejsceWyplaty=@13, KodZawiesz=@14, KodInwal=@15, KodWykszt=@16, KodWyksztGUS=@17, KodZawodu=@18, KodZawoduGUS=@19, StatusUmowy=@20, Wiek=@21, Plec=@22, Etat=@23, EtatDec=@24, PodstDodat=@25, Oper=@26, DataCzas=GetDate() where SySlow=@27 and DataStanu=@28 and TypUmowy=@29 and NrEwid=@30 and NrUmowy=@31", (object)sySlow ?? DBNull.Value,DbType.AnsiString,sySlow == null ? 1 : sySlow.Length,dataStanu == null ? (object)DBNull.Value : (object)dataStanu,DbType.DateTime,dataStanu == null ? 1 : 4,typUmowy == null ? (object)DBNull.Value : (object)typUmowy,DbType.StringFixedLength,typUmowy == null ? 1 : 1,nrEwid == null ? (object)DBNull.Value : (object)nrEwid,DbType.Int32,nrEwid == null ? 1 : 4,(object)nrUmowy ?? DBNull.Value,DbType.AnsiString,nrUmowy == null ? 1 : nrUmowy.Length,(object)statusZatrudn ?? DBNull.Value,DbType.AnsiString,statusZatrudn == null ? 1 : statusZatrudn.Length,(object)kodUmowy ?? DBNull.Value,DbType.AnsiString,kodUmowy == null ? 1 : kodUmowy.Length,(object)kodZwoln ?? DBNull.Value,DbType.AnsiString,kodZwoln == null ? 1 : kodZwoln.Length,(object)zaklad ?? DBNull.Value,DbType.AnsiString,zaklad == null ? 1 : zaklad.Length,(object)komorka ?? DBNull.Value,DbType.AnsiString,komorka == null ? 1 : komorka.Length,(object)stanowPr ?? DBNull.Value,DbType.AnsiString,stanowPr == null ? 1 : stanowPr.Length,rodzStanPr == null ? (object)DBNull.Value : (object)rodzStanPr,DbType.StringFixedLength,rodzStanPr == null ? 1 : 1,(object)sysWynagr ?? DBNull.Value,DbType.AnsiString,sysWynagr == null ? 1 : sysWynagr.Length,(object)miejsceWyplaty ?? DBNull.Value,DbType.AnsiString,miejsceWyplaty == null ? 1 : miejsceWyplaty.Length,(object)kodZawiesz ?? DBNull.Value,DbType.AnsiString,kodZawiesz == null ? 1 : kodZawiesz.Length,(object)kodInwal ?? DBNull.Value,DbType.AnsiString,kodInwal == null ? 1 : kodInwal.Length,(object)kodWykszt ?? DBNull.Value,DbType.AnsiString,kodWykszt == null ? 1 : kodWykszt.Length,(object)kodWyksztGUS ?? DBNull.Value,DbType.AnsiString,kodWyksztGUS == null ? 1 : kodWyksztGUS.Length,(object)kodZawodu ?? DBNull.Value,DbType.AnsiString,kodZawodu == null ? 1 : kodZawodu.Length,(object)kodZawoduGUS ?? DBNull.Value,DbType.AnsiString,kodZawoduGUS == null ? 1 : kodZawoduGUS.Length,statusUmowy == null ? (object)DBNull.Value : (object)statusUmowy,DbType.StringFixedLength,statusUmowy == null ? 1 : 1,wiek == null ? (object)DBNull.Value : (object)wiek,DbType.Int16,wiek == null ? 1 : 2,plec == null ? (object)DBNull.Value : (object)plec,DbType.StringFixedLength,plec == null ? 1 : 1,(object)etat ?? DBNull.Value,DbType.AnsiString,etat == null ? 1 : etat.Length,new Paczka((object)etatDec == null ? (object)DBNull.Value : (object)etatDec, (byte) 8, (byte) 6),DbType.Decimal,5,podstDodat == null ? (object)DBNull.Value : (object)podstDodat,DbType.StringFixedLength,podstDodat == null ? 1 : 1,upr.Login,DbType.AnsiString,upr.Login.Length,(object)sySlow ?? DBNull.Value,DbType.AnsiString,sySlow == null ? 1 : sySlow.Length,dataStanu == null ? (object)DBNull.Value : (object)dataStanu,DbType.DateTime,dataStanu == null ? 1 : 4,typUmowy == null ? (object)DBNull.Value : (object)typUmowy,DbType.StringFixedLength,typUmowy == null ? 1 : 1,nrEwid == null ? (object)DBNull.Value : (object)nrEwid,DbType.Int32,nrEwid == null ? 1 : 4,(object)nrUmowy ?? DBNull.Value,DbType.AnsiString,nrUmowy == null ? 1 : nrUmowy.Length);
         return true;
      }
      // ------------------------------------------------------------------------------- Usun
      /// <summary>
      /// Usuwa z bazy danych podany obiekt
      /// </summary>
      /// <returns>Wartoœæ true, jeœli siê operacja uda³a</returns>
      public bool Usun()
      {
         // The connection is opened before the transaction so that the stamping update and the
         // delete run on it together.
         baza.OtworzPolaczenie();
         // tr tells whether this call began a transaction; when it is false, this method neither
         // commits, rolls back nor closes the connection below.
         bool tr = baza.OtworzTransakcje();
         // Updates the in-memory object to the login and local time; Modyfikuj itself writes
         // upr.Login and the server time to the row.
         oper     = upr.Login;
         dataCzas = DateTime.Now;
         try
         {
            // Rewrites the row first so that its last stored state carries the deleting operator's
            // login and time; without this the row would still carry the previous stamp when
            // removed.
            Modyfikuj();
            DostepBd db = baza;
            // Deletes by the same five-part key Modyfikuj used, so both statements affect the same
            // row.
            db.PolBezW("delete from KPStZatrD where SySlow=@0 and DataStanu=@1 and TypUmowy=@2 and NrEwid=@3 and NrUmowy=@4 ", (object)sySlow ?? DBNull.Value,DbType.AnsiString,sySlow == null ? 1 : sySlow.Length,dataStanu == null ? (object)DBNull.Value : (object)dataStanu,DbType.DateTime,dataStanu == null ? 1 : 4,typUmowy == null ? (object)DBNull.Value : (object)typUmowy,DbType.StringFixedLength,typUmowy == null ? 1 : 1,nrEwid == null ? (object)DBNull.Value : (object)nrEwid,DbType.Int32,nrEwid == null ? 1 : 4,(object)nrUmowy ?? DBNull.Value,DbType.AnsiString,nrUmowy == null ? 1 : nrUmowy.Length);
            // Commits and closes only when this call began the transaction.
            if (tr) {baza.ZamknijTransakcje(true); baza.ZamknijPolaczenie();}
         }
         catch (Exception ex)
         {
            // On any failure of the update or the delete, both are rolled back together when this
            // call owns the transaction.
            if (tr) {baza.ZamknijTransakcje(false); baza.ZamknijPolaczenie();}
            // Rethrows so the caller sees the failure; the method never returns false.
            throw ex;
         }
         // Reached only after the delete succeeds.
         return true;
      }
      // ------------------------------------------------------------------------------- DataRow2...
      /// <summary>
      /// Przepisuje dane z wiersza DataRow do obiektu KPStZatrD
      /// </summary>
      /// <param name="dr">Wiersz tabeli danych</param>
      /// <returns>Nowy obiekt klasy KPStZatrD</returns>
      public static KPStZatrD DataRow2KPStZatrD(DataRow dr)
      {
         try
         {
            // Fields left unassigned below stay null, since every field is a nullable type or a
            // string.
            KPStZatrD x = new KPStZatrD();
         
            // Each field has its own try/catch, so a missing column (IsNull throws for an unknown
            // name) or a failed parse leaves only that field null and the rest are still filled; a
            // null dr therefore yields an object with every field null.
            try {x.sySlow = dr.IsNull("SySlow")?null:dr["SySlow"].ToString();} catch {}
            // Round-trips through the current culture's text form: DateTime.ToString then
            // DateTime.Parse, both in the same culture.
            try {x.dataStanu = dr.IsNull("DataStanu") ? (DateTime?) null : DateTime.Parse(dr["DataStanu"].ToString());} catch {}
            // A char field takes the first character of the column's text; an empty string throws
            // IndexOutOfRangeException, which is caught and leaves the field null.
            try {x.typUmowy = dr.IsNull("TypUmowy") ? (char?) null : dr["TypUmowy"].ToString()[0];} catch {}
            // Parses the text form, so "12" becomes 12.
            try {x.nrEwid = dr.IsNull("NrEwid") ? (int?) null : int.Parse(dr["NrEwid"].ToString());} catch {}
            try {x.nrUmowy = dr.IsNull("NrUmowy")?null:dr["NrUmowy"].ToString();} catch {}
            try {x.statusZatrudn = dr.IsNull("StatusZatrudn")?null:dr["StatusZatrudn"].ToString();} catch {}
            try {x.kodUmowy = dr.IsNull("KodUmowy")?null:dr["KodUmowy"].ToString();} catch {}
            try {x.kodZwoln = dr.IsNull("KodZwoln")?null:dr["KodZwoln"].ToString();} catch {}
            try {x.zaklad = dr.IsNull("Zaklad")?null:dr["Zaklad"].ToString();} catch {}
            try {x.komorka = dr.IsNull("Komorka")?null:dr["Komorka"].ToString();} catch {}
            try {x.stanowPr = dr.IsNull("StanowPr")?null:dr["StanowPr"].ToString();} catch {}
            try {x.rodzStanPr = dr.IsNull("RodzStanPr") ? (char?) null : dr["RodzStanPr"].ToString()[0];} catch {}
            try {x.sysWynagr = dr.IsNull("SysWynagr")?null:dr["SysWynagr"].ToString();} catch {}
            try {x.miejsceWyplaty = dr.IsNull("MiejsceWyplaty")?null:dr["MiejsceWyplaty"].ToString();} catch {}
            try {x.kodZawiesz = dr.IsNull("KodZawiesz")?null:dr["KodZawiesz"].ToString();} catch {}
            try {x.kodInwal = dr.IsNull("KodInwal")?null:dr["KodInwal"].ToString();} catch {}
            try {x.kodWykszt = dr.IsNull("KodWykszt")?null:dr["KodWykszt"].ToString();} catch {}
            try {x.kodWyksztGUS = dr.IsNull("KodWyksztGUS")?null:dr["KodWyksztGUS"].ToString();} catch {}
            try {x.kodZawodu = dr.IsNull("KodZawodu")?null:dr["KodZawodu"].ToString();} catch {}
            try {x.kodZawoduGUS = dr.IsNull("KodZawoduGUS")?null:dr["KodZawoduGUS"].ToString();} catch {}
            try {x.statusUmowy = dr.IsNull("StatusUmowy") ? (char?) null : dr["StatusUmowy"].ToString()[0];} catch {}
            // The Wiek value is parsed from text into an int, while Dopisz and Modyfikuj send it
            // back as Int16.
            try {x.wiek = dr.IsNull("Wiek") ? (int?) null : int.Parse(dr["Wiek"].ToString());} catch {}
            try {x.plec = dr.IsNull("Plec") ? (char?) null : dr["Plec"].ToString()[0];} catch {}
            try {x.etat = dr.IsNull("Etat")?null:dr["Etat"].ToString();} catch {}
            // decimal.ToString and decimal.Parse both use the current culture, so a value such as
            // 0.5 survives regardless of the decimal separator.
            try {x.etatDec = dr.IsNull("EtatDec") ? (decimal?) null : decimal.Parse(dr["EtatDec"].ToString());} catch {}
            try {x.podstDodat = dr.IsNull("PodstDodat") ? (char?) null : dr["PodstDodat"].ToString()[0];} catch {}
            try {x.oper = dr.IsNull("Oper")?null:dr["Oper"].ToString();} catch {}
            // DataCzas holds the server time written by GetDate() in the insert or update.
            try {x.dataCzas = dr.IsNull("DataCzas") ? (DateTime?) null : DateTime.Parse(dr["DataCzas"].ToString());} catch {}
         
            // Extra columns, such as EmRen or KodElem from the summary queries, are ignored here.
            return x;
         }
         catch
         {
            // Returns null only if something outside the per-field blocks throws.
            return null;
         }
      }
      // ------------------------------------------------------------------------------- SzukajPoz...
      /// <summary>
      /// Szuka podanego obiektu w tabeli danych. Zwraca jego pozycjê. Porównuje wartoœci kluczy obcych.
      /// </summary>
      /// <param name="x">Szukany obiekt</param>
      /// <param name="dt">Tabela do przeszukania</param>
      /// <returns>Odnaleziony indeks lub -1, jeœli nieznaleziony</returns>
      public static int SzukajPozWDT(KPStZatrD x, DataTable dt)
      {
         // A null search object gives -1 without scanning the table.
         if (x == null) return -1;
         int i = 0;
         // Scans rows in order until all five key columns match by their text form. A null
         // nullable field's ToString is "", as is DBNull's, so a null dataStanu or nrEwid matches
         // a DBNull cell; for example nrEwid 12 matches a cell whose text is "12".
         while (i < dt.Rows.Count &&
                (
                (dt.Rows[i]["SySlow"].ToString() != x.sySlow.ToString()) ||
                (dt.Rows[i]["DataStanu"].ToString() != x.dataStanu.ToString()) ||
                (dt.Rows[i]["TypUmowy"].ToString() != x.typUmowy.ToString()) ||
                (dt.Rows[i]["NrEwid"].ToString() != x.nrEwid.ToString()) ||
                (dt.Rows[i]["NrUmowy"].ToString() != x.nrUmowy.ToString())
                ))
            i++;
         // The loop stops with i equal to Rows.Count when nothing matched; an empty table gives -1
         // immediately.
         if (i < dt.Rows.Count)
            return i;
         else
            return -1;
      }
      /// <summary>
      /// Szuka wiersza DataTable o podanej wartoœci w danej kolumnie (typu string)
      /// </summary>
      /// <param name="nazwaKolumny">Nazwa kolumny, w której ma byæ sprawdzana wartoœæ</param>
      /// <param name="wartKolumny">Szukana wartoœæ</param>
      /// <param name="dt">Tabela do przeszukania</param>
      /// <returns>Obiekt o szukanym kluczu, lub null, jeœli nie znaleziony</returns>
      public static KPStZatrD SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
      {
         try
         {
            int i = 0;
            // Returns the first row whose chosen column, as text, equals wartKolumny; a null
            // wartKolumny never equals ToString's result, so it finds nothing.
            while (i < dt.Rows.Count && (dt.Rows[i][nazwaKolumny].ToString() != wartKolumny))
               i++;


            // Returns the converted object rather than the index, despite the search being by
            // position.
            if (i == dt.Rows.Count)
               return null;
            else
               return DataRow2KPStZatrD(dt.Rows[i]);
         }
         catch
         {
            // An unknown column name throws in the row indexer and ends up here as null, the same
            // result as no match.
            return null;
         }
      }

      // ------------------------------------------------------------------------------- interfejsy
      /// <summary>
      /// Pobiera obiekt na podstawie jego klucza z interfejsu (wartoœci kluczy obcych oddzielone znakiem @)
      /// </summary>
      /// <param name="klucz">Klucz obiektu</param>
      /// <returns>Pobrany obiekt</returns>
      public IKlasaDziedzinowa I_PobierzObiekt(string klucz)
      {
         // Always returns null for any key.
         return null;
      }
      /// <summary>
      /// Sprawdza, czy dany obiekt istnieje w BD
      /// </summary>
      /// <param name="klucz">Klucz obiektu</param>
      /// <returns>Wartoœæ true/false</returns>
      public bool I_SprawdzPoprawnosc(string klucz)
      {
         // Always returns false, whatever the key.
         return false;
      }
      /// <summary>
      /// Zwraca opis obiektu o danym kluczu
      /// </summary>
      /// <param name="klucz">Klucz obiektu</param>
      /// <returns>Opis obiektu</returns>
      public string I_PobierzOpis(string klucz)
      {
         // Always returns an empty string.
         return "";
      }
      /// <summary>
      /// Zwraca klucz obiektu na podstawie jego wartoœci
      /// </summary>
      /// <returns>Klucz obiektu</returns>
      public string I_DajKlucz()
      {
         // Always returns an empty string, independent of the object's fields.
         return "";
      }
      /// <summary>
      /// Usuwa naliczenia z danymi o importowanym stanie
      /// </summary>
      /// <param name="sySlow">sySlow</param>
      /// <param name="data">Dla ktorej daty wyciagac dane</param>
      /// <returns>Wartoœæ true, jeœli siê operacja uda³a</returns>
      public static bool UsunNaliczenia(string sySlow, DateTime data)
      {
         // Same transaction pattern as Usun: commit, rollback and closing happen only when tr is
         // true.
         baza.OtworzPolaczenie();
         bool tr = baza.OtworzTransakcje();
         try
         {
            // Stamps every row of the given sySlow and exact DataStanu with the current login and
            // server time before removal; sySlow.Length here requires a non-null sySlow, otherwise
            // the exception is caught below and rolled back.
            baza.PolBezW("update KPStZatrD set Oper=@0, DataCzas=GETDATE() where SySlow=@1 and DataStanu=@2", upr.Login, DbType.AnsiString, upr.Login.Length, sySlow, DbType.AnsiString, sySlow.Length, data, DbType.DateTime, 4);
            
            // Removes all rows of that sySlow and date at once, regardless of contract or person,
            // in the same transaction as the stamping update.
            baza.PolBezW("delete from KPStZatrD where SySlow=@0 and DataStanu=@1", sySlow, DbType.AnsiString, sySlow.Length, data, DbType.DateTime, 4);

            // Commits both statements together only when this call began the transaction.
            if (tr) { baza.ZamknijTransakcje(true); baza.ZamknijPolaczenie(); }
         }
         catch (Exception ex)
         {
            // Rolls back the stamping update if the delete fails, so neither change remains.
            if (tr) { baza.ZamknijTransakcje(false); baza.ZamknijPolaczenie(); }
            throw ex;
         }
         // Always true on success; failures surface as the rethrown exception.
         return true;
      }

      // ------------------------------------------------------------------------------- DajWszystko
      /// <summary>
      /// Pobiera wszystkie obiekty z bazy danych
      /// </summary>
      /// <param name="ds">Wype³niany DataSet</param>
      /// <returns>DataSet zawieraj¹cy rekordy z BD</returns>
      public static DataSet DajWszystkoDoSumowaniaBezSO(DataSet ds, DateTime dataStanu, string sySlow, string statusZatrudn, bool uwzglednijUmowyCywilnoprawne)
      {
         // The inner join to KPKOP keeps only rows whose NrEwid exists there and adds its EmRen
         // column; more than one KPKOP row per NrEwid would repeat the row. When @3 is 1 all
         // contract types are kept, otherwise only TypUmowy '1'.
         string query = @"SELECT    KPStZatrD.sySlow, KPStZatrD.dataStanu, KPStZatrD.typUmowy, KPStZatrD.nrEwid, KPStZatrD.nrUmowy, KPStZatrD.statusZatrudn, KPStZatrD.kodUmowy, KPStZatrD.kodZwoln, KPStZatrD.zaklad, KPStZatrD.komorka, KPStZatrD.stanowPr, KPStZatrD.rodzStanPr, KPStZatrD.sysWynagr, KPStZatrD.miejsceWyplaty, KPStZatrD.kodZawiesz, KPStZatrD.kodInwal, KPStZatrD.kodWykszt, KPStZatrD.kodWyksztGUS, KPStZatrD.kodZawodu, KPStZatrD.kodZawoduGUS, KPStZatrD.statusUmowy, KPStZatrD.wiek, KPStZatrD.plec, KPStZatrD.etat, KPStZatrD.etatDec, KPStZatrD.podstDodat, KPStZatrD.oper, KPStZatrD.dataCzas, KPKOP.EmRen
FROM    KPStZatrD 
INNER JOIN KPKOP 
    ON  KPStZatrD.NrEwid = KPKOP.NrEwid 
WHERE   KPStZatrD.dataStanu=@0 
    AND KPStZatrD.sySlow=@1 
    AND KPStZatrD.statusZatrudn=@2
    AND (@3 = 1
        OR KPStZatrD.TypUmowy = '1')";

         // Parameters follow the @0 to @3 order of the query; sySlow and statusZatrudn must not be
         // null because their Length is read. Unlike DajWszystko, no primary key is set on the
         // resulting table.
         baza.PolDajDS_DA(query, "KPStZatrD", ds, dataStanu, DbType.DateTime, 4, sySlow, DbType.AnsiString, sySlow.Length, statusZatrudn, DbType.AnsiString, statusZatrudn.Length, uwzglednijUmowyCywilnoprawne, DbType.Boolean, 1); 
         // Returns the same DataSet that was passed in.
         return ds;
      }

      /// <summary>
      /// Pobiera wszystkie obiekty z bazy danych
      /// </summary>
      /// <param name="ds">Wype³niany DataSet</param>
      /// <returns>DataSet zawieraj¹cy rekordy z BD</returns>
      public static DataSet DajWszystkoDoSumowania(DataSet ds, DateTime dataStanu, string sySlow, string statusZatrudn, int nrDef, bool uwzglednijUmowyCywilnoprawne)
      {
         // Joins KPStZatrSoD on all five key columns and keeps only its rows with the given nrDef,
         // so each result row is one KPStZatrSoD row for that definition, carrying LpPrez,
         // SySlowElem, KodElem and AdresPop; a KPStZatrD row with no such entry is dropped. The @4
         // flag works like @3 in DajWszystkoDoSumowaniaBezSO.
         string query = @"SELECT KPStZatrD.sySlow, KPStZatrD.dataStanu, KPStZatrD.typUmowy, KPStZatrD.nrEwid, KPStZatrD.nrUmowy, KPStZatrD.statusZatrudn, KPStZatrD.kodUmowy, KPStZatrD.kodZwoln, KPStZatrD.zaklad, KPStZatrD.komorka, KPStZatrD.stanowPr, KPStZatrD.rodzStanPr, KPStZatrD.sysWynagr, KPStZatrD.miejsceWyplaty, KPStZatrD.kodZawiesz, KPStZatrD.kodInwal, KPStZatrD.kodWykszt, KPStZatrD.kodWyksztGUS, KPStZatrD.kodZawodu, KPStZatrD.kodZawoduGUS, KPStZatrD.statusUmowy, KPStZatrD.wiek, KPStZatrD.plec, KPStZatrD.etat, KPStZatrD.etatDec, KPStZatrD.podstDodat, KPStZatrD.oper, KPStZatrD.dataCzas, KPKOP.EmRen, KPStZatrSoD.LpPrez, KPStZatrSoD.SySlowElem, KPStZatrSoD.KodElem, KPStZatrSoD.AdresPop
FROM KPStZatrD INNER JOIN KPStZatrSoD 
	ON	KPStZatrD.SySlow = KPStZatrSoD.SySlow 
	AND KPStZatrD.DataStanu = KPStZatrSoD.DataStanu 
	AND KPStZatrD.NrEwid = KPStZatrSoD.NrEwid 
	AND	KPStZatrD.TypUmowy = KPStZatrSoD.TypUmowy
	AND	KPStZatrD.NrUmowy = KPStZatrSod.NrUmowy
INNER JOIN KPKOP 
	ON	KPStZatrD.NrEwid = KPKOP.NrEwid 
WHERE	KPStZatrD.dataStanu = @0
	AND KPStZatrD.sySlow = @1
	AND KPStZatrD.statusZatrudn = @2
	AND KPStZatrSoD.nrDef = @3
    AND (@4 = 1 
        OR KPStZatrD.TypUmowy = '1')";

         // nrDef is passed as Int16 with size 2 although it is an int argument; statusZatrudn and
         // sySlow must be non-null for their Length.
         baza.PolDajDS_DA(query, "KPStZatrD", ds, dataStanu, DbType.DateTime, 4, sySlow, DbType.AnsiString, sySlow.Length, statusZatrudn, DbType.AnsiString, statusZatrudn.Length, nrDef, DbType.Int16, 2, uwzglednijUmowyCywilnoprawne, DbType.Boolean, 1);
         return ds;
      }

      /// <summary>
      /// Wylicza, ile jest osób w danej firmie na dany stan
      /// </summary>
      public static int DajLiczbeOsob(DateTime dataStanu, bool uwzglednijZawieszonych)
      {
         // COUNT(DISTINCT NrEwid) counts each person once even with several contracts on that
         // date. With the flag false only rows whose KodZawiesz is exactly '' count; a NULL
         // KodZawiesz fails that test and is excluded.
         return baza.PolDajInt("SELECT COALESCE(COUNT(DISTINCT NrEwid), 0) FROM KPStZatrD WHERE DataStanu = @0 AND (@1 = 1 OR (KodZawiesz = ''))", dataStanu, DbType.DateTime, 4, uwzglednijZawieszonych, DbType.Boolean, 1);
      }

      /// <summary>
      /// Wylicza, ile jest osób w danej firmie w podanym statusie zatrudnienia na dany stan
      /// </summary>
      /// <param name="statusZatrudnienia">W - na etacie A - stypendyci N - studenci O - pozosta³e os.nie objête (w tym umowy cywilnoprawne):</param>
      public static int DajLiczbeOsob(DateTime dataStanu, string statusZatrudnienia, bool uwzglednijZawieszonych)
      {
         // @1 is used twice: as the status filter and to decide the contract filter. Example:
         // status 'W' counts only TypUmowy '1' rows, while status 'O' counts every contract type;
         // the suspension flag works as in the overload above.
         return baza.PolDajInt("SELECT COALESCE(COUNT(DISTINCT NrEwid), 0) FROM KPStZatrD WHERE DataStanu = @0 AND StatusZatrudn = @1 AND (@1 = 'O' OR TypUmowy = '1') AND (@2 = 1 OR (KodZawiesz = ''))", dataStanu, DbType.DateTime, 4, statusZatrudnienia, DbType.AnsiString, statusZatrudnienia.Length, uwzglednijZawieszonych, DbType.Boolean, 1);
      }

      /// <summary>
      /// Zmienia wartoœæ pola PodstDodat dla danego pracownika
      /// </summary>
      public static void ZmienPodstDodat(int nrEwid, char typUmowy, string nrUmowy, char podstDodat)
      {
          // Filters only by NrEwid, TypUmowy and NrUmowy, so the change applies to that contract's
          // rows for every SySlow and every DataStanu; Oper and DataCzas are not stamped.
          string query = @"UPDATE	KPStZatrD
SET		PodstDodat =  @3
WHERE	NrEwid = @0
	AND	TypUmowy = @1
	AND NrUmowy = @2";
          
          // Parameters are given in @0 to @3 order, while @3 appears first in the SET clause; both
          // chars go as AnsiStringFixedLength of size 1, and nrUmowy must be non-null for its
          // Length.
          baza.PolBezW(query, nrEwid, DbType.Int32, 4, typUmowy, DbType.AnsiStringFixedLength, 1, nrUmowy, DbType.AnsiString, nrUmowy.Length, podstDodat, DbType.AnsiStringFixedLength, 1);
      }
   }
}
