/*
 * Defines the table and row contracts for KPKUPiC records, looked up by TypUmowy, NrEwid and
 * NrUmowy. Besides column accessors, a lookup and a row factory, the table accepts a plain DataRow
 * through ImportRow, and each row returns a DataRow through RefDataRow. This lets the contract be
 * used both with typed rows and with untyped System.Data rows.
 */
using System.Data;
using Infra.GarmeTor.XKP.Dziedzinowa;
using System;

namespace Infra.KP.Dziedzinowa
{
    public interface IKPKUPiCInfraTable : IInfraTable
    {
        #region "Public Properties"

        DataColumn TypUmowyColumn { get; }
        DataColumn NrEwidColumn { get; }
        DataColumn NrUmowyColumn { get; }
        DataColumn PodstDodatColumn { get; }
        DataColumn KodUmowyColumn { get; }
        DataColumn DataUmowyOdColumn { get; }
        DataColumn DataUmowyDoColumn { get; }
        DataColumn DataZakonczColumn { get; }
        DataColumn KodZakonczColumn { get; }
        DataColumn LLMMDDColumn { get; }
        DataColumn PierwszaPracaColumn { get; }
        DataColumn KierunPrzyjColumn { get; }
        DataColumn StatusZatrudnColumn { get; }
        DataColumn PrzedmUCColumn { get; }
        DataColumn NrUmSwiadPrColumn { get; }
        DataColumn SkOkWypColumn { get; }
        DataColumn SkOkWypPodstColumn { get; }
        DataColumn DzienWyplColumn { get; }
        DataColumn IloscRatUCColumn { get; }
        DataColumn IlMcyPowtColumn { get; }
        DataColumn KodPrzychColumn { get; }
        DataColumn OperColumn { get; }
        DataColumn DataCzasColumn { get; }
        DataColumn _LoadedColumn { get; }

        #endregion
        #region "Public Methods"
        /// <summary>
        /// Arguments run TypUmowy, NrEwid, NrUmowy, the column order of this table, which differs
        /// from the NrEwid-first order of the KHP, KUPlace and UPStaz lookups.
        /// </summary>
        IKPKUPiCRow FindTypUmowyNrEwidNrUmowy(string typumowy, int nrewid, string nrumowy);
        IKPKUPiCRow NewKPKUPiCInfraRow();
        /// <summary>
        /// Takes an untyped DataRow, not an IKPKUPiCRow; RefDataRow on this row contract returns
        /// that same DataRow type.
        /// </summary>
        void ImportRow(DataRow row);
        #endregion

    }

    public interface IKPKUPiCRow : IInfraTableRow
    {
        #region "Public Properties"

        string TypUmowy { get; set; }
        int NrEwid { get; set; }
        string NrUmowy { get; set; }
        string PodstDodat { get; set; }
        string KodUmowy { get; set; }
        DateTime DataUmowyOd { get; set; }
        DateTime DataUmowyDo { get; set; }
        DateTime DataZakoncz { get; set; }
        string KodZakoncz { get; set; }
        string LLMMDD { get; set; }
        bool PierwszaPraca { get; set; }
        string KierunPrzyj { get; set; }
        string StatusZatrudn { get; set; }
        string PrzedmUC { get; set; }
        string NrUmSwiadPr { get; set; }
        bool SkOkWyp { get; set; }
        string SkOkWypPodst { get; set; }
        short DzienWypl { get; set; }
        short IloscRatUC { get; set; }
        short IlMcyPowt { get; set; }
        string KodPrzych { get; set; }
        string Oper { get; set; }
        DateTime DataCzas { get; set; }
        bool _Loaded { get; set; }
        /// <summary>
        /// Get-only DataRow for callers that need System.Data APIs instead of the typed properties.
        /// </summary>
        DataRow RefDataRow { get; }
        #endregion

    }
}
