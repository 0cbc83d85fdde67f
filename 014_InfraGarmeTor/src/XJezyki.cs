namespace Infra.GarmeTor
{
    /// <summary>
    /// Słownik języków (tabela XJezyki) pod nazwą, którą znają moduły (Faktura); w GarmeTor ten sam obiekt nosi
    /// nazwę Language. Metody statyczne (DajWszystko, ...) są dziedziczone.
    /// </summary>
    public class XJezyki : Language
    {
    }
}
