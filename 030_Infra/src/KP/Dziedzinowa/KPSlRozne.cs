/*
 * Reads and writes rows of the KPSlRozne table, whose entries are keyed by a dictionary symbol and
 * a code, and maps them to and from KPSlRozne objects. Static methods query through the shared
 * baza connection and turn rows into objects with DataRow2KPSlRozne. Instance methods insert,
 * update or delete the row for the object's own key, and stamp the operator from upr.Login and the
 * server time. SetBaza and SetUprawnienia must run before any of these. The IKlasaDziedzinowa
 * members let generic code fetch, check and describe an entry by one string key that joins symbol
 * and code.
 */
using System;
using System.Data;
using System.Data.SqlClient;

using Infra.Narzedzia;
using Infra.Formy;
using Infra.Bezpieczenstwo;
using Infra.Standardy;
using Infra.Bazy;

namespace Infra.KP.Dziedzinowa
{
    [InitDb]
    [InitUpr]
    public class KPSlRozne : IKlasaDziedzinowa
    {
        /// <summary>
        /// Shared by every instance and static method; no member checks it for null, so SetBaza
        /// must run before the first query.
        /// </summary>
        private static DostepBd baza;
        /// <summary>
        /// Inserts and updates write upr.Login as the operator, and Usun copies it into oper, so
        /// this must be set before any write.
        /// </summary>
        private static Uprawnienia upr;
                
        public string symbSlow;
        public string kod;
        public string nazwa;
        public string opis;
        public string kodGUS;
        public string kodZus;
        public Nullable<bool> domyslny;
        public string oper;
        public Nullable<DateTime> dataCzas;

        public static void SetBaza(DostepBd baza1)
        {
            baza = baza1;
        }

        public static void SetUprawnienia(Uprawnienia upr1)
        {
            upr = upr1;
        }


        #region konstruktory
        public KPSlRozne(string symbSlow, string kod, string nazwa, string opis, string kodGUS, string kodZus, Nullable<bool> domyslny, string oper, Nullable<DateTime> dataCzas)
        {
            this.symbSlow = symbSlow;
            this.kod = kod;
            this.nazwa = nazwa;
            this.opis = opis;
            this.kodGUS = kodGUS;
            this.kodZus = kodZus;
            this.domyslny = domyslny;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }
		
    
		public KPSlRozne()
		{
        }
        #endregion konstruktory


        #region statyczne
        
        /// <summary>
        /// Loads the whole table into ds under the name KPSlRozne. It then sets (SymbSlow, Kod) as
        /// the table's primary key, so callers can use Rows.Find with those two values. The column
        /// lookup is case-insensitive, so it matches the lowercase names in the select.
        /// </summary>
        public static DataSet DajWszystko(DataSet ds)
        {
            baza.PolDajDS_DA("select symbSlow, kod, nazwa, opis, kodGUS, kodZus, domyslny, oper, dataCzas from KPSlRozne", "KPSlRozne", ds);
            
            ds.Tables["KPSlRozne"].PrimaryKey = new DataColumn[] { 
                ds.Tables["KPSlRozne"].Columns["SymbSlow"],
                ds.Tables["KPSlRozne"].Columns["Kod"]};
            
            return ds;
        }

        /// <summary>
        /// A null argument is sent as DBNull with size 1. Returns the first matching row as an
        /// object, or null when no row matches.
        /// </summary>
        public static KPSlRozne DajObiekt(string symbSlow, string kod)
        {
            DataTable dt = baza.PolDajDT_DA("select symbSlow, kod, nazwa, opis, kodGUS, kodZus, domyslny, oper, dataCzas from KPSlRozne where SymbSlow=@0 AND Kod=@1",
                symbSlow!=null?symbSlow:(object)DBNull.Value, DbType.AnsiString, symbSlow==null?1:symbSlow.Length,
                kod!=null?kod:(object)DBNull.Value, DbType.AnsiString, kod==null?1:kod.Length);
            KPSlRozne obiekt = null;
            if (dt.Rows.Count > 0) obiekt = (KPSlRozne)DataRow2KPSlRozne(dt.Rows[0]);
            return obiekt;
        }

        /// <summary>
        /// Same as DajObiekt but matches on the name; when several entries share the name, the
        /// first returned row wins.
        /// </summary>
        public static KPSlRozne DajObiektPoNazwie(string symbSlow, string nazwa)
        {
            DataTable dt = baza.PolDajDT_DA("select symbSlow, kod, nazwa, opis, kodGUS, kodZus, domyslny, oper, dataCzas from KPSlRozne where SymbSlow=@0 AND Nazwa=@1",
                symbSlow!=null?symbSlow:(object)DBNull.Value, DbType.AnsiString, symbSlow==null?1:symbSlow.Length,
                nazwa!=null?nazwa:(object)DBNull.Value, DbType.AnsiString, nazwa==null?1:nazwa.Length);
            KPSlRozne obiekt = null;
            if (dt.Rows.Count > 0) obiekt = (KPSlRozne)DataRow2KPSlRozne(dt.Rows[0]);
            return obiekt;
        }

        public static bool CzyIstnieje(string symbSlow, string kod)
        {
            // True when at least one row has this symbol and code; the count comes back as an int.
            return (int)(baza.PolDajInt("select count(*) from KPSlRozne where SymbSlow=@0 AND Kod=@1",
                symbSlow!=null?symbSlow:(object)DBNull.Value, DbType.AnsiString, symbSlow==null?1:symbSlow.Length,
                kod!=null?kod:(object)DBNull.Value, DbType.AnsiString, kod==null?1:kod.Length))>0;
        }
        #endregion statyczne

        #region obiektowe

        /// <summary>
        /// Ignores the oper and dataCzas fields: the operator comes from upr.Login and the
        /// timestamp from the server's GetDate(). Returns true without inspecting the outcome of
        /// PolBezW.
        /// </summary>
        public bool Dopisz()
        {
            baza.PolBezW("insert into KPSlRozne(SymbSlow, Kod, Nazwa, Opis, KodGUS, KodZus, Domyslny, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, GetDate())",
                symbSlow!=null?symbSlow:(object)DBNull.Value, DbType.AnsiString, symbSlow==null?1:symbSlow.Length,
                kod!=null?kod:(object)DBNull.Value, DbType.AnsiString, kod==null?1:kod.Length,
                nazwa!=null?nazwa:(object)DBNull.Value, DbType.AnsiString, nazwa==null?1:nazwa.Length,
                opis!=null?opis:(object)DBNull.Value, DbType.AnsiString, opis==null?1:opis.Length,
                kodGUS!=null?kodGUS:(object)DBNull.Value, DbType.AnsiString, kodGUS==null?1:kodGUS.Length,
                kodZus!=null?kodZus:(object)DBNull.Value, DbType.AnsiString, kodZus==null?1:kodZus.Length,

                domyslny==null?(object)DBNull.Value:domyslny, DbType.Boolean, domyslny==null?1:1, 
                upr.Login, DbType.AnsiString, upr.Login.Length);

            return true;
        }

        public bool Modyfikuj()
        {
            // The WHERE clause uses the object's current symbSlow and kod, so SymbSlow and Kod are
            // set to the values they already hold. This method cannot move an entry to a new key;
            // for symbSlow "A" and kod "1" it rewrites only the row ("A","1").
            baza.PolBezW("update KPSlRozne set SymbSlow=@0, Kod=@1, Nazwa=@2, Opis=@3, KodGUS=@4, KodZus=@5, Domyslny=@6, Oper=@7, DataCzas=GetDate() where SymbSlow=@8 and Kod=@9",
                symbSlow!=null?symbSlow:(object)DBNull.Value, DbType.AnsiString, symbSlow==null?1:symbSlow.Length,
                kod!=null?kod:(object)DBNull.Value, DbType.AnsiString, kod==null?1:kod.Length,
                nazwa!=null?nazwa:(object)DBNull.Value, DbType.AnsiString, nazwa==null?1:nazwa.Length,
                opis!=null?opis:(object)DBNull.Value, DbType.AnsiString, opis==null?1:opis.Length,
                kodGUS!=null?kodGUS:(object)DBNull.Value, DbType.AnsiString, kodGUS==null?1:kodGUS.Length,
                kodZus!=null?kodZus:(object)DBNull.Value, DbType.AnsiString, kodZus==null?1:kodZus.Length,
                domyslny==null?(object)DBNull.Value:domyslny, DbType.Boolean, domyslny==null?1:1, 
                upr.Login, DbType.AnsiString, upr.Login.Length,
                symbSlow!=null?symbSlow:(object)DBNull.Value, DbType.AnsiString, symbSlow==null?1:symbSlow.Length,
                kod!=null?kod:(object)DBNull.Value, DbType.AnsiString, kod==null?1:kod.Length);

            return true;
        }

        public bool Usun()
        {
            // The entry is first rewritten with the current login and server time, then deleted.
            // Both statements run in one transaction when this call is the one that opens it.
            baza.OtworzPolaczenie();
            bool t = baza.OtworzTransakcje();
            this.oper = upr.Login;
            this.dataCzas = DateTime.Now;
            try
            {
                this.Modyfikuj();
                baza.PolBezW("delete from KPSlRozne where SymbSlow=@0 and Kod=@1 ",
                    symbSlow!=null?symbSlow:(object)DBNull.Value, DbType.AnsiString, symbSlow==null?1:symbSlow.Length,
                    kod!=null?kod:(object)DBNull.Value, DbType.AnsiString, kod==null?1:kod.Length);
                // OtworzTransakcje returning true means this call started the transaction, so it
                // commits it and closes the connection here. Otherwise both are left for the code
                // that opened them.
                if (t)
                {
                    baza.ZamknijTransakcje(true);
                    baza.ZamknijPolaczenie();
                }
            }
            catch(Exception ex)
            {
                // The rollback is done only by the transaction's owner; the exception is always
                // rethrown.
                if (t)
                {
                    baza.ZamknijTransakcje(false);
                    baza.ZamknijPolaczenie();
                }
                throw ex;
            }

            return true;
        }
        #endregion obiektowe

        /// <summary>
        /// Each column is read in its own try block. A missing column or an unparsable value leaves
        /// that field null while the other fields still load. The outer catch returns null if
        /// building the object itself fails.
        /// </summary>
        public static KPSlRozne DataRow2KPSlRozne(DataRow dr)
        {
            try
            {
                KPSlRozne ret = new KPSlRozne();
                try { ret.symbSlow = dr.IsNull("SymbSlow") ? null : dr["SymbSlow"].ToString(); }
                catch { }
                try { ret.kod = dr.IsNull("Kod") ? null : dr["Kod"].ToString(); }
                catch { }
                try { ret.nazwa = dr.IsNull("Nazwa") ? null : dr["Nazwa"].ToString(); }
                catch { }
                try { ret.opis = dr.IsNull("Opis") ? null : dr["Opis"].ToString(); }
                catch { }
                try { ret.kodGUS = dr.IsNull("KodGUS") ? null : dr["KodGUS"].ToString(); }
                catch { }
                try { ret.kodZus = dr.IsNull("KodZus") ? null : dr["KodZus"].ToString(); }
                catch { }
                // The flag is parsed from its text form, which works because a boxed bool prints
                // as "True" or "False".
                try { ret.domyslny = dr.IsNull("Domyslny") ? null : (Nullable<bool>)bool.Parse(dr["Domyslny"].ToString()); }
                catch { }
                try { ret.oper = dr.IsNull("Oper") ? null : dr["Oper"].ToString(); }
                catch { }
                // The value goes through ToString and DateTime.Parse, so the round trip uses the
                // current culture's date format.
                try { ret.dataCzas = dr.IsNull("DataCzas") ? null : (Nullable<DateTime>)DateTime.Parse(dr["DataCzas"].ToString()); }
                catch { }

                return ret;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Linear search that compares string forms of SymbSlow and Kod. For rows
        /// ("A","1"),("A","2") and x = ("A","2"), p stops at 1. Returns -1 when x is null or no row
        /// matches.
        /// </summary>
        public static int SzukajPozWDT(KPSlRozne x, DataTable dt)
        {
            if (x != null)
            {
                int p = 0;
                while (p < dt.Rows.Count && (dt.Rows[p]["SymbSlow"].ToString() != x.symbSlow.ToString() || dt.Rows[p]["Kod"].ToString() != x.kod.ToString()))
                    p++;

                if (p != dt.Rows.Count)
                    return p;

            }
            return -1;
        }
        /// <summary>
        /// Returns the first row whose column text equals wartKolumny, as an object. A DBNull cell
        /// prints as "", so an empty wartKolumny matches null cells. Any exception, such as an
        /// unknown column name, gives null, as does no match.
        /// </summary>
        public static KPSlRozne SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
        {
            try
            {

                int p = 0;
                while (p < dt.Rows.Count && dt.Rows[p][nazwaKolumny].ToString() != wartKolumny)
                    p++;

                if (p == dt.Rows.Count)
                {

                    return null;
                }
                else
                {
                    return DataRow2KPSlRozne(dt.Rows[p]);
                }

            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Fills the KPSlRozne table in ds with one dictionary's entries. Unlike DajWszystko, it
        /// sets no primary key.
        /// </summary>
        public static void DajWszystkoSymbSlow(string symbSlow, DataSet ds)
        {
            string komenda = 
@"SELECT SymbSlow, Kod, Nazwa, Opis, KodGUS, KodZus, Domyslny, Oper, DataCzas
FROM KPSlRozne
WHERE SymbSlow = @0";

            baza.PolDajDS_DA(
                komenda,
                "KPSlRozne",
                ds,
                symbSlow, DbType.AnsiString, symbSlow.Length);
        }

        /// <summary>
        /// Wraps the overload in a fresh DataSet and returns only its KPSlRozne table.
        /// </summary>
        public static DataTable DajWszystkoSymbSlow(string symbSlow)
        {
            var ds = new DataSet();
            DajWszystkoSymbSlow(symbSlow, ds);

            return ds.Tables["KPSlRozne"];
        }

        /// <summary>
        /// The mask is passed straight to LIKE, so % and _ inside it act as wildcards.
        /// </summary>
        public static void DajWszystkoSymbSlowMaska(string maskaSymbSlow, DataSet ds)
        {
            string komenda =
@"SELECT SymbSlow, Kod, Nazwa, Opis, KodGUS, KodZus, Domyslny, Oper, DataCzas
FROM KPSlRozne
WHERE SymbSlow LIKE @0";

            baza.PolDajDS_DA(
                komenda,
                "KPSlRozne",
                ds,
                maskaSymbSlow, DbType.AnsiString, maskaSymbSlow.Length);
        }

        /// <summary>
        /// Zwraca ostatni kod dla słowników o typie dostępu Numer automatyczny
        /// </summary>
        /// <returns>Ostatni kod</returns>
        public static Nullable<int> DajOstatniKodAutonumer()
        {
            // Takes the largest numeric code across all dictionaries whose header has the
            // auto-number access type; non-numeric codes are excluded by ISNUMERIC. MAX yields one
            // row, which is NULL when no code qualifies, so the method then returns null.
            string komenda =
@"SELECT MAX( CAST(Slow.Kod AS INT) ) MaxKod
FROM KPSlRozne Slow
INNER JOIN	KPSlowniki Nag
	ON	Nag.SymbSlow = Slow.SymbSlow
WHERE	Nag.TypKoduDostepu = @0
	AND ISNUMERIC (Slow.Kod) = 1";

            var kodTypuAutoNumerwAutonumer =
                Slowniki.KPSlRozne.Model.EnumRozszerzenia.DajKod(Slowniki.KPSlRozne.Model.TypKoduDostepuEnum.NumerAutomatyczny);

            // The access-type code is sent as a fixed-length string of size 1.
            DataTable dt = baza.PolDajDT_DA(
                komenda,
                kodTypuAutoNumerwAutonumer, DbType.AnsiStringFixedLength, 1);
            Nullable<int> res = null;
            if (dt.Rows.Count == 1 && !dt.Rows[0].IsNull(0))
                res = (int)dt.Rows[0][0];

            return res;
        }

        public static string DajKodDlaNazwy(string symbSlow, string nazwa)
        {
            // TOP(1) without ORDER BY: when several entries in the dictionary share the name,
            // which code comes back is not fixed. Returns null when none match.
            string komenda =
@"SELECT TOP(1) Kod
FROM KPSlRozne
WHERE SymbSlow = @0
	AND Nazwa = @1";

            DataTable dt = baza.PolDajDT_DA(
                komenda,
                symbSlow, DbType.AnsiString, symbSlow.Length,
                nazwa, DbType.AnsiString, nazwa.Length);

            string wynik = null;
            if (dt.Rows.Count == 1 && !dt.Rows[0].IsNull(0))
                wynik = (string)dt.Rows[0][0];

            return wynik;
        }

        public static string DajKodDlaNazwyIMaski(string maskaSymbSlow, string nazwa)
        {
            // Like DajKodDlaNazwy, but the symbol is a LIKE pattern, so the code may come from any
            // dictionary the mask matches.
            string komenda =
@"SELECT TOP(1) Kod
FROM KPSlRozne
WHERE SymbSlow LIKE @0
	AND Nazwa = @1";

            DataTable dt = baza.PolDajDT_DA(komenda,
                maskaSymbSlow, DbType.AnsiString, maskaSymbSlow.Length,
                nazwa, DbType.AnsiString, nazwa.Length);

            string wynik = null;
            if (dt.Rows.Count == 1 && !dt.Rows[0].IsNull(0))
                wynik = (string)dt.Rows[0][0];

            return wynik;
        }

        public static void WyczyscDomyslnePozycje(string symbSlow)
        {
            // Clears the default flag on every entry of the dictionary. After this,
            // DajObiektDomyslny returns null for that symbol until some entry is flagged again.
            string komenda =
@"UPDATE KPSlRozne
SET Domyslny = 0
WHERE Domyslny = 1
	AND SymbSlow = @0";

            baza.PolBezW(komenda,
                symbSlow, DbType.AnsiString, symbSlow.Length);
        }

        public static KPSlRozne DajObiektDomyslny(string symbSlow)
        {
            // If several entries are flagged as default, the first returned row is used.
            DataTable dt = baza.PolDajDT_DA("select symbSlow, kod, nazwa, opis, kodGUS, kodZus, domyslny, oper, dataCzas from KPSlRozne where SymbSlow=@0 AND Domyslny=1",
                symbSlow, DbType.AnsiString, symbSlow.Length);
            KPSlRozne obiekt = null;
            if (dt.Rows.Count > 0) obiekt = (KPSlRozne)DataRow2KPSlRozne(dt.Rows[0]);
            return obiekt;
        }

        /// <summary>
        /// Two entries are equal when symbol and code match, the same pair that DajWszystko uses as
        /// the table key; all other fields are ignored.
        /// </summary>
        public override bool Equals(object obj)
        {
            KPSlRozne second = obj as KPSlRozne;
            return (second != null) && (symbSlow == second.symbSlow) && (kod == second.kod);
        }
        public override int GetHashCode()
        {
            // Built from the same two fields as Equals, so equal objects hash alike. The sum wraps
            // silently in the default unchecked context.
            return (symbSlow.GetHashCode() + kod.GetHashCode());
        }

        #region IKlasaDziedzinowa Members

        /// <summary>
        /// Split returns at least one element for a non-null key, so the first part is the symbol.
        /// A key with no separator becomes the symbol as a whole.
        /// </summary>
        private string SymbSlowZKlucza(string klucz)
        {
            var kl = klucz.Split(Infra.GarmeTor.XKP.XKPConst.ZnakiCzlonyKluczaPSK, 3, StringSplitOptions.None);

            return kl.Length > 0 ? kl[0] : string.Empty;
        }

        /// <summary>
        /// The second part is the code, or an empty string when the key has no separator. With at
        /// most three parts, anything after a second separator goes into the ignored third part.
        /// </summary>
        private string KodZKlucza(string klucz)
        {
            var kl = klucz.Split(Infra.GarmeTor.XKP.XKPConst.ZnakiCzlonyKluczaPSK, 3, StringSplitOptions.None);

            return kl.Length > 1 ? kl[1] : string.Empty;
        }

        public IKlasaDziedzinowa I_PobierzObiekt(string klucz)
        {
            return DajObiekt(SymbSlowZKlucza(klucz), KodZKlucza(klucz));
        }

        public bool I_SprawdzPoprawnosc(string klucz)
        {
            return CzyIstnieje(SymbSlowZKlucza(klucz), KodZKlucza(klucz));
        }

        /// <summary>
        /// Returns the entry's name as its description, or an empty string when the key finds no
        /// entry.
        /// </summary>
        public string I_PobierzOpis(string klucz)
        {
            var obj = (KPSlRozne)I_PobierzObiekt(klucz);

            return obj != null ? obj.nazwa : string.Empty;
        }

        /// <summary>
        /// Returns the symbol and the code joined by the key separator, the key that
        /// I_PobierzObiekt and I_SprawdzPoprawnosc split.
        /// </summary>
        public string I_DajKlucz()
        {
            return this.symbSlow + Infra.GarmeTor.XKP.XKPConst.ZnakiCzlonyKluczaPSK[0] + this.kod;
        }

        #endregion
    }
}
