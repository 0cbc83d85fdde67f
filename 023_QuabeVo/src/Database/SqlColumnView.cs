using System.Collections.Generic;
using System.Text;

namespace QuabeVo.Database
{
    /// <summary>
    /// Kolumna w klauzuli ORDER BY: kolumna tabeli i kierunek sortowania.
    /// </summary>
    public class SqlColumnView
    {
        public SqlColumnView(SqlColumn column, bool ascending)
        {
            Column = column;
            Ascending = ascending;
        }

        public SqlColumn Column { get; private set; }

        public bool Ascending { get; private set; }

        /// <summary>
        /// Klauzula ORDER BY bez słów "ORDER BY", np. "Rok, Numer DESC"; nazwy przez
        /// DataEngine.MakeSafeName. Pusta lub brak listy daje pusty tekst.
        /// </summary>
        public static string ToSQLString(List<SqlColumnView> columns)
        {
            StringBuilder sb = new StringBuilder();
            if (columns == null)
                return "";
            foreach (SqlColumnView view in columns)
            {
                if (view == null || view.Column == null)
                    continue;
                if (sb.Length > 0)
                    sb.Append(", ");
                sb.Append(DataEngine.MakeSafeName(view.Column.Name));
                if (!view.Ascending)
                    sb.Append(" DESC");
            }
            return sb.ToString();
        }
    }
}
