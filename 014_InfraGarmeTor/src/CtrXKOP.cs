/*
 * Header naming an employee by record number, shown as the symbol, with surname before first name;
 * nothing shows if lookup fails.
 */
namespace Infra.GarmeTor
{
    /// <summary>Nagłówek okien danych właściciela: Pracownik.</summary>
    public class CtrXKOP : CtrNaglowekWlasciciela
    {
        public CtrXKOP(string sySlow, int nrEwid)
            : base("Pracownik:")
        {
            XKP.XKOP p = XKP.XKOP.DajObiekt(sySlow, nrEwid);
            if (p != null)
                Pokaz(nrEwid.ToString(), p.nazwisko + " " + p.imie1, p.adStNrMiasta);
        }
    }
}
