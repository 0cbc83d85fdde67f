/*
 * Defines a table contract and its row contract for records looked up by NrEwid, TypUmowy, NrUmowy
 * and DataZmiany. The table side returns one System.Data DataColumn per field, a lookup over those
 * four values and a factory for new rows. The row side carries the same fields as typed
 * properties, so code can work either through the columns or through strongly typed row values.
 */
using System.Data;
using Infra.GarmeTor.XKP.Dziedzinowa;
using System;

namespace Infra.KP.Dziedzinowa
{
    public interface IKPKHPInfraTable : IInfraTable
    {
        #region "Public Properties"

        DataColumn NrEwidColumn { get; }
        DataColumn TypUmowyColumn { get; }
        DataColumn NrUmowyColumn { get; }
        DataColumn DataZmianyColumn { get; }
        DataColumn TypZmianyColumn { get; }
        DataColumn KodUmowyColumn { get; }
        DataColumn DataUmowyColumn { get; }
        DataColumn DataWaznColumn { get; }
        DataColumn DataZakonczColumn { get; }
        DataColumn ZakladColumn { get; }
        DataColumn KomorkaColumn { get; }
        DataColumn StanowPrColumn { get; }
        DataColumn SysWynagrColumn { get; }
        DataColumn KalendarzColumn { get; }
        DataColumn KodZawieszColumn { get; }
        DataColumn DZawieszOdColumn { get; }
        DataColumn DZawieszDoColumn { get; }
        DataColumn KodZwolnColumn { get; }
        DataColumn EtatColumn { get; }
        DataColumn MiejsceWyplColumn { get; }
        DataColumn MiejscePracyColumn { get; }
        DataColumn NzZakladColumn { get; }
        DataColumn NzStanowPrColumn { get; }
        DataColumn NzSysWynagrColumn { get; }
        DataColumn NzKalendarzColumn { get; }
        DataColumn NzMiejsceWyplColumn { get; }
        DataColumn OperColumn { get; }
        DataColumn DataCzasColumn { get; }
        DataColumn _LoadedColumn { get; }

        #endregion
        #region "Public Methods"
        /// <summary>
        /// Arguments run NrEwid, TypUmowy, NrUmowy, DataZmiany, the same order as the columns;
        /// typumowy and nrumowy are both strings, so passing them the wrong way round still
        /// compiles.
        /// </summary>
        IKPKHPRow FindNrEwidTypUmowyNrUmowyDataZmiany(int nrewid, string typumowy, string nrumowy, DateTime datazmiany);
        /// <summary>
        /// Returns a new row typed as IKPKHPRow; the contract itself does not state whether the row
        /// is already part of the table.
        /// </summary>
        IKPKHPRow NewKPKHPInfraRow();
        #endregion

    }

    /// <summary>
    /// Kalendarz is a short while NzKalendarz is a string, so the two cannot be assigned to each
    /// other directly. Unlike the KPKUPiC, KPKUPlace, KPLimityAbsPrac and KPUPStaz rows, this row
    /// has no RefDataRow.
    /// </summary>
    public interface IKPKHPRow : IInfraTableRow
    {
        #region "Public Properties"

        int NrEwid { get; set; }
        string TypUmowy { get; set; }
        string NrUmowy { get; set; }
        DateTime DataZmiany { get; set; }
        string TypZmiany { get; set; }
        string KodUmowy { get; set; }
        DateTime DataUmowy { get; set; }
        DateTime DataWazn { get; set; }
        DateTime DataZakoncz { get; set; }
        string Zaklad { get; set; }
        string Komorka { get; set; }
        string StanowPr { get; set; }
        string SysWynagr { get; set; }
        short Kalendarz { get; set; }
        string KodZawiesz { get; set; }
        DateTime DZawieszOd { get; set; }
        DateTime DZawieszDo { get; set; }
        string KodZwoln { get; set; }
        string Etat { get; set; }
        string MiejsceWypl { get; set; }
        string MiejscePracy { get; set; }
        string NzZaklad { get; set; }
        string NzKomorka { get; set; }
        string NzStanowPr { get; set; }
        string NzSysWynagr { get; set; }
        string NzKalendarz { get; set; }
        string NzMiejsceWypl { get; set; }
        string Oper { get; set; }
        DateTime DataCzas { get; set; }
        bool _Loaded { get; set; }
        #endregion

    }
}
