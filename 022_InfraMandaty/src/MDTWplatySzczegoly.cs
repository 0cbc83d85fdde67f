/*
 * Maps rows of the MDTWplatySzczegoly table, keyed by nrDec, nrWplaty and nrWplatyKol, to and from
 * objects, and runs summing queries over its Naleznosc and Odsetki columns. Every database call
 * goes through the static baza, and each write takes the operator login from the static upr, so
 * both must be set before any method runs. Reads turn rows into objects through
 * DataRow2MDTWplatySzczegoly, while Dopisz and Modyfikuj write all columns with parameters and let
 * the server stamp DataCzas. Deletions first stamp Oper and DataCzas and then delete inside one
 * transaction. The aggregate methods filter by decision, payment number, rodzWplaty and, when a
 * date is given, join MDTWplaty to compare its Data column.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data;

using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Kontrolki;


using Infra.Standardy;

using Infra.Formy;
using Infra.Dekl;

using Infra.Mandaty;
using Infra.Wydruki;

namespace Infra.Mandaty {
    ///<summary>MDTWplatySzczegoly - opisującą tabelę MDTWplatySzczegoly w bazie danych</summary> 
	[InitDb]
	[InitUpr]
    public class MDTWplatySzczegoly : IKlasaDziedzinowa {
        

		///<summary>Pole określające numer decyzji</summary>
		public string nrDec;
		///<summary>Pole</summary>
		public int? nrWplaty;
		///<summary>Pole</summary>
		public int? nrWplatyKol;

		///<summary>Pole</summary>
		public int? nrRaty;
		///<summary>Pole</summary>
		public string nrUpomnienia;
		///<summary>Pole</summary>
		public Char? rodzWplaty;
		///<summary>Pole</summary>
		public decimal? naleznosc;
		///<summary>Pole określające termin płatności należności</summary>
		public DateTime? terminPlatnosci;
		///<summary>Pole</summary>
		public Char? rodzStawki;
		///<summary>Pole</summary>
		public decimal? stawka;
		///<summary>Pole</summary>
		public int? iloscDni;
		///<summary>Pole</summary>
		public DateTime? dataOd;
		///<summary>Pole</summary>
		public DateTime? dataDo;
		///<summary>Pole</summary>
		public decimal? odsetki;
		///<summary>Pole</summary>
		public string oper;
		///<summary>Pole</summary>
		public DateTime? dataCzas;

		/// <summary>
		/// Shared by all instances and static methods. Every query dereferences it, so it must be
		/// assigned, for example through SetBaza, before the first call.
		/// </summary>
		private static DostepBd baza;
		/// <summary>
		/// Dopisz, Modyfikuj and both Usun overloads read upr.Login for the Oper column, so a
		/// missing assignment stops every write.
		/// </summary>
		private static Uprawnienia upr;
		/// <summary>Metoda analogiczna do InitDB</summary>
		public static void SetBaza(DostepBd baza1) { baza = baza1; }
		/// <summary>Metoda analogiczna do InitUpr</summary>
		public static void SetUprawnienia(Uprawnienia upr1) { upr = upr1; } 

		///<summary>Tworzy obiekt klasy MDTWplatySzczegoly na podstawie zadanych wartości pól</summary>
		public MDTWplatySzczegoly(string nrDec, int? nrWplaty, int? nrWplatyKol, int? nrRaty, string nrUpomnienia, Char? rodzWplaty, decimal? naleznosc, DateTime? terminPlatnosci, Char? rodzStawki, decimal? stawka, int? iloscDni, DateTime? dataOd, DateTime? dataDo, decimal? odsetki, string oper, DateTime? dataCzas) 
		{
            // These defaults are replaced by the assignments below, so a null argument leaves the
            // field null rather than "" or 0.
            this.nrDec = "";
            this.nrWplaty = 0;
            this.nrWplatyKol = 0;
            this.rodzWplaty = '\x0';
            this.naleznosc = 0;
            this.rodzStawki = '\x0';
            this.stawka = 0;
            this.iloscDni = 0;
            this.odsetki = 0;
            this.oper = "";
            this.dataCzas = DateTime.MinValue;
		
		// Assigned field by field from the arguments with no validation. Key fields may therefore
		// be null, and the key queries then bind them as DBNull.
		this.nrDec = nrDec; 
		this.nrWplaty = nrWplaty; 
		this.nrWplatyKol = nrWplatyKol; 
		this.nrRaty = nrRaty; 
		this.nrUpomnienia = nrUpomnienia; 
		this.rodzWplaty = rodzWplaty; 
		this.naleznosc = naleznosc; 
		this.terminPlatnosci = terminPlatnosci; 
		this.rodzStawki = rodzStawki; 
		this.stawka = stawka; 
		this.iloscDni = iloscDni; 
		this.dataOd = dataOd; 
		this.dataDo = dataDo; 
		this.odsetki = odsetki; 
		this.oper = oper; 
		this.dataCzas = dataCzas;
		} 

		///<summary>Tworzy obiekt klasy MDTWplatySzczegoly bez ustawiania wartości pól</summary>
		public MDTWplatySzczegoly() 
		{
            // Gives non-key text and numeric fields "" or 0, and dataCzas gets DateTime.MinValue.
            // nrRaty, nrUpomnienia, terminPlatnosci, dataOd and dataDo stay null.
            // DataRow2MDTWplatySzczegoly relies on these values when a column fails to convert.
            nrDec = "";
            nrWplaty = 0;
            nrWplatyKol = 0;
            rodzWplaty = '\x0';
            naleznosc = 0;
            rodzStawki = '\x0';
            stawka = 0;
            iloscDni = 0;
            odsetki = 0;
            oper = "";
            dataCzas = DateTime.MinValue;		
		} 

		///<summary>Odczytuje wszystkie obiekty z bazy danych i zwraca jako DataSet</summary>
		public static DataSet DajWszystko(DataSet ds) { 
			// Fills or creates the DataTable named MDTWplatySzczegoly in ds with every row of the
			// table, with no filter.
			baza.PolDajDS_DA("select nrDec, nrWplaty, nrWplatyKol, nrRaty, nrUpomnienia, rodzWplaty, naleznosc, terminPlatnosci, rodzStawki, stawka, iloscDni, dataOd, dataDo, odsetki, oper, dataCzas from MDTWplatySzczegoly" 
			 ,"MDTWplatySzczegoly", ds);
            // Column lookup by name ignores case, so "NrDec" finds the selected nrDec. The
            // composite key lets callers use Rows.Find with three values, and a duplicate key in
            // the data would make this assignment throw.
            ds.Tables["MDTWplatySzczegoly"].PrimaryKey = new DataColumn[] { ds.Tables["MDTWplatySzczegoly"].Columns["NrDec"], ds.Tables["MDTWplatySzczegoly"].Columns["NrWplaty"], ds.Tables["MDTWplatySzczegoly"].Columns["NrWplatyKol"] };
			return ds;
		}

		///<summary>Odczytuje obiekt o zadanym kluczu z bazy danych i zwraca jego reprezentację
		///w postaci obiektu klasy MDTWplatySzczegoly</summary> 
		public static MDTWplatySzczegoly DajObiekt(string nrDec, int? nrWplaty, int? nrWplatyKol) {
			// Each parameter is passed as a triple of value (or DBNull for null), DbType and size.
			// Strings use their length as the size and ints use 4, for example nrDec "AB" gives
			// size 2. A null key value becomes DBNull, and the equality in the SQL does not match
			// NULL, so the lookup then finds nothing.
			DataTable dt = baza.PolDajDT_DA("select nrDec, nrWplaty, nrWplatyKol, nrRaty, nrUpomnienia, rodzWplaty, naleznosc, terminPlatnosci, rodzStawki, stawka, iloscDni, dataOd, dataDo, odsetki, oper, dataCzas from MDTWplatySzczegoly where NrDec=@0 AND NrWplaty=@1 AND NrWplatyKol=@2",nrDec==null ? DBNull.Value : (object) nrDec, DbType.AnsiString, (nrDec == null ? 1 : nrDec.Length), nrWplaty==null ? DBNull.Value : (object) nrWplaty,DbType.Int32, (nrWplaty == null ? 1 : 4), nrWplatyKol==null ? DBNull.Value : (object) nrWplatyKol,DbType.Int32, (nrWplatyKol == null ? 1 : 4));
			// Returns null when no row matches; otherwise only the first row returned is
			// converted.
			MDTWplatySzczegoly res=null;
				if (dt.Rows.Count > 0)
					res=DataRow2MDTWplatySzczegoly(dt.Rows[0]);
            return res; 
		}

		///<summary>Sprawdza czy istnieje w bazie danych obiekt o podanym kluczu</summary> 
		public static bool CzyIstnieje(string nrDec, int? nrWplaty, int? nrWplatyKol) {
			// The same parameter triples as DajObiekt, but only the count is fetched, so no object
			// is built.
			int ile=baza.PolDajInt("select count(*) from MDTWplatySzczegoly where NrDec=@0 AND NrWplaty=@1 AND NrWplatyKol=@2",nrDec==null ? DBNull.Value : (object) nrDec, DbType.AnsiString, (nrDec == null ? 1 : nrDec.Length), nrWplaty==null ? DBNull.Value : (object) nrWplaty,DbType.Int32, (nrWplaty == null ? 1 : 4), nrWplatyKol==null ? DBNull.Value : (object) nrWplatyKol,DbType.Int32, (nrWplatyKol == null ? 1 : 4));
			return ile > 0; 
		}

		///<summary>Dopisuje obiekt do bazy danych</summary>
		public bool Dopisz() {
            // @0 to @14 bind the fields in column order, but @14 (Oper) is bound from upr.Login,
            // not from the oper field, and DataCzas comes from the server's GetDate(), so those
            // two fields on the object are not written. Decimal fields go through DecimalParameter
            // with their own numeric arguments, and rodzWplaty and rodzStawki are sent as
            // fixed-length strings of size 1.
            baza.PolBezW("insert into MDTWplatySzczegoly(NrDec, NrWplaty, NrWplatyKol, NrRaty, NrUpomnienia, RodzWplaty, Naleznosc, TerminPlatnosci, RodzStawki, Stawka, IloscDni, DataOd, DataDo, Odsetki, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, @11, @12, @13, @14, GetDate())"
				,nrDec==null ? DBNull.Value : (object) nrDec, DbType.AnsiString, (nrDec == null ? 1 : nrDec.Length), nrWplaty==null ? DBNull.Value : (object) nrWplaty,DbType.Int32, (nrWplaty == null ? 1 : 4), nrWplatyKol==null ? DBNull.Value : (object) nrWplatyKol,DbType.Int32, (nrWplatyKol == null ? 1 : 4), nrRaty==null ? DBNull.Value : (object) nrRaty,DbType.Int32, (nrRaty == null ? 1 : 4), nrUpomnienia==null ? DBNull.Value : (object) nrUpomnienia, DbType.AnsiString, (nrUpomnienia == null ? 1 : nrUpomnienia.Length), rodzWplaty==null ? DBNull.Value : (object) rodzWplaty,DbType.StringFixedLength, (rodzWplaty == null ? 1 : 1), new DecimalParameter(naleznosc == null ? DBNull.Value : (object)naleznosc,8,2), DbType.Decimal, 5
				,terminPlatnosci==null ? DBNull.Value : (object) terminPlatnosci,DbType.DateTime, (terminPlatnosci == null ? 1 : 4), rodzStawki==null ? DBNull.Value : (object) rodzStawki,DbType.StringFixedLength, (rodzStawki == null ? 1 : 1), new DecimalParameter(stawka == null ? DBNull.Value : (object)stawka,6,4), DbType.Decimal, 5
				,iloscDni==null ? DBNull.Value : (object) iloscDni,DbType.Int32, (iloscDni == null ? 1 : 4), dataOd==null ? DBNull.Value : (object) dataOd,DbType.DateTime, (dataOd == null ? 1 : 4), dataDo==null ? DBNull.Value : (object) dataDo,DbType.DateTime, (dataDo == null ? 1 : 4), new DecimalParameter(odsetki == null ? DBNull.Value : (object)odsetki,8,4), DbType.Decimal, 5
				, upr.Login, DbType.AnsiString, upr.Login.Length);
			// Returns true whenever PolBezW returns, so the result carries no information about
			// how many rows were inserted.
			return true; 
		}
		
		///<summary>Modyfikuje wszystkie pola obiektu w bazie danych (z wyjątkiem pól klucza głównego)</summary> 
		public bool Modyfikuj() {
            // The key columns appear in SET (@0–@2) and in WHERE (@15–@17) with the same field
            // values, so the row keeps its key. A changed key on the object targets a different
            // row, or none. Oper is again taken from upr.Login and DataCzas from GetDate().
            baza.PolBezW("update MDTWplatySzczegoly set NrDec=@0, NrWplaty=@1, NrWplatyKol=@2, NrRaty=@3, NrUpomnienia=@4, RodzWplaty=@5, Naleznosc=@6, TerminPlatnosci=@7, RodzStawki=@8, Stawka=@9, IloscDni=@10, DataOd=@11, DataDo=@12, Odsetki=@13, Oper=@14, DataCzas=GetDate() where NrDec=@15 and NrWplaty=@16 and NrWplatyKol=@17"
				,nrDec==null ? DBNull.Value : (object) nrDec, DbType.AnsiString, (nrDec == null ? 1 : nrDec.Length), nrWplaty==null ? DBNull.Value : (object) nrWplaty,DbType.Int32, (nrWplaty == null ? 1 : 4), nrWplatyKol==null ? DBNull.Value : (object) nrWplatyKol,DbType.Int32, (nrWplatyKol == null ? 1 : 4), nrRaty==null ? DBNull.Value : (object) nrRaty,DbType.Int32, (nrRaty == null ? 1 : 4), nrUpomnienia==null ? DBNull.Value : (object) nrUpomnienia, DbType.AnsiString, (nrUpomnienia == null ? 1 : nrUpomnienia.Length), rodzWplaty==null ? DBNull.Value : (object) rodzWplaty,DbType.StringFixedLength, (rodzWplaty == null ? 1 : 1), new DecimalParameter(naleznosc == null ? DBNull.Value : (object)naleznosc,8,2), DbType.Decimal, 5
				,terminPlatnosci==null ? DBNull.Value : (object) terminPlatnosci,DbType.DateTime, (terminPlatnosci == null ? 1 : 4), rodzStawki==null ? DBNull.Value : (object) rodzStawki,DbType.StringFixedLength, (rodzStawki == null ? 1 : 1), new DecimalParameter(stawka == null ? DBNull.Value : (object)stawka,6,4), DbType.Decimal, 5
				,iloscDni==null ? DBNull.Value : (object) iloscDni,DbType.Int32, (iloscDni == null ? 1 : 4), dataOd==null ? DBNull.Value : (object) dataOd,DbType.DateTime, (dataOd == null ? 1 : 4), dataDo==null ? DBNull.Value : (object) dataDo,DbType.DateTime, (dataDo == null ? 1 : 4), new DecimalParameter(odsetki == null ? DBNull.Value : (object)odsetki,8,4), DbType.Decimal, 5
				, upr.Login, DbType.AnsiString, upr.Login.Length
				, nrDec==null ? DBNull.Value : (object) nrDec, DbType.AnsiString, (nrDec == null ? 1 : nrDec.Length), nrWplaty==null ? DBNull.Value : (object) nrWplaty,DbType.Int32, (nrWplaty == null ? 1 : 4), nrWplatyKol==null ? DBNull.Value : (object) nrWplatyKol,DbType.Int32, (nrWplatyKol == null ? 1 : 4));
			// Returns true even if the WHERE clause matched no row.
			return true;
		}

		///<summary>usówa obiekt do bazy danych</summary>
		public bool Usun() {
            // The connection and transaction are opened before the update, so the stamping update
            // and the delete commit or roll back together.
            baza.OtworzPolaczenie();
            // flaga records whether this call opened the transaction. Only then does the method
            // commit or roll back and close; otherwise the transaction and connection are left to
            // whoever holds them.
            bool flaga = baza.OtworzTransakcje();
            // Sets the in-memory oper and dataCzas. Modyfikuj binds upr.Login and GetDate()
            // itself, so the row gets the login and server time whatever these hold.
            oper = upr.Login;
            dataCzas = DateTime.Now;

            try {
                // Stamps the row with the current operator and time immediately before it is
                // deleted, within the same transaction.
                Modyfikuj();

                // Deletes by the full three-part key, so at most the one row identified by this
                // object is removed.
                baza.PolBezW("delete from MDTWplatySzczegoly where NrDec=@0 and NrWplaty=@1 and NrWplatyKol=@2 "
                , nrDec == null ? DBNull.Value : (object)nrDec, DbType.AnsiString, (nrDec == null ? 1 : nrDec.Length), nrWplaty == null ? DBNull.Value : (object)nrWplaty, DbType.Int32, (nrWplaty == null ? 1 : 4), nrWplatyKol == null ? DBNull.Value : (object)nrWplatyKol, DbType.Int32, (nrWplatyKol == null ? 1 : 4));

                if (flaga) {
                    // Commit happens only after both statements succeed.
                    baza.ZamknijTransakcje(true);
                    baza.ZamknijPolaczenie();
                }
            } catch (Exception e) {
                if (flaga) {
                    // Any failure in the update or the delete rolls back both, and the exception
                    // is then rethrown to the caller.
                    baza.ZamknijTransakcje(false);
                    baza.ZamknijPolaczenie();
                }
                throw e;
            }

            return true;
		}
	
		///<summary>Tworzy obiekt klasy MDTWplatySzczegoly na podstawie podanego wiersza z bazy danych</summary> 						  
		public static MDTWplatySzczegoly DataRow2MDTWplatySzczegoly(System.Data.DataRow dr) {
			// The outer try turns a failure outside the per-column blocks into a null result. The
			// inner blocks handle missing or malformed columns one at a time.
			try { 
			MDTWplatySzczegoly x=new MDTWplatySzczegoly();
            // Each column sits in its own try, so a missing column or failed parse leaves the
            // constructor default and the other fields are still read. For example, a row without
            // NrRaty yields nrRaty null, and an unparsable Naleznosc leaves naleznosc at 0.
            try { x.nrDec = (dr.IsNull("NrDec")?null:dr["NrDec"].ToString()); } catch { }
            try { x.nrWplaty = (dr.IsNull("NrWplaty")?(int?)null:int.Parse(dr["NrWplaty"].ToString())); } catch { }
            try { x.nrWplatyKol = (dr.IsNull("NrWplatyKol")?(int?)null:int.Parse(dr["NrWplatyKol"].ToString())); } catch { }
            try { x.nrRaty = (dr.IsNull("NrRaty")?(int?)null:int.Parse(dr["NrRaty"].ToString())); } catch { }
            try { x.nrUpomnienia = (dr.IsNull("NrUpomnienia")?null:dr["NrUpomnienia"].ToString()); } catch { }
            // Takes only the first character of the text. An empty string throws inside the try,
            // so rodzWplaty keeps '\0'.
            try { x.rodzWplaty = (dr.IsNull("RodzWplaty")?(char?)null:dr["RodzWplaty"].ToString()[0]); } catch { }
            try { x.naleznosc = (dr.IsNull("Naleznosc")?(decimal?)null:decimal.Parse(dr["Naleznosc"].ToString())); } catch { }
            // Dates are converted through ToString and DateTime.Parse, so the round trip depends
            // on the current culture formatting and parsing the same way.
            try { x.terminPlatnosci = (dr.IsNull("TerminPlatnosci")?(DateTime?)null:DateTime.Parse(dr["TerminPlatnosci"].ToString())); } catch { }
            try { x.rodzStawki = (dr.IsNull("RodzStawki")?(char?)null:dr["RodzStawki"].ToString()[0]); } catch { }
            try { x.stawka = (dr.IsNull("Stawka")?(decimal?)null:decimal.Parse(dr["Stawka"].ToString())); } catch { }
            try { x.iloscDni = (dr.IsNull("IloscDni")?(int?)null:int.Parse(dr["IloscDni"].ToString())); } catch { }
            try { x.dataOd = (dr.IsNull("DataOd")?(DateTime?)null:DateTime.Parse(dr["DataOd"].ToString())); } catch { }
            try { x.dataDo = (dr.IsNull("DataDo")?(DateTime?)null:DateTime.Parse(dr["DataDo"].ToString())); } catch { }
            try { x.odsetki = (dr.IsNull("Odsetki")?(decimal?)null:decimal.Parse(dr["Odsetki"].ToString())); } catch { }
            try { x.oper = (dr.IsNull("Oper")?null:dr["Oper"].ToString()); } catch { }
            try { x.dataCzas = (dr.IsNull("DataCzas")?(DateTime?)null:DateTime.Parse(dr["DataCzas"].ToString())); } catch { }
			return x;
			} catch { return null; }
		}

		///<summary>Zwraca indeks obiektu x w tabeli dt (-1 jeśli go nie odnaleziono)</summary>
		public static int SzukajPozWDT(MDTWplatySzczegoly x, DataTable dt) {
            // A null x is reported as not found (-1) without scanning dt.
            if (x != null) {
                int i = 0;
                // Linear scan comparing the three key columns as text. A DBNull cell and a null
                // int? both give "" from ToString, so a null key field matches a NULL cell. For
                // example, nrWplaty 5 matches a cell holding 5 because both give "5".
                for (; i < dt.Rows.Count &&
                  (dt.Rows[i]["NrDec"].ToString() != x.nrDec.ToString() ||
                  dt.Rows[i]["NrWplaty"].ToString() != x.nrWplaty.ToString() ||
                  dt.Rows[i]["NrWplatyKol"].ToString() != x.nrWplatyKol.ToString()); i++) ;
                // Reaching dt.Rows.Count means the loop found no row, so -1 is returned; otherwise
                // i is the index of the first match.
                if (i != dt.Rows.Count)
                    return i;
                else
                    return -1;
            } else {
                return -1;
            }
		}

		///<summary>Szuka obiektu w tabeli dt, którego pole określone przez nazwaKolumny ma wartość wartKolumny. Szukanie liniowe.
		///Jeżeli nie znajdzie, zwraca null, jeżeli znajdzie - tworzy odpowiadający mu obiekt.</summary>
		public static MDTWplatySzczegoly SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt) {
			// Any error, such as an unknown column name or a null dt, is swallowed and reported as
			// null, the same as "not found".
			try{ 
				int i=0; 
				while(i<dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny) i++; 
				// Only the first row whose cell text equals wartKolumny is converted; later
				// matches are ignored.
				if(i == dt.Rows.Count) return null; 
				return DataRow2MDTWplatySzczegoly(dt.Rows[i]);
			}
			catch {return null;} 
		}

        ///<summary>Pobiera pojedynczy obiekt z bazy danych o kluczu (key1,..,keyN), gdzie N jest liczbą pól klucza. Gdy nie znajdzie obietku zwraca null.</summary>
        public IKlasaDziedzinowa I_PobierzObiekt(string klucz) { return null; }

        ///<summary>Sprawdza czy dla klasy istnieje wpis w tabeli Specyfikatorow z kluczem (key1,..,keyN), gdzie N jest liczbą pól klucza</summary>
        public bool I_SprawdzPoprawnosc(string klucz) { return false; }

        ///<summary>Pobiera pojedynczy obiekt ze Specyfikatorów o kluczu (key1,..,keyN), gdzie N jest liczbą pól klucza. Jeżeli udało się obietk znaleźć zwraca opis, w przeciwnym wypadku pusty ciąg</summary>
        public string I_PobierzOpis(string klucz) { return ""; }

        ///<summary>Zwraca wartość klucza głównego</summary>
        public string I_DajKlucz() { return ""; }

        #region Własne metody biznesowe

        /// <summary>
        /// Filters only by the decision and by nrWplaty equal to wplata.nrKol, with no condition on
        /// rodzWplaty. rodzStawki is replaced by a text label. A rate code P, O, U, M, W or H gives
        /// "code - label", for example 'U' gives "U - Ustawowe". Otherwise the label comes from
        /// rodzWplaty '1', '2' or '3', and anything else gives ''. A NULL rodzStawki matches no
        /// WHEN, so it falls through to the rodzWplaty labels.
        /// </summary>
        public static DataSet DajWszystkoRodzWplatyO(MDTWplaty wplata, DataSet ds) {
            baza.PolDajDS_DA(
                @"select nrDec, nrWplaty, nrWplatyKol, nrRaty, nrUpomnienia, rodzWplaty, naleznosc, terminPlatnosci, 
                case(rodzstawki) 
                    when 'P' then 'P - Podatkowe' 
                    when 'O' then 'O - Obniżone podatkowe' 
                    when 'U' then 'U - Ustawowe' when 'M' then 'M - Maksymalne' 
                    when 'W' then 'W - Wewnętrzne' 
                    when 'H' then 'H - Handlowe' 
                    else 
                        case(rodzWplaty)
                            WHEN '1' THEN 'Opłata komornicza - decyzja'                         
                            WHEN '2' THEN 'Opłata komornicza - odsetki'                         
                            WHEN '3' THEN 'Opłata komornicza - upomnienie'                         
                            ELSE ''
                        end
                    end rodzStawki, stawka, iloscDni, dataOd, dataDo, odsetki, oper, dataCzas from MDTWplatySzczegoly where nrDec = @0 and nrWplaty = @1", "MDTWplatySzczegoly", ds,
                wplata.nrDec,DbType.String,wplata.nrDec.Length,wplata.nrKol,DbType.Int32,4);
            // Same composite key as DajWszystko. Callers get the labelled rodzStawki column, not
            // the raw code.
            ds.Tables["MDTWplatySzczegoly"].PrimaryKey = new DataColumn[] { ds.Tables["MDTWplatySzczegoly"].Columns["NrDec"], ds.Tables["MDTWplatySzczegoly"].Columns["NrWplaty"], ds.Tables["MDTWplatySzczegoly"].Columns["NrWplatyKol"] };
            return ds;
        }

        public static DataTable DajWplatySzczegolyDlaUpomnienia(string nrUpom) {
            // Returns every column of the rows whose nrUpomnienia equals nrUpom, in a new
            // DataTable rather than a shared DataSet.
            return baza.PolDajDT_DA("select * from MDTWplatySzczegoly where nrUpomnienia = @0",nrUpom, DbType.String, nrUpom.Length);
        }

        public static bool CzySaRodzWplatyO(MDTWplaty wplata) {
            // Matches nrWplaty against wplata.nrKol and counts only rows with rodzWplaty 'O'. True
            // when at least one exists.
            return baza.PolDajInt("select count(*) from MDTWplatySzczegoly where nrDec = @0 and nrWplaty = @1 and rodzWplaty = 'O'",wplata.nrDec,DbType.String,wplata.nrDec.Length,wplata.nrKol,DbType.Int32,4) > 0;
        }

        /// <summary>Wartość na podstawie nrDec, nrWplaty i rodzWplaty. Odsetki plus wartość należności. A nie jest to implementacja IWartosc!</summary>
        public static decimal DajWartosc(string nrDec, int? nrWplaty, string rodzWplaty) {
            // The rodzWplaty parameter is given size 4 whatever the string's length. The query is
            // not limited to one row.
            DataTable dt = baza.PolDajDT_DA("select nrDec, nrWplaty, nrWplatyKol, nrRaty, nrUpomnienia, rodzWplaty, naleznosc, terminPlatnosci, rodzStawki, stawka, iloscDni, dataOd, dataDo, odsetki, oper, dataCzas from MDTWplatySzczegoly where NrDec=@0 AND NrWplaty=@1 AND rodzWplaty=@2", nrDec == null ? DBNull.Value : (object)nrDec, DbType.AnsiString, (nrDec == null ? 1 : nrDec.Length), nrWplaty == null ? DBNull.Value : (object)nrWplaty, DbType.Int32, (nrWplaty == null ? 1 : 4),rodzWplaty == null ? DBNull.Value : (object)rodzWplaty,DbType.String,(rodzWplaty == null ? 1 : 4));
            // Only the first returned row counts when several share nrDec, nrWplaty and
            // rodzWplaty.
            MDTWplatySzczegoly res = null;
            if (dt.Rows.Count > 0)
                res = DataRow2MDTWplatySzczegoly(dt.Rows[0]);

            // Null amounts count as zero. For example, naleznosc 100.00 with odsetki null gives
            // 100.00, and no matching row gives 0.
            if (res != null)
                return (res.naleznosc ?? Decimal.Zero) + (res.odsetki ?? Decimal.Zero);
            else
                return Decimal.Zero;
        }

        /// <summary>Zwraca sumę wszystkich wpłat dla decyzji zadanego rodzaju, bez naliczonych na ten moment odsetek, na dzień naDzien (przesunięty o 1 wstecz, gdy przesuwaj)</summary>
        public static decimal DajSumeWplat(MDTDecyzje decyzja, string[] rodzaje, DateTime? naDzien = null, bool przesuwaj = false) {
            // Builds a SQL IN list by doubling single quotes in each entry and treating null as
            // "". For example, {"O","P"} becomes ('O','P') once the trailing comma is cut at the
            // Substring step.
            string rodzajeW = "(";
            for (int i = 0; i < rodzaje.Length; ++i) {
                rodzajeW += "'" + (rodzaje[i] ?? "").Replace("'", "''") + "'";
                rodzajeW += ",";
            }
            // Replaces the final comma with the closing parenthesis. This assumes rodzaje has at
            // least one element.
            rodzajeW = rodzajeW.Substring(0, rodzajeW.Length - 1) + ")";

            DataSet ds = null;
            // With no date, every matching detail row of the decision is summed, whatever the date
            // of its payment.
            if (naDzien == null || !naDzien.HasValue)
                ds = baza.PolDajDS_DA("select sum(Naleznosc) from MDTWplatySzczegoly where nrDec = @0 and rodzWplaty in " + rodzajeW, decyzja.nrDec, DbType.String, decyzja.nrDec.Length);
            else {
                DateTime naDzien2;
                // przesuwaj moves the cut-off one day back, so a naDzien of day D with przesuwaj
                // counts payments dated up to D minus one day.
                if (przesuwaj)
                    naDzien2 = naDzien.Value.AddDays(-1);
                else
                    naDzien2 = naDzien.Value;
                // Joins each detail row to its MDTWplaty row by nrDec and NrWplaty = NrKol and
                // keeps payments whose Data is on or before the cut-off. Detail rows without a
                // matching MDTWplaty row drop out.
                ds = baza.PolDajDS_DA("select sum(ws.Naleznosc) from MDTWplatySzczegoly ws, MDTWplaty w where ws.nrDec = @0 and ws.rodzWplaty in " + rodzajeW + " and w.nrdec=ws.nrdec and ws.NrWplaty=w.NrKol and w.data <= @1", decyzja.nrDec, DbType.String, decyzja.nrDec.Length, naDzien2, DbType.DateTime, 4);
            }

            // SUM over no rows yields NULL, which is returned as 0.
            if (ds.Tables[0].Rows[0].IsNull(0))
                return Decimal.Zero;
            else
                return decimal.Parse(ds.Tables[0].Rows[0][0].ToString());
        }

        /// <summary>Zwraca sumę wszystkich wpłat dla decyzji zadanego rodzaju dla wpłaty wplata</summary>
        public static decimal DajSumeWplat(MDTDecyzje decyzja, MDTWplaty wplata, params string[] rodzaje) {
            // Same quoted IN list construction as the date-based overload, here from the params
            // array.
            string rodzajeW = "(";
            for (int i = 0; i < rodzaje.Length; ++i) {
                rodzajeW += "'" + (rodzaje[i] ?? "").Replace("'", "''") + "'";
                rodzajeW += ",";
            }
            rodzajeW = rodzajeW.Substring(0, rodzajeW.Length - 1) + ")";


            // Restricted to a single payment through wplata.nrKol.Value, which must be set. No
            // date filter applies.
            DataSet ds = baza.PolDajDS_DA("select sum(Naleznosc) from MDTWplatySzczegoly where nrDec = @0 and nrWplaty=@1 and rodzWplaty in " + rodzajeW, decyzja.nrDec, DbType.String, decyzja.nrDec.Length, wplata.nrKol.Value, DbType.Int32, 4);

            if (ds.Tables[0].Rows[0].IsNull(0))
                return Decimal.Zero;
            else
                return decimal.Parse(ds.Tables[0].Rows[0][0].ToString());
        }


        /// <summary>Zwraca sumę odsetek obniżonych podatkowych (O) dla wpłaty wplata decyzji</summary>
        public static decimal DajSumeOdsetek(MDTDecyzje decyzja, MDTWplaty wplata) {
            // Sums Odsetki, not Naleznosc, for rodzWplaty 'O' rows of one payment. No rows gives
            // 0.
            DataSet ds = baza.PolDajDS_DA("select sum(Odsetki) from MDTWplatySzczegoly where nrDec = @0 and nrWplaty=@1 and rodzWplaty='O'", decyzja.nrDec, DbType.String, decyzja.nrDec.Length, wplata.nrKol.Value, DbType.Int32, 4);
            if (ds.Tables[0].Rows[0].IsNull(0))
                return Decimal.Zero;
            else
                return decimal.Parse(ds.Tables[0].Rows[0][0].ToString());
        }

        /// <summary>Zwraca sumę wszystkich odsetek obniżonych podatkowych dla decyzji do dnia doDaty przy ratach. Tak na wszelki wypadek</summary>
        public static decimal DajSumeOdsetekRat(MDTDecyzje decyzja, DateTime doDaty) {
            // Same join and date cut-off as the overload below, limited further to rows with a
            // non-NULL NrRaty. Its result is therefore a part of that overload's total for the
            // same arguments.
            DataSet ds = baza.PolDajDS_DA("select sum(ws.Odsetki) from MDTWplatySzczegoly ws, MDTWplaty w where ws.nrDec = @0 and ws.nrWplaty=w.NrKol AND ws.NrDec=w.NrDec and ws.rodzWplaty='O' and w.Data<=@1 AND ws.NrRaty IS NOT NULL", decyzja.nrDec, DbType.String, decyzja.nrDec.Length, doDaty, DbType.DateTime, 4);

            if (ds.Tables[0].Rows[0].IsNull(0))
                return Decimal.Zero;
            else
                return decimal.Parse(ds.Tables[0].Rows[0][0].ToString());
        }


        /// <summary>Zwraca sumę wszystkich odsetek obniżonych podatkowych dla decyzji do dnia doDaty bez rat</summary>
        public static decimal DajSumeOdsetek(MDTDecyzje decyzja, DateTime doDaty) {
            // Has no NrRaty condition, so detail rows with and without an installment number are
            // both summed, up to payments dated doDaty inclusive.
            DataSet ds = baza.PolDajDS_DA("select sum(ws.Odsetki) from MDTWplatySzczegoly ws, MDTWplaty w where ws.nrDec = @0 and ws.nrWplaty=w.NrKol AND ws.NrDec=w.NrDec and ws.rodzWplaty='O' and w.Data<=@1",decyzja.nrDec,DbType.String, decyzja.nrDec.Length, doDaty, DbType.DateTime,4);
            if (ds.Tables[0].Rows[0].IsNull(0))
                return Decimal.Zero;
            else
                return decimal.Parse(ds.Tables[0].Rows[0][0].ToString());
        }

        /// <summary>
        /// Computes the result of dbo.MDTDecAktualnaKwotaNaDzien, plus the Koszt of this decision's
        /// MDTUpomnienia issued up to doDaty, minus the result of dbo.MDTDecZaplaconoNaDzien.
        /// </summary>
        public static decimal DajKwoteZaleglaNaDzien(MDTDecyzje decyzja, DateTime doDaty) {
            // @0 and @1 are each used twice in the SQL and bound once. COALESCE turns "no
            // reminders" into 0, for example 500 + 0 − 300 = 200. A NULL from either function
            // makes the whole expression NULL, which is then returned as 0.
            DataSet ds = baza.PolDajDS_DA("select (dbo.MDTDecAktualnaKwotaNaDzien(@0, @1) + COALESCE((select sum(u.Koszt) from MDTUpomnienia u where u.NrDec=@0 and u.DataWyst<=@1),0) - dbo.MDTDecZaplaconoNaDzien(@0, @1))", decyzja.nrDec, DbType.String, decyzja.nrDec.Length, doDaty, DbType.DateTime, 4);

            if (ds.Tables[0].Rows[0].IsNull(0))
                return Decimal.Zero;
            else
                return decimal.Parse(ds.Tables[0].Rows[0][0].ToString());
        }

        /// <summary>Usuwa obiekt wraz z podległymi mu obiektami</summary>
        public static bool Usun(MDTWplaty wplata) {
            // Mirrors the instance Usun, but covers every detail row of one payment (NrDec and
            // NrWplaty = wplata.nrKol) rather than a single key.
            baza.OtworzPolaczenie();
            // As in the instance Usun, commit, rollback and close happen only if this call opened
            // the transaction.
            bool flaga = baza.OtworzTransakcje();

            try {
                // Stamps Oper and DataCzas on all the payment's rows first, inside the
                // transaction, so the stamp and the delete succeed or fail together.
                baza.PolBezW("update MDTWplatySzczegoly set Oper=@0, DataCzas=GetDate() where NrDec=@1 and NrWplaty=@2"
                    , upr.Login, DbType.String, upr.Login.Length, wplata.nrDec == null ? DBNull.Value : (object)wplata.nrDec, DbType.AnsiString, wplata.nrDec == null ? 1 : wplata.nrDec.Length, wplata.nrKol == null ? DBNull.Value : (object)wplata.nrKol, DbType.Int32, wplata.nrKol == null ? 1 : 4);

                // Removes all detail rows of the payment. Zero matching rows is not an error and
                // the method still returns true.
                baza.PolBezW("delete from MDTWplatySzczegoly where NrDec=@0 and NrWplaty=@1"
                    , wplata.nrDec == null ? DBNull.Value : (object)wplata.nrDec, DbType.AnsiString, wplata.nrDec == null ? 1 : wplata.nrDec.Length, wplata.nrKol == null ? DBNull.Value : (object)wplata.nrKol, DbType.Int32, wplata.nrKol == null ? 1 : 4);

                if (flaga) {
                    baza.ZamknijTransakcje(true);
                    baza.ZamknijPolaczenie();
                }
            } catch (Exception e) {
                // Rolls back both the stamp and the delete before rethrowing.
                if (flaga) {
                    baza.ZamknijTransakcje(false);
                    baza.ZamknijPolaczenie();
                }
                throw e;
            }

            return true;
        }

        #endregion

        /// <summary>
        /// Loads the rows of one decision and payment into a DataTable named by the caller. Several
        /// payments can then sit side by side in one DataSet under different names.
        /// </summary>
        public static DataSet DajWszystkoDlaWplaty(DataSet ds, string tabela, string nrDec, int nrWplaty) {
            baza.PolDajDS_DA("select nrDec, nrWplaty, nrWplatyKol, nrRaty, nrUpomnienia, rodzWplaty, naleznosc, terminPlatnosci, rodzStawki, stawka, iloscDni, dataOd, dataDo, odsetki, oper, dataCzas from MDTWplatySzczegoly where nrDec=@0 AND nrWplaty=@1"
             , tabela, ds,
                 nrDec, DbType.String, nrDec.Length,
                 nrWplaty,DbType.Int32,4);
            // The composite key is set on the caller-named table, so reusing a name that already
            // holds rows with the same key would make this assignment throw.
            ds.Tables[tabela].PrimaryKey = new DataColumn[] { ds.Tables[tabela].Columns["NrDec"], ds.Tables[tabela].Columns["NrWplaty"], ds.Tables[tabela].Columns["NrWplatyKol"] };
            return ds; 

        }
    
    }
}
