/*
 * A modal WinForms dialog for adding or changing one wage component (a KPKUPlace record) of an
 * employment contract, opened by a CtrlKPZATR_UP_ANEKS that supplies the shared
 * KPZATRUPANEKSDataSet. OtworzOknoDopisywanie or OtworzOknoModyfikacja stores the record and mode,
 * rebuilds a local copy of the contract's components to fill the base component combo, copies the
 * record into the controls and shows the dialog. While it is open, event handlers keep base
 * amount, multiplier, percent and value in step, and limits read for the chosen component can fix
 * the base amount. On OK the controls are validated, written back into the same KPKUPlace object
 * and passed to ROBKPKUPlace.AktualizujRekord.
 */
using C1.Win.C1Input;
using Infra.Formy;
using Infra.KP.Dziedzinowa;
using Infra.KP.Properties;
using Infra.Standardy;
using Infra.GarmeTor;
using Infra.GarmeTor.XKP;
using Infra.GarmeTor.XKP.KomunikatyGARMETOR;
using Infra.GarmeTor.XKP.StrukturyDanychKP;
using Infra.GarmeTor.XKPSlowniki;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Infra.KP.Kadry.KPZATR
{
    using KomunikatyGARMETOR = Infra.GarmeTor.XKP.KomunikatyGARMETOR;
    /// <summary>
    /// Okno służące do dopisywania / zmiany składnika wynagrodzenia umowy o pracę
    /// </summary>
    public class KPZATR_ANGAZ_SKLADNIK : Form
    {
        /// <summary>
        /// Dopisz or Modyfikuj; set by the two public open methods and read by the duplicate check
        /// and by focus and read-only handling.
        /// </summary>
        private TrybPracyDopiszModyfikujEnum trybPracyOkna;
        /// <summary>
        /// Whether the value is typed by hand or computed as base amount times multiplier; it
        /// drives BlokowanePolaWartosci and the recalculation handler.
        /// </summary>
        private SposobOkresleniaWartosci sposobokreslWartosciSklWynagr;
        /// <summary>
        /// True when the chosen base row has a nonzero Wartosc; BlokowanePolaWartosci then keeps
        /// the base amount read-only.
        /// </summary>
        private bool wartoscbazowaKPKUPLACE;
        /// <summary>
        /// Obtained lazily on the first search click and kept for the life of the dialog.
        /// </summary>
        private CtrlXSlSkPl ctrlXSlSkPl;
        /// <summary>
        /// The caller's record; it is read to fill the controls and is only written by
        /// ZapamietanieDanych on OK.
        /// </summary>
        private KPKUPlace retKPKUPlace;
        private IOknoWywolujace refIOknoWywolujace;
        private KPZATRUPANEKSDataSet refdataset;
        private CtrlKPZATR_UP_ANEKS refctrl;
        /// <summary>
        /// Blank row with an empty KodSkladn, listed first in the combo to mean "no base
        /// component".
        /// </summary>
        private KPZATRUPANEKSDataSet.ROBKPKUPlaceRow pustyskladnikbazowy;
        /// <summary>
        /// Set when the chosen component has a monthly limit without categories, so its limit stays
        /// in the base amount instead of being cleared.
        /// </summary>
        private bool limity;
        private IContainer components;
        private GroupBox groupSkladnikWynagr;
        private GroupBox groupSkladnikBazowy;
        private InfraFormExtender infraFormExtender;
        private Button buttonAnuluj;
        private Button buttonOK;
        private Label labelSkladnikUmowy;
        private ProstySlownikKontrolka skladnikumowyProstySlownik;
        private Label labelKategoria;
        private InfraDateEdit datawaznosciDate;
        private Label labelDataWaznosci;
        private Label labelWielkoscBazowa;
        private Label labelSkladnikBazowy;
        private Label labelMnoznik;
        private InfraCombo skladnikbazowyCombo;
        private GroupBox groupWartoscSkladnWynagr;
        private BindingSource bindingSourceROBKPKUPLACE;
        private TextBox walutabazowaText;
        private TextBox walutawartoscText;
        private C1NumericEdit wielkoscbazowaNumeric;
        private C1NumericEdit mnoznikNumeric;
        private C1NumericEdit wartoscNumeric;
        private Label labelDziesietnie;
        private Label label2;
        private Label label1;
        private C1NumericEdit nudProcent;
        private DSKategorie ds;
        private InfraTextBox kategoriaText;
        private Label label3;
        private Panel panel1;
        private Panel panel2;
        /// <summary>
        /// Local copy of the contract's components feeding the combo, so the extra display column
        /// and the blank row never touch the shared dataset.
        /// </summary>
        private KPZATRUPANEKSDataSet.ROBKPKUPlaceDataTable kopiaROBKPKUPlace = new KPZATRUPANEKSDataSet.ROBKPKUPlaceDataTable();
        /// <summary>
        /// When true, the category must be an integer; component validation clears it for limit
        /// tables numbered below 200.
        /// </summary>
        private bool liczby = true;

        /// <summary>
        /// Inicjacja okna dopisywania / zmiany składnika
        /// </summary>
        public KPZATR_ANGAZ_SKLADNIK()
        {
            InitializeComponent();
            AcceptButton = buttonOK;
            // Expression column for the combo text, e.g. KodSkladn "A1" and _SymbolOpis "Opis"
            // show as "A1 Opis".
            System.Data.DataColumn bazowySymbolOpisKolumna = kopiaROBKPKUPlace.Columns.Add("_BazowySymbolOpis", "".GetType(), "KodSkladn+' '+_SymbolOpis");
            // Must run before the combo binding below, which reads refdataset, because it creates
            // a dataset here if none is set yet.
            InitDataBindings();
            ShowInTaskbar = false;
            wielkoscbazowaNumeric.FormatType = wielkoscbazowaNumeric.DisplayFormat.FormatType = wielkoscbazowaNumeric.EditFormat.FormatType
              = FormatTypeEnum.CustomFormat;
            mnoznikNumeric.FormatType = mnoznikNumeric.DisplayFormat.FormatType = mnoznikNumeric.EditFormat.FormatType
              = FormatTypeEnum.CustomFormat;

            // The combo shows the expression column but its SelectedValue is the plain KodSkladn
            // code, which the lookups below search by.
            skladnikbazowyCombo.DataSource = bindingSourceROBKPKUPLACE;
            skladnikbazowyCombo.DisplayMember = bazowySymbolOpisKolumna.ColumnName;
            skladnikbazowyCombo.ValueMember = refdataset.ROBKPKUPlace.KodSkladnColumn.ColumnName;
            skladnikbazowyCombo.SelectedIndexChanged += skladnikbazowyCombo_SelectedIndexChanged;
            skladnikbazowyCombo.Validated += skladnikbazowyCombo_Validated;

            // Overrides the designer's setting, so a contract component must be chosen before OK
            // passes validation.
            skladnikumowyProstySlownik.Wymagane = true;
            skladnikumowyProstySlownik.OnSzukajClick += skladnikXSlSkPlProstySlownik_OnSzukajClick;
            skladnikumowyProstySlownik.Validated += skladnikumowyProstySlownik_Validated;

            groupSkladnikWynagr.Leave += groupSkladnikWynagr_Leave;

            groupSkladnikBazowy.Enter += groupSkladnikBazowy_Enter;
            groupSkladnikBazowy.Leave += groupSkladnikBazowy_Leave;

            buttonOK.Click += buttonOK_Click;
            buttonAnuluj.Click += buttonAnuluj_Click;

            InfraFormExtender.DodajDoListy(skladnikumowyProstySlownik, this);

            wielkoscbazowaNumeric.ValueChanged += wielkoscbazowamnoznik_ValueChanged;
            // ValueChanged is raised on any change, so the value is recalculated as the multiplier
            // is edited.
            mnoznikNumeric.ValueChangedBehavior = ValueChangedBehaviorEnum.FireOnAnyChange;
            mnoznikNumeric.ValueChanged += wielkoscbazowamnoznik_ValueChanged;

            infraFormExtender.ExtendForm();
        }

        /// <summary>
        /// Inicjalizacja źródeł danych związanych z datasetem opisu wynagrodzenia
        /// </summary>
        private void InitDataBindings()
        {
            if (refdataset == null)
                refdataset = new Infra.KP.Kadry.KPZATR.KPZATRUPANEKSDataSet();
            
            bindingSourceROBKPKUPLACE.DataSource = kopiaROBKPKUPlace;
            bindingSourceROBKPKUPLACE.DataMember = "";
        }

        /// <summary>
        /// Inicjalizacja filtra bindingsource
        /// </summary>
        private void InitFilterROBKPKUPLACE()
        {
            // With no component chosen, "1=0" hides every row; otherwise only the component itself
            // is hidden so it cannot be its own base, e.g. code "ZAS" gives KodSkladn<>'ZAS'. The
            // blank row, whose code is empty, stays visible.
            if (skladnikumowyProstySlownik.Wartosc == null)
                bindingSourceROBKPKUPLACE.Filter = "1=0";
            else
                bindingSourceROBKPKUPLACE.Filter = "KodSkladn<>'" + ((XSlSkPl)skladnikumowyProstySlownik.Wartosc).kodSkl + "'";
        }
        
        /// <summary>
        /// Wyszukanie waluty dla symbolu składnika bazowego podczas walidacji kontrolki
        /// </summary>
        private void skladnikbazowyCombo_Validated(object sender, EventArgs e)
        {
            // When nothing is selected the empty code is looked up; if no row matches, the
            // currency box keeps its previous text.
            string kodSkladnikaBazowego = "";

            if (skladnikbazowyCombo.SelectedValue != null)
                kodSkladnikaBazowego = skladnikbazowyCombo.SelectedValue.ToString();

            KPZATRUPANEKSDataSet.XSlSkPlRow wiersz = refdataset.XSlSkPl.FindByKodSkl(kodSkladnikaBazowego);
            
            if (wiersz != null)
                walutabazowaText.Text = wiersz.SyWaluty;
        }

        /// <summary>
        /// Zmiana lub ustawienie opisu waluty dla składnika umowy przy walidacji kontrolki ProstySlownikr
        /// </summary>
        private void skladnikumowyProstySlownik_Validated(object sender, EventArgs e)
        {
            // Reads the limit settings of the chosen component; any exception in the block,
            // including when no component is chosen, ends with limity false.
            var xslskpl = skladnikumowyProstySlownik.Wartosc as Infra.GarmeTor.XSlSkPl;
            liczby = true;
            try {

                if (xslskpl.typSkPl == "U")
                {
                    // Only components of type "U" with a positive limit table number get limits,
                    // e.g. table 150 sets liczby false and table 250 leaves it true.
                    if (xslskpl.nrTablicyKP > 0)
                    {
                        if (xslskpl.nrTablicyKP < 200)
                        {
                            liczby = false;
                        }
                        else
                        {
                            liczby = true;
                        }

                        // Tables with categories reload the category limits valid on the record's
                        // change date into ds; they leave limity as it was.
                        if (KPLimityNaglowki.DajObiekt(xslskpl.nrTablicyKP).czyKategorie.Value) // jeżeli składnik ma limity z kategoriami
                        {
                            ds.KPLimityMc.Clear();
                            KPLimityMc.DajWszystkoDlaTabeliIDaty(xslskpl.nrTablicyKP, retKPKUPlace.dataZmiany.Value, ds);
                        }
                        else
                        {
                            // Without categories the monthly limit for the change date becomes a
                            // fixed base amount, with multiplier 1 and 100 percent, so the value
                            // starts equal to the limit.
                            var items = KPLimityMc.DajObiekt(xslskpl.nrTablicyKP, retKPKUPlace.dataZmiany.Value);
                            if (items != null)
                            {
                                wielkoscbazowaNumeric.Enabled = true;
                                wielkoscbazowaNumeric.ReadOnly = true;
                                wielkoscbazowaNumeric.Value = items.minMc;
                                limity = true;
                                mnoznikNumeric.Value = 1;
                                mnoznikNumeric.ReadOnly = false;
                                mnoznikNumeric.Enabled = true;
                                nudProcent.Value = 100;
                                nudProcent.ReadOnly = false;
                                nudProcent.Enabled = true;
                            }
                            else
                            {
                                limity = false;
                            }
                        }
                    }
                    else
                    {
                        liczby = true;
                        limity = false;
                    }
                }
                else
                    limity = false;
            } catch {
                limity = false;
            }


            // The value's currency is shown for the chosen component, or cleared when none is
            // chosen.
            if (xslskpl == null)
                walutawartoscText.Text = "";
            else
                walutawartoscText.Text = xslskpl.syWaluty;
        }

        /// <summary>
        /// Podczas zmeiny składnika bazowego pobranie parametrów dla wybranego składnika, 
        /// które zostaną wykorzystane jako sposób określenia wartości składnika
        /// </summary>
        private void skladnikbazowyCombo_SelectedIndexChanged(object sender, EventArgs e)
        {

            // Stays null in manual mode, so the clearing branch below runs for the blank row.
            KPZATRUPANEKSDataSet.ROBKPKUPlaceRow rzybierzSkladnikBazowe = null;
            decimal tempVal = decimal.Zero;


            // Jeżeli nie ma skłądnika bazowego lub jest to "wielkość ręczna", to zapewnienie obsługi ręcznego wprowadzania
            // wielkości i mnożnika
            if ((skladnikbazowyCombo.SelectedValue == null) || (skladnikbazowyCombo.SelectedValue.ToString() == pustyskladnikbazowy.KodSkladn))
            {
                sposobokreslWartosciSklWynagr = SposobOkresleniaWartosci.EdycjaPolaWartosc;
            }
            else
            {
                // Wyfiltrowanie domyślnego wpisu dla danego podsystemu danych i wybranego składnika bazowego
                rzybierzSkladnikBazowe = refdataset.ROBKPKUPlace.FindByNrEwidTypUmowyNrUmowyDataZmianyKodSkladn(
                    retKPKUPlace.nrEwid.Value, retKPKUPlace.typUmowy.ToString(), retKPKUPlace.nrUmowy,
                    retKPKUPlace.dataZmiany.Value, skladnikbazowyCombo.SelectedValue.ToString());

                sposobokreslWartosciSklWynagr = SposobOkresleniaWartosci.WgSkladnikaBazowego;

            }

            // Jeżeli nie znaleziono składnika bazowego, wyczyszczenie pola wielkości i mnożnika - nie będzie ich można wprowadzić
            //  oraz ustawienie bloku edycji wartości składnika - do ręcznego wprowadzenia
            if (rzybierzSkladnikBazowe == null)
            {
                // When limits fixed the base amount, those values are kept; otherwise the fields
                // are zeroed. In base mode the BlokowanePolaWartosci call below enables them
                // again, so the disabling holds only in manual mode.
                if (!limity)
                {
                    wielkoscbazowaNumeric.Value = 0;
                    wielkoscbazowaNumeric.Enabled = false;

                    mnoznikNumeric.Value = 0;
                    mnoznikNumeric.Enabled = false;

                    nudProcent.Value = 0;
                    nudProcent.Enabled = false;
                }
            }
            else
            {

                // The base component's own value becomes the base amount.
                wielkoscbazowaNumeric.Value = rzybierzSkladnikBazowe.Wartosc;

                if (rzybierzSkladnikBazowe.Wartosc == decimal.Zero)
                {
                    wartoscbazowaKPKUPLACE = false;
                }
                else
                {
                    wartoscbazowaKPKUPLACE = true;
                }

                // An unparseable multiplier leaves tempVal at zero, which makes the value zero.
                try
                {
                    tempVal = Convert.ToDecimal(mnoznikNumeric.Text.PadLeft(1, '0'));
                }
                catch
                {

                }


                // E.g. base 4000 and multiplier 0.5 give a value of 2000.
                wartoscNumeric.Value = tempVal * rzybierzSkladnikBazowe.Wartosc;
            }

            BlokowanePolaWartosci(sposobokreslWartosciSklWynagr);

        }

        /// <summary>
        /// Podczas zmiany grupa skladnika płacowego
        /// zapewnienie, iż w formie występuje wyszukany po skłanieniku płacowym
        /// składnik bazowy, jeżeli nie jest to składnik znajdujący się na filtrze
        /// </summary>
        private void groupSkladnikWynagr_Leave(object sender, EventArgs e)
        {
            // Applied when leaving the component group so the combo never offers the chosen
            // component as its own base.
            InitFilterROBKPKUPLACE();
        }

        /// <summary>
        /// Sprawdzenie, czy w obiekcie ROBKPKUPlace istnieje składnik wynagrodzenia
        /// o takim samym symbolu (wybranym przez użytkownika w formie).
        /// W razie znalezienia błędu wyświetlony zostaje komunikat, oraz tryb operacji zostaje wstrzymany
        /// </summary>
        private void skladnikumowyProstySlownik_CustomValidation(object sender, CustomValidationEventArgs e)
        {

            // Starts clean each time so an error from an earlier pass does not persist.
            e.ErrorMessage = "";
            e.CriticalError = false;

            KPZATRUPANEKSDataSet.ROBKPKUPlaceRow wynikbaza = null;

            // Only when adding: a row with the same employee, contract, change date and typed code
            // means the component already exists. In modify mode no error is raised.
            if (trybPracyOkna == TrybPracyDopiszModyfikujEnum.Dopisz)
                wynikbaza = refdataset.ROBKPKUPlace.FindByNrEwidTypUmowyNrUmowyDataZmianyKodSkladn(retKPKUPlace.nrEwid.Value,
                    retKPKUPlace.typUmowy.ToString(), retKPKUPlace.nrUmowy,
                    retKPKUPlace.dataZmiany.Value, skladnikumowyProstySlownik.Text);
          
            if (wynikbaza != null)
            {
                // A critical error stops validation, so OK does not save the duplicate.
                e.ErrorMessage = "Składnik występuje w opisie wynagrodzenia z datą zmiany " + retKPKUPlace.dataZmiany.Value.ToShortDateString();
                e.CriticalError = true;
            }

        }

        /// <summary>
        /// Obsługa opuszczenia grupy składnika bazowego
        /// </summary>
        private void groupSkladnikBazowy_Leave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Obsługa wejścia do grupy składnika bazowego
        /// </summary>
        private void groupSkladnikBazowy_Enter(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Przeliczenie wartości składnika bazowego przy zmianie jego wielkości bazowej, lub mnożnika
        /// </summary>
        private void wielkoscbazowamnoznik_ValueChanged(object sender, EventArgs e)
        {

            // Przeliczanie wartości składnika wynagrodzenia w czasie zmian wielkości bazowej, ale tylko w przypadku gdy 
            // jest on wyliczoney ze składnika generującego lub kwotowe
            if ((sposobokreslWartosciSklWynagr == SposobOkresleniaWartosci.WgSkladnikaBazowego) &&
                (skladnikbazowyCombo.SelectedValue != null) &&
                (skladnikbazowyCombo.SelectedValue.ToString() != pustyskladnikbazowy.KodSkladn))

            {
                try
                {
                    // E.g. 3000 × 1.2 = 3600; if either value cannot be parsed the value stays
                    // unchanged.
                    wartoscNumeric.Value = decimal.Parse(wielkoscbazowaNumeric.Value.ToString()) * decimal.Parse(mnoznikNumeric.Value.ToString());
                }
                catch
                {

                }
            }

        }

        /// <summary>
        /// Obsługa przycisku szukania dla kontrolki selektora składnika wynagrodzenia
        /// </summary>
        private void skladnikXSlSkPlProstySlownik_OnSzukajClick(object sender, EventArgs args)
        {

            // The dictionary controller is created and its modification event subscribed only
            // once, on the first click.
            if (ctrlXSlSkPl == null)
            {
                ctrlXSlSkPl = CtrlXSlSkPl.DajUchwyt(refIOknoWywolujace.Uprawnienia);
                ctrlXSlSkPl.ModyfikacjaSlownika += ctrlXSlSkPl_ModyfikacjaSlownika;
            }
            
            if (ctrlXSlSkPl == null) 
                return;
            
            // Searching needs the accounting period that covers the caller's base date; without
            // one a message is shown and nothing is chosen.
            OkresObrachKP okresObrachKP = ctrlXSlSkPl.OkresyObrachKP.WybierzOkresObrachNaDzien(refIOknoWywolujace.DataBazowa);
            if (okresObrachKP == null)
            {
                OknaDialogowe.AsteriskSzablon(XKP.XKP017(refIOknoWywolujace.DataBazowa));
                return;
            }


            Infra.GarmeTor.XSlSkPl zwrotSkladnik = ctrlXSlSkPl.WywolanieSlSkPlPomocZPelnaObsluga(okresObrachKP.IdOkresO,
                TypySkladnikowPlac.SlownikS.Umowa, null, this);

            // A cancelled search changes nothing.
            if (zwrotSkladnik == null) 
                return;

            // The result goes to whichever control raised the search.
            if (sender.Equals(skladnikbazowyCombo))
            {
                skladnikbazowyCombo.SelectedValue = zwrotSkladnik.kodSkl;
            }
            else if (sender.Equals(skladnikumowyProstySlownik))
            {
                skladnikumowyProstySlownik.Wartosc = zwrotSkladnik;
            }
        }
        
        /// <summary>
        /// Metoda wywoływana gdy dodano / skorygowano wpis w tabeli XSLSKPL
        /// </summary>
        void ctrlXSlSkPl_ModyfikacjaSlownika()
        {
            // After the dictionary changes, the caller's dictionaries are reloaded and the combo
            // list rebuilt from the shared dataset.
            refctrl.WczytanieDanychSlownikiDataSet();
            kopiaROBKPKUPlace.Clear();
            inicjowanieROB();
        }

        /// <summary>
        /// Anulowanie, zamknięcie okna
        /// </summary>
        private void buttonAnuluj_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Zaakceptowanie, walidacja i zamknięcie okna
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {

            // Any failed control validation (duplicate component, non-numeric category, missing
            // component) keeps the dialog open.
            if (!InfraFormExtender.Validate(this))
                return;
            
            // Controls are copied into retKPKUPlace first, so AktualizujRekord receives the edited
            // values.
            ZapamietanieDanych();

            refdataset.ROBKPKUPlace.AktualizujRekord(retKPKUPlace);
            
            Close();
        }

        /// <summary>
        /// Otwarcie okna w trybie dopisywania składnika wynagrodzenia
        /// </summary>
        public void OtworzOknoDopisywanie(IOknoWywolujace oknowywolujace, CtrlKPZATR_UP_ANEKS refctrl, KPKUPlace kpkuplace)
        {

            // References and mode are stored before the null check, so they are set even when the
            // dialog does not open.
            this.refctrl = refctrl;
            refdataset = this.refctrl.ZATRANEKSDataSet;
            trybPracyOkna = TrybPracyDopiszModyfikujEnum.Dopisz;
            retKPKUPlace = kpkuplace;


            // Without a record only a message is shown and the dialog is not displayed.
            if (kpkuplace == null)
            {
                KomunikatyGARMETOR.XKP.XKP021(XKPNazwyObiektow.KPKUPlace);
                return;
            }

            OtworzOknoDoEdycji(oknowywolujace);
            
        }

        /// <summary>
        /// Otwarcie okna w trybie modyfikacji składnika wynagrodzenia
        /// </summary>
        public void OtworzOknoModyfikacja(IOknoWywolujace oknowywolujace, CtrlKPZATR_UP_ANEKS refctrl, KPKUPlace kpkuplace)
        {
            // Same as adding except for the mode, which makes the component read-only and skips
            // the duplicate check.
            this.refctrl = refctrl;
            refdataset = this.refctrl.ZATRANEKSDataSet;
            trybPracyOkna = TrybPracyDopiszModyfikujEnum.Modyfikuj;
            retKPKUPlace = kpkuplace;

            if (kpkuplace == null)
            {
                KomunikatyGARMETOR.XKP.XKP021(XKPNazwyObiektow.KPKUPlace);
                return;
            }
            OtworzOknoDoEdycji(oknowywolujace);
        }

        /// <summary>
        /// Pobranie zmiennych kontekstowych, inicjalizacja wnętrza dialogu i otwarcie okna
        /// </summary>
        private void OtworzOknoDoEdycji(IOknoWywolujace oknowywolujace)
        {

            // Without a calling window there is no base date, permissions or owner, so only a
            // message is shown.
            if (oknowywolujace == null)
            {
                OknaDialogowe.AsteriskSzablon(KomunikatyGARMETOR.XKP.XKP016);
                return;
            }

            refIOknoWywolujace = oknowywolujace;
            
            // Rebuilds the combo list before InicjowanieOknaEdycji selects the record's base code
            // in it.
            inicjowanieROB();

            bindingSourceROBKPKUPLACE.DataSource = kopiaROBKPKUPlace;

            InicjowanieOknaEdycji();

            // Blocks until the dialog closes; the owner is the caller's window.
            ShowDialog(refIOknoWywolujace.OknoWywolujace);
        }


        /// <summary>
        /// Blokowanie edycji pól wartości w zależności od typu składnetyka wynagrodzenia
        /// (czy składnik jest wyliczany ze składnika bazowego czy zadeklarowany ręcznie)
        /// </summary>
        private void BlokowanePolaWartosci(SposobOkresleniaWartosci sposobokreslwartosci)
        {
            // Base mode enables base amount, multiplier and percent and makes the value read-only
            // as it is computed; manual mode does the reverse.
            wielkoscbazowaNumeric.Enabled = mnoznikNumeric.Enabled = nudProcent.Enabled = wartoscNumeric.ReadOnly =
                    sposobokreslwartosci == SposobOkresleniaWartosci.WgSkladnikaBazowego;

            try
            {
                // Both callers pass this field, so it matches the parameter. The base amount is
                // editable only if the base row had no value or the current base amount is zero,
                // e.g. a base row worth 4000 locks it.
                if (sposobokreslWartosciSklWynagr == SposobOkresleniaWartosci.WgSkladnikaBazowego &&
                    (wartoscbazowaKPKUPLACE == false || decimal.Parse(wielkoscbazowaNumeric.Value.ToString()) == decimal.Zero))
                {
                    wielkoscbazowaNumeric.Enabled = true;
                    wielkoscbazowaNumeric.ReadOnly = false;
                }
                else
                {
                    wielkoscbazowaNumeric.ReadOnly = true;
                }
            }
            catch
            {

            }

            // Multiplier and percent are writable exactly when they are enabled.
            mnoznikNumeric.ReadOnly = !mnoznikNumeric.Enabled;
            nudProcent.ReadOnly = !nudProcent.Enabled;
        }

        /// <summary>
        /// Definicja bazowych składników wynagrodzenia - w tym pustego
        /// </summary>
        public void inicjowanieROB()
        {

            // Does nothing if the shared dataset has no ROBKPKUPlace table.
            if (refdataset.ROBKPKUPlace == null) return;

            // Every column of the blank row is filled, so it can be added to the typed table.
            pustyskladnikbazowy = kopiaROBKPKUPlace.NewROBKPKUPlaceRow();
            pustyskladnikbazowy.NrEwid = 0;
            pustyskladnikbazowy.TypUmowy = "";
            pustyskladnikbazowy.NrUmowy = "";
            pustyskladnikbazowy.DataZmiany = DateTime.Now.Date;
            pustyskladnikbazowy.KodSkladn = "";
            pustyskladnikbazowy.KwotaBazowa = decimal.Zero;
            pustyskladnikbazowy.ProcPodstawy = decimal.Zero;
            pustyskladnikbazowy.Kateg = "";
            pustyskladnikbazowy.Wartosc = decimal.Zero;
            pustyskladnikbazowy.Oper = "";
            pustyskladnikbazowy.DataCzas = DateTime.Now;
            pustyskladnikbazowy._Loaded = true;
            // The copy is emptied before reloading, so repeated calls do not duplicate rows.
            kopiaROBKPKUPlace.Rows.Clear();
            kopiaROBKPKUPlace.AcceptChanges();

            // The blank row is added first so it is the first combo item, then the contract's rows
            // are copied in.
            kopiaROBKPKUPlace.AddROBKPKUPlaceRow(pustyskladnikbazowy);
            kopiaROBKPKUPlace.WczytanieIKPKUPlaceInfraTable(refdataset.ROBKPKUPlace);
            // Marks all rows unchanged; the copy is only a display list and is never saved.
            kopiaROBKPKUPlace.AcceptChanges();
        }

        /// <summary>
        /// Obsługa inicjalizacji okna - wpisanie danych do kontrolek wyliczenie domyślnej wartości składnika itp
        /// Konwersja pomiędzy wielkościami przechowywanymi w bazie a wielkościmi pojawiającymi się w ekranie
        /// </summary>
        private void InicjowanieOknaEdycji()
        {
            int proc = 100;
            SuspendLayout();
            KPZATRUPANEKSDataSet.XSlSkPlRow xslskplwiersz = null;


            // The component is set before InitFilterROBKPKUPLACE so the filter can exclude it.
            skladnikumowyProstySlownik.Wartosc = Infra.GarmeTor.XSlSkPl.DajObiekt(retKPKUPlace.kodSkladn);
            InitFilterROBKPKUPLACE();
            kategoriaText.Text = retKPKUPlace.kateg;
            // DataMinimalna counts as no validity date, so the date field is shown empty.
            if (retKPKUPlace.dataWazn.HasValue && (retKPKUPlace.dataWazn.Value != XKPConst.DataMinimalna))
            {
                datawaznosciDate.Value = retKPKUPlace.dataWazn.Value;
            }
            else
            {
                datawaznosciDate.Value = XKPConst.DataZerowa;
                datawaznosciDate.ValueIsDbNull = true;
            }

            // An empty base code means the value was typed by hand; otherwise the stored base code
            // is selected and the value is treated as computed.
            if (retKPKUPlace.kodSklPodstawy == null || retKPKUPlace.kodSklPodstawy.Length < 1)
            {
                skladnikbazowyCombo.SelectedText = "";
                sposobokreslWartosciSklWynagr = SposobOkresleniaWartosci.EdycjaPolaWartosc;
            }
            else
            {
                skladnikbazowyCombo.SelectedValue = retKPKUPlace.kodSklPodstawy;
                sposobokreslWartosciSklWynagr = SposobOkresleniaWartosci.WgSkladnikaBazowego;
            }

            wielkoscbazowaNumeric.Value = retKPKUPlace.kwotaBazowa.HasValue ? retKPKUPlace.kwotaBazowa.Value : decimal.Zero;
            // Stored as a percent and shown as a multiplier, e.g. procPodstawy 150 gives 1.5.
            mnoznikNumeric.Value = retKPKUPlace.procPodstawy / proc;
            wartoscNumeric.Value = retKPKUPlace.wartosc;

            if (bindingSourceROBKPKUPLACE.Current != null)
            {
                KPZATRUPANEKSDataSet.ROBKPKUPlaceRow r = ((System.Data.DataRowView)bindingSourceROBKPKUPLACE.Current).Row as Infra.KP.Kadry.KPZATR.KPZATRUPANEKSDataSet.ROBKPKUPlaceRow;

                // A nonzero value of the selected base row replaces the stored base amount.
                if (r != null && r.Wartosc != decimal.Zero)
                    wielkoscbazowaNumeric.Value = r.Wartosc;

                // With a base selected the value is recomputed, e.g. procPodstawy 150 and base
                // 4000 give 6000.
                if (skladnikbazowyCombo.SelectedValue.ToString().Trim() != "")
                    wartoscNumeric.Value = decimal.Multiply(retKPKUPlace.procPodstawy.Value / 100, Convert.ToDecimal(wielkoscbazowaNumeric.Value));
            }

            // Currency of the base component, then of the edited component, from the dictionary
            // table.
            xslskplwiersz = refdataset.XSlSkPl.FindByKodSkl(retKPKUPlace.kodSklPodstawy);

            if (xslskplwiersz == null)
                walutabazowaText.Text = "";
            else
                walutabazowaText.Text = xslskplwiersz.SyWaluty;

            xslskplwiersz = refdataset.XSlSkPl.FindByKodSkl(retKPKUPlace.kodSkladn);

            if (xslskplwiersz == null)
                walutawartoscText.Text = "";
            else
                walutawartoscText.Text = xslskplwiersz.SyWaluty;

            // When adding, the component is cleared so a new one must be chosen; when modifying it
            // is locked and focus goes to the category.
            if (trybPracyOkna == TrybPracyDopiszModyfikujEnum.Dopisz)
            {
                skladnikumowyProstySlownik.Wartosc = null;
                skladnikumowyProstySlownik.ReadOnly = false;
                skladnikumowyProstySlownik.Select();
            }
            else
            {
                skladnikumowyProstySlownik.ReadOnly = true;
                kategoriaText.Select();
            }

            // Applied last so it sees the base amount and mode set above.
            BlokowanePolaWartosci(sposobokreslWartosciSklWynagr);

            ResumeLayout();
        }

        /// <summary>
        /// Metoda dekodująca wartości z kontrolek do parametrów struktury danych
        /// </summary>
        private void ZapamietanieDanych()
        {
            
            KPZATRUPANEKSDataSet.XSlSkPlRow xslskplwiersz = null;

            if (skladnikumowyProstySlownik.Wartosc != null)
            {
                // With no component chosen, the record keeps its previous code.
                retKPKUPlace.kodSkladn = ((XSlSkPl)skladnikumowyProstySlownik.Wartosc).kodSkl.Trim();
            }
            retKPKUPlace.kateg = kategoriaText.Text;
            retKPKUPlace.dataWazn = datawaznosciDate.ValueIsDbNull ? (DateTime?)null : datawaznosciDate.Value.Date;


            // A blank selection, the blank row, clears the base code; a null selection leaves it
            // as it was.
            if (skladnikbazowyCombo.SelectedValue != null)
            {
                if (!string.IsNullOrWhiteSpace(skladnikbazowyCombo.SelectedValue.ToString()))
                    retKPKUPlace.kodSklPodstawy = skladnikbazowyCombo.SelectedValue.ToString();
                else
                    retKPKUPlace.kodSklPodstawy = null;
            }


            try
            {
                retKPKUPlace.kwotaBazowa = decimal.Parse(wielkoscbazowaNumeric.Text);
            }
            catch
            {
                retKPKUPlace.kwotaBazowa = decimal.Zero;
            }

            try
            {
                retKPKUPlace.kwotaBazowa = decimal.Parse(wielkoscbazowaNumeric.Text);
            }
            catch
            {
                retKPKUPlace.kwotaBazowa = decimal.Zero;
            }

            try
            {
                // The multiplier is stored as a percent, e.g. 1.5 becomes 150; unparseable text
                // stores zero.
                retKPKUPlace.procPodstawy = decimal.Parse(mnoznikNumeric.Text) * 100;
            }
            catch
            {
                retKPKUPlace.procPodstawy = decimal.Zero;
            }

            // An empty value field is stored as zero.
            if (wartoscNumeric.ValueIsDbNull)
                retKPKUPlace.wartosc = decimal.Zero;
            else
                retKPKUPlace.wartosc = (decimal)wartoscNumeric.Value;

            // The record's currency follows the component's dictionary entry, or null if the code
            // is not found.
            xslskplwiersz = refdataset.XSlSkPl.FindByKodSkl(retKPKUPlace.kodSkladn);
            if (xslskplwiersz == null)
                retKPKUPlace.waluta = null;
            else
                retKPKUPlace.waluta = xslskplwiersz.SyWaluty;

            xslskplwiersz = refdataset.XSlSkPl.FindByKodSkl(retKPKUPlace.kodSkladn);

            if (xslskplwiersz == null)
                walutawartoscText.Text = "";
            else
                walutawartoscText.Text = xslskplwiersz.SyWaluty;

            // Wpisanie do rekordu struktury danych operatora i daty
            retKPKUPlace.oper = refctrl.CtrlKontekstowa.UprawnieniaOperatora.Login;
            // The change time is set to the fixed constant DataSpecjalnaKP, not the current time.
            retKPKUPlace.dataCzas = (DateTime?) XKPConst.DataSpecjalnaKP;

            // Repeats the mode-dependent read-only state and focus from InicjowanieOknaEdycji.
            if (trybPracyOkna == TrybPracyDopiszModyfikujEnum.Dopisz)
            {
                skladnikumowyProstySlownik.ReadOnly = false;
                skladnikumowyProstySlownik.Select();

            }
            else
            {
                skladnikumowyProstySlownik.ReadOnly = true;
                kategoriaText.Select();
            }
        }
        #region Variables
        /// <summary>
        /// enum - Sposoby określenia wartości składnika wynagrodzenia
        /// </summary>
        enum SposobOkresleniaWartosci
        {
            /// <summary>
            /// Value typed by the user.
            /// </summary>
            EdycjaPolaWartosc,
            /// <summary>
            /// Value computed as base amount times multiplier.
            /// </summary>
            WgSkladnikaBazowego
        }
        #endregion

        /// <summary>
        /// Metoda określająca format europejski wprowadzanych liczb
        /// </summary>
        private void groupSkladnikWynagr_Leave_1(object sender, EventArgs e)
        {
            XSlSkPl z = skladnikumowyProstySlownik.Wartosc as Infra.GarmeTor.XSlSkPl;

            // Components whose measure kind is the Wartosc symbol show the value with two
            // decimals; any other kind, or none, uses the general number format. It runs alongside
            // groupSkladnikWynagr_Leave when the group is left.
            if (z != null && z.rodzajMiaryEw.ToString() == ((SymbolOpis)RodzajMiaryEwid.Wartosc).Symbol)
            {
                wartoscNumeric.FormatType = FormatTypeEnum.CustomFormat;
                wartoscNumeric.CustomFormat = "#########0.00";
            }
            else
            {
                wartoscNumeric.FormatType = FormatTypeEnum.GeneralNumber;
            }
        }

        /// <summary>
        /// Automatyczne przeliczanie procentów na dziesiętne
        /// </summary>
        private void mnoznikNumeric_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Wired to the multiplier's TextChanged: percent = multiplier × 100, e.g. 0.25
                // gives 25.
                decimal zmiennaTestowa = decimal.Parse(mnoznikNumeric.Text) * 100;

                if (nudProcent.Value.ToString() == "")
                {
                    nudProcent.Value = 0;
                }

                // Writing only on a difference stops the two handlers from updating each other
                // endlessly: the percent change raises nudProcent_TextChanged, which finds the
                // multiplier already equal. Unparseable text is ignored.
                if (zmiennaTestowa != decimal.Parse(nudProcent.Text))
                {
                    nudProcent.Value = zmiennaTestowa;

                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Automatyczne przeliczanie dziesiętnych na procenty
        /// </summary>
        private void nudProcent_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Reverse of the multiplier handler: multiplier = percent / 100, e.g. 25 gives
                // 0.25.
                decimal zmiennaTestowa = decimal.Parse(nudProcent.Text) / 100;
                if (mnoznikNumeric.Value.ToString() == "")
                {
                    mnoznikNumeric.Value = 0;
                }

                if (zmiennaTestowa != decimal.Parse(mnoznikNumeric.Text))
                {
                    mnoznikNumeric.Value = zmiennaTestowa;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Obsługa zmiany tekstu daty ważności
        /// </summary>
        private void datawaznosciDate_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Metoda walidująca Kategorię składnika i porównująca jej format z formatem granicznym
        /// </summary>
        private void kategoriaText__CustomValidation(object sender, CustomValidationEventArgs e)
        {
            e.CriticalError = false;
            e.ErrorMessage = "";
            // When liczby is true, a non-empty category must parse as an integer; an empty
            // category always passes.
            if (liczby) {
                try
                {
                    if (kategoriaText.Text.Length > 0)
                        int.Parse(kategoriaText.Text);
                }
                catch
                {
                    e.CriticalError = true;
                    e.ErrorMessage = "Kategoria musi być liczbą";
                }
            }

        }

        /// <summary>
        /// Zwolnienie zasobów okna
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer components container along with the form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Utworzenie i rozmieszczenie kontrolek okna
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(KPZATR_ANGAZ_SKLADNIK));
            groupSkladnikWynagr = new GroupBox();
            kategoriaText = new InfraTextBox();
            datawaznosciDate = new InfraDateEdit();
            labelDataWaznosci = new Label();
            labelKategoria = new Label();
            skladnikumowyProstySlownik = new ProstySlownikKontrolka();
            labelSkladnikUmowy = new Label();
            groupSkladnikBazowy = new GroupBox();
            label2 = new Label();
            label1 = new Label();
            nudProcent = new C1NumericEdit();
            labelDziesietnie = new Label();
            mnoznikNumeric = new C1NumericEdit();
            wielkoscbazowaNumeric = new C1NumericEdit();
            walutabazowaText = new TextBox();
            skladnikbazowyCombo = new InfraCombo();
            labelMnoznik = new Label();
            labelWielkoscBazowa = new Label();
            labelSkladnikBazowy = new Label();
            infraFormExtender = new InfraFormExtender(components);
            buttonAnuluj = new Button();
            buttonOK = new Button();
            groupWartoscSkladnWynagr = new GroupBox();
            wartoscNumeric = new C1NumericEdit();
            walutawartoscText = new TextBox();
            bindingSourceROBKPKUPLACE = new BindingSource(components);
            ds = new DSKategorie();
            label3 = new Label();
            panel1 = new Panel();
            panel2 = new Panel();
            groupSkladnikWynagr.SuspendLayout();
            ((ISupportInitialize)kategoriaText).BeginInit();
            ((ISupportInitialize)datawaznosciDate).BeginInit();
            groupSkladnikBazowy.SuspendLayout();
            ((ISupportInitialize)nudProcent).BeginInit();
            ((ISupportInitialize)mnoznikNumeric).BeginInit();
            ((ISupportInitialize)wielkoscbazowaNumeric).BeginInit();
            groupWartoscSkladnWynagr.SuspendLayout();
            ((ISupportInitialize)wartoscNumeric).BeginInit();
            ((ISupportInitialize)bindingSourceROBKPKUPLACE).BeginInit();
            ((ISupportInitialize)ds).BeginInit();
            panel1.SuspendLayout();
            panel2.SuspendLayout();
            SuspendLayout();
            // 
            // groupSkladnikWynagr
            // 
            groupSkladnikWynagr.Controls.Add(kategoriaText);
            groupSkladnikWynagr.Controls.Add(datawaznosciDate);
            groupSkladnikWynagr.Controls.Add(labelDataWaznosci);
            groupSkladnikWynagr.Controls.Add(labelKategoria);
            groupSkladnikWynagr.Controls.Add(skladnikumowyProstySlownik);
            groupSkladnikWynagr.Controls.Add(labelSkladnikUmowy);
            groupSkladnikWynagr.Dock = DockStyle.Top;
            groupSkladnikWynagr.Location = new System.Drawing.Point(8, 8);
            groupSkladnikWynagr.Name = "groupSkladnikWynagr";
            groupSkladnikWynagr.Size = new System.Drawing.Size(562, 112);
            groupSkladnikWynagr.TabIndex = 0;
            groupSkladnikWynagr.TabStop = false;
            groupSkladnikWynagr.Text = "Opis składnika wynagrodzenia umowy o pracę";
            groupSkladnikWynagr.Leave += groupSkladnikWynagr_Leave_1;
            // 
            // kategoriaText
            // 
            kategoriaText._ErrorText = "Proszę wypełnić poprawną wartością.";
            kategoriaText._NazwaPola = "Kategoria";
            kategoriaText._PoleWymagane = false;
            kategoriaText._PowiekszajPierwszaLitere = false;
            kategoriaText.EditMask = null;
            kategoriaText.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            kategoriaText.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            kategoriaText.ErrorInfo.ShowErrorMessage = false;
            kategoriaText.Location = new System.Drawing.Point(110, 50);
            kategoriaText.Name = "kategoriaText";
            kategoriaText.NullText = null;
            kategoriaText.Size = new System.Drawing.Size(100, 20);
            kategoriaText.TabIndex = 3;
            kategoriaText.Tag = null;
            kategoriaText.Value = "";
            kategoriaText._CustomValidation += kategoriaText__CustomValidation;
            // 
            // datawaznosciDate
            // 
            datawaznosciDate._NazwaPola = "";
            datawaznosciDate._Wymagane = false;
            datawaznosciDate.ButtonImages.DropImage = (System.Drawing.Image)resources.GetObject("resource.DropImage");
            datawaznosciDate.ButtonImages.ModalImage = (System.Drawing.Image)resources.GetObject("resource.ModalImage");
            datawaznosciDate.Calendar.UIStrings.Content = new string[] { "&Clear:&Wyczyść", "&Today:&Dziś" };
            datawaznosciDate.EmptyAsNull = true;
            datawaznosciDate.FormatType = FormatTypeEnum.ShortDate;
            datawaznosciDate.Location = new System.Drawing.Point(110, 72);
            datawaznosciDate.Name = "datawaznosciDate";
            datawaznosciDate.Size = new System.Drawing.Size(100, 20);
            datawaznosciDate.TabIndex = 5;
            datawaznosciDate.Tag = null;
            datawaznosciDate.VisibleButtons = DropDownControlButtonFlags.DropDown;
            datawaznosciDate.TextChanged += datawaznosciDate_TextChanged;
            // 
            // labelDataWaznosci
            // 
            labelDataWaznosci.AutoSize = true;
            labelDataWaznosci.Location = new System.Drawing.Point(12, 76);
            labelDataWaznosci.Name = "labelDataWaznosci";
            labelDataWaznosci.Size = new System.Drawing.Size(80, 13);
            labelDataWaznosci.TabIndex = 4;
            labelDataWaznosci.Text = "Data ważności:";
            // 
            // labelKategoria
            // 
            labelKategoria.AutoSize = true;
            labelKategoria.Location = new System.Drawing.Point(12, 53);
            labelKategoria.Name = "labelKategoria";
            labelKategoria.Size = new System.Drawing.Size(55, 13);
            labelKategoria.TabIndex = 2;
            labelKategoria.Text = "Kategoria:";
            // 
            // skladnikumowyProstySlownik
            // 
            skladnikumowyProstySlownik._MaskaInfra = false;
            skladnikumowyProstySlownik._NazwaPola = "Składnik umowy";
            skladnikumowyProstySlownik.CharacterCasing = CharacterCasing.Upper;
            skladnikumowyProstySlownik.CzlonPo = "";
            skladnikumowyProstySlownik.CzlonPrzed = "";
            skladnikumowyProstySlownik.EditMask = null;
            skladnikumowyProstySlownik.KlasaDziedzinowa = "Infra.GarmeTor.XSlSkPl";
            skladnikumowyProstySlownik.Location = new System.Drawing.Point(110, 26);
            skladnikumowyProstySlownik.MaxLength = 8;
            skladnikumowyProstySlownik.Name = "skladnikumowyProstySlownik";
            skladnikumowyProstySlownik.NullText = null;
            skladnikumowyProstySlownik.PlikDLL = "garmetor.dll";
            skladnikumowyProstySlownik.Size = new System.Drawing.Size(420, 20);
            skladnikumowyProstySlownik.StosunekDlugosci = 3m;
            skladnikumowyProstySlownik.StronaBledow = StronaWyswietlania.Prawa;
            skladnikumowyProstySlownik.StronaOpisu = StronaWyswietlania.Prawa;
            skladnikumowyProstySlownik.TabIndex = 1;
            skladnikumowyProstySlownik.Wartosc = null;
            skladnikumowyProstySlownik.Wymagane = false;
            skladnikumowyProstySlownik._CustomValidation += skladnikumowyProstySlownik_CustomValidation;
            // 
            // labelSkladnikUmowy
            // 
            labelSkladnikUmowy.AutoSize = true;
            labelSkladnikUmowy.Location = new System.Drawing.Point(12, 30);
            labelSkladnikUmowy.Name = "labelSkladnikUmowy";
            labelSkladnikUmowy.Size = new System.Drawing.Size(89, 13);
            labelSkladnikUmowy.TabIndex = 0;
            labelSkladnikUmowy.Text = "Składnik umowy:";
            // 
            // groupSkladnikBazowy
            // 
            groupSkladnikBazowy.Controls.Add(label2);
            groupSkladnikBazowy.Controls.Add(label1);
            groupSkladnikBazowy.Controls.Add(nudProcent);
            groupSkladnikBazowy.Controls.Add(labelDziesietnie);
            groupSkladnikBazowy.Controls.Add(mnoznikNumeric);
            groupSkladnikBazowy.Controls.Add(wielkoscbazowaNumeric);
            groupSkladnikBazowy.Controls.Add(walutabazowaText);
            groupSkladnikBazowy.Controls.Add(skladnikbazowyCombo);
            groupSkladnikBazowy.Controls.Add(labelMnoznik);
            groupSkladnikBazowy.Controls.Add(labelWielkoscBazowa);
            groupSkladnikBazowy.Controls.Add(labelSkladnikBazowy);
            groupSkladnikBazowy.Dock = DockStyle.Top;
            groupSkladnikBazowy.Location = new System.Drawing.Point(8, 120);
            groupSkladnikBazowy.Name = "groupSkladnikBazowy";
            groupSkladnikBazowy.Size = new System.Drawing.Size(562, 126);
            groupSkladnikBazowy.TabIndex = 1;
            groupSkladnikBazowy.TabStop = false;
            groupSkladnikBazowy.Text = "Składnik bazowy";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            label2.Location = new System.Drawing.Point(296, 84);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(16, 16);
            label2.TabIndex = 8;
            label2.Text = "=";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(442, 85);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(43, 13);
            label1.TabIndex = 10;
            label1.Text = "procent";
            // 
            // nudProcent
            // 
            nudProcent.Location = new System.Drawing.Point(339, 81);
            nudProcent.MaxLength = 8;
            nudProcent.Name = "nudProcent";
            nudProcent.Size = new System.Drawing.Size(100, 20);
            nudProcent.TabIndex = 9;
            nudProcent.Tag = null;
            nudProcent.VisibleButtons = DropDownControlButtonFlags.None;
            nudProcent.TextChanged += nudProcent_TextChanged;
            // 
            // labelDziesietnie
            // 
            labelDziesietnie.AutoSize = true;
            labelDziesietnie.Location = new System.Drawing.Point(233, 84);
            labelDziesietnie.Name = "labelDziesietnie";
            labelDziesietnie.Size = new System.Drawing.Size(56, 13);
            labelDziesietnie.TabIndex = 7;
            labelDziesietnie.Text = "dziesiętnie";
            // 
            // mnoznikNumeric
            // 
            mnoznikNumeric.Location = new System.Drawing.Point(115, 80);
            mnoznikNumeric.MaxLength = 8;
            mnoznikNumeric.Name = "mnoznikNumeric";
            mnoznikNumeric.Size = new System.Drawing.Size(100, 20);
            mnoznikNumeric.TabIndex = 6;
            mnoznikNumeric.Tag = null;
            mnoznikNumeric.VisibleButtons = DropDownControlButtonFlags.None;
            mnoznikNumeric.TextChanged += mnoznikNumeric_ValueChanged;
            // 
            // wielkoscbazowaNumeric
            // 
            wielkoscbazowaNumeric.FormatType = FormatTypeEnum.Currency;
            wielkoscbazowaNumeric.Location = new System.Drawing.Point(115, 56);
            wielkoscbazowaNumeric.MaxLength = 8;
            wielkoscbazowaNumeric.Name = "wielkoscbazowaNumeric";
            wielkoscbazowaNumeric.Size = new System.Drawing.Size(100, 20);
            wielkoscbazowaNumeric.TabIndex = 3;
            wielkoscbazowaNumeric.Tag = null;
            wielkoscbazowaNumeric.VisibleButtons = DropDownControlButtonFlags.None;
            // 
            // walutabazowaText
            // 
            walutabazowaText.Location = new System.Drawing.Point(236, 56);
            walutabazowaText.Name = "walutabazowaText";
            walutabazowaText.ReadOnly = true;
            walutabazowaText.Size = new System.Drawing.Size(60, 20);
            walutabazowaText.TabIndex = 4;
            walutabazowaText.TabStop = false;
            // 
            // skladnikbazowyCombo
            // 
            skladnikbazowyCombo._NazwaPola = "";
            skladnikbazowyCombo._PierwszaWartosc = -1;
            skladnikbazowyCombo._Wymagane = false;
            skladnikbazowyCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            skladnikbazowyCombo.FormattingEnabled = true;
            skladnikbazowyCombo.Location = new System.Drawing.Point(115, 28);
            skladnikbazowyCombo.Name = "skladnikbazowyCombo";
            skladnikbazowyCombo.NullText = null;
            skladnikbazowyCombo.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            skladnikbazowyCombo.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
            skladnikbazowyCombo.Size = new System.Drawing.Size(420, 21);
            skladnikbazowyCombo.TabIndex = 1;
            // 
            // labelMnoznik
            // 
            labelMnoznik.AutoSize = true;
            labelMnoznik.Location = new System.Drawing.Point(12, 83);
            labelMnoznik.Name = "labelMnoznik";
            labelMnoznik.Size = new System.Drawing.Size(50, 13);
            labelMnoznik.TabIndex = 5;
            labelMnoznik.Text = "Mnożnik:";
            // 
            // labelWielkoscBazowa
            // 
            labelWielkoscBazowa.AutoSize = true;
            labelWielkoscBazowa.Location = new System.Drawing.Point(12, 59);
            labelWielkoscBazowa.Name = "labelWielkoscBazowa";
            labelWielkoscBazowa.Size = new System.Drawing.Size(94, 13);
            labelWielkoscBazowa.TabIndex = 2;
            labelWielkoscBazowa.Text = "Wielkość bazowa:";
            // 
            // labelSkladnikBazowy
            // 
            labelSkladnikBazowy.AutoSize = true;
            labelSkladnikBazowy.Location = new System.Drawing.Point(12, 31);
            labelSkladnikBazowy.Name = "labelSkladnikBazowy";
            labelSkladnikBazowy.Size = new System.Drawing.Size(86, 13);
            labelSkladnikBazowy.TabIndex = 0;
            labelSkladnikBazowy.Text = "Symbol / nazwa:";
            // 
            // infraFormExtender
            // 
            infraFormExtender.Location = new System.Drawing.Point(3, 7);
            infraFormExtender.Name = "infraFormExtender";
            infraFormExtender.Size = new System.Drawing.Size(446, 16);
            infraFormExtender.SupressKeyEvents = false;
            infraFormExtender.TabIndex = 2;
            infraFormExtender.TabStop = false;
            // 
            // buttonAnuluj
            // 
            buttonAnuluj.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            buttonAnuluj.DialogResult = DialogResult.Cancel;
            buttonAnuluj.Image = Resources.button_Anuluj;
            buttonAnuluj.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            buttonAnuluj.Location = new System.Drawing.Point(491, 7);
            buttonAnuluj.Name = "buttonAnuluj";
            buttonAnuluj.Size = new System.Drawing.Size(75, 23);
            buttonAnuluj.TabIndex = 1;
            buttonAnuluj.Text = "&Anuluj";
            buttonAnuluj.UseVisualStyleBackColor = true;
            // 
            // buttonOK
            // 
            buttonOK.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            buttonOK.Image = Resources.button_OK;
            buttonOK.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            buttonOK.Location = new System.Drawing.Point(410, 7);
            buttonOK.Name = "buttonOK";
            buttonOK.Size = new System.Drawing.Size(75, 23);
            buttonOK.TabIndex = 0;
            buttonOK.Text = "&OK";
            buttonOK.UseVisualStyleBackColor = true;
            // 
            // groupWartoscSkladnWynagr
            // 
            groupWartoscSkladnWynagr.Controls.Add(label3);
            groupWartoscSkladnWynagr.Controls.Add(wartoscNumeric);
            groupWartoscSkladnWynagr.Controls.Add(walutawartoscText);
            groupWartoscSkladnWynagr.Dock = DockStyle.Fill;
            groupWartoscSkladnWynagr.Location = new System.Drawing.Point(8, 246);
            groupWartoscSkladnWynagr.Name = "groupWartoscSkladnWynagr";
            groupWartoscSkladnWynagr.Size = new System.Drawing.Size(562, 65);
            groupWartoscSkladnWynagr.TabIndex = 2;
            groupWartoscSkladnWynagr.TabStop = false;
            groupWartoscSkladnWynagr.Text = "Wartość składnika wynagrodzenia";
            // 
            // wartoscNumeric
            // 
            wartoscNumeric.CustomFormat = "0.00";
            wartoscNumeric.EmptyAsNull = true;
            wartoscNumeric.FormatType = FormatTypeEnum.CustomFormat;
            wartoscNumeric.Location = new System.Drawing.Point(115, 26);
            wartoscNumeric.MaxLength = 8;
            wartoscNumeric.Name = "wartoscNumeric";
            wartoscNumeric.Size = new System.Drawing.Size(100, 20);
            wartoscNumeric.TabIndex = 1;
            wartoscNumeric.Tag = null;
            wartoscNumeric.VisibleButtons = DropDownControlButtonFlags.None;
            // 
            // walutawartoscText
            // 
            walutawartoscText.Location = new System.Drawing.Point(236, 26);
            walutawartoscText.Name = "walutawartoscText";
            walutawartoscText.ReadOnly = true;
            walutawartoscText.Size = new System.Drawing.Size(60, 20);
            walutawartoscText.TabIndex = 2;
            walutawartoscText.TabStop = false;
            // 
            // ds
            // 
            ds.DataSetName = "DSKategorie";
            ds.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(12, 29);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(100, 13);
            label3.TabIndex = 0;
            label3.Text = "Wartość składnika:";
            // 
            // panel1
            // 
            panel1.Controls.Add(groupWartoscSkladnWynagr);
            panel1.Controls.Add(groupSkladnikBazowy);
            panel1.Controls.Add(groupSkladnikWynagr);
            panel1.Dock = DockStyle.Fill;
            panel1.Location = new System.Drawing.Point(0, 0);
            panel1.Name = "panel1";
            panel1.Padding = new Padding(8);
            panel1.Size = new System.Drawing.Size(578, 319);
            panel1.TabIndex = 0;
            // 
            // panel2
            // 
            panel2.Controls.Add(buttonOK);
            panel2.Controls.Add(buttonAnuluj);
            panel2.Controls.Add(infraFormExtender);
            panel2.Dock = DockStyle.Bottom;
            panel2.Location = new System.Drawing.Point(0, 319);
            panel2.Name = "panel2";
            panel2.Size = new System.Drawing.Size(578, 38);
            panel2.TabIndex = 1;
            // 
            // KPZATR_ANGAZ_SKLADNIK
            // 
            AcceptButton = buttonOK;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = buttonAnuluj;
            ClientSize = new System.Drawing.Size(578, 357);
            ControlBox = false;
            Controls.Add(panel1);
            Controls.Add(panel2);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            Name = "KPZATR_ANGAZ_SKLADNIK";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Dopisywanie / zmiana składnika umowy";
            groupSkladnikWynagr.ResumeLayout(false);
            groupSkladnikWynagr.PerformLayout();
            ((ISupportInitialize)kategoriaText).EndInit();
            ((ISupportInitialize)datawaznosciDate).EndInit();
            groupSkladnikBazowy.ResumeLayout(false);
            groupSkladnikBazowy.PerformLayout();
            ((ISupportInitialize)nudProcent).EndInit();
            ((ISupportInitialize)mnoznikNumeric).EndInit();
            ((ISupportInitialize)wielkoscbazowaNumeric).EndInit();
            groupWartoscSkladnWynagr.ResumeLayout(false);
            groupWartoscSkladnWynagr.PerformLayout();
            ((ISupportInitialize)wartoscNumeric).EndInit();
            ((ISupportInitialize)bindingSourceROBKPKUPLACE).EndInit();
            ((ISupportInitialize)ds).EndInit();
            panel1.ResumeLayout(false);
            panel2.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
