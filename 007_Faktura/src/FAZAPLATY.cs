using System;
using System.Data;
using Infra;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.Standardy;
using Infra.Klasy;
using Infra.Narzedzia;

namespace Faktura
{
	[InitUpr]
	[InitDb]
	public class FAZaplaty : IKlasaDziedzinowa 
	{
		// odwołanie do klasy abstrakcji bazy danych
		static DostepBd baza;

		// uprawnienia
		static Uprawnienia upr;
		
		// akcesory - settery do zmiennych statycznych klasy
		public static void SetBaza(DostepBd baza1)
		{
			baza = baza1;
		}
		public static void SetUprawnienia(Uprawnienia upr1)
		{
			upr = upr1;
		}

		// pola klasy - składowe krotki tabeli
		public Int32? idZaplaty = 0;
		/// <summary>
		/// The payer is identified by the pair platnikSySlow and platnikSyKth. The grid queries
		/// join this pair to XSlKth.
		/// </summary>
		public String platnikSySlow = "";
		public String platnikSyKth = "";
		public DateTime? dataZaplaty = DateTime.MinValue;
		public Decimal? kwotaWplaty = (Decimal?)0;
		public String syWal = "";
		public String oper = "";
		public DateTime? dataCzas = DateTime.MinValue;

		// konstruktor z parametrami
		public FAZaplaty
			(
			Int32? idZaplaty,
			String platnikSySlow,
			String platnikSyKth,
			DateTime? dataZaplaty,
			Decimal? kwotaWplaty,
			String syWal,
			String oper,
			DateTime? dataCzas
			)
		{
			this.idZaplaty = idZaplaty;
			this.platnikSySlow = platnikSySlow;
			this.platnikSyKth = platnikSyKth;
			this.dataZaplaty = dataZaplaty;
			this.kwotaWplaty = kwotaWplaty;
			this.syWal = syWal;
			this.oper = oper;
			this.dataCzas = dataCzas;
		}
		// konstruktor bez parametrów (pusty)
		public FAZaplaty
			(
			)
		{
		}
		// statyczne metody publiczne
		// ///////////////////////////

		// pobranie całej zawartości tabeli
		public static DataSet DajWszystko(DataSet ds)
		{
			// Rows come back in the database's order. The grid variants below sort them.
			baza.PolDajDS_DA("select idZaplaty, platnikSySlow, platnikSyKth, dataZaplaty, kwotaWplaty, syWal, oper, dataCzas from FAZaplaty", "FAZaplaty", ds);
			ds.Tables["FAZaplaty"].PrimaryKey = new DataColumn[] { ds.Tables["FAZaplaty"].Columns["IdZaplaty"] };
			return ds;
		}

		// utworzenie na podstawie klucza obcego
		public static FAZaplaty DajObiekt(Int32? idZaplaty)
		{
			// The id is sent as Int32 with size 4, or as DBNull with size 1. A null id returns
			// null.
			DataTable dt = baza.PolDajDT_DA(
				"select idZaplaty, platnikSySlow, platnikSyKth, dataZaplaty, kwotaWplaty, syWal, oper, dataCzas from FAZaplaty where IdZaplaty=@0",
				idZaplaty==null ? (Object)DBNull.Value : idZaplaty, DbType.Int32, idZaplaty==null ? 1 : 4
				);
			FAZaplaty dc = null;
			if (dt.Rows.Count > 0)
				dc = DataRow2FAZaplaty(dt.Rows[0]);
			return dc;
		}

		// czy istnieje taki obiekt?
		public static bool CzyIstnieje(Int32? idZaplaty)
		{
			return baza.PolDajInt(
				"select count(*) from FAZaplaty where IdZaplaty=@0",
				idZaplaty==null ? (Object)DBNull.Value : idZaplaty, DbType.Int32, idZaplaty==null ? 1 : 4
				) > 0;
		}

		// dopisanie aktualnego obiektu do bazy danych
		public bool Dopisz()
		{
			FAZaplaty dk = this;
			// The insert and SELECT @@IDENTITY run as one batch, so idZaplaty receives the id
			// generated for this row. Any id set before the call is ignored.
			dk.idZaplaty = baza.PolDajInt(
				"insert into FAZaplaty" +
				"(PlatnikSySlow, PlatnikSyKth, DataZaplaty, KwotaWplaty, SyWal, Oper, DataCzas) " +
				"values (@0, @1, @2, @3, @4, @5, GetDate()); SELECT @@IDENTITY",
				this.platnikSySlow==null ? (Object)DBNull.Value : this.platnikSySlow, DbType.AnsiString, this.platnikSySlow==null ? 1 : this.platnikSySlow.Length, 
				this.platnikSyKth==null ? (Object)DBNull.Value : this.platnikSyKth, DbType.AnsiString, this.platnikSyKth==null ? 1 : this.platnikSyKth.Length, 
				this.dataZaplaty==null ? (Object)DBNull.Value : this.dataZaplaty, DbType.DateTime, 
				this.dataZaplaty==null ? 1 : 4, 
				new Paczka(this.kwotaWplaty==null ? (Object)DBNull.Value : this.kwotaWplaty, 15, 2), DbType.Decimal, 
				5, 
				this.syWal==null ? (Object)DBNull.Value : this.syWal, DbType.AnsiString, this.syWal==null ? 1 : this.syWal.Length, 
				upr.Login, DbType.AnsiString, upr.Login.Length 
				);
			return true;
		}
		// modyfikacja rekordu
		public bool Modyfikuj()
		{
			// Every payment column is overwritten from this object. The row is matched by
			// idZaplaty, which itself never changes.
			baza.PolBezW(
				"update FAZaplaty set " +
				"PlatnikSySlow=@0, PlatnikSyKth=@1, DataZaplaty=@2, KwotaWplaty=@3, SyWal=@4, Oper=@5, DataCzas=GetDate() where " +
				"IdZaplaty=@6",
				this.platnikSySlow==null ? (Object)DBNull.Value : this.platnikSySlow, DbType.AnsiString, this.platnikSySlow==null ? 1 : this.platnikSySlow.Length, 
				this.platnikSyKth==null ? (Object)DBNull.Value : this.platnikSyKth, DbType.AnsiString, this.platnikSyKth==null ? 1 : this.platnikSyKth.Length, 
				this.dataZaplaty==null ? (Object)DBNull.Value : this.dataZaplaty, DbType.DateTime, 
				this.dataZaplaty==null ? 1 : 4, 
				new Paczka(this.kwotaWplaty==null ? (Object)DBNull.Value : this.kwotaWplaty, 15, 2), DbType.Decimal, 
				5, 
				this.syWal==null ? (Object)DBNull.Value : this.syWal, DbType.AnsiString, this.syWal==null ? 1 : this.syWal.Length, 
				upr.Login, DbType.AnsiString, upr.Login.Length, 
				this.idZaplaty==null ? (Object)DBNull.Value : this.idZaplaty, DbType.Int32, this.idZaplaty==null ? 1 : 4  
				);
			return true;
		}
		// usuniecie z bazy danych obiektu
		public bool Usun()
		{
			// otworz polaczenie
			baza.OtworzPolaczenie();
			// otwórz transakcję
			bool transWew = baza.OtworzTransakcje();
			// These are set before Modyfikuj so that the row is stamped with the deleting login
			// just before it is removed.
			this.oper = upr.Login;
			this.dataCzas = DateTime.Now;
			// The stamp and the delete share one transaction, so a failed delete also undoes the
			// stamp.
			try
			{
				// zapamietaj informację o użytkowniku usuwającym
				this.Modyfikuj();
				// polecenie SQL
				baza.PolBezW(
					"delete from FAZaplaty where " +
					"IdZaplaty=@0 ",
					this.idZaplaty==null ? (Object)DBNull.Value : this.idZaplaty, DbType.Int32, this.idZaplaty==null ? 1 : 4 
					);
				// zamknij transakcję jeżeli była otwarta
				if (transWew)
				{
					// The transaction is committed only when this method opened it. When it is
					// nested, the outer owner decides whether to commit.
					baza.ZamknijTransakcje(true);
					// zamknij połączenie z bd
					baza.ZamknijPolaczenie();
				}
			}
			catch (Exception e)
			{
				// The transaction is rolled back only when this method owns it. The exception
				// always reaches the caller.
				if (transWew)
				{
					baza.ZamknijTransakcje(false);
					// zamknij połączenie z bd
					baza.ZamknijPolaczenie();
				}
				throw e;
			}
			return true;
		}
		// konwersja datarow do pojedynczego FAZaplaty
		public static FAZaplaty DataRow2FAZaplaty(DataRow dr)
		{
			try
			{
				// Each field is converted separately. A value that cannot be parsed keeps its
				// constructor default, such as 0 or DateTime.MinValue, rather than failing the
				// whole row.
				FAZaplaty ndc = new FAZaplaty();
				// konwersja zawartości wierszowej tabeli na pola obiektu
				// pola mogą być nullami - stąd try-catch
				try { ndc.idZaplaty = dr.IsNull("IdZaplaty") ? (Int32?)null : Int32.Parse(dr["IdZaplaty"].ToString()); } catch { }
				try { ndc.platnikSySlow = dr.IsNull("PlatnikSySlow") ? null : dr["PlatnikSySlow"].ToString(); } catch { }
				try { ndc.platnikSyKth = dr.IsNull("PlatnikSyKth") ? null : dr["PlatnikSyKth"].ToString(); } catch { }
				try { ndc.dataZaplaty = dr.IsNull("DataZaplaty") ? (DateTime?)null : DateTime.Parse(dr["DataZaplaty"].ToString()); } catch { }
				// The amount is parsed from ToString under the current culture. The decimal
				// separator must read back the same way it was written.
				try { ndc.kwotaWplaty = dr.IsNull("KwotaWplaty") ? (Decimal?)null : Decimal.Parse(dr["KwotaWplaty"].ToString()); } catch { }
				try { ndc.syWal = dr.IsNull("SyWal") ? null : dr["SyWal"].ToString(); } catch { }
				try { ndc.oper = dr.IsNull("Oper") ? null : dr["Oper"].ToString(); } catch { }
				try { ndc.dataCzas = dr.IsNull("DataCzas") ? (DateTime?)null : DateTime.Parse(dr["DataCzas"].ToString()); } catch { }
				// ////////////////////////////////////////////////
				return ndc;
			}
			catch
			{
				// Null is returned only if creating the object fails.
				return null;
			}
		}
		// sprawdza czy dany obiekt jest w datatable
		// zwraca pozycję, gdzie występuje, albo -1
		public static Int32 SzukajPozWDT(FAZaplaty x, DataTable dt)
		{
			// sprawdź czy x nie jest nullem, bo to uchroni przed 
			// sypnięciem się o zaw.tabelę, gdy jest nullem
			if (x != null)
			{
				// szukaj żądanego obiektu w datatable
				Int32 i=0;
				while (i<dt.Rows.Count && dt.Rows[i]["IdZaplaty"].ToString() != x.idZaplaty.ToString()) i++;
				// zwróc pozycję w datatable, gdzie jest żądany obiekt, albo -1
				if (i != dt.Rows.Count)
					return i;
				else
					return -1;
			}
			// A null payment is treated as not found.
			return -1;
		}
		// zwraca obiekt zadanej klasy będący w datatable w polu
		// o zadanej nazwie i wartości
		public static FAZaplaty SzukajPozWDTPoKolumnie(String nazwaKolumny, String wartKolumny, DataTable dt)
		{
			// Bad column names or a null table give null, the same as when no row matches.
			try
			{
				// szukaj żądanego obiektu w datatable
				Int32 i=0;
				while (i<dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny) i++;
				// zwróc pozycję w datatable, gdzie jest żądany obiekt, albo null
				if (i != dt.Rows.Count)
					return FAZaplaty.DataRow2FAZaplaty(dt.Rows[i]);
				else
					return null;
			}
			catch
			{
				return null;
			}
		}
		/////////////////////////////////////////////////
		// interfejs klas dziedzinowych - C'mon!!!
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
		
		// dodatkowe metody dla grida
		public static DataSet DajWszystkoDoGrida(DataSet ds)
		{
			// The left join keeps payments whose payer has no XSlKth entry. NaSkrKth is then
			// DBNull for those rows. Results are sorted newest payment first, then by payer.
			baza.PolDajDS_DA(
				"select idZaplaty, platnikSySlow, platnikSyKth, dataZaplaty, kwotaWplaty, SyWal, FAZaplaty.oper, FAZaplaty.dataCzas, " +
				"XSlKth.NaSkrKth " +
				"from FAZaplaty left outer join XSlKth as XSlKth on FAZaplaty.PlatnikSySlow=XSlKth.SySlow and FAZaplaty.PlatnikSyKth=XSlKth.SyKth "+
				"order by datazaplaty desc, platnikSySlow, platnikSyKth", 
				"FAZaplaty", ds
				);
			// The primary key assumes the join adds at most one XSlKth row per payer pair.
			// Duplicates would make this assignment throw.
			ds.Tables["FAZaplaty"].PrimaryKey = new DataColumn[] { ds.Tables["FAZaplaty"].Columns["IdZaplaty"] };
			return ds;
		}
		// pobranie   s z a w e ź o n e j   zawartości tabeli
		public static DataSet DajWszystkoDoGrida(DateTime pDataOd, DateTime pDataDo, DataSet ds)
		{
			// Both ends of the range are inclusive. A dataZaplaty that carries a time later than
			// midnight on pDataDo falls outside the range.
			baza.PolDajDS_DA(
				"select idZaplaty, platnikSySlow, platnikSyKth, dataZaplaty, kwotaWplaty, SyWal, FAZaplaty.oper, FAZaplaty.dataCzas, " +
				"XSlKth.NaSkrKth " +
				"from FAZaplaty left outer join XSlKth as XSlKth on FAZaplaty.PlatnikSySlow=XSlKth.SySlow and FAZaplaty.PlatnikSyKth=XSlKth.SyKth "+
				"where dataZaplaty>=@0 and dataZaplaty<=@1 " +
				"order by datazaplaty desc, platnikSySlow, platnikSyKth", 
				"FAZaplaty", ds,
				pDataOd, DbType.Date, 10,
				pDataDo, DbType.Date, 10
				);
			ds.Tables["FAZaplaty"].PrimaryKey = new DataColumn[] { ds.Tables["FAZaplaty"].Columns["IdZaplaty"] };
			return ds;
		}
		// pobranie   s z a w e ź o n e j   zawartości tabeli
		public static DataSet DajWszystkoDoGrida(String pSySlow, String pSyKth, DataSet ds)
		{
			// Both payer parts are required. pSySlow.Length and pSyKth.Length throw when either
			// value is null.
			baza.PolDajDS_DA(
				"select idZaplaty, platnikSySlow, platnikSyKth, dataZaplaty, kwotaWplaty, SyWal, FAZaplaty.oper, FAZaplaty.dataCzas, " +
				"XSlKth.NaSkrKth " +
				"from FAZaplaty left outer join XSlKth as XSlKth on FAZaplaty.PlatnikSySlow=XSlKth.SySlow and FAZaplaty.PlatnikSyKth=XSlKth.SyKth "+
				"where platnikSySlow=@0 and platnikSyKth=@1 "+
				"order by datazaplaty desc, platnikSySlow, platnikSyKth", 
				"FAZaplaty", ds,
				pSySlow, DbType.String, pSySlow.Length,
				pSyKth, DbType.String, pSyKth.Length
				);
			ds.Tables["FAZaplaty"].PrimaryKey = new DataColumn[] { ds.Tables["FAZaplaty"].Columns["IdZaplaty"] };
			return ds;
		}
		// pobranie   s z a w e ź o n e j   zawartości tabeli
		public static DataSet DajWszystkoDoGrida(DateTime pDataOd, DateTime pDataDo, String pSySlow, String pSyKth, DataSet ds)
		{
			// This combines the inclusive date range with the exact payer pair. Both strings must
			// be non-null.
			baza.PolDajDS_DA(
				"select idZaplaty, platnikSySlow, platnikSyKth, dataZaplaty, kwotaWplaty, SyWal, FAZaplaty.oper, FAZaplaty.dataCzas, " +
				"XSlKth.NaSkrKth " +
				"from FAZaplaty left outer join XSlKth as XSlKth on FAZaplaty.PlatnikSySlow=XSlKth.SySlow and FAZaplaty.PlatnikSyKth=XSlKth.SyKth "+
				"where dataZaplaty>=@0 and dataZaplaty<=@1 and platnikSySlow=@2 and platnikSyKth=@3 "+
				"order by datazaplaty desc, platnikSySlow, platnikSyKth", 
				"FAZaplaty", ds,
				pDataOd, DbType.Date, 10,
				pDataDo, DbType.Date, 10,
				pSySlow, DbType.String, pSySlow.Length,
				pSyKth, DbType.String, pSyKth.Length
				);
			ds.Tables["FAZaplaty"].PrimaryKey = new DataColumn[] { ds.Tables["FAZaplaty"].Columns["IdZaplaty"] };
			return ds;
		}
	}
}
