/*
 * Edits one algorithm definition (KPAlgorytmy) for the pay component whose code is passed to the
 * constructor, and returns it through DaneWprowadzone. When a definition is loaded,
 * PrzepiszDaneDoKontrolek fills the controls and has the controller build and fill the parameter
 * table ds.WartosciParametrow for the chosen algorithm number. OdswiezWybranyAlgorytm rebuilds
 * that table whenever the chosen algorithm changes. Validation handlers reject self-references to
 * the computed component, check the weight expression and each parameter value against its
 * dictionary, and run a dead-loop check in a progress dialog. btnOK_Click copies the controls back
 * only after InfraFormExtender.Validate succeeds, creating a new record with the next id when
 * DaneWprowadzone is still null.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.KP.Slowniki;
using Infra.KP;
using Infra.KP.SkladnikiPlacy;
using Infra.GarmeTor;
using Infra.Typy;
using Infra.GarmeTor.XKP;
using Infra.GarmeTor.XKP.StrukturyDanychKP;
using Infra.GarmeTor.XKPSlowniki;
using Infra.Formy;
using Infra.Standardy;

namespace Infra.KP.Techniczne
{
    public partial class FrmKPAlgorytmyDM : Form
    {
        #region Pola
            /// <summary>
            /// Permissions handed to every dictionary controller through DajUchwyt and similar
            /// calls; its Login is stamped as the operator on the saved record.
            /// </summary>
            private Uprawnienia upr;
            /// <summary>
            /// Controller that prepares and fills the parameter table. It also checks the weight
            /// expression, the parameter self-reference, dead loops and duplicate definitions, and
            /// supplies the next algorithm id.
            /// </summary>
            private CntrlKPAlgorytmy cntrl;
            /// <summary>
            /// The algorithm for which the parameter table was last prepared.
            /// OdswiezWybranyAlgorytm compares against it, so the table is rebuilt only when the
            /// selection really changes.
            /// </summary>
            private KPSlAlgorytm wybranyAlgorytm;
            /// <summary>
            /// Code of the component being computed. Base, min and max codes equal to it are
            /// rejected, and it becomes kodSkladn of a new record.
            /// </summary>
            private string kodSkladnikaAlgorytmu;
            private BindingSource bSource;
        #endregion

        #region Konstruktory

            /// <summary>
            /// InitializeComponent must run first because it creates the binding sources and
            /// controls that the rest of the constructor and the handlers use.
            /// </summary>
            public FrmKPAlgorytmyDM(Uprawnienia upr, CntrlKPAlgorytmy cntrl, string kodSkladnikaAlgorytmu)
            {
                InitializeComponent();
                
                this.cntrl = cntrl;

                this.upr = upr;

                this.kodSkladnikaAlgorytmu = kodSkladnikaAlgorytmu;

                // Instance field initializers run before the constructor body, so these four
                // KodOpis objects already exist here. Their order is the dropdown order. The
                // combo's ValueMember is Kod, so SelectedValue is "B", "O", "W" or "N".
                bdsSposobSumowania.DataSource = new BindingList<KodOpis>(new KodOpis[] { SposobSumowaniaBiezacaLista, SposobSumowaniaObrachunkowyMc, SposobSumowaniaWypłatyMc  , SposobSumowaniaNaleznyMc});
            }
            #endregion
        #region Właściwości

        /// <summary>
        /// Dane do dodania / edycji
        /// </summary>
        public KPAlgorytmy DaneWprowadzone { get; set; }

        #endregion

        #region Słowniki sposobu sumowania

            /// <summary>
            /// The first character of Kod is what gets stored in sposobSumowania.
            /// UstawWczytanieSposobuSumowania compares SelectedItem by reference with
            /// SposobSumowaniaBiezacaLista, so the list must hold these exact instances.
            /// </summary>
            private readonly KodOpis SposobSumowaniaBiezacaLista = new KodOpis("B", "Bieżąca lista płac");
            private readonly KodOpis SposobSumowaniaObrachunkowyMc = new KodOpis("O", "Obrachunkowy mc");
            private readonly KodOpis SposobSumowaniaWypłatyMc = new KodOpis("W", "Wypłaty mc");
            private readonly KodOpis SposobSumowaniaNaleznyMc = new KodOpis("N", "Należny mc");

            /// <summary>
            /// Rounding choices keyed by a one-character Kod: "0" rounds mathematically, "+" always
            /// up, "-" always down.
            /// </summary>
            private readonly KodOpis SposobZaokragleniaMetematycznie = new KodOpis("0", "Matematycznie");
            private readonly KodOpis SposobZaokragleniaZawszeWGore = new KodOpis("+", "Zawsze w górę");
            private readonly KodOpis SposobZaokragleniaZawszeWDol = new KodOpis("-", "Zawsze w dół");

            /// <summary>
            /// The default period uses a single space as Kod, the same character btnOK_Click stores
            /// when no control period is selected, so a saved ' ' matches this entry again.
            /// </summary>
            private readonly KodOpis OkresKontrolnyDomyslne = new KodOpis(" ", "Wszystkie zdefiniowane okresy");
            private readonly KodOpis OkresKontrolnyRok = new KodOpis("R", "Rok");
            private readonly KodOpis OkresKontrolnyMiesiac = new KodOpis("M", "Miesiac");
            /// <summary>
            /// Index 0 is a blank entry. PrzygotujEdytorSiatkiDlaParametru selects index 0 when the
            /// stored code is empty or not found, so real codes start at index 1.
            /// </summary>
            private readonly KodOpis[] WartosciDlaTypL = new[] { new KodOpis("", ""), new KodOpis("T", "Tak"), new KodOpis("N", "Nie") }; // <- takie same jak dla typu Tak/Nie na DBGridzie, numerowane od 1
            private readonly KodOpis[] WartosciDlaTypO = new[] { new KodOpis("", ""), new KodOpis("R", "Rok"), new KodOpis("M", "Miesiąc") }; // <- takie same jak dla typu Okres na DBGridzie, numerowane od 1

        #endregion

        #region Metody

            /// <summary>
            /// Copies DaneWprowadzone into the controls. Each nullable member read with .Value must
            /// hold a value, or an InvalidOperationException is thrown. The algorithm number is set
            /// first so that the parameter table exists before its values are written at the end.
            /// </summary>
            private void PrzepiszDaneDoKontrolek()
            {
                pskNrAlgorytmu.Text = DaneWprowadzone.nrAlgorytmu.Value.ToString();
                // Builds the parameter rows for the loaded algorithm number. The
                // PrzepiszWartosciParametrowDoTabeliWartosciParametrow call below needs these rows
                // to receive the stored values.
                OdswiezWybranyAlgorytm();
                pskSysPl.Text = DaneWprowadzone.sysWynagr;
                pskKodSklPodstawy.Text = DaneWprowadzone.kodSklPodstawy;
                chkAktywny.Checked = DaneWprowadzone.aktywny.Value;
                // The stored char is turned into a string to match the Kod ValueMember. Setting it
                // can raise SelectedIndexChanged, so for "B" the month fields are zeroed and
                // disabled before the stored counts are written below.
                cmbSposobSumowania.SelectedValue = DaneWprowadzone.sposobSumowania.Value.ToString();
                // NumericUpDown accepts only 0 to 99 here, the designer Maximum and the default
                // Minimum. A stored value outside that range makes the Value setter throw
                // ArgumentOutOfRangeException.
                numIleMcyWtecz.Value = (decimal)DaneWprowadzone.iloscMcyWstecz.Value;
                numIleMcyPrzesun.Value = (decimal)DaneWprowadzone.mcStartowyPrzesun.Value;
                chkKontrolaWyniku.Checked = DaneWprowadzone.kontrolujWynik.Value;
                cmbOkresKontrolny.SelectedValue = DaneWprowadzone.okresKontrolny.Value.ToString();

                // sklZakresuWyniku is stored as min and max joined by ';', each padded left to 8
                // characters. For example "     ABC;     XYZ" splits into "ABC" and "XYZ" after
                // Trim. Without a ';' both fields keep their current text.
                var srednik = DaneWprowadzone.sklZakresuWyniku.IndexOf(';');
                if (srednik >= 0)
                {
                    pskSklZakresuMin.Text = DaneWprowadzone.sklZakresuWyniku.Substring(0, srednik).Trim();
                    pskSklZakresuMax.Text = DaneWprowadzone.sklZakresuWyniku.Substring(srednik + 1).Trim();
                }

                txtWagaAlgorytmu.Text = DaneWprowadzone.wagaWyrazenie;
                txtOpisWagi.Text = DaneWprowadzone.wagaOpis;
                chkSklPodstJestMnoznikiem.Checked = DaneWprowadzone.sklPodstawyJestMnoznikiem.Value;

                // The controller writes the record's parameter values into the rows prepared by
                // OdswiezWybranyAlgorytm above.
                cntrl.PrzepiszWartosciDoTabeliWartosciParametrow(DaneWprowadzone, ds);
            }

            /// <summary>
            /// Reads the dictionary object that pskNrAlgorytmu resolved from its text. The table is
            /// rebuilt only on null to object, object to null, or a different nrAlgorytmu.
            /// Re-entering the same number keeps the rows and any values already typed into them.
            /// </summary>
            private void OdswiezWybranyAlgorytm()
            {
                var wybrany = pskNrAlgorytmu.Wartosc as KPSlAlgorytm;
                if ((wybranyAlgorytm == null && wybrany != null)
                    || (wybranyAlgorytm != null && wybrany == null)
                    || (wybranyAlgorytm != null && wybrany != null && wybranyAlgorytm.nrAlgorytmu.Value != wybrany.nrAlgorytmu.Value))
                {
                    wybranyAlgorytm = wybrany;
                    // The controller also receives null when the number was cleared or could not
                    // be resolved.
                    cntrl.PrzygotujTabeleWartosciParametrow(wybranyAlgorytm, ds);
                }
            }

            /// <summary>
            /// For the current payroll list ("B") both month counts are forced to 0 and disabled.
            /// Any other method, or no selection after Load sets index -1, enables the fields and
            /// leaves their values as they were.
            /// </summary>
            private void UstawWczytanieSposobuSumowania()
            {
                if (cmbSposobSumowania.SelectedItem == SposobSumowaniaBiezacaLista)
                {
                    numIleMcyWtecz.Value = 0;
                    numIleMcyWtecz.Enabled = false;
                    numIleMcyPrzesun.Value = 0;
                    numIleMcyPrzesun.Enabled = false;
                }
                else
                {
                    numIleMcyWtecz.Enabled = true;
                    numIleMcyPrzesun.Enabled = true;
                }
            }

            /// <summary>
            /// Disabling leaves the period and the min/max codes in place. btnOK_Click saves them
            /// whether or not result control is checked.
            /// </summary>
            private void WlaczWylaczKontrolkiKontrolaWyniku()
            {
                var isEnabled = chkKontrolaWyniku.Checked;
                cmbOkresKontrolny.Enabled = isEnabled;
                pskSklZakresuMin.Enabled = isEnabled;
                pskSklZakresuMax.Enabled = isEnabled;
            }

            /// <summary>
            /// Sets up the cell editor for one parameter row according to its type code. S and U
            /// use the pay component dictionary (max 8 characters). K uses KPSlKlZal (max 7), P
            /// uses KPSlRodzPrzy from kpnet.dll (max 7), and T uses KPLimityNaglowki (max 8). N
            /// resets the numeric box to DB null, and L and O bind the combo to the fixed lists.
            /// Any other type leaves the editors untouched.
            /// </summary>
            private void PrzygotujEdytorSiatkiDlaParametru(DSKPAlgorytmy.WartosciParametrowRow parametryRow)
            {
                switch (parametryRow.Typ)
                {
                    case "S":
                        pskEdytorGrida.Text = string.Empty;
                        pskEdytorGrida.UstawKlaseDziedzinowa("Infra.GarmeTor.XSlSkPl", "GarmeTor.dll", string.Empty, string.Empty);
                        pskEdytorGrida.MaxLength = 8;
                        break;

                    case "K":
                        pskEdytorGrida.Text = string.Empty;
                        pskEdytorGrida.UstawKlaseDziedzinowa("Infra.GarmeTor.XKPSlowniki.KPSlKlZal", "GarmeTor.dll", string.Empty, string.Empty);
                        pskEdytorGrida.MaxLength = 7;
                        break;

                    case "P":
                        pskEdytorGrida.Text = string.Empty;
                        pskEdytorGrida.UstawKlaseDziedzinowa("Infra.KP.Slowniki.KPSlRodzPrzy", "kpnet.dll", string.Empty, string.Empty);
                        pskEdytorGrida.MaxLength = 7;
                        break;

                    case "U":
                        pskEdytorGrida.Text = string.Empty;
                        pskEdytorGrida.UstawKlaseDziedzinowa("Infra.GarmeTor.XSlSkPl", "GarmeTor.dll", string.Empty, string.Empty);
                        pskEdytorGrida.MaxLength = 8;
                        break;

                    case "T":
                        pskEdytorGrida.Text = string.Empty;
                        pskEdytorGrida.UstawKlaseDziedzinowa("Infra.GarmeTor.XKPSlowniki.KPLimityNaglowki", "GarmeTor.dll", string.Empty, string.Empty);
                        pskEdytorGrida.MaxLength = 8;
                        break;

                    case "N":
                        // A numeric parameter starts with no value rather than zero.
                        txtEdytorGrida.ValueIsDbNull = true;
                        break;

                    case "L":
                        bdsEdytorGrida.DataSource = WartosciDlaTypL;
                        var indeksL = -1;
                        if (!parametryRow.IsWartoscNull() && !string.IsNullOrWhiteSpace(parametryRow.Wartosc))
                        {
                            // The stored code picks its list position. For example, Wartosc "N"
                            // selects index 2, "Nie". An empty or null value, or a lookup result
                            // below zero, falls through Math.Max to the blank entry at index 0.
                            indeksL = WartosciDlaTypL.FirstIndexOf(w => w.Kod == parametryRow.Wartosc);
                        }
                        cmbEdytorGrida.SelectedIndex = Math.Max(0, indeksL);
                        break;

                    case "O":
                        bdsEdytorGrida.DataSource = WartosciDlaTypO;
                        var indeksO = -1;
                        if (!parametryRow.IsWartoscNull() && !string.IsNullOrWhiteSpace(parametryRow.Wartosc))
                        {
                            // Same rule as type L. For example, "M" selects index 2, "Miesiąc",
                            // and an unknown code selects the blank entry.
                            indeksO = WartosciDlaTypO.FirstIndexOf(w => w.Kod == parametryRow.Wartosc);
                        }
                        cmbEdytorGrida.SelectedIndex = Math.Max(0, indeksO);
                        break;
                }
            }

            /// <summary>
            /// Opens the search dialog that matches the row's type. Only a non-null result writes
            /// its key into pskEdytorGrida.Text, so cancelling a dialog leaves the text unchanged.
            /// Types N, L and O have no dialog.
            /// </summary>
            private void OtworzOknoSzukaniaDlaEdytoraSiatki(DSKPAlgorytmy.WartosciParametrowRow parametryRow)
            {
                switch (parametryRow.Typ)
                {
                    case "S":

                        OtworzOknoWyszukiwaniaXSlSkPl(pskEdytorGrida);
                        break;

                    case "K":
                        // The current text is resolved to a KPSlKlZal so the dialog can open on
                        // it.
                        var ctrl1 = CtrlKPKlZal.DajUchwyt(upr);
                        var oryg1 = KPSlKlZal.DajObiekt(pskEdytorGrida.Text);
                        var xsk1 = ctrl1.WywolanieSlKlZalPomoc(oryg1, this);
                        if (!ReferenceEquals(xsk1, null))
                        {
                            pskEdytorGrida.Text = xsk1.kodKlucza;
                        }
                        break;

                    case "P":
                        var ctrl2 = CntrlKPSlRodzPrzy.DajUchwyt(upr);
                        var kod = string.Empty;
                        // The text is passed only when the control resolved it to a dictionary
                        // object; otherwise the search starts from an empty code.
                        if (pskEdytorGrida.Wartosc != null)
                        {
                            kod = pskEdytorGrida.Text; 
                        }
                        var xrodzPrzych = ctrl2.SzukajRodzajPrzych(kod, this);
                        if (!ReferenceEquals(xrodzPrzych, null))
                        {
                            pskEdytorGrida.Text = xrodzPrzych.kodPrzych;
                        }
                        break;

                    case "U":
                        // Same dictionary as type S, but the dialog is limited to component type
                        // "U".
                        var typSkpl = new TypSkladnikaPlacy("", "U");
                        OtworzOknoWyszukiwaniaXSlSkPl(pskEdytorGrida, typSkpl);
                        break;

                    case "T":
                        KPLimityNaglowki oryg = null;
                        int nr;
                        // Non-numeric text leaves oryg null and the dialog opens without a
                        // starting table. The chosen table's number is written back as text.
                        if (int.TryParse(pskEdytorGrida.Text, out nr))
                        {
                            oryg = KPLimityNaglowki.DajObiekt(nr);
                        }
                        var xTablica = CtrlKPLimity.DajUchwyt(upr).WywolanieSlLimityNaglowkiPomoc(oryg, this);
                        if (!ReferenceEquals(xTablica, null))
                        {
                            pskEdytorGrida.Text = xTablica.nrTablicyKP.ToString();
                        }
                        break;
                }
            }

            /// <summary>
            /// Shared by the base, min, max and grid-editor controls. It passes the company period
            /// okresO, the optional type filter (null when the caller gives none), and the
            /// control's resolved object as the starting selection. A non-null choice writes its
            /// kodSkl into the control.
            /// </summary>
            private void OtworzOknoWyszukiwaniaXSlSkPl(ProstySlownikKontrolka psk, TypSkladnikaPlacy typSkPl = null)
            {
                var ctrl = CtrlXSlSkPl.DajUchwyt(upr);
                var orig = psk.Wartosc as XSlSkPl;
                var xsk = ctrl.WywolanieSlSkPlPomoc(CntrlXOkresy.okresFirmy.okresO, typSkPl, orig, this);
                if (!ReferenceEquals(xsk, null))
                {
                    psk.Text = xsk.kodSkl;
                }
            }

            /// <summary>
            /// Turns a row's format mask into a .NET custom numeric format. It replaces '9' with
            /// '#' and ',' with '.', makes every digit after the point a '0', and makes the digit
            /// before the point a '0'. For example, "9999,99" becomes "####.##", then "####.00",
            /// then "###0.00". A mask without a point, such as "999", becomes "##0". An empty or
            /// whitespace mask gives "##########0.00".
            /// </summary>
            private string DajFormatDlaParametruTypuN(string formatZWiersza)
            {
                string format;
                if (string.IsNullOrWhiteSpace(formatZWiersza))
                {
                    format = "##########0.00";
                }
                else
                {
                    format = formatZWiersza;
                    format = format.Replace('9', '#');
                    format = format.Replace(',', '.');
                    var kropka = format.IndexOf('.');
                    if (kropka >= 0)
                    {
                        // Digits after the point become '0' so the decimals are always shown, for
                        // example 5 as 5.00.
                        format = format.Substring(0, kropka + 1) + format.Substring(kropka + 1).Replace('#', '0');
                        if (kropka > 0)
                        {
                            var arr = format.ToCharArray();
                            arr[kropka - 1] = '0';
                            format = new string(arr);
                        }
                    }
                    else
                    {
                        // A non-whitespace mask has at least one character, so this substring is
                        // always valid. The last position becomes '0' so zero prints as "0" and
                        // not as an empty string.
                        format = format.Substring(0, format.Length - 1) + '0';
                    }
                }
                return format;
            }

            /// <summary>
            /// All eight values are cleared first, so a parameter with no row in the table is saved
            /// as an empty string. Each row is then mapped by Lp 1 to 8, and a null Wartosc becomes
            /// empty. Lp outside 1 to 8 is ignored, and with duplicate Lp the later row wins.
            /// </summary>
            private void PrzepiszWartosciParametrowZFormy(KPAlgorytmy algorytm)
            {
                algorytm.wart_Par1 = string.Empty;
                algorytm.wart_Par2 = string.Empty;
                algorytm.wart_Par3 = string.Empty;
                algorytm.wart_Par4 = string.Empty;
                algorytm.wart_Par5 = string.Empty;
                algorytm.wart_Par6 = string.Empty;
                algorytm.wart_Par7 = string.Empty;
                algorytm.wart_Par8 = string.Empty;

                foreach (var r in ds.WartosciParametrow)
                {
                    switch (r.Lp)
                    {
                        case 1:
                            algorytm.wart_Par1 = r.IsWartoscNull() ? string.Empty : r.Wartosc;
                            break;
                        case 2:
                            algorytm.wart_Par2 = r.IsWartoscNull() ? string.Empty : r.Wartosc;
                            break;
                        case 3:
                            algorytm.wart_Par3 = r.IsWartoscNull() ? string.Empty : r.Wartosc;
                            break;
                        case 4:
                            algorytm.wart_Par4 = r.IsWartoscNull() ? string.Empty : r.Wartosc;
                            break;
                        case 5:
                            algorytm.wart_Par5 = r.IsWartoscNull() ? string.Empty : r.Wartosc;
                            break;
                        case 6:
                            algorytm.wart_Par6 = r.IsWartoscNull() ? string.Empty : r.Wartosc;
                            break;
                        case 7:
                            algorytm.wart_Par7 = r.IsWartoscNull() ? string.Empty : r.Wartosc;
                            break;
                        case 8:
                            algorytm.wart_Par8 = r.IsWartoscNull() ? string.Empty : r.Wartosc;
                            break;
                    }
                }
            }

        #endregion

        #region Zdarzenia - formy

            private void FrmKPAlgorytmyDM_Load(object sender, EventArgs e)
            {
                // Starts the summing method with no selection once the window binds its list
                // (binding selects the first item), so a new definition does not silently take
                // the first method.
                cmbSposobSumowania.SelectedIndex = -1;
            }

            private void FrmKPAlgorytmyDM_Shown(object sender, EventArgs e)
            {
            }

            #region Nr algorytmu

            /// <summary>
            /// Leaving the number field, whether typed or filled by the search, is when the
            /// parameter table is brought up to date.
            /// </summary>
            private void pskNrAlgorytmu_Leave(object sender, EventArgs e)
            {
                OdswiezWybranyAlgorytm();
            }

            #endregion

            #region System wynagradzania

            /// <summary>
            /// Opens the algorithm search with the current resolved algorithm and writes back its
            /// number. The parameter table follows later on Leave, through OdswiezWybranyAlgorytm.
            /// </summary>
            private void pskNrAlgorytmu_OnSzukajClick(object sender, EventArgs args)
            {
                var ctrlAlgorytm = new CntrlKPSlAlgorytm(upr);
                var orig = pskNrAlgorytmu.Wartosc as KPSlAlgorytm;
                var algorJezeli = ctrlAlgorytm.Szukaj(orig, this);
                if (!ReferenceEquals(algorJezeli, null))
                {
                    pskNrAlgorytmu.Text = algorJezeli.nrAlgorytmu.ToString();
                }
            }

            private void pskSysPl_OnSzukajClick(object sender, EventArgs args)
            {
                var ctrl = CtrlKPSlSysPl.DajUchwyt(upr);
                // Passes the company period and null as the last argument. Only a non-null result
                // replaces the text.
                var sys = ctrl.WywolanieSlSysPlPomoc(CntrlXOkresy.okresFirmy.okresO, this, null);
                if (!ReferenceEquals(sys, null))
                {
                    pskSysPl.Text = sys.kod;
                }
            }
            #endregion

            #region Składnik podstawy

                private void pskKodSklPodstawy_OnSzukajClick(object sender, EventArgs args)
                {
                    OtworzOknoWyszukiwaniaXSlSkPl(pskKodSklPodstawy);
                }

                /// <summary>
                /// An empty base code passes this check. The comparison is exact and
                /// case-sensitive, but the control upper-cases typed input, so "abc" for computed
                /// component "ABC" arrives as "ABC" and is rejected.
                /// </summary>
                private void pskKodSklPodstawy__CustomValidation(object sender, CustomValidationEventArgs e)
                {
                    if (!string.IsNullOrWhiteSpace(pskKodSklPodstawy.Text)
                       && pskKodSklPodstawy.Text == kodSkladnikaAlgorytmu)
                    {
                        e.CriticalError = true;
                        e.ErrorMessage = @"Kod składnika podstawy musi być inny od składnika obliczanego.";
                    }
                }

            #endregion

            #region Sposób sumowania, ilość miesięcy wstecz, ilość miesięcy przesunięcia, kontrola wyniku, sposób zaokrąglenia

            private void pskSklZakresuMin_OnSzukajClick(object sender, EventArgs args)
            {
                OtworzOknoWyszukiwaniaXSlSkPl(pskSklZakresuMin);
            }

            /// <summary>
            /// Same rule as the base code: the min limit component may be empty, but it may not be
            /// the computed component.
            /// </summary>
            private void pskSklZakresuMin__CustomValidation(object sender, CustomValidationEventArgs e)
            {
                if (!string.IsNullOrWhiteSpace(pskSklZakresuMin.Text)
                    && pskSklZakresuMin.Text == kodSkladnikaAlgorytmu)
                {
                    e.CriticalError = true;
                    e.ErrorMessage = @"Kod składnika ograniczającego musi być inny od składnika obliczanego.";
                }
            }

            private void pskSklZakresuMax_OnSzukajClick(object sender, EventArgs args)
            {
                OtworzOknoWyszukiwaniaXSlSkPl(pskSklZakresuMax);
            }

            /// <summary>
            /// Mirror of the min check, applied to the max limit component.
            /// </summary>
            private void pskSklZakresuMax__CustomValidation(object sender, CustomValidationEventArgs e)
            {
                if (!string.IsNullOrWhiteSpace(pskSklZakresuMax.Text)
                    && pskSklZakresuMax.Text == kodSkladnikaAlgorytmu)
                {
                    e.CriticalError = true;
                    e.ErrorMessage = @"Kod składnika ograniczającego musi być inny od składnika obliczanego.";
                }
            }

            #endregion

            #region cmbSposobSumowania

            private void cmbSposobSumowania_SelectedIndexChanged(object sender, EventArgs e)
            {
                UstawWczytanieSposobuSumowania();
            }

            #endregion

            #region Waga

            /// <summary>
            /// An empty weight is allowed, and the help text describes it as no multiplication. Any
            /// other text must pass the controller's expression check.
            /// </summary>
            private void txtWagaAlgorytmu__CustomValidation(object sender, CustomValidationEventArgs e)
            {
                if (!string.IsNullOrWhiteSpace(txtWagaAlgorytmu.Text)
                    && !cntrl.SprawdzWyrazenieWagi(txtWagaAlgorytmu.Text))
                {
                    e.CriticalError = true;
                    e.ErrorMessage = @"Podane wyrażenie zawiera błąd.";
                }
            }

            #endregion

            #region Edytor grida

                #region StartEdit

                private void dgParametry_StartEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
                {
                }

                #endregion

                #region SetupEditor

                private void dgParametry_SetupEditor(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
                {
                }

                #endregion

                #region AfterEdit

                private void dgParametry_AfterEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
                {
                }

                #endregion

                #region OwnerDrawCell

                private void dgParametry_OwnerDrawCell(object sender, C1.Win.C1FlexGrid.OwnerDrawCellEventArgs e)
                {
                }

                #endregion

                private void pskEdytorGrida_OnSzukajClick(object sender, EventArgs args)
                {
                }

            #endregion

            /// <summary>
            /// When the algorithm has parameter rows, at least one must hold a non-blank value. A
            /// table with no rows always passes.
            /// </summary>
            private void walParametry__WymaganeValidation(object sender, CustomValidationEventArgs e)
            {
                if (ds.WartosciParametrow.Count > 0)
                {
                    bool uzupelnilyscWartosc = false;
                    foreach (var parametr in ds.WartosciParametrow)
                    {
                        if (!parametr.IsWartoscNull() && !string.IsNullOrWhiteSpace(parametr.Wartosc))
                        {
                            uzupelnilyscWartosc = true;
                            break;
                        }
                    }
                    if (!uzupelnilyscWartosc)
                    {
                        e.CriticalError = true;
                        e.ErrorMessage = @"Należy wypełnić wartość przynajmniej dla jednego parametru";
                    }
                }
            }

            /// <summary>
            /// The loop stops at the first failure, so the message names the lowest failing Lp in
            /// table order. S, K and P values must exist in their dictionaries. U must exist and
            /// have typSkPl "U", and T must parse as an integer naming an existing table. Types N,
            /// L and O are not checked here.
            /// </summary>
            private void walParametry__CustomValidation(object sender, CustomValidationEventArgs e)
            {
                foreach (var parametr in ds.WartosciParametrow)
                {
                    if (e.CriticalError)
                    {
                        break;
                    }
                    else
                    {
                        if (!parametr.IsWartoscNull() && !string.IsNullOrWhiteSpace(parametr.Wartosc))
                        {
                            switch (parametr.Typ)
                            {
                                case "S":
                                    var s = XSlSkPl.DajObiekt(parametr.Wartosc);
                                    if (ReferenceEquals(s, null))
                                    {
                                        e.CriticalError = true;
                                        e.ErrorMessage = "Wartość parametru " + parametr.Lp.ToString() + " jest niepoprawna.";
                                    }
                                    break;
                                case "K":
                                    var k = KPSlKlZal.DajObiekt(parametr.Wartosc);
                                    if (ReferenceEquals(k, null))
                                    {
                                        e.CriticalError = true;
                                        e.ErrorMessage = "Wartość parametru " + parametr.Lp.ToString() + " jest niepoprawna.";
                                    }
                                    break;
                                case "P":
                                    var p = KPSlRodzPrzy.DajObiekt(parametr.Wartosc);
                                    if (p == null)
                                    {
                                        e.CriticalError = true;
                                        e.ErrorMessage = "Wartość parametru " + parametr.Lp.ToString() + " jest niepoprawna.";
                                    }
                                    break;
                                case "U":
                                    var sk = XSlSkPl.DajObiekt(parametr.Wartosc);
                                    if (ReferenceEquals(sk, null) || sk.typSkPl != "U")
                                    {
                                        e.CriticalError = true;
                                        e.ErrorMessage = "Wartość parametru " + parametr.Lp.ToString() + " jest niepoprawna.";
                                    }
                                    break;
                                case "T":
                                    KPLimityNaglowki oryg = null;
                                    var nrTablicy = -1;
                                    if (int.TryParse(parametr.Wartosc, out nrTablicy))
                                    {
                                        oryg = KPLimityNaglowki.DajObiekt(nrTablicy);
                                    }
                                    if (ReferenceEquals(oryg, null))
                                    {
                                        e.CriticalError = true;
                                        e.ErrorMessage = "Wartość parametru " + parametr.Lp.ToString() + " jest niepoprawna.";
                                    }
                                    break;
                            }
                        }
                    }
                }

                if (!e.CriticalError)
                {
                    // Runs only if every value was valid. The summing method goes over as the
                    // first character of its Kod, for example "W" becomes 'W', or null when
                    // nothing is selected.
                    if (!cntrl.SprawdzPoprawnoscParametrow(kodSkladnikaAlgorytmu,
                        cmbSposobSumowania.SelectedValue== null ? (char?)null : ((string)cmbSposobSumowania.SelectedValue)[0],
                        (int)numIleMcyWtecz.Value, ds.WartosciParametrow))
                    {
                        e.CriticalError = true;
                        e.ErrorMessage = @"Błąd definicji - w parametrze użyto składnika obliczanego.";
                    }
                }
            }

            /// <summary>
            /// Checks for dead loops only when the algorithm number resolved and a base code is
            /// filled in. The temporary record carries just the fields this check uses, and the
            /// parameters come from the table.
            /// </summary>
            private void walForma__CustomValidation(object sender, CustomValidationEventArgs e)
            {
                var ea = pskNrAlgorytmu.Wartosc as KPSlAlgorytm;
                if (ea != null && !string.IsNullOrWhiteSpace(pskKodSklPodstawy.Text))
                {
                    var algo = new KPAlgorytmy()
                    {
                        kodSkladn = kodSkladnikaAlgorytmu,
                        kodSklPodstawy = pskKodSklPodstawy.Text,
                        nrAlgorytmu = ea.nrAlgorytmu,
                        kontrolujWynik = chkKontrolaWyniku.Checked,
                        sklZakresuWyniku = pskSklZakresuMin.Text.PadLeft(8) + ';' + pskSklZakresuMax.Text.PadLeft(8),
                    };
                    PrzepiszWartosciParametrowZFormy(algo);

                    var raport = new RaportPostepuDialog();
                    raport.Text = "Sprawdzanie spójności";
                    raport.InformacjaPoczatkowa = "Sprawdzanie wystąpienia martwej pętli, proszę czekać...";
                    raport.StylPaskaPostepu = ProgressBarStyle.Marquee;
                    raport.MoznaAnulowac = false;
                    // The check runs inside the dialog with a marquee bar and cannot be cancelled.
                    // Its return value comes back through raport.Wynik.
                    raport.Logika = reporter => cntrl.CzyAlgorytmTworzyPetle(algo);

                    // Abort signals an exception during the check. The error is shown together
                    // with raport.Blad, and validation fails.
                    if (raport.ShowDialog(this) == DialogResult.Abort)
                    {
                        OknaDialogowe.ErrorSzablon("Wystąpił błąd w trakcje weryfikacji spójności parametrów algorytmu", "Błąd", raport.Blad);
                        e.CriticalError = true;
                        e.ErrorMessage = @"Błąd";
                        return;
                    }

                    // A non-empty array is the chain of components that forms the loop. For
                    // example, names X, Y and X give "X -> Y -> X".
                    var nazwyWynik = (string[])(object)raport.Wynik;
                    if (nazwyWynik != null && nazwyWynik.Length > 0)
                    {
                        e.CriticalError = true;
                        e.ErrorMessage = "Błąd w definicji - algorytm tworzy martwą pętle: " + string.Join(" -> ", nazwyWynik);
                        return;
                    }

                    // The duplicate check applies only to a new definition, because
                    // DaneWprowadzone is still null until OK. The system code is trimmed before
                    // lookup.
                    if (DaneWprowadzone == null && cntrl.CzyIstniejeAlgorytmDlaSkladnikaISysWynagr(kodSkladnikaAlgorytmu, pskSysPl.Text.Trim()))
                    {
                        e.CriticalError = true;
                        e.ErrorMessage = "Istnieje już definicja algorytmu dla danego kodu składnika oraz systemu wynagradzania.";
                    }
                }
            }

        #endregion

        #region Zdarzenia - kontrolki

            private void chkKontrolaWyniku_CheckedChanged(object sender, EventArgs e)
            {
                WlaczWylaczKontrolkiKontrolaWyniku();
            }

        #endregion

        #region Custom logic

            /// <summary>
            /// Static help listing the characters and mnemonics allowed in the weight expression.
            /// It changes no state.
            /// </summary>
            private void lnkWagaPomoc_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
            {
                MessageBox.Show("Waga algorytmu jest mnożona przez wynik algorytmu i może być wyrażeniem algebraicznym.\r\n" +
                    "\r\n" +
                    "Pusta waga oznacza brak przemnażania przez wynik.\r\n" +
                    "\r\n" +
                    "W wyrażeniu wagi dopuszczalne jest używanie następujących znakow i mnemoników:\r\n" +
                    "    cyfry od 0-9, znaki -,+,*,/, kropka dzies., (,), [,],{,} \r\n" +
                    "    oraz mnemoniki:\r\n" +
                    "        DKW - dni kalendarzowe miesiąca wypłaty\r\n" +
                    "        DKO - dni kalendarzowe miesiąca obrachunkowego\r\n" +
                    "        DKN - dni kalendarzowe miesiąca naleznego\r\n" +
                    "\r\n" +
                    "        DRW - dni robocze miesiąca wypłaty\r\n" +
                    "        DRO - dni robocze miesiąca obrachunkowego\r\n" +
                    "        DRN - dni robocze miesiąca należnego\r\n" +
                    "\r\n" +
                    "        DNO - dni nominalne miesiąca obrachunkowego (bez korekty o czas nieprzepracowany)\r\n" +
                    "        DNW - dni nominalne miesiąca wypłaty (bez korekty o czas nieprzepracowany)\r\n" +
                    "        DNN - dni nominalne miesiąca należnego (bez korekty o czas nieprzepracowany)\r\n" +
                    "\r\n" +
                    "        GKW - godz kalendarzowe miesiąca wypłaty\r\n" +
                    "        GKO - godz kalendarzowe miesiąca obrachunkowego\r\n" +
                    "        GKN - godz kalendarzowe miesiąca należnego\r\n" +
                    "\r\n" +
                    "        GRW - godz robocze miesiąca wypłaty\r\n" +
                    "        GRO - godz robocze miesiąca obrachunkowego\r\n" +
                    "        GRN - godz robocze miesiaca naleznego.\r\n" +
                    "\r\n" +
                    "        GNO - godz nominalne miesiąca obrachunkowego (bez korekty o czas nieprzepracowany)\r\n" +
                    "        GNW - godz nominalne miesiąca wypłaty (bez korekty o czas nieprzepracowany)\r\n" +
                    "        GNN - godz nominalne miesiąca należnego (bez korekty o czas nieprzepracowany)\r\n" +
                    "        WE  - wymiar etatu", @"Waga algorytmu", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            /// <summary>
            /// A new popup is created and subscribed on every click and shown under the clicked
            /// link. Its close callback returns focus to the weight box and collapses the selection
            /// to the caret.
            /// </summary>
            private void lnkWagaWstawMnemonik_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
            {
                var popup = new PopWstawMnemonik();
                popup.WstawMnemonik += popWstawMnemonik_WstawMnemonik;
                popup.PokazPopup((Control)sender,
                    (s, a) =>
                    {
                        txtWagaAlgorytmu.Focus();
                        txtWagaAlgorytmu.Select(txtWagaAlgorytmu.SelectionStart, 0);
                    });
            }

            /// <summary>
            /// Replaces the current selection, or inserts at the caret, with the mnemonic. Setting
            /// Text moves the caret, so it is placed after the mnemonic, and the collapse on close
            /// uses the new SelectionStart.
            /// </summary>
            private void popWstawMnemonik_WstawMnemonik(object sender, MnemonikEventArgs e)
            {
                var tekst = txtWagaAlgorytmu.Text;
                var poczatek = txtWagaAlgorytmu.SelectionStart;
                // For example, text "2*" with the caret at 2 and no selection, plus "DKW", gives
                // "2*DKW" with the caret at 5. With "2*XY" and "XY" selected (start 2, length 2),
                // the result is also "2*DKW".
                var nowytekst = tekst.Substring(0, txtWagaAlgorytmu.SelectionStart) + e.Mnemonik + tekst.Substring(txtWagaAlgorytmu.SelectionStart + txtWagaAlgorytmu.SelectionLength);
                txtWagaAlgorytmu.Text = nowytekst;
                txtWagaAlgorytmu.SelectionStart = poczatek + e.Mnemonik.Length;
            }

        #endregion

        #region Zdarzenia - przyciski

        /// <summary>
        /// Zatwierdzenie i zamknięcie formy
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Nothing is copied unless every validation on the form passes.
            if (InfraFormExtender.Validate(this))
            {
                // Id, number, pay system and component code are set only for a new record. On edit
                // these key fields keep their loaded values even if the controls changed.
                if (DaneWprowadzone == null)
                {
                    DaneWprowadzone = new KPAlgorytmy();
                    DaneWprowadzone.idAlgorytmu = cntrl.DajNastepneIdAlgorytmu();
                    DaneWprowadzone.nrAlgorytmu = int.Parse(pskNrAlgorytmu.Text);
                    DaneWprowadzone.sysWynagr = pskSysPl.Text;
                    DaneWprowadzone.kodSkladn = kodSkladnikaAlgorytmu;
                }
                // Always cleared; no control on this form edits it.
                DaneWprowadzone.kodSklIlosc = string.Empty;
                DaneWprowadzone.kodSklPodstawy = pskKodSklPodstawy.Text;
                // ' ' is stored when no summing method is selected, which is the state Load leaves
                // for a new definition.
                DaneWprowadzone.sposobSumowania = cmbSposobSumowania.SelectedValue == null ? ' ' : ((string)cmbSposobSumowania.SelectedValue)[0];
                DaneWprowadzone.iloscMcyWstecz = (int)numIleMcyWtecz.Value;
                DaneWprowadzone.mcStartowyPrzesun = (int)numIleMcyPrzesun.Value;
                DaneWprowadzone.kontrolujWynik = chkKontrolaWyniku.Checked;
                DaneWprowadzone.okresKontrolny = cmbOkresKontrolny.SelectedValue == null ? ' ' : ((string)cmbOkresKontrolny.SelectedValue)[0];
                // The code controls allow at most 8 characters, so the stored string is always 17
                // characters. For example, min "ABC" and an empty max give "     ABC;        ".
                // PrzepiszDaneDoKontrolek trims the padding back off.
                DaneWprowadzone.sklZakresuWyniku = pskSklZakresuMin.Text.PadLeft(8) + ';' + pskSklZakresuMax.Text.PadLeft(8);
                DaneWprowadzone.sklPodstawyJestMnoznikiem = chkSklPodstJestMnoznikiem.Checked;
                DaneWprowadzone.wagaWyrazenie = txtWagaAlgorytmu.Text;
                DaneWprowadzone.wagaOpis = txtOpisWagi.Text;
                DaneWprowadzone.aktywny = chkAktywny.Checked;

                // Every save stamps the current login and local time, for new and edited records
                // alike.
                DaneWprowadzone.oper = upr.Login;
                DaneWprowadzone.dataCzas = DateTime.Now;


                // Overwrites all eight parameter values from the table, clearing any with no row.
                PrzepiszWartosciParametrowZFormy(DaneWprowadzone);

                // The caller reads DaneWprowadzone after this OK result. Cancel leaves it as it
                // was given.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        #endregion

    }
}
