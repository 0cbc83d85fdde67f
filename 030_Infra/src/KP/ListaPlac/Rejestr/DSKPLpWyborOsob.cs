using Infra.GarmeTor.XKP.StrukturyDanychKP;

namespace Infra.KP.ListaPlac.Rejestr
{
    public partial class DSKPLpWyborOsob
    {
        /// <summary>Osoba do wyboru jako klucz osoby (SySlow, NrEwid) dla kontekstu wybranych osób.</summary>
        public partial class WyborOsobRow : IKluczXKOP
        {
        }
    }
}
