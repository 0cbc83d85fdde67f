/*
 * Serves a small dictionary table, CZSlowniki, whose rows are keyed by the pair Typ and Kod. A
 * permission-checked controller opens the dictionary forms, seeds default entries and loads the
 * data the forms show. A domain class maps table rows to objects and runs the lookup, insert,
 * update and delete SQL. All database work goes through the static baza and upr handles, so
 * SetBaza and SetUprawnienia must run before any static or instance method of CZSlowniki. Seeding
 * goes through DopiszGdyBrak, which calls CzyIstnieje and then Dopisz only for keys that are
 * absent.
 */
using System;
using System.Data;
using System.Windows.Forms;

using Infra.Bazy;
using Infra.Standardy;
using Infra.Formy;
using Infra.Bezpieczenstwo;
using Infra.Czynsze;

namespace Infra.Czynsze {

	[ InfraExecutable("CZM", "Czynsze") ]
	[ DbVersion(2, 93)]
	public class CntrlCZSlowniki {
		/// <summary>
		/// Permission context, used for checks here and passed to every form this controller
		/// creates.
		/// </summary>
		Uprawnienia upr;
		public CZSlowniki czSlowniki;
		/// <summary>
		/// Set by Szukaj before the search form is built with this controller, so they carry the
		/// requested type and code into that form.
		/// </summary>
		public string typ, kod;

		public CntrlCZSlowniki(Uprawnienia pUpr) {
			upr = pUpr;
		}
		
		public static CntrlCZSlowniki DajUchwyt(Uprawnienia pUpr) {			
			return new CntrlCZSlowniki(pUpr);
		}

		[ InfraExecutable("CZM", "Czynsze: Slowniki specjalne (dane stałe)")]
		[ InfraPerm("CZYNSZE", "SLOWNIKI", "WIDOK")]
		public void PokazSlownik() {
			// The triple checked here matches the InfraPerm attribute; on denial only a message is
			// shown and nothing is seeded.
			if(upr.CzyUprawniony("CZYNSZE", "SLOWNIKI", "WIDOK")) {
				// Seeding runs before the form opens, so the defaults exist in the database even
				// if the user closes the form straight away.
				WpiszWartosciDomyslne();
				FrmCZSlowniki fKon = new FrmCZSlowniki(upr, this);
				fKon.ShowDialog(null);
			}
			else OknaDialogowe.BrakUprawnieniaDoFunkcji();			
		}

		public DSCZSlowniki DajDane(DSCZSlowniki ds) {
			// The caller's dataset is cleared first, so any earlier list rows and entries are
			// discarded before the three dictionary types are added and all entries are reloaded.
			ds.Clear();
			ds.WykazSlownikow.AddWykazSlownikowRow("LOKALERODZAJWPISU", "Lokale: Dopuszczlne rodzaje wpisu");
			ds.WykazSlownikow.AddWykazSlownikowRow("LOKATORZYRODZAJWPISU", "Lokatorzy: Dopuszczalne rodzaje wpisu");
			ds.WykazSlownikow.AddWykazSlownikowRow("SLSTREFA", "Budynki: Dopuszczalne strefy");
			CZSlowniki.DajWszystko(ds);
			return ds;
		}

		public void WpiszWartosciDomyslne() {
			// Each entry is inserted only if its type and code pair is absent, so repeated calls
			// add nothing and an existing row keeps its own name; both numbers are seeded as 0.
			CZSlowniki.DopiszGdyBrak("LOKALERODZAJWPISU", "1", "Wprowadzenie do ewidencji", 0, 0);
			CZSlowniki.DopiszGdyBrak("LOKALERODZAJWPISU", "2", "Zmiana powierzchni wynikajaca z pomiaru", 0, 0);
			CZSlowniki.DopiszGdyBrak("LOKALERODZAJWPISU", "3", "Zmiana powierzchni wynikajaca z inwentaryzacji", 0, 0);
			CZSlowniki.DopiszGdyBrak("LOKALERODZAJWPISU", "4", "Zmiana standardu lokalu", 0, 0);	
			CZSlowniki.DopiszGdyBrak("LOKALERODZAJWPISU", "5", "Zdjecie z ewidencji", 0, 0);	

			CZSlowniki.DopiszGdyBrak("LOKATORZYRODZAJWPISU", "11", "Zasiedlenie lokalu", 0, 0);
			CZSlowniki.DopiszGdyBrak("LOKATORZYRODZAJWPISU", "12", "Zmiana powierzchni wynikajaca z pomiaru", 0, 0);
			CZSlowniki.DopiszGdyBrak("LOKATORZYRODZAJWPISU", "13", "Zmiana powierzchni wynikajaca z inwentaryzacji", 0, 0);
			CZSlowniki.DopiszGdyBrak("LOKATORZYRODZAJWPISU", "14", "Zmiana stanu technicznego", 0, 0);
			CZSlowniki.DopiszGdyBrak("LOKATORZYRODZAJWPISU", "15", "Wykup lokalu", 0, 0);
			CZSlowniki.DopiszGdyBrak("LOKATORZYRODZAJWPISU", "16", "Zwolnienie lokalu", 0, 0);
		}

		//Odpalenie formy z parametrem okna rodzica
		public void PokazSlownik(IWin32Window oknoRodzica) {
			// Unlike the parameterless overload, this one checks the INFRA/INFRA/INFRA triple and
			// does not seed defaults.
			if(upr.CzyUprawniony("INFRA", "INFRA", "INFRA")) {
			FrmCZSlowniki fKon = new FrmCZSlowniki(upr, this);
			fKon.ShowDialog(oknoRodzica);
			}
			else OknaDialogowe.BrakUprawnieniaDoFunkcji();
		}
		public CZSlowniki Dodaj(IWin32Window oknoRodzica) {
			// A new edit form is created for each call, and its result is returned unchanged.
			FrmCZSlownikiDM fd = new FrmCZSlownikiDM(upr, this);
			return fd.Dodaj(oknoRodzica);
		}
		public CZSlowniki Modyfikuj(CZSlowniki ent, IWin32Window oknoRodzica) {
			FrmCZSlownikiDM fd = new FrmCZSlownikiDM(upr, this);
            return fd.Modyfikuj(ent, oknoRodzica);
        }
		public CZSlowniki Szukaj(string pTyp, IWin32Window oknoRodzica) {
			typ = pTyp;
			// Passing null as the code means this overload always leaves kod cleared to null.
			return Szukaj(pTyp, null, oknoRodzica);
		}
		public CZSlowniki Szukaj(string pTyp, string pKod, IWin32Window oknoRodzica) {
			typ = pTyp;
			kod = pKod;
			FrmCZSlowniki fMF = new FrmCZSlowniki(upr, this);
			return fMF.Szukaj(oknoRodzica);
		}
	}		
	
	[ InitDb]
	[ InitUpr]
	public class CZSlowniki: IKlasaDziedzinowa {

		//Zdefiniowane pola z tablicy CZSlowniki
		public string typ;
		/// <summary>
		/// Together with typ, this forms the row key used by every WHERE clause and by the
		/// DataTable primary key.
		/// </summary>
		public string kod;
		public string nazwa;
		/// <summary>
		/// Nullable numbers are sent as DBNull when empty, otherwise wrapped in a Paczka with the
		/// arguments 16 and 5.
		/// </summary>
		public decimal? liczba1;
		public decimal? liczba2;
		/// <summary>
		/// Never sent from the object: inserts and updates write upr.Login and GetDate() instead.
		/// </summary>
		public string oper;
		public DateTime? dataCzas;

		//Pola wspólne dla wszystkich klas 
		static DostepBd baza;
		/// <summary>
		/// Static handles shared by every instance; they stay null until the setters are called.
		/// </summary>
		static Uprawnienia upr;
		
		# region Zarzadzanie polami wspolnymi dla klas
		static public void SetBaza(DostepBd baza1) { baza = baza1; }
		static public void SetUprawnienia(Uprawnienia upr1) { upr = upr1; }
		# endregion
		
		# region Konstruktory
		public CZSlowniki(string typ, string kod, string nazwa, decimal? liczba1, decimal? liczba2, 
			string oper, DateTime? dataCzas) {
			this.typ = typ;
			this.kod = kod;
			this.nazwa = nazwa;
			this.liczba1 = liczba1;
			this.liczba2 = liczba2;
			this.oper = oper;
			this.dataCzas = dataCzas;
		}

		public CZSlowniki() {
		}
		# endregion
		
		# region Statyczne pola klasy dziedzinowej
		static public DataSet DajWszystko(DataSet ds) {
			baza.PolDajDS_DA("select typ, kod, nazwa, liczba1, liczba2, oper, dataCzas from CZSlowniki", "CZSlowniki", ds);
			// The key is set after the fill so that Rows.Find works on (Typ, Kod); the "Typ" and
			// "Kod" lookups find the lower-case selected columns because DataColumnCollection name
			// lookup falls back to case-insensitive matching.
			ds.Tables["CZSlowniki"].PrimaryKey = 
				new DataColumn[] {ds.Tables["CZSlowniki"].Columns["Typ"], ds.Tables["CZSlowniki"].Columns["Kod"]};
			return ds;
		}
		
		static public CZSlowniki DajObiekt(string typ, string kod) {
			DataTable dt = baza.PolDajDT_DA("select typ, kod, nazwa, liczba1, liczba2, oper, dataCzas from CZSlowniki where Typ=@0 AND Kod=@1", 
				(object)typ ?? DBNull.Value, DbType.AnsiString, typ == null ? 1 : typ.Length, (object)kod ?? DBNull.Value, DbType.AnsiString,  kod == null ? 1 : kod.Length);
			CZSlowniki buf = null;
			// Returns null when no row matches, and uses only the first row otherwise.
			if(dt.Rows.Count > 0) buf = DataRow2CZSlowniki(dt.Rows[0]);
			return buf;
		}

		static public bool CzyIstnieje(string typ, string kod) {
			return baza.PolDajInt("select count(*) from CZSlowniki where Typ=@0 AND Kod=@1", (object)typ ?? DBNull.Value, DbType.AnsiString, typ == null ? 1 : typ.Length, 
				(object)kod ?? DBNull.Value, DbType.AnsiString,  kod == null ? 1 : kod.Length) > 0;
		}
		# endregion

		# region Metody klasy - realizuja pobieranie i zapisywanie danych w bazie
		public bool Dopisz() {
			// The object's oper and dataCzas fields are ignored here; the row gets the current
			// login and the server time. The method has no path that returns false.
			baza.PolBezW("insert into CZSlowniki(Typ, Kod, Nazwa, Liczba1, Liczba2, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, GetDate())", 
				(object)typ ?? DBNull.Value, DbType.AnsiString, typ == null ? 1 : typ.Length, (object)kod ?? DBNull.Value, DbType.AnsiString,  kod == null ? 1 : kod.Length,
				(object)nazwa ?? DBNull.Value, DbType.AnsiString, nazwa == null ? 1 : nazwa.Length, 
				new Paczka(liczba1.HasValue ? (object)liczba1 : DBNull.Value, 16, 5), DbType.Decimal, 5, 
				new Paczka(liczba2.HasValue ? (object)liczba2 : DBNull.Value, 16, 5), DbType.Decimal, 5,
				upr.Login, DbType.AnsiString, upr.Login.Length);
			return true;
		}
		
		public bool Modyfikuj() {
			// The WHERE clause reuses the same typ and kod as the SET clause, so the update
			// targets the row whose key equals the object's current key and leaves that key
			// unchanged.
			baza.PolBezW("update CZSlowniki set Typ=@0, Kod=@1, Nazwa=@2, Liczba1=@3, Liczba2=@4, Oper=@5, DataCzas=GetDate() where Typ=@6 and Kod=@7",
				(object)typ ?? DBNull.Value, DbType.AnsiString, typ == null ? 1 : typ.Length, (object)kod ?? DBNull.Value, DbType.AnsiString,  kod == null ? 1 : kod.Length,
				(object)nazwa ?? DBNull.Value, DbType.AnsiString, nazwa == null ? 1 : nazwa.Length, 
				new Paczka(liczba1.HasValue ? (object)liczba1 : DBNull.Value, 16, 5), DbType.Decimal, 5, 
				new Paczka(liczba2.HasValue ? (object)liczba2 : DBNull.Value, 16, 5), DbType.Decimal, 5,
				upr.Login, DbType.AnsiString, upr.Login.Length,
				(object)typ ?? DBNull.Value, DbType.AnsiString, typ == null ? 1 : typ.Length, (object)kod ?? DBNull.Value, DbType.AnsiString,  kod == null ? 1 : kod.Length);
			return true;
		}
		
		public bool Usun() {
			baza.OtworzPolaczenie();
			// Only when this returns true does the method itself commit or roll back and close the
			// connection.
			bool bylaTransakcja = baza.OtworzTransakcje();
			oper = upr.Login;
			dataCzas = DateTime.Now;
			try {
				// Within the same transaction, the row is first stamped with the current login and
				// server time and then deleted.
				Modyfikuj();
				baza.PolBezW("delete from CZSlowniki where Typ=@0 and Kod=@1 ", (object)typ ?? DBNull.Value, DbType.AnsiString, typ == null ? 1 : typ.Length, (object)kod ?? DBNull.Value, DbType.AnsiString,  kod == null ? 1 : kod.Length);
				if(bylaTransakcja) {
					baza.ZamknijTransakcje(true);
					baza.ZamknijPolaczenie();
				}
			}
			catch(Exception exc) {
				if(bylaTransakcja) {
					// On failure the transaction is rolled back before the exception is rethrown.
					baza.ZamknijTransakcje(false);
					baza.ZamknijPolaczenie();
				}
				throw exc;
			}
			return true;
		}
		
		static public CZSlowniki DataRow2CZSlowniki(DataRow dr) {
			try {
				CZSlowniki buf = new CZSlowniki();
				// Each field is read in its own try block, so a missing column or a failed parse
				// leaves only that field null while the others are still filled.
				try { buf.typ = dr.IsNull("Typ") ? null :  dr["Typ"].ToString();}
				catch {}
				try { buf.kod = dr.IsNull("Kod") ? null :  dr["Kod"].ToString();}
				catch {}
				try { buf.nazwa = dr.IsNull("Nazwa") ? null :  dr["Nazwa"].ToString();}
				catch {}
				// Round-trips through ToString and decimal.Parse, so both steps use the current
				// culture's number format.
				try { buf.liczba1 = dr.IsNull("Liczba1") ? null : (decimal?)decimal.Parse(dr["Liczba1"].ToString());}
				catch {}
				try { buf.liczba2 = dr.IsNull("Liczba2") ? null : (decimal?)decimal.Parse(dr["Liczba2"].ToString());}
				catch {}
				try { buf.oper = dr.IsNull("Oper") ? null :  dr["Oper"].ToString();}
				catch {}
				try { buf.dataCzas = dr.IsNull("DataCzas") ? null : (DateTime?)DateTime.Parse(dr["DataCzas"].ToString());}
				catch {}
				return buf;
			}
			catch { return null; }
		}

		static public int SzukajPozWDT(CZSlowniki x, DataTable dt) {
			if(x != null) {
				int i;
				// Linear scan comparing the string forms of Typ and Kod; it stops at the first row
				// where both match.
				for(i = 0; i < dt.Rows.Count && (dt.Rows[i]["Typ"].ToString() != x.typ.ToString() || dt.Rows[i]["Kod"].ToString() != x.kod.ToString()); i++) ;
				// Returns the index of the match, or -1 when nothing matches or x is null.
				if(i != dt.Rows.Count) return i;
				else return -1;
			}
			else return -1;
		}

		public static CZSlowniki SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt) {
			try {
				int i;
				// Returns the first row whose column text equals the value; an unknown column name
				// throws inside the try and yields null.
				for(i = 0; i < dt.Rows.Count && (dt.Rows[i][nazwaKolumny].ToString() != wartKolumny); i++) ;
				return i == dt.Rows.Count ? null : DataRow2CZSlowniki(dt.Rows[i]);
			}
			catch { return null; }
		}

		#endregion

		#region Metody interfejsu IKlasaDziedzinowa
		/// <summary>
		/// These interface members return fixed values (null, false and empty strings) and never
		/// touch the database.
		/// </summary>
		public IKlasaDziedzinowa I_PobierzObiekt(string klucz) { return null; }
		public bool I_SprawdzPoprawnosc(string klucz) { return false; }
		public string I_PobierzOpis(string klucz) { return ""; }
		public string I_DajKlucz() { return ""; }
		#endregion			

		#region Dodatkowe metody dla klasy
		static public DataSet DajWszystkoTyp(string pTyp, DataSet ds) {
			// Selects every column of one type, ordered by Kod; pTyp must not be null because its
			// Length sets the parameter size.
			baza.PolDajDS_DA("select * from CZSlowniki where Typ=@0 order by Kod", "CZSlowniki", ds, pTyp, DbType.AnsiString, pTyp.Length);
			ds.Tables["CZSlowniki"].PrimaryKey = new DataColumn[] {ds.Tables["CZSlowniki"].Columns["Typ"], ds.Tables["CZSlowniki"].Columns["Kod"]};
			return ds;
		}

		static public void DopiszGdyBrak(string pTyp, string pKod, string pNazwa, decimal pL1, decimal pL2) {
			// The existence check and the insert are separate statements with no transaction
			// around them.
			if(!CzyIstnieje(pTyp, pKod)) {
				CZSlowniki wzor = new CZSlowniki();
				wzor.typ = pTyp;
				wzor.kod = pKod;
				wzor.nazwa = pNazwa;
				wzor.liczba1 = pL1;
				wzor.liczba2 = pL2;
				wzor.Dopisz();
			}
		}
		#endregion
	}
}
