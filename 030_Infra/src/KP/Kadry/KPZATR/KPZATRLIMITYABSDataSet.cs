/*
 * Adds relation accessors, a row filter for absence limits, and the contract and limit tables'
 * side of the shared infra-table interfaces to the typed KPZATRLIMITYABSDataSet. The contract
 * table is filled by copying one person's contracts from another IKPKUPiCInfraTable rather than by
 * reading them itself. Both tables hand deletion, update and searches to the static helpers
 * KPKUPiCInfraTable and KPLimityAbsPracInfraTable, passing themselves in.
 */
using System;
using System.Data;
using Infra.KP.Dziedzinowa;

namespace Infra.KP.Kadry.KPZATR
{
    /// <summary>
    /// Limity absencji osób (okno KPZATR_LIMITYABS i jego sterownik): osoby XKOP, kopie ich umów KPKUPiC z danych
    /// zatrudnienia i limity KPLimityAbsPrac. Tabele umów i limitów widziane są przez kontrakty tabel kadrowych
    /// (IKPKUPiCInfraTable, IKPLimityAbsPracInfraTable), na których działają KPKUPiCInfraTable i KPLimityAbsPracInfraTable.
    /// </summary>
    public partial class KPZATRLIMITYABSDataSet
    {
        /// <summary>
        /// Both relations are looked up by name and are null if the data set has none of that name.
        /// </summary>
        public DataRelation RelationXKOP_KPLimityAbsPrac
        {
            get { return Relations["XKOP_KPLimityAbsPrac"]; }
        }

        public DataRelation RelationKPKUPiC_KPLimityAbsPrac
        {
            get { return Relations["KPKUPiC_KPLimityAbsPrac"]; }
        }

        /// <summary>
        /// Limity roku, składnika (pusty: każdego) i grupy umów o pracę (podstawowa/dodatkowa).
        /// </summary>
        public string GetFilter_Rok_KodSkl_PodstDodat(int rok, string kodskl, Infra.GarmeTor.XKP.StrukturyDanychKP.TypUmowyOPrace typumowyoprace)
        {
            // For year N and group symbol 'P' with no component, the filter reads Rok=N and
            // PodstDodat='P', using the data set's column names.
            string filtr = KPLimityAbsPrac.RokColumn.ColumnName + "=" + rok.ToString()
                + " and " + KPLimityAbsPrac.PodstDodatColumn.ColumnName + "='" + typumowyoprace.Symbol.ToString() + "'";
            // A null or empty component code adds no condition, so limits of every component
            // match.
            if (!String.IsNullOrEmpty(kodskl))
                filtr += " and " + KPLimityAbsPrac.KodSklColumn.ColumnName + "='" + kodskl + "'";
            return filtr;
        }

        public partial class KPKUPiCDataTable : IKPKUPiCInfraTable
        {
            /// <summary>
            /// Removes all of one person's contract rows. Together with KopiujZapisyOsoby, this
            /// lets the caller replace them with a fresh copy.
            /// </summary>
            public void UsunZapisyOsoby(int nrewid)
            {
                KPKUPiCInfraTable.UsunZapisyOsoby(nrewid, this);
            }

            /// <summary>
            /// zrodlo can be any table behind IKPKUPiCInfraTable, such as KPZATRDataSet's contract
            /// table. Rows go from it into this table.
            /// </summary>
            public void KopiujZapisyOsoby(int nrewid, IKPKUPiCInfraTable zrodlo)
            {
                KPKUPiCInfraTable.KopiujZapisyOsoby(nrewid, zrodlo, this);
            }

            IKPKUPiCRow IKPKUPiCInfraTable.FindTypUmowyNrEwidNrUmowy(string typumowy, int nrewid, string nrumowy)
            {
                return FindByTypUmowyNrEwidNrUmowy(typumowy, nrewid, nrumowy);
            }

            /// <summary>
            /// New contract rows made for the helper start with _Loaded false.
            /// </summary>
            IKPKUPiCRow IKPKUPiCInfraTable.NewKPKUPiCInfraRow()
            {
                KPKUPiCRow row = NewKPKUPiCRow();
                row._Loaded = false;
                return row;
            }
        }

        public partial class KPKUPiCRow : IKPKUPiCRow
        {
            public DataRow RefDataRow { get { return this; } }
        }

        public partial class KPLimityAbsPracDataTable : IKPLimityAbsPracInfraTable
        {
            public void UsunZapisyOsoby(int nrewid)
            {
                KPLimityAbsPracInfraTable.UsunZapisyOsoby(nrewid, this);
            }

            /// <summary>
            /// Passes the limit and this table to the shared helper.
            /// </summary>
            public void AktualizujRekord(KPLimityAbsPrac limit)
            {
                KPLimityAbsPracInfraTable.AktualizujPobierzRekord(limit, this, false);
            }

            /// <summary>
            /// This search and the next one pass the same key parts and datauprawn to the helper
            /// methods of the same name.
            /// </summary>
            public IKPLimityAbsPracRow FindPoprzedDataUprawn(int nrewid, string typumowy, string podstdodat, string kodskl, DateTime datauprawn)
            {
                return KPLimityAbsPracInfraTable.FindPoprzedDataUprawn(nrewid, typumowy, podstdodat, kodskl, datauprawn, this);
            }

            public IKPLimityAbsPracRow FindNastepnDataUprawn(int nrewid, string typumowy, string podstdodat, string kodskl, DateTime datauprawn)
            {
                return KPLimityAbsPracInfraTable.FindNastepnDataUprawn(nrewid, typumowy, podstdodat, kodskl, datauprawn, this);
            }

            /// <summary>
            /// The key ends with lpzapisu, so one person, year, contract, group, component and date
            /// can hold several limit records.
            /// </summary>
            IKPLimityAbsPracRow IKPLimityAbsPracInfraTable.FindNrEwidRokTypUmowyPodstDodatKodSklDataUprawnLpZapisu(int nrewid, int rok, string typumowy, string podstdodatk, string kodskl, DateTime datauprawn, int lpzapisu)
            {
                return FindByNrEwidRokTypUmowyPodstDodatKodSklDataUprawnLpZapisu(nrewid, rok, typumowy, podstdodatk, kodskl, datauprawn, lpzapisu);
            }

            IKPLimityAbsPracRow IKPLimityAbsPracInfraTable.NewKPLimityAbsPracInfraRow()
            {
                // New limit rows likewise start with _Loaded false.
                KPLimityAbsPracRow row = NewKPLimityAbsPracRow();
                row._Loaded = false;
                return row;
            }
        }

        public partial class KPLimityAbsPracRow : IKPLimityAbsPracRow
        {
            public DataRow RefDataRow { get { return this; } }
        }
    }
}
