using System.Drawing;

namespace Infra.Formy
{
    /// <summary>
    /// Zmienne ustawienia czcionki kolumny raportu (pogrubienie, rozmiar); z czcionki pola
    /// raportu tworzą czcionkę wydruku kolumny.
    /// </summary>
    public class CzcionkaKolumny
    {
        /// <summary>Pogrubienie; null - jak w czcionce pola.</summary>
        public bool? Bold { get; set; }

        /// <summary>Rozmiar w punktach; 0 - jak w czcionce pola.</summary>
        public float Size { get; set; }

        /// <summary>Czcionka wynikowa na podstawie czcionki pola (albo domyślnej).</summary>
        internal Font Utworz(Font podstawa)
        {
            Font f = podstawa ?? SystemFonts.DefaultFont;
            float rozmiar = Size > 0 ? Size : f.SizeInPoints;
            FontStyle styl = f.Style;
            if (Bold == true) styl |= FontStyle.Bold;
            else if (Bold == false) styl &= ~FontStyle.Bold;
            return new Font(f.FontFamily, rozmiar, styl, GraphicsUnit.Point);
        }
    }
}
