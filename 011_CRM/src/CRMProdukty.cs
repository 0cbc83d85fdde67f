/*
 * Reads and writes rows of the CRMProdukty table, each identified by a group code plus a product
 * code, and converts them to and from objects of this class. Every query goes through the DostepBd
 * held in a static field set by SetBaza, and writes record the login from the Uprawnienia set by
 * SetUprawnienia, so both setters must be called before any other member. Read methods either fill
 * a DataSet table and give it a two-column primary key, or turn a single DataRow into an object
 * through DataRow2CRMProdukty. DajProcVatProduktu looks up a product and then its entry in XTabVat
 * to get a VAT percentage.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infra.Atr;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.Standardy;
using Infra.GarmeTor;

namespace CRM
{
	[InitDb]
	[InitUpr]
	public class CRMProdukty : IKlasaDziedzinowa
	{
		// pola publiczne
		public string kodGrupy;
		public string kodProduktu;
		public string nazwa;
		public string jednMiary;
		public Nullable<int> okresOVat;
		public string pozVat;
		public string sWW;
		public Nullable<bool> wyliczCene;
		public string oper;
		public Nullable<DateTime> dataCzas;
		// pola statyczne
		private static DostepBd baza;
		private static Uprawnienia upr;
		public static void SetBaza(DostepBd baza1)
		{
			baza = baza1;
		}
		public static void SetUprawnienia(Uprawnienia upr1)
		{
			upr = upr1;
		}
		#region konstruktory
		// konstruktor
		public CRMProdukty(string kodGrupy, string kodProduktu, string nazwa, string jednMiary, 
			Nullable<int> okresOVat, string pozVat, string sWW, Nullable<bool> wyliczCene, string oper, Nullable<DateTime> dataCzas)
		{
			this.kodGrupy = kodGrupy;
			this.kodProduktu = kodProduktu;
			this.nazwa = nazwa;
			this.jednMiary = jednMiary;
			this.okresOVat = okresOVat;
			this.pozVat = pozVat;
			this.sWW = sWW;
			this.wyliczCene = wyliczCene;
			this.oper = oper;
			this.dataCzas = dataCzas;
		}
		// konstruktor bezparametryczny
		public CRMProdukty()
		{
		}
		#endregion
		#region Zapytania do bazy danych
		// zapytania do bazy danych
		// dołącza dodatkowe dane do DataSet odczytane z bazy
		public static DataSet DajWszystko(DataSet ds)
		{
			baza.PolDajDS_DA("select kodGrupy, kodProduktu, nazwa, jednMiary, okresOVat, pozVat, sWW, wyliczCene, oper, dataCzas from CRMProdukty", "CRMProdukty", ds);
			// The select returns lower-case names such as kodGrupy, and DataColumnCollection's
			// string indexer falls back to a case-insensitive match, so KodGrupy still finds that
			// column.
			ds.Tables["CRMProdukty"].PrimaryKey = new DataColumn[] { ds.Tables["CRMProdukty"].Columns["KodGrupy"], ds.Tables["CRMProdukty"].Columns["KodProduktu"]};
			return ds;
		}

		// odczyt obiektu z bazy danych
		public static CRMProdukty DajObiekt(string kodGrupy, string kodProduktu)
		{
			// Each parameter is passed as a value, DbType and size triple. A null key is sent as
			// DBNull with size 1; otherwise the size is the string length, so "AB" is sent with
			// size 2.
			DataTable tr = baza.PolDajDT_DA("select kodGrupy, kodProduktu, nazwa, jednMiary, okresOVat, pozVat, sWW, wyliczCene, oper, dataCzas from CRMProdukty where KodGrupy=@0 AND KodProduktu=@1", (object)kodGrupy ?? DBNull.Value, System.Data.DbType.AnsiString, kodGrupy == null ? 1 : kodGrupy.Length, (object)kodProduktu ?? DBNull.Value, System.Data.DbType.AnsiString, kodProduktu == null ? 1 : kodProduktu.Length);
			CRMProdukty wyn = null;
			// With no matching row the method returns null, and only the first row is used.
			if(tr.Rows.Count > 0)
			{
				wyn = DataRow2CRMProdukty(tr.Rows[0]);
			}
			return wyn;
		}
		// czy obiekt istnieje
		public static bool CzyIstnieje(string kodGrupy, string kodProduktu)
		{
			int k = baza.PolDajInt("select count(*) from CRMProdukty where KodGrupy=@0 AND KodProduktu=@1", (object)kodGrupy ?? DBNull.Value, System.Data.DbType.AnsiString, kodGrupy == null ? 1 : kodGrupy.Length, (object)kodProduktu ?? DBNull.Value, System.Data.DbType.AnsiString, kodProduktu == null ? 1 : kodProduktu.Length);
			return k > 0;
		}
		// dopisz
		public bool Dopisz()
		{
			// DataCzas comes from the server's GetDate(), so the dataCzas field is ignored. Oper
			// is bound from upr.Login rather than the oper field. okresOVat is sent as Int16 with
			// size 2.
			baza.PolBezW("insert into CRMProdukty(KodGrupy, KodProduktu, Nazwa, JednMiary, OkresOVat, PozVat, SWW, WyliczCene, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, GetDate())", 
			(object)kodGrupy ?? DBNull.Value, System.Data.DbType.AnsiString, kodGrupy == null ? 1 : kodGrupy.Length, (object)kodProduktu ?? DBNull.Value, System.Data.DbType.AnsiString, kodProduktu == null ? 1 : kodProduktu.Length, (object)nazwa ?? DBNull.Value, System.Data.DbType.AnsiString, nazwa == null ? 1 : nazwa.Length, (object)jednMiary ?? DBNull.Value, System.Data.DbType.AnsiString, jednMiary == null ? 1 : jednMiary.Length, okresOVat == null ? (object)DBNull.Value : (object)(okresOVat), System.Data.DbType.Int16, okresOVat == null ? 1 : 2, (object)pozVat ?? DBNull.Value, System.Data.DbType.AnsiString, pozVat == null ? 1 : pozVat.Length, (object)sWW ?? DBNull.Value, System.Data.DbType.AnsiString, sWW == null ? 1 : sWW.Length, wyliczCene == null ? (object)DBNull.Value : (object)(wyliczCene), System.Data.DbType.Boolean, wyliczCene == null ? 1 : 1, upr.Login, System.Data.DbType.AnsiString, upr.Login.Length);
			// Returns true once PolBezW returns; the method never returns false.
			return true;
		}
		// modyfikuj
		public bool Modyfikuj()
		{
			// The new key values and the WHERE key values come from the same fields, so this
			// update cannot move a row to a different key.
			baza.PolBezW("update CRMProdukty set KodGrupy=@0, KodProduktu=@1, Nazwa=@2, JednMiary=@3, OkresOVat=@4, PozVat=@5, SWW=@6, WyliczCene=@7, Oper=@8, DataCzas=GetDate() where KodGrupy=@9 and KodProduktu=@10", 
			(object)kodGrupy ?? DBNull.Value, System.Data.DbType.AnsiString, kodGrupy == null ? 1 : kodGrupy.Length, (object)kodProduktu ?? DBNull.Value, System.Data.DbType.AnsiString, kodProduktu == null ? 1 : kodProduktu.Length, (object)nazwa ?? DBNull.Value, System.Data.DbType.AnsiString, nazwa == null ? 1 : nazwa.Length, (object)jednMiary ?? DBNull.Value, System.Data.DbType.AnsiString, jednMiary == null ? 1 : jednMiary.Length, okresOVat == null ? (object)DBNull.Value : (object)(okresOVat), System.Data.DbType.Int16, okresOVat == null ? 1 : 2, (object)pozVat ?? DBNull.Value, System.Data.DbType.AnsiString, pozVat == null ? 1 : pozVat.Length, (object)sWW ?? DBNull.Value, System.Data.DbType.AnsiString, sWW == null ? 1 : sWW.Length, wyliczCene == null ? (object)DBNull.Value : (object)(wyliczCene), System.Data.DbType.Boolean, wyliczCene == null ? 1 : 1, upr.Login, System.Data.DbType.AnsiString, upr.Login.Length, (object)kodGrupy ?? DBNull.Value, System.Data.DbType.AnsiString, kodGrupy == null ? 1 : kodGrupy.Length, (object)kodProduktu ?? DBNull.Value, System.Data.DbType.AnsiString, kodProduktu == null ? 1 : kodProduktu.Length);
			return true;
		}
		// usun
		public bool Usun()
		{
			baza.OtworzPolaczenie();
			// The commit or rollback and the connection close below happen only when this returns
			// true; otherwise the transaction and connection are left open.
			bool czyPolTransakcja = baza.OtworzTransakcje();
			this.oper = upr.Login;
			this.dataCzas = DateTime.Now;
			try
			{
				// Stamps the row with the current login and server time just before deleting it,
				// inside the same transaction, so both statements commit or roll back together.
				this.Modyfikuj();
				baza.PolBezW("delete from CRMProdukty where KodGrupy=@0 and KodProduktu=@1 ", 
				(object)kodGrupy ?? DBNull.Value, System.Data.DbType.AnsiString, kodGrupy == null ? 1 : kodGrupy.Length, (object)kodProduktu ?? DBNull.Value, System.Data.DbType.AnsiString, kodProduktu == null ? 1 : kodProduktu.Length);
				if(czyPolTransakcja)
				{
					baza.ZamknijTransakcje(true);
					baza.ZamknijPolaczenie();
				}
			}
			catch (Exception e)
			{
				if(czyPolTransakcja)
				{
					baza.ZamknijTransakcje(false);
					baza.ZamknijPolaczenie();
				}
				// The exception is rethrown after any rollback, so callers still see the failure.
				throw e;
			}
   		return true;
		}
		#endregion
		// funkcja tworzy obiekt CRMProdukty z DataRow
		public static CRMProdukty DataRow2CRMProdukty(DataRow dr)
		{
			try
			{
			// Each field is converted in its own try block. A value that fails to convert leaves
			// that field null while the other fields are still filled. The outer catch returns
			// null only if something fails outside those blocks.
			CRMProdukty x = new CRMProdukty();
			try { x.kodGrupy = (dr.IsNull("KodGrupy")) ? null : dr["KodGrupy"].ToString(); }
			catch { }
			try { x.kodProduktu = (dr.IsNull("KodProduktu")) ? null : dr["KodProduktu"].ToString(); }
			catch { }
			try { x.nazwa = (dr.IsNull("Nazwa")) ? null : dr["Nazwa"].ToString(); }
			catch { }
			try { x.jednMiary = (dr.IsNull("JednMiary")) ? null : dr["JednMiary"].ToString(); }
			catch { }
			// Parses the column's string form; a value such as "12" becomes 12.
			try { x.okresOVat = (dr.IsNull("OkresOVat")) ? (Nullable<int>)null : int.Parse(dr["OkresOVat"].ToString()); }
			catch { }
			try { x.pozVat = (dr.IsNull("PozVat")) ? null : dr["PozVat"].ToString(); }
			catch { }
			try { x.sWW = (dr.IsNull("SWW")) ? null : dr["SWW"].ToString(); }
			catch { }
			// bool.Parse accepts the "True" or "False" text produced by a Boolean column's
			// ToString.
			try { x.wyliczCene = (dr.IsNull("WyliczCene")) ? (Nullable<bool>)null : bool.Parse(dr["WyliczCene"].ToString()); }
			catch { }
			try { x.oper = (dr.IsNull("Oper")) ? null : dr["Oper"].ToString(); }
			catch { }
			// The date goes through its string form, so it is parsed with the same current culture
			// that formatted it.
			try { x.dataCzas = (dr.IsNull("DataCzas")) ? (Nullable<DateTime>)null : DateTime.Parse(dr["DataCzas"].ToString()); }
			catch { }
			return x;
			}
			catch { return null; }
		}
		// znajduje pozycję w DataTable o zadanym indexie obiektu i zwraca indeks rekordu lub -1 gdy nie znalazł
		public static int SzukajPozWDT(CRMProdukty x, DataTable dt)
		{
			// Scans rows in order, comparing the string forms of both key columns. For rows (A,1)
			// and (A,2), searching for (A,2) stops at index 1; with no match the scan ends at
			// Rows.Count and -1 is returned.
			if(x == null)
				return -1;
			int wyn = 0;
			while(wyn < dt.Rows.Count && (dt.Rows[wyn]["KodGrupy"].ToString() != x.kodGrupy.ToString() || dt.Rows[wyn]["KodProduktu"].ToString() != x.kodProduktu.ToString()))
				++wyn;
			if(wyn != dt.Rows.Count)
				return wyn;
			else
				return -1;
		}
		// znajduje pozycję w DataTable po zadanej kolumnie i zwraca obiekt lub null
		public static CRMProdukty SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
		{
			try
			{
				int wyn = 0;
				// Returns the first row whose given column, as a string, equals wartKolumny. Any
				// exception, such as an unknown column name, also yields null.
				while(wyn < dt.Rows.Count && dt.Rows[wyn][nazwaKolumny].ToString() != wartKolumny)
					++wyn;
				if(wyn == dt.Rows.Count)
					return null;
				return DataRow2CRMProdukty(dt.Rows[wyn]);
			}
			catch { return null; }
		}
// metody interfejsu IKlasaDziedzinowa
		public IKlasaDziedzinowa I_PobierzObiekt(string klucz)
		{
			// The interface members return fixed values (null, false, or an empty string) whatever
			// key is passed.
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
		public static System.Data.DataSet DajWszystkoDlaGrupy(System.Data.DataSet ds, string pKodGrupy)
		{
			// Unlike the other queries, pKodGrupy is not mapped to DBNull; its Length is read, so
			// it must be non-null.
			baza.PolDajDS_DA("select * from CRMProdukty where KodGrupy=@0 order by KodProduktu", "CRMProdukty", ds, pKodGrupy, System.Data.DbType.AnsiString, pKodGrupy.Length);
			ds.Tables["CRMProdukty"].PrimaryKey = new DataColumn[] { ds.Tables["CRMProdukty"].Columns["KodGrupy"], ds.Tables["CRMProdukty"].Columns["KodProduktu"]};
			return ds;
		}
		public static bool CzyIstnieje(string kodGrupy)
		{
			// Overload that is true when at least one product exists in the given group.
			return baza.PolDajInt("select count(*) from CRMProdukty where KodGrupy=@0", (object)kodGrupy ?? DBNull.Value, System.Data.DbType.AnsiString, kodGrupy == null ? 1 : kodGrupy.Length) > 0;
		}
		public static decimal DajProcVatProduktu(string pKodGrupy, string pKodProduktu)
		{
			CRMProdukty crmp;
			crmp = CRMProdukty.DajObiekt(pKodGrupy, pKodProduktu);
			// 23 is returned both when the product is missing and, below, when XTabVat has no
			// matching entry.
			if (crmp == null)
				return 23;
			// Casting the Nullable okresOVat throws InvalidOperationException if the product's
			// OkresOVat is null, so a found product must have it set.
			XTabVat vat=XTabVat.DajObiekt((int)crmp.okresOVat, crmp.pozVat);
			if (vat==null)
				return 23;
			// The rate is converted through its string form into a decimal.
			return decimal.Parse(vat.procVat.ToString());
		}
	} // koniec CRMProdukty
} // koniec namespace
