/*
 * Static helpers that filter, copy, delete and fill rows of a contract table for one person,
 * identified by the NrEwid number. The selection methods build DataTable filter strings that treat
 * a contract as in force at a date when it has started by then and has not yet reached its
 * effective end, the earlier of DataZakoncz and DataUmowyDO. PobierzRekord finds or creates the
 * row for one contract key and fills it once from a KPKUPiC object. AktualizujRekord copies that
 * object's fields into a row and stores minimal dates as DBNull, which the filters later read as
 * open-ended.
 */
using System;
using System.Data;

using Infra.GarmeTor.XKP;
using Infra.GarmeTor.XKP.Dziedzinowa;
using Infra.GarmeTor.XKP.Pomocnicze;
using Infra.GarmeTor.XKP.StrukturyDanychKP;

namespace Infra.KP.Dziedzinowa
{
    public static class KPKUPiCInfraTable
    {
        /// <summary>
        /// Returns every row of the person in any state the Select call yields; the array is
        /// cloned, but the rows in it are shared with the table, so edits to them change the table.
        /// </summary>
        public static DataRow[] WybierzUmowyOsoby(int nrewid, IKPKUPiCInfraTable source)
        {
            string filtr = source.NrEwidColumn.ColumnName + "=" + nrewid;
            DataRow [] _rows = (source as IInfraTable).Select(filtr).Clone() as DataRow[];
            return _rows;
        }
        public static DataRow[] WybierzUmowyOsoby(int nrewid, string typumowy, string podstdodat, DateTime datazmiany, IKPKUPiCInfraTable source)
        {
            // The maximum date stands in for missing end dates, so a contract with no end date
            // always passes the end-date test.
            string ShortDateKonca = XKPCustomFormat.ShortDate4Expression(XKPConst.DataMaksymalna);
            string ShortDateZmiany = XKPCustomFormat.ShortDate4Expression(datazmiany);

            string vDataZakonczUmowy = "ISNULL(DataZakoncz,#" + ShortDateKonca + "#)";
            string vDataUmowyDO = "ISNULL(DataUmowyDO,#" + ShortDateKonca + "#)";

            // Builds the effective end, the earlier of the two end dates, and keeps the contract
            // when that end is on or after the change date. For example, if DataZakoncz is null
            // and DataUmowyDO is D, the IIF picks D and the row stays only when D >= datazmiany.
            string wyraz_data = "IIF(" + vDataZakonczUmowy + "<" + vDataUmowyDO + "," + vDataZakonczUmowy + "," + vDataUmowyDO + ")>=#" + ShortDateZmiany + "#";

            // Narrows to one person, contract type and PodstDodat value, with a start on or before
            // the change date, so the result holds the matching contracts in force on that date.
            string filtr = source.NrEwidColumn.ColumnName + "=" + nrewid
                + " and " + source.TypUmowyColumn.ColumnName + "='" + typumowy + "'"
                + " and " + source.PodstDodatColumn.ColumnName + "='" + podstdodat + "'"
                + " and " + source.DataUmowyOdColumn.ColumnName + "<=#" + ShortDateZmiany + "#"
                + " and " + wyraz_data;
            DataRow [] _rows = (source  as IInfraTable).Select(filtr).Clone() as DataRow[];
            return _rows;
        }
        /// <summary>
        /// Unlike the overload above, all contract types and PodstDodat values of the person are
        /// kept, as long as the contract is in force on datazmiany.
        /// </summary>
        public static DataRow[] WybierzWazneUmowyOsoby(int nrewid, DateTime datazmiany, IKPKUPiCInfraTable source)
        {
            string ShortDateKonca = XKPCustomFormat.ShortDate4Expression(XKPConst.DataMaksymalna);
            string ShortDateZmiany = XKPCustomFormat.ShortDate4Expression(datazmiany);

            string vDataZakonczUmowy = "ISNULL(DataZakoncz,#" + ShortDateKonca + "#)";
            string vDataUmowyDO = "ISNULL(DataUmowyDO,#" + ShortDateKonca + "#)";

            string wyraz_data = "IIF(" + vDataZakonczUmowy + "<" + vDataUmowyDO + "," + vDataZakonczUmowy + "," + vDataUmowyDO + ")>=#" + ShortDateZmiany + "#";

            string filtr = source.NrEwidColumn.ColumnName + "=" + nrewid + 
                " and " + source.DataUmowyOdColumn.ColumnName + "<=#" + ShortDateZmiany + "#"
                + " and " + wyraz_data;
            // Orders rows by type ascending, then PodstDodat descending, then start date
            // ascending, so callers walking the array see each type grouped with its earliest
            // contracts first.
            string sort = "TypUmowy, PodstDodat DESC, DataUmowyOd";
            DataRow [] _rows = (source as IInfraTable).Select(filtr, sort).Clone() as DataRow[];
            return _rows;
        }
        /// <summary>
        /// Same test as the filtered WybierzUmowyOsoby overload, but with the contract type fixed
        /// to the TypUmowy.UmowaOPrace symbol.
        /// </summary>
        public static DataRow[] WybierzWaznaUmowaOPraceOsoby(int nrewid, string podstdodat, DateTime data, IKPKUPiCInfraTable source)
        {
            string ShortDateKonca = XKPCustomFormat.ShortDate4Expression(XKPConst.DataMaksymalna);
            string ShortDateZmiany = XKPCustomFormat.ShortDate4Expression(data);

            string vDataZakonczUmowy = "ISNULL(DataZakoncz,#" + ShortDateKonca + "#)";
            string vDataUmowyDO = "ISNULL(DataUmowyDO,#" + ShortDateKonca + "#)";

            string wyraz_data = "IIF(" + vDataZakonczUmowy + "<" + vDataUmowyDO + "," + vDataZakonczUmowy + "," + vDataUmowyDO + ")>=#" + ShortDateZmiany + "#";

            string filtr = source.NrEwidColumn.ColumnName + "=" + nrewid
                + " and " + source.TypUmowyColumn.ColumnName + "='" + TypUmowy.UmowaOPrace.Symbol + "'"
                + " and " + source.PodstDodatColumn.ColumnName + "='" + podstdodat + "'"
                + " and " + source.DataUmowyOdColumn.ColumnName + "<=#" + ShortDateZmiany + "#"
                + " and " + wyraz_data;
            DataRow [] _rows = (source as IInfraTable).Select(filtr).Clone() as DataRow[];
            return _rows;
        }
        /// <summary>
        /// Finds contracts that overlap the period from datapocz to datakonc: the start must be on
        /// or before datakonc and the effective end on or after datapocz. Returns null when none
        /// overlap.
        /// </summary>
        public static DataRow WybierzPierwszaUmowaOkres(int nrewid, string typumowy, string podstdodat, DateTime datapocz, DateTime datakonc, IKPKUPiCInfraTable source)
        {
            string ShortDateKonca = XKPCustomFormat.ShortDate4Expression(XKPConst.DataMaksymalna);
            string ShortDatePocz = XKPCustomFormat.ShortDate4Expression(datapocz);
            string ShortDateKonc = XKPCustomFormat.ShortDate4Expression(datakonc);

            string vDataZakonczUmowy = "ISNULL(DataZakoncz,#" + ShortDateKonca + "#)";
            string vDataUmowyDO = "ISNULL(DataUmowyDO,#" + ShortDateKonca + "#)";

            // The end test uses the period's start while the start test uses its end, which is
            // what makes this an overlap check rather than a containment check.
            string wyraz_data = "IIF(" + vDataZakonczUmowy + "<" + vDataUmowyDO + "," + vDataZakonczUmowy + "," + vDataUmowyDO + ")>=#" + ShortDatePocz + "#";

            string filtr = source.NrEwidColumn.ColumnName + "=" + nrewid
                + " and " + source.TypUmowyColumn.ColumnName + "='" + typumowy + "'"
                + " and " + source.PodstDodatColumn.ColumnName + "='" + podstdodat + "'"
                + " and " + source.DataUmowyOdColumn.ColumnName + "<=#" + ShortDateKonc + "#"
                + " and " + wyraz_data;
            // Sorting by start date ascending makes the first row the contract that began earliest
            // within the overlap.
            string sort = source.DataUmowyOdColumn.ColumnName;
            DataRow[] _rows = (source as IInfraTable).Select(filtr, sort);
            if (_rows.Length < 1)
                return null;
            return _rows[0];
        }
        /// <summary>
        /// Same overlap filter as WybierzPierwszaUmowaOkres, but returns the contract with the
        /// latest start date, or null when none overlap.
        /// </summary>
        public static DataRow WybierzOstatniaUmowaOkres(int nrewid, string typumowy, string podstdodat, DateTime datapocz, DateTime datakonc, IKPKUPiCInfraTable source)
        {
            string ShortDateKonca = XKPCustomFormat.ShortDate4Expression(XKPConst.DataMaksymalna);
            string ShortDatePocz = XKPCustomFormat.ShortDate4Expression(datapocz);
            string ShortDateKonc = XKPCustomFormat.ShortDate4Expression(datakonc);

            string vDataZakonczUmowy = "ISNULL(DataZakoncz,#" + ShortDateKonca + "#)";
            string vDataUmowyDO = "ISNULL(DataUmowyDO,#" + ShortDateKonca + "#)";

            string wyraz_data = "IIF(" + vDataZakonczUmowy + "<" + vDataUmowyDO + "," + vDataZakonczUmowy + "," + vDataUmowyDO + ")>=#" + ShortDatePocz + "#";

            string filtr = source.NrEwidColumn.ColumnName + "=" + nrewid
                + " and " + source.TypUmowyColumn.ColumnName + "='" + typumowy + "'"
                + " and " + source.PodstDodatColumn.ColumnName + "='" + podstdodat + "'"
                + " and " + source.DataUmowyOdColumn.ColumnName + "<=#" + ShortDateKonc + "#"
                + " and " + wyraz_data;
            // Descending order puts the latest-starting contract at index zero.
            string sort = source.DataUmowyOdColumn.ColumnName + " DESC";

            DataRow[] _rows = (source as IInfraTable).Select(filtr, sort);
            if (_rows.Length < 1)
                return null;
            return _rows[0];
        }
        /// <summary>
        /// Imports each row of the person from source into target, then accepts changes on target
        /// so the imported rows are not left as pending changes there.
        /// </summary>
        public static void KopiujZapisyOsoby(int nrewid, IKPKUPiCInfraTable source, IKPKUPiCInfraTable target)
        {
            string filtr = source.NrEwidColumn.ColumnName + "=" + nrewid;
            DataRow[] _rows = (source as IInfraTable).Select(filtr).Clone() as DataRow[];
            for (int i = 0; i < _rows.Length; i++)
            {
                target.ImportRow(_rows[i]);
            }
            target.AcceptChanges();
        }
        /// <summary>
        /// Deletes every row of the person from the table.
        /// </summary>
        public static void UsunZapisyOsoby(int nrewid, IKPKUPiCInfraTable table)
        {
            string filtr = table.NrEwidColumn.ColumnName + "=" + nrewid;
            DataRow[] _rows = (table as IInfraTable).Select(filtr);
            for (int i = 0; i < _rows.Length; i++)
            {
                _rows[i].Delete();
                // Accepting right after Delete takes each row out of the table at once instead of
                // leaving it marked as deleted for later change tracking.
                _rows[i].AcceptChanges();
            }
            table.AcceptChanges();
        }
        /// <summary>
        /// Deletes the rows of one contract, matched by person, contract type and contract number,
        /// in the same way as UsunZapisyOsoby.
        /// </summary>
        public static void UsunZapisyUmowy(int nrewid, string typumowy, string nrumowy, IKPKUPiCInfraTable table)
        {
            string filtr = table.NrEwidColumn.ColumnName + "=" + nrewid
                + " and " + table.TypUmowyColumn.ColumnName + "='" + typumowy + "'"
                + " and " + table.NrUmowyColumn.ColumnName + "='" + nrumowy + "'";
            DataRow[] _rows = (table as IInfraTable).Select(filtr);
            for (int i = 0; i < _rows.Length; i++)
            {
                _rows[i].Delete();
                _rows[i].AcceptChanges();
            }
            table.AcceptChanges();
        }
        
        /// <summary>
        /// Returns the row for one contract key and creates it when absent. The row is filled from
        /// the stored contract only the first time, while _Loaded is false. Rows already loaded
        /// come back unchanged, with no reload.
        /// </summary>
        public static IKPKUPiCRow PobierzRekord(string typumowy, int nrewid, string nrumowy, IKPKUPiCInfraTable table, bool getinfrasql)
        {
            bool _AcceptChanges = false;
            DataRow row = null;

            IKPKUPiCRow _datarow = null;
            KPKUPiC _infrasql = null;

            _datarow = table.FindTypUmowyNrEwidNrUmowy(typumowy, nrewid, nrumowy);
            if (_datarow == null)
            {
                // A new row starts with only its three key fields set and stays detached until it
                // is added further down.
                _datarow = table.NewKPKUPiCInfraRow();
                _datarow.TypUmowy = typumowy;
                _datarow.NrEwid = nrewid;
                _datarow.NrUmowy = nrumowy;
            }
            if (_datarow == null)
                return null;

            if (_datarow._Loaded == false)
            {
                // Looks up the stored contract by the first character of the contract type, the
                // person number and the contract number.
                _infrasql = KPKUPiC.DajObiekt(_datarow.TypUmowy[0], _datarow.NrEwid , _datarow.NrUmowy);
                // A new contract object is built only when getinfrasql is set; otherwise the row
                // keeps only its keys.
                if ((_infrasql == null) && (getinfrasql))
                    _infrasql = new KPKUPiC(_datarow.TypUmowy[0], _datarow.NrEwid, _datarow.NrUmowy);

                if (_infrasql != null)
                    AktualizujRekord(_infrasql, _datarow);

                // The row is marked loaded even when no contract object was found, so later calls
                // do not try the lookup again.
                _datarow._Loaded = true;
                _AcceptChanges = true;
            }

            if (_AcceptChanges)
            {
                row = _datarow.RefDataRow;
                // Only a row created above is still detached; adding it here makes later
                // FindTypUmowyNrEwidNrUmowy calls find it.
                if (_datarow.RowState == DataRowState.Detached)
                {
                    table.Rows.Add(row);
                }
                // Accepting on both the row and its table leaves the loaded values as the
                // baseline, with no pending change.
                _datarow.AcceptChanges();
                _datarow.Table.AcceptChanges();
            }
            return _datarow;
        }
        /// <summary>
        /// Makes sure the row for the object's key exists, which may load it from the stored
        /// contract, and then overwrites it with the passed object's own values, so the object in
        /// memory wins over anything loaded.
        /// </summary>
        public static void AktualizujPobierzRekord(KPKUPiC kpkupic_ref, IKPKUPiCInfraTable table, bool getinfrasql)
        {
            IKPKUPiCRow _datarow = PobierzRekord(kpkupic_ref.typUmowy.ToString(), kpkupic_ref.nrEwid, kpkupic_ref.nrUmowy, table, getinfrasql);
            if (_datarow != null)
                AktualizujRekord(kpkupic_ref, _datarow);
        }

        /// <summary>
        /// Copies all fields of the contract object into the row, including its three key fields.
        /// </summary>
        public static void AktualizujRekord(KPKUPiC kpkupic_ref, IKPKUPiCRow row)
        {
            row.TypUmowy = kpkupic_ref.typUmowy.ToString();
            row.NrEwid = kpkupic_ref.nrEwid;
            row.NrUmowy = kpkupic_ref.nrUmowy;
            row.KodUmowy = kpkupic_ref.kodUmowy;
            row.PodstDodat = kpkupic_ref.podstDodat.ToString();
            row.DataUmowyOd = kpkupic_ref.dataUmowyOd;
            // Dates at or below DataMinimalna are stored as DBNull. The filter expressions above
            // then replace the null with DataMaksymalna, so such a contract counts as having no
            // end.
            if (kpkupic_ref.dataUmowyDo <= XKPConst.DataMinimalna)
                row["DataUmowyDo"] = DBNull.Value;
            else
                row.DataUmowyDo = kpkupic_ref.dataUmowyDo;
            row.PierwszaPraca = kpkupic_ref.pierwszaPraca;
            row.StatusZatrudn = kpkupic_ref.statusZatrudn;
            row.KodZakoncz = kpkupic_ref.kodZakoncz;
            if (kpkupic_ref.dataZakoncz <= XKPConst.DataMinimalna)
                row["DataZakoncz"] = DBNull.Value;
            else
                row.DataZakoncz = kpkupic_ref.dataZakoncz;
            row.DataCzas = kpkupic_ref.dataCzas;
            // Convert.ToInt16 throws OverflowException when a value falls outside the Int16 range,
            // and the row is then left partly updated.
            row.DzienWypl = Convert.ToInt16(kpkupic_ref.dzienWypl);
            row.IlMcyPowt = Convert.ToInt16(kpkupic_ref.ilMcyPowt);
            row.IloscRatUC = Convert.ToInt16(kpkupic_ref.iloscRatUC);
            row.KierunPrzyj = kpkupic_ref.kierunPrzyj;
            row.LLMMDD = kpkupic_ref.lLMMDD;
            row.NrUmSwiadPr = kpkupic_ref.nrUmSwiadPr;
            row.Oper = kpkupic_ref.oper;
            row.PrzedmUC = kpkupic_ref.przedmUC;
            row.SkOkWyp = kpkupic_ref.skOkWyp;
            row.SkOkWypPodst = kpkupic_ref.skOkWypPodst;
            row.KodPrzych = kpkupic_ref.kodPrzych;
            // A detached row is left with its changes pending; PobierzRekord accepts them after
            // adding the row to the table.
            if (row.RowState != DataRowState.Detached)
                row.AcceptChanges();
        }
    }
}
