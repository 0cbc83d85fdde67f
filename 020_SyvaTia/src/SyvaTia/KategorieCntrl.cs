namespace SyvaTia
{
    /// <summary>
    /// Kontroler kategorii: operacje na danych przekazuje klasie Kategorie.
    /// </summary>
    public class KategorieCntrl
    {
        internal void DodajInt(Kategorie ent)
        {
            ent.Dopisz();
        }
    }
}
