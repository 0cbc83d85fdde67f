/*
 * Prepares the client module. UstawCSKlienta builds one database access object from a fixed
 * connection string and gives it to four data classes. Instances only keep the permissions passed
 * in.
 */
using System.Windows.Forms;
using Klient.Okna;
using Infra.Bezpieczenstwo;
using Infra.Bazy;
using Infra.Formy;

namespace Klient
{
    [InfraExecutable("Infra", "Klient - Klasa startowa")]
    public class CntrlKlient
    {
        private Uprawnienia upr;
        public CntrlKlient(Uprawnienia upr) { this.upr=upr;}
        
        public static CntrlKlient DajUchwyt(Uprawnienia upr)
        { return new CntrlKlient(upr); }

        /// <summary>
        /// Must run before any query in Kontrahenci or ParGlob, because their static baza stays
        /// null until SetBaza is called. All four classes receive the same access object.
        /// </summary>
        public static void UstawCSKlienta()
        {
            DostepBd dostepBd = FabrykaDostepu.DajDostepBd("Data Source=db-server.example;Password=<password>;Persist Security Info=True;User ID=sa;Initial Catalog=Klient");

            ParGlob.SetBaza(dostepBd);

            SlSystemow.SetBaza(dostepBd);
            Kontrahenci.SetBaza(dostepBd);
            KthSystemy.SetBaza(dostepBd);
        }

        static string haslo = "<password>";
        public static string Haslo()
        {
            return haslo;
        }
    }
}
