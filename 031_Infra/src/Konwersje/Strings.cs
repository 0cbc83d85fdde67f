using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Infra.Standardy;

namespace Infra.Konwersje
{
    /// <summary>Operacje na tekstach: symbole, adresy, numery NIP, odmiana słów, maski symboli.</summary>
    public static class Strings
    {
        /// <summary>Dopełnia tekst zerami z lewej do podanej długości (dłuższy zostaje bez zmian).</summary>
        public static string DopZerami(this string tekst, int dlugosc)
        {
            return (tekst ?? string.Empty).Trim().PadLeft(dlugosc, '0');
        }

        /// <summary>Tekst obcięty do najwyżej maxDlugosc znaków (null zostaje null).</summary>
        public static string LimitLength(this string tekst, int maxDlugosc)
        {
            if (tekst == null || tekst.Length <= maxDlugosc)
                return tekst;
            return tekst.Substring(0, maxDlugosc);
        }

        /// <summary>Usuwa z końca tekstu znaki zerowe i białe (dopełnienie rekordu stałej długości).</summary>
        public static string Obetnij(string tekst)
        {
            return tekst == null ? null : tekst.TrimEnd('\0', ' ', '\t', '\r', '\n');
        }

        /// <summary>Łączy niepuste teksty podanym separatorem.</summary>
        public static string JoinBezPustych(string separator, string[] teksty)
        {
            if (teksty == null)
                return string.Empty;
            return string.Join(separator, teksty.Where(t => !string.IsNullOrWhiteSpace(t)).Select(t => t.Trim()));
        }

        /// <summary>Łączy człony (np. nazwy firmy zapisanej w kilku polach) spacją, pomijając puste.</summary>
        public static string PolaczTekstyDoNiepustego(params string[] czlony)
        {
            return JoinBezPustych(" ", czlony);
        }

        /// <summary>
        /// Słowo w formie zgodnej z liczebnikiem: rdzeń + końcówka dla 1, dla 2-4 (poza 12-14)
        /// albo dla pozostałych liczb, np. (5, "plik", "", "i", "ów") daje "plików".
        /// </summary>
        public static string OdmienSlowoWgLiczebnika(int liczba, string rdzen, string koncowka1, string koncowka2do4, string koncowka5)
        {
            long n = Math.Abs((long)liczba);
            string koncowka;
            if (n == 1)
                koncowka = koncowka1;
            else if (n % 10 >= 2 && n % 10 <= 4 && (n % 100 < 12 || n % 100 > 14))
                koncowka = koncowka2do4;
            else
                koncowka = koncowka5;
            return (rdzen ?? string.Empty) + (koncowka ?? string.Empty);
        }

        /// <summary>
        /// Adres w postaci wierszy: [miejscowość, ]ulica nr/lokal; kod poczta; kraj (tylko zagraniczny).
        /// Przy braku ulicy pierwszy wiersz to miejscowość z numerem. Poczta, gdy nie podana, to miejscowość.
        /// </summary>
        public static string DajAdres(string miejscowosc, string miejscowoscPoczty, string kodPocztowy, string ulica,
            string nrDomu, string nrLokalu, string syKraju, string nazwaKraju)
        {
            miejscowosc = Oczysc(miejscowosc);
            string poczta = Oczysc(miejscowoscPoczty) ?? miejscowosc;
            ulica = Oczysc(ulica);
            string numer = Oczysc(nrDomu);
            if (Oczysc(nrLokalu) != null)
                numer = (numer ?? string.Empty) + "/" + Oczysc(nrLokalu);

            string miejsce;
            if (ulica == null)
                miejsce = miejscowosc;
            else if (miejscowosc != null && !string.Equals(miejscowosc, poczta, StringComparison.CurrentCultureIgnoreCase))
                miejsce = miejscowosc + ", " + ulica;
            else
                miejsce = ulica;

            var wiersze = new List<string>();
            wiersze.Add(JoinBezPustych(" ", new[] { miejsce, numer }));
            wiersze.Add(JoinBezPustych(" ", new[] { Oczysc(kodPocztowy), poczta }));
            if (Oczysc(syKraju) != null && !string.Equals(syKraju.Trim(), "PL", StringComparison.OrdinalIgnoreCase))
                wiersze.Add(Oczysc(nazwaKraju) ?? syKraju.Trim());
            return JoinBezPustych(Environment.NewLine, wiersze.ToArray());
        }

        private static string Oczysc(string tekst)
        {
            return string.IsNullOrWhiteSpace(tekst) ? null : tekst.Trim();
        }

        /// <summary>NIP bez separatorów i bez kodu kraju PL, np. "PL 123-456-32-18" daje "1234563218".</summary>
        public static string DajNumerNIP(string nip)
        {
            return DajNumerNIP(nip, null, "PL", true, true, "");
        }

        public static string DajNumerNIP(string nip, string nipUE, string krajDomyslny, bool bezKoduKraju, bool bezSeparatorow)
        {
            return DajNumerNIP(nip, nipUE, krajDomyslny, bezKoduKraju, bezSeparatorow, "-");
        }

        /// <summary>
        /// Numer NIP (gdy pusty - numer unijny) bez spacji; kod kraju równy krajowi domyślnemu jest
        /// usuwany przy bezKoduKraju; polski numer 10-cyfrowy bez bezSeparatorow dostaje postać XXX-XXX-XX-XX.
        /// </summary>
        public static string DajNumerNIP(string nip, string nipUE, string krajDomyslny, bool bezKoduKraju, bool bezSeparatorow, string separator)
        {
            string numer = Oczysc(nip) ?? Oczysc(nipUE);
            if (numer == null)
                return string.Empty;
            numer = new string(numer.Where(c => char.IsLetterOrDigit(c)).ToArray()).ToUpperInvariant();
            string kraj = "";
            if (numer.Length > 2 && char.IsLetter(numer[0]) && char.IsLetter(numer[1]))
            {
                kraj = numer.Substring(0, 2);
                numer = numer.Substring(2);
            }
            if (!bezSeparatorow && numer.Length == 10 && numer.All(char.IsDigit))
            {
                string sep = separator ?? "-";
                numer = numer.Substring(0, 3) + sep + numer.Substring(3, 3) + sep + numer.Substring(6, 2) + sep + numer.Substring(8, 2);
            }
            if (kraj.Length > 0 && !(bezKoduKraju && string.Equals(kraj, krajDomyslny, StringComparison.OrdinalIgnoreCase)))
                numer = kraj + numer;
            return numer;
        }

        /// <summary>Nazwa pliku, w której znaki niedozwolone w nazwach plików zastąpiono podanym znakiem.</summary>
        public static string DajBezpiecznaNazwePliku(string nazwa, char zamiennik)
        {
            if (nazwa == null)
                return null;
            const string niedozwolone = "<>:\"/\\|?*";
            var sb = new StringBuilder(nazwa.Length);
            foreach (char c in nazwa)
                sb.Append(c < 32 || niedozwolone.IndexOf(c) >= 0 ? zamiennik : c);
            return sb.ToString();
        }

        /// <summary>Porównanie z wzorcem, w którym * to dowolny ciąg znaków, a ? jeden dowolny znak.</summary>
        public static bool PorownajWildcard(string wzorzec, string tekst, bool ignorujWielkoscLiter)
        {
            if (wzorzec == null || tekst == null)
                return false;
            string regex = "^" + Regex.Escape(wzorzec).Replace(@"\*", ".*").Replace(@"\?", ".") + "$";
            var opcje = RegexOptions.Singleline | (ignorujWielkoscLiter ? RegexOptions.IgnoreCase | RegexOptions.CultureInvariant : RegexOptions.None);
            return Regex.IsMatch(tekst, regex, opcje);
        }

        #region Maska INFRA symbolu: 9 - cyfra, A - litera, X - dowolny znak, pozostałe znaki stałe

        private const string ZnakiMaskiInfra = "9AX";

        /// <summary>
        /// true, jeżeli maska jest pusta albo zawiera choć jedno miejsce na znak (9, A, X);
        /// inaczej pokazuje komunikat i zwraca false.
        /// </summary>
        public static bool SprawdzMaskeInfra(string maska)
        {
            if (string.IsNullOrEmpty(maska) || maska.Any(c => ZnakiMaskiInfra.IndexOf(c) >= 0))
                return true;
            OknaDialogowe.WarningSzablon("Format symbolu musi zawierać co najmniej jeden ze znaków: 9 (cyfra), A (litera), X (dowolny znak).", "Błędny format symbolu");
            return false;
        }

        /// <summary>Maska INFRA zamieniona na maskę edycji (0 - cyfra, L - litera, &amp; - znak, reszta jako stałe).</summary>
        public static string InfraMask2C1Mask(string maska)
        {
            if (string.IsNullOrEmpty(maska))
                return maska;
            var sb = new StringBuilder();
            foreach (char c in maska)
            {
                switch (c)
                {
                    case '9': sb.Append('0'); break;
                    case 'A': sb.Append('L'); break;
                    case 'X': sb.Append('&'); break;
                    default: sb.Append('\\').Append(c); break;
                }
            }
            return sb.ToString();
        }

        /// <summary>Maska INFRA jako maska MaskedTextBox: ten sam zapis (0 - cyfra, L - litera, &amp; - znak, \ - stała).</summary>
        public static string InfraMask2WinFormsMask(this string maska)
        {
            return InfraMask2C1Mask(maska);
        }

        #endregion
    }
}
