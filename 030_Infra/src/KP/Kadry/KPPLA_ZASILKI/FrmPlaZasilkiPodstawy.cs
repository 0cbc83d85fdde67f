/*
 * Lets the user view, add, change and delete the monthly sickness-benefit bases of one benefit
 * record, and start recalculation of the bases or of the benefit itself. Load fetches the absence
 * row and the first contract in continuity. OdswiezDane then fills the header, works out the
 * allowed month range, reloads the dataset through the controller and copies the selected monthly
 * row into the edit controls. In edit mode, ValueChanged handlers recompute fields in a chain:
 * gross, supplement and days give the after-supplement pay, then ZUS contributions, then net pay,
 * then the total; days and month give the Zalicz flag. Two flags stop these handlers and the
 * grid's CurrentChanged from firing while code, not the user, writes values.
 */
using System;
using System.Linq;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1Input;
using Infra.GarmeTor.XKP;
using Infra.Bezpieczenstwo;
using Infra.Standardy;
using Infra.Typy;
using Infra.KP.Kadry.KPPLA;
using Infra.KP.Dziedzinowa;
using Infra.Formy;
using Infra.KP.Slowniki;
using Infra.Testy;
using Infra.KP.Kadry.KPEKP.Logika;
using Infra.KP.Kadry.KPZATR.Logika;

namespace Infra.KP.Kadry.KPPLA_ZASILKI
{
    public partial class FrmPlaZasilkiPodstawy : Form
    {
        /// <summary>
        /// User rights; Login is stamped as the operator on saved bases, and the object is passed
        /// to the printout.
        /// </summary>
        private Uprawnienia upr;
        /// <summary>
        /// Controller that loads the dataset, adds, changes and deletes monthly bases, and runs
        /// both recalculations.
        /// </summary>
        private CntrlKPPla cntrl;
        /// <summary>
        /// Benefit record chosen on the calling form. It supplies the header texts, the keys copied
        /// into new bases, the month range and the payroll-list guard.
        /// </summary>
        private KPZasChor zasChor;
        /// <summary>
        /// Absence row, null until Load runs. Its dCiagPodstawy feeds the header, the contract
        /// lookup and ObliczCzyZaliczac, so any code using it must run after Load.
        /// </summary>
        private KPAbsenc absencja;
        /// <summary>
        /// Start date of the first contract in continuity, set in Load. It is compared by month in
        /// ObliczCzyZaliczac and stored on newly added bases.
        /// </summary>
        private DateTime dataCiaglosciUmowy;

        /// <summary>
        /// True from a Dopisz click until the form returns to view mode. It chooses insert or
        /// update on OK, turns on the duplicate-month check, and decides which control gets focus
        /// and whether the month stays editable.
        /// </summary>
        private bool dopisywanie;
        /// <summary>
        /// Bounds of the monthly base range. They are assigned only when zasChor.rokMc1Podstawy is
        /// non-empty; otherwise they keep their earlier values, null on the first load. They go to
        /// the controller's load and clamp the month calendar.
        /// </summary>
        private RokMiesiac? rokMiesiacPodstawyMin;
        private RokMiesiac? rokMiesiacPodstawyMax;

        /// <summary>
        /// Raised while PrzepiszDanePodstawaMc writes a stored row into the controls. Every
        /// ValueChanged handler checks it, so showing a row does not recompute and overwrite its
        /// saved values.
        /// </summary>
        bool blokadaPrzeliczania = false;
        /// <summary>
        /// Raised around the controller's refill of the dataset, so bdsMc_CurrentChanged does not
        /// copy rows into the controls while the tables are being rebuilt.
        /// </summary>
        bool blokadaZdarzen = false;

        /// <summary>
        /// Konstruktor formy.
        /// </summary>
        /// <param name="upr">Uprawnienia użytkownika.</param>
        /// <param name="cntrl">Kontroler.</param>
        /// <param name="zasChor">Zasiłek chorobowy - wybrany na formie wcześniejszej.</param>
        public FrmPlaZasilkiPodstawy(Uprawnienia upr, CntrlKPPla cntrl, KPZasChor zasChor)
        {
            InitializeComponent();

            this.upr = upr;
            this.cntrl = cntrl;
            this.zasChor = zasChor;

            lblPodstWymiaruOgolemOpis.Font = new Font(lblPodstWymiaruOgolemOpis.Font, FontStyle.Bold);
            this.infraFormExtender1.ExtendForm();
        }

        /// <summary>
        /// Typed monthly row behind bdsMc's current item, or null when the binding source has no
        /// current item, for example an empty table. The rest of the form treats it as the selected
        /// base.
        /// </summary>
        private DSPlaZasilki.KPPodstChorMcRow WybranyWierszPostawaMc
        {
            get
            {
                DSPlaZasilki.KPPodstChorMcRow retVal = null;

                if (bdsMc.Current != null)
                {
                    retVal = (DSPlaZasilki.KPPodstChorMcRow)((DataRowView)bdsMc.Current).Row;
                }

                return retVal;
            }
        }

        /// <summary>
        /// Same lookup as WybranyWierszPostawaMc, for the quarterly table behind bdsKwart.
        /// </summary>
        private DSPlaZasilki.KPPodstChorKwartRow WybranyWierszPostawaKwart
        {
            get
            {
                DSPlaZasilki.KPPodstChorKwartRow retVal = null;

                if (bdsKwart.Current != null)
                {
                    retVal = (DSPlaZasilki.KPPodstChorKwartRow)((DataRowView)bdsKwart.Current).Row;
                }

                return retVal;
            }
        }

        /// <summary>
        /// Same lookup as WybranyWierszPostawaMc, for the annual table behind bdsRok.
        /// </summary>
        private DSPlaZasilki.KPPodstChorRokRow WybranyWierszPostawaRok
        {
            get
            {
                DSPlaZasilki.KPPodstChorRokRow retVal = null;

                if (bdsRok.Current != null)
                {
                    retVal = (DSPlaZasilki.KPPodstChorRokRow)((DataRowView)bdsRok.Current).Row;
                }

                return retVal;
            }
        }

        /// <summary>
        /// Odświeżenie danych na formie - pobranie danych z bazy i przepisanie do kontrolek.
        /// </summary>
        /// <param name="rokMcDoZaznaczenia">Rok i miesiąc, dla którego w gridzie podstaw, ma być zaznaczony wiersz.</param>
        private void OdswiezDane(RokMiesiac? rokMcDoZaznaczenia = null)
        {
            // Each .Value below needs the nullable to hold a value; an empty one throws
            // InvalidOperationException before any data is loaded.
            txtKodZasilku.Text = zasChor.kodZasilku;
            txtOkresZasilku.Text = zasChor.okrZasOd.Value.ToShortDateString() + " - " + zasChor.okrZasDo.Value.ToShortDateString();
            txtKwotaZasilku.Text = zasChor.kwotaZasilku.Value.ToString("0.00");
            txtDataCiaglosciPodstawyZas.Text = absencja.dCiagPodstawy.Value.ToShortDateString();
            txtIloscMcy.Text = zasChor.lMcyZaliczonych.Value.ToString();

            // specjalny zakres dat dla podstawy miesięcznej (wyświetlenie + walidacja)
            ideRokMiesiac.Calendar.MinDate = new DateTime(1900, 1, 1);
            // The calendar is widened here and narrowed only after PrzepiszDanePodstawaMc, so a
            // row's month is written into ideRokMiesiac while no tighter limit from an earlier
            // load is in force.
            ideRokMiesiac.Calendar.MaxDate = DateTime.MaxValue;
            if (!String.IsNullOrEmpty(zasChor.rokMc1Podstawy))
            {
                // rokMc1Podstawy is read as four year digits followed by the month, e.g. "202403"
                // gives 2024 and 3.
                int rokMc1Podstawy = int.Parse(zasChor.rokMc1Podstawy.Substring(0, 4));
                int mcMc1PodstawyRok = int.Parse(zasChor.rokMc1Podstawy.Substring(4));
                RokMiesiac rokMcMc1Podstawy = new RokMiesiac(rokMc1Podstawy, mcMc1PodstawyRok);
                // The range ends at that month and reaches back lMcyDoPodstawy months counting it.
                // With 2024/03 and 12 months, DodajMiesiace(-11) gives 2023/04, so the range is
                // 2023/04–2024/03. With 0, both bounds are the same month.
                if (zasChor.lMcyDoPodstawy != 0)
                {
                    rokMiesiacPodstawyMin = rokMcMc1Podstawy.DodajMiesiace(-zasChor.lMcyDoPodstawy.Value + 1);
                }
                else
                {
                    rokMiesiacPodstawyMin = rokMcMc1Podstawy;
                }
                rokMiesiacPodstawyMax = rokMcMc1Podstawy;
            }

            // zaznaczenie rekordu w gridzie
            if (rokMcDoZaznaczenia == null)
            {
                // With no month requested, the month of the currently selected row is remembered
                // before the reload, so the same base can be selected again afterwards.
                DSPlaZasilki.KPPodstChorMcRow wiersz = WybranyWierszPostawaMc;
                if (wiersz != null)
                {
                    rokMcDoZaznaczenia = new RokMiesiac((int)wiersz.RokNal, (int)wiersz.McNal);
                }
            }

            // pobranie danych podst. chorobowego z bazy
            blokadaZdarzen = true;
            // Either bound may be null here when rokMc1Podstawy was empty on every call so far.
            cntrl.DajDaneKPPlaZasilkiPodstawy(zasChor, rokMiesiacPodstawyMin, rokMiesiacPodstawyMax, ds);
            blokadaZdarzen = false;

            // przepisanie na ekranie
            PrzepiszDanePodstawaMc();

            // The calendar is clamped only when both bounds are known; otherwise the wide
            // 1900–MaxValue range set above stays.
            if (rokMiesiacPodstawyMin != null && rokMiesiacPodstawyMax != null)
            {
                ideRokMiesiac.Calendar.MinDate = rokMiesiacPodstawyMin.Value.PoczatekMiesiaca;
                ideRokMiesiac.Calendar.MaxDate = rokMiesiacPodstawyMax.Value.KoniecMiesiaca;
            }

            // ustawienie na wierszu
            if (rokMcDoZaznaczenia != null)
            {
                // Moves the grid to the row whose year and month columns match. The values are
                // passed as strings of the column values.
                dgMiesiac._UstawNaWierszu(ds.KPPodstChorMc.RokNalColumn.ColumnName, rokMcDoZaznaczenia.Value.Rok.ToString(),
                                          ds.KPPodstChorMc.McNalColumn.ColumnName, rokMcDoZaznaczenia.Value.Miesiac.ToString());
            }
        }

        private void PrzepiszDanePodstawaMc()
        {
            // Shows whichever monthly row is currently selected, or clears the controls when there
            // is none.
            PrzepiszDanePodstawaMc(WybranyWierszPostawaMc);
        }

        private void PrzepiszDanePodstawaMc(DSPlaZasilki.KPPodstChorMcRow podstawa)
        {
            // Every assignment below fires a ValueChanged handler; the flag keeps those handlers
            // from recomputing while a row is being shown.
            blokadaPrzeliczania = true;

            if (podstawa != null)
            {
                ideRokMiesiac.Value = new DateTime((int)podstawa.RokNal, (int)podstawa.McNal, 1);
                // Zalicz is stored as "T" for a counted month; any other value leaves the box
                // unchecked.
                chkZalicz.Checked = podstawa.Zalicz == "T";
                numDniNominalne.Value = (decimal)podstawa.DniNomin;
                numDniAbsencji.Value = (decimal)podstawa.DniAbsenc;
                txtWynagrodzenieMcBrutto.Value = podstawa.PodstawaBrutto;
                txtSkladnikiDoUzup.Value = podstawa.PodstawaDoUzup;
                txtWynagrodzeniePoUzup.Value = podstawa.PodstawaUzupBrutto;
                txtSredniProcZUS.Value = podstawa.SrProcZUS;
                txtSkladkiZUSOdWynagrodzenMC.Value = podstawa.SkladkiZUSMcOgolem;
                txtWynagrodzenieMcNetto.Value = podstawa.PodstawaNetto;
                txtWynagrodzenieKwartNetto.Value = podstawa.PodstawaKwartMcNetto;
                txtWynagrodzenieRoczNetto.Value = podstawa.PodstawaRoczMcNetto;
                txtInneWyplatyBrutto.Value = podstawa.InneWyplatyMcBrutto;
                // The total is summed here directly, with the same formula as
                // ObliczPodstaweOgolem, because the handlers that would derive it are blocked
                // during this copy.
                txtPodstawaWymiaruOgolem.Value = podstawa.PodstawaNetto + podstawa.PodstawaKwartMcNetto + podstawa.PodstawaRoczMcNetto;

                // wykrywanie zmiany etatu
                RokMiesiac rokMiesiacPodstawy = new RokMiesiac((int)podstawa.RokNal, (int)podstawa.McNal);
                // pobranie zmian etatu dla umowy i podstawy
                Infra.GarmeTor.XKP.StrukturyDanychKP.ZmianaWarunkowZatrudnienia[] zmiany = KPKHP.DajZmianyWarunkowZatrudnienia(podstawa.NrEwid, podstawa.TypUmowy[0], absencja.podstDodat.Value, rokMiesiacPodstawy.KoniecMiesiaca);
                // Employment-term changes are fetched for the row's employee and contract type,
                // using the first character of TypUmowy, up to the last day of the base month.
                if (zmiany.Length != 0)
                {
                    // Array.Reverse works in place, so after it zmiany[0], the reference working
                    // time below, is the element that came last from KPKHP.
                    Array.Reverse(zmiany);
                    // znajdź pierwszy element o etacie innym niż etat pierwszego elementu
                    Infra.GarmeTor.XKP.StrukturyDanychKP.WymiarEtatu etatDataCiagAbs = new Infra.GarmeTor.XKP.StrukturyDanychKP.WymiarEtatu().FromString00L00M(zmiany[0].Etat);
                    Infra.GarmeTor.XKP.StrukturyDanychKP.ZmianaWarunkowZatrudnienia zmianaZnaleziona = zmiany.Where(z => new Infra.GarmeTor.XKP.StrukturyDanychKP.WymiarEtatu().FromString00L00M(z.Etat).DecimalEtat != etatDataCiagAbs.DecimalEtat).FirstOrDefault();
                    // The red ZMIANA ETATU label is shown only when a change with a different
                    // DecimalEtat exists and its DataZmianyNast falls inside the base month. No
                    // differing change, or a missing DataZmianyNast, hides it.
                    if (zmianaZnaleziona != null)
                    {
                        if (zmianaZnaleziona.DataZmianyNast.HasValue == true)
                        {
                            if (rokMiesiacPodstawy.ZawieraDate(zmianaZnaleziona.DataZmianyNast.Value) == true)
                            {
                                this.lblZmianaEtatu.Visible = true;
                            }
                            else
                            {
                                this.lblZmianaEtatu.Visible = false;
                            }
                        }
                        else
                        {
                            this.lblZmianaEtatu.Visible = false;
                        }
                    }
                    else
                    {
                        this.lblZmianaEtatu.Visible = false;
                    }
                    
                }
                else
                {
                    // When no employment-condition changes are returned, the working-time-change
                    // marker is hidden.
                    this.lblZmianaEtatu.Visible = false;
                }
            }
            else
            {
                // With no row (adding, or an empty table) the month, the amounts and the total are
                // cleared to DB null, and both day counters and the checkbox are reset.
                ideRokMiesiac.ValueIsDbNull = true;
                chkZalicz.Checked = false;
                this.lblZmianaEtatu.Visible = false;
                numDniNominalne.Value = 0;
                numDniAbsencji.Value = 0;
                txtWynagrodzenieMcBrutto.ValueIsDbNull = true;
                txtSkladnikiDoUzup.ValueIsDbNull = true;
                txtWynagrodzeniePoUzup.ValueIsDbNull = true;
                txtSredniProcZUS.ValueIsDbNull = true;
                txtSkladkiZUSOdWynagrodzenMC.ValueIsDbNull = true;
                txtWynagrodzenieMcNetto.ValueIsDbNull = true;
                txtWynagrodzenieKwartNetto.ValueIsDbNull = true;
                txtWynagrodzenieRoczNetto.ValueIsDbNull = true;
                txtInneWyplatyBrutto.ValueIsDbNull = true;
                txtPodstawaWymiaruOgolem.ValueIsDbNull = true;
            }

            // Recalculation is unlocked only after every control holds the row's values.
            blokadaPrzeliczania = false;
        }

        /// <summary>
        /// Ustawienie odpowiedniego stanu kontrolek w związku z wybraniem trybu pracy formy.
        /// </summary>
        /// <param name="czyEdycja">Informacja, czy nastąpiło przejście w tryb: true - edycja, false - podgląd.</param>
        private void UstawFormeTrybPokazLubEdycja(bool czyEdycja)
        {
            // Leaving edit mode ends any add in progress and restores the grid cursor and
            // highlight that btnDopisz_Click hid.
            if (czyEdycja == false)
            {
                dopisywanie = false;

                dgMiesiac.ShowCursor = true;
                dgMiesiac.HighLight = C1.Win.C1FlexGrid.HighLightEnum.Always;
            }

            // stan kontrolek
            Infra.GarmeTor.XKP.Pomocnicze.GroupBoxAutomation.WszystkieKontrolkiWymagane(grpDanePodstawy, czyEdycja);
            // The group-wide toggles drive the required and read-only states. The lines below then
            // override the controls that must behave differently.
            Infra.GarmeTor.XKP.Pomocnicze.GroupBoxAutomation.WszystkieKontrolkiReadOnly(grpDanePodstawy, !czyEdycja);

            numDniAbsencji.Enabled = czyEdycja;
            numDniNominalne.Enabled = czyEdycja;

            // The total, net pay and after-supplement pay always come from the calculation chain,
            // so they are forced back to read-only even in edit mode.
            txtPodstawaWymiaruOgolem.ReadOnly = true;
            txtWynagrodzenieMcNetto.ReadOnly = true;
            txtWynagrodzeniePoUzup.ReadOnly = true;
            this.chkZalicz.Enabled = czyEdycja;

            // When changing a base, the month identifies the row and is locked. When adding, the
            // group toggle leaves it editable.
            if (czyEdycja && !dopisywanie)
            {
                ideRokMiesiac.ReadOnly = true;
            }

            // Tabs, list buttons and recalculation are disabled while editing, so the selected row
            // cannot change under the open edit.
            tcZakladkiPodstawy.Enabled = !czyEdycja;
            btnDopisz.Enabled = !czyEdycja;
            btnZmien.Enabled = !czyEdycja;
            btnUsun.Enabled = !czyEdycja;
            btnPrzeliczPodstawy.Enabled = !czyEdycja;
            btnPrzeliczZasilek.Enabled = !czyEdycja;

            btnPodstawyOK.Visible = czyEdycja;
            btnPodstawyAnuluj.Visible = czyEdycja;

            // enter escape
            if (czyEdycja)
            {
                this.AcceptButton = btnPodstawyOK;
                this.CancelButton = btnPodstawyAnuluj;
                // With DialogResult None, Escape runs the Anuluj click handler without closing the
                // dialog.
                btnPodstawyAnuluj.DialogResult = DialogResult.None;

                if (dopisywanie)
                {
                    ideRokMiesiac.Select();
                    ideRokMiesiac.Focus();
                }
                else
                {
                    numDniNominalne.Select();
                    numDniNominalne.Focus();
                }
            }
            else
            {
                // In view mode Enter and Escape are unbound, so they cannot trigger the hidden OK
                // and Anuluj buttons.
                this.AcceptButton = null;
                this.CancelButton = null;
            }

            // zwolnienie błędu, żeby edytor się nie uaktywniał
            ideRokMiesiac._ClearErrors();
        }

        private void ObliczSkladkiZUSOdWynagroczenMC()
        {
            // Contributions = percentage × after-supplement pay / 100, rounded to 2 places with
            // midpoints away from zero. E.g. 13.710 % of 5000.00 gives 685.50. Setting the value
            // fires its handler, which goes on to recompute net pay. A missing input clears the
            // result, and that clearing cascades down the chain the same way.
            if (txtWynagrodzeniePoUzup.ValueIsDbNull == false
                && txtSredniProcZUS.ValueIsDbNull == false)
            {
                decimal wynagrodzeniePoUzup = (decimal)txtWynagrodzeniePoUzup.Value;
                decimal skladkiZUSMc = Math.Round((decimal)txtSredniProcZUS.Value * wynagrodzeniePoUzup / 100, 2, MidpointRounding.AwayFromZero);
                txtSkladkiZUSOdWynagrodzenMC.Value = skladkiZUSMc;
                return;
            }

            txtSkladkiZUSOdWynagrodzenMC.ValueIsDbNull = true;
        }

        private void ObliczPodstaweNetto()
        {
            // Net = after-supplement pay minus contributions, e.g. 5000.00 − 685.50 = 4314.50. The
            // new value fires the total's recalculation.
            if (txtWynagrodzeniePoUzup.ValueIsDbNull == false
                && txtSkladkiZUSOdWynagrodzenMC.ValueIsDbNull == false)
            {
                decimal wynagrodzeniePoUzup = (decimal)txtWynagrodzeniePoUzup.Value;
                decimal skladkiZUSMc = (decimal)txtSkladkiZUSOdWynagrodzenMC.Value;
                decimal netto = wynagrodzeniePoUzup - skladkiZUSMc;

                txtWynagrodzenieMcNetto.Value = netto;
                return;
            }

            txtWynagrodzenieMcNetto.ValueIsDbNull = true;
        }

        private void ObliczPodstaweOgolem()
        {
            // The total needs all three net amounts; if any is empty, the total is cleared rather
            // than summed from partial values.
            if (txtWynagrodzenieMcNetto.ValueIsDbNull == false
                && txtWynagrodzenieKwartNetto.ValueIsDbNull == false
                && txtWynagrodzenieRoczNetto.ValueIsDbNull == false)
            {
                decimal wynagrodzenieMcNetto = (decimal)txtWynagrodzenieMcNetto.Value;
                decimal wynagrodzenieKwartNetto = (decimal)txtWynagrodzenieKwartNetto.Value;
                decimal wynagrodzenieRokNetto = (decimal)txtWynagrodzenieRoczNetto.Value;
                txtPodstawaWymiaruOgolem.Value = wynagrodzenieMcNetto + wynagrodzenieKwartNetto + wynagrodzenieRokNetto;
                return;
            }

            txtPodstawaWymiaruOgolem.ValueIsDbNull = true;
        }

        /// <summary>
        /// Obliczenie tego, czy miesiąc jest zaliczony, czy nie.
        /// </summary>
        private void ObliczCzyZaliczac()
        {
            bool zalicza = false;

            // Both dates are reduced to year and month, so they match whenever they fall in the
            // same calendar month, whatever the day.
            RokMiesiac rokMcDataCiaglPodstawy = new RokMiesiac(absencja.dCiagPodstawy.Value);
            RokMiesiac rokMcDataUmowyOd = new RokMiesiac(dataCiaglosciUmowy);

            // pierwszy dzień ciągu podstawy i data podjęcia pracy mieści się w podstawie ciągu -> zalicz
            if (rokMcDataCiaglPodstawy == rokMcDataUmowyOd)
            {
                zalicza = true;
            }
            else
            {
                // Otherwise a month counts when at least half of its nominal days were not absence
                // days. With 20 nominal days, 10 absent gives 0.5 and counts, 11 absent gives 0.45
                // and does not. Zero nominal days never counts.
                decimal dniNomin = this.numDniNominalne.Value;
                decimal dniAbsenc = this.numDniAbsencji.Value;

                // wyjątek dla dzielenia przez 0 dla dni nominalnych broni przed rzuceniem wyjątku

                if (dniNomin != 0 && (dniNomin - dniAbsenc)/dniNomin >= (decimal)0.500)
                {
                    zalicza = true;
                }
            }

            // Overwrites whatever the user ticked, each time the month or a day count changes.
            chkZalicz.Checked = zalicza;
        }

        private void ObliczWynagrodzeniePoUzup()
        {
            if (txtWynagrodzenieMcBrutto.ValueIsDbNull == false
                && txtSkladnikiDoUzup.ValueIsDbNull == false)
            {
                decimal wynagrodzenieMcBrutto = (decimal)txtWynagrodzenieMcBrutto.Value;
                decimal skladnikiDoUzup = (decimal)txtSkladnikiDoUzup.Value;

                // Only the worked days carry the supplement components, so they are scaled up to
                // the full month. Brutto 3000, components 400, 20 nominal and 5 absent days: 3000
                // − 400 + 400×20/15 = 3133.33… The result is not rounded here and flows unrounded
                // into the contribution calculation.
                decimal dniNominalne = numDniNominalne.Value;
                decimal dniAbsencji = numDniAbsencji.Value;

                // dodanie skł. do uzupełnienia jest naliczane zawsze, ale
                // jeżeli dni nominalne = dni nieprzepracowane, to skł. do uzup. dodane jest zawsze 1 raz

                if (dniNominalne == dniAbsencji)
                {
                    txtWynagrodzeniePoUzup.Value = wynagrodzenieMcBrutto + skladnikiDoUzup;
                }
                else
                {
                    txtWynagrodzeniePoUzup.Value = wynagrodzenieMcBrutto - skladnikiDoUzup + (skladnikiDoUzup * dniNominalne / (dniNominalne - dniAbsencji));
                }

                return;
            }

            txtWynagrodzeniePoUzup.ValueIsDbNull = true;
        }

        private void FrmPlaZasilkiPodstawy_Load(object sender, EventArgs e)
        {
            // Runs before the first refresh: OdswiezDane and ObliczCzyZaliczac read absencja, and
            // new bases store dataCiaglosciUmowy, so both must be set first.
            this.absencja = IoC.DajObiekt<ICntrlAbsencje>().DajWierszAbsencji(zasChor.nrEwid.Value, KPEnumParser.DajTypUmowy(zasChor.typUmowy.ToString()), zasChor.nrAbsencji.Value);

            // Looks up the first contract in the continuity chain that leads up to the base
            // continuity date.
            var umowa = IoC.DajObiekt<ICntrlZatrudnienie>().DajPierwszaUmoweWCiaglosci(zasChor.nrEwid.Value, KPEnumParser.DajTypUmowy(zasChor.typUmowy.ToString()), KPEnumParser.DajTypUmowyOPrace(zasChor.podstDodat.ToString()), absencja.dCiagPodstawy.Value);
            this.dataCiaglosciUmowy = umowa.DataUmowyOd;

            OdswiezDane();

            UstawFormeTrybPokazLubEdycja(false);
            PrzepiszDanePodstawaMc();
        }

        private void bdsMc_CurrentChanged(object sender, EventArgs e)
        {
            // Skipped while OdswiezDane refills the dataset, and when another tab is showing, so
            // the edit panel follows only the monthly grid.
            if (blokadaZdarzen == false)
            {
                if (tcZakladkiPodstawy.SelectedTab == this.tabPodstawyMc)
                {
                    PrzepiszDanePodstawaMc();
                }
            }
        }

        private void bdsKwart_CurrentChanged(object sender, EventArgs e)
        {

        }

        private void bdsRok_CurrentChanged(object sender, EventArgs e)
        {

        }

        private void ideRokMiesiac__CustomValidation(object sender, Infra.Formy.CustomValidationEventArgs e)
        {
            // Runs only when a new base's month is being entered. Bases are unique per employee,
            // benefit code, contract type, podstDodat, year and month, so an existing month is a
            // critical error that blocks the save.
            if (ideRokMiesiac.ValueIsDbNull == false
                && dopisywanie == true
                && ideRokMiesiac.ReadOnly == false)
            {
                if (KPPodstChorMc.CzyIstnieje(this.zasChor.nrEwid, this.zasChor.kodZasilku, this.zasChor.typUmowy, this.zasChor.podstDodat, ideRokMiesiac.Value.Year, ideRokMiesiac.Value.Month))
                {
                    e.CriticalError = true;
                    e.ErrorMessage = "Istnieje już podstawa dla danego zasiłku, roku i miesiąca";
                }
            }
        }

        private void txtSredniProcZUS_ValueChanged(object sender, EventArgs e)
        {
            if (blokadaPrzeliczania == false)
            {
                ObliczSkladkiZUSOdWynagroczenMC();
            }
        }

        /// <summary>
        /// A new after-supplement pay changes the contributions and the net pay. The contribution
        /// change also fires its own handler, which recomputes net pay once more with the same
        /// result.
        /// </summary>
        private void txtWynagrodzeniePoUzup_ValueChanged(object sender, EventArgs e)
        {
            if (blokadaPrzeliczania == false)
            {
                ObliczSkladkiZUSOdWynagroczenMC();
                ObliczPodstaweNetto();
            }
        }

        private void txtSkladkiZUSOdWynagrodzenMC_ValueChanged(object sender, EventArgs e)
        {
            if (blokadaPrzeliczania == false)
            {
                ObliczPodstaweNetto();
            }
        }

        private void txtWynagrodzenieMcNetto_ValueChanged(object sender, EventArgs e)
        {
            if (blokadaPrzeliczania == false)
            {
                ObliczPodstaweOgolem();
            }
        }

        private void txtWynagrodzenieKwartNetto_ValueChanged(object sender, EventArgs e)
        {
            if (blokadaPrzeliczania == false)
            {
                ObliczPodstaweOgolem();
            }
        }

        private void txtWynagrodzenieRoczNetto_ValueChanged(object sender, EventArgs e)
        {
            if (blokadaPrzeliczania == false)
            {
                ObliczPodstaweOgolem();
            }
        }

        private void ideRokMiesiac_ValueChanged(object sender, EventArgs e)
        {
            if (blokadaPrzeliczania == false)
            {
                ObliczCzyZaliczac();
            }
        }

        /// <summary>
        /// A day count feeds both the Zalicz rule and the scaling of supplement components, so both
        /// are recomputed.
        /// </summary>
        private void numDniNominalne_ValueChanged(object sender, EventArgs e)
        {
            if (blokadaPrzeliczania == false)
            {
                ObliczCzyZaliczac();
                ObliczWynagrodzeniePoUzup();
            }
        }

        private void numDniAbsencji_ValueChanged(object sender, EventArgs e)
        {
            if (blokadaPrzeliczania == false)
            {
                ObliczCzyZaliczac();
                ObliczWynagrodzeniePoUzup();
            }
        }

        private void txtWynagrodzenieMcBrutto_ValueChanged(object sender, EventArgs e)
        {
            if (blokadaPrzeliczania == false)
            {
                ObliczWynagrodzeniePoUzup();
            }
        }

        private void txtSkladnikiDoUzup_ValueChanged(object sender, EventArgs e)
        {
            if (blokadaPrzeliczania == false)
            {
                ObliczWynagrodzeniePoUzup();
            }
        }

        private void btnDopisz_Click(object sender, EventArgs e)
        {
            // Set before the copy and the mode switch below, which read it to keep the month
            // editable and focus it.
            dopisywanie = true;

            dgMiesiac.ShowCursor = false;
            dgMiesiac.HighLight = C1.Win.C1FlexGrid.HighLightEnum.Never;

            // The cast picks the row overload with null, which clears every control for a blank
            // new base.
            PrzepiszDanePodstawaMc((DSPlaZasilki.KPPodstChorMcRow)null);
            UstawFormeTrybPokazLubEdycja(true);
        }

        private void btnZmien_Click(object sender, EventArgs e)
        {
            // Changing needs a selected monthly base; with an empty grid the user is warned and
            // the form stays in view mode.
            if (WybranyWierszPostawaMc == null)
            {
                MessageBox.Show("Nie wybrano podstawy do zmiany.", "Zmiana", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            dopisywanie = false;
            UstawFormeTrybPokazLubEdycja(true);
        }

        private void btnUsun_Click(object sender, EventArgs e)
        {
            DSPlaZasilki.KPPodstChorMcRow wierszDoUsuniecia = WybranyWierszPostawaMc;

            if (wierszDoUsuniecia == null)
            {
                MessageBox.Show("Nie wybrano podstawy do usunięcia.", "Usunięcie", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            if (MessageBox.Show("Usunięcie podstawy miesięcznej nie jest trwałe. Podstawa obliczy się na nowo zgodnie z " +
                                "algorytmem przy przeliczeniu zasiłku lub obliczeniu nowego." +
                                Environment.NewLine + Environment.NewLine +
                                "Czy kontynuować?", "Usuwanie", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // pobranie danych z formy i usunięcie danych z bazy
                try
                {
                    // The row is turned into an entity for the controller, and the screen is
                    // reloaded only after a successful delete. On failure an error dialog is shown
                    // and the grid keeps the row.
                    KPPodstChorMc podstChorMc = KPPodstChorMc.DataRow2KPPodstChorMc(wierszDoUsuniecia);
                    cntrl.UsunPodstaweChorMc(podstChorMc);
                    OdswiezDane();
                }
                catch (Exception ex)
                {
                    OknaDialogowe.ErrorSzablon("Wystąpił błąd przy usuwaniu podstawy miesięcznej.", "Błąd", ex);
                }
            }
        }

        private void btnDrukuj_Click(object sender, EventArgs e)
        {
            try
            {
                // The printout gets the monthly table as currently loaded in ds, not a fresh read.
                RptPlaZasilkiPodstawy wydr = new RptPlaZasilkiPodstawy(upr, cntrl);
                wydr.PokazWydruk(zasChor, ds.KPPodstChorMc, this);
            }
            catch (Exception ex)
            {
                OknaDialogowe.ErrorSzablon("Wystąpił błąd podczas wydruku podstaw zasiłku.", "Błąd", ex);
            }
        }

        private void btnPodstawyOK_Click(object sender, EventArgs e)
        {
            // Validation covers the required fields and ideRokMiesiac__CustomValidation; if it
            // fails, the form stays in edit mode.
            if (InfraFormExtender.Validate(this))
            {
                KPPodstChorMc podstawaChorMc;

                // wstawianie
                if (dopisywanie == true)
                {
                    // A new base takes its keys from the benefit record plus the entered year and
                    // month, and records the contract continuity date.
                    podstawaChorMc = new KPPodstChorMc();
                    podstawaChorMc.nrEwid = zasChor.nrEwid;
                    podstawaChorMc.kodZasilku = zasChor.kodZasilku;
                    podstawaChorMc.typUmowy = zasChor.typUmowy;
                    podstawaChorMc.podstDodat = zasChor.podstDodat;
                    podstawaChorMc.rokNal = ideRokMiesiac.Value.Year;
                    podstawaChorMc.mcNal = ideRokMiesiac.Value.Month;
                    podstawaChorMc.dataCiaglosciUmowy = dataCiaglosciUmowy;
                }
                else
                {
                    // A change starts from the selected row, so its keys and the fields not on the
                    // form keep their stored values.
                    podstawaChorMc = KPPodstChorMc.DataRow2KPPodstChorMc(WybranyWierszPostawaMc);
                }
                podstawaChorMc.zalicz = chkZalicz.Checked ? 'T' : 'N';
                podstawaChorMc.dniNomin = (int)numDniNominalne.Value;
                podstawaChorMc.dniAbsenc = (int) numDniAbsencji.Value;
                podstawaChorMc.podstawaBrutto = (decimal)txtWynagrodzenieMcBrutto.Value;
                podstawaChorMc.podstawaDoUzup = (decimal) txtSkladnikiDoUzup.Value;
                podstawaChorMc.podstawaUzupBrutto = (decimal)txtWynagrodzeniePoUzup.Value;
                podstawaChorMc.srProcZUS = (decimal)txtSredniProcZUS.Value;
                podstawaChorMc.skladkiZUSMcOgolem = (decimal)txtSkladkiZUSOdWynagrodzenMC.Value;
                podstawaChorMc.podstawaNetto = (decimal) txtWynagrodzenieMcNetto.Value;
                podstawaChorMc.podstawaKwartMcNetto = (decimal)txtWynagrodzenieKwartNetto.Value;
                podstawaChorMc.podstawaRoczMcNetto = (decimal)txtWynagrodzenieRoczNetto.Value;
                podstawaChorMc.podstawaZUSMcOgolem = podstawaChorMc.podstawaUzupBrutto; // wynagrodzenie po uzupełnieniu to wynagrodzenie ZUS-owe
                podstawaChorMc.inneWyplatyMcBrutto = (decimal)txtInneWyplatyBrutto.Value;
                // Marks the base as entered by the user and stamps the operator and the current
                // time.
                podstawaChorMc.obliczenieUzytkownika = true;
                podstawaChorMc.oper = upr.Login;
                podstawaChorMc.dataCzas = DateTime.Now;

                // zapis do bazy
                try
                {
                    // On failure the method returns before leaving edit mode, so the user's input
                    // stays on screen for another attempt.
                    if (dopisywanie)
                        cntrl.DopiszPodstaweChorMc(podstawaChorMc);
                    else
                        cntrl.ZmienPodstaweChorMc(podstawaChorMc);
                }
                catch (Exception ex)
                {
                    OknaDialogowe.ErrorSzablon("Wystąpił błąd przy zapisie danych do bazy.", "Błąd", ex);
                    return;
                }

                // odświeżenie danych
                UstawFormeTrybPokazLubEdycja(false);
                OdswiezDane(new RokMiesiac(podstawaChorMc.rokNal.Value, podstawaChorMc.mcNal.Value));
                PrzepiszDanePodstawaMc();
            }
        }

        private void btnPodstawyAnuluj_Click(object sender, EventArgs e)
        {
            // Leaving edit mode and copying the selected row again throws away unsaved edits;
            // nothing is written.
            UstawFormeTrybPokazLubEdycja(false);
            PrzepiszDanePodstawaMc();
        }

        private void btnPrzeliczPodstawy_Click(object sender, EventArgs e)
        {
            // Refused whenever nrListyZas is positive; the user is pointed to a correction
            // instead.
            if (zasChor.nrListyZas > 0)
            {
                MessageBox.Show("Nie można przeliczyć podstaw dla zasiłku rozliczonego w liście płac. Możesz wykonać korektę.", "Przeliczenie podstaw", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // The options dialog must return OK or Yes to continue. Its NadpiszZmianyUzytkownika
            // choice is passed to the recalculation.
            FrmPlaZasilkiPostawyPrzeliczPodst frm = new FrmPlaZasilkiPostawyPrzeliczPodst(zasChor);
            DialogResult wynik = frm.ShowDialog(this);

            if (wynik == DialogResult.OK || wynik == DialogResult.Yes)
            {
                RaportPostepuDialog frmRaport = new RaportPostepuDialog();
                frmRaport.Text = "Przeliczanie podstaw";
                frmRaport.InformacjaPoczatkowa = "Przeliczanie podstaw, proszę czekać...";
                frmRaport.StylPaskaPostepu = ProgressBarStyle.Marquee;
                // The recalculation runs inside the progress dialog, and its return value becomes
                // frmRaport.Wynik. The reporter argument is not used.
                frmRaport.Logika = (reporter) =>
                {
                    return cntrl.KPZasilki_PrzeliczPodstawy(zasChor, frm.NadpiszZmianyUzytkownika);
                };
                // Abort is how the progress dialog reports a failure; the exception is shown from
                // frmRaport.Blad and the data is not reloaded.
                if (frmRaport.ShowDialog(this) == DialogResult.Abort)
                {
                    OknaDialogowe.ErrorSzablon("Wystąpił błąd w funkcji przeliczenia podstawy okresu zasiłkowego", "Błąd", frmRaport.Blad);
                    return;
                }

                // The dialog's result is cast back to the type returned by
                // KPZasilki_PrzeliczPodstawy.
                KPAlgorytm8Wyniki wynikiAlgorytmu = (KPAlgorytm8Wyniki)frmRaport.Wynik;

                if (wynikiAlgorytmu.NastapilaZmianaEtatu)
                {
                    MessageBox.Show("Skorygowano datę ciągłości podstawy w związku ze zmianą etatu.", "Zmiana etatu", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                // Reloads so the grid and the header show the recalculated bases.
                OdswiezDane();
            }
        }

        private void btnPrzeliczZasilek_Click(object sender, EventArgs e)
        {
            // Uses the same nrListyZas guard as the recalculation of bases.
            if (zasChor.nrListyZas > 0)
            {
                MessageBox.Show("Nie można przeliczyć zasiłku rozliczonego w liście płac. Możesz wykonać korektę.", "Przeliczenie zasiłku", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            if (MessageBox.Show("Przeliczyć zasiłek?", "Przeliczenie zasiłku", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                try
                {
                    // The reload runs only after a successful recalculation, so the header amounts
                    // reflect the new result; on failure the error dialog leaves the screen
                    // unchanged.
                    cntrl.KPZasilki_PrzeliczZasilek(zasChor);
                    OdswiezDane();
                }
                catch (Exception ex)
                {
                    OknaDialogowe.ErrorSzablon("Wystąpił błąd w funkcji przeliczenia zasiłku", "Błąd", ex);
                }
            }
        }
    }
}
