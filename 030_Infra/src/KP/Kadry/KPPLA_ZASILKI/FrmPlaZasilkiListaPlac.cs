/*
 * Collects, for the record passed in, two parallel pairs of values: a year/month plus a payroll
 * register number for the absence list, and the same for the benefit list. Load fills both pairs
 * from the record and locks a pair whose stored list number is nonzero. Each edit of a year/month
 * field re-runs its UstawForme method, which enables the register picker only when a settlement
 * period exists for that month's last day, and hands the picker the contract type, year, month and
 * period. Field and form validators reject months without a period, closed lists and a form with
 * no list chosen. OK copies the accepted values into the four DaneWprowadzone properties and
 * closes with DialogResult.OK.
 */
using System;
using System.Windows.Forms;
using Infra.Dziedzinowa;
using Infra.Formy;
using Infra.KP.Dziedzinowa;
using Infra.KP.ListaPlac;
using Infra.GarmeTor;
using Infra.Bezpieczenstwo;
using Infra.Typy;

namespace Infra.KP.Kadry.KPPLA_ZASILKI
{
    public partial class FrmPlaZasilkiListaPlac : Form
    {
        /// <summary>
        /// Source of the contract type, stored months, list numbers and correction flag; the form
        /// only reads it and never writes back to it.
        /// </summary>
        private KPZasChor zasChor;
        private Uprawnienia upr;

        /// <summary>
        /// Set once at the start of Load and read by UstawFormeRokMiesiacAbsencji; when true, the
        /// absence pair is cleared and disabled instead of being tied to a period.
        /// </summary>
        private bool czyZasilekTypuWR = false;

        /// <summary>
        /// Both arguments are only stored here; the record is not read until Load runs.
        /// </summary>
        public FrmPlaZasilkiListaPlac(Uprawnienia upr, KPZasChor zasChor)
        {
            InitializeComponent();

            this.zasChor = zasChor;
            this.upr = upr;
            infraFormExtender1.ExtendForm();
        }

        /// <summary>
        /// Filled only by btnOK_Click after validation passes. A month property keeps its previous
        /// value, initially null, when its field is empty, while the list-number properties are
        /// reset to null explicitly.
        /// </summary>
        public RokMiesiac? DaneWprowadzoneRokMiesiacListyAbsencji { get; private set; }
        public int? DaneWprowadzoneListaPlacAbs { get; private set; }
        public RokMiesiac? DaneWprowadzoneRokMiesiacListyZasilku { get; private set; }
        public int? DaneWprowadzoneListaPlacZas { get; private set; }

        /// <summary>
        /// Takes the month from the date field paired with the given picker; if that field is empty
        /// nothing happens. Otherwise it runs the register search with the contract letter and the
        /// picker's current value, and on a non-null result writes the chosen list number into the
        /// picker's Text.
        /// </summary>
        private void WyszukajRejestr(ProstySlownikKontrolka psk)
        {
            RokMiesiac rokMcWyszukujListp = RokMiesiac.Pusty;
            if (psk == pskListaPlacAbs && !ideRokMiesiacListyAbsencji.ValueIsDbNull)
            {
                rokMcWyszukujListp = new RokMiesiac(ideRokMiesiacListyAbsencji.Value);
            }
            else if (psk == pskListaPlacDlaZasilku && !ideRokMiesiacListyZasilku.ValueIsDbNull)
            {
                rokMcWyszukujListp = new RokMiesiac(ideRokMiesiacListyZasilku.Value);
            }
            // RokMiesiac.Pusty stays as the marker for no usable month, either because the paired
            // field is empty or because the picker matches neither field.
            if (rokMcWyszukujListp != RokMiesiac.Pusty)
            {
                // Contract type '1' maps to 'P' and any other character maps to 'C'; the same
                // mapping is repeated in every lookup and validator.
                char typUmowy = zasChor.typUmowy.Value == '1' ? 'P' : 'C';
                CntrlListaPlac cntrlListaPlac = new CntrlListaPlac(upr);
                KPWyplatyRejestr aktualnaListaPlac = psk.Wartosc as KPWyplatyRejestr;
                KPWyplatyRejestr wybranyRejestr = cntrlListaPlac.WyszukajLPRejestr(typUmowy, rokMcWyszukujListp, aktualnaListaPlac, this);
                if (wybranyRejestr != null)
                {
                    psk.Text = wybranyRejestr.nrListy.Value.ToString();
                }
            }
        }

        /// <summary>
        /// Runs on every text change of the absence month. In the WR case it also turns off
        /// calendar-range validation, so the cleared and disabled field cannot fail that check.
        /// </summary>
        private void UstawFormeRokMiesiacAbsencji()
        {
            if (czyZasilekTypuWR)
            {
                pskListaPlacAbs.Text = "";
                pskListaPlacAbs.Enabled = false;
                ideRokMiesiacListyAbsencji.ValueIsDbNull = true;
                ideRokMiesiacListyAbsencji.Enabled = false;
                ideRokMiesiacListyAbsencji._WalidacjaDatWZakresieKalendarza = false;
            }
            else
            {
                // Parses the field's current Text with the control's own custom format rather than
                // reading Value, so a partly typed or unparseable text simply disables the picker.
                if (DateTime.TryParseExact(ideRokMiesiacListyAbsencji.Text, ideRokMiesiacListyAbsencji.ParseInfo.CustomFormat,
                    null, System.Globalization.DateTimeStyles.None, out DateTime dataWybrana))
                {
                    RokMiesiac wybranyRokMc = new RokMiesiac(dataWybrana);
                    // The period is looked up for the last day of the chosen month; a null result
                    // means no settlement period exists and the picker stays disabled.
                    GarmeTor.XOkresy okres = GarmeTor.XOkresy.DajOkresDlaDaty(wybranyRokMc.KoniecMiesiaca, false);
                    if (okres == null)
                    {
                        pskListaPlacAbs.Enabled = false;
                    }
                    else
                    {
                        pskListaPlacAbs.Enabled = true;
                        char typUmowy = zasChor.typUmowy.Value == '1' ? 'P' : 'C';
                        // The prefix is contract letter, year and month separated by newlines, and
                        // the suffix is the period identifier; both are set only while a period
                        // exists.
                        pskListaPlacAbs.CzlonPrzed = $"{typUmowy}\n{wybranyRokMc.Rok}\n{wybranyRokMc.Miesiac}";
                        pskListaPlacAbs.CzlonPo = okres.okresO.ToString();
                    }
                }
                else
                {
                    pskListaPlacAbs.Enabled = false;
                }
            }
        }
        /// <summary>
        /// Same logic as the absence variant, but without the WR branch, so the benefit pair is
        /// always editable unless the record locks it in Load.
        /// </summary>
        private void UstawFormeRokMiesiacZasilku()
        {
            if (DateTime.TryParseExact(ideRokMiesiacListyZasilku.Text, ideRokMiesiacListyZasilku.ParseInfo.CustomFormat,
                    null, System.Globalization.DateTimeStyles.None, out DateTime dataWybrana))
            {
                RokMiesiac wybranyRokMc = new RokMiesiac(dataWybrana);
                GarmeTor.XOkresy okres = GarmeTor.XOkresy.DajOkresDlaDaty(wybranyRokMc.KoniecMiesiaca, false);
                if (okres == null)
                {
                    pskListaPlacDlaZasilku.Enabled = false;
                }
                else
                {
                    pskListaPlacDlaZasilku.Enabled = true;
                    char typUmowy = zasChor.typUmowy.Value == '1' ? 'P' : 'C';
                    pskListaPlacDlaZasilku.CzlonPrzed = $"{typUmowy}\n{wybranyRokMc.Rok}\n{wybranyRokMc.Miesiac}";
                    pskListaPlacDlaZasilku.CzlonPo = okres.okresO.ToString();
                }
            }
            else
            {
                pskListaPlacDlaZasilku.Enabled = false;
            }
        }

        /// <summary>
        /// czyZasilekTypuWR must be set before any call to UstawFormeRokMiesiacAbsencji, which
        /// reads it. Both calendars start at the first day of the record's okrZasOd month and have
        /// no upper limit.
        /// </summary>
        private void FrmPlaZasilkiListaPlac_Load(object sender, EventArgs e)
        {
            czyZasilekTypuWR = XSlSkPl.DajObiekt(zasChor.kodZasilku).typSkPl.StartsWith("WR");
            RokMiesiac wybranyRokMc = new RokMiesiac(zasChor.okrZasOd.Value);
            this.ideRokMiesiacListyAbsencji.Calendar.MinDate = wybranyRokMc.PoczatekMiesiaca;
            this.ideRokMiesiacListyAbsencji.Calendar.MaxDate = DateTime.MaxValue;
            this.ideRokMiesiacListyZasilku.Calendar.MinDate = wybranyRokMc.PoczatekMiesiaca;
            this.ideRokMiesiacListyZasilku.Calendar.MaxDate = DateTime.MaxValue;
            char typUmowy = zasChor.typUmowy.Value;
            if (!string.IsNullOrEmpty(zasChor.rokMcLPAbs))
            {
                // The stored value is read as characters 0-3 for the year and 4-5 for the month;
                // int.Parse throws if the string is shorter than six characters or contains
                // non-digits there.
                RokMiesiac wpisanyRokMc = new RokMiesiac(int.Parse(zasChor.rokMcLPAbs.Substring(0, 4)),
                    int.Parse(zasChor.rokMcLPAbs.Substring(4, 2)));
                ideRokMiesiacListyAbsencji.Value = wpisanyRokMc.PoczatekMiesiaca;
            }
            else
            {
                // For an empty stored month the field is nulled and the picker state is set
                // explicitly, so the picker starts disabled.
                ideRokMiesiacListyAbsencji.ValueIsDbNull = true;
                UstawFormeRokMiesiacAbsencji();
            }
            // A stored nonzero list number makes the pair read-only and skipped by Tab, and puts
            // that number into the picker; zero is treated the same as no number.
            if (zasChor.nrListyAbs.HasValue && zasChor.nrListyAbs.Value != 0)
            {
                ideRokMiesiacListyAbsencji.ReadOnly = true;
                ideRokMiesiacListyAbsencji.TabStop = false;
                pskListaPlacAbs.ReadOnly = true;
                pskListaPlacAbs.TabStop = false;
                pskListaPlacAbs.Text = zasChor.nrListyAbs.Value.ToString();
            }

            if (!string.IsNullOrEmpty(zasChor.rokMcLPZas))
            {
                RokMiesiac wpisanyRokMc = new RokMiesiac(int.Parse(zasChor.rokMcLPZas.Substring(0, 4)),
                    int.Parse(zasChor.rokMcLPZas.Substring(4, 2)));
                ideRokMiesiacListyZasilku.Value = wpisanyRokMc.PoczatekMiesiaca;
            }
            else
            {
                ideRokMiesiacListyZasilku.ValueIsDbNull = true;
                UstawFormeRokMiesiacZasilku();
            }
            if (zasChor.nrListyZas.HasValue && zasChor.nrListyZas.Value != 0)
            {
                ideRokMiesiacListyZasilku.ReadOnly = true;
                ideRokMiesiacListyZasilku.TabStop = false;
                pskListaPlacDlaZasilku.ReadOnly = true;
                pskListaPlacDlaZasilku.TabStop = false;
                pskListaPlacDlaZasilku.Text = zasChor.nrListyZas.Value.ToString();
            }
        }

        /// <summary>
        /// An empty field passes. Otherwise the month must have a settlement period at its last
        /// day, or validation fails with a critical error.
        /// </summary>
        private void ideRokMiesiacListyAbsencji__CustomValidation(object sender, CustomValidationEventArgs e)
        {
            if (!ideRokMiesiacListyAbsencji.ValueIsDbNull)
            {
                RokMiesiac wpisanyRokMc = new RokMiesiac(ideRokMiesiacListyAbsencji.Value);
                GarmeTor.XOkresy okres = GarmeTor.XOkresy.DajOkresDlaDaty(wpisanyRokMc.KoniecMiesiaca, false);
                if (okres == null)
                {
                    e.CriticalError = true;
                    e.ErrorMessage = "Nie istnieje okres obrachunkowy dla podanej daty";
                }
    }
        }

        private void ideRokMiesiacListyZasilku__CustomValidation(object sender, CustomValidationEventArgs e)
        {
            if (!ideRokMiesiacListyZasilku.ValueIsDbNull)
            {
                RokMiesiac rokMiesiac = new RokMiesiac(ideRokMiesiacListyZasilku.Value);
                GarmeTor.XOkresy okres = GarmeTor.XOkresy.DajOkresDlaDaty(rokMiesiac.KoniecMiesiaca, false);
                if (okres == null)
                {
                    e.CriticalError = true;
                    e.ErrorMessage = "Nie istnieje okres obrachunkowy dla podanej daty";
                }
            }
        }

        private void ideRokMiesiacListyAbsencji_TextChanged(object sender, EventArgs e)
        {
            UstawFormeRokMiesiacAbsencji();
        }

        private void ideRokMiesiacListyZasilku_TextChanged(object sender, EventArgs e)
        {
            UstawFormeRokMiesiacZasilku();
        }

        private void pskListaPlacAbs_OnSzukajClick(object sender, EventArgs args)
        {
            WyszukajRejestr(pskListaPlacAbs);
        }

        private void pskListaPlacDlaZasilku_OnSzukajClick(object sender, EventArgs args)
        {
            WyszukajRejestr(pskListaPlacDlaZasilku);
        }

        /// <summary>
        /// The closed-list check is skipped for a correction record, an empty month, blank picker
        /// text, a month without a period, or non-numeric text. Only a numeric list in an existing
        /// period can fail here.
        /// </summary>
        private void pskListaPlacAbs__CustomValidation(object sender, CustomValidationEventArgs e)
        {
            // jeżeli wpisana jest lista, to sprawdzam, czy nie jest zamknięta i ewentualnie informuję o tym fakcie
            if (!zasChor.czyKorekta.Value && !ideRokMiesiacListyAbsencji.ValueIsDbNull && !string.IsNullOrWhiteSpace(pskListaPlacAbs.Text))
            {
                RokMiesiac wybranyRokMc = new RokMiesiac(ideRokMiesiacListyAbsencji.Value);
                GarmeTor.XOkresy okres = GarmeTor.XOkresy.DajOkresDlaDaty(wybranyRokMc.KoniecMiesiaca, false);
                if (okres != null && int.TryParse(pskListaPlacAbs.Text, out int numerLp))
                {
                    char typUmowy = zasChor.typUmowy.Value == '1' ? 'P' : 'C';
                    if (KPWyplatyRejestr.DajCzyListaZamknieta(okres.okresO, typUmowy, wybranyRokMc, numerLp))
                    {
                        e.CriticalError = true;
                        e.ErrorMessage = "Lista płac jest zamknięta";
                    }
                }
            }
        }

        /// <summary>
        /// Mirrors the absence check but has no correction exemption, so a closed benefit list is
        /// rejected even for a correction record.
        /// </summary>
        private void pskListaPlacDlaZasilku__CustomValidation(object sender, CustomValidationEventArgs e)
        {
            // jeżeli wpisana jest lista, to sprawdzam, czy nie jest zamknięta i ewentualnie informuję o tym fakcie
            if (!ideRokMiesiacListyZasilku.ValueIsDbNull && !string.IsNullOrWhiteSpace(pskListaPlacDlaZasilku.Text))
            {
                RokMiesiac wybranyRokMc = new RokMiesiac(ideRokMiesiacListyZasilku.Value);
                GarmeTor.XOkresy okres = GarmeTor.XOkresy.DajOkresDlaDaty(wybranyRokMc.KoniecMiesiaca, false);
                if (okres != null && int.TryParse(pskListaPlacDlaZasilku.Text, out int numerLp))
                {
                    char typUmowy = zasChor.typUmowy.Value == '1' ? 'P' : 'C';
                    if (KPWyplatyRejestr.DajCzyListaZamknieta(okres.okresO, typUmowy, wybranyRokMc, numerLp))
                    {
                        e.CriticalError = true;
                        e.ErrorMessage = "Lista płac jest zamknięta";
                    }
                }
            }
        }

        /// <summary>
        /// Form-level rule: at least one picker must resolve to a register object. Typed text that
        /// does not resolve leaves Wartosc null and counts as no choice.
        /// </summary>
        private void walForma__CustomValidation(object sender, CustomValidationEventArgs e)
        {
            if (pskListaPlacAbs.Wartosc == null && pskListaPlacDlaZasilku.Wartosc == null)
            {
                e.CriticalError = true;
                e.ErrorMessage = "Proszę wybrać przynajmniej jedną listę do rozliczenia";
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // If any field or form rule fails, the dialog stays open and no result property
            // changes.
            if (InfraFormExtender.Validate(this))
            {
                if (!ideRokMiesiacListyAbsencji.ValueIsDbNull)
                {
                    DaneWprowadzoneRokMiesiacListyAbsencji = new RokMiesiac(ideRokMiesiacListyAbsencji.Value);
                }
                // The list number is taken from the resolved register object, not from the picker
                // text.
                if (pskListaPlacAbs.Wartosc is KPWyplatyRejestr aktualnaListaPlacAbs)
                {
                    DaneWprowadzoneListaPlacAbs = aktualnaListaPlacAbs.nrListy.Value;
                }
                else
                {
                    DaneWprowadzoneListaPlacAbs = null;
                }
                if (!ideRokMiesiacListyZasilku.ValueIsDbNull)
                {
                    DaneWprowadzoneRokMiesiacListyZasilku = new RokMiesiac(ideRokMiesiacListyZasilku.Value);
                }
                if (pskListaPlacDlaZasilku.Wartosc is KPWyplatyRejestr aktualnaListaPlacZas)
                {
                    DaneWprowadzoneListaPlacZas = aktualnaListaPlacZas.nrListy.Value;
                }
                else
                {
                    DaneWprowadzoneListaPlacZas = null;
                }
                // Set explicitly because the OK button has no DialogResult of its own and must
                // close only after validation succeeds.
                this.DialogResult = DialogResult.OK;
                Close();
                
            }
        }
    }
}
