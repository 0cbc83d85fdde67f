/*
 * Picks the converter that renders one column's values for export, based on the column's CLR type;
 * the table formatter calls it once per column. Types are compared with Type.Equals, so only the
 * exact types listed here match. Enums, Guid, byte arrays or any other type reach the final branch
 * and throw NotSupportedException. Each call returns a new converter instance.
 */
using System;

namespace Infra.GarmeTor.EInfra.Eksport.Konwersja
{
    public class FabrykaKonwersji
    {

        /// <summary>
        /// Type objects are looked up once when the class is initialized and reused by every call.
        /// </summary>
        private static readonly Type tString = typeof(string);
        private static readonly Type tDateTime = typeof(DateTime);
        private static readonly Type tDouble = typeof(Double);
        private static readonly Type tSingle = typeof(Single);
        private static readonly Type tDecimal = typeof(Decimal);
        private static readonly Type tInt16 = typeof(Int16);
        private static readonly Type tInt32 = typeof(Int32);
        private static readonly Type tInt64 = typeof(Int64);
        private static readonly Type tUInt16 = typeof(UInt16);
        private static readonly Type tUInt32 = typeof(UInt32);
        private static readonly Type tUInt64 = typeof(UInt64);
        private static readonly Type tByte = typeof(Byte);
        private static readonly Type tSByte = typeof(SByte);
        private static readonly Type tBool = typeof(Boolean);
        private static readonly Type tChar = typeof(Char);


        public static IKonwersja DajKonwersje(Type typDanych)
        {
            IKonwersja konw = null;
            // Char shares the string converter, which turns a char into a one-character quoted
            // string.
            if (typDanych.Equals(tString) || typDanych.Equals(tChar))
            {
                konw = new KonwersjaString();
            }
            else if (typDanych.Equals(tDateTime))
            {
                konw = new KonwersjaDateTime();
            }
            else if(typDanych.Equals(tBool))
            {
                konw = new KonwersjaBoolean();
            }
            else if (typDanych.Equals(tInt16) || typDanych.Equals(tInt32) || typDanych.Equals(tInt64) ||
                typDanych.Equals(tUInt16) || typDanych.Equals(tUInt32) || typDanych.Equals(tUInt64) || typDanych.Equals(tByte) || typDanych.Equals(tSByte))
            {
                konw = new KonwersjaLiczbaCalkowita();
            }
            else if (typDanych.Equals(tDouble))
            {
                konw = new KonwersjaDouble();
            }
            else if (typDanych.Equals(tDecimal))
            {
                konw = new KonwersjaDecimal();
            }
            else if (typDanych.Equals(tSingle))
            {
                konw = new KonwersjaSingle();
            }
            else
            {
                throw new NotSupportedException("Typ danych: " + typDanych.ToString()+ " nie jest jeszcze obslugiwany przy eksporcie");
            }

            return konw;
        }
    }
}
