using System.Windows.Forms;

namespace Infra.Formy
{
    /// <summary>
    /// Okno powitalne z fabryki: pokazuje je, zmienia tekst postępu i zamyka, odświeżając ekran
    /// przy każdej zmianie (inicjalizacja trwa w wątku okna).
    /// </summary>
    public class SplashDialog2
    {
        private readonly ISplashScreen okno;

        public SplashDialog2(string tytul, string wiadomosc, ISplashScreenFactory fabryka)
        {
            okno = fabryka.Create(tytul, wiadomosc);
        }

        public void Show()
        {
            okno.Show();
            Application.DoEvents();
        }

        public void ChangeText(string wiadomosc)
        {
            okno.SplashText = wiadomosc;
            Application.DoEvents();
        }

        public void Close()
        {
            okno.Close();
        }
    }
}
