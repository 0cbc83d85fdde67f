namespace Infra.KP.RaportyOZatrudnionych
{
    /// <summary>
    /// Strona okna tłumaczeń raportów o zatrudnionych (teksty, tytuły, kolumny, pytania): bieżący język obcy
    /// strony i odświeżenie listy języków (FrmTlumaczRaportyOZatrudnionych przenosi język między stronami).
    /// </summary>
    public interface IFormaTlumaczenia
    {
        /// <summary>Symbol bieżącego języka obcego.</summary>
        string Jezyk { get; set; }

        /// <summary>Wczytuje języki na nowo i wybiera podany.</summary>
        void OdswiezJezyki(string wybranyJezyk);
    }
}
