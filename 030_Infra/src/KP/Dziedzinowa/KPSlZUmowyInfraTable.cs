/*
 * Looks up, in a typed table of contract-type codes, the entry that was in force on a given date.
 */
using System;
using System.Data;
using Infra.GarmeTor.XKP.Dziedzinowa;
using Infra.GarmeTor.XKP.Pomocnicze;

namespace Infra.KP.Dziedzinowa
{
    public static class KPSlZUmowyInfraTable
    {
        public static readonly string SortDataZmUstawyDESC = "TypUmowy, Kod, DataZmUstawy DESC";

        /// <summary>
        /// Builds a filter expression with doubled quotes in kod and a #date# literal, and sorts
        /// newest first. It returns the latest version changed on or before data, or null when none
        /// exists.
        /// </summary>
        public static IKPSlZUmowyRow OpisSymboluWgDaty
            (char typumowy, string kod, DateTime data, IKPSlZUmowyInfraTable table)
        {
            var rows = ((IInfraTable)table).Select(
                table.TypUmowyColumn.ColumnName + "='" + typumowy.ToString() + "' and " +
                table.KodColumn.ColumnName + "='" + (kod == null ? null : kod.Replace("'", "''")) + "' and " +
                table.DataZmUstawyColumn.ColumnName + "<=#" + XKPCustomFormat.ShortDate4Expression(data) + "#",

                SortDataZmUstawyDESC);
            return rows.Length < 1 ? null : rows[0] as IKPSlZUmowyRow;
        }
    }
}
