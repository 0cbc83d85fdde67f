/*
 * Defines the table and row contracts for KPUPStaz records, looked up by NrEwid, TypUmowy, NrUmowy
 * and RodzStazu. As with KPKUPiC, the table also offers ImportRow for a plain DataRow, and each
 * row exposes RefDataRow, so typed and untyped System.Data access can be mixed.
 */
using System.Data;
using Infra.GarmeTor.XKP.Dziedzinowa;
using System;

namespace Infra.KP.Dziedzinowa
{
    public interface IKPUPStazInfraTable : IInfraTable
    {
        #region "Public Properties"

        DataColumn TypUmowyColumn { get; }
        DataColumn NrEwidColumn { get; }
        DataColumn NrUmowyColumn { get; }
        DataColumn RodzStazuColumn { get; }
        DataColumn ZaliczColumn { get; }
        DataColumn ZalOkrOdColumn { get; }
        DataColumn ZalOkrDoColumn { get; }
        DataColumn LLMMDDColumn { get; }
        DataColumn DataCiaglColumn { get; }
        DataColumn OkresyZaliczDniColumn { get; }
        DataColumn OkresyOdliczDniColumn { get; }
        DataColumn KorektaDniColumn { get; }
        DataColumn NrTablicyStColumn { get; }
        DataColumn DataUprWyplatyColumn { get; }
        DataColumn OperColumn { get; }
        DataColumn DataCzasColumn { get; }
        DataColumn _LoadedColumn { get; }

        #endregion
        #region "Public Methods"
        /// <summary>
        /// Same leading order as the KHP lookup, NrEwid then TypUmowy then NrUmowy, with RodzStazu
        /// as an int fourth value; typumowy and nrumowy are both strings, so swapping them still
        /// compiles.
        /// </summary>
        IKPUPStazRow FindNrEwidTypUmowyNrUmowyRodzStazu(int nrewid, string typumowy, string nrumowy, int rodzstazu);
        IKPUPStazRow NewKPUPStazInfraRow();
        void ImportRow(DataRow row);
        #endregion

    }

    public interface IKPUPStazRow : IInfraTableRow
    {
        #region "Public Properties"

        string TypUmowy { get; set; }
        int NrEwid { get; set; }
        string NrUmowy { get; set; }
        int RodzStazu { get; set; }
        string Zalicz { get; set; }
        DateTime ZalOkrOd { get; set; }
        DateTime ZalOkrDo { get; set; }
        string LLMMDD { get; set; }
        DateTime DataCiagl { get; set; }
        /// <summary>
        /// OkresyZaliczDni, OkresyOdliczDni and KorektaDni are int whole-day counts, unlike the
        /// decimal values of KPLimityAbsPrac.
        /// </summary>
        int OkresyZaliczDni { get; set; }
        int OkresyOdliczDni { get; set; }
        int KorektaDni { get; set; }
        int NrTablicySt { get; set; }
        DateTime DataUprWyplaty { get; set; }
        string Oper { get; set; }
        DateTime DataCzas { get; set; }
        bool _Loaded { get; set; }
        DataRow RefDataRow { get; }
        #endregion

    }
}
