using System;
using System.Data;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Formy;


namespace Infra.Zentenor
{
	/// <summary>
	/// Klasa dziedziny AMNKaSTraKatUbezp
	/// </summary>
	[InitDb]
	[InitUpr]
	public class AMNKaSTraKatUbezp: Infra.Standardy.IKlasaDziedzinowa
	{
 		/// <summary>
 		/// Both fields are shared by all instances and must be set through SetBaza and
 		/// SetUprawnienia before any database method is called.
 		/// </summary>
 		static DostepBd baza;
		static Uprawnienia upr;

		/// <summary>
		/// Ustaw dostęp do bazy danych dla klasy z tego modułu
		/// </summary>
		/// <param name="baza1">Obiekt reprezentujący dostęp do bazy danych</param>
		public static void SetBaza(DostepBd baza1)
		{
			AMNKaSTraKatUbezp.baza = baza1;
		}

		/// <summary>
		/// Ustaw uprawnienia użytkownika dla klasy z tego modułu
		/// </summary>
		/// <param name="upr1">Uprawnienia użytkownika</param>
		public static void SetUprawnienia(Uprawnienia upr1)
		{
			AMNKaSTraKatUbezp.upr = upr1;
		}

		#region Pola
		///<summary>
		/// Pole klasy AMNKaSTraKatUbezp
		///</summary>
		public int? rok = 0;
		///<summary>
		/// Pole klasy AMNKaSTraKatUbezp
		///</summary>
		public int? miesiac = 0;
		///<summary>
		/// Pole klasy AMNKaSTraKatUbezp
		///</summary>
		public int? kRST = 0;
		///<summary>
		/// Pole klasy AMNKaSTraKatUbezp
		///</summary>
		public string nrInw = "";
		///<summary>
		/// Pole klasy AMNKaSTraKatUbezp
		///</summary>
		public string katUbezp = "";
		///<summary>
		/// Pole klasy AMNKaSTraKatUbezp
		///</summary>
		public string oper = "";
		///<summary>
		/// Pole klasy AMNKaSTraKatUbezp
		///</summary>
		public DateTime? dataCzas = DateTime.MinValue;

		#endregion Pola

		/// <summary>
		/// Konstruktor
		/// </summary>
		public AMNKaSTraKatUbezp(int? rok, int? miesiac, int? kRST, string nrInw, string katUbezp, string oper, DateTime? dataCzas)
		{
			this.rok = rok;
			this.miesiac = miesiac;
			this.kRST = kRST;
			this.nrInw = nrInw;
			this.katUbezp = katUbezp;
			this.oper = oper;
			this.dataCzas = dataCzas;
		}

		/// <summary>
		/// Konstruktor bezparametryczny
		/// </summary>
		public AMNKaSTraKatUbezp()
		{
		}

		#region Metody statyczne
		/// <summary>
		/// Pobiera wszystkie rekordy z DB do DS
		/// </summary>
		/// <param name="ds">DataSet wynikowy</param>
		/// <returns>DataSet uzupełniony o rekordy</returns>
		public static DataSet DajWszystko(DataSet ds)
		{
			baza.PolDajDS_DA("select rok, miesiac, kRST, nrInw, katUbezp, oper, dataCzas " +
				"from AMNKaSTraKatUbezp", "AMNKaSTraKatUbezp", ds);
			// The key is set after filling so that rows can be found by year, month, station and
			// inventory number; the column lookups ignore case, so "Rok" matches the selected
			// "rok".
			ds.Tables["AMNKaSTraKatUbezp"].
				PrimaryKey = new DataColumn[]{ds.Tables["AMNKaSTraKatUbezp"].Columns["Rok"], ds.Tables["AMNKaSTraKatUbezp"].Columns["Miesiac"], ds.Tables["AMNKaSTraKatUbezp"].Columns["KRST"], ds.Tables["AMNKaSTraKatUbezp"].Columns["NrInw"]};
			return ds;
		}

		/// <summary>
		/// Pobierz AMNKaSTraKatUbezp poprzez PK
		/// </summary>
		/// <returns>Obiekt klasy AMNKaSTraKatUbezp</returns>
		public static AMNKaSTraKatUbezp DajObiekt(int? rok, int? miesiac, int? kRST, string nrInw)
		{
			DostepBd bazaTemp = baza;
			// Each argument is a value, DbType and size triple; a null key goes as DBNull with
			// size 1, and SQL equality with NULL matches no row, so any null key part returns
			// null.
			DataTable dt = bazaTemp.PolDajDT_DA("select rok, miesiac, kRST, nrInw, katUbezp, oper, dataCzas from " +
				"AMNKaSTraKatUbezp where Rok=@0 AND Miesiac=@1 AND KRST=@2 AND NrInw=@3", (rok == null)?DBNull.Value:(object)rok, DbType.Int32, (rok == null)?1:4 
				, (miesiac == null)?DBNull.Value:(object)miesiac, DbType.Int32, (miesiac == null)?1:4 
				, (kRST == null)?DBNull.Value:(object)kRST, DbType.Int32, (kRST == null)?1:4 
				, (nrInw == null)?DBNull.Value:(object)nrInw, DbType.AnsiString, (nrInw == null)?1:nrInw.Length);
			AMNKaSTraKatUbezp AMNKaSTraKatUbezpTemp = null;
			// Returns null when no row matches; the key is unique, so at most one row is expected.
			if (dt.Rows.Count > 0)
				AMNKaSTraKatUbezpTemp = DataRow2AMNKaSTraKatUbezp(dt.Rows[0]);
			return AMNKaSTraKatUbezpTemp;
		}

		/// <summary>
		/// Sprawdza czy istnieje AMNKaSTraKatUbezp w DB
		/// </summary>
		/// <returns>True gdy istnieje</returns>
		public static bool CzyIstnieje(int? rok, int? miesiac, int? kRST, string nrInw)
		{
			DostepBd bazaTemp = baza;
			// A null key part makes the count 0, so the result is false.
			return (int) bazaTemp.PolDajInt("select count(*) from AMNKaSTraKatUbezp where Rok=@0 AND Miesiac=@1 " +
				"AND KRST=@2 AND NrInw=@3", (rok == null)?DBNull.Value:(object)rok, DbType.Int32, (rok == null)?1:4 
				, (miesiac == null)?DBNull.Value:(object)miesiac, DbType.Int32, (miesiac == null)?1:4 
				, (kRST == null)?DBNull.Value:(object)kRST, DbType.Int32, (kRST == null)?1:4 
				, (nrInw == null)?DBNull.Value:(object)nrInw, DbType.AnsiString, (nrInw == null)?1:nrInw.Length) > 0;
		}
		#endregion Metody statyczne
		
		#region Metody obiektu
		/// <summary>
		/// Zapisuje nowy AMNKaSTraKatUbezp do DB
		/// </summary>
		/// <returns>True po zapisie</returns>
		public bool Dopisz()
		{
			DostepBd bazaTemp = baza;
			// DataCzas comes from the database clock through GetDate(), not from the dataCzas
			// field, and Oper always comes from the logged-in user rather than the oper field.
			bazaTemp.PolBezW("insert into AMNKaSTraKatUbezp(Rok, Miesiac, KRST, NrInw, KatUbezp, Oper, DataCzas) " +
				"values (@0, @1, @2, @3, @4, @5, GetDate())",
				(rok == null)?DBNull.Value:(object)rok, DbType.Int32, (rok == null)?1:4 
				, (miesiac == null)?DBNull.Value:(object)miesiac, DbType.Int32, (miesiac == null)?1:4 
				, (kRST == null)?DBNull.Value:(object)kRST, DbType.Int32, (kRST == null)?1:4 
				, (nrInw == null)?DBNull.Value:(object)nrInw, DbType.AnsiString, (nrInw == null)?1:nrInw.Length
				, (katUbezp == null)?DBNull.Value:(object)katUbezp, DbType.AnsiString, (katUbezp == null)?1:katUbezp.Length
				, upr.Login, DbType.AnsiString, upr.Login.Length);
			return true;
		}

		/// <summary>
		/// Modyfikuj rekord w DB reprezentowany przez tę instancję klasy
		/// </summary>
		/// <returns>True po zapisie</returns>
		public bool Modyfikuj()
		{
			DostepBd bazaTemp = baza;
			// The key columns are set to their own current values and matched on the same values,
			// so this never moves a row to a new key; only KatUbezp, Oper and DataCzas really
			// change.
			bazaTemp.PolBezW("update AMNKaSTraKatUbezp set Rok=@0, Miesiac=@1, KRST=@2, NrInw=@3, KatUbezp=@4, Oper=@5, " +
			"DataCzas=GetDate() " +
			"where Rok=@6 and Miesiac=@7 and KRST=@8 and NrInw=@9",
				(rok == null)?DBNull.Value:(object)rok, DbType.Int32, (rok == null)?1:4 
				, (miesiac == null)?DBNull.Value:(object)miesiac, DbType.Int32, (miesiac == null)?1:4 
				, (kRST == null)?DBNull.Value:(object)kRST, DbType.Int32, (kRST == null)?1:4 
				, (nrInw == null)?DBNull.Value:(object)nrInw, DbType.AnsiString, (nrInw == null)?1:nrInw.Length
				, (katUbezp == null)?DBNull.Value:(object)katUbezp, DbType.AnsiString, (katUbezp == null)?1:katUbezp.Length
				, upr.Login, DbType.AnsiString, upr.Login.Length
				, (rok == null)?DBNull.Value:(object)rok, DbType.Int32, (rok == null)?1:4 
				, (miesiac == null)?DBNull.Value:(object)miesiac, DbType.Int32, (miesiac == null)?1:4 
				, (kRST == null)?DBNull.Value:(object)kRST, DbType.Int32, (kRST == null)?1:4 
				, (nrInw == null)?DBNull.Value:(object)nrInw, DbType.AnsiString, (nrInw == null)?1:nrInw.Length);
			return true;
		}

		/// <summary>
		/// Usuwa obiekt AMNKaSTraKatUbezp z DB
		/// </summary>
		/// <returns>True po usunięciu</returns>
		public bool Usun()
		{
			// Opens the connection and, when no transaction is already running, a transaction of
			// its own; initTransakacji is true only in that case, so only then does this method
			// commit or roll back and close.
			baza.OtworzPolaczenie();
			bool initTransakacji = baza.OtworzTransakcje();
			// Operator and time are stamped on the instance before the delete so that the row
			// carries them when it is rewritten just before removal.
			oper = upr.Login;
			dataCzas = DateTime.Now;
			try
			{
				// Rewrites the row first, setting Oper to the current login and DataCzas to the
				// database time, inside the same transaction as the delete; if the delete fails
				// the rollback undoes this update as well.
				Modyfikuj();
				DostepBd bazaTemp = baza;
				bazaTemp.PolBezW("delete from AMNKaSTraKatUbezp where Rok=@0 and Miesiac=@1 and KRST=@2 and NrInw=@3",
					(rok == null)?DBNull.Value:(object)rok, DbType.Int32, (rok == null)?1:4 
					, (miesiac == null)?DBNull.Value:(object)miesiac, DbType.Int32, (miesiac == null)?1:4 
					, (kRST == null)?DBNull.Value:(object)kRST, DbType.Int32, (kRST == null)?1:4 
					, (nrInw == null)?DBNull.Value:(object)nrInw, DbType.AnsiString, (nrInw == null)?1:nrInw.Length);
				if (initTransakacji)
				{ 
					baza.ZamknijTransakcje(true);
					baza.ZamknijPolaczenie();
				}
			} 
			catch (Exception ex)
			{
				// Rolls back only a transaction this call opened; an outer transaction is left for
				// its owner to end.
				if (initTransakacji)
				{
					baza.ZamknijTransakcje(false);
					baza.ZamknijPolaczenie();
				}
				// Rethrowing with "throw ex" resets the stack trace to this line.
				throw ex;
			}
			return true;
		}
		#endregion Metody obiektu

			/// <summary>
		/// Pobiera obiekt AMNKaSTraKatUbezp z DataRow
		/// </summary>
		public static AMNKaSTraKatUbezp DataRow2AMNKaSTraKatUbezp(DataRow dr)
			{
				try
				{
				AMNKaSTraKatUbezp amnKaSTraKatUbezp = new AMNKaSTraKatUbezp();
				// Each field is read in its own try so that a missing or unparsable column leaves
				// only that field at its constructor default, for example rok stays 0, while the
				// rest are still filled.
				try { amnKaSTraKatUbezp.rok = (!dr.IsNull("Rok")) ? (int.Parse(dr["Rok"].ToString())) : (int?) null ; } catch {}
				try { amnKaSTraKatUbezp.miesiac = (!dr.IsNull("Miesiac")) ? (int.Parse(dr["Miesiac"].ToString())) : (int?) null ; } catch {}
				try { amnKaSTraKatUbezp.kRST = (!dr.IsNull("KRST")) ? (int.Parse(dr["KRST"].ToString())) : (int?) null ; } catch {}
				try { amnKaSTraKatUbezp.nrInw = (dr.IsNull("NrInw")) ? null : (dr["NrInw"].ToString()); } catch {}
				try { amnKaSTraKatUbezp.katUbezp = (dr.IsNull("KatUbezp")) ? null : (dr["KatUbezp"].ToString()); } catch {}
				try { amnKaSTraKatUbezp.oper = (dr.IsNull("Oper")) ? null : (dr["Oper"].ToString()); } catch {}
				// Converting the value to text and parsing it back depends on the current culture
				// for both steps.
				try { amnKaSTraKatUbezp.dataCzas = (!dr.IsNull("DataCzas")) ? (DateTime.Parse(dr["DataCzas"].ToString())) : (DateTime?) null ; } catch {}
				return amnKaSTraKatUbezp;
				}
				catch
				{
					return null;
				}
			}

			/// <summary>
			/// Pobiera indeks AMNKaSTraKatUbezp z DataTable
			/// </summary>
			public static int SzukajPozWDT(AMNKaSTraKatUbezp x, DataTable dt)
			{
				if (x != null)
				{
				int i;
				// Compares keys as text, so a null rok or nrInw on the object gives "" and matches
				// only an empty cell.
				for (i = 0; (i < dt.Rows.Count) && (dt.Rows[i]["Rok"].ToString() != x.rok.ToString()
							|| dt.Rows[i]["Miesiac"].ToString() != x.miesiac.ToString()
							|| dt.Rows[i]["KRST"].ToString() != x.kRST.ToString()
							|| dt.Rows[i]["NrInw"].ToString() != (x.nrInw ?? "")); i++) ;
					// Gives -1 when no row matches, otherwise the index of the first match.
					return (i != dt.Rows.Count) ? i : -1;
				}
				else
					return -1;
			}

			/// <summary>
			/// Pobiera AMNKaSTraKatUbezp z DataTable po znalezieniu w wybranej kolumnie określonej wartości
			/// </summary>
			public static AMNKaSTraKatUbezp SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
			{
				try
				{
					int i;
					// Compares the cell text with exact, case-sensitive matching and takes the
					// first row found; a missing column throws and is turned into null below.
					for (i = 0; i < dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny; i++) ;
					if (i == dt.Rows.Count)
						return null;
					return DataRow2AMNKaSTraKatUbezp(dt.Rows[i]);
				}
				catch
				{
					return null;
				}
			}

		#region Metody wymagane przez IKlasaDziedzinowa
		/// <summary>
		/// Nie używana
		/// </summary>
		public Infra.Standardy.IKlasaDziedzinowa I_PobierzObiekt(string klucz)
		{return null;}

		/// <summary>
		/// Nie używana
		/// </summary>
		public bool I_SprawdzPoprawnosc(string klucz)
		{return false;}

		/// <summary>
		/// Nie używana
		/// </summary>
		public string I_PobierzOpis(string klucz)
		{return "";}

		/// <summary>
		/// Nie używana
		/// </summary>
		public string I_DajKlucz()
		{return "";}
		#endregion Metody wymagane przez IKlasaDziedzinowa
	}
}
