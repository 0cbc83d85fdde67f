/*
 * Checks a required drop-down-list combo. After binding it has no selection and fails validation
 * with a message prefixed by the field name. Once an item is selected, NullText reports that
 * item's text.
 */
using System.Windows.Forms;
using Infra.Formy;
using Xunit;

namespace Infra.Tests.Formy
{
    /// <summary>InfraCombo: pozycja po podpięciu danych, wymagalność, NullText.</summary>
    public class InfraComboTests
    {
        [Fact]
        public void PierwszaWartosc_IWymagalnosc()
        {
            using (var f = new Form())
            {
                var cmb = new InfraCombo { _NazwaPola = "Kategoria", _Wymagane = true, DropDownStyle = ComboBoxStyle.DropDownList };
                f.Controls.Add(cmb);
                f.Show();
                cmb.DataSource = new[] { "Telefon", "E-mail", "Faks" };

                // Binding after Show leaves SelectedIndex at -1, so the required check fails and
                // NullText is null.
                Assert.Equal(-1, cmb.SelectedIndex);
                Assert.Null(cmb.NullText);
                Assert.False(cmb._IsOk());
                Assert.Equal("Kategoria : Pole Kategoria jest wymagane!", cmb._GetDialogBoxErrorMessage());

                cmb.SelectedIndex = 1;
                Assert.True(cmb._IsOk());
                Assert.Equal("E-mail", cmb.NullText);

                // _PierwszaWartosc set to 2 selects the third item, so the text becomes "Faks".
                cmb._PierwszaWartosc = 2;
                Assert.Equal("Faks", cmb.Text);
                f.Close();
            }
        }
    }
}
