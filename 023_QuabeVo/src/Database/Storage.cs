/*
 * Converts values between application types and the forms they take in database columns. Most
 * reads turn DBNull into a default (an empty string, false, zero, MinValue or null). DbNullDate
 * stands in for DateTime.MinValue in both directions. Date strings use a lazily built table that
 * maps picture names to formats without separators, and date integers go through Language day
 * counts. Times are stored either as HHmmss strings or as whole seconds.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;

using QuabeVo.Lang;

namespace QuabeVo.Database
{
    public static class Storage
    {
        /// <summary>
        /// Only the space character is trimmed; tabs and other whitespace stay.
        /// </summary>
        private static char[] blankArray = new char[] { ' ' };

        public static String StringToDbString(String val)
        {
            // Only trailing spaces go: "ab  " becomes "ab", while " ab" keeps its leading space. A
            // null value is returned as null.
            if (val != null)
                val = val.TrimEnd(blankArray);
            return val;
        }

        public static string DbStringToString(object data)
        {
            if (data is DBNull)
                return "";
            if (data is String)
                return (String)data;

            // Any other type becomes text through ToString; a null reference, unlike DBNull,
            // throws here.
            return data.ToString();
        }

        public static String DbImageToString(object data)
        {
            if (data is DBNull)
                return "";
            // Data other than DBNull must be a byte array, and its bytes are decoded as UTF-8.
            byte[] dataArray = (byte[])data;
            return new System.Text.UTF8Encoding().GetString(dataArray);
        }

        public static bool DbBoolToBoolean(object data)
        {
            if (data is DBNull)
                return false;
            if (data is Boolean)
                return (Boolean)data;
            // Numeric values are true only when greater than zero, so (Int16)-1 gives false. Int64
            // and every other type also give false.
            if (data is Byte)
                return ((Byte)data) > 0;
            if (data is Int16)
                return ((Int16)data) > 0;
            if (data is Int32)
                return ((Int32)data) > 0;

            return false;
        }

        public static int BooleanToDbBit(bool data)
        {
            return (data == false) ? 0 : 1;
        }

        public static bool DbIntegerToBool(int val)
        {
            return val != 0;
        }

        public static bool DbIntegerToBool(byte val)
        {
            return val != 0;
        }

        public static bool? DbIntegerToNBool(int? val)
        {
            if (!val.HasValue)
                return null;
            return val.Value != 0;
        }

        public static bool? DbIntegerToNBool(byte? val)
        {
            if (!val.HasValue)
                return null;
            return val.Value != 0;
        }

        /// <summary>
        /// Sentinel date. DbDateToDate and DateToDbDate swap it with DateTime.MinValue in both
        /// directions.
        /// </summary>
        public static DateTime DbNullDate = new DateTime(1753, 1, 1);

        public static DateTime DbDateToDate(Object data)
        {
            if (data is DBNull)
                return DateTime.MinValue;
            // Data that is neither DBNull nor a DateTime throws InvalidCastException.
            DateTime date = (DateTime)data;
            if (date == DbNullDate)
                return DateTime.MinValue;
            return date;
        }

        public static DateTime? DbNDateToNDate(object data)
        {
            if (data is DBNull)
                return null;
            // Only DBNull gives null; a stored DbNullDate still comes back as DateTime.MinValue,
            // not null.
            return DbDateToDate((DateTime)data);
        }

        public static DateTime DateToDbDate(DateTime date)
        {
            if (date == DateTime.MinValue)
                return DbNullDate;
            return date;
        }

        public static DateTime? NDateToDbNDate(DateTime? date)
        {
            if (date == null)
                return null;
            return DateToDbDate(date.Value);
        }

        private static Dictionary<string, string> datePictures = null;

        /// <summary>
        /// The dictionary is filled in a local and assigned to the field only at the end, so a
        /// caller that finds the field non-null finds it complete.
        /// </summary>
        private static void PrepareDatePictures()
        {
            Dictionary<string, string> datePictures = new Dictionary<string,string>();

            // Every picture maps to a format without separators, so the database string is eight
            // digits whatever separator the picture shows. Names ending in Z share the formats of
            // the names without it.
            datePictures.Add("DD/MM/YYYYZ", "ddMMyyyy");
            datePictures.Add("DD-MM-YYYYZ", "ddMMyyyy");
            datePictures.Add("DDMMYYYYZ", "ddMMyyyy");

            datePictures.Add("DD/MM/YYYY", "ddMMyyyy");
            datePictures.Add("DD-MM-YYYY", "ddMMyyyy");
            datePictures.Add("##/##/####", "ddMMyyyy");
            datePictures.Add("##-##-####", "ddMMyyyy");


            datePictures.Add("YYYY/MM/DDZ", "yyyyMMdd");
            datePictures.Add("YYYY-MM-DDZ", "yyyyMMdd");
            datePictures.Add("YYYYMMDDZ", "yyyyMMdd");

            datePictures.Add("YYYY/MM/DD", "yyyyMMdd");
            datePictures.Add("YYYY-MM-DD", "yyyyMMdd");
            datePictures.Add("####/##/##", "yyyyMMdd");
            datePictures.Add("####-##-##", "yyyyMMdd");

            Storage.datePictures = datePictures;
        }

        public static DateTime DbStringToDate(String date, String picture)
        {
            if (datePictures == null)
                PrepareDatePictures();

            DateTime time = DateTime.MinValue;
            // A picture missing from the table is used directly as a .NET format string.
            String expString = datePictures.ContainsKey(picture) ? datePictures[picture] : picture;

            // The result is ignored: a failed parse leaves time at default(DateTime), which equals
            // DateTime.MinValue. A null provider means the current culture.
            DateTime.TryParseExact(date, expString, null, System.Globalization.DateTimeStyles.None, out time);
            return time;
        }

        public static string DateToDbString(DateTime dateTime, string picture)
        {
            if (datePictures == null)
                PrepareDatePictures();

            String expString = datePictures.ContainsKey(picture) ? datePictures[picture] : picture;
            return dateTime.ToString(expString);
        }

        public static DateTime DbIntToDate(int date)
        {
            return Language.DaysToDate(date);
        }

        public static DateTime DbIntToDate(long date)
        {
            return Language.DaysToDate(date);
        }

        /// <summary>
        /// Only a boxed int or long is converted; DBNull or any other type gives DateTime.Now.
        /// </summary>
        public static DateTime DbIntToDate(object date)
        {
            if (date is int)
                return DbIntToDate((int)date);
            else if (date is long)
                return DbIntToDate((long)date);
            else
                return DateTime.Now;
        }

        public static int DateToDbInt(DateTime dt)
        {
            return Language.DateToDays(dt);
        }

        public static DateTime DbInt1901ToDate(int date)
        {
            return DateTime.MinValue;
        }

        public static int DateToDbInt1901(DateTime dt)
        {
            return 0;
        }

        public static TimeSpan DbStringToTime(object time)
        {
            if (time is string)
            {
                DateTime date = DateTime.MinValue;
                // Example: "134501" gives 13:45:01. On a failed parse the message is written and
                // date stays at MinValue, giving a zero TimeSpan.
                if (!DateTime.TryParseExact((string) time, "HHmmss", null, System.Globalization.DateTimeStyles.None, out date))
                    Console.WriteLine("Incorrect time string: " + time);
                return new TimeSpan(date.Hour, date.Minute, date.Second);
            }
            else
                return new TimeSpan(0);
        }

        public static string TimeToDbString(TimeSpan time)
        {
            try
            {
                // Days are dropped: a span of one day and two hours gives "020000". A negative
                // span makes the DateTime constructor throw, and the catch returns "000000".
                DateTime date = new DateTime(1, 1, 1, time.Hours, time.Minutes, time.Seconds);
                return date.ToString("HHmmss");
            }
            catch (Exception)
            {
                Console.WriteLine("Incorrect time: " + time.Hours.ToString() + "-" + time.Minutes.ToString() + "-" + time.Seconds.ToString());
                return "000000";
            }
        }

        public static TimeSpan DbIntToTime(long time)
        {
            // Seconds past 59 carry into minutes and hours, so 3661 gives 1:01:01.
            return new TimeSpan(0, 0, (int)time);
        }

        public static long TimeToDbInt(TimeSpan time)
        {
            // TotalSeconds is truncated toward zero, so 1.9 seconds gives 1.
            return (long)time.TotalSeconds;
        }

        public static decimal DbStringToDecimal(string number)
        {
            decimal num = new decimal();
            // The number is parsed with the current culture; on failure the message is written and
            // 0 is returned.
            if (!decimal.TryParse(number, out num))
                Console.WriteLine("Incorrect number string: " + number);
            return num;
        }

        public static decimal DbBinaryToInt(byte[] data)
        {
            // Reads the first eight bytes as a double, the reverse of IntToDbBinary. Fewer bytes
            // throw, and NaN, infinity or a value beyond decimal range makes the decimal
            // constructor throw.
            return new decimal(BitConverter.ToDouble(data, 0));
        }

        public static String DecimalToDbString(decimal number)
        {
            return number.ToString();
        }

        public static byte[] IntToDbBinary(decimal val)
        {
            // The value passes through double, which can lose digits a decimal holds, so a round
            // trip may not give back the same value.
            return BitConverter.GetBytes((double)val);
        }

        public static byte DbIntegerToByte(Object data)
        {
            if (data is DBNull)
                return 0;
            if (data is Byte)
                return (Byte)data;
            // In an unchecked context these casts keep the low eight bits, so 300 becomes 44.
            if (data is Int16)
                return (Byte)(Int16)data;
            if (data is Int32)
                return (Byte)(Int32)data;
            if (data is Int64)
                return (Byte)(Int64)data;
            
            return 0;
        }

        public static Byte? DbIntegerToNByte(Object data)
        {
            if (data is DBNull)
                return null;
            if (data is Byte)
                return (Byte)data;
            if (data is Int16)
                return (Byte)(Int16)data;
            if (data is Int32)
                return (Byte)(Int32)data;
            if (data is Int64)
                return (Byte)(Int64)data;

            // Unlike DbIntegerToNInt, an unrecognized type gives 0, not null.
            return (Byte) 0;
        }

        public static int DbIntegerToInt(Object data)
        {
            if (data is DBNull)
                return 0;
            if (data is Byte)
                return (Byte)data;
            if (data is Int16)
                return (Int16)data;
            if (data is Int32)
                return (Int32)data;
            // Single, Double and Decimal values are truncated toward zero, so 2.7 gives 2. A
            // Decimal outside the int range throws OverflowException.
            if (data is Int64)
                return (Int32)(Int64)data;
            if (data is Single)
                return (Int32)(Single)data;
            if (data is Double)
                return (Int32)(Double)data;
            if (data is Decimal)
                return (Int32)(Decimal)data;

            return 0;
        }

        public static int? DbIntegerToNInt(Object data)
        {
            if (data is DBNull)
                return null;
            if (data is Byte)
                return (int)(Byte)data;
            if (data is Int16)
                return (int)(Int16)data;
            if (data is Int32)
                return (int)(Int32)data;
            if (data is Int64)
                return (int)(Int64)data;

            // Floating-point and Decimal values are not handled and give null.
            return null;
        }

        public static long DbIntegerToLong(Object data)
        {
            if (data is DBNull)
                return 0;
            if (data is Byte)
                return (Byte)data;
            if (data is Int16)
                return (Int16)data;
            if (data is Int32)
                return (Int32)data;
            if (data is Int64)
                return (Int64)data;
            if (data is Single)
                return (Int64)(Single)data;
            if (data is Double)
                return (Int64)(Double)data;
            // The same truncation rules as DbIntegerToInt apply, with the long range in place of
            // the int range.
            if (data is Decimal)
                return (Int64)(Decimal)data;

            return 0;
        }

        public static long? DbIntegerToNLong(Object data)
        {
            if (data is DBNull)
                return null;
            if (data is Byte)
                return (long)(Byte)data;
            if (data is Int16)
                return (long)(Int16)data;
            if (data is Int32)
                return (long)(Int32)data;
            if (data is Int64)
                return (long)data;

            return null;
        }

        public static decimal DbNumberToDecimal(object data)
        {
            if (data is DBNull)
                return Decimal.Zero;
            if (data is Byte)
                return (decimal)(Byte)data;
            if (data is Int16)
                return (decimal)(Int16)data;
            if (data is Int32)
                return (decimal)(Int32)data;
            if (data is Int64)
                return (decimal)(Int64)data;
            // On these casts, a Single or Double that is NaN, infinity or beyond decimal range
            // throws OverflowException.
            if (data is Single)
                return (decimal)(Single)data;
            if (data is Double)
                return (decimal)(Double)data;
            if (data is Decimal)
                return (decimal)data;

            return Decimal.Zero;
        }

        /// <summary>
        /// Works like DbNumberToDecimal without the DBNull test; DBNull still ends at Decimal.Zero
        /// through the fallback.
        /// </summary>
        public static decimal NumberToDecimal(object data)
        {
            if (data is Byte)
                return (decimal)(Byte)data;
            if (data is Int16)
                return (decimal)(Int16)data;
            if (data is Int32)
                return (decimal)(Int32)data;
            if (data is Int64)
                return (decimal)(Int64)data;
            if (data is Single)
                return (decimal)(Single)data;
            if (data is Double)
                return (decimal)(Double)data;
            if (data is Decimal)
                return (decimal)data;

            return Decimal.Zero;
        }
    }
}
