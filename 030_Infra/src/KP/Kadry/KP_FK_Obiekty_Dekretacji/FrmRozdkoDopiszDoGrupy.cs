/*
 * Dialog that adds a cost key to a rozdzielnik calculation group at a chosen position. On
 * confirmation, Zatwierdz checks that the key exists in the KPSlKlZal dictionary and is not
 * already in the group. It then moves the existing positions up, from the highest down to the
 * chosen one, and saves the new entry straight away. The saved object is available afterwards in
 * DaneWprowadzoneObiekt.
 */
using System;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.GarmeTor;
using Infra.GarmeTor.XKPSlowniki;
using Infra.KP.Slowniki;
using Infra.Standardy;

namespace Infra.KP.Kadry.KP_FK_Obiekty_Dekretacji
{
    /// <summary>
    /// Dopisanie kosztu (klucza zaliczania) do grupy obliczeń rozdzielnika (XKPRozdKoGrupyOblicz) na podanej
    /// pozycji kolejności obliczania; koszty od tej pozycji w górę przesuwają się o jedną.
    /// </summary>
    public class FrmRozdkoDopiszDoGrupy : OknoPolKP
    {
        private readonly CntrlKP_FK_Obiekty_Dekretacji cntrl;
        private readonly Uprawnienia upr;
        private readonly int lpGrupy;
        private readonly TextBox txtKluczKosztow = new TextBox { Name = "txtKluczKosztow", MaxLength = 7 };
        private readonly NumericUpDown numKolejnosc = new NumericUpDown { Name = "numKolejnosc", Minimum = 1, Maximum = 999 };

        public XKPRozdKoGrupyOblicz DaneWprowadzoneObiekt { get; private set; }

        public FrmRozdkoDopiszDoGrupy(CntrlKP_FK_Obiekty_Dekretacji cntrl, Uprawnienia upr, int lpGrupy, int kolejnoscObliczen)
        {
            this.cntrl = cntrl;
            this.upr = upr;
            this.lpGrupy = lpGrupy;
            Text = "Dopisanie kosztu do grupy " + lpGrupy;
            // Values below 1 become 1. A value above 999 throws, because it is outside the
            // control's range.
            numKolejnosc.Value = Math.Max(1, kolejnoscObliczen);
            Pole("Klucz kosztów", txtKluczKosztow);
            Pole("Kolejność obliczania", numKolejnosc);
        }

        protected override bool Zatwierdz()
        {
            string klucz = txtKluczKosztow.Text.Trim();
            if (klucz == "")
                return Brak("Klucz kosztów");
            if (KPSlKlZal.DajObiekt(klucz) == null)
            {
                OknaDialogowe.AsteriskSzablon("Brak klucza zaliczania " + klucz, "Uwaga", this);
                return false;
            }
            // The same key cannot appear twice in one group of the register.
            if (XKPRozdKoGrupyOblicz.CzyIstnieje(cntrl.RejestrLP, lpGrupy, klucz))
            {
                OknaDialogowe.AsteriskSzablon("Koszt " + klucz + " jest już w grupie " + lpGrupy, "Uwaga", this);
                return false;
            }
            int kolejnosc = (int)numKolejnosc.Value;
            // Przenumeruj przesuwa jedną pozycję, więc od najwyższej w dół.
            for (int k = XKPRozdKoGrupyOblicz.DajNastKolejnoscObliczania(cntrl.RejestrLP, lpGrupy) - 1; k >= kolejnosc; k--)
                XKPRozdKoGrupyOblicz.Przenumeruj(cntrl.RejestrLP, lpGrupy, k);
            // The renumbering is already saved at this point, so if Dopisz fails, the existing
            // positions stay moved.
            DaneWprowadzoneObiekt = new XKPRozdKoGrupyOblicz(cntrl.RejestrLP, lpGrupy, klucz, kolejnosc, upr.Login, DateTime.Now);
            DaneWprowadzoneObiekt.Dopisz();
            return true;
        }
    }
}
