using System;
using System.Collections.Generic;
using NCalc;

namespace Infra.Obliczenia
{
    /// <summary>
    /// Uzupełnienie System.Math: minimum i maksimum dowolnych porównywalnych wartości (np. dat),
    /// zaokrąglanie do zadanej dokładności oraz obliczanie wyrażeń (formuł) z parametrami.
    /// </summary>
    public static class Math2
    {
        public static T Max<T>(T a, T b) where T : IComparable<T>
        {
            return a.CompareTo(b) >= 0 ? a : b;
        }

        public static T Min<T>(T a, T b) where T : IComparable<T>
        {
            return a.CompareTo(b) <= 0 ? a : b;
        }

        /// <summary>Większa z dwóch wartości; null jest pomijany.</summary>
        public static T? Max<T>(T? a, T? b) where T : struct, IComparable<T>
        {
            return Max(new[] { a, b }, PorownywanieDatyNullEnum.PomijajNull);
        }

        public static T? Max<T>(T? a, T? b, PorownywanieDatyNullEnum porownanie) where T : struct, IComparable<T>
        {
            return Max(new[] { a, b }, porownanie);
        }

        public static T? Min<T>(T? a, T? b) where T : struct, IComparable<T>
        {
            return Min(new[] { a, b }, PorownywanieDatyNullEnum.PomijajNull);
        }

        /// <summary>Największa z wartości (puste pomijane); null, gdy wszystkie są puste.</summary>
        public static T? Max<T>(T?[] wartosci, PorownywanieDatyNullEnum porownanie) where T : struct, IComparable<T>
        {
            return Wybierz(wartosci, 1);
        }

        /// <summary>Najmniejsza z wartości (puste pomijane); null, gdy wszystkie są puste.</summary>
        public static T? Min<T>(T?[] wartosci, PorownywanieDatyNullEnum porownanie) where T : struct, IComparable<T>
        {
            return Wybierz(wartosci, -1);
        }

        private static T? Wybierz<T>(T?[] wartosci, int kierunek) where T : struct, IComparable<T>
        {
            T? wynik = null;
            if (wartosci == null)
                return wynik;
            foreach (var w in wartosci)
                if (w.HasValue && (!wynik.HasValue || w.Value.CompareTo(wynik.Value) * kierunek > 0))
                    wynik = w;
            return wynik;
        }

        #region Zaokrąglanie do wielokrotności dokładności (np. 0.01, 0.05, 1)

        /// <summary>Zaokrąglenie matematyczne (połówki od zera) do wielokrotności dokładności.</summary>
        public static decimal ZaokraglijMat(decimal wartosc, decimal dokladnosc)
        {
            SprawdzDokladnosc(dokladnosc);
            return Math.Round(wartosc / dokladnosc, MidpointRounding.AwayFromZero) * dokladnosc;
        }

        /// <summary>Zaokrąglenie w górę (ku plus nieskończoności) do wielokrotności dokładności.</summary>
        public static decimal ZaokraglijWGore(decimal wartosc, decimal dokladnosc)
        {
            SprawdzDokladnosc(dokladnosc);
            return Math.Ceiling(wartosc / dokladnosc) * dokladnosc;
        }

        /// <summary>Zaokrąglenie w dół (ku minus nieskończoności) do wielokrotności dokładności.</summary>
        public static decimal ZaokraglijWDol(decimal wartosc, decimal dokladnosc)
        {
            SprawdzDokladnosc(dokladnosc);
            return Math.Floor(wartosc / dokladnosc) * dokladnosc;
        }

        private static void SprawdzDokladnosc(decimal dokladnosc)
        {
            if (dokladnosc <= 0)
                throw new ArgumentOutOfRangeException("dokladnosc", dokladnosc, "Dokładność zaokrąglenia musi być dodatnia.");
        }

        #endregion

        #region Wyrażenia

        /// <summary>Wartość wyrażenia; parametry w wyrażeniu zapisuje się jako [nazwa].</summary>
        public static object ObliczWyrazenie(string wyrazenie, IDictionary<string, object> parametry)
        {
            return ObliczWyrazenie(wyrazenie, parametry, EvaluateOptions.None, null);
        }

        /// <summary>
        /// Wartość wyrażenia z parametrami i własnymi funkcjami. Wynik liczbowy jest zwracany jako decimal;
        /// błąd składni zgłasza EvaluationException.
        /// </summary>
        public static object ObliczWyrazenie(string wyrazenie, IDictionary<string, object> parametry,
            EvaluateOptions opcje, EvaluateFunctionHandler funkcje)
        {
            Expression e = Przygotuj(wyrazenie, parametry, opcje, funkcje);
            if (e.HasErrors())
                throw new EvaluationException(e.Error);
            return NaDecimal(e.Evaluate());
        }

        /// <summary>
        /// true, jeżeli wyrażenie jest poprawne składniowo, a przy podanych parametrach
        /// także daje się obliczyć.
        /// </summary>
        public static bool SprawdzWyrazenie(string wyrazenie, IDictionary<string, object> parametry)
        {
            if (string.IsNullOrWhiteSpace(wyrazenie))
                return false;
            Expression e = Przygotuj(wyrazenie, parametry, EvaluateOptions.IgnoreCase, null);
            if (e.HasErrors())
                return false;
            if (parametry == null)
                return true;
            try
            {
                e.Evaluate();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        private static Expression Przygotuj(string wyrazenie, IDictionary<string, object> parametry,
            EvaluateOptions opcje, EvaluateFunctionHandler funkcje)
        {
            var e = new Expression(wyrazenie ?? string.Empty, opcje);
            if (parametry != null)
                foreach (var p in parametry)
                    e.Parameters[p.Key] = p.Value;
            if (funkcje != null)
                e.EvaluateFunction += funkcje;
            return e;
        }

        private static object NaDecimal(object wynik)
        {
            if (wynik is double || wynik is float || wynik is int || wynik is long || wynik is short || wynik is byte)
            {
                double d = Convert.ToDouble(wynik);
                if (!double.IsNaN(d) && !double.IsInfinity(d) && Math.Abs(d) < (double)decimal.MaxValue)
                    return Convert.ToDecimal(wynik);
            }
            return wynik;
        }

        #endregion
    }
}
