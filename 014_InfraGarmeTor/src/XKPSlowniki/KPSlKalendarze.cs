/*
 * A Windows Forms dictionary window for calendar definitions. A grid lists calendar rows from the
 * controller's data set, filtered by the year chosen in rokNumeric, and a tab control shows the
 * selected calendar's characteristics, its daily norms and its schedule. All data access goes
 * through the CtrlKPKalendarze given to the private constructor. Callers create the form with
 * InitKPSlKalendarze, then call either WywolanieInfraMenu for full dictionary handling or Szukaj
 * to pick a calendar and get it back. The form switches between a browse state, where controls are
 * bound read-only to the current row, and an edit state, where bindings are removed, the controls
 * are writable and the grid and year are locked. KontrolkiTrybEDYCJA and KontrolkiTrybDATASHOW
 * switch between the two states. Saving builds KPSlKalen and KPKalenNorRok objects from the
 * controls, writes them through the controller and then mirrors them into the data set.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using System.Linq;
using System.Linq.Expressions;


using System.Xml.Linq;
using System.Data;

using C1.Win.C1TrueDBGrid;

using Infra;
using Infra.Baza;
using Infra.Baza.Adapters;
using Infra.Bezpieczenstwo;
using Infra.Data;
using Infra.Drukowanie;
using Infra.Formy;
using Infra.Parametry;
using Infra.Scheduler;
using Infra.Standardy;
using Infra.UslugiWCF.ModulyWew.UslugiKOPER;
using Infra.UslugiWCF.ModulyWew.UslugiPARPRA;
using Infra.Utils;

using Infra.GarmeTor;
using Infra.GarmeTor.XKP;
using Infra.GarmeTor.XKP.StrukturyDanychKP;
using Infra.GarmeTor.XKP.Pomocnicze;
using Infra.GarmeTor.XKP.Pomocnicze.Flaga;
using Infra.GarmeTor.XKP.Bezpieczenstwo;
using Infra.GarmeTor.XKP.Kalendarze.KPSlKalendarze;
using Infra.GarmeTor.XKP.Kontrolki;
using Infra.GarmeTor.XKPSlowniki;



namespace Infra.GarmeTor.XKPSlowniki
{
    public partial class KPSlKalendarze : Form,  IObslugaWOkresieWywolaniaInfraMenu, IBazowyWywolaniaInfraMenu
    {
        #region ZMIENNE
        /// <summary>
        /// Controller that supplies the data set, operator permissions, the splash dialog and every
        /// save, delete, copy and generate operation; assigned once in the constructor and never
        /// replaced.
        /// </summary>
        private CtrlKPKalendarze refCtrl;

        //referencja do definicji kalendarza zwracana do okna rodzica
        //aby ustalić kalendarz, definicja nie zawsze musi być wpisana do bazy
        private KPSlKalen returnKPSlKalen;

        //referencja do rocznych definicji kalendarza
        private KPKalenNorRok returnKPKalenNorRok;

        //zakres przegladanych danych - obowiazuje gdy nie otworzymy okna jako modalne
        private XOkresy xokres;

        /// <summary>
        /// True from KontrolkiTrybEDYCJA until KontrolkiTrybDATASHOW; tabOpis_Deselecting reads it
        /// to keep the user on the characteristics tab while an edit is open.
        /// </summary>
        private bool kontrolkiTrybEDYCJA;
        /// <summary>
        /// Set for the duration of a copy to a new year, so a second click on the link while the
        /// splash dialog is up returns at once instead of starting another copy.
        /// </summary>
        private bool trwakopiowanie_KompletNowyRok;
        /// <summary>
        /// Norm-period view, created once in the constructor; tabOpis_Selecting adds it to the
        /// norms tab and tabOpis_Deselecting removes it again, so it lives on only one page at a
        /// time.
        /// </summary>
        private KPKalenOkresyView kontrolkaOkresyView;
        /// <summary>
        /// Schedule view, handled like kontrolkaOkresyView but for the schedule tab.
        /// </summary>
        private KPKalenRozkladView kontrolkaRozkladView;
        /// <summary>
        /// Schedule command buttons; they sit in panelRozkladViewButtons, which is visible only
        /// while the schedule tab is selected.
        /// </summary>
        private KPKalenRozkladViewButtons buttonsRozkladView;

        public string zdarzenia = "";
        /// <summary>
        /// Chooses how saving behaves: Modyfikuj makes NoweWartosciCharakterystyka keep the current
        /// calendar number, and Dopisz makes KontrolkiTrybEDYCJA fill defaults and ZapisDanych also
        /// store a norm period. Delete, block and copy reset it to Przegladanie.
        /// </summary>
        private TrybPracyDopiszModyfikujEnum trybPracy = TrybPracyDopiszModyfikujEnum.Przegladanie;
        #endregion

        #region REF'y
        /// <summary>
        /// Passes the controller's operator permissions through; the button visibility and the
        /// Enabled formatters below check the same permissions object.
        /// </summary>
        public Infra.Bezpieczenstwo.Uprawnienia UprawnieniaOperatora
        {
            get
            {
                return refCtrl.UprawnieniaOperatora;
            }
        }
        /// <summary>
        /// Accounting period chosen by UstalOkresObrachunkowy; it stays null when the form is
        /// opened through Szukaj, because only WywolanieInfraMenu sets it.
        /// </summary>
        public XOkresy XOkres
        {
            get
            {
                return xokres;
            }
        }
        /// <summary>
        /// Shared splash dialog from the controller, shown while definitions are copied to a new
        /// year.
        /// </summary>
        private SplashDialog refOknoSplashDialog
        {
            get
            {
                return refCtrl.RefOknoSplashDialog;
            }
        }
        #endregion
        
        
        /// <summary>
        /// Private so that instances come only from InitKPSlKalendarze. InitializeComponent must
        /// run first because every later step uses the designer controls.
        /// </summary>
        private KPSlKalendarze(CtrlKPKalendarze ref_ctrlk)
        {
            InitializeComponent();

            refCtrl = ref_ctrlk;

            // Both tab views get the same controller, so they work on the same data set as the
            // grid.
            kontrolkaOkresyView = new KPKalenOkresyView(ref_ctrlk);
            kontrolkaOkresyView.Dock = DockStyle.Fill;

            kontrolkaRozkladView = new KPKalenRozkladView(ref_ctrlk);
            kontrolkaRozkladView.Dock = DockStyle.Fill;
            
            // Hidden until the schedule tab is selected; tabOpis_Selecting shows it and
            // tabOpis_Deselecting hides it again.
            panelRozkladViewButtons.Visible = false;            
            buttonsRozkladView = new KPKalenRozkladViewButtons();
            panelRozkladViewButtons.Controls.Add(buttonsRozkladView);
            buttonsRozkladView.Dock = DockStyle.Fill;

            // The radio group stays hidden, but UstalOkresObrachunkowy still sets its radios, and
            // the change of aktywnewokresieRadio still re-runs the filter.
            aktywnepozycjeGroup.Visible = false;
            
            // InitDataBindings must come before KontrolkiTrybDATASHOW, because the bindings added
            // there point at bindingSource and bindingSourceKPKalenNorRok, which it wires to the
            // controller's data set.
            InitDataBindings();
            InitKontrolkiDefinicje();
            KontrolkiTrybDATASHOW();
            // Clearing runs after the bindings are added, so the side panel starts with blank
            // values until the form is shown or the current row changes.
            KontrolkiCzyszczenieZawartosci();


            //**WLASCIWOSCI GRIDA
            grid.GroupByAreaVisible = false;
            // The grid is read-only with single-row selection; all edits go through the side-panel
            // controls and the Dopisz and Zmien buttons.
            grid.AllowUpdate = false;
            grid.AllowColSelect = false;
            grid.AllowRowSelect = true;
            grid.EmptyRows = false;
            grid.MaintainRowCurrency = true;
            grid.MultiSelect = MultiSelectEnum.None;
            // The designer leaves this link null; the filter checkbox needs the grid it filters.
            filterCheckBox.Grid = grid;

            //**ZDARZENIA
            rokNumeric.ValueChanged += new EventHandler(rokNumeric_ValueChanged);
            filterCheckBox.Checked = false;
            grid.FilterChange += new EventHandler(gridSkladniki_FilterChange);

            // Each handler below sets CriticalError and ErrorMessage on its event args. Each
            // returns early when its control is read-only, so these checks apply only in the edit
            // state.
            nazwaText._CustomValidation += new ValidateControl(nazwaText__CustomValidation);
            systemczasupracyCombo._CustomValidation += new ValidateControl(systemczasupracyCombo__CustomValidation);
            jednokresuCombo._CustomValidation += new ValidateControl(jednokresuCombo__CustomValidation);
            dlugokresuNumbers._CustomValidation += new ValidateControl(dlugokresuNumbers__CustomValidation);
            dzienwolnyCombo._CustomValidation += new ValidateControl(dzienwolnycykleCombo__CustomValidation);
            normapodstdobXkpMask._CustomValidation += new ValidateControl(normapodstdobXkpMask__CustomValidation);
            normamaxdobXkpMask._CustomValidation += new ValidateControl(normamaxdobXkpMask__CustomValidation);
            normamaxtygXkpMask._CustomValidation += new ValidateControl(normamaxtygXkpMask__CustomValidation);
            normasredtygXkpMask._CustomValidation += new ValidateControl(normasredtygXkpMask__CustomValidation);

            // The copy-to-new-year link; it copies definitions into the year currently shown in
            // rokNumeric.
            linkKopiowanieNowyRok.LinkClicked+=
                new LinkLabelLinkClickedEventHandler(linkKopiowanieNowyRok_LinkClicked);

            // Browse-state buttons. buttonOK confirms a selection, and the others modify the
            // dictionary depending on the selected tab.
            buttonOK.Click += new EventHandler(BtnOk_Click);
			buttonDopisz.Click += new EventHandler(btnDopisz_Click);
			buttonZmien.Click += new EventHandler(btnZmien_Click);
			buttonUsun.Click += new EventHandler(btnUsun_Click);
            buttonBlokuj.Click += new EventHandler(buttonBlokuj_Click);
			buttonKopiuj.Click += new EventHandler(buttonKopiuj_Click);
            // Commands of the schedule view; each handler forwards to kontrolkaRozkladView.
            buttonsRozkladView.buttonCykle.Click += new EventHandler(buttonCykle_Click);
            buttonsRozkladView.buttonGeneruj.Click += new EventHandler(buttonGeneruj_Click);
            buttonsRozkladView.buttonPrzelicz.Click += new EventHandler(buttonPrzelicz_Click);
            buttonsRozkladView.buttonSwieta.Click += new EventHandler(buttonSwieta_Click);

            // Edit-state buttons in panelOKAnuluj; they commit or discard the edit on the current
            // tab.
            buttonEdycjaAnuluj.Click += new EventHandler(buttonAnuluj_Click);
            buttonEdycjaOK.Click += new EventHandler(buttonOK_Click);
                        
            // Keeps returnKPSlKalen and the status strip in step with the grid cursor.
            bindingSource.CurrentChanged += new EventHandler(bindingSource_CurrentChanged);
            // Only one radio is hooked. Both radios share a group box, so checking either one
            // changes this radio's Checked state and raises the event.
            aktywnewokresieRadio.CheckedChanged += new EventHandler(WarunkiFiltrowania_Changed);
            tabOpis.Selecting += new TabControlCancelEventHandler(tabOpis_Selecting);  
            tabOpis.Deselecting += new TabControlCancelEventHandler(tabOpis_Deselecting);
            // Grid focus and cursor sync must wait until the form is actually shown.
            Shown += new EventHandler(KPSlKalendarze_Shown);


            this.infraFormExtender.ExtendForm();            
        }


        /// <summary>
        /// Copies all calendar definitions into the year set in rokNumeric through the controller.
        /// It first requires a current grid row, and the message shown by
        /// PrzeksztalcenieDoKPSlKalen explains why it stops when there is none.
        /// </summary>
        private void linkKopiowanieNowyRok_LinkClicked(object sender,
            LinkLabelLinkClickedEventArgs e)
        {
            if (trwakopiowanie_KompletNowyRok)
            {
                return;
            }
            if (!PrzeksztalcenieDoKPSlKalen())
            {
                return;
            }
            // rokNumeric is limited to 1900..9999 by the designer, so the conversion cannot
            // overflow.
            int rok_dest = Convert.ToInt32(rokNumeric.Value);
            if (OknaDialogowe.QuestionSzablon(
                "Czy skopiować definicje kalendarzy do wskazanego roku " + rok_dest.ToString("0") + " ?") !=
                DialogResult.Yes)
            {
                return;
            }
            
            // The guard is set before the splash dialog appears. Any exception from the copy is
            // caught below, so the dialog always closes and the flag is always cleared.
            trwakopiowanie_KompletNowyRok = true;
           
            refOknoSplashDialog.ChangeText("Trwa kopiowanie definicji kalendarzy do wskazanego roku.");
            refOknoSplashDialog.Show();
            
            try
            {
                // A false result gets the generic XKP030 message built from the target year; an
                // exception shows its own message instead.
                if (!refCtrl.KopiowanieKompletNowyRok(rok_dest))
                    OknaDialogowe.AsteriskSzablon(XKP.KomunikatyGARMETOR.XKP.XKP030("kopiowanie definicji kalendarzy do roku " + rok_dest.ToString("0")));
            }
            catch (Exception ex)
            {
                OknaDialogowe.AsteriskSzablon(ex.Message);
            }

            refOknoSplashDialog.Close();

            trwakopiowanie_KompletNowyRok = false;
        }
        /// <summary>
        /// Opens the holiday dictionary for the year in rokNumeric, with this form as the owner
        /// window.
        /// </summary>
        private void buttonSwieta_Click(object sender, EventArgs e)
        {
            refCtrl.RefCtrlXSwieta.WywolanieSlownikPelnaObsluga(
                Convert.ToInt32(rokNumeric.Value),
                true,
                this);
        }
        /// <summary>
        /// Recalculation of the schedule is left entirely to the schedule view.
        /// </summary>
        private void buttonPrzelicz_Click(object sender, EventArgs e)
        {
            kontrolkaRozkladView.Polecenie_PrzeliczRozklad();
        }
        /// <summary>
        /// The cursor position is saved first and restored after the command, so the grid stays on
        /// the same calendar whatever the generation does to the binding source. Generation runs
        /// only if the current row and its year row load, because it needs returnKPKalenNorRok.
        /// </summary>
        private void buttonGeneruj_Click(object sender, EventArgs e)
        {
            int pozycja_kursora = bindingSource.Position;
            if (PrzeksztalcenieDoKPSlKalen())
            {
                kontrolkaRozkladView.Polecenie_GenerujRozklad(returnKPKalenNorRok);
            }
            bindingSource.Position = pozycja_kursora;
        }
        /// <summary>
        /// Like buttonGeneruj_Click, but the cycle generation does not need the year row, so it is
        /// called without PrzeksztalcenieDoKPSlKalen.
        /// </summary>
        private void buttonCykle_Click(object sender, EventArgs e)
        {
            int pozycja_kursora = bindingSource.Position;
            kontrolkaRozkladView.Polecenie_GenerujCykle();
            bindingSource.Position = pozycja_kursora;
        }
       
        /// <summary>
        /// A fixed weekly free day and work/free repetition cycles exclude each other. The product
        /// is nonzero only when both are set: with free day 6 and no cycles, 6*(0+0)=0 passes; with
        /// free day 6 and cycles 4/2, 6*6=36 fails. An empty or non-numeric cycle field counts as
        /// 0, and no selection converts to 0.
        /// </summary>
        private void dzienwolnycykleCombo__CustomValidation(object sender, CustomValidationEventArgs e)
        {
            e.CriticalError = false;
            e.ErrorMessage = "";
            if (dzienwolnyCombo.ReadOnly)
            {
                return; //nie trzeba sprawdzac
            }
            int d_w = Convert.ToInt32(dzienwolnyCombo.SelectedValue);
            int cyklpracy = 0;
            int.TryParse(dniroboczeNumbers.Text, out cyklpracy);
            int cyklwolne = 0;
            int.TryParse(dniwolneNumbers.Text, out cyklwolne);
            if (d_w * (cyklpracy + cyklwolne) > 0)
            {
                e.ErrorMessage = "Nie można równocześnie wyznaczyć dnia wolnego i cykli";
                e.CriticalError = true;
            }
        }
        /// <summary>
        /// The maximum weekly norm may not exceed 168 hours, which is 7 days of 24 hours. If the
        /// value cannot be converted it stays 0 and passes.
        /// </summary>
        private void normamaxtygXkpMask__CustomValidation(object sender, CustomValidationEventArgs e)
        {
            normamaxtygXkpMask._ClearErrors();
            e.CriticalError = false;
            e.ErrorMessage = "";
            if (normamaxtygXkpMask.ReadOnly)
            {
                return; //nie trzeba sprawdzac
            }
            decimal normamaxtygd = 0;
            try
            {
                normamaxtygd = Convert.ToDecimal(normamaxtygXkpMask.Value);
            }
            catch
            {
            }
            if (normamaxtygd > 168)
            {
                e.ErrorMessage = "norma maksymalna nie może przekroczyć 168 godzin";
                e.CriticalError = true;
                return;
            }
        }
        /// <summary>
        /// The average weekly norm must be at least 1 and no greater than the maximum weekly norm.
        /// Both checks run, so the second message replaces the first: average 45 with maximum 40
        /// reports the maximum rule, while average 0 with maximum 0 reports only the
        /// greater-than-zero rule.
        /// </summary>
        private void normasredtygXkpMask__CustomValidation(object sender, CustomValidationEventArgs e)
        {
            normasredtygXkpMask._ClearErrors();
            e.CriticalError = false;
            e.ErrorMessage = "";
            if (normasredtygXkpMask.ReadOnly)
            {
                return; //nie trzeba sprawdzac
            }
            decimal normasredtygd = 0;
            decimal normamaxtygd = 0;
            try
            {
                normasredtygd = Convert.ToDecimal(normasredtygXkpMask.Value);
                normamaxtygd = Convert.ToDecimal(normamaxtygXkpMask.Value);
            }
            catch
            {
            }
            if (normasredtygd < 1)
            {
                e.ErrorMessage = "należy wpisać wartość większą od zera";
                e.CriticalError = true;
            }
            if (normamaxtygd < normasredtygd)
            {
                e.ErrorMessage = "norma maksymalna tygodniowa nie może być mniejsza niż norma średnia tygodniowa";
                e.CriticalError = true;
            }

        }
        /// <summary>
        /// The maximum daily norm must be at most 24 hours and at least the basic daily norm. The
        /// 24-hour check returns early, so its message is never replaced.
        /// </summary>
        private void normamaxdobXkpMask__CustomValidation(object sender, CustomValidationEventArgs e)
        {
            normamaxdobXkpMask._ClearErrors();
            e.CriticalError = false;
            e.ErrorMessage = "";
            if (normamaxdobXkpMask.ReadOnly)
            {
                return; //nie trzeba sprawdzac
            }
            decimal normapodstdobd = 0;
            decimal normamaxdobd = 0;
            try
            {
                normapodstdobd = Convert.ToDecimal(normapodstdobXkpMask.Value);
                normamaxdobd = Convert.ToDecimal(normamaxdobXkpMask.Value);
            }
            catch
            {
            }
            if (normamaxdobd > 24)
            {
                e.ErrorMessage = "norma maksymalna nie może przekroczyć 24 godzin";
                e.CriticalError = true;
                return;
            }
            if (normamaxdobd < normapodstdobd)
            {
                e.ErrorMessage = "norma maksymalna nie może być mniejsza niż norma podstawowa";
                e.CriticalError = true;
            }
        }
        /// <summary>
        /// The basic daily norm must lie between 1 and 24 hours: 0 gives the greater-than-zero
        /// message, and 25 gives the 24-hour message and returns.
        /// </summary>
        private void normapodstdobXkpMask__CustomValidation(object sender, CustomValidationEventArgs e)
        {
            normapodstdobXkpMask._ClearErrors();
            e.CriticalError = false;
            e.ErrorMessage = "";
            if (normapodstdobXkpMask.ReadOnly)
            {
                return; //nie trzeba sprawdzac
            }
            decimal normapodstdobd  = 0;
            try
            {
                normapodstdobd = Convert.ToDecimal(normapodstdobXkpMask.Value);
            }
            catch
            {
            }
            if (normapodstdobd < 1)
            {
                e.ErrorMessage = "należy wpisać wartość większą od zera";
                e.CriticalError = true;
            }
            if (normapodstdobd > 24)
            {
                e.ErrorMessage = "norma dobowa nie może przekroczyć 24 godzin";
                e.CriticalError = true;
                return;
            }
        }
        /// <summary>
        /// The "0" prefix makes empty text parse as 0 instead of failing: an empty field becomes
        /// "0", which fails the check, and "3" becomes "03", which gives 3 and passes.
        /// </summary>
        private void dlugokresuNumbers__CustomValidation(object sender, CustomValidationEventArgs e)
        {
            e.CriticalError = false;
            e.ErrorMessage = "";
            if (dlugokresuNumbers.ReadOnly)
            {
                return; //nie trzeba sprawdzac
            }

            int dlugokresu = 0;
            int.TryParse("0" + dlugokresuNumbers.Text, out dlugokresu);
            if (dlugokresu < 1)
            {
                e.ErrorMessage = "należy wpisać wartość większą od zera";
                e.CriticalError = true;
            }
        }
        /// <summary>
        /// The list is DropDownList, so a null SelectedValue can only mean that nothing is
        /// selected.
        /// </summary>
        private void jednokresuCombo__CustomValidation(object sender, CustomValidationEventArgs e)
        {
            e.CriticalError = false;
            e.ErrorMessage = "";
            if (jednokresuCombo.ReadOnly)
            {
                return; //nie trzeba sprawdzac
            }
            if (jednokresuCombo.SelectedValue == null)
            {
                e.ErrorMessage = "pole nie może być puste";
                e.CriticalError = true;
            }
        }
        /// <summary>
        /// Same rule as jednokresuCombo: a working-time system must be chosen.
        /// </summary>
        private void systemczasupracyCombo__CustomValidation(object sender, CustomValidationEventArgs e)
        {
            e.CriticalError = false;
            e.ErrorMessage = "";
            if (systemczasupracyCombo.ReadOnly)
            {
                return; //nie trzeba sprawdzac
            }
            if (systemczasupracyCombo.SelectedValue == null)
            {
                e.ErrorMessage = "pole nie może być puste";
                e.CriticalError = true;
            }
        }
        /// <summary>
        /// The name must be non-empty; its 35-character limit comes from MaxLength in the designer.
        /// </summary>
        private void nazwaText__CustomValidation(object sender, CustomValidationEventArgs e)
        {
            e.CriticalError = false;
            e.ErrorMessage = "";
            if (nazwaText.ReadOnly)
            {
                return; //nie trzeba sprawdzac
            }
            if (nazwaText.Text.Length < 1)
            {
                e.ErrorMessage = "pole nie może być puste";
                e.CriticalError = true;
            }
        }

        private void kontrolkaLimityView_UserChangedNrTablicyKP(KPLimityView.UserChangedNrTablicyKPEventArgs e)
        {
            PrzeksztalcenieDoKPSlKalen();
        }
        /// <summary>
        /// panelInfraButtons holds the filter checkbox, the Dopisz/Zmien/Usun panel and the
        /// schedule buttons, so all of them are disabled together during edits.
        /// </summary>
        private void DisablePanelInfraButtons()
        {
            panelInfraButtons.Enabled = false;
        }
        private void EnablePanelInfraButtons()
        {
            panelInfraButtons.Enabled = true;
        }
        private void gridSkladniki_FilterChange(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Points the designer's binding sources at the controller's data set instead of the form's
        /// own instance. The year source follows the KPSlKalen-to-KPKalenNorRok relation, so it
        /// lists only the year rows of the current calendar.
        /// </summary>
        private void InitDataBindings()
        {
            bindingSource.DataSource = refCtrl.RefKPKALENDDataSet;
            bindingSource.DataMember = refCtrl.RefKPKALENDDataSet.KPSlKalen.TableName;

            bindingSourceKPKalenNorRok.DataSource = bindingSource;
            bindingSourceKPKalenNorRok.DataMember =
                refCtrl.RefKPKALENDDataSet.KPSlKalen_KPKalenNorRok.RelationName;
        }
        /// <summary>
        /// Fills the three combos from fixed lists and sets up the link and the date control; it
        /// runs once, from the constructor.
        /// </summary>
        private void InitKontrolkiDefinicje()
        {
            linkKopiowanieNowyRok.ActiveLinkColor = linkKopiowanieNowyRok.LinkColor;
            linkKopiowanieNowyRok.LinkBehavior = LinkBehavior.HoverUnderline;
            linkKopiowanieNowyRok.AutoEllipsis = true;

            // DropDownList allows no free text, so SelectedValue is always a listed Symbol or
            // null, which is what the validators and NoweWartosciCharakterystyka expect.
            systemczasupracyCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            systemczasupracyCombo.DataSource = new ObjectBindingList<SystemCzasuPracy>(
                new SystemCzasuPracyList().Cast<SystemCzasuPracy>());
            systemczasupracyCombo.ValueMember = "Symbol";	//wartoscia jest symbol
            systemczasupracyCombo.DisplayMember = "Opis";   //opisem jest opis-description
            
            jednokresuCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            jednokresuCombo.DataSource = new ObjectBindingList<JednostkaOkresu>(
                new JednostkaOkresuList().Cast<JednostkaOkresu>());
            jednokresuCombo.ValueMember = "Symbol";	//wartoscia jest symbol
            jednokresuCombo.DisplayMember = "Opis";   //opisem jest opis-description

            dzienwolnyCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            dzienwolnyCombo.DataSource = new ObjectBindingList<DniTygodniaPL>(
                new DzienWolnyOdPracyList().Cast<DniTygodniaPL>());
            // The free-day combo uses SymbolIndex as its value; NoweWartosciCharakterystyka
            // converts it to an int and the free-day validator multiplies it.
            dzienwolnyCombo.ValueMember = "SymbolIndex";	//wartoscia jest symbol
            dzienwolnyCombo.DisplayMember = "Opis";   //opisem jest opis-description

            /*** GROUP daty ***/
            //aktywny
            aktywnydoDate._Wymagane = false;
            // Turns DBNull into null before the date control sees it, so an empty DoDnia shows as
            // empty rather than failing to format.
            aktywnydoDate.BindingFormatting += secure_BindingFormatting;
            aktywnydoDate.NullText = ""; //nie pokazuj dat minimalnych!!!
            // Values below DataMinimalna are turned into a database null by
            // aktywnydoDate_ValueChanged.
            aktywnydoDate.ValueChanged += new EventHandler(aktywnydoDate_ValueChanged);
            
            groupAktywny.Visible = true;
        }
        /// <summary>
        /// Runs on every return to the browse state. The group-box bindings were removed by
        /// KontrolkiWylaczDataBindings, and the three buttons, which are not in those groups, are
        /// cleared explicitly before they are rebound. The Never update mode means controls never
        /// write back; saving goes only through NoweWartosciCharakterystyka and ZapisDanych.
        /// </summary>
        private void KontrolkiDataBindings()
        {
            /*GROUP opis i symbol*/ 
            nazwaText.DataBindings.Add("Text", bindingSource, refCtrl.RefKPKALENDDataSet.KPSlKalen.NazwaSkrColumn.ColumnName, false, DataSourceUpdateMode.Never);
            wzorcowyCheckBox.DataBindings.Add("Checked", bindingSource, refCtrl.RefKPKALENDDataSet.KPSlKalen.WzorColumn.ColumnName, false, DataSourceUpdateMode.Never);                       
       
            // This binding works because the combo's ValueMember is Symbol, the same code stored
            // in the SystemCzasuPracy column.
            systemczasupracyCombo.DataBindings.Add("SelectedValue", bindingSource, refCtrl.RefKPKALENDDataSet.KPSlKalen.SystemCzasuPracyColumn.ColumnName, false, DataSourceUpdateMode.Never);

            /*GROUP okres rozliczeniowy*/
            jednokresuCombo.DataBindings.Add("SelectedValue", bindingSourceKPKalenNorRok, refCtrl.RefKPKALENDDataSet.KPKalenNorRok.JednOkresuRozColumn.ColumnName, false, DataSourceUpdateMode.Never);
            dlugokresuNumbers.DataBindings.Add("Text", bindingSourceKPKalenNorRok, refCtrl.RefKPKALENDDataSet.KPKalenNorRok.DlugoscOkresuRozColumn.ColumnName, false, DataSourceUpdateMode.Never);
            
            /*GROUP normy*/
            dzienwolnyCombo.DataBindings.Add("SelectedValue", bindingSourceKPKalenNorRok, refCtrl.RefKPKALENDDataSet.KPKalenNorRok.WolnyDTColumn.ColumnName, false, DataSourceUpdateMode.Never);
            dzienwolnyCombo.DataBindings[0].Format += new ConvertEventHandler(KPSlKalendarze_Format);
            normapodstdobXkpMask.DataBindings.Add("ValueXKP", bindingSourceKPKalenNorRok, refCtrl.RefKPKALENDDataSet.KPKalenNorRok.SrNorDobPelnyWymColumn.ColumnName, false, DataSourceUpdateMode.Never);
            normamaxdobXkpMask.DataBindings.Add("ValueXKP", bindingSourceKPKalenNorRok, refCtrl.RefKPKALENDDataSet.KPKalenNorRok.MaxNorDobPelnyWymColumn.ColumnName, false, DataSourceUpdateMode.Never);
            normamaxtygXkpMask.DataBindings.Add("ValueXKP", bindingSourceKPKalenNorRok, refCtrl.RefKPKALENDDataSet.KPKalenNorRok.MaxNorTygPelnyWymColumn.ColumnName, false, DataSourceUpdateMode.Never);
            normasredtygXkpMask.DataBindings.Add("ValueXKP", bindingSourceKPKalenNorRok, refCtrl.RefKPKALENDDataSet.KPKalenNorRok.SrNorTygPelnyWymColumn.ColumnName, false, DataSourceUpdateMode.Never);
            normaodpoczdobXkpMask.DataBindings.Add("ValueXKP", bindingSourceKPKalenNorRok, refCtrl.RefKPKALENDDataSet.KPKalenNorRok.OdpoczynekDobColumn.ColumnName, false, DataSourceUpdateMode.Never);
            normaodpocztygXkpMask.DataBindings.Add("ValueXKP", bindingSourceKPKalenNorRok, refCtrl.RefKPKALENDDataSet.KPKalenNorRok.OdpoczynekTygColumn.ColumnName, false, DataSourceUpdateMode.Never);
            dniroboczeNumbers.DataBindings.Add("Text", bindingSourceKPKalenNorRok, refCtrl.RefKPKALENDDataSet.KPKalenNorRok.CyklDniRobColumn.ColumnName, false, DataSourceUpdateMode.Never);
            dniwolneNumbers.DataBindings.Add("Text", bindingSourceKPKalenNorRok, refCtrl.RefKPKALENDDataSet.KPKalenNorRok.CyklDniWolneColumn.ColumnName, false, DataSourceUpdateMode.Never);


            /*GROUPA AKTYWNY*/
            Binding bin = new Binding("Value", bindingSource, refCtrl.RefKPKALENDDataSet.KPSlKalen.DoDniaColumn.ColumnName);
            aktywnydoDate.DataBindings.Add(bin);

            // Blokuj is enabled through formatting of the DoDnia column. formattingEnabled is true
            // so that the Format handler can turn a date into a bool.
            bin = new Binding("Enabled", bindingSource, refCtrl.RefKPKALENDDataSet.KPSlKalen.DoDniaColumn.ColumnName, true, DataSourceUpdateMode.Never);        
            bin.Format += new ConvertEventHandler(ButtonBlokujEnableDisable);
            buttonBlokuj.DataBindings.Clear();
            buttonBlokuj.DataBindings.Add(bin);

            
            // Usun uses the same DoDnia column with the opposite rule; see
            // ButtonUsunEnableDisable.
            bin = new Binding("Enabled", bindingSource, refCtrl.RefKPKALENDDataSet.KPSlKalen.DoDniaColumn.ColumnName, true, DataSourceUpdateMode.Never);
            bin.Format += new ConvertEventHandler(ButtonUsunEnableDisable);
            buttonUsun.DataBindings.Clear();
            buttonUsun.DataBindings.Add(bin);
            

            // Kopiuj depends on the year row's NrKal, so it is enabled only when the current
            // calendar has a definition for the selected year.
            bin = new Binding("Enabled", bindingSourceKPKalenNorRok, refCtrl.RefKPKALENDDataSet.KPKalenNorRok.NrKalColumn.ColumnName, true, DataSourceUpdateMode.Never);
            bin.Format += new ConvertEventHandler(ButtonKopiujEnableDisable);
            buttonKopiuj.DataBindings.Clear();
            buttonKopiuj.DataBindings.Add(bin);
        }
        private void KPSlKalendarze_Format(object sender, ConvertEventArgs e)
        {
        }
        /// <summary>
        /// Resets every characteristics control to blank or zero. Mask boxes get their "00:00"
        /// NullText and a zero ValueXKP; the cycle fields get "0" so the free-day validator reads
        /// 0.
        /// </summary>
        private void KontrolkiCzyszczenieZawartosci()
        {
            //group charakterystyka
            nazwaText.Text = "";
            wzorcowyCheckBox.Checked = false;
            systemczasupracyCombo.SelectedIndex = -1;
            jednokresuCombo.SelectedIndex = -1;
            dlugokresuNumbers.Text = "";
            dzienwolnyCombo.SelectedIndex = -1;
            normamaxdobXkpMask.Text = normamaxdobXkpMask.NullText;
            normamaxdobXkpMask.ValueXKP= 0;
            normamaxtygXkpMask.Text = normamaxtygXkpMask.NullText;
            normamaxtygXkpMask.ValueXKP = 0;
            normaodpoczdobXkpMask.Text = normaodpoczdobXkpMask.NullText;
            normaodpoczdobXkpMask.ValueXKP = 0;
            normaodpocztygXkpMask.Text = normaodpocztygXkpMask.NullText;
            normaodpocztygXkpMask.ValueXKP = 0;
            normapodstdobXkpMask.Text = normapodstdobXkpMask.NullText;
            normapodstdobXkpMask.ValueXKP = 0;
            normasredtygXkpMask.Text = normasredtygXkpMask.NullText;
            normasredtygXkpMask.ValueXKP = 0;
            dniroboczeNumbers.Text = "0";
            dniwolneNumbers.Text = "0";

            //group daty
            aktywnydoDate.Value = XKPConst.DataZerowa;
            
        }
        /// <summary>
        /// Builds new KPSlKalen and KPKalenNorRok objects from the controls and returns false, with
        /// a message, on the first missing or unconvertible value. On success it stores both in
        /// returnKPSlKalen and returnKPKalenNorRok, which ZapisDanych then saves.
        /// </summary>
        private bool NoweWartosciCharakterystyka()
        {
            bool ok = InfraFormExtender.Validate(this);
            if (!ok)
            {
                return ok;
            }

            //definicje
            KPSlKalen definniacja_kalendarza = new KPSlKalen();

            //roczne definicje 
            KPKalenNorRok definnicja_roczna = new KPKalenNorRok();
            // The year comes from rokNumeric, not from any data row, so a save always targets the
            // year on screen.
            definnicja_roczna.rok = Convert.ToInt32(rokNumeric.Value);
            if (trybPracy == TrybPracyDopiszModyfikujEnum.Modyfikuj)
            {
                // When modifying, the current row is loaded only to keep its calendar number. In
                // add mode nrKal is left at its default in both new objects.
                if (PrzeksztalcenieDoKPSlKalen())
                {
                    definniacja_kalendarza.nrKal = returnKPSlKalen.nrKal;
                    definnicja_roczna.nrKal = definniacja_kalendarza.nrKal;
                }
                else
                {
                    return false;
                }
            }

            try
            {
                definniacja_kalendarza.nazwaSkr = nazwaText.Text;
                definniacja_kalendarza.wzor = wzorcowyCheckBox.Checked;
                if (systemczasupracyCombo.SelectedValue == null ||
                    systemczasupracyCombo.SelectedValue.ToString().Length < 1)
                {
                    OknaDialogowe.AsteriskSzablon(
                        XKP.KomunikatyGARMETOR.XKP.XKP018("SYSTEM CZASU PRACY")
                        );

                    return false;
                }
                // Only the first character of the selected Symbol is stored, as a char.
                definniacja_kalendarza.systemCzasuPracy = systemczasupracyCombo.SelectedValue.ToString()[0];
                
                if (jednokresuCombo.SelectedValue == null ||
                    jednokresuCombo.SelectedValue.ToString().Length < 1)
                {
                    OknaDialogowe.AsteriskSzablon(
                        XKP.KomunikatyGARMETOR.XKP.XKP018("JEDNOSTKA OKRESU ROZLICZENIOWEGO")
                        );

                    return false;
                }
                definnicja_roczna.jednOkresuRoz = jednokresuCombo.SelectedValue.ToString()[0];
                // The "0" prefix turns empty text into 0; for example "12" becomes "012", which
                // converts to 12.
                definnicja_roczna.dlugoscOkresuRoz = Convert.ToInt32("0" + dlugokresuNumbers.Text.Trim());

                if (dzienwolnyCombo.SelectedValue == null)
                {
                    OknaDialogowe.AsteriskSzablon(
                        XKP.KomunikatyGARMETOR.XKP.XKP018("WOLNY DZIEŃ TYGODNIA")
                        );

                    return false;
                }
                // The free day is stored as the combo's SymbolIndex converted to int.
                definnicja_roczna.wolnyDT = Convert.ToInt32(dzienwolnyCombo.SelectedValue.ToString());

                // Norms are read from the masked HH:MM text rather than from ValueXKP.
                definnicja_roczna.srNorDobPelnyWym = XKPMaskTextBox.TimeHHMMStringToDecimal(normapodstdobXkpMask.Text);
                definnicja_roczna.maxNorDobPelnyWym = XKPMaskTextBox.TimeHHMMStringToDecimal(normamaxdobXkpMask.Text);
                definnicja_roczna.maxNorTygPelnyWym = XKPMaskTextBox.TimeHHMMStringToDecimal(normamaxtygXkpMask.Text); 
                definnicja_roczna.srNorTygPelnyWym = XKPMaskTextBox.TimeHHMMStringToDecimal(normasredtygXkpMask.Text); 
                definnicja_roczna.odpoczynekDob = XKPMaskTextBox.TimeHHMMStringToDecimal(normaodpoczdobXkpMask.Text);
                definnicja_roczna.odpoczynekTyg = XKPMaskTextBox.TimeHHMMStringToDecimal(normaodpocztygXkpMask.Text);

                definnicja_roczna.cyklDniRob = Convert.ToInt32("0" + dniroboczeNumbers.Text.ToString());
                definnicja_roczna.cyklDniWolne = Convert.ToInt32("0" + dniwolneNumbers.Text.ToString());


                //daty
                definniacja_kalendarza.doDnia = aktywnydoDate.Value;
            }
            catch
            {
                OknaDialogowe.AsteriskSzablon(
                    XKP.KomunikatyGARMETOR.XKP.XKP008("CHARAKTERYSTYKA KALENDARZA")
                    );

                return false;
            }

            // Both fields are replaced only after every value has converted; the early returns and
            // the catch leave them as they were.
            returnKPSlKalen = definniacja_kalendarza;
            returnKPKalenNorRok = definnicja_roczna;
            return true;
        }
        /// <summary>
        /// Writes the prepared calendar and year objects to the database through the controller. If
        /// that succeeds, it mirrors them into the data set and moves the cursor to the last row. A
        /// failed write shows XKP020 and returns false.
        /// </summary>
        private bool ZapisDanych()
        {
            bool zapis_ok = false;
            // Layout is suspended while the data set changes under the grid and resumed on both
            // outcomes.
            this.SuspendLayout();
            KPSlKalen definniacja_kalendarza = returnKPSlKalen;

            KPKalenNorRok definnicja_roczna = returnKPKalenNorRok;
            KPKalenNorOkres definicja_normy = null;
            
            if (refCtrl.ZapisanieDanychDoBazy(definniacja_kalendarza, definnicja_roczna))
            {
               
                // A whole-year norm period copied from the template calendar is prepared only when
                // adding and when btnDopisz_Click has set a template year above zero. It uses the
                // calendar number read back from the saved object.
                if (refCtrl.RefKalendarzWzorcowy.Rok > 0 &&  trybPracy == TrybPracyDopiszModyfikujEnum.Dopisz)
                {
                    definicja_normy= new KPKalenNorOkres();
                    definicja_normy.nrKal = definniacja_kalendarza.nrKal;
                    definicja_normy.czyNDPodstawowa = true;
                    definicja_normy.okresNOd = XKPDate.PoczatekRoku(definnicja_roczna.rok);
                    definicja_normy.okresNDo = XKPDate.KoniecRoku(definnicja_roczna.rok);
                    definicja_normy.okresNormy = 0;
                    definicja_normy.rok = definnicja_roczna.rok;
                    definicja_normy.UstawNormeWgWzoru(refCtrl.RefKalendarzWzorcowy);
                }
    
                zapis_ok = true;
                refCtrl.ZapamietanieDanychDataSet(
                    definniacja_kalendarza, 
                    definnicja_roczna);
                // Only an add also stores the norm period; modifications and copies store just the
                // calendar and year rows.
                if (trybPracy == TrybPracyDopiszModyfikujEnum.Dopisz)
                {
                    refCtrl.ZapamietanieDanychDataSet(definicja_normy, true);
                }
                // After the save the cursor goes to the last row; buttonOK_Click then moves the
                // grid to the saved calendar by number.
                bindingSource.MoveLast();                 
            }
            else
            {
                OknaDialogowe.AsteriskSzablon(
                    XKP.KomunikatyGARMETOR.XKP.XKP020("CHARAKTERYSTYKA KALENDARZA")
                    );
            }
            
            this.ResumeLayout();
            return zapis_ok;
        }
        /// <summary>
        /// Removing the bindings lets the controls keep typed and default values instead of
        /// following the current row while editing.
        /// </summary>
        private void KontrolkiWylaczDataBindings()
        {
            GroupBoxAutomation.WylaczDataBindings(groupAktywny);
            GroupBoxAutomation.WylaczDataBindings(groupOkresRozliczeniowy);
            GroupBoxAutomation.WylaczDataBindings(groupNormy);
            GroupBoxAutomation.WylaczDataBindings(groupOpisSymbolu);
        }
        /// <summary>
        /// The validators skip read-only controls, so this switch also turns validation on and off.
        /// </summary>
        private void KontrolkiReadOnly(bool czyreadonly)
        {
            GroupBoxAutomation.WszystkieKontrolkiReadOnly(groupOpisSymbolu, czyreadonly);
            GroupBoxAutomation.WszystkieKontrolkiReadOnly(groupAktywny, czyreadonly);
            GroupBoxAutomation.WszystkieKontrolkiReadOnly(groupOkresRozliczeniowy, czyreadonly);
            GroupBoxAutomation.WszystkieKontrolkiReadOnly(groupNormy, czyreadonly);
        }
        /// <summary>
        /// Edit layout: hides the browse OK button, disables the whole button panel and shows the
        /// OK/Anuluj pair.
        /// </summary>
        private void PrzyciskiInfraButtonsEDYCJA()
        {
            buttonOK.Visible = false;
            DisablePanelInfraButtons();
            panelOKAnuluj.Visible = true;
        }
        /// <summary>
        /// Browse layout: the OK button returns only in the selection and full-service modes;
        /// browse and help modes leave it hidden.
        /// </summary>
        private void PrzyciskiInfraButtonsDATASHOW()
        {
            buttonOK.Visible = false;
            EnablePanelInfraButtons();
            panelOKAnuluj.Visible = false;
            
            switch (refCtrl.TrybPracySlownika)
            {
                case TrybPracySlownikaEnum.Przegladanie: //tryb przeglądania
                case TrybPracySlownikaEnum.Pomoc: //tryb pomoc
                    
                    break;
                case TrybPracySlownikaEnum.WyborPozycji: //tryb wyboru pozycji
                case TrybPracySlownikaEnum.PelnaObsluga: //tryb pelnej obslugi       
                   buttonOK.Visible = true;
                    break;
            };
        }
        /// <summary>
        /// Copy, delete, block and add share one visible/enabled state, while Zmien stays enabled
        /// because it also starts norm editing on the norms tab.
        /// </summary>
        private void PrzyciskiModyfikacjiSlownika_ZmienEnabled(bool visible, bool enable)
        {
            buttonKopiuj.Enabled = buttonUsun.Enabled = buttonBlokuj.Enabled = 
                buttonDopisz.Enabled = enable;
            buttonKopiuj.Visible = buttonUsun.Visible = buttonBlokuj.Visible =
                buttonDopisz.Visible = visible;
            buttonZmien.Enabled = true;
        }
        /// <summary>
        /// Enters the edit state: it removes bindings, makes controls writable and locks the grid
        /// and the year selector. In add mode it fills in defaults. Any exception drops back to the
        /// browse state.
        /// </summary>
        private void KontrolkiTrybEDYCJA()
        {
            try
            {
                KontrolkiWylaczDataBindings();

                KontrolkiSetEnabled();
                KontrolkiReadOnly(false);
                
                grid.SuspendLayout();
                grid.Enabled = false;
                groupRok.Enabled = false;
            
                PrzyciskiInfraButtonsEDYCJA();

                // Add-mode defaults: normal system, monthly period of length 1, Saturday free, 8
                // hours daily and 40 hours weekly. For years from 2004 the daily rest is 11 hours,
                // or equals the basic daily norm of 8 under the Rownowazny system, and the weekly
                // rest is 35. For earlier years both rests are 0.
                if (trybPracy == TrybPracyDopiszModyfikujEnum.Dopisz)
                {
                    KontrolkiCzyszczenieZawartosci();
                    // The new calendar is pre-marked as the template only when the controller
                    // holds no template calendar.
                    wzorcowyCheckBox.Checked = refCtrl.RefKalendarzWzorcowy.RefKPSlKalen == null; //jeżeli dopisujemy i nie dawno temu wybrał wzorzec - to będzie druga
                    systemczasupracyCombo.SelectedValue = SystemCzasuPracy.Normalny.Symbol;
                    jednokresuCombo.SelectedValue = JednostkaOkresu.Miesiac.Symbol;
                    dlugokresuNumbers.Text = "1";
                    dzienwolnyCombo.SelectedValue = DniTygodniaPL.Sobota.SymbolIndex;

                    normapodstdobXkpMask.ValueXKP = normamaxdobXkpMask.ValueXKP = 8d;
                    normasredtygXkpMask.ValueXKP= normamaxtygXkpMask.ValueXKP = 40d;

                    if (rokNumeric.Value < 2004)
                    {
                        normaodpoczdobXkpMask.ValueXKP = normaodpocztygXkpMask.ValueXKP  = 0;
                    }
                    else
                    {
                        normaodpoczdobXkpMask.ValueXKP =
                            (systemczasupracyCombo.SelectedValue.ToString() == SystemCzasuPracy.Rownowazny.Symbol ? normapodstdobXkpMask.ValueXKP : (object)11d);
                        normaodpocztygXkpMask.ValueXKP = 35d;
                    }

                    dniroboczeNumbers.Text = dniwolneNumbers.Text = "0";
                }

                // While editing, the extender's key handling is suppressed and Escape is hooked to
                // cancel; KontrolkiTrybDATASHOW undoes both.
                infraFormExtender.SupressKeyEvents = true;
                kontrolkiTrybEDYCJA = true;
                nazwaText.Select();

                this.PerformLayout();

                this.KeyPress += KPSlKalendarze_KeyPress;
            }
            catch
            {
                KontrolkiTrybDATASHOW();
            }

        }
        /// <summary>
        /// Escape, character 27, acts like Anuluj; the args passed are null.
        /// </summary>
        private void KPSlKalendarze_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 27) //escape
            {
                buttonAnuluj_Click(this, null);
            }
        }
        /// <summary>
        /// Returns to the browse state. It clears validation errors, restores the browse buttons,
        /// makes controls read-only, rebinds them to the current row and unlocks the grid and the
        /// year selector.
        /// </summary>
        private void KontrolkiTrybDATASHOW()
        {
            tabpageCharakterystyka.SuspendLayout();
            nazwaText._ClearErrors();
            systemczasupracyCombo._ClearErrors();
            jednokresuCombo._ClearErrors();
            dlugokresuNumbers._ClearErrors();
            dzienwolnyCombo._ClearErrors();
            normapodstdobXkpMask._ClearErrors();
            normamaxdobXkpMask._ClearErrors();
            normamaxtygXkpMask._ClearErrors();
            normasredtygXkpMask._ClearErrors();
            
            
            PrzyciskiInfraButtonsDATASHOW();
            KontrolkiReadOnly(true);
            // Rebinding after the read-only switch makes the controls show the current row again,
            // which replaces any values typed during the edit.
            KontrolkiDataBindings();
            KontrolkiSetEnabled();

            this.KeyPress -= KPSlKalendarze_KeyPress;
            infraFormExtender.SupressKeyEvents = false;
            tabpageCharakterystyka.ResumeLayout(true);
            groupRok.Enabled = true;
            grid.Enabled = true;
            grid.ResumeLayout();

            kontrolkiTrybEDYCJA = false;
        }
        /// <summary>
        /// Only Enabled is forced here; whether the mask boxes can be edited is governed separately
        /// by KontrolkiReadOnly.
        /// </summary>
        private void KontrolkiSetEnabled()
        {
            normamaxdobXkpMask.Enabled = true;
            normamaxtygXkpMask.Enabled = true;
            normaodpoczdobXkpMask.Enabled = true;
            normaodpocztygXkpMask.Enabled = true;
            normapodstdobXkpMask.Enabled = true;
            normasredtygXkpMask.Enabled = true;
        }
        /// <summary>
        /// Loads the current grid row into returnKPSlKalen and the matching year row into
        /// returnKPKalenNorRok. With no current row it shows XKP015 and returns false. Any failure
        /// in conversion or lookup nulls returnKPSlKalen and returns false without a message.
        /// </summary>
        private bool PrzeksztalcenieDoKPSlKalen()
        {
            DataRow w_row = null;
            try
            {
                w_row = ((DataRowView)bindingSource.Current).Row;
            }
            catch { }
            if (w_row == null)
            {
                OknaDialogowe.AsteriskSzablon(
                    XKP.KomunikatyGARMETOR.XKP.XKP015("")
                    );
                return false;
            }


            KPKALENDDataSet.KPSlKalenDataTable kpslkaltable = refCtrl.RefKPKALENDDataSet.KPSlKalen;
            KPKALENDDataSet.KPKalenNorRokDataTable kpkalennorroktable = refCtrl.RefKPKALENDDataSet.KPKalenNorRok;
            try
            {
                returnKPSlKalen = KPSlKalen.DataRow2KPSlKalen(w_row);
                // The year row is looked up by calendar number and the year in rokNumeric, both
                // converted to Int16: calendar 12 in year 2011 looks up (12, 2011). A calendar
                // number above 32767 overflows and makes the method return false.
                returnKPKalenNorRok=KPKalenNorRok.DataRow2KPKalenNorRok(kpkalennorroktable.FindByNrKalRok(
                                        Convert.ToInt16(returnKPSlKalen.nrKal),
                                        Convert.ToInt16(rokNumeric.Value)));
            }
            catch
            {
                returnKPSlKalen = null;
                return false;
            }

            return true;
        }
        /// <summary>
        /// Period 0 means the firm's own period and the "all positions" radio. Any other number
        /// loads that period and checks the "active in period" radio, and either radio change
        /// re-runs the filter.
        /// </summary>
        private void UstalOkresObrachunkowy(int okresobrach)
        {
            if (okresobrach == 0)
            {
                xokres = CntrlXOkresy.okresFirmy;
                wszystkiepozycjeRadio.Checked = true;
                return;
            }
            xokres = XOkresy.DajXOkres(okresobrach);
            aktywnewokresieRadio.Checked = true;
        }
        /// <summary>
        /// Prepares the grid, positions it and sets the year, then shows the form modally. Any
        /// exception from the dialog is shown as a message instead of propagating.
        /// </summary>
        private void OtworzOkno(Int32 rok, Int32? nrKal, IWin32Window oknoRodzica)
        {
            this.SuspendLayout();
            
            grid.Rebind(true);

            if (nrKal != null)
            {
                // The cursor is placed on the requested calendar before the year is set.
                bindingSource.Position = grid._SzukajWiersza(new string[] { "NrKal", nrKal.Value.ToString() });
                grid.Row = bindingSource.Position;
            }
            // Years before DataMinimalna's year, including the 0 passed by WywolanieInfraMenu,
            // fall back to the first year of the firm's period. When the new value differs from
            // the current one, ValueChanged applies the year filter.
            if (rok < XKPConst.DataMinimalna.Year)
            {
                rokNumeric.Value = CntrlXOkresy.okresFirmy.dataOd.Year;
            }
            else
            {
                rokNumeric.Value = rok;
            }

            this.ResumeLayout(true);

            try
            {
                ShowDialog(oknoRodzica);
            }
            catch (Exception ex)
            {
                OknaDialogowe.AsteriskSzablon(ex.Message);
            }
        }
        /// <summary>
        /// Moves the cursor to the calendar held in returnKPSlKalen, found by its number; with
        /// nothing held it leaves the cursor alone.
        /// </summary>
        private void UstawKursorSiatki()
        {
            if (returnKPSlKalen == null)
            {
                return;
            }
            else
            {
                KPKALENDDataSet.KPSlKalenDataTable kpslkaltable = refCtrl.RefKPKALENDDataSet.KPSlKalen;
                bindingSource.Position = bindingSource.Find(kpslkaltable.NrKalColumn.ColumnName, returnKPSlKalen.nrKal);
            }
        }
        /// <summary>
        /// Filters calendars with the data set's filter for the chosen year, and filters year rows
        /// with a plain equality. Year 2012 gives "Rok=2012", and format "0" drops the decimal part
        /// of the NumericUpDown value.
        /// </summary>
        private void WarunkiFiltrowania()
        {
            this.SuspendLayout();
            string fltr = refCtrl.RefKPKALENDDataSet.GetFiltrKalendarzeZRoku(Convert.ToInt32(rokNumeric.Value));
            bindingSource.Filter = fltr;
            bindingSourceKPKalenNorRok.Filter = "Rok=" + rokNumeric.Value.ToString("0");
            this.ResumeLayout();
        }
        #region PRZESUN WSKAZNIK NA NAJWYZSZA POZYCJE, WRACA NA POCZATEK
        private void SZTUCZKAx()
        {
            bindingSource.MovePrevious();
            bindingSource.MoveNext();
            bindingSource.MovePrevious();
        }
        #endregion


        #region publiczne WywolanieInfraMenu
        /// <summary>
        /// PELNA OBSLUGA SLOWNIKA
        /// </summary>
        public void WywolanieInfraMenu(int okresobrach, IWin32Window oknoRodzica)
        {
            // The period is fixed first so that the radio and filter state are in place before the
            // window opens.
            UstalOkresObrachunkowy(okresobrach);
            
            // In full service the browse OK button starts hidden; the other buttons need a mode
            // other than help plus the matching operator permission.
            buttonOK.Visible = !(refCtrl.TrybPracySlownika == TrybPracySlownikaEnum.PelnaObsluga);
            buttonDopisz.Visible = (refCtrl.TrybPracySlownika != TrybPracySlownikaEnum.Pomoc)
                && KPUprawnienia.CZASPRACY_KALEN_NOWY(refCtrl.UprawnieniaOperatora);
            buttonZmien.Visible = (refCtrl.TrybPracySlownika != TrybPracySlownikaEnum.Pomoc)
                && KPUprawnienia.CZASPRACY_KALEN_ZMIANA(refCtrl.UprawnieniaOperatora);
            buttonBlokuj.Visible = (refCtrl.TrybPracySlownika != TrybPracySlownikaEnum.Pomoc)
                && KPUprawnienia.CZASPRACY_KALEN_ZMIANA(refCtrl.UprawnieniaOperatora);
            buttonUsun.Visible = (refCtrl.TrybPracySlownika != TrybPracySlownikaEnum.Pomoc)
                && KPUprawnienia.CZASPRACY_KALEN_USUN(refCtrl.UprawnieniaOperatora);
            buttonKopiuj.Visible = (refCtrl.TrybPracySlownika != TrybPracySlownikaEnum.Pomoc)
                && KPUprawnienia.CZASPRACY_KALEN_NOWY(refCtrl.UprawnieniaOperatora);

            // Year 0 makes OtworzOkno use the firm period's first year.
            OtworzOkno(0, null, oknoRodzica);
        }
        #endregion
        #region publiczne Szukaj
        /// <summary>
        /// The only way to create the form, since the constructor is private.
        /// </summary>
        public static KPSlKalendarze InitKPSlKalendarze(CtrlKPKalendarze ref_ctrl)
        {
            return new KPSlKalendarze(ref_ctrl) { Text = "Kalendarze" };
        }
        /// <summary>
        /// Opens the window modally to pick a calendar. It returns the KPSlKalen loaded by
        /// BtnOk_Click when the dialog ends with OK, and null otherwise.
        /// </summary>
        internal KPSlKalen Szukaj(Int32 rok, Int32? nrKal, IWin32Window oknoRodzica)
        {
            buttonOK.Visible = true;

            // Enter triggers buttonOK while picking; the AcceptButton is cleared again after the
            // dialog closes.
            AcceptButton = buttonOK;
            ShowInTaskbar = false;
            
            OtworzOkno(rok, nrKal, oknoRodzica);

            AcceptButton = null;
            if (DialogResult != DialogResult.OK)
            {
                returnKPSlKalen = null;
            }
            return returnKPSlKalen;
        }
        #endregion



        /// <summary>
        /// Dates below DataMinimalna are stored as a database null rather than as a real date.
        /// </summary>
        private void aktywnydoDate_ValueChanged(object sender, EventArgs e)
        {
            if (aktywnydoDate.Value < XKPConst.DataMinimalna)
            {
                aktywnydoDate.ValueIsDbNull = true;
            }
        }
        /// <summary>
        /// Leaves null alone and turns DBNull into null.
        /// </summary>
        private void secure_BindingFormatting(object sender, ConvertEventArgs e)
        {
            if (e.Value == null)
            {
                return;
            }
            if (e.Value.GetType() == typeof(DBNull))
            {
                e.Value = null;
            }
        }
        /// <summary>
        /// Syncs the grid's highlighted row with the binding source position set in OtworzOkno.
        /// </summary>
        private void KPSlKalendarze_Shown(object sender, EventArgs e)
        {
            grid.PerformLayout();
            grid.Select();
            KontrolkiSetEnabled();
            grid.Row = bindingSource.Position;

        }
        /// <summary>
        /// Reloads returnKPSlKalen from the new current row and shows its last update date and
        /// operator. Despite its name, brakinformacji stays true only while the row was read
        /// successfully. A null Current makes the Row access throw, which the catch turns into a
        /// blank status strip.
        /// </summary>
        private void bindingSource_CurrentChanged(object sender, EventArgs e)
        {
            bool brakinformacji = true;
            DataRow w_row = null;
            try
            {
                w_row = ((DataRowView)bindingSource.Current).Row;
                if (w_row == null)
                {
                    brakinformacji = false;
                }
            }
            catch
            {
                brakinformacji = false;
            }
            if (brakinformacji)
            {
                try
                {
                    returnKPSlKalen = KPSlKalen.DataRow2KPSlKalen(w_row);
                }
                catch
                {
                    brakinformacji = false;
                }
            }
            if (brakinformacji)
            {
                statusDataAktualizacji.Text = returnKPSlKalen.dataCzas.ToShortDateString();
                statusOperator.Text = refCtrl.UprawnieniaOperatora.DajOpisUzytkownika(returnKPSlKalen.oper);
            }
            else
            {
                statusDataAktualizacji.Text = statusOperator.Text = "";
            }
        }
        /// <summary>
        /// Applies the new year filter, then passes the year only to the view on the selected tab;
        /// the other view receives the year the next time its tab is selected.
        /// </summary>
        private void rokNumeric_ValueChanged(object sender, EventArgs e)
        {
            WarunkiFiltrowania_Changed(sender, e);

            if (tabOpis.SelectedTab == tabpageNormyDobowe)
            {
                kontrolkaOkresyView.Rok = Convert.ToInt32(rokNumeric.Value);
            }
            else if (tabOpis.SelectedTab == tabpageRozklad)
            {
                kontrolkaRozkladView.Rok = Convert.ToInt32(rokNumeric.Value);
            }
        }
        /// <summary>
        /// The grid regains focus after every filter change.
        /// </summary>
        private void WarunkiFiltrowania_Changed(object sender, EventArgs e)
        {
            WarunkiFiltrowania();
            grid.Select();         
        }
        /// <summary>
        /// The selection is confirmed only if the current row loads; otherwise the dialog stays
        /// open with the message shown by PrzeksztalcenieDoKPSlKalen.
        /// </summary>
        private void BtnOk_Click(object sender, EventArgs e)
        {
            if (PrzeksztalcenieDoKPSlKalen())
            {
                DialogResult = DialogResult.OK;
                Close();
            }
        }
        /// <summary>
        /// Adding works only on the characteristics tab. It resets the template and sets it to the
        /// chosen year, which ZapisDanych uses to build a norm period. On other tabs the button
        /// only refreshes the button layout back to browse.
        /// </summary>
        private void btnDopisz_Click(object sender, EventArgs e)
        {
            this.SuspendLayout();
            if (tabOpis.SelectedTab == tabpageCharakterystyka)
            {
                trybPracy = TrybPracyDopiszModyfikujEnum.Dopisz;
                refCtrl.RefKalendarzWzorcowy.ResetWzorcowyRok();
                refCtrl.RefKalendarzWzorcowy.UstawWzorcowyRok(Convert.ToInt16(rokNumeric.Value));
                
                KontrolkiTrybEDYCJA();
            }
            else
            {
                PrzyciskiInfraButtonsEDYCJA();
                panelOKAnuluj.Visible = false;
                PrzyciskiInfraButtonsDATASHOW();
            }
            this.ResumeLayout(true);
            
        }
        /// <summary>
        /// On characteristics it starts a modification of the current calendar; on the norms tab it
        /// hands editing to the norms view; on the schedule tab it only refreshes the button
        /// layout.
        /// </summary>
        private void btnZmien_Click(object sender, EventArgs e)
        {
            this.SuspendLayout();
            if (tabOpis.SelectedTab == tabpageCharakterystyka)
            {
                refCtrl.RefKalendarzWzorcowy.ResetWzorcowyRok();

                trybPracy = TrybPracyDopiszModyfikujEnum.Modyfikuj;
                
                KontrolkiTrybEDYCJA();
                PrzyciskiInfraButtonsEDYCJA();

                nazwaText.Select();
            }
            else if (tabOpis.SelectedTab == tabpageNormyDobowe)
            {
                kontrolkaOkresyView.Polecenie_EdycjaNorm();
            }
            else
            {
                PrzyciskiInfraButtonsEDYCJA();
                panelOKAnuluj.Visible = false;
                PrzyciskiInfraButtonsDATASHOW();
            }
            this.ResumeLayout(true);
        }
        /// <summary>
        /// Deletes a whole calendar definition from the characteristics tab after checks in this
        /// order: a current row; an end date set; an end date in a year before the firm period's
        /// start year; a successful validity query; no validity periods returned; user
        /// confirmation.
        /// </summary>
        private void btnUsun_Click(object sender, EventArgs e)
        {
            if (tabOpis.SelectedTab == tabpageCharakterystyka)
            {
                trybPracy = TrybPracyDopiszModyfikujEnum.Przegladanie;
                if (!PrzeksztalcenieDoKPSlKalen())
                {
                    return;
                }
                // A calendar without an end date, meaning one not yet blocked, cannot be deleted.
                if (returnKPSlKalen.doDnia < XKPConst.DataMinimalna.AddDays(1))
                {
                    OknaDialogowe.AsteriskSzablon(
                        XKP.KomunikatyGARMETOR.XKPSlowniki.XKPSL002
                        );
                    return;
                }
                // With a firm period starting in 2015, an end date of 2014-06-30 passes, while
                // 2015-01-10 is refused.
                if (returnKPSlKalen.doDnia.Year >= CntrlXOkresy.okresFirmy.dataOd.Year)
                {
                    OknaDialogowe.AsteriskSzablon(
                        XKP.KomunikatyGARMETOR.XKP.XKP028("kalendarza")
                        );
                    return;
                }

                DataTable tabela_kpk_test = refCtrl.OkresyWaznosciKalendarzaKPKHP(returnKPSlKalen.nrKal, returnKPSlKalen.doDnia);
                if (tabela_kpk_test == null)
                {
                    OknaDialogowe.AsteriskSzablon(
                        XKP.KomunikatyGARMETOR.XKP.XKP029("USUWANIE DEFINICJI KALENDARZA")
                        );
                    return;
                }
                if (tabela_kpk_test != null && tabela_kpk_test.Rows.Count > 0)
                {
                    DateTime testowa_data = returnKPSlKalen.doDnia;
                    OknaDialogowe.AsteriskSzablon(
                        XKP.KomunikatyGARMETOR.XKPSlowniki.XKPSL001(returnKPSlKalen.nrKal, testowa_data.AddDays(0))
                        );
                    return;
                }

              if (OknaDialogowe.QuestionSzablon("Czy decydujesz się usunąć definicje kalendarza: \nnr " +
                returnKPSlKalen.nrKal.ToString() + " " + returnKPSlKalen.nazwaSkr + " ?") != DialogResult.Yes)
                    {
                        return;
                    }

                if (refCtrl.UsunPelnaDefKalen(returnKPSlKalen))
                {
                    // After a successful delete the cursor steps back one row.
                    bindingSource.MovePrevious();
                    OknaDialogowe.AsteriskSzablon(
                        XKP.KomunikatyGARMETOR.XKPSlowniki.XKPSL003
                        );
                }
                else
                {
                    OknaDialogowe.WarningSzablon(
                        XKP.KomunikatyGARMETOR.XKP.XKP019("DEFINICJA KALENDARZA")
                        );
                }
            }
        }
        /// <summary>
        /// Opens the block dialog for the current calendar; it needs a loaded current row.
        /// </summary>
        private void buttonBlokuj_Click(object sender, EventArgs e)
        {
            if (!PrzeksztalcenieDoKPSlKalen())
            {
                return;
            }

            this.SuspendLayout();
            trybPracy = TrybPracyDopiszModyfikujEnum.Przegladanie;

            KPSlKalendarzeBlokuj blokada = new KPSlKalendarzeBlokuj(refCtrl);
            blokada.OtworzOkno(this, returnKPSlKalen);
            this.ResumeLayout();
        }
        /// <summary>
        /// Copies the current calendar into a new definition. It clears the number, prefixes the
        /// name, drops the template flag and the dates, saves, then copies the norm periods and
        /// generates the year's schedule for the new number. trybPracy is Przegladanie here, so
        /// ZapisDanych adds no template norm period.
        /// </summary>
        private void buttonKopiuj_Click(object sender, EventArgs e)
        {
            if (!PrzeksztalcenieDoKPSlKalen())
            {
                return;
            }

            trybPracy = TrybPracyDopiszModyfikujEnum.Przegladanie;
            if (OknaDialogowe.QuestionSzablon
                ("Czy skopiować kalendarz nr " +
                returnKPSlKalen.nrKal.ToString() + " " + returnKPSlKalen.nazwaSkr + " do nowej definicji ?") != System.Windows.Forms.DialogResult.Yes)
            {
                return;
            }

            refCtrl.RefKalendarzWzorcowy.ResetWzorcowyRok();
            
            int nrKalKopiowanyZrodlo = returnKPSlKalen.nrKal;
            returnKPSlKalen.nrKal = 0;
            returnKPSlKalen.nazwaSkr = "KOPIA " + returnKPSlKalen.nazwaSkr;
            // The name is cut to 35 characters, the limit of nazwaText: a 33-character name plus
            // "KOPIA " is 39 characters and becomes 35.
            returnKPSlKalen.nazwaSkr = returnKPSlKalen.nazwaSkr.Substring(
                0, Math.Min(returnKPSlKalen.nazwaSkr.Length, 35));
            returnKPSlKalen.wzor = false;
            returnKPSlKalen.odDnia = XKPConst.DataMinimalna;
            returnKPSlKalen.doDnia = XKPConst.DataMinimalna;
            returnKPKalenNorRok.nrKal = 0;

            // The year is taken from the loaded year row before saving, and it drives the schedule
            // generation.
            int rok = returnKPKalenNorRok.rok;
            if (ZapisDanych())
            {

                // The source number was saved before it was zeroed; the target number is read back
                // from the saved object.
                refCtrl.KopiowanieOkresyNorm(nrKalKopiowanyZrodlo, returnKPSlKalen.nrKal);

                refCtrl.KPKalenRozkladGeneruj(rok, returnKPSlKalen.nrKal,
                    XKPDate.PoczatekRoku(rok),
                    XKPDate.KoniecRoku(rok),
                    true, true);

            }

            
        }
        private void btnDrukuj_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Edit-state OK. On characteristics it validates, builds, saves, returns to browse and
        /// moves the grid to the saved calendar by number; a failed save keeps the edit open. On
        /// the norms tab it asks the view to save.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            if (tabOpis.SelectedTab == tabpageCharakterystyka)
            {
                if (!InfraFormExtender.Validate(this))
                {
                    return;
                }
                if (NoweWartosciCharakterystyka())
                {
                    if (!ZapisDanych())
                    {
                        return;
                    }
                    KontrolkiTrybDATASHOW();
                    grid.Row = grid._SzukajWiersza(
                        new string[] {
                            refCtrl.RefKPKALENDDataSet.KPSlKalen.NrKalColumn.ColumnName,
                            returnKPSlKalen.nrKal.ToString()});
                }
            }
            else if (tabOpis.SelectedTab == tabpageNormyDobowe)
            {
                kontrolkaOkresyView.Polecenie_ZapisNorm();
            }
        }
        /// <summary>
        /// Edit-state cancel. On characteristics it clears the controls and rebinds them, which
        /// shows the current row again; on the norms tab it returns the view to browsing.
        /// </summary>
        private void buttonAnuluj_Click(object sender, EventArgs e)
        {
            if (tabOpis.SelectedTab == tabpageCharakterystyka)
            {
                KontrolkiCzyszczenieZawartosci();
                KontrolkiTrybDATASHOW();
            }
            else if (tabOpis.SelectedTab == tabpageNormyDobowe)
            {
                kontrolkaOkresyView.Polecenie_PrzegladanieNorm();
            }
        }
        /// <summary>
        /// Attaches the view for the tab being entered. It binds the view's NrKal to the grid's
        /// current row, passes the year and the loaded calendar number, and adds the view to the
        /// page. On the norms tab only Zmien stays enabled. On the schedule tab the button panels
        /// are swapped and sized to the view's buttons.
        /// </summary>
        private void tabOpis_Selecting(object sender, TabControlCancelEventArgs e)
        {
            if (e.TabPage == tabpageNormyDobowe)
            {
                kontrolkaOkresyView.Polecenie_PrzegladanieNorm();

                kontrolkaOkresyView.DataBindings.Clear();
                kontrolkaOkresyView.DataBindings.Add
                    ("NrKal", bindingSource, refCtrl.RefKPKALENDDataSet.KPSlKalen.NrKalColumn.ColumnName);
                kontrolkaOkresyView.Rok = Convert.ToInt32(rokNumeric.Value);
                if (returnKPSlKalen != null)
                {
                    kontrolkaOkresyView.NrKal = returnKPSlKalen.nrKal;
                }
                e.TabPage.Controls.Add(kontrolkaOkresyView);

                PrzyciskiModyfikacjiSlownika_ZmienEnabled(true, false);

                kontrolkaOkresyView.TrybEdycjaNormChanged += new EventHandler(kontrolkaOkresyView_TrybEdycjaNormChanged);  
            }
            else if (e.TabPage == tabpageRozklad)
            {
                kontrolkaRozkladView.DataBindings.Clear();
                kontrolkaRozkladView.DataBindings.Add
                    ("NrKal", bindingSource, refCtrl.RefKPKALENDDataSet.KPSlKalen.NrKalColumn.ColumnName);
                kontrolkaRozkladView.Rok = Convert.ToInt32(rokNumeric.Value);
                if (returnKPSlKalen != null)
                {
                    kontrolkaRozkladView.NrKal = returnKPSlKalen.nrKal;
                }
                e.TabPage.Controls.Add(kontrolkaRozkladView);
                
                panelDopiszZmienUsun.Visible = false;
                panelRozkladViewButtons.Visible = true;
                panelRozkladViewButtons.MinimumSize = buttonsRozkladView.Size;
                panelRozkladViewButtons.Size = panelRozkladViewButtons.MinimumSize;
            }

            // Refreshes all bindings so the newly attached view immediately shows the current row.
            bindingSource.ResetBindings(false);
        }
        /// <summary>
        /// Leaving a tab is cancelled while its edit is open. Otherwise the leaving tab's view is
        /// unbound and removed, its handler is unsubscribed and the normal buttons are restored.
        /// </summary>
        private void tabOpis_Deselecting(object sender, TabControlCancelEventArgs e)
        {
            // jezeli 1 strona- klikniete zastawdzono, ze strona jest edytowana
            if (tabOpis.SelectedTab == tabpageCharakterystyka && kontrolkiTrybEDYCJA ||
                tabOpis.SelectedTab == tabpageNormyDobowe && kontrolkaOkresyView.TrybEDYCJANORM)
            {
                e.Cancel = true;
                return;
            }

            if (e.TabPage == tabpageNormyDobowe)
            {
                kontrolkaOkresyView.DataBindings.Clear();
                if (e.TabPage.Controls.Contains(kontrolkaOkresyView))
                {
                    e.TabPage.Controls.Remove(kontrolkaOkresyView);
                }
                
                // A new delegate for the same method and target removes the subscription added in
                // tabOpis_Selecting.
                kontrolkaOkresyView.TrybEdycjaNormChanged -= new EventHandler(kontrolkaOkresyView_TrybEdycjaNormChanged);
                PrzyciskiModyfikacjiSlownika_ZmienEnabled(true, true);
            }
            else if (e.TabPage == tabpageRozklad)
            {
                kontrolkaRozkladView.DataBindings.Clear();
                if (e.TabPage.Controls.Contains(kontrolkaRozkladView))
                {
                    e.TabPage.Controls.Remove(kontrolkaRozkladView);
                }
                panelRozkladViewButtons.Visible = false;
                panelDopiszZmienUsun.Visible = true;
            }
        }
        /// <summary>
        /// Follows the norms view's edit state. While it edits, the grid and the year are locked
        /// and the edit buttons are shown; afterwards they are unlocked and only Zmien stays
        /// enabled.
        /// </summary>
        private void kontrolkaOkresyView_TrybEdycjaNormChanged(object sender, EventArgs e)
        {
            if (kontrolkaOkresyView.TrybEDYCJANORM)
            {
                grid.SuspendLayout();
                grid.Enabled = false;
                groupRok.Enabled = false;
                PrzyciskiInfraButtonsEDYCJA();
            }
            else
            {
                grid.ResumeLayout();
                grid.Enabled = true;
                groupRok.Enabled = true;
                PrzyciskiInfraButtonsDATASHOW();
                PrzyciskiModyfikacjiSlownika_ZmienEnabled(true, false);
            }
        }
        #region formatowanie ENABLED zalezne od praw operatora i daty aktywnosci
        /// <summary>
        /// On the norms and schedule tabs the button keeps its current state. Otherwise, for a bool
        /// target and a date or null value, Blokuj is enabled only with the change permission and
        /// no end date: DBNull or exactly DataMinimalna. A calendar that already has an end date
        /// cannot be blocked again.
        /// </summary>
        private void ButtonBlokujEnableDisable(object sender, ConvertEventArgs cevent)
        {
            if (tabOpis.SelectedTab == tabpageNormyDobowe ||
                tabOpis.SelectedTab == tabpageRozklad)
            {
                cevent.Value = buttonBlokuj.Enabled;
                return;
            }


            System.Type reqformat = cevent.DesiredType;
            System.Type valuetype = cevent.Value.GetType();
            if (reqformat != typeof(System.Boolean) ||
                valuetype != typeof(System.DateTime) && valuetype != typeof(System.DBNull))
            {
                return;
            }

            bool enable = KPUprawnienia.CZASPRACY_KALEN_ZMIANA(refCtrl.UprawnieniaOperatora);
            cevent.Value = enable && (valuetype == typeof(DBNull) || Convert.ToDateTime(cevent.Value) == XKPConst.DataMinimalna);
        }
        /// <summary>
        /// The opposite rule to Blokuj: deletion needs the delete permission and a real end date
        /// above DataMinimalna, which matches the first check in btnUsun_Click.
        /// </summary>
        private void ButtonUsunEnableDisable(object sender, ConvertEventArgs cevent)
        {
            if (tabOpis.SelectedTab == tabpageNormyDobowe ||
                tabOpis.SelectedTab == tabpageRozklad)
            {
                cevent.Value = buttonUsun.Enabled;
                return;
            }

            System.Type reqformat = cevent.DesiredType;
            System.Type valuetype = cevent.Value.GetType();
            if (reqformat != typeof(System.Boolean) ||
                valuetype != typeof(System.DateTime) && valuetype != typeof(System.DBNull))
            {
                return;
            }

            bool enable = KPUprawnienia.CZASPRACY_KALEN_USUN(refCtrl.UprawnieniaOperatora);
            cevent.Value = enable && (valuetype != typeof(DBNull) && Convert.ToDateTime(cevent.Value) > XKPConst.DataMinimalna);
        }
        /// <summary>
        /// Enabled only with the add permission and a positive NrKal in the current year row. A
        /// missing row value formats as empty text, fails to parse and leaves i at 0, which
        /// disables the button.
        /// </summary>
        private void ButtonKopiujEnableDisable(object sender, ConvertEventArgs cevent)
        {
            if (tabOpis.SelectedTab == tabpageNormyDobowe ||
                tabOpis.SelectedTab == tabpageRozklad)
            {
                cevent.Value = buttonKopiuj.Enabled;
                return;
            }

            System.Type reqformat = cevent.DesiredType;
            if (reqformat != typeof(System.Boolean))
            {
                return;
            }

            bool enable = KPUprawnienia.CZASPRACY_KALEN_NOWY(refCtrl.UprawnieniaOperatora);
            int i = 0;
            Int32.TryParse(cevent.Value.ToString(), out i);
            bool enable2 = i > 0;
            cevent.Value = enable & enable2;
        }
        #endregion
    }
}
