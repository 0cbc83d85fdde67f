/*
 * Maps rows of the XSOModel table, keyed by the triple NrDef, OkresO and NrSegm, to and from plain
 * objects, and runs the queries and changes on that table. All database work goes through one
 * static DostepBd, and the login written into Oper comes from one static Uprawnienia, so both
 * setters must run before any query or write. Static methods read whole tables, single rows or
 * counts. Instance methods insert, update or delete the row named by the object's own key. Deletes
 * first stamp the rows with the current login and server time, then remove them, inside a
 * transaction.
 */
using System;
using System.Data;
using Infra.Formy;
using Infra.Bezpieczenstwo;
using Infra.Bazy;
using System.Linq;

namespace Infra.GarmeTor {
	#region XSOModel
	[InitDb]
	[InitUpr]
	public class XSOModel:Standardy.IKlasaDziedzinowa
	{
		#region Deklaracje pol
		public int? nrDef;
		public int? okresO;
		public int? nrSegm;
		public char? kategoria;
		public string sySlowSegm;
		public int? czerwony;
		public int? niebieski;
		public int? zielony;
		public string oper;
		public DateTime? dataCzas;
		#endregion

		#region Konstruktor
		/// <summary>
		/// Shared by every instance and static method; it is null until SetBaza is called, so any
		/// query before that fails with a NullReferenceException.
		/// </summary>
		private static DostepBd baza;
		/// <summary>
		/// Supplies Login for the Oper column in every write; it must be set through SetUprawnienia
		/// before Dopisz, Modyfikuj or the deleting methods run.
		/// </summary>
		private static Uprawnienia upr;

		public static void SetBaza(DostepBd baza1) {
			baza = baza1;
		}
		public static void SetUprawnienia(Uprawnienia upr1) {
			upr = upr1;
		}
		public XSOModel(int? nrDef, int? okresO, int? nrSegm, char? kategoria, string sySlowSegm, int? czerwony, int? niebieski, int? zielony, string oper, DateTime? dataCzas) {
			this.nrDef = nrDef;
			this.okresO = okresO;
			this.nrSegm = nrSegm;
			this.kategoria = kategoria;
			this.sySlowSegm = sySlowSegm;
			this.czerwony = czerwony;
			this.niebieski = niebieski;
			this.zielony = zielony;
			this.oper = oper;
			this.dataCzas = dataCzas;
		}
		public XSOModel()
		{
		}
		#endregion
		
		#region Statyczne
			#region DajWszystko
		/// <summary>
		/// Fills or refills the "XSOModel" table of the caller's DataSet with every row and returns
		/// that same DataSet.
		/// </summary>
		public static DataSet DajWszystko(DataSet ds)
		{
			baza.PolDajDS_DA("select nrDef, okresO, nrSegm, kategoria, sySlowSegm, czerwony, niebieski, zielony, oper, dataCzas from XSOModel",
			"XSOModel",ds);
			// The composite key lets callers use Rows.Find on the three key values. Lookup by
			// column name ignores case, so "NrDef" finds the selected nrDef column.
			ds.Tables["XSOModel"].PrimaryKey = new DataColumn[] {
										     ds.Tables["XSOModel"].Columns["NrDef"],
											ds.Tables["XSOModel"].Columns["OkresO"],
											ds.Tables["XSOModel"].Columns["NrSegm"]};
			return ds;

		}
		#endregion

		#region DajObiekt
		public static XSOModel DajObiekt(int? nrDef, int? okresO, int? nrSegm)
		{
			// Arguments come in triples of value, DbType and size. A null key is sent as DBNull
			// with size 1, and an Int16 value with size 2. An equality test against NULL matches
			// no row, so a null key gives no object.
			DataTable dt=baza.PolDajDT_DA("select nrDef, okresO, nrSegm, kategoria, sySlowSegm, czerwony, niebieski, zielony, oper, dataCzas from XSOModel where NrDef=@0 AND OkresO=@1 AND NrSegm=@2",nrDef==null?(object)DBNull.Value:(object)nrDef,DbType.Int16,nrDef==null?1:2,okresO==null?(object)DBNull.Value:(object)okresO,DbType.Int16,okresO==null?1:2,nrSegm==null?(object)DBNull.Value:(object)nrSegm,DbType.Int16,nrSegm==null?1:2);
			XSOModel ret = null;
			if(dt.Rows.Count>0)
			{
				// Only the first row is used; the key makes more than one row unlikely.
				ret=DataRow2XSOModel(dt.Rows[0]);
			}
			return ret;

		}
		#endregion
		#region CzyIstnieje
		public static bool CzyIstnieje(int? nrDef, int? okresO, int? nrSegm)
		{
		// True when at least one row has this key; the same null handling as DajObiekt applies.
		return baza.PolDajInt("select count(*) from XSOModel where NrDef=@0 AND OkresO=@1 AND NrSegm=@2",nrDef==null?(object)DBNull.Value:(object)nrDef,DbType.Int16,nrDef==null?1:2,okresO==null?(object)DBNull.Value:(object)okresO,DbType.Int16,okresO==null?1:2,nrSegm==null?(object)DBNull.Value:(object)nrSegm,DbType.Int16,nrSegm==null?1:2)>0;
		}
		#endregion
		#endregion
		#region Metody klasy

		public bool Dopisz() {
            // DataCzas is set by the server's GetDate(), so the object's dataCzas field is
            // ignored. Oper is always the current login, not the object's oper field. Kategoria is
            // sent with size 1 whether or not it is null, and SySlowSegm with its own length.
            baza.PolBezW("insert into XSOModel(NrDef, OkresO, NrSegm, Kategoria, SySlowSegm, Czerwony, Niebieski, Zielony, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, GetDate())", nrDef == null ? (object)DBNull.Value : (object)nrDef, DbType.Int16, nrDef == null ? 1 : 2, okresO == null ? (object)DBNull.Value : (object)okresO, DbType.Int16, okresO == null ? 1 : 2, nrSegm == null ? (object)DBNull.Value : (object)nrSegm, DbType.Int16, nrSegm == null ? 1 : 2, kategoria == null ? (object)DBNull.Value : (object)kategoria, DbType.StringFixedLength, kategoria == null ? 1 : 1, sySlowSegm == null ? (object)DBNull.Value : (object)sySlowSegm, DbType.AnsiString, sySlowSegm == null ? 1 : sySlowSegm.Length, czerwony == null ? (object)DBNull.Value : (object)czerwony, DbType.Int16, czerwony == null ? 1 : 2, niebieski == null ? (object)DBNull.Value : (object)niebieski, DbType.Int16, niebieski == null ? 1 : 2, zielony == null ? (object)DBNull.Value : (object)zielony, DbType.Int16, zielony == null ? 1 : 2, upr.Login, DbType.AnsiString, upr.Login.Length);
            return true;
        }

		public bool Modyfikuj()
		{
            // The key columns are both set and matched with the object's own values, so this
            // rewrites the non-key columns of the row with that key. Oper and DataCzas are
            // restamped with the login and server time as in Dopisz.
            baza.PolBezW("update XSOModel set NrDef=@0, OkresO=@1, NrSegm=@2, Kategoria=@3, SySlowSegm=@4, Czerwony=@5, Niebieski=@6, Zielony=@7, Oper=@8, DataCzas=GetDate() where NrDef=@9 and OkresO=@10 and NrSegm=@11", nrDef == null ? (object)DBNull.Value : (object)nrDef, DbType.Int16, nrDef == null ? 1 : 2, okresO == null ? (object)DBNull.Value : (object)okresO, DbType.Int16, okresO == null ? 1 : 2, nrSegm == null ? (object)DBNull.Value : (object)nrSegm, DbType.Int16, nrSegm == null ? 1 : 2, kategoria == null ? (object)DBNull.Value : (object)kategoria, DbType.StringFixedLength, kategoria == null ? 1 : 1, sySlowSegm == null ? (object)DBNull.Value : (object)sySlowSegm, DbType.AnsiString, sySlowSegm == null ? 1 : sySlowSegm.Length, czerwony == null ? (object)DBNull.Value : (object)czerwony, DbType.Int16, czerwony == null ? 1 : 2, niebieski == null ? (object)DBNull.Value : (object)niebieski, DbType.Int16, niebieski == null ? 1 : 2, zielony == null ? (object)DBNull.Value : (object)zielony, DbType.Int16, zielony == null ? 1 : 2, upr.Login, DbType.AnsiString, upr.Login.Length, nrDef == null ? (object)DBNull.Value : (object)nrDef, DbType.Int16, nrDef == null ? 1 : 2, okresO == null ? (object)DBNull.Value : (object)okresO, DbType.Int16, okresO == null ? 1 : 2, nrSegm == null ? (object)DBNull.Value : (object)nrSegm, DbType.Int16, nrSegm == null ? 1 : 2);
            return true;
		}

		public bool Usun() {
			baza.OtworzPolaczenie();
			// Only when this call started the transaction does it commit or roll back and close
			// the connection below; otherwise whoever opened the outer transaction finishes it.
			bool czy_transakcja_biezaca=baza.OtworzTransakcje();
			// These two assignments change only the in-memory object, because Modyfikuj writes the
			// login and GetDate() itself.
			this.oper = upr.Login;
			this.dataCzas = DateTime.Now;
			try {
				// Stamps the row with who deleted it and when, so its last written state records
				// the deleting user before the delete removes it in the same transaction.
				Modyfikuj();
				baza.PolBezW("delete from XSOModel where NrDef=@0 and OkresO=@1 and NrSegm=@2 ",nrDef==null?(object)DBNull.Value:(object)nrDef,DbType.Int16,nrDef==null?1:2,okresO==null?(object)DBNull.Value:(object)okresO,DbType.Int16,okresO==null?1:2,nrSegm==null?(object)DBNull.Value:(object)nrSegm,DbType.Int16,nrSegm==null?1:2);
				if(czy_transakcja_biezaca) { 
					baza.ZamknijTransakcje(true);
					baza.ZamknijPolaczenie();
				}
			}
			catch(Exception e) { 
				if(czy_transakcja_biezaca) { 
					baza.ZamknijTransakcje(false);
					baza.ZamknijPolaczenie();
				}
				throw e;
			}
			return true;
		}

		/// <summary>
		/// Each column is read through its string form in a separate try. A missing column or a
		/// value that does not parse leaves only that field null and does not drop the whole row.
		/// </summary>
		public static XSOModel DataRow2XSOModel(DataRow dr)
		{
			try {
				XSOModel x=new XSOModel();
				try
				{
					x.nrDef = dr.IsNull("NrDef")?(int?)null:int.Parse(dr["NrDef"].ToString());
				}
				catch
				{
				}
				try
				{
					x.okresO = dr.IsNull("OkresO")?(int?)null:int.Parse(dr["OkresO"].ToString());
				}
				catch
				{
				}
				try
				{
					x.nrSegm = dr.IsNull("NrSegm")?(int?)null:int.Parse(dr["NrSegm"].ToString());
				}
				catch
				{
				}
				try
				{
					// Only the first character is kept; an empty string throws here and leaves
					// kategoria null.
					x.kategoria = dr.IsNull("Kategoria")?(char?)null:dr["Kategoria"].ToString()[0];
				}
				catch
				{
				}
				try
				{
					x.sySlowSegm = dr.IsNull("SySlowSegm")?null:dr["SySlowSegm"].ToString();
				}
				catch
				{
				}
				try
				{
					x.czerwony = dr.IsNull("Czerwony")?(int?)null:int.Parse(dr["Czerwony"].ToString());
				}
				catch
				{
				}
				try
				{
					x.niebieski = dr.IsNull("Niebieski")?(int?)null:int.Parse(dr["Niebieski"].ToString());
				}
				catch
				{
				}
				try
				{
					x.zielony = dr.IsNull("Zielony")?(int?)null:int.Parse(dr["Zielony"].ToString());
				}
				catch
				{
				}
				try
				{
					x.oper = dr.IsNull("Oper")?null:dr["Oper"].ToString();
				}
				catch
				{
				}
				try
				{
					x.dataCzas = dr.IsNull("DataCzas")?(DateTime?)null:DateTime.Parse(dr["DataCzas"].ToString());
				}
				catch
				{
				}
				return x;
			}
			catch { 
				return null; 
			}
		}
		/// <summary>
		/// Linear search comparing the string forms of the three key columns. A null int? and a
		/// DBNull both print as "", so an object with null nrDef matches a row whose NrDef is
		/// DBNull. Returns the row index, or -1 when x is null or no row matches.
		/// </summary>
		public static int SzukajPozWDT(XSOModel x,DataTable dt)
		{
			if(x!=null)
			{
				int i=0;
				while(i<dt.Rows.Count && (dt.Rows[i]["NrDef"].ToString()!=x.nrDef.ToString() || dt.Rows[i]["OkresO"].ToString()!=x.okresO.ToString() || dt.Rows[i]["NrSegm"].ToString()!=x.nrSegm.ToString()))
					i++;
				if(i!=dt.Rows.Count)
					return i;
				else
				     return -1;
			}
			else
				return -1;
		}
		/// <summary>
		/// Returns the first row whose column, as text, equals wartKolumny, converted to an object.
		/// No match, or an unknown column name that throws, gives null.
		/// </summary>
		public static XSOModel SzukajPozWDTPoKolumnie(string nazwaKolumny,string wartKolumny,DataTable dt)
		{
			try
			{
				int i=0;
				while(i<dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString()!=wartKolumny)
					i++;
				if(i==dt.Rows.Count)
					return null;
				return DataRow2XSOModel(dt.Rows[i]);
			}
			catch
			{
				return null;
			}
		}
		#endregion
		#region IKlasaDziedzinowa Members

		public Infra.Standardy.IKlasaDziedzinowa I_PobierzObiekt(string klucz)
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
		#region WfInfraRozliczenie
		/// <summary>
		/// Like DajWszystko but limited to one period and definition, and to segments numbered
		/// above 0.
		/// </summary>
		public static DataSet DajWszystkoSortNrDef(int okresO, int nrDef, DataSet ds)
		{
			baza.PolDajDS_DA("select nrDef, okresO, nrSegm, kategoria, sySlowSegm, czerwony, niebieski, zielony, oper, dataCzas from XSOModel where NrSegm > 0 and okresO=@0 and nrDef=@1 ORDER BY NrDef",
			"XSOModel",ds,okresO,DbType.Int16,2,nrDef,DbType.Int16,2);
			ds.Tables["XSOModel"].PrimaryKey = new DataColumn[] {
										     ds.Tables["XSOModel"].Columns["NrDef"],
											ds.Tables["XSOModel"].Columns["OkresO"],
											ds.Tables["XSOModel"].Columns["NrSegm"]};
			return ds;

		}

		public static DataSet DajWszystkoSortNrSegmZNazwaSegm(int okresO, int nrDef, DataSet ds)
		{
			// The left join keeps segments with no matching XNagObEw entry; for those, COALESCE
			// gives an empty NzSlowSegm column rather than DBNull.
			string sql = "SELECT\tXSOModel.nrDef, XSOModel.okresO, XSOModel.nrSegm, XSOModel.kategoria, XSOModel.sySlowSegm, XSOModel.czerwony, XSOModel.niebieski, XSOModel.zielony, XSOModel.oper, XSOModel.dataCzas, COALESCE(ObEw.NzSlow, '') NzSlowSegm\r\n" +
				"FROM\tXSOModel \r\n" +
				"LEFT OUTER JOIN\tXNagObEw ObEw\r\n" +
				"\tON\tObEw.SySlow = XSOModel.SySlowSegm\r\n" +
				"WHERE\tNrSegm > 0 \r\n" +
				"\tand\tokresO=@0\r\n" +
				"\tand\tnrDef=@1\r\n" +
				"ORDER BY NrSegm";
			baza.PolDajDS_DA(sql,
			"XSOModel",ds,okresO,DbType.Int16,2,nrDef,DbType.Int16,2);
			ds.Tables["XSOModel"].PrimaryKey = new DataColumn[] {
										     ds.Tables["XSOModel"].Columns["NrDef"],
											ds.Tables["XSOModel"].Columns["OkresO"],
											ds.Tables["XSOModel"].Columns["NrSegm"]};
			return ds;

		}

		/// <summary>
		/// Finds a segment by its SySlowSegm value instead of its number. A null sySlow throws at
		/// sySlow.Length before any query, and only the first matching row is returned.
		/// </summary>
		public static XSOModel DajObiekt(int nrDef, int okresO, string sySlow)
		{
			DataTable dt=baza.PolDajDT_DA("select nrDef, okresO, nrSegm, kategoria, sySlowSegm, czerwony, niebieski, zielony, oper, dataCzas from XSOModel where NrDef=@0 AND OkresO=@1 AND sySlowSegm=@2"
				,nrDef,DbType.Int16,2,okresO,DbType.Int16,2,sySlow,DbType.AnsiString,sySlow.Length);
			XSOModel ret = null;
			if(dt.Rows.Count>0)
			{
				ret=DataRow2XSOModel(dt.Rows[0]);
			}
			return ret;
		}

		public static int DajNrDefNrSegm1iSySlowXSTiNrSegm2iSySlowXSK(int okresO)
		{
			// Gives the NrDef that, in period okresO, has segment 1 with SySlowSegm 'XST' and
			// segment 2 with 'XSK'. The same period is bound three times because @0, @1 and @2 are
			// separate parameters.
			return baza.PolDajInt("SELECT distinct(m.NrDef)\r\n"+
  "  FROM XSOModel m,\r\n"+
  "  (Select m1.NrDef, m1.NrSegm, m1.SySlowSegm from XSOModel m1 where NrSegm=1 and SySlowSegm='XST' and OkresO=@0) m11,\r\n"+
  "  (Select m2.NrDef, m2.NrSegm, m2.SySlowSegm from XSOModel m2 where NrSegm=2 and SySlowSegm='XSK' and OkresO=@1) m22\r\n"+
  "  where m.NrDef=m11.NrDef and m.NrDef=m22.NrDef and m.OkresO=@2 "
  ,okresO,DbType.Int16,2,okresO,DbType.Int16,2,okresO,DbType.Int16,2
  );
		}
		public static int DajLiczbeSegmentow(int nrDef, int okresO)
		{
			// MAX on no rows yields NULL, which COALESCE turns into 0; any failure is passed on
			// to the caller, so 0 means no segments.
			return baza.PolDajInt("SELECT COALESCE(MAX(NrSegm), 0) FROM XSOModel WHERE OkresO=@0 and NrDef=@1",okresO,DbType.Int16,2,nrDef,DbType.Int16,2);
		}
		/// <summary>
		/// Removes every segment numbered above nrSegm for one definition and period; for example,
		/// nrSegm 2 removes segments 3, 4 and higher, and nrSegm 0 removes all segments above 0. It
		/// uses the same stamp-then-delete order and transaction ownership as Usun.
		/// </summary>
		public static void UsunSegmentyPowyzejNumeru(int nrDef, int okresO, int nrSegm)
		{
			baza.OtworzPolaczenie();
			bool czy_transakcja_biezaca=baza.OtworzTransakcje();
			try
			{
				// znacznik usuniecia w oper
				baza.PolBezW("update XSOModel set Oper=@0, dataCzas=GETDATE() WHERE okresO=@1 AND nrDef=@2 AND NrSegm>@3",upr.Login,DbType.String,upr.Login.Length,okresO,DbType.Int16,2,nrDef,DbType.Int16,2,nrSegm,DbType.Int16,2);
				// i delete
				baza.PolBezW("DELETE FROM XSOModel WHERE okresO=@0 AND nrDef=@1 AND NrSegm>@2",okresO,DbType.Int16,2,nrDef,DbType.Int16,2,nrSegm,DbType.Int16,2);
				
				if(czy_transakcja_biezaca)
				{ 
					baza.ZamknijTransakcje(true);
					baza.ZamknijPolaczenie();
				}
			}
			catch(Exception e)
			{ 
				if(czy_transakcja_biezaca)
				{ 
					baza.ZamknijTransakcje(false);
					baza.ZamknijPolaczenie();
				}
				throw e;
			}
		}

		public static int KopiujTabeleDoNowegoOkresu(Uprawnienia upr, int okres, int popOkres, short[] wykluczoneModele)
		{
			var sqlDoWykluczenia = string.Empty;
			// The excluded values are formatted into the SQL as numbers, for example {3, 7} gives
			// " AND t1.NrDef NOT IN ( 3, 7 )". An empty array adds no filter, and a null array
			// throws here.
			if (wykluczoneModele.Length > 0)
			{
				var modeleAsString = Array.ConvertAll(wykluczoneModele, wejscie => wejscie.ToString());
				sqlDoWykluczenia = string.Format(" AND t1.NrDef NOT IN ( {0} )", string.Join(", ", modeleAsString));
			}

			var polecenieSql = "INSERT INTO XSOModel (NrDef, OkresO, NrSegm, Kategoria, SySlowSegm, Czerwony, Niebieski, Zielony, Oper, DataCzas)\r\n" +
				" SELECT t1.NrDef, @0, t1.NrSegm, t1.Kategoria, t1.SySlowSegm, t1.Czerwony, t1.Niebieski, t1.Zielony, @1, GETDATE()\r\n" +
				" FROM XSOModel t1\r\n" +
				" WHERE t1.OkresO = @2" + sqlDoWykluczenia + ";SELECT @@ROWCOUNT;";

			return baza.PolDajInt(polecenieSql, okres, DbType.Int16, 2, upr.Login, DbType.AnsiString, upr.Login.Length, popOkres, DbType.Int16, 2);
		}
		#endregion
	}
	#endregion

}
