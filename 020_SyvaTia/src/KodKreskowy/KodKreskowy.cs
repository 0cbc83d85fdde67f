/*
 * Wraps a Syncfusion SfBarcode control set to Code128, so callers can set the encoded value, size
 * and text visibility and then render it as an image. Property changes go straight to the control,
 * and GetBitmap draws the control's current state.
 */
using C1.Win.C1BarCode;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Barcode;
using System.Drawing;

namespace KodKreskowy {
    public class KodKreskowy {
        // Do pierwotnego kodu ...
        C1BarCode _c1BarCode= null;

        // Kod zmodyfikowany ...
        SfBarcode _sfBarCode = null;

        /// <summary>
        /// Starts with the given value, no human-readable text, left text alignment and a 128 by
        /// 128 size.
        /// </summary>
        public KodKreskowy(string wartoscKodu) {
            // Kod nowy ...
            _sfBarCode = new SfBarcode();
            _sfBarCode.Text = wartoscKodu;
            _sfBarCode.DisplayText = false;
            _sfBarCode.Symbology = Syncfusion.Windows.Forms.Barcode.BarcodeSymbolType.Code128;
            _sfBarCode.TextAlignment = BarcodeTextAlignment.Left;
            _sfBarCode.Size = new System.Drawing.Size(128, 128);
            _sfBarCode.Refresh();
        }

        public string WartoscKodu {
            get {
                return _sfBarCode.Text;
            }
            set {
                _sfBarCode.Text = value;
            }
        }

        public int Width {
            get {
                return _sfBarCode.Size.Width;
            }
            set {
                // Keeps the current height by reading it back from the control, so setting the
                // width alone does not change the height.
                _sfBarCode.Size = new Size(value, Height);
            }
        }
        
        public int Height {
            get {
                return _sfBarCode.Size.Height;
            }
            set {
                _sfBarCode.Size = new Size(Width, value);
            }
        }

        public Size Size {
            get {
                return _sfBarCode.Size;
            }
            set {
                _sfBarCode.Size = value;
            }
        }

        public bool WyswietlTekst {
            get {
                return _sfBarCode.DisplayText;
            }
            set {
                _sfBarCode.DisplayText = value;
            }
        }

        public Bitmap GetBitmap() {
            int width = Width;
            int height = Height;

            // The image has the control's current size, so with the defaults it is 128 by 128
            // pixels in 24-bit RGB.
            Bitmap bmp = new Bitmap(width, height, System.Drawing.Imaging.PixelFormat.Format24bppRgb);

            Rectangle rect = new Rectangle(0, 0, width, height);
            _sfBarCode.DrawToBitmap(bmp, rect);
            return bmp;
        }
    }
}
