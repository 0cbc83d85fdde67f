using System;
using System.Data;
using System.Reflection;
using Infra.GarmeTor.XKP;

namespace Infra.GarmeTor.XKPSlowniki
{
    /// <summary>
    /// Przeniesienie obiektu dziedzinowego słownika do wiersza DataSetu słownika: pola publiczne obiektu
    /// trafiają do kolumn o tej samej nazwie (bez względu na wielkość liter); data nie późniejsza niż
    /// XKPConst.DataMinimalna i null to w kolumnie brak wartości. Kolumny wyliczane się pomija.
    /// </summary>
    public static class WierszeSlownika
    {
        /// <summary>Wiersz tabeli o kluczu z pól obiektu; nowy (dodany do tabeli), gdy go nie ma.</summary>
        public static DataRow Aktualizuj(DataTable tabela, object obiekt)
        {
            DataColumn[] klucz = tabela.PrimaryKey;
            object[] wartosci = new object[klucz.Length];
            for (int i = 0; i < klucz.Length; i++)
                wartosci[i] = Wartosc(obiekt, klucz[i]);
            DataRow wiersz = klucz.Length > 0 ? tabela.Rows.Find(wartosci) : null;
            bool nowy = wiersz == null;
            if (nowy)
                wiersz = tabela.NewRow();
            foreach (DataColumn c in tabela.Columns)
            {
                if (c.Expression != "" || c.ReadOnly)
                    continue;
                FieldInfo pole = Pole(obiekt, c.ColumnName);
                if (pole != null)
                    wiersz[c] = Wartosc(obiekt, c);
            }
            if (nowy)
                tabela.Rows.Add(wiersz);
            return wiersz;
        }

        /// <summary>Usuwa z pamięci podręcznej wiersz o podanym kluczu (bez zapisu do bazy); false, gdy go nie ma.</summary>
        public static bool Usun(DataTable tabela, params object[] klucz)
        {
            DataRow wiersz = tabela.Rows.Find(klucz);
            if (wiersz == null)
                return false;
            tabela.Rows.Remove(wiersz);
            return true;
        }

        private static FieldInfo Pole(object obiekt, string kolumna)
        {
            return obiekt.GetType().GetField(kolumna, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
        }

        private static object Wartosc(object obiekt, DataColumn kolumna)
        {
            FieldInfo pole = Pole(obiekt, kolumna.ColumnName);
            if (pole == null)
                return DBNull.Value;
            object v = pole.GetValue(obiekt);
            if (v == null)
                return DBNull.Value;
            if (v is DateTime && (DateTime)v <= XKPConst.DataMinimalna && Array.IndexOf(kolumna.Table.PrimaryKey, kolumna) < 0)
                return DBNull.Value;
            if (v is char)
                return kolumna.DataType == typeof(string) ? (object)(((char)v) == '\0' ? "" : v.ToString()) : v;
            return Convert.ChangeType(v, kolumna.DataType);
        }
    }
}
