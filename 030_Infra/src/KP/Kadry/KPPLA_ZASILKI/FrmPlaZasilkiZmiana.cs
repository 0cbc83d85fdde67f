/*
 * Edits a benefit's code and the basis-continuity date of its absence. The constructor loads the
 * absence and fills the fields. Zatwierdz validates the input, writes the code, operator and
 * timestamp into the passed benefit object, and writes the date into the absence. The caller reads
 * them back through DaneWprowadzone and DaneWprowadzoneAbsenc, together with the date-change flag.
 */
using System;
using Infra.KP.Slowniki;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.KP.Dziedzinowa;
using Infra.KP.Kadry.KPPLA;

namespace Infra.KP.Kadry.KPPLA_ZASILKI
{
    /// <summary>
    /// Zmiana danych zasiłku (FrmPlaZasilki, CntrlKPPla.ZmienKPPlaZasilki): kod zasiłku i data ciągłości
    /// podstawy w absencji zasiłku (KPAbsenc.DCiagPodstawy). Zmiana tej daty wymaga przeliczenia podstawy,
    /// o czym okno wywołujące mówi, gdy CzyZmienionoDateCiaglosciPodstawy.
    /// </summary>
    public class FrmPlaZasilkiZmiana : OknoPolKP
    {
        private readonly Uprawnienia upr;
        private readonly KPZasChor zasilek;
        private readonly KPAbsenc absencja;
        private readonly TextBox txtKodZasilku = new TextBox { Width = 80 };
        private readonly DateTimePicker dtpCiagPodstawy = new DateTimePicker { Format = DateTimePickerFormat.Short, Width = 100 };
        private bool czyZmienionoDate;

        public FrmPlaZasilkiZmiana(Uprawnienia upr, CntrlKPPla cntrl, KPZasChor zasilek)
        {
            this.upr = upr;
            this.zasilek = zasilek;
            // Null when the benefit has no absence; the date picker is then disabled and Zatwierdz
            // leaves absence data alone.
            absencja = KPAbsenc.DajObiekt(zasilek.typUmowy, zasilek.nrEwid, zasilek.nrAbsencji);

            Text = "Zmiana zasiłku";
            Pole("Okres zasiłku:", new Label { Text = zasilek.okrZasOd.Value.ToShortDateString() + " - " + zasilek.okrZasDo.Value.ToShortDateString() });
            txtKodZasilku.Text = zasilek.kodZasilku;
            Pole("Kod zasiłku:", txtKodZasilku);
            // Without a stored continuity date, the picker starts at the benefit period start.
            dtpCiagPodstawy.Value = (absencja != null && absencja.dCiagPodstawy.HasValue ? absencja.dCiagPodstawy.Value : zasilek.okrZasOd.Value).Date;
            dtpCiagPodstawy.Enabled = absencja != null;
            Pole("Data ciągłości podstawy:", dtpCiagPodstawy);
        }

        public KPZasChor DaneWprowadzone
        {
            get { return zasilek; }
        }

        /// <summary>Absencja zasiłku z datą ciągłości podstawy z okna; null, gdy zasiłek nie ma absencji.</summary>
        public KPAbsenc DaneWprowadzoneAbsenc
        {
            get { return absencja; }
        }

        public bool CzyZmienionoDateCiaglosciPodstawy
        {
            get { return czyZmienionoDate; }
        }

        protected override bool Zatwierdz()
        {
            // An empty or whitespace-only code is refused through Brak before anything is written.
            if (txtKodZasilku.Text.Trim().Length == 0)
                return Brak("Kod zasiłku");
            zasilek.kodZasilku = txtKodZasilku.Text.Trim();
            zasilek.oper = upr.Login;
            zasilek.dataCzas = DateTime.Now;
            if (absencja != null)
            {
                // Compares the nullable stored date with the picker. An absence with no stored
                // date counts as changed even when the user kept the default, because null never
                // equals a date.
                czyZmienionoDate = absencja.dCiagPodstawy != dtpCiagPodstawy.Value.Date;
                absencja.dCiagPodstawy = dtpCiagPodstawy.Value.Date;
            }
            return true;
        }
    }
}
