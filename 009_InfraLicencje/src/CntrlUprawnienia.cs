using Infra.Standardy;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
namespace Infra.Licencje
{
    /// <summary>
    /// Kontroler umożliwiający przeprowadzanie operacji na tabeli ze słownikiem dotyczącym uprawnień
    /// </summary>
    [Infra.Formy.InfraExecutable("Infra", "Uprawnienia")]
    public class CntrlUprawnienia
    {
        /// <summary>
        /// Handed to every form this controller opens.
        /// </summary>
        Infra.Bezpieczenstwo.Uprawnienia upr = null;

        public CntrlUprawnienia(Infra.Bezpieczenstwo.Uprawnienia upr)
        {
            this.upr = upr;
        }

        /// <summary>
        /// Statyczna metoda która uwzględnia informacje na temat uprawnień (Uprawnienia). Zwraca obiekt tej klasy, który przyda się w przypadku przeprowadzania operacji na tabeli z uprawnieniami
        /// </summary>
        public static CntrlUprawnienia DajUchwyt(Infra.Bezpieczenstwo.Uprawnienia upr)
        {
            // Creates a new controller on each call. Nothing is cached or shared.
            return new CntrlUprawnienia(upr);
        }

        /// <summary>
        /// Tworzy i wyświetla okno z tabelą przedstawiającą bieżące dane dotyczące uprawnień w modalnym oknie dialogowym
        /// </summary>
        [Infra.Formy.InfraExecutable("Infra", "Uprawnienia")]
        public void PokazSlownik()
        {
            PokazSlownik(true);
        }

        /// <summary>
        /// Tworzy i wyświetla okno z tabelą przedstawiającą bieżące dane dotyczące uprawnień
        /// </summary>
        public void PokazSlownik(bool modal)
        {
            // A new window each time. With modal false, Show returns at once and this method does
            // not wait for the user.
            FrmUprawnienia g = new FrmUprawnienia(upr, this);
            if (modal)
            {
                g.ShowDialog();
            }
            else
            {
                g.Show();
            }
        }

        /// <summary>
        /// Tworzy i wyświetla okno z tabelą przedstawiającą bieżące dane dotyczące uprawnień w modalnym oknie dialogowym, daje możliwość wybrania pozycji ze słownika, zwraca obiekt klasy Uprawnienia jaki został wybrany
        /// </summary>
        public Uprawnienia Szukaj()
        {
            FrmUprawnienia g = new FrmUprawnienia(upr, this);
            return g.Szukaj();
        }

        /// <summary>
        /// Pokazuje okno dialogowe w którym wprowadza się dane nowego uprawnienia i zapisuje to do bazy danych, zwraca obiekt informacji uprawnień (typ Uprawnienia) z przypisaną pozycją bazy danych
        /// </summary>
        /// <returns>Dodane uprawnienia (rekord z bazy danych + uprawnienia)</returns>
        internal Uprawnienia Dodaj()
        {
            // Each call builds its own dialog, so the title and mode set by Dodaj or Modyfikuj do
            // not carry over.
            FrmUprawnieniaDM g = new FrmUprawnieniaDM(upr, this);
            Uprawnienia d = g.Dodaj();
            return d;
        }

        /// <summary>
        /// Pokazuje okno dialogowe w którym mogą zostać zmodyfikowane dane na temat uprawnień i zapisuje to do bazy danych, zwraca obiekt uprawnień (typ Uprawnienia) z przypisaną pozycją bazy danych
        /// </summary>
        /// <param name="ent">Uprawnienia (rekord z bazy danych + uprawnienia) do modyfikacji</param>
        /// <returns>Zmodyfikowane Uprawnienia (rekord z bazy danych + uprawnienia)</returns>
        internal Uprawnienia Modyfikuj(Uprawnienia ent)
        {
            FrmUprawnieniaDM g = new FrmUprawnieniaDM(upr, this);
            Uprawnienia u = g.Modyfikuj(ent);
            return u;
        }

        /// <summary>
        /// Dodaje obiekt uprawnień (Uprawnienia) do bazy danych
        /// </summary>
        /// <param name="ent">Obiekt Uprawnienia w którym znajdują się interesujące nas informacje</param>
        internal void DodajInt(Uprawnienia ent)
        {
            // Exceptions from the database are not caught here. They reach the calling dialog.
            ent.Dopisz();
        }

        /// <summary>
        /// Modyfikuje dane uprawnień (Uprawnienia) w bazie danych
        /// </summary>
        /// <param name="ent">Uprawnienia, które stanowić będą źródło informacji o zmienianych danych</param>
        internal void ModyfikujInt(Uprawnienia ent)
        {
            // Exceptions from the database are not caught here. They reach the calling dialog.
            ent.Modyfikuj();
        }

        /// <summary>
        /// Oprócz informacji o uprawnieniach (Uprawnienia) usuwa wszystkie dowiązane do niej informacje w bazie danych
        /// </summary>
        /// <param name="ent">Informacje o uprawnieniach, które zostaną usunięte</param>
        internal void Usun(Uprawnienia ent)
        {
            ent.Usun();
        }

        /// <summary>
        /// Pobranie danych na temat obiektów "Uprawnienia" (REQ2.0)
        /// </summary>
        /// <param name="ds">Dataset przechowujący dane pobrane na podstawie zapytania</param>
        /// <returns>Dane na temat uprawnień</returns>
        internal DSSlUprawnienia GetData(DSSlUprawnienia ds)
        {
            // Cleared first so reloading into the same DataSet does not duplicate rows.
            ds.Uprawnienia.Clear();
            // Yields null if the returned DataSet is not a DSSlUprawnienia.
            return Uprawnienia.DajWszystko(ds) as DSSlUprawnienia;
        }
    }
}
