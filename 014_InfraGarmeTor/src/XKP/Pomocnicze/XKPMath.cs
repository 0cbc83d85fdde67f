/*
 * Turns a decimal into a reduced fraction. Fraction writes the value as an integer over a power of
 * ten, and GreatestDivider, a Euclid remainder loop on absolute values, supplies the common
 * divisor that reduces it. The numerator and denominator are written into the ref argument, which
 * is also returned.
 */
using System;
using System.Text;
using System.Data;
using Infra.GarmeTor.XKP.StrukturyDanychKP;

namespace Infra.GarmeTor.XKP.Pomocnicze
{
    public static class XKPMath
    {
        /// <summary>
        /// Calculates the greatest common divider (NWD) according to Euclidesh algorithm.
        /// </summary>
        /// <param name="num1">First number</param>
        /// <param name="num2">The second number</param>
        /// <returns>Greatest common divider as long</returns>
        public static Int64 GreatestDivider(Int64 num1, Int64 num2)
        {
            num1 = Math.Abs(num1);
            num2 = Math.Abs(num2);

            Int64 tempnum = num1;
            // After this swap num1 >= num2. When num2 is 0 the loop is skipped and num1 is
            // returned, so GreatestDivider(0, 0) is 0.
            if (num1 < num2) 
            { 
                num1 = num2; 
                num2 = tempnum; 
            }

            tempnum = 1;

            while (num2 > 0)
            {
                Math.DivRem(num1, num2, out tempnum);
                num1 = num2;
                num2 = tempnum;
            }

            return num1;
        }

        /// <summary>
        /// Revert a decimal into the fraction.
        /// </summary>
        /// <returns>Fraction in UlamekZwykly type</returns>
        public static UlamekZwykly Fraction(Decimal value, ref UlamekZwykly fraction)
        {
            // Byte 2 of the decimal's flags word holds its scale, the count of digits after the
            // point (0 to 28). The cap of 18 keeps 10^exp inside Int64.
            Int32 exp = Convert.ToInt32(BitConverter.GetBytes(Decimal.GetBits(value)[3])[2]);
            if (exp > 18) 
            { 
                exp = 18; 
            }
 
            Int64 Denom = Convert.ToInt64(Math.Pow(10, exp));

            Int64 Entire = Convert.ToInt64(Decimal.Truncate(value));
            Int64 Part = Convert.ToInt64(Decimal.Truncate((value - Entire) * (Int64)Denom));

            // For 0.75 the scale is 2, so Denom is 100, Entire is 0 and Part is 75, giving newNum
            // 75. The divisor 25 then reduces this to 3/4. An integer such as 5 has scale 0 and
            // gives 5/1.
            Int64 newNum = Entire * Denom + Part;
            Int64 newDenom = Denom;

            Int64 NWD = 0;
            NWD = GreatestDivider(newNum, newDenom);

            if (NWD > 1)
            {
                newNum = Convert.ToInt64(newNum / NWD);
                newDenom = Convert.ToInt64(newDenom / NWD);
                NWD = newDenom;
            }

            // When the reduced parts still exceed Int32, the value is rounded away from zero to
            // hundredths. For 1.23456789012 the scale is 11, which gives 123/100.
            if (newNum > Int32.MaxValue || newDenom > Int32.MaxValue)
            {
                newDenom = 100;
                newNum = (Int32)Entire * newDenom + (Int32)Math.Round(((Decimal)Part / (Decimal)Denom * 100), 0, MidpointRounding.AwayFromZero);
                fraction.Licznik = Convert.ToInt32(newNum);
                fraction.Mianownik = Convert.ToInt32(newDenom);
            }
            else
            {
                fraction.Licznik = Convert.ToInt32(newNum);
                fraction.Mianownik = Convert.ToInt32(newDenom);
            }

            return fraction;
        }
    }
}
