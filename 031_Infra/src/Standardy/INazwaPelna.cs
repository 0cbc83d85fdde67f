namespace Infra.Standardy
{
    /// <summary>Obiekt dziedzinowy podający swoją pełną nazwę.</summary>
    public interface INazwaPelna
    {
        string DajNazwePelna();
    }
}
