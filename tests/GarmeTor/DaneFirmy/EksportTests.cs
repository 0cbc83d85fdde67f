/*
 * Checks how FormaterTablicy turns a DataTable into export text. The given delete statement comes
 * first, then a comma-separated header of column names, then one line per row, and every line ends
 * with Environment.NewLine. Values are written according to the column type, and a column type
 * with no conversion raises NotSupportedException.
 */
using System;
using System.Data;
using Infra.GarmeTor.EInfra.Eksport;
using Xunit;

namespace Infra.Tests.GarmeTor.DaneFirmy
{
    /// <summary>Co eksport do e-usługi zapisuje z tabeli (FormaterTablicy): wiersz usuwania, nagłówek, wartości.</summary>
    public class EksportTests
    {
        [Fact]
        public void DajTabliceDoEksportu_NaglowekIWartosciWedlugTypow()
        {
            DataTable dt = new DataTable("XFirmaCechy");
            dt.Columns.Add("SyPodm", typeof(string));
            dt.Columns.Add("OkresO", typeof(short));
            dt.Columns.Add("DataOtw", typeof(DateTime));
            dt.Columns.Add("Aktywny", typeof(bool));
            // The apostrophe in O'Neil is doubled inside quotes. The DateTime keeps only its date,
            // as '2024/03/05', and the time is dropped. True is written as 1.
            dt.Rows.Add("O'Neil", (short)3, new DateTime(2024, 3, 5, 14, 30, 0), true);
            // DBNull is written as bare null in both the string column and the DateTime column,
            // and false is written as 0.
            dt.Rows.Add(DBNull.Value, (short)4, DBNull.Value, false);

            TablicaEksport t = new FormaterTablicy().DajTabliceDoEksportu(dt, "delete from XFirmaCechy");

            // Nazwa is taken from the DataTable name and not from the delete text.
            Assert.Equal("XFirmaCechy", t.Nazwa);
            string n = Environment.NewLine;
            Assert.Equal("delete from XFirmaCechy" + n + "SyPodm,OkresO,DataOtw,Aktywny" + n + "'O''Neil',3,'2024/03/05',1" + n + "null,4,null,0" + n, t.Dane);
        }

        [Fact]
        public void DajDaneTablicyDoEksportu_ZnakJakTekst()
        {
            DataTable dt = new DataTable("T");
            dt.Columns.Add("Typ", typeof(char));
            dt.Rows.Add('K');
            string n = Environment.NewLine;
            // A char column is quoted in the same way as a string.
            Assert.Equal("Typ" + n + "'K'" + n, new FormaterTablicy().DajDaneTablicyDoEksportu(dt));
        }

        [Fact]
        public void DajDaneTablicyDoEksportu_TypBezKonwersji_Wyjatek()
        {
            DataTable dt = new DataTable("T");
            dt.Columns.Add("Id", typeof(Guid));
            // The table has no rows, yet Guid still throws, so the check depends on the column
            // type and not on the values.
            Assert.Throws<NotSupportedException>(() => new FormaterTablicy().DajDaneTablicyDoEksportu(dt));
            // A table with no columns and no rows still gets an empty header line, so the result
            // is just one newline.
            Assert.Equal(Environment.NewLine, new FormaterTablicy().DajDaneTablicyDoEksportu(new DataTable("Pusta")));
        }
    }
}
