/*
 * Defines table and row contracts for KPSlZUmowy with four fields: TypUmowy, Kod, DataZmUstawy and
 * Nazwa.
 */
using System.Data;
using Infra.GarmeTor.XKP.Dziedzinowa;
using System;

namespace Infra.KP.Dziedzinowa
{
    /// <summary>
    /// Unlike the other Dziedzinowa tables, this one declares no lookup, no row factory and no
    /// _Loaded column, only column accessors.
    /// </summary>
    public interface IKPSlZUmowyInfraTable : IInfraTable
    {
        #region "Public Properties"

        DataColumn TypUmowyColumn { get; }
        DataColumn KodColumn { get; }
        DataColumn DataZmUstawyColumn { get; }
        DataColumn NazwaColumn { get; }

        #endregion
        #region "Public Methods"
        #endregion

    }

    public interface IKPSlZUmowyRow : IInfraTableRow
    {
        #region "Public Properties"

        string TypUmowy { get; set; }
        string Kod { get; set; }
        DateTime DataZmUstawy { get; set; }
        string Nazwa { get; set; }
        #endregion

    }
}
