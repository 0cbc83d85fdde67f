/*
 * Row object for the MDTKolejneTytuly table, keyed by decision number and title number, with
 * static readers and instance writers. Every database call goes through the static baza, and
 * Dopisz, both Modyfikuj overloads and Usun read the static upr, so SetBaza and SetUprawnienia
 * must run first. SQL parameters are passed as triples of value, DbType and size, and a null is
 * sent as DBNull with size 1. Readers turn rows into objects through DataRow2MDTKolejneTytuly.
 */
#pragma warning disable 1591
using System;
using System.Data;
using System.Data.Common;

using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.Standardy;

namespace Infra.Mandaty
{
	[Infra.Formy.InitDb]
	[Infra.Formy.InitUpr]
	public class MDTKolejneTytuly : Infra.Standardy.IKlasaDziedzinowa
	{
		public string nrDec;
		public string nrTyt;
		public decimal? kwotaTytul;
		public DateTime? dataTytul;
		public string oper;
		public DateTime? dataCzas;

		//inicjalizacja bazy danych
		private static DostepBd baza;
		public static void SetBaza(DostepBd baza1)
		{
			baza = baza1;
		}
		
		//inicjalizacja uprawnień
		private static Uprawnienia upr;
		public static void SetUprawnienia(Uprawnienia upr1)
		{
			upr = upr1;
		}
		
		
		/// <summary>
		/// Each field ends up as the matching argument, including null.
		/// </summary>
		public MDTKolejneTytuly(string nrDec, string nrTyt, decimal? kwotaTytul, DateTime? dataTytul, string oper, DateTime? dataCzas)
		{
			this.nrDec = "";
			this.nrTyt = "";
			this.kwotaTytul = 0M;
			this.dataTytul = DateTime.MinValue;
			this.oper = "";
			this.dataCzas = DateTime.MinValue;

			this.nrDec = nrDec;
			this.nrTyt = nrTyt;
			this.kwotaTytul = kwotaTytul;
			this.dataTytul = dataTytul;
			this.oper = oper;
			this.dataCzas = dataCzas;
		}

		//konstruktor bezparametrowy (nie ruszać)
		public MDTKolejneTytuly()
		{
			// DataRow2MDTKolejneTytuly leaves these defaults in any field it fails to read.
			this.nrDec = "";
			this.nrTyt = "";
			this.kwotaTytul = 0M;
			this.dataTytul = DateTime.MinValue;
			this.oper = "";
			this.dataCzas = DateTime.MinValue;
		}
		
		//zasadnicze operacje na bazie danych
		public static DataSet DajWszystko(DataSet ds)
		{
			// Fills the DataSet table named MDTKolejneTytuly with every row. The primary key on
			// NrDec and NrTyt lets callers use Rows.Find with both parts. DataTable column lookup
			// falls back to case-insensitive matching, so NrDec finds nrDec.
			baza.PolDajDS_DA("select nrDec, nrTyt, kwotaTytul, dataTytul, oper, dataCzas from MDTKolejneTytuly", "MDTKolejneTytuly", ds);
			ds.Tables["MDTKolejneTytuly"].PrimaryKey = new DataColumn[] {ds.Tables["MDTKolejneTytuly"].Columns["NrDec"], ds.Tables["MDTKolejneTytuly"].Columns["NrTyt"]};
			return ds;			
		}

		public static MDTKolejneTytuly DajObiekt(string nrDec, string nrTyt)
		{
			DataTable dt = baza.PolDajDT_DA("select nrDec, nrTyt, kwotaTytul, dataTytul, oper, dataCzas from MDTKolejneTytuly where NrDec=@0 AND NrTyt=@1", nrDec == null ? DBNull.Value : (object) nrDec, DbType.AnsiString, nrDec == null ? 1 : nrDec.Length, nrTyt == null ? DBNull.Value : (object) nrTyt, DbType.AnsiString, nrTyt == null ? 1 : nrTyt.Length);
			MDTKolejneTytuly ent = null;
			if ( dt.Rows.Count > 0 )
			{
				ent = DataRow2MDTKolejneTytuly(dt.Rows[0]);
			}
			return ent;
		}

		public static bool CzyIstnieje(string nrDec, string nrTyt)
		{
			return baza.PolDajInt("select count(*) from MDTKolejneTytuly where NrDec=@0 AND NrTyt=@1", nrDec == null ? DBNull.Value : (object) nrDec, DbType.AnsiString, nrDec == null ? 1 : nrDec.Length, nrTyt == null ? DBNull.Value : (object) nrTyt, DbType.AnsiString, nrTyt == null ? 1 : nrTyt.Length) > 0;
		}
		
		
		public bool Dopisz()
		{
			// Oper comes from the static upr.Login and DataCzas from the server's GetDate(), so
			// the object's oper and dataCzas fields are not written.
			baza.PolBezW("insert into MDTKolejneTytuly(NrDec, NrTyt, KwotaTytul, DataTytul, Oper, DataCzas) values (@0, @1, @2, @3, @4, GetDate())", nrDec == null ? DBNull.Value : (object) nrDec, DbType.AnsiString, nrDec == null ? 1 : nrDec.Length, nrTyt == null ? DBNull.Value : (object) nrTyt, DbType.AnsiString, nrTyt == null ? 1 : nrTyt.Length, new DecimalParameter ( kwotaTytul == null ? DBNull.Value : (object) kwotaTytul, 10, 2 ), DbType.Decimal, 5, dataTytul == null ? DBNull.Value : (object) dataTytul, DbType.DateTime, dataTytul == null ? 1 : 4, upr.Login, DbType.AnsiString, upr.Login.Length);
			return true;
		}

		public bool Modyfikuj()
		{
			// The same nrDec and nrTyt fill both the SET and the WHERE clauses, so this overload
			// cannot change the key; Modyfikuj(staryNumer) can.
			baza.PolBezW("update MDTKolejneTytuly set NrDec=@0, NrTyt=@1, KwotaTytul=@2, DataTytul=@3, Oper=@4, DataCzas=GetDate() where NrDec=@5 and NrTyt=@6", nrDec == null ? DBNull.Value : (object) nrDec, DbType.AnsiString, nrDec == null ? 1 : nrDec.Length, nrTyt == null ? DBNull.Value : (object) nrTyt, DbType.AnsiString, nrTyt == null ? 1 : nrTyt.Length, new DecimalParameter ( kwotaTytul == null ? DBNull.Value : (object) kwotaTytul, 10, 2 ), DbType.Decimal, 5, dataTytul == null ? DBNull.Value : (object) dataTytul, DbType.DateTime, dataTytul == null ? 1 : 4, upr.Login, DbType.AnsiString, upr.Login.Length, nrDec == null ? DBNull.Value : (object) nrDec, DbType.AnsiString, nrDec == null ? 1 : nrDec.Length, nrTyt == null ? DBNull.Value : (object) nrTyt, DbType.AnsiString, nrTyt == null ? 1 : nrTyt.Length);
			return true;
		}
		
		public bool Usun()
		{
			baza.OtworzPolaczenie();
			// Only when OtworzTransakcje returns true does this method commit or roll back and
			// close the connection. Otherwise none of these steps happen here.
			bool OtwartaTransakcja = baza.OtworzTransakcje();
			this.oper = upr.Login;
			this.dataCzas = DateTime.Now;
			try
			{
				// aktualizacja danych przed usunięciem (dla systemowych pomocników)
				this.Modyfikuj();
				// usunięcie
				baza.PolBezW("delete from MDTKolejneTytuly where NrDec=@0 and NrTyt=@1 ", nrDec == null ? DBNull.Value : (object) nrDec, DbType.AnsiString, nrDec == null ? 1 : nrDec.Length, nrTyt == null ? DBNull.Value : (object) nrTyt, DbType.AnsiString, nrTyt == null ? 1 : nrTyt.Length);
				if (OtwartaTransakcja) 
				{
					baza.ZamknijTransakcje(true);
					baza.ZamknijPolaczenie();
				}
			}
			catch (Exception e)
			{
				if (OtwartaTransakcja) 
				{
					baza.ZamknijTransakcje(false);
					baza.ZamknijPolaczenie();
				}
				// The exception is passed on after any rollback, so callers still see the failure.
				throw(e);
			}
			return true;
		}

		//pozostałe pomocnicze
		public static MDTKolejneTytuly DataRow2MDTKolejneTytuly(DataRow dr)
		{
			try
			{
				// Each field is read in its own try. A missing column or an unparseable value
				// leaves that field at its default while the other fields are still read, and a
				// database NULL becomes null. Values go through ToString and Parse, so they follow
				// the current culture.
				MDTKolejneTytuly ret = new MDTKolejneTytuly();
				try { ret.nrDec = dr.IsNull("NrDec") ? (string) null : (string)(dr["NrDec"].ToString()); } catch {}
				try { ret.nrTyt = dr.IsNull("NrTyt") ? (string) null : (string)(dr["NrTyt"].ToString()); } catch {}
				try { ret.kwotaTytul = dr.IsNull("KwotaTytul") ? (decimal?) null : decimal.Parse(dr["KwotaTytul"].ToString()); } catch {}
				try { ret.dataTytul = dr.IsNull("DataTytul") ? (DateTime?) null : DateTime.Parse(dr["DataTytul"].ToString()); } catch {}
				try { ret.oper = dr.IsNull("Oper") ? (string) null : (string)(dr["Oper"].ToString()); } catch {}
				try { ret.dataCzas = dr.IsNull("DataCzas") ? (DateTime?) null : DateTime.Parse(dr["DataCzas"].ToString()); } catch {}
				return ret;
			}
			catch
			{
				return null;
			}
		}

		public static int SzukajPozWDT(MDTKolejneTytuly x, DataTable dt)
		{
			if ( x != null )
			{
				int i = 0;
				// This is a linear scan that compares the string forms of NrDec and NrTyt. It
				// returns the index of the first row that matches both, or -1 if no row matches or
				// x is null. Example: rows (D1,T1),(D1,T2) and x = (D1,T2) give 1.
				while ( (i < dt.Rows.Count) && ( ( (string)(dt.Rows[i]["NrDec"].ToString()) != (string)(x.nrDec.ToString())) || ( (string)(dt.Rows[i]["NrTyt"].ToString()) != (string)(x.nrTyt.ToString()))))
					i++;
				if ( i != dt.Rows.Count )
					return i;
				else
					return -1;
			}
			else
				return -1;
		}

		public static MDTKolejneTytuly SzukajPozWDTPoKolumnie( string nazwaKolumny, string wartKolumny, DataTable dt)
		{
			try
			{
				int i = 0;
				// Compares the string form of the column with wartKolumny exactly. No match
				// returns null, and so does any exception, such as an unknown column name.
				while ( (i < dt.Rows.Count) && ( dt.Rows[i][nazwaKolumny].ToString() != wartKolumny))
					i++;
				if ( i != dt.Rows.Count )
					return DataRow2MDTKolejneTytuly(dt.Rows[i]);
				else
					return null;
			}
			catch
			{
				return null;
			}
		}

		#region IKlasaDziedzinowa Members
		public Infra.Standardy.IKlasaDziedzinowa I_PobierzObiekt(string klucz)
		{
		    // These IKlasaDziedzinowa members return fixed values whatever the key: null, false
		    // and empty strings.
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
		
		public bool Modyfikuj(string staryNumer)
		{
			// Writes the current nrTyt but finds the row by nrDec and staryNumer, so a title can
			// be renumbered. Example: a row (D1,T1) edited to T9 is saved with staryNumer T1 and
			// ends as (D1,T9).
			baza.PolBezW("update MDTKolejneTytuly set NrDec=@0, NrTyt=@1, KwotaTytul=@2, DataTytul=@3, Oper=@4, DataCzas=GetDate() where NrDec=@5 and NrTyt=@6", nrDec == null ? DBNull.Value : (object) nrDec, DbType.AnsiString, nrDec == null ? 1 : nrDec.Length, nrTyt == null ? DBNull.Value : (object) nrTyt, DbType.AnsiString, nrTyt == null ? 1 : nrTyt.Length, new DecimalParameter ( kwotaTytul == null ? DBNull.Value : (object) kwotaTytul, 10, 2 ), DbType.Decimal, 5, dataTytul == null ? DBNull.Value : (object) dataTytul, DbType.DateTime, dataTytul == null ? 1 : 4, upr.Login, DbType.AnsiString, upr.Login.Length, nrDec == null ? DBNull.Value : (object) nrDec, DbType.AnsiString, nrDec == null ? 1 : nrDec.Length, staryNumer == null ? DBNull.Value : (object) staryNumer, DbType.AnsiString, staryNumer == null ? 1 : staryNumer.Length);
			return true;
		}
		
		public static DataSet DajWszystko(DataSet ds, string nrDec)
		{
			// Works like DajWszystko but loads only the rows of one decision number.
			baza.PolDajDS_DA("select nrDec, nrTyt, kwotaTytul, dataTytul, oper, dataCzas from MDTKolejneTytuly where NrDec=@0", "MDTKolejneTytuly", ds, nrDec == null ? DBNull.Value : (object) nrDec, DbType.AnsiString, nrDec == null ? 1 : nrDec.Length );
			ds.Tables["MDTKolejneTytuly"].PrimaryKey = new DataColumn[] {ds.Tables["MDTKolejneTytuly"].Columns["NrDec"], ds.Tables["MDTKolejneTytuly"].Columns["NrTyt"]};
			return ds;			
		}
	

	}

	public class CntrlMDTKorespondencjaWITD
	{
		private Bezpieczenstwo.Uprawnienia upr;
		
		public CntrlMDTKorespondencjaWITD(Bezpieczenstwo.Uprawnienia upr)
		{
			this.upr = upr;
		}
		
		public void Pokaz(MDTDecyzjeWITD decyzja, System.Windows.Forms.IWin32Window owner)
		{
			// The form is shown modally and disposed by the using block once the dialog closes.
			using ( FrmMDTKorespondencjaWITD frm = new FrmMDTKorespondencjaWITD(decyzja, this, upr) )
			{
				frm.ShowDialog(owner);
			}
		}
	}

}
