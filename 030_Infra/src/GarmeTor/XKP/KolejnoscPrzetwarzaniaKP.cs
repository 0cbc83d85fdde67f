/*
 * Maps the person sorting mode held in the private sortowanieOsob field to the column name used to
 * order people. NrEwid and Nazwisko each give their fixed name, and any other enum value gives an
 * empty string. Enum exposes the same field read-only.
 */
using System;

namespace Infra.GarmeTor.XKP
{
    public static class KolejnoscPrzetwarzaniaKP
    {
        public static class SortowanieOsob
        {
            private static SortowanieOsobKPEnum sortowanieOsob;
            public static SortowanieOsobKPEnum Enum { get { return SortowanieOsob.sortowanieOsob; } }

            public static string SortOrder
            {
                get
                {
                    // Stays empty when the mode matches neither case, so callers get no ordering
                    // column.
                    string sortOrder = "";
                    switch (SortowanieOsob.sortowanieOsob)
                    {
                        case SortowanieOsobKPEnum.NrEwid:
                            sortOrder = NrEwidSortOrder;
                            break;
                        case SortowanieOsobKPEnum.Nazwisko:
                            sortOrder = NazwiskoSortOrder;
                            break;
                        default:
                            break;
                    }
                    return sortOrder;
                }
            }

            public static string NrEwidSortOrder { get { return "NrEwid"; } }
            public static string NazwiskoSortOrder { get { return "Nazwisko"; } }
        }
    }
}
