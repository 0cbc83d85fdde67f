/*
 * Tests input controls. A FilterCheckBox bound to a grid shows and hides the grid's filter row,
 * and hiding it brings back all rows. A ValidCharactersTextBox accepts only its listed characters,
 * fails when required and empty, and passes anything once validation is blocked.
 * NazwaTextBox.Popraw must trim, collapse spaces and capitalise each part of a name.
 */
using System.Data;
using System.Windows.Forms;
using Infra.Formy;
using Xunit;

namespace Infra.Tests.Formy
{
    /// <summary>FilterCheckBox i pola z dozwolonymi znakami.</summary>
    public class FilterCheckBoxTests
    {
        [Fact]
        public void Zaznaczenie_PokazujeWierszFiltra_OdznaczenieZdejmujeFiltr()
        {
            using (var f = new Form())
            using (var g = new InfraFlexGrid())
            {
                var t = new DataTable();
                t.Columns.Add("Nazwa", typeof(string));
                t.Rows.Add("Kraków");
                t.Rows.Add("Berlin");
                f.Controls.Add(g);
                var chk = new FilterCheckBox { Grid = g };
                f.Controls.Add(chk);
                g.DataSource = t;
                f.Show();

                chk.Checked = true;
                Assert.True(g._WidocznyWierszFiltra);
                // Typing B into the filter row's Nazwa cell and calling UpdateFilter leaves one
                // record, Berlin.
                g.SetData(g.filterRow.RowNumber, g.Cols["Nazwa"].Index, "B");
                g.UpdateFilter();
                Assert.Equal(1, g._LiczbaRekordow);

                // Unchecking must hide the filter row and bring back both rows.
                chk.Checked = false;
                Assert.False(g._WidocznyWierszFiltra);
                Assert.Equal(2, g._LiczbaRekordow);
                Assert.StartsWith("FILTR", chk.KodParametru());
                // The parameter code starts with FILTR and fits in 20 characters.
                Assert.True(chk.KodParametru().Length <= 20);
                f.Close();
            }
        }

        [Fact]
        public void PoleZDozwolonymiZnakami_OdrzucaInneZnaki()
        {
            using (var txt = new ValidCharactersTextBox { ValidText = "0123456789,", _NazwaPola = "Udział", Required = true })
            {
                // Required and still empty, so the check fails.
                Assert.False(txt._IsOk());
                txt.Text = "12,5";
                Assert.True(txt._IsOk());
                // The dot is not in ValidText, so 12.5 fails where 12,5 passed.
                txt.Text = "12.5";
                Assert.False(txt._IsOk());
                // With validation blocked the same invalid text is accepted.
                txt.ZablokujWalidacje = true;
                Assert.True(txt._IsOk());
            }
            // Capitalises after the hyphen as well: "kowalska-nowak" becomes "Kowalska-Nowak".
            Assert.Equal("Kowalska-Nowak Anna", NazwaTextBox.Popraw("  kowalska-nowak   anna "));
        }
    }
}
