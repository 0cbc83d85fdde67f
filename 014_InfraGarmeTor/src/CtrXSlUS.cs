/*
 * Header naming a tax office by number.
 */
namespace Infra.GarmeTor
{
    /// <summary>Nagłówek okien danych właściciela: Urząd skarbowy.</summary>
    public class CtrXSlUS : CtrNaglowekWlasciciela
    {
        public CtrXSlUS(string nrUS)
            : base("Urząd skarbowy:")
        {
            TaxOffice u = TaxOffice.GetByNumber(nrUS);
            // A null city number becomes 0, so Pokaz shows no city.
            if (u != null)
                Pokaz(nrUS, u.ShortName, u.nrMiasta ?? 0);
        }
    }
}
