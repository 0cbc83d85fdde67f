/*
 * Header naming a counterparty looked up by dictionary and counterparty symbols; its short name
 * and city follow the symbol.
 */
namespace Infra.GarmeTor
{
    /// <summary>Nagłówek okien danych właściciela: Kontrahent.</summary>
    public class CtrXSlKth : CtrNaglowekWlasciciela
    {
        public CtrXSlKth(string sySlow, string syKth)
            : base("Kontrahent:")
        {
            Counterparty k = Counterparty.GetObject(sySlow, syKth);
            if (k != null)
                Pokaz(syKth, k.ShortName, k.idMiejscowosc);
        }
    }
}
