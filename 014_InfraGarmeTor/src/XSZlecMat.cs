/*
 * Maps one row of the XSZlecMat table, a material norm (quantity and value) for an order and
 * material within a period, with key okresO, syZlec and syMat. The static database access and
 * permissions must be injected through SetBaza and SetUprawnienia before any query or write.
 * Static methods read rows into DataSets or objects. Instance methods insert, update and delete
 * the row. Each SQL parameter is passed as a triple of value, DbType and size, with null fields
 * sent as DBNull. Oper is written from the logged-in user and DataCzas from the server clock.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.Standardy;
using Infra.XEventy;
using Infra.GarmeTor;

namespace Infra.GarmeTor
{
	[InitDb]
	[InitUpr]
	public class XSZlecMat : IKlasaDziedzinowa
	{
		public int? okresO;
		public string syZlec,
			syMat;
		public decimal? normaIlo,
			normaWar;
		public string opis,
			status;
		public bool? aktywny;
		public string oper;
		public DateTime? dataCzas;

		/// <summary>
		/// Shared by all instances and static methods; null until SetBaza is called.
		/// </summary>
		private static DostepBd baza = null;
		private static Uprawnienia upr;

		public static void SetBaza(DostepBd baza1)
		{
			baza = baza1;
		}
		public static void SetUprawnienia(Uprawnienia upr1)
		{
			upr = upr1;
		}


		public XSZlecMat(
int? okresO, string syZlec, string syMat, decimal? normaIlo, decimal? normaWar, string opis, string status, bool? aktywny, string oper, DateTime? dataCzas)
		{
			this.okresO = okresO;this.syZlec = syZlec;this.syMat = syMat;this.normaIlo = normaIlo;this.normaWar = normaWar;this.opis = opis;this.status = status;this.aktywny = aktywny;this.oper = oper;this.dataCzas = dataCzas;
		}
		public XSZlecMat()
		: this(
null, null, null, null, null, null, null, null, null, null)
		{
		}
		public static DataSet DajWszystko(DataSet ds)
		{
			baza.PolDajDS_DA("select okresO, syZlec, syMat, normaIlo, normaWar, opis, status, aktywny, oper, dataCzas from XSZlecMat", "XSZlecMat", ds);
			// Sets the three key columns as the table's primary key, so rows can be found by key
			// in the DataSet.
			ds.Tables["XSZlecMat"].PrimaryKey = new DataColumn[] { ds.Tables["XSZlecMat"].Columns["OkresO"], ds.Tables["XSZlecMat"].Columns["SyZlec"], ds.Tables["XSZlecMat"].Columns["SyMat"] };
			return ds;
		}
		public static XSZlecMat DajObiekt(int? okresO, string syZlec, string syMat)
		{
			// okresO goes as Int16 with size 2. Strings use their length as size, and a null value
			// is sent as DBNull with size 1.
			var dt = baza.PolDajDT_DA("select okresO, syZlec, syMat, normaIlo, normaWar, opis, status, aktywny, oper, dataCzas from XSZlecMat where OkresO=@0 AND SyZlec=@1 AND SyMat=@2"
, okresO??(object)DBNull.Value, DbType.Int16, okresO==null?1:2, syZlec??(object)DBNull.Value, DbType.AnsiString, syZlec==null?1:syZlec.Length, syMat??(object)DBNull.Value, DbType.AnsiString, syMat==null?1:syMat.Length);
			XSZlecMat r = null;
			// Returns null when no row matches the key.
			if (dt.Rows.Count > 0) r = DataRow2XSZlecMat(dt.Rows[0]);
			return r;
		}
		public static bool CzyIstnieje(int? okresO, string syZlec, string syMat)
		{
			return baza.PolDajInt("select count(*) from XSZlecMat where OkresO=@0 AND SyZlec=@1 AND SyMat=@2"
, okresO??(object)DBNull.Value, DbType.Int16, okresO==null?1:2, syZlec??(object)DBNull.Value, DbType.AnsiString, syZlec==null?1:syZlec.Length, syMat??(object)DBNull.Value, DbType.AnsiString, syMat==null?1:syMat.Length) > 0;
		}
		public bool Dopisz()
		{
			// NormaIlo is sent with precision 12 and scale 3, NormaWar with 12 and 2. Oper takes
			// upr.Login, not the oper field, and DataCzas takes the server's GetDate.
			baza.PolBezW("insert into XSZlecMat(OkresO, SyZlec, SyMat, NormaIlo, NormaWar, Opis, Status, Aktywny, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, GetDate())",
okresO??(object)DBNull.Value, DbType.Int16, okresO==null?1:2, syZlec??(object)DBNull.Value, DbType.AnsiString, syZlec==null?1:syZlec.Length, syMat??(object)DBNull.Value, DbType.AnsiString, syMat==null?1:syMat.Length, new DbParameterPacket(normaIlo??(object)DBNull.Value, 12, 3), DbType.Decimal, 5, new DbParameterPacket(normaWar??(object)DBNull.Value, 12, 2), DbType.Decimal, 5, opis??(object)DBNull.Value, DbType.AnsiString, opis==null?1:opis.Length, status??(object)DBNull.Value, DbType.AnsiString, status==null?1:status.Length, aktywny??(object)DBNull.Value, DbType.Boolean, aktywny==null?1:1, upr.Login, DbType.AnsiString, upr.Login.Length);
			return true;
		}
		public bool Modyfikuj()
		{
			// The WHERE clause uses the same current key fields that the SET writes back, so this
			// updates the row whose key equals the fields and cannot move a row to a new key.
			baza.PolBezW("update XSZlecMat set OkresO=@0, SyZlec=@1, SyMat=@2, NormaIlo=@3, NormaWar=@4, Opis=@5, Status=@6, Aktywny=@7, Oper=@8, DataCzas=GetDate() where OkresO=@9 and SyZlec=@10 and SyMat=@11",
okresO??(object)DBNull.Value, DbType.Int16, okresO==null?1:2, syZlec??(object)DBNull.Value, DbType.AnsiString, syZlec==null?1:syZlec.Length, syMat??(object)DBNull.Value, DbType.AnsiString, syMat==null?1:syMat.Length, new DbParameterPacket(normaIlo??(object)DBNull.Value, 12, 3), DbType.Decimal, 5, new DbParameterPacket(normaWar??(object)DBNull.Value, 12, 2), DbType.Decimal, 5, opis??(object)DBNull.Value, DbType.AnsiString, opis==null?1:opis.Length, status??(object)DBNull.Value, DbType.AnsiString, status==null?1:status.Length, aktywny??(object)DBNull.Value, DbType.Boolean, aktywny==null?1:1, upr.Login, DbType.AnsiString, upr.Login.Length,
okresO??(object)DBNull.Value, DbType.Int16, okresO==null?1:2, syZlec??(object)DBNull.Value, DbType.AnsiString, syZlec==null?1:syZlec.Length, syMat??(object)DBNull.Value, DbType.AnsiString, syMat==null?1:syMat.Length);
			return true;
		}
		/// <summary>
		/// Updates the row first so it carries the deleting user and time, then deletes it.
		/// </summary>
		public bool Usun()
		{
			baza.OtworzPolaczenie();
			// True only when this call started the transaction. Commit, rollback and closing are
			// then done here; otherwise they are left to the caller's outer transaction.
			bool nowaTrans = baza.OtworzTransakcje();
			oper = upr.Login;
			dataCzas = DateTime.Now;

			try
			{
				Modyfikuj();
				baza.PolBezW("delete from XSZlecMat where OkresO=@0 and SyZlec=@1 and SyMat=@2 ",
okresO??(object)DBNull.Value, DbType.Int16, okresO==null?1:2, syZlec??(object)DBNull.Value, DbType.AnsiString, syZlec==null?1:syZlec.Length, syMat??(object)DBNull.Value, DbType.AnsiString, syMat==null?1:syMat.Length);
				if (nowaTrans)
				{
					baza.ZamknijTransakcje(true);
					baza.ZamknijPolaczenie();
				}
			}
			catch (Exception ge)
			{
				if (nowaTrans)
				{
					baza.ZamknijTransakcje(false);
					baza.ZamknijPolaczenie();
				}
				// Rethrows after rolling back, so the caller still sees the failure.
				throw ge;
			}
			return true;
		}

		/// <summary>
		/// Each column is read in its own try, so a missing or unparsable column, including a
		/// DBNull that becomes an empty string, leaves just that field null.
		/// </summary>
		public static XSZlecMat DataRow2XSZlecMat(DataRow dr)
		{
			try
			{
				XSZlecMat obiekt = new XSZlecMat();
				try { obiekt.okresO = int.Parse(dr["OkresO"].ToString()); }
				catch { }
				try { obiekt.syZlec = dr["SyZlec"].ToString(); }
				catch { }
				try { obiekt.syMat = dr["SyMat"].ToString(); }
				catch { }
				try { obiekt.normaIlo = decimal.Parse(dr["NormaIlo"].ToString()); }
				catch { }
				try { obiekt.normaWar = decimal.Parse(dr["NormaWar"].ToString()); }
				catch { }
				try { obiekt.opis = dr["Opis"].ToString(); }
				catch { }
				try { obiekt.status = dr["Status"].ToString(); }
				catch { }
				try { obiekt.aktywny = bool.Parse(dr["Aktywny"].ToString()); }
				catch { }
				try { obiekt.oper = dr["Oper"].ToString(); }
				catch { }
				try { obiekt.dataCzas = DateTime.Parse(dr["DataCzas"].ToString()); }
				catch { }
				return obiekt;
			}
			catch { return null; }
		}
		public static int SzukajPozWDT(XSZlecMat x,DataTable dt)
		{
			if (x != null)
			{
				int i;
				// Linear scan comparing the string forms of the three key columns; returns the
				// first matching row index, or -1 when none matches or x is null.
				for (i = 0;i < dt.Rows.Count && (dt.Rows[i]["OkresO"].ToString()!=x.okresO.ToString() || dt.Rows[i]["SyZlec"].ToString()!=x.syZlec || dt.Rows[i]["SyMat"].ToString()!=x.syMat);i++);
				if (i != dt.Rows.Count)
					return i;
				else
				return -1;
			}
			else
				return -1;
		}
		public static XSZlecMat SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
		{
			try
			{
				int i;
				// Compares the string form of the named column. It returns the first matching row
				// as an object, or null when none matches or the column does not exist.
				for (i = 0;i < dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString()!=wartKolumny;i++);
				if (i == dt.Rows.Count)
					return null;
				else
					return DataRow2XSZlecMat(dt.Rows[i]);
			}
			catch { return null; }
		}
		//Wymagane od IKlasaDziedzinowa
		public IKlasaDziedzinowa I_PobierzObiekt(string klucz)
		{
			// Returns fixed values for every key: null, false, or an empty string.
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
		public static DataSet DajWszystkoOkresOMod(DataSet ds, int okresO)
		{
			// Left joins keep material rows that have no order or no EMKAIM record, with those
			// columns null. CenaSr is value divided by quantity, cast to DECIMAL(14,2); NULLIF
			// turns a zero quantity into NULL instead of a division error. For example, 100.00 /
			// 8.000 gives 12.50.
			baza.PolDajDS_DA(@"select ZM.okresO, ZM.syZlec, ZM.syMat, ZM.normaIlo, ZM.normaWar, ZM.opis, ZM.status, ZM.aktywny, ZM.oper, ZM.dataCzas, Z.syZak, Z.naZlec, K.naMat, K.syJeMi, CAST((ZM.normaWar / NULLIF(ZM.NormaIlo, 0)) AS DECIMAL(14,2)) AS CenaSr, Z.DzOtw, Z.DzZam, Z.DzTerminWyk 
                               from XSZlecMat ZM LEFT OUTER JOIN XSZlec Z ON ZM.okresO = Z.okresO AND ZM.syZlec = Z.syZlec
                                                 LEFT OUTER JOIN EMKAIM K ON ZM.okresO = K.okresO AND ZM.syMat = K.syMat
                               WHERE ZM.okresO = @0", "XSZlecMat", ds, okresO, DbType.Int16, 2);
			ds.Tables["XSZlecMat"].PrimaryKey = new DataColumn[] { ds.Tables["XSZlecMat"].Columns["OkresO"], ds.Tables["XSZlecMat"].Columns["SyZlec"], ds.Tables["XSZlecMat"].Columns["SyMat"] };
			return ds;
		}

	}
}
