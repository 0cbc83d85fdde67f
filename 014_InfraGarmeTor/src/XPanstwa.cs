/*
 * Reads and writes rows of the XPanstwa country table and maps them to and from objects of this
 * class. Static methods run queries through a DostepBd and Uprawnienia shared by the whole class,
 * so SetBaza must be called before any of them (and SetUprawnienia before Usun). DataRow2XPanstwa
 * turns a query row into an instance, which DajObiekt and FindByColumn use. Dopisz, Update and
 * Usun write the instance's fields back. The I_ methods expose lookup by country symbol through
 * IKlasaDziedzinowa.
 */
using System;
using System.Collections.Generic;
using System.Text;

using System.Data;
using System.Windows.Forms;

using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Typy;
using Infra.Standardy;

namespace Infra.GarmeTor
{
    /// <summary>
    /// Klasa encyjna. Definiuje kraj.
    /// </summary>
    [Formy.InitDb]
    [Formy.InitUpr]
    public class XPanstwa : IKlasaDziedzinowa
    {
        /// <summary>
        /// Static, so every instance and every static method uses the same connection object set by
        /// SetBaza.
        /// </summary>
        private static DostepBd baza;
        private static Uprawnienia upr;

        /// <summary>
        /// Czy istnieje element o podanej nazwie polskiej
        /// </summary>
        public static bool CzyIstniejeNazwaPl(string naPl)
        {
            // Parameters go in triples of value, DbType and size matching @0, @1 and so on; the
            // size comes from naPl.Length, so naPl must not be null.
            int iloscZapisow = baza.PolDajInt("select count(*) from XPanstwa where NaPl=@0",
                naPl, DbType.AnsiString, naPl.Length);

            if (iloscZapisow > 0)
                return true;
            else
                return false;
        }

        public static string DajSyKraj(string naPL)
        {
            // A name matching several rows yields the symbol of the first returned row; no match
            // yields the empty string.
            DataTable t =
                 baza.PolDajDT_DA("select syKraj, naPL from XPanstwa where NaPl=@0",
                naPL, DbType.AnsiString, naPL.Length);

            string wynik = "";

            if (t.Rows.Count > 0)
            {
                wynik = t.Rows[0][0].ToString();
            }

            return wynik;
        }


        /// <summary>
        /// Tablica elementów: Symbol-Nazwa
        /// </summary>
        public static KodOpis[] DajWszystkoSkrot()
        {
            // Sorted by Polish name; the tabs and line breaks only format the SQL text.
            string polecenie =
                "SELECT\tSyKraj, NaPl\r\n" +
                "FROM\tXPanstwa\r\n" +
                "ORDER BY\tNaPl";

            List<KodOpis> lista = new List<KodOpis>();

            using (IDataReader reader = baza.PolDajDataReader(polecenie))
            {
                while (reader.Read())
                {
                    // GetString reads both columns as strings, so a NULL symbol or name in the
                    // table makes this read fail.
                    lista.Add(new KodOpis(reader.GetString(0), reader.GetString(1)));
                }
            }

            return lista.ToArray();
        }

        public static void SetBaza(DostepBd baza1)
        {
            baza = baza1;
        }

        public static void SetUprawnienia(Uprawnienia upr1)
        {
            upr = upr1;
        }

        public string CountryCode = "";
        public string NamePl = "";
        /// <summary>Nazwa polska (kolumna naPL) pod nazwą, której używają moduły.</summary>
        public string naPL { get { return NamePl; } set { NamePl = value; } }
        public string NameEn = "";
        public string kontynent = "";
        public bool IsEu = false;
        /// <summary>Kraj Unii Europejskiej (kolumna czyUE) pod nazwą, której używają moduły.</summary>
        public bool czyUE { get { return IsEu; } set { IsEu = value; } }
        /// <summary>Symbol kraju (kolumna SyKraj) pod nazwą, której używają moduły.</summary>
        public string syKraj { get { return CountryCode; } set { CountryCode = value; } }
        public string status = "";
        public bool aktywne = false;
        public string syWaluty = "";
        public bool IsWto = false;
        public bool IsEfta = false;
        public bool IsLdc = false;
        public bool IsDev = false;
        public int NumericCode = 0;
        public string oper = "";
        /// <summary>
        /// Starts from a date parsed from text, and is replaced whenever a row is mapped, a
        /// constructor sets it, or Usun stamps the current time.
        /// </summary>
        public DateTime dataCzas = Convert.ToDateTime("1-1-1753");

        public XPanstwa
        (
            string syKraj,
            string naPL,
            string naAng,
            string kontynent,
            bool czyUE,
            string status,
            bool aktywne,
            string syWaluty,
            bool wTO,
            bool eFTA,
            bool lDC,
            bool dEV,
            int iSO,
            string oper,
            DateTime dataCzas
        )
        {
            this.CountryCode = syKraj;
            this.NamePl = naPL;
            this.NameEn = naAng;
            this.kontynent = kontynent;
            this.IsEu = czyUE;
            this.status = status;
            this.aktywne = aktywne;
            this.syWaluty = syWaluty;
            this.IsWto = wTO;
            this.IsEfta = eFTA;
            this.IsLdc = lDC;
            this.IsDev = dEV;
            this.NumericCode = iSO;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }

        /// <summary>
        /// Leaves every field at its declared default; DataRow2XPanstwa fills them from a row.
        /// </summary>
        public XPanstwa()
        {
        }

        public static DataSet DajWszystko(DataSet ds)
        {
            // Fills or adds the XPanstwa table inside the given dataset and returns the same
            // dataset.
            baza.PolDajDS_DA
            (
                "select " +
				"syKraj, naPL, naAng, kontynent, czyUE, status, aktywne, syWaluty, wTO, eFTA, lDC, dEV, iSO, oper, dataCzas " +
				"from XPanstwa order by NaPL ASC", "XPanstwa", ds);
            // DataTable column lookup ignores case, so SyKraj finds the selected syKraj column;
            // the key lets callers use Rows.Find by country symbol.
            ds.Tables["XPanstwa"].PrimaryKey = new DataColumn[] { ds.Tables["XPanstwa"].Columns["SyKraj"] };

            return ds;
        }

        public static XPanstwa DajObiekt(string syKraj)
        {
            DataTable t =
                 baza.PolDajDT_DA("select syKraj, naPL, naAng, kontynent, czyUE, status, aktywne, syWaluty, wTO, eFTA, lDC, dEV, iSO, oper, dataCzas from XPanstwa where SyKraj=@0",
                syKraj, DbType.AnsiString, syKraj.Length);

            // Stays null when no row has this symbol, so callers must check the result.
            XPanstwa wynik = null;

            if (t.Rows.Count > 0)
            {
                wynik = DataRow2XPanstwa(t.Rows[0]);
            }

            return wynik;
        }

        public static bool CzyIstnieje(string syKraj)
        {
            int iloscZapisow = baza.PolDajInt("select count(*) from XPanstwa where SyKraj=@0",
                syKraj, DbType.AnsiString, syKraj.Length);

            if (iloscZapisow > 0)
                return true;
            else
                return false;
        }

        public bool Dopisz()
        {
			// The fifteen values are passed in column order as @0 to @14; booleans go with size 1,
			// NumericCode as Int16 and dataCzas as DateTime. Returns true once PolBezW returns.
			baza.PolBezW
			(
					"insert into XPanstwa(SyKraj, NaPL, NaAng, Kontynent, CzyUE, Status, Aktywne, SyWaluty, WTO, EFTA, LDC, DEV, ISO, Oper, DataCzas) " +
				"values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, @11, @12, @13, @14)", 
			CountryCode, DbType.AnsiString, CountryCode.Length,
							NamePl, DbType.AnsiString, NamePl.Length,
							NameEn, DbType.AnsiString, NameEn.Length,
							kontynent, DbType.AnsiString, kontynent.Length,
							IsEu, DbType.Boolean, 1,
							status, DbType.AnsiString, status.Length,
							aktywne, DbType.Boolean, 1,
							syWaluty, DbType.AnsiString, syWaluty.Length,
							IsWto, DbType.Boolean, 1,
							IsEfta, DbType.Boolean, 1,
							IsLdc, DbType.Boolean, 1,
							IsDev, DbType.Boolean, 1,
							NumericCode, DbType.Int16, 2,
							oper, DbType.AnsiString, oper.Length,
							dataCzas, DbType.DateTime, 4
			);
            return true;
        }

        public bool Update()
        {
			// The WHERE clause uses the current CountryCode as @15, so this rewrites the row that
			// already has this symbol and cannot change its key; if no such row exists, nothing is
			// updated and true is still returned.
			baza.PolBezW
			(
					"update XPanstwa set SyKraj=@0, NaPL=@1, NaAng=@2, Kontynent=@3, CzyUE=@4, Status=@5, Aktywne=@6, SyWaluty=@7, WTO=@8, EFTA=@9, LDC=@10, DEV=@11, ISO=@12, Oper=@13, DataCzas=@14 where SyKraj=@15", 
			CountryCode, DbType.AnsiString, CountryCode.Length,
							NamePl, DbType.AnsiString, NamePl.Length,
							NameEn, DbType.AnsiString, NameEn.Length,
							kontynent, DbType.AnsiString, kontynent.Length,
							IsEu, DbType.Boolean, 1,
							status, DbType.AnsiString, status.Length,
							aktywne, DbType.Boolean, 1,
							syWaluty, DbType.AnsiString, syWaluty.Length,
							IsWto, DbType.Boolean, 1,
							IsEfta, DbType.Boolean, 1,
							IsLdc, DbType.Boolean, 1,
							IsDev, DbType.Boolean, 1,
							NumericCode, DbType.Int16, 2,
							oper, DbType.AnsiString, oper.Length,
							dataCzas, DbType.DateTime, 4,
				CountryCode, DbType.AnsiString, CountryCode.Length
			);

            return true;

        }

        public bool Usun()
        {
            // A transaction is committed or rolled back here only if OtworzTransakcje reports
            // opening one, so a call made inside the caller's transaction leaves commit to the
            // caller.
            baza.OtworzPolaczenie();
            bool otwartaTransakcja = baza.OtworzTransakcje();

            // The user login and current time are set before Update, so the row is saved with them
            // just before it is deleted.
            oper = upr.Login;
            dataCzas = DateTime.Now;

            try
            {     //Zabezpieczenie zmiany daty i godziny


                Update();

		// The delete runs after Update in the same transaction, so a failure in either one rolls
		// both back when this method owns the transaction.
		baza.PolBezW(
			"delete from XPanstwa where SyKraj=@0 ",
			CountryCode, DbType.AnsiString, CountryCode.Length);
                if (otwartaTransakcja)
                {
                    baza.ZamknijTransakcje(true);
                    baza.ZamknijPolaczenie();
                }
            }
            catch (Exception e)
            {
                if (otwartaTransakcja)
                {
                    baza.ZamknijTransakcje(false);
                    baza.ZamknijPolaczenie();
                }
                // The exception is passed on after cleanup, so the caller still sees the failure.
                throw e;
            }

            return true;
        }

        public static XPanstwa DataRow2XPanstwa(DataRow dr)
        {
            try
            {
                // Each column is read in its own try, so a missing column, DBNull or unparseable
                // value keeps that field's default and the rest are still mapped; e.g. a NULL
                // CzyUE gives "" which bool.Parse rejects, leaving IsEu false.
                XPanstwa x = new XPanstwa();
                try
                {
                    x.CountryCode = dr["SyKraj"].ToString();
                }
                catch { }
                try
                {
                    x.NamePl = dr["NaPL"].ToString();
                }
                catch { }
                try
                {
                    x.NameEn = dr["NaAng"].ToString();
                }
                catch { }
                try
                {
                    x.kontynent = dr["Kontynent"].ToString();
                }
                catch { }
                try
                {
                    // A bit column turns into "True" or "False" through ToString, which bool.Parse
                    // accepts.
                    x.IsEu = bool.Parse(dr["CzyUE"].ToString());
                }
                catch { }
                try
                {
                    x.status = dr["Status"].ToString();
                }
                catch { }
                try
                {
                    x.aktywne = bool.Parse(dr["Aktywne"].ToString());
                }
                catch { }
                try
                {
                    x.syWaluty = dr["SyWaluty"].ToString();
                }
                catch { }
                try
                {
                    x.IsWto = bool.Parse(dr["WTO"].ToString());
                }
                catch { }
                try
                {
                    x.IsEfta = bool.Parse(dr["EFTA"].ToString());
                }
                catch { }
                try
                {
                    x.IsLdc = bool.Parse(dr["LDC"].ToString());
                }
                catch { }
                try
                {
                    x.IsDev = bool.Parse(dr["DEV"].ToString());
                }
                catch { }
                try
                {
                    // An ISO value that is not an integer, or DBNull, leaves NumericCode at 0.
                    x.NumericCode = int.Parse(dr["ISO"].ToString());
                }
                catch { }
                try
                {
                    x.oper = dr["Oper"].ToString();
                }
                catch { }
                try
                {
                    x.dataCzas = DateTime.Parse(dr["DataCzas"].ToString());
                }
                catch { }
                return x;
            }
            catch
            {
                return null;
            }
        }


        /// <summary>
        /// Linear scan comparing the SyKraj column text with CountryCode; e.g. for rows PL, DE, FR
        /// and code DE, j stops at 1 and 1 is returned. No match or a null x gives -1.
        /// </summary>
        public static int FindIndexInTable(XPanstwa x, DataTable dt)
        {
            if (x != null)
            {
                int j = 0;

                while (j < dt.Rows.Count && dt.Rows[j]["SyKraj"].ToString() != x.CountryCode.ToString())
                    j++;
                if (j != dt.Rows.Count)
                    return j;
                else
                    return -1;
            }
            else
                return -1;
        }

        /// <summary>
        /// Returns the first row whose column text equals wartKolumny exactly. An unknown column
        /// name throws inside the try and yields null, the same as no match.
        /// </summary>
        public static XPanstwa FindByColumn(string nazwaKolumny, string wartKolumny, DataTable dt)
        {
            try
            {
                int j = 0;

                while (j < dt.Rows.Count && dt.Rows[j][nazwaKolumny].ToString() != wartKolumny)
                    j++;
                if (j == dt.Rows.Count)
                    return null;
                else
                    return DataRow2XPanstwa(dt.Rows[j]);
            }
            catch
            {
                return null;
            }
        }


        //--pobranie obiektu przez interfejs
        public IKlasaDziedzinowa I_PobierzObiekt(string klucz)
        {
            // Returns null when no row has this key.
            return DajObiekt(klucz);
        }
        //--sprawdzenie poprawności.
        public bool I_SprawdzPoprawnosc(string klucz)
        {
            // Checks only that the symbol exists in the table, not the other fields.
            return CzyIstnieje(klucz);
        }
        //--pobranie opisu elementu.
        public string I_PobierzOpis(string klucz)
        {
            // Expects a key that exists, since the DajObiekt result is dereferenced without a null
            // check.
            return DajObiekt(klucz).NamePl;
        }
        //--pobranie klucza dla danego obiektu.
        public string I_DajKlucz()
        {
            return CountryCode;
        }
    }
}
