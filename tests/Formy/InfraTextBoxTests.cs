/*
 * Covers the text box's required-field check and its "name : text" error message. It also covers a
 * user validation event whose CriticalError decides pass or fail, NullText as a nullable view of
 * the text, and conversion of an INFRA-style edit mask into the C1 mask syntax.
 */
using Infra.Formy;
using Xunit;

namespace Infra.Tests.Formy
{
    /// <summary>InfraTextBox: wymagalność, walidacja użytkownika, wartość do zapisu (NullText).</summary>
    public class InfraTextBoxTests
    {
        [Fact]
        public void PustePoleWymagane_NiePrzechodzi_IPodajeNazwePola()
        {
            using (var txt = new InfraTextBox())
            {
                txt._NazwaPola = "Nazwa";
                txt._PoleWymagane = true;
                Assert.False(txt._IsOk());
                Assert.Equal("Nazwa : Pole Nazwa jest wymagane!", txt._GetDialogBoxErrorMessage());

                txt.Text = "Bank Polski";
                Assert.True(txt._IsOk());

                // Empty text passes once the field is no longer required.
                txt._PoleWymagane = false;
                txt.Text = "";
                Assert.True(txt._IsOk());
            }
        }

        [Fact]
        public void WalidacjaUzytkownika_KrytycznaBlokuje_InformacjaPrzepuszcza()
        {
            using (var txt = new InfraTextBox())
            {
                txt._NazwaPola = "Symbol";
                txt.Text = "ABC";
                bool krytyczny = true;
                // The handler reads krytyczny on every validation, so changing the variable
                // changes the outcome without re-subscribing.
                txt._CustomValidation += (s, e) => { e.ErrorMessage = "Symbol występuje w słowniku."; e.CriticalError = krytyczny; };

                Assert.False(txt._IsOk());
                Assert.Equal("Symbol : Symbol występuje w słowniku.", txt._GetDialogBoxErrorMessage());

                // A message that is not critical no longer blocks _IsOk.
                krytyczny = false;
                Assert.True(txt._IsOk());
            }
        }

        [Fact]
        public void NullText_DajeTekstAlboNullDlaPustegoPola()
        {
            using (var txt = new InfraTextBox())
            {
                // Setting NullText writes the text. Reading it returns the text, or null once the
                // text is empty.
                txt.NullText = "ul. Polna";
                Assert.Equal("ul. Polna", txt.Text);
                Assert.Equal("ul. Polna", txt.NullText);
                Assert.Equal("ul. Polna", txt.Value);

                txt.Text = "";
                Assert.Null(txt.NullText);
            }
        }

        [Fact]
        public void MaskaInfra_ZamienianaNaMaskeC1()
        {
            using (var txt = new InfraTextBox())
            {
                txt._MaskaINFRA = true;
                // With _MaskaINFRA on, 9 becomes 0, A becomes L, X becomes &, and a literal dash
                // is escaped, so "99-AX" turns into "00\-L&".
                txt.EditMask = "999";
                Assert.Equal("000", txt.MaskInfo.EditMask);
                txt.EditMask = "99-AX";
                Assert.Equal(@"00\-L&", txt.MaskInfo.EditMask);
            }
        }
    }
}
