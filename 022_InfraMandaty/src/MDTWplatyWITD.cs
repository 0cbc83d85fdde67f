/*
 * Maps rows of the MDTWplatyWITD payment table, keyed by decision number and sequence number, to
 * objects and back. All access goes through a database object and a permission holder, both set
 * statically by SetBaza and SetUprawnienia before any other call. Static methods read all payments
 * or one decision's payments into a DataSet, fetch or test single rows by key, and search
 * DataTables. Instance methods insert, update or delete the row that the object's fields describe,
 * taking the operator from the current login and the timestamp from the server clock.
 * DodajDateKsiegowania adds the DataKsiegowa column when the table lacks it.
 */
using System.Linq;

using System;
using System.Data;
using System.Data.SqlClient;

using System.Windows.Forms;

using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.Standardy;

namespace Infra.Mandaty
{
    [InitDb]
    [InitUpr]
    public class MDTWplatyWITD : IKlasaDziedzinowa
    {
        #region Pola
        /// <summary>
        /// New objects start with empty strings, zeros and DateTime.MinValue; DataRow2MDTWplatyWITD
        /// sets fields to null for DBNull columns instead.
        /// </summary>
        public string nrDec = "";
        public Int32? nrKol = 0;
        public Decimal? kwota = 0;
        public DateTime? data = DateTime.MinValue;
        public Decimal? oplataKomornicza = 0;
        public Decimal? prowizjaBankowa = 0;
        public string rodzWplaty = "";
        public string oper = "";
        public DateTime? dataCzas = DateTime.MinValue;
        public DateTime? dataKsiegowa = DateTime.MinValue;
        #endregion
        /// <summary>
        /// Shared by every instance and every static method; it stays null until SetBaza is called.
        /// </summary>
        static DostepBd baza;
        static Uprawnienia upr;
        #region SetBaza

        public static void SetBaza(DostepBd baza1)
        {
            baza = baza1;
        }
        #endregion
        #region SetUprawnienia

        public static void SetUprawnienia(Uprawnienia upr1)
        {
            upr = upr1;
        }
        #endregion
        #region Konstruktory

        public MDTWplatyWITD(string nrDec, Int32? nrKol, Decimal? kwota, DateTime? data, DateTime? dataKsiegowa, Decimal? oplataKomornicza, Decimal? prowizjaBankowa, string rodzWplaty, string oper, DateTime? dataCzas)
        {
            this.nrDec = nrDec;
            this.nrKol = nrKol;
            this.kwota = kwota;
            this.data = data;
            this.oplataKomornicza = oplataKomornicza;
            this.prowizjaBankowa = prowizjaBankowa;
            this.rodzWplaty = rodzWplaty;
            this.oper = oper;
            this.dataCzas = dataCzas;
            this.dataKsiegowa = dataKsiegowa;
        }
        public MDTWplatyWITD()
        {
        }
        #endregion Konstruktory
        #region DajWszystko
        /// <summary>
        /// Setting the key on NrDec and NrKol enables Rows.Find, and a duplicate pair in the result
        /// throws. The lookup finds the select's nrDec and nrKol because DataTable column names
        /// fall back to case-insensitive matching.
        /// </summary>
        public static DataSet DajWszystko(DataSet ds)
        {
            baza.PolDajDS_DA("select nrDec, nrKol, kwota, data, oplataKomornicza, prowizjaBankowa, rodzWplaty, oper, dataCzas, dataKsiegowa from MDTWplatyWITD", "MDTWplatyWITD", ds);
            ds.Tables["MDTWplatyWITD"].PrimaryKey = new DataColumn[] { ds.Tables["MDTWplatyWITD"].Columns["NrDec"], ds.Tables["MDTWplatyWITD"].Columns["NrKol"] };
            return ds;
        }
        #endregion DajWszystko
        #region Atrybuty


        public static MDTWplatyWITD DajObiekt(string nrDec, Int32? nrKol)
        {
            // Each parameter is passed as value, DbType and size: null becomes DBNull with size 1,
            // strings use their length and Int32 uses 4. Only the first matching row is converted,
            // and null is returned when none match.
            DataTable dt = baza.PolDajDT_DA("select nrDec, nrKol, kwota, data, oplataKomornicza, prowizjaBankowa, rodzWplaty, oper, dataCzas, dataKsiegowa from MDTWplatyWITD where NrDec=@0 AND NrKol=@1", nrDec == null ? DBNull.Value : (object)nrDec, DbType.AnsiString, nrDec == null ? 1 : nrDec.Length, nrKol == null ? DBNull.Value : (object)nrKol, DbType.Int32, nrKol == null ? 1 : 4);
            MDTWplatyWITD ret = null;
            if (dt.Rows.Count > 0)
                ret = DataRow2MDTWplatyWITD(dt.Rows[0]);
            return ret;

        }
        public static Boolean CzyIstnieje(string nrDec, Int32? nrKol)
        {
            // True when at least one row has this key.
            Boolean a =baza.PolDajInt("select count(*) from MDTWplatyWITD where NrDec=@0 AND NrKol=@1", nrDec == null ? DBNull.Value : (object)nrDec, DbType.AnsiString, nrDec == null ? 1 : nrDec.Length, nrKol == null ? DBNull.Value : (object)nrKol, DbType.Int32, nrKol == null ? 1 : 4)>0;
            return a;
        }
        #endregion Atrybuty
        #region Dopisz
        public Boolean Dopisz()
        {
            // Oper always comes from upr.Login and DataCzas from the server's GetDate(), so the
            // oper and dataCzas fields are not written. Amounts are wrapped in DecimalParameter
            // with 10 and 2. Returns true once PolBezW returns.
            baza.PolBezW("insert into MDTWplatyWITD(NrDec, NrKol, Kwota, Data, OplataKomornicza, ProwizjaBankowa, RodzWplaty, Oper, DataCzas, DataKsiegowa) values (@0, @1, @2, @3, @4, @5, @6, @7, GetDate(), @8)", nrDec == null ? DBNull.Value : (object)nrDec, DbType.AnsiString, nrDec == null ? 1 : nrDec.Length, nrKol == null ? DBNull.Value : (object)nrKol, DbType.Int32, nrKol == null ? 1 : 4, new DecimalParameter(kwota == null ? DBNull.Value : (object)kwota, 10, 2), DbType.Decimal, 5, data == null ? DBNull.Value : (object)data, DbType.DateTime, data == null ? 1 : 4, new DecimalParameter(oplataKomornicza == null ? DBNull.Value : (object)oplataKomornicza, 10, 2), DbType.Decimal, 5, new DecimalParameter(prowizjaBankowa == null ? DBNull.Value : (object)prowizjaBankowa, 10, 2), DbType.Decimal, 5, rodzWplaty == null ? DBNull.Value : (object)rodzWplaty, DbType.AnsiString, rodzWplaty == null ? 1 : rodzWplaty.Length, upr.Login, DbType.AnsiString, upr.Login.Length, dataKsiegowa == null ? DBNull.Value : (object)dataKsiegowa, DbType.DateTime, dataKsiegowa == null ? 1 : 4);
            return true;
        }
        #endregion Dopisz
        #region Modyfikuj
        public Boolean Modyfikuj()
        {
            // The key fields are bound twice, as new values (@0, @1) and in the where clause (@9,
            // @10), from the same fields. This update therefore cannot move a row to a new key;
            // changing nrDec or nrKol only makes it target a different row.
            baza.PolBezW("update MDTWplatyWITD set NrDec=@0, NrKol=@1, Kwota=@2, Data=@3, OplataKomornicza=@4, ProwizjaBankowa=@5, RodzWplaty=@6, Oper=@7, DataCzas=GetDate(), DataKsiegowa=@8 where NrDec=@9 and NrKol=@10", nrDec == null ? DBNull.Value : (object)nrDec, DbType.AnsiString, nrDec == null ? 1 : nrDec.Length, nrKol == null ? DBNull.Value : (object)nrKol, DbType.Int32, nrKol == null ? 1 : 4, new DecimalParameter(kwota == null ? DBNull.Value : (object)kwota, 10, 2), DbType.Decimal, 5, data == null ? DBNull.Value : (object)data, DbType.DateTime, data == null ? 1 : 4, new DecimalParameter(oplataKomornicza == null ? DBNull.Value : (object)oplataKomornicza, 10, 2), DbType.Decimal, 5, new DecimalParameter(prowizjaBankowa == null ? DBNull.Value : (object)prowizjaBankowa, 10, 2), DbType.Decimal, 5, rodzWplaty == null ? DBNull.Value : (object)rodzWplaty, DbType.AnsiString, rodzWplaty == null ? 1 : rodzWplaty.Length, upr.Login, DbType.AnsiString, upr.Login.Length, dataKsiegowa == null ? DBNull.Value : (object)dataKsiegowa, DbType.DateTime, dataKsiegowa == null ? 1 : 4, nrDec == null ? DBNull.Value : (object)nrDec, DbType.AnsiString, nrDec == null ? 1 : nrDec.Length, nrKol == null ? DBNull.Value : (object)nrKol, DbType.Int32, nrKol == null ? 1 : 4);
            return true;
        }
        #endregion Modyfikuj
        #region Usun
        public Boolean Usun()
        {
            // Only when OtworzTransakcje returns true does this method commit or roll back and
            // close the connection; otherwise neither is closed here.
            baza.OtworzPolaczenie();
            Boolean tryb = baza.OtworzTransakcje();
            oper = upr.Login;
            dataCzas = DateTime.Now;

            try
            {
                // The row is first updated, stamping Oper with the current login and DataCzas with
                // server time, and then deleted, both inside the same transaction.
                Modyfikuj();
                baza.PolBezW("delete from MDTWplatyWITD where NrDec=@0 and NrKol=@1 ", nrDec == null ? DBNull.Value : (object)nrDec, DbType.AnsiString, nrDec == null ? 1 : nrDec.Length, nrKol == null ? DBNull.Value : (object)nrKol, DbType.Int32, nrKol == null ? 1 : 4);
                if (tryb)
                {
                    baza.ZamknijTransakcje(true);
                    baza.ZamknijPolaczenie();
                }
            }
            catch (Exception ex)
            {
                // On failure the transaction is rolled back with ZamknijTransakcje(false) before
                // the exception is rethrown.
                if (tryb)
                {
                    baza.ZamknijTransakcje(false);
                    baza.ZamknijPolaczenie();
                }
                throw ex;
            }
            return true;
        }
        #endregion Usun
        #region DataRow2Opis
        #region TabCol
        /// <summary>
        /// Each column is read in its own try, so a missing or unparsable column leaves that field
        /// at its default while the rest still load. DBNull yields null, and numbers and dates pass
        /// through ToString and Parse, so they follow the current culture. For example, a row with
        /// NrKol 3 and a DBNull Kwota gives nrKol 3 and kwota null.
        /// </summary>
        public static MDTWplatyWITD DataRow2MDTWplatyWITD(DataRow dr)
        {
            try
            {
                MDTWplatyWITD ret = new MDTWplatyWITD();
                try
                {
                    ret.nrDec = dr.IsNull("NrDec") ? null : (dr["NrDec"].ToString());
                }
                catch { }
                try
                {
                    ret.nrKol = dr.IsNull("NrKol") ? (Int32?)null : Int32.Parse(dr["NrKol"].ToString());
                }
                catch { }
                try
                {
                    ret.kwota = dr.IsNull("Kwota") ? (Decimal?)null : Decimal.Parse(dr["Kwota"].ToString());
                }
                catch { }
                try
                {
                    ret.data = dr.IsNull("Data") ? (DateTime?)null : DateTime.Parse(dr["Data"].ToString());
                }
                catch { }
                try
                {
                    ret.oplataKomornicza = dr.IsNull("OplataKomornicza") ? (Decimal?)null : Decimal.Parse(dr["OplataKomornicza"].ToString());
                }
                catch { }
                try
                {
                    ret.prowizjaBankowa = dr.IsNull("ProwizjaBankowa") ? (Decimal?)null : Decimal.Parse(dr["ProwizjaBankowa"].ToString());
                }
                catch { }
                try
                {
                    ret.rodzWplaty = dr.IsNull("RodzWplaty") ? null : (dr["RodzWplaty"].ToString());
                }
                catch { }
                try
                {
                    ret.oper = dr.IsNull("Oper") ? null : (dr["Oper"].ToString());
                }
                catch { }
                try
                {
                    ret.dataCzas = dr.IsNull("DataCzas") ? (DateTime?)null : DateTime.Parse(dr["DataCzas"].ToString());
                }
                catch { }
                try
                {
                    ret.dataKsiegowa = dr.IsNull("DataKsiegowa") ? (DateTime?)null : DateTime.Parse(dr["DataKsiegowa"].ToString());
                }
                catch { }

                return ret;
            }
            catch { return null; }
        }
        #endregion TabCol
        #endregion DataRow2Opis
        #region SzukajOpisWDT

        /// <summary>
        /// Linear scan comparing NrDec and NrKol as text. Returns the index of the first match, or
        /// -1 when x is null or no row matches. For example, x with nrDec "A" and nrKol 2 matches a
        /// row whose columns print as "A" and "2".
        /// </summary>
        public static int SzukajPozWDT(MDTWplatyWITD x, DataTable dt)
        {
            if (x != null)
            {
                int i = 0;
                while (i < dt.Rows.Count && (dt.Rows[i]["NrDec"].ToString() != x.nrDec.ToString() || dt.Rows[i]["NrKol"].ToString() != x.nrKol.ToString()))

                    i++;
                if (i != dt.Rows.Count)
                    return i;
            }
            return -1;
        }
        #endregion SzukajOpisWDT
        #region SzukajOpisPoKolumnie

        /// <summary>
        /// Returns the first row whose column text equals wartKolumny, converted to an object.
        /// Returns null when none match or when anything throws, such as an unknown column name.
        /// </summary>
        public static MDTWplatyWITD SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
        {
            try
            {
                int i = 0;
                while (i < dt.Rows.Count && (dt.Rows[i][nazwaKolumny].ToString() != wartKolumny))
                    i++;
                if (i == dt.Rows.Count)
                    return null;
                return DataRow2MDTWplatyWITD(dt.Rows[i]);
            }
            catch
            {
                return null;
            }
        }
        #endregion SzukajOpisPoKolumnie
        /// <summary>
        /// These IKlasaDziedzinowa members return fixed values whatever the key: null, false and
        /// empty strings.
        /// </summary>
        public IKlasaDziedzinowa I_PobierzObiekt(string klucz)
        {
            return null;
        }

        public bool I_SprawdzPoprawnosc(string klucz)
        {
            return false; ;
        }

        public string I_PobierzOpis(string klucz)
        {
            return "";
        }

        public string I_DajKlucz()
        {
            return "";
        }

        #region DajWszystko(MDTDecyzjeWITD)
        /// <summary>
        /// Returns one row per payment of the decision, ordered by date. The sub-selects sum detail
        /// lines with the same NrDec whose NrWplaty equals the payment's NrKol, split by
        /// RodzWplaty: G or R go to Decyzja, U to Upomnienia, interest of O to Odsetki, N to
        /// Nadplata, and amount plus interest of 1, 2 and 3 to OplataKomornicza. Only
        /// OplataKomornicza is wrapped in COALESCE, so it is 0 when no lines match while the other
        /// sums are null. The stored oplataKomornicza column is not read, and decyzja.nrDec must
        /// not be null because its Length is read.
        /// </summary>
        public static DataSet DajWszystko(MDTDecyzjeWITD decyzja, DataSet ds)
        {
           baza.PolDajDS_DA(
               @"select 

    w.nrDec,
    w.nrKol,
    w.kwota,
    (select sum(s.Naleznosc) from MDTWplatySzczegolyWITD s where w.NrDec = s.NrDec and s.NrWplaty = w.NrKol and(s.RodzWplaty = 'G' or s.RodzWplaty = 'R')) Decyzja,
	(select sum(s.Naleznosc) from MDTWplatySzczegolyWITD s where w.NrDec = s.NrDec and s.NrWplaty = w.NrKol and s.RodzWplaty = 'U') Upomnienia,
	(select sum(s.Odsetki) from MDTWplatySzczegolyWITD s where w.NrDec = s.NrDec and s.NrWplaty = w.NrKol and s.RodzWplaty = 'O') Odsetki,
	(select sum(s.Naleznosc) from MDTWplatySzczegolyWITD s where w.NrDec = s.NrDec and s.NrWplaty = w.NrKol and s.RodzWplaty = 'N') Nadplata,
	w.Data, 
	COALESCE((select sum(s.Naleznosc) + sum(s.Odsetki) from MDTWplatySzczegolyWITD s where w.NrDec = s.NrDec and s.NrWplaty = w.NrKol and s.RodzWplaty in ('1', '2', '3')), 0) OplataKomornicza, 
	w.prowizjaBankowa, 
	w.oper, 
	w.dataCzas
from

    MDTWplatyWITD w where NrDec=@0 order by w.Data asc", "MDTWplatyWITD", ds, decyzja.nrDec, DbType.String, decyzja.nrDec.Length);
            ds.Tables["MDTWplatyWITD"].PrimaryKey = new DataColumn[] { ds.Tables["MDTWplatyWITD"].Columns["NrDec"], ds.Tables["MDTWplatyWITD"].Columns["NrKol"] };
            return ds;
        }
        #endregion
        #region DajNrKol(MDTDecyzjeWITD)

        /// <summary>
        /// Next sequence number for a decision. With payments numbered 1, 2 and 3 this returns 4.
        /// With no payments, COALESCE turns the null max into 0, so 1 is returned.
        /// </summary>
        public static int DajNrKol(MDTDecyzjeWITD decyzja)
        {
            return baza.PolDajInt("select COALESCE(max(NrKol), 0) from MDTWplatyWITD where NrDec=@0", decyzja.nrDec, DbType.String, decyzja.nrDec.Length) + 1;
        }
        #endregion
        #region DodajDateKsiegowania()

        /// <summary>
        /// Probes for DataKsiegowa by querying it; any failure of the probe is taken to mean the
        /// column is missing.
        /// </summary>
        public static void DodajDateKsiegowania()
        {
            try
            {
                baza.PolDajInt("select count(*) from MDTWplatyWITD where DataKsiegowa>GetDate()");
            }
            catch
            {
                // The column default fills existing rows with the current time, so the following
                // update is needed to copy each payment's Data into it.
                baza.PolBezW(@"ALTER TABLE MDTWplatyWITD ADD DataKsiegowa Datetime NOT NULL DEFAULT (GetDate())");
                baza.PolBezW("Update MDTWplatyWITD SET DataKsiegowa = Data");
            }
        } 
        #endregion
    }


}
