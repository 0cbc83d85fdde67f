/*
 * Caches global KP parameters as name-to-text pairs. They load on first use from the IDaneWspolne
 * service that ServiceLocator returns. The typed properties look up a parameter by its symbol and
 * convert the text into a bool, a Color or an enum value. OdswiezParametry drops the cache, so the
 * next read reloads every parameter. Loading and lookups lock on zamek. The bool properties answer
 * false when a parameter is missing or loading fails; KolorEWOS and GFMetodaNT let the exception
 * through.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using Infra.GarmeTor.XKP.Wspolne.DostepDoDanych;
using Infra.GarmeTor.XKP.Wspolne.Model;
using Infra.Testy;

namespace Infra.GarmeTor.XKP.Wspolne.Model
{
    public static class ParametryKP
    {
        #region kolekcja_i_pomocnicze

        private static object zamek = new object();
        private static Dictionary<String, String> _kolekcja = null;

        private static Dictionary<String, String> Kolekcja
        {
            get
            {
                // A first check without the lock skips locking once the cache exists. The second
                // check, inside the lock, stops two threads that both saw null from loading twice.
                if (_kolekcja == null)
                {
                    lock (zamek)
                    {
                        if (_kolekcja == null)
                        {
                            Dictionary<String, String> nowa = new Dictionary<string, string>();

                            DSXParGlob ds = new DSXParGlob();
                            ServiceLocator.DajObiekt<IDaneWspolne>().DajParametryGlobalneKP(ds.XParGlob);

                            foreach (DSXParGlob.XParGlobRow r in ds.XParGlob.Rows)
                            {
                                string nazwa = r.SyParam;
                                // When SyParam repeats, the later row wins, because its TekstParam
                                // overwrites the earlier value.
                                if (nowa.ContainsKey(nazwa))
                                    nowa[nazwa] = r.TekstParam;
                                else
                                    nowa.Add(nazwa, r.TekstParam);
                            }
                            // The dictionary is published only after it is fully built, so readers
                            // never see a half-filled cache.
                            _kolekcja = nowa;
                        }
                    }
                }
                return _kolekcja;
            }
        }

        private static string DajParametrZKolekcji(string symbol)
        {
            lock (zamek)
            {
                // The Kolekcja getter takes the same lock again; C# lock is reentrant for the
                // owning thread. An unknown symbol throws KeyNotFoundException from the indexer.
                return Kolekcja[symbol];
            }
        }

        public static void OdswiezParametry()
        {
            lock (zamek)
            {
                // The next read of Kolekcja reloads every parameter from the database.
                _kolekcja = null;
            }
        }

        #endregion


        #region ParametryGlobalne

        /// <summary>
        /// These symbols are the keys looked up in the cache. SymbolGFMetodaNT is a const, so its
        /// text is copied into the assemblies that use it, while the other four are read at run
        /// time.
        /// </summary>
        public static readonly string SymbolKolorEWOSTN = "KolEWOSTN";
        public static readonly string SymbolKolorEWOS = "KolEWOS";
        public static readonly string SymbolIkonaSkaluj = "IkonSkaluj";
        public static readonly string SymbolIkonaNapis = "IkonNapis";
        public const string SymbolGFMetodaNT = "GFMetodaNT";
        #endregion

 
        #region Właściwości
        /// <summary>
        /// Parametr odpowiadający za wyświetlanie wyliczonego czasu pracy EWOST na zaw kolorem EWOSni
        /// </summary>
        public static bool KolorEWOSTN
        {
            get
            {
                try
                {
                    // Only the exact text "T" means true, so "t" or "TAK" give false.
                    return DajParametrZKolekcji(ParametryKP.SymbolKolorEWOSTN) == "T";
                }
                catch
                {
                }
                // Reached when the catch swallows any exception, whether a missing key or a failed
                // load.
                return false;
            }
        }

        public static Color KolorEWOS
        {
            get
            {
                // SystemColors.Control stays the result when the parameter text parses neither
                // way.
                Color k = SystemColors.Control;
                // This read has no try, so a missing KolEWOS parameter throws instead of falling
                // back to the default color.
                string sKol = DajParametrZKolekcji(ParametryKP.SymbolKolorEWOS);
                int kol = 0;
                // The text is parsed as decimal first and as hex only if that fails; "10" means
                // 10, not 16. Color.FromArgb takes alpha from the top byte. So "-16776961"
                // (0xFF0000FF) gives opaque blue, while hex "FF0000" gives 0x00FF0000, a red with
                // alpha 0.
                if (Int32.TryParse(sKol, out kol) || Int32.TryParse(sKol, System.Globalization.NumberStyles.HexNumber, System.Globalization.NumberFormatInfo.CurrentInfo, out kol))
                {
                    k = Color.FromArgb(kol);
                }
                return k;
            }
        }

        public static bool IkonaSkaluj
        {
            get
            {
                try
                {
                    return DajParametrZKolekcji(ParametryKP.SymbolIkonaSkaluj) == "T";
                }
                catch
                {
                }
                return false;
            }
        }

        public static bool IkonaNapis
        {
            get
            {
                try
                {
                    return DajParametrZKolekcji(ParametryKP.SymbolIkonaNapis) == "T";
                }
                catch
                {
                }
                return false;
            }
        }

        /// <summary>
        /// Określa, czy używana jest metoda liczenia NT 1,2 czy 3. Zob. StrukturyDanychKP.WyliczanieNormyTygodniowejEnum
        /// </summary>
        public static StrukturyDanychKP.WyliczanieNormyTygodniowejEnum GFMetodaNT
        {
            get
            {
                int metoda;
                // Enum.ToObject does not check membership, so any integer, even one without a
                // named enum member, is returned cast to WyliczanieNormyTygodniowejEnum.
                if (Int32.TryParse(DajParametrZKolekcji(ParametryKP.SymbolGFMetodaNT), out metoda))
                    return (StrukturyDanychKP.WyliczanieNormyTygodniowejEnum)Enum.ToObject(typeof(StrukturyDanychKP.WyliczanieNormyTygodniowejEnum), metoda);
                // Text that is not an integer ends in ApplicationException, with a message built
                // from the parameter symbol. A missing key fails earlier, with
                // KeyNotFoundException.
                throw new ApplicationException(KomunikatyGARMETOR.XKP.XKP012(ParametryKP.SymbolGFMetodaNT)); 
            }
        }
        #endregion
    }
}
