/*
 * Static helpers that find, delete, load and refresh rows of an IKPKHPInfraTable, a DataTable
 * keyed by NrEwid, TypUmowy, NrUmowy and DataZmiany. Lookups and deletions build DataTable filter
 * expressions from the key values, with dates placed between # signs by
 * XKPCustomFormat.ShortDate4Expression. PobierzRekord works as a cache: it returns a row already
 * in the table, or creates one, fills it once from a KPKHP object through AktualizujRekord, adds
 * it and accepts changes. AktualizujPobierzRekord uses that path and then copies a given KPKHP
 * over the row. Each delete helper ends with AcceptChanges, so removed rows leave the table at
 * once instead of staying as pending deletions.
 */
using System;
using System.Linq;
using System.Data;

using Infra.GarmeTor.XKP.Dziedzinowa;
using Infra.GarmeTor.XKP;
using Infra.GarmeTor.XKP.Pomocnicze;

namespace Infra.KP.Dziedzinowa
{
    /// <summary>
    /// Klasa dodatkowa dla KPKHPInfraTable
    /// </summary>
    public static class KPKHPInfraTable
    {
        /// <summary>
        /// Sort used by WyszukajZapisDataZmiany: within one contract the newest DataZmiany comes
        /// first, so the first selected row is the latest change.
        /// </summary>
        public static readonly string SortDataZmianyDESC =
            "NrEwid, TypUmowy, NrUmowy, DataZmiany DESC";

        /// <summary>
        /// Wyszukanie rekordu dla danej umowy na datę zmiany lub wcześniejszą
        /// </summary>
        /// <param name="kpkupic"></param>
        /// <param name="datazmiany"></param>
        /// <param name="table"></param>
        /// <returns></returns>
        public static IKPKHPRow WyszukajZapisDataZmiany(KPKUPiC kpkupic, string maskatypzmiany, DateTime datazmiany, IKPKHPInfraTable table)
        {
            // A null contract gives null instead of a filter built from its fields.
            if (kpkupic == null) { return null; }

            DataRow[] zastaw;

            // The LIKE test is reversed: the mask is the value and the row's TypZmiany column is
            // the pattern, so a row matches when its TypZmiany occurs inside maskatypzmiany; for
            // example a mask of "ZP" matches rows whose TypZmiany is "Z" or "P". The DataZmiany <=
            // test keeps changes on or before datazmiany.
            zastaw = table.Select(table.NrEwidColumn.ColumnName + "=" + kpkupic.nrEwid.ToString("0")
                + " and " + table.TypUmowyColumn.ColumnName + "='" + kpkupic.typUmowy + "'"
                + " and " + table.NrUmowyColumn.ColumnName + "='" + kpkupic.nrUmowy + "'"
                + " and '" + maskatypzmiany + "' like '*'+" + table.TypZmianyColumn.ColumnName + "+'*'"
                + " and " + table.DataZmianyColumn.ColumnName + "<=#" + XKPCustomFormat.ShortDate4Expression(datazmiany) + "#",
                KPKHPInfraTable.SortDataZmianyDESC);

            IKPKHPRow row = null;
            // Because of the descending sort, index 0 is the most recent change not later than
            // datazmiany; with no match the result stays null.
            if (zastaw.Length != 0) { row = zastaw[0] as IKPKHPRow; }

            return row;
        }

        /// <summary>
        /// Usunięcie zapisu na podstawie kluczy
        /// </summary>
        /// <param name="nrewid"></param>
        /// <param name="typumowy"></param>
        /// <param name="nrumowy"></param>
        /// <param name="datazmiany"></param>
        /// <param name="table"></param>
        public static void UsunZapis(int nrewid, string typumowy, string nrumowy, DateTime datazmiany, IKPKHPInfraTable table)
        {
            DataRow[] zastaw;
            // Matches one exact DataZmiany, and every row sharing that full key is removed.
            zastaw = table.Select(table.NrEwidColumn.ColumnName + "=" + nrewid.ToString("0")
                + " and " + table.TypUmowyColumn.ColumnName + "='" + typumowy + "'"
                + " and " + table.NrUmowyColumn.ColumnName + "='" + nrumowy + "'"
                + " and " + table.DataZmianyColumn.ColumnName + "=#"
                + XKPCustomFormat.ShortDate4Expression(datazmiany) + "#");
            foreach (DataRow rowoficial in zastaw)
            {
                // Delete followed by the row's AcceptChanges takes the row out of the table now,
                // so no deletion is left for a later save.
                rowoficial.Delete();
                rowoficial.AcceptChanges();
            }
            // Accepts every pending change in the table, not just these deletions.
            table.AcceptChanges();
        }

        /// <summary>
        /// Usunięcie zapisów dla osoby
        /// </summary>
        /// <param name="nrewid"></param>
        /// <param name="table"></param>
        public static void UsunZapisyOsoby(int nrewid, IKPKHPInfraTable table)
        {
            DataRow[] foundrecords;
            string selectexpr;

            // No contract or date filter: every row of this NrEwid, across all contracts, is
            // removed.
            selectexpr = table.NrEwidColumn.ColumnName + "=" + nrewid.ToString();
            foundrecords = table.Select(selectexpr);
            foreach (DataRow foundrecord in foundrecords)
            {
                foundrecord.Delete();
                foundrecord.AcceptChanges();
            }
            table.AcceptChanges();
        }

        /// <summary>
        /// Usunięcie zapisów dla umowy
        /// </summary>
        /// <param name="nrewid"></param>
        /// <param name="typumowy"></param>
        /// <param name="nrumowy"></param>
        /// <param name="table"></param>
        public static void UsunZapisyUmowy(int nrewid, string typumowy, string nrumowy, IKPKHPInfraTable table)
        {
            DataRow[] foundrecords;
            string selectexpr;

            // Same filter as UsunZapis without the date, so all changes of the contract are
            // removed.
            selectexpr = table.NrEwidColumn.ColumnName + "=" + nrewid.ToString()
            + " and " + table.TypUmowyColumn.ColumnName + "='" + typumowy + "'"
            + " and " + table.NrUmowyColumn.ColumnName + "='" + nrumowy + "'";

            foundrecords = table.Select(selectexpr);
            foreach (DataRow foundrecord in foundrecords)
            {
                foundrecord.Delete();
                foundrecord.AcceptChanges();
            }
            table.AcceptChanges();
        }

        /// <summary>
        /// Pobranie rekordu lub utworzenie jeżeli go nie ma
        /// </summary>
        /// <param name="nrewid"></param>
        /// <param name="typumowy"></param>
        /// <param name="nrumowy"></param>
        /// <param name="datazmiany"></param>
        /// <param name="table"></param>
        /// <returns></returns>
        public static IKPKHPRow PobierzRekord(int nrewid, string typumowy, string nrumowy, DateTime datazmiany, IKPKHPInfraTable table, bool loadfromdb)
        {
            Boolean mustaccept = false;
            DataRow dt = null;

            // An existing row is reused; a missing key leads to a new row that is not yet in the
            // table.
            IKPKHPRow row = table.FindNrEwidTypUmowyNrUmowyDataZmiany(nrewid, typumowy, nrumowy, datazmiany);
            KPKHP kpkhp = null;
            if (row == null)
            {
                row = table.NewKPKHPInfraRow();
                row.TypUmowy = typumowy;
                row.NrEwid = nrewid;
                row.NrUmowy = nrumowy;
                row.DataZmiany = datazmiany;
            }
            if (row == null) { return null; }
            // _Loaded marks rows already filled from the domain object; such rows come back as
            // they are, without another DajObiekt call.
            if (!row._Loaded)
            {
                // TypUmowy is passed as its first character, so typumowy must not be empty.
                kpkhp = KPKHP.DajObiekt(row.NrEwid, row.TypUmowy[0], row.NrUmowy, row.DataZmiany);
                // A new KPKHP is built when loadfromdb is true; otherwise a key that DajObiekt
                // does not return leaves the row with just its key fields.
                if (kpkhp == null & loadfromdb)
                {
                    kpkhp = new KPKHP(row.NrEwid, row.TypUmowy[0], row.NrUmowy, row.DataZmiany);
                }
                if (kpkhp != null) { KPKHPInfraTable.AktualizujRekord(kpkhp, row); }
                // Set even when no object was found, so the row is not looked up again.
                row._Loaded = true;
                mustaccept = true;
            }
            if (mustaccept)
            {
                dt = row.RefDataRow;
                // A new row is attached only after being filled; the accepts that follow leave it
                // Unchanged instead of Added.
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
        /// <param name="obiekt"></param>
        /// <param name="table"></param>
        public static void AktualizujPobierzRekord(KPKHP kpkhp_ref, IKPKHPInfraTable table, bool loadfromdb)
        {
            // Runs the load-or-create path first, then overwrites the row with kpkhp_ref, so the
            // passed object's values replace whatever DajObiekt supplied.
            IKPKHPRow row = PobierzRekord(kpkhp_ref.nrEwid, kpkhp_ref.typUmowy.ToString(),
                kpkhp_ref.nrUmowy, kpkhp_ref.dataZmiany, table, loadfromdb);
            if (row != null)
            {
                KPKHPInfraTable.AktualizujRekord(kpkhp_ref, row);
            }
        }

        /// <summary>
        /// Tylko aktualizacja rekordu
        /// </summary>
        /// <param name="row"></param>
        /// <param name="obiekt"></param>
        /// <param name="table"></param>
        public static void AktualizujRekord(KPKHP kpkhp_ref, IKPKHPRow row)
        {
            // Key columns are written too, so the row mirrors the object including its key.
            row.TypUmowy = kpkhp_ref.typUmowy.ToString();
            row.NrEwid = kpkhp_ref.nrEwid;
            row.NrUmowy = kpkhp_ref.nrUmowy;
            row.KodUmowy = kpkhp_ref.kodUmowy;
            row.DataZmiany = kpkhp_ref.dataZmiany;
            row.TypZmiany = kpkhp_ref.typZmiany.ToString();

            row.DataUmowy = kpkhp_ref.dataUmowy;

            // Dates not after XKPConst.DataMinimalna are stored as DBNull instead of that value;
            // DataZakoncz follows the same rule below.
            if (kpkhp_ref.dataWazn <= XKPConst.DataMinimalna)
            {
                row["dataWazn"] = System.DBNull.Value;
            }
            else
            {
                row.DataWazn = kpkhp_ref.dataWazn;
            }

            row.KodZwoln = kpkhp_ref.kodZwoln;

            if (kpkhp_ref.dataZakoncz <= XKPConst.DataMinimalna)
            {
                row["DataZakoncz"] = System.DBNull.Value;
            }
            else
            {
                row.DataZakoncz = kpkhp_ref.dataZakoncz;
            }

            // An attached row is accepted here and again at the end, so the refresh leaves it
            // Unchanged; a detached row is skipped, since PobierzRekord accepts it after adding
            // it.
            if (row.RowState != DataRowState.Detached) { row.AcceptChanges(); }

            row.DataCzas = kpkhp_ref.dataCzas;
            row.DZawieszDo = kpkhp_ref.dZawieszDo;
            row.DZawieszOd = kpkhp_ref.dZawieszOd;

            row.Etat = kpkhp_ref.etat;
            row.Kalendarz = (short)kpkhp_ref.kalendarz;

            row.KodZawiesz = kpkhp_ref.kodZawiesz;
            row.Komorka = kpkhp_ref.komorka;
            row.MiejscePracy = kpkhp_ref.miejscePracy;
            row.MiejsceWypl = kpkhp_ref.miejsceWypl;
            row.NzKalendarz = kpkhp_ref.nzKalendarz;
            row.NzKomorka = kpkhp_ref.nzKomorka;
            row.NzMiejsceWypl = kpkhp_ref.nzMiejsceWypl;
            row.NzStanowPr = kpkhp_ref.nzStanowPr;
            row.NzSysWynagr = kpkhp_ref.nzSysWynagr;
            row.NzZaklad = kpkhp_ref.nzZaklad;
            row.Oper = kpkhp_ref.oper;
            row.StanowPr = kpkhp_ref.stanowPr;
            row.SysWynagr = kpkhp_ref.sysWynagr;
            row.Zaklad = kpkhp_ref.zaklad;

            if (row.RowState != DataRowState.Detached) { row.AcceptChanges(); }
        }
    }
}
