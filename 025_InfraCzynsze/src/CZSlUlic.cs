/*
 * Holds one entry of the street dictionary, keyed by a city code and a street code, and reads and
 * writes the CZSlUlic table through a shared static database access object. SetBaza must be called
 * before any static query or instance save. SetUprawnienia must be called before Dopisz, Modyfikuj
 * or Usun, since those take the operator login from it. Query methods either fill a DataSet
 * supplied by the caller or return objects built by DataRow2CZSlUlic. The I_ methods let generic
 * code fetch, validate and describe an entry from a key string holding both codes separated by a
 * newline.
 */
using System;
using Infra.Bazy;
using System.Data;
using Infra.Bezpieczenstwo;
using Infra.Standardy;
using Infra.Formy;

namespace Infra.Czynsze
{
    [InitDb, InitUpr]
    public class CZSlUlic: IKlasaDziedzinowa
    {
        public Int32? kodMiasta;
        public Int32? kodUlicy;
        public string ulica;
        public string kodPocztowy;
        /// <summary>
        /// Operator login and timestamp as read back from the table; Dopisz and Modyfikuj ignore
        /// these fields and write the current login and the database server time instead.
        /// </summary>
        public string oper;
        public DateTime? dataCzas;

        //################ METODY STATYCZNE ###########################
        private static DostepBd baza;

        public static DataSet DajWszystkoDlaMiasta(int pKodMiasta, DataSet ds)
        {
            baza.PolDajDS_DA("select * from CZSlUlic where KodMiasta=@0 order by Ulica", "CZSlUlic", ds,
                pKodMiasta, DbType.Int16, 16);
            // A two-column key on city and street code lets callers look rows up with Rows.Find,
            // and makes the table reject a second row with the same pair.
            ds.Tables["CZSlUlic"].PrimaryKey = new DataColumn[] { ds.Tables["CZSlUlic"].Columns["KodMiasta"],
                ds.Tables["CZSlUlic"].Columns["KodUlicy"] };
            return ds;
        }

        public static DataSet DajUlice(DataSet ds, string tabela, int nrMiasta)
        {
            ds.Tables[tabela].Clear(); //czyszczenie z poprzednich
            // Prepends a pseudo-row with code '-1' standing for all streets; a negative nrMiasta
            // drops the WHERE clause so streets of every city are listed, though the parameter is
            // still passed.
            baza.PolDajDS_DA(
                "SELECT '-1' Kod, 'Wszystkie ulice' Ulica\r\n" +
                "UNION\r\n" +
                "SELECT u.KodUlicy Kod, u.Ulica\r\n" +
                "FROM CZSlUlic u" +
                (nrMiasta >= 0 ? " WHERE KodMiasta=@0" : ""),
                tabela, ds,
                nrMiasta, DbType.Int32, 4);
            return ds;
        }

        #region IKlasaDziedzinowa Members

        public Infra.Standardy.IKlasaDziedzinowa I_PobierzObiekt(string klucz)
        {
            // The key must be city code, newline, street code: for example "5\n12" gives
            // DajObiekt(5, 12); a key with no newline or with non-numeric parts throws instead of
            // returning null.
            string[] k = klucz.Split('\n');
            return DajObiekt(int.Parse(k[0]), int.Parse(k[1]));
        }

        public bool I_SprawdzPoprawnosc(string klucz)
        {
            string[] k = klucz.Split('\n');
            return CzyIstnieje(int.Parse(k[0]), int.Parse(k[1]));
        }

        public string I_PobierzOpis(string klucz)
        {
            string[] k = klucz.Split('\n');
            CZSlUlic x = DajObiekt(int.Parse(k[0]), int.Parse(k[1]));
            // Null when no row matches the key.
            return (x == null ? null : x.ulica);
        }

        /// <summary>
        /// Returns the two-part key, city code and street code separated by a newline, that the I_ methods above expect.
        /// </summary>
        public string I_DajKlucz()
        {
            // A null code becomes an empty part, so such a key cannot be parsed back by the I_
            // methods.
            return kodMiasta.ToString() + "\n" + kodUlicy.ToString();
        }

        #endregion

        public static void SetBaza(DostepBd baza1)
        {
            CZSlUlic.baza = baza1;
        }

        private static Uprawnienia upr;

        public static void SetUprawnienia(Uprawnienia upr1)
        {
            upr = upr1;
        }


//############################# KONSTRUKTORY, METODY ###################################

        public CZSlUlic(Int32? kodMiasta, Int32? kodUlicy, string ulica, string kodPocztowy, string oper, DateTime? dataCzas)
        {
            this.kodMiasta = kodMiasta;
            this.kodUlicy = kodUlicy;
            this.ulica = ulica;
            this.kodPocztowy = kodPocztowy;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }

        /// <summary>
        /// Used by DataRow2CZSlUlic, which fills the fields one by one.
        /// </summary>
        public CZSlUlic()
        { }


public static DataSet DajWszystko(DataSet ds)
{
	baza.PolDajDS_DA("select kodMiasta, kodUlicy, ulica, kodPocztowy, oper, dataCzas from CZSlUlic", "CZSlUlic", ds);
	ds.Tables["CZSlUlic"].PrimaryKey = new DataColumn[] {ds.Tables["CZSlUlic"].Columns["KodMiasta"],  ds.Tables["CZSlUlic"].Columns["KodUlicy"]};
	return ds;
}

public static CZSlUlic DajObiekt(Int32? kodMiasta, Int32? kodUlicy)
{
	// Null codes are sent as DBNull with size 1; only the first matching row is converted, and
	// null is returned when none match.
	DataTable dt = baza.PolDajDT_DA("select kodMiasta, kodUlicy, ulica, kodPocztowy, oper, dataCzas from CZSlUlic where KodMiasta=@0 AND KodUlicy=@1", kodMiasta == null ? (object)DBNull.Value : kodMiasta, System.Data.DbType.Int16, kodMiasta == null ? 1 : 2, kodUlicy == null ? (object)DBNull.Value : kodUlicy, System.Data.DbType.Int16, kodUlicy == null ? 1 : 2);
	CZSlUlic z = null;
	if (dt.Rows.Count > 0) 
		z = DataRow2CZSlUlic(dt.Rows[0]);
	return z;
} 

public static bool CzyIstnieje(Int32? kodMiasta, Int32? kodUlicy)
{
	return baza.PolDajInt("select count(*) from CZSlUlic where KodMiasta=@0 AND KodUlicy=@1", kodMiasta == null ? (object)DBNull.Value : kodMiasta, System.Data.DbType.Int16, kodMiasta == null ? 1 : 2, kodUlicy == null ? (object)DBNull.Value : kodUlicy, System.Data.DbType.Int16, kodUlicy == null ? 1 : 2) > 0;
}

public bool Dopisz()
{
	// Oper comes from the current login and DataCzas from the server's GetDate(), not from the
	// object's fields; the method returns true without checking the outcome of the insert.
	baza.PolBezW("insert into CZSlUlic(KodMiasta, KodUlicy, Ulica, KodPocztowy, Oper, DataCzas) values (@0, @1, @2, @3, @4, GetDate())", 
	kodMiasta == null ? (object)DBNull.Value : kodMiasta, System.Data.DbType.Int16, kodMiasta == null ? 1 : 2, 
	kodUlicy == null ? (object)DBNull.Value : kodUlicy, System.Data.DbType.Int16, kodUlicy == null ? 1 : 2, 
	ulica == null ? (object)DBNull.Value : ulica, DbType.AnsiString, ulica == null ? 1 : ulica.Length, 
	kodPocztowy == null ? (object)DBNull.Value : kodPocztowy, DbType.AnsiString, kodPocztowy == null ? 1 : kodPocztowy.Length, upr.Login, System.Data.DbType.AnsiString, upr.Login.Length);
	return true;
}

public bool Modyfikuj()
{
	// The key fields feed both SET and WHERE with the same values, so this rewrites the row found
	// by the current codes and cannot move it to a new key.
	baza.PolBezW("update CZSlUlic set KodMiasta=@0, KodUlicy=@1, Ulica=@2, KodPocztowy=@3, Oper=@4, DataCzas=GetDate() where KodMiasta=@5 and KodUlicy=@6", 
	kodMiasta == null ? (object)DBNull.Value : kodMiasta, System.Data.DbType.Int16, kodMiasta == null ? 1 : 2, 
	kodUlicy == null ? (object)DBNull.Value : kodUlicy, System.Data.DbType.Int16, kodUlicy == null ? 1 : 2, 
	ulica == null ? (object)DBNull.Value : ulica, DbType.AnsiString, ulica == null ? 1 : ulica.Length, 
	kodPocztowy == null ? (object)DBNull.Value : kodPocztowy, DbType.AnsiString, kodPocztowy == null ? 1 : kodPocztowy.Length, upr.Login, System.Data.DbType.AnsiString, upr.Login.Length, 
	kodMiasta == null ? (object)DBNull.Value : kodMiasta, System.Data.DbType.Int16, kodMiasta == null ? 1 : 2, kodUlicy == null ? (object)DBNull.Value : kodUlicy, System.Data.DbType.Int16, kodUlicy == null ? 1 : 2);
	return true;
}

public bool Usun()
{
	baza.OtworzPolaczenie();
	// Commit, rollback and closing happen here only when this call opened the transaction;
	// otherwise the enclosing caller owns it.
	bool traOtw = baza.OtworzTransakcje();
	oper = upr.Login; dataCzas = DateTime.Now;
	try
	{
	// Stamps the row with the deleting user's login and server time before removing it, inside the
	// same transaction, so a failure in either step rolls back both when this call owns the
	// transaction.
	Modyfikuj();
	baza.PolBezW("delete from CZSlUlic where KodMiasta=@0 and KodUlicy=@1 ", kodMiasta == null ? (object)DBNull.Value : kodMiasta, System.Data.DbType.Int16, kodMiasta == null ? 1 : 2, 
	kodUlicy == null ? (object)DBNull.Value : kodUlicy, System.Data.DbType.Int16, kodUlicy == null ? 1 : 2);
	if (traOtw) {baza.ZamknijTransakcje(true); baza.ZamknijPolaczenie(); }
	}
	catch (Exception ex)
	{
		if (traOtw) {baza.ZamknijTransakcje(false); baza.ZamknijPolaczenie(); }
		throw ex;
	}
	return true;
}


public static CZSlUlic DataRow2CZSlUlic(DataRow dr)
{
	// Any failure outside the per-field guards yields null instead of an exception.
	try
	{
	CZSlUlic x = new CZSlUlic();
	// Each field has its own try, so a missing column or an unparsable value leaves just that
	// field null; values pass through their string form, so a smallint 5 becomes "5" and then 5.
	try { x.kodMiasta = !dr.IsNull("KodMiasta") ? (Int32?)int.Parse(dr["KodMiasta"].ToString()) : (Int32?)null; } catch {}
	try { x.kodUlicy = !dr.IsNull("KodUlicy") ? (Int32?)int.Parse(dr["KodUlicy"].ToString()) : (Int32?)null; } catch {}
	try { x.ulica = dr.IsNull("Ulica") ? null : dr["Ulica"].ToString(); } catch {}
	try { x.kodPocztowy = dr.IsNull("KodPocztowy") ? null : dr["KodPocztowy"].ToString(); } catch {}
	try { x.oper = dr.IsNull("Oper") ? null : dr["Oper"].ToString(); } catch {}
	try { x.dataCzas = !dr.IsNull("DataCzas") ? (DateTime?)DateTime.Parse(dr["DataCzas"].ToString()) : (DateTime?)null; } catch {}
	return x;
	} catch	{return null;}
}

public static int SzukajPozWDT(CZSlUlic x, DataTable dt)
{
	if (x != null)
	{
		// Compares both key columns by their string forms; a null code gives an empty string,
		// which matches a DBNull cell because its ToString is also empty. Returns the row index,
		// or -1 for a null x or no match.
		int i = 0;
		while (i < dt.Rows.Count && (dt.Rows[i]["KodMiasta"].ToString() != x.kodMiasta.ToString() || dt.Rows[i]["KodUlicy"].ToString() != x.kodUlicy.ToString())) i++;
		if (i != dt.Rows.Count) return i; else return -1;
	} else return -1;
} 

public static CZSlUlic SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
{
	try
	{
		// Returns the first row whose column, as a string, equals wartKolumny; an unknown column
		// name throws inside the try and yields null.
		int i = 0;
		while (i < dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny) i++;
		if (i != dt.Rows.Count) return DataRow2CZSlUlic(dt.Rows[i]); else return null;
	} catch	{return null;}
}
	
    }

}
