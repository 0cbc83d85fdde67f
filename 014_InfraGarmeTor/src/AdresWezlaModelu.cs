using System;
using System.Collections.Generic;

namespace Infra.GarmeTor
{
    /// <summary>
    /// Adres węzła modelu struktury organizacyjnej (XSODef): AdresPop + SySlowSegm + KodElem, po 10 znaków
    /// na poziom (symbol słownika segmentu, 3 znaki, i kod elementu, 7 znaków, uzupełniony spacjami).
    /// </summary>
    public class AdresWezlaModelu
    {
        private const int DlugoscSySlowa = 3;
        private const int DlugoscPoziomu = 10;

        public AdresWezlaModelu(string adres)
        {
            if (adres == null || adres.Length % DlugoscPoziomu != 0)
                throw new ArgumentException("Niepoprawny adres węzła modelu: " + adres, "adres");
            Adres = adres;
            List<string> sySlow = new List<string>();
            KodyAdresu = new Dictionary<string, string>();
            for (int i = 0; i < adres.Length; i += DlugoscPoziomu)
            {
                string sy = adres.Substring(i, DlugoscSySlowa).Trim();
                sySlow.Add(sy);
                KodyAdresu[sy] = adres.Substring(i + DlugoscSySlowa, DlugoscPoziomu - DlugoscSySlowa).Trim();
            }
            SySlowAdresu = sySlow.ToArray();
        }

        /// <summary>Pełny adres węzła, jak w XSODef.</summary>
        public string Adres { get; private set; }

        /// <summary>
        /// Indeks w SySlowAdresu ostatniego segmentu, którego symbol słownika jest jednym z podanych;
        /// -1, gdy żaden nie jest.
        /// </summary>
        public int DajOstatniSegmentOKodzie(string[] kody)
        {
            return Array.FindLastIndex(SySlowAdresu, sy => Array.IndexOf(kody, sy) >= 0);
        }

        /// <summary>Symbole słowników segmentów, od korzenia do węzła.</summary>
        public string[] SySlowAdresu { get; private set; }

        /// <summary>Kod elementu wg symbolu słownika segmentu.</summary>
        public Dictionary<string, string> KodyAdresu { get; private set; }
    }
}
