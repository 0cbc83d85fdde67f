namespace Infra.GarmeTor.XKP.StrukturyDanychKP
{
    /// <summary>
    /// Tryb pracy okna edycji danych osoby lub umowy (OknoWybranaOsobaXKOP, OknoEdycjaDanychXKOPUmowa
    /// i okna od nich pochodne). Okna bazowe rozróżniają tylko edycję i tylko odczyt; pozostałe
    /// nazwy to tryby, w których okna pochodne się otwierają. Okno umowy (OknoEdycjaDanychXKOPUmowa)
    /// nazywa te same dwa tryby TrybPelny i TrybReadOnly.
    /// </summary>
    public enum TrybPracyOknaEnum
    {
        Edycja,
        ReadOnly,
        TrybPelny = Edycja,
        TrybReadOnly = ReadOnly,
        EDYCJA,
        Edytowanie,
        ModifyOrAdd,
        ModyfikacjaZBazy,
        ModyfikacjaDlaDanejUmowy,
        NaWybranejDacie,
        Normalny,
        Standardowy,
        Domyslny,
        Post,
        TylkoSiatka,
        Przegladaj,
        Przegladanie,
        PrzegladanieRekordow,
        PracaSprawdzanie,
        Wewnetrzne,
        WidokFormularza,
        /// <summary>Edycja z okna wywołanego z innego okna, do którego się wraca (FrmXKOPEWOS_JEZYKI)</summary>
        Edycja_wykonaj_powrot
    }
}
