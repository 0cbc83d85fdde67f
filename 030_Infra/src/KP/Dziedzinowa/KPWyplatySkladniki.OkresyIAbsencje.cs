/*
 * Runs static queries over payroll component rows (KPWyplatySkladniki) through the shared baza
 * object, and either fills a DataSet passed in by the caller or reads the rows into arrays. Each
 * call passes its parameters as one flat object array of value, DbType and size triples, matched
 * in order to @0, @1 and so on. Several queries join components to the payroll register on the
 * five key columns OkresO, RejestrLP, RokObrach, McObrach and NrListy. The last method builds its
 * WHERE clause piece by piece from report conditions and adds only the filters that apply, while
 * its parameter array always carries all eight values.
 */
namespace Infra.KP.Dziedzinowa {
    public partial class KPWyplatySkladniki : Infra.Standardy.IKlasaDziedzinowa {
        /// <summary>
        /// Returns each distinct pair of employee number and register payout date for components
        /// with the given code in a settlement year and month, filled into the caller's DataSet
        /// under the table name KPWyplatySkladniki. The same ds is returned, so a caller can chain
        /// calls or reuse a DataSet that already holds tables.
        /// </summary>
        public static System.Data.DataSet DajUnikalneNrEwidIDatayWyplatyDlaRokMiesKodSkl(System.Data.DataSet ds, int rok, int mies, string kodSkl) {
            string polecenie = "SELECT\tDISTINCT Skl.NrEwid, Rej.DataWyplaty\r\n" +
                "FROM\tKpWyplatySkladniki Skl\r\n" +
                "INNER JOIN\tKPWyplatyRejestr Rej\r\n" +
                "\tON\tRej.OkresO = Skl.OkresO\r\n" +
                "\tAND\tRej.RejestrLP = Skl.RejestrLP\r\n" +
                "\tAND\tRej.RokObrach = Skl.RokObrach\r\n" +
                "\tAND\tRej.McObrach = Skl.McObrach\r\n" +
                "\tAND\tRej.NrListy = Skl.NrListy\r\n" +
                "WHERE\tSkl.RokObrach  = @0\r\n" +
                "\tAND\tSkl.McObrach = @1\r\n" +
                "\tAND\tSkl.KodSkPl = @2";
            // The size of @2 is kodSkl.Length, so a null kodSkl throws before the query runs.
            baza.PolDajDS_DA(polecenie, "KPWyplatySkladniki", ds, new System.Object[] {
                        rok,
                        System.Data.DbType.Int32,
                        4,
                        mies,
                        System.Data.DbType.Int32,
                        4,
                        kodSkl,
                        System.Data.DbType.String,
                        kodSkl.Length});
            return ds;
        }

        /// <summary>
        /// Lists the distinct due periods (year, month, quarter) of one component code on one
        /// payroll list, identified by the five register key columns.
        /// </summary>
        public static Infra.GarmeTor.XKP.StrukturyDanychKP.OkresNaleznyRokMiesiacKwartal[] DajOkresyNaleznySkladnikaNaLiscie(int okresO, char rejestrLP, int rok, int miesiac, int nrListy, string kodSkPl) {
            string polecenie = "SELECT\tDISTINCT RokNalezny, McNalezny, KwartalNalezny\r\n" +
                "FROM\tKPWyplatySkladniki\r\n" +
                "WHERE\tOkresO = @0\r\n" +
                "\tAND\tRejestrLP = @1\r\n" +
                "\tAND\tRokObrach = @2\r\n" +
                "\tAND\tMcObrach = @3\r\n" +
                "\tAND\tNrListy = @4\r\n" +
                "\tAND KodSkPl = @5";
            System.Collections.Generic.List<Infra.GarmeTor.XKP.StrukturyDanychKP.OkresNaleznyRokMiesiacKwartal> lst = new System.Collections.Generic.List<Infra.GarmeTor.XKP.StrukturyDanychKP.OkresNaleznyRokMiesiacKwartal>();
            using (System.Data.IDataReader czyt = baza.PolDajDataReader(polecenie, new System.Object[] {
                            okresO,
                            System.Data.DbType.Int16,
                            2,
                            rejestrLP,
                            System.Data.DbType.AnsiStringFixedLength,
                            1,
                            rok,
                            System.Data.DbType.Int16,
                            2,
                            miesiac,
                            System.Data.DbType.Int16,
                            2,
                            nrListy,
                            System.Data.DbType.Int16,
                            2,
                            kodSkPl,
                            System.Data.DbType.AnsiString,
                            kodSkPl.Length})) {
                // DISTINCT in the query means each year, month and quarter combination appears
                // once in the result array.
                while (czyt.Read()) {
                    Infra.GarmeTor.XKP.StrukturyDanychKP.OkresNaleznyRokMiesiacKwartal wsp = new Infra.GarmeTor.XKP.StrukturyDanychKP.OkresNaleznyRokMiesiacKwartal();
                    // The columns are read with GetInt16, so they must be smallint in the
                    // database; a NULL column leaves that property at whatever the new instance
                    // already holds.
                    if ( (!(czyt.IsDBNull(0))) ) {
                        wsp.Rok = ((int?)(czyt.GetInt16(0)));
                    }
                    if ( (!(czyt.IsDBNull(1))) ) {
                        wsp.Miesiac = ((int?)(czyt.GetInt16(1)));
                    }
                    if ( (!(czyt.IsDBNull(2))) ) {
                        wsp.Kwartal = ((int?)(czyt.GetInt16(2)));
                    }
                    lst.Add(wsp);
                }
            }
            // Returns an empty array, never null, when nothing matches.
            return lst.ToArray();
        }

        /// <summary>
        /// Loads every column of both tables for absence components on 'P' registers in a
        /// settlement year. It keeps only rows with a positive absence number, a component code
        /// starting with 'A' and a component type in XSlSkPl starting with 'C'.
        /// </summary>
        public static System.Data.DataSet DajDaneProceduraNaprawczaDniGodzRoboczeAbsencjiChor(int rok, System.Data.DataSet ds) {
            string polecenie = "SELECT * \r\n" +
                "FROM KpWyplatySkladniki ws\r\n" +
                "INNER JOIN XSlSkPl pl\r\n" +
                "\tON ws.KodSkPl = pl.KodSkl\r\n" +
                "WHERE\tws.RejestrLP = \'P\'\r\n" +
                "\tAND\tws.RokObrach = @0\r\n" +
                "\tAND\tws.NrAbsencji IS NOT NULL\r\n" +
                "\tAND ws.NrAbsencji > 0\r\n" +
                "\tAND LEFT(ws.KodSkPl, 1) = \'A\'\r\n" +
                "\tAND LEFT(pl.TypSkPl, 1) = \'C\'";
            // Because of SELECT * over the join, the filled table holds the XSlSkPl columns next
            // to the component columns.
            baza.PolDajDS_DA(polecenie, "KPWyplatySkladniki", ds, new System.Object[] {
                        rok,
                        System.Data.DbType.Int32,
                        4});
            return ds;
        }

        /// <summary>
        /// Fills the typed export DataSet's KpWyplatySkladniki table with rows from one payroll
        /// list whose component code has a non-empty KodZusP under dictionary 'A' below '200'. This
        /// is the absence-code split used for the RSA3 report variant.
        /// </summary>
        public static Infra.KP.ExportZUS.DSExportZus DajWierszeDlaAbsencji_ExportZusRaportRSA3(Infra.KP.ExportZUS.DSExportZus ds, int pOkresO, char pRejestrLP, int pRokObrach, int pMcObrach, int pNrListy) {
            string polecenie = "SELECT       *\r\n" +
            "                  FROM      KpWyplatySkladniki\r\n" +
            "                  WHERE     OkresO=@0 AND RejestrLP=@1 AND RokObrach=@2 AND McObrach=@3 AND NrListy=@4 \r\n" +
            "                            AND (KodSkPl IN\r\n" +
            "                             (SELECT        KodSkl\r\n" +
            "                               FROM            XSlSkPl\r\n" +
            "                               WHERE        (KodZusP IS NOT NULL) AND (KodZusP <> \'\') AND (SySlowSkPl = \'A\') AND (KodZusP < \'200\')))";
            try {
                baza.PolDajDS_DA(polecenie, ds.KpWyplatySkladniki.TableName, ((System.Data.DataSet)(ds)), new System.Object[] {
                            pOkresO,
                            System.Data.DbType.Int16,
                            16,
                            pRejestrLP,
                            System.Data.DbType.StringFixedLength,
                            1,
                            pRokObrach,
                            System.Data.DbType.Int16,
                            16,
                            pMcObrach,
                            System.Data.DbType.Int16,
                            16,
                            pNrListy,
                            System.Data.DbType.Int16,
                            16});
            }
            catch (System.Exception) {
                throw;
            }
            return ds;
        }

        /// <summary>
        /// Takes the same list and key parameters as the RSA3 variant but selects the other group:
        /// dictionary 'A' codes with KodZusP above '200', plus every code in dictionary 'Z' that
        /// has a non-empty KodZusP.
        /// </summary>
        public static Infra.KP.ExportZUS.DSExportZus DajWierszeDlaAbsencji_ExportZusRaportRSA5(Infra.KP.ExportZUS.DSExportZus ds, int pOkresO, char pRejestrLP, int pRokObrach, int pMcObrach, int pNrListy) {
            string polecenie = "SELECT       *\r\n" +
            "                  FROM      KpWyplatySkladniki\r\n" +
            "                  WHERE     OkresO=@0 AND RejestrLP=@1 AND RokObrach=@2 AND McObrach=@3 AND NrListy=@4 \r\n" +
            "                            AND (\r\n" +
            "                            KodSkPl IN\r\n" +
            "                                  (SELECT        KodSkl\r\n" +
            "                                  FROM            XSlSkPl\r\n" +
            "                                  WHERE        (KodZusP IS NOT NULL) AND (KodZusP <> \'\') AND ((SySlowSkPl = \'A\' AND KodZusP > \'200\') OR (SySlowSkPl = \'Z\'))\r\n" +
            "                                  ) \r\n" +
            "                              )";
            try {
                baza.PolDajDS_DA(polecenie, ds.KpWyplatySkladniki.TableName, ((System.Data.DataSet)(ds)), new System.Object[] {
                            pOkresO,
                            System.Data.DbType.Int16,
                            16,
                            pRejestrLP,
                            System.Data.DbType.StringFixedLength,
                            1,
                            pRokObrach,
                            System.Data.DbType.Int16,
                            16,
                            pMcObrach,
                            System.Data.DbType.Int16,
                            16,
                            pNrListy,
                            System.Data.DbType.Int16,
                            16});
            }
            catch (System.Exception) {
                throw;
            }
            return ds;
        }

        /// <summary>
        /// Matches DajUnikalneNrEwidIDatayWyplatyDlaRokMiesKodSkl, except that it picks rows by the
        /// year and month of the register's DataWyplaty instead of the settlement year and month of
        /// the component.
        /// </summary>
        public static System.Data.DataSet DajUnikalneNrEwidIDatayWyplatyDlaRokMiesKodSkl_RCA(System.Data.DataSet ds, int rok, int mies, string kodSkl) {
            string polecenie = "SELECT\tDISTINCT Skl.NrEwid, Rej.DataWyplaty\r\n" +
            "FROM\tKpWyplatySkladniki Skl\r\n" +
            "INNER JOIN\tKPWyplatyRejestr Rej\r\n" +
            "\tON\tRej.OkresO = Skl.OkresO\r\n" +
            "\tAND\tRej.RejestrLP = Skl.RejestrLP\r\n" +
            "\tAND\tRej.RokObrach = Skl.RokObrach\r\n" +
            "\tAND\tRej.McObrach = Skl.McObrach\r\n" +
            "\tAND\tRej.NrListy = Skl.NrListy\r\n" +
            "WHERE\tYear(rej.DataWyplaty)  = @0\r\n" +
            "\tAND\tMonth(rej.DataWyplaty) = @1\r\n" +
            "\tAND\tSkl.KodSkPl = @2";
            baza.PolDajDS_DA(polecenie, "KPWyplatySkladniki", ds, new System.Object[] {
                        rok,
                        System.Data.DbType.Int32,
                        4,
                        mies,
                        System.Data.DbType.Int32,
                        4,
                        kodSkl,
                        System.Data.DbType.String,
                        kodSkl.Length});
            return ds;
        }

        /// <summary>
        /// Returns the distinct year and month in which linked contracts ended, for payouts
        /// matching the report conditions, when that month comes strictly before rokMiesiac. The
        /// contract is found through KPKUPIC by contract type, employee number and NrUmowyWyplaty.
        /// </summary>
        public static Infra.Typy.RokMiesiac[] DajMiesiaceZakonczeniaUmowyWyplatyJezeliPrzedWarunkami(Infra.KP.RaportyPlacowe.WarunkiWydruku warunki, Infra.Typy.RokMiesiac rokMiesiac, string[] kodySkladnikow) {
            string filtrKodowSkladnikow = string.Empty;
            // A null kodySkladnikow means no code filter. An empty array adds " AND 0 = 1", so the
            // query returns nothing.
            if ( (!(kodySkladnikow == null)) ) {
                if ( (kodySkladnikow.Length != 0) ) {
                    // Null codes become empty strings and single quotes are doubled before the
                    // codes are joined. For example, ["A1", "B'2"] gives " AND Skl.KodSkPl IN
                    // ('A1','B''2')".
                    filtrKodowSkladnikow = (" AND Skl.KodSkPl IN (\'" + (string.Join("\',\'", System.Linq.Enumerable.Select(kodySkladnikow, kod => (kod ?? string.Empty).Replace("\'", "\'\'"))) + "\')"));
                }
                else {
                    filtrKodowSkladnikow = " AND 0 = 1";
                }
            }
            string filtrListPlac = string.Empty;
            // A null ListyPlac adds no list filter. An empty one sets the always-false " AND 0 =
            // 1", which replaces any code filter built above, so again no rows are returned.
            if ( (!(warunki.ListyPlac == null)) ) {
                if ( (warunki.ListyPlac.Length != 0) ) {
                    System.Text.StringBuilder filtrListPlacZlaczony = new System.Text.StringBuilder();
                    // Each list becomes one parenthesised group of five key comparisons, and ") OR
                    // " closes the previous group before the next one opens. With two lists this
                    // gives "(a) OR (b", and the final ")" below closes the last group.
                    foreach (Infra.KP.ListaPlac.Rejestr.ListaPlacId lista in warunki.ListyPlac) {
                        if ( (filtrListPlacZlaczony.Length > 0) ) {
                            filtrListPlacZlaczony.Append(") OR ");
                        }
                        // RejestrLP is a char, so it is the only key quoted as text. The numeric
                        // keys are written straight into the SQL.
                        filtrListPlacZlaczony.Append("(Skl.OkresO = ").Append(lista.OkresO).Append(" AND Skl.RejestrLP = \'").Append(lista.RejestrLP.ToString().Replace("\'", "\'\'")).Append("\'")
                                    .Append(" AND Skl.RokObrach = ").Append(lista.RokObrach).Append(" AND Skl.McObrach = ").Append(lista.McObrach).Append(" AND Skl.NrListy = ").Append(lista.NrListy);
                    }
                    filtrListPlacZlaczony.Append(")");
                    filtrListPlac = (" AND (" + (filtrListPlacZlaczony.ToString() + ")"));
                }
                else {
                    filtrKodowSkladnikow = " AND 0 = 1";
                }
            }

            // The condition (@3 * 100 + @4) > year * 100 + month compares year-month numbers. For
            // month 5 of a year, a contract ending in month 3 of that year gives a smaller number
            // and is returned, while one ending in month 5 gives an equal number and is left out.
            string polecenie = "SELECT\tDISTINCT DATEPART(YEAR, Kupic.DataZakoncz) RokZakoncz, DATEPART(MONTH, Kupic.DataZakoncz) McZakoncz\r\n" +
                "FROM\tKPWyplatySkladniki Skl\r\n" +
                "INNER JOIN\tKPWyplatyRejestr Rej\r\n" +
                "\tON\tRej.OkresO = Skl.OkresO\r\n" +
                "\tAND\tRej.RejestrLP = Skl.RejestrLP\r\n" +
                "\tAND\tRej.RokObrach = Skl.RokObrach\r\n" +
                "\tAND\tRej.McObrach = Skl.McObrach\r\n" +
                "\tAND\tRej.NrListy = Skl.NrListy\r\n" +
                "LEFT OUTER JOIN KPKUPIC Kupic\r\n" +
                "\tON\tKupic.TypUmowy = Skl.TypUmowy\r\n" +
                "\tAND\tKupic.NrEwid = Skl.NrEwid\r\n" +
                "\tAND\tKupic.NrUmowy = Skl.NrUmowyWyplaty\r\n" +
                "WHERE\tKupic.DataZakoncz IS NOT NULL \r\n" +
                "\tAND (@3 * 100 + @4) > DATEPART(YEAR, kupic.DataZakoncz) * 100 + DATEPART(MONTH, Kupic.DataZakoncz)";
            // The value 'W' for RejestrLp or GrupaUmow means no filter on that column. Any other
            // value is compared through @0 or @1.
            if ( (warunki.RejestrLp != 'W') ) {
                polecenie = (polecenie + " AND Skl.RejestrLP = @0");
            }
            if ( (warunki.GrupaUmow != 'W') ) {
                polecenie = (polecenie + " AND Skl.PodstDodat = @1");
            }
            // Picks how the period is matched. Any other SumowanieWg value adds no period filter,
            // and @2, which holds SumowanieWg, is never referenced in the SQL.
            switch (warunki.SumowanieWg) {
                case 'N':
                    // Due-period matching: a row with a nonzero McNalezny must equal the month,
                    // while McNalezny = 0 marks a quarterly row that covers months (K-1)*3+1 to
                    // K*3. For example, KwartalNalezny 2 covers months 4 to 6, so month 5 matches.
                    polecenie = (polecenie 
                                + (" AND (Skl.RokNalezny = @3 \r\n" 
                                + ("            \t\t               AND (\r\n" 
                                + ("                                        (Skl.McNalezny <> 0 AND Skl.McNalezny = @4) \r\n" 
                                + ("            \t\t\t             OR (Skl.McNalezny = 0 AND @4 BETWEEN (Skl.KwartalNalezny - 1) * 3 + 1 AND Skl.KwartalNalezny * 3)\r\n" 
                                + "                                   )\r\n                              )")))));
                    break;
                case 'D':
                    // Payout-date matching uses @5 and @6, which the parameter array bounds with
                    // Math2.Max and Math2.Min of the report range and the month's PoczatekMiesiaca
                    // and KoniecMiesiaca.
                    polecenie = (polecenie + " AND\t(Rej.DataWyplaty BETWEEN @5 AND @6)");
                    break;
                case 'O':
                    // Settlement-period matching compares the settlement year and month directly
                    // with rokMiesiac.
                    polecenie = (polecenie + " AND (Skl.RokObrach = @3 AND Skl.McObrach = @4)");
                    break;
            }
            // @7 is referenced only when NrEwid has a value, but it is supplied through Wart and
            // Rozm either way.
            if (warunki.NrEwid.HasValue) {
                polecenie = (polecenie + " AND Skl.NrEwid = @7");
            }
            // The code and list filters come last, after the period and employee conditions.
            polecenie = (polecenie + (filtrKodowSkladnikow + filtrListPlac));
            System.Collections.Generic.List<Infra.Typy.RokMiesiac> lst = new System.Collections.Generic.List<Infra.Typy.RokMiesiac>();
            using (System.Data.IDataReader czyt = baza.PolDajDataReader(polecenie, new System.Object[] {
                            warunki.RejestrLp,
                            System.Data.DbType.AnsiString,
                            1,
                            warunki.GrupaUmow,
                            System.Data.DbType.AnsiString,
                            1,
                            warunki.SumowanieWg,
                            System.Data.DbType.AnsiString,
                            1,
                            rokMiesiac.Rok,
                            System.Data.DbType.Int16,
                            2,
                            rokMiesiac.Miesiac,
                            System.Data.DbType.Int16,
                            2,
                            Infra.Obliczenia.Math2.Max(warunki.OkresZestawieniaOd, rokMiesiac.PoczatekMiesiaca),
                            System.Data.DbType.DateTime,
                            4,
                            Infra.Obliczenia.Math2.Min(warunki.OkresZestawieniaDo, rokMiesiac.KoniecMiesiaca),
                            System.Data.DbType.DateTime,
                            4,
                            Wart<int>(warunki.NrEwid),
                            System.Data.DbType.Int32,
                            Rozm<int>(warunki.NrEwid)})) {
                while (czyt.Read()) {
                    // DATEPART returns int, which is why the values are read with GetInt32 before
                    // they are passed to the RokMiesiac constructor.
                    lst.Add(new Infra.Typy.RokMiesiac(czyt.GetInt32(0), czyt.GetInt32(1)));
                }
            }
            return lst.ToArray();
        }
    }
}
