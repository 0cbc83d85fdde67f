/*
 * Implements the form for recording, changing, deleting and cancelling one person's absences and
 * their absence requests under a chosen contract. Changing the person, contract, year or absence
 * code rebuilds row-filter strings that are applied to one shared binding source, refreshes the
 * limit group box, and re-evaluates which action buttons are enabled. The add, change, delete and
 * cancel buttons hand the work to the CtrlKPEKP_ABSENC controller and then always rebuild the
 * person's service-period absence records through LadujStazAbsencje. The form subscribes to two
 * static modification events so that the limit display follows changes made in other windows, and
 * it unsubscribes when it closes. Filters, permission flags and the current absence object are
 * held in fields shared by these handlers, so the selection has to be evaluated before the buttons
 * are.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Infra.Formy;
using Infra.KP.Bezpieczenstwo;
using Infra.KP.Komponent.KPZATR;
using Infra.KP.Dziedzinowa;
using Infra.KP.Properties;
using Infra.KP.Kadry.KPZATR;
using Infra.KP.Kadry.KPEKP.Logika;
using Infra.Obliczenia;
using Infra.Standardy;
using Infra.Testy;
using Infra.GarmeTor;
using Infra.GarmeTor.XKP;
using Infra.GarmeTor.XKP.Pomocnicze;
using Infra.GarmeTor.XKP.StrukturyDanychKP;
using Infra.GarmeTor.XKPSlowniki;

namespace Infra.KP.Kadry.KPEKP
{
    using KomunikatyGARMETOR = Infra.GarmeTor.XKP.KomunikatyGARMETOR;
    /// <summary>
    /// Okno rejestrowania absencji.
    /// </summary>
    public class KPEKP_ABSENC : GarmeTor.XKP.OknoWybranaOsobaXKOP
    {
        #region Pola

        /// <summary>
        /// Holds the absence last converted from the grid row and reads the current contract live
        /// from the contract panel. It stays null when the constructor returns early without a
        /// selected person.
        /// </summary>
        private WartosciBiezace wartosciBiezace;
        private CtrlKPEKP_ABSENC referencjaCtrl;
        private Infra.Bezpieczenstwo.Uprawnienia uprawnienia;
        /// <summary>
        /// Limit state returned by the limit group box. It is passed to the controller on add and
        /// change, and ButtonDopiszEnableDisable reads its remaining limit.
        /// </summary>
        private KPLimitAbsStan2 refKPLimitAbsStan;
        /// <summary>
        /// Kept in a field so that the same delegate instance can be removed from the static events
        /// in KPEKP_ABSENC_FormClosed.
        /// </summary>
        private EventHandler m_OdswiezInformacjeOLimicie_Handler;

        /// <summary>
        /// Scratch values shared by grid_OwnerDrawCell so that each painted cell does not declare
        /// new locals.
        /// </summary>
        private bool tmp_b;
        private decimal tmp_d;
        private object tmp_v;

        /// <summary>
        /// Base row filter: it excludes cancelled absences, and WarunkiSelekcji extends it by
        /// contract type. It is rebuilt from this literal on every selection change.
        /// </summary>
        private string filtrBazowy = "NrAbsAnul=0";
        /// <summary>
        /// Filter for the "selected absence" tab. It adds the dataset's year, absence code and
        /// contract-number condition to the base filter.
        /// </summary>
        private string filtrAbsencje = "";
        private string filtrAbsencjeAll = "";
        private string filtrWnioski = "";

        /// <summary>
        /// Grid column indices used by the owner-draw code: the from and to dates, the hourly flag
        /// that decides date formatting, and the working-hours value shown as time.
        /// </summary>
        private readonly int _DataOdCol = 2;
        private readonly int _DataDoCol = 3;
        private readonly int _GodzinowaCol = 9;
        private readonly int _GodzRoboczeCol = 6;

        #endregion

        #region Uprawnienia
        /// <summary>
        /// Permissions for contracts other than employment contracts. Add, change and delete pick
        /// this set when the current contract type is not UmowaOPrace.
        /// </summary>
        private bool EKP_UCABS_EDYCJA;
        private bool EKP_UCABS_NOWY;
        private bool EKP_UCABS_ZMIEN;
        private bool EKP_UCABS_USUN;

        /// <summary>
        /// Permissions for employment contracts, picked when the contract type equals
        /// TypUmowy.UmowaOPrace.Symbol.
        /// </summary>
        private bool EKP_UPABS_EDYCJA;
        private bool EKP_UPABS_NOWY;
        private bool EKP_UPABS_ZMIEN;
        private bool EKP_UPABS_USUN;
        private bool EKP_UPABS_DRUK;

        /// <summary>
        /// Every flag except print is reset to false first, so with no operator permissions every
        /// action stays disabled. Each flag is then read from KPUprawnienia for the current
        /// operator.
        /// </summary>
        private void SetUprawnienia()
        {
            //domyslne uprawnienia
            EKP_UCABS_EDYCJA = EKP_UCABS_NOWY = EKP_UCABS_ZMIEN = EKP_UCABS_USUN = false;
            EKP_UPABS_EDYCJA = EKP_UPABS_NOWY = EKP_UPABS_ZMIEN = EKP_UPABS_USUN = false;
            // A form built without a selected person has no permissions object, so it keeps the
            // all-false defaults.
            if (uprawnienia == null) return;

            //uprawnienia dla cywilnoprawnych - KP_UKP_WYKONAWCY
            EKP_UCABS_EDYCJA = KPUprawnienia.EKP_UCABS_EDYCJA(uprawnienia);
            EKP_UCABS_NOWY = KPUprawnienia.EKP_UCABS_NOWY(uprawnienia);
            EKP_UCABS_ZMIEN = KPUprawnienia.EKP_UCABS_ZMIANA(uprawnienia);
            EKP_UCABS_USUN = KPUprawnienia.EKP_UCABS_USUN(uprawnienia);

            //uprawnienia dla pracowników - KPU_PRACOWNICY
            EKP_UPABS_EDYCJA = KPUprawnienia.EKP_UPABS_EDYCJA(uprawnienia);
            EKP_UPABS_NOWY = KPUprawnienia.EKP_UPABS_NOWY(uprawnienia);
            EKP_UPABS_ZMIEN = KPUprawnienia.EKP_UPABS_ZMIANA(uprawnienia);
            EKP_UPABS_USUN = KPUprawnienia.EKP_UPABS_USUN(uprawnienia);

            //druk
            EKP_UPABS_DRUK = KPUprawnienia.EKP_UPABS_DRUK(uprawnienia);
        }

        #endregion


        #region KONSTRUKTOR

        /// <summary> 
        /// Akceptuje jako parametr kontroler okna.
        /// </summary>
        public KPEKP_ABSENC(CtrlKPEKP_ABSENC ctrl) : base(ctrl)
        {
            // The controls must exist before the early return below, because the base form and the
            // designer fields are used even when no person is selected.
            InitializeComponent();
            referencjaCtrl = ctrl;

            // jesli nie ma jeszcze wybranej osoby w kontrolerze kontekstowym to
            // wyjdz z inicjowania kontrolek tego kontekstu - zapobiega to bledom
            // powstającym przy zmianie wybranej osoby w MENU oraz Spisie pln.
            if (ctrl == null || ctrl.RefCtrlKontekstowa == null || ctrl.RefCtrlKontekstowa.DataSetKontekstowej == null)
                return;

            // The wrapper reads the contract from the panel on each access, so later contract
            // changes in the panel are seen without updating this object.
            wartosciBiezace = new WartosciBiezace(warunkiumowyPanel);
            wyborosobDataSet = referencjaCtrl.WyborOsobKontekst.WyborOsobDataSet;
            // Replaces the empty dataset created in InitializeComponent with the controller's
            // dataset, which InitDataBindings binds to.
            dataset = referencjaCtrl.RefKPEKPDataSet;
            uprawnienia = referencjaCtrl.RefCtrlKontekstowa.UprawnieniaOperatora;

            InitControls();
            // The person's row is read first, as in KPZATR_UP: on Mono the absences' relation list of an empty XKOP
            // has no columns for the Sort in InitDataBindings.
            referencjaCtrl.WczytanieDanychWybranejOsobyDataSet();
            InitDataBindings();

            // Attaches the filter toggle to the absence grid only; the requests grid has no
            // toggle.
            filterCheckBox.Grid = gridAbsencje;

            // Owner drawing lets grid_OwnerDrawCell rewrite the hours and date texts per row.
            gridAbsencje.DrawMode = DrawModeEnum.OwnerDraw;
            gridAbsencje.OwnerDrawCell += grid_OwnerDrawCell;

            // Tab changes move the shared absence grid between pages and swap the active filter.
            tabGrid.SelectedIndexChanged += tabGrid_SelectedIndexChanged;

            //dodanie obslugi zdarzen kontrolkom
            absencjaProstySlownik.OnSzukajClick += absencjaProstySlownik_OnSzukajClick;
            absencjaProstySlownik.OnTextChange += absencjaProstySlownik_OnTextChange;

            warunkiumowyPanel.OsobaUmowa_Changed += warunkiumowyPanel_OsobaUmowa_Changed;
            absencjaProstySlownik.Validated += absencjaProstySlownik_Validated;

            buttonAnuluj.Click += Button_AnulujClick;
            buttonDopisz.Click += Button_DopiszClick;
            buttonZmien.Click += Button_ZmienClick;
            buttonUsun.Click += Button_UsunClick;
            buttonDopiszPonadLimit.Click += buttonDopiszPonadLimit_Click;

            // FormClosing clears binding sorts, and FormClosed removes the static event
            // subscriptions.
            FormClosing += Okno_FormClosing;
            FormClosed += KPEKP_ABSENC_FormClosed;

            // obsluga zdarzenia modyfikacji KPAbsenc
            if (m_OdswiezInformacjeOLimicie_Handler == null)
            {
                // The events are static, so without the matching removal in
                // KPEKP_ABSENC_FormClosed they would keep calling this form after it closes.
                m_OdswiezInformacjeOLimicie_Handler = OdswiezInformacjeOLimicie_Handler;
                CtrlKPEKP_ABSENC.Modyfikacja_KPAbsenc_StaticEvent += m_OdswiezInformacjeOLimicie_Handler;
                CtrlKPZATR_LIMITYABS.Modyfikacja_KPLimityAbsPrac_StaticEvent += m_OdswiezInformacjeOLimicie_Handler;
            }

            // Runs last, after all controls and bindings are in place.
            infraFormExtender.ExtendForm();
        }

        void KPEKP_ABSENC_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The field is set to null after removal, so a second call removes nothing.
            if (m_OdswiezInformacjeOLimicie_Handler != null)
            {
                // deregistrowanie obslugi zdarzenia
                CtrlKPEKP_ABSENC.Modyfikacja_KPAbsenc_StaticEvent -= m_OdswiezInformacjeOLimicie_Handler;
                CtrlKPZATR_LIMITYABS.Modyfikacja_KPLimityAbsPrac_StaticEvent -= m_OdswiezInformacjeOLimicie_Handler;
                m_OdswiezInformacjeOLimicie_Handler = null;
            }
        }

        /// <summary>
        /// Rebuilds service-period absence records for the current contract and shifts each service
        /// type's continuity date by the change in counted days. It does nothing unless kodAbs has
        /// entries in the deduction key dictionary. For each service type except type 5, it sums
        /// the current days, deletes the records for this code, and regenerates step-one periods
        /// from the contract start to today. It then adds missing records for every absence
        /// matching the type's keys and, if the type has keys, moves dataCiagl by the new sum minus
        /// the old one. Example: 10 days before and 14 after move dataCiagl 4 days later.
        /// </summary>
        private void LadujStazAbsencje(string kodAbs)
        {
            //LADUJE SIE TYLKO GDY KODABSENCJI ISTNIEJE W SLOWNIKU KP_N_STAZ_SYMB_ODLICZ
            if (KPStazKluczOdlicz.DajWszystko_KodSkl(new DataSet(), kodAbs).Tables[0].Rows.Count == 0)
                return;

            //TWORZENIE NOWEGO DATASETU
            DSFrmKPZATR_STAZ tempDS = new DSFrmKPZATR_STAZ();

            tempDS.KPStazNaglowkiPoprz.Clear();
            // Loads the service headers into the KPStazNaglowkiAbs table; the loop below walks
            // that table.
            KPStazNaglowki.DajWszystko(tempDS, "KPStazNaglowkiAbs");

            //dla wszystkich staży
            foreach (DSFrmKPZATR_STAZ.KPStazNaglowkiAbsRow StazNr in tempDS.KPStazNaglowkiAbs)
            {
                if (StazNr.RodzStazu == 5) continue; // POMIJA STAZU WNIOSKOWY

                // The sum is taken before the delete below, so the later difference includes the
                // records that were deleted and regenerated.
                int Ile = KPAbsencStaz.SumujAbsencStaz(wartosciBiezace.kpkupic.typUmowy, wartosciBiezace.kpkupic.nrEwid, wartosciBiezace.kpkupic.nrUmowy, kodAbs, (int)StazNr.RodzStazu);
                // Clears this code's records for this service type so that they can be generated
                // again from current absences.
                KPAbsencStaz.UsunAbsencStaz(wartosciBiezace.kpkupic.typUmowy, wartosciBiezace.kpkupic.nrEwid, wartosciBiezace.kpkupic.nrUmowy, kodAbs, StazNr.RodzStazu);

                tempDS.KPAbsencStazKrok1.Clear();
                // Generates step-one periods for the person from the contract start date to today.
                KPAbsencStaz.DajWszystkoDlaKPStazeGenerujKrok1(WybranaOsoba.NrEwid, StazNr.RodzStazu, wartosciBiezace.kpkupic.dataUmowyOd, DateTime.Today, tempDS, "KPAbsencStazKrok1");
                //SPRAWDZENIE POPRAWNOSCI KLUCZA - czy w absencjach jest taki okres
                // dla wygenerowanych okresów
                for (int i = 0; i < tempDS.KPAbsencStazKrok1.Rows.Count; i++)
                {
                    // jeśli nie ma takiego w KPAbsencja
                    if (KPAbsenc.DajObiekt(
                        tempDS.KPAbsencStazKrok1[i].NrUmowy,
                        tempDS.KPAbsencStazKrok1[i].TypUmowy[0],
                        tempDS.KPAbsencStazKrok1[i].NrEwid,
                        tempDS.KPAbsencStazKrok1[i].OdlOkrOd) == null)
                    {
                        // to zapisuje dane w okresie poprzedzającym bez wskazania na umowe.
                        KPAbsencStaz absStaz = KPAbsencStaz.DataRow2KPAbsencStaz(tempDS.KPAbsencStazKrok1[i]);
                        // A period with no matching absence is saved with an empty contract type
                        // and contract number "0".
                        absStaz.typUmowy = new char();
                        absStaz.nrUmowy = "0";
                        absStaz.Modyfikuj();
                    }
                }


                // Cleared per service type, because the table is refilled for each type.
                tempDS.KPStazKluczOdlicz.Clear();
                //zaladuj okresy rozliczeniowe dla rodzaju stazu
                KPStazKluczOdlicz.DajWszystko_RodzStaz(tempDS, (int)StazNr.RodzStazu);

                for (int i = 0; i < tempDS.KPStazKluczOdlicz.Rows.Count; i++)
                {
                    //czysci tabelke, gdyz zaladuje ponizej dane
                    tempDS.KPAbsenc.Clear();
                    // Only absences that are not cancelled, match the key's code and contract
                    // type, and fall between the contract start and today are loaded.
                    KPAbsenc.DajWszystkoNrEwidKodSklTypUmowyDataOdDataDoAnulowanieFalse(
                        WybranaOsoba.NrEwid,
                        tempDS.KPStazKluczOdlicz[i].KodSkl,
                        wartosciBiezace.kpkupic.typUmowy,
                        wartosciBiezace.kpkupic.dataUmowyOd,
                        DateTime.Today, tempDS);

                    // A service record is added only when none exists for the same service type,
                    // person, basic/additional flag, code and start date, so running this again
                    // does not duplicate records.
                    for (int j = 0; j < tempDS.KPAbsenc.Rows.Count; j++)
                    {
                        // jeśli nie ma takiej
                        if (KPAbsencStaz.DajObiekt(
                            (int)StazNr.RodzStazu,
                            WybranaOsoba.NrEwid,
                            tempDS.KPAbsenc[j].PodstDodat[0],
                            tempDS.KPAbsenc[j].KodAbsencji,
                            tempDS.KPAbsenc[j].DataOd) == null)
                        {
                            // The length is derived from the absence's start and end dates through
                            // WymiarCzasuLMD, and the login and current time record who made the
                            // change.
                            Dziedzinowa.KPAbsencStaz StazAbsenc = new Dziedzinowa.KPAbsencStaz(
                                (int)StazNr.RodzStazu,
                                WybranaOsoba.NrEwid,
                                tempDS.KPAbsenc[j].PodstDodat[0],
                                tempDS.KPAbsenc[j].KodAbsencji,
                                tempDS.KPAbsenc[j].DataOd,
                                tempDS.KPAbsenc[j].DataDo,
                                'T',
                                tempDS.KPAbsenc[j].TypUmowy[0],
                                tempDS.KPAbsenc[j].NrUmowy,
                                new WymiarCzasuLMD(tempDS.KPAbsenc[j].DataOd, tempDS.KPAbsenc[j].DataDo).ToString(),
                                uprawnienia.Login,
                                DateTime.Now);
                            StazAbsenc.Dopisz();
                        }
                    }
                }
                // This runs once per service type that has settlement keys, after all its keys
                // are processed, so the difference is added to the date once.
                if (tempDS.KPStazKluczOdlicz.Rows.Count > 0)
                {
                    int iii;
                    // generuje staz AFTER insert
                    iii = KPAbsencStaz.SumujAbsencStaz(wartosciBiezace.kpkupic.typUmowy, wartosciBiezace.kpkupic.nrEwid, wartosciBiezace.kpkupic.nrUmowy, kodAbs, (int)StazNr.RodzStazu) - Ile;
                    Dziedzinowa.KPUPStaz KPSTAZ = KPUPStaz.DajObiekt(wartosciBiezace.kpkupic.nrEwid, wartosciBiezace.kpkupic.typUmowy, wartosciBiezace.kpkupic.nrUmowy, StazNr.RodzStazu);
                    KPSTAZ.dataCiagl = KPSTAZ.dataCiagl.AddDays(iii);
                    KPSTAZ.Modyfikuj();
                }
            }
        }

        /// <summary>
        /// One absence grid is shared by the "selected absence" and "all absences" pages. Both
        /// pages are emptied and the grid is added only to the selected page. Layout is suspended
        /// so the move and the filter swap paint once.
        /// </summary>
        private void tabGrid_SelectedIndexChanged(object sender, EventArgs e)
        {
            //ladowanie danych do poszczegolnych trybow w zaleznosci od wybranej pozycji

            tabGrid.SuspendLayout();
            tabpageWszystkieAbsencje.Controls.Clear();

            //ustawienia dla filtra
            tabpageWybranaAbsencja.Controls.Clear();
            // On the all-absences tab printing is always allowed; elsewhere it follows the action
            // panel, which KontrolkiEnableDisable enables only when a contract and an absence code
            // are chosen.
            if (tabGrid.SelectedTab == tabpageWszystkieAbsencje)
            {
                //podmiana parentów
                tabpageWszystkieAbsencje.Controls.Add(gridAbsencje);
                btnDrukuj.Enabled = true;
            }
            else
            {
                btnDrukuj.Enabled = panelPrzyciski.Enabled;
            }

            if (tabGrid.SelectedTab == tabpageWybranaAbsencja)
            {
                //podmiana parentów
                tabpageWybranaAbsencja.Controls.Add(gridAbsencje);
            }


            // The leave plan button belongs to the requests tab only.
            if (tabGrid.SelectedTab == tabpageWnioski)
            {
                btnPlanUrlopu.Visible = true;
            }
            else
            {
                btnPlanUrlopu.Visible = false;
            }

            //zaladuj dane dla typu preyentacji
            WarunkiPrezentacji();

            tabGrid.ResumeLayout();
        }

        // daty oraz godziny mialy byc formatowane w gridzie ale po zmianie wyswietlania (np. na datetime)
        // tylko jedna kolumna z daty i godziny byla wyswietlana wiec zrobilem to rozwiazanie jako i godziny wyswietlic 
        // w oddzielnych kolumnach
        private void grid_OwnerDrawCell(object sender, OwnerDrawCellEventArgs e)
        {
            // ustawianie wspolnego formatu dla dat
            if (e.Row < 1) return; // znaczy, ze to wiersz naglowka

            // ustawianie czasu dziesietnego na czas wyswietlany

            //  sprawdzenie czy komorka jest godzinowa
            if (e.Col == _GodzRoboczeCol)
            {
                // Converts the decimal hours in this column to a time string. Text that does not
                // parse leaves tmp_d at 0, so the cell shows the string for zero.
                tmp_v = gridAbsencje[e.Row, e.Col];
                if (tmp_v == null) return;
                tmp_d = 0;
                Decimal.TryParse(tmp_v.ToString(), out tmp_d);
                e.Text = PrzeksztalceniaXKPTime.DecimalTimeInTimeString(tmp_d);
                return;
            }

            // daty formatowane bez godziny tylko dla absencji niegodzinowych
            if (e.Col == _DataOdCol || e.Col == _DataDoCol)
            {
                //sprawdzanie czy korzysta
                tmp_v = gridAbsencje[e.Row, _GodzinowaCol];
                // Only rows whose hourly column parses as false lose the time part; hourly rows
                // and rows without a value keep the full format.
                if (tmp_v != null && bool.TryParse(tmp_v.ToString(), out tmp_b) && !tmp_b)
                {
                    try
                    {
                        // The text is parsed with the column's own format string. A parse failure
                        // is caught and the text stays unchanged.
                        DateTime tmp_dt_o = DateTime.ParseExact(e.Text, e.Style.Format, null);
                        
                        e.Text = tmp_dt_o.ToShortDateString();
                    }
                    catch { }
                }
            }
        }

        /// <summary>
        /// Person or contract change, absence code validation and year change all lead to the same
        /// reselection.
        /// </summary>
        private void warunkiumowyPanel_OsobaUmowa_Changed(object sender, EventArgs e)
        {
            WarunkiSelekcji_Changed(sender);
        }

        private void absencjaProstySlownik_Validated(object sender, EventArgs e)
        {
            WarunkiSelekcji_Changed(sender);
        }

        private void rokNumeric_ValueChanged(object sender, EventArgs e)
        {
            WarunkiSelekcji_Changed(sender);
        }

        /// <summary>
        /// Skipped while the form is hidden, which is why OtworzOknoDoEdycji calls WarunkiSelekcji
        /// directly.
        /// </summary>
        private void WarunkiSelekcji_Changed(object sender)
        {
            //zmiana parametru selekcji - czyli podczas zmiany:
            //- osoby lub umowy (warunkiumowyPanel_OsobaUmowa_Changed)
            //- roku (rokNumeric_ValueChanged)
            //- absencji (absencjaProstySlownik_OnTextChange, absencjaProstySlownik_Validated)

            if (this.Visible)
                WarunkiSelekcji();
        }

        /// <summary>
        /// Rebuilds the three filter strings from the contract, year and absence code, applies the
        /// one for the current tab, and then refreshes the limit, panels, age label,
        /// contract-status label and add buttons. Binding is suspended so that the grid is not
        /// refreshed for each intermediate step.
        /// </summary>
        private void WarunkiSelekcji()
        {
            this.SuspendLayout();
            bindingsource_XKOP_Table1.SuspendBinding();

            filtrBazowy = "NrAbsAnul=0";

            if (wartosciBiezace.kpkupic == null)
            {
                // With no contract the filter is the literal false, so the grids show no rows; the
                // longer filters below then also start with false.
                filtrBazowy = "false";
            }
            else
                if (wartosciBiezace.kpkupic.typUmowy == TypUmowy.UmowaOPrace.Symbol)
                {
                    // Employment contracts also match on the basic/additional flag, so a person's
                    // basic and additional employment absences are shown separately.
                    filtrBazowy += " and TypUmowy='" + TypUmowy.UmowaOPrace.Symbol.ToString() + "' and PodstDodat='" + wartosciBiezace.kpkupic.podstDodat.ToString() + "'";
                }
                else
                {
                    // Any non-employment contract type matches here; the contract number is
                    // narrowed later only in filtrAbsencje.
                    filtrBazowy += " and TypUmowy<>'" + TypUmowy.UmowaOPrace.Symbol.ToString() + "'";
                }

            filtrAbsencjeAll = filtrBazowy;
            // With no contract "0" is passed as the contract number. The "all absences" filter
            // keeps only the base filter and ignores the year and code.
            filtrAbsencje = filtrBazowy + " and " + referencjaCtrl.RefKPEKPDataSet.GetFilterAbsencje_Rok_KodAbsencji_NrUmowy(Convert.ToInt32(rokNumeric.Value), absencjaProstySlownik.Text, wartosciBiezace.kpkupic == null ? "0" : wartosciBiezace.kpkupic.nrUmowy);
            filtrWnioski = filtrBazowy + " and " + referencjaCtrl.RefKPEKPDataSet.GetFilterWnioski_Rok_KodAbsencji(Convert.ToInt32(rokNumeric.Value), absencjaProstySlownik.Text);

            WarunkiPrezentacji();

            // Called directly rather than through the event, so the limit and the add buttons
            // refresh for the new selection.
            OdswiezInformacjeOLimicie_Handler(this, new EventArgs());
            KontrolkiEnableDisable();
            PokazWiekPracownikaNaDanyRok();

            umowaZakonczonaLabel.Visible = false;
            if (wartosciBiezace.kpkupic != null)
            {
                // An end date earlier than today shows "Umowa zakończona". Otherwise an expired
                // contract-to date shows "Umowa przeterminowana". The minimal and zero dates mean
                // no date, so they never trigger the label.
                if (wartosciBiezace.kpkupic.dataZakoncz != XKPConst.DataMinimalna &&
                    wartosciBiezace.kpkupic.dataZakoncz != XKPConst.DataZerowa &&
                    wartosciBiezace.kpkupic.dataZakoncz < DateTime.Now.Date)
                {
                    umowaZakonczonaLabel.Text = "Umowa zakończona";
                    umowaZakonczonaLabel.Visible = true;
                }
                else if (wartosciBiezace.kpkupic.dataUmowyDo != XKPConst.DataMinimalna &&
                    wartosciBiezace.kpkupic.dataUmowyDo != XKPConst.DataZerowa &&
                    wartosciBiezace.kpkupic.dataUmowyDo < DateTime.Now.Date)
                {
                    umowaZakonczonaLabel.Text = "Umowa przeterminowana";
                    umowaZakonczonaLabel.Visible = true;
                }
            }

            ButtonDopiszEnableDisable();

            bindingsource_XKOP_Table1.ResumeBinding();
            this.ResumeLayout();
        }

        #region POBIERANIE DATY POZATKU ROKU

        /// <summary>
        /// Shows the person's age on 1 January of the selected year, or a no-birth-date note when
        /// the birth date equals XKPConst.DataMinimalna.
        /// </summary>
        private void PokazWiekPracownikaNaDanyRok()
        {
            DateTime urodzenie = referencjaCtrl.XKop.dataUrodz;
            DateTime dataStartowa = new DateTime(Convert.ToInt32(rokNumeric.Value), 1, 1);
            if (urodzenie != XKPConst.DataMinimalna)
            {
                // Age is the previous year minus the birth year, plus one for people born on 1
                // January. Example: birth year B and selected year B+40 give 39, or 40 for a 1
                // January birthday.
                int wiek = dataStartowa.Year - 1 - referencjaCtrl.XKop.dataUrodz.Year;
                if (referencjaCtrl.XKop.dataUrodz.Month == 1 && referencjaCtrl.XKop.dataUrodz.Day == 1)
                    wiek++;
                lblWiekNaPoczatkuRoku.Text = "Wiek na dzień " + dataStartowa.ToShortDateString() + " = " + wiek.ToString();
            }
            else
            {
                lblWiekNaPoczatkuRoku.Text = "Wiek na dzień " + dataStartowa.ToShortDateString() + " = (brak daty urodzenia)";
            }
        }

        #endregion

        /// <summary>
        /// Both grids read the same binding source, so switching tabs means replacing its filter.
        /// The filter is also copied into the grid's OriginalFilter. With no tab matched, the
        /// filter stays unchanged.
        /// </summary>
        private void WarunkiPrezentacji()
        {
            if (tabGrid.SelectedTab == tabpageWnioski)
            {
                gridWnioski.OriginalFilter = filtrWnioski;
                bindingsource_XKOP_Table1.Filter = filtrWnioski;
            }
            else if (tabGrid.SelectedTab == tabpageWszystkieAbsencje)
            {
                gridAbsencje.OriginalFilter = filtrAbsencjeAll;
                bindingsource_XKOP_Table1.Filter = filtrAbsencjeAll;
            }
            else if (tabGrid.SelectedTab == tabpageWybranaAbsencja)
            {
                gridAbsencje.OriginalFilter = filtrAbsencje;
                bindingsource_XKOP_Table1.Filter = filtrAbsencje;
            }
        }


        /// <summary>
        /// Both add buttons start disabled and hidden, and stay so with no contract.
        /// </summary>
        private void ButtonDopiszEnableDisable()
        {
            // dopisz
            buttonDopisz.Enabled = false;
            buttonDopiszPonadLimit.Visible = false;
            if (wartosciBiezace.kpkupic == null) return;

            bool umowaOP = wartosciBiezace.kpkupic.typUmowy == TypUmowy.UmowaOPrace.Symbol;
            // Add needs the edit or add permission from the set that matches the contract type.
            bool b = (!umowaOP && (EKP_UCABS_EDYCJA || EKP_UCABS_NOWY)) || (umowaOP && (EKP_UPABS_EDYCJA || EKP_UPABS_NOWY));
            buttonDopisz.Enabled = b;
            try
            {
                bool warunekLimitu = true;

                // A missing remaining limit counts as exhausted; otherwise the limit is exhausted
                // when its days are zero or fewer.
                if(refKPLimitAbsStan.LimitPozostaly.HasValue)
                {
                    warunekLimitu = refKPLimitAbsStan.LimitPozostaly.Value.LimitDni <= 0;
                }

                // Over-limit add appears only when adding is allowed, the limit is exhausted and
                // the chosen code has type "W". Any exception in this block is swallowed and
                // leaves the button hidden.
                buttonDopiszPonadLimit.Visible = b && warunekLimitu && (absencjaProstySlownik.Wartosc as XSlSkPl).typSkPl == "W";
            }
            catch { }
        }

        /// <summary>
        /// Format handler for the cancel button's binding to the Anulowanie column. Besides
        /// converting the value, it sets the change, delete and cancel buttons for the current row.
        /// A value that is not bool disables all three.
        /// </summary>
        private void ButtonAnulujUsunZmienEnableDisable(object sender, ConvertEventArgs cevent)
        {
            Type targetType = cevent.DesiredType;
            Type valueType = cevent.Value.GetType();

            if (targetType != typeof(bool) || valueType != typeof(bool) || valueType == typeof(DBNull))
            {
                buttonZmien.Enabled = buttonUsun.Enabled = buttonAnuluj.Enabled = false;
                cevent.Value = false;
                return;
            }

            // The Anulowanie value of the row; cancelled rows disable every action below.
            bool anulowane = false;
            bool.TryParse(cevent.Value.ToString(), out anulowane);

            bool canEdit = false;
            bool canUpdate = false;
            bool canDelete = false;
            bool umowaOP = false;

            // With no contract every permission stays false, so only rows under a selected
            // contract can be acted on.
            if (wartosciBiezace.kpkupic != null)
            {
                umowaOP = (wartosciBiezace.kpkupic != null && wartosciBiezace.kpkupic.typUmowy == TypUmowy.UmowaOPrace.Symbol);
                canEdit = (umowaOP ? EKP_UPABS_EDYCJA : EKP_UCABS_EDYCJA);
                canUpdate = (umowaOP ? EKP_UPABS_ZMIEN : EKP_UCABS_ZMIEN);
                canDelete = (umowaOP ? EKP_UPABS_USUN : EKP_UCABS_USUN);
            }
            // sprawdzamy czy absencja nie jest wskazywana przez jakies wyplaty
            KPEKPDataSet.KPAbsencRow row = WybranyWiersz;
            // The row counts as settled when either the payroll components or the sickness
            // benefits hold a last settled date for this absence number.
            DateTime? maksWyplata = KPWyplatySkladniki.DajOstatniaDateRozliczonaDlaNrAbsencji(row.TypUmowy[0], row.NrEwid, row.NrAbsencji);
            DateTime? maksChorobaZasilek = KPZasChor.DajOstatniaDateRozliczonaDlaNrAbsencji(row.TypUmowy[0], row.NrEwid, row.NrAbsencji);
            bool czyWyplata = (maksWyplata.HasValue || maksChorobaZasilek.HasValue); // czy wskazuje to?
            // Sprawdzenie blokad zaznaczania w gridzie.

            buttonAnuluj.Enabled = (canEdit || canUpdate) && !anulowane && czyWyplata;
            // A settled absence can be cancelled but not deleted, and an unsettled one can be
            // deleted but not cancelled; change needs only the permission and an uncancelled row.
            buttonUsun.Enabled = (canEdit || canDelete) && !anulowane && !czyWyplata;
            buttonZmien.Enabled = (canEdit || canUpdate) && !anulowane;
            // The binding's result is the cancel button's own state, so the binding does not
            // override the value computed above.
            cevent.Value = buttonAnuluj.Enabled;
        }

        private void KPZATR_LIMITYABS_Load(object sender, EventArgs e)
        {
            WarunkiSelekcji_Changed(sender);
        }


        /// <summary>
        /// Clears the sorts set in InitDataBindings from both binding sources when the form closes.
        /// </summary>
        private void Okno_FormClosing(object sender, FormClosingEventArgs e)
        {
            //usuwanie ustawien sortowania ze slownikow
            bindingsourceXKOP.Sort = "";
            bindingsource_XKOP_Table1.Sort = "";
        }

        #endregion


        #region KONTROLKI

        /// <summary>
        /// Sets the fixed control options before data binding. The absence field is upper-cased and
        /// limited to the symbol length.
        /// </summary>
        private void InitControls()
        {
            //nagłówek 
            Text = "Rejestrowanie absencji";

            //navigator
            nazwiskoTextBox.ReadOnly = imie1TextBox.ReadOnly = imie2TextBox.ReadOnly = true;

            bindingNavigator.Stretch = true;

            //wybor absencji
            absencjaProstySlownik.CharacterCasing = CharacterCasing.Upper;
            absencjaProstySlownik.MaxLength = XKPConst.DlugoscSymboluSkladnikaXSlSkPl;
            absencjaProstySlownik.TylkoPoprawne = true;
            absencjaProstySlownik.Wymagane = false;
            absencjaProstySlownik.WyrejestrujKontrolke();

            // The handler is detached while the year is set, so the initial value does not start a
            // selection before the bindings exist.
            rokNumeric.ValueChanged -= rokNumeric_ValueChanged;
            rokNumeric.Minimum = 1900;
            rokNumeric.Maximum = 2100;

            // Starts on the company's current period year within the 1900 to 2100 range.
            rokNumeric.Value = CntrlXOkresy.RokWgOkresFirmyDataBiez;
            rokNumeric.ValueChanged += rokNumeric_ValueChanged;

            // Starts on the selected-absence tab; the all-absences page is emptied because the
            // grid is moved there only when that tab is chosen.
            tabGrid.SelectedTab = tabpageWybranaAbsencja;
            tabpageWszystkieAbsencje.Controls.Clear();
            gridAbsencje.Dock = DockStyle.Fill;
            gridAbsencje.ExtendLastCol = true;

            // kontrola Wnioskow.
            gridWnioski.Dock = DockStyle.Fill;
            // The two header cells in columns 4 and 5 of row 0 are merged under one caption.
            gridWnioski.AllowMerging = AllowMergingEnum.Spill;
            gridWnioski.Rows[0].AllowMerging = true;
            CellRange merge_all = gridWnioski.GetCellRange(0, 4, 0, 5);
            merge_all.Data = "Okres nieobecności";
            // The requests grid is placed by the designer on the selected-absence page and is
            // moved to its own page here.
            tabpageWnioski.Controls.Clear();
            tabpageWnioski.Controls.Add(gridWnioski);

            #region warunkiumowyPanel

            warunkiumowyPanel.InicjowanieKomponentu(referencjaCtrl.RefCtrlKontekstowa.ZATRDataSet);

            #endregion
        }

        /// <summary>
        /// Binds the person list, the person's absences through the XKOP to KPAbsenc relation, the
        /// name boxes and both grids. The cancel button's Enabled binding feeds
        /// ButtonAnulujUsunZmienEnableDisable.
        /// </summary>
        private void InitDataBindings()
        {
            //wybór osoby
            bindingsourceXKOP.DataSource = dataset;
            bindingsourceXKOP.DataMember = "XKOP";
            // Sorting by NrEwid is needed by DefaultView.Find in WczytanieDanychWybranejOsoby.
            dataset.XKOP.DefaultView.Sort = bindingsourceXKOP.Sort = dataset.XKOP.NrEwidColumn.ColumnName;

            bindingsource_XKOP_Table1.DataSource = bindingsourceXKOP;
            // Following the relation restricts the absences to the current XKOP row.
            bindingsource_XKOP_Table1.DataMember = dataset.Relation_XKOP_KPAbsenc.RelationName;
            // Newest absences come first by start date.
            bindingsource_XKOP_Table1.Sort = dataset.KPAbsenc.DataOdColumn.ColumnName + " DESC";
            nrewidTextBox.DataBindings.Add("Text", bindingsourceWybraneOsoby, wyborosobDataSet.XKOPWybraneOsobyforWYBOROSOB.NrEwidColumn.ColumnName);
            nazwiskoTextBox.DataBindings.Add("Text", bindingsourceWybraneOsoby, wyborosobDataSet.XKOPWybraneOsobyforWYBOROSOB.NazwiskoColumn.ColumnName);
            imie1TextBox.DataBindings.Add("Text", bindingsourceWybraneOsoby, wyborosobDataSet.XKOPWybraneOsobyforWYBOROSOB.Imie1Column.ColumnName);
            imie2TextBox.DataBindings.Add("Text", bindingsourceWybraneOsoby, wyborosobDataSet.XKOPWybraneOsobyforWYBOROSOB.Imie2Column.ColumnName);

            //grid
            gridAbsencje.SetDataBinding(bindingsource_XKOP_Table1, "");
            // Both grids share bindingsource_XKOP_Table1, so the tab filter decides what each grid
            // shows.
            gridWnioski.SetDataBinding(bindingsource_XKOP_Table1, "");

            //buttony akcji
            Binding anulujBinding = new Binding("Enabled", bindingsource_XKOP_Table1, "Anulowanie");
            // Runs each time the current row or its Anulowanie value is formatted, so the buttons
            // follow the selected row.
            anulujBinding.Format += ButtonAnulujUsunZmienEnableDisable;
            buttonAnuluj.DataBindings.Clear();
            buttonAnuluj.DataBindings.Add(anulujBinding);
        }

        #endregion


        #region Komunikacja z programem


        /// <summary>
        /// Metoda która może potencjalnie przenieść dane z głównego datasetu
        /// okna do datasetu kontekstowego. Ustawia bindingi kontrolek.
        /// </summary>
        public override void WczytanieDanychWybranejOsoby()
        {
            // Reloads the selected person and picks the contract for the selected year. It looks
            // for the last basic employment contract in the year, and for an additional one only
            // when no basic one is found. Other contract types are not looked up here.
            this.SuspendLayout();
            
            // przekazanie widokow kontrolce umowy
            
            referencjaCtrl.WczytanieDanychWybranejOsobyDataSet();
            // Gives the panel the newly loaded person so that its contract list matches.
            warunkiumowyPanel.RefXKOP = referencjaCtrl.XKop;
            
            int rok = Convert.ToInt32(rokNumeric.Value);
            // najpierw sprawdzamy czy to nie umowa o pracę
            KPKUPiC kpkupic = CtrlKPZATR.FindOstatniaUmowaOkres(referencjaCtrl.XKop.nrEwid, TypUmowyOPrace.Podstawowa.Symbol.ToString(), 
                XKPDate.PoczatekRoku(rok), XKPDate.KoniecRoku(rok), dataset.KPKUPiC);
            if (kpkupic == null)
            {
                kpkupic = CtrlKPZATR.FindOstatniaUmowaOkres(referencjaCtrl.XKop.nrEwid, TypUmowyOPrace.Dodatkowa.Symbol.ToString(),
                    XKPDate.PoczatekRoku(rok), XKPDate.KoniecRoku(rok), dataset.KPKUPiC);
            }

            warunkiumowyPanel.SetOsobaUmowa(referencjaCtrl.XKop, kpkupic);
            // Moves the XKOP binding to the selected person, which also moves the absence relation
            // to that person.
            bindingsourceXKOP.Position = dataset.XKOP.DefaultView.Find(referencjaCtrl.WybranaOsoba.NrEwid);

            // Goes through the visibility check, so a hidden form is refreshed later in
            // OtworzOknoDoEdycji.
            WarunkiSelekcji_Changed(this);
            this.ResumeLayout();
        }

        /// <summary>
        /// The current binding row as a typed absence row, or null when there is no current row or
        /// it comes from a table other than KPAbsenc.
        /// </summary>
        private KPEKPDataSet.KPAbsencRow WybranyWiersz
        {
            get
            {
                KPEKPDataSet.KPAbsencRow ret = null;
                if (bindingsource_XKOP_Table1.Current != null && ((DataRowView)bindingsource_XKOP_Table1.Current).Row.Table.TableName.ToUpper() == "KPABSENC")
                {
                    ret = (KPEKPDataSet.KPAbsencRow)((DataRowView)bindingsource_XKOP_Table1.Current).Row;
                }
                return ret;
            }
        }


        /// <summary> 
        /// Funkcja przekształca aktualny wiersz danych w obiekt klasy KPAbsenc.
        /// Zwraca true jeżeli wszystko się udało i false jeżeli sie nie udalo przekształcić
        /// wiersza danych na obiekt odpowienidiej klasy.
        /// </summary>
        private bool PrzeksztalcenieDoObiektuDziedzinowej()
        {
            // Needs a selected row in the grid of the current tab. On success it fills
            // wartosciBiezace.kpabsenc; on failure it shows a message and returns false.
            if (tabGrid.SelectedTab == tabpageWnioski)
            {
                if (gridWnioski._BiezacyRekordIndeks < 0)
                {
                    OknaDialogowe.AsteriskSzablon(KomunikatyGARMETOR.XKP.XKP015("REJESTR WNIOSKÓW"));
                    return false;
                }
            }
            else
            {
                if (gridAbsencje._BiezacyRekordIndeks < 0)
                {
                    OknaDialogowe.AsteriskSzablon(KomunikatyGARMETOR.XKP.XKP015("REJESTR ABSENCJI"));
                    return false;
                }
            }
            DataRow row = null;
            // Cleared first, so a failed conversion does not leave an older absence to be acted
            // on.
            wartosciBiezace.kpabsenc = null;
            try
            {
                row = ((DataRowView)bindingsource_XKOP_Table1.Current).Row;
                if (row == null) return false;
            }
            catch
            {
                return false;
            }

            try
            {
                // Conversion errors become a message naming either a request or an absence,
                // depending on the tab.
                wartosciBiezace.kpabsenc = KPAbsenc.DataRow2KPAbsenc(row);
            }
            catch
            {
                if (tabGrid.SelectedTab == tabpageWnioski)
                {
                    OknaDialogowe.ErrorSzablon(KomunikatyKP.KP.KP003("WNIOSEK O UDZIELENIE ABSENCJI"));
                    return false;
                }
                else
                {
                    OknaDialogowe.ErrorSzablon(KomunikatyKP.KP.KP003("ABSENCJA"));
                    return false;
                }
            }
            return true;
        }

        #endregion


        /// <summary>
        /// Kontrolki są aktywne gdy umowa i absencja są wybrane.
        /// </summary>
        private void KontrolkiEnableDisable()
        {
            // The absence code test uses the dictionary value, so typed text that does not resolve
            // to an entry disables the panels.
            if (wartosciBiezace.kpkupic == null || absencjaProstySlownik.Wartosc == null)
            {
                panelPrzyciski.Enabled = panelOpis.Enabled = false;
            }
            else
            {
                panelPrzyciski.Enabled = panelOpis.Enabled = true;
            }

            //wydruk
            btnDrukuj.Enabled = panelPrzyciski.Enabled || tabGrid.SelectedTab == tabpageWszystkieAbsencje;
        }

        #region OdswiezInformacjeOLimicie

        /// <summary>
        /// Metoda odswieza informacje o limicie przez odczytanie z bazy, lub ustawienie na zero, gdy brak danych.
        /// </summary>
        private void OdswiezInformacjeOLimicie()
        {
            // ustawianie parametrow do odczytania limitow
            string grupaRodzaj = " "; // grupa z kcp, lub item z ctrl'a w ugurowej wersji.
            // Without a contract, a blank group and "P" are passed to the limit lookup.
            string podstDodat = "P";
            if (warunkiumowyPanel.RefWybranaOsobaUmowa != null && warunkiumowyPanel.RefWybranaOsobaUmowa.RefKPKUPiC != null)
            {
                grupaRodzaj = warunkiumowyPanel.RefWybranaOsobaUmowa.RefKPKUPiC.typUmowy.ToString();
                podstDodat = warunkiumowyPanel.RefWybranaOsobaUmowa.RefKPKUPiC.podstDodat.ToString();
            }

            // With no valid absence code, the limit state and the group box are cleared instead of
            // read.
            XSlSkPl absencja = absencjaProstySlownik.Wartosc as XSlSkPl;
            if (absencja == null)
            {
                Zerowanie_LimitAbsStan();
                return;
            }

            // The group box reads the limit for the person, contract group, basic/additional flag,
            // absence code and year, and returns the state that the add and change calls use.
            refKPLimitAbsStan = groupboxKPLimitAbsStan.OdswiezInformacjeOLimicie(
                WybranaOsoba.NrEwid,
                grupaRodzaj,
                podstDodat,
                absencja.kodSkl,
                Convert.ToInt32(rokNumeric.Value),
                referencjaCtrl.RefCtrlKPZATR_LIMITYABS);
        }

        /// <summary>
        /// Handles the static modification events, which can be raised from other windows and other
        /// threads.
        /// </summary>
        private void OdswiezInformacjeOLimicie_Handler(object sender, EventArgs e)
        {
            // Events from another thread are marshalled onto the form's thread, and the disposed
            // check is repeated there because the form can close before the call runs.
            if (InvokeRequired)
            {
                Invoke(new Action(() =>
                {
                    if (IsDisposed) return;

                    OdswiezInformacjeOLimicie();
                    ButtonDopiszEnableDisable();
                }));

                return;
            }

            // W przypadku gdy okno jest zrodlem zdarzenia powoduje tworzenie sie nowego
            //contextu do obslugi zdarzenia podczas subskrybowania.
            if (IsDisposed) return;

            OdswiezInformacjeOLimicie();
            ButtonDopiszEnableDisable();
        }

        /// <summary>
        /// Empties the allowed and remaining limits, resets the used limit to a new object, and
        /// clears the group box display.
        /// </summary>
        private void Zerowanie_LimitAbsStan()
        {
            refKPLimitAbsStan.LimitPrzyslugujacy = null;
            refKPLimitAbsStan.LimitPozostaly = null;
            refKPLimitAbsStan.LimitWykorzystany = new KPLimitAbsencji();

            groupboxKPLimitAbsStan.UstawPusteKPLimitAbsStan();
        }

        #endregion OdswiezInformacjeOLimicie


        #region public void OtworzOknoDoEdycji(Form oknowywolujace)

        /// <summary>
        /// Metoda do otwierania okna w trybie edycji.
        /// </summary>
        public override void OtworzOknoDoEdycji(Form oknowywolujace)
        {
            // Loads the person first so that the contract exists before the mode, selection and
            // permissions are set.
            WczytanieDanychWybranejOsoby();

            TrybPracyOkna = TrybPracyOknaEnum.Edycja;

            // Called directly because the form may still be hidden, and WarunkiSelekcji_Changed
            // skips hidden forms.
            WarunkiSelekcji();

            //uprawnienia
            SetUprawnienia();

            //menu
            if (MainMenuStrip != null)
            {
                //operacja laczenia menu
                if (MainMenuStrip.AllowMerge)
                {
                    // Merges the calling window's menu into this form's menu.
                    ToolStripManager.Merge(oknowywolujace.MainMenuStrip, MainMenuStrip);
                }
                
                // Turned off after the first open, so opening the form again does not merge the
                // menu a second time.
                MainMenuStrip.AllowMerge = false;
            }

            // An already open form is brought forward instead of shown again.
            if (this.Visible) Activate();
            else Show(oknowywolujace);
        }

        #endregion OtworzOknoDoEdycji(Form oknowywolujace)


        #region ZDARZENIA KONTROLEK

        /// <summary>
        /// Each change to the code clears the grid row and reapplies filters and limits while the
        /// user types.
        /// </summary>
        private void absencjaProstySlownik_OnTextChange(object sender, EventArgs args)
        {
            // Noted before the refresh, which can move focus or selection inside the field.
            Control active = toolStripContainer.ActiveControl;
            // Sets no current row in the grid.
            gridAbsencje.Row = -1;
            WarunkiSelekcji_Changed(sender);

            // If the user was typing, focus returns to the text with the caret at the end, so the
            // next key appends.
            if (active == absencjaProstySlownik)
            {
                absencjaProstySlownik.SelectPoleTekstowe();
                absencjaProstySlownik.SelectPoleTekstowe(absencjaProstySlownik.Text.Length, 0);
            }
        }

        /// <summary>
        /// Opens the absence dictionary help for the billing period that contains 1 January of the
        /// selected year. A missing controller or period shows a message and stops.
        /// </summary>
        private void absencjaProstySlownik_OnSzukajClick(object sender, EventArgs args)
        {
            CtrlXSlSkPl ctrl = referencjaCtrl.Ctrl_XSlSkPl;
            if (ctrl == null)
            {
                OknaDialogowe.AsteriskSzablon(KomunikatyGARMETOR.XKP.XKP001("SŁOWNIKA SYMBOLI ABSENCJI (SKŁADNIKÓW PŁAC)"));
                return;
            }

            DateTime dataStart = new DateTime(Convert.ToInt32(rokNumeric.Value), 1, 1);

            OkresObrachKP okresObrach = ctrl.OkresyObrachKP.WybierzOkresObrachNaDzien(dataStart);
            if (okresObrach == null)
            {
                OknaDialogowe.AsteriskSzablon(KomunikatyGARMETOR.XKP.XKP037(dataStart));
                return;
            }

            XSlSkPl dajSlowniki = ctrl.WywolaniePomocAbsencje(okresObrach.IdOkresO, absencjaProstySlownik.Wartosc as XSlSkPl, this);
            if (dajSlowniki != null)
            {
                // Setting the text raises OnTextChange, which reapplies the selection for the
                // chosen code.
                absencjaProstySlownik.Text = dajSlowniki.kodSkl;
            }
        }

        /// <summary>
        /// Cancels a settled absence after a confirmation. The service-period rebuild runs even
        /// when the cancel fails, and each failure gets its own message.
        /// </summary>
        private void Button_AnulujClick(object sender, EventArgs e)
        {
            // to działa tylko dla okna KPEKP_ABSENC zatem nie potrzebujemy sprawdzenia typu okna

            if (!PrzeksztalcenieDoObiektuDziedzinowej()) return;

            if (MessageBox.Show("Absencja już rozliczona w liście płac. Czy na pewno chcesz anulować?", "Anulowanie absencji", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
            try
            {
                Testy.IoC.DajObiekt<ICntrlAbsencje>().DajWierszAbsencji( wartosciBiezace.kpabsenc.nrEwid.Value, KPEnumParser.DajTypUmowy(wartosciBiezace.kpabsenc.typUmowy.Value.ToString()), wartosciBiezace.kpabsenc.nrAbsencji.Value);
                referencjaCtrl.Wywolanie_Anuluj(this, wartosciBiezace.kpabsenc);
            }
            catch (Exception ex)
            {
                OknaDialogowe.ErrorSzablon(KomunikatyGARMETOR.XKP.XKP030("ANULOWANIE ZAPISU ABSENCJI"), "Anulowanie absencji", ex);
            }
            try
            { 
                // The service rebuild runs even when the cancel failed, and any error from it is
                // reported to the user.
                LadujStazAbsencje(absencjaProstySlownik.Text);
            }
            catch (Exception ex)
            {
                OknaDialogowe.ErrorSzablon(string.Concat("Wystąpił błąd przy aktualizacji stażu: ", ex.Message), "Aktualizacja stażu", ex);
            }
        }

        /// <summary>
        /// Adds an absence within the limit; the last argument false marks a normal add.
        /// </summary>
        private void Button_DopiszClick(object sender, EventArgs e)
        {
            try
            {
                // The controller receives the year, typed code, limit state and contract; the
                // service rebuild below runs whether or not this call succeeds.
                referencjaCtrl.Wywolanie_Dopisz(this, Convert.ToInt32(rokNumeric.Value), absencjaProstySlownik.Text, refKPLimitAbsStan,
                    wartosciBiezace.kpkupic, false);
            }
            catch (Exception ex)
            {
                OknaDialogowe.ErrorSzablon(string.Concat("Wystąpił błąd przy dopisywaniu absencji: ", ex.Message), "Dopisywanie absencji", ex);
            }
            try
            {
                LadujStazAbsencje(absencjaProstySlownik.Text);
            }
            catch (Exception ex)
            {
                OknaDialogowe.ErrorSzablon(string.Concat("Wystąpił błąd przy aktualizacji stażu: ", ex.Message), "Aktualizacja stażu", ex);
            }
        }

        /// <summary>
        /// Changes the selected absence, but only one that starts in the selected year.
        /// </summary>
        private void Button_ZmienClick(object sender, EventArgs e)
        {
            try
            {
                if (PrzeksztalcenieDoObiektuDziedzinowej())
                {
                    // Example: with year Y selected, an absence starting in Y-1 is refused with a
                    // warning and nothing is changed.
                    if (wartosciBiezace.kpabsenc.dataOd.Value.Year != Convert.ToInt32(rokNumeric.Value))
                    {
                        MessageBox.Show("Można zmieniać absencje tylko z wybranego roku. Aby kontynuowac zmień rok.", "Modyfikacja absencji", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }

                    referencjaCtrl.Wywolanie_Zmien(this, Convert.ToInt32(rokNumeric.Value), wartosciBiezace.kpabsenc, refKPLimitAbsStan,
                        wartosciBiezace.kpkupic);
                }
            }
            catch (Exception ex)
            {
                OknaDialogowe.ErrorSzablon(string.Concat("Wystąpił błąd przy zmianie absencji: ", ex.Message), "Zmiana absencji", ex);
            }
            try
            {
                LadujStazAbsencje(absencjaProstySlownik.Text);
            }
            catch (Exception ex)
            {
                OknaDialogowe.ErrorSzablon(string.Concat("Wystąpił błąd przy aktualizacji stażu: ", ex.Message), "Aktualizacja stażu", ex);
            }
        }

        /// <summary>
        /// Deletes the selected absence after the year check and a confirmation, then rebuilds
        /// service periods.
        /// </summary>
        private void Button_UsunClick(object sender, EventArgs e)
        {
            if (!PrzeksztalcenieDoObiektuDziedzinowej()) return;

            if (wartosciBiezace.kpabsenc.dataOd.Value.Year != Convert.ToInt32(rokNumeric.Value))
            {
                MessageBox.Show("Można usunąć absencje tylko z wybranego roku. Aby kontynuowac zmień rok.", "Usuwanie absencji", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            if (OknaDialogowe.QuestionSzablon("Czy usunąć wskazany okres absencji ?") != DialogResult.Yes) return;
            try
            {
                // Fetches the absence record again by person, contract type and number, and passes
                // that record to the controller instead of the one converted from the grid.
                KPAbsenc temp = Testy.IoC.DajObiekt<ICntrlAbsencje>().DajWierszAbsencji(wartosciBiezace.kpabsenc.nrEwid.Value, KPEnumParser.DajTypUmowy(wartosciBiezace.kpabsenc.typUmowy.Value.ToString()), wartosciBiezace.kpabsenc.nrAbsencji.Value);
                referencjaCtrl.Wywolanie_Usun(this, temp);
            }
            catch (Exception ex)
            {
                OknaDialogowe.ErrorSzablon(string.Concat("Wystąpił błąd przy usuwaniu absencji: ", ex.Message), "Usuwanie absencji", ex);
            }
            try
            {
                LadujStazAbsencje(absencjaProstySlownik.Text);
            }
            catch (Exception ex)
            {
                OknaDialogowe.ErrorSzablon(string.Concat("Wystąpił błąd przy aktualizacji stażu: ", ex.Message), "Aktualizacja stażu", ex);
            }
        }

        /// <summary>
        /// Opens the leave plan window through the controller; the button is visible only on the
        /// requests tab.
        /// </summary>
        private void btnPlanUrlopu_Click(object sender, EventArgs e)
        {
            this.referencjaCtrl.RefCtrlKPEKP.WywolanieKPEKP_PLANURLOPU(this);
        }

        /// <summary>
        /// Shows the last change date and the operator description for the current absence, or
        /// "(brak)" when no absence row is current.
        /// </summary>
        private void bindingsource_XKOP_Table1_CurrentChanged(object sender, EventArgs e)
        {
            KPEKPDataSet.KPAbsencRow row = WybranyWiersz;

            if (row != null)
            {
                statusDataAktualizacji.Text = row.DataCzas.ToShortDateString();
                statusOperator.Text = uprawnienia.DajOpisUzytkownika(row.Oper);
            }
            else
            {
                statusDataAktualizacji.Text = "(brak)";
                statusOperator.Text = "(brak)";
            }
        }

        /// <summary>
        /// Fills the status bar once when the form is first shown, before any row change.
        /// </summary>
        private void KPEKP_ABSENC_Shown(object sender, EventArgs e)
        {
            bindingsource_XKOP_Table1_CurrentChanged(bindingsource_XKOP_Table1, EventArgs.Empty);
        }

        /// <summary>
        /// Builds the printout for the person and year.
        /// </summary>
        private void btnDrukuj_Click(object sender, EventArgs e)
        {
            try
            {
                string kodAbsencji = "";
                // On the all-absences tab, or with no code chosen, the code stays empty.
                if (tabGrid.SelectedTab != tabpageWszystkieAbsencje &&
                    absencjaProstySlownik.Wartosc != null)
                {
                    kodAbsencji = absencjaProstySlownik.Wartosc.I_DajKlucz();
                }

                string panel = WybranaOsoba.SymbolXNagObEw;

                string name = ((XKOPBase)this.referencjaCtrl.XKop).nazwisko + " "
                              + ((XKOPBase)this.referencjaCtrl.XKop).imie1;

                // The person number is taken from the bound text box; text that is not a number
                // throws and is reported by the catch below.
                new KPEKP_Absencje_Druk(uprawnienia, panel, Convert.ToInt32(nrewidTextBox.Text), Convert.ToInt32(rokNumeric.Value), name, kodAbsencji, this);
            }
            catch (Exception ex)
            {
                OknaDialogowe.ErrorSzablon("Wystąpił błąd przy tworzeniu wydruku.", "Błąd!", ex);
            }
        }

        /// <summary>
        /// Same as a normal add but with the flag true, so the controller adds the absence over the
        /// limit; the button is visible only when ButtonDopiszEnableDisable finds the limit
        /// exhausted.
        /// </summary>
        private void buttonDopiszPonadLimit_Click(object sender, EventArgs e)
        {
            try
            {
                referencjaCtrl.Wywolanie_Dopisz(this, Convert.ToInt32(rokNumeric.Value), absencjaProstySlownik.Text, refKPLimitAbsStan,
                    wartosciBiezace.kpkupic, true);
            }
            catch (Exception ex)
            {
                OknaDialogowe.ErrorSzablon(string.Concat("Wystąpił błąd przy dopisywaniu absencji: ", ex.Message), "Dopisywanie absencji", ex);
            }
            try
            {
                LadujStazAbsencje(absencjaProstySlownik.Text);
            }
            catch (Exception ex)
            {
                OknaDialogowe.ErrorSzablon(string.Concat("Wystąpił błąd przy aktualizacji stażu: ", ex.Message), "Aktualizacja stażu", ex);
            }
        }
        #endregion ZDARZENIA KONTROLEK


        #region Kod projektanta

        /// <summary>
        /// Container that owns the binding sources and tooltip, released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private BindingSource bindingsource_Table1_Table2;
        /// <summary>
        /// The one source behind both grids: its filter changes per tab and its CurrentChanged
        /// updates the status bar.
        /// </summary>
        private BindingSource bindingsource_XKOP_Table1;
        private ToolTip toolTip;
        private BindingSource bindingsourceXKOP;
        private Panel panelPrzyciski;
        private FilterCheckBox filterCheckBox;
        private StatusStrip statusStrip;
        private ToolStripStatusLabel statusDataAktualizacjiOpis;
        private ToolStripStatusLabel statusDataAktualizacji;
        private ToolStripStatusLabel statusOperatorOpis;
        private ToolStripStatusLabel statusOperator;
        private Button buttonUsun;
        private Button buttonZmien;
        private Button buttonDopisz;
        private Label label1;
        private Button buttonAnuluj;
        /// <summary>
        /// Replaced in the constructor by the controller's dataset before any binding is made.
        /// </summary>
        private KPEKPDataSet dataset;
        private Panel panelOpisUmowy;
        private TabControl tabGrid;
        private TabPage tabpageWybranaAbsencja;
        private InfraFlexGrid gridWnioski;
        /// <summary>
        /// Shared by two tab pages and moved between them in tabGrid_SelectedIndexChanged.
        /// </summary>
        private InfraFlexGrid gridAbsencje;
        private TabPage tabpageWnioski;
        private TabPage tabpageWszystkieAbsencje;
        private Panel panelOpis;
        private KPLimitAbsStanGroupBox groupboxKPLimitAbsStan;
        private Panel panelSelekcja;
        private ProstySlownikKontrolka absencjaProstySlownik;
        private Label labelSymbolAbsencji;
        private NumericUpDown rokNumeric;
        private Label labelRok;
        private GroupBox groupboxUmowa;
        private WarunkiUmowyPanel warunkiumowyPanel;
        private Button btnPlanUrlopu;
        private Button button1;
        private Label lblWiekNaPoczatkuRoku;
        private Label umowaZakonczonaLabel;
        private Panel panelDrukuj;
        private Button btnDrukuj;
        private Button buttonDopiszPonadLimit;

        /// <summary>
        /// Releases the components container only on an explicit dispose, then lets the base form
        /// dispose its own parts.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates, positions and wires the controls, then resumes layout. Both grids are placed on
        /// the selected-absence page here; InitControls moves the requests grid to its own page.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(KPEKP_ABSENC));
            this.bindingsource_Table1_Table2 = new BindingSource(this.components);
            this.bindingsource_XKOP_Table1 = new BindingSource(this.components);
            this.toolTip = new ToolTip(this.components);
            this.bindingsourceXKOP = new BindingSource(this.components);
            this.filterCheckBox = new FilterCheckBox();
            this.panelPrzyciski = new Panel();
            this.buttonDopiszPonadLimit = new Button();
            this.buttonAnuluj = new Button();
            this.btnPlanUrlopu = new Button();
            this.buttonUsun = new Button();
            this.buttonZmien = new Button();
            this.buttonDopisz = new Button();
            this.statusStrip = new StatusStrip();
            this.statusDataAktualizacjiOpis = new ToolStripStatusLabel();
            this.statusDataAktualizacji = new ToolStripStatusLabel();
            this.statusOperatorOpis = new ToolStripStatusLabel();
            this.statusOperator = new ToolStripStatusLabel();
            this.label1 = new Label();
            this.dataset = new KPEKPDataSet();
            this.panelOpisUmowy = new Panel();
            this.groupboxUmowa = new GroupBox();
            this.warunkiumowyPanel = new WarunkiUmowyPanel();
            this.panelOpis = new Panel();
            this.groupboxKPLimitAbsStan = new KPLimitAbsStanGroupBox();
            this.panelSelekcja = new Panel();
            this.lblWiekNaPoczatkuRoku = new Label();
            this.absencjaProstySlownik = new ProstySlownikKontrolka();
            this.labelSymbolAbsencji = new Label();
            this.rokNumeric = new NumericUpDown();
            this.labelRok = new Label();
            this.tabGrid = new TabControl();
            this.tabpageWybranaAbsencja = new TabPage();
            this.gridWnioski = new InfraFlexGrid();
            this.gridAbsencje = new InfraFlexGrid();
            this.tabpageWnioski = new TabPage();
            this.tabpageWszystkieAbsencje = new TabPage();
            this.button1 = new Button();
            this.umowaZakonczonaLabel = new Label();
            this.panelDrukuj = new Panel();
            this.btnDrukuj = new Button();
            this.groupNazwiskoImiona.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.panelNazwiskoImiona.SuspendLayout();
            this.panelFormularz.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingsourceWybraneOsoby)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingsource_Table1_Table2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingsource_XKOP_Table1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingsourceXKOP)).BeginInit();
            this.panelPrzyciski.SuspendLayout();
            this.statusStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataset)).BeginInit();
            this.panelOpisUmowy.SuspendLayout();
            this.groupboxUmowa.SuspendLayout();
            this.panelOpis.SuspendLayout();
            this.panelSelekcja.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rokNumeric)).BeginInit();
            this.tabGrid.SuspendLayout();
            this.tabpageWybranaAbsencja.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridWnioski)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridAbsencje)).BeginInit();
            this.panelDrukuj.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupNazwiskoImiona
            // 
            this.groupNazwiskoImiona.Controls.Add(this.umowaZakonczonaLabel);
            this.groupNazwiskoImiona.Dock = DockStyle.Top;
            this.groupNazwiskoImiona.Size = new Size(725, 103);
            this.groupNazwiskoImiona.Controls.SetChildIndex(this.labelNazwisko, 0);
            this.groupNazwiskoImiona.Controls.SetChildIndex(this.umowaZakonczonaLabel, 0);
            this.groupNazwiskoImiona.Controls.SetChildIndex(this.labelImiona, 0);
            this.groupNazwiskoImiona.Controls.SetChildIndex(this.labelNrEwid, 0);
            this.groupNazwiskoImiona.Controls.SetChildIndex(this.nrewidTextBox, 0);
            this.groupNazwiskoImiona.Controls.SetChildIndex(this.nazwiskoTextBox, 0);
            this.groupNazwiskoImiona.Controls.SetChildIndex(this.imie1TextBox, 0);
            this.groupNazwiskoImiona.Controls.SetChildIndex(this.imie2TextBox, 0);
            // 
            // toolStripContainer
            // 
            this.toolStripContainer.BottomToolStripPanelVisible = true;
            // 
            // toolStripContainer.ContentPanel
            // 
            this.toolStripContainer.ContentPanel.Controls.Add(this.statusStrip);
            this.toolStripContainer.ContentPanel.Size = new Size(725, 594);
            this.toolStripContainer.LeftToolStripPanelVisible = true;
            this.toolStripContainer.RightToolStripPanelVisible = true;
            this.toolStripContainer.Size = new Size(725, 644);
            this.toolStripContainer.TopToolStripPanelVisible = true;
            // 
            // panelNazwiskoImiona
            // 
            this.panelNazwiskoImiona.Size = new Size(725, 103);
            // 
            // panelFormularz
            // 
            this.panelFormularz.Controls.Add(this.tabGrid);
            this.panelFormularz.Controls.Add(this.panelDrukuj);
            this.panelFormularz.Controls.Add(this.panelOpis);
            this.panelFormularz.Controls.Add(this.panelSelekcja);
            this.panelFormularz.Controls.Add(this.panelOpisUmowy);
            this.panelFormularz.Controls.Add(this.panelPrzyciski);
            this.panelFormularz.Location = new Point(0, 103);
            this.panelFormularz.Size = new Size(725, 469);
            this.panelFormularz.Controls.SetChildIndex(this.panelPrzyciski, 0);
            this.panelFormularz.Controls.SetChildIndex(this.infraFormExtender, 0);
            this.panelFormularz.Controls.SetChildIndex(this.panelOpisUmowy, 0);
            this.panelFormularz.Controls.SetChildIndex(this.panelSelekcja, 0);
            this.panelFormularz.Controls.SetChildIndex(this.panelOpis, 0);
            this.panelFormularz.Controls.SetChildIndex(this.panelDrukuj, 0);
            this.panelFormularz.Controls.SetChildIndex(this.tabGrid, 0);
            // 
            // bindingsource_XKOP_Table1
            // 
            this.bindingsource_XKOP_Table1.CurrentChanged += new EventHandler(this.bindingsource_XKOP_Table1_CurrentChanged);
            // 
            // filterCheckBox
            // 
            this.filterCheckBox.AutoSize = true;
            this.filterCheckBox.Grid = null;
            this.filterCheckBox.Location = new Point(16, 13);
            this.filterCheckBox.Name = "filterCheckBox";
            this.filterCheckBox.Size = new Size(110, 17);
            this.filterCheckBox.TabIndex = 0;
            this.filterCheckBox.TabStop = false;
            this.filterCheckBox.Text = "włącz/wyłącz filtr";
            this.filterCheckBox.UseVisualStyleBackColor = true;
            // 
            // panelPrzyciski
            // 
            this.panelPrzyciski.Controls.Add(this.buttonDopiszPonadLimit);
            this.panelPrzyciski.Controls.Add(this.buttonAnuluj);
            this.panelPrzyciski.Controls.Add(this.btnPlanUrlopu);
            this.panelPrzyciski.Controls.Add(this.buttonUsun);
            this.panelPrzyciski.Controls.Add(this.buttonZmien);
            this.panelPrzyciski.Controls.Add(this.buttonDopisz);
            this.panelPrzyciski.Controls.Add(this.filterCheckBox);
            this.panelPrzyciski.Dock = DockStyle.Bottom;
            this.panelPrzyciski.Location = new Point(0, 428);
            this.panelPrzyciski.Name = "panelPrzyciski";
            this.panelPrzyciski.Size = new Size(725, 41);
            this.panelPrzyciski.TabIndex = 1;
            // 
            // buttonDopiszPonadLimit
            // 
            this.buttonDopiszPonadLimit.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.buttonDopiszPonadLimit.Image = Resources.Dopisywanie;
            this.buttonDopiszPonadLimit.ImageAlign = ContentAlignment.MiddleRight;
            this.buttonDopiszPonadLimit.Location = new Point(125, 9);
            this.buttonDopiszPonadLimit.Name = "buttonDopiszPonadLimit";
            this.buttonDopiszPonadLimit.Size = new Size(122, 23);
            this.buttonDopiszPonadLimit.TabIndex = 8;
            this.buttonDopiszPonadLimit.Text = "Dopisz ponad &limit";
            this.buttonDopiszPonadLimit.TextAlign = ContentAlignment.MiddleLeft;
            this.buttonDopiszPonadLimit.UseVisualStyleBackColor = true;
            this.buttonDopiszPonadLimit.Visible = false;
            // 
            // buttonAnuluj
            // 
            this.buttonAnuluj.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.buttonAnuluj.Image = Resources.button_Anuluj;
            this.buttonAnuluj.ImageAlign = ContentAlignment.MiddleRight;
            this.buttonAnuluj.Location = new Point(602, 9);
            this.buttonAnuluj.Name = "buttonAnuluj";
            this.buttonAnuluj.Size = new Size(111, 23);
            this.buttonAnuluj.TabIndex = 7;
            this.buttonAnuluj.Text = "&Anuluj absencję";
            this.buttonAnuluj.UseVisualStyleBackColor = true;
            // 
            // btnPlanUrlopu
            // 
            this.btnPlanUrlopu.Image = Resources.plan;
            this.btnPlanUrlopu.ImageAlign = ContentAlignment.MiddleRight;
            this.btnPlanUrlopu.Location = new Point(253, 9);
            this.btnPlanUrlopu.Name = "btnPlanUrlopu";
            this.btnPlanUrlopu.Size = new Size(100, 23);
            this.btnPlanUrlopu.TabIndex = 3;
            this.btnPlanUrlopu.Text = "&Plan urlopu";
            this.btnPlanUrlopu.UseVisualStyleBackColor = true;
            this.btnPlanUrlopu.Visible = false;
            this.btnPlanUrlopu.Click += new EventHandler(this.btnPlanUrlopu_Click);
            // 
            // buttonUsun
            // 
            this.buttonUsun.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.buttonUsun.Image = Resources.Usuwanie;
            this.buttonUsun.ImageAlign = ContentAlignment.MiddleRight;
            this.buttonUsun.Location = new Point(521, 9);
            this.buttonUsun.Name = "buttonUsun";
            this.buttonUsun.Size = new Size(75, 23);
            this.buttonUsun.TabIndex = 6;
            this.buttonUsun.Text = "&Usuń";
            this.buttonUsun.UseVisualStyleBackColor = true;
            // 
            // buttonZmien
            // 
            this.buttonZmien.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.buttonZmien.Image = Resources.Modyfikacja;
            this.buttonZmien.ImageAlign = ContentAlignment.MiddleRight;
            this.buttonZmien.Location = new Point(440, 9);
            this.buttonZmien.Name = "buttonZmien";
            this.buttonZmien.Size = new Size(75, 23);
            this.buttonZmien.TabIndex = 5;
            this.buttonZmien.Text = "&Zmień";
            this.buttonZmien.UseVisualStyleBackColor = true;
            // 
            // buttonDopisz
            // 
            this.buttonDopisz.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.buttonDopisz.Image = Resources.Dopisywanie;
            this.buttonDopisz.ImageAlign = ContentAlignment.MiddleRight;
            this.buttonDopisz.Location = new Point(359, 9);
            this.buttonDopisz.Name = "buttonDopisz";
            this.buttonDopisz.Size = new Size(75, 23);
            this.buttonDopisz.TabIndex = 4;
            this.buttonDopisz.Text = "&Dopisz";
            this.buttonDopisz.UseVisualStyleBackColor = true;
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new ToolStripItem[] {
            this.statusDataAktualizacjiOpis,
            this.statusDataAktualizacji,
            this.statusOperatorOpis,
            this.statusOperator});
            this.statusStrip.Location = new Point(0, 572);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new Size(725, 22);
            this.statusStrip.TabIndex = 5;
            this.statusStrip.Text = "statusStrip";
            // 
            // statusDataAktualizacjiOpis
            // 
            this.statusDataAktualizacjiOpis.Name = "statusDataAktualizacjiOpis";
            this.statusDataAktualizacjiOpis.Size = new Size(143, 17);
            this.statusDataAktualizacjiOpis.Text = "Data ostatniej aktualizacji:";
            // 
            // statusDataAktualizacji
            // 
            this.statusDataAktualizacji.Name = "statusDataAktualizacji";
            this.statusDataAktualizacji.Size = new Size(122, 17);
            this.statusDataAktualizacji.Text = "statusDataAktualizacji";
            // 
            // statusOperatorOpis
            // 
            this.statusOperatorOpis.Name = "statusOperatorOpis";
            this.statusOperatorOpis.Size = new Size(72, 17);
            this.statusOperatorOpis.Text = "Wprowadził:";
            // 
            // statusOperator
            // 
            this.statusOperator.Name = "statusOperator";
            this.statusOperator.Size = new Size(85, 17);
            this.statusOperator.Text = "statusOperator";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(77, 9);
            this.label1.Name = "label1";
            this.label1.Size = new Size(22, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "rok";
            // 
            // dataset
            // 
            this.dataset.DataSetName = "KPEKPDataSet";
            this.dataset.SchemaSerializationMode = SchemaSerializationMode.IncludeSchema;
            // 
            // panelOpisUmowy
            // 
            this.panelOpisUmowy.Controls.Add(this.groupboxUmowa);
            this.panelOpisUmowy.Dock = DockStyle.Top;
            this.panelOpisUmowy.Location = new Point(0, 0);
            this.panelOpisUmowy.Name = "panelOpisUmowy";
            this.panelOpisUmowy.Size = new Size(725, 62);
            this.panelOpisUmowy.TabIndex = 10;
            // 
            // groupboxUmowa
            // 
            this.groupboxUmowa.Controls.Add(this.warunkiumowyPanel);
            this.groupboxUmowa.Dock = DockStyle.Fill;
            this.groupboxUmowa.Location = new Point(0, 0);
            this.groupboxUmowa.Name = "groupboxUmowa";
            this.groupboxUmowa.Size = new Size(725, 62);
            this.groupboxUmowa.TabIndex = 1;
            this.groupboxUmowa.TabStop = false;
            this.groupboxUmowa.Text = "Wybrana umowa";
            // 
            // warunkiumowyPanel
            // 
            this.warunkiumowyPanel.AllowMessage_NieWskazanoUmowy = true;
            this.warunkiumowyPanel.Dock = DockStyle.Fill;
            this.warunkiumowyPanel.Location = new Point(3, 16);
            this.warunkiumowyPanel.Name = "warunkiumowyPanel";
            this.warunkiumowyPanel.Size = new Size(719, 43);
            this.warunkiumowyPanel.TabIndex = 0;
            // 
            // panelOpis
            // 
            this.panelOpis.Controls.Add(this.groupboxKPLimitAbsStan);
            this.panelOpis.Dock = DockStyle.Top;
            this.panelOpis.Location = new Point(0, 111);
            this.panelOpis.Name = "panelOpis";
            this.panelOpis.Size = new Size(725, 102);
            this.panelOpis.TabIndex = 13;
            // 
            // groupboxKPLimitAbsStan
            // 
            this.groupboxKPLimitAbsStan.Dock = DockStyle.Fill;
            this.groupboxKPLimitAbsStan.Location = new Point(0, 0);
            this.groupboxKPLimitAbsStan.Name = "groupboxKPLimitAbsStan";
            this.groupboxKPLimitAbsStan.Size = new Size(725, 102);
            this.groupboxKPLimitAbsStan.TabIndex = 0;
            // 
            // panelSelekcja
            // 
            this.panelSelekcja.Controls.Add(this.lblWiekNaPoczatkuRoku);
            this.panelSelekcja.Controls.Add(this.absencjaProstySlownik);
            this.panelSelekcja.Controls.Add(this.labelSymbolAbsencji);
            this.panelSelekcja.Controls.Add(this.rokNumeric);
            this.panelSelekcja.Controls.Add(this.labelRok);
            this.panelSelekcja.Dock = DockStyle.Top;
            this.panelSelekcja.Location = new Point(0, 62);
            this.panelSelekcja.Name = "panelSelekcja";
            this.panelSelekcja.Size = new Size(725, 49);
            this.panelSelekcja.TabIndex = 12;
            // 
            // lblWiekNaPoczatkuRoku
            // 
            this.lblWiekNaPoczatkuRoku.AutoSize = true;
            this.lblWiekNaPoczatkuRoku.Location = new Point(47, 29);
            this.lblWiekNaPoczatkuRoku.Name = "lblWiekNaPoczatkuRoku";
            this.lblWiekNaPoczatkuRoku.Size = new Size(118, 13);
            this.lblWiekNaPoczatkuRoku.TabIndex = 5;
            this.lblWiekNaPoczatkuRoku.Text = "Wiek na dzień {0} = {1}";
            // 
            // absencjaProstySlownik
            // 
            this.absencjaProstySlownik._MaskaInfra = false;
            this.absencjaProstySlownik.CharacterCasing = CharacterCasing.Normal;
            this.absencjaProstySlownik.CzlonPo = "";
            this.absencjaProstySlownik.CzlonPrzed = "";
            this.absencjaProstySlownik.EditMask = null;
            this.absencjaProstySlownik.EditorBackColor = SystemColors.Window;
            this.absencjaProstySlownik.KlasaDziedzinowa = "Infra.GarmeTor.XSlSkPl";
            this.absencjaProstySlownik.Location = new Point(219, 5);
            this.absencjaProstySlownik.MaxLength = 8;
            this.absencjaProstySlownik.Name = "absencjaProstySlownik";
            this.absencjaProstySlownik.NullText = null;
            this.absencjaProstySlownik.PlikDLL = "garmetor.dll";
            this.absencjaProstySlownik.Size = new Size(471, 20);
            this.absencjaProstySlownik.StosunekDlugosci = 3M;
            this.absencjaProstySlownik.StronaBledow = StronaWyswietlania.Prawa;
            this.absencjaProstySlownik.StronaOpisu = StronaWyswietlania.Prawa;
            this.absencjaProstySlownik.TabIndex = 4;
            this.absencjaProstySlownik.TylkoPoprawne = false;
            this.absencjaProstySlownik.Wartosc = null;
            this.absencjaProstySlownik.Wymagane = false;
            // 
            // labelSymbolAbsencji
            // 
            this.labelSymbolAbsencji.AutoSize = true;
            this.labelSymbolAbsencji.Location = new Point(132, 7);
            this.labelSymbolAbsencji.Name = "labelSymbolAbsencji";
            this.labelSymbolAbsencji.Size = new Size(86, 13);
            this.labelSymbolAbsencji.TabIndex = 3;
            this.labelSymbolAbsencji.Text = "Symbol absencji:";
            // 
            // rokNumeric
            // 
            this.rokNumeric.Location = new Point(50, 5);
            this.rokNumeric.Name = "rokNumeric";
            this.rokNumeric.Size = new Size(76, 20);
            this.rokNumeric.TabIndex = 2;
            // 
            // labelRok
            // 
            this.labelRok.AutoSize = true;
            this.labelRok.Location = new Point(13, 7);
            this.labelRok.Name = "labelRok";
            this.labelRok.Size = new Size(30, 13);
            this.labelRok.TabIndex = 1;
            this.labelRok.Text = "Rok:";
            // 
            // tabGrid
            // 
            this.tabGrid.Controls.Add(this.tabpageWybranaAbsencja);
            this.tabGrid.Controls.Add(this.tabpageWnioski);
            this.tabGrid.Controls.Add(this.tabpageWszystkieAbsencje);
            this.tabGrid.Dock = DockStyle.Fill;
            this.tabGrid.Location = new Point(0, 213);
            this.tabGrid.Name = "tabGrid";
            this.tabGrid.SelectedIndex = 0;
            this.tabGrid.Size = new Size(725, 183);
            this.tabGrid.TabIndex = 14;
            // 
            // tabpageWybranaAbsencja
            // 
            this.tabpageWybranaAbsencja.Controls.Add(this.gridWnioski);
            this.tabpageWybranaAbsencja.Controls.Add(this.gridAbsencje);
            this.tabpageWybranaAbsencja.Location = new Point(4, 22);
            this.tabpageWybranaAbsencja.Name = "tabpageWybranaAbsencja";
            this.tabpageWybranaAbsencja.Padding = new Padding(3);
            this.tabpageWybranaAbsencja.Size = new Size(717, 157);
            this.tabpageWybranaAbsencja.TabIndex = 0;
            this.tabpageWybranaAbsencja.Text = "Wybrana absencja";
            this.tabpageWybranaAbsencja.UseVisualStyleBackColor = true;
            // 
            // gridWnioski
            // 
            this.gridWnioski.AllowEditing = true;
            this.gridWnioski.AutoSearchDelay = 5D;
            this.gridWnioski.ColumnInfo = resources.GetString("gridWnioski.ColumnInfo");
            this.gridWnioski.ExtendLastCol = false;
            this.gridWnioski.FiltrIgnorujKolumne = null;
            this.gridWnioski.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.gridWnioski.KeyActionEnter = KeyActionEnum.None;
            this.gridWnioski.KeyActionTab = KeyActionEnum.MoveAcrossOut;
            this.gridWnioski.Location = new Point(3, 79);
            this.gridWnioski.Name = "gridWnioski";
            this.gridWnioski.OriginalFilter = "";
            this.gridWnioski.Rows.Count = 14;
            this.gridWnioski.Rows.DefaultSize = 17;
            this.gridWnioski.Rows.Fixed = 2;
            this.gridWnioski.Size = new Size(683, 69);
            this.gridWnioski.StyleInfo = resources.GetString("gridWnioski.StyleInfo");
            this.gridWnioski.TabIndex = 9;
            // 
            // gridAbsencje
            // 
            this.gridAbsencje.AllowEditing = true;
            this.gridAbsencje.AutoSearchDelay = 5D;
            this.gridAbsencje.ColumnInfo = resources.GetString("gridAbsencje.ColumnInfo");
            this.gridAbsencje.FiltrIgnorujKolumne = null;
            this.gridAbsencje.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.gridAbsencje.KeyActionEnter = KeyActionEnum.None;
            this.gridAbsencje.KeyActionTab = KeyActionEnum.MoveAcrossOut;
            this.gridAbsencje.Location = new Point(3, 3);
            this.gridAbsencje.Name = "gridAbsencje";
            this.gridAbsencje.OriginalFilter = "";
            this.gridAbsencje.Rows.DefaultSize = 17;
            this.gridAbsencje.Rows.Fixed = 2;
            this.gridAbsencje.Size = new Size(683, 69);
            this.gridAbsencje.StyleInfo = resources.GetString("gridAbsencje.StyleInfo");
            this.gridAbsencje.TabIndex = 8;
            // 
            // tabpageWnioski
            // 
            this.tabpageWnioski.Location = new Point(4, 22);
            this.tabpageWnioski.Name = "tabpageWnioski";
            this.tabpageWnioski.Padding = new Padding(3);
            this.tabpageWnioski.Size = new Size(524, 137);
            this.tabpageWnioski.TabIndex = 1;
            this.tabpageWnioski.Text = "Wnioski";
            this.tabpageWnioski.UseVisualStyleBackColor = true;
            // 
            // tabpageWszystkieAbsencje
            // 
            this.tabpageWszystkieAbsencje.Location = new Point(4, 22);
            this.tabpageWszystkieAbsencje.Name = "tabpageWszystkieAbsencje";
            this.tabpageWszystkieAbsencje.Padding = new Padding(3);
            this.tabpageWszystkieAbsencje.Size = new Size(524, 137);
            this.tabpageWszystkieAbsencje.TabIndex = 2;
            this.tabpageWszystkieAbsencje.Text = "Wszystkie absencje";
            this.tabpageWszystkieAbsencje.UseVisualStyleBackColor = true;
            // 
            // button1
            // 
            this.button1.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.button1.Location = new Point(618, 9);
            this.button1.Name = "button1";
            this.button1.Size = new Size(75, 23);
            this.button1.TabIndex = 8;
            this.button1.Text = "&Zmień";
            this.button1.UseVisualStyleBackColor = true;
            // 
            // umowaZakonczonaLabel
            // 
            this.umowaZakonczonaLabel.AutoSize = true;
            this.umowaZakonczonaLabel.BackColor = Color.Coral;
            this.umowaZakonczonaLabel.Location = new Point(211, 24);
            this.umowaZakonczonaLabel.Name = "umowaZakonczonaLabel";
            this.umowaZakonczonaLabel.Size = new Size(204, 13);
            this.umowaZakonczonaLabel.TabIndex = 15;
            this.umowaZakonczonaLabel.Text = "Umowa przeterminowana lub zakończona";
            this.umowaZakonczonaLabel.Visible = false;
            // 
            // panelDrukuj
            // 
            this.panelDrukuj.Controls.Add(this.btnDrukuj);
            this.panelDrukuj.Dock = DockStyle.Bottom;
            this.panelDrukuj.Location = new Point(0, 396);
            this.panelDrukuj.Name = "panelDrukuj";
            this.panelDrukuj.Size = new Size(725, 32);
            this.panelDrukuj.TabIndex = 15;
            // 
            // btnDrukuj
            // 
            this.btnDrukuj.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btnDrukuj.Image = Resources.Drukowanie;
            this.btnDrukuj.ImageAlign = ContentAlignment.MiddleRight;
            this.btnDrukuj.Location = new Point(602, 5);
            this.btnDrukuj.Name = "btnDrukuj";
            this.btnDrukuj.Size = new Size(111, 23);
            this.btnDrukuj.TabIndex = 9;
            this.btnDrukuj.Text = "D&rukuj";
            this.btnDrukuj.UseVisualStyleBackColor = true;
            this.btnDrukuj.Click += new EventHandler(this.btnDrukuj_Click);
            // 
            // KPEKP_ABSENC
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.ClientSize = new Size(725, 668);
            this.Name = "KPEKP_ABSENC";
            this.Text = "KPEKP_ABSENC";
            this.Shown += new EventHandler(this.KPEKP_ABSENC_Shown);
            this.groupNazwiskoImiona.ResumeLayout(false);
            this.groupNazwiskoImiona.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ContentPanel.PerformLayout();
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.panelNazwiskoImiona.ResumeLayout(false);
            this.panelFormularz.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bindingsourceWybraneOsoby)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingsource_Table1_Table2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingsource_XKOP_Table1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingsourceXKOP)).EndInit();
            this.panelPrzyciski.ResumeLayout(false);
            this.panelPrzyciski.PerformLayout();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataset)).EndInit();
            this.panelOpisUmowy.ResumeLayout(false);
            this.groupboxUmowa.ResumeLayout(false);
            this.panelOpis.ResumeLayout(false);
            this.panelSelekcja.ResumeLayout(false);
            this.panelSelekcja.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rokNumeric)).EndInit();
            this.tabGrid.ResumeLayout(false);
            this.tabpageWybranaAbsencja.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridWnioski)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridAbsencje)).EndInit();
            this.panelDrukuj.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        /// <summary>
        /// Current values shared by the form's handlers: the absence last converted from the grid
        /// and the contract chosen in the panel.
        /// </summary>
        internal class WartosciBiezace
        {
            private WarunkiUmowyPanel refWarunkiUmowyPanel;

            /// <summary>
            /// Set only by PrzeksztalcenieDoObiektuDziedzinowej, which first clears it, then fills
            /// it on a successful conversion.
            /// </summary>
            public KPAbsenc kpabsenc;

            /// <summary>
            /// Read from the panel on every access; it is null when there is no panel or no chosen
            /// person-contract pair.
            /// </summary>
            public KPKUPiC kpkupic
            {
                get
                {
                    if (refWarunkiUmowyPanel == null || refWarunkiUmowyPanel.RefWybranaOsobaUmowa == null)
                    {
                        return null;
                    }
                    else
                    {
                        return refWarunkiUmowyPanel.RefWybranaOsobaUmowa.RefKPKUPiC;
                    }
                }
            }

            public WartosciBiezace(WarunkiUmowyPanel warunkiumowypanel)
            {
                refWarunkiUmowyPanel = warunkiumowypanel;
            }
        }

    }
}
