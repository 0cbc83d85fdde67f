/*
 * Wraps a single code string that is set in the constructor and read only through Kod.
 */
namespace Infra.GarmeTor.XKP.StrukturyDanychKP
{
    public class Pokrewienstwo
    {
        protected string kod = "";

        public Pokrewienstwo(string k)
        {
            kod = k;
        }

        public string Kod
        {
            get
            {
                return kod;
            }
        }
    }
}
