namespace Infra.KP.ImportZUS
{
    /// <summary>
    /// Wyliczenia importu e-ZLA: kolumny pliku CSV z ZUS (w kolejności kolumn pliku i tabeli KPImportZLA
    /// zbioru DSImportZus - pole i linii trafia do kolumny i) oraz numery błędów przypisania zwolnienia.
    /// </summary>
    public static class Enums
    {
        /// <summary>
        /// Kolumny pliku CSV e-ZLA.
        /// </summary>
        public enum Kolumny
        {
            Seria = 0,
            Numer,
            DataWystawienia,
            Pesel,
            Paszport,
            Imie,
            Nazwisko,
            DataUrodzenia,
            Ubezpieczony,
            KodPoczt,
            Miejscowosc,
            Ulica,
            NrDomu,
            NrLokalu,
            OdDnia,
            DoDnia,
            IleDni,
            ZachSzpOdDnia,
            ZachSzpDoDnia,
            ZamkniecieOkresu,
            Wskazanie,
            Kodych,
            Kodch1,
            Kodch2,
            Kodch3,
            Kodch4,
            NrStatCh,
            Pokrew,
            UrodzCzR,
            RodzIdPlatnika,
            IdPlatnika,
            PrzychNazwa,
            PrzychKodPoczt,
            PrzychMiasto,
            PrzychUlica,
            PrzychNrDomu,
            PrzychNrLokalu,
            NrLekarza,
            ImieLekarza,
            NazwiskoLekarza
        }

        /// <summary>
        /// Błędy przypisania zwolnienia do osoby i umowy (KPImportZLA.NrBledu).
        /// </summary>
        public enum NrBleduImport
        {
            NiezgodnyPesel = 1,
            BlednaOsoba = 2,
            BrakUmowyPrace = 3,
            BrakJakiejkolwiekUmowy = 4
        }
    }
}
