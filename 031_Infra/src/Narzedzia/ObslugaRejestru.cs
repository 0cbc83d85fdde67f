using Microsoft.Win32;

namespace Infra.Narzedzia
{
    /// <summary>
    /// Ustawienia stanowiska w rejestrze Windows (HKEY_CURRENT_USER\Software\Infra\klucz): wartości tekstowe
    /// pod nazwą w kluczu, np. rejestr faktur drukarki fiskalnej stanowiska.
    /// </summary>
    public static class ObslugaRejestru
    {
        /// <summary>Wartość nazwa w kluczu klucz; pusty tekst, gdy jej nie ma.</summary>
        public static string DajWartoscKlucza(string klucz, string nazwa)
        {
            using (RegistryKey k = Registry.CurrentUser.OpenSubKey(@"Software\Infra\" + klucz))
            {
                object v = k == null ? null : k.GetValue(nazwa);
                return v == null ? "" : v.ToString();
            }
        }

        public static void ZapiszWartoscKlucza(string klucz, string nazwa, string wartosc)
        {
            using (RegistryKey k = Registry.CurrentUser.CreateSubKey(@"Software\Infra\" + klucz))
            {
                k.SetValue(nazwa, wartosc);
            }
        }
    }
}
