/*
 * Fills empty tables with the INSERT batches of the module scripts. It walks the same files and
 * batches as ZmianaStruktur and runs each INSERT only when its target table had no rows.
 */
using System;
using System.Collections.Generic;
using Infra.Bazy;
using Infra.Standardy;

namespace Infra.Narzedzia
{
    /// <summary>
    /// Dane instalacyjne modułów: wiersze, które skrypty struktur (Struktury\*.sql obok programu) dopisują
    /// poleceniami INSERT, wpisane do tabel, które jeszcze nie mają żadnego wiersza; wspólne dla wszystkich okresów.
    /// </summary>
    public class DaneInstalacyjne
    {
        public static bool pokazujKomunikaty = true;
        public static string ostatniKomunikat = "";

        public static void WpiszDaneInstalacyjneWszyskieOkresy(DostepBd bd)
        {
            try
            {
                // Emptiness is counted once per table, before its first insert, and cached
                // regardless of case. This way every INSERT batch for a table that was empty at
                // the start runs, not just the first.
                Dictionary<string, bool> puste = new Dictionary<string, bool>(StringComparer.OrdinalIgnoreCase);
                foreach (string plik in ZmianaStruktur.SkryptyStruktur())
                    foreach (string wsad in ZmianaStruktur.Wsady(plik))
                    {
                        string tabela = ZmianaStruktur.TabelaDopisywana(wsad);
                        if (tabela == null)
                            continue;
                        if (!puste.ContainsKey(tabela))
                            puste[tabela] = bd.PolDajInt("select count(*) from " + tabela) == 0;
                        if (puste[tabela])
                            bd.PolBezW(wsad);
                    }
            }
            catch (Exception ex)
            {
                // A failure stops the remaining batches, and rows already inserted stay.
                ostatniKomunikat = ex.Message;
                if (pokazujKomunikaty)
                    OknaDialogowe.ErrorSzablon("Wpisanie danych instalacyjnych nie powiodło się", "Błąd", ex);
            }
        }
    }
}
