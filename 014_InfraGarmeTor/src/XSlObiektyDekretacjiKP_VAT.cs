/*
 * Maps rows of the XSlObiektyDekretacjiKP_VAT table, keyed by OkresO, KodKlucza and OdMca, to
 * objects and back. Static methods read the table into a DataSet, fetch one object, test for a
 * key, or copy one period's rows into another. Instance methods insert, update and delete the row
 * matching the object's key. All SQL goes through the static baza, and Dopisz and Modyfikuj stamp
 * Oper from the static upr's Login, so SetBaza and SetUprawnienia must run before these calls.
 * Queries pass each parameter as a triple of value, DbType and size.
 */
using System;
using System.Text;
using System.Data;
using Infra.Standardy;
using Infra.Formy;
using Infra.Bazy;
using Infra.Bezpieczenstwo;

namespace Infra.GarmeTor
{
	[InitDb]
	[InitUpr]
    public class XSlObiektyDekretacjiKP_VAT: IKlasaDziedzinowa
    {
		#region Częśc wspólna dla wszystkich klas dziedzinowych o tej samej strukturze danych

		/// <summary>
		/// Shared by every instance; it is null until SetBaza is called, and every query method in
		/// this class dereferences it.
		/// </summary>
		private static DostepBd baza;
		/// <summary>
		/// Supplies Login for the Oper column in Dopisz and Modyfikuj; KopiujTabeleDoNowegoOkresu
		/// takes its own Uprawnienia instead.
		/// </summary>
		private static Uprawnienia upr;

		public static void SetBaza(DostepBd baza1)
		{
			baza = baza1;
		}

		public static void SetUprawnienia(Uprawnienia upr1)
		{
			upr = upr1;
		}

		#endregion

		#region Pola klasy

		public int? okresO;
		public string kodKlucza;
		public int? odMca;
		public string pozVAT;
		public string oper;
		public DateTime? dataCzas;

		#endregion

		#region Konstruktory

		public XSlObiektyDekretacjiKP_VAT(int? okresO, string kodKlucza, int? odMca, string pozVAT, string oper, DateTime? dataCzas)
		{
			this.okresO = okresO;
			this.kodKlucza = kodKlucza;
			this.odMca = odMca;
			this.pozVAT = pozVAT;
			this.oper = oper;
			this.dataCzas = dataCzas;
		}

		public XSlObiektyDekretacjiKP_VAT() { }

		#endregion

		#region Metoda statyczne

		#region DajWszystko

		public static DataSet DajWszystko(DataSet ds)
		{
			baza.PolDajDS_DA("select okresO, kodKlucza, odMca, pozVAT, oper, dataCzas from XSlObiektyDekretacjiKP_VAT", "XSlObiektyDekretacjiKP_VAT", ds);
			// The primary key over OkresO, KodKlucza and OdMca matches the key the other methods
			// filter on, so rows of the loaded table can be located with Rows.Find.
			ds.Tables["XSlObiektyDekretacjiKP_VAT"].PrimaryKey = new DataColumn[]{ds.Tables["XSlObiektyDekretacjiKP_VAT"].Columns["OkresO"], ds.Tables["XSlObiektyDekretacjiKP_VAT"].Columns["KodKlucza"], ds.Tables["XSlObiektyDekretacjiKP_VAT"].Columns["OdMca"]};
			return ds;
		}

		#endregion

		#region DajObiekt
		/// <summary> 
		/// Daje obiekt o podanych kluczu
		/// </summary> 
		public static XSlObiektyDekretacjiKP_VAT DajObiekt(int? okresO, string kodKlucza, int? odMca)
		{
			string c1="select okresO, kodKlucza, odMca, pozVAT, oper, dataCzas from XSlObiektyDekretacjiKP_VAT where OkresO=@0 AND KodKlucza=@1";
            // The OdMca filter is added only for a non-null odMca; with null, the first row for
            // that OkresO and KodKlucza is returned whatever its OdMca, although the third
            // parameter is still passed.
            if (odMca != null) { c1 += " AND OdMca=@2"; }
            // Each parameter is a triple of value (DBNull for null), DbType and size: 2 for a set
            // Int16, the string length for AnsiString, and 1 for a null, so kodKlucza "AB" gives
            // size 2.
            DataTable dtWynik = baza.PolDajDT_DA(c1,
 okresO ?? (object)DBNull.Value, DbType.Int16, okresO != null ? 2 :1, kodKlucza ?? (object)DBNull.Value, DbType.AnsiString,kodKlucza == null ? 1 : kodKlucza.Length, odMca ?? (object)DBNull.Value, DbType.Int16, odMca != null ? 2 :1);
			
            XSlObiektyDekretacjiKP_VAT xslobiektydekretacjikp_vat = null;
			if (dtWynik.Rows.Count > 0) { xslobiektydekretacjikp_vat = DataRow2XSlObiektyDekretacjiKP_VAT(dtWynik.Rows[0]); }
			return xslobiektydekretacjikp_vat;
		}

		#endregion

        #region CzyIstnieje
        /// <summary> 
        /// Sprawdza czy w tabeli istnieje obiekt o podanym kluczu
        /// </summary> 
        /// <returns>True jeśli istnieje</returns>
        public static bool CzyIstnieje(int? okresO, string kodKlucza, int? odMca)
        {
            // Unlike DajObiekt, the OdMca condition is always present, so the count is over the
            // full three-part key.
            return baza.PolDajInt("select count(*) from XSlObiektyDekretacjiKP_VAT where OkresO=@0 AND KodKlucza=@1 AND OdMca=@2", okresO ?? (object)DBNull.Value, DbType.Int16, okresO != null ? 2 :1, kodKlucza ?? (object)DBNull.Value, DbType.AnsiString,kodKlucza == null ? 1 : kodKlucza.Length, odMca ?? (object)DBNull.Value, DbType.Int16, odMca != null ? 2 :1) > 0;
        }
        #endregion

        #endregion

		#region Metody operujące na bazie danych

		#region Dopisz()
		/// <summary> 
		/// Dopisuje nowy obiekt do bazy danych
		/// </summary> 
		public bool Dopisz()
		{
			
			// Oper comes from upr.Login rather than the oper field, and DataCzas from the server
			// clock via GetDate(), so this object's oper and dataCzas are not written on insert.
			baza.PolBezW("insert into XSlObiektyDekretacjiKP_VAT(OkresO, KodKlucza, OdMca, PozVAT, Oper, DataCzas) values (@0, @1, @2, @3, @4, GetDate())",
			     okresO ?? (object)DBNull.Value, DbType.Int16, okresO != null ? 2 :1, kodKlucza ?? (object)DBNull.Value, DbType.AnsiString,kodKlucza == null ? 1 : kodKlucza.Length, odMca ?? (object)DBNull.Value, DbType.Int16, odMca != null ? 2 :1, pozVAT ?? (object)DBNull.Value, DbType.AnsiString,pozVAT == null ? 1 : pozVAT.Length, upr.Login, DbType.AnsiString, upr.Login.Length);

			// True is returned whenever PolBezW returns; no affected-row count is checked.
			return true;
		}
		#endregion

		#region Modyfikuj()
		/// <summary> 
		/// Modyfikuje obiekt reprezentowany przez ten egzemplarz klasy
		/// </summary> 
		public bool Modyfikuj()
		{
			// The same field values fill both SET and WHERE, so the key columns keep their values
			// and only PozVAT, Oper and DataCzas change; a row cannot be moved to a new key
			// through this method.
			baza.PolBezW("update XSlObiektyDekretacjiKP_VAT set OkresO=@0, KodKlucza=@1, OdMca=@2, PozVAT=@3, Oper=@4, DataCzas=GetDate() where OkresO=@5 and KodKlucza=@6 and OdMca=@7",
			     okresO ?? (object)DBNull.Value, DbType.Int16, okresO != null ? 2 :1, kodKlucza ?? (object)DBNull.Value, DbType.AnsiString,kodKlucza == null ? 1 : kodKlucza.Length, odMca ?? (object)DBNull.Value, DbType.Int16, odMca != null ? 2 :1, pozVAT ?? (object)DBNull.Value, DbType.AnsiString,pozVAT == null ? 1 : pozVAT.Length, upr.Login, DbType.AnsiString, upr.Login.Length, okresO ?? (object)DBNull.Value, DbType.Int16, okresO != null ? 2 :1, kodKlucza ?? (object)DBNull.Value, DbType.AnsiString,kodKlucza == null ? 1 : kodKlucza.Length, odMca ?? (object)DBNull.Value, DbType.Int16, odMca != null ? 2 :1);

			return true;
		}
		#endregion

		#region Usun()
		/// <summary> 
		/// Usuwa obiekt z tabeli
		/// </summary> 
		public bool Usun()
		{
			// The update and delete below share one transaction, so the operator stamp and the
			// removal commit or roll back together.
			baza.OtworzPolaczenie();
			// Commit, rollback and closing the connection happen only when open is true; otherwise
			// they are left to the code that holds the transaction.
			bool open = baza.OtworzTransakcje();
			// These assignments change only this object; Modyfikuj itself writes Oper from
			// upr.Login and DataCzas from GetDate().
			oper = upr.Login;
			dataCzas = DateTime.Now;

			try
			{
				// Writes the current operator and server time onto the row just before it is
				// deleted, inside the same transaction.
				this.Modyfikuj();

				baza.PolBezW("delete from XSlObiektyDekretacjiKP_VAT where OkresO=@0 and KodKlucza=@1 and OdMca=@2 ", 
			     okresO ?? (object)DBNull.Value, DbType.Int16, okresO != null ? 2 :1, kodKlucza ?? (object)DBNull.Value, DbType.AnsiString,kodKlucza == null ? 1 : kodKlucza.Length, odMca ?? (object)DBNull.Value, DbType.Int16, odMca != null ? 2 :1);

				if(open)
				{
					baza.ZamknijTransakcje(true);
					baza.ZamknijPolaczenie();
				}
			}
			catch(Exception e)
			{
				// On failure the transaction is rolled back before the exception is thrown on to
				// the caller.
				if(open)
				{
					baza.ZamknijTransakcje(false);
					baza.ZamknijPolaczenie();
				}

				throw e;
			}
			
			return true;
		}
		#endregion

		#endregion

		#region DataRow2XSlObiektyDekretacjiKP_VAT
		public static XSlObiektyDekretacjiKP_VAT DataRow2XSlObiektyDekretacjiKP_VAT(DataRow dr)
		{
			try
			{
				XSlObiektyDekretacjiKP_VAT ent = new XSlObiektyDekretacjiKP_VAT();

				// Each field has its own try, so a missing column or an unparsable value leaves
				// just that field null while the rest still load; for example a cell "12" gives
				// okresO 12, and a null cell gives null.
				try{ ent.okresO = dr.IsNull("OkresO") ? (int?) null : (int?) int.Parse(dr["OkresO"].ToString()); }catch{}
				try{ ent.kodKlucza = dr.IsNull("KodKlucza") ? null : dr["KodKlucza"].ToString(); }catch{}
				try{ ent.odMca = dr.IsNull("OdMca") ? (int?) null : (int?) int.Parse(dr["OdMca"].ToString()); }catch{}
				try{ ent.pozVAT = dr.IsNull("PozVAT") ? null : dr["PozVAT"].ToString(); }catch{}
				try{ ent.oper = dr.IsNull("Oper") ? null : dr["Oper"].ToString(); }catch{}
				try{ ent.dataCzas = dr.IsNull("DataCzas") ? (DateTime?) null : (DateTime?) DateTime.Parse(dr["DataCzas"].ToString()); }catch{}

				return ent;
			}
			catch { return null; }
		}
		#endregion

		#region SzukajPozWDT
		/// <summary> 
		/// Wyszukuje pozycje w DataTable wynikla z Data Adaptera
		/// </summary> 
		public static int SzukajPozWDT(XSlObiektyDekretacjiKP_VAT x, DataTable dt)
		{
			// Rows are matched on the string forms of the values, and a null int? and a DBNull
			// cell both give "", so a null okresO matches a null OkresO cell; the result is the
			// index of the first matching row or -1.
			if(x != null)
			{
				int i = 0;
				while(i < dt.Rows.Count && 
					(dt.Rows[i]["OkresO"].ToString() != x.okresO.ToString() ||
					dt.Rows[i]["KodKlucza"].ToString() != x.kodKlucza ||
					dt.Rows[i]["OdMca"].ToString() != x.odMca.ToString())) i++;

				if(i != dt.Rows.Count) return i;
				return -1;
			}
			else return -1;
		}
		#endregion

		#region SzukajPozWDTPoKolumnie
		/// <summary> 
		/// Wyszukuje pozycje w DataTable wynikla z Data Adaptera
		/// </summary> 
		public static XSlObiektyDekretacjiKP_VAT SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
		{
			try
			{
				int i = 0;
				while(i < dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny) i++;

				if(i != dt.Rows.Count) return DataRow2XSlObiektyDekretacjiKP_VAT(dt.Rows[i]);
				return null;
			}
			catch { return null; }
		}
		#endregion

		#region Interfejs IKlasaDziedzinowa

		/// <summary>
		/// These interface members return fixed values and do not read klucz.
		/// </summary>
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

        #region Metody pomocnicze


        #region KopiujTabeleDoNowegoOkresu
        public static int KopiujTabeleDoNowegoOkresu(Uprawnienia upr, int okres, int popOkres)
        {
            StringBuilder sbQuery = new StringBuilder();
            sbQuery.Append("insert into XSlObiektyDekretacjiKP_VAT(OkresO, KodKlucza, OdMca, PozVAT, Oper, DataCzas)")
                .Append(" SELECT @0, t1.KodKlucza, t1.odMca, t1.PozVat, @1, GETDATE()")
                .Append(" FROM XSlObiektyDekretacjiKP_VAT t1 LEFT OUTER JOIN XSlObiektyDekretacjiKP_VAT t2 ON t1.OkresO = @2 AND t2.OkresO = @0 AND t1.KodKlucza = t2.KodKlucza AND t1.OdMca = t2.OdMca")
                .Append(" WHERE t1.OkresO = @2 AND t2.OkresO IS NULL")
                .Append(";SELECT @@ROWCOUNT");

            return baza.PolDajInt(sbQuery.ToString(), okres, DbType.Int16, 2, upr.Login, DbType.AnsiString, upr.Login.Length, popOkres, DbType.Int16, 2);
        }
        #endregion 


        #endregion

    }
}
