using Infra.Bezpieczenstwo;
using Infra.GarmeTor;
using Infra.GarmeTor.XKP.StrukturyDanychKP;

namespace Infra.KP.Slowniki.KPTPowEKPLp.Logika
{
    /// <summary>
    /// Logika okna domyślnych powiązań karty pracy z listą płac (FrmKPTPowEKPLp): jeden zapis tablicy
    /// KPTPowEKPLp na rodzaj godzin pracy (kod 0 - godziny normowane, 1 - nadliczbowe płatne,
    /// 2 - nadliczbowe za wolne, 3 - gotowość), zapis dopisuje albo zmienia.
    /// </summary>
    public class CntrlKPTPowEKPLp : ICntrlKPTPowEKPLp
    {
        private readonly Uprawnienia upr;

        public CntrlKPTPowEKPLp(Uprawnienia upr)
        {
            this.upr = upr;
        }

        /// <summary>Kod rodzaju godzin w tablicy (nazwy okna i karty pracy dla tych samych czterech rodzajów).</summary>
        private static char KodRodzaju(RodzajGodzinPracyEnum rodzajGodzin)
        {
            switch (rodzajGodzin)
            {
                case RodzajGodzinPracyEnum.NormalneGodziny:
                case RodzajGodzinPracyEnum.noRmalne:
                    return '0';
                case RodzajGodzinPracyEnum.NadliczbowePozanormatywne:
                    return '2';
                case RodzajGodzinPracyEnum.GodzinyGotowości:
                    return '3';
                default:
                    return rodzajGodzin.DajKod()[0];
            }
        }

        public Dziedzinowa.KPTPowEKPLp DajKPTPowEKPLp(RodzajGodzinPracyEnum rodzajGodzin)
        {
            char kod = KodRodzaju(rodzajGodzin);
            Dziedzinowa.KPTPowEKPLp pow = Dziedzinowa.KPTPowEKPLp.DajObiekt(kod);
            if (pow == null)
                pow = new Dziedzinowa.KPTPowEKPLp { rodzajGodzin = kod };
            return pow;
        }

        public void ZapiszKPTPowEKPLp(Dziedzinowa.KPTPowEKPLp pow)
        {
            if (Dziedzinowa.KPTPowEKPLp.CzyIstnieje(pow.rodzajGodzin))
                pow.Modyfikuj();
            else
                pow.Dopisz();
        }

        public XSlSkPl DajSkladnikPlac(string kodSkl)
        {
            return XSlSkPl.DajObiekt(kodSkl);
        }
    }
}
