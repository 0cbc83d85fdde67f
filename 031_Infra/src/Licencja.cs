using System;
using System.Globalization;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;

namespace Infra
{
    /// <summary>
    /// Licencja na jeden system, z listy zarządcy licencji ("SYSTEM%liczbaStanowisk%dataWaznosci",
    /// na przykład "Infra%0%1753-1-1"), wraz ze stanem jej sesji w aplikacji głównej.
    /// </summary>
    public class Licencja
    {
        public string system;
        public int iloscStanowisk;
        public DateTime dataWaznosci;

        /// <summary>Sesja logowania do systemu; null, dopóki nie zalogowano.</summary>
        public Logowanie logowanie;
        public bool zalogowany;
        /// <summary>Czy któraś funkcja menu należy do tego systemu.</summary>
        public bool uzywany;
        /// <summary>Liczba uruchomionych funkcji systemu.</summary>
        public int licznik;
        public ToolStripMenuItem mitZal;
        public ToolStripMenuItem mitWyl;

        public Licencja(string opis)
        {
            string[] pola = opis.Split('%');
            system = pola[0];
            if (pola.Length > 1)
                iloscStanowisk = int.Parse(pola[1], CultureInfo.InvariantCulture);
            if (pola.Length > 2)
                dataWaznosci = DateTime.ParseExact(pola[2], "yyyy-M-d", CultureInfo.InvariantCulture);
        }

        /// <summary>System, liczba stanowisk i data ważności, na przykład "FAKT (5 stanowisk, do 2027-12-31)".</summary>
        public override string ToString()
        {
            return system + " (" + iloscStanowisk + " stanowisk, do " + dataWaznosci.ToString("yyyy-MM-dd") + ")";
        }
    }
}
