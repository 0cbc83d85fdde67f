/*
 * Maps rows of table UtilAkcjeOkresowe to objects and back. DajWszystko reads all rows into a
 * DataSet, DataRow2UtilAkcjeOkresowe turns one row into an object, and Dopisz and Modyfikuj write
 * an object using positional parameters. Every database call goes through the static baza, so
 * SetBaza must be called before any of them.
 */
using System;
using System.Data;
using Infra.Bazy;
using Infra.Formy;

namespace Infra.GarmeTor.AkcjeOkresowe
{
    /// <summary>
    /// Akcja okresowa (tabela UtilAkcjeOkresowe): kod akcji, co ile dni ją uruchamiać, kiedy
    /// uruchomiono ją ostatnio (NULL - jeszcze nigdy) i czy jest aktywna. Uruchamia je
    /// CntrlAkcjeOkresowe.Alert.
    /// </summary>
    [InitDb]
    public class UtilAkcjeOkresowe
    {
        private static DostepBd baza;

        public static void SetBaza(DostepBd baza1)
        {
            baza = baza1;
        }

        public string kod = "";
        public string opis = "";
        public int dniPomiedzy;
        public DateTime? ostatnieUruchomienie;
        public bool aktywna;
        public string oper = "";
        /// <summary>
        /// The day and month in this string are both 1, so parsing gives the same value whichever
        /// order the current culture reads them in; DataRow2UtilAkcjeOkresowe keeps this value when
        /// DataCzas is NULL.
        /// </summary>
        public DateTime dataCzas = Convert.ToDateTime("1-1-1753");

        public UtilAkcjeOkresowe(string kod, string opis, int dniPomiedzy, DateTime? ostatnieUruchomienie, bool aktywna, string oper, DateTime dataCzas)
        {
            this.kod = kod;
            this.opis = opis;
            this.dniPomiedzy = dniPomiedzy;
            this.ostatnieUruchomienie = ostatnieUruchomienie;
            this.aktywna = aktywna;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }

        public UtilAkcjeOkresowe() { }

        public static DataSet DajWszystko(DataSet ds)
        {
            // Rows go into table UtilAkcjeOkresowe of the given DataSet, and that same DataSet is
            // returned.
            baza.PolDajDS_DA("select kod, opis, dniPomiedzy, ostatnieUruchomienie, aktywna, oper, dataCzas from UtilAkcjeOkresowe", "UtilAkcjeOkresowe", ds);
            return ds;
        }

        public bool Dopisz()
        {
            // Parameters come as triples of value, DbType and size, matching @0 to @6 in order; a
            // last run with no value is written as DBNull.
            baza.PolBezW("insert into UtilAkcjeOkresowe(Kod, Opis, DniPomiedzy, OstatnieUruchomienie, Aktywna, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6)",
                kod, DbType.AnsiString, kod.Length, opis, DbType.AnsiString, opis.Length, dniPomiedzy, DbType.Int32, 4,
                ostatnieUruchomienie.HasValue ? (object)ostatnieUruchomienie.Value : DBNull.Value, DbType.DateTime, 4,
                aktywna, DbType.Boolean, 1, oper, DbType.AnsiString, oper.Length, dataCzas, DbType.DateTime, 4);
            // Returns true whenever PolBezW returns.
            return true;
        }

        public bool Modyfikuj()
        {
            // Kod appears only as the key in the where clause, so this update cannot change an
            // action's code.
            baza.PolBezW("update UtilAkcjeOkresowe set Opis=@1, DniPomiedzy=@2, OstatnieUruchomienie=@3, Aktywna=@4, Oper=@5, DataCzas=@6 where Kod=@0",
                kod, DbType.AnsiString, kod.Length, opis, DbType.AnsiString, opis.Length, dniPomiedzy, DbType.Int32, 4,
                ostatnieUruchomienie.HasValue ? (object)ostatnieUruchomienie.Value : DBNull.Value, DbType.DateTime, 4,
                aktywna, DbType.Boolean, 1, oper, DbType.AnsiString, oper.Length, dataCzas, DbType.DateTime, 4);
            return true;
        }

        public static UtilAkcjeOkresowe DataRow2UtilAkcjeOkresowe(DataRow dr)
        {
            UtilAkcjeOkresowe x = new UtilAkcjeOkresowe();
            // The query selects lower-case names, but the row is read as Kod, Opis and so on;
            // DataTable column lookup ignores case. A NULL text column becomes an empty string
            // through DBNull.ToString.
            x.kod = dr["Kod"].ToString();
            x.opis = dr["Opis"].ToString();
            // NULL numbers, flags and dates keep the field defaults: 0 days, inactive, and the
            // initial dataCzas.
            if (!dr.IsNull("DniPomiedzy")) x.dniPomiedzy = Convert.ToInt32(dr["DniPomiedzy"]);
            x.ostatnieUruchomienie = dr.IsNull("OstatnieUruchomienie") ? (DateTime?)null : Convert.ToDateTime(dr["OstatnieUruchomienie"]);
            if (!dr.IsNull("Aktywna")) x.aktywna = Convert.ToBoolean(dr["Aktywna"]);
            x.oper = dr["Oper"].ToString();
            if (!dr.IsNull("DataCzas")) x.dataCzas = Convert.ToDateTime(dr["DataCzas"]);
            return x;
        }
    }
}
