using System.ComponentModel;

namespace Infra.Formy
{
    /// <summary>
    /// Pole, w które można wpisać tylko znaki z ValidText (pusty ValidText - dowolne).
    /// ZablokujWalidacje wyłącza walidację pola (np. klucza, którego nie wolno już zmieniać).
    /// </summary>
    public class ValidCharactersTextBox : RequiredTextBox
    {
        private string validText = "";
        private bool zablokujWalidacje;

        /// <summary>Dozwolone znaki.</summary>
        [Category("INFRA")]
        [DefaultValue("")]
        public string ValidText
        {
            get { return validText; }
            set { validText = value ?? ""; }
        }

        /// <summary>True - pole nie jest walidowane.</summary>
        [Category("INFRA")]
        [DefaultValue(false)]
        public bool ZablokujWalidacje
        {
            get { return zablokujWalidacje; }
            set { zablokujWalidacje = value; }
        }

        protected override bool ZnakDozwolony(char znak)
        {
            if (validText.Length == 0) return true;
            if (validText.IndexOf(znak) >= 0) return true;
            // Przy wielkich literach wpisana mała litera zostanie zamieniona.
            if (CharacterCasing == System.Windows.Forms.CharacterCasing.Upper && validText.IndexOf(char.ToUpper(znak)) >= 0) return true;
            if (CharacterCasing == System.Windows.Forms.CharacterCasing.Lower && validText.IndexOf(char.ToLower(znak)) >= 0) return true;
            return false;
        }

        protected override bool WalidacjaWylaczona
        {
            get { return zablokujWalidacje; }
        }
    }
}
