/*
 * Maps rows of the AMSGrpWNP table, keyed by the pair rok and syGrWNP, to and from objects of this
 * class. Every query and write goes through the DostepBd held in a static field, which must be set
 * with SetBaza first. Dopisz, Modyfikuj and Usun also read the login from the Uprawnienia set by
 * SetUprawnienia. Reads either fill a DataSet table or build one object with DataRow2AMSGrpWNP.
 * The I_ methods carry the key as one string, with its two parts joined by a newline.
 */
using System;
using System.Linq;
using Infra.Bazy;
using System.Data;
using Infra.Standardy;
using Infra.Formy;
using Infra.Bezpieczenstwo;
using System.Windows.Forms;
namespace Infra.Zentenor
{
    [InitDb]
    [InitUpr]
    public class AMSGrpWNP : IKlasaDziedzinowa
    {
        /// <summary>
        /// Shared by all instances and static methods, and null until SetBaza runs, so any query
        /// made before that throws NullReferenceException.
        /// </summary>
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
	/// <summary>
	/// These defaults belong to a new object, while DataRow2AMSGrpWNP sets a field to null where
	/// its column holds DBNull.
	/// </summary>
	public Int32? rok = 0;
	public String syGrWNP = "";
	public String naGrWNP = "";
	public Int32? minIloMies = 0;
	public String opis = "";
	public String oper = "";
        public DateTime? dataCzas = DateTime.MinValue;
        public AMSGrpWNP(Int32? rok, String syGrWNP, String naGrWNP, Int32? minIloMies, String opis, String oper, DateTime? dataCzas)
        {
		this.rok = rok;
		this.syGrWNP = syGrWNP;
		this.naGrWNP = naGrWNP;
		this.minIloMies = minIloMies;
		this.opis = opis;
		this.oper = oper;
		this.dataCzas = dataCzas;
        }
	public AMSGrpWNP()
	   {
	   }
	public static DataSet DajWszystko(DataSet ds)
	{
		baza.PolDajDS_DA(@"select rok, syGrWNP, naGrWNP, minIloMies, opis, oper, dataCzas from AMSGrpWNP",  "AMSGrpWNP", ds);
			// Sets a composite primary key on the filled table so a row can be found by Rok and
			// SyGrWNP together, for example with Rows.Find.
			ds.Tables["AMSGrpWNP"].PrimaryKey = new DataColumn[] {ds.Tables["AMSGrpWNP"].Columns["Rok"], ds.Tables["AMSGrpWNP"].Columns["SyGrWNP"]};
		return ds;
	}

	/////// Dajobiekt
	public static AMSGrpWNP DajObiekt(Int32? rok, String syGrWNP)
	{
		DataTable dt1;
		// Each parameter is a triple of value, DbType and size: null becomes DBNull with size 1,
		// an Int32 gets size 4, and a string gets its length, so "AB" gives size 2.
		dt1 = baza.PolDajDT_DA( @"select rok, syGrWNP, naGrWNP, minIloMies, opis, oper, dataCzas from AMSGrpWNP where Rok=@0 AND SyGrWNP=@1",  rok == null? DBNull.Value:(Object)rok, DbType.Int32, rok == null?1:4, syGrWNP == null? DBNull.Value:(Object)syGrWNP, DbType.AnsiString, syGrWNP == null?1:syGrWNP.Length);
		AMSGrpWNP x = null;
		// Only the first row is mapped, and when no row matches the method returns null.
		if (dt1.Rows.Count > 0)
		{
			x = DataRow2AMSGrpWNP(dt1.Rows[0]);
		}
		return x;
	}
	/////// Czy istnieje
	public static bool CzyIstnieje(Int32? rok, String syGrWNP)
	{
                Object wynik;
                wynik = baza.PolDajInt(@"select count(*) from AMSGrpWNP where Rok=@0 AND SyGrWNP=@1",  rok == null? DBNull.Value:(Object)rok, DbType.Int32, rok == null?1:4, syGrWNP == null? DBNull.Value:(Object)syGrWNP, DbType.AnsiString, syGrWNP == null?1:syGrWNP.Length);
		// The cast to int requires PolDajInt to return a boxed int.
		return (int)wynik > 0;
	}
	/////// Dopisz
	public bool Dopisz()
	{
		 // DataCzas comes from the server's GetDate() and Oper from upr.Login, so the instance's
		 // oper and dataCzas are not sent. upr.Login must be non-null because its Length is read.
		 baza.PolBezW(@"insert into AMSGrpWNP(Rok, SyGrWNP, NaGrWNP, MinIloMies, Opis, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, GetDate())",  rok == null? DBNull.Value:(Object)rok, DbType.Int32, rok == null?1:4, syGrWNP == null? DBNull.Value:(Object)syGrWNP, DbType.AnsiString, syGrWNP == null?1:syGrWNP.Length, naGrWNP == null? DBNull.Value:(Object)naGrWNP, DbType.AnsiString, naGrWNP == null?1:naGrWNP.Length, minIloMies == null? DBNull.Value:(Object)minIloMies, DbType.Int32, minIloMies == null?1:4, opis == null? DBNull.Value:(Object)opis, DbType.AnsiString, opis == null?1:opis.Length, upr.Login, DbType.AnsiString, upr.Login.Length );
		 return true;
        }
	/////// Modyfikuj
	public bool Modyfikuj()
	{
		 // The row is found by the object's current rok and syGrWNP, and those same values are
		 // written back into the key columns.
		 baza.PolBezW(@"update AMSGrpWNP set Rok=@0, SyGrWNP=@1, NaGrWNP=@2, MinIloMies=@3, Opis=@4, Oper=@5, DataCzas=GetDate() where Rok=@6 and SyGrWNP=@7",  rok == null? DBNull.Value:(Object)rok, DbType.Int32, rok == null?1:4, syGrWNP == null? DBNull.Value:(Object)syGrWNP, DbType.AnsiString, syGrWNP == null?1:syGrWNP.Length, naGrWNP == null? DBNull.Value:(Object)naGrWNP, DbType.AnsiString, naGrWNP == null?1:naGrWNP.Length, minIloMies == null? DBNull.Value:(Object)minIloMies, DbType.Int32, minIloMies == null?1:4, opis == null? DBNull.Value:(Object)opis, DbType.AnsiString, opis == null?1:opis.Length, upr.Login, DbType.AnsiString, upr.Login.Length, rok == null? DBNull.Value:(Object)rok, DbType.Int32, rok == null?1:4, syGrWNP == null? DBNull.Value:(Object)syGrWNP, DbType.AnsiString, syGrWNP == null?1:syGrWNP.Length );
		 return true;
        }
	/////// Usun
	public bool Usun()
	{
                baza.OtworzPolaczenie();
                // The transaction is closed here only when OtworzTransakcje reports that it opened
                // one. A call made inside an outer transaction leaves the commit or rollback to
                // that caller.
                Boolean tranOtwarta = baza.OtworzTransakcje();
                oper = upr.Login;
                dataCzas = DateTime.Now;
                try
                {
                // Modyfikuj runs first in the same transaction, so Oper and DataCzas are stamped
                // on the row just before the delete.
                Modyfikuj();
		 baza.PolBezW(@"delete from AMSGrpWNP where Rok=@0 and SyGrWNP=@1 ",  rok == null? DBNull.Value:(Object)rok, DbType.Int32, rok == null?1:4, syGrWNP == null? DBNull.Value:(Object)syGrWNP, DbType.AnsiString, syGrWNP == null?1:syGrWNP.Length );
		 if (tranOtwarta)
                    {
                        baza.ZamknijTransakcje(true);
                        baza.ZamknijPolaczenie();
                    }
                }
                catch (Exception e)
                {
                    // Rolls back only a transaction this method opened, then rethrows the
                    // exception.
                    if (tranOtwarta)
                    {
                        baza.ZamknijTransakcje(false);
                        baza.ZamknijPolaczenie();
                    }
                    throw e;
                }
		 return true;
        }
	/////// DataRow2AMSGrpWNP
        public static AMSGrpWNP DataRow2AMSGrpWNP(DataRow dr)
        {
                            // Each column is read inside its own try, so a missing or unparsable
                            // column leaves that field at its default while the others still load.
                            // Numbers and dates are parsed from their text, so a Rok of 2024 goes
                            // through "2024" and back to 2024.
                            try {
                AMSGrpWNP x = new AMSGrpWNP();
                try { x.rok = dr.IsNull("Rok")? new Int32?():Int32.Parse(dr["Rok"].ToString()); } catch { }
                try { x.syGrWNP = dr.IsNull("SyGrWNP")? null:dr["SyGrWNP"].ToString(); } catch { }
                try { x.naGrWNP = dr.IsNull("NaGrWNP")? null:dr["NaGrWNP"].ToString(); } catch { }
                try { x.minIloMies = dr.IsNull("MinIloMies")? new Int32?():Int32.Parse(dr["MinIloMies"].ToString()); } catch { }
                try { x.opis = dr.IsNull("Opis")? null:dr["Opis"].ToString(); } catch { }
                try { x.oper = dr.IsNull("Oper")? null:dr["Oper"].ToString(); } catch { }
                try { x.dataCzas = dr.IsNull("DataCzas")? new DateTime?():DateTime.Parse(dr["DataCzas"].ToString()); } catch { }
		return x;
		}
		catch { return null; }
        }
        public static int SzukajPozWDT(AMSGrpWNP x, DataTable dt)
        {
            if (x != null)
            {
                int i = 0;
                // Compares rok and syGrWNP as text, and x.syGrWNP must be non-null for the call to
                // ToString. The result is the row index, or -1 when nothing matches or x is null.
                while (i < dt.Rows.Count &&
                      (dt.Rows[i]["Rok"].ToString() != x.rok.ToString() || dt.Rows[i]["SyGrWNP"].ToString() != x.syGrWNP.ToString())
                       )
                { i++; }
                if (i != dt.Rows.Count) { return i; } else { return -1; } //znaleziony - niekonieczny
            }
            else { return -1; }
        }
        public static AMSGrpWNP SzukajPozWDTPoKolumnie(String nazwaKolumny, String wartKolumny, DataTable dt)
        {
            try
            {
                int i = 0;
                // Scans rows in order for the first whose named column has the text wartKolumny.
                // An unknown column name throws, and the catch turns that into null, the same
                // result as no match.
                while (i < dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny) { i++; }
                if (i == dt.Rows.Count) { return null; } else { return DataRow2AMSGrpWNP(dt.Rows[i]); } //znaleziony - niekonieczny
            }
            catch { return null; }
        }

	public static DataSet DajWszystko(int rok, DataSet ds)
	{
		// Works like the parameterless DajWszystko but reads only the rows for one rok.
		baza.PolDajDS_DA(@"select rok, syGrWNP, naGrWNP, minIloMies, opis, oper, dataCzas from AMSGrpWNP where rok=@0",  "AMSGrpWNP", ds, rok, DbType.Int32, 4);
			ds.Tables["AMSGrpWNP"].PrimaryKey = new DataColumn[] {ds.Tables["AMSGrpWNP"].Columns["Rok"], ds.Tables["AMSGrpWNP"].Columns["SyGrWNP"]};
		return ds;
	}
	public static DataSet DajWszystkoCOpis(int rok, DataSet ds)
	{
		// Adds COpis, which joins symbol and name, so "A1" and "Budynki" give "A1 - Budynki".
		baza.PolDajDS_DA(@"select rok, syGrWNP, syGrWNP+' - '+naGrWNP as COpis, naGrWNP, minIloMies, opis, oper, dataCzas from AMSGrpWNP where rok=@0",  "AMSGrpWNP", ds, rok, DbType.Int32, 4);
			ds.Tables["AMSGrpWNP"].PrimaryKey = new DataColumn[] {ds.Tables["AMSGrpWNP"].Columns["Rok"], ds.Tables["AMSGrpWNP"].Columns["SyGrWNP"]};
		return ds;
	}

        public IKlasaDziedzinowa I_PobierzObiekt(string klucz)
        {
            // Expects the I_DajKlucz form, so "2024\nA1" splits into rok 2024 and "A1". A key
            // without a newline throws IndexOutOfRangeException, and a non-numeric first part
            // throws FormatException.
            string[] polaKlucza = klucz.Split(new char[] { '\n' });
            return AMSGrpWNP.DajObiekt((Int32?)Int32.Parse(polaKlucza[0]), polaKlucza[1]);
        }

        public bool I_SprawdzPoprawnosc(string klucz)
        {
            string[] polaKlucza = klucz.Split(new char[] { '\n' });
            // Parses the key the same way as I_PobierzObiekt, but only counts matching rows.
            return AMSGrpWNP.CzyIstnieje((Int32?)Int32.Parse(polaKlucza[0]), polaKlucza[1]);
        }

        public string I_PobierzOpis(string klucz)
        {
            string[] polaKlucza = klucz.Split(new char[] { '\n' });
            // This returns an empty string when no row matches the key.
            AMSGrpWNP x = AMSGrpWNP.DajObiekt((Int32?)Int32.Parse(polaKlucza[0]), polaKlucza[1]);
            return x == null ? "" : x.naGrWNP;
        }

        public string I_DajKlucz()
        {
            // This returns the composite "rok\nsyGrWNP" form that the I_ lookups parse.
            return rok + "\n" + syGrWNP;
        }
    }
}
