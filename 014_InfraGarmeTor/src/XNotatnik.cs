/*
 * Maps rows of the XNotatnik table to XNotatnik objects and back, with static methods that query
 * the table and instance methods that insert, update and delete the current object. The three
 * columns SySlow, SyKlucz and SyNotatki form the key used by every lookup, every WHERE clause and
 * every DataTable primary key set here. All database work goes through the shared static
 * connection and rights objects, so SetBaza and SetUprawnienia must be called before any other
 * member. Rows read back are turned into objects by DataRow2XNotatnik, which GetByKey and
 * FindByColumn both use.
 */
namespace Infra.GarmeTor
{
	using Infra;
	using Infra.Bazy;
	using Infra.Narzedzia;
	using Infra.Standardy;
	using Infra.Bezpieczenstwo;
	using Infra.Formy;
	using System;
	using System.Data;

	[InitUpr]
	[InitDb]
	public class XNotatnik : IKlasaDziedzinowa
	{
		/// <summary>
		/// sySlow, KeyCode and syNotatki together identify one note; they fill the SySlow, SyKlucz
		/// and SyNotatki columns that make up the key.
		/// </summary>
		public string sySlow;
		public string KeyCode;
		public string syNotatki;
		public string grNotatek;
		public string notatka1;
		public string notatka2;
		public string notatka3;
		/// <summary>
		/// Nullable so that an unset flag is written as NULL rather than false; the same holds for
		/// IsActive, nrEwid and dataOtw.
		/// </summary>
		public bool? poufna;
		public bool? IsActive;
		public string CategoryCode;
		public string syPodm;
		public int? nrEwid;
		public string nrBanku;
		public string TaxOfficeNumber;
		public string operPoufny;
		public DateTime? dataOtw;
		/// <summary>
		/// Operator ostatniej operacji na obiekcie
		/// </summary>
		public string oper;
		/// <summary>
		/// Data i czas ostatniej operacji na obiekcie 
		/// </summary>
		public DateTime? dataCzas;


		/// <summary>
		/// Ustala bieżącą bazę
		/// </summary>
		/// <param name="baza1">Połączenie do bazy danych</param>
		public static void SetBaza(DostepBd baza1)
		{
			baza = baza1;
		}

		/// <summary>
		/// Ustala bieżące uprawnienia
		/// </summary>
		/// <param name="upr1">Uprawnienia</param>
		public static void SetUprawnienia(Uprawnienia upr1)
		{
			upr = upr1;
		}

		/// <summary>
		/// Parameters follow the column names while some fields do not: aktywna goes to IsActive,
		/// syKth to CategoryCode, syKlucz to KeyCode and nrUS to TaxOfficeNumber.
		/// </summary>
		public XNotatnik(string sySlow, string syKlucz, string syNotatki, string grNotatek, string notatka1, string notatka2, string notatka3, bool? poufna, bool? aktywna, string syKth, string syPodm, int? nrEwid, string nrBanku, string nrUS, string operPoufny, DateTime? dataOtw, string oper, DateTime? dataCzas)
		{

			this.sySlow = sySlow;
			this.KeyCode = syKlucz;
			this.syNotatki = syNotatki;
			this.grNotatek = grNotatek;
			this.notatka1 = notatka1;
			this.notatka2 = notatka2;
			this.notatka3 = notatka3;
			this.poufna = poufna;
			this.IsActive = aktywna;
			this.CategoryCode = syKth;
			this.syPodm = syPodm;
			this.nrEwid = nrEwid;
			this.nrBanku = nrBanku;
			this.TaxOfficeNumber = nrUS;
			this.operPoufny = operPoufny;
			this.dataOtw = dataOtw;
			this.oper = oper;
			this.dataCzas = dataCzas;

		}

		public XNotatnik()
		{
		}


		/// <summary>
		/// Shared by every instance and every static query; until SetBaza and SetUprawnienia are
		/// called these are null and any data method fails on first use.
		/// </summary>
		static DostepBd baza;
		static Uprawnienia upr;

		/// <summary>
		/// Pobranie wszystkich obiektów
		/// </summary>
		/// <param name="ds">Dataset do którego pobbrać dane</param>
		public static DataSet LoadAll(DataSet ds)
		{
			baza.PolDajDS_DA("select sySlow, syKlucz, syNotatki, grNotatek, notatka1, notatka2, notatka3, poufna, aktywna, syKth, syPodm, nrEwid, nrBanku, nrUS, operPoufny, dataOtw, oper, dataCzas from XNotatnik", "XNotatnik", ds);
			// The key is set after the fill so Rows.Find and the DataSet can locate a note by its
			// three key columns; setting it fails if the loaded rows repeat a key.
			ds.Tables["XNotatnik"].PrimaryKey = new DataColumn[] { ds.Tables["XNotatnik"].Columns["SySlow"], ds.Tables["XNotatnik"].Columns["SyKlucz"], ds.Tables["XNotatnik"].Columns["SyNotatki"] };
			return ds;
		}

		/// <summary>
		/// Pobiera obiekt z bazy
		/// </summary>
		/// <param name="sySlow">ref:XNotatnik.sySlow</param>
		/// <param name="syKlucz">ref:XNotatnik.KeyCode</param>
		/// <param name="syNotatki">ref:XNotatnik.syNotatki</param>
		public static XNotatnik GetByKey(string sySlow, string syKlucz, string syNotatki)
	{
			// Each parameter is passed as a triple of value, type and size; a null key part is
			// sent as DBNull with size 1, and otherwise the size is the string length, so "AB"
			// gives size 2.
			DataTable dt = baza.PolDajDT_DA("select sySlow, syKlucz, syNotatki, grNotatek, notatka1, notatka2, notatka3, poufna, aktywna, syKth, syPodm, nrEwid, nrBanku, nrUS, operPoufny, dataOtw, oper, dataCzas from XNotatnik where SySlow=@0 AND SyKlucz=@1 AND SyNotatki=@2", sySlow == null ? (object)DBNull.Value : sySlow, System.Data.DbType.AnsiString, sySlow == null ? 1 : sySlow.Length, syKlucz == null ? (object)DBNull.Value : syKlucz, System.Data.DbType.AnsiString, syKlucz == null ? 1 : syKlucz.Length, syNotatki == null ? (object)DBNull.Value : syNotatki, System.Data.DbType.AnsiString, syNotatki == null ? 1 : syNotatki.Length);
			XNotatnik xnotatnik = null;
			// An empty result gives null; when several rows come back only the first is mapped.
			if (dt.Rows.Count > 0)
			{
				xnotatnik = DataRow2XNotatnik(dt.Rows[0]);
			}
			return xnotatnik;
	}

		/// <summary>
		/// Zwraca true jeżeli obiekt istnieje
		/// </summary>
		/// <param name="sySlow">ref:XNotatnik.sySlow</param>
		/// <param name="syKlucz">ref:XNotatnik.KeyCode</param>
		/// <param name="syNotatki">ref:XNotatnik.syNotatki</param>
		public static Boolean CzyIstnieje(string sySlow, string syKlucz, string syNotatki)
	{
			// Uses the same null-to-DBNull triples as GetByKey and reports true when the count is
			// one or more.
			return baza.PolDajInt("select count(*) from XNotatnik where SySlow=@0 AND SyKlucz=@1 AND SyNotatki=@2", sySlow == null ? (object)DBNull.Value : sySlow, System.Data.DbType.AnsiString, sySlow == null ? 1 : sySlow.Length, syKlucz == null ? (object)DBNull.Value : syKlucz, System.Data.DbType.AnsiString, syKlucz == null ? 1 : syKlucz.Length, syNotatki == null ? (object)DBNull.Value : syNotatki, System.Data.DbType.AnsiString, syNotatki == null ? 1 : syNotatki.Length) > 0;
		}

		/// <summary>
		/// Zapisuje nowy obiekt do bazy
		/// </summary>
		public bool Dopisz()
		{
			// Oper is filled from upr.Login and DataCzas from the server clock via GetDate(), so
			// the object's own oper and dataCzas fields are not written and are left unchanged on
			// the object. Null strings become NULL, while empty strings are stored as empty.
			baza.PolBezW("insert into XNotatnik(SySlow, SyKlucz, SyNotatki, GrNotatek, Notatka1, Notatka2, Notatka3, Poufna, Aktywna, SyKth, SyPodm, NrEwid, NrBanku, NrUS, OperPoufny, DataOtw, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, @11, @12, @13, @14, @15, @16, GetDate())", sySlow == null ? (object)DBNull.Value : sySlow, System.Data.DbType.AnsiString, sySlow == null ? 1 : sySlow.Length, KeyCode == null ? (object)DBNull.Value : KeyCode, System.Data.DbType.AnsiString, KeyCode == null ? 1 : KeyCode.Length, syNotatki == null ? (object)DBNull.Value : syNotatki, System.Data.DbType.AnsiString, syNotatki == null ? 1 : syNotatki.Length, grNotatek == null ? (object)DBNull.Value : grNotatek, System.Data.DbType.AnsiString, grNotatek == null ? 1 : grNotatek.Length, notatka1 == null ? (object)DBNull.Value : notatka1, System.Data.DbType.AnsiString, notatka1 == null ? 1 : notatka1.Length, notatka2 == null ? (object)DBNull.Value : notatka2, System.Data.DbType.AnsiString, notatka2 == null ? 1 : notatka2.Length, notatka3 == null ? (object)DBNull.Value : notatka3, System.Data.DbType.AnsiString, notatka3 == null ? 1 : notatka3.Length, !poufna.HasValue ? (object)DBNull.Value : poufna, System.Data.DbType.Boolean, !poufna.HasValue ? 1 : 1, !IsActive.HasValue ? (object)DBNull.Value : IsActive, System.Data.DbType.Boolean, !IsActive.HasValue ? 1 : 1, CategoryCode == null ? (object)DBNull.Value : CategoryCode, System.Data.DbType.AnsiString, CategoryCode == null ? 1 : CategoryCode.Length, syPodm == null ? (object)DBNull.Value : syPodm, System.Data.DbType.AnsiString, syPodm == null ? 1 : syPodm.Length, !nrEwid.HasValue ? (object)DBNull.Value : nrEwid, System.Data.DbType.Int32, !nrEwid.HasValue ? 1 : 4, nrBanku == null ? (object)DBNull.Value : nrBanku, System.Data.DbType.AnsiString, nrBanku == null ? 1 : nrBanku.Length, TaxOfficeNumber == null ? (object)DBNull.Value : TaxOfficeNumber, System.Data.DbType.AnsiString, TaxOfficeNumber == null ? 1 : TaxOfficeNumber.Length, operPoufny == null ? (object)DBNull.Value : operPoufny, System.Data.DbType.AnsiString, operPoufny == null ? 1 : operPoufny.Length, !dataOtw.HasValue ? (object)DBNull.Value : dataOtw, System.Data.DbType.DateTime, !dataOtw.HasValue ? 1 : 4, upr.Login, System.Data.DbType.AnsiString, upr.Login.Length);
			// True is returned whenever PolBezW returns; a failure reaches the caller only as an
			// exception.
			return true;
	}

		/// <summary>
		/// Modyfikuje dane w bazie
		/// </summary>
		public bool Update()
		{
			// Parameters @0 to @16 carry the new values and @17 to @19 repeat the key fields for
			// the WHERE clause, so the row is found by the object's current key. Unlike Dopisz, an
			// empty CategoryCode, syPodm, nrBanku or TaxOfficeNumber is stored as NULL here.
			baza.PolBezW("update XNotatnik set SySlow=@0, SyKlucz=@1, SyNotatki=@2, GrNotatek=@3, Notatka1=@4, Notatka2=@5, Notatka3=@6, Poufna=@7, Aktywna=@8, SyKth=@9, SyPodm=@10, NrEwid=@11, NrBanku=@12, NrUS=@13, OperPoufny=@14, DataOtw=@15, Oper=@16, DataCzas=GetDate() where SySlow=@17 and SyKlucz=@18 and SyNotatki=@19", sySlow == null ? (object)DBNull.Value : sySlow, System.Data.DbType.AnsiString, sySlow == null ? 1 : sySlow.Length, KeyCode == null ? (object)DBNull.Value : KeyCode, System.Data.DbType.AnsiString, KeyCode == null ? 1 : KeyCode.Length, syNotatki == null ? (object)DBNull.Value : syNotatki, System.Data.DbType.AnsiString, syNotatki == null ? 1 : syNotatki.Length, grNotatek == null ? (object)DBNull.Value : grNotatek, System.Data.DbType.AnsiString, grNotatek == null ? 1 : grNotatek.Length, notatka1 == null ? (object)DBNull.Value : notatka1, System.Data.DbType.AnsiString, notatka1 == null ? 1 : notatka1.Length, notatka2 == null ? (object)DBNull.Value : notatka2, System.Data.DbType.AnsiString, notatka2 == null ? 1 : notatka2.Length, notatka3 == null ? (object)DBNull.Value : notatka3, System.Data.DbType.AnsiString, notatka3 == null ? 1 : notatka3.Length, !poufna.HasValue ? (object)DBNull.Value : poufna, System.Data.DbType.Boolean, !poufna.HasValue ? 1 : 1, !IsActive.HasValue ? (object)DBNull.Value : IsActive, System.Data.DbType.Boolean, !IsActive.HasValue ? 1 : 1, string.IsNullOrEmpty(CategoryCode) ? (object)DBNull.Value : CategoryCode, System.Data.DbType.AnsiString, string.IsNullOrEmpty(CategoryCode) ? 1 : CategoryCode.Length, string.IsNullOrEmpty(syPodm) ? (object)DBNull.Value : syPodm, System.Data.DbType.AnsiString, string.IsNullOrEmpty(syPodm) ? 1 : syPodm.Length, !nrEwid.HasValue ? (object)DBNull.Value : nrEwid, System.Data.DbType.Int32, !nrEwid.HasValue ? 1 : 4, string.IsNullOrEmpty(nrBanku) ? (object)DBNull.Value : nrBanku, System.Data.DbType.AnsiString, string.IsNullOrEmpty(nrBanku) ? 1 : nrBanku.Length, string.IsNullOrEmpty(TaxOfficeNumber) ? (object)DBNull.Value : TaxOfficeNumber, System.Data.DbType.AnsiString, string.IsNullOrEmpty(TaxOfficeNumber) ? 1 : TaxOfficeNumber.Length, operPoufny == null ? (object)DBNull.Value : operPoufny, System.Data.DbType.AnsiString, operPoufny == null ? 1 : operPoufny.Length, !dataOtw.HasValue ? (object)DBNull.Value : dataOtw, System.Data.DbType.DateTime, !dataOtw.HasValue ? 1 : 4, upr.Login, System.Data.DbType.AnsiString, upr.Login.Length, sySlow == null ? (object)DBNull.Value : sySlow, System.Data.DbType.AnsiString, sySlow == null ? 1 : sySlow.Length, KeyCode == null ? (object)DBNull.Value : KeyCode, System.Data.DbType.AnsiString, KeyCode == null ? 1 : KeyCode.Length, syNotatki == null ? (object)DBNull.Value : syNotatki, System.Data.DbType.AnsiString, syNotatki == null ? 1 : syNotatki.Length);
			return true;
		}

		/// <summary>
		/// Usuwa obiekt z bazy danych
		/// </summary>
		public bool Usun()
		{
			// The rows are stamped and deleted inside one transaction, so either both the update
			// and the delete happen or, on an exception, neither does.
			baza.OtworzPolaczenie();
			// The flag records whether this call opened the transaction; only then does it commit
			// or roll back, leaving an outer transaction to its owner.
			bool nowetransakcje = baza.OtworzTransakcje();
			// Update writes upr.Login to Oper anyway; setting the fields keeps the in-memory
			// object in line with the stamp written just before the delete.
			oper = upr.Login;
			dataCzas = DateTime.Now;
			try
			{
				// Writes the deleting login and server time to the row before it is removed.
				Update();
				baza.PolBezW("delete from XNotatnik where SySlow=@0 and SyKlucz=@1 and SyNotatki=@2 ", sySlow == null ? (object)DBNull.Value : sySlow, System.Data.DbType.AnsiString, sySlow == null ? 1 : sySlow.Length, KeyCode == null ? (object)DBNull.Value : KeyCode, System.Data.DbType.AnsiString, KeyCode == null ? 1 : KeyCode.Length, syNotatki == null ? (object)DBNull.Value : syNotatki, System.Data.DbType.AnsiString, syNotatki == null ? 1 : syNotatki.Length);
				if (nowetransakcje)
				{
					baza.ZamknijTransakcje(true);
					baza.ZamknijPolaczenie();
				}
			}
			catch (System.Exception)
			{
				if (nowetransakcje)
				{
					baza.ZamknijTransakcje(false);
					baza.ZamknijPolaczenie();
				}
				// Rethrows after the rollback so the caller still sees the original error.
				throw;
			}
			return true;
		}

		/// <summary>
		/// Each column is read in its own try block, so a missing column or an unparsable value
		/// leaves only that field at its default. A DBNull string column becomes "" through
		/// ToString, while for Poufna, Aktywna, NrEwid, DataOtw and DataCzas the empty string fails
		/// to parse and the field stays null. Example: Poufna NULL gives "", Boolean.Parse throws,
		/// poufna remains null.
		/// </summary>
		public static XNotatnik DataRow2XNotatnik(DataRow dr)
		{
			try 
			{
				XNotatnik xnotatnik = new XNotatnik();
				try
				{
					xnotatnik.sySlow = dr["SySlow"].ToString();
				}
				catch {}
				try
				{
					xnotatnik.KeyCode = dr["SyKlucz"].ToString();
				}
				catch {}
				try
				{
					xnotatnik.syNotatki = dr["SyNotatki"].ToString();
				}
				catch {}
				try
				{
					xnotatnik.grNotatek = dr["GrNotatek"].ToString();
				}
				catch {}
				try
				{
					xnotatnik.notatka1 = dr["Notatka1"].ToString();
				}
				catch {}
				try
				{
					xnotatnik.notatka2 = dr["Notatka2"].ToString();
				}
				catch {}
				try
				{
					xnotatnik.notatka3 = dr["Notatka3"].ToString();
				}
				catch {}
				try
				{
					// Boolean.Parse accepts "True" or "False" in any case, which is what a boolean
					// column's ToString yields.
					xnotatnik.poufna = Boolean.Parse(dr["Poufna"].ToString());
				}
				catch {}
				try
				{
					xnotatnik.IsActive = Boolean.Parse(dr["Aktywna"].ToString());
				}
				catch {}
				try
				{
					xnotatnik.CategoryCode = dr["SyKth"].ToString();
				}
				catch {}
				try
				{
					xnotatnik.syPodm = dr["SyPodm"].ToString();
				}
				catch {}
				try
				{
					xnotatnik.nrEwid = Int32.Parse(dr["NrEwid"].ToString());
				}
				catch {}
				try
				{
					xnotatnik.nrBanku = dr["NrBanku"].ToString();
				}
				catch {}
				try
				{
					xnotatnik.TaxOfficeNumber = dr["NrUS"].ToString();
				}
				catch {}
				try
				{
					xnotatnik.operPoufny = dr["OperPoufny"].ToString();
				}
				catch {}
				try
				{
					// The date makes a round trip through text in the current culture, and
					// DateTime.ToString drops any fraction of a second.
					xnotatnik.dataOtw = DateTime.Parse(dr["DataOtw"].ToString());
				}
				catch {}
				try
				{
					xnotatnik.oper = dr["Oper"].ToString();
				}
				catch {}
				try
				{
					xnotatnik.dataCzas = DateTime.Parse(dr["DataCzas"].ToString());
				}
				catch {}
				return xnotatnik;
			}
			catch 
			{ 
			}
			// Reached only when the outer block throws.
			return null;
		}

		/// <summary>
		/// Szuka w tablicy wystąpienia konkretnego obiektu
		/// </summary>
		/// <param name="x">szukany obiekt</param>
		/// <param name="dt">tablica danych</param>
		public static int FindRowIndex(XNotatnik x, DataTable dt)
		{
			// A null object is never found and gives -1.
			if (x != null)
			{
				int i= 0;
				while (i<dt.Rows.Count && (dt.Rows[i]["SySlow"].ToString() != x.sySlow.ToString() || dt.Rows[i]["SyKlucz"].ToString() != x.KeyCode.ToString() || dt.Rows[i]["SyNotatki"].ToString() != x.syNotatki.ToString())) i++;
			// Running off the end of the table means no match, reported as -1 like the null case.
			if (i == dt.Rows.Count) return -1;
			return i;
			}
			return -1;
		}


		/// <summary>
		/// Szuka w tablicy wystąpienia konkretnego obiektu
		/// </summary>
		/// <param name="nazwaKolumny">nazwa kolumny tablicy po której szukamy</param>
		/// <param name="wartKolumny">szukana wartość</param>
		/// <param name="dt">Tablica wyników</param>
		public static XNotatnik FindByColumn(String nazwaKolumny, String wartKolumny, DataTable dt)
		{
			// Any failure, such as a column name the table lacks, is swallowed and yields null,
			// the same result as no match.
			try
			{
			int i = 0;
			while (i < dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny) i++;
			if (i == dt.Rows.Count) return null;
			return DataRow2XNotatnik(dt.Rows[i]);
			}
			catch {}
			return null;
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

        public string I_DajKlucz() { return GetKey(); }

        public String GetKey()
        {
            return "";
        }

        #endregion
		/// <summary>
		/// Loads all notes of one subject; syPodm must not be null, since its length sets the
		/// parameter size. The key is then set as in LoadAll.
		/// </summary>
		public static DataSet DajWszystkoXFirmaCechy(DataSet ds, string syPodm)
		{
			baza.PolDajDS_DA("select sySlow, syKlucz, syNotatki, grNotatek, notatka1, notatka2, notatka3, poufna, aktywna, syKth, syPodm, nrEwid, nrBanku, nrUS, operPoufny, dataOtw, oper, dataCzas from XNotatnik WHERE SyPodm=@0", "XNotatnik", ds, syPodm, DbType.String, syPodm.Length);
			ds.Tables["XNotatnik"].PrimaryKey = new DataColumn[] { ds.Tables["XNotatnik"].Columns["SySlow"], ds.Tables["XNotatnik"].Columns["SyKlucz"], ds.Tables["XNotatnik"].Columns["SyNotatki"] };
			return ds;
		}
		public static DataSet LoadBySubjectAndRegistry(DataSet ds, string sySlow, string nrEwid)
		{
			// nrEwid arrives as text and is parsed before the query is sent, so a non-numeric
			// value throws FormatException and nothing is loaded.
			baza.PolDajDS_DA("select sySlow, syKlucz, syNotatki, grNotatek, notatka1, notatka2, notatka3, poufna, aktywna, syKth, syPodm, nrEwid, nrBanku, nrUS, operPoufny, dataOtw, oper, dataCzas from XNotatnik WHERE SySlow=@0 AND NrEwid=@1", "XNotatnik", ds, sySlow, DbType.String, sySlow.Length, int.Parse(nrEwid), DbType.Int32, 4);
			ds.Tables["XNotatnik"].PrimaryKey = new DataColumn[] { ds.Tables["XNotatnik"].Columns["SySlow"], ds.Tables["XNotatnik"].Columns["SyKlucz"], ds.Tables["XNotatnik"].Columns["SyNotatki"] };
			return ds;
		}
		public static DataSet LoadByBankNumber(DataSet ds, string nrBanku)
		{
			// nrBanku is sent as text and used as the filter value. nrBanku must not be null,
			// because its length sets the parameter size.
			baza.PolDajDS_DA("select sySlow, syKlucz, syNotatki, grNotatek, notatka1, notatka2, notatka3, poufna, aktywna, syKth, syPodm, nrEwid, nrBanku, nrUS, operPoufny, dataOtw, oper, dataCzas from XNotatnik WHERE NrBanku=@0", "XNotatnik", ds, nrBanku, DbType.String, nrBanku.Length);
			ds.Tables["XNotatnik"].PrimaryKey = new DataColumn[] { ds.Tables["XNotatnik"].Columns["SySlow"], ds.Tables["XNotatnik"].Columns["SyKlucz"], ds.Tables["XNotatnik"].Columns["SyNotatki"] };
			return ds;
		}
		public static DataSet LoadByCategory(DataSet ds, string sySlow, string syKth)
		{
			// Both filters are required; a null sySlow or syKth throws on Length before the query
			// runs.
			baza.PolDajDS_DA("select sySlow, syKlucz, syNotatki, grNotatek, notatka1, notatka2, notatka3, poufna, aktywna, syKth, syPodm, nrEwid, nrBanku, nrUS, operPoufny, dataOtw, oper, dataCzas from XNotatnik WHERE SySlow=@0 AND SyKth=@1", "XNotatnik", ds, sySlow, DbType.String, sySlow.Length, syKth, DbType.String, syKth.Length);
			ds.Tables["XNotatnik"].PrimaryKey = new DataColumn[] { ds.Tables["XNotatnik"].Columns["SySlow"], ds.Tables["XNotatnik"].Columns["SyKlucz"], ds.Tables["XNotatnik"].Columns["SyNotatki"] };
			return ds;
		}
		public static DataSet LoadByTaxOffice(DataSet ds, string nrUS)
		{
			// Filters on the tax office column; nrUS must not be null for the same reason as
			// nrBanku above.
			baza.PolDajDS_DA("select sySlow, syKlucz, syNotatki, grNotatek, notatka1, notatka2, notatka3, poufna, aktywna, syKth, syPodm, nrEwid, nrBanku, nrUS, operPoufny, dataOtw, oper, dataCzas from XNotatnik WHERE NrUS=@0", "XNotatnik", ds, nrUS, DbType.String, nrUS.Length);
			ds.Tables["XNotatnik"].PrimaryKey = new DataColumn[] { ds.Tables["XNotatnik"].Columns["SySlow"], ds.Tables["XNotatnik"].Columns["SyKlucz"], ds.Tables["XNotatnik"].Columns["SyNotatki"] };
			return ds;
		}
		public static DataSet LoadCardByCategory(DataSet ds, string sySlow, string syKth)
		{
			// Returns a narrower row for display that adds the group name NaGrNotatek from
			// XGrNotatek; the inner join leaves out notes whose GrNotatek has no matching group.
			// The key columns are still selected, so the primary key below can be set.
			baza.PolDajDS_DA("select n.sySlow, n.syKlucz, n.syNotatki, n.grNotatek, g.NaGrNotatek, n.notatka1, n.notatka2, n.notatka3, poufna, n.aktywna, n.operPoufny from XNotatnik n, XGrNotatek g WHERE SySlow=@0 AND SyKth=@1 AND n.GrNotatek=g.GrNotatek", "XNotatnik", ds, sySlow, DbType.String, sySlow.Length, syKth, DbType.String, syKth.Length);
			ds.Tables["XNotatnik"].PrimaryKey = new DataColumn[] { ds.Tables["XNotatnik"].Columns["SySlow"], ds.Tables["XNotatnik"].Columns["SyKlucz"], ds.Tables["XNotatnik"].Columns["SyNotatki"] };
			return ds;
		}
		public static DataSet LoadByDictionaryAndCategory(DataSet ds, string sySlow, string syKth)
		{
			// Runs the same query as LoadByCategory and fills the same XNotatnik table in the
			// given DataSet.
			baza.PolDajDS_DA("select sySlow, syKlucz, syNotatki, grNotatek, notatka1, notatka2, notatka3, poufna, aktywna, syKth, syPodm, nrEwid, nrBanku, nrUS, operPoufny, dataOtw, oper, dataCzas from XNotatnik WHERE SySlow=@0 AND SyKth=@1", "XNotatnik", ds, sySlow, DbType.String, sySlow.Length, syKth, DbType.String, syKth.Length);
			ds.Tables["XNotatnik"].PrimaryKey = new DataColumn[] { ds.Tables["XNotatnik"].Columns["SySlow"], ds.Tables["XNotatnik"].Columns["SyKlucz"], ds.Tables["XNotatnik"].Columns["SyNotatki"] };
			return ds;
		}
	}
}
