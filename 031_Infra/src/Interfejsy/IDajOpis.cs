/*
 * Contract for types that return a text description through DajOpis.
 */
namespace Infra.Interfejsy
{
    public interface IDajOpis
    {
        string DajOpis();
    }
}
