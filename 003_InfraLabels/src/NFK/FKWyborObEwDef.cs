/*
 * Holds one row of a definition for selecting objects of record, with its group, question and key
 * data, and builds it from a DataRow. DataRow2FKWyborObEwDef reads each column by name through
 * three helpers. Liczba handles integers, Tekst handles text and Znak handles one-character codes,
 * and dates are converted inline. Any DBNull column leaves its field null, so a text field read
 * from a row can be null despite its empty-string initializer.
 */
using System;
using System.Data;

namespace Infra.NFK.ZarzadzanieRaportami
{
    /// <summary>
    /// Jeden wiersz definicji wyboru obiektów ewidencji: pytanie (nrPytania) w grupie wyboru, działanie
    /// ('+' dołącz, '-' wyłącz) i rodzaj ('K' klucz, 'P' przedział od-do, 'M' maska klucza).
    /// </summary>
    public class FKWyborObEwDef
    {
        public int? okresO;
        public string operDef = "";
        public string wyborObEwSymbDef = "";
        public int? wyborObEwLpGrupy;
        /// <summary>
        /// Together with wyborObEwLpGrupy and wyborObEwLpDef, this places the row within a group of
        /// the selection. FrmWyborObEwDefDM stores the selected question number here.
        /// </summary>
        public int? nrPytania;
        public int? wyborObEwLpDef;
        public char? wyborObEwDzialanie;
        public char? wyborObEwRodzDef;
        /// <summary>
        /// Only the field that matches wyborObEwRodzDef carries a value when FrmWyborObEwDefDM
        /// fills the row. 'K' uses the key, 'P' uses from and to, and 'M' uses the mask. The others
        /// are empty strings.
        /// </summary>
        public string wyborObEwKlucz = "";
        public string wyborObEwKluczOd = "";
        public string wyborObEwKluczDo = "";
        public string wyborObEwKluczMaska = "";
        public string operZaloz;
        public DateTime? dataCzasZaloz;
        public string oper;
        public DateTime? dataCzas;

        /// <summary>Obiekt z wiersza definicji (kolumny jak w FKWyborObEwDef); puste pola wiersza zostają null.</summary>
        public static FKWyborObEwDef DataRow2FKWyborObEwDef(DataRow dr)
        {
            FKWyborObEwDef x = new FKWyborObEwDef();
            x.okresO = Liczba(dr, "OkresO");
            x.operDef = Tekst(dr, "OperDef");
            x.wyborObEwSymbDef = Tekst(dr, "WyborObEwSymbDef");
            x.wyborObEwLpGrupy = Liczba(dr, "WyborObEwLpGrupy");
            x.nrPytania = Liczba(dr, "NrPytania");
            x.wyborObEwLpDef = Liczba(dr, "WyborObEwLpDef");
            x.wyborObEwDzialanie = Znak(dr, "WyborObEwDzialanie");
            x.wyborObEwRodzDef = Znak(dr, "WyborObEwRodzDef");
            x.wyborObEwKlucz = Tekst(dr, "WyborObEwKlucz");
            x.wyborObEwKluczOd = Tekst(dr, "WyborObEwKluczOd");
            x.wyborObEwKluczDo = Tekst(dr, "WyborObEwKluczDo");
            x.wyborObEwKluczMaska = Tekst(dr, "WyborObEwKluczMaska");
            x.operZaloz = Tekst(dr, "OperZaloz");
            x.dataCzasZaloz = dr.IsNull("DataCzasZaloz") ? (DateTime?)null : Convert.ToDateTime(dr["DataCzasZaloz"]);
            x.oper = Tekst(dr, "Oper");
            x.dataCzas = dr.IsNull("DataCzas") ? (DateTime?)null : Convert.ToDateTime(dr["DataCzas"]);
            return x;
        }

        private static string Tekst(DataRow dr, string kolumna)
        {
            return dr.IsNull(kolumna) ? null : dr[kolumna].ToString();
        }

        /// <summary>
        /// Converts through Convert.ToInt32, so short or long columns also load. A value outside
        /// the int range throws.
        /// </summary>
        private static int? Liczba(DataRow dr, string kolumna)
        {
            return dr.IsNull(kolumna) ? (int?)null : Convert.ToInt32(dr[kolumna]);
        }

        private static char? Znak(DataRow dr, string kolumna)
        {
            // Null and empty text both give null. Otherwise the first character is kept, for
            // example "-" gives '-'.
            string s = Tekst(dr, kolumna);
            return string.IsNullOrEmpty(s) ? (char?)null : s[0];
        }
    }
}
