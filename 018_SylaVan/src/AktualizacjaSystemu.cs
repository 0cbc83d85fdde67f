/*
 * Runs database structure upgrades and installation-data loading as a remotable service.
 * AktualizujBaze silences three shared static helpers, then upgrades to the version held in
 * AnalizaBazySql's constants, turning failure into an exception.
 */
namespace SylaVan
{
    using System;
    using Infra.Narzedzia;
    using Infra.Bazy;
    using InfraAktualizacjaContracts;

    //  AKTUALIZACJE DLA NOWSZYCH WERSJI PROGRAMU&BAZY
    [Serializable]
    public   class AktualizacjaSystemu:MarshalByRefObject, IAktualizacjaSystemu
    {        
        /// <summary>
        /// Aktualizacja zalaezna od wersji bazy danych
        /// Aktualizacja struktury bazy danych
        /// </summary>
        /// <param name="connectionString"></param>
        public void AktualizujBaze(string connectionString)
        {
            DostepBd bd;
            try
            {
                // If the factory cannot recognize the database type, it falls back to SQL Server
                // access.
                bd = FabrykaDostepu.DajDostepBd(connectionString);

            }
            catch (NieRozpoznanoBazyException)
            {
                bd  = new SqlServSQL(connectionString);

            }
            // These flags are static and shared by every caller, so this also silences messages
            // elsewhere in the process.
            ZmianaStruktur.pokazujKomunikaty = false;
            AnalizaBazySql.pokazujKomunikaty = false;
            DaneInstalacyjne.pokazujKomunikaty = false;
            if ( !ZmianaStruktur.ZmianaStruktury( AnalizaBazySql.WERSJAL1, AnalizaBazySql.WERSJAL2, AnalizaBazySql.WERSJAL3, bd))
            {
                // Any of the three helpers may have recorded the cause, so all their last messages
                // are included.
                throw new ApplicationException("Wystąpił błąd przy zmianie struktur bazy danych:" + ZmianaStruktur.ostatniKomunikat + "; "
                       + AnalizaBazySql.ostatniKomunikat + ";" + DaneInstalacyjne.ostatniKomunikat);
            }
        }

        public bool CzyWersjaLoginManagerWspierana(Version wersjaLM)
        {
            // Every version is accepted.
            return true;        
        }
        public Version DajWersjeBazy()
        {
            // Only two components are reported, so constants 3, 2, 7 give version 3.2.
            return new Version(AnalizaBazySql.WERSJAL1, AnalizaBazySql.WERSJAL2);    
        }
        public void WczytajDaneInstalacyjne(string connectionString)
        {
            DaneInstalacyjne.pokazujKomunikaty = false;
            DaneInstalacyjne.ostatniKomunikat = "";
            // Unlike AktualizujBaze, there is no SQL Server fallback here, so an unrecognized
            // database exception reaches the caller.
            DaneInstalacyjne.WpiszDaneInstalacyjneWszyskieOkresy(FabrykaDostepu.DajDostepBd(connectionString));
        }
 
    }
   
}
