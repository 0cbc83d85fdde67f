/*
 * Maps rows of the KPKHP table, which records dated changes to an employee's contract keyed by
 * NrEwid, TypUmowy, NrUmowy and DataZmiany, to and from KPKHP objects, and runs the queries over
 * those changes. Instance methods insert, update and delete the row that the object's fields
 * describe. Static methods find the latest change on or before a date, often limited to TypZmiany
 * letters such as 'U', 'A' or 'P', and join KPKUPiC to filter by PodstDodat or dictionary tables
 * to add names. Every call goes through the single static DostepBd in baza, so SetBaza must run
 * before any other member. Rows become objects through DataRow2KPKHP, and parameters are passed as
 * flat arrays of value, DbType and size triples where the n-th triple fills @n.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using Infra.Bazy;
using Infra.Formy;
using Infra.GarmeTor;
using Infra.Standardy;
using Infra.GarmeTor.XKP;
using Infra.GarmeTor.XKP.StrukturyDanychKP;
using System.Runtime.Caching;

namespace Infra.KP.Dziedzinowa
{
    /// <summary>
    /// Each instance holds one KPKHP row. The public fields mirror the table's columns in the same
    /// order that Dopisz lists them.
    /// </summary>
    [InitDb]
    public class KPKHP : IKlasaDziedzinowa
    {
        /// <summary>
        /// The first four fields form the row key. Usun, CzyIstnieje, DajObiekt and the WHERE
        /// clause of Modyfikuj match rows by this key.
        /// </summary>
        public int nrEwid;
        public string nrUmowy = "";
        /// <summary>
        /// Every date field starts at the same default, parsed from text; because day and month are
        /// both 1, the result does not depend on the culture's day/month order. On write, any date
        /// at or before XKPConst.DataMinimalna is sent as NULL for the nullable date columns, so an
        /// untouched date is stored as NULL whenever that constant is not earlier than this
        /// default.
        /// </summary>
        public DateTime dataZmiany = Convert.ToDateTime("1-1-1753");
        /// <summary>
        /// typUmowy and typZmiany are single-letter codes sent as one-character parameters; left
        /// unset, they hold the null character.
        /// </summary>
        public char typUmowy;
        /// <summary>
        /// The queries below filter on the TypZmiany letters 'U', 'A', 'P' and 'Z'.
        /// </summary>
        public char typZmiany;
        public string kodUmowy = "";
        public DateTime dataUmowy = Convert.ToDateTime("1-1-1753");
        public DateTime dataWazn = Convert.ToDateTime("1-1-1753");
        public DateTime dataZakoncz = Convert.ToDateTime("1-1-1753");
        public string zaklad = "";
        public string komorka = "";
        public string stanowPr = "";
        public string sysWynagr = "";
        /// <summary>
        /// Sent to the database as a two-byte Int16 parameter, and read back through Int32.Parse in
        /// DataRow2KPKHP.
        /// </summary>
        public int kalendarz;
        public string kodZawiesz = "";
        public DateTime dZawieszOd = Convert.ToDateTime("1-1-1753");
        public DateTime dZawieszDo = Convert.ToDateTime("1-1-1753");
        public string kodZwoln = "";
        public string etat = "";
        public string miejsceWypl = "";
        public string miejscePracy = "";
        public string nzZaklad = "";
        public string nzKomorka = "";
        public string nzStanowPr = "";
        public string nzSysWynagr = "";
        /// <summary>
        /// Unlike kalendarz, this field is text and is written as an AnsiString of its current
        /// length.
        /// </summary>
        public string nzKalendarz = "";
        public string nzMiejsceWypl = "";
        public string oper = "";
        /// <summary>
        /// Dopisz writes this value as held. Both Modyfikuj overloads ignore it and set DataCzas
        /// with GETDATE() on the server instead.
        /// </summary>
        public DateTime dataCzas = Convert.ToDateTime("1-1-1753");

        /// <summary>
        /// Shared by every instance and every static method, and assigned only through SetBaza.
        /// Until that call it is null, so any query throws NullReferenceException.
        /// </summary>
        private static DostepBd baza;

        /// <summary>
        /// Sets only the four key fields; all other fields keep their defaults. That is enough for
        /// Usun, which reads only the key.
        /// </summary>
        public KPKHP(int nrewid, char typumowy, string nrumowy, DateTime datazmiany)
        {
            this.typUmowy = typumowy;
            this.nrEwid = nrewid;
            this.nrUmowy = nrumowy;
            this.dataZmiany = datazmiany;
        }

        public bool Dopisz()
        {
            // Each string parameter's size is taken from its current Length, so every string field
            // must be non-null before this call.
            baza.PolBezW(@"insert into KPKHP(NrEwid, TypUmowy, NrUmowy, DataZmiany, TypZmiany, KodUmowy, DataUmowy, DataWazn, DataZakoncz, Zaklad, Komorka, StanowPr, SysWynagr, Kalendarz, KodZawiesz, DZawieszOd, DZawieszDo, KodZwoln, Etat, MiejsceWypl, MiejscePracy, NzZaklad, NzKomorka, NzStanowPr, NzSysWynagr, NzKalendarz, NzMiejsceWypl, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, @11, @12, @13, @14, @15, @16, @17, @18, @19, @20, @21, @22, @23, @24, @25, @26, @27, @28)",
                        new object[]{
						nrEwid, DbType.Int32, sizeof(int),
						typUmowy, DbType.StringFixedLength, 1,
						nrUmowy, DbType.AnsiString, nrUmowy.Length,
						dataZmiany, DbType.DateTime, sizeof(int),
						typZmiany, DbType.StringFixedLength, 1,
						kodUmowy, DbType.AnsiString, kodUmowy.Length,
						dataUmowy <= XKPConst.DataMinimalna ? (object)DBNull.Value : dataUmowy, DbType.DateTime, dataUmowy <= XKPConst.DataMinimalna ? 1 : sizeof(int),
						dataWazn <= XKPConst.DataMinimalna ? (object)DBNull.Value : dataWazn, DbType.DateTime, dataWazn <= XKPConst.DataMinimalna ? 1 : sizeof(int),
						dataZakoncz <= XKPConst.DataMinimalna ? (object)DBNull.Value : dataZakoncz, DbType.DateTime, dataZakoncz <= XKPConst.DataMinimalna ? 1 : sizeof(int),
						zaklad, DbType.AnsiString, zaklad.Length,
						komorka, DbType.AnsiString, komorka.Length,
						stanowPr, DbType.AnsiString, stanowPr.Length,
						sysWynagr, DbType.AnsiString, sysWynagr.Length,
						kalendarz, DbType.Int16, 2,
						kodZawiesz, DbType.AnsiString, kodZawiesz.Length,
						dZawieszOd <= XKPConst.DataMinimalna ? (object)DBNull.Value : dZawieszOd, DbType.DateTime, dZawieszOd <= XKPConst.DataMinimalna ? 1 : sizeof(int),
						dZawieszDo <= XKPConst.DataMinimalna ? (object)DBNull.Value : dZawieszDo, DbType.DateTime, dZawieszDo <= XKPConst.DataMinimalna ? 1 : sizeof(int),
						kodZwoln, DbType.AnsiString, kodZwoln.Length,
						etat, DbType.AnsiString, etat.Length,
						miejsceWypl, DbType.AnsiString, miejsceWypl.Length,
						miejscePracy, DbType.AnsiString, miejscePracy.Length,
						nzZaklad, DbType.AnsiString, nzZaklad.Length,
						nzKomorka, DbType.AnsiString, nzKomorka.Length,
						nzStanowPr, DbType.AnsiString, nzStanowPr.Length,
						nzSysWynagr, DbType.AnsiString, nzSysWynagr.Length,
						nzKalendarz, DbType.AnsiString, nzKalendarz.Length,
						nzMiejsceWypl, DbType.AnsiString, nzMiejsceWypl.Length,
						oper, DbType.AnsiString, oper.Length,
						dataCzas, DbType.DateTime, sizeof(int)
                        });
            // The constant true is returned whatever PolBezW did.
            return true;
        }

        /// <summary>
        /// Updates the row found by poprzedniadatazmiany together with the object's current NrEwid,
        /// TypUmowy and NrUmowy. Because those three values appear on both sides, only DataZmiany
        /// can move. For example, if the object holds day 12 and the call passes day 10, the row
        /// dated day 10 is rewritten and now carries day 12.
        /// </summary>
        public bool Modyfikuj(DateTime poprzedniadatazmiany)
        {
            // The SET list ends at Oper=@27. Triples @28 to @31 are appended after it to fill the
            // WHERE clause in the order date, NrEwid, TypUmowy, NrUmowy. The field dataCzas is not
            // sent, because GETDATE() replaces it.
            baza.PolBezW(@"update KPKHP set NrEwid=@0, TypUmowy=@1, NrUmowy=@2, DataZmiany=@3, TypZmiany=@4, KodUmowy=@5, DataUmowy=@6, DataWazn=@7, DataZakoncz=@8, Zaklad=@9, Komorka=@10, StanowPr=@11, SysWynagr=@12, Kalendarz=@13, KodZawiesz=@14, DZawieszOd=@15, DZawieszDo=@16, KodZwoln=@17, Etat=@18, MiejsceWypl=@19, MiejscePracy=@20, NzZaklad=@21, NzKomorka=@22, NzStanowPr=@23, NzSysWynagr=@24, NzKalendarz=@25, NzMiejsceWypl=@26, Oper=@27, DataCzas=GETDATE() where DataZmiany=@28 and NrEwid=@29 and TypUmowy=@30 and NrUmowy=@31",
                    new object[]{
						nrEwid, DbType.Int32, sizeof(int),
						typUmowy, DbType.StringFixedLength, 1,
						nrUmowy, DbType.AnsiString, nrUmowy.Length,
						dataZmiany, DbType.DateTime, sizeof(int),
						typZmiany, DbType.StringFixedLength, 1,
						kodUmowy, DbType.AnsiString, kodUmowy.Length,
						dataUmowy <= XKPConst.DataMinimalna ? (object)DBNull.Value : dataUmowy, DbType.DateTime, dataUmowy <= XKPConst.DataMinimalna ? 1 : sizeof(int),
						dataWazn <= XKPConst.DataMinimalna ? (object)DBNull.Value : dataWazn, DbType.DateTime, dataWazn <= XKPConst.DataMinimalna ? 1 : sizeof(int),
						dataZakoncz <= XKPConst.DataMinimalna ? (object)DBNull.Value : dataZakoncz, DbType.DateTime, dataZakoncz <= XKPConst.DataMinimalna ? 1 : sizeof(int),
						zaklad, DbType.AnsiString, zaklad.Length,
						komorka, DbType.AnsiString, komorka.Length,
						stanowPr, DbType.AnsiString, stanowPr.Length,
						sysWynagr, DbType.AnsiString, sysWynagr.Length,
						kalendarz, DbType.Int16, 2,
						kodZawiesz, DbType.AnsiString, kodZawiesz.Length,
						dZawieszOd <= XKPConst.DataMinimalna ? (object)DBNull.Value : dZawieszOd, DbType.DateTime, dZawieszOd <= XKPConst.DataMinimalna ? 1 : sizeof(int),
						dZawieszDo <= XKPConst.DataMinimalna ? (object)DBNull.Value : dZawieszDo, DbType.DateTime, dZawieszDo <= XKPConst.DataMinimalna ? 1 : sizeof(int),
						kodZwoln, DbType.AnsiString, kodZwoln.Length,
						etat, DbType.AnsiString, etat.Length,
						miejsceWypl, DbType.AnsiString, miejsceWypl.Length,
						miejscePracy, DbType.AnsiString, miejscePracy.Length,
						nzZaklad, DbType.AnsiString, nzZaklad.Length,
						nzKomorka, DbType.AnsiString, nzKomorka.Length,
						nzStanowPr, DbType.AnsiString, nzStanowPr.Length,
						nzSysWynagr, DbType.AnsiString, nzSysWynagr.Length,
						nzKalendarz, DbType.AnsiString, nzKalendarz.Length,
						nzMiejsceWypl, DbType.AnsiString, nzMiejsceWypl.Length,
						oper, DbType.AnsiString, oper.Length,
                        poprzedniadatazmiany, DbType.DateTime, sizeof(int),
						nrEwid, DbType.Int32, sizeof(int),
						typUmowy, DbType.StringFixedLength, 1,
						nrUmowy, DbType.AnsiString, nrUmowy.Length
                    });
            // Returns true regardless of whether any row matched the WHERE clause.
            return true;

        }

        /// <summary>
        /// Takes the whole old key from its arguments, so any part of the key, including NrEwid or
        /// NrUmowy, can be changed in one update. The new key comes from the object's fields.
        /// </summary>
        public bool Modyfikuj(int staryNrEwid, char staryTypUmowy, string staryNrUmowy, DateTime staraDataZmiany)
        {
            baza.PolBezW(@"update KPKHP set NrEwid=@0, TypUmowy=@1, NrUmowy=@2, DataZmiany=@3, TypZmiany=@4, KodUmowy=@5, DataUmowy=@6, DataWazn=@7, DataZakoncz=@8, Zaklad=@9, Komorka=@10, StanowPr=@11, SysWynagr=@12, Kalendarz=@13, KodZawiesz=@14, DZawieszOd=@15, DZawieszDo=@16, KodZwoln=@17, Etat=@18, MiejsceWypl=@19, MiejscePracy=@20, NzZaklad=@21, NzKomorka=@22, NzStanowPr=@23, NzSysWynagr=@24, NzKalendarz=@25, NzMiejsceWypl=@26, Oper=@27, DataCzas=GETDATE() where DataZmiany=@28 and NrEwid=@29 and TypUmowy=@30 and NrUmowy=@31",
                    new object[]{
						nrEwid, DbType.Int32, sizeof(int),
						typUmowy, DbType.StringFixedLength, 1,
						nrUmowy, DbType.AnsiString, nrUmowy.Length,
						dataZmiany, DbType.DateTime, sizeof(int),
						typZmiany, DbType.StringFixedLength, 1,
						kodUmowy, DbType.AnsiString, kodUmowy.Length,
						dataUmowy <= XKPConst.DataMinimalna ? (object)DBNull.Value : dataUmowy, DbType.DateTime, dataUmowy <= XKPConst.DataMinimalna ? 1 : sizeof(int),
						dataWazn <= XKPConst.DataMinimalna ? (object)DBNull.Value : dataWazn, DbType.DateTime, dataWazn <= XKPConst.DataMinimalna ? 1 : sizeof(int),
						dataZakoncz <= XKPConst.DataMinimalna ? (object)DBNull.Value : dataZakoncz, DbType.DateTime, dataZakoncz <= XKPConst.DataMinimalna ? 1 : sizeof(int),
						zaklad, DbType.AnsiString, zaklad.Length,
						komorka, DbType.AnsiString, komorka.Length,
						stanowPr, DbType.AnsiString, stanowPr.Length,
						sysWynagr, DbType.AnsiString, sysWynagr.Length,
						kalendarz, DbType.Int16, 2,
						kodZawiesz, DbType.AnsiString, kodZawiesz.Length,
						dZawieszOd <= XKPConst.DataMinimalna ? (object)DBNull.Value : dZawieszOd, DbType.DateTime, dZawieszOd <= XKPConst.DataMinimalna ? 1 : sizeof(int),
						dZawieszDo <= XKPConst.DataMinimalna ? (object)DBNull.Value : dZawieszDo, DbType.DateTime, dZawieszDo <= XKPConst.DataMinimalna ? 1 : sizeof(int),
						kodZwoln, DbType.AnsiString, kodZwoln.Length,
						etat, DbType.AnsiString, etat.Length,
						miejsceWypl, DbType.AnsiString, miejsceWypl.Length,
						miejscePracy, DbType.AnsiString, miejscePracy.Length,
						nzZaklad, DbType.AnsiString, nzZaklad.Length,
						nzKomorka, DbType.AnsiString, nzKomorka.Length,
						nzStanowPr, DbType.AnsiString, nzStanowPr.Length,
						nzSysWynagr, DbType.AnsiString, nzSysWynagr.Length,
						nzKalendarz, DbType.AnsiString, nzKalendarz.Length,
						nzMiejsceWypl, DbType.AnsiString, nzMiejsceWypl.Length,
						oper, DbType.AnsiString, oper.Length,
				        staraDataZmiany, DbType.DateTime, sizeof(int),
						staryNrEwid, DbType.Int32, sizeof(int),
						staryTypUmowy, DbType.StringFixedLength, 1,
						staryNrUmowy, DbType.AnsiString, staryNrUmowy.Length
				    });
            return true;
        }

        public static bool UsunZapisyUmowy(char typumowy, int nrewid, string nrumowy)
        {
            baza.PolBezW("delete from KPKHP where TypUmowy=@0 and NrEwid=@1 and NrUmowy=@2 ",
                        new object[]{
						typumowy, DbType.StringFixedLength, 1,
						nrewid, DbType.Int32, sizeof(int),
						nrumowy, DbType.AnsiString, nrumowy.Length
                    });
            return true;
        }

        /// <summary>
        /// Removes the contract's rows dated strictly after dataUmowyDo, except rows of type 'Z'.
        /// Rows on the date itself are kept. For example, with rows on days 5, 10 (type Z) and 15
        /// and a bound of day 8, only the day-15 row is deleted.
        /// </summary>
        public static void UsunZapisyUmowyPoDacieBezZ(int nrEwid, char typUmowy, string nrUmowy, DateTime dataUmowyDo)
        {
            var sqlTxt =
                "DELETE\tFROM KPKHP\r\n" +
                "WHERE\tNrEwid = @0\r\n" +
                "	AND\tTypUmowy = @1\r\n" +
                "	AND NrUmowy = @2\r\n" +
                "	AND\tTypZmiany <> 'Z'\r\n" +
                "	AND DataZmiany > @3";
            baza.PolBezW(sqlTxt,
                new object[]{
                    nrEwid, DbType.Int32, sizeof(int),
                    typUmowy, DbType.AnsiStringFixedLength, 1,
                    nrUmowy, DbType.AnsiString, nrUmowy.Length,
                    dataUmowyDo, DbType.DateTime, sizeof(int)
                });
        }

        /// <summary>
        /// Returns the department code and its dictionary name from the contract's latest 'U' or
        /// 'A' change dated on or before dataMax. The subquery picks that date; for example, with
        /// changes on day 10 (U), day 20 (P) and day 30 (A) and dataMax at day 25, the day-10 row
        /// is used. The LEFT JOIN keeps the row even when KPSlKOrg has no entry for the code and
        /// SySlow.
        /// </summary>
        public static SymbolOpis DajKomorkePracownika(UmowaIdentyfikator umowaId, DateTime dataMax)
        {
            // @4 appears first in the text but is filled by the fifth triple, because placeholders
            // are bound by number, not by position.
            string sqlQuery =
                "SELECT\tKHP.Komorka, KOrg.Nazwa\r\n" +
                "FROM\tKPKHP KHP\r\n" +
                "LEFT OUTER JOIN KPSlKOrg KOrg\r\n" +
                "	ON\tKHP.Komorka = KOrg.Kod\r\n" +
                "	AND\tKOrg.SySlow = @4\r\n" +
                "WHERE\tKHP.NrEwid = @0\r\n" +
                "	AND\tKHP.TypUmowy = @1\r\n" +
                "	AND\tKHP.NrUmowy = @2\r\n" +
                "	AND KHP.DataZmiany = (SELECT\tMAX(DataZmiany)\r\n" +
                "							FROM\tKPKHP Wew\r\n" +
                "							WHERE\tWew.NrEwid = KHP.NrEwid\r\n" +
                "								AND\tWew.TypUmowy = KHP.TypUmowy\r\n" +
                "								AND\tWew.NrUmowy = KHP.NrUmowy\r\n" +
                "								AND\tWew.TypZmiany IN ('U', 'A')\r\n" +
                "								AND Wew.DataZmiany <= @3)";
            // TypUmowy is sent as the code returned by DajKod, with its size taken from that
            // code's length.
            var dt = baza.PolDajDT_DA(sqlQuery,
                new object[]{
                    umowaId.NrEwid, DbType.Int32, sizeof(int),
                    umowaId.TypUmowy.DajKod(), DbType.AnsiStringFixedLength, umowaId.TypUmowy.DajKod().Length,
                    umowaId.NrUmowy, DbType.AnsiString, umowaId.NrUmowy.Length,
                    dataMax, DbType.DateTime, sizeof(int),
                    XKPConst.SymbolSlKOrg, DbType.AnsiString, XKPConst.SymbolSlKOrg.Length
                });

            SymbolOpis txtKomorkiPracownika = null;
            // Only a result of exactly one row produces a value. Zero rows, meaning no U/A change
            // up to dataMax, or any other count yields null.
            if (dt.Rows.Count == 1)
            {
                var dr = dt.Rows[0];
                // The code column is cast directly; the name comes from the outer join and stays
                // null when no dictionary row matched.
                string symbolKomorki = (string)dr[0];
                string txtKomorki = null;
                if (dr.IsNull(1) == false)
                    txtKomorki = (string)dr[1];
                txtKomorkiPracownika = new SymbolOpis(symbolKomorki, txtKomorki);
            }
            return txtKomorkiPracownika;
        }

        /// <summary>
        /// Works the same way as DajKomorkePracownika, but reads StanowPr and its name from
        /// KPSlStPr under the SymbolSlStPr dictionary symbol. It returns null unless exactly one
        /// row comes back.
        /// </summary>
        public static SymbolOpis DajStanowiskoPracyPracownika(UmowaIdentyfikator umowaId, DateTime dataMax)
        {
            string sqlQuery =
                "SELECT\tKHP.StanowPr, StPr.Nazwa\r\n" +
                "FROM\tKPKHP KHP\r\n" +
                "LEFT OUTER JOIN KPSlStPr StPr\r\n" +
                "	ON\tKHP.StanowPr = StPr.Kod\r\n" +
                "	AND\tStPr.SySlow = @4\r\n" +
                "WHERE\tKHP.NrEwid = @0\r\n" +
                "	AND\tKHP.TypUmowy = @1\r\n" +
                "	AND\tKHP.NrUmowy = @2\r\n" +
                "	AND KHP.DataZmiany = (SELECT\tMAX(DataZmiany)\r\n" +
                "							FROM\tKPKHP Wew\r\n" +
                "							WHERE\tWew.NrEwid = KHP.NrEwid\r\n" +
                "								AND\tWew.TypUmowy = KHP.TypUmowy\r\n" +
                "								AND\tWew.NrUmowy = KHP.NrUmowy\r\n" +
                "								AND\tWew.TypZmiany IN ('U', 'A')\r\n" +
                "								AND Wew.DataZmiany <= @3)";
            var dt = baza.PolDajDT_DA(sqlQuery,
                new object[]{
                    umowaId.NrEwid, DbType.Int32, sizeof(int),
                    umowaId.TypUmowy.DajKod(), DbType.AnsiStringFixedLength, umowaId.TypUmowy.DajKod().Length,
                    umowaId.NrUmowy, DbType.AnsiString, umowaId.NrUmowy.Length,
                    dataMax, DbType.DateTime, sizeof(int),
                    XKPConst.SymbolSlStPr, DbType.AnsiString, XKPConst.SymbolSlStPr.Length
                });
            SymbolOpis txtStWykProPracownika = null;
            if (dt.Rows.Count == 1)
            {
                var dr = dt.Rows[0];
                string symbolStanowiska = (string)dr[0];
                string txtStanowiska = null;
                if (dr.IsNull(1) == false)
                    txtStanowiska = (string)dr[1];
                txtStWykProPracownika = new SymbolOpis(symbolStanowiska, txtStanowiska);
            }
            return txtStWykProPracownika;
        }

        /// <summary>
        /// Returns the pay-system code and its short name from KPSlSysPl. Unlike the department and
        /// position lookups, the latest change here may also be of type 'P', so a 'P' row dated
        /// after the last U/A row but before dataMax wins.
        /// </summary>
        public static SymbolOpis DajSystemWynagrodzeniaPracyPracownika(UmowaIdentyfikator umowaId, DateTime dataMax)
        {
            string sqlQuery =
                "SELECT\tKHP.SysWynagr, SysPl.NazwaSkr\r\n" +
                "FROM\tKPKHP KHP\r\n" +
                "LEFT OUTER JOIN KPSlSysPl SysPl\r\n" +
                "\tON\tKHP.SysWynagr = SysPl.Kod\r\n" +
                "\tAND\tSysPl.SySlow = @4\r\n" +
                "WHERE\tKHP.NrEwid = @0\r\n" +
                "\tAND\tKHP.TypUmowy = @1\r\n" +
                "\tAND\tKHP.NrUmowy = @2\r\n" +
                "\tAND KHP.DataZmiany = (SELECT\tMAX(DataZmiany)\r\n" +
                "\t\t\t\t\t\t\tFROM\tKPKHP Wew\r\n" +
                "\t\t\t\t\t\t\tWHERE\tWew.NrEwid = KHP.NrEwid\r\n" +
                "\t\t\t\t\t\t\t\tAND\tWew.TypUmowy = KHP.TypUmowy\r\n" +
                "\t\t\t\t\t\t\t\tAND\tWew.NrUmowy = KHP.NrUmowy\r\n" +
                "\t\t\t\t\t\t\t\tAND\tWew.TypZmiany IN ('U', 'A', 'P')\r\n" +
                "\t\t\t\t\t\t\t\tAND Wew.DataZmiany <= @3)";
            // Stays null when the reader yields no row.
            SymbolOpis sysWynagr = null;
            using (IDataReader rd = baza.PolDajDataReader(sqlQuery,
                                        new object[]{
                                            umowaId.NrEwid, DbType.Int32, sizeof(int),
                                            umowaId.TypUmowy.DajKod(), DbType.AnsiStringFixedLength, umowaId.TypUmowy.DajKod().Length,
                                            umowaId.NrUmowy, DbType.AnsiString, umowaId.NrUmowy.Length,
                                            dataMax, DbType.DateTime, sizeof(int),
                                            XKPConst.SymbolSlSysPl, DbType.AnsiString, XKPConst.SymbolSlSysPl.Length
                                        }))
            {
                // Only the first row is read. There is no row-count check here, unlike the
                // DataTable-based lookups.
                if (rd.Read())
                {
                    string txt = rd.GetString(0);
                    // The name is null when the outer join found no dictionary entry.
                    string opis = rd.IsDBNull(1) ? null : rd.GetString(1);
                    sysWynagr = new SymbolOpis(txt, opis);
                }
            }
            return sysWynagr;
        }

        /// <summary>
        /// Returns the Etat text from the contract's latest 'U' or 'A' change on or before dataMax,
        /// or null when no such change exists.
        /// </summary>
        public static string DajEtatPracownika(UmowaIdentyfikator umowaId, DateTime dataMax)
        {
            string sqlQuery =
                "SELECT\tKHP.Etat\r\n" +
                "FROM\tKPKHP KHP\r\n" +
                "WHERE\tKHP.NrEwid = @0\r\n" +
                "	AND\tKHP.TypUmowy = @1\r\n" +
                "	AND\tKHP.NrUmowy = @2\r\n" +
                "	AND KHP.DataZmiany = (SELECT\tMAX(DataZmiany)\r\n" +
                "							FROM\tKPKHP Wew\r\n" +
                "							WHERE\tWew.NrEwid = KHP.NrEwid\r\n" +
                "								AND\tWew.TypUmowy = KHP.TypUmowy\r\n" +
                "								AND\tWew.NrUmowy = KHP.NrUmowy\r\n" +
                "								AND\tWew.TypZmiany IN ('U', 'A')\r\n" +
                "								AND Wew.DataZmiany <= @3)";
            string etat = null;
            using (IDataReader rd = baza.PolDajDataReader(sqlQuery,
                                        new object[]{
                                            umowaId.NrEwid, DbType.Int32, sizeof(int),
                                            umowaId.TypUmowy.DajKod(), DbType.AnsiStringFixedLength, umowaId.TypUmowy.DajKod().Length,
                                            umowaId.NrUmowy, DbType.AnsiString, umowaId.NrUmowy.Length,
                                            dataMax, DbType.DateTime, sizeof(int)
                                        }))
            {
                if (rd.Read() == true)
                {
                    etat = rd.GetString(0);
                }
            }
            return etat;
        }

        /// <summary>
        /// Searches every contract of the given type that belongs to the PodstDodat group in
        /// KPKUPIC, not just one contract number. It returns the Etat of the newest U/A change on
        /// or before dataMax across all of them, using TOP(1) with descending date order.
        /// </summary>
        public static string DajEtatPracownikaTypUmowyGrupaUmow(int nrEwid, char typUmowy, char podstDodat, DateTime dataMax)
        {
            string sqlQuery =
                "SELECT\tTOP(1) KHP.Etat\r\n" +
                "FROM\tKPKHP KHP\r\n" +
                "INNER JOIN\tKPKUPIC KUPIC\r\n" +
                "	ON\tKHP.NrEwid = KUPIC.NrEwid\r\n" +
                "	AND\tKHP.TypUmowy = KUPIC.TypUmowy\r\n" +
                "	AND\tKHP.NrUmowy = KUPIC.NrUmowy\r\n" +
                "WHERE\tKHP.NrEwid = @0\r\n" +
                "	AND\tKHP.TypUmowy = @1\r\n" +
                "	AND\tKUPIC.PodstDodat = @2\r\n" +
                "	AND KHP.TypZmiany IN ('U', 'A')\r\n" +
                "	AND KHP.DataZmiany <= @3\r\n" +
                "ORDER BY KHP.DataZmiany DESC";
            string etat = null;
            using (IDataReader rd = baza.PolDajDataReader(sqlQuery,
                                        new object[]{
                                            nrEwid, DbType.Int32, sizeof(int),
                                            typUmowy, DbType.AnsiStringFixedLength, 1,
                                            podstDodat, DbType.AnsiStringFixedLength, 1,
                                            dataMax, DbType.DateTime, sizeof(int)
                                        }))
            {
                if (rd.Read() == true)
                {
                    etat = rd.GetString(0);
                }
            }
            return etat;
        }

        /// <summary>
        /// Lists every 'U' or 'A' change of the person's contracts of one type and PodstDodat group
        /// in ascending date order. Each entry is paired through OUTER APPLY with the next later
        /// change of type U, A or Z in the same group, which may belong to another contract number.
        /// For example, rows U on day 1, A on day 5 and Z on day 9 give two entries: day 1 followed
        /// by day 5 (A), and day 5 followed by day 9 (Z). Z rows never appear as main entries.
        /// </summary>
        public static ZmianaWarunkowZatrudnienia[] DajZmianyWarunkowZatrudnienia(int nrEwid, char typUmowy, char podstDodat, DateTime? dataMax)
        {
            string sqlQuery = 
                "SELECT\tKHP.NrEwid, KHP.TypUmowy, KHP.NrUmowy, KUPIC.PodstDodat, KHP.DataZmiany, KHP.Etat, KHP.Kalendarz, KHP.TypZmiany, KHPNast.DataZmiany DataZmianyNast, KHPNast.TypZmiany TypZmianyNast, KHPNast.Etat EtatNast, KHPNast.NrUmowy NrUmowyNast, KHPNast.Kalendarz KalendarzNast\r\n" +
                "FROM\tKPKHP KHP\r\n" +
                "INNER JOIN\tKPKUPIC KUPIC\r\n" +
                "	ON\tKHP.NrEwid = KUPIC.NrEwid\r\n" +
                "	AND\tKHP.TypUmowy = KUPIC.TypUmowy\r\n" +
                "	AND\tKHP.NrUmowy = KUPIC.NrUmowy\r\n" +
                "OUTER APPLY\r\n" +
                "(\r\n" +
                "	SELECT\tTOP(1) KHPWew.*, KUPICWew.PodstDodat\r\n" +
                "	FROM\tKPKHP KHPWew\r\n" +
                "	INNER JOIN KPKUPIC KUPICWew\r\n" +
                "		ON\tKUPICWew.NrEwid = KHPWew.NrEwid\r\n" +
                "		AND	KupicWew.TypUmowy = KHPWew.TypUmowy\r\n" +
                "		AND KupicWew.NrUmowy = KHPWew.NrUmowy\r\n" +
                "	WHERE	KHPWew.NrEwid = KHP.NrEwid\r\n" +
                "		AND	KHPWew.TypUmowy = KHP.TypUmowy\r\n" +
                "		AND KUPICWew.PodstDodat = KUPIC.PodstDodat\r\n" +
                "		AND KHPWew.DataZmiany > KHP.DataZmiany\r\n" +
                "		AND KHPWew.TypZmiany IN ('U', 'A', 'Z')\r\n" +
                "	ORDER BY KHPWew.DataZmiany ASC\r\n" +
                ") KHPNast\r\n" +
                "WHERE\tKHP.NrEwid = @0\r\n" +
                "	AND\tKHP.TypUmowy = @1\r\n" +
                "	AND\tKUPIC.PodstDodat = @2\r\n" +
                "	AND (@3 IS NULL \r\n        OR KHP.DataZmiany <= @3)\r\n" +
                "	AND KHP.TypZmiany IN ('U', 'A')\r\n" +
                "ORDER BY KHP.DataZmiany ASC";
            // An empty list becomes an empty array; null is never returned.
            var lst = new List<ZmianaWarunkowZatrudnienia>();
            using (var rd = baza.PolDajDataReader(sqlQuery,
                                    new object[]{
                                        nrEwid, DbType.Int32, sizeof(int), 
                                        typUmowy, DbType.AnsiStringFixedLength, 1,
                                        podstDodat, DbType.AnsiStringFixedLength, 1,
                                        dataMax.HasValue ? (object)dataMax.Value : DBNull.Value, DbType.DateTime, dataMax.HasValue ? sizeof(int) : 1
                                    }))
            {
                while (rd.Read() == true)
                {
                    // The one-letter codes TypUmowy, PodstDodat and TypZmiany are taken as the
                    // first character of the returned string. Kalendarz is read as a 16-bit value.
                    var rekord = new ZmianaWarunkowZatrudnienia
                    {
                        NrEwid = rd.GetInt32(0),
                        TypUmowy = rd.GetString(1)[0],
                        NrUmowy = rd.GetString(2),
                        PodstDodat = rd.GetString(3)[0],
                        DataZmiany = rd.GetDateTime(4),
                        Etat = rd.GetString(5),
                        Kalendarz = rd.GetInt16(6),
                        TypZmiany = rd.GetString(7)[0],

                        DataZmianyNast = rd.IsDBNull(8) ? (DateTime?)null : rd.GetDateTime(8),
                        TypZmianyNast = rd.IsDBNull(9) ? (char?)null : rd.GetString(9)[0],
                        EtatNast = rd.IsDBNull(10) ? null : rd.GetString(10),
                        NrUmowyNast = rd.IsDBNull(11) ? null : rd.GetString(11),
                        KalendarzNast = rd.IsDBNull(12) ? (short?)null : rd.GetInt16(12)
                    };
                    lst.Add(rekord);
                }
            }
            return lst.ToArray();
        }

        /// <summary>
        /// Returns the first row of the contract with the given TypZmiany, or null. The query has
        /// no ORDER BY, so when several rows share that type, which one comes first is up to the
        /// database. typZmiany is sent as a Unicode String of its own length.
        /// </summary>
        public static KPKHP DajObiekt(int nrEwid, char typUmowy, string nrUmowy, string typZmiany)
        {
            var dr = baza.PolDajDT_DA("select nrEwid, typUmowy, nrUmowy, dataZmiany, typZmiany, kodUmowy, dataUmowy, dataWazn, dataZakoncz, zaklad, komorka, stanowPr, sysWynagr, kalendarz, kodZawiesz, dZawieszOd, dZawieszDo, kodZwoln, etat, miejsceWypl, miejscePracy, nzZaklad, nzKomorka, nzStanowPr, nzSysWynagr, nzKalendarz, nzMiejsceWypl, oper, dataCzas from KPKHP where TypZmiany=@0 AND NrEwid=@1 AND TypUmowy=@2 AND NrUmowy=@3",
                new object[]{
                    typZmiany, DbType.String, typZmiany.Length,
                    nrEwid, DbType.Int32, sizeof(int),
                    typUmowy, DbType.StringFixedLength, 1,
                    nrUmowy, DbType.AnsiString, nrUmowy.Length
                }
            );
            KPKHP kpkhp = null;
            if (dr.Rows.Count > 0)
                kpkhp = DataRow2KPKHP(dr.Rows[0]);
            return kpkhp;
        }

        /// <summary>
        /// Returns every row of the contract with the given TypZmiany. When there are none, the
        /// result is null rather than an empty array, so callers must check for null.
        /// </summary>
        public static KPKHP[] DajObiektyTypZmiany(int nrEwid, char typUmowy, string nrUmowy, string typZmiany)
        {
            var dr = baza.PolDajDT_DA("select nrEwid, typUmowy, nrUmowy, dataZmiany, typZmiany, kodUmowy, dataUmowy, dataWazn, dataZakoncz, zaklad, komorka, stanowPr, sysWynagr, kalendarz, kodZawiesz, dZawieszOd, dZawieszDo, kodZwoln, etat, miejsceWypl, miejscePracy, nzZaklad, nzKomorka, nzStanowPr, nzSysWynagr, nzKalendarz, nzMiejsceWypl, oper, dataCzas from KPKHP where TypZmiany=@0 AND NrEwid=@1 AND TypUmowy=@2 AND NrUmowy=@3",
                new object[]{
                    typZmiany, DbType.String, typZmiany.Length,
                    nrEwid, DbType.Int32, sizeof(int),
                    typUmowy, DbType.StringFixedLength, 1,
                    nrUmowy, DbType.AnsiString, nrUmowy.Length
                }
            );
            KPKHP[] kpkhpTab = null;
            var zapisy = new List<KPKHP>();
            if (dr.Rows.Count > 0)
            {
                KPKHP kpkhp = null;
                foreach (DataRow dd in dr.Rows)
                {
                    kpkhp = DataRow2KPKHP(dd);
                    zapisy.Add(kpkhp);
                }
                kpkhpTab = zapisy.ToArray();
            }
            return kpkhpTab;
        }

        /// <summary>
        /// Returns the contract's most recent change of any type dated on or before przedData, or
        /// null. The time part of przedData is dropped, so the bound is midnight at the start of
        /// that day. The whole matching set is loaded and only the first row is used.
        /// </summary>
        public static KPKHP DajObiektOstatniPrzedData(int nrEwid, char typUmowy, string nrUmowy, DateTime przedData)
        {
            var dt = baza.PolDajDT_DA("select nrEwid, typUmowy, nrUmowy, dataZmiany, typZmiany, kodUmowy, dataUmowy, dataWazn, dataZakoncz, zaklad, komorka, stanowPr, sysWynagr, kalendarz, kodZawiesz, dZawieszOd, dZawieszDo, kodZwoln, etat, miejsceWypl, miejscePracy, nzZaklad, nzKomorka, nzStanowPr, nzSysWynagr, nzKalendarz, nzMiejsceWypl, oper, dataCzas from KPKHP where DataZmiany<=@0 AND NrEwid=@1 AND TypUmowy=@2 AND NrUmowy=@3 order by DataZmiany desc", 
                new object[]{
                    przedData.Date, DbType.DateTime, sizeof(int),
                    nrEwid, DbType.Int32, sizeof(int),
                    typUmowy, DbType.StringFixedLength, 1,
                    nrUmowy, DbType.AnsiString, nrUmowy.Length
                }
            );
            KPKHP kpkhp = null;
            if (dt.Rows.Count > 0)
                kpkhp = DataRow2KPKHP(dt.Rows[0]);

            return kpkhp;
        }

        /// <summary>
        /// Searches all of the person's contracts in the PodstDodat group, of any TypUmowy, through
        /// an implicit join to KPKUPiC. It takes the newest 'U' or 'A' change dated strictly before
        /// the start of przedData's day; a change on that day itself is excluded.
        /// </summary>
        public static KPKHP DajObiektOstatniPrzedDataDla_PodstDodat_NrEwid_TylkoUA(int nrEwid, char podstDodat, DateTime przedData)
        {
            var dt = baza.PolDajDT_DA("select h.nrEwid, h.typUmowy, h.nrUmowy, h.dataZmiany, h.typZmiany, h.kodUmowy, h.dataUmowy, h.dataWazn, h.dataZakoncz, h.zaklad, h.komorka, h.stanowPr, h.sysWynagr, h.kalendarz, h.kodZawiesz, h.dZawieszOd, h.dZawieszDo, h.kodZwoln, h.etat, h.miejsceWypl, h.miejscePracy, h.nzZaklad, h.nzKomorka, h.nzStanowPr, h.nzSysWynagr, h.nzKalendarz, h.nzMiejsceWypl, h.oper, h.dataCzas from KPKHP h, KPKUPiC k where h.DataZmiany<@0 AND h.NrEwid=@1 AND k.PodstDodat=@2 and k.NrEwid=h.NrEwid and k.TypUmowy=h.TypUmowy and k.NrUmowy=h.NrUmowy AND (h.TypZmiany='U' or h.TypZmiany='A') order by h.DataZmiany desc", 
                new object[]{
                    przedData.Date, DbType.DateTime, sizeof(int),
                    nrEwid, DbType.Int32, sizeof(int),
                    podstDodat, DbType.StringFixedLength, 1
                }
            );
            KPKHP kpkhp = null;
            if (dt.Rows.Count > 0)
                kpkhp = DataRow2KPKHP(dt.Rows[0]);

            return kpkhp;
        }

        /// <summary>
        /// Same strict "before the day" bound and PodstDodat join as the previous method, but any
        /// TypZmiany is accepted. Rows are further limited to the given KodUmowy.
        /// </summary>
        public static KPKHP DajObiektOstatniPrzedDataDla_PodstDodat_KodUmowy_NrEwid(int nrEwid, char podstDodat, string kodUmowy, DateTime przedData)
        {
            var dt = baza.PolDajDT_DA("select h.nrEwid, h.typUmowy, h.nrUmowy, h.dataZmiany, h.typZmiany, h.kodUmowy, h.dataUmowy, h.dataWazn, h.dataZakoncz, h.zaklad, h.komorka, h.stanowPr, h.sysWynagr, h.kalendarz, h.kodZawiesz, h.dZawieszOd, h.dZawieszDo, h.kodZwoln, h.etat, h.miejsceWypl, h.miejscePracy, h.nzZaklad, h.nzKomorka, h.nzStanowPr, h.nzSysWynagr, h.nzKalendarz, h.nzMiejsceWypl, h.oper, h.dataCzas from KPKHP h, KPKUPiC k where h.DataZmiany<@0 AND h.NrEwid=@1 AND k.PodstDodat=@2 AND h.KodUmowy=@3 and k.NrEwid=h.NrEwid and k.TypUmowy=h.TypUmowy and k.NrUmowy=h.NrUmowy order by h.DataZmiany desc",
                new object[]{
                    przedData.Date, DbType.DateTime, sizeof(int),
                    nrEwid, DbType.Int32, sizeof(int),
                    podstDodat, DbType.StringFixedLength, 1,
                    kodUmowy, DbType.AnsiString, kodUmowy.Length
                }
            );
            KPKHP kpkhp = null;
            if (dt.Rows.Count > 0)
                kpkhp = DataRow2KPKHP(dt.Rows[0]);

            return kpkhp;
        }

        /// <summary>
        /// Returns the latest change of type U, A or P on or before the start of przedData's day.
        /// TOP(1) limits the transfer to that single row.
        /// </summary>
        public static KPKHP DajObiektOstatniPrzedDataTylkoPUA(int nrEwid, char typUmowy, string nrUmowy, DateTime przedData)
        {
            var dt = baza.PolDajDT_DA("select TOP(1) nrEwid, typUmowy, nrUmowy, dataZmiany, typZmiany, kodUmowy, dataUmowy, dataWazn, dataZakoncz, zaklad, komorka, stanowPr, sysWynagr, kalendarz, kodZawiesz, dZawieszOd, dZawieszDo, kodZwoln, etat, miejsceWypl, miejscePracy, nzZaklad, nzKomorka, nzStanowPr, nzSysWynagr, nzKalendarz, nzMiejsceWypl, oper, dataCzas from KPKHP where DataZmiany<=@0 AND NrEwid=@1 AND TypUmowy=@2 AND NrUmowy=@3 and (TypZmiany='U' or TypZmiany='A' or TypZmiany='P') order by DataZmiany desc", 
                new object[]{
                    przedData.Date, DbType.DateTime, sizeof(int),
                    nrEwid, DbType.Int32, sizeof(int),
                    typUmowy, DbType.StringFixedLength, 1,
                    nrUmowy, DbType.AnsiString, nrUmowy.Length
                }
            );
            KPKHP kpkhp = null;
            if (dt.Rows.Count > 0)
                kpkhp = DataRow2KPKHP(dt.Rows[0]);

            return kpkhp;
        }

        /// <summary>
        /// Same as DajObiektOstatniPrzedDataTylkoPUA, except that 'P' changes are excluded.
        /// </summary>
        public static KPKHP DajObiektOstatniPrzedDataTylkoUA(int nrEwid, char typUmowy, string nrUmowy, DateTime przedData)
        {
            var dt = baza.PolDajDT_DA("select TOP 1 nrEwid, typUmowy, nrUmowy, dataZmiany, typZmiany, kodUmowy, dataUmowy, dataWazn, dataZakoncz, zaklad, komorka, stanowPr, sysWynagr, kalendarz, kodZawiesz, dZawieszOd, dZawieszDo, kodZwoln, etat, miejsceWypl, miejscePracy, nzZaklad, nzKomorka, nzStanowPr, nzSysWynagr, nzKalendarz, nzMiejsceWypl, oper, dataCzas from KPKHP where DataZmiany<=@0 AND NrEwid=@1 AND TypUmowy=@2 AND NrUmowy=@3 and (TypZmiany='U' or TypZmiany='A') order by DataZmiany desc", 
                new object[]{
                    przedData.Date, DbType.DateTime, sizeof(int),
                    nrEwid, DbType.Int32, sizeof(int),
                    typUmowy, DbType.StringFixedLength, 1,
                    nrUmowy, DbType.AnsiString, nrUmowy.Length
                }
            );
            KPKHP kpkhp = null;
            if (dt.Rows.Count > 0)
                kpkhp = DataRow2KPKHP(dt.Rows[0]);

            return kpkhp;
        }

        /// <summary>
        /// Finds the latest U/A change on or before przedData's day. The search can be narrowed to
        /// one establishment: when zaklad is null, no Zaklad filter is added; otherwise the row's
        /// Zaklad must equal zaklad.syZak, with a null syZak compared as an empty string.
        /// </summary>
        public static KPKHP DajObiektOstatniPrzedDataTylkoUA_Zaklad(int nrEwid, char typUmowy, string nrUmowy, DateTime przedData, XZaklady zaklad)
        {
            string zakladFiltr = "";
            string symbolZakladu = "";
            if( zaklad != null )
            {
                symbolZakladu = zaklad.syZak ?? "";
                // The filter text and the fifth parameter triple are added under the same
                // condition, so the @4 placeholder exists exactly when a value is bound to it.
                zakladFiltr = "AND Zaklad = @4";
            }
            string sqlTxt =
            @" select nrEwid, typUmowy, nrUmowy, dataZmiany, typZmiany, kodUmowy, dataUmowy, dataWazn, dataZakoncz, zaklad, komorka, stanowPr, sysWynagr, kalendarz, kodZawiesz, dZawieszOd, dZawieszDo, kodZwoln, etat, miejsceWypl, miejscePracy, nzZaklad, nzKomorka, nzStanowPr, nzSysWynagr, nzKalendarz, nzMiejsceWypl, oper, dataCzas 
                            from KPKHP 
                            where DataZmiany<=@0 AND NrEwid=@1 AND TypUmowy=@2 AND NrUmowy=@3 and (TypZmiany='U' or TypZmiany='A') " + zakladFiltr + " order by DataZmiany desc";
            var parametry = new List<object>{
                    przedData.Date, DbType.DateTime, sizeof(int),
                    nrEwid, DbType.Int32, sizeof(int),
                    typUmowy, DbType.StringFixedLength, 1,
                    nrUmowy, DbType.AnsiString, nrUmowy.Length
                };
            // Appended after the four base triples, so it lands on @4.
            if (zaklad != null)
                parametry.AddRange(new object[] { symbolZakladu, DbType.AnsiString, symbolZakladu.Length });
            var dt = baza.PolDajDT_DA(sqlTxt, parametry.ToArray());
            KPKHP kpkhp = null;
            if (dt.Rows.Count > 0)
                kpkhp = DataRow2KPKHP(dt.Rows[0]);

            return kpkhp;
        }

        /// <summary>
        /// Returns the latest 'P' change on or before przedData's day. It selects every column with
        /// *, which DataRow2KPKHP handles because it reads columns by name.
        /// </summary>
        public static KPKHP DajObiektOstatniPrzedDataTylkoP(int nrEwid, char typUmowy, string nrUmowy, DateTime przedData)
        {
            var dt = baza.PolDajDT_DA("select * from KPKHP where DataZmiany<=@0 AND NrEwid=@1 AND TypUmowy=@2 AND NrUmowy=@3 and TypZmiany='P' order by DataZmiany desc", 
                new object[]{
                    przedData.Date, DbType.DateTime, sizeof(int),
                    nrEwid, DbType.Int32, sizeof(int),
                    typUmowy, DbType.StringFixedLength, 1,
                    nrUmowy, DbType.AnsiString, nrUmowy.Length
                }
            );
            KPKHP kpkhp = null;
            if (dt.Rows.Count > 0)
                kpkhp = DataRow2KPKHP(dt.Rows[0]);

            return kpkhp;
        }

        /// <summary>
        /// True when the person has at least one change row of any contract or type.
        /// </summary>
        public static bool CzyIstniejeOsoba(int nrEwid)
        {
            int ilu = baza.PolDajInt("select count(*) from KPKHP where NrEwid=@0",
                new object[] {
                    nrEwid, DbType.Int32, sizeof(int)
                }
            );
            return ilu > 0;
        }

        /// <summary>
        /// Loads all change rows of one contract into the table named KPKHP in ds and returns the
        /// same DataSet. The table must already exist there, because it is indexed before the fill.
        /// </summary>
        public static DataSet ZapisyHistoriaUmowy(int nrewid, char typumowy, string nrumowy, DataSet ds)
        {
            // Pending edits in the table are committed before the fill, so rows loaded by key are
            // not mixed with uncommitted changes.
            ds.Tables["KPKHP"].AcceptChanges();
            ds.AcceptChanges();
            baza.PolDajDS_DA("select * from KPKHP where NrEwid=@0 and TypUmowy=@1 and NrUmowy=@2", "KPKHP", ds,
                new object[]{
					nrewid, DbType.Int32, sizeof(int),
					typumowy, DbType.StringFixedLength, 1,
					nrumowy, DbType.AnsiString, nrumowy.Length
				}
            );
            // The key is NrEwid, TypUmowy, NrUmowy, DataZmiany, matching the row key used by the
            // update and delete methods. The final AcceptChanges calls leave every loaded row
            // Unchanged.
            ds.Tables["KPKHP"].PrimaryKey = new DataColumn[] { ds.Tables["KPKHP"].Columns["NrEwid"], ds.Tables["KPKHP"].Columns["TypUmowy"], ds.Tables["KPKHP"].Columns["NrUmowy"], ds.Tables["KPKHP"].Columns["DataZmiany"] };
            ds.Tables["KPKHP"].AcceptChanges();
            ds.AcceptChanges();
            return ds;
        }
        /// <summary>
        /// Same as ZapisyHistoriaUmowy, but only U, A and P changes are loaded. An empty KPKHP
        /// table is created first when ds has none.
        /// </summary>
        public static DataSet ZapisyHistoriaUmowyUAP(int nrewid, char typumowy, string nrumowy, DataSet ds)
        {
            if (ds.Tables.Contains("KPKHP") == false)
            {
                ds.Tables.Add("KPKHP");
            }
            ds.Tables["KPKHP"].AcceptChanges();
            ds.AcceptChanges();
            baza.PolDajDS_DA("select * from KPKHP where NrEwid=@0 and TypUmowy=@1 and NrUmowy=@2 AND TypZmiany IN ('U', 'A', 'P')", "KPKHP", ds,
                new object[]{
					nrewid, DbType.Int32, sizeof(int),
					typumowy, DbType.StringFixedLength, 1,
					nrumowy, DbType.AnsiString, nrumowy.Length
				}
            );
            ds.Tables["KPKHP"].PrimaryKey = new DataColumn[] { ds.Tables["KPKHP"].Columns["NrEwid"], ds.Tables["KPKHP"].Columns["TypUmowy"], ds.Tables["KPKHP"].Columns["NrUmowy"], ds.Tables["KPKHP"].Columns["DataZmiany"] };
            ds.Tables["KPKHP"].AcceptChanges();
            ds.AcceptChanges();
            return ds;
        }

        /// <summary>
        /// Returns the newest change before datazmiany, strictly earlier, of any of the person's
        /// contracts of the given type in the PodstDodat group, whose TypZmiany letter appears in
        /// the mask. Only some columns are selected, so the other fields of the result keep their
        /// defaults.
        /// </summary>
        public static KPKHP PoprzednieWarunkiZatrudnienia(int nrewid, DateTime datazmiany, char typumowy, char podstdodat, string typzmianymaska)
        {
            // The mask must be two or three letters long; null or any other length falls back to
            // "UA". For example, "P" alone becomes "UA", while "UAP" is kept.
            if (typzmianymaska == null || typzmianymaska.Length > 3 || typzmianymaska.Length < 2)
            {
                typzmianymaska = "UA";
            }
            // The LIKE test checks whether the row's one-letter TypZmiany occurs anywhere in the
            // mask. With mask "UP", a row of type 'P' gives '%P%', which matches, and a row of
            // type 'A' does not.
            DataTable dt = baza.PolDajDT_DA(
                "SELECT TOP (1) t0.NrEwid, t0.TypUmowy, t0.NrUmowy, DataZmiany, TypZmiany, Zaklad, Komorka, StanowPr, SysWynagr, Kalendarz, Etat, MiejscePracy, MiejsceWypl FROM KPKHP AS t0 INNER JOIN KPKUPiC AS t1 ON t0.NrEwid = t1.NrEwid AND t0.TypUmowy = t1.TypUmowy AND t0.NrUmowy = t1.NrUmowy WHERE (@4 LIKE '%' + t0.TypZmiany + '%') AND (t0.NrEwid=@0) AND (t0.DataZmiany<@1) AND (t0.TypUmowy=@2) AND (t1.PodstDodat=@3) ORDER BY DataZmiany DESC", "KPKHP", 
                new object[]{
                    nrewid, DbType.Int32, sizeof(int),
					datazmiany,DbType.DateTime, sizeof(int),
					typumowy, DbType.StringFixedLength, 1,
                    podstdodat, DbType.StringFixedLength, 1,
                    typzmianymaska, DbType.AnsiString, typzmianymaska.Length
				}
            );
            KPKHP zapis = null;
            if (dt != null && dt.Rows.Count > 0)
                zapis = DataRow2KPKHP(dt.Rows[0]);

            return zapis;
        }
        /// <summary>
        /// Returns the raw U and A rows of one contract, oldest first, as a DataTable. Unlike the
        /// other lookups, typUmowy arrives as a string, and both it and nrUmowy are sent as Unicode
        /// String parameters.
        /// </summary>
        public static DataTable DajUmowyDlaNrEwidTypUmowyNrUmowy(int nrEwid, string typUmowy, string nrUmowy)
        {
            var umowyWszystkie = baza.PolDajDT_DA("select * from KPKHP where NrEwid=@0 AND TypUmowy=@1 AND NrUmowy=@2 and (TypZmiany='A' or TypZmiany='U')  order by DataZmiany ASC",
                new object[]{
                    nrEwid, DbType.Int32, sizeof(int),
                    typUmowy, DbType.String, typUmowy.Length,
                    nrUmowy, DbType.String, nrUmowy.Length
                });
            return umowyWszystkie;
        }
        /// <summary>
        /// Sets the connection used by every member of the class. A later call replaces it for all
        /// callers at once.
        /// </summary>
        public static void SetBaza(DostepBd baza1)
        {
            baza = baza1;
        }

        /// <summary>
        /// Copies every column value into the matching field without any checks or conversions.
        /// </summary>
        public KPKHP(int nrEwid, char typUmowy, string nrUmowy, DateTime dataZmiany, char typZmiany, string kodUmowy, DateTime dataUmowy, DateTime dataWazn, DateTime dataZakoncz, string zaklad, string komorka, string stanowPr, string sysWynagr, int kalendarz, string kodZawiesz, DateTime dZawieszOd, DateTime dZawieszDo, string kodZwoln, string etat, string miejsceWypl, string miejscePracy, string nzZaklad, string nzKomorka, string nzStanowPr, string nzSysWynagr, string nzKalendarz, string nzMiejsceWypl, string oper, DateTime dataCzas)
        {
            this.nrEwid = nrEwid;
            this.typUmowy = typUmowy;
            this.nrUmowy = nrUmowy;
            this.dataZmiany = dataZmiany;
            this.typZmiany = typZmiany;
            this.kodUmowy = kodUmowy;
            this.dataUmowy = dataUmowy;
            this.dataWazn = dataWazn;
            this.dataZakoncz = dataZakoncz;
            this.zaklad = zaklad;
            this.komorka = komorka;
            this.stanowPr = stanowPr;
            this.sysWynagr = sysWynagr;
            this.kalendarz = kalendarz;
            this.kodZawiesz = kodZawiesz;
            this.dZawieszOd = dZawieszOd;
            this.dZawieszDo = dZawieszDo;
            this.kodZwoln = kodZwoln;
            this.etat = etat;
            this.miejsceWypl = miejsceWypl;
            this.miejscePracy = miejscePracy;
            this.nzZaklad = nzZaklad;
            this.nzKomorka = nzKomorka;
            this.nzStanowPr = nzStanowPr;
            this.nzSysWynagr = nzSysWynagr;
            this.nzKalendarz = nzKalendarz;
            this.nzMiejsceWypl = nzMiejsceWypl;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }
        /// <summary>
        /// Leaves all fields at their declared defaults. DataRow2KPKHP starts from an object made
        /// this way.
        /// </summary>
        public KPKHP()
        {
        }
        /// <summary>
        /// Loads the whole KPKHP table into ds. The primary key here lists DataZmiany first, unlike
        /// the history loaders; the key columns are the same, but the order differs, which matters
        /// to callers passing values to Rows.Find.
        /// </summary>
        public static DataSet DajWszystko(DataSet ds)
        {
            baza.PolDajDS_DA("select nrEwid, typUmowy, nrUmowy, dataZmiany, typZmiany, kodUmowy, dataUmowy, dataWazn, dataZakoncz, zaklad, komorka, stanowPr, sysWynagr, kalendarz, kodZawiesz, dZawieszOd, dZawieszDo, kodZwoln, etat, miejsceWypl, miejscePracy, nzZaklad, nzKomorka, nzStanowPr, nzSysWynagr, nzKalendarz, nzMiejsceWypl, oper, dataCzas from KPKHP", "KPKHP", ds);
            ds.Tables["KPKHP"].PrimaryKey = new DataColumn[] { ds.Tables["KPKHP"].Columns["DataZmiany"], ds.Tables["KPKHP"].Columns["NrEwid"], ds.Tables["KPKHP"].Columns["TypUmowy"], ds.Tables["KPKHP"].Columns["NrUmowy"] };
            return ds;
        }
        /// <summary>
        /// Looks up one row by its full key. The time part of dataZmiany is dropped first, so only
        /// rows stored at midnight of that day can match.
        /// </summary>
        public static KPKHP DajObiekt(int nrEwid, char typUmowy, string nrUmowy, DateTime dataZmiany)
        {
            DataTable dr = baza.PolDajDT_DA("select nrEwid, typUmowy, nrUmowy, dataZmiany, typZmiany, kodUmowy, dataUmowy, dataWazn, dataZakoncz, zaklad, komorka, stanowPr, sysWynagr, kalendarz, kodZawiesz, dZawieszOd, dZawieszDo, kodZwoln, etat, miejsceWypl, miejscePracy, nzZaklad, nzKomorka, nzStanowPr, nzSysWynagr, nzKalendarz, nzMiejsceWypl, oper, dataCzas from KPKHP where DataZmiany=@0 AND NrEwid=@1 AND TypUmowy=@2 AND NrUmowy=@3", 
                new object[]{
                    dataZmiany.Date, DbType.DateTime, sizeof(int),
                    nrEwid, DbType.Int32, sizeof(int),
                    typUmowy, DbType.StringFixedLength, 1,
                    nrUmowy, DbType.AnsiString, nrUmowy.Length
                });
            KPKHP kpkhp = null;
            if (dr.Rows.Count > 0)
                kpkhp = DataRow2KPKHP(dr.Rows[0]);

            return kpkhp;
        }
        /// <summary>
        /// Counts rows with the exact key. Unlike DajObiekt, dataZmiany is sent with its time part,
        /// so a value with a time of day only matches a row stored with that same time.
        /// </summary>
        public static bool CzyIstnieje(int nrEwid, char typUmowy, string nrUmowy, DateTime dataZmiany)
        {
            int ilu = baza.PolDajInt("select count(*) from KPKHP where DataZmiany=@0 AND NrEwid=@1 AND TypUmowy=@2 AND NrUmowy=@3",
                new object[]{
                    dataZmiany, DbType.DateTime, sizeof(int),
                    nrEwid, DbType.Int32, sizeof(int),
                    typUmowy, DbType.StringFixedLength, 1,
                    nrUmowy, DbType.AnsiString, nrUmowy.Length
                });
            return ilu > 0; 
        }
        /// <summary>
        /// Deletes the row matching the object's four key fields, using dataZmiany as held. Returns
        /// true whether or not a row existed.
        /// </summary>
        public bool Usun()
        {
            baza.PolBezW("delete from KPKHP where DataZmiany=@0 and NrEwid=@1 and TypUmowy=@2 and NrUmowy=@3 ",
                        new object[]{
						dataZmiany, DbType.DateTime, sizeof(int),
						nrEwid, DbType.Int32, sizeof(int),
						typUmowy, DbType.StringFixedLength, 1,
						nrUmowy, DbType.AnsiString, nrUmowy.Length
                    });
            return true;
        }

        /// <summary>
        /// Builds a KPKHP from a DataRow by column name and returns null for a null row. Each field
        /// is read in its own try block, so a missing column, a NULL or a value that will not parse
        /// leaves that field at its default and conversion continues with the next field. This is
        /// what lets queries that select only some columns, or select with *, share this one
        /// mapper.
        /// </summary>
        public static KPKHP DataRow2KPKHP(DataRow dr)
        {
            if (dr == null)
            {
                return null;
            }
            try
            {
                KPKHP kpkhp = new KPKHP();
                // Numbers and dates go through ToString and Parse, so they depend on the current
                // culture formatting and parsing in the same way.
                try { kpkhp.nrEwid = Int32.Parse(dr["NrEwid"].ToString()); }
                catch { }
                // A NULL TypUmowy becomes an empty string, and indexing it throws; the exception
                // is caught and typUmowy stays the null character.
                try { kpkhp.typUmowy = dr["TypUmowy"].ToString()[0]; }
                catch { }
                try { kpkhp.nrUmowy = dr["NrUmowy"].ToString(); }
                catch { }
                try { kpkhp.dataZmiany = DateTime.Parse(dr["DataZmiany"].ToString()); }
                catch { }
                try { kpkhp.typZmiany = dr["TypZmiany"].ToString()[0]; }
                catch { }
                try { kpkhp.kodUmowy = dr["KodUmowy"].ToString(); }
                catch { }
                // The nullable dates are only assigned when the column is not NULL, so a NULL
                // keeps the field's default date. Dopisz and Modyfikuj turn that default back into
                // NULL when it is at or before DataMinimalna.
                try { if (!dr.IsNull("DataUmowy")) { kpkhp.dataUmowy = DateTime.Parse(dr["DataUmowy"].ToString()); } }
                catch { }
                try { if (!dr.IsNull("DataWazn")) { kpkhp.dataWazn = DateTime.Parse(dr["DataWazn"].ToString()); } }
                catch { }
                try { if (!dr.IsNull("DataZakoncz")) { kpkhp.dataZakoncz = DateTime.Parse(dr["DataZakoncz"].ToString()); } }
                catch { }
                try { kpkhp.zaklad = dr["Zaklad"].ToString(); }
                catch { }
                try { kpkhp.komorka = dr["Komorka"].ToString(); }
                catch { }
                try { kpkhp.stanowPr = dr["StanowPr"].ToString(); }
                catch { }
                try { kpkhp.sysWynagr = dr["SysWynagr"].ToString(); }
                catch { }
                // A NULL Kalendarz gives an empty string, which fails to parse, so kalendarz stays
                // 0.
                try { kpkhp.kalendarz = Int32.Parse(dr["Kalendarz"].ToString()); }
                catch { }
                try { kpkhp.kodZawiesz = dr["KodZawiesz"].ToString(); }
                catch { }
                try { if (!dr.IsNull("DZawieszOd")) { kpkhp.dZawieszOd = DateTime.Parse(dr["DZawieszOd"].ToString()); } }
                catch { }
                try { if (!dr.IsNull("DZawieszDo")) { kpkhp.dZawieszDo = DateTime.Parse(dr["DZawieszDo"].ToString()); } }
                catch { }
                try { kpkhp.kodZwoln = dr["KodZwoln"].ToString(); }
                catch { }
                try { kpkhp.etat = dr["Etat"].ToString(); }
                catch { }
                try { kpkhp.miejsceWypl = dr["MiejsceWypl"].ToString(); }
                catch { }
                try { kpkhp.miejscePracy = dr["MiejscePracy"].ToString(); }
                catch { }
                try { kpkhp.nzZaklad = dr["NzZaklad"].ToString(); }
                catch { }
                try { kpkhp.nzKomorka = dr["NzKomorka"].ToString(); }
                catch { }
                try { kpkhp.nzStanowPr = dr["NzStanowPr"].ToString(); }
                catch { }
                try { kpkhp.nzSysWynagr = dr["NzSysWynagr"].ToString(); }
                catch { }
                try { kpkhp.nzKalendarz = dr["NzKalendarz"].ToString(); }
                catch { }
                try { kpkhp.nzMiejsceWypl = dr["NzMiejsceWypl"].ToString(); }
                catch { }
                try { kpkhp.oper = dr["Oper"].ToString(); }
                catch { }
                // DataCzas has no IsNull check; a NULL value fails to parse and the field keeps
                // its default.
                try { kpkhp.dataCzas = DateTime.Parse(dr["DataCzas"].ToString()); }
                catch { }
                return kpkhp;
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// Returns the index of the first row in dt whose four key columns, compared as text, equal
        /// those of x. It returns -1 when x is null or no row matches.
        /// </summary>
        public static int SzukajPozWDT(KPKHP x, DataTable dt)
        {
            if (x != null)
            {
                int i = 0;
                for (; i < dt.Rows.Count; i++)
                {
                    // DataZmiany is compared through ToString on both sides. This only matches
                    // when the column holds a DateTime formatted the same way as x.dataZmiany,
                    // time part included.
                    if ((dt.Rows[i]["DataZmiany"].ToString() == x.dataZmiany.ToString()) && (dt.Rows[i]["NrEwid"].ToString() == x.nrEwid.ToString()) && (dt.Rows[i]["TypUmowy"].ToString() == x.typUmowy.ToString()) && (dt.Rows[i]["NrUmowy"].ToString() == x.nrUmowy.ToString()))
                    {
                        break;
                    }
                }
                if (i != dt.Rows.Count)
                {
                    return i;
                }
                return -1;
            }
            return -1;
        }
        /// <summary>
        /// Returns the first row whose named column, as text, equals wartKolumny, converted through
        /// DataRow2KPKHP. No match, an unknown column name or any other exception gives null.
        /// </summary>
        public static KPKHP SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
        {
            try
            {
                int i = 0;
                for (; i < dt.Rows.Count; i++)
                {
                    if (dt.Rows[i][nazwaKolumny].ToString() == wartKolumny)
                    {
                        break;
                    }
                }
                if (i == dt.Rows.Count)
                {
                    return null;
                }
                return (DataRow2KPKHP(dt.Rows[i]));
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// The IKlasaDziedzinowa members ignore the key and return fixed values: null here, false
        /// for I_SprawdzPoprawnosc, and empty strings for I_PobierzOpis and I_DajKlucz.
        /// </summary>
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
    }

}
