/*
 * Static helpers for an IKPLimityAbsPracInfraTable, whose rows are keyed by NrEwid, Rok, TypUmowy,
 * PodstDodat, KodSkl, DataUprawn and LpZapisu. Deleting, load-or-create and refresh follow the
 * same pattern as the other infra tables: PobierzRekord fills a row once from KPLimityAbsPrac
 * through AktualizujRekord, attaches it and accepts changes. The other methods query the table
 * with filter expressions: rows before a date, the row carrying the BOroku symbol, the nearest
 * entries before and after a date, the entry with the highest LpZapisu, and a yearly summary in
 * KPDaj_LimitP_Rok that adds rows by Akcja3 into KPLimitZalegly, KPLimitPrzyslugujacy and
 * KPLimitWykorzystany totals.
 */
namespace Infra.KP.Dziedzinowa
{
    using System;
    using System.Data;

    using Infra.GarmeTor.XKP.Dziedzinowa;
    using Infra.GarmeTor.XKP;
    using Infra.GarmeTor.XKP.Pomocnicze;
    using Infra.GarmeTor.XKP.StrukturyDanychKP;

    /// <summary>
    /// Klasa dodatkowa dla KPLimityAbsPracInfraTable
    /// </summary>
    public static class KPLimityAbsPracInfraTable
    {
        // Auxilliary procedures for InfraTable classes
        /// <summary>
        /// Usunięcie zapisów dla osoby
        /// </summary>
        /// <param name="nrewid"></param>
        /// <param name="table"></param>
        public static void UsunZapisyOsoby(int nrewid, IKPLimityAbsPracInfraTable table)
        {
            DataRow[] foundrecords;
            string selectexpr;

            // Every row of the person, across all years and contracts, is selected.
            selectexpr = table.NrEwidColumn.ColumnName + "="
               + nrewid.ToString();
            foundrecords = table.Select(selectexpr);
            foreach (DataRow foundrecord in foundrecords)
            {
                // Delete then the row's AcceptChanges takes each row out of the table immediately.
                foundrecord.Delete();
                foundrecord.AcceptChanges();
            }
        }

        /// <summary>
        /// Usunięcie zapisów dla umowy
        /// </summary>
        /// <param name="kpkupic"></param>
        /// <param name="table"></param>
        public static void UsunZapisyUmowy(KPKUPiC kpkupic,
            IKPLimityAbsPracInfraTable table)
        {
            DataRow[] foundrecords;
            string selectexpr;

            // typUmowy is converted with ToString, so its string form is compared with the
            // TypUmowy column.
            selectexpr = table.NrEwidColumn.ColumnName + "=" + kpkupic.nrEwid.ToString()
            + " and " + table.TypUmowyColumn.ColumnName + "='" + kpkupic.typUmowy.ToString() + "'"
            + " and " + table.NrUmowyColumn.ColumnName + "='" + kpkupic.nrUmowy + "'";

            foundrecords = table.Select(selectexpr);
            foreach (DataRow foundrecord in foundrecords)
            {
                foundrecord.Delete();
                foundrecord.AcceptChanges();
            }
            table.AcceptChanges();
        }

        /// <summary>
        /// Usunięcie zapisu podanego w formie obiektu
        /// </summary>
        /// <param name="kplimityabsprac"></param>
        /// <param name="table"></param>
        public static void UsunZapis(KPLimityAbsPrac kplimityabsprac_ref,
            IKPLimityAbsPracInfraTable table)
        {
            IKPLimityAbsPracRow row;

            // Looks up by the full seven-part key, so at most the one matching row is removed.
            row = table.FindNrEwidRokTypUmowyPodstDodatKodSklDataUprawnLpZapisu(
                kplimityabsprac_ref.nrEwid,
                kplimityabsprac_ref.rok,
                kplimityabsprac_ref.typUmowy.ToString(),
                kplimityabsprac_ref.podstDodat.ToString(),
                kplimityabsprac_ref.kodSkl,
                kplimityabsprac_ref.dataUprawn,
                kplimityabsprac_ref.lpZapisu);
            if (row != null)
            {
                // The row is only marked deleted; the table-wide AcceptChanges removes it, and
                // runs even when nothing was found.
                row.RefDataRow.Delete();
            }
            table.AcceptChanges();
        }

        /// <summary>
        /// Pobranie rekordu, jeżeli go nie ma utworzenie
        /// </summary>
        /// <param name="rok"></param>
        /// <param name="typumowy"></param>
        /// <param name="kodskl"></param>
        /// <param name="datauprawn"></param>
        /// <param name="lpzapisu"></param>
        /// <param name="table"></param>
        /// <returns></returns>
        public static IKPLimityAbsPracRow PobierzRekord(int nrewid, int rok, string typumowy,
            string podstdodatk, string kodskl, DateTime datauprawn, int lpzapisu,
            IKPLimityAbsPracInfraTable table, bool getinfrasql)
        {
            Boolean mustaccept = false;
            DataRow dt = null;

            // An existing row, loaded or not, is reused; a missing key gives a new detached row
            // holding only the key values.
            IKPLimityAbsPracRow row = table.FindNrEwidRokTypUmowyPodstDodatKodSklDataUprawnLpZapisu(nrewid,
                rok, typumowy, podstdodatk, kodskl, datauprawn, lpzapisu);
            KPLimityAbsPrac kplimityabsprac = null;

            if (row == null)
            {
                row = table.NewKPLimityAbsPracInfraRow();
                row.NrEwid = nrewid;
                row.Rok = rok;
                row.TypUmowy = typumowy;
                row.PodstDodat = podstdodatk;
                row.KodSkl = kodskl;
                row.DataUprawn = datauprawn;
                row.LpZapisu = lpzapisu;
            }
            if (row == null) { return null; }
            // Rows already marked _Loaded are returned as they are, so DajObiekt runs once per
            // row.
            if (!row._Loaded)
            {
                // TypUmowy and PodstDodat are passed as their first characters, so both must be
                // non-empty.
                kplimityabsprac = KPLimityAbsPrac.DajObiekt(
                    row.NrEwid, row.Rok, row.TypUmowy[0], row.PodstDodat[0], row.KodSkl,
                    row.DataUprawn, row.LpZapisu);
                // Only when getinfrasql is true is a new object built for a key that DajObiekt
                // does not return; otherwise kplimityabsprac can still be null, and then nothing
                // is copied into the row.
                if (kplimityabsprac == null & getinfrasql)
                {
                    kplimityabsprac = new KPLimityAbsPrac(row.NrEwid, row.Rok, row.TypUmowy[0], row.PodstDodat[0], row.KodSkl,
                    row.DataUprawn, row.LpZapisu);
                }
                if (kplimityabsprac != null)
                {
                    KPLimityAbsPracInfraTable.AktualizujRekord(kplimityabsprac, row);
                }
                // Marked loaded even when no object was found, so a failed lookup is not retried.
                row._Loaded = true;
                mustaccept = true;
            }
            if (mustaccept)
            {
                dt = row.RefDataRow;
                // Added to the table only after being filled; the accepts that follow leave it
                // Unchanged.
                if (row.RowState == DataRowState.Detached)
                {
                    table.Rows.Add(dt);
                }
                row.AcceptChanges();
                row.Table.AcceptChanges();
            }
            return row;
        }

        /// <summary>
        /// Aktualizacja rekordu na podstawine danych w obiekcie
        /// </summary>
        /// <param name="kplimityabsprac"></param>
        /// <param name="table"></param>
        public static void AktualizujPobierzRekord(KPLimityAbsPrac kplimityabsprac_ref,
            IKPLimityAbsPracInfraTable table, bool getinfrasql)
        {
            // Loads or creates the row for the object's key, then overwrites it with the object's
            // values, so kplimityabsprac_ref replaces anything DajObiekt supplied.
            IKPLimityAbsPracRow row = PobierzRekord(
                kplimityabsprac_ref.nrEwid,
                kplimityabsprac_ref.rok,
                kplimityabsprac_ref.typUmowy.ToString(),
                kplimityabsprac_ref.podstDodat.ToString(),
                kplimityabsprac_ref.kodSkl,
                kplimityabsprac_ref.dataUprawn,
                kplimityabsprac_ref.lpZapisu,
                table,
                getinfrasql);
            if (row != null)
            {
                KPLimityAbsPracInfraTable.AktualizujRekord(kplimityabsprac_ref, row);
            }
        }

        /// <summary>
        /// Tylko aktualizacja rekordu
        /// </summary>
        /// <param name="row"></param>
        /// <param name="kplimityabsprac"></param>
        /// <param name="table"></param>
        public static void AktualizujRekord(KPLimityAbsPrac kplimityabsprac_ref, IKPLimityAbsPracRow row)
        {
            // Every column, key included, is copied from the object; TypUmowy and PodstDodat are
            // stored through ToString.
            row.NrEwid = kplimityabsprac_ref.nrEwid;
            row.Rok = kplimityabsprac_ref.rok;
            row.PodstDodat = kplimityabsprac_ref.podstDodat.ToString();
            row.KodSkl = kplimityabsprac_ref.kodSkl;
            row.DataUprawn = kplimityabsprac_ref.dataUprawn;
            row.LpZapisu = kplimityabsprac_ref.lpZapisu;

            row.Akcja3 = kplimityabsprac_ref.akcja3;
            row.IlMcyZatrudn = kplimityabsprac_ref.ilMcyZatrudn;
            row.LimitDni = kplimityabsprac_ref.limitDni;
            row.LimitGodz = kplimityabsprac_ref.limitGodz;
            row.LimitNaZadanie = kplimityabsprac_ref.limitNaZadanie;
            row.NormaDob = kplimityabsprac_ref.normaDob;
            row.NrUmowy = kplimityabsprac_ref.nrUmowy;
            row.Opis = kplimityabsprac_ref.opis;
            row.TypUmowy = kplimityabsprac_ref.typUmowy.ToString();
            row.WymEtatu = kplimityabsprac_ref.wymEtatu;
            row.WymNabytyStaz = kplimityabsprac_ref.wymNabytyStaz;
            row.WymNabytyStazEtat = kplimityabsprac_ref.wymNabytyStazEtat;
            row.WymPrzysPropDni = kplimityabsprac_ref.wymPrzysPropDni;
            row.ZapisOperatora = kplimityabsprac_ref.zapisOperatora;
            row.CzyProporcja = kplimityabsprac_ref.czyProporcja;

            row.DataCzas = kplimityabsprac_ref.dataCzas;
            row.Oper = kplimityabsprac_ref.oper;

            // Only attached rows are accepted here, leaving them Unchanged; PobierzRekord accepts
            // detached ones after adding them.
            if (!(row.RowState == DataRowState.Detached))
            {
                row.AcceptChanges();
            }
        }

        /// <summary>
        /// Wybór rekordów dla osoby i umowy, ale do danej daty
        /// </summary>
        /// <param name="nrewid"></param>
        /// <param name="typumowy"></param>
        /// <param name="podstdodat"></param>
        /// <param name="datakonc"></param>
        /// <param name="source"></param>
        /// <returns></returns>
        public static DataRow[] WybierzLimityDataUprawn(int nrewid, string typumowy,
            string podstdodat, DateTime datakonc,
            IKPLimityAbsPracInfraTable source)
        {
            string sdt;

            // datakonc is formatted once for the strict less-than bound on DataUprawn.
            sdt = XKPCustomFormat.ShortDate4Expression(datakonc);

            // Rok is taken from the day before datakonc: when datakonc is the first day of a year,
            // that day falls in the previous year and that year's rows are selected; otherwise it
            // is datakonc's own year. No sort is given, so no order is imposed on the result.
            return source.Select(
               source.NrEwidColumn.ColumnName + "=" + nrewid.ToString()
               + " and " + source.TypUmowyColumn.ColumnName + "='" + typumowy + "'"
               + " and " + source.PodstDodatColumn.ColumnName + "='" + podstdodat + "'"
               + " and " + source.RokColumn.ColumnName + "=" + datakonc.AddDays(-1).Year.ToString("0")
               + " and " + source.DataUprawnColumn.ColumnName + "<#" + sdt + "#");
        }

        public static IKPLimityAbsPracRow FindDataUprawnBO(int nrewid, string typumowy,
            string podstdodat, string kodskl, DateTime datauprawn,
            IKPLimityAbsPracInfraTable source)
        {
            string sdt;
            DataRow[] zestaw;

            sdt = XKPCustomFormat.ShortDate4Expression(datauprawn);
            // Exact match on the key without LpZapisu, with Rok from datauprawn's year and Akcja3
            // equal to the BOroku symbol; with several matches the first of the unsorted result is
            // returned.
            zestaw = source.Select(
               source.NrEwidColumn.ColumnName + "=" + nrewid.ToString()
               + " and " + source.TypUmowyColumn.ColumnName + "='" + typumowy + "'"
               + " and " + source.PodstDodatColumn.ColumnName + "='" + podstdodat + "'"
               + " and " + source.KodSklColumn.ColumnName + "='" + kodskl + "'"
               + " and " + source.RokColumn.ColumnName + "=" + datauprawn.Year.ToString("0")
               + " and " + source.DataUprawnColumn.ColumnName + "=#" + sdt + "#"
               + " and " + source.Akcja3Column.ColumnName + "='"
               + ((SymbolOpis)TypZmianyLimityAbsencji.BOroku).Symbol + "'");
            IKPLimityAbsPracRow row = null;
            if (zestaw.Length != 0)
            {
                row = zestaw[0] as IKPLimityAbsPracRow;
            }
            return row;
        }

        public static IKPLimityAbsPracRow FindPoprzedDataUprawn(int nrewid, string typumowy,
            string podstdodat, string kodskl, DateTime datauprawn,
            IKPLimityAbsPracInfraTable source)
        {
            DataRow[] zastaw;
            string sortexpr;

            // Sorting by DataCzas descending makes the first match the most recently recorded row,
            // not the one with the latest DataUprawn.
            sortexpr = source.DataCzasColumn.ColumnName + " DESC";

            // Candidates lie strictly before datauprawn in any year; rows whose Akcja3 is 'BO' or
            // empty are left out.
            zastaw = source.Select(
                source.NrEwidColumn.ColumnName + "=" + nrewid.ToString("0")
                + " and " + source.TypUmowyColumn.ColumnName + "='" + typumowy + "'"
                + " and " + source.PodstDodatColumn.ColumnName + "='" + podstdodat + "'"
                + " and " + source.KodSklColumn.ColumnName + "='" + kodskl + "'"
                + " and " + source.DataUprawnColumn.ColumnName + "<#" + XKPCustomFormat.ShortDate4Expression(datauprawn) + "#"
                + " and " + source.Akcja3Column.ColumnName + "<>'BO'"
                + " and " + source.Akcja3Column.ColumnName + "<>''", sortexpr);
            IKPLimityAbsPracRow row = null;
            if (zastaw.Length != 0)
            {
                row = zastaw[0] as IKPLimityAbsPracRow;
            }
            return row;
        }

        public static IKPLimityAbsPracRow FindNastepnDataUprawn(int nrewid, string typumowy,
            string podstdodat, string kodskl, DateTime datauprawn,
            IKPLimityAbsPracInfraTable source)
        {
            DataRow[] zastaw;
            string sortexpr;

            // Ascending DataCzas makes the first match the earliest recorded row.
            sortexpr = source.DataCzasColumn.ColumnName + " ASC";

            // Unlike FindPoprzedDataUprawn, this search stays within datauprawn's year through Rok
            // and takes rows strictly after the date.
            zastaw = source.Select(
                source.NrEwidColumn.ColumnName + "=" + nrewid.ToString("0")
                + " and " + source.TypUmowyColumn.ColumnName + "='" + typumowy + "'"
                + " and " + source.PodstDodatColumn.ColumnName + "='" + podstdodat + "'"
                + " and " + source.KodSklColumn.ColumnName + "='" + kodskl + "'"
                + " and " + source.DataUprawnColumn.ColumnName + ">#" + XKPCustomFormat.ShortDate4Expression(datauprawn) + "#"
                + " and " + source.RokColumn.ColumnName + "=" + datauprawn.Year.ToString("0")
                + " and " + source.Akcja3Column.ColumnName + "<>'BO'"
                + " and " + source.Akcja3Column.ColumnName + "<>''", sortexpr);
            IKPLimityAbsPracRow row = null;
            if (zastaw.Length != 0)
            {
                row = zastaw[0] as IKPLimityAbsPracRow;
            }
            return row;
        }

        /// <summary>
        /// Pobranie zapisu ostatniego zapisu - największy numer LP czyli najpóżniejszy czas
        /// </summary>
        /// <param name="nrewid"></param>
        /// <param name="rok"></param>
        /// <param name="typumowy"></param>
        /// <param name="podstdodatk"></param>
        /// <param name="kodskl"></param>
        /// <param name="datauprawn"></param>
        /// <param name="source"></param>
        /// <returns></returns>
        public static IKPLimityAbsPracRow PobierzRekordOstatniLp(int nrewid, int rok, string typumowy,
            string podstdodatk, string kodskl, DateTime datauprawn,
            IKPLimityAbsPracInfraTable source)
        {
            DataRow[] zastaw;

            // Exact day and key without LpZapisu; sorting by LpZapisu descending puts the highest
            // entry first, so of entries 1, 2 and 3 the row with 3 is returned.
            zastaw = source.Select(
                source.NrEwidColumn.ColumnName + "=" + nrewid.ToString("0")
                + " and " + source.RokColumn.ColumnName + "=" + rok.ToString("0")
                + " and " + source.TypUmowyColumn.ColumnName + "='" + typumowy + "'"
                + " and " + source.PodstDodatColumn.ColumnName + "='" + podstdodatk + "'"
                + " and " + source.KodSklColumn.ColumnName + "='" + kodskl + "'"
                + " and " + source.DataUprawnColumn.ColumnName + "=#" + XKPCustomFormat.ShortDate4Expression(datauprawn) + "#",
                "LpZapisu DESC");
            IKPLimityAbsPracRow row = null;
            if (zastaw.Length != 0)
            {
                row = zastaw[0] as IKPLimityAbsPracRow;
            }
            return row;
        }

        public static KPLimitAbsStan KPDaj_LimitP_Rok(int nrewid, string typumowy, string podstdodatk,
            string kodskl, int rok, IKPLimityAbsPracInfraTable source)
        {
            DataRow[] zastaw;
            string selectexpr;

            // Trailing spaces are stripped so the filter compares the bare code; kodskl must not
            // be null.
            kodskl = kodskl.TrimEnd();

            selectexpr = source.NrEwidColumn.ColumnName + "=" + nrewid.ToString("0")
                + " and " + source.RokColumn.ColumnName + "=" + rok.ToString("0")
                + " and " + source.KodSklColumn.ColumnName + "='" + kodskl + "'"
                + " and " + source.TypUmowyColumn.ColumnName + "='" + typumowy + "'"
                + " and " + source.PodstDodatColumn.ColumnName + "='" + podstdodatk + "'";

            zastaw = source.Select(selectexpr);

            // No rows for the year gives null instead of an empty summary.
            if (zastaw.Length < 1) { return null; }

            // One WymiarCzasuHMS is reused for every row: LimitGodz is loaded through InfraSqlHM
            // and read back as DecimalHM, which is then added to the matching total.
            WymiarCzasuHMS wymczhm;
            wymczhm = new WymiarCzasuHMS();

            KPLimitAbsStan wymlimit = new KPLimitAbsStan();
            KPLimitZalegly zaleglylim;
            zaleglylim = new KPLimitZalegly();
            KPLimitPrzyslugujacy przyslugujlim;
            przyslugujlim = new KPLimitPrzyslugujacy();
            KPLimitWykorzystany wykorzystanylim;
            wykorzystanylim = new KPLimitWykorzystany();

            foreach (IKPLimityAbsPracRow foundrow in zastaw)
            {
                // Rows carrying the BOroku symbol add their days and hours to the KPLimitZalegly
                // totals.
                if (foundrow.Akcja3 == ((SymbolOpis)TypZmianyLimityAbsencji.BOroku).Symbol)
                {
                    zaleglylim.LimitZalegDni += foundrow.LimitDni;
                    wymczhm.InfraSqlHM = foundrow.LimitGodz;
                    zaleglylim.LimitZalegGodziny.DecimalHM += wymczhm.DecimalHM;
                }
                // Rows whose Akcja3 is neither the BOroku nor the Ekwiwalent symbol add days,
                // hours and LimitNaZadanie to the KPLimitPrzyslugujacy totals; & evaluates both
                // comparisons every time.
                if (foundrow.Akcja3 != ((SymbolOpis)TypZmianyLimityAbsencji.BOroku).Symbol
                    & foundrow.Akcja3 != ((SymbolOpis)TypZmianyLimityAbsencji.Ekwiwalent).Symbol)
                {
                    przyslugujlim.LimitPrzyslDni += foundrow.LimitDni;
                    wymczhm.InfraSqlHM = foundrow.LimitGodz;
                    przyslugujlim.LimitPrzyslGodziny.DecimalHM += wymczhm.DecimalHM;
                    przyslugujlim.LimitPrzyslNZ += foundrow.LimitNaZadanie;
                }
                // Rows carrying the Ekwiwalent symbol add days, hours and LimitNaZadanie to the
                // KPLimitWykorzystany totals.
                if (foundrow.Akcja3 == ((SymbolOpis)TypZmianyLimityAbsencji.Ekwiwalent).Symbol)
                {
                    wykorzystanylim.LimitWykorzDni += foundrow.LimitDni;
                    wymczhm.InfraSqlHM = foundrow.LimitGodz;
                    wykorzystanylim.LimitWykorzGodziny.DecimalHM += wymczhm.DecimalHM;
                    wykorzystanylim.LimitWykorzNZ += foundrow.LimitNaZadanie;
                }
            }
            // Totals start from whatever the KPLimit constructors set and are attached to the
            // result only after all rows are summed.
            wymlimit.Przyslugujacy = przyslugujlim;
            wymlimit.Wykorzystany = wykorzystanylim;
            wymlimit.Zalegly = zaleglylim;

            return wymlimit;
        }
    }
}
