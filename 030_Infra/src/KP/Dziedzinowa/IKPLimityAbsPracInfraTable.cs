/*
 * Defines the table and row contracts for KPLimityAbsPrac records, looked up by seven values
 * including Rok, DataUprawn and LpZapisu. The table gives one DataColumn per field, a typed lookup
 * and a row factory. The row mirrors the columns with typed properties, mostly decimal for the
 * numeric values, and adds RefDataRow for untyped access.
 */
using System.Data;
using Infra.GarmeTor.XKP.Dziedzinowa;
using System;

namespace Infra.KP.Dziedzinowa
{
    public interface IKPLimityAbsPracInfraTable : IInfraTable
    {
        #region "Public Properties"

        DataColumn NrEwidColumn { get; }
        DataColumn RokColumn { get; }
        DataColumn PodstDodatColumn { get; }
        DataColumn KodSklColumn { get; }
        DataColumn DataUprawnColumn { get; }
        DataColumn LpZapisuColumn { get; }
        DataColumn TypUmowyColumn { get; }
        DataColumn NrUmowyColumn { get; }
        DataColumn Akcja3Column { get; }
        DataColumn WymEtatuColumn { get; }
        DataColumn NormaDobColumn { get; }
        DataColumn WymNabytyStazColumn { get; }
        DataColumn WymNabytyStazEtatColumn { get; }
        DataColumn OpisColumn { get; }
        DataColumn IlMcyZatrudnColumn { get; }
        DataColumn WymPrzysPropDniColumn { get; }
        DataColumn LimitDniColumn { get; }
        DataColumn LimitGodzColumn { get; }
        DataColumn LimitNaZadanieColumn { get; }
        DataColumn ZapisOperatoraColumn { get; }
        DataColumn CzyProporcjaColumn { get; }
        DataColumn OperColumn { get; }
        DataColumn DataCzasColumn { get; }
        DataColumn _LoadedColumn { get; }

        #endregion
        #region "Public Methods"
        /// <summary>
        /// Argument order (NrEwid, Rok, TypUmowy, PodstDodat, KodSkl, DataUprawn, LpZapisu) differs
        /// from the column order, where TypUmowy comes after LpZapisu, and NrUmowy is not among the
        /// arguments. Three arguments are strings, so mixing up typumowy, podstdodatk and kodskl
        /// still compiles.
        /// </summary>
        IKPLimityAbsPracRow FindNrEwidRokTypUmowyPodstDodatKodSklDataUprawnLpZapisu(int nrewid, int rok, string typumowy, string podstdodatk, string kodskl, DateTime datauprawn, int lpzapisu);
        IKPLimityAbsPracRow NewKPLimityAbsPracInfraRow();
        #endregion

    }

    public interface IKPLimityAbsPracRow : IInfraTableRow
    {
        #region "Public Properties"

        int NrEwid { get; set; }
        /// <summary>
        /// Rok is an int stored apart from DataUprawn; nothing in this contract derives one from
        /// the other.
        /// </summary>
        int Rok { get; set; }
        string PodstDodat { get; set; }
        string KodSkl { get; set; }
        DateTime DataUprawn { get; set; }
        int LpZapisu { get; set; }
        string TypUmowy { get; set; }
        string NrUmowy { get; set; }
        string Akcja3 { get; set; }
        string WymEtatu { get; set; }
        /// <summary>
        /// NormaDob, the WymNabyty values and the limit values are decimal, so they can hold
        /// fractional amounts.
        /// </summary>
        decimal NormaDob { get; set; }
        decimal WymNabytyStaz { get; set; }
        decimal WymNabytyStazEtat { get; set; }
        string Opis { get; set; }
        int IlMcyZatrudn { get; set; }
        decimal WymPrzysPropDni { get; set; }
        decimal LimitDni { get; set; }
        decimal LimitGodz { get; set; }
        decimal LimitNaZadanie { get; set; }
        bool ZapisOperatora { get; set; }
        bool CzyProporcja { get; set; }
        string Oper { get; set; }
        DateTime DataCzas { get; set; }
        bool _Loaded { get; set; }
        DataRow RefDataRow { get; }
        #endregion

    }
}
