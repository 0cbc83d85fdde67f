/*
 * Edits one yearly absence-limit record in a modal dialog, either adding a new change entry or
 * modifying an existing one. OtworzDoEdycji fills the controls from the record and shows the
 * dialog. buttonOK_Click writes the control values back into that same record and saves it through
 * the owning CtrlKPZATR_LIMITYABS. In between, value-changed handlers recompute dependent fields
 * in a chain: employment conditions for the change date give the full-time acquired entitlement,
 * that is scaled to the part-time value, and the part-time value yields the day and hour increase
 * and the proportional limit. The current conditions live in refKPKUPiC, refKPKHP and refKPUPStaz,
 * with a snapshot in warunkizatrud_NaDzien, and several calculations return early while these are
 * null.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using C1.Win.C1List;
using Infra.Formy;
using Infra.Wydruki;
using Infra.GarmeTor.XKP;
using Infra.GarmeTor.XKP.Pomocnicze;
using Infra.GarmeTor.XKP.StrukturyDanychKP;
using Infra.GarmeTor.XKPSlowniki;
using Infra.KP.Dziedzinowa;
using Infra.Standardy;
using Infra.GarmeTor.XKP.Kontrolki;
using Infra.CachowanyAccessDB;
using Infra.Narzedzia;
using Infra.Narzedzia.KontrolkiUdogodnienia;
using Infra.KP;
using Infra.GarmeTor.XKP.Kalendarze.Logika;
using Infra.Testy;

namespace Infra.KP.Kadry.KPZATR
{
    using KomunikatyGARMETOR = Infra.GarmeTor.XKP.KomunikatyGARMETOR;
    /// <summary>
    /// Okno dodawania i edycji wprowadzanych rocznych limitów absencji pracowniczych
    /// </summary>
    public partial class KPZATR_LIMITYABS_Dopisz : Form
    {
        /// <summary>
        /// Owning controller; it looks up employment conditions and seniority, computes the
        /// acquired entitlement, and saves the record and refreshes its data set.
        /// </summary>
        private CtrlKPZATR_LIMITYABS refCtrl;
        /// <summary>
        /// While true, akcjaInfraCombo_SelectedIndexChanged skips UstawFormeAkcja, so filling the
        /// combo during initialisation does not reshape the form or overwrite the date.
        /// </summary>
        private bool blokadaZmianaAkcji;
        /// <summary>
        /// The record passed to OtworzDoEdycji; it is edited in place and returned, so the caller
        /// sees the same object.
        /// </summary>
        private KPLimityAbsPrac retKPLimityAbsPrac;
        private KPKUPiC refKPKUPiC;
        private KPKHP refKPKHP;
        private KPUPStaz refKPUPStaz;
        private TrybPracyDopiszModyfikujEnum trybPracy;
        /// <summary>
        /// Proportional entitlement stored as wymPrzysPropDni on save; it is reset to 0 when
        /// adding, or taken from the record when modifying.
        /// </summary>
        private decimal wymiarProporcjonalny;
        /// <summary>
        /// When true, the next successful NoweWarunkiZatrudn recomputes the acquired entitlement
        /// instead of only the total limit; ObliczKontrolkiWymiarNabyty clears it.
        /// </summary>
        private bool przelicz_URLOP_NABYTY;
        /// <summary>
        /// Snapshot of the conditions last loaded; CzyZmianaWarunkiZatrudn compares it with the
        /// newly found ones, and AktualneWarunkiZatrudn refreshes it afterwards.
        /// </summary>
        private WarZatrudNaDzien warunkizatrud_NaDzien;
        /// <summary>
        /// Height of groupWarunki captured on the first ZwinRozwinForme call; later collapse and
        /// expand steps change the form height by this amount.
        /// </summary>
        private Size? rozmiarGrupyWarunki;
        private string obiektedycji_Nazwa = "ROCZNY LIMIT ABSENCJI";
        /// <summary>
        /// Recomputed in panelNaglowek_Validating from the snapshot date before it is read there.
        /// </summary>
        private bool weryfikacja_DATA_ZMIANY = true;
        private string przelicz_PayAttentionMessage = "Zmieniły się warunki zatrudnienia po zmianie daty limitu - uruchom \"oblicz wymiar nabyty\" w celu automatycznego przeliczenia wartości limitów.";

        private KPZATR_LIMITYABS_Dopisz()
        {
        }

        /// <summary>
        /// Calling InitializeComponent first is required, because every statement after it touches
        /// designer-created controls. The date, day-count and header-validation handlers are
        /// attached here rather than in the designer code.
        /// </summary>
        public KPZATR_LIMITYABS_Dopisz(CtrlKPZATR_LIMITYABS refctrl)
        {
            InitializeComponent();
            this.refCtrl = refctrl;
            this.linkObliczWymNabyty.TabStop = false;
            // Contract size, seniority and hours are only filled by calculation; the operator
            // edits the day count, from which the hours follow.
            wymiaretatuText.ReadOnly = true;
            this.stazXKPMask.ReadOnly = true;
            this.godzupdownXKPMask.ReadOnly = true;
            this.datazmianylimituDateEdit._CustomValidation += new ValidateControl(datazmianylimituDateEdit__CustomValidation);
            datazmianylimituDateEdit.ValueChanged += new EventHandler(datazmianylimituDateEdit_ValueChanged);
            dniupdownNumeric.ValueChanged += new EventHandler(dniupdownNumeric_ValueChanged);
            infraFormExtender.ExtendForm();
            panelNaglowek.Validating += new CancelEventHandler(panelNaglowek_Validating);
        }

        /// <summary>
        /// Header validation: only when adding, and only if the change date differs from the date
        /// the conditions were last loaded for, the conditions are looked up again. A failed lookup
        /// cancels leaving the header and puts focus back on the date.
        /// </summary>
        void panelNaglowek_Validating(object sender, CancelEventArgs e)
        {
            if (trybPracy == TrybPracyDopiszModyfikujEnum.Modyfikuj)
                return;

            weryfikacja_DATA_ZMIANY = (warunkizatrud_NaDzien.Data != this.datazmianylimituDateEdit.Value);

            if (weryfikacja_DATA_ZMIANY)
                e.Cancel = !NoweWarunkiZatrudn();

            if (e.Cancel)
                this.datazmianylimituDateEdit.Select();
        }

        /// <summary>
        /// A new date makes the recalculation message stale, so it is hidden until the next lookup
        /// decides again.
        /// </summary>
        void datazmianylimituDateEdit_ValueChanged(object sender, EventArgs e)
        {
            labelKomunikatPrzelicz.Visible = false;
            weryfikacja_DATA_ZMIANY = true;
        }

        /// <summary>
        /// The change date must fall in the record's year. For example, for a 2023 record, any date
        /// in 2022 or 2024 is a critical error showing XKP038.
        /// </summary>
        void datazmianylimituDateEdit__CustomValidation(object sender, CustomValidationEventArgs e)
        {
            datazmianylimituDateEdit._ClearErrors();

            // weryfikacja, czy rok data zmiany jest równy rok kolekcji roczników, z której pochodzi limit wyciagniety do edycji
            if (datazmianylimituDateEdit.Value.Year < retKPLimityAbsPrac.rok || datazmianylimituDateEdit.Value.Year > retKPLimityAbsPrac.rok)
            {
                e.CriticalError = true;
                e.ErrorMessage = KomunikatyGARMETOR.XKP.XKP038(retKPLimityAbsPrac.rok);
                return;
            }
        }

        /// <summary>
        /// Derives the hours of increase from the days: the daily norm, capped at 8, is multiplied
        /// by the entered days and written to the read-only hours field. A norm above 8 is cut to 8
        /// before multiplying. An unparsable day value leaves dok at 0, giving zero hours.
        /// </summary>
        void dniupdownNumeric_ValueChanged(object sender, EventArgs e)
        {
            WymiarCzasuHMS wk = new WymiarCzasuHMS();

            decimal dok;
            decimal.TryParse(dniupdownNumeric.Value.ToString(), out dok);

            // maksymalna dopuszczalna wartość pojedynczej normy dobowej w XKP
            decimal normadob = XKPMaskTextBox.TimeHHMMStringToDecimal(normadobXKPMask.Text);
            normadob = Math.Min(8m, normadob);

            wk.InfraSqlHM = normadob;
            wk.DecimalHM = wk.DecimalHM * dok;

            godzupdownXKPMask.ValueXKP = wk.InfraSqlHM;
        }

        /// <summary>
        /// Copies the current contract and schedule data into the snapshot, dated with the change
        /// date; it does nothing until both condition objects are known.
        /// </summary>
        private void AktualneWarunkiZatrudn()
        {
            if (refKPKUPiC == null || refKPKHP == null)
                return;

            warunkizatrud_NaDzien.Data = this.datazmianylimituDateEdit.Value;
            warunkizatrud_NaDzien.Kalendarz = refKPKHP.kalendarz;
            warunkizatrud_NaDzien.NrUmowy = refKPKUPiC.nrUmowy;
            warunkizatrud_NaDzien.PodstDodat = refKPKUPiC.podstDodat;
            warunkizatrud_NaDzien.TypUmowy = refKPKUPiC.typUmowy;
            warunkizatrud_NaDzien.WymEtatu = refKPKHP.etat;
        }

        /// <summary>
        /// Returns true only when a previous snapshot exists and differs from the current
        /// conditions in calendar, contract number, type, base/additional flag or contract size. An
        /// empty snapshot NrUmowy marks the first load, so the first load never counts as a change.
        /// </summary>
        private bool CzyZmianaWarunkiZatrudn()
        {
            if (refKPKUPiC == null || refKPKHP == null)
                return false;

            if (warunkizatrud_NaDzien.NrUmowy.Length < 1)
                return false;

            // weryfikacja, czy dane warunki zatrudned przypisane obiektowi
            if (warunkizatrud_NaDzien.Kalendarz == refKPKHP.kalendarz &&
                warunkizatrud_NaDzien.NrUmowy == refKPKUPiC.nrUmowy &&
                warunkizatrud_NaDzien.PodstDodat == refKPKUPiC.podstDodat &&
                warunkizatrud_NaDzien.TypUmowy == refKPKUPiC.typUmowy &&
                warunkizatrud_NaDzien.WymEtatu == refKPKHP.etat)
                return false;

            return true;
        }

        /// <summary>
        /// Looks up employment conditions for the employee, contract type and change date. If none
        /// are found, OK stays disabled and false is returned. Otherwise the new conditions are
        /// compared with the old snapshot before it is overwritten, the controls are refilled, and
        /// only then is the snapshot updated; the order matters for the comparison.
        /// </summary>
        private bool NoweWarunkiZatrudn()
        {
            labelKomunikatPrzelicz.Visible = false;

            KPKUPiC refKPKUPiCtmp = null;
            KPKHP refKPKHPtmp = null;

            refCtrl.CtrlKontekstowa.FindWarunkiZatrudn(retKPLimityAbsPrac.nrEwid, retKPLimityAbsPrac.typUmowy.ToString(), retKPLimityAbsPrac.podstDodat.ToString(), datazmianylimituDateEdit.Value, ref refKPKUPiCtmp, ref refKPKHPtmp);

            if (refKPKUPiCtmp == null || refKPKHPtmp == null)
            {
                // No contract or schedule on that date: the operator is told which date and
                // contract kind failed, and saving is blocked.
                OknaDialogowe.AsteriskSzablon(KomunikatyKP.KPZATR.KP017(datazmianylimituDateEdit.Value, TypUmowy.OpisSymbolu(retKPLimityAbsPrac.typUmowy), TypUmowyOPrace.OpisSymbolu(retKPLimityAbsPrac.podstDodat)));
                this.buttonOK.Enabled = false;
                return false;
            }

            this.buttonOK.Enabled = true;

            refKPKUPiC = refKPKUPiCtmp;
            refKPKHP = refKPKHPtmp;

            // weryfikacja, czy warunki zatrudn. uległy zmianie; tylko wtedy ma sens dopisywanie MNZ
            bool flagaWTRAKC8 = CzyZmianaWarunkiZatrudn();

            // Refills contract size, norm and seniority from the new conditions.
            ObliczKontrolkiWarunkiZatrud();

            if (przelicz_URLOP_NABYTY)
                ObliczKontrolkiWymiarNabyty();
            else
            {
                // Without a forced recalculation only the total limit to date is refreshed, and
                // the message asks the operator to recalculate if the conditions changed.
                ObliczDomyslnyLimitPrzyslugujacy();
                // sprawdza czy zmiany i trzeba tworzyć MNZ, żeby odnotować zmianę
                labelKomunikatPrzelicz.Visible = flagaWTRAKC8;
            }

            AktualneWarunkiZatrudn();

            return true;
        }

        /// <summary>
        /// Fills contract size, average daily norm and seniority for the change date. Seniority of
        /// the kind used for entitlement is searched first; if missing, a temporary KPUPStaz is
        /// built from the contract. The norm comes from the calendar's yearly norm for the change
        /// year and stays 0 when that calendar year has no entry.
        /// </summary>
        private void ObliczKontrolkiWarunkiZatrud()
        {
            if (refKPKUPiC == null || refKPKHP == null)
                return;

            // wyszukanie stażu pracy
            refKPUPStaz = refCtrl.CtrlKontekstowa.RefCtrlKPZATR_STAZ.FindStazWgRodzStazu(refKPKUPiC, XKPConst.LimityAbsencji.RodzStazuDoWymiaru);
            // tworzy obiekt tymczasowy
            if (refKPUPStaz == null)
                refKPUPStaz = new KPUPStaz(refKPKUPiC, XKPConst.LimityAbsencji.RodzStazuDoWymiaru);

            wymiaretatuText.Text = refKPKHP.etat;

            int idEKalendarz = refKPKHP.kalendarz;
            int rokZmiany = datazmianylimituDateEdit.Value.Year;
            KPKalenNorRok normaKalendarzaWROku = IoC.DajObiekt<ICntrlKalendarze>().DajObiektKPKalenNorRok(rokZmiany, idEKalendarz);

            decimal normaDobWEtacie = 0;

            if (normaKalendarzaWROku != null)
                normaDobWEtacie = normaKalendarzaWROku.srNorDobPelnyWym;

            normadobXKPMask.ValueXKP = normaDobWEtacie;

            // A zero norm cannot be derived, so the field is opened for manual entry; otherwise it
            // is locked to the calendar value.
            if (normaDobWEtacie==0)
                normadobXKPMask.ReadOnly = false;
            else
                normadobXKPMask.ReadOnly = true;

            stazXKPMask.ValueXKP = refKPUPStaz.lLMMDD;
        }

        /// <summary>
        /// Recomputes the acquired entitlement through the controller, then cascades into the total
        /// limit, the day increase and the proportional limit. Clearing the flag first means later
        /// lookups only refresh the total unless the operator forces recalculation again.
        /// </summary>
        private void ObliczKontrolkiWymiarNabyty()
        {
            if (refKPKUPiC == null || refKPKHP == null || refKPUPStaz == null)
                return;

            przelicz_URLOP_NABYTY = false;

            KPUrlopNabyty nowyKPUrlopNabyty = refCtrl.Oblicz_KP_URLOP_NABYTY(datazmianylimituDateEdit.Value, retKPLimityAbsPrac.kodSkl, refKPKUPiC, refKPKHP, refKPUPStaz, true);

            decimal URLOP = 0;
            decimal.TryParse(wymiarpelnyetatNumeric.Value.ToString(), out URLOP);

            // When the computed full-time entitlement is 0, the latest earlier limit for this
            // contract and component with action "ST" or one starting with "U" supplies the
            // full-time value. The newest date wins, and the higher lpZapisu breaks a tie on the
            // same date.
            if (nowyKPUrlopNabyty.WymNabytyStaz == 0 && refKPKHP != null && !datazmianylimituDateEdit.ValueIsDbNull)
            {
                // #problem08136 Mechanizm służący usunięciu problemów z wyliczaniem WYMNAB, wynikających najprawdopodobniej z istnienia dwóch współzależnych mechanizmów obliczających WYMNAB - jeden, gdzie wyliczenia oparte są o informację o stażu (ten w każdym razie funkcjonuje w systemie) a drugi gdzie wyliczenia uzależnione są od objętości czasu nieobecności w pracy
                KPLimityAbsPrac refLimit = IoC.DajObiekt<KPEKP.Logika.ICntrlAbsencje>().DajLimityAbsencjiDlaUmowySkaldnika(refKPKUPiC.nrEwid, KPEnumParser.DajTypUmowyOPrace(refKPKUPiC.podstDodat.ToString()), retKPLimityAbsPrac.kodSkl)
                    .Where(limit => (limit.akcja3 == "ST" || limit.akcja3.StartsWith("U")) &&
                                                               limit.dataUprawn <= datazmianylimituDateEdit.Value)
                                                               .OrderByDescending(limit => limit.dataUprawn).ThenByDescending(limit => limit.lpZapisu).FirstOrDefault();

                if (refLimit != null)
                {
                    // Only the full-time field is set here. Its ValueChanged handler is wired to
                    // recompute the part-time field from the contract size, when the control
                    // raises it.
                    wymiarpelnyetatNumeric.Value = refLimit.wymNabytyStaz;
                }
                else
                {
                    wymiarpelnyetatNumeric.Value = nowyKPUrlopNabyty.WymNabytyStaz;
                    wymiarnabytyNumeric.Value = nowyKPUrlopNabyty.WymNabytyEtat;
                }
            }
            else
            {
                wymiarpelnyetatNumeric.Value = nowyKPUrlopNabyty.WymNabytyStaz;
                wymiarnabytyNumeric.Value = nowyKPUrlopNabyty.WymNabytyEtat;
            }

            // These three run after the fields above are set, because each reads the new acquired
            // values or the change date.
            ObliczDomyslnyLimitPrzyslugujacy();
            ObliczDomyslneDniZwiekszeniaZmniejszenia();
            WyliczLimitProporcjonalny((decimal)wymiarnabytyNumeric.Value);
        }

        /// <summary>
        /// Sets the total limit due up to the change date as the sum of the employee's limits for
        /// this contract kind and component, leaving out actions "BO" and "WE". When modifying, the
        /// edited entry's lpZapisu is excluded so its own value is not counted twice.
        /// </summary>
        private void ObliczDomyslnyLimitPrzyslugujacy()
        {
            if (refKPKUPiC == null || refKPKHP == null || refKPUPStaz == null)
                return;

            KPEKP.Logika.ICntrlAbsencje cntrlAbsencje = IoC.DajObiekt<KPEKP.Logika.ICntrlAbsencje>();

            int? wyklucz = null;
            // przy modyfikacji z sumy limitów wyłączany jest edytowany wpis
            if (trybPracy == TrybPracyDopiszModyfikujEnum.Modyfikuj)
                wyklucz = retKPLimityAbsPrac.lpZapisu;

            KPLimitAbsencji refLimit = cntrlAbsencje.DajSumeLimitowAbsencjiPracBezAkcji(refKPKUPiC.nrEwid, KPEnumParser.DajTypUmowyOPrace(refKPKUPiC.podstDodat.ToString()), retKPLimityAbsPrac.kodSkl, datazmianylimituDateEdit.Value, wyklucz, new string[] { "BO", "WE" });
            lacznylimitNumeric.Value = refLimit.LimitDni;
        }

        /// <summary>
        /// Prorates the part-time entitlement by the months from the change date to 31 December, as
        /// counted by ObliczenieLMD. Example: 20 days and 7 months gives 20*7/12 = 11.67 kept to
        /// two decimals when this is the first job and the contract began in the change year,
        /// otherwise rounded to 12 (Math.Round defaults to banker's rounding at exact halves).
        /// </summary>
        private void WyliczLimitProporcjonalny(decimal wymNabytyEtat)
        {
            if (refKPKUPiC != null)
            {
                // Data zmiany limitu
                DateTime nowaData =this.datazmianylimituDateEdit.Value;
                WymiarCzasuLMD wymiarCzasuNowy = PrzeksztalceniaLMD.ObliczenieLMD(nowaData, new DateTime(nowaData.Year, 12, 31));
                
                wymiarProporcjonalny = wymNabytyEtat * (decimal)wymiarCzasuNowy.MiesiaceZRoku / 12;

                if (refKPKUPiC.pierwszaPraca && refKPKUPiC.dataUmowyOd.Year == datazmianylimituDateEdit.Value.Year)
                {
                    wymiarProporcjonalny = Math.Round(wymiarProporcjonalny, 2);
                }
                else
                {
                    wymiarProporcjonalny = Math.Round(wymiarProporcjonalny);
                }

            }
        }

        /// <summary>
        /// Only for the seniority action: the day increase is the new part-time entitlement minus
        /// the part-time entitlement of the latest earlier entry, ignoring actions "BO", "WE" and
        /// empty. Example: new 26, previous 20 gives 6; with no earlier entry, the whole 26 is
        /// used. When modifying, entries on the same date count only if their lpZapisu is lower
        /// than the edited one, so the edited entry and later ones are skipped.
        /// </summary>
        private void ObliczDomyslneDniZwiekszeniaZmniejszenia()
        {
            KPLimityAbsPrac refLimit;
            TypZmianyLimityAbsencji tzla = akcjaInfraCombo.SelectedItem as TypZmianyLimityAbsencji;

            if (tzla != null && tzla.Symbol == TypZmianyLimityAbsencji.Staz.Symbol && !datazmianylimituDateEdit.ValueIsDbNull && refKPKUPiC != null)
            {
                // limity absencji z roku zmiany dla umowy i składnika
                KPLimityAbsPrac[] oraz = IoC.DajObiekt<KPEKP.Logika.ICntrlAbsencje>().DajLimityAbsencjiRokDlaUmowySkaldnika(refKPKUPiC.nrEwid, datazmianylimituDateEdit.Value.Year, KPEnumParser.DajTypUmowyOPrace(refKPKUPiC.podstDodat.ToString()), retKPLimityAbsPrac.kodSkl);

                string[] akcjeOdrzucone = { "BO", "WE", "" };
                // wybranie najpóźniejszego wpisu sprzed zmiany
                if (trybPracy == TrybPracyDopiszModyfikujEnum.Dopisz)
                {
                    refLimit = oraz
                        .Where(limit => !akcjeOdrzucone.Contains(limit.akcja3) && limit.dataUprawn <= datazmianylimituDateEdit.Value).OrderByDescending(limit => limit.dataUprawn).ThenByDescending(limit => limit.lpZapisu).FirstOrDefault();

                }
                else
                {
                    refLimit = oraz
                        .Where(limit => !akcjeOdrzucone.Contains(limit.akcja3) && (limit.dataUprawn < datazmianylimituDateEdit.Value || (limit.dataUprawn == datazmianylimituDateEdit.Value && limit.lpZapisu < retKPLimityAbsPrac.lpZapisu))).OrderByDescending(limit => limit.dataUprawn).ThenByDescending(limit => limit.lpZapisu).FirstOrDefault();
                }

                decimal wymiarNabytyStazEtat = 0;

                if (refLimit != null)
                {
                    wymiarNabytyStazEtat = refLimit.wymNabytyStazEtat;
                }

                dniupdownNumeric.Value = (decimal)wymiarnabytyNumeric.Value - wymiarNabytyStazEtat;
            }
        }

        /// <summary>
        /// Scales the full-time entitlement by the contract size parsed from the "000/000" text.
        /// Example: if DecimalEtat is 0.5, 26 becomes 13. An unparsable amount gives 0, and any
        /// exception during the multiplication leaves 0.
        /// </summary>
        private void ObliczDomyslnyWymiarNabytyEtat()
        {
            WymiarEtatu WymEtau = new WymiarEtatu().FromString00L00M(wymiaretatuText.Text);

            decimal URLOP = 0;
            decimal.TryParse(wymiarpelnyetatNumeric.Text, out URLOP);

            decimal URLOP2 = 0;
            try
            {
                URLOP2 = URLOP * WymEtau.DecimalEtat;
            }
            catch
            {
            }

            wymiarnabytyNumeric.Value = URLOP2;
        }

        /// <summary>
        /// Applies the chosen action to the form: it collapses or expands the conditions group,
        /// then sets a default date for some actions. The action comparisons are by reference
        /// against the static TypZmianyLimityAbsencji instances.
        /// </summary>
        private void UstawFormeAkcja()
        {
            ZwinRozwinForme();

            bool ukrywajGB = true;
            TypZmianyLimityAbsencji typAkcji = this.akcjaInfraCombo.SelectedItem as TypZmianyLimityAbsencji;

            // Opening balance when adding: the date is fixed to 1 January of the record's year,
            // and the total-limit fields are hidden (ukrywajGB false means not visible).
            if (typAkcji != null && typAkcji == TypZmianyLimityAbsencji.BOroku && trybPracy == TrybPracyDopiszModyfikujEnum.Dopisz)
            {
                ukrywajGB = false;
                this.datazmianylimituDateEdit.Value = new DateTime(retKPLimityAbsPrac.rok, 1, 1);
            }

            // Seniority change when adding, with no seniority entry yet on 1 January of that year:
            // the date defaults to 1 January.
            if (typAkcji != null && typAkcji == TypZmianyLimityAbsencji.Staz && trybPracy == TrybPracyDopiszModyfikujEnum.Dopisz && !KPLimityAbsPrac.CzyIstnieje(retKPLimityAbsPrac.nrEwid, retKPLimityAbsPrac.rok, retKPLimityAbsPrac.typUmowy, retKPLimityAbsPrac.podstDodat, retKPLimityAbsPrac.kodSkl, new DateTime(retKPLimityAbsPrac.rok, 1, 1), TypZmianyLimityAbsencji.Staz.Symbol))
            {
                this.datazmianylimituDateEdit.Value = new DateTime(retKPLimityAbsPrac.rok, 1, 1);
            }

            labelLacznyLimit.Visible = ukrywajGB;
            labelDni3.Visible = ukrywajGB;
            lacznylimitNumeric.Visible = ukrywajGB;
        }

        /// <summary>
        /// The conditions group is shown for no action, for the seniority action and for actions
        /// starting with "U", and hidden for the rest. The first call only records the group size
        /// and lowers MinimumSize by its height. Later calls, made only while the form is visible,
        /// toggle the group and change the form height by the stored height (230 in the designer
        /// layout).
        /// </summary>
        private void ZwinRozwinForme()
        {
            TypZmianyLimityAbsencji typAkcji = this.akcjaInfraCombo.SelectedItem as TypZmianyLimityAbsencji;

            if (typAkcji == null || typAkcji == TypZmianyLimityAbsencji.Staz || typAkcji.Symbol.StartsWith("U"))
            {
                if (rozmiarGrupyWarunki == null)
                {
                    rozmiarGrupyWarunki = groupWarunki.Size;
                    this.MinimumSize = new Size(MinimumSize.Width, MinimumSize.Height - rozmiarGrupyWarunki.Value.Height);
                }
                else
                {
                    if (this.Visible)
                    {
                        if (!groupWarunki.Visible)
                        {
                            groupWarunki.Visible = true;
                            this.Height = Height + rozmiarGrupyWarunki.Value.Height;
                        }
                    }
                }
            }
            else
            {
                if (rozmiarGrupyWarunki == null)
                {
                    rozmiarGrupyWarunki = groupWarunki.Size;
                    this.MinimumSize = new Size(MinimumSize.Width, MinimumSize.Height - rozmiarGrupyWarunki.Value.Height);
                }
                else
                {
                    if (this.Visible)
                    {
                        if (groupWarunki.Visible)
                        {
                            groupWarunki.Visible = false;
                            // podstawa do zwijania i rostowania układu formy 
                            this.Height = Height - rozmiarGrupyWarunki.Value.Height;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Loads the record into the controls and sets the mode. When adding, OK starts disabled
        /// and is enabled only by a successful condition lookup; when modifying, the action and
        /// date are locked and OK is enabled at once.
        /// </summary>
        private void InicjowanieKontrolek(KPLimityAbsPrac kplimityabsprac)
        {
            if (trybPracy == TrybPracyDopiszModyfikujEnum.Dopisz)
                wymiarProporcjonalny = 0;
            akcjaInfraCombo.Select();
            this.Text = "Limit roczny dla absencji";


            labelKomunikatPrzelicz.ForeColor = XKPDefaults.PayAttentionMessageColor;
            labelKomunikatPrzelicz.Text = przelicz_PayAttentionMessage;
            labelKomunikatPrzelicz.Visible = false;

            // A grant date past the record's year is pulled back to that year's last day, so the
            // date validation accepts it; this also changes the record itself.
            if (kplimityabsprac.dataUprawn.Year > kplimityabsprac.rok)
                kplimityabsprac.dataUprawn = XKPDate.KoniecRoku(kplimityabsprac.rok);

            datazmianylimituDateEdit.Value = kplimityabsprac.dataUprawn;
            wymiaretatuText.Text = kplimityabsprac.wymEtatu;
            normadobXKPMask.ValueXKP = kplimityabsprac.normaDob;
            wymiarpelnyetatNumeric.MaxLength = 6;
            wymiarpelnyetatNumeric.Value = kplimityabsprac.wymNabytyStaz;
            wymiarnabytyNumeric.MaxLength = 6;
            wymiarnabytyNumeric.Value = kplimityabsprac.wymNabytyStazEtat;
            lacznylimitNumeric.CustomFormat = "F3";
            lacznylimitNumeric._InfraFormat = InfraNumericEdit.InfraNumericFormatEnum.x3;
            lacznylimitNumeric.MaxLength = 7;
            dniupdownNumeric.MaxLength = 7;
            dniupdownNumeric.CustomFormat = "F3";
            dniupdownNumeric._InfraFormat = InfraNumericEdit.InfraNumericFormatEnum.x3;
            dniupdownNumeric.Value = kplimityabsprac.limitDni;
            godzupdownXKPMask.ValueXKP = kplimityabsprac.limitGodz;

            if (trybPracy == TrybPracyDopiszModyfikujEnum.Dopisz)
            {

                this.buttonOK.Enabled = false;
                akcjaInfraCombo.DataSource = new TypZmianyLimityAbsKorektaList();
                akcjaInfraCombo.ReadOnly = false;
                datazmianylimituDateEdit.ReadOnly = false;
                akcjaInfraCombo.Select();
            }
            else
            {
                wymiarProporcjonalny = retKPLimityAbsPrac.wymPrzysPropDni;

                this.buttonOK.Enabled = true;
                akcjaInfraCombo.DataSource = new TypZmianyLimityAbsencjiList();
                akcjaInfraCombo.ReadOnly = true;
                datazmianylimituDateEdit.ReadOnly = true;
                wymiaretatuText.Select();

            }
            // ValueMember must be set before SelectedValue, so the action is matched by its
            // symbol.
            akcjaInfraCombo.ValueMember = "Symbol";
            akcjaInfraCombo.DisplayMember = "Opis";
            akcjaInfraCombo.SelectedValue = kplimityabsprac.akcja3;
        }

        /// <summary>
        /// Metoda powoduje otwarcie okna do edycji wpisanej wartości okresu uprawnień do limitów absencji
        /// </summary>
        /// <param name="kplimityabsprac">Zaznaczony rekord</param>
        /// <param name="trybpracy">Tryb trybpracy = Dopisz, Modyfikuj</param>
        /// <param name="oknoRodzica">Rodzic</param>
        public KPLimityAbsPrac OtworzDoEdycji(KPLimityAbsPrac kplimityabsprac, TrybPracyDopiszModyfikujEnum trybpracy, IWin32Window oknoRodzica)
        {
            // Opens the dialog for one record and returns that same record, whether the dialog was
            // confirmed or cancelled. A null record shows XKP027 and returns null without opening.
            if (kplimityabsprac == null)
            {
                OknaDialogowe.AsteriskSzablon(KomunikatyGARMETOR.XKP.XKP027(obiektedycji_Nazwa));
                return null;
            }

            blokadaZmianaAkcji = true;

            trybPracy = trybpracy;
            retKPLimityAbsPrac = kplimityabsprac;
            // A fresh snapshot with an empty contract number, so the first lookup is never
            // reported as a change.
            warunkizatrud_NaDzien = new WarZatrudNaDzien().Init();
            przelicz_URLOP_NABYTY = false;

            InicjowanieKontrolek(kplimityabsprac);

            // Modifying loads conditions for the stored date right away. Adding waits for the
            // header validation and sets the flag, so that first lookup also recomputes the
            // acquired entitlement.
            if (trybPracy == TrybPracyDopiszModyfikujEnum.Modyfikuj)
            {
                NoweWarunkiZatrudn();
            }
            else
            {
                przelicz_URLOP_NABYTY = true;
            }
            blokadaZmianaAkcji = false;

            // Runs after the lock is released. Form not yet shown, so ZwinRozwinForme only records
            // the group size here; VisibleChanged applies collapsing after ShowDialog shows the
            // form.
            UstawFormeAkcja();

            ShowDialog(oknoRodzica);

            return retKPLimityAbsPrac;
        }

        private void akcjaInfraCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!blokadaZmianaAkcji)
                UstawFormeAkcja();
        }

        private void KPZATR_LIMITYABS_Dopisz_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible)
            {
                ZwinRozwinForme();
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Stops on the first failing control validation; the dialog stays open.
            if (!InfraFormExtender.Validate(this))
                return;

            try
            {
                // Contract identity is copied from the conditions found for the change date. If no
                // conditions were loaded, the exception is caught below and a message is shown
                // instead of saving.
                retKPLimityAbsPrac.nrUmowy = refKPKUPiC.nrUmowy;
                retKPLimityAbsPrac.podstDodat = refKPKUPiC.podstDodat;
                retKPLimityAbsPrac.typUmowy = refKPKUPiC.typUmowy;

                if (trybPracy == TrybPracyDopiszModyfikujEnum.Dopisz)
                {
                    TypZmianyLimityAbsencji typzmiany = akcjaInfraCombo.SelectedItem as TypZmianyLimityAbsencji;
                    if (typzmiany == null)
                        retKPLimityAbsPrac.akcja3 = TypZmianyLimityAbsencji.Inne.Symbol;
                    else
                        retKPLimityAbsPrac.akcja3 = typzmiany.Symbol;

                    retKPLimityAbsPrac.dataUprawn = datazmianylimituDateEdit.Value;
                    retKPLimityAbsPrac.ilMcyZatrudn = 0;
                    retKPLimityAbsPrac.opis = akcjaInfraCombo.Text;
                    // An opening balance is stored with contract size "000/000" rather than the
                    // field's value.
                    if (typzmiany != null && typzmiany.Symbol == TypZmianyLimityAbsencji.BOroku.Symbol)
                        retKPLimityAbsPrac.wymEtatu = "000/000";
                    else
                        retKPLimityAbsPrac.wymEtatu = wymiaretatuText.Text;
                }
                else
                {
                    retKPLimityAbsPrac.wymEtatu = wymiaretatuText.Text;
                }
                

                retKPLimityAbsPrac.czyProporcja = false;
                retKPLimityAbsPrac.limitDni = Convert.ToDecimal(dniupdownNumeric.Value);
                retKPLimityAbsPrac.limitGodz = XKPMaskTextBox.TimeHHMMStringToDecimal(godzupdownXKPMask.Text);
                // The daily norm is capped at 8, matching the cap used when hours were derived
                // from days.
                retKPLimityAbsPrac.normaDob = Math.Min(8m, XKPMaskTextBox.TimeHHMMStringToDecimal(normadobXKPMask.Text));
                retKPLimityAbsPrac.wymNabytyStaz = Convert.ToDecimal(wymiarpelnyetatNumeric.Value);
                retKPLimityAbsPrac.wymNabytyStazEtat = Convert.ToDecimal(wymiarnabytyNumeric.Value);
                retKPLimityAbsPrac.wymPrzysPropDni = wymiarProporcjonalny;
                retKPLimityAbsPrac.zapisOperatora = true;
            }
            catch
            {
                OknaDialogowe.AsteriskSzablon(KomunikatyKP.KP.KP003(obiektedycji_Nazwa));
                return;
            }

            // zapis do bazy danych
            if (refCtrl.ZapisanieDanychDoBazy(retKPLimityAbsPrac, true))
            {
                refCtrl.ZapamietanieDanychDataSet(retKPLimityAbsPrac);
                this.Close();
            }
            else
            {
                OknaDialogowe.AsteriskSzablon(KomunikatyGARMETOR.XKP.XKP020(obiektedycji_Nazwa));
            }
        }

        /// <summary>
        /// Forces a full recalculation for the current date; the flag is cleared again in case the
        /// lookup failed before ObliczKontrolkiWymiarNabyty could clear it.
        /// </summary>
        private void linkObliczWymNabyty_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            //#problem07761
            // jeśli osoba przelicza WYMNAB, kontorla labelKomunikatPrzelicz jest wyłączona
            przelicz_URLOP_NABYTY = true;
            NoweWarunkiZatrudn();
            przelicz_URLOP_NABYTY = false;
        }

        /// <summary>
        /// A new full-time value rescales the part-time value.
        /// </summary>
        private void wymiarpelnyetatNumeric_ValueChanged(object sender, EventArgs e)
        {
            ObliczDomyslnyWymiarNabytyEtat();
        }

        /// <summary>
        /// A new part-time value refreshes the seniority-based day increase and the proportional
        /// limit; the days field then updates the hours through its own handler.
        /// </summary>
        private void wymiarnabytyNumeric_ValueChanged(object sender, EventArgs e)
        {
            ObliczDomyslneDniZwiekszeniaZmniejszenia();
            WyliczLimitProporcjonalny((decimal)wymiarnabytyNumeric.Value);
        }

        private void lacznylimitNumeric_ValueChanged(object sender, EventArgs e)
        {
        }
    }
}
