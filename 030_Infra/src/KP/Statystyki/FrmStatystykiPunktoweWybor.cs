/*
 * Lets the user pick a measurement period and up to eleven extra measurement points, then passes
 * all chosen dates to cntrl.PokazStatystykiPunktowe. The dates live in datyPomiaru, which the list
 * box shows through bds, so every change to the list is followed by Sort and bds.ResetBindings.
 * The two period-bound entries stay in the list for the life of the form, and the period editors'
 * ValueChanged handlers change their Data in place. The three date editors' validation handlers
 * check each other's values, and changing one period editor re-runs validation on the other. The
 * Load handler must run before any validation, because it sets the company date range the checks
 * use.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infra.Standardy;
using Infra.GarmeTor;
using Infra.KP.Statystyki.KlasyUlotne;
using Infra.Formy;

namespace Infra.KP.Statystyki
{
    public partial class FrmStatystykiPunktoweWybor : Form
    {
        /// <summary>
        /// Counts the two period-bound entries too, so at most eleven intermediate points fit. Load
        /// also writes it into the group box title's {0}.
        /// </summary>
        private const int MaxLiczbaDat = 13;

        /// <summary>
        /// Holds the start and end entries plus any intermediate points. Sort and Contains rely on
        /// DataPomiaruPunktowego's own comparison and equality.
        /// </summary>
        private List<DataPomiaruPunktowego> datyPomiaru = new List<DataPomiaruPunktowego>();

        /// <summary>
        /// Filled in Load from XOkresy. Until then both keep the DateTime default, so validation
        /// before Load would compare against that default.
        /// </summary>
        private DateTime pierwszaDataFirmy;
        private DateTime ostatniaDataFirmy;
        /// <summary>
        /// Marked with PoczatekOkresu or KoniecOkresu, so the Remove button and
        /// CzyIstniejeDataSpozaOkresu skip them.
        /// </summary>
        private DataPomiaruPunktowego poczatekOkresu;
        private DataPomiaruPunktowego koniecOkresu;

        private Infra.Bezpieczenstwo.Uprawnienia upr;
        private CntrlKPStatystyki cntrl;
        private string sySlow;
        /// <summary>
        /// True only while btnOk_Click runs, so the intermediate-point editor's validation does not
        /// block OK.
        /// </summary>
        private bool okWcisniete;        

        public FrmStatystykiPunktoweWybor(Infra.Bezpieczenstwo.Uprawnienia upr,
          CntrlKPStatystyki cntrl, string sySlow)
        {
            InitializeComponent();
            ifeExtend.ExtendForm();

            this.upr = upr;
            this.cntrl = cntrl;
            this.sySlow = sySlow;

            // Defaults the period to the current calendar month. For any day in April, the start
            // is the 1st; AddMonths(1) gives the 1st of May, and AddDays(-1) turns that into the
            // 30th of April.
            DateTime teraz = DateTime.Now;
            DateTime poczatekMiesiaca = new DateTime(teraz.Year, teraz.Month, 1);
            DateTime koniecMiesiaca = poczatekMiesiaca.AddMonths(1).AddDays(-1);
            poczatekOkresu = new DataPomiaruPunktowego(poczatekMiesiaca);
            poczatekOkresu.PoczatekOkresu = true;
            
            koniecOkresu = new DataPomiaruPunktowego(koniecMiesiaca);
            koniecOkresu.KoniecOkresu = true;

            datyPomiaru.Add(poczatekOkresu);
            datyPomiaru.Add(koniecOkresu);
            bds.DataSource = datyPomiaru;
        }
        private void WlaczWylaczBtnDodaj()
        {
            // Disabled when there is no candidate date or the list already holds MaxLiczbaDat
            // entries.
            if (idePunktPosredni.ValueIsDbNull || datyPomiaru.Count == MaxLiczbaDat)
            {
                btnDodajPunkt.Enabled = false;
            }
            else
            {
                btnDodajPunkt.Enabled = true;
            }
        }
        /// <summary>
        /// Reads the bounds from the editors, not from the bound entries. An intermediate point
        /// equal to either bound counts as outside, since the tests use &lt;= 0 and &gt;= 0.
        /// </summary>
        private bool CzyIstniejeDataSpozaOkresu()
        {
            DataPomiaruPunktowego testOkresOd = new DataPomiaruPunktowego(ideOkresOd.Value);
            DataPomiaruPunktowego testOkresDo = new DataPomiaruPunktowego(ideOkresDo.Value);

            foreach(DataPomiaruPunktowego i in datyPomiaru)
            {
                if (!i.PoczatekOkresu && !i.KoniecOkresu)
                {
                    if (i.CompareTo(testOkresOd) <= 0) return true;
                    if (i.CompareTo(testOkresDo) >= 0) return true;
                }
            }
            return false;
        }
        private void FrmStatystykiPunktoweWybor_Load(object sender, EventArgs e)
        {
            // Fetches the company's first and last dates. They become the calendar limits and the
            // range checked by both period validators.
            GarmeTor.XOkresy.DajPierwszaIOstatniaDate(out pierwszaDataFirmy, out ostatniaDataFirmy);

            ideOkresOd.Calendar.MinDate = pierwszaDataFirmy;
            ideOkresOd.Calendar.MaxDate = ostatniaDataFirmy;
            ideOkresOd.Value = poczatekOkresu.Data;

            ideOkresDo.Calendar.MinDate = pierwszaDataFirmy;
            ideOkresDo.Calendar.MaxDate = ostatniaDataFirmy;
            ideOkresDo.Value = koniecOkresu.Data;

            // Proposes the day after the period start as the first intermediate point.
            idePunktPosredni.Value = poczatekOkresu.Data.AddDays(1);

            grpPunktyPomiarowe.Text = String.Format(grpPunktyPomiarowe.Text, MaxLiczbaDat);

            WlaczWylaczBtnDodaj();
        }

        private void llblWygenerujPunkty_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Generation only runs when both period editors pass validation, so the bound dates it
            // reads are consistent.
            if (!ideOkresOd._IsOk() || !ideOkresDo._IsOk()) return;
            DateTime poczatek = poczatekOkresu.Data;
            DateTime koniec = koniecOkresu.Data;

            // Step n gives the start plus n months minus one day. Starting on 1 January with the
            // end on 30 April, this yields 31 January, the last day of February and 31 March. The
            // 30 April candidate is not below the end, so the loop stops. Only when the start is
            // the 1st do these land on month ends.
            int miesiac = 1;
            DataPomiaruPunktowego pomiar = new DataPomiaruPunktowego();
            
            pomiar.Data = poczatek.AddMonths(miesiac).AddDays(-1); 
            while (pomiar.Data < koniec && datyPomiaru.Count < MaxLiczbaDat)
            {                
                // A date already in the list reuses the same object for the next month; a fresh
                // object is made only after one is added.
                if (!datyPomiaru.Contains(pomiar))
                {
                    datyPomiaru.Add(pomiar);
                    pomiar = new DataPomiaruPunktowego();
                }
                miesiac++;
                pomiar.Data = poczatek.AddMonths(miesiac).AddDays(-1); 
            }
            datyPomiaru.Sort();
            bds.ResetBindings(false);
            WlaczWylaczBtnDodaj();
        }

        private void btnDodajPunkt_Click(object sender, EventArgs e)
        {
            // Each editor's _IsOk runs its validator, which also covers the range and duplicate
            // checks on the candidate point.
            if (!ideOkresOd._IsOk() || !ideOkresDo._IsOk() || !idePunktPosredni._IsOk()
                || datyPomiaru.Count >= MaxLiczbaDat) return;

            DataPomiaruPunktowego pomiar = new DataPomiaruPunktowego(idePunktPosredni.Value);
            
            if (!datyPomiaru.Contains(pomiar))
            {
                datyPomiaru.Add(pomiar);

                datyPomiaru.Sort();
                bds.ResetBindings(false);
                WlaczWylaczBtnDodaj();
                // Returns focus to the date editor so the next point can be typed straight away.
                idePunktPosredni.Select();
            }
        }

        private void btnUsunPomiar_Click(object sender, EventArgs e)
        {
            DataPomiaruPunktowego pomiar = bds.Current as DataPomiaruPunktowego;
            // Taken before removal so the code can tell whether this removal cleared the last
            // point lying outside the period.
            bool czyIstnialoPoza = CzyIstniejeDataSpozaOkresu();
            if (pomiar == null || pomiar.PoczatekOkresu || pomiar.KoniecOkresu) return;

            datyPomiaru.Remove(pomiar);
            bds.ResetBindings(false);
            WlaczWylaczBtnDodaj();
            // Clears and re-runs the period editors' validation so their "points outside the
            // period" error disappears once no such point remains.
            if (czyIstnialoPoza && !CzyIstniejeDataSpozaOkresu())
            {
                ideOkresOd._ClearErrors();
                ideOkresOd._IsOk();
                ideOkresDo._ClearErrors();
                ideOkresDo._IsOk();
            }
        }

        private void ideOkresOd__CustomValidation(object sender, CustomValidationEventArgs e)
        {
            // Empty editors are left to the required-field check; the cross checks need both
            // values.
            if (ideOkresOd.ValueIsDbNull || ideOkresDo.ValueIsDbNull) return;

            DataPomiaruPunktowego testOkresOd = new DataPomiaruPunktowego(ideOkresOd.Value);
            DataPomiaruPunktowego testOkresDo = new DataPomiaruPunktowego(ideOkresDo.Value);

            if (testOkresOd.Data < pierwszaDataFirmy)
            {
                e.CriticalError = true;
                e.ErrorMessage = "Podana data wykracza poza pierwszy okres obrachunkowy. "
                  + "Minimalna dopuszczalna data to: " + pierwszaDataFirmy.ToShortDateString();
                return;
            }
            if (testOkresOd.Data > ostatniaDataFirmy)
            {
                e.CriticalError = true;
                e.ErrorMessage = "Podana data wykracza poza ostatni okres obrachunkowy. "
                  + "Maksymalna dopuszczalna data to: " + ostatniaDataFirmy.ToShortDateString();
                return;
            }
            // Equal start and end dates pass; only a start later than the end is rejected.
            if (testOkresOd.CompareTo(testOkresDo) > 0)
            {
                e.CriticalError = true;
                e.ErrorMessage = "Początek okresu musi być datą starszą od końca okresu";
                return;
            }
            // Checked last, so a range or order error is reported before this one.
            if (CzyIstniejeDataSpozaOkresu())
            {
                e.CriticalError = true;
                e.ErrorMessage = "Istnieją punkty pomiarowe które wykraczają poza granice okresu";
                return;
            }
        }

        private void ideOkresDo__CustomValidation(object sender, CustomValidationEventArgs e)
        {
            // Mirrors the start validator from the end editor's side.
            if (ideOkresOd.ValueIsDbNull || ideOkresDo.ValueIsDbNull) return;

            DataPomiaruPunktowego testOkresOd = new DataPomiaruPunktowego(ideOkresOd.Value);
            DataPomiaruPunktowego testOkresDo = new DataPomiaruPunktowego(ideOkresDo.Value);

            if (testOkresDo.Data < pierwszaDataFirmy)
            {
                e.CriticalError = true;
                e.ErrorMessage = "Podana data wykracza poza pierwszy okres obrachunkowy. "
                  + "Minimalna dopuszczalna data to: " + pierwszaDataFirmy.ToShortDateString();
                return;
            }
            if (testOkresDo.Data > ostatniaDataFirmy)
            {
                e.CriticalError = true;
                e.ErrorMessage = "Podana data wykracza poza ostatni okres obrachunkowy. "
                  + "Maksymalna dopuszczalna data to: " + ostatniaDataFirmy.ToShortDateString();
                return;
            }
            if (testOkresDo.CompareTo(testOkresOd) < 0)
            {
                e.CriticalError = true;
                e.ErrorMessage = "Koniec okresu musi być datą młodszą od początku okresu";
                return;
            }

            if (CzyIstniejeDataSpozaOkresu())
            {
                e.CriticalError = true;
                e.ErrorMessage = "Istnieją punkty pomiarowe które wykraczają poza granice okresu";
                return;
            }

        }

        private void idePunktPosredni__CustomValidation(object sender, CustomValidationEventArgs e)
        {
            // Skipped while OK is being processed, because this editor holds only a candidate for
            // Add, not part of the result.
            if (ideOkresOd.ValueIsDbNull || ideOkresDo.ValueIsDbNull
              || idePunktPosredni.ValueIsDbNull || okWcisniete) return;
            DateTime poczatek = ideOkresOd.Value;
            DateTime koniec = ideOkresDo.Value;
            DateTime punkt = idePunktPosredni.Value;
            // The point must fall strictly inside the period. A date equal to either bound is
            // rejected, matching CzyIstniejeDataSpozaOkresu.
            if (punkt <= poczatek || punkt >= koniec)
            {
                e.CriticalError = true;
                e.ErrorMessage = "Punkt pomiarowy musi mieścić się pomiędzy początkiem a końcem okresu";                
            }
            // There is no return after the range check, so when both checks fail, this duplicate
            // message replaces the range message.
            if (datyPomiaru.Contains(new DataPomiaruPunktowego(punkt)))
            {
                e.CriticalError = true;
                e.ErrorMessage = "Podany punkt został już dodany do listy punktów pomiarowych";
                
            }
        }

        private void bds_CurrentChanged(object sender, EventArgs e)
        {
            DataPomiaruPunktowego pomiar = bds.Current as DataPomiaruPunktowego;

            // The period bounds cannot be removed, so Remove is only enabled for intermediate
            // points.
            if (pomiar == null || pomiar.PoczatekOkresu || pomiar.KoniecOkresu) 
                btnUsunPomiar.Enabled = false;
            else btnUsunPomiar.Enabled = true;
        }

        private void idePunktPosredni_ValueChanged(object sender, EventArgs e)
        {
            WlaczWylaczBtnDodaj();
        }

        private void ideOkresOd_ValueChanged(object sender, EventArgs e)
        {
            // Moves the start entry in place, then re-validates the end editor, since its order
            // and outside-point errors depend on this value. The list is re-sorted because the
            // bound may now sit elsewhere.
            poczatekOkresu.Data = ideOkresOd.Value;
            ideOkresDo._ClearErrors();
            ideOkresDo._IsOk();
            if (ideOkresOd._IsOk())
            {
                idePunktPosredni._ClearErrors();
            }
            datyPomiaru.Sort();
            bds.ResetBindings(false);
        }

        private void ideOkresDo_ValueChanged(object sender, EventArgs e)
        {
            // Same as the start handler, with the editors' roles swapped.
            koniecOkresu.Data = ideOkresDo.Value;
            ideOkresOd._ClearErrors();
            ideOkresOd._IsOk();
            if (ideOkresDo._IsOk())
            {
                idePunktPosredni._ClearErrors();
            }
            datyPomiaru.Sort();
            bds.ResetBindings(false);
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Set before Validate so the intermediate editor's validator returns early, and
            // cleared afterwards.
            okWcisniete = true;
            if (InfraFormExtender.Validate(this))
            {
                // Copies the dates in the list's current sorted order, bounds included.
                List<DateTime> listaDat = datyPomiaru.ConvertAll<DateTime>
                (
                    delegate(DataPomiaruPunktowego pomiar) { return pomiar.Data; }
                );

                try
                {

                    // The form stays open after a successful call or an error; only Cancel closes
                    // it.
                    cntrl.PokazStatystykiPunktowe(sySlow, listaDat.ToArray(), this);
                }
                catch (Exception ex)
                {
                    OknaDialogowe.ErrorSzablon("Wystapił błąd podczas wyświetlania statystyk. "
                      + "Jeżeli problem będzie się powtarzał, skontaktuj się z pomocą techniczną.",
                      "Błąd", this, ex);
                }
            }
            okWcisniete = false;
        }

        private void btnAnuluj_Click(object sender, EventArgs e)
        {
            this.Close();
        }

    }
}
