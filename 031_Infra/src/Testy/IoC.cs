using System;
using System.Collections.Generic;
using Infra.Testy.ZrodlaObiektow;

namespace Infra.Testy
{
    /// <summary>
    /// Lokalizator usług: moduły rejestrują swoje źródła obiektów pod nazwą (np. przy SetUprawnienia),
    /// a kod pobiera usługi przez interfejs, dzięki czemu testy mogą podstawić własne źródło.
    /// Źródło dodane później ma pierwszeństwo; dodanie źródła pod istniejącą nazwą zastępuje poprzednie.
    /// </summary>
    public static class IoC
    {
        private static readonly List<KeyValuePair<string, IZrodloObiektow>> zrodla = new List<KeyValuePair<string, IZrodloObiektow>>();

        public static void DodajZrodloObiektow(string nazwa, IZrodloObiektow zrodlo)
        {
            if (zrodlo == null)
                throw new ArgumentNullException("zrodlo");
            lock (zrodla)
            {
                UsunZrodloObiektow(nazwa);
                zrodla.Add(new KeyValuePair<string, IZrodloObiektow>(nazwa, zrodlo));
            }
        }

        public static void UsunZrodloObiektow(string nazwa)
        {
            lock (zrodla)
                zrodla.RemoveAll(z => z.Key == nazwa);
        }

        /// <summary>Obiekt usługi typu T z ostatnio dodanego źródła, które go obsługuje.</summary>
        public static T DajObiekt<T>()
        {
            IZrodloObiektow zrodlo = null;
            lock (zrodla)
            {
                for (int i = zrodla.Count - 1; i >= 0 && zrodlo == null; i--)
                    if (zrodla[i].Value.CzyObslugujeTyp(typeof(T)))
                        zrodlo = zrodla[i].Value;
            }
            if (zrodlo == null)
                throw new InvalidOperationException("Żadne źródło obiektów nie dostarcza typu " + typeof(T).FullName + ".");
            return (T)zrodlo.DajObiekt(typeof(T));
        }
    }
}
