/*
 * Dialog that adds or edits one time-recording entry (KPCzPEwid) for one contract on a chosen day
 * of a given month. Before showing it, the caller sets RokMiesiac and UmowaId, and also Wartosc
 * when an entry is being edited. Load picks the mode from whether Wartosc is null and fills the
 * hour-kind list to suit. Change handlers on the kind, day, start-hour and duration controls
 * recompute the dependent fields by querying the schedule and absence controllers: day type, shift
 * number, end hour, night and holiday hours, and the shift-allowance flag. On OK the form
 * validates and builds a new entry, asks for confirmation when an overtime limit is exceeded, then
 * returns the entry through Wartosc with DialogResult.OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Infra.KP.Dziedzinowa;
using Infra.Typy;
using Infra.Testy;
using Infra.GarmeTor.XKP;
using Infra.KP.Kadry.KPEKP.Logika;

namespace Infra.KP.Kadry.KPEKP_RENREDOR.Widok
{
    using StrukturyDanychKP = Infra.GarmeTor.XKP.StrukturyDanychKP;
    public class FrmKPCzPEwidDM : Form
    {
        /// <summary>
        /// Permissions object passed to every controller this form constructs, and the source of
        /// the login stamped on saved entries.
        /// </summary>
        private Infra.Bezpieczenstwo.Uprawnienia upr;
        /// <summary>
        /// Day type for the selected day, as last fetched by UstalDzienPracy; btnOK_Click writes
        /// its Symbol into the entry, so it reflects the last successful lookup.
        /// </summary>
        private StrukturyDanychKP.RodzajDnia rodzajDnia;
        /// <summary>
        /// Set once in Load: Modyfikacja when Wartosc was supplied, Dopisywanie otherwise. Only
        /// UstalGodzineRozpoczecia reads it.
        /// </summary>
        private StrukturyDanychKP.TrybPracyDopiszModyfikujEnum trybPracy;
        private KPCzPEwid wartosc;
        private RokMiesiac rokMiesiac;
        /// <summary>
        /// Day of the month selected when adding, and the day the form falls back to when the
        /// schedule lookup for a chosen day fails.
        /// </summary>
        private int dzienPoczatkowy = 1;
        private StrukturyDanychKP.UmowaIdentyfikator umowaId;

        /// <summary>
        /// Designer controls are created first, then the form extender is attached to them, so
        /// ExtendForm has to come after InitializeComponent.
        /// </summary>
        public FrmKPCzPEwidDM(Infra.Bezpieczenstwo.Uprawnienia upr)
        {
            InitializeComponent();
            this.upr = upr;
            this.infraFormExtender1.ExtendForm();
            picInformacja.Image = SystemIcons.Information.ToBitmap();
        }

        public KPCzPEwid Wartosc
        {
            get { return wartosc; }
            set { wartosc = value; }
        }

        public RokMiesiac RokMiesiac
        {
            get { return rokMiesiac; }
            set { rokMiesiac = value; }
        }

        /// <summary>
        /// Exposes the contract the entry belongs to; every controller query on the form is made
        /// for this contract.
        /// </summary>
        public StrukturyDanychKP.UmowaIdentyfikator UmowaId
        {
            get { return umowaId; }
            set
            {
                // The body runs only when the value really changes: null to non-null, or a current
                // value that does not Equals the new one. Assigning the same contract again does
                // nothing.
                if (umowaId == null && value != null || umowaId != null && !umowaId.Equals(value))
                {
                    umowaId = value;
                    // This lookup reads DataDD, which depends on rokMiesiac and the day control,
                    // so RokMiesiac has to be set before UmowaId.
                    PobierzNrKalendarza();
                }
            }
        }

        [DefaultValue(1)]
        public int DzienPoczatkowy
        {
            get { return dzienPoczatkowy; }
            set { dzienPoczatkowy = value; }
        }

        /// <summary>
        /// Date of the selected day, counted from the first of rokMiesiac: day 5 gives
        /// PoczatekMiesiaca plus 4 days.
        /// </summary>
        private DateTime DataDD
        {
            get
            { 
                return rokMiesiac.PoczatekMiesiaca.AddDays((int)numDzienPracy.Value-1); 
            }
        }

        /// <summary>
        /// Wybrany rodzaj godzin. Jeżeli nie wybrany, to nul
        /// </summary>
        private StrukturyDanychKP.RodzajGodzinPracyEnum? WybranyRodzajGodzinPracy
        {
            get
            {
                StrukturyDanychKP.RodzajGodzinPracyEnum? rodzajGodzin = null;
                if (cmbRodzajGodzin.SelectedItem !=null)
                    rodzajGodzin = (StrukturyDanychKP.RodzajGodzinPracyEnum)cmbRodzajGodzin.SelectedItem;
                return rodzajGodzin;
            }
        }

        /// <summary>
        /// Symbol of the selected pay component, or null when nothing is selected.
        /// </summary>
        private string WybranyKodSladnika
        {
            get
            {
                string kodSkladnika = null;
                if (cmbKodSkladnika.SelectedItem != null)
                    kodSkladnika = ((StrukturyDanychKP.SymbolOpis)cmbKodSkladnika.SelectedItem).Symbol;
                return kodSkladnika;
            }
        }

        /// <summary>
        /// Actual working period built from the start hour and duration, or null unless both are
        /// entered. A start time earlier than the scheduled day's start is moved to the next
        /// calendar day, so hours after midnight stay with the working day they belong to.
        /// </summary>
        private PrzedzialCzasu OkresPracy
        {
            get
            {
                PrzedzialCzasu okres = null;

                decimal? odGodziny = txtOdGodziny._Wartosc;
                decimal? czasPracy = txtCzasPracy._Wartosc;
                if (odGodziny.HasValue && czasPracy.HasValue)
                {
                    char nrZmiany;
                    PrzedzialCzasu dzien;
                    IoC.DajObiekt<ICntrlHarmonogramy>().DajGodzineRozpIZakPracyZHarmLubKal(DataDD, umowaId, out nrZmiany, out dzien);

                    // Example: the scheduled day on the 5th starts at 22:00 and the start hour is
                    // 02:00. The 5th at 02:00 is before the 5th at 22:00, so the period starts on
                    // the 6th at 02:00, and a 3-hour duration ends it at 05:00.
                    DateTime dataod = DataDD.Add((TimeSpan)StrukturyDanychKP.WymiarCzasuHMS.FromInfraSqlHM(odGodziny.Value));
                    if (dataod < dzien.DataOd.Value)
                        dataod = dataod.AddDays(1);

                    okres = new PrzedzialCzasu(dataod, dataod.Add((TimeSpan)StrukturyDanychKP.WymiarCzasuHMS.FromInfraSqlHM(czasPracy.Value)));
                }
                return okres;
            }
        }

        /// <summary>
        /// Turns the 0–3 spinner value into a digit character: adding 48 (the character code of
        /// '0') gives 2 -&gt; '2'.
        /// </summary>
        private char NrZmiany
        {
            get
            {
                return (char)((int)numNrZmiany.Value + 48);
            }
        }

        /// <summary>
        /// Asks the absence controller which work calendar applies to the contract on DataDD.
        /// Returns that calendar's number, or 1 when no assignment is found.
        /// </summary>
        private short PobierzNrKalendarza()
        {
            CntrlAbsencje cntrlAbs = new CntrlAbsencje(upr);
            var kpkhp = cntrlAbs.KPJakiKalPrac(umowaId.NrEwid,
                StrukturyDanychKP.KPEnumRozszerzenia.DajKod(umowaId.TypUmowy), umowaId.NrUmowy, DataDD);
            if (kpkhp == null)
            {
                return 1;
            }
            else
            {
                return kpkhp.Kalendarz;
            }
        }

        /// <summary>
        /// Adding mode offers all four hour kinds, then makes sure the day-dependent fields are
        /// computed exactly once for the starting day.
        /// </summary>
        private void UstawKontrolkiTrybDodawania()
        {
            cmbRodzajGodzin.Items.Add(StrukturyDanychKP.RodzajGodzinPracyEnum.NadliczboweODPLATNE);
            cmbRodzajGodzin.Items.Add(StrukturyDanychKP.RodzajGodzinPracyEnum.NadliczboweNOCLEGOWE);
            cmbRodzajGodzin.Items.Add(StrukturyDanychKP.RodzajGodzinPracyEnum.NadliczboweNIEODPLATNE);
            cmbRodzajGodzin.Items.Add(StrukturyDanychKP.RodzajGodzinPracyEnum.Podstawowe);

            // Changing the spinner value raises ValueChanged, which does the recompute. When the
            // value already equals DzienPoczatkowy, or that day is outside the month (31 in a
            // 30-day month), the handler is called directly instead.
            if ((int)numDzienPracy.Value != DzienPoczatkowy
                && rokMiesiac.KoniecMiesiaca.Day >= DzienPoczatkowy
                && rokMiesiac.PoczatekMiesiaca.Day <= DzienPoczatkowy)
            {
                numDzienPracy.Value = DzienPoczatkowy;
            }
            else
            {
                numDzienPracy_ValueChanged(numDzienPracy, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Editing mode restricts the kinds to the stored entry's group: an overtime entry may
        /// switch among the three overtime kinds, a basic entry only to Podstawowe, and any other
        /// kind gets an empty list. The shift number is locked before the stored values are copied
        /// in.
        /// </summary>
        private void UstawKontrolkiTrybEdycji()
        {
            StrukturyDanychKP.RodzajGodzinPracyEnum rgp = KPEnumParser.DajRodzajGodzinPracy(wartosc.rodzajGodzin.ToString());
            switch (rgp)
            {
                case StrukturyDanychKP.RodzajGodzinPracyEnum.NadliczboweODPLATNE:
                case StrukturyDanychKP.RodzajGodzinPracyEnum.NadliczboweNOCLEGOWE:
                case StrukturyDanychKP.RodzajGodzinPracyEnum.NadliczboweNIEODPLATNE:
                    cmbRodzajGodzin.Items.Add(StrukturyDanychKP.RodzajGodzinPracyEnum.NadliczboweODPLATNE);
                    cmbRodzajGodzin.Items.Add(StrukturyDanychKP.RodzajGodzinPracyEnum.NadliczboweNOCLEGOWE);
                    cmbRodzajGodzin.Items.Add(StrukturyDanychKP.RodzajGodzinPracyEnum.NadliczboweNIEODPLATNE);
                    break;
                case StrukturyDanychKP.RodzajGodzinPracyEnum.Podstawowe:
                    cmbRodzajGodzin.Items.Add(StrukturyDanychKP.RodzajGodzinPracyEnum.Podstawowe);
                    break;
                default:
                    break;
            }

            numNrZmiany.Enabled = false;
            PrzepiszDaneDoKontrolek();
        }

        /// <summary>
        /// Copies the stored entry into the controls. Order matters, because each assignment can
        /// fire a handler that recomputes the fields after it.
        /// </summary>
        private void PrzepiszDaneDoKontrolek()
        {
            if (wartosc != null)
            {
                // Selecting the kind fires SelectedIndexChanged, which reloads cmbKodSkladnika.
                // The pay-component lookup below therefore searches the list that matches this
                // kind.
                cmbRodzajGodzin.SelectedItem = KPEnumParser.DajRodzajGodzinPracy(wartosc.rodzajGodzin.ToString());

                StrukturyDanychKP.SymbolOpis kodSladnika = (from StrukturyDanychKP.SymbolOpis skladnik in cmbKodSkladnika.Items where skladnik.Symbol == wartosc.kodSklGodzin select skladnik).FirstOrDefault();
                cmbKodSkladnika.SelectedItem = kodSladnika;
                // The stored day is assigned to the spinner. When it equals the day already shown,
                // ValueChanged will not fire, so the handler is called by hand to refresh the
                // day-dependent fields.
                int dzienWartosci = wartosc.dataDD.Value.Day;
                int dzienWybrany = (int)numDzienPracy.Value;
                numDzienPracy.Value = wartosc.dataDD.Value.Day;
                if (dzienWartosci == dzienWybrany)
                    numDzienPracy_ValueChanged(numDzienPracy, EventArgs.Empty);

                // Duration and start hour are set before the derived fields, so that whatever
                // their change handlers compute is then replaced by the stored shift, allowance,
                // night and holiday values.
                txtCzasPracy._Wartosc = wartosc.czasPracy;
                txtOdGodziny._Wartosc = wartosc.godzRozpPracy;
                // The stored shift is a digit character; it is turned back into the spinner's
                // number through its string form.
                numNrZmiany.Value = int.Parse(wartosc.nrZmiany.ToString());
                chkLiczcDodZm.Checked = wartosc.liczycDodZmianowy.Value;
                txtGodzinyPracyNoc._Wartosc = wartosc.godzNocne;
                txtGodzinyPracySwiatNiedziel._Wartosc = wartosc.godzSwiatNiedz;
            }
        }

        /// <summary>
        /// Fills the day-type label for DataDD from the schedule, or the calendar when there is no
        /// schedule, adds any absence, and refreshes the month label.
        /// </summary>
        private void UstalDzienPracy()
        {
            CntrlHarmonogramy cntrlHrm = new CntrlHarmonogramy(upr);
            CntrlAbsencje cntrlAbs = new CntrlAbsencje(upr);
            DateTime dataDD = DataDD;
            try
            {
                rodzajDnia = cntrlHrm.DajRodzajDniaZHarmLubKal(umowaId, dataDD);
            }
            catch
            {
                MessageBox.Show("Na dzień " + dataDD.ToString("dd.MM.yyyy") + " brak jest harmonogramu i kalendarza dla tego pracownika", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                numDzienPracy.Value = dzienPoczatkowy;
                dataDD = DataDD;
                try
                {
                    rodzajDnia = cntrlHrm.DajRodzajDniaZHarmLubKal(umowaId, dataDD);
                }
                catch
                {
                }
                numDzienPracy.Focus();
                return;
            }

            // The calendar-only day type is compared with the schedule-based one. When the symbols
            // differ, the calendar's description is appended in parentheses, for example "Rodzaj
            // dnia: X (Y)".
            StrukturyDanychKP.RodzajDnia rodzajDniaWgKal = cntrlHrm.DajRodzajDniaZKalen(umowaId, dataDD);
            KPAbsenc[] absencje = cntrlAbs.DajAbsejceDlaDnia(umowaId, dataDD);

            StringBuilder opisRodzajDnia = new StringBuilder("Rodzaj dnia: ");
            opisRodzajDnia.Append(rodzajDnia.Opis);
            if (rodzajDnia.Symbol != rodzajDniaWgKal.Symbol)
            {
                opisRodzajDnia.Append(" (").Append(rodzajDniaWgKal.Opis).Append(")");
            }

            // Only the first absence returned for the day is described, as its code followed by
            // its name.
            if (absencje != null && absencje.Length > 0)
            {
                string nazwaAbsencji = cntrlAbs.DajNazweAbsencji(absencje[0].kodAbsencji);
                opisRodzajDnia.Append(". Absencja: ").Append(absencje[0].kodAbsencji).Append(" ").Append(nazwaAbsencji).Append(".");
            }

            lblRodzajDnia.Text = opisRodzajDnia.ToString();

            PokazOpisRokMcDzienTygodniaPracy();
        }

        /// <summary>
        /// Reloads the pay-component list for the selected hour kind. With no kind selected the
        /// list is left empty.
        /// </summary>
        private void OdswiezSkladnikiPlac()
        {
            cmbKodSkladnika.Items.Clear();
            StrukturyDanychKP.RodzajGodzinPracyEnum? rodzajGodzinPracy = this.WybranyRodzajGodzinPracy;
            if (rodzajGodzinPracy != null)
            {
                StrukturyDanychKP.TypSkladnikaPlacy typSkladnikaPlac = StrukturyDanychKP.TypySkladnikowPlac.SlownikE.EwidCzasuPracy;
                // The filter mask is the dictionary symbol followed by the hour kind's code, so
                // each kind gets its own set of components.
                typSkladnikaPlac.MaskaTypu = typSkladnikaPlac.SymbolSlSkPl + StrukturyDanychKP.KPEnumRozszerzenia.DajKod(rodzajGodzinPracy.Value);
                CntrlHarmonogramy cntrlHrm = new CntrlHarmonogramy(upr);
                StrukturyDanychKP.SymbolOpis[] skladnikiPlac = cntrlHrm.DajSkladnikiPlac(typSkladnikaPlac);
                cmbKodSkladnika.Items.AddRange(skladnikiPlac);
            }
        }

        /// <summary>
        /// Derives the shift number. Podstawowe takes the shift scheduled for the day. Overtime
        /// kinds take the shift at the entered start hour. With no kind, or overtime without a
        /// start hour, the shift is 0.
        /// </summary>
        private void UstalNrZmiany()
        {
            DateTime data = DataDD;
            CntrlHarmonogramy cntrlHrm = new CntrlHarmonogramy(upr);
            int int_val;
            StrukturyDanychKP.RodzajGodzinPracyEnum? rodzajGodzinPracy = this.WybranyRodzajGodzinPracy;
            decimal? odGodziny = txtOdGodziny._Wartosc;
            if (rodzajGodzinPracy != null)
            {
                if (rodzajGodzinPracy.Value == StrukturyDanychKP.RodzajGodzinPracyEnum.Podstawowe)
                {
                    int_val = cntrlHrm.DajNrZmiany(umowaId, data);
                }
                else if (odGodziny.HasValue)
                {
                    StrukturyDanychKP.WymiarCzasuHMS godzinyOdGodziny = StrukturyDanychKP.WymiarCzasuHMS.FromInfraSqlHM(odGodziny.Value);
                    int_val = cntrlHrm.DajNrZmiany(umowaId, data, godzinyOdGodziny);
                }
                else
                {
                    int_val = 0;
                }
            }
            else
                int_val = 0;
            numNrZmiany.Value = int_val;
        }

        /// <summary>
        /// Shows the end hour as start plus duration, wrapping past midnight through DodajModulo24:
        /// 22:00 plus 4:00 shows 02:00. The date labels updated next show which day it falls on.
        /// </summary>
        private void UstalDoGodziny()
        {
            decimal? czasPracy = txtCzasPracy._Wartosc;
            decimal? odGodziny = txtOdGodziny._Wartosc;
            if (czasPracy.HasValue && odGodziny.HasValue)
            {
                StrukturyDanychKP.WymiarCzasuHMS czasPrHM = StrukturyDanychKP.WymiarCzasuHMS.FromInfraSqlHM(czasPracy.Value);
                StrukturyDanychKP.WymiarCzasuHMS odGodzHM = StrukturyDanychKP.WymiarCzasuHMS.FromInfraSqlHM(odGodziny.Value);
                txtDoGodziny._Wartosc = odGodzHM.DodajModulo24(czasPrHM).InfraSqlHM;
            }
            PokazOpisDzienPracyOdGodzinyDoGodziny();
        }

        /// <summary>
        /// Hours worked on Sundays and holidays are zero when no kind is chosen or the kind is
        /// NadliczboweNIEODPLATNE. Otherwise they are counted within OkresPracy against the
        /// contract's work calendar.
        /// </summary>
        private void UstalGodzSwiatNiedziel()
        {
            StrukturyDanychKP.RodzajGodzinPracyEnum? rodzajGodzinPracy = this.WybranyRodzajGodzinPracy;
            if (rodzajGodzinPracy == null || rodzajGodzinPracy == StrukturyDanychKP.RodzajGodzinPracyEnum.NadliczboweNIEODPLATNE)
            {
                txtGodzinyPracySwiatNiedziel._Wartosc = 0;
                return;
            }
            
            CntrlHarmonogramy cntrlHrm = new CntrlHarmonogramy(upr);
            short nrKal = this.PobierzNrKalendarza();
            PrzedzialCzasu okresPracy = this.OkresPracy;
            StrukturyDanychKP.WymiarCzasuHMS iloscGodzinSwiatINiedziel = cntrlHrm.WyliczGodzinySwiatINiedziel(nrKal, okresPracy);
            decimal godziny = iloscGodzinSwiatINiedziel.InfraSqlHM;
            if (godziny > 0)
            {
                // The field's maximum is raised to the computed value before it is set, so the
                // field's own validation accepts it.
                txtGodzinyPracySwiatNiedziel._MaxWymiarCzasu = godziny;
                txtGodzinyPracySwiatNiedziel._Wartosc = godziny;
            }
            else
            {
                txtGodzinyPracySwiatNiedziel._Wartosc = 0;
            }
        }

        /// <summary>
        /// Only when adding an overtime entry, the start hour is prefilled with the last end hour
        /// already recorded for that day, so a new entry can follow straight on from the previous
        /// one. Setting it fires the start-hour change handler.
        /// </summary>
        private void UstalGodzineRozpoczecia()
        {
            if (trybPracy == StrukturyDanychKP.TrybPracyDopiszModyfikujEnum.Dopisywanie)
            {
                StrukturyDanychKP.RodzajGodzinPracyEnum? rodzajGodzinPracy = this.WybranyRodzajGodzinPracy;
                if (rodzajGodzinPracy != null && rodzajGodzinPracy != StrukturyDanychKP.RodzajGodzinPracyEnum.Podstawowe && numDzienPracy.Value != 0)
                {
                    CntrlHarmonogramy cntrlHrm = new CntrlHarmonogramy(upr);
                    StrukturyDanychKP.WymiarCzasuHMS? ostGodz = cntrlHrm.DajOstatniaGodzineZakonczeniaPracyEwidencjaCzasuPracy(umowaId, DataDD);
                    if (ostGodz != null)
                    {
                        txtOdGodziny._Wartosc = ostGodz.Value.InfraSqlHM;
                    }
                }            
            
            }
        }

        /// <summary>
        /// Night hours are zero for no kind or NadliczboweNIEODPLATNE. Otherwise the field is
        /// capped at the duration and, once a start hour exists, filled with the controller's
        /// normalised night hours for OkresPracy.
        /// </summary>
        private void UstalGodzNocne()
        {
            StrukturyDanychKP.RodzajGodzinPracyEnum? rodzajGodzinPracy = this.WybranyRodzajGodzinPracy;
            if (rodzajGodzinPracy == null || rodzajGodzinPracy == StrukturyDanychKP.RodzajGodzinPracyEnum.NadliczboweNIEODPLATNE)
            {
                txtGodzinyPracyNoc._Wartosc = 0;
                return;
            }

            decimal? czasPracy = txtCzasPracy._Wartosc;
            decimal? odGodziny = txtOdGodziny._Wartosc;
            if (czasPracy.HasValue)
            {
                txtGodzinyPracyNoc._MaxWymiarCzasu = czasPracy.Value;
                // Without a start hour, only the cap is updated and the previous night-hours value
                // stays in the field.
                if(odGodziny.HasValue)
                {
                    CntrlHarmonogramy cntrlHrm = new CntrlHarmonogramy(upr);
                    var iloscGodzinNocnych = cntrlHrm.WyliczGodzinyNocne(umowaId, this.OkresPracy);
                    txtGodzinyPracyNoc._Wartosc = iloscGodzinNocnych.NormalizujCzas().InfraSqlHM;
                }
            }
        }

        /// <summary>
        /// Decides the shift-allowance flag. It is cleared and disabled for shift 0, for no kind,
        /// and for NadliczboweNIEODPLATNE. Otherwise it is enabled and set by which shifts the
        /// period touches.
        /// </summary>
        private void UstalCzyLiczcDodatkiZmianowe()
        {
            StrukturyDanychKP.RodzajGodzinPracyEnum? rodzajGodzinPracy = this.WybranyRodzajGodzinPracy;
            int nrZmiany = (int)numNrZmiany.Value;
            if (nrZmiany == 0 || rodzajGodzinPracy == null || rodzajGodzinPracy == StrukturyDanychKP.RodzajGodzinPracyEnum.NadliczboweNIEODPLATNE)
            {
                chkLiczcDodZm.Checked = false;
                chkLiczcDodZm.Enabled = false;
                return;
            }

            chkLiczcDodZm.Enabled = true;

            PrzedzialCzasu okresPracy = this.OkresPracy;
            if (okresPracy != null)
            {
                ICntrlHarmonogramy cchm = IoC.DajObiekt<ICntrlHarmonogramy>();

                // Stepping back a little from the end time makes the shift lookup use the last
                // moment inside the period rather than its boundary. Work that starts on shift 1
                // but still runs during a later shift then counts.
                StrukturyDanychKP.WymiarCzasuHMS end = new StrukturyDanychKP.WymiarCzasuHMS(okresPracy.DataDo.Value);
                end -= new StrukturyDanychKP.WymiarCzasuHMS(0, 1, 0);
                int nrZmianyPoz = cchm.DajNrZmiany(umowaId, okresPracy.DataDo.Value, end);

                // The flag is set when either the starting shift or the shift just before the end
                // is above 1.
                if (nrZmiany > 1 || nrZmianyPoz > 1)
                    chkLiczcDodZm.Checked = true;
                else
                    chkLiczcDodZm.Checked = false;
            }
            else
            {
                // Without a complete period, only the night shift (3) turns the flag on.
                chkLiczcDodZm.Checked = (nrZmiany == 3);
            }
        }

        /// <summary>
        /// Writes "/MM/YYYY (weekday)" next to the day spinner, using the current culture's day
        /// name.
        /// </summary>
        private void PokazOpisRokMcDzienTygodniaPracy()
        {
            string dzien_nazwa;
            try
            {
                DateTime data = new DateTime(rokMiesiac.Rok, rokMiesiac.Miesiac, (int)numDzienPracy.Value);
                // Ustal dzien tygodnia
                dzien_nazwa = DateTimeFormatInfo.CurrentInfo.GetDayName(data.DayOfWeek);
                lblRokMcPracy.Text = string.Format("/{0:D2}/{1:D4} ({2})", rokMiesiac.Miesiac, rokMiesiac.Rok, dzien_nazwa);
            }
            catch {
                lblRokMcPracy.Text = string.Format("/{0:D2}/{1:D4}", rokMiesiac.Miesiac, rokMiesiac.Rok);
            }
        }

        /// <summary>
        /// Shows the start and end dates of OkresPracy with their weekday names, so a period
        /// crossing midnight shows two different dates. Both labels are emptied when there is no
        /// period.
        /// </summary>
        private void PokazOpisDzienPracyOdGodzinyDoGodziny()
        {
            PrzedzialCzasu okresPracy = this.OkresPracy;
            if (okresPracy != null)
            {
                if (okresPracy.DataOd.HasValue && okresPracy.DataDo.HasValue)
                {
                    DateTime dataOd = okresPracy.DataOd.Value;
                    DateTime dataDo = okresPracy.DataDo.Value;

                    string nazwaDniaTyg_OD =  DateTimeFormatInfo.CurrentInfo.GetDayName(dataOd.DayOfWeek);
                    string nazwaDniaTyg_DO =  DateTimeFormatInfo.CurrentInfo.GetDayName(dataDo.DayOfWeek);

                    lblDzienOdGodz.Text = string.Format("{0:D2}/{1:D2}/{2:D4} ({3})", dataOd.Day, dataOd.Month, dataOd.Year, nazwaDniaTyg_OD);
                    lblDzienDoGodz.Text = string.Format("{0:D2}/{1:D2}/{2:D4} ({3})", dataDo.Day, dataDo.Month, dataDo.Year, nazwaDniaTyg_DO);
                    return;
                }
            }

            lblDzienOdGodz.Text = string.Empty;
            lblDzienDoGodz.Text = string.Empty;
        }

        /// <summary>
        /// True only when adding a new entry whose kind is Podstawowe; the kind list shows that
        /// choice as making up a private exit.
        /// </summary>
        private bool CzyRodzajGodzinToOdpracowanieWolnego()
        {
            if (this.cmbRodzajGodzin.SelectedIndex >= 0 
                && this.wartosc == null 
                && ((StrukturyDanychKP.RodzajGodzinPracyEnum)this.cmbRodzajGodzin.SelectedItem) == StrukturyDanychKP.RodzajGodzinPracyEnum.Podstawowe)
            {
               return true;
            }
            return false;
        }

        #region Kontrolki

        /// <summary>
        /// The spinner maximum is set to the month's last day before either mode setup runs, so the
        /// day set during setup cannot go past the month.
        /// </summary>
        private void FrmKPCzPEwidDM_Load(object sender, EventArgs e)
        {
            numDzienPracy.Maximum = RokMiesiac.KoniecMiesiaca.Day;
            if (Wartosc != null)
            {
                trybPracy = StrukturyDanychKP.TrybPracyDopiszModyfikujEnum.Modyfikacja;
                UstawKontrolkiTrybEdycji();
            }
            else
            {
                trybPracy = StrukturyDanychKP.TrybPracyDopiszModyfikujEnum.Dopisywanie;
                UstawKontrolkiTrybDodawania();
            }
            PokazOpisRokMcDzienTygodniaPracy();
        }

        /// <summary>
        /// Display text for the kind list: Podstawowe gets a fixed description, and every other
        /// kind uses its enum description.
        /// </summary>
        private void cmbRodzajGodzin_Format(object sender, ListControlConvertEventArgs e)
        {
            StrukturyDanychKP.RodzajGodzinPracyEnum rgp = (StrukturyDanychKP.RodzajGodzinPracyEnum)e.ListItem;
            switch (rgp)
            {
                case StrukturyDanychKP.RodzajGodzinPracyEnum.Podstawowe:
                    e.Value = "Podstawowe - odpracowanie wyjścia prywatnego";
                    break;
                default:
                    e.Value = StrukturyDanychKP.KPEnumRozszerzenia.DajOpis(rgp);
                    break;
            }
        }

        /// <summary>
        /// The "hours over the limit" box is only available for NadliczboweODPLATNE and
        /// NadliczboweNOCLEGOWE. For any other kind it is cleared and disabled, so the overtime
        /// limit checks on OK apply.
        /// </summary>
        private void cmbRodzajGodzin_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (WybranyRodzajGodzinPracy.HasValue
                && (WybranyRodzajGodzinPracy.Value == StrukturyDanychKP.RodzajGodzinPracyEnum.NadliczboweODPLATNE || WybranyRodzajGodzinPracy.Value == StrukturyDanychKP.RodzajGodzinPracyEnum.NadliczboweNOCLEGOWE))
            {
                chkGPL.Enabled = true;
            }
            else
            {
                chkGPL.Checked = false;
                chkGPL.Enabled = false;
            }
            OdswiezSkladnikiPlac();
            UstalCzyLiczcDodatkiZmianowe();
            UstalGodzineRozpoczecia();
        }

        /// <summary>
        /// Day-change chain. The day type runs first because it may reset the day. The shift number
        /// is then set before the holiday hours and start hour, and the date labels come last.
        /// </summary>
        private void numDzienPracy_ValueChanged(object sender, EventArgs e)
        {
            UstalDzienPracy();
            UstalNrZmiany();
            UstalGodzSwiatNiedziel();
            UstalGodzineRozpoczecia();
            PokazOpisDzienPracyOdGodzinyDoGodziny();
        }

        /// <summary>
        /// The shift number is recomputed before the allowance flag, because the flag reads the
        /// spinner that UstalNrZmiany sets.
        /// </summary>
        private void txtCzasPracy__WartoscChanged(object sender, EventArgs e)
        {
            UstalNrZmiany();
            UstalDoGodziny();
            UstalCzyLiczcDodatkiZmianowe();
            UstalGodzNocne();
            UstalGodzSwiatNiedziel();
        }

        /// <summary>
        /// Same chain as for the duration, since the start hour also feeds the shift number, end
        /// hour, night and holiday hours.
        /// </summary>
        private void txtOdGodziny__WartoscChanged(object sender, EventArgs e)
        {
            UstalNrZmiany();
            UstalDoGodziny();
            UstalCzyLiczcDodatkiZmianowe();
            UstalGodzNocne();
            UstalGodzSwiatNiedziel();
        }

        /// <summary>
        /// Validation runs only when both start hour and duration are set. In editing mode the
        /// entry's own record number is passed, so the overlap check does not match the entry
        /// against itself.
        /// </summary>
        private void txtOdGodziny__CustomValidation(object sender, Infra.Formy.CustomValidationEventArgs e)
        {
            decimal? odGodziny = txtOdGodziny._Wartosc;
            decimal? czasPracy = txtCzasPracy._Wartosc;
            if (odGodziny.HasValue && czasPracy.HasValue)
            {
                int? lpZapisu = null;
                if (wartosc != null) lpZapisu = wartosc.lpZapisu;
                PrzedzialCzasu okresPracy = this.OkresPracy;
                try
                {
                    CntrlHarmonogramy cntrlHrm = new CntrlHarmonogramy(upr);
                    PrzedzialCzasu rozneOkresy = cntrlHrm.DajOkresNakladajasySieEwidencjiCzasuPracy(umowaId, okresPracy, lpZapisu);
                    if (rozneOkresy != null)
                    {
                        // Any overlap with an existing recorded period is a critical error that
                        // names the conflicting period.
                        e.CriticalError = true;
                        e.ErrorMessage = "Podany czas pracy nakłada się z istniejącym okresem: " + rozneOkresy.ToString();
                    }
                    // Podstawowe
                    else if (cmbRodzajGodzin.SelectedIndex >= 0 && ((StrukturyDanychKP.RodzajGodzinPracyEnum)cmbRodzajGodzin.SelectedItem) == StrukturyDanychKP.RodzajGodzinPracyEnum.Podstawowe
                        && !cntrlHrm.CzyOkresPracyINrZmianyZgodnyZHarmLubKal(OkresPracy, NrZmiany, DataDD, umowaId))
                    {
                        char poczNrZmiany;
                        PrzedzialCzasu dzien;
                        cntrlHrm.DajGodzineRozpIZakPracyZHarmLubKal(DataDD, umowaId, out poczNrZmiany, out dzien);

                        // A basic-hours period that does not fit the schedule is only a warning
                        // when adding a private-exit make-up, and critical otherwise. The message
                        // says whether the shift number differs from the scheduled one or the
                        // hours fall outside the scheduled day.
                        if (this.CzyRodzajGodzinToOdpracowanieWolnego())
                        {
                            e.CriticalError = false; // Godziny niestandardowe odpracowanie wyjścia
                        }
                        else
                        {
                            e.CriticalError = true; // Podstawowe godziny wymagają sprawdzenia
                        }
                        if (poczNrZmiany != NrZmiany)
                            e.ErrorMessage = "Nr zmiany nie jest zgodny z numerem zmiany wynikającym z harmomogramu lub z kalendarza. Czas pracy nie może być zweryfikowany.";
                        else
                            e.ErrorMessage = "Podany czas pracy nie zawiera się w ramach czasu pracy wnikajacego z harmonogramu lub z kalendarza na dany dzień (" + dzien.ToString() + ")";
                    }
                }
                catch (Exception ex)
                {
                    // When the check itself throws, the user sees the error and the event
                    // arguments are left as they were.
                    Infra.Standardy.OknaDialogowe.ErrorSzablon("Wystąpił błąd podczas weryfikacji okresu pracy ewidencji. Okres ewidencji nie został zweryfikowany.", "Błąd", ex);
                }
            }
        }

        /// <summary>
        /// Builds and returns the entry only after every validator on the form passes.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (Formy.InfraFormExtender.Validate(this))
            {
                PrzedzialCzasu przedzialCzasu = this.OkresPracy;
                decimal przelicznik;


                // The conversion factor is used only for NadliczboweNOCLEGOWE: an edited entry
                // keeps its non-zero stored factor, otherwise it is 1. All other kinds get 0.
                if (WybranyRodzajGodzinPracy.Value == StrukturyDanychKP.RodzajGodzinPracyEnum.NadliczboweNOCLEGOWE)
                {
                    if (wartosc == null || wartosc.przelicznikCzasuWolnego.Value == 0)
                    {
                        przelicznik = 1;
                    }
                    else
                    {
                        przelicznik = wartosc.przelicznikCzasuWolnego.Value;
                    }
                }
                else
                {
                    przelicznik = 0;
                }
                KPCzPEwid nowa;
                // A new entry has no record number yet (null). Its duration, start and end dates
                // and times all come from OkresPracy, and its document and payroll fields start
                // empty or zero.
                if (wartosc == null)
                {
                    CntrlAbsencje spr = new CntrlAbsencje(upr);
                    // A new entry takes its calendar number from the calendar assignment on the
                    // chosen day, or 1 when there is none.
                    int nrKal = this.PobierzNrKalendarza();
                    nowa = new KPCzPEwid(umowaId.NrEwid,
                                            StrukturyDanychKP.KPEnumRozszerzenia.DajKod(umowaId.TypUmowy)[0],
                                            umowaId.NrUmowy,
                                            null,
                                            StrukturyDanychKP.KPEnumRozszerzenia.DajKod(StrukturyDanychKP.TypZapisuEnum.Czescowy)[0],
                                            StrukturyDanychKP.KPEnumRozszerzenia.DajKod(WybranyRodzajGodzinPracy.Value)[0],
                                            DataDD,
                                            nrKal,
                                            rodzajDnia.Symbol,
                                            new StrukturyDanychKP.WymiarCzasuHMS(przedzialCzasu.WyliczDlugosc()).InfraSqlHM,
                                            przedzialCzasu.DataOd.Value.Date, //NREKRDEN
                                            przedzialCzasu.DataDo.Value.Date, //NREKRDEK
                                            NrZmiany,
                                            new StrukturyDanychKP.WymiarCzasuHMS(przedzialCzasu.DataOd.Value).InfraSqlHM, //GODZZACZASPR
                                            new StrukturyDanychKP.WymiarCzasuHMS(przedzialCzasu.DataDo.Value).InfraSqlHM, //GODZZAKONPR
                                            WybranyKodSladnika,
                                            chkLiczcDodZm.Checked,
                                            txtGodzinyPracyNoc._Wartosc.Value,
                                            txtGodzinyPracySwiatNiedziel._Wartosc.Value,
                                            przelicznik,
                                            null,
                                            "",
                                            "",
                                            chkGPL.Checked,
                                            0,
                                            0,
                                            null,
                                            upr.Login, DateTime.Now);

                    // Overtime limit checks run only when "hours over the limit" is unchecked and
                    // the kind code is "1" or "2". Answering No to either question returns and
                    // leaves the dialog open.
                    if (chkGPL.Checked == false)
                        if (StrukturyDanychKP.KPEnumRozszerzenia.DajKod(WybranyRodzajGodzinPracy.Value) == "1" ||
                            StrukturyDanychKP.KPEnumRozszerzenia.DajKod(WybranyRodzajGodzinPracy.Value) == "2")
                        {
                            KPKUPiC kpkupic = KPKUPiC.DajObiekt(StrukturyDanychKP.KPEnumRozszerzenia.DajKod(umowaId.TypUmowy)[0], umowaId.NrEwid, umowaId.NrUmowy);
                            if (KPCzPEwid.PozaLimitemDzien(UmowaId.NrEwid, kpkupic.podstDodat, nowa.dataDD.Value, nowa.czasPracy.Value, 0))
                            {
                                if (Infra.Standardy.OknaDialogowe.QuestionSzablon("Przekroczenie limitu dziennego godzin nadliczbowych. Kontynuować?", "Osiągnięto limit", this) == DialogResult.No) return;
                            }
                            if (KPCzPEwid.PozaLimitemRok(UmowaId.NrEwid, kpkupic.podstDodat, nowa.dataDD.Value.Year, nowa.czasPracy.Value, 0))
                            {
                                if (Infra.Standardy.OknaDialogowe.QuestionSzablon("Przekroczenie limitu rocznego godzin nadliczbowych. Kontynuować?", "Osiągnięto limit", this) == DialogResult.No) return;
                            }
                        }
                }
                else
                {
                    // Editing keeps the stored record's identity, calendar number, absence link,
                    // document and payroll-list fields, and takes the rest from the controls.
                    decimal czasPracyPOPRAWKA =wartosc.czasPracy.Value;
                    nowa = new KPCzPEwid(wartosc.nrEwid,
                                            wartosc.typUmowy,
                                            wartosc.nrUmowy,
                                            wartosc.lpZapisu,
                                            StrukturyDanychKP.KPEnumRozszerzenia.DajKod(StrukturyDanychKP.TypZapisuEnum.Czescowy)[0],
                                            StrukturyDanychKP.KPEnumRozszerzenia.DajKod(WybranyRodzajGodzinPracy.Value)[0],
                                            DataDD,
                                            wartosc.nrKal,
                                            rodzajDnia.Symbol,
                                            new StrukturyDanychKP.WymiarCzasuHMS(przedzialCzasu.WyliczDlugosc()).InfraSqlHM,
                                            przedzialCzasu.DataOd.Value.Date, //NREKRDEN
                                            przedzialCzasu.DataDo.Value.Date, //NREKRDEK
                                            NrZmiany,
                                            new StrukturyDanychKP.WymiarCzasuHMS(przedzialCzasu.DataOd.Value).InfraSqlHM, //GODZZACZASPR
                                            new StrukturyDanychKP.WymiarCzasuHMS(przedzialCzasu.DataDo.Value).InfraSqlHM, //GODZZAKONPR
                                            WybranyKodSladnika,
                                            chkLiczcDodZm.Checked,
                                            txtGodzinyPracyNoc._Wartosc.Value,
                                            txtGodzinyPracySwiatNiedziel._Wartosc.Value,
                                            przelicznik,
                                            wartosc.nrAbsencjiWN,
                                            wartosc.syDokumentu,
                                            wartosc.nrDokumentu,
                                            chkGPL.Checked,
                                            wartosc.rokMcListyPlac,
                                            wartosc.nrListyPlac,
                                            wartosc.dataGenerLP,
                                            upr.Login, DateTime.Now);

                    if (chkGPL.Checked == false)
                        if (StrukturyDanychKP.KPEnumRozszerzenia.DajKod(WybranyRodzajGodzinPracy.Value) == "1" ||
                            StrukturyDanychKP.KPEnumRozszerzenia.DajKod(WybranyRodzajGodzinPracy.Value) == "2")
                        {
                            KPKUPiC kpkupic = KPKUPiC.DajObiekt(StrukturyDanychKP.KPEnumRozszerzenia.DajKod(umowaId.TypUmowy)[0], umowaId.NrEwid, umowaId.NrUmowy);
                            // The edit path passes the entry's previous working time as the last
                            // argument to the limit checks, where the add path passes 0.
                            if (KPCzPEwid.PozaLimitemDzien(UmowaId.NrEwid, kpkupic.podstDodat, nowa.dataDD.Value, nowa.czasPracy.Value,czasPracyPOPRAWKA))
                            {
                                if (Infra.Standardy.OknaDialogowe.QuestionSzablon("Przekroczenie limitu dziennego godzin nadliczbowych. Kontynuować?", "Osiągnięto limit", this) == DialogResult.No) return;
                            }
                            if (KPCzPEwid.PozaLimitemRok(UmowaId.NrEwid, kpkupic.podstDodat, nowa.dataDD.Value.Year, nowa.czasPracy.Value, czasPracyPOPRAWKA))
                            {
                                if (Infra.Standardy.OknaDialogowe.QuestionSzablon("Przekroczenie limitu rocznego godzin nadliczbowych. Kontynuować?", "Osiągnięto limit", this) == DialogResult.No) return;
                            }
                        }
                }

                // The caller reads the result back through Wartosc once the dialog returns
                // DialogResult.OK.
                wartosc = nowa;
                DialogResult = DialogResult.OK;
                Close();
            }
        }



        #endregion

        /// <summary>
        /// Releases the components container that holds the form extender, then lets the base form
        /// dispose its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Creates and lays out the controls and wires the events the logic depends on: Load, the
        /// kind list's selection and formatting, the day spinner, the start-hour and duration
        /// change events, the start-hour validation and the OK click. The day spinner has a minimum
        /// of 1, the shift spinner a maximum of 3, and Cancel closes with DialogResult.Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chkGPL = new System.Windows.Forms.CheckBox();
            this.lblDzienDoGodz = new System.Windows.Forms.Label();
            this.lblDzienOdGodz = new System.Windows.Forms.Label();
            this.picInformacja = new System.Windows.Forms.PictureBox();
            this.label4 = new System.Windows.Forms.Label();
            this.numNrZmiany = new System.Windows.Forms.NumericUpDown();
            this.chkLiczcDodZm = new System.Windows.Forms.CheckBox();
            this.txtGodzinyPracySwiatNiedziel = new Infra.Formy.WymiarGodzinTextBox();
            this.txtGodzinyPracyNoc = new Infra.Formy.WymiarGodzinTextBox();
            this.txtDoGodziny = new Infra.Formy.WymiarGodzinTextBox();
            this.txtOdGodziny = new Infra.Formy.WymiarGodzinTextBox();
            this.txtCzasPracy = new Infra.Formy.WymiarGodzinTextBox();
            this.numDzienPracy = new System.Windows.Forms.NumericUpDown();
            this.cmbKodSkladnika = new Infra.Formy.InfraCombo();
            this.cmbRodzajGodzin = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.lblRodzajDnia = new System.Windows.Forms.Label();
            this.lblRokMcPracy = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnAnuluj = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.infraFormExtender1 = new Infra.Formy.InfraFormExtender(this.components);
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picInformacja)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numNrZmiany)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDzienPracy)).BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(8);
            this.panel1.Size = new System.Drawing.Size(496, 431);
            this.panel1.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.chkGPL);
            this.groupBox1.Controls.Add(this.lblDzienDoGodz);
            this.groupBox1.Controls.Add(this.lblDzienOdGodz);
            this.groupBox1.Controls.Add(this.picInformacja);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.numNrZmiany);
            this.groupBox1.Controls.Add(this.chkLiczcDodZm);
            this.groupBox1.Controls.Add(this.txtGodzinyPracySwiatNiedziel);
            this.groupBox1.Controls.Add(this.txtGodzinyPracyNoc);
            this.groupBox1.Controls.Add(this.txtDoGodziny);
            this.groupBox1.Controls.Add(this.txtOdGodziny);
            this.groupBox1.Controls.Add(this.txtCzasPracy);
            this.groupBox1.Controls.Add(this.numDzienPracy);
            this.groupBox1.Controls.Add(this.cmbKodSkladnika);
            this.groupBox1.Controls.Add(this.cmbRodzajGodzin);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.lblRodzajDnia);
            this.groupBox1.Controls.Add(this.lblRokMcPracy);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(8, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(480, 415);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Dane o czasie pracy";
            // 
            // chkGPL
            // 
            this.chkGPL.AutoSize = true;
            this.chkGPL.Location = new System.Drawing.Point(206, 251);
            this.chkGPL.Name = "chkGPL";
            this.chkGPL.Size = new System.Drawing.Size(124, 17);
            this.chkGPL.TabIndex = 17;
            this.chkGPL.Text = "Godziny poza limitem";
            this.chkGPL.UseVisualStyleBackColor = true;
            // 
            // lblDzienDoGodz
            // 
            this.lblDzienDoGodz.AutoSize = true;
            this.lblDzienDoGodz.Location = new System.Drawing.Point(345, 226);
            this.lblDzienDoGodz.Name = "lblDzienDoGodz";
            this.lblDzienDoGodz.Size = new System.Drawing.Size(106, 13);
            this.lblDzienDoGodz.TabIndex = 16;
            this.lblDzienDoGodz.Text = "27/06/2017 (wtorek)";
            // 
            // lblDzienOdGodz
            // 
            this.lblDzienOdGodz.AutoSize = true;
            this.lblDzienOdGodz.Location = new System.Drawing.Point(345, 202);
            this.lblDzienOdGodz.Name = "lblDzienOdGodz";
            this.lblDzienOdGodz.Size = new System.Drawing.Size(106, 13);
            this.lblDzienOdGodz.TabIndex = 13;
            this.lblDzienOdGodz.Text = "27/06/2017 (wtorek)";
            // 
            // picInformacja
            // 
            this.picInformacja.Location = new System.Drawing.Point(30, 87);
            this.picInformacja.Name = "picInformacja";
            this.picInformacja.Size = new System.Drawing.Size(18, 18);
            this.picInformacja.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picInformacja.TabIndex = 22;
            this.picInformacja.TabStop = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(54, 89);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(258, 13);
            this.label4.TabIndex = 4;
            this.label4.Text = "Podaj dobę pracowniczą, do której należy czas pracy";
            // 
            // numNrZmiany
            // 
            this.numNrZmiany.Enabled = false;
            this.numNrZmiany.Location = new System.Drawing.Point(206, 276);
            this.numNrZmiany.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numNrZmiany.Name = "numNrZmiany";
            this.numNrZmiany.Size = new System.Drawing.Size(56, 20);
            this.numNrZmiany.TabIndex = 19;
            // 
            // chkLiczcDodZm
            // 
            this.chkLiczcDodZm.AutoSize = true;
            this.chkLiczcDodZm.Location = new System.Drawing.Point(206, 302);
            this.chkLiczcDodZm.Name = "chkLiczcDodZm";
            this.chkLiczcDodZm.Size = new System.Drawing.Size(144, 17);
            this.chkLiczcDodZm.TabIndex = 20;
            this.chkLiczcDodZm.Text = "Liczyć dodatki zmianowe";
            this.chkLiczcDodZm.UseVisualStyleBackColor = true;
            // 
            // txtGodzinyPracySwiatNiedziel
            // 
            this.txtGodzinyPracySwiatNiedziel._NazwaPola = "Godziny pracy w niedziele i święta";
            this.txtGodzinyPracySwiatNiedziel._PrzyciskWyczyscWidoczny = false;
            this.txtGodzinyPracySwiatNiedziel.Location = new System.Drawing.Point(206, 356);
            this.txtGodzinyPracySwiatNiedziel.Name = "txtGodzinyPracySwiatNiedziel";
            this.txtGodzinyPracySwiatNiedziel.ReadOnly = true;
            this.txtGodzinyPracySwiatNiedziel.Size = new System.Drawing.Size(233, 20);
            this.txtGodzinyPracySwiatNiedziel.TabIndex = 24;
            this.txtGodzinyPracySwiatNiedziel.TabStop = false;
            // 
            // txtGodzinyPracyNoc
            // 
            this.txtGodzinyPracyNoc._NazwaPola = "Godziny pracy w nocy";
            this.txtGodzinyPracyNoc._PrzyciskWyczyscWidoczny = false;
            this.txtGodzinyPracyNoc.Location = new System.Drawing.Point(206, 327);
            this.txtGodzinyPracyNoc.Name = "txtGodzinyPracyNoc";
            this.txtGodzinyPracyNoc.ReadOnly = true;
            this.txtGodzinyPracyNoc.Size = new System.Drawing.Size(233, 20);
            this.txtGodzinyPracyNoc.TabIndex = 22;
            this.txtGodzinyPracyNoc.TabStop = false;
            // 
            // txtDoGodziny
            // 
            this.txtDoGodziny._NazwaPola = "Do godz.";
            this.txtDoGodziny._PrzyciskWyczyscWidoczny = false;
            this.txtDoGodziny._WalidacjaAutomatyczna = false;
            this.txtDoGodziny._WalidacjaMaxWymiarCzasu = false;
            this.txtDoGodziny._Wartosc = null;
            this.txtDoGodziny._Wymagane = false;
            this.txtDoGodziny.Location = new System.Drawing.Point(206, 223);
            this.txtDoGodziny.Name = "txtDoGodziny";
            this.txtDoGodziny.ReadOnly = true;
            this.txtDoGodziny.Size = new System.Drawing.Size(120, 20);
            this.txtDoGodziny.TabIndex = 15;
            this.txtDoGodziny.TabStop = false;
            // 
            // txtOdGodziny
            // 
            this.txtOdGodziny._NazwaPola = "Od godz.";
            this.txtOdGodziny._PrzyciskWyczyscWidoczny = false;
            this.txtOdGodziny._Wartosc = null;
            this.txtOdGodziny.Location = new System.Drawing.Point(206, 199);
            this.txtOdGodziny.Name = "txtOdGodziny";
            this.txtOdGodziny.Size = new System.Drawing.Size(120, 20);
            this.txtOdGodziny.TabIndex = 12;
            this.txtOdGodziny._WartoscChanged += new System.EventHandler(this.txtOdGodziny__WartoscChanged);
            this.txtOdGodziny._CustomValidation += new Infra.Formy.ValidateControl(this.txtOdGodziny__CustomValidation);
            // 
            // txtCzasPracy
            // 
            this.txtCzasPracy._DopuszczajWartoscZero = false;
            this.txtCzasPracy._NazwaPola = "Czas pracy";
            this.txtCzasPracy._PrzyciskWyczyscWidoczny = false;
            this.txtCzasPracy._Wartosc = null;
            this.txtCzasPracy.Location = new System.Drawing.Point(206, 173);
            this.txtCzasPracy.Name = "txtCzasPracy";
            this.txtCzasPracy.Size = new System.Drawing.Size(120, 20);
            this.txtCzasPracy.TabIndex = 10;
            this.txtCzasPracy._WartoscChanged += new System.EventHandler(this.txtCzasPracy__WartoscChanged);
            // 
            // numDzienPracy
            // 
            this.numDzienPracy.Location = new System.Drawing.Point(206, 116);
            this.numDzienPracy.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numDzienPracy.Name = "numDzienPracy";
            this.numDzienPracy.Size = new System.Drawing.Size(56, 20);
            this.numDzienPracy.TabIndex = 6;
            this.numDzienPracy.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numDzienPracy.ValueChanged += new System.EventHandler(this.numDzienPracy_ValueChanged);
            // 
            // cmbKodSkladnika
            // 
            this.cmbKodSkladnika._NazwaPola = "Kod składnika płac";
            this.cmbKodSkladnika._PierwszaWartosc = -1;
            this.cmbKodSkladnika._Wymagane = true;
            this.cmbKodSkladnika.DisplayMember = "Sumbol";
            this.cmbKodSkladnika.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbKodSkladnika.FormattingEnabled = true;
            this.cmbKodSkladnika.Location = new System.Drawing.Point(206, 53);
            this.cmbKodSkladnika.Name = "cmbKodSkladnika";
            this.cmbKodSkladnika.NullText = null;
            this.cmbKodSkladnika.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.cmbKodSkladnika.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbKodSkladnika.Size = new System.Drawing.Size(233, 21);
            this.cmbKodSkladnika.TabIndex = 3;
            // 
            // cmbRodzajGodzin
            // 
            this.cmbRodzajGodzin.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRodzajGodzin.FormattingEnabled = true;
            this.cmbRodzajGodzin.Location = new System.Drawing.Point(206, 26);
            this.cmbRodzajGodzin.Name = "cmbRodzajGodzin";
            this.cmbRodzajGodzin.Size = new System.Drawing.Size(233, 21);
            this.cmbRodzajGodzin.TabIndex = 1;
            this.cmbRodzajGodzin.SelectedIndexChanged += new System.EventHandler(this.cmbRodzajGodzin_SelectedIndexChanged);
            this.cmbRodzajGodzin.Format += new System.Windows.Forms.ListControlConvertEventHandler(this.cmbRodzajGodzin_Format);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(27, 359);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(170, 13);
            this.label11.TabIndex = 23;
            this.label11.Text = "Godziny pracy w niedziele i święta:";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(27, 330);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(114, 13);
            this.label10.TabIndex = 21;
            this.label10.Text = "Godziny pracy w nocy:";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(27, 278);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(163, 13);
            this.label9.TabIndex = 18;
            this.label9.Text = "Nr zmiany z godziny rozpoczęcia:";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(27, 226);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(53, 13);
            this.label8.TabIndex = 14;
            this.label8.Text = "Do godz.:";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(27, 202);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(53, 13);
            this.label7.TabIndex = 11;
            this.label7.Text = "Od godz.:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label6.Location = new System.Drawing.Point(27, 176);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(121, 13);
            this.label6.TabIndex = 9;
            this.label6.Text = "Czas pracy / gotowości:";
            // 
            // lblRodzajDnia
            // 
            this.lblRodzajDnia.AutoSize = true;
            this.lblRodzajDnia.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblRodzajDnia.Location = new System.Drawing.Point(27, 143);
            this.lblRodzajDnia.Name = "lblRodzajDnia";
            this.lblRodzajDnia.Size = new System.Drawing.Size(337, 13);
            this.lblRodzajDnia.TabIndex = 8;
            this.lblRodzajDnia.Text = "Rodzaj dnia: święto ruchome. Absencja: AURW urlop wypoczynkowy.";
            // 
            // lblRokMcPracy
            // 
            this.lblRokMcPracy.AutoSize = true;
            this.lblRokMcPracy.Location = new System.Drawing.Point(268, 118);
            this.lblRokMcPracy.Name = "lblRokMcPracy";
            this.lblRokMcPracy.Size = new System.Drawing.Size(102, 13);
            this.lblRokMcPracy.TabIndex = 7;
            this.lblRokMcPracy.Text = "/{0:D2}/{1:D4} ({2})";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(27, 118);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(63, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "Dzień pracy";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(27, 56);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(104, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Kod składnika płac:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(27, 29);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(165, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Rodzaj godzin pracy / gotowości:";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnAnuluj);
            this.panel2.Controls.Add(this.btnOK);
            this.panel2.Controls.Add(this.infraFormExtender1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 431);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(496, 36);
            this.panel2.TabIndex = 1;
            // 
            // btnAnuluj
            // 
            this.btnAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAnuluj.Image = global::Infra.KP.Properties.Resources.button_Anuluj;
            this.btnAnuluj.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAnuluj.Location = new System.Drawing.Point(409, 6);
            this.btnAnuluj.Name = "btnAnuluj";
            this.btnAnuluj.Size = new System.Drawing.Size(75, 23);
            this.btnAnuluj.TabIndex = 1;
            this.btnAnuluj.Text = "&Anuluj";
            this.btnAnuluj.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Image = global::Infra.KP.Properties.Resources.button_OK;
            this.btnOK.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnOK.Location = new System.Drawing.Point(328, 6);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "&OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // infraFormExtender1
            // 
            this.infraFormExtender1.Location = new System.Drawing.Point(22, 8);
            this.infraFormExtender1.Name = "infraFormExtender1";
            this.infraFormExtender1.Size = new System.Drawing.Size(446, 16);
            this.infraFormExtender1.SupressKeyEvents = false;
            this.infraFormExtender1.TabIndex = 2;
            this.infraFormExtender1.TabStop = false;
            // 
            // FrmKPCzPEwidDM
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnAnuluj;
            this.ClientSize = new System.Drawing.Size(496, 467);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmKPCzPEwidDM";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Ewidencja czasu pracy - ";
            this.Load += new System.EventHandler(this.FrmKPCzPEwidDM_Load);
            this.panel1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picInformacja)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numNrZmiany)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDzienPracy)).EndInit();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btnAnuluj;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lblRodzajDnia;
        private System.Windows.Forms.Label lblRokMcPracy;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Day of the month the entry belongs to; its value drives DataDD and every lookup based on
        /// it.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numDzienPracy;
        private Infra.Formy.InfraCombo cmbKodSkladnika;
        private System.Windows.Forms.ComboBox cmbRodzajGodzin;
        private System.Windows.Forms.Label label11;
        /// <summary>
        /// Start hour. Its custom validation rejects overlapping periods and checks basic hours
        /// against the schedule.
        /// </summary>
        private Infra.Formy.WymiarGodzinTextBox txtOdGodziny;
        private Infra.Formy.WymiarGodzinTextBox txtCzasPracy;
        private System.Windows.Forms.CheckBox chkLiczcDodZm;
        private Infra.Formy.WymiarGodzinTextBox txtGodzinyPracySwiatNiedziel;
        private Infra.Formy.WymiarGodzinTextBox txtGodzinyPracyNoc;
        /// <summary>
        /// Read-only end hour, filled only by UstalDoGodziny and not copied into the saved entry.
        /// </summary>
        private Infra.Formy.WymiarGodzinTextBox txtDoGodziny;
        /// <summary>
        /// Shift number from 0 to 3, read through NrZmiany when it is validated or saved; it is
        /// disabled and set only by code.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numNrZmiany;
        private Infra.Formy.InfraFormExtender infraFormExtender1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.PictureBox picInformacja;
        private System.Windows.Forms.Label lblDzienDoGodz;
        private System.Windows.Forms.Label lblDzienOdGodz;
        /// <summary>
        /// Marks the hours as over the limit; while it is checked, the overtime limit checks on OK
        /// are skipped.
        /// </summary>
        private System.Windows.Forms.CheckBox chkGPL;
    }
}
