/*
 * Maps rows of the CRMZamow_Zlec table to objects and back. Each row pairs an order id with a
 * string, plus an operator login and a timestamp. Every query goes through the static baza, and
 * inserts and updates read upr.Login, so both static setters must have been called before any data
 * method runs. Reads either fill a DataSet keyed on IdZamow and NrZlec or turn the first matching
 * row into an object via DataRow2CRMZamow_Zlec. Usun stamps the row with an update and then
 * deletes it, inside one transaction when it can open one.
 */
using System;
using System.Windows.Forms;
using System.Data;
using Infra;
using Infra.Bazy;
using Infra.Formy;
using Infra.Kontrolki;
using Infra.Standardy;
using Infra.Bezpieczenstwo;

namespace CRM
{
	[InitDb] [InitUpr]
	public class CRMZamow_Zlec : IKlasaDziedzinowa
	{
		/// <summary>
		/// The pair idZamow and nrZlec forms the key that every single-row where clause filters on.
		/// </summary>
		public Int32? idZamow;
		public String nrZlec;
		public String oper;
		public DateTime? dataCzas;
		/// <summary>
		/// Shared by all instances; reads and writes throw if this was never assigned through
		/// SetBaza.
		/// </summary>
		static DostepBd baza;
		static Uprawnienia upr;

		public static void SetBaza(DostepBd baza1)
		{
			baza = baza1;
		}

		public static void SetUprawnienia(Uprawnienia upr1)
		{
			upr = upr1;
		}

		public CRMZamow_Zlec(Int32? idZamow, String nrZlec, String oper, DateTime? dataCzas)
		{
			this.idZamow = idZamow;
			this.nrZlec = nrZlec;
			this.oper = oper;
			this.dataCzas = dataCzas;
		}

		public CRMZamow_Zlec()
		{
		}

		public static DataSet DajWszystko(DataSet ds)
		{
			baza.PolDajDS_DA(
				"select idZamow, nrZlec, oper, dataCzas from CRMZamow_Zlec",
				"CRMZamow_Zlec", ds);

			// The column lookup by name is case-insensitive here, so "IdZamow" finds the selected
			// "idZamow"; Find on this table then takes both key values.
			ds.Tables["CRMZamow_Zlec"].PrimaryKey = new DataColumn[]{
				ds.Tables["CRMZamow_Zlec"].Columns["IdZamow"], 
				ds.Tables["CRMZamow_Zlec"].Columns["NrZlec"]};

			return ds;
		}

		public static CRMZamow_Zlec DajObiekt
			(Int32? idZamow, String nrZlec)
		{
			// Each parameter is a triple of value, DbType and size: idZamow 7 gives (7, Int32, 4)
			// and nrZlec "AB12" gives ("AB12", AnsiString, 4), while a null gives DBNull with size
			// 1.
			DataTable dt =
				baza.PolDajDT_DA(
				@"select idZamow, nrZlec, oper, dataCzas from CRMZamow_Zlec where IdZamow=@0 AND NrZlec=@1", !idZamow.HasValue ? DBNull.Value : (Object)idZamow, DbType.Int32, !idZamow.HasValue ? 1 : 4, (nrZlec != null) ? nrZlec : (Object)DBNull.Value, DbType.AnsiString, (nrZlec == null) ? 1 : nrZlec.Length);

			CRMZamow_Zlec o = null;
			// Only the first matching row is used, and null is returned when nothing matches.
			if (dt.Rows.Count > 0)
				o = DataRow2CRMZamow_Zlec(dt.Rows[0]);

			return o;
		}

		public static Boolean CzyIstnieje(Int32? idZamow, String nrZlec)
		{
			return 
				baza.PolDajInt(
				@"select count(*) from CRMZamow_Zlec where IdZamow=@0 AND NrZlec=@1", !idZamow.HasValue ? DBNull.Value : (Object)idZamow, DbType.Int32, !idZamow.HasValue ? 1 : 4, (nrZlec != null) ? nrZlec : (Object)DBNull.Value, DbType.AnsiString, (nrZlec == null) ? 1 : nrZlec.Length)
					> 0;
		}

		public Boolean Dopisz()
		{
			// Oper comes from the logged-in user rather than this.oper, and DataCzas is set by the
			// server clock, so those two fields of the object are not written.
			baza.PolBezW(
				@"insert into CRMZamow_Zlec(IdZamow, NrZlec, Oper, DataCzas) 
				   values (@0, @1, @2, GetDate())",
				!idZamow.HasValue ? DBNull.Value : (Object)idZamow, DbType.Int32, !idZamow.HasValue ? 1 : 4, (nrZlec != null) ? nrZlec : (Object)DBNull.Value, DbType.AnsiString, (nrZlec == null) ? 1 : nrZlec.Length, upr.Login, DbType.AnsiString, upr.Login.Length);
			return true;
		}

		public Boolean Modyfikuj()
		{
			// The key columns are set to the same values the where clause matches, so only Oper
			// and DataCzas actually change.
			baza.PolBezW(
				@"update CRMZamow_Zlec 
                   set IdZamow=@0, NrZlec=@1, Oper=@2, DataCzas=GetDate() where IdZamow=@3 AND NrZlec=@4",
								 !idZamow.HasValue ? DBNull.Value : (Object)idZamow, DbType.Int32, !idZamow.HasValue ? 1 : 4, (nrZlec != null) ? nrZlec : (Object)DBNull.Value, DbType.AnsiString, (nrZlec == null) ? 1 : nrZlec.Length, upr.Login, DbType.AnsiString, upr.Login.Length, !idZamow.HasValue ? DBNull.Value : (Object)idZamow, DbType.Int32, !idZamow.HasValue ? 1 : 4, (nrZlec != null) ? nrZlec : (Object)DBNull.Value, DbType.AnsiString, (nrZlec == null) ? 1 : nrZlec.Length);
			return true;
		}

		public Boolean Usun()
		{
			baza.OtworzPolaczenie();
			// Commit, rollback and closing happen below only when this call reports the
			// transaction as its own (tbool true).
			Boolean tbool = baza.OtworzTransakcje();

			// These only refresh the in-memory object, because Modyfikuj writes the login and
			// GetDate() itself.
			this.oper = upr.Login;
			this.dataCzas = DateTime.Now;

			try
			{
				// The update runs before the delete, so the row carries the current login and time
				// when it is removed.
				this.Modyfikuj();

				baza.PolBezW(
					"delete from CRMZamow_Zlec where IdZamow=@0 AND NrZlec=@1 ",
					!idZamow.HasValue ? DBNull.Value : (Object)idZamow, DbType.Int32, !idZamow.HasValue ? 1 : 4, (nrZlec != null) ? nrZlec : (Object)DBNull.Value, DbType.AnsiString, (nrZlec == null) ? 1 : nrZlec.Length);

				if (tbool)
				{
					baza.ZamknijTransakcje(true);
					baza.ZamknijPolaczenie();
				}
			}
			catch (Exception ex)
			{
				if (tbool)
				{
					baza.ZamknijTransakcje(false);
					baza.ZamknijPolaczenie();
				}

				throw ex;
			}

			return true;
		}

		#region przydatne w formularzach Dopisz Modyfikuj Szczegoly

		public static CRMZamow_Zlec DataRow2CRMZamow_Zlec(DataRow dr)
		{
			try
			{
				CRMZamow_Zlec o = new CRMZamow_Zlec();

				try {
					// Each column sits in its own try, so a missing or unparsable column leaves
					// just that field at its default; DateTime.Parse reads the cell's text using
					// the current culture.
					o.idZamow = dr.IsNull("IdZamow") ? (Int32?)null : Int32.Parse(dr["IdZamow"].ToString()); }
				catch {}
				try {
					o.nrZlec = dr.IsNull("NrZlec") ? null : dr["NrZlec"].ToString(); }
				catch {}
				try {
					o.oper = dr.IsNull("Oper") ? null : dr["Oper"].ToString(); }
				catch {}
				try {
					o.dataCzas = dr.IsNull("DataCzas") ? (DateTime?)null : DateTime.Parse(dr["DataCzas"].ToString()); }
				catch {}

				return o;
			}
			catch
			{
				return null;
			}
		}

		/// <summary>
		/// Porównuje kolumny primary key objektu z DataRow.
		/// </summary>
		/// <param name="x">Objekt który ma być znaleziony w tabeli.</param>
		/// <param name="dt">Tabela w której ma być wykonane wyszukanie.</param>
		/// <returns>
		/// Zwraca index w tabeli. Jeżeli nie znalazł zwraca -1.
		/// </returns>
		public static Int32 SzukajPozWDT(CRMZamow_Zlec x, DataTable dt)
		{
			if (x != null)
			{
				Int32 i;
	  
				// The loop stops at the first row whose key cells match the object's as text; for
				// example, idZamow 5 and "Z1" match a row holding 5 and "Z1".
				for (i=0; (i < dt.Rows.Count) && 
					 ((dt.Rows[i]["IdZamow"].ToString() != x.idZamow.ToString()) ||
					  (dt.Rows[i]["NrZlec"].ToString() != x.nrZlec.ToString()))
					  ; i++);

				if (i!=dt.Rows.Count) 
					return i;
				else
					return -1;
			}

			return -1;	
		}

		/// <summary>
		/// Przeszukuje tabele po wskazanej kolumnie szukajac wartosci.
		/// Musze do tej funkcji podać nazwę kolumny i to co ma szukać.
		/// Jako wynik dostajemy obiekt ktory znalezlismy lub null,
		/// w przypadku nie znalezienia obiektu.
		/// </summary>
		/// <param name="nazwaKolumny">Na jakiej kolumnie ma być wykonane poszukiwanie.</param>
		/// <param name="wartKolumny">Co ma szukać w tabeli.</param>
		/// <param name="dt">Tabela w której ma szukać.</param>
		/// <returns>zwraca objekt lub null gdy nie znajdzie.</returns>
		public static CRMZamow_Zlec SzukajPozWDTPoKolumnie(String nazwaKolumny, String wartKolumny, DataTable dt)
		{
			try
			{
				Int32 i;
		  
				// Matching is an exact, case-sensitive text comparison of the cell; any exception,
				// such as an unknown column name, ends up returning null.
				for (i=0; (i < dt.Rows.Count) &&
						  (dt.Rows[i][nazwaKolumny].ToString() != wartKolumny);
					  i++);
   
				if (i!=dt.Rows.Count) 
					return DataRow2CRMZamow_Zlec(dt.Rows[i]);
		  
				return null;
			}
			catch
			{
				return null;
			}
		}

		#endregion
	
		#region Metody interfejsu IKlasaDziedzinowa

		/// <summary>
		/// These interface members return fixed values and do not read klucz.
		/// </summary>
		public IKlasaDziedzinowa I_PobierzObiekt(String klucz)
		{
			return null;
		}

		public bool I_SprawdzPoprawnosc(String klucz)
		{
			return false;
		}

		public String I_PobierzOpis(String klucz)
		{
			return "";
		}

		public String I_DajKlucz()
		{
			return "";
		}

		#endregion

		public static DataSet DajWszystkoDlaZamowienia(int pIdZamow, DataSet ds)
		{
			// Unlike DajWszystko this selects every column, but only for one order, and it sets
			// the same two-column key.
			baza.PolDajDS_DA(
				"select * from CRMZamow_Zlec where IdZamow=@0",
				"CRMZamow_Zlec", ds, pIdZamow, DbType.Int32, 32);
	
			ds.Tables["CRMZamow_Zlec"].PrimaryKey = new DataColumn[]{
				ds.Tables["CRMZamow_Zlec"].Columns["IdZamow"],
				ds.Tables["CRMZamow_Zlec"].Columns["NrZlec"] };
	
			return ds;
		}
		public static bool CzyIstniejeDlaZamowienia(int pIdZamow)
		{
			DataSet ds = new DataSet();
			// A throwaway DataSet is filled, and the result is true if the order has at least one
			// row.
			baza.PolDajDS_DA("select * from CRMZamow_Zlec where IdZamow=@0", "CRMZamow_Zlec", ds, pIdZamow, DbType.Int32, 32);
			return ds.Tables[0].Rows.Count > 0;
		}
		public static CRMZamow_Zlec DajObiekt(String nrZlec)
		{
			// The lookup uses nrZlec alone, so when several orders share it only the first
			// returned row is converted.
			DataTable dt = baza.PolDajDT_DA("select * from CRMZamow_Zlec where NrZlec=@0", nrZlec != null ? (Object)nrZlec : DBNull.Value, DbType.AnsiString, (nrZlec == null) ? 1 : nrZlec.Length);
	
			CRMZamow_Zlec o = null;
			if (dt.Rows.Count > 0)
				o = DataRow2CRMZamow_Zlec(dt.Rows[0]);
	
			return o;
		}
	}
}
