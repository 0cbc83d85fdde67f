/*
 * Reads employment-contract data from the KPKUPiC table and its dictionary tables through the
 * DostepBd passed to the constructor. DajWszystko fills a typed data set for one person, while the
 * other methods each return a single value: an end date, a status, a contract code or the highest
 * contract number. Every query uses positional parameters @0, @1… supplied as value, DbType and
 * length triples. CntrlUC combines these lookups with defaults and fallbacks.
 */
using System;
using System.Data;
using System.Data.Common;
using Infra.Bazy;
using Infra.KP.Dziedzinowa;
using Infra.KP.Slowniki;
using Infra.Standardy;
using Infra.Standardy.Typy;
using Infra.GarmeTor;
using Infra.KP.Kadry.KPUC.Model;
using Infra.GarmeTor.XKP;

namespace Infra.KP.Kadry.KPUC.Ddd
{
    /// <summary>
    /// Holds no state besides the database access object, so one instance can serve any number of
    /// queries.
    /// </summary>
    public class UCDane
    {

        Infra.Bazy.DostepBd baza;

        public UCDane(Infra.Bazy.DostepBd baza)
        {
            this.baza = baza;
        }

        /// <summary>
        /// Loads every contract of the person whose TypUmowy is not '1' into ds.KPKUPiC, newest
        /// start date first. Names that are missing from the dictionaries become '' through IsNull.
        /// The termination dictionary can hold several rows per code; the subquery picks the one
        /// with the latest DataZmUstawy not after the contract's DataZakoncz, so the name shown
        /// matches the rules in force on the termination day.
        /// </summary>
        public void DajWszystko(DSFrmUC ds, int nrEwid)
        {
            string strSQL = "select UP.typUmowy, nrEwid, nrUmowy, podstDodat, kodUmowy, dataUmowyOd, dataUmowyDo, dataZakoncz, kodZakoncz, lLMMDD, pierwszaPraca, kierunPrzyj, statusZatrudn, przedmUC, nrUmSwiadPr, skOkWyp, skOkWypPodst, dzienWypl, iloscRatUC, ilMcyPowt, kodPrzych, UP.oper, UP.dataCzas, IsNull(KPSlUmowy.Nazwa,'') NzUm, IsNull(SlZak.Nazwa,'') SpZak\r\n" +
                                "FROM KPKUPiC UP\r\n" +
                                "LEFT OUTER JOIN KPSlUmowy\r\n" +
                                "\tON\tUP.KodUmowy = KPSlUmowy.Kod\r\n" +
                                "\tAND\tUP.TypUmowy = KPSlUmowy.TypUmowy\r\n" +
                                "LEFT OUTER JOIN KPSlZUmowy SlZak\r\n" +
                                "\tON\tUP.KodZakoncz = SlZak.Kod\r\n" +
                                "\tAND\tUP.TypUmowy = SlZak.TypUmowy\r\n" +
                                "\tAND SlZak.DataZmUstawy = (SELECT MAX(DataZmUstawy)\r\n" +
                                "\t\t\t\t\t\t\t\tFROM KPSlZUmowy SlZakWew\r\n" +
                                "\t\t\t\t\t\t\t\tWHERE SlZakWew.Kod = SlZak.Kod\r\n" +
                                "\t\t\t\t\t\t\t\t\tAND SlZakWew.TypUmowy = SlZak.TypUmowy\r\n" +
                                "\t\t\t\t\t\t\t\t\tAND SlZakWew.DataZmUstawy <= UP.DataZakoncz)\r\n" +
                                "WHERE UP.NrEwid = @0\r\n" +
                                "\tAND\tUP.TypUmowy <> '1'\r\n" +
                                "ORDER BY DataUmowyOd DESC";
            baza.PolDajDS_DA(strSQL, ds.KPKUPiC.TableName, ds, nrEwid, DbType.Int32, 4);
        }

        /// <summary>
        /// Returns DataZakoncz of the person's latest-starting contract of kind k (TypUmowy not
        /// '1'). The result is null when no row matches, when several contracts share that latest
        /// start date, or when DataZakoncz is NULL, because the cast from DBNull throws and the
        /// catch swallows it.
        /// </summary>
        public DateTime? daj_max_dod(int nr_ewid, string k)
        {
            string strSQL = "SELECT DataZakoncz\r\n" +
                            "                           FROM\tKPKUPiC\r\n" +
                            "                           WHERE NrEwid=@0 \r\n" +
                            "\t                         and TypUmowy <> '1' \r\n" +
                            "\t                         and KodUmowy = @1 \r\n" +
                            "\t                         and DataUmowyOd = \r\n" +
                            "\t\t                   (SELECT max(DataUmowyOd)\r\n" +
                            "\t\t                   FROM   KPKUPiC\r\n" +
                            "\t\t                   WHERE  NrEwid=@0 \r\n" +
                            "\t\t\t                      and TypUmowy <> '1' \r\n" +
                            "\t\t\t                      and KodUmowy = @1)";

            DataTable dt = baza.PolDajDT_DA(strSQL, nr_ewid, DbType.Int32, 4, k, DbType.AnsiString, k.Length);
            if (dt.Rows.Count != 1)
                return null;
            try
            {
                return (DateTime)dt.Rows[0][0];
            }
            catch
            {
                return null;
            }
        }

        public string daj_stat(int nr_ewid, DateTime d)
        {
            string strSQL
                = "SELECT\tUM.StatusZatrud \r\n"
                + "FROM\tKPKUPiC UP\r\n"
              + "LEFT OUTER JOIN KPSlUmowy UM ON UP.TypUmowy = UM.TypUmowy and UP.KodUmowy=UM.Kod\r\n"
                + "WHERE\tUP.NrEwid=@0 \r\n"
                        + "\tand UP.TypUmowy = '1' \r\n"
                        + "\tand UP.PodstDodat ='P'\r\n"
                        + "\tand ((@1 between UP.DataUmowyOd and UP.DataUmowyDo) OR (@2>=UP.DataUmowyOd AND UP.DataUmowyDo IS NULL))\r\n";

            return baza.PolDajStr(strSQL, nr_ewid, DbType.Int32, 4, d, DbType.DateTime, 4, d, DbType.DateTime, 4);
        }

        /// <summary>
        /// Uses the same covering-contract filter as daj_stat, but returns the contract's own
        /// KodUmowy instead of the dictionary status.
        /// </summary>
        public string daj_KodUmowy(int nr_ewid, DateTime d)
        {
            string strSQL
                = "SELECT UP.KodUmowy\r\n"
                + "FROM\tKPKUPiC UP\r\n"
                + "WHERE\tUP.NrEwid=@0 \r\n"
                        + "\tand UP.TypUmowy = '1' \r\n"
                        + "\tand UP.PodstDodat ='P'\r\n"
                        + "\tand ((@1 between UP.DataUmowyOd and UP.DataUmowyDo) OR (@2>=UP.DataUmowyOd AND UP.DataUmowyDo IS NULL))\r\n";

            return baza.PolDajStr(strSQL, nr_ewid, DbType.Int32, 4, d, DbType.DateTime, 4, d, DbType.DateTime, 4);
        }



        /// <summary>
        /// Finds the highest NrUmowy, compared as text by max, among contracts in dictionary
        /// p_ParSySlow whose number starts with the year of p_data_od. Global parameter GFNUMERUC
        /// chooses the scope. With "1" the search is also limited to pNrEwid. With "2" the prefix
        /// is five characters: the year followed by pRodzajUmowy. All four parameters are always
        /// bound, whichever query is chosen.
        /// </summary>
        public String daj_kol_nr_um(String p_ParSySlow, DateTime p_data_od, int pNrEwid, String pRodzajUmowy)
        {
            String ParIdwPla = Infra.GarmeTor.XKP.Dziedzinowa.KPParGlob.DajWartosc(0, "GFNUMERUC");

            String strSQL = "SELECT max(NrUmowy) FROM KPKUPiC UP \r\n" +
                        "JOIN XKOP ON UP.NrEwid=XKOP.NrEwid\r\n" +
                        "WHERE TypUmowy<>'1' AND XKOP.SySlow=@0 AND Left(UP.NrUmowy,4)=@1\r\n";
            if (ParIdwPla == "1")
            {

                strSQL = "SELECT max(NrUmowy) FROM KPKUPiC UP \r\n" +
                        "JOIN XKOP ON UP.NrEwid=XKOP.NrEwid\r\n" +
                        "WHERE TypUmowy<>'1' AND XKOP.SySlow=@0 AND Left(UP.NrUmowy,4)=@1 and UP.NrEwid=@2\r\n";
            }
            if (ParIdwPla == "2")
            {

                strSQL = "SELECT max(NrUmowy) FROM KPKUPiC UP \r\n" +
                        "JOIN XKOP ON UP.NrEwid=XKOP.NrEwid\r\n" +
                        "WHERE TypUmowy<>'1' AND XKOP.SySlow=@0 AND Left(UP.NrUmowy,5)=@1+@3\r\n";
            }
            DataTable dt = this.baza.PolDajDT_DA(strSQL, p_ParSySlow, DbType.AnsiString, p_ParSySlow.Length
                                                , p_data_od.Year.ToString(), DbType.AnsiString, 4
                                                , pNrEwid, DbType.Int32, 32
                                                , pRodzajUmowy, DbType.String, pRodzajUmowy.Length);
  
            // When no number exists yet, the method returns a zero seed for CntrlUC.Daj_Kol_NrUm
            // to increment: the year plus "000000" for "0" or "1", or the year, the kind and
            // "00000" for "2". For any other parameter value it returns null.
            if (dt.Rows.Count!=1 || dt.Rows[0].IsNull(0))
            {
                if (ParIdwPla == "0" || ParIdwPla == "1")
                {
                    return p_data_od.Year.ToString() + "000000";
                }
                else if (ParIdwPla == "2")
                {
                    return p_data_od.Year.ToString() + pRodzajUmowy + "00000";
                }
            }
            else
            {
                return (String)dt.Rows[0][0];
            }
            return null;
        }

    }

}
