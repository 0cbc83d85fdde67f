namespace Infra.Formy
{
    /// <summary>Pole, w które można wpisać tylko cyfry.</summary>
    public class NumbersTextBox : RequiredTextBox
    {
        protected override bool ZnakDozwolony(char znak)
        {
            return znak >= '0' && znak <= '9';
        }
    }
}
