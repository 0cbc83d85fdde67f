/*
 * Header naming a bank by its number, showing its short name and city; a missing bank leaves the
 * description empty.
 */
namespace Infra.GarmeTor
{
    /// <summary>Nagłówek okien danych właściciela: Bank.</summary>
    public class CtrXSlBank : CtrNaglowekWlasciciela
    {
        public CtrXSlBank(string nrBanku)
            : base("Bank:")
        {
            XSlBank b = XSlBank.DajObiekt(nrBanku);
            if (b != null)
                Pokaz(nrBanku, b.nazwaSkr, b.nrMiasta);
        }
    }
}
