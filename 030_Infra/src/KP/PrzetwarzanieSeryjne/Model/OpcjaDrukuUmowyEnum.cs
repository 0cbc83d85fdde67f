namespace Infra.KP.PrzetwarzanieSeryjne.Model
{
    /// <summary>
    /// Opcja wydruku seryjnego dokumentów do umów (opisy w OpcjaDrukuUmowyExtension.DajOpis): tworzenie nowych
    /// dokumentów z okresu albo druk dokumentów już zaakceptowanych lub niezaakceptowanych.
    /// </summary>
    public enum OpcjaDrukuUmowyEnum
    {
        TylkoNowe,
        Zaakceptowane,
        Niezaakceptowane
    }
}
