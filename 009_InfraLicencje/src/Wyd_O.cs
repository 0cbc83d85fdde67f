/*
 * Maps rows of the Wydruki table and of WydrukiTeksty to objects with public fields. Each class
 * talks to the database through its own static DostepBd, which SetBaza must fill before any other
 * method runs. The bulk readers fill a caller's DataSet and set a primary key on the loaded table,
 * DajObiekt and CzyIstnieje query one key, and Dopisz, Modyfikuj and Usun write the current field
 * values back. Rows become objects through DataRow2Wydruki and DataRow2WydrukiTeksty, which the
 * single-row and column-search helpers both use.
 */
using System;
using Infra.Licencje.Properties;
using Infra.Standardy;
using Infra.Formy;

namespace Infra.Licencje
{
    /// <summary>
    /// One row of Wydruki, identified by symbolWydruku; the queries join its modul to Systemy.Id to
    /// show the module's Kod.
    /// </summary>
    [InitDb]
   public class Wydruki: IKlasaDziedzinowa
    {
        public int modul             ;
        public bool czyTlumacz       ;
        public bool czyWydrukZListy ;
        /// <summary>
        /// Shared by every Wydruki method and separate from the one in WydrukiTeksty, so each class
        /// needs its own SetBaza call.
        /// </summary>
        static Bazy.DostepBd baza ;
        /// <summary>
        /// Reads connection.udl from the current working directory, skips its first two lines and
        /// hands the third line to the factory as the connection text; with fewer than three lines
        /// ReadLine yields null for that argument.
        /// </summary>
        public static void SetBaza(Bazy.DostepBd baza1) { using (System.IO.StreamReader sr = new System.IO.StreamReader( "connection.udl" )) {
            sr.ReadLine();
            sr.ReadLine();
            baza = Bazy.FabrykaDostepu.DajDostepBd( sr.ReadLine() ); 
            }
             } 
 
 
        /// <summary>
        /// Strings start empty so the Length values passed as parameter sizes can be read even on
        /// an object built with the parameterless constructor.
        /// </summary>
        public String symbolWydruku="";
        public String wersjaOd="";
        public String tytul1="";
        public String tytul2="";
        public String tytul3="";
        public String tytul4="";
        public String tytulSkrot="";
        public String opis512="";
        public String kluczUprawnienie="";
        public String plikDLL="";
        public String nazwaMetody="";
        public String sciezkaKlasy="";

        public Wydruki( string symbolWydruku,int modul,string wersjaOd,string tytul1,string tytul2,string tytul3,string tytul4,string tytulSkrot,bool czyTlumacz,bool czyWydrukZListy,string opis512,string kluczUprawnienie,string plikDLL,string nazwaMetody,string sciezkaKlasy)
        {
            this.symbolWydruku=symbolWydruku;
            this.modul=modul;
            this.wersjaOd=wersjaOd;
            this.tytul1=tytul1;
            this.tytul2=tytul2;
            this.tytul3=tytul3;
            this.tytul4=tytul4;
            this.tytulSkrot=tytulSkrot;
            this.czyTlumacz=czyTlumacz;
            this.czyWydrukZListy=czyWydrukZListy;
            this.opis512=opis512;
            this.kluczUprawnienie=kluczUprawnienie;
            this.plikDLL=plikDLL;
            this.nazwaMetody=nazwaMetody;
            this.sciezkaKlasy=sciezkaKlasy;
        }
        
        /// <summary>
        /// Used by DataRow2Wydruki, which then fills fields one by one.
        /// </summary>
        public Wydruki() {}
        public static System.Data.DataSet DajWszystko(System.Data.DataSet ds) {
			baza.PolDajDS_DA("select symbolWydruku, modul, wersjaOd, tytul1, tytul2, tytul3, tytul4, tytulSkrot, czyTlumacz, czyWydrukZListy, opis512, kluczUprawnienie, plikDLL, nazwaMetody, sciezkaKlasy from Wydruki", "Wydruki", ds);
  			// The column lookup finds the selected symbolWydruku even though the case differs,
  			// because DataColumnCollection falls back to a case-insensitive match; setting the key
  			// requires symbols to be unique in the loaded table.
  			ds.Tables["Wydruki"].PrimaryKey = new System.Data.DataColumn[] { ds.Tables["Wydruki"].Columns["SymbolWydruku"] };
  			return ds;
		}
        public static System.Data.DataSet DajWszystkoNModul(System.Data.DataSet ds) {
            // Returns both the numeric modul and the module's Kod as NModul; rows whose modul has
            // no matching Systemy.Id are left out by the join.
            baza.PolDajDS_DA("select symbolWydruku, modul, s.Kod as NModul, wersjaOd, tytul1, tytul2, tytul3, tytul4, tytulSkrot, czyTlumacz, czyWydrukZListy, opis512, kluczUprawnienie, plikDLL, nazwaMetody, sciezkaKlasy " +
                   " from Wydruki, systemy s where modul=s.Id", "Wydruki", ds);
                  ds.Tables["Wydruki"].PrimaryKey =
                  new System.Data.DataColumn[] { ds.Tables["Wydruki"].Columns["SymbolWydruku"] };
            return ds;
        }
        public static System.Data.DataSet DajWszystkoModul(System.Data.DataSet ds) {
			// Here the Modul column holds Systemy.Kod, not the numeric id, so DataRow2Wydruki on
			// these rows leaves modul at 0 when the Kod does not parse as an integer.
			baza.PolDajDS_DA( "select w.symbolWydruku, s.Kod Modul, w.wersjaOd, w.tytul1, w.tytul2, w.tytul3, w.tytul4, w.tytulSkrot, w.czyTlumacz, w.czyWydrukZListy, w.opis512, w.kluczUprawnienie, w.plikDLL, w.nazwaMetody, w.sciezkaKlasy from Wydruki w, Systemy s where s.Id=w.modul", "Wydruki", ds);
  			ds.Tables["Wydruki"].PrimaryKey = new System.Data.DataColumn[] { ds.Tables["Wydruki"].Columns["SymbolWydruku"] };
  			return ds;
		}
 		public static Wydruki DajObiekt(String symbolWydruku) {
        // Parameters go as triples of value, DbType and size, one triple per placeholder in order,
        // so this triple fills @0.
        System.Data.DataTable dt =  baza.PolDajDT_DA("select symbolWydruku, modul, wersjaOd, tytul1, tytul2, tytul3, tytul4, tytulSkrot, czyTlumacz, czyWydrukZListy, opis512, kluczUprawnienie, plikDLL, nazwaMetody, sciezkaKlasy from Wydruki where SymbolWydruku=@0", symbolWydruku, System.Data.DbType.AnsiString, symbolWydruku.Length);
			Wydruki p = null;
			// Only the first matching row is used; no match returns null.
			if (dt.Rows.Count>0) { 
                p=DataRow2Wydruki(dt.Rows[0]);
			}
			return p;
		}

		public static bool CzyIstnieje(String symbolWydruku) {
        return (baza.PolDajInt("select count(*) from Wydruki where SymbolWydruku=@0", symbolWydruku, System.Data.DbType.AnsiString, symbolWydruku.Length)>0);
		}

		public Boolean Dopisz() {
			// Fifteen triples fill @0 to @14 in column order: ints are sent with size 4, booleans
			// with size 1 and strings with their own length.
			baza.PolBezW("insert into Wydruki(SymbolWydruku, Modul, WersjaOd, Tytul1, Tytul2, Tytul3, Tytul4, TytulSkrot, CzyTlumacz, CzyWydrukZListy, Opis512, KluczUprawnienie, PlikDLL, NazwaMetody, SciezkaKlasy) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, @11, @12, @13, @14 )",
			 symbolWydruku, System.Data.DbType.AnsiString, symbolWydruku.Length, modul, System.Data.DbType.Int32, 4, wersjaOd, System.Data.DbType.AnsiString, wersjaOd.Length, tytul1, System.Data.DbType.AnsiString, tytul1.Length, tytul2, System.Data.DbType.AnsiString, tytul2.Length, tytul3, System.Data.DbType.AnsiString, tytul3.Length, tytul4, System.Data.DbType.AnsiString, tytul4.Length, tytulSkrot, System.Data.DbType.AnsiString, tytulSkrot.Length, czyTlumacz, System.Data.DbType.Boolean, 1, czyWydrukZListy, System.Data.DbType.Boolean, 1, opis512, System.Data.DbType.AnsiString, opis512.Length, kluczUprawnienie, System.Data.DbType.AnsiString, kluczUprawnienie.Length, plikDLL, System.Data.DbType.AnsiString, plikDLL.Length, nazwaMetody, System.Data.DbType.AnsiString, nazwaMetody.Length, sciezkaKlasy, System.Data.DbType.AnsiString, sciezkaKlasy.Length);
			// Returns true once PolBezW returns.
			return true;
  		}
		public Boolean Modyfikuj() {
			// The sixteenth triple repeats symbolWydruku for @15, so the row matched is the one
			// whose symbol equals the current field and the symbol itself keeps its value; a
			// symbol cannot be renamed this way.
			baza.PolBezW("update Wydruki set SymbolWydruku=@0, Modul=@1, WersjaOd=@2, Tytul1=@3, Tytul2=@4, Tytul3=@5, Tytul4=@6, TytulSkrot=@7, CzyTlumacz=@8, CzyWydrukZListy=@9, Opis512=@10, KluczUprawnienie=@11, PlikDLL=@12, NazwaMetody=@13, SciezkaKlasy=@14 where SymbolWydruku=@15",
			 symbolWydruku, System.Data.DbType.AnsiString, symbolWydruku.Length, modul, System.Data.DbType.Int32, 4, wersjaOd, System.Data.DbType.AnsiString, wersjaOd.Length, tytul1, System.Data.DbType.AnsiString, tytul1.Length, tytul2, System.Data.DbType.AnsiString, tytul2.Length, tytul3, System.Data.DbType.AnsiString, tytul3.Length, tytul4, System.Data.DbType.AnsiString, tytul4.Length, tytulSkrot, System.Data.DbType.AnsiString, tytulSkrot.Length, czyTlumacz, System.Data.DbType.Boolean, 1, czyWydrukZListy, System.Data.DbType.Boolean, 1, opis512, System.Data.DbType.AnsiString, opis512.Length, kluczUprawnienie, System.Data.DbType.AnsiString, kluczUprawnienie.Length, plikDLL, System.Data.DbType.AnsiString, plikDLL.Length, nazwaMetody, System.Data.DbType.AnsiString, nazwaMetody.Length, sciezkaKlasy, System.Data.DbType.AnsiString, sciezkaKlasy.Length, symbolWydruku, System.Data.DbType.AnsiString, symbolWydruku.Length);
			return true;
        }
        public Boolean Usun()
        {
            // Removes every row carrying this symbol.
            baza.PolBezW("delete from Wydruki where SymbolWydruku=@0 ", 
			symbolWydruku, System.Data.DbType.AnsiString, symbolWydruku.Length);
			return true;
        }
        
		public static Wydruki DataRow2Wydruki(System.Data.DataRow dr) {
			// Each field has its own try, so a missing column or a value that fails to parse
			// leaves that field at its default and the rest still load.
			try {
				Wydruki x = new Wydruki();
				try { x.symbolWydruku = dr["SymbolWydruku"].ToString();} catch { }
				// A DBNull value gives an empty string, Int32.Parse throws, and modul stays 0.
				try { x.modul = Int32.Parse(dr["Modul"].ToString());} catch { }
				try { x.wersjaOd = dr["WersjaOd"].ToString();} catch { }
				try { x.tytul1 = dr["Tytul1"].ToString();} catch { }
				try { x.tytul2 = dr["Tytul2"].ToString();} catch { }
				try { x.tytul3 = dr["Tytul3"].ToString();} catch { }
				try { x.tytul4 = dr["Tytul4"].ToString();} catch { }
				try { x.tytulSkrot = dr["TytulSkrot"].ToString();} catch { }
				// A bit column's ToString gives "True" or "False", which bool.Parse accepts;
				// anything else leaves the field false.
				try { x.czyTlumacz = bool.Parse(dr["CzyTlumacz"].ToString());} catch { }
				try { x.czyWydrukZListy = bool.Parse(dr["CzyWydrukZListy"].ToString());} catch { }
				try { x.opis512 = dr["Opis512"].ToString();} catch { }
				try { x.kluczUprawnienie = dr["KluczUprawnienie"].ToString();} catch { }
				try { x.plikDLL = dr["PlikDLL"].ToString();} catch { }
				try { x.nazwaMetody = dr["NazwaMetody"].ToString();} catch { }
				try { x.sciezkaKlasy = dr["SciezkaKlasy"].ToString();} catch { }
				return x;
			} catch { return null; }
		}

		/// <summary>
		/// Linear scan comparing symbols as text; with rows "A" and "B" and x.symbolWydruku "B", i
		/// stops at 1 and 1 is returned, while no match or a null x gives -1.
		/// </summary>
		public static int SzukajPozWDT(Wydruki x,System.Data.DataTable dt) {
			if (x!=null) {
				int i=0;
				while(i<dt.Rows.Count && dt.Rows[i]["SymbolWydruku"].ToString() !=x.symbolWydruku.ToString() ) i++;
				if (i!=dt.Rows.Count) return i;
				return -1;
			} else return -1;
		}

         /// <summary>
         /// Returns the first row whose column text equals wartKolumny; a missing column throws
         /// inside the try and also yields null, the same as no match.
         /// </summary>
         public static Wydruki SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, System.Data.DataTable dt)
         {
            try
               {
                   int i = 0;
                   while (i < dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny) i++;
                   if (i == dt.Rows.Count) return null;
                   return DataRow2Wydruki(dt.Rows[i]);
               }
            catch
                {
                    return null; 
                } 
         }
 

        #region IKlasaDziedzinowa Members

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
    }

    /// <summary>
    /// One row of WydrukiTeksty, identified by the three columns lpTekstu, modul and symbolWydruku
    /// together.
    /// </summary>
    [InitDb]
   public class WydrukiTeksty: IKlasaDziedzinowa
    {
        public int lpTekstu          ;
        public int modul             ;
        static Bazy.DostepBd baza ;
        public static void SetBaza(Bazy.DostepBd baza1) { using (System.IO.StreamReader sr = new System.IO.StreamReader( "connection.udl" )) {
            sr.ReadLine();
            sr.ReadLine();
            baza = Bazy.FabrykaDostepu.DajDostepBd( sr.ReadLine() ); 
            }
             } 
 
 
        public String symbolWydruku="";

        public WydrukiTeksty( int lpTekstu,int modul,string symbolWydruku)
        {
            this.lpTekstu=lpTekstu;
            this.modul=modul;
            this.symbolWydruku=symbolWydruku;
        }
        
        public WydrukiTeksty() {}
        public static System.Data.DataSet DajWszystko(System.Data.DataSet ds) {
			baza.PolDajDS_DA("select lpTekstu, modul, symbolWydruku from WydrukiTeksty", "WydrukiTeksty", ds);
  			// Composite key of all three columns; only the full combination has to be unique.
  			ds.Tables["WydrukiTeksty"].PrimaryKey = new System.Data.DataColumn[] { ds.Tables["WydrukiTeksty"].Columns["LpTekstu"],ds.Tables["WydrukiTeksty"].Columns["Modul"],ds.Tables["WydrukiTeksty"].Columns["SymbolWydruku"] };
  			return ds;
		}
        public static System.Data.DataSet DajWszystkoModul(System.Data.DataSet ds) {
			// As in Wydruki.DajWszystkoModul, Modul holds the module's Kod here, not its id.
			baza.PolDajDS_DA( "select t.lpTekstu, s.Kod Modul, t.symbolWydruku from WydrukiTeksty t, Systemy s where s.Id=t.Modul", "WydrukiTeksty", ds);
  			ds.Tables["WydrukiTeksty"].PrimaryKey = new System.Data.DataColumn[] { ds.Tables["WydrukiTeksty"].Columns["LpTekstu"],ds.Tables["WydrukiTeksty"].Columns["Modul"],ds.Tables["WydrukiTeksty"].Columns["SymbolWydruku"]};
  			return ds;
		}
 		public static WydrukiTeksty DajObiekt(System.Int32 lpTekstu, int modul, String symbolWydruku) {
        // lpTekstu is sent as a 16-bit parameter with size 2 although the field is an int.
        System.Data.DataTable dt =  baza.PolDajDT_DA("select lpTekstu, modul, symbolWydruku from WydrukiTeksty where LpTekstu=@0 AND Modul=@1 AND SymbolWydruku=@2", lpTekstu, System.Data.DbType.Int16, 2, modul, System.Data.DbType.Int32, 4, symbolWydruku, System.Data.DbType.AnsiString, symbolWydruku.Length);
			WydrukiTeksty p = null;
			if (dt.Rows.Count>0) { 
                p=DataRow2WydrukiTeksty(dt.Rows[0]);
			}
			return p;
		}

		public static bool CzyIstnieje(System.Int32 lpTekstu, int modul, String symbolWydruku) {
        return (baza.PolDajInt("select count(*) from WydrukiTeksty where LpTekstu=@0 AND Modul=@1 AND SymbolWydruku=@2", lpTekstu, System.Data.DbType.Int16, 2, modul, System.Data.DbType.Int32, 4, symbolWydruku, System.Data.DbType.AnsiString, symbolWydruku.Length)>0);
		}

		public Boolean Dopisz() {
			baza.PolBezW("insert into WydrukiTeksty(LpTekstu, Modul, SymbolWydruku) values (@0, @1, @2 )",
			 lpTekstu, System.Data.DbType.Int16, 2, modul, System.Data.DbType.Int32, 4, symbolWydruku, System.Data.DbType.AnsiString, symbolWydruku.Length);
			return true;
  		}
		public Boolean Modyfikuj() {
			// The where clause repeats the same three current values as the set clause, so only
			// the row with exactly this key is touched and its key stays the same.
			baza.PolBezW("update WydrukiTeksty set LpTekstu=@0, Modul=@1, SymbolWydruku=@2 where LpTekstu=@3 and Modul=@4 and SymbolWydruku=@5",
			 lpTekstu, System.Data.DbType.Int16, 2, modul, System.Data.DbType.Int32, 4, symbolWydruku, System.Data.DbType.AnsiString, symbolWydruku.Length, lpTekstu, System.Data.DbType.Int16, 2, modul, System.Data.DbType.Int32, 4, symbolWydruku, System.Data.DbType.AnsiString, symbolWydruku.Length);
			return true;
        }
        public Boolean Usun()
        {
            // All three key parts must match for a row to be deleted.
            baza.PolBezW("delete from WydrukiTeksty where LpTekstu=@0 and Modul=@1 and SymbolWydruku=@2 ", 
			lpTekstu, System.Data.DbType.Int16, 2, modul, System.Data.DbType.Int32, 4, symbolWydruku, System.Data.DbType.AnsiString, symbolWydruku.Length);
			return true;
        }
        
		public static WydrukiTeksty DataRow2WydrukiTeksty(System.Data.DataRow dr) {
			try {
				WydrukiTeksty x = new WydrukiTeksty();
				// Each part of the key is parsed separately; an empty or non-numeric value leaves
				// that part at 0.
				try { x.lpTekstu = Int32.Parse(dr["LpTekstu"].ToString());} catch { }
				try { x.modul = Int32.Parse(dr["Modul"].ToString());} catch { }
				try { x.symbolWydruku = dr["SymbolWydruku"].ToString();} catch { }
				return x;
			} catch { return null; }
		}

		public static int SzukajPozWDT(WydrukiTeksty x,System.Data.DataTable dt) {
			if (x!=null) {
				int i=0;
				while(i<dt.Rows.Count && (dt.Rows[i]["LpTekstu"].ToString() !=x.lpTekstu.ToString()  || dt.Rows[i]["Modul"].ToString() !=x.modul.ToString()  || dt.Rows[i]["SymbolWydruku"].ToString() !=x.symbolWydruku.ToString() )) i++;
				if (i!=dt.Rows.Count) return i;
				return -1;
			} else return -1;
		}

         /// <summary>
         /// Searches by any single column and returns the first match converted to an object, or
         /// null when nothing matches or the column is missing.
         /// </summary>
         public static WydrukiTeksty SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, System.Data.DataTable dt)
         {
            try
               {
                   int i = 0;
                   while (i < dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny) i++;
                   if (i == dt.Rows.Count) return null;
                   return DataRow2WydrukiTeksty(dt.Rows[i]);
               }
            catch
                {
                    return null; 
                } 
         }
 

        #region IKlasaDziedzinowa Members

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
    }
}
