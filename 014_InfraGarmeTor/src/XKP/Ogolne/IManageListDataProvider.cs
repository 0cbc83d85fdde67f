/*
 * Supplies the list-management window with captions, header and description panel settings, source
 * and target tables with the column names to read, and the save callback. Most display settings
 * have setters, so the provider's values can be changed. The captions, tables, column names and
 * callback are read-only.
 */
using System;
using System.Data;
using Infra.Standardy;
using Infra.GarmeTor.XKP.StrukturyDanychKP;

namespace Infra.GarmeTor.XKP.Ogolne
{
    /// <summary>
    /// Dostawca danych okna <see cref="ManageListContentForm"/>: opisy okna, tabela źródłowa i docelowa
    /// z nazwami kolumn symbolu i opisu oraz zapis listy docelowej.
    /// </summary>
    public interface IManageListDataProvider
    {
        String NaglowekOkna { get; }
        IKlasaDziedzinowa NaglowekProstySlownik_Wartosc { get; set; }
        TypDanychProstySlownikEnum NaglowekProstySlownik_TypDanych { get; set; }
        string NaglowekProstySlownik_Text { get; set; }
        bool NaglowekProstySlownik_ReadOnly { get; set; }
        bool PanelNaglProstySlownik_Visible { get; set; }
        string TrescPanelOpis { get; set; }
        bool PanelOpis_Visible { get; set; }
        string OpisGroupBoxSource { get; }
        string OpisGroupBoxTarget { get; }
        DataTable ListContentSourceTable { get; }
        string SourceTableSymbolColumnName { get; }
        string SourceTableOpisColumnName { get; }
        DataTable ListContentTargetTable { get; }
        string TargetTableSymbolColumnName { get; }
        string TargetTableOpisColumnName { get; }
        /// <summary>
        /// Invoked with the window's data set; it returns false and fills the ref message when the
        /// target list cannot be saved.
        /// </summary>
        ZapisListContentTableHandler ZapisListContentTargetTable { get; }
    }
}
