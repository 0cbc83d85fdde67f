/*
 * Adds helpers to the contract-amendment dataset that fill the working pay-conditions table
 * ROBKPKUPlace, and adapters that let its tables serve as the infra table contracts. The working
 * table can be filled in three ways: by copying the conditions of one change date from KPKUPlace,
 * by adding the base-pay component of the contract's pay system, or by copying rows from another
 * conditions table. UstawROBKPKUPlaceDataZmiany can then move all working rows to one date. Each
 * contract method of a table hands the table itself to a static helper (KPKUPiCInfraTable,
 * KPKHPInfraTable or KPKUPlaceInfraTable). Rows made through a contract start with _Loaded false,
 * and each row class exposes itself through RefDataRow.
 */
using System;
using System.Data;
using Infra.GarmeTor.XKP;
using StrukturyDanychKP = Infra.GarmeTor.XKP.StrukturyDanychKP;
using Infra.GarmeTor.XKP.Pomocnicze;
using Infra.KP.Dziedzinowa;

namespace Infra.KP.Kadry.KPZATR
{
    /// <summary>
    /// Aneksy umowy o pracę (sterownik CtrlKPZATR_UP_ANEKS i okna KPZATR_UP_ANEKS, KPZATR_ANGAZ_DATA, KPZATR_ANGAZ_SKLADNIK):
    /// umowa KPKUPiC z historią KPKHP i warunkami wynagradzania KPKUPlace, robocza kopia warunków edytowanej zmiany
    /// ROBKPKUPlace oraz słowniki składników płacowych, komórek i zakładów. Tabele umów, historii i warunków widziane są
    /// przez kontrakty tabel kadrowych, na których działają KPKUPiCInfraTable, KPKHPInfraTable i KPKUPlaceInfraTable.
    /// </summary>
    public partial class KPZATRUPANEKSDataSet
    {
        /// <summary>
        /// The relation is looked up by name on every get, and the Relations indexer returns null
        /// when the dataset has no relation of that name.
        /// </summary>
        public DataRelation RelationKPKUPIC_KPKHP
        {
            get { return Relations["KPKUPiC_KPKHP"]; }
        }

        public DataRelation RelationKPKUPiC_KPKUPlace
        {
            get { return Relations["KPKUPiC_KPKUPlace"]; }
        }

        /// <summary>
        /// Warunki wynagradzania umowy z dnia zmiany datazrodla (z tabeli KPKUPlace) przepisane do tabeli roboczej pod datą
        /// datazmiany; wiersze, które już tam są, zostają.
        /// </summary>
        public void WczytanieROBKPKUPlaceDoUmowy(int nrewid, string typumowy, string nrumowy, DateTime datazrodla, DateTime datazmiany)
        {
            // The shared filter selects the KPKUPlace rows of this contract that are dated
            // datazrodla.
            foreach (KPKUPlaceRow zrodlo in KPKUPlace.Select(KPKUPlaceInfraTable.WyrazenieSELECTNrUmowyDataZmiany(KPKUPlace, nrewid, typumowy, nrumowy, datazrodla)))
            {
                // The lookup uses the target date, so a component the working table already holds
                // for datazmiany keeps its current values and is not copied again.
                if (ROBKPKUPlace.FindByNrEwidTypUmowyNrUmowyDataZmianyKodSkladn(nrewid, typumowy, nrumowy, datazmiany.Date, zrodlo.KodSkladn) != null)
                    continue;
                ROBKPKUPlaceRow row = ROBKPKUPlace.NewROBKPKUPlaceRow();
                // Values are copied by column name, so columns that exist in only one of the two
                // tables are ignored.
                foreach (DataColumn kolumna in KPKUPlace.Columns)
                {
                    // Computed columns (those with an Expression) cannot be assigned, so they are
                    // skipped.
                    if (kolumna.Expression.Length == 0 && ROBKPKUPlace.Columns.Contains(kolumna.ColumnName))
                        row[kolumna.ColumnName] = zrodlo[kolumna];
                }
                row.DataZmiany = datazmiany.Date;
                ROBKPKUPlace.Rows.Add(row);
            }
        }

        /// <summary>
        /// Składnik wynagrodzenia zasadniczego systemu płac, w którym umowa jest na dzień zmiany (historia KPKHP), dopisany
        /// do tabeli roboczej, jeśli go tam brak.
        /// </summary>
        public void WczytanieROBKPKUPlaceZasadnicza(int nrewid, string typumowy, string nrumowy, DateTime datazmiany)
        {
            // Gets the latest history entry whose change type is in the MaskaAPU mask and whose
            // date is on or before datazmiany.
            KPKHPRow zapis = KPKHP.FindNrEwidTypUmowyNrUmowyTypZmianyMAXDataZmiany(nrewid, typumowy, nrumowy, StrukturyDanychKP.TypZmianyHistoriaPracy.MaskaAPU, datazmiany);
            // If there is no history entry, or the entry has no pay system, nothing is added.
            if (zapis == null || zapis.RefDataRow.IsNull(KPKHP.SysWynagrColumn))
                return;
            // The pay system comes from the dictionary identified by XKPConst.SymbolSlSysPl, using
            // the stored value as a string. The call can return null.
            Infra.KP.Slowniki.KPSlSysPl system = Infra.KP.Slowniki.KPSlSysPl.DajObiekt(XKPConst.SymbolSlSysPl, zapis.RefDataRow[KPKHP.SysWynagrColumn].ToString());
            // A system that has no base-pay code adds nothing.
            if (system != null && !String.IsNullOrEmpty(system.kodZasad))
                ROBKPKUPlace.DopiszJesliBrakujeKodSkladn(nrewid, typumowy, nrumowy, datazmiany.Date, system.kodZasad);
        }

        /// <summary>
        /// Moves every working row to one change date, with the time part removed.
        /// </summary>
        public void UstawROBKPKUPlaceDataZmiany(DateTime datazmiany)
        {
            // Select() with no filter returns only current rows, so deleted rows are skipped.
            // Assigning a value to a deleted row would throw.
            foreach (ROBKPKUPlaceRow row in ROBKPKUPlace.Select())
                row.DataZmiany = datazmiany.Date;
        }

        public partial class KPKUPiCDataTable : IKPKUPiCInfraTable
        {
            /// <summary>Wiersz umowy, wczytany z KPKUPiC przy pierwszym sięgnięciu (null, gdy umowy nie ma).</summary>
            public KPKUPiCRow PobierzRekord(string typumowy, int nrewid, string nrumowy)
            {
                // The "as" cast gives null when the helper finds nothing or returns a row of
                // another type.
                return KPKUPiCInfraTable.PobierzRekord(typumowy, nrewid, nrumowy, this, false) as KPKUPiCRow;
            }

            public void AktualizujRekord(Infra.KP.Dziedzinowa.KPKUPiC umowa)
            {
                KPKUPiCInfraTable.AktualizujPobierzRekord(umowa, this, true);
            }

            /// <summary>
            /// Explicit contract implementation that passes the arguments straight to the generated
            /// primary-key lookup.
            /// </summary>
            IKPKUPiCRow IKPKUPiCInfraTable.FindTypUmowyNrEwidNrUmowy(string typumowy, int nrewid, string nrumowy)
            {
                return FindByTypUmowyNrEwidNrUmowy(typumowy, nrewid, nrumowy);
            }

            IKPKUPiCRow IKPKUPiCInfraTable.NewKPKUPiCInfraRow()
            {
                // The row is only created here and is not added to the table.
                KPKUPiCRow row = NewKPKUPiCRow();
                // Rows handed out through the contract start with _Loaded false. The KPKHP,
                // KPKUPlace and ROBKPKUPlace adapters do the same.
                row._Loaded = false;
                return row;
            }
        }

        public partial class KPKUPiCRow : IKPKUPiCRow
        {
            /// <summary>
            /// Returns the row itself, so callers reach column values through the contract, as
            /// WczytanieROBKPKUPlaceZasadnicza does.
            /// </summary>
            public DataRow RefDataRow { get { return this; } }
        }

        public partial class KPKHPDataTable : IKPKHPInfraTable
        {
            public void UsunZapis(int nrewid, string typumowy, string nrumowy, DateTime datazmiany)
            {
                KPKHPInfraTable.UsunZapis(nrewid, typumowy, nrumowy, datazmiany, this);
            }

            public void UsunZapisyUmowy(int nrewid, string typumowy, string nrumowy)
            {
                KPKHPInfraTable.UsunZapisyUmowy(nrewid, typumowy, nrumowy, this);
            }

            public void AktualizujRekord(Infra.KP.Dziedzinowa.KPKHP zapis)
            {
                KPKHPInfraTable.AktualizujPobierzRekord(zapis, this, false);
            }

            /// <summary>Ostatni zapis umowy o typie zmiany z maski, z dnia zmiany nie późniejszego niż datazmiany (null, gdy brak).</summary>
            public KPKHPRow FindNrEwidTypUmowyNrUmowyTypZmianyMAXDataZmiany(int nrewid, string typumowy, string nrumowy, string maskatypzmiany, DateTime datazmiany)
            {
                // The filter is built as a DataColumn expression: key values go in quoted, and the
                // date goes in between # signs. The mask test keeps a row when its TypZmiany is
                // part of the mask; for example, TypZmiany "B" with mask "ABC" gives "ABC" like
                // "*B*", which is true.
                DataRow[] zapisy = Select(NrEwidColumn.ColumnName + "=" + nrewid.ToString("0")
                    + " and " + TypUmowyColumn.ColumnName + "='" + typumowy + "'"
                    + " and " + NrUmowyColumn.ColumnName + "='" + nrumowy + "'"
                    + " and '" + maskatypzmiany + "' like '*'+" + TypZmianyColumn.ColumnName + "+'*'"
                    + " and " + DataZmianyColumn.ColumnName + "<=#" + XKPCustomFormat.ShortDate4Expression(datazmiany) + "#",
                    KPKHPInfraTable.SortDataZmianyDESC);
                return zapisy.Length == 0 ? null : (KPKHPRow)zapisy[0];
            }

            IKPKHPRow IKPKHPInfraTable.FindNrEwidTypUmowyNrUmowyDataZmiany(int nrewid, string typumowy, string nrumowy, DateTime datazmiany)
            {
                return FindByNrEwidTypUmowyNrUmowyDataZmiany(nrewid, typumowy, nrumowy, datazmiany);
            }

            IKPKHPRow IKPKHPInfraTable.NewKPKHPInfraRow()
            {
                KPKHPRow row = NewKPKHPRow();
                row._Loaded = false;
                return row;
            }
        }

        public partial class KPKHPRow : IKPKHPRow
        {
            public DataRow RefDataRow { get { return this; } }
        }

        public partial class KPKUPlaceDataTable : IKPKUPlaceInfraTable
        {
            public void UsunZapisyUmowy(int nrewid, string typumowy, string nrumowy)
            {
                KPKUPlaceInfraTable.UsunZapisyUmowy(nrewid, typumowy, nrumowy, this);
            }

            /// <summary>Usunięcie warunków umowy z jednego dnia zmiany.</summary>
            public void UsunZapisyUmowyDataZmiany(int nrewid, string typumowy, string nrumowy, DateTime datazmiany)
            {
                // Deletes all rows of the contract dated datazmiany.
                foreach (DataRow row in Select(KPKUPlaceInfraTable.WyrazenieSELECTNrUmowyDataZmiany(this, nrewid, typumowy, nrumowy, datazmiany)))
                    row.Delete();
                // AcceptChanges removes the deleted rows from the table for good. It also commits
                // every other pending change in the table, not only these rows.
                AcceptChanges();
            }

            /// <summary>Warunek umowy z ostatniego dnia zmiany nie późniejszego niż datazmiany (null, gdy brak).</summary>
            public KPKUPlaceRow FindNrEwidTypUmowyNrUmowyMAXDataZmiany(int nrewid, string typumowy, string nrumowy, DateTime datazmiany)
            {
                // Keeps the contract's rows dated on or before datazmiany, newest date first. When
                // that date has several components, only the first row the sort gives is returned.
                DataRow[] wiersze = Select(KPKUPlaceInfraTable.WyrazenieSELECTNrUmowy(this, nrewid, typumowy, nrumowy)
                    + " and " + DataZmianyColumn.ColumnName + "<=#" + XKPCustomFormat.ShortDate4Expression(datazmiany) + "#",
                    KPKUPlaceInfraTable.WyrazenieSORTDataZmianyDESC);
                return wiersze.Length == 0 ? null : (KPKUPlaceRow)wiersze[0];
            }

            /// <summary>
            /// Wiersze warunków dopisane lub zmienione w tej edycji, których DataCzas to data bieżąca (pusty składnik bazowy
            /// dostaje DateTime.Now), dostają w DataCzas datę specjalną, jak składniki wpisane oknem KPZATR_ANGAZ_SKLADNIK.
            /// </summary>
            public void DataBiezaca2DataSpecjalnaKP()
            {
                // RowState is checked first, so deleted and unchanged rows are never read. Rows
                // with null DataCzas, and rows already holding the special date, are left as they
                // are.
                foreach (KPKUPlaceRow row in Rows)
                    if ((row.RowState == DataRowState.Added || row.RowState == DataRowState.Modified)
                        && !row.IsNull(DataCzasColumn) && row.DataCzas != XKPConst.DataSpecjalnaKP)
                        row.DataCzas = XKPConst.DataSpecjalnaKP;
            }

            IKPKUPlaceRow IKPKUPlaceInfraTable.FindNrEwidTypUmowyNrUmowyDataZmianyKodSkladn(int nrewid, string typumowy, string nrumowy, DateTime datazmiany, string kodskladnika)
            {
                return FindByNrEwidTypUmowyNrUmowyDataZmianyKodSkladn(nrewid, typumowy, nrumowy, datazmiany, kodskladnika);
            }

            IKPKUPlaceRow IKPKUPlaceInfraTable.NewKPKUPlaceInfraRow()
            {
                KPKUPlaceRow row = NewKPKUPlaceRow();
                row._Loaded = false;
                return row;
            }
        }

        public partial class KPKUPlaceRow : IKPKUPlaceRow
        {
            public DataRow RefDataRow { get { return this; } }
        }

        public partial class ROBKPKUPlaceDataTable : IKPKUPlaceInfraTable
        {
            public void AktualizujRekord(Infra.KP.Dziedzinowa.KPKUPlace skladnik)
            {
                KPKUPlaceInfraTable.AktualizujPobierzRekord(skladnik, this);
            }

            public void UsunZapis(Infra.KP.Dziedzinowa.KPKUPlace skladnik)
            {
                // nrEwid and dataZmiany must have values; reading .Value on an empty nullable
                // throws InvalidOperationException.
                ROBKPKUPlaceRow row = FindByNrEwidTypUmowyNrUmowyDataZmianyKodSkladn(skladnik.nrEwid.Value, skladnik.typUmowy.ToString(), skladnik.nrUmowy, skladnik.dataZmiany.Value, skladnik.kodSkladn);
                if (row != null)
                    row.Delete();
                // AcceptChanges runs even when no row matched. It commits all pending changes in
                // the working table and removes deleted rows.
                AcceptChanges();
            }

            /// <summary>Dopisanie składnika do warunków zmiany, jeśli go w nich brak.</summary>
            public void DopiszJesliBrakujeKodSkladn(int nrewid, string typumowy, string nrumowy, DateTime datazmiany, string kodskladnika)
            {
                // The helper is called only when this key is missing, so repeated calls do not add
                // the same component twice.
                if (FindByNrEwidTypUmowyNrUmowyDataZmianyKodSkladn(nrewid, typumowy, nrumowy, datazmiany, kodskladnika) == null)
                    KPKUPlaceInfraTable.PobierzRekord(nrewid, typumowy, nrumowy, datazmiany, kodskladnika, this);
            }

            /// <summary>Przepisanie do tej tabeli wierszy innej tabeli warunków wynagradzania (kolumny wspólne, bez wyliczanych).</summary>
            public void WczytanieIKPKUPlaceInfraTable(IKPKUPlaceInfraTable zrodlo)
            {
                // Select("") returns all current rows of the source. Unlike
                // WczytanieROBKPKUPlaceDoUmowy, this method does not check for existing rows, so a
                // key already in this table makes Rows.Add throw a constraint error.
                foreach (DataRow wiersz in zrodlo.Select(""))
                {
                    ROBKPKUPlaceRow row = NewROBKPKUPlaceRow();
                    foreach (DataColumn kolumna in Columns)
                    {
                        // This loop goes over this table's columns and takes a value only from a
                        // source column of the same name; computed columns are skipped.
                        if (kolumna.Expression.Length == 0 && wiersz.Table.Columns.Contains(kolumna.ColumnName))
                            row[kolumna] = wiersz[kolumna.ColumnName];
                    }
                    Rows.Add(row);
                }
            }

            /// <summary>Usunięcie z tabeli roboczej wierszy innych niż te z datą specjalną (XKPConst.DataSpecjalnaKP).</summary>
            public void UsunPozaDataSpecjalnaKP()
            {
                // Selects every row whose change date differs from XKPConst.DataSpecjalnaKP, so
                // only rows with that date remain.
                foreach (DataRow row in Select(DataZmianyColumn.ColumnName + "<>#" + XKPCustomFormat.ShortDate4Expression(XKPConst.DataSpecjalnaKP) + "#"))
                    row.Delete();
                // The deletions are committed at once, together with any other pending changes in
                // the table.
                AcceptChanges();
            }

            IKPKUPlaceRow IKPKUPlaceInfraTable.FindNrEwidTypUmowyNrUmowyDataZmianyKodSkladn(int nrewid, string typumowy, string nrumowy, DateTime datazmiany, string kodskladnika)
            {
                return FindByNrEwidTypUmowyNrUmowyDataZmianyKodSkladn(nrewid, typumowy, nrumowy, datazmiany, kodskladnika);
            }

            IKPKUPlaceRow IKPKUPlaceInfraTable.NewKPKUPlaceInfraRow()
            {
                ROBKPKUPlaceRow row = NewROBKPKUPlaceRow();
                row._Loaded = false;
                return row;
            }
        }

        public partial class ROBKPKUPlaceRow : IKPKUPlaceRow
        {
            /// <summary>
            /// Returns the row itself, so helpers can work on the working table's rows through the
            /// same contract as KPKUPlace rows.
            /// </summary>
            public DataRow RefDataRow { get { return this; } }
        }
    }
}
