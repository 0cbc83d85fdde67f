using System.ComponentModel;

namespace Infra.Formy
{
    /// <summary>
    /// Pole tekstowe na liczbę całkowitą bez znaku: przyjmuje tylko cyfry (ValidCharactersTextBox
    /// ze stałą listą znaków).
    /// </summary>
    public class NumbersTextBox : ValidCharactersTextBox
    {
        private const string Cyfry = "0123456789";

        public NumbersTextBox()
        {
            base.ValidText = Cyfry;
        }

        /// <summary>Zawsze cyfry; ustawienie nie zmienia listy znaków.</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override string ValidText
        {
            get { return Cyfry; }
            set { }
        }
    }
}
