/*
 * Maps rows of the AMNKaSTraBAPolisy table to objects and back, with Rok, Miesiac, KRST, NrInw and
 * NumerPolisy together identifying a row. One NrInw in one Rok and Miesiac can therefore have
 * several rows that differ only in NumerPolisy. The static baza and upr are shared by all
 * instances and must be set through SetBaza and SetUprawnienia before any database call. Lookups
 * pass matching rows to DataRow2AMNKaSTraBAPolisy, and writes send the five key fields from the
 * instance. The table's Oper and DataCzas are filled from upr.Login and GetDate(), never from the
 * oper and dataCzas fields.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infra.Standardy;
using Infra.Bazy;
using Infra.Formy;
using Infra.Bezpieczenstwo;
using System.Data.SqlTypes;

using Infra.Alarmy;
using XOkresy;
using NowaFunkcjonalnosc;
using Amelia;



namespace Infra.Zentenor
{
	[InitDb()]
	[InitUpr()]
	public class AMNKaSTraBAPolisy : IKlasaDziedzinowa
	{
		public static void SetBaza(Infra.Bazy.DostepBd baza1) { baza = baza1; }
		public static void SetUprawnienia(Infra.Bezpieczenstwo.Uprawnienia upr1) { upr = upr1; }
		/// <summary>
		/// Null until SetUprawnienia runs, and Dopisz, Modyfikuj and Usun all read Login from it,
		/// so each of them throws a NullReferenceException before that.
		/// </summary>
		private static Infra.Bazy.DostepBd baza;
		private static Infra.Bezpieczenstwo.Uprawnienia upr;
		/// <summary>
		/// The 0 default survives when DataRow2AMNKaSTraBAPolisy cannot parse the cell, while a
		/// DBNull cell gives null; miesiac and kRST behave the same way.
		/// </summary>
		public Nullable<int> rok = 0;
		public Nullable<int> miesiac = 0;
		public Nullable<int> kRST = 0;
		// klasyfikacja środków trwałych 
		public string nrInw = "";
		// numer inwentarzowy 
		public string numerPolisy = "";
		// Numer polisy ubezpieczeniowej
		public string oper = "";
		// operator 
		public Nullable<DateTime> dataCzas = DateTime.MinValue;
		// data i czas 
		public AMNKaSTraBAPolisy(Nullable<int> rok, Nullable<int> miesiac, Nullable<int> kRST, string nrInw, string numerPolisy, string oper, Nullable<DateTime> dataCzas)
		{
			this.rok = rok;
			this.miesiac = miesiac;
			this.kRST = kRST;
			this.nrInw = nrInw;
			this.numerPolisy = numerPolisy;
			this.oper = oper;
			this.dataCzas = dataCzas;
		}
		
		/// <summary>
		/// Leaves the initializers (zero ints, empty strings, DateTime.MinValue) in place, and
		/// DataRow2AMNKaSTraBAPolisy keeps them for any column it cannot read.
		/// </summary>
		public AMNKaSTraBAPolisy()
		{
		}
		
		public static DataSet DajWszystko(DataSet ds)
		{
			baza.PolDajDS_DA("select rok, miesiac, kRST, nrInw, numerPolisy, oper, dataCzas from AMNKaSTraBAPolisy", "AMNKaSTraBAPolisy", ds);
			// The key spans five columns here, so two loaded rows may share Rok, Miesiac, KRST and
			// NrInw as long as NumerPolisy differs. A full five-part duplicate makes setting the
			// key throw. Lower-case select names still resolve, because DataColumnCollection falls
			// back to a case-insensitive lookup.
			ds.Tables["AMNKaSTraBAPolisy"].PrimaryKey = new DataColumn[] {ds.Tables["AMNKaSTraBAPolisy"].Columns["Rok"],
							ds.Tables["AMNKaSTraBAPolisy"].Columns["Miesiac"],ds.Tables["AMNKaSTraBAPolisy"].Columns["KRST"],ds.Tables["AMNKaSTraBAPolisy"].Columns["NrInw"],ds.Tables["AMNKaSTraBAPolisy"].Columns["NumerPolisy"]};
			return ds;
		}
		
		public static Zentenor.AMNKaSTraBAPolisy DajObiekt(Nullable<int> rok, Nullable<int> miesiac, Nullable<int> kRST, string nrInw, string numerPolisy)
		{
			// Parameters @0 to @4 are value, DbType and size triples. A null numerPolisy goes as
			// DBNull with size 1, and "P-9" goes as an AnsiString of size 3.
			DataTable dt = baza.PolDajDT_DA("select rok, miesiac, kRST, nrInw, numerPolisy, oper, dataCzas from AMNKaSTraBAPolisy" +
" where Rok=@0 AND Miesiac=@1 AND KRST=@2 AND NrInw=@3 AND NumerPolisy=@4", rok==null?DBNull.Value:(object)rok,System.Data.DbType.Int32,rok==null?1:4,miesiac==null?DBNull.Value:(object)miesiac,System.Data.DbType.Int32,miesiac==null?1:4,kRST==null?DBNull.Value:(object)kRST,System.Data.DbType.Int32,kRST==null?1:4,nrInw!=null?(object)nrInw:DBNull.Value,System.Data.DbType.AnsiString,nrInw==null?1:nrInw.Length,numerPolisy!=null?(object)numerPolisy:DBNull.Value,System.Data.DbType.AnsiString,numerPolisy==null?1:numerPolisy.Length);
			Zentenor.AMNKaSTraBAPolisy x = null;
			// Only the first row is mapped; an empty result gives null.
			if(dt.Rows.Count > 0) {x = DataRow2AMNKaSTraBAPolisy(dt.Rows[0]); }
			return x;
		}
		
		public static bool CzyIstnieje(Nullable<int> rok, Nullable<int> miesiac, Nullable<int> kRST, string nrInw, string numerPolisy)
		{
			int ret = baza.PolDajInt("select count(*) from AMNKaSTraBAPolisy" +
" where Rok=@0 AND Miesiac=@1 AND KRST=@2 AND NrInw=@3 AND NumerPolisy=@4", rok==null?DBNull.Value:(object)rok,System.Data.DbType.Int32,rok==null?1:4,miesiac==null?DBNull.Value:(object)miesiac,System.Data.DbType.Int32,miesiac==null?1:4,kRST==null?DBNull.Value:(object)kRST,System.Data.DbType.Int32,kRST==null?1:4,nrInw!=null?(object)nrInw:DBNull.Value,System.Data.DbType.AnsiString,nrInw==null?1:nrInw.Length,numerPolisy!=null?(object)numerPolisy:DBNull.Value,System.Data.DbType.AnsiString,numerPolisy==null?1:numerPolisy.Length);
			return ret > 0;
		}
		
		/// <summary>
		/// Apart from Oper and DataCzas, every column written is part of the key, and a null
		/// upr.Login throws before the insert is sent. Returns true once PolBezW returns.
		/// </summary>
		public bool Dopisz()
		{	baza.PolBezW("insert into AMNKaSTraBAPolisy(Rok, Miesiac, KRST, NrInw, NumerPolisy, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, GetDate())", rok==null?DBNull.Value:(object)rok,System.Data.DbType.Int32,rok==null?1:4,miesiac==null?DBNull.Value:(object)miesiac,System.Data.DbType.Int32,miesiac==null?1:4,kRST==null?DBNull.Value:(object)kRST,System.Data.DbType.Int32,kRST==null?1:4,nrInw!=null?(object)nrInw:DBNull.Value,System.Data.DbType.AnsiString,nrInw==null?1:nrInw.Length,numerPolisy!=null?(object)numerPolisy:DBNull.Value,System.Data.DbType.AnsiString,numerPolisy==null?1:numerPolisy.Length,upr.Login,System.Data.DbType.AnsiString,upr.Login.Length);
			return true;
		}
		
		public bool Modyfikuj()
		{	baza.PolBezW("update AMNKaSTraBAPolisy set Rok=@0, Miesiac=@1, KRST=@2, NrInw=@3, NumerPolisy=@4, Oper=@5, DataCzas=GetDate() where Rok=@6 and Miesiac=@7 and KRST=@8 and NrInw=@9 and NumerPolisy=@10", rok==null?DBNull.Value:(object)rok,System.Data.DbType.Int32,rok==null?1:4,miesiac==null?DBNull.Value:(object)miesiac,System.Data.DbType.Int32,miesiac==null?1:4,kRST==null?DBNull.Value:(object)kRST,System.Data.DbType.Int32,kRST==null?1:4,nrInw!=null?(object)nrInw:DBNull.Value,System.Data.DbType.AnsiString,nrInw==null?1:nrInw.Length,numerPolisy!=null?(object)numerPolisy:DBNull.Value,System.Data.DbType.AnsiString,numerPolisy==null?1:numerPolisy.Length,upr.Login,System.Data.DbType.AnsiString,upr.Login.Length,rok==null?DBNull.Value:(object)rok,System.Data.DbType.Int32,rok==null?1:4,miesiac==null?DBNull.Value:(object)miesiac,System.Data.DbType.Int32,miesiac==null?1:4,kRST==null?DBNull.Value:(object)kRST,System.Data.DbType.Int32,kRST==null?1:4,nrInw!=null?(object)nrInw:DBNull.Value,System.Data.DbType.AnsiString,nrInw==null?1:nrInw.Length,numerPolisy!=null?(object)numerPolisy:DBNull.Value,System.Data.DbType.AnsiString,numerPolisy==null?1:numerPolisy.Length);
			return true;
		}
		
		public bool Usun()
		{
			baza.OtworzPolaczenie();
			// Only when poTrans is true does this method commit or roll back and close the
			// connection; otherwise both stay open for the surrounding code.
			bool poTrans = baza.OtworzTransakcje();
				// These assignments change only the instance; the update stamps the row through
				// upr.Login and GetDate() in SQL.
				oper = upr.Login;
			dataCzas =DateTime.Now;
			try
			{
				// Stamps the row with the current login and server time right before the delete in
				// the same transaction, so with poTrans true a failed delete also rolls back the
				// stamp.
				Modyfikuj();
				baza.PolBezW("delete from AMNKaSTraBAPolisy" +
" where Rok=@0 and Miesiac=@1 and KRST=@2 and NrInw=@3 and NumerPolisy=@4 ", rok==null?DBNull.Value:(object)rok,System.Data.DbType.Int32,rok==null?1:4,miesiac==null?DBNull.Value:(object)miesiac,System.Data.DbType.Int32,miesiac==null?1:4,kRST==null?DBNull.Value:(object)kRST,System.Data.DbType.Int32,kRST==null?1:4,nrInw!=null?(object)nrInw:DBNull.Value,System.Data.DbType.AnsiString,nrInw==null?1:nrInw.Length,numerPolisy!=null?(object)numerPolisy:DBNull.Value,System.Data.DbType.AnsiString,numerPolisy==null?1:numerPolisy.Length);
				if(poTrans)
				{
					baza.ZamknijTransakcje(true);
					baza.ZamknijPolaczenie();
				}
			}
			catch(Exception e)
			{
				if(poTrans)
				{
					baza.ZamknijTransakcje(false);
					baza.ZamknijPolaczenie();
				}
				throw e;
			}
			return true;
		}
		
		public static Zentenor.AMNKaSTraBAPolisy DataRow2AMNKaSTraBAPolisy(DataRow dr)
		{
			try
			{
				Zentenor.AMNKaSTraBAPolisy x = new Zentenor.AMNKaSTraBAPolisy();
				// Each field is read in its own try, so one missing column or bad value only keeps
				// that field's default. For example, a Miesiac cell "x" leaves miesiac at 0 and
				// the rest still loads.
				try { x.rok = !dr.IsNull("Rok")? int.Parse(dr["Rok"].ToString()):(Nullable<int>) null; } catch { }
				try { x.miesiac = !dr.IsNull("Miesiac")? int.Parse(dr["Miesiac"].ToString()):(Nullable<int>) null; } catch { }
				try { x.kRST = !dr.IsNull("KRST")? int.Parse(dr["KRST"].ToString()):(Nullable<int>) null; } catch { }
				try { x.nrInw = dr.IsNull("NrInw") ? null : dr["NrInw"].ToString(); } catch { }
				// A DBNull cell becomes null, not an empty string.
				try { x.numerPolisy = dr.IsNull("NumerPolisy") ? null : dr["NumerPolisy"].ToString(); } catch { }
				try { x.oper = dr.IsNull("Oper") ? null : dr["Oper"].ToString(); } catch { }
				// The date is rebuilt from ToString text through DateTime.Parse, so it relies on
				// the current culture reading its own format back.
				try { x.dataCzas = !dr.IsNull("DataCzas")? DateTime.Parse(dr["DataCzas"].ToString()):(Nullable<DateTime>) null; } catch { }
				return x;
			}
			
			catch {return null;}
		}
		
		public static int SzukajPozWDT(AMNKaSTraBAPolisy x, DataTable dt)
		{
			if(x != null) 
			{
				// The text comparison is ordinal and case-sensitive, so "P-9" does not match a
				// cell holding "p-9", and trailing spaces in a cell also prevent a match.
				int i=0;
				// Compares all five key parts as text. A null numerPolisy or nrInw matches no row,
				// while null ints match DBNull cells because both turn into empty strings.
				while(i < dt.Rows.Count && (dt.Rows[i]["Rok"].ToString() != x.rok.ToString() || dt.Rows[i]["Miesiac"].ToString() != x.miesiac.ToString() || dt.Rows[i]["KRST"].ToString() != x.kRST.ToString() || dt.Rows[i]["NrInw"].ToString() != x.nrInw || dt.Rows[i]["NumerPolisy"].ToString() != x.numerPolisy))
				i++;
				// Returns the first matching index, so with duplicate keys the lowest index is
				// returned; reaching Count means no row matched.
				if(i != dt.Rows.Count) 
				return i;
				else
				return -1;
			
				}
			return -1;
		}
		
		public static AMNKaSTraBAPolisy SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
		{
			try
			{
				// A null wartKolumny never matches, because ToString never returns null. A wrong
				// column name or a null dt throws inside the try, and that also yields null.
				int i = 0;
				while(i < dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny) i++;
				if(i == dt.Rows.Count)return null;
				return DataRow2AMNKaSTraBAPolisy(dt.Rows[i]);
			}
			catch
			{
				return null;
			}
		}
		#region Pliki IKlasaDziedzinowa.cs w formie dla obiektów Amelia.Obiekt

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
			}
}
