/*
 * Holds a code, its previous code, a name and a description.
 */
using System;
using Infra.Typy;

namespace Infra.Zentenor.KategorieUbezpieczeniowe
{
    public class KodNazwa
    {
        public string Kod { get; set; }

        public string PoprzKod { get; set; }

        public string Nazwa { get; set; }

        public string Opis { get; set; }

        /// <summary>
        /// When Kod is null, non-numeric or out of Int32 range, -1 is returned.
        /// </summary>
        public int GetKodAsInt()
        {
            try
            {
                return Int32.Parse(Kod);
            }
            catch
            {
                return -1;
            }
        }

    }
}
