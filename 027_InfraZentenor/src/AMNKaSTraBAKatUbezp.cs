/*
 * Maps rows of the AMNKaSTraBAKatUbezp table to objects and back, with Rok, Miesiac, KRST and
 * NrInw together identifying a row. The static baza and upr are shared by every instance and must
 * be set through SetBaza and SetUprawnienia before any database method runs. DajObiekt and both
 * search helpers build objects through DataRow2AMNKaSTraBAKatUbezp. Dopisz, Modyfikuj and Usun
 * send the instance's key fields and katUbezp. No write sends the oper or dataCzas fields: the
 * table's Oper comes from upr.Login and DataCzas from the server's GetDate().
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
	public class AMNKaSTraBAKatUbezp : IKlasaDziedzinowa
	{
		public static void SetBaza(Infra.Bazy.DostepBd baza1) { baza = baza1; }
		public static void SetUprawnienia(Infra.Bezpieczenstwo.Uprawnienia upr1) { upr = upr1; }
		/// <summary>
		/// Null until SetBaza runs, so any database method called before that throws a
		/// NullReferenceException.
		/// </summary>
		private static Infra.Bazy.DostepBd baza;
		private static Infra.Bezpieczenstwo.Uprawnienia upr;
		/// <summary>
		/// The 0 default survives when DataRow2AMNKaSTraBAKatUbezp cannot parse the cell, while a
		/// DBNull cell gives null instead; miesiac and kRST behave the same way.
		/// </summary>
		public Nullable<int> rok = 0;
		public Nullable<int> miesiac = 0;
		public Nullable<int> kRST = 0;
		// klasyfikacja środków trwałych 
		public string nrInw = "";
		// numer inwentarzowy 
		public string katUbezp = "";
		// kategoria ubezpieczenia 
		public string oper = "";
		// operator 
		public Nullable<DateTime> dataCzas = DateTime.MinValue;
		// data i czas 
		public AMNKaSTraBAKatUbezp(Nullable<int> rok, Nullable<int> miesiac, Nullable<int> kRST, string nrInw, string katUbezp, string oper, Nullable<DateTime> dataCzas)
		{
			this.rok = rok;
			this.miesiac = miesiac;
			this.kRST = kRST;
			this.nrInw = nrInw;
			this.katUbezp = katUbezp;
			this.oper = oper;
			this.dataCzas = dataCzas;
		}
		
		/// <summary>
		/// Leaves the field initializers in place (zero ints, empty strings, DateTime.MinValue),
		/// and DataRow2AMNKaSTraBAKatUbezp keeps these for any column it fails to read.
		/// </summary>
		public AMNKaSTraBAKatUbezp()
		{
		}
		
		public static DataSet DajWszystko(DataSet ds)
		{
			baza.PolDajDS_DA("select rok, miesiac, kRST, nrInw, katUbezp, oper, dataCzas from AMNKaSTraBAKatUbezp", "AMNKaSTraBAKatUbezp", ds);
			// The select uses lower-case names, but DataColumnCollection falls back to a
			// case-insensitive lookup, so "Rok" finds the rok column. Setting the four-column key
			// requires the loaded rows to be unique on it, and afterwards the table rejects an
			// added row that repeats a key.
			ds.Tables["AMNKaSTraBAKatUbezp"].PrimaryKey = new DataColumn[] {ds.Tables["AMNKaSTraBAKatUbezp"].Columns["Rok"],
							ds.Tables["AMNKaSTraBAKatUbezp"].Columns["Miesiac"],ds.Tables["AMNKaSTraBAKatUbezp"].Columns["KRST"],ds.Tables["AMNKaSTraBAKatUbezp"].Columns["NrInw"]};
			return ds;
		}
		
		public static Zentenor.AMNKaSTraBAKatUbezp DajObiekt(Nullable<int> rok, Nullable<int> miesiac, Nullable<int> kRST, string nrInw)
		{
			// Each parameter is a triple of value, DbType and size: a null part becomes DBNull
			// with size 1, an int has size 4 and a string its length, so nrInw "AB12" goes as an
			// AnsiString of size 4.
			DataTable dt = baza.PolDajDT_DA("select rok, miesiac, kRST, nrInw, katUbezp, oper, dataCzas from AMNKaSTraBAKatUbezp" +
" where Rok=@0 AND Miesiac=@1 AND KRST=@2 AND NrInw=@3", rok==null?DBNull.Value:(object)rok,System.Data.DbType.Int32,rok==null?1:4,miesiac==null?DBNull.Value:(object)miesiac,System.Data.DbType.Int32,miesiac==null?1:4,kRST==null?DBNull.Value:(object)kRST,System.Data.DbType.Int32,kRST==null?1:4,nrInw!=null?(object)nrInw:DBNull.Value,System.Data.DbType.AnsiString,nrInw==null?1:nrInw.Length);
			Zentenor.AMNKaSTraBAKatUbezp x = null;
			if(dt.Rows.Count > 0) {x = DataRow2AMNKaSTraBAKatUbezp(dt.Rows[0]); }
			return x;
		}
		
		public static bool CzyIstnieje(Nullable<int> rok, Nullable<int> miesiac, Nullable<int> kRST, string nrInw)
		{
			int ret = baza.PolDajInt("select count(*) from AMNKaSTraBAKatUbezp" +
" where Rok=@0 AND Miesiac=@1 AND KRST=@2 AND NrInw=@3", rok==null?DBNull.Value:(object)rok,System.Data.DbType.Int32,rok==null?1:4,miesiac==null?DBNull.Value:(object)miesiac,System.Data.DbType.Int32,miesiac==null?1:4,kRST==null?DBNull.Value:(object)kRST,System.Data.DbType.Int32,kRST==null?1:4,nrInw!=null?(object)nrInw:DBNull.Value,System.Data.DbType.AnsiString,nrInw==null?1:nrInw.Length);
			return ret > 0;
		}
		
		/// <summary>
		/// Oper is taken from upr.Login and DataCzas from GetDate(), so a null Login throws before
		/// the insert is sent. The method has no false path and returns true once PolBezW returns.
		/// </summary>
		public bool Dopisz()
		{	baza.PolBezW("insert into AMNKaSTraBAKatUbezp(Rok, Miesiac, KRST, NrInw, KatUbezp, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, GetDate())", rok==null?DBNull.Value:(object)rok,System.Data.DbType.Int32,rok==null?1:4,miesiac==null?DBNull.Value:(object)miesiac,System.Data.DbType.Int32,miesiac==null?1:4,kRST==null?DBNull.Value:(object)kRST,System.Data.DbType.Int32,kRST==null?1:4,nrInw!=null?(object)nrInw:DBNull.Value,System.Data.DbType.AnsiString,nrInw==null?1:nrInw.Length,katUbezp!=null?(object)katUbezp:DBNull.Value,System.Data.DbType.AnsiString,katUbezp==null?1:katUbezp.Length,upr.Login,System.Data.DbType.AnsiString,upr.Login.Length);
			return true;
		}
		
		public bool Modyfikuj()
		{	baza.PolBezW("update AMNKaSTraBAKatUbezp set Rok=@0, Miesiac=@1, KRST=@2, NrInw=@3, KatUbezp=@4, Oper=@5, DataCzas=GetDate() where Rok=@6 and Miesiac=@7 and KRST=@8 and NrInw=@9", rok==null?DBNull.Value:(object)rok,System.Data.DbType.Int32,rok==null?1:4,miesiac==null?DBNull.Value:(object)miesiac,System.Data.DbType.Int32,miesiac==null?1:4,kRST==null?DBNull.Value:(object)kRST,System.Data.DbType.Int32,kRST==null?1:4,nrInw!=null?(object)nrInw:DBNull.Value,System.Data.DbType.AnsiString,nrInw==null?1:nrInw.Length,katUbezp!=null?(object)katUbezp:DBNull.Value,System.Data.DbType.AnsiString,katUbezp==null?1:katUbezp.Length,upr.Login,System.Data.DbType.AnsiString,upr.Login.Length,rok==null?DBNull.Value:(object)rok,System.Data.DbType.Int32,rok==null?1:4,miesiac==null?DBNull.Value:(object)miesiac,System.Data.DbType.Int32,miesiac==null?1:4,kRST==null?DBNull.Value:(object)kRST,System.Data.DbType.Int32,kRST==null?1:4,nrInw!=null?(object)nrInw:DBNull.Value,System.Data.DbType.AnsiString,nrInw==null?1:nrInw.Length);
			return true;
		}
		
		public bool Usun()
		{
			baza.OtworzPolaczenie();
			// Only when poTrans is true does this method commit or roll back and close the
			// connection; otherwise both are left open for the surrounding code.
			bool poTrans = baza.OtworzTransakcje();
				// These assignments only change the instance, because the SQL stamps the row with
				// upr.Login and GetDate() itself.
				oper = upr.Login;
			dataCzas =DateTime.Now;
			try
			{
				// Stamps the row with the current login and server time just before deleting it,
				// inside the same transaction, so a failed delete with poTrans true rolls the
				// stamp back too.
				Modyfikuj();
				baza.PolBezW("delete from AMNKaSTraBAKatUbezp" +
" where Rok=@0 and Miesiac=@1 and KRST=@2 and NrInw=@3", rok==null?DBNull.Value:(object)rok,System.Data.DbType.Int32,rok==null?1:4,miesiac==null?DBNull.Value:(object)miesiac,System.Data.DbType.Int32,miesiac==null?1:4,kRST==null?DBNull.Value:(object)kRST,System.Data.DbType.Int32,kRST==null?1:4,nrInw!=null?(object)nrInw:DBNull.Value,System.Data.DbType.AnsiString,nrInw==null?1:nrInw.Length);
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
		
		public static Zentenor.AMNKaSTraBAKatUbezp DataRow2AMNKaSTraBAKatUbezp(DataRow dr)
		{
			try
			{
				Zentenor.AMNKaSTraBAKatUbezp x = new Zentenor.AMNKaSTraBAKatUbezp();
				// Each field has its own try, so a missing column or an unparsable value only
				// leaves that field at its default. For example, a KRST cell "x" keeps kRST at 0
				// while the other fields still load.
				try { x.rok = !dr.IsNull("Rok")? int.Parse(dr["Rok"].ToString()):(Nullable<int>) null; } catch { }
				try { x.miesiac = !dr.IsNull("Miesiac")? int.Parse(dr["Miesiac"].ToString()):(Nullable<int>) null; } catch { }
				try { x.kRST = !dr.IsNull("KRST")? int.Parse(dr["KRST"].ToString()):(Nullable<int>) null; } catch { }
				try { x.nrInw = dr.IsNull("NrInw") ? null : dr["NrInw"].ToString(); } catch { }
				try { x.katUbezp = dr.IsNull("KatUbezp") ? null : dr["KatUbezp"].ToString(); } catch { }
				try { x.oper = dr.IsNull("Oper") ? null : dr["Oper"].ToString(); } catch { }
				// The date goes through ToString and DateTime.Parse, so reading it depends on the
				// current culture parsing the text it produced itself.
				try { x.dataCzas = !dr.IsNull("DataCzas")? DateTime.Parse(dr["DataCzas"].ToString()):(Nullable<DateTime>) null; } catch { }
				return x;
			}
			
			catch {return null;}
		}
		
		public static int SzukajPozWDT(AMNKaSTraBAKatUbezp x, DataTable dt)
		{
			if(x != null) 
			{
				// The text comparison is ordinal and case-sensitive, so NrInw "ab" does not match
				// a cell holding "AB", while kRST 7 matches a cell holding 7 because both print as
				// "7".
				int i=0;
				// Values are compared as strings, so a null field matches a DBNull cell, since
				// both give an empty string.
				while(i < dt.Rows.Count && (dt.Rows[i]["Rok"].ToString() != x.rok.ToString() || dt.Rows[i]["Miesiac"].ToString() != x.miesiac.ToString() || dt.Rows[i]["KRST"].ToString() != x.kRST.ToString() || dt.Rows[i]["NrInw"].ToString() != (x.nrInw ?? "")))
				i++;
				// The loop stops at the first match, so the lowest matching index is returned, and
				// reaching Count means no row matched.
				if(i != dt.Rows.Count) 
				return i;
				else
				return -1;
			
				}
			return -1;
		}
		
		public static AMNKaSTraBAKatUbezp SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
		{
			try
			{
				// A null wartKolumny never matches, since ToString never returns null. An unknown
				// column or a null dt throws inside the try, and that also yields null.
				int i = 0;
				while(i < dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny) i++;
				if(i == dt.Rows.Count)return null;
				return DataRow2AMNKaSTraBAKatUbezp(dt.Rows[i]);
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
