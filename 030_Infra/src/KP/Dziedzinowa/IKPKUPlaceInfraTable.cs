/*
 * Defines the table and row contracts for KPKUPlace records, looked up by NrEwid, TypUmowy,
 * NrUmowy, DataZmiany and KodSkladn. It follows the same pattern as the other Dziedzinowa tables:
 * DataColumn accessors, a typed lookup, a row factory, and a row exposing typed fields plus
 * RefDataRow.
 */
using System.Data;
using Infra.GarmeTor.XKP.Dziedzinowa;
using System;

namespace Infra.KP.Dziedzinowa
{
    public interface IKPKUPlaceInfraTable : IInfraTable
    {
        #region "Public Properties"

        DataColumn NrEwidColumn { get; }
        DataColumn TypUmowyColumn { get; }
        DataColumn NrUmowyColumn { get; }
        DataColumn DataZmianyColumn { get; }
        DataColumn KodSkladnColumn { get; }
        DataColumn KodSklPodstawyColumn { get; }
        DataColumn KwotaBazowaColumn { get; }
        DataColumn ProcPodstawyColumn { get; }
        DataColumn DataWaznColumn { get; }
        DataColumn KategColumn { get; }
        DataColumn WalutaColumn { get; }
        DataColumn WartoscColumn { get; }
        DataColumn OperColumn { get; }
        DataColumn DataCzasColumn { get; }
        DataColumn _LoadedColumn { get; }

        #endregion
        #region "Public Methods"
        /// <summary>
        /// The first four arguments match the KHP lookup in order and type; the added kodskladnika
        /// argument is matched against KodSkladn.
        /// </summary>
        IKPKUPlaceRow FindNrEwidTypUmowyNrUmowyDataZmianyKodSkladn(int nrewid, string typumowy, string nrumowy, DateTime datazmiany, string kodskladnika);
        IKPKUPlaceRow NewKPKUPlaceInfraRow();
        #endregion

    }

    public interface IKPKUPlaceRow : IInfraTableRow
    {
        #region "Public Properties"

        int NrEwid { get; set; }
        string TypUmowy { get; set; }
        string NrUmowy { get; set; }
        DateTime DataZmiany { get; set; }
        string KodSkladn { get; set; }
        string KodSklPodstawy { get; set; }
        /// <summary>
        /// KwotaBazowa, ProcPodstawy and Wartosc are decimal, not double, so amounts keep exact
        /// decimal digits.
        /// </summary>
        decimal KwotaBazowa { get; set; }
        decimal ProcPodstawy { get; set; }
        DateTime DataWazn { get; set; }
        string Kateg { get; set; }
        string Waluta { get; set; }
        decimal Wartosc { get; set; }
        string Oper { get; set; }
        DateTime DataCzas { get; set; }
        bool _Loaded { get; set; }
        DataRow RefDataRow { get; }
        #endregion

    }
}
