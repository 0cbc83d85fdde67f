/*
 * Maps rows of the KPAbsencStaz table to KPAbsencStaz objects and back. Reads return single
 * objects, arrays or DataSets, and writes insert, update or delete rows. Every method goes through
 * the static baza and upr fields, so SetBaza and SetUprawnienia must run before any other member.
 * A row is identified by five columns: RodzStazu, NrEwid, PodstDodat, KodAbsencji and OdlOkrOd.
 * Each query parameter is passed to baza as a triple of value, DbType and size, bound in order to
 * @0, @1 and onward. Rows read back become objects through DataRow2KPAbsencStaz, and both delete
 * paths stamp Oper and DataCzas on the rows before removing them inside a transaction.
 */
namespace Infra.KP.Dziedzinowa
{
	using System;
	using System.Data;

	using Infra.Typy;
	using Infra.Bazy;
	using Infra.Bezpieczenstwo;
	using Infra.Standardy;

	using Formy;

	using Infra.KP.Dziedzinowa;

	[InitDb]
	[InitUpr]
	public class KPAbsencStaz : IKlasaDziedzinowa
	{

		/// <summary>
		/// This field and the next four form the key. They select the row in DajObiekt,
		/// CzyIstnieje, Modyfikuj and Usun, and they make up the primary key set in DajWszystko.
		/// </summary>
		public Nullable<int> rodzStazu;
		public Nullable<int> nrEwid;
		public Nullable<char> podstDodat;
		public string kodAbsencji;
		public Nullable<DateTime> odlOkrOd;
		public Nullable<DateTime> odlOkrDo;
		public Nullable<char> odlicz;
		public Nullable<char> typUmowy;
		public string nrUmowy;
		public string lLMMDD;
		/// <summary>
		/// Dopisz and Modyfikuj never send oper or dataCzas; the database gets upr.Login and
		/// GetDate() instead. These two fields therefore only reflect stored values after a row is
		/// read back.
		/// </summary>
		public string oper;
		public Nullable<DateTime> dataCzas;

		/// <summary>
		/// Shared by every instance and static method. Until SetBaza runs it is null, and every
		/// database call here then throws NullReferenceException.
		/// </summary>
		static DostepBd baza;

		/// <summary>
		/// Supplies Login, which Dopisz, Modyfikuj, Usun and UsunAbsencStaz write to Oper. Login
		/// must be non-null because its Length is read.
		/// </summary>
		static Uprawnienia upr;

		public static void SetBaza(DostepBd baza1)

		{

			baza = baza1;

		}

		public static void SetUprawnienia(Uprawnienia upr1)

		{

			upr = upr1;

		}

		/// <summary>
		/// Copies each argument into its field without checks. Nulls are kept and become DBNull
		/// when the object is written.
		/// </summary>
		public KPAbsencStaz(Nullable<int> rodzStazu, Nullable<int> nrEwid, Nullable<char> podstDodat, string kodAbsencji, Nullable<DateTime> odlOkrOd, Nullable<DateTime> odlOkrDo, Nullable<char> odlicz, Nullable<char> typUmowy, string nrUmowy, string lLMMDD, string oper, Nullable<DateTime> dataCzas)
		{
			this.rodzStazu = rodzStazu;
			this.nrEwid = nrEwid;
			this.podstDodat = podstDodat;
			this.kodAbsencji = kodAbsencji;
			this.odlOkrOd = odlOkrOd;
			this.odlOkrDo = odlOkrDo;
			this.odlicz = odlicz;
			this.typUmowy = typUmowy;
			this.nrUmowy = nrUmowy;
			this.lLMMDD = lLMMDD;
			this.oper = oper;
			this.dataCzas = dataCzas;

		}

		/// <summary>
		/// Leaves every field null; DataRow2KPAbsencStaz starts from this and fills in whatever
		/// columns it can read.
		/// </summary>
		public KPAbsencStaz() { }

		/// <summary>
		/// Loads the whole table into ds under the name KPAbsencStaz, then makes the five key
		/// columns its primary key so rows can be found with Rows.Find. Setting that key throws if
		/// loaded rows repeat a key or hold null in one of those columns.
		/// </summary>
		public static DataSet DajWszystko(DataSet ds)
		{

			baza.PolDajDS_DA("select rodzStazu, nrEwid, podstDodat, kodAbsencji, odlOkrOd, odlOkrDo, odlicz, typUmowy, nrUmowy, lLMMDD, oper, dataCzas from KPAbsencStaz", "KPAbsencStaz", ds);
			// The columns were selected in lower camel case, but lookups such as "RodzStazu" still
			// find them because DataColumnCollection falls back to a case-insensitive match.
			ds.Tables["KPAbsencStaz"].PrimaryKey = new DataColumn[] { ds.Tables["KPAbsencStaz"].Columns["RodzStazu"], ds.Tables["KPAbsencStaz"].Columns["NrEwid"], ds.Tables["KPAbsencStaz"].Columns["PodstDodat"], ds.Tables["KPAbsencStaz"].Columns["KodAbsencji"], ds.Tables["KPAbsencStaz"].Columns["OdlOkrOd"] };

			return ds;

		}

		/// <summary>
		/// Returns the row with the given key as an object, or null when none matches. If several
		/// rows matched, only the first would be used.
		/// </summary>
		public static KPAbsencStaz DajObiekt(Nullable<int> rodzStazu, Nullable<int> nrEwid, Nullable<char> podstDodat, string kodAbsencji, Nullable<DateTime> odlOkrOd)

		{

			DataTable dt;

			// Sizes follow a fixed pattern: a missing value becomes DBNull with size 1, Int16 gets
			// 2, Int32 4, a date 4 and a string its Length, so "U1" goes as ("U1", AnsiString, 2).
			// A null key part is compared with = NULL in SQL, which is never true, so it finds no
			// row.
			dt = baza.PolDajDT_DA("select rodzStazu, nrEwid, podstDodat, kodAbsencji, odlOkrOd, odlOkrDo, odlicz, typUmowy, nrUmowy, lLMMDD, oper, dataCzas from KPAbsencStaz where RodzStazu=@0 AND NrEwid=@1 AND PodstDodat=@2 AND KodAbsencji=@3 AND OdlOkrOd=@4", new object[] { (!rodzStazu.HasValue) ? DBNull.Value : rodzStazu as object, DbType.Int16, (!rodzStazu.HasValue) ? 1 : 2, (!nrEwid.HasValue) ? DBNull.Value : nrEwid as object, DbType.Int32, (!nrEwid.HasValue) ? 1 : 4, (!podstDodat.HasValue) ? DBNull.Value : podstDodat as object, DbType.StringFixedLength, (!podstDodat.HasValue) ? 1 : 1, (kodAbsencji != null) ? kodAbsencji as object : DBNull.Value, DbType.AnsiString, (kodAbsencji == null) ? 1 : kodAbsencji.Length, (!odlOkrOd.HasValue) ? DBNull.Value : odlOkrOd as object, DbType.DateTime, (!odlOkrOd.HasValue) ? 1 : 4 });

			KPAbsencStaz x = null;

			if (dt.Rows.Count > 0)
			{

				x = DataRow2KPAbsencStaz(dt.Rows[0]);

			}

			return x;

		}


		/// <summary>
		/// Counts rows with the given key and reports whether there is at least one. As in
		/// DajObiekt, a null key part makes the count zero.
		/// </summary>
		public static bool CzyIstnieje(Nullable<int> rodzStazu, Nullable<int> nrEwid, Nullable<char> podstDodat, string kodAbsencji, Nullable<DateTime> odlOkrOd)
		{

			return (int)baza.PolDajInt("select count(*) from KPAbsencStaz where RodzStazu=@0 AND NrEwid=@1 AND PodstDodat=@2 AND KodAbsencji=@3 AND OdlOkrOd=@4", new object[] { (!rodzStazu.HasValue) ? DBNull.Value : rodzStazu as object, DbType.Int16, (!rodzStazu.HasValue) ? 1 : 2, (!nrEwid.HasValue) ? DBNull.Value : nrEwid as object, DbType.Int32, (!nrEwid.HasValue) ? 1 : 4, (!podstDodat.HasValue) ? DBNull.Value : podstDodat as object, DbType.StringFixedLength, (!podstDodat.HasValue) ? 1 : 1, (kodAbsencji != null) ? kodAbsencji as object : DBNull.Value, DbType.AnsiString, (kodAbsencji == null) ? 1 : kodAbsencji.Length, (!odlOkrOd.HasValue) ? DBNull.Value : odlOkrOd as object, DbType.DateTime, (!odlOkrOd.HasValue) ? 1 : 4 }) > 0;

		}


		/// <summary>
		/// Inserts the object as a new row, with Oper from upr.Login and DataCzas from the server's
		/// GetDate(). The method has no false path; it returns true once PolBezW returns.
		/// </summary>
		public bool Dopisz()
		{

			baza.PolBezW("insert into KPAbsencStaz(RodzStazu, NrEwid, PodstDodat, KodAbsencji, OdlOkrOd, OdlOkrDo, Odlicz, TypUmowy, NrUmowy, LLMMDD, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, GetDate())", new object[] { (!rodzStazu.HasValue) ? DBNull.Value : rodzStazu as object, DbType.Int16, (!rodzStazu.HasValue) ? 1 : 2, (!nrEwid.HasValue) ? DBNull.Value : nrEwid as object, DbType.Int32, (!nrEwid.HasValue) ? 1 : 4, (!podstDodat.HasValue) ? DBNull.Value : podstDodat as object, DbType.StringFixedLength, (!podstDodat.HasValue) ? 1 : 1, (kodAbsencji != null) ? kodAbsencji as object : DBNull.Value, DbType.AnsiString, (kodAbsencji == null) ? 1 : kodAbsencji.Length, (!odlOkrOd.HasValue) ? DBNull.Value : odlOkrOd as object, DbType.DateTime, (!odlOkrOd.HasValue) ? 1 : 4, (!odlOkrDo.HasValue) ? DBNull.Value : odlOkrDo as object, DbType.DateTime, (!odlOkrDo.HasValue) ? 1 : 4, (!odlicz.HasValue) ? DBNull.Value : odlicz as object, DbType.StringFixedLength, (!odlicz.HasValue) ? 1 : 1, (!typUmowy.HasValue) ? DBNull.Value : typUmowy as object, DbType.StringFixedLength, (!typUmowy.HasValue) ? 1 : 1, (nrUmowy != null) ? nrUmowy as object : DBNull.Value, DbType.AnsiString, (nrUmowy == null) ? 1 : nrUmowy.Length, (lLMMDD != null) ? lLMMDD as object : DBNull.Value, DbType.AnsiString, (lLMMDD == null) ? 1 : lLMMDD.Length, upr.Login, DbType.AnsiString, upr.Login.Length });

			return true;

		}

		public bool Modyfikuj()
		{

			baza.PolBezW("update KPAbsencStaz set RodzStazu=@0, NrEwid=@1, PodstDodat=@2, KodAbsencji=@3, OdlOkrOd=@4, OdlOkrDo=@5, Odlicz=@6, TypUmowy=@7, NrUmowy=@8, LLMMDD=@9, Oper=@10, DataCzas=GetDate() where RodzStazu=@11 and NrEwid=@12 and PodstDodat=@13 and KodAbsencji=@14 and OdlOkrOd=@15", new object[] { (!rodzStazu.HasValue) ? DBNull.Value : rodzStazu as object, DbType.Int16, (!rodzStazu.HasValue) ? 1 : 2, (!nrEwid.HasValue) ? DBNull.Value : nrEwid as object, DbType.Int32, (!nrEwid.HasValue) ? 1 : 4, (!podstDodat.HasValue) ? DBNull.Value : podstDodat as object, DbType.StringFixedLength, (!podstDodat.HasValue) ? 1 : 1, (kodAbsencji != null) ? kodAbsencji as object : DBNull.Value, DbType.AnsiString, (kodAbsencji == null) ? 1 : kodAbsencji.Length, (!odlOkrOd.HasValue) ? DBNull.Value : odlOkrOd as object, DbType.DateTime, (!odlOkrOd.HasValue) ? 1 : 4, (!odlOkrDo.HasValue) ? DBNull.Value : odlOkrDo as object, DbType.DateTime, (!odlOkrDo.HasValue) ? 1 : 4, (!odlicz.HasValue) ? DBNull.Value : odlicz as object, DbType.StringFixedLength, (!odlicz.HasValue) ? 1 : 1, (!typUmowy.HasValue) ? DBNull.Value : typUmowy as object, DbType.StringFixedLength, (!typUmowy.HasValue) ? 1 : 1, (nrUmowy != null) ? nrUmowy as object : DBNull.Value, DbType.AnsiString, (nrUmowy == null) ? 1 : nrUmowy.Length, (lLMMDD != null) ? lLMMDD as object : DBNull.Value, DbType.AnsiString, (lLMMDD == null) ? 1 : lLMMDD.Length, upr.Login, DbType.AnsiString, upr.Login.Length, (!rodzStazu.HasValue) ? DBNull.Value : rodzStazu as object, DbType.Int16, (!rodzStazu.HasValue) ? 1 : 2, (!nrEwid.HasValue) ? DBNull.Value : nrEwid as object, DbType.Int32, (!nrEwid.HasValue) ? 1 : 4, (!podstDodat.HasValue) ? DBNull.Value : podstDodat as object, DbType.StringFixedLength, (!podstDodat.HasValue) ? 1 : 1, (kodAbsencji != null) ? kodAbsencji as object : DBNull.Value, DbType.AnsiString, (kodAbsencji == null) ? 1 : kodAbsencji.Length, (!odlOkrOd.HasValue) ? DBNull.Value : odlOkrOd as object, DbType.DateTime, (!odlOkrOd.HasValue) ? 1 : 4 });

			return true;

		}

		/// <summary>
		/// Deletes the row with the object's key. Commit or rollback and closing the connection
		/// happen only when OtworzTransakcje returned true; otherwise this method closes neither.
		/// </summary>
		public bool Usun()
		{

			baza.OtworzPolaczenie();

			bool jestTransakcja = baza.OtworzTransakcje();
			
			// These assignments only change the object in memory. Modyfikuj writes upr.Login and
			// GetDate() itself, so the dataCzas set here never reaches the database.
			oper = upr.Login;
			dataCzas = DateTime.Now;

			try
			{

				// The update runs before the delete, in the same transaction when one was opened,
				// so the row carries the current login and server time when it is removed.
				Modyfikuj();

				baza.PolBezW("delete from KPAbsencStaz where RodzStazu=@0 and NrEwid=@1 and PodstDodat=@2 and KodAbsencji=@3 and OdlOkrOd=@4 ", new object[] { (!rodzStazu.HasValue) ? DBNull.Value : rodzStazu as object, DbType.Int16, (!rodzStazu.HasValue) ? 1 : 2, (!nrEwid.HasValue) ? DBNull.Value : nrEwid as object, DbType.Int32, (!nrEwid.HasValue) ? 1 : 4, (!podstDodat.HasValue) ? DBNull.Value : podstDodat as object, DbType.StringFixedLength, (!podstDodat.HasValue) ? 1 : 1, (kodAbsencji != null) ? kodAbsencji as object : DBNull.Value, DbType.AnsiString, (kodAbsencji == null) ? 1 : kodAbsencji.Length, (!odlOkrOd.HasValue) ? DBNull.Value : odlOkrOd as object, DbType.DateTime, (!odlOkrOd.HasValue) ? 1 : 4 });

				

				
				if(jestTransakcja)
				{
					baza.ZamknijTransakcje(true);
					baza.ZamknijPolaczenie();
                }

			}

			catch (Exception e)
			{

				// Rolling back here also undoes the update made by Modyfikuj; the exception then
				// goes on to the caller.
				if (jestTransakcja)
				{

					baza.ZamknijTransakcje(false);
					baza.ZamknijPolaczenie();
                }

				throw e ;

			}
           
			return true;

		}

		/// <summary>
		/// Builds an object from a row by column name. Each column is read in its own try block, so
		/// a bad value leaves just that field null and the rest are still filled. A null dr throws
		/// inside every inner block, so the result is an object with all fields null rather than
		/// null.
		/// </summary>
		public static KPAbsencStaz DataRow2KPAbsencStaz(DataRow dr)
		{

			try
			{

				KPAbsencStaz p = new KPAbsencStaz ();

				try
				{

					// Going through ToString and Int32.Parse lets SMALLINT and INT columns land in
					// the same int field.
					p.rodzStazu = (!dr.IsNull("RodzStazu")) ? new Nullable<int>(Int32.Parse(dr["RodzStazu"].ToString())) : default(Nullable<int>);

				}

				catch
				{
				}

				try
				{

					p.nrEwid = (!dr.IsNull("NrEwid")) ? new Nullable<int>(Int32.Parse(dr["NrEwid"].ToString())) : default(Nullable<int>);

				}

				catch
				{
				}

				try
				{

					// Only the first character is kept. An empty string throws
					// IndexOutOfRangeException, which is swallowed and leaves the field null; the
					// same holds for odlicz and typUmowy below.
					p.podstDodat = (!dr.IsNull("PodstDodat")) ? new Nullable<char>(dr["PodstDodat"].ToString()[0]) : default(Nullable<char>);

				}

				catch
				{
				}

				try
				{

					p.kodAbsencji = (dr.IsNull("KodAbsencji")) ? null : dr["KodAbsencji"].ToString();

				}

				catch
				{
				}

				try
				{

					// Dates are round-tripped through ToString and DateTime.Parse in the current
					// culture. If the text does not parse back, the field stays null.
					p.odlOkrOd = (!dr.IsNull("OdlOkrOd")) ? new Nullable<DateTime>(DateTime.Parse(dr["OdlOkrOd"].ToString())) : default(Nullable<DateTime>);

				}

				catch
				{
				}

				try
				{

					p.odlOkrDo = (!dr.IsNull("OdlOkrDo")) ? new Nullable<DateTime>(DateTime.Parse(dr["OdlOkrDo"].ToString())) : default(Nullable<DateTime>);

				}

				catch
				{
				}

				try
				{

					p.odlicz = (!dr.IsNull("Odlicz")) ? new Nullable<char>(dr["Odlicz"].ToString()[0]) : default(Nullable<char>);

				}

				catch
				{
				}

				try
				{

					p.typUmowy = (!dr.IsNull("TypUmowy")) ? new Nullable<char>(dr["TypUmowy"].ToString()[0]) : default(Nullable<char>);

				}

				catch
				{
				}

				try
				{

					p.nrUmowy = (dr.IsNull("NrUmowy")) ? null : dr["NrUmowy"].ToString();

				}

				catch
				{
				}

				try
				{

					p.lLMMDD = (dr.IsNull("LLMMDD")) ? null : dr["LLMMDD"].ToString();

				}

				catch
				{
				}

				try
				{

					p.oper = (dr.IsNull("Oper")) ? null : dr["Oper"].ToString();

				}

				catch
				{
				}

				try
				{

					// The default ToString format drops fractional seconds, so dataCzas keeps the
					// stored time only to the whole second.
					p.dataCzas = (!dr.IsNull("DataCzas")) ? new Nullable<DateTime>(DateTime.Parse(dr["DataCzas"].ToString())) : default(Nullable<DateTime>);

				}

				catch
				{
				}

				return p;


			}

			catch
			{

				return null;

			}

			

		}

		/// <summary>
		/// Returns the index of the first row whose five key cells, as text, equal the key fields
		/// of x, or -1 when x is null or nothing matches. A null field and a DBNull cell both read
		/// as an empty string, so they match each other. For example, rodzStazu 3 matches a cell
		/// holding 3 because both read "3".
		/// </summary>
		public static int SzukajPozWDT(KPAbsencStaz x, DataTable dt)
		{

			if (x != null)
			{
				int i = 0;

				while (i < dt.Rows.Count && (dt.Rows[i]["RodzStazu"].ToString() != x.rodzStazu.ToString() || dt.Rows[i]["NrEwid"].ToString() != x.nrEwid.ToString() || dt.Rows[i]["PodstDodat"].ToString() != x.podstDodat.ToString() || dt.Rows[i]["KodAbsencji"].ToString() != x.kodAbsencji.ToString() || dt.Rows[i]["OdlOkrOd"].ToString() != x.odlOkrOd.ToString())) i++;

				if (i != dt.Rows.Count) return i;
			}
			return -1;

		}

		/// <summary>
		/// Returns the first row whose named column reads as wartKolumny, converted to an object.
		/// Returns null when no row matches and also on any exception, such as an unknown column
		/// name.
		/// </summary>
		public static KPAbsencStaz SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
		{

			try
			{

				int i = 0;

				while (i < dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny) i++;

				if (i == dt.Rows.Count) return null;

				return DataRow2KPAbsencStaz(dt.Rows[i]);

			}

			catch
			{

				return null;

			}

		}

		#region IKlasaDziedzinowa Members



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

		public static void ZmienPodstDodat(int nrEwid, char typUmowy,string nrUmowy, char podstDodat)
		{

			string txt = "UPDATE\tKPAbsencStaz\r\nSET\t\tPodstDodat =  @3\r\nWHERE\tNrEwid = @0\r\n\tAND\tTypUmowy = @1\r\n\tAND NrUmowy = @2";

			baza.PolBezW(txt, nrEwid, DbType.Int32, 4, typUmowy, DbType.AnsiStringFixedLength, 1, nrUmowy, DbType.AnsiString, nrUmowy.Length, podstDodat, DbType.AnsiStringFixedLength, 1);

		}





		public static KPAbsencStaz[] DajAbsencjePomiedzyDatami (KPUPStaz staz, DateTime dataOd, DateTime dataDo)

		{

			DataTable dt;

			dt = baza.PolDajDT_DA("select rodzStazu, nrEwid, podstDodat, kodAbsencji, odlOkrOd, odlOkrDo, odlicz, typUmowy, nrUmowy, lLMMDD, oper, dataCzas from KPAbsencStaz where RodzStazu=@0 AND NrEwid=@1 AND TypUmowy=@2 AND NrUmowy=@3 AND NOT(@4<odlOkrOd OR @5>odlOkrDo)", staz.rodzStazu, DbType.Int16, 2, staz.nrEwid, DbType.Int32, 4, staz.typUmowy, DbType.StringFixedLength, 1, staz.nrUmowy as object ?? DBNull.Value, DbType.AnsiString, staz.nrUmowy == null ? 1 : staz.nrUmowy.Length, dataDo, DbType.DateTime, 4, dataOd, DbType.DateTime, 4);


			KPAbsencStaz[] x = new KPAbsencStaz[dt.Rows.Count];
			
			for (int i = 0; i < dt.Rows.Count; i++)
			{

				x[i] = DataRow2KPAbsencStaz(dt.Rows[i]);

			}

			return x;

		}


		/// <summary>
		/// Uses the same overlap test as DajAbsencjePomiedzyDatami, limited to rows whose Odlicz is
		/// 'T', 'Y' or '1'. KPOdliczUP relies on it.
		/// </summary>
		public static KPAbsencStaz[] DajAbsencjePomiedzyDatamiOdliczTrue(KPUPStaz staz, DateTime dataOd, DateTime dataDo)

		{

			DataTable dt;

			dt = baza.PolDajDT_DA("select rodzStazu, nrEwid, podstDodat, kodAbsencji, odlOkrOd, odlOkrDo, odlicz, typUmowy, nrUmowy, lLMMDD, oper, dataCzas from KPAbsencStaz where RodzStazu=@0 AND NrEwid=@1 AND TypUmowy=@2 AND NrUmowy=@3 AND NOT(@4<odlOkrOd OR @5>odlOkrDo) AND (Odlicz='T' OR Odlicz='Y' OR Odlicz='1')", staz.rodzStazu, DbType.Int16, 2, staz.nrEwid, DbType.Int32, 4, staz.typUmowy, DbType.StringFixedLength, 1, staz.nrUmowy as object ?? DBNull.Value, DbType.AnsiString, staz.nrUmowy == null ? 1 : staz.nrUmowy.Length, dataDo, DbType.DateTime, 4, dataOd, DbType.DateTime, 4);


			KPAbsencStaz[] x = new KPAbsencStaz[dt.Rows.Count];

			for (int i = 0; i < dt.Rows.Count; i++)
			{

				x[i] = DataRow2KPAbsencStaz(dt.Rows[i]);

			}

			return x;

		}

		/// <summary>
		/// Returns every counted row of one kind and employee, across all contracts and dates,
		/// ordered by start.
		/// </summary>
		public static KPAbsencStaz[] DajAbsencjeRodzStazuOdliczTrue(int rodzStazu, int nrEwid)
		{

			DataTable dt;

			dt = baza.PolDajDT_DA("select rodzStazu, nrEwid, podstDodat, kodAbsencji, odlOkrOd, odlOkrDo, odlicz, typUmowy, nrUmowy, lLMMDD, oper, dataCzas from KPAbsencStaz where RodzStazu=@0 AND NrEwid=@1 AND (Odlicz='T' OR Odlicz='Y' OR Odlicz='1') order by odlOkrOd", 
                                    rodzStazu, DbType.Int16, 2, nrEwid, DbType.Int32, 4
									);
			KPAbsencStaz[] x = new KPAbsencStaz[dt.Rows.Count];
			
			for (int i = 0; i < dt.Rows.Count; i++)
			{
				x[i] = DataRow2KPAbsencStaz(dt.Rows[i]);
			}

			return x;
			
		}


		/// <summary>
		/// Unlike the overlap queries, this keeps only rows that start within dataOd..dataDo
		/// inclusive. An absence that starts before dataOd is left out even if it runs into the
		/// range.
		/// </summary>
		public static DataSet DajAbsencjeDlaNrEwidRodzStaz(int nrEwid, int rodzStaz, DateTime dataOd, DateTime dataDo, DataSet ds)
		{

			ds = baza.PolDajDS_DA("select rodzStazu, nrEwid, podstDodat, kodAbsencji, odlOkrOd, odlOkrDo, odlicz, typUmowy, nrUmowy, lLMMDD, oper, dataCzas from KPAbsencStaz where RodzStazu=@0 AND NrEwid=@1 AND odlOkrOd>=@2 AND odlOkrOd<=@3", "KPAbsencStaz", ds, rodzStaz, DbType.Int16, 2, nrEwid, DbType.Int32, 4, dataOd, DbType.DateTime, 4, dataDo, DbType.DateTime, 4);

			return ds;
		}

		
		/// <summary>
		/// Uses the same overlap and contract match as DajAbsencjePomiedzyDatami but without a
		/// RodzStazu condition, so absences of every kind come back and staz.rodzStazu is unused.
		/// </summary>
		public static KPAbsencStaz[]  DajAbsencjePomiedzyDatamiDlaWszystkichRodzStaz(KPUPStaz staz, DateTime dataOd, DateTime dataDo)
		{

			DataTable dt;

			dt = baza.PolDajDT_DA("select rodzStazu, nrEwid, podstDodat, kodAbsencji, odlOkrOd, odlOkrDo, odlicz, typUmowy, nrUmowy, lLMMDD, oper, dataCzas from KPAbsencStaz where NrEwid=@0 AND TypUmowy=@1 AND NrUmowy=@2 AND NOT(@3<odlOkrOd OR @4>odlOkrDo)", staz.nrEwid, DbType.Int32, 4, staz.typUmowy, DbType.StringFixedLength, 1, staz.nrUmowy as object ?? DBNull.Value, DbType.AnsiString, staz.nrUmowy == null ? 1 : staz.nrUmowy.Length, dataDo, DbType.DateTime, 4, dataOd, DbType.DateTime, 4);


			KPAbsencStaz[] x = new KPAbsencStaz[dt.Rows.Count];

			for (int i = 0; i < dt.Rows.Count; i++)
			{

				x[i] = DataRow2KPAbsencStaz(dt.Rows[i]);

			}

			return x;

		}

		/// <summary>
		/// Builds the range dataOd..dataDo and collects the counted absences of staz that overlap
		/// it. Each becomes a PrzedzialCzasu of its start and end, and the method returns what
		/// pc1.RoznicaBezBrzeguDni gives for them. With no such absences, an empty array is passed.
		/// </summary>
		public static PrzedzialCzasu[] KPOdliczUP(KPUPStaz staz, DateTime dataOd, DateTime dataDo)

		
		{

			PrzedzialCzasu pc1 = new PrzedzialCzasu(dataOd, dataDo);
			
			KPAbsencStaz[] ErlopyNieplatne = DajAbsencjePomiedzyDatamiOdliczTrue(staz, dataOd, dataDo);

			PrzedzialCzasu[] u = new PrzedzialCzasu[ErlopyNieplatne.Length];
			
			for (int i = 0; i < ErlopyNieplatne.Length; i++)
			{
				u[i] = new PrzedzialCzasu(ErlopyNieplatne[i].odlOkrOd, ErlopyNieplatne[i].odlOkrDo);

			}

			PrzedzialCzasu[] v = pc1.RoznicaBezBrzeguDni(u);

			return v;


		}


		/// <summary>
		/// Returns counted rows of one kind, employee, PodstDodat and contract type that start on
		/// or before dataOd. Their end is not checked, so absences that finished long before are
		/// included. Both char arguments go as DbType.String of size 1.
		/// </summary>
		public static DataSet DajAbsencjeDlaNrEwidRodzStazDataOdPodstDodOdliczTrueTypUmowy(int nrEwid, int rodzStaz, DateTime dataOd, char podstDod, char typUmowy, DataSet ds)
		{

			ds = baza.PolDajDS_DA("select rodzStazu, nrEwid, podstDodat, kodAbsencji, odlOkrOd, odlOkrDo, odlicz, typUmowy, nrUmowy, lLMMDD, oper, dataCzas from KPAbsencStaz where RodzStazu=@0 AND NrEwid=@1 AND odlOkrOd<=@2 AND PodstDodat=@3 AND (Odlicz='1' OR odlicz='T' OR Odlicz='Y') AND TypUmowy=@4", "KPAbsencStaz", ds, rodzStaz, DbType.Int16, 2, nrEwid, DbType.Int32, 4, dataOd, DbType.DateTime, 4, podstDod, DbType.String, 1, typUmowy, DbType.String, 1);

			return ds;

		}

		/// <summary>
		/// Works like the previous method without the PodstDodat and TypUmowy filters.
		/// </summary>
		public static DataSet DajAbsencjeDlaNrEwidRodzStazDataOdOdliczTrue(int nrEwid, int rodzStaz, DateTime dataOd, DataSet ds)
		{

			ds = baza.PolDajDS_DA("select rodzStazu, nrEwid, podstDodat, kodAbsencji, odlOkrOd, odlOkrDo, odlicz, typUmowy, nrUmowy, lLMMDD, oper, dataCzas from KPAbsencStaz where RodzStazu=@0 AND NrEwid=@1 AND odlOkrOd<=@2 and (Odlicz='1' OR odlicz='T' OR Odlicz='Y')", "KPAbsencStaz", ds, rodzStaz, DbType.Int16, 2, nrEwid, DbType.Int32, 4, dataOd, DbType.DateTime, 4);

			return ds;

		}

		/// <summary>
		/// Returns distinct rows of one employee's absences with NazwaSkr from XSlSkPl, joined on
		/// KodAbsencji = KodSkl, into the table named tabela. The join is inner, so an absence
		/// whose code has no XSlSkPl entry is dropped, and identical rows collapse into one.
		/// </summary>
		public static DataSet DajAbsencjeDoStazow(int nrEwid, string tabela, DataSet ds)
		{

			ds = baza.PolDajDS_DA("Select distinct s.nrEwid, s.kodAbsencji, a.NazwaSkr, s.odlOkrOd, s.odlOkrDo, s.lLMMDD from KPAbsencStaz s, XSlSkPl a where s.NrEwid=@0 AND s.KodAbsencji=a.KodSkl", tabela, ds, nrEwid, DbType.Int32, 4);

			return ds;

		}

		/// <summary>
		/// Reads all absences of one employee into the table named tabela. With
		/// kolumnaRodzStazuOpis true the join to KPStazNaglowki is inner, so an absence whose
		/// RodzStazu has no header row drops out, and one with several header rows appears several
		/// times.
		/// </summary>
		public static DataSet DajWszystkoDlaKPStaze(int nrEwid, bool kolumnaOdliczBool, bool kolumnaRodzStazuOpis, DataSet ds, string tabela)
		{
			
			// The optional columns and the join are added together with their conditions. When the
			// flags are off, the text reads "from KPAbsencStaz k " with no join. OdliczBool is 1
			// for 'T', 'Y' or '1'.
			string sql = 
				"select k.rodzStazu, " + 
				(kolumnaRodzStazuOpis?" n.NazwaSkr RodzStazuOpis, ":"") +
				" k.nrEwid, k.podstDodat, k.kodAbsencji, k.odlOkrOd, k.odlOkrDo, k.odlicz, "+
				(kolumnaOdliczBool ? "(case when k.odlicz in ('T','Y','1') then 1 else 0 end) OdliczBool," : "")+
				" k.typUmowy, k.nrUmowy, k.lLMMDD, k.oper, k.dataCzas " +
				"\r\nfrom KPAbsencStaz k"+
				(kolumnaRodzStazuOpis?", KPStazNaglowki n":" ")+
				"\r\nWHERE   k.NrEwid = @0"+
			    (kolumnaRodzStazuOpis ? " AND n.RodzStazu=k.RodzStazu" : "");

			DataSet ms = baza.PolDajDS_DA(sql, tabela, ds, nrEwid, DbType.Int32, 4);
			return ms;
		}

		/// <summary>
		/// Returns rows of one employee and kind that have a contract number and start between
		/// dataStart and dataStop, both ends included.
		/// </summary>
		public static DataSet DajWszystkoDlaKPStazeGenerujKrok1(int nrEwid, int rodzStaz, DateTime dataStart, DateTime dataStop, DataSet ds, string tabela)
		{
			string sql =
				"select rodzStazu, nrEwid, podstDodat, kodAbsencji, odlOkrOd, odlOkrDo, odlicz, typUmowy, nrUmowy, lLMMDD, oper, dataCzas " +
				"from KPAbsencStaz " +
				"where NrEwid=@0 AND RodzStazu=@1 AND NrUmowy is not null AND OdlOkrOd>=@2 AND OdlOkrOd<=@3";

			DataSet ms = baza.PolDajDS_DA(sql, tabela, ds, nrEwid, DbType.Int32, 4, rodzStaz, DbType.Int16, 2, dataStart, DbType.DateTime, 4, dataStop, DbType.DateTime, 4);
			return ms;
		}

		/// <summary>
		/// Adds up the days covered by the matching rows, counting both ends: 1 to 3 March gives (3
		/// - 1) + 1 = 3. Days truncates, so a time of day does not add a partial day, and
		/// overlapping rows are counted twice. Any exception, such as a null nrUmowy or kodAbsencji
		/// or a NULL date failing the cast, makes the result 0 and discards the sum so far.
		/// </summary>
		public static int SumujAbsencStaz(char? typUmowy, int? nrEwid, string nrUmowy, string kodAbsencji, int rodzStaz)
		
		{

			try
			{

				DataTable dt = baza.PolDajDT_DA("select OdlOkrOd, OdlOkrDo from KPAbsencStaz where TypUmowy=@0 and NrEwid=@1 and NrUmowy=@2 and KodAbsencji=@3 and RodzStazu=@4", (!typUmowy.HasValue) ? DBNull.Value : typUmowy as object, DbType.StringFixedLength, (!typUmowy.HasValue) ? 1 : 1, (!nrEwid.HasValue) ? DBNull.Value : nrEwid as object, DbType.Int32, (!nrEwid.HasValue) ? 1 : 4, nrUmowy, DbType.String, nrUmowy.Length, kodAbsencji, DbType.String, kodAbsencji.Length, rodzStaz, DbType.Int16, 2);


				int s = 0;

				foreach (DataRow r in dt.Rows)
				{

					DateTime dataDo = (DateTime)r["OdlOkrDo"];
					DateTime dataOd = (DateTime)r["OdlOkrOd"];
					TimeSpan ilosc = dataDo.Subtract(dataOd);
					s = s + ilosc.Days + 1;
				}

				return s;

			}

			catch (Exception)
			{

				return 0;

			}

			
		}

		/// <summary>
		/// Computes the same inclusive day count as the overload above, but over every absence code
		/// of the contract and kind.
		/// </summary>
		public static int SumujAbsencStaz(char? typUmowy, int? nrEwid, string nrUmowy, int rodzStaz)

		{

			try
			{

				DataTable dt = baza.PolDajDT_DA("select OdlOkrOd, OdlOkrDo from KPAbsencStaz where TypUmowy=@0 and NrEwid=@1 and NrUmowy=@2 and RodzStazu=@3", (!typUmowy.HasValue) ? DBNull.Value : typUmowy as object, DbType.StringFixedLength, (!typUmowy.HasValue) ? 1 : 1, (!nrEwid.HasValue) ? DBNull.Value : nrEwid as object, DbType.Int32, (!nrEwid.HasValue) ? 1 : 4, nrUmowy, DbType.String, nrUmowy.Length, rodzStaz, DbType.Int16, 2);


				int s = 0;

				foreach (DataRow r in dt.Rows)
				{

					DateTime dataDo = (DateTime)r["OdlOkrDo"];
					DateTime dataOd = (DateTime)r["OdlOkrOd"];
					TimeSpan ilosc = dataDo.Subtract(dataOd);
					s = s + ilosc.Days + 1;
				}

				return s;

			}

			catch (Exception)
			{

				return 0;

			}


		}

		/// <summary>
		/// Stamps Oper and DataCzas on every matching row, whatever its OdlOkrOd, and then deletes
		/// those rows. Both steps run in one transaction when OtworzTransakcje returned true. A
		/// null nrUmowy or kodAbsencji fails when its Length is read inside the try, which takes
		/// the rollback path before the exception is rethrown.
		/// </summary>
		public static void UsunAbsencStaz(char? typUmowy, int? nrEwid, string nrUmowy, string kodAbsencji, int rodzStaz)
		
		{
            
			baza.OtworzPolaczenie();

			bool jestTransakcja = baza.OtworzTransakcje();

			try
			{
             
				baza.PolBezW("update KPAbsencStaz set DataCzas=GetDate(), Oper=@0 where TypUmowy=@1 and NrEwid=@2 and NrUmowy=@3 and KodAbsencji=@4 and RodzStazu=@5", upr.Login, DbType.String, upr.Login.Length, (!typUmowy.HasValue) ? DBNull.Value : typUmowy as object, DbType.StringFixedLength, (!typUmowy.HasValue) ? 1 : 1, (!nrEwid.HasValue) ? DBNull.Value : nrEwid as object, DbType.Int32, (!nrEwid.HasValue) ? 1 : 4, nrUmowy, DbType.String, nrUmowy.Length, kodAbsencji, DbType.String, kodAbsencji.Length, rodzStaz, DbType.Int16, 2);

				baza.PolBezW("delete from KPAbsencStaz where TypUmowy=@0 and NrEwid=@1 and NrUmowy=@2 and KodAbsencji=@3 and RodzStazu=@4", (!typUmowy.HasValue) ? DBNull.Value : typUmowy as object, DbType.StringFixedLength, (!typUmowy.HasValue) ? 1 : 1, (!nrEwid.HasValue) ? DBNull.Value : nrEwid as object, DbType.Int32, (!nrEwid.HasValue) ? 1 : 4, nrUmowy, DbType.String, nrUmowy.Length, kodAbsencji, DbType.String, kodAbsencji.Length, rodzStaz, DbType.Int16, 2);




				if (jestTransakcja)
				{
					baza.ZamknijTransakcje(true);
					baza.ZamknijPolaczenie();
				}

			}

			catch (Exception e)
			{

				if (jestTransakcja)
				{

					baza.ZamknijTransakcje(false);
					baza.ZamknijPolaczenie();
				}

				throw e;

			}
           
		

		}	
	}
}
