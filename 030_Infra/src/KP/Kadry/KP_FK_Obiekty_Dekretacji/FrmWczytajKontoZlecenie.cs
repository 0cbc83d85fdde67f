using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.GarmeTor;
using Infra.KP.Slowniki;

namespace Infra.KP.Kadry.KP_FK_Obiekty_Dekretacji
{
    /// <summary>
    /// Podanie kosztów składników płacowych: zakład, stanowisko kosztów, zlecenie i konto kosztów, na wejściu obecne
    /// (komórka osoby w tytule). Po OK ich indeks kosztów (XIndeksKosztow, dopisany gdy go nie ma) jest w
    /// DaneWczytaneXIndeksKosztow; zamknięcie inaczej zostawia null.
    /// </summary>
    public class FrmWczytajKontoZlecenie : OknoPolKP
    {
        private readonly TextBox txtSyZak = new TextBox();
        private readonly TextBox txtSyStan = new TextBox();
        private readonly TextBox txtSyZlec = new TextBox();
        private readonly TextBox txtKonto = new TextBox();

        public FrmWczytajKontoZlecenie(Uprawnienia upr, string tytul, string syZak, string syStan, string syZlec,
            string kontoKosztow, int okresO, string komorka)
        {
            Text = string.IsNullOrEmpty(komorka) ? tytul : tytul + " (komórka " + komorka + ")";
            Pole("Zakład", txtSyZak);
            Pole("Stanowisko kosztów", txtSyStan);
            Pole("Zlecenie", txtSyZlec);
            Pole("Konto kosztów", txtKonto);
            txtSyZak.Text = syZak;
            txtSyStan.Text = syStan;
            txtSyZlec.Text = syZlec;
            txtKonto.Text = kontoKosztow;
        }

        public XIndeksKosztow DaneWczytaneXIndeksKosztow { get; private set; }

        protected override bool Zatwierdz()
        {
            if (txtKonto.Text.Trim().Length == 0)
                return Brak("Konto kosztów");
            DaneWczytaneXIndeksKosztow = XIndeksKosztow.DajObiekt(txtSyZak.Text.Trim(), txtSyStan.Text.Trim(), txtKonto.Text.Trim(), txtSyZlec.Text.Trim());
            return true;
        }
    }
}
