/*
 * Maps rows of the KPDokPrac table to objects and back, through the shared database helper for
 * reads, inserts, updates, deletes and several filtered form queries. SetBaza and SetUprawnienia
 * must run first, because every database method reads the static baza, and inserts and updates
 * also read upr.Login. Reads fill a DataTable or DataSet, and DataRow2KPDokPrac turns single rows
 * into objects. Instance methods write the current field values, and rows are found by the
 * three-part key TypDok, SymbolDok, NazwaDok. Some methods query KPKHP, KPUCRachunki or journal
 * numbering rather than document rows.
 */
using System;
using System.Data;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra;
using Infra.Formy;
using Infra.Standardy;

namespace Infra.KP.Kadry.KPDOKPRAC
{
    [InitDb]
    [InitUpr]
    [DbVersion(1, 38)]
    public class KPDokPrac : IKlasaDziedzinowa
    {
        #region Konstruktor

        

        /// <summary>
        /// First of the three key fields (typDok, symbolDok, nazwaDok) that every lookup, update
        /// and delete matches on.
        /// </summary>
        public string typDok;

        public string symbolDok;

        public string nazwaDok;

        /// <summary>
        /// Stored as a single character; it is bound with DbType.StringFixedLength and size 1 on
        /// insert and update.
        /// </summary>
        public Char? typUmowy;

        public Int32? nrEwid;

        public string nrUmowy;

        public Int32? rok;

        public string symbolDziennika;

        public Int32? lpDok;

        public DateTime? dataDokumentu;

        public DateTime? dataUtworzenia;

        public DateTime? data1Druk;

        public DateTime? dataDruk;

        public DateTime? dataAkcept;

        public DateTime? dataBlokowania;

        public DateTime? dataPrzekazania;

        public Boolean? blokadaEdycji;

        public string operAkcept;

        public string komentarz;

        public string opisDok;

        /// <summary>
        /// Not written by Dopisz or Modyfikuj: the Oper column is always filled from upr.Login, so
        /// this field only carries what was read back.
        /// </summary>
        public string oper;

        /// <summary>
        /// Only filled on read; writes set DataCzas to the server's GetDate() and ignore this
        /// field.
        /// </summary>
        public DateTime? dataCzas;



 /// <summary>
 /// Static and shared by all instances: one connection helper and one permissions object serve the
 /// whole class, so setting them affects every later call.
 /// </summary>
 private static DostepBd baza;
 private static Uprawnienia upr;
 /// <summary>
 /// Must be called before any query method, or the first access to baza throws
 /// NullReferenceException.
 /// </summary>
 public static void SetBaza(DostepBd baza1)
 {
    baza = baza1;
 }
 /// <summary>
 /// Must be called before Dopisz or Modyfikuj, since both read upr.Login and its Length for the
 /// Oper parameter.
 /// </summary>
 public static void SetUprawnienia(Uprawnienia upr1)
 {
    upr = upr1;
 }



        /// <summary>
        /// Takes the values in the table's column order; a caller building an object for Dopisz
        /// passes oper and dataCzas only to have them ignored on write.
        /// </summary>
        public KPDokPrac(string typDok, string symbolDok, string nazwaDok, Char? typUmowy, Int32? nrEwid, string nrUmowy, Int32? rok, string symbolDziennika, Int32? lpDok, DateTime? dataDokumentu, DateTime? dataUtworzenia, DateTime? data1Druk, DateTime? dataDruk, DateTime? dataAkcept, DateTime? dataBlokowania, DateTime? dataPrzekazania, Boolean? blokadaEdycji, string operAkcept, string komentarz, string opisDok, string oper, DateTime? dataCzas)
        {
            this.typDok = typDok;

            this.symbolDok = symbolDok;

            this.nazwaDok = nazwaDok;

            this.typUmowy = typUmowy;

            this.nrEwid = nrEwid;

            this.nrUmowy = nrUmowy;

            this.rok = rok;

            this.symbolDziennika = symbolDziennika;

            this.lpDok = lpDok;

            this.dataDokumentu = dataDokumentu;

            this.dataUtworzenia = dataUtworzenia;

            this.data1Druk = data1Druk;

            this.dataDruk = dataDruk;

            this.dataAkcept = dataAkcept;

            this.dataBlokowania = dataBlokowania;

            this.dataPrzekazania = dataPrzekazania;

            this.blokadaEdycji = blokadaEdycji;

            this.operAkcept = operAkcept;

            this.komentarz = komentarz;

            this.opisDok = opisDok;

            this.oper = oper;

            this.dataCzas = dataCzas;

        }
        /// <summary>
        /// Leaves every field null; DataRow2KPDokPrac starts from this and fills fields one by one.
        /// </summary>
        public KPDokPrac()
        {

        }

        #endregion

        #region Metody

        
        /// <summary>
        /// Loads the whole table into a table named KPDokPrac in the given DataSet and returns that
        /// same DataSet.
        /// </summary>
        public static DataSet DajWszystko(DataSet ds)
        {
            baza.PolDajDS_DA(@"select typDok, symbolDok, nazwaDok, typUmowy, nrEwid, nrUmowy, rok, symbolDziennika, lpDok, dataDokumentu, dataUtworzenia, data1Druk, dataDruk, dataAkcept, dataBlokowania, dataPrzekazania, blokadaEdycji, operAkcept, komentarz, opisDok, oper, dataCzas from KPDokPrac", "KPDokPrac", ds);
            // The primary key lets callers use Rows.Find with the three key values, and it makes
            // the DataTable reject a second row with the same key. The lookup by "TypDok" finds
            // the selected "typDok" column because DataColumnCollection falls back to a
            // case-insensitive name match.
            ds.Tables["KPDokPrac"].PrimaryKey = new DataColumn[] { ds.Tables["KPDokPrac"].Columns["TypDok"],ds.Tables["KPDokPrac"].Columns["SymbolDok"],ds.Tables["KPDokPrac"].Columns["NazwaDok"] };
            return ds;
        }

        /// <summary>
        /// Returns the object for the first matching row, or null when nothing matches. Each
        /// parameter is passed as a triple of value, DbType and size; a null key becomes
        /// DBNull.Value with size 1, and a string uses its length as the size.
        /// </summary>
        public static KPDokPrac DajObiekt(string typDok, string symbolDok, string nazwaDok)//zwraca obiekt o podanych parametrach
        {
            
            DataTable dt = baza.PolDajDT_DA(@"select typDok, symbolDok, nazwaDok, typUmowy, nrEwid, nrUmowy, rok, symbolDziennika, lpDok, dataDokumentu, dataUtworzenia, data1Druk, dataDruk, dataAkcept, dataBlokowania, dataPrzekazania, blokadaEdycji, operAkcept, komentarz, opisDok, oper, dataCzas from KPDokPrac where TypDok=@0 AND SymbolDok=@1 AND NazwaDok=@2", 
            typDok == null ? (object)DBNull.Value : typDok,System.Data.DbType.AnsiString,typDok == null ? 1 : typDok.Length, symbolDok == null ? (object)DBNull.Value : symbolDok,System.Data.DbType.AnsiString,symbolDok == null ? 1 : symbolDok.Length, nazwaDok == null ? (object)DBNull.Value : nazwaDok,System.Data.DbType.AnsiString,nazwaDok == null ? 1 : nazwaDok.Length);
            KPDokPrac x = null;
            if (dt.Rows.Count > 0)
                x = DataRow2KPDokPrac(dt.Rows[0]);
            return x;
        }
        /// <summary>
        /// Asks the database for a count rather than loading the row, and reports true for any
        /// count above zero, so duplicates would still give true.
        /// </summary>
        public static bool CzyIstnieje(string typDok, string symbolDok, string nazwaDok) //zwraca bool
        {
           
            return baza.PolDajInt("select count(*) from KPDokPrac where TypDok=@0 AND SymbolDok=@1 AND NazwaDok=@2",
            typDok == null ? (object)DBNull.Value : typDok,System.Data.DbType.AnsiString,typDok == null ? 1 : typDok.Length, symbolDok == null ? (object)DBNull.Value : symbolDok,System.Data.DbType.AnsiString,symbolDok == null ? 1 : symbolDok.Length, nazwaDok == null ? (object)DBNull.Value : nazwaDok,System.Data.DbType.AnsiString,nazwaDok == null ? 1 : nazwaDok.Length) > 0;
        }
        public bool Dopisz()
        {
            
            baza.PolBezW(@"insert into KPDokPrac(TypDok, SymbolDok, NazwaDok, TypUmowy, NrEwid, NrUmowy, Rok, SymbolDziennika, LpDok, DataDokumentu, DataUtworzenia, Data1Druk, DataDruk, DataAkcept, DataBlokowania, DataPrzekazania, BlokadaEdycji, OperAkcept, Komentarz, OpisDok, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, @11, @12, @13, @14, @15, @16, @17, @18, @19, @20, GetDate())",
         typDok == null ? (object)DBNull.Value : typDok,System.Data.DbType.AnsiString,typDok == null ? 1 : typDok.Length, symbolDok == null ? (object)DBNull.Value : symbolDok,System.Data.DbType.AnsiString,symbolDok == null ? 1 : symbolDok.Length, nazwaDok == null ? (object)DBNull.Value : nazwaDok,System.Data.DbType.AnsiString,nazwaDok == null ? 1 : nazwaDok.Length, typUmowy == null ? DBNull.Value : (object)typUmowy, System.Data.DbType.StringFixedLength, typUmowy == null ? 1 : 1, nrEwid == null ? DBNull.Value : (object)nrEwid, System.Data.DbType.Int32, nrEwid == null ? 1 : 4, nrUmowy == null ? (object)DBNull.Value : nrUmowy,System.Data.DbType.AnsiString,nrUmowy == null ? 1 : nrUmowy.Length, rok == null ? DBNull.Value : (object)rok, System.Data.DbType.Int16, rok == null ? 1 : 2, symbolDziennika == null ? (object)DBNull.Value : symbolDziennika,System.Data.DbType.AnsiString,symbolDziennika == null ? 1 : symbolDziennika.Length, lpDok == null ? DBNull.Value : (object)lpDok, System.Data.DbType.Int32, lpDok == null ? 1 : 4, dataDokumentu == null ? DBNull.Value : (object)dataDokumentu, System.Data.DbType.DateTime, dataDokumentu == null ? 1 : 4, dataUtworzenia == null ? DBNull.Value : (object)dataUtworzenia, System.Data.DbType.DateTime, dataUtworzenia == null ? 1 : 4, data1Druk == null ? DBNull.Value : (object)data1Druk, System.Data.DbType.DateTime, data1Druk == null ? 1 : 4, dataDruk == null ? DBNull.Value : (object)dataDruk, System.Data.DbType.DateTime, dataDruk == null ? 1 : 4, dataAkcept == null ? DBNull.Value : (object)dataAkcept, System.Data.DbType.DateTime, dataAkcept == null ? 1 : 4, dataBlokowania == null ? DBNull.Value : (object)dataBlokowania, System.Data.DbType.DateTime, dataBlokowania == null ? 1 : 4, dataPrzekazania == null ? DBNull.Value : (object)dataPrzekazania, System.Data.DbType.DateTime, dataPrzekazania == null ? 1 : 4, blokadaEdycji == null ? DBNull.Value : (object)blokadaEdycji, System.Data.DbType.Boolean, blokadaEdycji == null ? 1 : 1, operAkcept == null ? (object)DBNull.Value : operAkcept,System.Data.DbType.AnsiString,operAkcept == null ? 1 : operAkcept.Length, komentarz == null ? (object)DBNull.Value : komentarz,System.Data.DbType.AnsiString,komentarz == null ? 1 : komentarz.Length, opisDok == null ? (object)DBNull.Value : opisDok,System.Data.DbType.AnsiString,opisDok == null ? 1 : opisDok.Length, upr.Login,System.Data.DbType.AnsiString,upr.Login.Length);
            return true;
        }
        public bool Modyfikuj()
        {
            
            baza.PolBezW(@"update KPDokPrac set TypDok=@0, SymbolDok=@1, NazwaDok=@2, TypUmowy=@3, NrEwid=@4, NrUmowy=@5, Rok=@6, SymbolDziennika=@7, LpDok=@8, DataDokumentu=@9, DataUtworzenia=@10, Data1Druk=@11, DataDruk=@12, DataAkcept=@13, DataBlokowania=@14, DataPrzekazania=@15, BlokadaEdycji=@16, OperAkcept=@17, Komentarz=@18, OpisDok=@19, Oper=@20, DataCzas=GetDate() where TypDok=@21 and SymbolDok=@22 and NazwaDok=@23", 
          typDok == null ? (object)DBNull.Value : typDok,System.Data.DbType.AnsiString,typDok == null ? 1 : typDok.Length, symbolDok == null ? (object)DBNull.Value : symbolDok,System.Data.DbType.AnsiString,symbolDok == null ? 1 : symbolDok.Length, nazwaDok == null ? (object)DBNull.Value : nazwaDok,System.Data.DbType.AnsiString,nazwaDok == null ? 1 : nazwaDok.Length, typUmowy == null ? DBNull.Value : (object)typUmowy, System.Data.DbType.StringFixedLength, typUmowy == null ? 1 : 1, nrEwid == null ? DBNull.Value : (object)nrEwid, System.Data.DbType.Int32, nrEwid == null ? 1 : 4, nrUmowy == null ? (object)DBNull.Value : nrUmowy,System.Data.DbType.AnsiString,nrUmowy == null ? 1 : nrUmowy.Length, rok == null ? DBNull.Value : (object)rok, System.Data.DbType.Int16, rok == null ? 1 : 2, symbolDziennika == null ? (object)DBNull.Value : symbolDziennika,System.Data.DbType.AnsiString,symbolDziennika == null ? 1 : symbolDziennika.Length, lpDok == null ? DBNull.Value : (object)lpDok, System.Data.DbType.Int32, lpDok == null ? 1 : 4, dataDokumentu == null ? DBNull.Value : (object)dataDokumentu, System.Data.DbType.DateTime, dataDokumentu == null ? 1 : 4, dataUtworzenia == null ? DBNull.Value : (object)dataUtworzenia, System.Data.DbType.DateTime, dataUtworzenia == null ? 1 : 4, data1Druk == null ? DBNull.Value : (object)data1Druk, System.Data.DbType.DateTime, data1Druk == null ? 1 : 4, dataDruk == null ? DBNull.Value : (object)dataDruk, System.Data.DbType.DateTime, dataDruk == null ? 1 : 4, dataAkcept == null ? DBNull.Value : (object)dataAkcept, System.Data.DbType.DateTime, dataAkcept == null ? 1 : 4, dataBlokowania == null ? DBNull.Value : (object)dataBlokowania, System.Data.DbType.DateTime, dataBlokowania == null ? 1 : 4, dataPrzekazania == null ? DBNull.Value : (object)dataPrzekazania, System.Data.DbType.DateTime, dataPrzekazania == null ? 1 : 4, blokadaEdycji == null ? DBNull.Value : (object)blokadaEdycji, System.Data.DbType.Boolean, blokadaEdycji == null ? 1 : 1, operAkcept == null ? (object)DBNull.Value : operAkcept,System.Data.DbType.AnsiString,operAkcept == null ? 1 : operAkcept.Length, komentarz == null ? (object)DBNull.Value : komentarz,System.Data.DbType.AnsiString,komentarz == null ? 1 : komentarz.Length, opisDok == null ? (object)DBNull.Value : opisDok,System.Data.DbType.AnsiString,opisDok == null ? 1 : opisDok.Length, upr.Login,System.Data.DbType.AnsiString,upr.Login.Length, typDok == null ? (object)DBNull.Value : typDok,System.Data.DbType.AnsiString,typDok == null ? 1 : typDok.Length, symbolDok == null ? (object)DBNull.Value : symbolDok,System.Data.DbType.AnsiString,symbolDok == null ? 1 : symbolDok.Length, nazwaDok == null ? (object)DBNull.Value : nazwaDok,System.Data.DbType.AnsiString,nazwaDok == null ? 1 : nazwaDok.Length);
            return true;
        }
        /// <summary>
        /// Deletes by the object's current key fields and returns true even when no row matched.
        /// </summary>
        public bool Usun()
        {
            
            baza.PolBezW("delete from KPDokPrac where TypDok=@0 and SymbolDok=@1 and NazwaDok=@2 ",typDok == null ? (object)DBNull.Value : typDok,System.Data.DbType.AnsiString,typDok == null ? 1 : typDok.Length, symbolDok == null ? (object)DBNull.Value : symbolDok,System.Data.DbType.AnsiString,symbolDok == null ? 1 : symbolDok.Length, nazwaDok == null ? (object)DBNull.Value : nazwaDok,System.Data.DbType.AnsiString,nazwaDok == null ? 1 : nazwaDok.Length);
            return true;
        }


        /// <summary>
        /// Each field is read in its own try block, so a missing column or an unparsable value
        /// leaves that one field null and the rest still load. A DBNull cell turns into "" through
        /// ToString: string fields then hold "", while Int32.Parse(""), DateTime.Parse("") and
        /// Boolean.Parse("") throw and leave the nullable field null. Given a null row, every inner
        /// read throws and is caught, so an all-null object comes back.
        /// </summary>
        public static KPDokPrac DataRow2KPDokPrac(DataRow dr)//konwersja DataRow -> KPDokPrac
        {
            try
            {
                KPDokPrac x = new KPDokPrac();
                try
                {
                
                x.typDok = dr["TypDok"].ToString();
                }
                catch
                {

                }
                try
                {
                
                x.symbolDok = dr["SymbolDok"].ToString();
                }
                catch
                {

                }
                try
                {
                
                x.nazwaDok = dr["NazwaDok"].ToString();
                }
                catch
                {

                }
                try
                {
                
                // Takes the first character of the text; an empty or DBNull cell gives "",
                // indexing it throws, and typUmowy stays null.
                x.typUmowy = dr["TypUmowy"].ToString()[0];
                }
                catch
                {

                }
                try
                {
                
                x.nrEwid = Int32.Parse( dr["NrEwid"].ToString());
                }
                catch
                {

                }
                try
                {
                
                x.nrUmowy = dr["NrUmowy"].ToString();
                }
                catch
                {

                }
                try
                {
                
                x.rok = Int32.Parse( dr["Rok"].ToString());
                }
                catch
                {

                }
                try
                {
                
                x.symbolDziennika = dr["SymbolDziennika"].ToString();
                }
                catch
                {

                }
                try
                {
                
                x.lpDok = Int32.Parse( dr["LpDok"].ToString());
                }
                catch
                {

                }
                try
                {
                
                // Dates round-trip through text in the current culture; DateTime.ToString followed
                // by DateTime.Parse under the same culture reads back the same value to the
                // second.
                x.dataDokumentu = DateTime.Parse( dr["DataDokumentu"].ToString());
                }
                catch
                {

                }
                try
                {
                
                x.dataUtworzenia = DateTime.Parse( dr["DataUtworzenia"].ToString());
                }
                catch
                {

                }
                try
                {
                
                x.data1Druk = DateTime.Parse( dr["Data1Druk"].ToString());
                }
                catch
                {

                }
                try
                {
                
                x.dataDruk = DateTime.Parse( dr["DataDruk"].ToString());
                }
                catch
                {

                }
                try
                {
                
                x.dataAkcept = DateTime.Parse( dr["DataAkcept"].ToString());
                }
                catch
                {

                }
                try
                {
                
                x.dataBlokowania = DateTime.Parse( dr["DataBlokowania"].ToString());
                }
                catch
                {

                }
                try
                {
                
                x.dataPrzekazania = DateTime.Parse( dr["DataPrzekazania"].ToString());
                }
                catch
                {

                }
                try
                {
                
                // A bit column's value prints as "True" or "False", which is exactly what
                // Boolean.Parse accepts.
                x.blokadaEdycji = Boolean.Parse( dr["BlokadaEdycji"].ToString());
                }
                catch
                {

                }
                try
                {
                
                x.operAkcept = dr["OperAkcept"].ToString();
                }
                catch
                {

                }
                try
                {
                
                x.komentarz = dr["Komentarz"].ToString();
                }
                catch
                {

                }
                try
                {
                
                x.opisDok = dr["OpisDok"].ToString();
                }
                catch
                {

                }
                try
                {
                
                x.oper = dr["Oper"].ToString();
                }
                catch
                {

                }
                try
                {
                
                x.dataCzas = DateTime.Parse( dr["DataCzas"].ToString());
                }
                catch
                {

                }
                return x;
            }
            catch
            {
                return null;
            }

        }
        /// <summary>
        /// Finds the row index in a table by linear scan, comparing the text form of the three key
        /// columns; || stops at the first column that differs. x's key fields must be non-null when
        /// the table has rows, because .ToString() is called on them. Returns -1 for a null x or
        /// when the scan reaches the end.
        /// </summary>
        public static int SzukajPozWDT(KPDokPrac x, DataTable dt)//zwraca index znalezionego obiektu lub -1
        {
            if (x != null)
            {

                int i = 0;
                while (i < dt.Rows.Count && (dt.Rows[i]["TypDok"].ToString() != x.typDok.ToString() || dt.Rows[i]["SymbolDok"].ToString() != x.symbolDok.ToString() || dt.Rows[i]["NazwaDok"].ToString() != x.nazwaDok.ToString()))
                    i++;
                // i equals Rows.Count only when the loop ran past the last row without a match,
                // e.g. 3 rows and no match gives i = 3 and -1.
                if (i != dt.Rows.Count)
                    return i;
                else return -1;
            }
            else return -1;
        }

        /// <summary>
        /// Returns the first row whose named column, as text, equals wartKolumny, converted to an
        /// object. A null wartKolumny never matches, because ToString does not return null. An
        /// unknown column name throws inside the loop and is caught, so the result is null, the
        /// same as no match.
        /// </summary>
        public static KPDokPrac SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)//zwraca obiekt z kolumny o danej nazwie o danej wartosci
        {
            try
            {
                int i = 0;
                while (i < dt.Rows.Count && (dt.Rows[i][nazwaKolumny].ToString() != wartKolumny))
                    i++;
                if (i == dt.Rows.Count)
                    return null;
                else return DataRow2KPDokPrac(dt.Rows[i]);
            }
            catch
            {
                return null;
            }

        }


        #endregion

        #region Standardy



        #region IKlasaDziedzinowa Members

        /// <summary>
        /// None of the four interface members look anything up: they return null, false or ""
        /// whatever klucz is.
        /// </summary>
        public IKlasaDziedzinowa I_PobierzObiekt(string klucz)
        {
            return null;
        }

        public bool I_SprawdzPoprawnosc(string klucz)
        {
            return false;
        }

        public string I_PobierzOpis(string klucz)
        {
            return "";
        }

        public string I_DajKlucz()
        {
            return "";
        }



        #endregion

        #endregion


        /// <summary>
        /// Gives one contract's documents, meaning one NrEwid, TypUmowy and NrUmowy, sorted by date
        /// and then name, with the computed Wydruk and Roboczy columns added. typUmowy and nrUmowy
        /// must be non-null, because their Length is read for the parameter size. Unlike the insert
        /// path, they are bound as DbType.String.
        /// </summary>
        public static DataSet DajWszystkoFrmKPDOKPRACNrEwidTypUmowyNrUmowy(DataSet ds, int nrEwid, string typUmowy, string nrUmowy)
        {
            // Wydruk is 1 when the document has been printed at least once and Roboczy is 1 unless
            // BlokadaEdycji is 1. The query tests both print dates with "is null", so Wydruk is 0
            // when neither date is set.
            baza.PolDajDS_DA(@"select 
typDok, 
symbolDok, 
nazwaDok, 
typUmowy, 
nrEwid, 
nrUmowy, 
rok, 
symbolDziennika, 
lpDok, 
dataDokumentu, 
dataUtworzenia, 
data1Druk, 
dataDruk, 
case 
	when DataDruk is null then
	case
		when Data1Druk is null then 0
		else 1
	end
	else
	1
end as Wydruk,
dataAkcept, 
dataBlokowania, 
dataPrzekazania, 
blokadaEdycji, 
case (BlokadaEdycji) when 1 then 0 else 1 end as Roboczy,
operAkcept, 
komentarz, 
opisDok, 
oper, 
dataCzas 
from KPDokPrac WHERE NrEwid=@0 AND TypUmowy=@1 AND NrUmowy=@2 ORDER BY NrEwid, TypUmowy, NrUmowy, DataDokumentu, NazwaDok", "KPDokPrac", ds, new object[]{nrEwid,System.Data.DbType.Int32,4, typUmowy,System.Data.DbType.String,typUmowy.Length, nrUmowy,System.Data.DbType.String,nrUmowy.Length});
            // Sets the same three-column key as DajWszystko, so rows loaded from different queries
            // into one DataSet stay comparable by key.
            ds.Tables["KPDokPrac"].PrimaryKey = new DataColumn[] { ds.Tables["KPDokPrac"].Columns["TypDok"],ds.Tables["KPDokPrac"].Columns["SymbolDok"],ds.Tables["KPDokPrac"].Columns["NazwaDok"] };
            return ds;
        }


        public static DataSet DajWszystkoFrmKPDOKPRACNrEwidTypUmowyTypDok(DataSet ds, int nrEwid, string typUmowy, string pTypDok)
        {
            baza.PolDajDS_DA(@"select typDok, symbolDok, nazwaDok,  typUmowy, nrEwid, nrUmowy, rok, symbolDziennika, 
                                lpDok, dataDokumentu, dataUtworzenia, data1Druk, dataDruk, 
                                case 
	                            when DataDruk is null then
	                            case
		                            when Data1Druk is null then 0
		                            else 1
	                            end
	                            else
	                            1
                                end as Wydruk,
                                dataAkcept, dataBlokowania, dataPrzekazania, blokadaEdycji, 
                                case (BlokadaEdycji) when 1 then 0 else 1 end as Roboczy,
                                operAkcept, komentarz, opisDok, oper, dataCzas 
                            from KPDokPrac 
                                WHERE   NrEwid=@0 
                                    AND (@1 IS NULL OR TypUmowy=@1)
                                    AND TypDok=@2 
                                ORDER BY NrEwid, TypUmowy, NrUmowy, DataDokumentu, NazwaDok"
                , "KPDokPrac", ds, new object[] { nrEwid, System.Data.DbType.Int32, 4, 
                    typUmowy == null ? (object)DBNull.Value : typUmowy, System.Data.DbType.String, typUmowy == null ? 1 : typUmowy.Length,
                    pTypDok,System.Data.DbType.String,pTypDok.Length});
            ds.Tables["KPDokPrac"].PrimaryKey = new DataColumn[] { ds.Tables["KPDokPrac"].Columns["TypDok"], ds.Tables["KPDokPrac"].Columns["SymbolDok"], ds.Tables["KPDokPrac"].Columns["NazwaDok"] };
            return ds;
        }


        /// <summary>
        /// Matches on every identifying column plus DataDokumentu with "=", so the time part must
        /// match too: a date-only dataDok does not match a row stored with a time. All string
        /// arguments must be non-null.
        /// </summary>
        public static DataSet DajWszystkoFrmKPDOKPRACNrEwidTypUmowyNrUmowyTypDokDataDok(DataSet ds, int nrEwid, string typUmowy, string nrUmowy, string typDok, DateTime dataDok)
        {
            baza.PolDajDS_DA(@"select 
typDok, 
symbolDok, 
nazwaDok, 
typUmowy, 
nrEwid, 
nrUmowy, 
rok, 
symbolDziennika, 
lpDok, 
dataDokumentu, 
dataUtworzenia, 
data1Druk, 
dataDruk, 
case 
	when DataDruk is null then
	case
		when Data1Druk is null then 0
		else 1
	end
	else
	1
end as Wydruk,
dataAkcept, 
dataBlokowania, 
dataPrzekazania, 
blokadaEdycji, 
case (BlokadaEdycji) when 1 then 0 else 1 end as Roboczy,
operAkcept, 
komentarz, 
opisDok, 
oper, 
dataCzas 
from KPDokPrac WHERE NrEwid=@0 AND TypUmowy=@1 AND NrUmowy=@2 AND TypDok=@3 AND DataDokumentu=@4"
 , "KPDokPrac", ds, new object[] { nrEwid,System.Data.DbType.Int32,4, typUmowy,System.Data.DbType.String,typUmowy.Length, nrUmowy,System.Data.DbType.String,nrUmowy.Length, typDok,System.Data.DbType.String,typDok.Length, dataDok, System.Data.DbType.DateTime, 4 });
            ds.Tables["KPDokPrac"].PrimaryKey = new DataColumn[] { ds.Tables["KPDokPrac"].Columns["TypDok"], ds.Tables["KPDokPrac"].Columns["SymbolDok"], ds.Tables["KPDokPrac"].Columns["NazwaDok"] };
            return ds;
        }

        /// <summary>
        /// Builds the "Typy" list of change entries from KPKHP for one contract. U, A, P and Z get
        /// a Polish label followed by day-month-year; DatePart gives numbers with no zero padding,
        /// so single-digit days and months stay one digit. UNION appends one fixed 'I' row with a
        /// null Data and drops identical rows. Returns the DataSet that PolDajDS_DA returns.
        /// </summary>
        public static DataSet DajTypyDokumentuFrmKPDOKPRACD(DataSet ds, int nrEwid, char typUmowy, string nrUmowy)
        {
            // A TypZmiany outside U, A, P and Z makes the CASE return null, and the Opis for that
            // row then depends on how the server concatenates with null.
            return baza.PolDajDS_DA(@"select TypZmiany as Typ, (CASE (TypZmiany) WHEN 'U' THEN 'Umowa' WHEN 'A' THEN 'Aneks' WHEN 'P' THEN 'Zmiana płac' WHEN 'Z' THEN 'Zakończenie' END) + ' ' + CONVERT(varchar, DatePart(day, DataZmiany)) + '-' + CONVERT(varchar, DatePart(month, DataZmiany)) + '-' + CONVERT(varchar, DatePart(year, DataZmiany)) AS Opis, DataZmiany AS Data from KPKHP where NrEwid=@0 AND TypUmowy=@1 AND NrUmowy=@2 UNION Select 'I' AS Typ, 'Informacja' AS Opis, null as Data", "Typy", ds, new object[] { nrEwid,System.Data.DbType.Int32,4, typUmowy,System.Data.DbType.String, 1, nrUmowy,System.Data.DbType.String,nrUmowy.Length});

        }

        public static DataSet DajTypyDokumentuFrmKPDOKPRACD_UC(DataSet ds, int nrEwid, char typUmowy, string nrUmowy)
        {
            return baza.PolDajDS_DA(@"select (CASE (TypZmiany) WHEN 'U' THEN 'UC' WHEN 'Z' THEN 'ZC' WHEN 'I' THEN 'I' END) as Typ, (CASE (TypZmiany) WHEN 'U' THEN 'Umowa' WHEN 'A' THEN 'Aneks' WHEN 'P' THEN 'Zmiana płac' WHEN 'Z' THEN 'Zakończenie' END) + ' ' + CONVERT(varchar, DatePart(day, DataZmiany)) + '-' + CONVERT(varchar, DatePart(month, DataZmiany)) + '-' + CONVERT(varchar, DatePart(year, DataZmiany)) AS Opis, DataZmiany AS Data from KPKHP where NrEwid=@0 AND TypUmowy=@1 AND NrUmowy=@2 UNION Select 'RC' as Typ, 'Rachunek ' +  CONVERT(varchar, DatePart(day, DataRachunku)) + '-' + CONVERT(varchar, DatePart(month, DataRachunku)) + '-' + CONVERT(varchar, DatePart(year, DataRachunku)) AS Opis, DataRachunku AS Data from KPUCRachunki where NrEwid=@3 AND TypUmowy=@4 AND NrUmowy=@5 UNION Select 'I' AS Typ, 'Informacja' AS Opis, null as Data", "Typy", ds, new object[] { nrEwid, System.Data.DbType.Int32, 4, typUmowy, System.Data.DbType.String, 1, nrUmowy, System.Data.DbType.String, nrUmowy.Length, nrEwid ,System.Data.DbType.Int32,4,typUmowy,System.Data.DbType.String,1,  nrUmowy, System.Data.DbType.String, nrUmowy.Length });

        }
      
        /// <summary>
        /// Gives the next LpDok for a journal within the calendar year of dataDok, e.g. a largest
        /// LpDok of 41 in that year gives 42. The value is read, not reserved, so two calls before
        /// an insert get the same number.
        /// </summary>
        public static int DajNastepnyNumer(string symbolDziennika,DateTime dataDok)
        {
            try
            {
                return baza.PolDajInt("select MAX(LpDok) FROM KPDOKPRAC WHERE SymbolDziennika=@0 AND DatePart(year, DataDokumentu)=DatePart(year, @1)", symbolDziennika, System.Data.DbType.String, symbolDziennika.Length, dataDok, System.Data.DbType.DateTime, 4) + 1;
            }
            catch
            {
                // Any exception gives 1, the first number; a null symbolDziennika throws on Length
                // inside the try and also lands here.
                return 1;
            }
        }

    }
}
