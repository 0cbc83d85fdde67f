using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Infra.Standardy;

namespace Infra.Formy
{
    /// <summary>
    /// Odszukanie klasy dziedzinowej (IKlasaDziedzinowa) po pełnej nazwie i pliku DLL modułu,
    /// jak podają je kontrolki słownikowe: najpierw wśród wczytanych zestawów, potem z pliku
    /// w katalogu programu (nazwa pliku bez względu na wielkość liter). Egzemplarz wzorcowy klasy
    /// (do wywołań I_PobierzObiekt, I_PobierzOpis, I_SprawdzPoprawnosc) jest tworzony raz.
    /// </summary>
    internal static class LadowanieKlasDziedzinowych
    {
        private static readonly Dictionary<string, IKlasaDziedzinowa> wzorce = new Dictionary<string, IKlasaDziedzinowa>();
        private static readonly object blokada = new object();

        /// <summary>Egzemplarz wzorcowy klasy; null, gdy klasy nie ma albo nie jest IKlasaDziedzinowa.</summary>
        internal static IKlasaDziedzinowa DajWzorzec(string klasa, string plikDll)
        {
            if (string.IsNullOrEmpty(klasa)) return null;
            string klucz = klasa + "|" + (plikDll ?? "").ToLowerInvariant();
            lock (blokada)
            {
                IKlasaDziedzinowa wzorzec;
                if (wzorce.TryGetValue(klucz, out wzorzec)) return wzorzec;
                Type typ = DajTyp(klasa, plikDll);
                if (typ != null && typeof(IKlasaDziedzinowa).IsAssignableFrom(typ) && !typ.IsAbstract)
                {
                    try { wzorzec = (IKlasaDziedzinowa)Activator.CreateInstance(typ, true); }
                    catch (Exception) { wzorzec = null; }
                }
                if (wzorzec != null) wzorce[klucz] = wzorzec;
                return wzorzec;
            }
        }

        internal static Type DajTyp(string klasa, string plikDll)
        {
            string nazwaZestawu = string.IsNullOrEmpty(plikDll) ? null : Path.GetFileNameWithoutExtension(plikDll);
            foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
            {
                if (nazwaZestawu != null && !string.Equals(a.GetName().Name, nazwaZestawu, StringComparison.OrdinalIgnoreCase)) continue;
                Type t = a.GetType(klasa, false);
                if (t != null) return t;
            }
            string plik = ZnajdzPlik(plikDll);
            if (plik == null) return null;
            try { return Assembly.LoadFrom(plik).GetType(klasa, false); }
            catch (Exception) { return null; }
        }

        /// <summary>Ścieżka pliku DLL w katalogu programu; wielkość liter nazwy bez znaczenia.</summary>
        private static string ZnajdzPlik(string plikDll)
        {
            if (string.IsNullOrEmpty(plikDll)) return null;
            string katalog = AppDomain.CurrentDomain.BaseDirectory;
            string sciezka = Path.Combine(katalog, plikDll);
            if (File.Exists(sciezka)) return sciezka;
            try
            {
                foreach (string f in Directory.GetFiles(katalog, "*.dll"))
                    if (string.Equals(Path.GetFileName(f), plikDll, StringComparison.OrdinalIgnoreCase)) return f;
            }
            catch (IOException) { }
            catch (UnauthorizedAccessException) { }
            return null;
        }
    }
}
