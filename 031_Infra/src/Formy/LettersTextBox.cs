namespace Infra.Formy
{
    /// <summary>Pole, w które można wpisać tylko litery, spacje i łączniki.</summary>
    public class LettersTextBox : RequiredTextBox
    {
        protected override bool ZnakDozwolony(char znak)
        {
            return char.IsLetter(znak) || znak == ' ' || znak == '-';
        }
    }
}
