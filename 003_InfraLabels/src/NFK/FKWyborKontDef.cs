/*
 * Holds one row of an account-selection definition as an object with public fields and builds it
 * from a DataRow. DataRow2FKWyborKontDef reads every column by name: numbers and dates go through
 * Convert, text goes through Tekst, and one-character codes go through Znak, which keeps the first
 * character of Tekst's result. A DBNull column leaves its field null. For text fields this also
 * replaces the empty-string initializer.
 */
using System;
using System.Data;

namespace Infra.NFK
{
    /// <summary>
    /// Jeden wiersz definicji wyboru kont: działanie ('+' dołącz, '-' wyłącz) i rodzaj ('M' maska konta,
    /// 'P' przedział kont od-do, 'T' konto z planu kont).
    /// </summary>
    public class FKWyborKontDef
    {
        public int? okresO;
        public string operator_ = "";
        public string wyborKontSymbDef = "";
        public int? wyborKontLpDef;
        public char? wyborKontRodzDef;
        public char? wyborKontDzialanie;
        /// <summary>
        /// FrmWybKontDefDM fills only the one of these four fields that matches wyborKontRodzDef
        /// and sets the other three to empty strings.
        /// </summary>
        public string wyborKontKluczMaska = "";
        public string wyborKontPrzedzOd = "";
        public string wyborKontPrzedzDo = "";
        public string wyborKontKontoZTPK = "";
        public string operZaloz;
        public DateTime? dataCzasZaloz;
        public string oper;
        public DateTime? dataCzas;

        /// <summary>Obiekt z wiersza definicji (kolumny jak w FKWyborKontDef); puste pola wiersza zostają null.</summary>
        public static FKWyborKontDef DataRow2FKWyborKontDef(DataRow dr)
        {
            FKWyborKontDef x = new FKWyborKontDef();
            // Convert.ToInt32 takes any numeric column type, so a short column also gives an int
            // here.
            x.okresO = dr.IsNull("OkresO") ? (int?)null : Convert.ToInt32(dr["OkresO"]);
            x.operator_ = Tekst(dr, "Operator");
            x.wyborKontSymbDef = Tekst(dr, "WyborKontSymbDef");
            x.wyborKontLpDef = dr.IsNull("WyborKontLpDef") ? (int?)null : Convert.ToInt32(dr["WyborKontLpDef"]);
            x.wyborKontRodzDef = Znak(dr, "WyborKontRodzDef");
            x.wyborKontDzialanie = Znak(dr, "WyborKontDzialanie");
            x.wyborKontKluczMaska = Tekst(dr, "WyborKontKluczMaska");
            x.wyborKontPrzedzOd = Tekst(dr, "WyborKontPrzedzOd");
            x.wyborKontPrzedzDo = Tekst(dr, "WyborKontPrzedzDo");
            // The column name differs in case from the field. DataRow name lookup falls back to a
            // case-insensitive match.
            x.wyborKontKontoZTPK = Tekst(dr, "WyborKontKontoZTpk");
            x.operZaloz = Tekst(dr, "OperZaloz");
            x.dataCzasZaloz = dr.IsNull("DataCzasZaloz") ? (DateTime?)null : Convert.ToDateTime(dr["DataCzasZaloz"]);
            x.oper = Tekst(dr, "Oper");
            x.dataCzas = dr.IsNull("DataCzas") ? (DateTime?)null : Convert.ToDateTime(dr["DataCzas"]);
            return x;
        }

        private static string Tekst(DataRow dr, string kolumna)
        {
            // Returns null, not an empty string, for DBNull. Any other value gives its ToString
            // text.
            return dr.IsNull(kolumna) ? null : dr[kolumna].ToString();
        }

        private static char? Znak(DataRow dr, string kolumna)
        {
            string s = Tekst(dr, kolumna);
            // For example, "+" gives '+' and "MX" gives 'M'. Null or an empty string gives null,
            // so a blank column never becomes a character.
            return string.IsNullOrEmpty(s) ? (char?)null : s[0];
        }
    }
}
