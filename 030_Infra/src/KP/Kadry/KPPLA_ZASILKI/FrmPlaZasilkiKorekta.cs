using System;
using Infra.KP.Slowniki;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.KP.Dziedzinowa;
using Infra.KP.Kadry.KPPLA;
using Infra.GarmeTor.XKP;

namespace Infra.KP.Kadry.KPPLA_ZASILKI
{
    /// <summary>
    /// Korekta zasiłku (FrmPlaZasilki, CntrlKPPla.DopiszKPPlaZasilki): nowy zapis zasiłku o kolejnym numerze
    /// osoby, oznaczony jako korekta, z dniami korekty (ujemne zmniejszają zasiłek) i kwotą = stawka dzienna
    /// zwaloryzowana × dni korekty, jak CntrlKPPla.ZmienOkresKPPlaZasilki liczy kwotę okresu; nierozliczony
    /// jeszcze na liście płac.
    /// </summary>
    public class FrmPlaZasilkiKorekta : OknoPolKP
    {
        private readonly Uprawnienia upr;
        private readonly CntrlKPPla cntrl;
        private readonly KPZasChor korygowany;
        private readonly NumericUpDown nudDni = new NumericUpDown { Minimum = -366, Maximum = 366, Width = 70 };
        private KPZasChor dane;

        public FrmPlaZasilkiKorekta(Uprawnienia upr, CntrlKPPla cntrl, KPZasChor korygowany)
        {
            this.upr = upr;
            this.cntrl = cntrl;
            this.korygowany = korygowany;

            Text = "Korekta zasiłku";
            Pole("Zasiłek " + korygowany.kodZasilku + ":", new Label { Text = korygowany.okrZasOd.Value.ToShortDateString() + " - " + korygowany.okrZasDo.Value.ToShortDateString() });
            Pole("Stawka dzienna:", new Label { Text = (korygowany.stawkaDzZwalor ?? 0m).ToString("N2") });
            Pole("Dni korekty:", nudDni);
        }

        /// <summary>Dni korekty wpisane w oknie.</summary>
        public int DniKorekty
        {
            get { return (int)nudDni.Value; }
            set { nudDni.Value = value; }
        }

        /// <summary>Zapis korekty po OK.</summary>
        public KPZasChor DaneWprowadzone
        {
            get { return dane; }
        }

        protected override bool Zatwierdz()
        {
            if (DniKorekty == 0)
                return Brak("Dni korekty");
            dane = UtworzKorekte(korygowany, DniKorekty,
                cntrl.DajNastepnyNrZasilkuKPPlaZasilki(KPEnumParser.DajTypUmowy(korygowany.typUmowy.ToString()), korygowany.nrEwid.Value), upr.Login);
            return true;
        }

        /// <summary>Korekta zasiłku: kopia korygowanego pod nowym numerem, z dniami i kwotą korekty.</summary>
        internal static KPZasChor UtworzKorekte(KPZasChor korygowany, int dniKorekty, int nrZasilku, string oper)
        {
            var korekta = new KPZasChor();
            foreach (var pole in typeof(KPZasChor).GetFields())
                if (!pole.IsStatic)
                    pole.SetValue(korekta, pole.GetValue(korygowany));
            korekta.nrZasilku = nrZasilku;
            korekta.czyKorekta = true;
            korekta.dniKorekty = dniKorekty;
            korekta.kwotaZasilku = Math.Round((korygowany.stawkaDzZwalor ?? 0m) * dniKorekty, 2, MidpointRounding.AwayFromZero);
            korekta.nrListyAbs = 0;
            korekta.nrListyZas = 0;
            korekta.rokMcLPAbs = "";
            korekta.rokMcLPZas = "";
            korekta.oper = oper;
            korekta.dataCzas = DateTime.Now;
            return korekta;
        }
    }
}
