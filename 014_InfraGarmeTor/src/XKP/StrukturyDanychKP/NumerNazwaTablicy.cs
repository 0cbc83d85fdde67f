/*
 * Holds a table number and name. Numer -1 with a null Nazwa marks the empty state, which both the
 * constructor and SetPustaTablica set.
 */
namespace Infra.GarmeTor.XKP.StrukturyDanychKP
{
    /// <summary>
	/// Pusta tablica - Numer=-1, Nazwa=null
	/// </summary>
	public class NumerNazwaTablicy
    {
        public int Numer;
        public string Nazwa;

        public NumerNazwaTablicy()
        {
            SetPustaTablica();
        }

        public void SetPustaTablica()
        {
            Numer = -1;
            Nazwa = null;
        }
    }
}
