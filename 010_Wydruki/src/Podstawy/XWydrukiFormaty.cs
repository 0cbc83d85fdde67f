/*
 * Maps rows of the XWydrukiFormaty table to objects carrying a printout's font, zoom, margin and
 * orientation settings, keyed by language, module, printout symbol and variant. Every query goes
 * through the static database module, and inserts and updates also read the static permissions
 * module, so SetBaza and SetUprawnienia must run first. Static readers return DataSets, tables or
 * objects converted through DataRow2XWydrukiFormaty. Instance methods insert, update or delete the
 * row matching the object's current key fields. In-memory lookups scan a DataTable the same way.
 */
using System;
using Infra.Narzedzia;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using System.Data;
using Infra.Standardy;

#pragma warning disable 1591

namespace Wydruki.Podstawy
{
    [InitDb]
    [InitUpr]
    public class XWydrukiFormaty : IKlasaDziedzinowa
    {
        /// <summary>
        /// The four fields from here to wariant form the composite key that every WHERE clause and
        /// the DataSet primary key use.
        /// </summary>
        public string syJezyka;
        public string symbolModulu;
        public string symbolWydruku;
        public string wariant;
        /// <summary>
        /// Written through Paczka with the numbers 12 and 2, like zoom and the margins, while the
        /// two point-size fields below use 4 and 2.
        /// </summary>
        public decimal? procentCzcionki;
        public string krojCzcionki;
        public decimal? czcionkaMinimalnaPt;
        public decimal? czcionkaPreferowanaPt;
        public decimal? zoom;
        public decimal? marginesGora;
        public decimal? marginesDol;
        public decimal? marginesPrawo;
        public decimal? marginesLewo;
        public char? orientacja;
        /// <summary>
        /// Dopisz ignores this pair and stores the current login and the server time instead, but
        /// Modyfikuj writes the fields back as they stand.
        /// </summary>
        public string operZaloz;
        public DateTime? dataCzasZaloz;
        /// <summary>
        /// Every insert and update stamps Oper with the current login and DataCzas with the server
        /// time, whatever these fields hold.
        /// </summary>
        public string oper;
        public DateTime? dataCzas;

        static DostepBd baza;					// moduł dostępu do bazy danych (wspólny dla wszystkich klas)
        static Uprawnienia upr;					// moduł uprawnień (wspólny dla wszystkich klas)

                        /// <summary>
                        /// Both setters must run before any other member is used, since every query
                        /// dereferences baza and every write reads upr.Login.
                        /// </summary>
                        public static void SetBaza(DostepBd baza1) {baza=baza1;}		// przeslanie modulu dostepu do BD z zewnatrz
        public static void SetUprawnienia(Uprawnienia upr1) {upr=upr1;}			// przeslanie modulu dostepu do uprawnien z zewnatrz

		
		
		
		/// <summary>
		/// Copies each value into its field without checks; nothing touches the database until
		/// Dopisz or Modyfikuj is called.
		/// </summary>
		public XWydrukiFormaty(
		                string syJezyka,
		                string symbolModulu,
		                string symbolWydruku,
		                string wariant,
		                decimal? procentCzcionki,
		                string krojCzcionki,
		                decimal? czcionkaMinimalnaPt,
		                decimal? czcionkaPreferowanaPt,
		                decimal? zoom,
		                decimal? marginesGora,
		                decimal? marginesDol,
		                decimal? marginesPrawo,
		                decimal? marginesLewo,
		                char? orientacja,
		                string operZaloz,
		                DateTime? dataCzasZaloz,
		                string oper,
		                DateTime? dataCzas
		) {
		                this.syJezyka=syJezyka;
		                this.symbolModulu=symbolModulu;
		                this.symbolWydruku=symbolWydruku;
		                this.wariant=wariant;
		                this.procentCzcionki=procentCzcionki;
		                this.krojCzcionki=krojCzcionki;
		                this.czcionkaMinimalnaPt=czcionkaMinimalnaPt;
		                this.czcionkaPreferowanaPt=czcionkaPreferowanaPt;
		                this.zoom=zoom;
		                this.marginesGora=marginesGora;
		                this.marginesDol=marginesDol;
		                this.marginesPrawo=marginesPrawo;
		                this.marginesLewo=marginesLewo;
		                this.orientacja=orientacja;
		                this.operZaloz=operZaloz;
		                this.dataCzasZaloz=dataCzasZaloz;
		                this.oper=oper;
		                this.dataCzas=dataCzas;
		}

                /// <summary>
                /// Leaves every field null; DataRow2XWydrukiFormaty starts from this and fills what
                /// it can read.
                /// </summary>
                public XWydrukiFormaty()
                {
                }

        /// <summary>
        /// Fills the caller's DataSet and returns that same instance rather than a new one.
        /// </summary>
        public static DataSet DajWszystko(DataSet ds)
        {
            // wczytanie przez ADO.NET
            baza.PolDajDS_DA("select syJezyka, symbolModulu, symbolWydruku, wariant, procentCzcionki, krojCzcionki, czcionkaMinimalnaPt, czcionkaPreferowanaPt, zoom, marginesGora, marginesDol, marginesPrawo, marginesLewo, orientacja, operZaloz, dataCzasZaloz, oper, dataCzas from XWydrukiFormaty", "XWydrukiFormaty", ds);
            // The composite key lets Rows.Find locate a row by its four key values; the lookup of
            // column names is case-insensitive, so "SyJezyka" finds the selected "syJezyka".
            ds.Tables["XWydrukiFormaty"].PrimaryKey = new DataColumn[] { 
               ds.Tables["XWydrukiFormaty"].Columns["SyJezyka"], 
               ds.Tables["XWydrukiFormaty"].Columns["SymbolModulu"], 
               ds.Tables["XWydrukiFormaty"].Columns["SymbolWydruku"], 
               ds.Tables["XWydrukiFormaty"].Columns["Wariant"]};
            return ds;
        }


        /// <summary>
        /// Returns null when no row matches; otherwise only the first returned row is converted.
        /// </summary>
        public static XWydrukiFormaty DajObiekt(string syJezyka,string symbolModulu,string symbolWydruku,string wariant)
        {
         // Each parameter is passed as a value, DbType, length triple; a null string becomes
         // DBNull with length 1, so "PL" gives length 2 and null gives 1.
         System.Data.DataTable dt = baza.PolDajDT_DA("select syJezyka, symbolModulu, symbolWydruku, wariant, procentCzcionki, krojCzcionki, czcionkaMinimalnaPt, czcionkaPreferowanaPt, zoom, marginesGora, marginesDol, marginesPrawo, marginesLewo, orientacja, operZaloz, dataCzasZaloz, oper, dataCzas from XWydrukiFormaty where SyJezyka=@0 AND SymbolModulu=@1 AND SymbolWydruku=@2 AND Wariant=@3", syJezyka ?? (object)DBNull.Value, DbType.AnsiString, syJezyka == null ? 1 : syJezyka.Length, symbolModulu ?? (object)DBNull.Value, DbType.AnsiString, symbolModulu == null ? 1 : symbolModulu.Length, symbolWydruku ?? (object)DBNull.Value, DbType.AnsiString, symbolWydruku == null ? 1 : symbolWydruku.Length, wariant ?? (object)DBNull.Value, DbType.AnsiString, wariant == null ? 1 : wariant.Length); 
          XWydrukiFormaty x = null;
          if (dt.Rows.Count > 0) x=DataRow2XWydrukiFormaty(dt.Rows[0]);
          return x;
        }



        public static bool CzyIstnieje(string syJezyka,string symbolModulu,string symbolWydruku,string wariant)
        {
           // True when at least one row carries the four key values.
           return baza.PolDajInt("select count(*) from XWydrukiFormaty where SyJezyka=@0 AND SymbolModulu=@1 AND SymbolWydruku=@2 AND Wariant=@3", syJezyka ?? (object)DBNull.Value, DbType.AnsiString, syJezyka == null ? 1 : syJezyka.Length, symbolModulu ?? (object)DBNull.Value, DbType.AnsiString, symbolModulu == null ? 1 : symbolModulu.Length, symbolWydruku ?? (object)DBNull.Value, DbType.AnsiString, symbolWydruku == null ? 1 : symbolWydruku.Length, wariant ?? (object)DBNull.Value, DbType.AnsiString, wariant == null ? 1 : wariant.Length)> 0;
        }

        /// <summary>
        /// Sends the object's fields with OperZaloz and Oper both taken from upr.Login, so upr must
        /// be set and Login must not be null.
        /// </summary>
        public bool Dopisz()
        {
            // The sixteen parameters run from @0 to @15; both timestamps come from the server's
            // GetDate() rather than from the object.
            baza.PolBezW("insert into XWydrukiFormaty(SyJezyka, SymbolModulu, SymbolWydruku, Wariant, ProcentCzcionki, KrojCzcionki, CzcionkaMinimalnaPt, CzcionkaPreferowanaPt, Zoom, MarginesGora, MarginesDol, MarginesPrawo, MarginesLewo, Orientacja, OperZaloz, DataCzasZaloz, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, @11, @12, @13, @14, GetDate(), @15, GetDate())", syJezyka ?? (object)DBNull.Value, DbType.AnsiString, syJezyka == null ? 1 : syJezyka.Length, symbolModulu ?? (object)DBNull.Value, DbType.AnsiString, symbolModulu == null ? 1 : symbolModulu.Length, symbolWydruku ?? (object)DBNull.Value, DbType.AnsiString, symbolWydruku == null ? 1 : symbolWydruku.Length, wariant ?? (object)DBNull.Value, DbType.AnsiString, wariant == null ? 1 : wariant.Length, new Paczka(procentCzcionki ?? (object)DBNull.Value, 12, 2), DbType.Decimal, 5, krojCzcionki ?? (object)DBNull.Value, DbType.AnsiString, krojCzcionki == null ? 1 : krojCzcionki.Length, new Paczka(czcionkaMinimalnaPt ?? (object)DBNull.Value, 4, 2), DbType.Decimal, 5, new Paczka(czcionkaPreferowanaPt ?? (object)DBNull.Value, 4, 2), DbType.Decimal, 5, new Paczka(zoom ?? (object)DBNull.Value, 12, 2), DbType.Decimal, 5, new Paczka(marginesGora ?? (object)DBNull.Value, 12, 2), DbType.Decimal, 5, new Paczka(marginesDol ?? (object)DBNull.Value, 12, 2), DbType.Decimal, 5, new Paczka(marginesPrawo ?? (object)DBNull.Value, 12, 2), DbType.Decimal, 5, new Paczka(marginesLewo ?? (object)DBNull.Value, 12, 2), DbType.Decimal, 5, orientacja ?? (object)DBNull.Value, DbType.StringFixedLength, orientacja == null ? 1 : 1, upr.Login, DbType.AnsiString, upr.Login.Length, upr.Login, DbType.AnsiString, upr.Login.Length); 
            // Reached only after PolBezW returns, so the result itself carries no information
            // beyond that.
            return true;
        }

        /// <summary>
        /// The WHERE clause uses the same key fields that the SET clause writes, so this updates
        /// the row with the object's current key and cannot move a row to a new key.
        /// </summary>
        public bool Modyfikuj()
        {
            // OperZaloz and DataCzasZaloz are written back from the object, so an object not
            // loaded from the database would overwrite the creation data with its own values,
            // possibly nulls.
            baza.PolBezW("update XWydrukiFormaty set SyJezyka=@0, SymbolModulu=@1, SymbolWydruku=@2, Wariant=@3, ProcentCzcionki=@4, KrojCzcionki=@5, CzcionkaMinimalnaPt=@6, CzcionkaPreferowanaPt=@7, Zoom=@8, MarginesGora=@9, MarginesDol=@10, MarginesPrawo=@11, MarginesLewo=@12, Orientacja=@13, OperZaloz=@14, DataCzasZaloz=@15, Oper=@16, DataCzas=GetDate() where SyJezyka=@17 and SymbolModulu=@18 and SymbolWydruku=@19 and Wariant=@20", syJezyka ?? (object)DBNull.Value, DbType.AnsiString, syJezyka == null ? 1 : syJezyka.Length, symbolModulu ?? (object)DBNull.Value, DbType.AnsiString, symbolModulu == null ? 1 : symbolModulu.Length, symbolWydruku ?? (object)DBNull.Value, DbType.AnsiString, symbolWydruku == null ? 1 : symbolWydruku.Length, wariant ?? (object)DBNull.Value, DbType.AnsiString, wariant == null ? 1 : wariant.Length, new Paczka(procentCzcionki ?? (object)DBNull.Value, 12, 2), DbType.Decimal, 5, krojCzcionki ?? (object)DBNull.Value, DbType.AnsiString, krojCzcionki == null ? 1 : krojCzcionki.Length, new Paczka(czcionkaMinimalnaPt ?? (object)DBNull.Value, 4, 2), DbType.Decimal, 5, new Paczka(czcionkaPreferowanaPt ?? (object)DBNull.Value, 4, 2), DbType.Decimal, 5, new Paczka(zoom ?? (object)DBNull.Value, 12, 2), DbType.Decimal, 5, new Paczka(marginesGora ?? (object)DBNull.Value, 12, 2), DbType.Decimal, 5, new Paczka(marginesDol ?? (object)DBNull.Value, 12, 2), DbType.Decimal, 5, new Paczka(marginesPrawo ?? (object)DBNull.Value, 12, 2), DbType.Decimal, 5, new Paczka(marginesLewo ?? (object)DBNull.Value, 12, 2), DbType.Decimal, 5, orientacja ?? (object)DBNull.Value, DbType.StringFixedLength, orientacja == null ? 1 : 1, operZaloz ?? (object)DBNull.Value, DbType.AnsiString, operZaloz == null ? 1 : operZaloz.Length, dataCzasZaloz ?? (object)DBNull.Value, DbType.DateTime, dataCzasZaloz == null ? 1 : 4, upr.Login, DbType.AnsiString, upr.Login.Length, syJezyka ?? (object)DBNull.Value, DbType.AnsiString, syJezyka == null ? 1 : syJezyka.Length, symbolModulu ?? (object)DBNull.Value, DbType.AnsiString, symbolModulu == null ? 1 : symbolModulu.Length, symbolWydruku ?? (object)DBNull.Value, DbType.AnsiString, symbolWydruku == null ? 1 : symbolWydruku.Length, wariant ?? (object)DBNull.Value, DbType.AnsiString, wariant == null ? 1 : wariant.Length); 
            return true;
        }

        /// <summary>
        /// Stamps the row with the current login and server time through Modyfikuj, then deletes
        /// it, both inside one transaction when this method opened it.
        /// </summary>
        public bool Usun()
        {
            baza.OtworzPolaczenie();
            // When this returns false, this method neither commits nor closes anything and leaves
            // both to whoever opened the transaction.
            bool jestTransakcja = baza.OtworzTransakcje();

            oper = upr.Login;
            dataCzas = DateTime.Now;
            try
            {
                // Runs before the delete so that the last update of the row records who removed
                // it.
                Modyfikuj();
                baza.PolBezW("delete from XWydrukiFormaty where SyJezyka=@0 and SymbolModulu=@1 and SymbolWydruku=@2 and Wariant=@3 ", syJezyka ?? (object)DBNull.Value, DbType.AnsiString, syJezyka == null ? 1 : syJezyka.Length, symbolModulu ?? (object)DBNull.Value, DbType.AnsiString, symbolModulu == null ? 1 : symbolModulu.Length, symbolWydruku ?? (object)DBNull.Value, DbType.AnsiString, symbolWydruku == null ? 1 : symbolWydruku.Length, wariant ?? (object)DBNull.Value, DbType.AnsiString, wariant == null ? 1 : wariant.Length); 
                if (jestTransakcja)
                {
                    // Commits the update and the delete together.
                    baza.ZamknijTransakcje(true);
                    baza.ZamknijPolaczenie();
                }
            }
            catch(Exception e)
            {
                if(jestTransakcja)
                {
                    // Rolls back the update as well, so a failed delete leaves the row with its
                    // earlier stamp.
                    baza.ZamknijTransakcje(false);
                    baza.ZamknijPolaczenie();
                }
                throw e;                
            }
            return true;
        }

        /// <summary>
        /// Each field is read in its own try with an empty catch, so a missing column or a failed
        /// parse leaves just that field null while the rest are still filled.
        /// </summary>
        public static XWydrukiFormaty DataRow2XWydrukiFormaty(DataRow dr)
        {
            try
            {
                XWydrukiFormaty x = new XWydrukiFormaty();
                try { x.syJezyka = dr.IsNull("SyJezyka") ? null : dr["SyJezyka"].ToString(); } catch {}
                try { x.symbolModulu = dr.IsNull("SymbolModulu") ? null : dr["SymbolModulu"].ToString(); } catch {}
                try { x.symbolWydruku = dr.IsNull("SymbolWydruku") ? null : dr["SymbolWydruku"].ToString(); } catch {}
                try { x.wariant = dr.IsNull("Wariant") ? null : dr["Wariant"].ToString(); } catch {}
                // Decimals are parsed from the cell's text, and the same pattern repeats for the
                // other decimal columns.
                try { x.procentCzcionki = dr.IsNull("ProcentCzcionki") ? null : (decimal?)decimal.Parse(dr["ProcentCzcionki"].ToString()); } catch {}
                try { x.krojCzcionki = dr.IsNull("KrojCzcionki") ? null : dr["KrojCzcionki"].ToString(); } catch {}
                try { x.czcionkaMinimalnaPt = dr.IsNull("CzcionkaMinimalnaPt") ? null : (decimal?)decimal.Parse(dr["CzcionkaMinimalnaPt"].ToString()); } catch {}
                try { x.czcionkaPreferowanaPt = dr.IsNull("CzcionkaPreferowanaPt") ? null : (decimal?)decimal.Parse(dr["CzcionkaPreferowanaPt"].ToString()); } catch {}
                try { x.zoom = dr.IsNull("Zoom") ? null : (decimal?)decimal.Parse(dr["Zoom"].ToString()); } catch {}
                try { x.marginesGora = dr.IsNull("MarginesGora") ? null : (decimal?)decimal.Parse(dr["MarginesGora"].ToString()); } catch {}
                try { x.marginesDol = dr.IsNull("MarginesDol") ? null : (decimal?)decimal.Parse(dr["MarginesDol"].ToString()); } catch {}
                try { x.marginesPrawo = dr.IsNull("MarginesPrawo") ? null : (decimal?)decimal.Parse(dr["MarginesPrawo"].ToString()); } catch {}
                try { x.marginesLewo = dr.IsNull("MarginesLewo") ? null : (decimal?)decimal.Parse(dr["MarginesLewo"].ToString()); } catch {}
                // Keeps only the first character; an empty string throws on [0], is caught and
                // leaves orientacja null.
                try { x.orientacja = dr.IsNull("Orientacja") ? null : (char?)dr["Orientacja"].ToString()[0]; } catch {}
                try { x.operZaloz = dr.IsNull("OperZaloz") ? null : dr["OperZaloz"].ToString(); } catch {}
                // The creation date is converted from the cell value itself, so a DateTime column
                // keeps its full precision.
                try { x.dataCzasZaloz = dr.IsNull("DataCzasZaloz") ? null : (DateTime?)Convert.ToDateTime(dr["DataCzasZaloz"]); } catch {}
                try { x.oper = dr.IsNull("Oper") ? null : dr["Oper"].ToString(); } catch {}
                // Unlike the creation date, this goes through the cell's text and DateTime.Parse.
                try { x.dataCzas = dr.IsNull("DataCzas") ? null : (DateTime?)DateTime.Parse(dr["DataCzas"].ToString()); } catch {}
                            
                return x;
            }
            catch
            {
                // Reached only if building the object itself fails, since every field failure is
                // already absorbed above.
                return null;
            }
        }

        /// <summary>
        /// Linear scan comparing the four key columns as strings; returns the first matching row
        /// index or -1.
        /// </summary>
        public static int SzukajPozWDT(XWydrukiFormaty x,System.Data.DataTable dt)
        {
                 if (x != null)
                 {
            // For example, with 3 rows and a match at the second row the loop stops with n = 1;
            // with no match n reaches 3, equals Count, and -1 is returned.
            int n = 0;
            while (n < dt.Rows.Count &&
	                 (dt.Rows[n]["SyJezyka"].ToString()!= x.syJezyka.ToString() ||
	                  dt.Rows[n]["SymbolModulu"].ToString()!= x.symbolModulu.ToString() ||
	                  dt.Rows[n]["SymbolWydruku"].ToString()!= x.symbolWydruku.ToString() ||
	                  dt.Rows[n]["Wariant"].ToString()!= x.wariant.ToString())
	                 )
                n++;
            return n != dt.Rows.Count ? n : -1;
                 }
                 else 
                 return -1;
        }

        /// <summary>
        /// Returns the first row whose named column, as text, equals wartKolumny, converted to an
        /// object, or null when none does.
        /// </summary>
        public static XWydrukiFormaty SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, System.Data.DataTable dt)
        {
            try
            {
                int n = 0;
                // DBNull.ToString gives an empty string, so a wartKolumny of "" also matches null
                // cells.
                while (n < dt.Rows.Count && (dt.Rows[n][nazwaKolumny].ToString() != wartKolumny))
                    n++;
                return n != dt.Rows.Count ? DataRow2XWydrukiFormaty(dt.Rows[n]) : null;
            }
            catch {return null;}
        }

        /// <summary>
        /// Returns null for any key.
        /// </summary>
        public IKlasaDziedzinowa I_PobierzObiekt(string klucz)
        {
            return null;
        }
        public bool I_SprawdzPoprawnosc(string klucz)
        {
            // Reports every key as invalid.
            return false;
        }
        public string I_PobierzOpis(string klucz)
        {
            // Returns an empty description for any key.
            return "";
        }
        public string I_DajKlucz()
        {
            // Returns an empty key whatever the object holds.
            return "";
        }
    }
}
