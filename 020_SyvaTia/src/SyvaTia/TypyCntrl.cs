namespace SyvaTia
{
    /// <summary>
    /// Kontroler typów: operacje na danych przekazuje klasie Typy.
    /// </summary>
    public class TypyCntrl
    {
        internal void DodajInt(Typy ent)
        {
            ent.Dopisz();
        }
    }
}
