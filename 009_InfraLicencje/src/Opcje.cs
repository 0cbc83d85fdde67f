/*
 * Reads and writes rows of the Opcje parameter table, keyed by SyParam and grouped by SyGrupy. The
 * static methods share one database access object held in a static field, which SetBaza opens from
 * a connection file, so SetBaza has to run before any query. An instance carries one row's
 * columns. Dopisz, Modyfikuj and Usun write that row back with positional parameters.
 * DataRow2Opcje and the search helpers turn DataTable rows into instances.
 */
using System;
using System.Data;
using Infra.Bazy;
using Infra.Formy;
using Infra.Standardy;
using System.IO;

namespace Infra.Licencje {
    [InitDb]
    public class Opcje:IKlasaDziedzinowa {
        // pola tablicy
        private static DostepBd baza;
        public char typ;

        /// <summary>
        /// Opens connection.udl relative to the current directory, skips its first two lines and
        /// hands the third line to FabrykaDostepu to build the access object.
        /// </summary>
        public static void SetBaza(DostepBd baza1) {
            using (StreamReader sr = new StreamReader(@"connection.udl")) {
            sr.ReadLine();
            sr.ReadLine();
            baza = FabrykaDostepu.DajDostepBd(sr.ReadLine());
            sr.Close();
            }
        }
     
        /// <summary>
        /// The empty-string initializers are the values DataRow2Opcje leaves in place for any
        /// column it cannot read.
        /// </summary>
        public string syGrupy = "";
		public string naGrupy = "";
		public string syParam = "";
		public string naParam = "";
		public string dodOpisParam = "";

        public Opcje(
            string syGrupy,
            string naGrupy,
            string syParam,
            string naParam,
            char typ,
            string dodOpisParam
        ) {
            this.syGrupy = syGrupy;
            this.naGrupy = naGrupy;
            this.syParam = syParam;
            this.naParam = naParam;
            this.typ = typ;
            this.dodOpisParam = dodOpisParam;
        }

        // konstruktor bezargumentowy by dodac tworzenie obiektu
        // na podstawie wiersza tabeli
        public Opcje() { }

        // funkcja zwraca wszystkie obiekty do DataSet podany jako
        // parametr, najlepiej tworzyc instancje DataSet raz na poczatku
        // aplikacji i ponownie wykorzystywac w innych miejscach
        // tym sposobem pobieramy wszystkie dane w postaci tablic wewnątrz
        // DataSeta
        public static DataSet DajWszystko(DataSet ds) {
            // Loads the rows, sorted by group and then parameter symbol, into a table named Opcje
            // in the given DataSet. It then makes SyParam the primary key so rows can be located
            // with Rows.Find.
            baza.PolDajDS_DA(
            	"select syGrupy, naGrupy, " + 
				"syParam, naParam, typ, dodOpisParam " +
                "from Opcje " +
				"order by sygrupy, syparam",
                "Opcje",
                ds);

			// klucz podstawowy
			ds.Tables["Opcje"].PrimaryKey = new DataColumn[] {
				ds.Tables["Opcje"].Columns["SyParam"]
			};
			
            return ds;
        }

        // funkcja dajaca obiekt po kluczu
        public static Opcje DajObiekt(string syParam) {
            // Parameters are passed as value, DbType and size, with the key's length as the size.
            // Only the first returned row is converted, and no row yields null.
            DataTable dt = baza.PolDajDT_DA(
                "select syGrupy, naGrupy, syParam, naParam, typ, dodOpisParam from Opcje "+
                "where SyParam=@0",
                syParam, DbType.AnsiString, syParam.Length); 

            Opcje obiekt = null;

            if(dt.Rows.Count>0)
                obiekt = DataRow2Opcje(dt.Rows[0]);

            return obiekt;

        }

        // SPRAWDZENIE CZY OBIEKT O KLUCZU JEST W TABLICY

        public static bool CzyIstnieje(string syParam) {
            // True when at least one row carries this key.
            return baza.PolDajInt(
                "select count(*) from Opcje "+
                "where SyParam=@0",
                syParam, DbType.AnsiString, syParam.Length) > 0;
         }

        // DOPISYWANIE, MODYFIKACJA I USUNIECIE

        public bool Dopisz() {
            // The six values fill @0 to @5 in order, and typ goes as a fixed-length string of size
            // 1. Returns true whenever PolBezW returns.
            baza.PolBezW(
                "insert into Opcje(SyGrupy, NaGrupy, SyParam, NaParam, Typ, DodOpisParam) "+
				"values (@0, @1, @2, @3, @4, @5)" ,
                syGrupy, DbType.AnsiString, syGrupy.Length,
				naGrupy, DbType.AnsiString, naGrupy.Length,
				syParam, DbType.AnsiString, syParam.Length,
				naParam, DbType.AnsiString, naParam.Length,
				typ, DbType.StringFixedLength, 1,
				dodOpisParam, DbType.AnsiString, dodOpisParam.Length
            );

            return true;
        }

        public bool Modyfikuj() {
            // syParam supplies both the new value @2 and the key @6, so this updates the row with
            // the current key and cannot change the key itself.
            baza.PolBezW(
                "update Opcje " + 
                "set SyGrupy=@0, NaGrupy=@1, SyParam=@2, NaParam=@3, " +
                "Typ=@4, DodOpisParam=@5 " +
				"where SyParam=@6",
				syGrupy, DbType.AnsiString, syGrupy.Length,
				naGrupy, DbType.AnsiString, naGrupy.Length,
				syParam, DbType.AnsiString, syParam.Length,
				naParam, DbType.AnsiString, naParam.Length,
				typ, DbType.StringFixedLength, 1,
				dodOpisParam, DbType.AnsiString, dodOpisParam.Length,
				syParam, DbType.AnsiString, syParam.Length
            );

            return true;
        }

        public bool Usun() {
            // Deletes by key alone; the other fields play no part.
            baza.PolBezW(
                "delete from Opcje where " + 
    			"SyParam=@0 ",
                syParam, DbType.AnsiString, syParam.Length
            );
            
            return true;
        }
        
        
        // POMOCNICZE

        // konwertuje dane DataRow z bazy na obiekt 
        // klasy Opcje

        public static Opcje DataRow2Opcje(DataRow dr) {
            // Each column is read in its own try, so an unreadable column leaves that field at its
            // default while the others still load. For example, an empty or null Typ makes [0]
            // throw, and typ stays '\0'.
            try {
                Opcje x = new Opcje();

                try {
                    x.syGrupy=dr["SyGrupy"].ToString();
                } catch {};
                
                try {
                    x.naGrupy=dr["NaGrupy"].ToString();
                } catch {};
                
                try {
                    x.syParam=dr["SyParam"].ToString();
                } catch {};
                
                try {
                    x.naParam=dr["NaParam"].ToString();
                } catch {};
                
                try {
                    x.typ=dr["Typ"].ToString()[0];
                } catch {};
                
                try {
                    x.dodOpisParam=dr["DodOpisParam"].ToString();
                } catch {};
                
				return x;
                
            } catch {
                return null;
            }
        }

        // SZUKANIE W TABLICY

        public static int SzukajPozWDT(Opcje x, DataTable dt) {
            // Linear scan comparing SyParam as strings. With rows "A", "B" and x.syParam "B", the
            // loop stops at 1. With no match, poz reaches Rows.Count and -1 is returned.
            if(x==null) return -1;

            int poz=0;
            
            // szukamy na podstawie PKa
			for(; (poz<dt.Rows.Count) && (dt.Rows[poz]["SyParam"].ToString()!=x.syParam.ToString());poz++);
			
			if(poz==dt.Rows.Count) 
				return -1;
            else 
				return poz;
        }
        
		public static Opcje SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt) {
            // Same scan on any named column. An unknown column name throws inside the try and
            // gives null, just as no match does.
            try {
                int poz=0;
                for(;(poz<dt.Rows.Count) && (dt.Rows[poz][nazwaKolumny].ToString()!=wartKolumny);
					poz++);
				if(poz==dt.Rows.Count) 
					return null;
				else 
					return DataRow2Opcje(dt.Rows[poz]);
            } catch {
                return null;
            }
        }

		// METODY Z INTERFACE'U SPECJALNEGO
		// Wymagane implementacje dla innych funkcji
		// można tutaj zostawić puste nawiasy tam, gdzie implementacja
		// nie jest konieczna
		
		public IKlasaDziedzinowa I_PobierzObiekt(string klucz) {
			// These interface members return fixed values, null, false or an empty string,
			// whatever the key.
			return null;
		}
		public bool I_SprawdzPoprawnosc(string klucz) {
			return false;
		}
		public string I_PobierzOpis(string klucz) {
			return "";
		}
		public string I_DajKlucz() {
			return "";
		}



        // DODATKOWE PRZYDATNE FUNKCJE


		public static DataTable DajSyGrupy(){
			// Distinct applies to the pair, so a group symbol stored with two different names
			// comes back twice.
			return baza.PolDajDT_DA("select distinct SyGrupy, NaGrupy from Opcje");
		}
    }
}
