/*
 * Reads and writes rows of the XOkresy table, where each row is a numbered date range with a
 * description and operator and time stamps. All database work goes through the static DostepBd set
 * by SetBaza, and Usun also needs the Uprawnienia set by SetUprawnienia, so both must be assigned
 * before any call. DajXOkres and DajOkresDlaDaty build instances from rows, Dodaj and Modyfikuj
 * write an instance back, and Usun removes it inside a transaction. Many lookups catch database
 * errors and return a neutral value such as 0, false, an empty string or null instead of throwing.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infra;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Rozszerzenia;
using Infra.Standardy;
using Infra.Formy;

namespace Infra.GarmeTor
{
    /// <summary>
    /// Records one row of XOkresy. The IKlasaDziedzinowa members look rows up by the period number
    /// passed as a string key.
    /// </summary>
    [InitDb, DbVersion(1, 11), InitUpr]
    public class XOkresy : IKlasaDziedzinowa
    {
        static DostepBd baza = null;

        /// <summary>
        /// Period number and row key. Every query passes it as Int16 with size 2.
        /// </summary>
        public int okresO;
        public System.DateTime dataOd;
        public System.DateTime dataDo;
        public string opis;
        public string operOtw;
        public System.DateTime dataOtw;
        public string oper;
        public System.DateTime dataCzas;

        /// <summary>
        /// Empty constructor. Fields stay at their defaults until the caller sets them.
        /// </summary>
        public XOkresy() { }
        public XOkresy(int okresO, System.DateTime dataOd, System.DateTime dataDo, string opis,
            string operOtw, System.DateTime dataOtw, string oper, System.DateTime dataCzas)
        {
            this.okresO = okresO;
            this.dataOd = dataOd;
            this.dataDo = dataDo;
            this.opis = opis;
            this.operOtw = operOtw;
            this.dataOtw = dataOtw;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }

        public static void SetBaza(DostepBd baza)
        {
            XOkresy.baza = baza;
        }

        static Uprawnienia upr = null;

        public static void SetUprawnienia(Uprawnienia upr1)
        {
            upr = upr1;
        }

        public static System.Data.DataSet DajWszystko(System.Data.DataSet ret)
        {
            // Every row, sorted by start date, is loaded into the given DataSet under the table
            // name "XOkresy".
            return baza.PolDajDS_DA("select * from XOkresy Order by DataOd asc", "XOkresy", ret);
        }

        /// <summary>
        /// The next number is the current maximum plus one, so a maximum of 7 gives 8. If the query
        /// throws, numbering starts at 1.
        /// </summary>
        public static int DajNastepnyNumer()
        {
            int wyn = 0;
            try
            {
                wyn = baza.PolDajInt("select MAX(OkresO) from XOkresy");
                wyn++;
            }
            catch
            {
                wyn = 1;
            }
            return wyn;
        }
        /// <summary>
        /// Counts other periods whose range contains the date, leaving out the period numbered
        /// okresO so a period does not collide with itself when it is edited. If the query throws,
        /// the count stays 0 and the result is false.
        /// </summary>
        public static bool CzyDataKolidujeZInnymOkresem(System.DateTime data, int okresO)
        {
            int wyn = 0;
            try
            {
                wyn = baza.PolDajInt("select count(*) from XOkresy where DataOd<=@0 and DataDo>=@1 AND OkresO!=@2",
                                                                         data, DbType.DateTime, 4, 
                                                                         data, DbType.DateTime, 4,
                                                                         okresO, DbType.Int16, 2);
            }
            catch { }
            return wyn > 0;
        }
        /// <summary>
        /// Unlike the date overload, this counts other periods that lie wholly inside okres's
        /// range: their start is on or after okres.dataOd and their end is on or before
        /// okres.dataDo.
        /// </summary>
        public static bool CzyDataKolidujeZInnymOkresem(XOkresy okres)
        {
            int wyn = 0;
            try
            {
                wyn = baza.PolDajInt("select count(*) from XOkresy where DataOd>=@0 and DataDo<=@1 AND OkresO!=@2",
                                                                         okres.dataOd, DbType.DateTime, 4, 
                                                                         okres.dataDo, DbType.DateTime, 4,
                                                                         okres.okresO, DbType.Int16, 2);
            }
            catch { }
            return wyn > 0;
        }

        /// <summary>
        /// Formats the first matching row as "start - end" in short date form. If no row matches,
        /// Rows[0] throws, the catch swallows it and the result is an empty string.
        /// </summary>
        public static string DajZakresKolidujacegoOkresu(System.DateTime data, int okresO)
        {
            string wyn = "";
            try
            {
                System.Data.DataTable tbl = baza.PolDajDT_DA("select DataOd, DataDo from XOkresy where DataOd<=@0 and DataDo>=@1 AND OkresO!=@2",
                                                                         data, DbType.DateTime, 4,
                                                                         data, DbType.DateTime, 4,
                                                                         okresO, DbType.Int16, 2);
                wyn= System.DateTime.Parse(tbl.Rows[0][0].ToString()).ToShortDateString()+" - "+  System.DateTime.Parse(tbl.Rows[0][1].ToString()).ToShortDateString();
            }
            catch 
            {
            }
            return wyn;
        }
        /// <summary>
        /// Uses the same containment test as the XOkresy overload of CzyDataKolidujeZInnymOkresem,
        /// so the range it reports is a period lying inside okres.
        /// </summary>
        public static string DajZakresKolidujacegoOkresu(XOkresy okres)
        {
            string wyn = "";
            try
            {
                System.Data.DataTable tbl = baza.PolDajDT_DA("select DataOd, DataDo from XOkresy where DataOd>=@0 and DataDo<=@1 AND OkresO!=@2",
                                                                         okres.dataOd, DbType.DateTime, 4,
                                                                         okres.dataDo, DbType.DateTime, 4,
                                                                         okres.okresO, DbType.Int16, 2);
                wyn = System.DateTime.Parse(tbl.Rows[0][0].ToString()).ToShortDateString() + " - " + System.DateTime.Parse(tbl.Rows[0][1].ToString()).ToShortDateString();
            }
            catch
            {
            }
            return wyn;
        }

        /// <summary>
        /// Returns the day after the latest end date, so a last period ending 31 March gives 1
        /// April. It falls back to 1 January of the current year when the query or the parse fails,
        /// for example when no rows exist.
        /// </summary>
        public static System.DateTime DajOstatniaDate()
        {
            try
            {
                return System.DateTime.Parse(baza.PolDajDT_DA("select MAX(DataDo) from XOkresy").Rows[0][0].ToString()).AddDays(1);
            }
            catch
            {
                return new System.DateTime(System.DateTime.Now.Year,1,1);
            }
        }

        /// <summary>
        /// True when no period ends after dataDo. A failed query also gives true, because the count
        /// stays 0.
        /// </summary>
        public static bool CzyOstatniOkres(System.DateTime dataDo)
        {
            int wyn = 0;
            try
            {
                wyn = baza.PolDajInt("select count(*) from XOkresy where DataDo>@0", dataDo, DbType.DateTime,4);
            }
            catch { }
            return wyn == 0;
        }

        /// <summary>
        /// Updates every column except the key. opis, operOtw and oper must not be null, because
        /// their Length sets the parameter size.
        /// </summary>
        public void Modyfikuj()
        {
            baza.PolBezW("update XOkresy set DataOd=@0, DataDo=@1, Opis=@2, OperOtw=@3, DataOtw=@4, Oper=@5, DataCzas=@6 where OkresO=@7",
                    dataOd, DbType.DateTime, 4,
                    dataDo, DbType.DateTime, 4,
                    opis, DbType.String, opis.Length,
                    operOtw, DbType.String, operOtw.Length,
                    dataOtw, DbType.DateTime, 4,
                    oper, DbType.String, oper.Length,
                    dataCzas, DbType.DateTime, 4,
                    okresO, DbType.Int16, 2);
        }

        /// <summary>
        /// Inserts the key as well, so okresO must already be set, for example from
        /// DajNastepnyNumer.
        /// </summary>
        public void Dodaj()
        {
            baza.PolBezW("insert into XOkresy (OkresO, DataOd, DataDo, Opis, OperOtw, DataOtw, Oper, DataCzas) values(@0, @1, @2, @3, @4, @5, @6, @7)",
                okresO, DbType.Int16, 2,
                dataOd, DbType.DateTime, 4,
                dataDo, DbType.DateTime, 4,
                opis, DbType.String, opis.Length,
                operOtw, DbType.String, operOtw.Length,
                dataOtw, DbType.DateTime, 4,
                oper, DbType.String, oper.Length,
                dataCzas, DbType.DateTime, 4);
        }

        /// <summary>
        /// Returns null when no row has this number, because Rows[0] throws and the catch turns
        /// that into null. A parse failure on any column also returns null.
        /// </summary>
        public static XOkresy DajXOkres(int okresO)
        {
            System.Data.DataTable tbl;

            try
            {
                tbl = baza.PolDajDT_DA("select * from XOkresy where OkresO=@0", okresO, DbType.Int16, 2);

                return new XOkresy(int.Parse(tbl.Rows[0]["OkresO"].ToString()),
                    System.DateTime.Parse(tbl.Rows[0]["DataOd"].ToString()),
                    System.DateTime.Parse(tbl.Rows[0]["DataDo"].ToString()),
                    tbl.Rows[0]["Opis"].ToString(),
                    tbl.Rows[0]["OperOtw"].ToString(),
                    System.DateTime.Parse(tbl.Rows[0]["DataOtw"].ToString()),
                    tbl.Rows[0]["Oper"].ToString(),
                    System.DateTime.Parse(tbl.Rows[0]["DataCzas"].ToString()));
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Opens a transaction only if none is already open. When the call joins an outer
        /// transaction, it leaves commit, rollback and closing the connection to the caller.
        /// </summary>
        public void Usun()
        {
            baza.OtworzPolaczenie();
            bool wlasnaTransakcja = baza.OtworzTransakcje();
            // Stamps the row with the current login and time through Modyfikuj before the delete,
            // within the same transaction.
            oper = upr.Login;
            dataCzas = System.DateTime.Now;
            try
            {
                Modyfikuj();
                baza.PolBezW("delete from XOkresy where OkresO=@0", okresO, DbType.Int16, 2);
                if (wlasnaTransakcja)
                {
                    baza.ZamknijTransakcje(true);
                    baza.ZamknijPolaczenie();
                }
            }
            catch (Exception ex)
            {
                if (wlasnaTransakcja)
                {
                    baza.ZamknijTransakcje(false);
                    baza.ZamknijPolaczenie();
                }
                throw ex;
            }
        }

        public static bool CzyZdefiniowanoOkresy()
        {
            try
            {
                return baza.PolDajInt("select count(*) from XOkresy") != 0;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Finds the period that contains the date. With dajOstatniJezeliNieMa set, it falls back
        /// to the period with the latest start date.
        /// </summary>
        public static XOkresy DajOkresDlaDaty(System.DateTime data, bool dajOstatniJezeliNieMa = true)
        {
            try
            {
                System.Data.DataTable tbl = null;

                // When the year is 1800 or earlier, no query runs and tbl stays null. Reading
                // tbl.Rows then throws, and the catch handles the fallback.
                if (data.Year > 1800)
                    tbl = baza.PolDajDT_DA("select * from XOkresy where DataOd<=@0 and DataDo >=@1", data, DbType.DateTime, 4, data, DbType.DateTime, 4);

                // With no match and the flag false, Rows[0] below throws and the catch returns
                // null.
                if (tbl != null && tbl.Rows.Count == 0 && dajOstatniJezeliNieMa)
                {
                    tbl = baza.PolDajDT_DA("select * from XOkresy where DataOd=(select max(DataOd) from XOkresy)");
                }

                return new XOkresy(int.Parse(tbl.Rows[0]["OkresO"].ToString()),
                    System.DateTime.Parse(tbl.Rows[0]["DataOd"].ToString()),
                    System.DateTime.Parse(tbl.Rows[0]["DataDo"].ToString()),
                    tbl.Rows[0]["Opis"].ToString(),
                    tbl.Rows[0]["OperOtw"].ToString(),
                    System.DateTime.Parse(tbl.Rows[0]["DataOtw"].ToString()),
                    tbl.Rows[0]["Oper"].ToString(),
                    System.DateTime.Parse(tbl.Rows[0]["DataCzas"].ToString()));
            }
            catch
            {


                // If the latest-period query here finds no rows, the exception is not caught and
                // reaches the caller.
                if (dajOstatniJezeliNieMa)
                {
                    var tbl = baza.PolDajDT_DA("select * from XOkresy where DataOd=(select max(DataOd) from XOkresy)");

                    return new XOkresy(int.Parse(tbl.Rows[0]["OkresO"].ToString()),
                        System.DateTime.Parse(tbl.Rows[0]["DataOd"].ToString()),
                        System.DateTime.Parse(tbl.Rows[0]["DataDo"].ToString()),
                        tbl.Rows[0]["Opis"].ToString(),
                        tbl.Rows[0]["OperOtw"].ToString(),
                        System.DateTime.Parse(tbl.Rows[0]["DataOtw"].ToString()),
                        tbl.Rows[0]["Oper"].ToString(),
                        System.DateTime.Parse(tbl.Rows[0]["DataCzas"].ToString()));
                }

                return null;
            }
        }

        /// <summary>
        /// Lists the periods numbered at or below okres.okresO, together with XOkresyModuly rows
        /// that have the given module symbol. Each period is labelled "d/m/yyyy - d/m/yyyy" and the
        /// list is sorted newest first into table "WczesniejszeOkresyCntrl".
        /// </summary>
        public static System.Data.DataSet DajOkresyDlaModuluMniejszeOd(XOkresy okres, string modul, System.Data.DataSet ds)
        {
            return baza.PolDajDS_DA("select o.OkresO, CONVERT(VARCHAR, DatePart(day, o.DataOd)) + '/' + CONVERT(VARCHAR, DatePart(month, o.DataOd)) + '/' + CONVERT(VARCHAR, DatePart(year, o.DataOd)) + ' - '  + CONVERT(VARCHAR, DatePart(day, o.DataDo)) + '/' + CONVERT(VARCHAR, DatePart(month, o.DataDo)) + '/' + CONVERT(VARCHAR, DatePart(year, o.DataDo)) as OkresOpis from XOkresy o, XOkresyModuly om where o.OkresO<=@0 and om.SymbolModulu=@1 order by o.DataOd desc",
                "WczesniejszeOkresyCntrl", ds, okres.okresO, DbType.Int16, 2, modul, DbType.String, modul.Length);
        }

        /// <summary>
        /// MIN and MAX over an empty table give one row of nulls. That case returns false with both
        /// dates set to DateTime.MinValue.
        /// </summary>
        public static bool DajPierwszaIOstatniaDate(out DateTime pierwszaData, out DateTime ostatniaData)
        {
            DataTable dt = baza.PolDajDT_DA("SELECT MIN(DataOd), MAX(DataDo) FROM XOkresy");
            if (dt.Rows.Count == 0 || dt.Rows[0].IsNull(0) || dt.Rows[0].IsNull(1))
            {
                pierwszaData = DateTime.MinValue;
                ostatniaData = DateTime.MinValue;
                return false;
            }
            pierwszaData = (DateTime)dt.Rows[0][0];
            ostatniaData = (DateTime)dt.Rows[0][1];
            return true;
        }

        /// <summary>
        /// The previous period is the one with the latest end date before the given period's start.
        /// The result is null when none exists or the given number has no row.
        /// </summary>
        public static int? DajPoprzedniOkresO(int okresO)
        {
            string selectOkresyZakres = @"select okresO from xOkresy
                           where dataDo = 
                               (select max(dataDo) 
                                from xokresy 
                                where dataDo < (select dataOd 
					                                from xokresy 
					                                where okresO = @0))";

            DataTable dt = baza.PolDajDT_DA(selectOkresyZakres, okresO, DbType.Int16, 2);

            int? poprzedniOkresO = null;
            if (dt.Rows.Count > 0 && !dt.Rows[0].IsNull(0))
                poprzedniOkresO = int.Parse(dt.Rows[0][0].ToString());

            return poprzedniOkresO;
        }

        #region IKlasaDziedzinowa Members

        /// <summary>
        /// The key must parse as an int, otherwise int.Parse throws.
        /// </summary>
        public IKlasaDziedzinowa I_PobierzObiekt(string klucz)
        {
            return DajXOkres(int.Parse(klucz));
        }

        public bool I_SprawdzPoprawnosc(string klucz)
        {
            return DajXOkres(int.Parse(klucz)) == null;
        }

        public string I_PobierzOpis(string klucz)
        {
            // Throws NullReferenceException when no period has this key, because DajXOkres then
            // returns null.
            return DajXOkres(int.Parse(klucz)).opis;
        }

        public string I_DajKlucz()
        {
            return this.okresO.ToString();
        }

        #endregion
    }

}
