/*
 * Maps rows of the CZFormyWlasnosci table (code, name, operator, timestamp) to and from objects of
 * this class, using a static database object and a static privileges object that SetBaza and
 * SetUprawnienia must assign before any query or write. DajWszystko loads the whole table into a
 * DataSet keyed by the code, while DajObiekt and CzyIstnieje look up one code. Dopisz, Modyfikuj
 * and Usun write rows, stamping the current login and the server time. DataRow2CZFormyWlasnosci
 * turns a fetched row into an object, and the interface members delegate to these key lookups.
 */
namespace Infra.Czynsze
{
	using System;
	using System.Data;
	using System.Data.SqlClient;
	using Infra.Repozytoria;
	using Infra.Bezpieczenstwo;
	using Infra.Formy;
	using Infra.Bazy;
	using Infra.Standardy;

	[InitDb]
	[InitUpr]
	#pragma warning disable 1591
	public class CZFormyWlasnosci : IKlasaDziedzinowa
	{
		public string kodFormyWlasnosci;
		public string nazwaFormyWlasnosci;
		public string oper;
		public DateTime? dataCzas;

    ///<summary>
    /// Reads all rows from database table into a dataset
    ///</summary>
    public static DataSet DajWszystko(DataSet ds) 
    {

      baza.PolDajDS_DA("select kodFormyWlasnosci, nazwaFormyWlasnosci, oper, dataCzas from CZFormyWlasnosci", "CZFormyWlasnosci", ds);

      #region Set primary key
      // The primary key is set after the fill so rows can be found by code in the table. The
      // column lookup by name is case-insensitive, so the capitalised name matches the lower-case
      // selected column.
      ds.Tables["CZFormyWlasnosci"].PrimaryKey = new DataColumn[] { ds.Tables["CZFormyWlasnosci"].Columns["KodFormyWlasnosci"] };
      #endregion

      return ds;
    }

		///<summary>
		///Used to set a static variable containing database access object
		///</summary>
		public static void SetBaza(DostepBd baza1)
		{
			baza = baza1;
		}

		///<summary>
		///Used to set a static variable containing user privileges
		///</summary>
		public static void SetUprawnienia(Uprawnienia upr1)
		{
			upr = upr1;
		}

		///<summary>
		///Empty constructor
		///</summary>
		public CZFormyWlasnosci()
		{
		}

		///<summary>
		///Construcor initializing all fields
		///</summary>
		public CZFormyWlasnosci
		(
			string kodFormyWlasnosci, string nazwaFormyWlasnosci, string oper, DateTime? dataCzas)
		{
			this.kodFormyWlasnosci = kodFormyWlasnosci;
			this.nazwaFormyWlasnosci = nazwaFormyWlasnosci;
			this.oper = oper;
			this.dataCzas = dataCzas;
		}

		///<summary>
		///Retrieves object with one key from database
		///</summary>
		public static CZFormyWlasnosci DajObiekt(string kodFormyWlasnosci)
		{
			DataTable dt;
			// A null key is passed as DBNull with size 1, because a length cannot be taken from
			// null. Otherwise the parameter size is the key length, for example 3 for "ABC".
			dt = baza.PolDajDT_DA("select kodFormyWlasnosci, nazwaFormyWlasnosci, oper, dataCzas from CZFormyWlasnosci where KodFormyWlasnosci=@0", kodFormyWlasnosci == null ? (object) DBNull.Value : kodFormyWlasnosci, DbType.AnsiString, kodFormyWlasnosci == null ? 1 : kodFormyWlasnosci.Length);
			CZFormyWlasnosci v = null;
			// Only the first matching row is used, and null is returned when nothing matches.
			if (dt.Rows.Count > 0)
			{
				v = DataRow2CZFormyWlasnosci(dt.Rows[0]);
			}
			return v;
		}

		///<summary>
		///Checks whether row with given key exists in database
		///</summary>
		public static bool CzyIstnieje(string kodFormyWlasnosci)
		{
			// Any count above zero counts as existing.
			return baza.PolDajInt("select count(*) from CZFormyWlasnosci where KodFormyWlasnosci=@0", kodFormyWlasnosci == null ? (object) DBNull.Value : kodFormyWlasnosci, DbType.AnsiString, kodFormyWlasnosci == null ? 1 : kodFormyWlasnosci.Length) > 0;
		}

    ///<summary>
    /// Inserts row into database
    ///</summary>
    public bool Dopisz()
    { 
      // The oper and dataCzas fields are not sent. Oper comes from the current login and DataCzas
      // from the server's GetDate(). The method returns true whenever PolBezW returns.
      baza.PolBezW("insert into CZFormyWlasnosci(KodFormyWlasnosci, NazwaFormyWlasnosci, Oper, DataCzas) values (@0, @1, @2, GetDate())", kodFormyWlasnosci == null ? (object)DBNull.Value : kodFormyWlasnosci, DbType.AnsiString, kodFormyWlasnosci == null ? 1 : kodFormyWlasnosci.Length, nazwaFormyWlasnosci == null ? (object)DBNull.Value : nazwaFormyWlasnosci, DbType.AnsiString, nazwaFormyWlasnosci == null ? 1 : nazwaFormyWlasnosci.Length, upr.Login, DbType.AnsiString, upr.Login.Length);
      return true;
    }

    ///<summary>
    /// Updates row in database
    ///</summary>
    public bool Modyfikuj()
    { 
      // The key is bound twice, as @0 for the new value and @3 for the WHERE clause. Both come
      // from the same field, so a row with code "A" is rewritten as "A", and the code itself
      // cannot change through this method.
      baza.PolBezW("update CZFormyWlasnosci set KodFormyWlasnosci=@0, NazwaFormyWlasnosci=@1, Oper=@2, DataCzas=GetDate() where KodFormyWlasnosci=@3", kodFormyWlasnosci == null ? (object)DBNull.Value : kodFormyWlasnosci, DbType.AnsiString, kodFormyWlasnosci == null ? 1 : kodFormyWlasnosci.Length, nazwaFormyWlasnosci == null ? (object)DBNull.Value : nazwaFormyWlasnosci, DbType.AnsiString, nazwaFormyWlasnosci == null ? 1 : nazwaFormyWlasnosci.Length, upr.Login, DbType.AnsiString, upr.Login.Length, kodFormyWlasnosci == null ? (object)DBNull.Value : kodFormyWlasnosci, DbType.AnsiString, kodFormyWlasnosci == null ? 1 : kodFormyWlasnosci.Length);
      return true;
    }

    ///<summary>
    /// Marks as deleted by self and deletes row from database
    ///</summary>
    public bool Usun()
    {
      baza.OtworzPolaczenie();
      // The method commits or rolls back and closes only when OtworzTransakcje returned true.
      // Otherwise the transaction and connection are left open for their holder, so the update and
      // delete join the surrounding work.
      bool tylkoTransakcja = baza.OtworzTransakcje();
      oper = upr.Login;
      // These assignments only refresh the object itself. Modyfikuj writes the login and GetDate()
      // regardless of them.
      dataCzas = DateTime.Now;
      try
      {
        // The update runs before the delete so that the last operator and time are written to the
        // row in the same transaction that removes it.
        Modyfikuj();
        baza.PolBezW("delete from CZFormyWlasnosci where KodFormyWlasnosci=@0 ", kodFormyWlasnosci == null ? (object)DBNull.Value : kodFormyWlasnosci, DbType.AnsiString, kodFormyWlasnosci == null ? 1 : kodFormyWlasnosci.Length);
        if (tylkoTransakcja)
        {
          baza.ZamknijTransakcje(true);
          baza.ZamknijPolaczenie();
        }
      }
      catch (Exception ex)
      {
        if (tylkoTransakcja)
        {
          baza.ZamknijTransakcje(false);
          baza.ZamknijPolaczenie();
        }
        throw ex;
      }
      return true;
    }

		/// <summary>
		/// Each column is read in its own try, so a missing or unconvertible column leaves only
		/// that field null. DataCzas is parsed back from its string form.
		/// </summary>
		public static CZFormyWlasnosci DataRow2CZFormyWlasnosci(DataRow dr)
		{
			try
			{
				CZFormyWlasnosci ret = new CZFormyWlasnosci();
				try
				{
					ret.kodFormyWlasnosci = dr.IsNull("KodFormyWlasnosci") ? null : ((dr["KodFormyWlasnosci"]).ToString());
				}
				catch {}
				try
				{
					ret.nazwaFormyWlasnosci = dr.IsNull("NazwaFormyWlasnosci") ? null : ((dr["NazwaFormyWlasnosci"]).ToString());
				}
				catch {}
				try
				{
					ret.oper = dr.IsNull("Oper") ? null : ((dr["Oper"]).ToString());
				}
				catch {}
				try
				{
					ret.dataCzas = dr.IsNull("DataCzas") ? (DateTime?)null : (DateTime?) (DateTime.Parse(dr["DataCzas"].ToString()));
				}
				catch {}
				return ret;
			}
			catch
			{
				return null;
			}
		}

		/// <summary>
		/// Scans rows in order, comparing codes as strings, and returns the first matching index or
		/// -1. For example, with rows "A" and "B" and x holding "B", the result is 1.
		/// </summary>
		public static int SzukajPozWDT(CZFormyWlasnosci x, DataTable dt)
		{
			if (x == null)
			{
				return -1;
			}
			else
			{
				int i = 0;
				while (i < dt.Rows.Count && dt.Rows[i]["KodFormyWlasnosci"].ToString() != x.kodFormyWlasnosci.ToString())
				{
					i++;
				}
				if (i == dt.Rows.Count)
				{
					return -1;
				}
				else
				{
					return i;
				}
			}
		}

		/// <summary>
		/// Matches any column by its string value. Any exception, such as an unknown column name,
		/// returns null just like no match.
		/// </summary>
		public static CZFormyWlasnosci SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
		{
			try
			{
				int i = 0;
				while (i < dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny)
				{
					i++;
				}
				if (i == dt.Rows.Count)
				{
					return null;
				}
				else
				{
					return DataRow2CZFormyWlasnosci(dt.Rows[i]);
				}
			}
			catch
			{
				return null;
			}
		}

		#region IKlasaDziedzinowa Members

		/// <summary>
		/// Returns null when no row has the key.
		/// </summary>
		public IKlasaDziedzinowa I_PobierzObiekt (string klucz)
		{
			return DajObiekt(klucz);
		}

		public bool I_SprawdzPoprawnosc (string klucz)
		{
			return CzyIstnieje(klucz);
		}

		public string I_PobierzOpis (string klucz)
		{
			return DajObiekt(klucz).nazwaFormyWlasnosci;
		}

		public string I_DajKlucz()
		{
			return this.kodFormyWlasnosci;
		}

		#endregion

		/// <summary>
		/// These are shared by all instances and all static methods of the class.
		/// </summary>
		private static DostepBd baza;
		private static Uprawnienia upr;

	}
}
