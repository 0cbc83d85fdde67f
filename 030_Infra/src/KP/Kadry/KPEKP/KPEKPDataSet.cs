/*
 * Builds DataTable filter expressions that select a person's absences by year, absence code,
 * contract number or request date, and links the contract and absence tables to shared static
 * helpers. FiltrRokKod composes the year and code part, and each public builder appends one more
 * condition to it. The table classes pass themselves to KPKUPiCInfraTable and KPAbsencInfraTable
 * methods to delete, copy or update a person's records by NrEwid.
 */
using System;
using System.Data;
using Infra.KP.Dziedzinowa;
using Infra.GarmeTor.XKP.Pomocnicze;

namespace Infra.KP.Kadry.KPEKP
{
    /// <summary>
    /// Absencje osoby w elektronicznej karcie pracy (okno KPEKP_ABSENC i jego sterownik): osoba XKOP, kopie jej umów
    /// KPKUPiC z danych zatrudnienia i absencje KPAbsenc. Tabela umów widziana jest przez kontrakt IKPKUPiCInfraTable,
    /// tabela absencji działa na KPAbsencInfraTable.
    /// </summary>
    public partial class KPEKPDataSet
    {
        public DataRelation Relation_XKOP_KPAbsenc
        {
            // Looked up by name in Relations, so the relation must be defined under exactly this
            // name.
            get { return Relations["XKOP_KPAbsenc"]; }
        }

        /// <summary>
        /// Absencje roku (nachodzące na rok), o podanym kodzie (pusty: każdy) i na podaną umowę.
        /// </summary>
        public string GetFilterAbsencje_Rok_KodAbsencji_NrUmowy(int rok, string kodabsencji, string nrumowy)
        {
            // nrumowy is inserted between quotes as given, so it must not contain a single quote.
            return FiltrRokKod(rok, kodabsencji) + " and " + KPAbsenc.NrUmowyColumn.ColumnName + "='" + nrumowy + "'";
        }

        /// <summary>
        /// Wnioski urlopowe (absencje z datą wniosku) roku, o podanym kodzie (pusty: każdy).
        /// </summary>
        public string GetFilterWnioski_Rok_KodAbsencji(int rok, string kodabsencji)
        {
            // A row counts as a request only when WniosekData holds a value.
            return FiltrRokKod(rok, kodabsencji) + " and " + KPAbsenc.WniosekDataColumn.ColumnName + " is not null";
        }

        private string FiltrRokKod(int rok, string kodabsencji)
        {
            // This is an overlap test: it starts by year end and ends after year start. An absence
            // running from late December into January therefore matches both years.
            string filtr = KPAbsenc.DataOdColumn.ColumnName + "<=#" + XKPCustomFormat.ShortDate4Expression(XKPDate.KoniecRoku(rok)) + "# and "
                + KPAbsenc.DataDoColumn.ColumnName + ">=#" + XKPCustomFormat.ShortDate4Expression(XKPDate.PoczatekRoku(rok)) + "#";
            // A null or empty code adds no code condition, so absences of every code pass.
            if (!String.IsNullOrEmpty(kodabsencji))
                filtr += " and " + KPAbsenc.KodAbsencjiColumn.ColumnName + "='" + kodabsencji + "'";
            return filtr;
        }

        public partial class KPKUPiCDataTable : IKPKUPiCInfraTable
        {
            public void UsunZapisyOsoby(int nrewid)
            {
                KPKUPiCInfraTable.UsunZapisyOsoby(nrewid, this);
            }

            public void KopiujZapisyOsoby(int nrewid, IKPKUPiCInfraTable zrodlo)
            {
                KPKUPiCInfraTable.KopiujZapisyOsoby(nrewid, zrodlo, this);
            }

            /// <summary>
            /// Maps the interface lookup onto the typed finder keyed by contract type, NrEwid and
            /// contract number.
            /// </summary>
            IKPKUPiCRow IKPKUPiCInfraTable.FindTypUmowyNrEwidNrUmowy(string typumowy, int nrewid, string nrumowy)
            {
                return FindByTypUmowyNrEwidNrUmowy(typumowy, nrewid, nrumowy);
            }

            IKPKUPiCRow IKPKUPiCInfraTable.NewKPKUPiCInfraRow()
            {
                KPKUPiCRow row = NewKPKUPiCRow();
                // The new row is not added to the table here; the caller adds it.
                row._Loaded = false;
                return row;
            }
        }

        public partial class KPKUPiCRow : IKPKUPiCRow
        {
            /// <summary>
            /// Returns the row itself, so callers that hold only IKPKUPiCRow can reach the DataRow.
            /// </summary>
            public DataRow RefDataRow { get { return this; } }
        }

        public partial class KPAbsencDataTable
        {
            public void UsunZapisyOsoby(int nrewid)
            {
                KPAbsencInfraTable.UsunZapisyOsoby(nrewid, this);
            }

            public void AktualizujRekord(KPAbsenc kpabsenc)
            {
                KPAbsencInfraTable.AktualizujPobierzRekord(kpabsenc, this, false);
            }

            public KPAbsencRow FindTypUmowyNrEwidNrAbsencji(string typumowy, int nrewid, int nrabsencji)
            {
                return FindByTypUmowyNrEwidNrAbsencji(typumowy, nrewid, nrabsencji);
            }

            public KPAbsencRow NewKPAbsencInfraRow()
            {
                KPAbsencRow row = NewKPAbsencRow();
                // This matches the contract table's factory: a new row starts with _Loaded set to
                // false.
                row._Loaded = false;
                return row;
            }
        }

        public partial class KPAbsencRow
        {
            public DataRow RefDataRow { get { return this; } }
        }
    }
}
