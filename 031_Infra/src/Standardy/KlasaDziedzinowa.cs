using System;
using System.Globalization;
using Infra.Bazy;

namespace Infra.Standardy
{
    /// <summary>
    /// Wspólna podstawa klas dziedzinowych: połączenie z bazą ustawiane raz dla wszystkich
    /// (InitBaza.SetBaza) oraz budowa i rozbiór kluczy IKlasaDziedzinowa.
    /// Człony klucza rozdziela znak nowej linii.
    /// </summary>
    public abstract class KlasaDziedzinowa : IKlasaDziedzinowa
    {
        /// <summary>Separator członów klucza.</summary>
        public const char SeparatorKlucza = '\n';

        /// <summary>Połączenie z bazą wspólne dla wszystkich klas dziedzinowych.</summary>
        public static DostepBd baza;

        /// <summary>Klucz z członów rozdzielonych znakiem nowej linii.</summary>
        public static string BudowanieKlucza(params object[] czlony)
        {
            if (czlony == null || czlony.Length == 0)
                return string.Empty;
            var teksty = new string[czlony.Length];
            for (int i = 0; i < czlony.Length; i++)
                teksty[i] = Convert.ToString(czlony[i], CultureInfo.InvariantCulture) ?? string.Empty;
            return string.Join(SeparatorKlucza.ToString(), teksty);
        }

        /// <summary>Klucz z członów podanych w tablicy, każdy człon w osobnej linii.</summary>
        public static string BudowanieKluczaCzlonPrzediKlucz_Linie(object[] czlony)
        {
            return BudowanieKlucza(czlony);
        }

        /// <summary>
        /// Rozbiera klucz na człony i wpisuje je do kolejnych elementów tablicy pola,
        /// zamienione na typ, jaki dany element miał przed wywołaniem (string, gdy element był null).
        /// Przekazane osobno zmienne nie są zmieniane (params tworzy nową tablicę).
        /// </summary>
        public static void ParsowanieKlucza(string klucz, params object[] pola)
        {
            if (pola == null || pola.Length == 0)
                return;
            string[] czlony = (klucz ?? string.Empty).Split(SeparatorKlucza);
            if (czlony.Length < pola.Length)
                throw new FormatException("Klucz ma " + czlony.Length + " człony, oczekiwano " + pola.Length + ".");
            for (int i = 0; i < pola.Length; i++)
            {
                Type typ = pola[i] == null ? typeof(string) : pola[i].GetType();
                pola[i] = typ == typeof(string) ? czlony[i] : Convert.ChangeType(czlony[i], typ, CultureInfo.InvariantCulture);
            }
        }

        #region IKlasaDziedzinowa - klasa pochodna nadpisuje to, co obsługuje

        public virtual IKlasaDziedzinowa I_PobierzObiekt(string klucz)
        {
            return null;
        }

        public virtual bool I_SprawdzPoprawnosc(string klucz)
        {
            return I_PobierzObiekt(klucz) != null;
        }

        public virtual string I_PobierzOpis(string klucz)
        {
            return string.Empty;
        }

        public virtual string I_DajKlucz()
        {
            return string.Empty;
        }

        #endregion
    }
}
