/*
 * Dialog for adding or editing one salary component of a civil contract (KPUCPlaceWzor) or one
 * component of a bill under that contract (KPUCRachSkl). The constructor stores the person,
 * contract, change date and permissions and loads the active currency list into the typed dataset.
 * The caller then picks one of four entry methods, which set the mode fields (rach, modyfikowany,
 * modyfikowanyRach), preload the controls and open the form modally; the entity left in ent or
 * entRach is returned once the dialog closes. While the form is open, validating the component
 * code sets the rules for the currency combo, and leaving that field fills the category list from
 * the monthly or yearly limit tables. OK validates every control, fills the entity, calls its
 * Dopisz or Modyfikuj and closes only if that call succeeds. Cancel clears both results so the
 * caller gets null.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infra.KP.Dziedzinowa;
using Infra.Bezpieczenstwo;
using Infra.GarmeTor.XKP;
using Infra.GarmeTor;
using Infra.Standardy;
using System.Linq;
using Infra.Formy;
using Infra.GarmeTor.XKP.StrukturyDanychKP;
using Infra.GarmeTor.XKPSlowniki;
using System.Data.SqlClient;

namespace Infra.KP.Kadry.KPZATR_UC_UMOWA
{
    using XOkresy = Infra.GarmeTor.XOkresy;
    /// <summary>
    /// Okno dodawania i modyfikacji składników umowy oraz składników rachunku
    /// </summary>
    public partial class FrmKPZATR_UC_UMOWA_SkladnikiDM : Form
    {
        /// <summary>
        /// Controller that answers whether a component's table has categories and loads the monthly
        /// or yearly limit rows into ds.
        /// </summary>
        private CntrlKPZATR_UC_UMOWA cntrl;
        /// <summary>
        /// Permissions: Login is written to the entity's oper field, and the object is passed to
        /// the currency and component lookup controllers.
        /// </summary>
        private Uprawnienia upr;
        /// <summary>
        /// Contract the component belongs to; its nrEwid, typUmowy and nrUmowy are copied to the
        /// saved entity, and its kodPrzych is the only non-empty income code that validation
        /// accepts.
        /// </summary>
        private KPKUPiC umowa;
        /// <summary>
        /// Change date shown read-only in the form; its Value is read in Load and in the lookup, so
        /// it must be non-null by then.
        /// </summary>
        private DateTime? dataZmiany;
        /// <summary>
        /// Person whose name and record number fill the read-only header fields.
        /// </summary>
        private WybranaOsobaXKOP osoba;
        /// <summary>
        /// Result for contract mode: set on OK, nulled by Cancel, returned by Dopisz and Modyfikuj.
        /// </summary>
        private KPUCPlaceWzor ent = null;
        /// <summary>
        /// Non-null only in contract modify mode; that switches off code validation and makes OK
        /// call Modyfikuj on this same object.
        /// </summary>
        private KPUCPlaceWzor modyfikowany;
        /// <summary>
        /// Non-null only in bill modify mode; plays the same role as modyfikowany for bill
        /// components.
        /// </summary>
        private KPUCRachSkl modyfikowanyRach = null;
        /// <summary>
        /// Result for bill mode, returned by DopiszSkladnikRachunku and ModyfikujSkladnikRachunku;
        /// null after Cancel.
        /// </summary>
        private KPUCRachSkl entRach = null;
        /// <summary>
        /// Bill given to DopiszSkladnikRachunku; OK reads it only when adding a new bill component.
        /// </summary>
        private KPUCRachunki rachunek;
        /// <summary>
        /// True in both bill modes; it selects bill rules in validation, in the lookup filter and
        /// when saving.
        /// </summary>
        private bool rach;
        /// <summary>
        /// Limit header of the current component's table; czyProgresja decides whether the rate
        /// (Stopa) or the minimum is put into the value field.
        /// </summary>
        private KPLimityNaglowki nag;
        /// <summary>
        /// Income code allowed during validation; set from the contract only by the two adding
        /// methods, which is enough because validation returns early in modify mode.
        /// </summary>
        private string vKodPrzych = "";
        private string rodzPrzy = "";

        /// <summary>
        /// Konstruktor 
        /// </summary>
        public FrmKPZATR_UC_UMOWA_SkladnikiDM(CntrlKPZATR_UC_UMOWA cntrl, Uprawnienia upr, WybranaOsobaXKOP osoba, KPKUPiC umowa, DateTime? dataZmiany, string rodzPrzy)
        {
            // Must run before GetData because the designer code is what creates the ds dataset
            // that GetData fills.
            InitializeComponent();
            this.osoba = osoba;
            this.umowa = umowa;
            this.cntrl = cntrl;
            this.upr = upr;
            this.dataZmiany = dataZmiany;
            this.rodzPrzy = rodzPrzy;
            GetData();
        }


        /// <summary>
        /// Rebuilds the category list and the value field's editability from the component
        /// currently in pskSkladnik. Categories are offered only when the component has a limit
        /// table number above zero and the controller reports that the table has categories; in
        /// every other case, including no component, the list is emptied, the combo disabled and
        /// the value typed freely.
        /// </summary>
        private void UstawFormeDlaSkladnika()
        {
            XSlSkPl sklP = pskSkladnik.Wartosc as XSlSkPl;

            cmbKategoria._ClearErrors();
            nudWartosc._ClearErrors();

            if (sklP != null)
            {
                if (sklP.nrTablicyKP > 0)
                {
                    // Asked before loading the header so a table without categories goes straight
                    // to free entry.
                    bool czyLimityProgi = cntrl.CzyTabelaSkladnikaMaKategorie(sklP.nrTablicyKP);

                    nag = KPLimityNaglowki.DajObiekt(sklP.nrTablicyKP);
                    if (czyLimityProgi)
                    {
                        cmbKategoria.Enabled = true;
                        nudWartosc.ReadOnly = true;
                        // Table number above 1 with a cycle other than 'R' (compared
                        // case-insensitively) uses the monthly limits; table 1 or an 'R' cycle
                        // uses the yearly limits. Example: table 3, cycle 'm' gives monthly; table
                        // 3, cycle 'r' gives yearly.
                        if (sklP.nrTablicyKP > 1 && Char.ToUpper(sklP.cykl) != 'R')
                        {
                            ds.KPLimityMc.Clear();  //nie wypełniaj wcześniej załadowanego datasetu
                            cntrl.DajKPLimityMcDlaTabeliIDaty(sklP.nrTablicyKP, dtpDataZmiany.Value, ds);
                            // The combo is bound to KPLimityWybor, so it is emptied and refilled
                            // with copies of the loaded rows; this keeps one list shape for both
                            // monthly and yearly sources.
                            ds.KPLimityWybor.Clear();
                            foreach (DSKPZATR_UC_UMOWA_SkladnikiDM.KPLimityMcRow r in ds.KPLimityMc)
                            {
                                // Column visibility is set inside the loop, so with no limit rows
                                // it is left as before; progressive tables show the rate column,
                                // the others the category column.
                                if (nag.czyProgresja.Value)
                                {
                                    cmbKategoria.Splits[0].DisplayColumns["Kateg"].Visible = false;
                                    cmbKategoria.Splits[0].DisplayColumns["Stopa"].Visible = true;
                                }
                                else
                                {
                                    cmbKategoria.Splits[0].DisplayColumns["Kateg"].Visible = true;
                                    cmbKategoria.Splits[0].DisplayColumns["Stopa"].Visible = false;
                                }

                                // The monthly MinMc and MaxMc go into the list's Min and Max
                                // fields, read later by UstawFormeDlaKategorii.
                                ds.KPLimityWybor.AddKPLimityWyborRow(
                                    r.NrTablicyKP, r.DataZmiany, r.Lp, r.CzyPrzedzial, r.Kateg, r.Stopa, r.MinMc, r.MaxMc, r.Oper, r.DataCzas);
                            }
                            // Selecting the first row and calling UstawFormeDlaKategorii right
                            // away fills the value field without waiting for a text change in the
                            // combo.
                            cmbKategoria.SelectedIndex = 0;
                            UstawFormeDlaKategorii();
                        }
                        else
                        {
                            ds.KPLimityRok.Clear(); //nie wypełniaj wcześniej załadowanego datasetu
                            // Same flow as the monthly branch, but the yearly MinRok and MaxRok
                            // become Min and Max.
                            cntrl.DajKPLimityRokDlaTabeliIDaty(sklP.nrTablicyKP, dtpDataZmiany.Value, ds);
                            ds.KPLimityWybor.Clear();
                            foreach (DSKPZATR_UC_UMOWA_SkladnikiDM.KPLimityRokRow r in ds.KPLimityRok)
                            {
                                if (nag.czyProgresja.Value)
                                {
                                    cmbKategoria.Splits[0].DisplayColumns["Kateg"].Visible = false;
                                    cmbKategoria.Splits[0].DisplayColumns["Stopa"].Visible = true;
                                }
                                else
                                {
                                    cmbKategoria.Splits[0].DisplayColumns["Kateg"].Visible = true;
                                    cmbKategoria.Splits[0].DisplayColumns["Stopa"].Visible = false;
                                }
                                ds.KPLimityWybor.AddKPLimityWyborRow(
                                    r.NrTablicyKP, r.DataZmiany, r.Lp, r.CzyPrzedzial, r.Kateg, r.Stopa, r.MinRok, r.MaxRok, r.Oper, r.DataCzas);
                            }
                            cmbKategoria.SelectedIndex = 0;
                            UstawFormeDlaKategorii();
                        }
                    }
                    else
                    {
                        ds.KPLimityWybor.Clear();
                        cmbKategoria.Enabled = false;
                        nudWartosc.ReadOnly = false;
                    }
                }
                else
                {
                    ds.KPLimityWybor.Clear();
                    cmbKategoria.Enabled = false;
                    nudWartosc.ReadOnly = false;
                }
            }
            else
            {
                ds.KPLimityWybor.Clear();
                cmbKategoria.Enabled = false;
                nudWartosc.ReadOnly = false;
            }
        }

        /// <summary>
        /// Copies the chosen limit row into the value field. A progressive table puts its rate
        /// there, any other table its minimum. The field stays editable only when Min and Max
        /// differ. Example: Min 100, Max 100 gives a fixed, read-only 100 that is skipped by Tab;
        /// Min 0, Max 500 starts at 0 and can be edited. With no selection the value field is
        /// disabled.
        /// </summary>
        private void UstawFormeDlaKategorii()
        {
            nudWartosc._ClearErrors();
            if (cmbKategoria.SelectedIndex >= 0)
            {
                // The current item of bdsKategoria matches the combo selection, since both are
                // bound to the same source.
                DSKPZATR_UC_UMOWA_SkladnikiDM.KPLimityWyborRow row =
                    (DSKPZATR_UC_UMOWA_SkladnikiDM.KPLimityWyborRow)((DataRowView)bdsKategoria.Current).Row;

                nudWartosc.Enabled = true;
                if (nag.czyProgresja.Value)
                {
                    nudWartosc.Value = row.Stopa;
                }
                else
                {
                    nudWartosc.Value = row.Min;
                }

                if (row.Min != row.Max)
                {
                    nudWartosc.ReadOnly = false;
                    nudWartosc.TabStop = true;
                }
                else
                {
                    nudWartosc.ReadOnly = true;
                    nudWartosc.TabStop = false;
                }
            }
            else
            {
                nudWartosc.Enabled = false;
            }
        }

        private void KPZATR_UC_UMOWA_SkladnikiDM_Load(object sender, EventArgs e)
        {
            // Header in the form "Nazwisko Imie1, Imie2"; the comma part is added only when the
            // second name is not empty.
            txtNazIm.Text = osoba.Nazwisko + ' ' + osoba.Imie1 + (osoba.Imie2 == "" ? "" : ", " + osoba.Imie2);
            txtNrEwid.Text = osoba.NrEwid.ToString();
            ucWarunkiUmowyPanel.WybranaUmowaId = new UmowaIdentyfikator(umowa.nrEwid, KPEnumParser.DajTypUmowy(umowa.typUmowy.ToString()), umowa.nrUmowy);
            // Throws if the change date passed to the constructor is null.
            dtpDataZmiany.Value = dataZmiany.Value;

            // Clears the currency placeholder text from the designer when adding, or when the
            // edited record has no currency; otherwise Shown selects the saved currency.
            if (modyfikowany == null || modyfikowany.waluta == "")
                cmbWaluta.Text = "";
  
            cmbWaluta._ClearErrors();
            // Runs after all fields are set, so the extender sees the final control state.
            infraFormExtender1.ExtendForm();
        }

        /// <summary>
        /// Dodanie nowego składnika umowy
        /// </summary>
        public KPUCPlaceWzor Dopisz(IWin32Window oknoRodzica)
        {
            // Starts contract adding mode: modyfikowany and rach stay at their defaults, so OK
            // creates a new KPUCPlaceWzor.
            this.Text = "Składniki rachunku - dodawanie";

            vKodPrzych = umowa.kodPrzych;
            nudWartosc.Value = 0;
            nudWartosc._ClearErrors();
            ShowDialog(oknoRodzica);

            return ent;
        }

        /// <summary>
        /// Starts bill adding mode; the bill is kept so OK can copy its date and number and find
        /// its cost index.
        /// </summary>
        public KPUCRachSkl DopiszSkladnikRachunku(KPUCRachunki rachunek, IWin32Window oknoRodzica)
        {
            vKodPrzych = umowa.kodPrzych;
            nudWartosc.Value = 0;
            rach = true;
            this.rachunek = rachunek;
            nudWartosc._ClearErrors();
            ShowDialog(oknoRodzica);

            return entRach;
        }

        /// <summary>
        /// Starts contract modify mode: the component code is fixed and read-only, and the value
        /// and expiry date come from the record. Currency and category are restored later in Shown,
        /// once the form's controls exist on screen.
        /// </summary>
        public KPUCPlaceWzor Modyfikuj(KPUCPlaceWzor ent, IWin32Window oknoRodzica)
        {
            this.Text = "Składniki rachunku - modyfikacja";
            modyfikowany = ent;
            pskSkladnik.Text = modyfikowany.kodSkladn;
            pskSkladnik.ReadOnly = true;
            nudWartosc.Value = modyfikowany.wartosc;
            // A record with no expiry date makes Value throw on the null; the empty catch leaves
            // the date field blank.
            try
            {
                dtpDataWaznosci.Value = modyfikowany.dataWazn.Value;
            }
            catch { }
            nudWartosc._ClearErrors();
            ShowDialog(oknoRodzica);
            return this.ent;
        }

        /// <summary>
        /// Bill version of Modyfikuj; it sets no window title and keeps the same flow and
        /// empty-date handling.
        /// </summary>
        public KPUCRachSkl ModyfikujSkladnikRachunku(KPUCRachSkl ent,IWin32Window oknoRodzica)
        {
            modyfikowanyRach = ent;
            rach = true;
            pskSkladnik.Text = modyfikowanyRach.kodSkladn;
            pskSkladnik.ReadOnly = true;
            nudWartosc.Value = modyfikowanyRach.wartosc;
            try
            {
                dtpDataWaznosci.Value = modyfikowanyRach.dataWazn.Value;
            }
            catch { }
            nudWartosc._ClearErrors();
            ShowDialog(oknoRodzica);
            return entRach;
        }


        /// <summary>
        /// Replaces the currency list with the active currencies, so repeated calls never duplicate
        /// rows.
        /// </summary>
        private void GetData()
        {
            ds.XWykazWalut.Clear();
            XWykazWalut.DajWszystkoAktywne(ds);
        }

        private void cmbWaluta_BtnSzukajClick(object sender, EventArgs e)
        {
            XWykazWalut w = new CntrlXWykazWalut(upr).Szukaj(this);
            if (w != null)
            {
                // Reloads the list before selecting, so the currency returned by the lookup is
                // present in the bound data.
                GetData();
                cmbWaluta.SelectedValue = w.syWaluty;
            }
        }

        /// <summary>
        /// Nulls both results so that every entry method returns null after a cancel, even after a
        /// failed save attempt.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            ent = null;
            entRach = null;
            Close();
        }

        /// <summary>
        /// Checks the typed component code and sets the currency combo from it. In either modify
        /// mode it always passes, because the code is read-only there. The checks run one after
        /// another and each failure overwrites ErrorMessage, so the message of the last failing
        /// check is shown. Any exception, such as an unknown code, reports that the component was
        /// not found.
        /// </summary>
        private void pskSkladnik__CustomValidation(object sender, CustomValidationEventArgs e)
        {
            if (modyfikowany != null || modyfikowanyRach!=null)
            {
                e.CriticalError = false;
                e.ErrorMessage = "";
                return;
            }

            e.CriticalError = false;
            try
            {
                if (rach)
                {
                    //ustawienie standaryzacji składników do rachunku
                    XSlSkPl sklP = XSlSkPl.DajObiekt(pskSkladnik.Text);
                    // Bill components must come from dictionary 'S' and have type S or Z.
                    if (sklP.sySlowSkPl != 'S')
                    {
                        e.CriticalError = true;
                        e.ErrorMessage = "Ten symbol nie może być wybrany. Proszę wybrać symbol z zakresu słownika 'S'";
                    }

                    if (sklP.typSkPl != "S" && sklP.typSkPl != "Z")
                    {
                        e.CriticalError = true;
                        e.ErrorMessage = "Ten symbol nie może być wybrany. Proszę wybrać symbol o typie 'S' lub 'Z'";
                    }

                    // A component's income code must be empty or equal to the contract's. Example:
                    // contract code "A" accepts "A" or "", rejects "B".
                    if (sklP.kodPrzych != vKodPrzych && sklP.kodPrzych != "")
                    {
                        e.CriticalError = true;
                        e.ErrorMessage = "Ten symbol nie może być wybrany. Proszę wybrać symbol o kodzie przychodu '" + vKodPrzych + "' lub bez kodu przychodu";
                    }

                    // A component with an income code always uses PLN, locked but required.
                    if (!e.CriticalError && sklP.kodPrzych != null && sklP.kodPrzych != "")
                    {
                        cmbWaluta.Enabled = false;
                        cmbWaluta.SelectedValue = "PLN";
                        cmbWaluta._Wymagane = true;
                        cmbWaluta._ClearErrors();
                    }
                    else
                    {
                        if (!e.CriticalError)
                        {
                            // Without an income code, a component measured as 'W' either brings
                            // its own fixed currency or, if it has none, makes the user pick a
                            // required one. Any other component has no currency and the field is
                            // not required.
                            if (((sklP.kodPrzych == null) || (sklP.kodPrzych == "")) && (sklP.rodzajMiaryEw == 'W') && ((sklP.syWaluty != null) && (sklP.syWaluty != "")))
                            {
                                cmbWaluta.Text = sklP.syWaluty;
                                cmbWaluta._Wymagane = true;
                                cmbWaluta._ClearErrors();
                                cmbWaluta.Enabled = false;
                            }
                            else if ((sklP.kodPrzych == null || sklP.kodPrzych == "") && (sklP.rodzajMiaryEw == 'W') && (sklP.syWaluty == null || sklP.syWaluty == ""))
                            {
                                cmbWaluta.Text = "";
                                cmbWaluta._Wymagane = true;
                                cmbWaluta._ClearErrors();
                                cmbWaluta.Enabled = true;
                            }
                            else
                            {
                                cmbWaluta.Text = "";
                                cmbWaluta._Wymagane = false;
                                cmbWaluta._ClearErrors();
                                cmbWaluta.Enabled = false;
                            }                             
                        }
                        else 
                        {
                            cmbWaluta.Text = "";
                            cmbWaluta._Wymagane = false;
                            cmbWaluta._ClearErrors();
                            cmbWaluta.Enabled = false;
                        }
                    }
                }
                else
                {
                    //ustawienie standaryzacji skladników nie do rachunku
                    XSlSkPl sklP = XSlSkPl.DajObiekt(pskSkladnik.Text);

                    // Contract components accept types S, Z, U, O or any type starting with "C";
                    // no dictionary restriction applies.
                    if (sklP.typSkPl != "S" && sklP.typSkPl != "Z" && sklP.typSkPl!="U" && !sklP.typSkPl.StartsWith("C") && sklP.typSkPl != "O")
                    {
                        e.CriticalError = true;
                        e.ErrorMessage = "Ten symbol nie może być wybrany. Proszę wybrać symbol o typie 'S' lub 'Z' lub 'U' lub 'Cxx' lub 'O'";
                    }

                    if (sklP.kodPrzych != vKodPrzych && sklP.kodPrzych != "")
                    {
                        e.CriticalError = true;
                        e.ErrorMessage = "Ten symbol nie może być wybrany. Proszę wybrać symbol o kodzie przychodu '" + vKodPrzych + "' lub bez kodu przychodu";
                    }

                    if (!e.CriticalError && sklP.kodPrzych != null && sklP.kodPrzych != "")
                    {
                        cmbWaluta.Enabled = false;
                        cmbWaluta.SelectedValue = "PLN";
                        cmbWaluta._Wymagane = true;
                        cmbWaluta._ClearErrors();
                    }
                    else
                    {
                        if (!e.CriticalError)
                        {
                            if (((sklP.kodPrzych == null) || (sklP.kodPrzych == "")) && (sklP.rodzajMiaryEw == 'W') && ((sklP.syWaluty != null) && (sklP.syWaluty != "")))
                            {
                                cmbWaluta.Text = sklP.syWaluty;
                                cmbWaluta._Wymagane = true;
                                cmbWaluta._ClearErrors();
                                cmbWaluta.Enabled = false;
                            }
                            else if ((sklP.kodPrzych == null || sklP.kodPrzych == "") && (sklP.rodzajMiaryEw == 'W') && (sklP.syWaluty == null || sklP.syWaluty == ""))
                            {
                                cmbWaluta.Text = "";
                                cmbWaluta._Wymagane = true;
                                cmbWaluta._ClearErrors();
                                cmbWaluta.Enabled = true;
                            }
                            else
                            {
                                cmbWaluta.Text = "";
                                cmbWaluta._Wymagane = false;
                                cmbWaluta._ClearErrors();
                                cmbWaluta.Enabled = false;
                            }
                        }
                        else
                        {
                            cmbWaluta.Text = "";
                            cmbWaluta._Wymagane = false;
                            cmbWaluta._ClearErrors();
                            cmbWaluta.Enabled = false;
                        }
                    }
                }
            }
            catch
            {
                e.CriticalError = true;
                e.ErrorMessage = "Nie znaleziono składnika o podanym symbolu";
            }
        }

        private void pskSkladnik_OnSzukajClick(object sender, EventArgs args)
        {
            // The current text, if any, is passed as the starting component for the lookup.
            CtrlXSlSkPl c = CtrlXSlSkPl.DajUchwyt(upr);
            XSlSkPl nadSkladnik = null;
            if (pskSkladnik.Text != "")
                nadSkladnik = XSlSkPl.DajObiekt(pskSkladnik.Text);
            XSlSkPl wybSkladnik = null;
            if (rach)
            {
                // The lookup is restricted to the accounting period containing dataZmiany. Bill
                // items use dictionary "S" with types S|Z. Contract items use the type filter
                // S|Z|U|C%|O.
                wybSkladnik = c.WywolanieSlSkPlPomocZPelnaObsluga(
                        XOkresy.DajOkresDlaDaty(
                        dataZmiany.Value, true).okresO,
                        new TypSkladnikaPlacy("S", "S|Z"), nadSkladnik, this);
            }
            else
            {
                wybSkladnik = c.WywolanieSlSkPlPomocZPelnaObsluga(
                        XOkresy.DajOkresDlaDaty(
                        dataZmiany.Value, true).okresO,
                        new TypSkladnikaPlacy("", "S|Z|U|C%|O"), nadSkladnik, this);
            }
            // A null result means the lookup closed without a choice, and the code is left
            // unchanged.
            if (wybSkladnik != null)
            {
                pskSkladnik.Text = wybSkladnik.kodSkl;
            }
        }

        /// <summary>
        /// Saves the dialog. InfraFormExtender.Validate must pass first. In modify mode the same
        /// object is updated; otherwise a new one is built. On a failed save the error dialog is
        /// shown and the form stays open; the entity has already been assigned to the result field
        /// by then.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            if (!InfraFormExtender.Validate(this)) return;
            if (rach)
            {
                if (modyfikowanyRach != null)
                {
                    entRach = modyfikowanyRach;
                }
                else
                {
                    entRach = new KPUCRachSkl();

                    entRach.dataRachunku = rachunek.dataRachunku;
                    entRach.nrRachunku = rachunek.nrRachunku;
                    entRach.idSkPlPary = "";
                    entRach.pochodzenieEtap = "10";


                    // A new bill component takes its cost period and cost index from the
                    // contract's oldest cost position up to the bill date, looked up through
                    // XIndeksKosztow.
                    KPKUPiCStKosz s = KPKUPiCStKosz.DajObiektNajstarszyDoDaty(
                        rachunek.nrEwid.Value,
                        rachunek.typUmowy.Value,
                        rachunek.nrUmowy,
                        rachunek.dataRachunku.Value);

                    XIndeksKosztow x = XIndeksKosztow.DajObiekt(s.syZak, s.syStan, s.kontoKosztow, s.syZlec);

                    entRach.okresO = x.okresO;
                    entRach.indeksK = x.indeksK;
                    entRach.dataZmiany = dtpDataZmiany.Value;


                }
                entRach.dataCzas = DateTime.Now;
                // A date with year 1800 or earlier counts as no expiry date and is stored as null.
                if (dtpDataWaznosci.Value.Year > 1800) entRach.dataWazn = dtpDataWaznosci.Value; else entRach.dataWazn = null;
                try
                {
                    // The template key comes from the component's key description; a missing
                    // description or any exception stores an empty string.
                    KPOpisKlZal o = KPOpisKlZal.DajObiekt(KPOpisKlZal.DajKodKluczaDla12345(pskSkladnik.Text), pskSkladnik.Text);
                    if (o != null)
                        entRach.kodKluczaWzor = o.kodKlucza;
                    else entRach.kodKluczaWzor = "";
                }
                catch
                {
                    entRach.kodKluczaWzor = "";
                }
                entRach.kodSklPodstawy = null;
                entRach.kwotaBazowa = 0;
                entRach.procPodstawy = 0;
                // Bill components always store an empty category, whatever the combo shows.
                entRach.kateg = "";
                entRach.waluta = cmbWaluta.Text;
                entRach.ilosc = 0;
                entRach.kodSklProgIlosc = null;
                entRach.nrTabeliProc = 0;
                entRach.metoda = '\x0000';
                entRach.wartosc = decimal.Parse(nudWartosc.Value.ToString());
                entRach.oper = upr.Login;
                entRach.nrEwid = umowa.nrEwid;
                entRach.typUmowy = umowa.typUmowy;
                entRach.nrUmowy = umowa.nrUmowy;
                entRach.kodSkladn = pskSkladnik.Text;
                entRach.dataCzas = DateTime.Now;

                if (modyfikowanyRach != null)
                {
                    try
                    {
                        entRach.Modyfikuj();
                        Close();
                    }
                    catch (Exception ex)
                    {
                        OknaDialogowe.ModyfikacjaNiePowiodlaSie(this, ex);
                    }
                }
                else
                {
                    try
                    {
                        entRach.Dopisz();
                        Close();
                    }
                    catch (Exception ex)
                    {
                        OknaDialogowe.DodawanieNiePowiodloSie(this, ex);
                    }
                }
            }
            else
            {
                if (modyfikowany != null)
                {
                    ent = modyfikowany;
                }
                else
                {
                    ent = new KPUCPlaceWzor();

                }
                ent.dataCzas = DateTime.Now;
                if (dtpDataWaznosci.Value.Year > 1800) ent.dataWazn = dtpDataWaznosci.Value; else ent.dataWazn = null;
                ent.dataZmiany = dtpDataZmiany.Value;
                try
                {
                    KPOpisKlZal o = KPOpisKlZal.DajObiekt(KPOpisKlZal.DajKodKluczaDla12345(pskSkladnik.Text), pskSkladnik.Text);
                    if (o != null)
                        ent.kodKluczaWzor = o.kodKlucza;
                    else ent.kodKluczaWzor = "";
                }
                catch
                {
                    ent.kodKluczaWzor = "";
                }
                ent.kodSklPodstawy = null;
                ent.kwotaBazowa = 0;
                ent.procPodstawy = 0;
                // The category is taken from the current limit row only while the combo is
                // enabled, which UstawFormeDlaSkladnika allows only for tables that have
                // categories.
                if (cmbKategoria.Enabled)
                {
                    DSKPZATR_UC_UMOWA_SkladnikiDM.KPLimityWyborRow limRow =
                        (DSKPZATR_UC_UMOWA_SkladnikiDM.KPLimityWyborRow)((DataRowView)bdsKategoria.Current).Row;
                    ent.kateg = limRow.Kateg;
                }
                else
                {
                    ent.kateg = "";
                }
                ent.waluta = cmbWaluta.Text;
                ent.ilosc = 0;
                ent.jMiary = "";
                ent.kodSklProgIlosc = null;
                ent.nrTabeliProc = 0;
                ent.metoda = '\x0000';
                ent.wartosc = decimal.Parse(nudWartosc.Value.ToString());
                ent.oper = upr.Login;
                ent.nrEwid = umowa.nrEwid;
                ent.typUmowy = umowa.typUmowy;
                ent.nrUmowy = umowa.nrUmowy;
                ent.kodSkladn = pskSkladnik.Text;

                if (modyfikowany != null)
                {
                    try
                    {
                        ent.Modyfikuj();
                        Close();
                    }
                    catch (Exception ex)
                    {
                        OknaDialogowe.ModyfikacjaNiePowiodlaSie(this, ex);
                    }
                }
                else
                {
                    try
                    {
                        ent.Dopisz();
                        Close();
                    }
                    catch (Exception ex)
                    {
                        OknaDialogowe.DodawanieNiePowiodloSie(this, ex);
                    }
                }
            }
        }

        /// <summary>
        /// In modify mode restores the saved currency, then rebuilds the category list and selects
        /// the saved category. The order matters: UstawFormeDlaSkladnika clears the list and
        /// selects its first row, so the saved category must be set after it. The list and the
        /// saved category are restored only when the saved currency is non-empty.
        /// </summary>
        private void FrmKPZATR_UC_UMOWA_SkladnikiDM_Shown(object sender, EventArgs e)
        {
            if (modyfikowanyRach != null)
            {
                if (modyfikowanyRach.waluta != "")
                {
                    cmbWaluta.SelectedValue = modyfikowanyRach.waluta;
                    
                    UstawFormeDlaSkladnika();
                    if (modyfikowanyRach.kateg != "")
                        cmbKategoria.SelectedValue = modyfikowanyRach.kateg;
                }
            }
            if (modyfikowany != null)
            {
                if (modyfikowany.waluta != "")
                {
                    cmbWaluta.SelectedValue = modyfikowany.waluta;

                    UstawFormeDlaSkladnika();
                    if (modyfikowany.kateg != "")
                        cmbKategoria.SelectedValue = modyfikowany.kateg;
                }
            }
        }

        /// <summary>
        /// Wired to the component field's Leave event, so the category list follows the code
        /// chosen, typed or picked in the lookup.
        /// </summary>
        private void pskSkladnik_DragLeave(object sender, EventArgs e)
        {
            UstawFormeDlaSkladnika();
        }

        /// <summary>
        /// Each change of the chosen category copies that row's value and limits into the value
        /// field.
        /// </summary>
        private void cmbKategoria_TextChanged(object sender, EventArgs e)
        {
            UstawFormeDlaKategorii();
        }
    }
}
