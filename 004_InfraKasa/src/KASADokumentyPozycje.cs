/*
 * Maps the cash report operation lines in the KASADokumentyPozycje table to objects and back,
 * using static data access helpers. SetBaza and SetUprawnienia store the shared database access
 * and permissions objects that every query and write uses, so both must be called before anything
 * else. The static readers fill DataSets, or return single objects, selected by the five-part key
 * okresO, syRejestru, nrKolejnyRK, lpPozycjiRaportu, lpOperacji. DataRow2KASADokumentyPozycje
 * turns a row into an object. Dopisz, Modyfikuj and Usun insert, overwrite and delete the row with
 * the object's key, stamping it with the login and the server time.
 */
using System;
using System.Data;
using Infra.Formy;
using Infra.Bazy;
using Infra.Narzedzia;
using Infra.Okresy;
using Infra.Bezpieczenstwo;
using Infra.Standardy;
using Infra.Narzedzia.Global;

namespace Infra.Kasa {
	/// <summary>
	/// Wiersz operacji w raportach kasowych.
	/// </summary>
	[InitDb, InitUpr]
	public class KASADokumentyPozycje: IKlasaDziedzinowa {
		/// <summary>
		/// Shared by every instance and static method; it stays null until SetBaza runs, and any
		/// query before that fails with a NullReferenceException.
		/// </summary>
		private	static DostepBd baza;
		/// <summary>
		/// Supplies Login for the Oper column on every write; it must be set through SetUprawnienia
		/// before Dopisz, Modyfikuj or Usun run.
		/// </summary>
		private	static Uprawnienia upr;

		/// <summary>
		/// These five fields form the row key used in every WHERE clause and as the DataTable
		/// primary key; okresO and lpOperacji are sent as Int16, the other two numbers as Int32.
		/// </summary>
		public int? okresO;
		public string syRejestru;
		public int? nrKolejnyRK;
		public int? lpPozycjiRaportu;
		public int? lpOperacji;
		/// <summary>
		/// Each amount is sent wrapped in a Paczka together with 15 and 2; a null amount is stored
		/// as a database NULL.
		/// </summary>
		public decimal? kwotaWn;
		public decimal? kwotaMa;
		public string trescOperacji;
		public string syDokRozrach;
		public string nrDokumentuKth;
		public string infoDotyczy;
		public string sySlowDotyczy;
		public string syAnalDotyczy;
		public string operKasjer;
		public string nazwiskoImieKasjera;
		/// <summary>
		/// The writes ignore both oper and dataCzas: they store upr.Login and the server's
		/// GetDate() instead.
		/// </summary>
		public string oper;
		public DateTime? dataCzas;

		public static void SetBaza(DostepBd baza1) {
			baza = baza1;
		}

		public static void SetUprawnienia(Uprawnienia upr1) {
			upr = upr1;
		}

		/// <summary>
		/// Konstruktor inicjujący dane wiersza podanymi wartościami.
		/// </summary>
		public KASADokumentyPozycje(
			int? okresO,
			string syRejestru,
			int? nrKolejnyRK,
			int? lpPozycjiRaportu,
			int? lpOperacji,
			decimal? kwotaWn,
			decimal? kwotaMa,
			string trescOperacji,
			string syDokRozrach,
			string nrDokumentuKth,
			string infoDotyczy,
			string sySlowDotyczy,
			string syAnalDotyczy,
			string operKasjer,
			string nazwiskoImieKasjera,
			string oper,
			DateTime? dataCzas		
		)		{
			// The values are copied as given, with no checks; a null key part later becomes DBNull
			// in the queries.
			this.okresO = okresO;
			this.syRejestru = syRejestru;
			this.nrKolejnyRK = nrKolejnyRK;
			this.lpPozycjiRaportu = lpPozycjiRaportu;
			this.lpOperacji = lpOperacji;
			this.kwotaWn = kwotaWn;
			this.kwotaMa = kwotaMa;
			this.trescOperacji = trescOperacji;
			this.syDokRozrach = syDokRozrach;
			this.nrDokumentuKth = nrDokumentuKth;
			this.infoDotyczy = infoDotyczy;
			this.sySlowDotyczy = sySlowDotyczy;
			this.syAnalDotyczy = syAnalDotyczy;
			this.operKasjer = operKasjer;
			this.nazwiskoImieKasjera = nazwiskoImieKasjera;
			this.oper = oper;
			this.dataCzas = dataCzas;
		}

		/// <summary>
		/// DataRow2KASADokumentyPozycje uses this constructor and then fills the fields one by one.
		/// </summary>
		public KASADokumentyPozycje() {}

		#region w zbior

		public static DataSet DajWszystko(DataSet ds) {
			baza.PolDajDS_DA("select okresO, syRejestru, nrKolejnyRK, lpPozycjiRaportu, lpOperacji, kwotaWn, kwotaMa, trescOperacji, syDokRozrach, nrDokumentuKth, infoDotyczy, sySlowDotyczy, syAnalDotyczy, operKasjer, nazwiskoImieKasjera, oper, dataCzas from KASADokumentyPozycje", "KASADokumentyPozycje", ds);
			// The primary key lets callers find rows by the five-part key with Rows.Find.
			ds.Tables["KASADokumentyPozycje"].PrimaryKey = new DataColumn[]{ds.Tables["KASADokumentyPozycje"].Columns["OkresO"],ds.Tables["KASADokumentyPozycje"].Columns["SyRejestru"],ds.Tables["KASADokumentyPozycje"].Columns["NrKolejnyRK"],ds.Tables["KASADokumentyPozycje"].Columns["LpPozycjiRaportu"],ds.Tables["KASADokumentyPozycje"].Columns["LpOperacji"]};
			return ds;
		}

		#endregion

		#region static metody odczytujące KASADokumentyPozycje

		/// <summary>
		/// Returns the first matching row as an object, or null when nothing matches. A null key
		/// part binds DBNull, and "=NULL" matches no row, so any null argument also gives null.
		/// </summary>
		public static KASADokumentyPozycje DajObiekt(int? okresO, string syRejestru, int? nrKolejnyRK, int? lpPozycjiRaportu, int? lpOperacji) {
			DostepBd d = baza;
			string s = "select okresO, syRejestru, nrKolejnyRK, lpPozycjiRaportu, lpOperacji, kwotaWn, kwotaMa, trescOperacji, syDokRozrach, nrDokumentuKth, infoDotyczy, sySlowDotyczy, syAnalDotyczy, operKasjer, nazwiskoImieKasjera, oper, dataCzas from KASADokumentyPozycje where OkresO=@0 AND SyRejestru=@1 AND NrKolejnyRK=@2 AND LpPozycjiRaportu=@3 AND LpOperacji=@4";
			// Each argument is passed as a triple of value, DbType and size. The size is 1 for
			// DBNull, 2 for Int16, 4 for Int32 and the string length for AnsiString; for example,
			// syRejestru "KA" gives size 2.
			DataTable dt = d.PolDajDT_DA(s, (okresO==null?(object)DBNull.Value:okresO), DbType.Int16, (okresO==null?1:2), (syRejestru==null?(object)DBNull.Value:syRejestru), DbType.AnsiString, (syRejestru==null?1:syRejestru.Length), (nrKolejnyRK==null?(object)DBNull.Value:nrKolejnyRK), DbType.Int32, (nrKolejnyRK==null?1:4), (lpPozycjiRaportu==null?(object)DBNull.Value:lpPozycjiRaportu), DbType.Int32, (lpPozycjiRaportu==null?1:4), (lpOperacji==null?(object)DBNull.Value:lpOperacji), DbType.Int16, (lpOperacji==null?1:2));
			KASADokumentyPozycje kASADokumentyPozycje = null;
			if (dt.Rows.Count > 0) {
				kASADokumentyPozycje = DataRow2KASADokumentyPozycje(dt.Rows[0]);
			}
			return kASADokumentyPozycje;
		}
		/// <summary>
		/// Counts the rows with the given key and reports whether there is at least one; null key
		/// parts never match, as in DajObiekt.
		/// </summary>
		public static bool CzyIstnieje(int? okresO, string syRejestru, int? nrKolejnyRK, int? lpPozycjiRaportu, int? lpOperacji) {
			DostepBd d = baza;
			string s = "select count(*) from KASADokumentyPozycje where OkresO=@0 AND SyRejestru=@1 AND NrKolejnyRK=@2 AND LpPozycjiRaportu=@3 AND LpOperacji=@4";
			return d.PolDajInt(s, (okresO==null?(object)DBNull.Value:okresO), DbType.Int16, (okresO==null?1:2), (syRejestru==null?(object)DBNull.Value:syRejestru), DbType.AnsiString, (syRejestru==null?1:syRejestru.Length), (nrKolejnyRK==null?(object)DBNull.Value:nrKolejnyRK), DbType.Int32, (nrKolejnyRK==null?1:4), (lpPozycjiRaportu==null?(object)DBNull.Value:lpPozycjiRaportu), DbType.Int32, (lpPozycjiRaportu==null?1:4), (lpOperacji==null?(object)DBNull.Value:lpOperacji), DbType.Int16, (lpOperacji==null?1:2))>0;
		}


		#endregion

		#region metody zapisywania kasa dokumenty pozycje

		/// <summary>
		/// Zapisanie obiektu do bazy danych.
		/// </summary>
		public bool Dopisz() {
			DostepBd d = baza;
			// Sixteen parameters fill @0 to @15, and DataCzas comes from GetDate() on the server,
			// so the stored time is the database clock, not the dataCzas field.
			string s = "insert into KASADokumentyPozycje(OkresO, SyRejestru, NrKolejnyRK, LpPozycjiRaportu, LpOperacji, KwotaWn, KwotaMa, TrescOperacji, SyDokRozrach, NrDokumentuKth, InfoDotyczy, SySlowDotyczy, SyAnalDotyczy, OperKasjer, NazwiskoImieKasjera, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, @11, @12, @13, @14, @15, GetDate())";
			// The last triple binds upr.Login as Oper, so the row records who is logged in, not
			// the oper field.
			d.PolBezW(s, (okresO==null?(object)DBNull.Value:okresO), DbType.Int16, (okresO==null?1:2), (syRejestru==null?(object)DBNull.Value:syRejestru), DbType.AnsiString, (syRejestru==null?1:syRejestru.Length), (nrKolejnyRK==null?(object)DBNull.Value:nrKolejnyRK), DbType.Int32, (nrKolejnyRK==null?1:4), (lpPozycjiRaportu==null?(object)DBNull.Value:lpPozycjiRaportu), DbType.Int32, (lpPozycjiRaportu==null?1:4), (lpOperacji==null?(object)DBNull.Value:lpOperacji), DbType.Int16, (lpOperacji==null?1:2), new Paczka(kwotaWn==null?(object)DBNull.Value:kwotaWn, 15, 2), DbType.Decimal, 5, new Paczka(kwotaMa==null?(object)DBNull.Value:kwotaMa, 15, 2), DbType.Decimal, 5, (trescOperacji==null?(object)DBNull.Value:trescOperacji), DbType.AnsiString, (trescOperacji==null?1:trescOperacji.Length), (syDokRozrach==null?(object)DBNull.Value:syDokRozrach), DbType.AnsiString, (syDokRozrach==null?1:syDokRozrach.Length), (nrDokumentuKth==null?(object)DBNull.Value:nrDokumentuKth), DbType.AnsiString, (nrDokumentuKth==null?1:nrDokumentuKth.Length), (infoDotyczy==null?(object)DBNull.Value:infoDotyczy), DbType.AnsiString, (infoDotyczy==null?1:infoDotyczy.Length), (sySlowDotyczy==null?(object)DBNull.Value:sySlowDotyczy), DbType.AnsiString, (sySlowDotyczy==null?1:sySlowDotyczy.Length), (syAnalDotyczy==null?(object)DBNull.Value:syAnalDotyczy), DbType.AnsiString, (syAnalDotyczy==null?1:syAnalDotyczy.Length), (operKasjer==null?(object)DBNull.Value:operKasjer), DbType.AnsiString, (operKasjer==null?1:operKasjer.Length), (nazwiskoImieKasjera==null?(object)DBNull.Value:nazwiskoImieKasjera), DbType.AnsiString, (nazwiskoImieKasjera==null?1:nazwiskoImieKasjera.Length), upr.Login, DbType.AnsiString, upr.Login.Length);
			// The method returns true whenever PolBezW returns; any failure reaches the caller
			// only as an exception.
			return true;
		}

		/// <summary>
		/// Modyfikacja obiektu w bazie danych.
		/// </summary>
		public bool Modyfikuj() {
			DostepBd d = baza;
			// SET and WHERE both use the current key fields, so the key columns are written back
			// unchanged and the key itself cannot be changed here. If no row has that key, nothing
			// is updated and the method still returns true.
			string s = "update KASADokumentyPozycje set OkresO=@0, SyRejestru=@1, NrKolejnyRK=@2, LpPozycjiRaportu=@3, LpOperacji=@4, KwotaWn=@5, KwotaMa=@6, TrescOperacji=@7, SyDokRozrach=@8, NrDokumentuKth=@9, InfoDotyczy=@10, SySlowDotyczy=@11, SyAnalDotyczy=@12, OperKasjer=@13, NazwiskoImieKasjera=@14, Oper=@15, DataCzas=GetDate() where OkresO=@16 and SyRejestru=@17 and NrKolejnyRK=@18 and LpPozycjiRaportu=@19 and LpOperacji=@20";
			// Parameters @16 to @20 repeat the five key triples from the start of the list, for
			// the WHERE clause.
			d.PolBezW(s, (okresO==null?(object)DBNull.Value:okresO), DbType.Int16, (okresO==null?1:2), (syRejestru==null?(object)DBNull.Value:syRejestru), DbType.AnsiString, (syRejestru==null?1:syRejestru.Length), (nrKolejnyRK==null?(object)DBNull.Value:nrKolejnyRK), DbType.Int32, (nrKolejnyRK==null?1:4), (lpPozycjiRaportu==null?(object)DBNull.Value:lpPozycjiRaportu), DbType.Int32, (lpPozycjiRaportu==null?1:4), (lpOperacji==null?(object)DBNull.Value:lpOperacji), DbType.Int16, (lpOperacji==null?1:2), new Paczka(kwotaWn==null?(object)DBNull.Value:kwotaWn, 15, 2), DbType.Decimal, 5, new Paczka(kwotaMa==null?(object)DBNull.Value:kwotaMa, 15, 2), DbType.Decimal, 5, (trescOperacji==null?(object)DBNull.Value:trescOperacji), DbType.AnsiString, (trescOperacji==null?1:trescOperacji.Length), (syDokRozrach==null?(object)DBNull.Value:syDokRozrach), DbType.AnsiString, (syDokRozrach==null?1:syDokRozrach.Length), (nrDokumentuKth==null?(object)DBNull.Value:nrDokumentuKth), DbType.AnsiString, (nrDokumentuKth==null?1:nrDokumentuKth.Length), (infoDotyczy==null?(object)DBNull.Value:infoDotyczy), DbType.AnsiString, (infoDotyczy==null?1:infoDotyczy.Length), (sySlowDotyczy==null?(object)DBNull.Value:sySlowDotyczy), DbType.AnsiString, (sySlowDotyczy==null?1:sySlowDotyczy.Length), (syAnalDotyczy==null?(object)DBNull.Value:syAnalDotyczy), DbType.AnsiString, (syAnalDotyczy==null?1:syAnalDotyczy.Length), (operKasjer==null?(object)DBNull.Value:operKasjer), DbType.AnsiString, (operKasjer==null?1:operKasjer.Length), (nazwiskoImieKasjera==null?(object)DBNull.Value:nazwiskoImieKasjera), DbType.AnsiString, (nazwiskoImieKasjera==null?1:nazwiskoImieKasjera.Length), upr.Login, DbType.AnsiString, upr.Login.Length, (okresO==null?(object)DBNull.Value:okresO), DbType.Int16,	(okresO==null?1:2), (syRejestru==null?(object)DBNull.Value:syRejestru), DbType.AnsiString, (syRejestru==null?1:syRejestru.Length), (nrKolejnyRK==null?(object)DBNull.Value:nrKolejnyRK), DbType.Int32, (nrKolejnyRK==null?1:4), (lpPozycjiRaportu==null?(object)DBNull.Value:lpPozycjiRaportu), DbType.Int32, (lpPozycjiRaportu==null?1:4), (lpOperacji==null?(object)DBNull.Value:lpOperacji), DbType.Int16, (lpOperacji==null?1:2));
			return true;
		}

		/// <summary>
		/// Usunięcie obiektu z bazy danych.
		/// </summary>
		public bool Usun() {
			// The connection is opened before the transaction so that the update and the delete
			// below share it.
			baza.OtworzPolaczenie();
			// True only when this call started the transaction. A caller's transaction is left for
			// the caller to commit or roll back.
			bool otwartaWlasnaTransakcja = baza.OtworzTransakcje();
			// These two assignments change only the in-memory object; Modyfikuj writes upr.Login
			// and GetDate() itself.
			this.oper = upr.Login;
			this.dataCzas = DateTime.Now;
			try {
				// The row is first updated with the current login and server time and then
				// deleted, inside the same transaction, so a rollback undoes both steps.
				Modyfikuj();
				DostepBd d = baza;
				string s = "delete from KASADokumentyPozycje where OkresO=@0 and SyRejestru=@1 and NrKolejnyRK=@2 and LpPozycjiRaportu=@3 and LpOperacji=@4 ";
				d.PolBezW(s, (okresO==null?(object)DBNull.Value:okresO), DbType.Int16, (okresO==null?1:2), (syRejestru==null?(object)DBNull.Value:syRejestru), DbType.AnsiString, (syRejestru==null?1:syRejestru.Length), (nrKolejnyRK==null?(object)DBNull.Value:nrKolejnyRK), DbType.Int32, (nrKolejnyRK==null?1:4), (lpPozycjiRaportu==null?(object)DBNull.Value:lpPozycjiRaportu), DbType.Int32, (lpPozycjiRaportu==null?1:4), (lpOperacji==null?(object)DBNull.Value:lpOperacji), DbType.Int16, (lpOperacji==null?1:2));
				// The commit and the closing of the connection happen only for a transaction this
				// call opened.
				if(otwartaWlasnaTransakcja) {
					baza.ZamknijTransakcje(true);
					baza.ZamknijPolaczenie();
				}
			} catch(Exception ex) {
				// On failure, its own transaction is rolled back and the connection closed before
				// the exception is passed on.
				if(otwartaWlasnaTransakcja) {
					baza.ZamknijTransakcje(false);
					baza.ZamknijPolaczenie();
				}
				throw ex;
			}
			return true;
		}
		#endregion

		#region metody przekształcające wiersz danych w obiekt

		/// <summary>
		/// Reads each column as a string and parses it, so the decimal and DateTime values go
		/// through ToString and Parse in the current culture.
		/// </summary>
		public static KASADokumentyPozycje DataRow2KASADokumentyPozycje(DataRow dr) {
			try {
				KASADokumentyPozycje x = new KASADokumentyPozycje();
				// A failed read or parse leaves only this field at its default (null) and the
				// other fields are still read; the outer catch returns null only when creating the
				// object fails.
				try { x.okresO = (!dr.IsNull("OkresO") ? int.Parse(dr["OkresO"].ToString()) : (int?)null); } catch {;}
				try { x.syRejestru = (!dr.IsNull("SyRejestru") ? dr["SyRejestru"].ToString() : null); } catch {;}
				try { x.nrKolejnyRK = (!dr.IsNull("NrKolejnyRK") ? int.Parse(dr["NrKolejnyRK"].ToString()) : (int?)null); } catch {;}
				try { x.lpPozycjiRaportu = (!dr.IsNull("LpPozycjiRaportu") ? int.Parse(dr["LpPozycjiRaportu"].ToString()) : (int?)null); } catch {;}
				try { x.lpOperacji = (!dr.IsNull("LpOperacji") ? int.Parse(dr["LpOperacji"].ToString()) : (int?)null); } catch {;}
				try { x.kwotaWn = (!dr.IsNull("KwotaWn") ? decimal.Parse(dr["KwotaWn"].ToString()) : (decimal?)null); } catch {;}
				try { x.kwotaMa = (!dr.IsNull("KwotaMa") ? decimal.Parse(dr["KwotaMa"].ToString()) : (decimal?)null); } catch {;}
				try { x.trescOperacji = (!dr.IsNull("TrescOperacji") ? dr["TrescOperacji"].ToString() : null); } catch {;}
				try { x.syDokRozrach = (!dr.IsNull("SyDokRozrach") ? dr["SyDokRozrach"].ToString() : null); } catch {;}
				try { x.nrDokumentuKth = (!dr.IsNull("NrDokumentuKth") ? dr["NrDokumentuKth"].ToString() : null); } catch {;}
				try { x.infoDotyczy = (!dr.IsNull("InfoDotyczy") ? dr["InfoDotyczy"].ToString() : null); } catch {;}
				try { x.sySlowDotyczy = (!dr.IsNull("SySlowDotyczy") ? dr["SySlowDotyczy"].ToString() : null); } catch {;}
				try { x.syAnalDotyczy = (!dr.IsNull("SyAnalDotyczy") ? dr["SyAnalDotyczy"].ToString() : null); } catch {;}
				try { x.operKasjer = (!dr.IsNull("OperKasjer") ? dr["OperKasjer"].ToString() : null); } catch {;}
				try { x.nazwiskoImieKasjera = (!dr.IsNull("NazwiskoImieKasjera") ? dr["NazwiskoImieKasjera"].ToString() : null); } catch {;}
				try { x.oper = (!dr.IsNull("Oper") ? dr["Oper"].ToString() : null); } catch {;}
				try { x.dataCzas = (!dr.IsNull("DataCzas")?DateTime.Parse(dr["DataCzas"].ToString()):(DateTime?)null); } catch {;} 
				return x;
				} catch {
				return null;
			}
		}
		#endregion

		#region szukanie obiektu w obiekcie typu DataTable

		/// <summary>
		/// A linear search that returns the index of the first row whose five key columns equal the
		/// object's key as strings, or -1 when x is null or nothing matches.
		/// </summary>
		public static int SzukajPozWDT(KASADokumentyPozycje x, DataTable dt) {
			if (x == null) {
				return -1;
			}
			int i = 0;
			// A null int? and a DBNull cell both give "", so they compare equal. A null syRejestru
			// never matches, because a cell's ToString is never null: for example, DBNull gives
			// "", and "" != null is true.
			for(;i < dt.Rows.Count && (
			dt.Rows[i]["OkresO"].ToString() != x.okresO.ToString() || 
			dt.Rows[i]["SyRejestru"].ToString() != x.syRejestru || 
			dt.Rows[i]["NrKolejnyRK"].ToString() != x.nrKolejnyRK.ToString() || 
			dt.Rows[i]["LpPozycjiRaportu"].ToString() != x.lpPozycjiRaportu.ToString() || 
			dt.Rows[i]["LpOperacji"].ToString() != x.lpOperacji.ToString()); i++);
			if(i != dt.Rows.Count){
				return i;
			} else {
				return -1;
			}
		}

		/// <summary>
		/// Szukanie wiersza danych po kolumnie.
		/// </summary>
		public static KASADokumentyPozycje SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt) {
			try {
				int i = 0;
				for(; i < dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny; i++);
				if (i==dt.Rows.Count) {
					return null;
				}
				return DataRow2KASADokumentyPozycje(dt.Rows[i]);
			} catch {
				return null;
			}
		}

		#endregion
		public IKlasaDziedzinowa I_PobierzObiekt(string klucz) { return null; }
		public bool I_SprawdzPoprawnosc(string klucz) { return false; }
		public string I_PobierzOpis(string klucz) { return ""; }
		public string I_DajKlucz() { return ""; }

		#region Daje wszystko grid

		/// <summary>
		/// Daje pozycje (KWPZ) do wprowadzania.
		/// </summary>
		public static DataSet DajWszystkoGridWprowadzanie(int pOkreso, string pSyRejestru, int pNrKolejnyRK, DataSet ds) {
			// NrDokPodrejestr is built as type-number|sub-register; for example, "KP", 15 and "A1"
			// give "KP-15|A1". In NazwaKthOsoby, the NrEwidOsoby suffix is added only when it is
			// non-zero: name "Firma" with "S" and "7" gives "Firma (S-7)", and with NrEwidOsoby 12
			// it gives "Firma (S-712)".
			string s = @"select Poz.*, Nag.DataOperacji, 
                                Nag.SyRodzDokumentu+'-'+CONVERT(varchar(8), Nag.NrDokumentu)+'|'+Nag.SyAnalObEw NrDokPodrejestr,
                                Nag.NazwaKthOsoby+' ('+coalesce(Nag.SySlowKthOsoby,'')+'-'+coalesce(Nag.SyKth,'')+
                                case when coalesce(Nag.NrEwidOsoby,0)=0 then '' else convert(varchar,Nag.NrEwidOsoby) end +
                                ')' NazwaKthOsoby, coalesce(Poz.TrescOperacji,'')+'|'+coalesce(Poz.NrDokumentuKth,'') TrescOperNrDokKth 
                             from KASADokumentyPozycje Poz
                             left outer join KASADokumentyNaglowki as Nag on Poz.OkresO=Nag.OkresO
                                and Poz.SyRejestru=Nag.SyRejestru and Poz.NrKolejnyRK=Nag.NrKolejnyRk
                                and Poz.LpPozycjiRaportu=Nag.LpPozycjiRaportu
                             where Poz.Okreso=@0 and Poz.SyRejestru=@1 and poz.NrKolejnyRK=@2
                                order by poz.LpPozycjiRaportu asc, poz.LpOperacji asc";
			// Here the ints are passed with sizes 16 and 32, not the 2 and 4 used by the key
			// lookups; pSyRejestru must not be null, because its Length is read directly.
			baza.PolDajDS_DA(s, "KASADokumentyPozycje", ds, pOkreso, DbType.Int16, 16, pSyRejestru, DbType.AnsiString, pSyRejestru.Length, pNrKolejnyRK, DbType.Int32, 32);
			ds.Tables["KASADokumentyPozycje"].PrimaryKey = new DataColumn[]{ds.Tables["KASADokumentyPozycje"].Columns["OkresO"],ds.Tables["KASADokumentyPozycje"].Columns["SyRejestru"],ds.Tables["KASADokumentyPozycje"].Columns["NrKolejnyRK"],ds.Tables["KASADokumentyPozycje"].Columns["LpPozycjiRaportu"],ds.Tables["KASADokumentyPozycje"].Columns["LpOperacji"]};
			return ds;
		}

		/// <summary>
		/// Daje pozycje (KWPZ) z nagłowka do wyświetalnia w gridzie.
		/// </summary>
		public static DataSet DajWszystkoGrid(int pOkreso, string pSyRejestru, int pNrKolejnyRaporu, int pLpPozycjiRaportu, DataSet ds) {
			// The KwotaWn column returned here is the sum KwotaWn+KwotaMa; for example, 100.00 and
			// 0.00 give 100.00. In SQL, a NULL in either amount makes the sum NULL.
			string s = @"select LpOperacji, KwotaWn+KwotaMa KwotaWn, SyDokRozrach, NrDokumentuKth, trescOperacji 
                            from KASADokumentyPozycje
                             where Okreso=@0 and SyRejestru=@1 and NrKolejnyRK=@2 and LpPozycjiRaportu=@3 order by LpPozycjiRaportu";
			// The result goes into a table named "Pozycje", not "KASADokumentyPozycje", so it can
			// sit next to the full table in the same DataSet.
			baza.PolDajDS_DA(s, "Pozycje", ds, pOkreso, DbType.Int16, 16, pSyRejestru, DbType.AnsiString, pSyRejestru.Length, pNrKolejnyRaporu, DbType.Int32, 32, pLpPozycjiRaportu, DbType.Int32, 32);
			ds.Tables["Pozycje"].PrimaryKey = new DataColumn[]{ds.Tables["Pozycje"].Columns["OkresO"],ds.Tables["Pozycje"].Columns["SyRejestru"],ds.Tables["Pozycje"].Columns["NrKolejnyRK"],ds.Tables["Pozycje"].Columns["LpPozycjiRaportu"],ds.Tables["Pozycje"].Columns["LpOperacji"]};
			return ds;
		}

		#endregion

		#region Daje wszystko DataSet
		/// <summary>
		/// Daje wszystko filtrowane na Okres, SyRejstru, NrKolejnyRK
		/// </summary>
		public static DataSet DajWszystkoOkresoSyRejestruNrKolejnyRaportu(int pOkreso, string pSyRejestru, int pNrKolejnyRK, DataSet ds) {
			// Returns every column of the lines of one report, ordered by report line and then by
			// operation, in the KASADokumentyPozycje table of ds.
			string s = @"select * from KASADokumentyPozycje
                             where Okreso=@0 and SyRejestru=@1 and NrKolejnyRK=@2 order by LpPozycjiRaportu, LpOperacji";
			baza.PolDajDS_DA(s, "KASADokumentyPozycje", ds, pOkreso, DbType.Int16, 16, pSyRejestru, DbType.AnsiString, pSyRejestru.Length, pNrKolejnyRK, DbType.Int32, 32);
			ds.Tables["KASADokumentyPozycje"].PrimaryKey = new DataColumn[]{ds.Tables["KASADokumentyPozycje"].Columns["OkresO"],ds.Tables["KASADokumentyPozycje"].Columns["SyRejestru"],ds.Tables["KASADokumentyPozycje"].Columns["NrKolejnyRK"],ds.Tables["KASADokumentyPozycje"].Columns["LpPozycjiRaportu"],ds.Tables["KASADokumentyPozycje"].Columns["LpOperacji"]};
			return ds;
		}
		/// <summary>
		/// Daje wszystko filtrowane na Okres, SyRejstru, NrKolejnyRK, LpPozycjiRaportu
		/// </summary>
		public static DataSet DajWszystkoOkresoSyRejestruNrKolejnyRaportuLpPozycjiRaportu(int pOkreso, string pSyRejestru, int pNrKolejnyRK, int pLpPozycjiRaportu, DataSet ds) {
			// Narrows the selection to a single report line; its operations come ordered by
			// lpOperacji.
			string s = @"select * from KASADokumentyPozycje
                             where Okreso=@0 and SyRejestru=@1 and NrKolejnyRK=@2 and LpPozycjiRaportu=@3 order by LpOperacji";
			// pLpPozycjiRaportu is bound as Int16 here, while the other methods bind it as Int32.
			baza.PolDajDS_DA(s, "KASADokumentyPozycje", ds, pOkreso, DbType.Int16, 16, pSyRejestru, DbType.AnsiString, pSyRejestru.Length, pNrKolejnyRK, DbType.Int32, 32, pLpPozycjiRaportu, DbType.Int16, 16);
			ds.Tables["KASADokumentyPozycje"].PrimaryKey = new DataColumn[]{ds.Tables["KASADokumentyPozycje"].Columns["OkresO"],ds.Tables["KASADokumentyPozycje"].Columns["SyRejestru"],ds.Tables["KASADokumentyPozycje"].Columns["NrKolejnyRK"],ds.Tables["KASADokumentyPozycje"].Columns["LpPozycjiRaportu"],ds.Tables["KASADokumentyPozycje"].Columns["LpOperacji"]};
			return ds;
		}
		#endregion
	}
}
