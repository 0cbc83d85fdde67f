namespace Infra.Standardy
{
    /// <summary>Obiekt dziedzinowy podający swoją nazwę skróconą.</summary>
    public interface INazwaSkr
    {
        string DajNazweSkr();
    }
}
