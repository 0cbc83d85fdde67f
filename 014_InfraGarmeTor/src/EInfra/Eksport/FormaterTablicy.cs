/*
 * Turns a DataTable into comma-separated text: a header line of column names, then one line per
 * row. Each cell is rendered by the converter chosen for its column type, and null cells are
 * written as null. The wrapping overloads put a given first line before that text and label the
 * result with the table name; the one-argument overload makes that first line empty. For columns
 * Id (int) and Nazwa (string) and a row 5, O'Neil, the body reads Id,Nazwa then 5,'O''Neil'.
 */
using System;
using System.Data;
using Infra.GarmeTor.EInfra.Eksport.Konwersja;
using System.Linq;
using System.Text;

namespace Infra.GarmeTor.EInfra.Eksport
{
    public class FormaterTablicy
    {

        public TablicaEksport DajTabliceDoEksportu(DataTable dt)
        {
            return DajTabliceDoEksportu(dt, string.Empty);
        }

        public TablicaEksport DajTabliceDoEksportu(DataTable dt, string wierszUsuwania)
        {
            var sb = new StringBuilder();
            sb.AppendLine(wierszUsuwania).Append(DajDaneTablicyDoEksportu(dt));
            return new TablicaEksport { Nazwa = dt.TableName, Dane = sb.ToString() };

        }

        public string DajDaneTablicyDoEksportu(DataTable dt)
        {

            //przygotowanie danych
            if (dt == null)
            {
                throw new ArgumentNullException("Tablica nie moze byc null");
            }

            //Zapisywanie danych
            int cols = dt.Columns.Count;
            int rows = dt.Rows.Count;
            // A table with no columns yields only a line break, whatever its row count.
            if (cols == 0)
            {
                return Environment.NewLine;
            }
            string[][] dane = new string[rows][];
            for (int r = 0; r < dane.Length; r++)
            {
                dane[r] = new string[cols];
            }

            // Converters are picked once per column before any row is read, so an unsupported
            // column type throws even for a table with no rows.
            var konw = dt.Columns.Cast<DataColumn>().Select(col => FabrykaKonwersji.DajKonwersje(col.DataType)).ToArray();
            for (int r = 0; r < rows; r++)
            {
                DataRow row = dt.Rows[r];
                for (int c = 0; c < cols; c++)
                {
                    // Null cells are caught here, so converters only ever receive real values.
                    if (row.IsNull(c))
                    {
                        dane[r][c] = "null";
                        continue;
                    }
                    dane[r][c] = konw[c].DajWartoscEksport(row[c]);
                }
            }

            var eksport = new StringBuilder();
            for (int i = 0; i < cols - 1; i++)
            {
                eksport.Append(dt.Columns[i].ColumnName).Append(",");
            }
            eksport.AppendLine(dt.Columns[cols - 1].ColumnName);
            for (int r = 0; r < rows; r++)
            {
                string[] ln = dane[r];
                eksport.AppendLine(string.Join(",", ln));
            }

            return eksport.ToString();


        }

    }

    public class TablicaEksport
    {
        public string Nazwa { get; set; }
        public string Dane { get; set; }
    }

}
