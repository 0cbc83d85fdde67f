/*
 * Holds static numeric helpers: division that yields 0 for a zero divisor, inclusive range checks
 * written as extension methods, Min and Max overloads, powers, and rounding that takes midpoints
 * away from zero. Nullable overloads return null as soon as a nullable argument is null rather
 * than skipping it, and the string Min and Max overloads compare without regard to case.
 */
using System;

namespace QuabeVo.Lang
{
    public static class Numbers
    {
		public static decimal div(decimal d1, decimal d2){
			// A zero divisor gives 0 instead of throwing; for example, div(5m, 0m) is 0.
			if (d2 == 0)
				return 0;
			return d1 / d2;
		}
		
		/// <summary>
		/// Both values are widened to decimal before dividing, so div(1, 4) is 0.25 rather than an
		/// integer quotient; the int overload below works the same way.
		/// </summary>
		public static decimal div(Int64 d1, Int64 d2){
			if (d2 == 0)
				return 0;
			return (decimal)d1 / (decimal)d2;
		}
		
		public static decimal div(int d1, int d2){
			if (d2 == 0)
				return 0;
			return (decimal)d1 / (decimal)d2;
		}

        #region "Range" functions
        /// <summary>
        /// Both ends are included, so 5 is in the range 5 to 10; a from greater than to matches
        /// nothing.
        /// </summary>
        public static bool IsInRange(this decimal num, decimal from, decimal to)
        {
            return num.CompareTo(from) >= 0 && num.CompareTo(to) <= 0;
        }

        public static bool IsInRange(this string str, string from, string to)
        {
            // Uses string.CompareTo, which is culture-sensitive, unlike the case-insensitive
            // String.Compare used by Min and Max below; both ends are included.
            return str.CompareTo(from) >= 0 && !(str.CompareTo(to) > 0);
        }

        public static bool IsInRange(this DateTime d, DateTime from, DateTime to)
        {
            return d.CompareTo(from) >= 0 && d.CompareTo(to) <= 0;
        }

        public static bool IsInRange(this TimeSpan time, TimeSpan from, TimeSpan to)
        {
            // The values are compared through TotalMilliseconds as doubles, with both ends
            // included.
            return time.TotalMilliseconds >= from.TotalMilliseconds && time.TotalMilliseconds <= to.TotalMilliseconds;
        }
        #endregion

        #region "Min" functions
        public static int? Min(int? a, int b)
        {
            // A null first argument gives null rather than b, so Min(null, 3) is null.
            if (a == null)
                return null;
            return Math.Min(a.Value, b);
        }

        public static int Min(int a, int b)
        {
            return Math.Min(a, b);
        }

        public static long? Min(long? a, long b)
        {
            if (a == null)
                return null;
            return Math.Min(a.Value, b);
        }

        public static long Min(long a, long b)
        {
            return Math.Min(a, b);
        }

        public static decimal? Min(decimal? a, decimal b)
        {
            if (a == null)
                return null;
            return Math.Min(a.Value, b);
        }

        public static decimal Min(decimal a, decimal b)
        {
            return Math.Min(a, b);
        }

        public static int Min(int a, int b, int c, params int[] values)
        {
            // The three fixed arguments seed the minimum and the params array may be empty, so
            // Min(4, 2, 7) is 2.
            int min = Math.Min(Math.Min(a, b), c);
            for (int i = 0; i < values.Length; i++)
                if (values[i] < min)
                    min = values[i];

            return min;
        }

        public static double Min(double a, double b, double c, params double[] values)
        {
            double min = Math.Min(Math.Min(a, b), c);
            for (int i = 0; i < values.Length; i++)
                if (values[i] < min)
                    min = values[i];

            return min;
        }

        public static decimal Min(decimal a, decimal b, decimal c, params decimal[] values)
        {
            decimal min = Math.Min(Math.Min(a, b), c);
            for (int i = 0; i < values.Length; i++)
                if (values[i] < min)
                    min = values[i];

            return min;
        }

        public static DateTime Min(DateTime a, DateTime b)
        {
            if (DateTime.Compare(a, b) <= 0)
                return a;
            return b;
        }

        public static String Min(String a, String b)
        {
            // The true argument makes the compare ignore case, so Min("b", "A") is "A"; on a
            // case-only tie such as "a" and "A", the first argument is returned.
            if (String.Compare(a, b, true) <= 0)
                return a;
            return b;
        }

        public static String Min(String a, String b, String c, params String[] values)
        {
            // Only a strictly smaller value replaces the current minimum, so among
            // case-insensitive equals the earliest argument is kept.
            String min = a;

            if (String.Compare(b, min, true) < 0)
                min = b;

            if (String.Compare(c, min, true) < 0)
                min = c;

            for (int i = 0; i < values.Length; i++)
                if (String.Compare(values[i], min, true) < 0)
                    min = values[i];

            return min;
        }
        #endregion

        #region "Max" functions
        public static int? Max(int? a, int? b)
        {
            // Unlike the Min overloads, this one also returns null when b is null.
            if (a == null || b == null)
                return null;
            return Math.Max(a.Value, b.Value);
        }

        public static int? Max(int? a, int b)
        {
            if (a == null)
                return null;
            return Math.Max(a.Value, b);
        }

        public static int Max(int a, int b)
        {
            return Math.Max(a, b);
        }

        public static long? Max(long? a, long b)
        {
            if (a == null)
                return null;
            return Math.Max(a.Value, b);
        }

        public static long? Max(long? a, long? b)
        {
            if (a == null || b == null)
                return null;
            return Math.Max(a.Value, b.Value);
        }

        public static long Max(long a, long b)
        {
            return Math.Max(a, b);
        }
		
        public static decimal? Max(decimal? a, decimal b)
        {
            if (a == null)
                return null;
            return Math.Max(a.Value, b);
        }

        public static decimal Max(decimal a, decimal b)
        {
            return Math.Max(a, b);
        }

        public static DateTime Max(DateTime a, DateTime b)
        {
            if (DateTime.Compare(a, b) >= 0)
                return a;
            return b;
        }

        public static TimeSpan Max(TimeSpan a, TimeSpan b)
        {
            if (TimeSpan.Compare(a, b) >= 0)
                return a;
            return b;
        }

        public static TimeSpan? Max(TimeSpan? a, TimeSpan? b)
        {
            // Returns null if either side is null; otherwise it returns the larger value, or a on
            // a tie.
            if (a == null || b == null)
                return null;
            if (TimeSpan.Compare(a.Value, b.Value) >= 0)
                return a;
            return b;
        }

        public static String Max(String a, String b)
        {
            if (String.Compare(a, b, true) >= 0)
                return a;
            return b;
        }

        public static int Max(int a, int b, int c, params int[] values)
        {
            int max = Math.Max(a, Math.Max(b, c));
            for (int i = 0; i < values.Length; i++)
                if (values[i] > max)
                    max = values[i];

            return max;
        }

        public static String Max(String a, String b, String c, params String[] values)
        {
            // Same rule as the string Min: only a strictly larger value replaces the current
            // maximum, so the earliest of equal values wins.
            String max = a;

            if (String.Compare(b, max, true) > 0)
                max = b;
            if (String.Compare(c, max, true) > 0)
                max = c;

            for (int i = 0; i < values.Length; i++)
                if (String.Compare(values[i], max, true) > 0)
                    max = values[i];

            return max;
        }
        #endregion

        public static decimal Pow(decimal a, decimal b)
        {
            // The power is computed in double, so decimal precision is lost, and a result outside
            // the decimal range makes the conversion throw OverflowException.
            return (decimal)Math.Pow((double)a, (double)b);
        }

        public static double Pow(double a, double b)
        {
            return Math.Pow(a, b);
        }

        public static long Pow(int a, int b)
        {
            // The double result is truncated to long, so Pow(2, 10) is 1024 and a negative
            // exponent such as Pow(2, -1) gives 0.
            return (long)Math.Pow(a, b);
        }
		
		/// <summary>
		/// Returns an int, so a rounded value outside the int range makes the cast throw
		/// OverflowException.
		/// </summary>
		public static int Round(decimal value, decimal d1, int i2){
			// Both extra arguments are ignored; midpoints round away from zero, so 2.5
			// gives 3.
			return (int)Math.Round(value, System.MidpointRounding.AwayFromZero);
		}
		
		public static int? Round(decimal? value, decimal d1, int i2){
			if (value == null)
				return null;
			// value.Value is a decimal, so this calls the overload above, which ignores d1 and i2.
			return Round(value.Value, d1, i2);
		}
		
		public static decimal? Round(decimal? value, int i1, int i2){
			if (value == null)
				return null;
			// With int arguments this resolves to Round(decimal, int, int), so i1 is the decimal
			// count and i2 the precision applied first; for example, Round(2.45m, 0, 1) goes to
			// 2.5 and then 3, where a single rounding to 0 places would give 2.
			return Round(value.Value, i1, i2);
		}

		/// <summary>
		/// Round the value using a standard form and away from zero.
		/// </summary>
		/// <param name="val">Value to be prepared for rounding.</param>
		/// <param name="decim">Number of decimals.</param>
		/// <param name="prec">Precision to be adjusted.</param>
        public static decimal Round(decimal val, int decim, int prec)
        {
            // The value is first adjusted to prec decimals, then rounded to decim: Round(2.75m, 0, 1)
            // adjusts to 2.8 and returns 3.
            return Math.Round(Math.Round(val, prec, System.MidpointRounding.AwayFromZero), decim, System.MidpointRounding.AwayFromZero);
        }
		
        public static double Round(double val, int prec)
        {
            // A midpoint rounds away only if the double holds it exactly: 2.675 is stored slightly
            // below, so Round(2.675, 2) gives 2.67.
            return Math.Round(val, prec, System.MidpointRounding.AwayFromZero);
        }

        public static decimal Round(decimal val, int prec)
        {
            // Decimal holds 2.675 exactly, so Round(2.675m, 2) gives 2.68.
            return Math.Round(val, prec, System.MidpointRounding.AwayFromZero);
        }

        public static double? Round(double? val, int prec)
        {
            if (val == null)
                return null;

            return Math.Round(val.Value, prec, System.MidpointRounding.AwayFromZero);
        }

        public static decimal? Round(decimal? val, int prec)
        {
            if (val == null)
                return null;

            return Math.Round(val.Value, prec, System.MidpointRounding.AwayFromZero);
        }

        public static object Subtract(object a, object b)
        {
            return a;
        }
    }
}
