/*
 * Collects a holiday plan entry for one person and contract type and builds it as Wartosc once
 * every check passes. The constructor fills the code list from CntrlHarmonogramy and preloads the
 * dates from the given interval. Zatwierdz checks, in this order, the code, the order of the dates
 * and any overlap with the person's other plans, and returns false with a message at the first
 * failure. Wartosc stays null until a check run succeeds.
 */
using System;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.GarmeTor.XKP.StrukturyDanychKP;
using Infra.KP.Dziedzinowa;
using Infra.KP.Kadry.KPEKP.Logika;
using Infra.KP.Slowniki;
using Infra.Standardy;
using Infra.Typy;

namespace Infra.KP.Kadry.KPEKP_RENREDOR.Widok
{
    /// <summary>
    /// Dopisanie planu urlopu osoby (UCPlanUrlopu, "Dopisz"): okres od - do i kod urlopu wypoczynkowego
    /// (CntrlHarmonogramy.DajKodyUrlopuDoPlanu); okres nie może zachodzić na inny plan osoby (CzyPlanOkresuPoprawny).
    /// Wartosc to plan do zapisania (DopiszPlanUrlopu) dla umowy o pracę podstawowej lub dodatkowej okna.
    /// </summary>
    public class FrmPlanUrlopowDopisz : OknoPolKP
    {
        private readonly Uprawnienia upr;
        private readonly int nrEwid;
        private readonly TypUmowyOPraceEnum typUmowyOPrace;
        private readonly DateTimePicker dtpOd = new DateTimePicker { Name = "dtpOd", Format = DateTimePickerFormat.Short };
        private readonly DateTimePicker dtpDo = new DateTimePicker { Name = "dtpDo", Format = DateTimePickerFormat.Short };
        private readonly ComboBox cmbKod = new ComboBox { Name = "cmbKod", DropDownStyle = ComboBoxStyle.DropDownList };

        public FrmPlanUrlopowDopisz(Uprawnienia upr, int nrEwid, TypUmowyOPraceEnum typUmowyOPrace, PrzedzialCzasu urlop)
        {
            this.upr = upr;
            this.nrEwid = nrEwid;
            this.typUmowyOPrace = typUmowyOPrace;
            Text = "Plan urlopu - dopisanie";
            Pole("Urlop od", dtpOd);
            Pole("Urlop do", dtpDo);
            Pole("Kod urlopu", cmbKod);
            cmbKod.Items.AddRange(new CntrlHarmonogramy(upr).DajKodyUrlopuDoPlanu());
            // When only one code is available it is selected at once; with several, none is
            // selected and Zatwierdz asks for one.
            if (cmbKod.Items.Count == 1)
                cmbKod.SelectedIndex = 0;
            // A null interval or a missing end falls back to today, so with no interval the
            // default is a one-day holiday.
            dtpOd.Value = urlop != null && urlop.DataOd.HasValue ? urlop.DataOd.Value : DateTime.Today;
            dtpDo.Value = urlop != null && urlop.DataDo.HasValue ? urlop.DataDo.Value : DateTime.Today;
        }

        /// <summary>Plan urlopu z pól okna (po OK).</summary>
        public KPPlanUrlopu Wartosc { get; private set; }

        protected override bool Zatwierdz()
        {
            SymbolOpis kod = cmbKod.SelectedItem as SymbolOpis;
            if (kod == null)
                return Brak("Kod urlopu");
            // Only the dates are compared; equal dates pass the next check, so a one-day holiday
            // is allowed.
            DateTime od = dtpOd.Value.Date, @do = dtpDo.Value.Date;
            if (od > @do)
            {
                OknaDialogowe.WarningSzablon("Data początku urlopu jest późniejsza niż data końca.", "Plan urlopu", this);
                return false;
            }
            PrzedzialCzasu kolizja;
            // Returns false with the overlapping plan in kolizja, which the warning prints
            // formatted with "d".
            if (!new CntrlHarmonogramy(upr).CzyPlanOkresuPoprawny(nrEwid, od, @do, out kolizja))
            {
                OknaDialogowe.WarningSzablon("Okres zachodzi na zaplanowany urlop " + kolizja.ToString("d") + ".", "Plan urlopu", this);
                return false;
            }
            // The contract type enum is cast to char for the record; the current login and
            // DateTime.Now are passed along with the fields from the window.
            Wartosc = new KPPlanUrlopu(nrEwid, (char)typUmowyOPrace, od, @do, kod.Symbol, '1', null, null, upr.Login, DateTime.Now);
            return true;
        }
    }
}
