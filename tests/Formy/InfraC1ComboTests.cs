/*
 * Checks an InfraC1Combo with a description control attached. The attached TextBox becomes
 * read-only, and choosing a row writes that row's NaMag into it. With _PierwszaWartosc at -1 the
 * test expects no selection, and in that state _IsOk must fail.
 */
using System.Data;
using System.Windows.Forms;
using Infra.Formy;
using Xunit;

namespace Infra.Tests.Formy
{
    /// <summary>InfraC1Combo: opis wybranej pozycji w kontrolce opisu, wymagalność.</summary>
    public class InfraC1ComboTests
    {
        [Fact]
        public void Wybor_WpisujeOpisDoKontrolkiOpisu_IPustyWyborJestBledem()
        {
            var t = new DataTable();
            t.Columns.Add("SyMag", typeof(string));
            t.Columns.Add("NaMag", typeof(string));
            t.Rows.Add("M1", "Magazyn główny");
            t.Rows.Add("M2", "Magazyn zbytu");
            using (var f = new Form())
            {
                var opis = new TextBox();
                var cmb = new InfraC1Combo { _NazwaPola = "Magazyn", KolumnaOpisu = "NaMag", KontrolkaOpisu = opis };
                f.Controls.Add(cmb);
                f.Controls.Add(opis);
                f.Show();
                // The data is bound after the form is shown. Display and value both use SyMag, and
                // the description comes from the KolumnaOpisu column, NaMag.
                cmb.DataSource = t;
                cmb.DisplayMember = "SyMag";
                cmb.ValueMember = "SyMag";
                cmb._PierwszaWartosc = -1;

                Assert.True(opis.ReadOnly);
                Assert.False(cmb._IsOk());
                // Index 1 is M2, so the description shows "Magazyn zbytu" and the check now
                // passes.
                cmb.SelectedIndex = 1;
                Assert.Equal("Magazyn zbytu", opis.Text);
                Assert.True(cmb._IsOk());
                f.Close();
            }
        }
    }
}
