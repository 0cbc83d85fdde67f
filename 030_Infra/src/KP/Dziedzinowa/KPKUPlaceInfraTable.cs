/*
 * Static helpers for an IKPKUPlaceInfraTable, whose rows are keyed by NrEwid, TypUmowy, NrUmowy,
 * DataZmiany and KodSkladn. Two methods build filter strings for Select, alongside a descending
 * sort string; the delete methods select by person or by contract and remove the matches.
 * PobierzRekord finds or creates a row, fills it once from KPKUPlace.DajObiekt through
 * AktualizujRekord, attaches it and accepts changes. AktualizujPobierzRekord then copies a given
 * KPKUPlace over that same row.
 */
namespace Infra.KP.Dziedzinowa
{
    using System;
    using System.Data;

    using Infra.GarmeTor.XKP.Dziedzinowa;
    using Infra.GarmeTor.XKP;
    using Infra.GarmeTor.XKP.Pomocnicze;

    /// <summary>
    /// Klasa dodatkowa dla KPKUPlaceInfraTable
    /// </summary>
    public static class KPKUPlaceInfraTable
    {
        /// <summary>
        /// Filter for all rows of one contract; with columns named like their properties, nrewid
        /// 15, typumowy "P" and nrumowy "7" give NrEwid=15 and TypUmowy='P' and NrUmowy='7'.
        /// </summary>
        public static string WyrazenieSELECTNrUmowy(IKPKUPlaceInfraTable table, int nrewid, string typumowy, string nrumowy)
        {
            string result;
            result = table.NrEwidColumn.ColumnName + "=" + nrewid.ToString()
                      + " and " + table.TypUmowyColumn.ColumnName + "='" + typumowy + "'"
                      + " and " + table.NrUmowyColumn.ColumnName + "='" + nrumowy + "'";
            return result;
        }

        /// <summary>
        /// Sort placing the newest DataZmiany first inside each contract.
        /// </summary>
        public static readonly string WyrazenieSORTDataZmianyDESC =
            "NrEwid, TypUmowy, NrUmowy, DataZmiany DESC";

        public static string WyrazenieSELECTNrUmowyDataZmiany(IKPKUPlaceInfraTable table, int nrewid,
            string typumowy, string nrumowy, DateTime datazmiany)
        {
            string result;

           // Extends the contract filter with an exact DataZmiany, written between # signs as
           // DataTable expressions require for dates.
           result = WyrazenieSELECTNrUmowy(table, nrewid, typumowy, nrumowy);
           result += " and " + table.DataZmianyColumn.ColumnName + "=#"
               + XKPCustomFormat.ShortDate4Expression(datazmiany) + "#";

           return result;
        }

        /// <summary>
        /// Usunięcie zapisów dla osoby
        /// </summary>
        /// <param name="nrewid"></param>
        /// <param name="table"></param>
        public static void UsunZapisyOsoby(int nrewid, IKPKUPlaceInfraTable table)
        {
            DataRow[] foundrecords;
            string selectexpr;

            selectexpr = table.NrEwidColumn.ColumnName + "=" + nrewid.ToString();
            foundrecords = table.Select(selectexpr);
            foreach (DataRow foundrecord in foundrecords)
            {
                // Delete and then the row's AcceptChanges removes each row from the table at once.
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
        public static void UsunZapisyUmowy(int nrewid, string typumowy, string nrumowy,
            IKPKUPlaceInfraTable table)
        {
            DataRow[] foundrecords;
            string selectexpr;

            selectexpr = table.NrEwidColumn.ColumnName + "=" + nrewid.ToString()
            + " and " + table.TypUmowyColumn.ColumnName + "='" + typumowy + "'"
            + " and " + table.NrUmowyColumn.ColumnName + "='" + nrumowy + "'";

            foundrecords = table.Select(selectexpr);
            foreach (DataRow foundrecord in foundrecords)
            {
                // Rows are only marked deleted here; the table-wide AcceptChanges below removes
                // them and also accepts any other pending changes.
                foundrecord.Delete();
            }
            table.AcceptChanges();
        }

        /// <summary>
        /// Pobranie rekordu, jeżeli go nie ma utworzenie
        /// </summary>
        /// <param name="typumowy"></param>
        /// <param name="nrumowy"></param>
        /// <param name="data"></param>
        /// <param name="kodskladnika"></param>
        /// <param name="table"></param>
        /// <returns></returns>
        public static IKPKUPlaceRow PobierzRekord(int nrewid, string typumowy, string nrumowy, DateTime datazmiany, string kodskladnika, IKPKUPlaceInfraTable table)
        {
            Boolean mustaccept = false;
            DataRow dt = null;

            // The key includes the component code, so each KodSkladn has its own row.
            IKPKUPlaceRow row = table.FindNrEwidTypUmowyNrUmowyDataZmianyKodSkladn(nrewid, typumowy, nrumowy, datazmiany, kodskladnika);
            KPKUPlace kpkuplace = null;
            if (row == null)
            {
                row = table.NewKPKUPlaceInfraRow();
                row.NrEwid = nrewid;
                row.TypUmowy = typumowy;
                row.NrUmowy = nrumowy;
                row.DataZmiany = datazmiany;
                row.KodSkladn = kodskladnika;

                // New rows get neutral defaults: the current time, DataMinimalna as DataWazn,
                // empty strings and zero amounts; they stay when DajObiekt finds no object.
                row.DataCzas = DateTime.Now;
                row.DataWazn = XKPConst.DataMinimalna;
                row.DataZmiany = datazmiany;
                row.Kateg = string.Empty;
                row.KwotaBazowa = 0;
                row.Oper = string.Empty;
                row.ProcPodstawy = decimal.Zero;
                row.Waluta = string.Empty;
                row.Wartosc = decimal.Zero;
            }
            if (row == null) { return null; }
            if (!row._Loaded)
            {
                // There is no flag to build a new object when DajObiekt returns null; TypUmowy
                // must be non-empty because its first character is passed.
                kpkuplace = KPKUPlace.DajObiekt(row.NrEwid, row.TypUmowy[0], row.NrUmowy,
                row.DataZmiany, row.KodSkladn);
                if (kpkuplace != null) { KPKUPlaceInfraTable.AktualizujRekord(kpkuplace, row); }
                row._Loaded = true;
                mustaccept = true;
            }
            if (mustaccept)
            {
                dt = row.RefDataRow;
                // A new row is attached after it is filled, then accepted so it ends Unchanged.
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
        public static void AktualizujPobierzRekord(KPKUPlace kpkuplace_ref, IKPKUPlaceInfraTable table)
        {
            // nrEwid and dataZmiany are nullable; .Value throws InvalidOperationException if
            // either has no value.
            IKPKUPlaceRow row = PobierzRekord(kpkuplace_ref.nrEwid.Value, kpkuplace_ref.typUmowy.ToString(),
                kpkuplace_ref.nrUmowy, kpkuplace_ref.dataZmiany.Value, kpkuplace_ref.kodSkladn, table);
            if (row != null)
            {
                KPKUPlaceInfraTable.AktualizujRekord(kpkuplace_ref, row);
            }
        }

        /// <summary>
        /// Tylko aktualizacja rekordu
        /// </summary>
        /// <param name="row"></param>
        /// <param name="obiekt"></param>
        /// <param name="table"></param>
        public static void AktualizujRekord(KPKUPlace kpkuplace_ref, IKPKUPlaceRow row)
        {
            row.NrEwid = kpkuplace_ref.nrEwid.Value;
            row.TypUmowy = kpkuplace_ref.typUmowy.ToString();
            row.NrUmowy = kpkuplace_ref.nrUmowy;
            row.DataZmiany = kpkuplace_ref.dataZmiany.Value;
            // KodSkladn is trimmed, and KodSklPodstawy too when present; a null KodSklPodstawy is
            // stored as DBNull.
            row.KodSkladn = kpkuplace_ref.kodSkladn.Trim();

            // A dataWazn without a value is stored as DBNull.
            if (kpkuplace_ref.dataWazn.HasValue)
            {
                row.DataWazn = kpkuplace_ref.dataWazn.Value;
            }
            else
            {
                row["DataWazn"] = System.DBNull.Value;
            }

            row.Kateg = kpkuplace_ref.kateg;

            if (kpkuplace_ref.kodSklPodstawy != null)
            {
                row.KodSklPodstawy = kpkuplace_ref.kodSklPodstawy.Trim();
            } else {
                row["KodSklPodstawy"] = System.DBNull.Value;
            }

            // kwotaBazowa, procPodstawy, wartosc and dataCzas must have values, since .Value
            // throws on an empty nullable.
            row.KwotaBazowa = kpkuplace_ref.kwotaBazowa.Value;
            row.ProcPodstawy = kpkuplace_ref.procPodstawy.Value;
            row.Waluta = kpkuplace_ref.waluta;

            row.Wartosc = kpkuplace_ref.wartosc.Value;

            row.Oper = kpkuplace_ref.oper;
            row.DataCzas = kpkuplace_ref.dataCzas.Value;

            // Only an attached row is accepted; a detached one is accepted by PobierzRekord after
            // it is added.
            if (row.RowState != DataRowState.Detached)
            {
                row.AcceptChanges();
            }
        }
    }
}
