/*
 * Draws values with KodKreskowy into bitmaps and decodes them back with ZXing, checking that each
 * value round-trips as Code 128 and that width and height can be set one at a time.
 */
using System.Drawing;
using Xunit;
using ZXing;
using ZXing.Common;

namespace Infra.Tests.SyvaTia
{
    /// <summary>The barcode KodKreskowy draws, read back by a barcode reader (ZXing).</summary>
    public class KodKreskowyTests
    {
        /// <summary>
        /// The reader accepts only CODE_128, with TryHarder on, so a bitmap that decodes as no Code
        /// 128 symbol gives a null result, which the theory asserts against first.
        /// </summary>
        private static Result Odczytaj(Bitmap bmp)
        {
            BarcodeReader czytnik = new BarcodeReader
            {
                Options = new DecodingOptions { PossibleFormats = new[] { BarcodeFormat.CODE_128 }, TryHarder = true }
            };
            return czytnik.Decode(bmp);
        }

        [Theory]
        [InlineData("FV/12/2024")]
        [InlineData("59012341234567")]
        public void NarysowanyKodOdczytujeSieJakoCode128(string wartosc)
        {
            global::KodKreskowy.KodKreskowy kod = new global::KodKreskowy.KodKreskowy(wartosc);
            kod.Size = new Size(300, 80);

            using (Bitmap bmp = kod.GetBitmap())
            {
                Result wynik = Odczytaj(bmp);
                Assert.NotNull(wynik);
                Assert.Equal(BarcodeFormat.CODE_128, wynik.BarcodeFormat);
                Assert.Equal(wartosc, wynik.Text);
            }
        }

        [Fact]
        public void WymiaryZmieniajaSieNiezaleznie()
        {
            global::KodKreskowy.KodKreskowy kod = new global::KodKreskowy.KodKreskowy("A1");
            // A new instance starts at 128×128 with no text shown, so a 200×60 bitmap proves that
            // Width and Height each took effect.
            Assert.Equal(new Size(128, 128), kod.Size);
            Assert.False(kod.WyswietlTekst);

            kod.Width = 200;
            kod.Height = 60;

            using (Bitmap bmp = kod.GetBitmap())
                Assert.Equal(new Size(200, 60), bmp.Size);
        }
    }
}
