/*
 * Collects the print conditions for a payroll report and returns them to the caller. The
 * constructor takes the permissions, the calling controller and the report title. The Load handler
 * reads Wariant, so Wariant must be set before the dialog is shown. Load hides the groups that
 * variant does not use, fills the fixed code lists, loads the org-structure models, sets a default
 * period and then loads the payroll lists. After Load sets zaladowano, changing the register, the
 * summing mode or either date reloads the payroll lists and the currency list. OK validates the
 * form, stores a WarunkiWydruku in DaneWprowadzone and closes with DialogResult.OK.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Infra.Formy;
using Infra.Typy;
using Infra.GarmeTor;
using Infra.GarmeTor.XKP;
using Infra.Bezpieczenstwo;
using Infra.KP.Dziedzinowa;
using Infra.KP.Slowniki;
using Infra.KP.ListaPlac;
using Infra.KP.ListaPlac.Rejestr;
using Infra.KP.ListaPlac.Wydruki;
using Infra.KP.OkresyObrachunkowe;
using Infra.KP.OkresyObrachunkowe.Dziedzinowa;

namespace Infra.KP.RaportyPlacowe
{
    /// <summary>
    /// Kontrolka wprowadzania na ekranie warunków wydruku.
    /// </summary>
    public partial class FrmRaportyPlacoweWarunki : Form
    {
        #region Zmienne prywatne klasy

        /// <summary>
        /// Uprawnienia
        /// </summary>
        private Uprawnienia upr;
        /// <summary>
        /// Wywołujaca raporty
        /// </summary>
        private CntrlRaportyPlacowe cntrl;
        /// <summary>
        /// Raport tytuł
        /// </summary>
        private KPRaportyTytuly raport;
        /// <summary>
        /// Pochodne załadowania formy
        /// </summary>
        private bool zaladowano = false;

        #endregion // Zmienne prywatne klasy

        #region Konstruktor klasy FrmRaportyPlacoweWarunki
        /// <summary>
        /// Konstruktor klasy
        /// </summary>
        /// <param name="upr"></param>
        /// <param name="cntrl"></param>
        /// <param name="raport"> </param>
        public FrmRaportyPlacoweWarunki(Uprawnienia upr, CntrlRaportyPlacowe cntrl, KPRaportyTytuly raport)
        {
            // Must come first, because every line below sets properties on controls that
            // InitializeComponent creates.
            InitializeComponent();

            this.upr = upr;
            this.cntrl = cntrl;
            this.raport = raport;

            // The report's symbol becomes the fixed prefix of the read-only report-number field;
            // Load later fills in the number itself.
            pskNumerRaportu.CzlonPrzed = raport.syRaportu;
            // The plant field's prefix comes from the company's current period, the same period
            // the plant search and the other dictionaries use.
            pskZaklad.CzlonPrzed = XZaklady.CzlonPrzed(CntrlXOkresy.okresFirmy.okresO);

            // The branch tree needs the permissions and the period before ZmianaModeluSO gives it
            // a model number through NrDef.
            cmbtreeGalazModelu.Uprawnienia = upr;
            cmbtreeGalazModelu.OkresO = CntrlXOkresy.okresFirmy.okresO;

            infraFormExtender1.ExtendForm();
        }
        #endregion

        #region Właściwości publiczne

        /// <summary>
        /// Zwraca numer danego wariantu dla raportu wydruku
        /// </summary>
        public int Wariant { get; set; }

        /// <summary>
        /// Zwraca wprowadzone warunki wydruku
        /// </summary>
        public WarunkiWydruku DaneWprowadzone { get; private set; }

        #endregion

        #region metody
        /// <summary>
        /// Odświeżenie modelu struktury organizacyjnej
        /// </summary>
        void OdswiezModeleSO()
        {
            // Fills dsXSOUserMod with the module's models for the company period; bdsModelSO is
            // bound to its XSOUser table, so the model combo lists these rows.
            var cntrl = new CntrlXSOUser(upr);
            cntrl.DajModeleModulu(dsXSOUserMod, CntrlXOkresy.okresFirmy.okresO, XKPConst.SymbolModulu);
            // A negative result means there is no basic model, and the position is left where the
            // binding put it.
            int mod = cntrl.DajPodstawowyModelModulu(CntrlXOkresy.okresFirmy.okresO, XKPConst.SymbolModulu);
            if (mod >= 0)
            {
                // Find returns -1 when no row has that NrDef, and the position is then left
                // unchanged.
                int pozBind = bdsModelSO.Find(dsXSOUserMod.XSOUser.NrDefColumn.ColumnName, (short)mod);
                if (pozBind >= 0)
                {
                    // A change of Position raises bdsModelSO_CurrentChanged, which re-points the
                    // branch tree. Load still calls ZmianaModeluSO itself, for the case where the
                    // position did not move.
                    bdsModelSO.Position = pozBind;
                }
            }
        }

        /// <summary>
        /// Zmiana modelu struktury organizacyjnej
        /// </summary>
        private void ZmianaModeluSO()
        {
            // Keeps the branch tree on the model now shown. With no current row, for example an
            // empty model table, the tree is given NrDef 0.
            var wybrane = WybranyModelSO;
            if (wybrane == null)
            {
                cmbtreeGalazModelu.NrDef = 0;
            }
            else
            {
                cmbtreeGalazModelu.NrDef = (int)wybrane.NrDef;
            }
        }

        /// <summary>
        /// The typed row behind the current item of bdsModelSO, or null when the binding has no
        /// current item. btnOK reads it for the model number.
        /// </summary>
        private DSXSOUserMod.XSOUserRow WybranyModelSO
        {
            get
            {
                DSXSOUserMod.XSOUserRow wynik = null;

                if (bdsModelSO.Current != null)
                {
                    wynik = (DSXSOUserMod.XSOUserRow)((DataRowView)bdsModelSO.Current).Row;
                }

                return wynik;
            }
        }

        /// <summary>
        /// Właczanie i wyłączanie za pomocą wyboru opcji sposobu wczytania stanowisk i etatu (works with: bdsRejestrLP_CurrentChanged())
        /// </summary>
        void WlaczWylaczWczytanieStanowiskIEtatu()
        {
            // Only the "P" register (employment contracts) uses the position-type and workload
            // filters. btnOK also reads those two combos only for "P".
            bool czyUzyc = bdsRejestrLP.Current != null && ((KodOpis)bdsRejestrLP.Current).Kod == "P";
            cmbRodzajStanowisk.Enabled = czyUzyc;
            cmbRodzajEtatu.Enabled = czyUzyc;

            if (!czyUzyc)
            {
                // Disabled combos are reset to "W" (all), so they do not show a filter that is no
                // longer applied. For example, switching from "P" with "R" chosen to "C" leaves
                // the position combo disabled and showing Wszystkie.
                cmbRodzajStanowisk.SelectedValue = "W";
                cmbRodzajEtatu.SelectedValue = "W";
            }
        }

        /// <summary>
        /// Właczanie i wyłączanie za pomocą wyboru opcji sposobu wczytania rodzaju umowy (works with: bdsRejestrLP_CurrentChanged())
        /// </summary>
        void WlaczWylaczWczytanieRodzajuUmowy()
        {
            KodOpis v = (KodOpis)bdsRejestrLP.Current;
            // Contract type applies to "P" and "C" but not to "W". The text is cleared when the
            // field is disabled, so no code picked under one register is kept; btnOK sends it only
            // for "P" or "C".
            bool czyUzyc = v != null && (v.Kod == "P" || v.Kod == "C");
            pskRodzajUmowy.Enabled = czyUzyc;
            if (czyUzyc == false)
            {
                pskRodzajUmowy.Text = string.Empty;
            }
        }

        /// <summary>
        /// Ustawia format wczytywanego okresu w zależności od rodzaju sumowania (works with: bdsSumowanieWg_CurrentChanged())
        /// </summary>
        private void UstawRodzajWczytywanegoOkresu()
        {
            // Summing by payment date ("D") takes whole dates. "O" and "N" work in months, so the
            // editors show year and month only, matching how btnOK widens those periods.
            if (bdsSumowanieWg.Current != null && ((KodOpis)bdsSumowanieWg.Current).Kod == "D")
            {
                ideOkresOd.FormatType = C1.Win.C1Input.FormatTypeEnum.ShortDate;
                ideOkresDo.FormatType = C1.Win.C1Input.FormatTypeEnum.ShortDate;
            }
            else
            {
                ideOkresOd.FormatType = C1.Win.C1Input.FormatTypeEnum.YearMonth;
                ideOkresDo.FormatType = C1.Win.C1Input.FormatTypeEnum.YearMonth;
            }
        }

        /// <summary>
        /// Reloads the payroll lists that match the register, the summing mode and the period, then
        /// rebuilds the currency list from them.
        /// </summary>
        private void OdswiezListyPlac()
        {
            // The table is emptied first, so it stays empty whenever either date or the summing
            // mode is missing.
            dsWarunki.KPWyplatyRejestr.Clear();

            if (!ideOkresOd.ValueIsDbNull && !ideOkresDo.ValueIsDbNull && cmbSumowanieWg.SelectedValue != null)
            {
                // The register code's first character selects the lists. "W" (all registers) is
                // passed on as null.
                char? rejestrLP = cmbRejestrLP.SelectedValue.ToString()[0];
                if ((int?)rejestrLP == 'W') rejestrLP = null;

                char sumWg = cmbSumowanieWg.SelectedValue.ToString()[0];

                CntrlListaPlac cntrlLista = new CntrlListaPlac(upr);
                // Only "D" passes the exact dates. "N" and "O" turn each date into its year and
                // month, so 10 Mar to 20 Apr asks for March and April.
                switch (sumWg)
                {
                    case 'D':
                        cntrlLista.DajListyPlacDlaRejestruDatWyplatyBezListy0(rejestrLP, ideOkresOd.Value, ideOkresDo.Value, dsWarunki.KPWyplatyRejestr);
                        break;
                    case 'N':
                        cntrlLista.DajListyPlacDlaRejestruMcyNaleznychBezListy0(rejestrLP, new RokMiesiac(ideOkresOd.Value), new RokMiesiac(ideOkresDo.Value), dsWarunki.KPWyplatyRejestr);
                        break;
                    case 'O':
                        cntrlLista.DajListyPlacDlaRejestruMcyObrachBezListy0(rejestrLP, new RokMiesiac(ideOkresOd.Value), new RokMiesiac(ideOkresDo.Value), dsWarunki.KPWyplatyRejestr);
                        break;
                }

                // Every loaded list starts checked: with 3 rows the checked indices are {0, 1, 2},
                // and the chooser then shows its "all lists" text.
                chkcmbListyPlac._CheckedIndices = Enumerable.Range(0, dsWarunki.KPWyplatyRejestr.Count).ToArray();
            }

            // Runs even when the table was just cleared, so the currency choice then offers at
            // most the balance currency.
            OdswiezWaluty();
        }

        private void OdswiezWaluty()
        {
            // Builds the currency choices from the lists now loaded. The balance currency comes
            // first with an empty code, which btnOK reads as "use the balance currency".
            List<KodOpis> wybraneWaluty = new List<KodOpis>();

            // zawsze na wejścome doddjemy walutę bilansową jako pierwszy pozycję
            string walutaBilnasowa = XFirmaCechy.DajWaluteBilansowa(CntrlXOkresy.okresFirmy.okresO);
            if (!string.IsNullOrWhiteSpace(walutaBilnasowa))
            {
                KodOpis kopis = new KodOpis("", "Waluta bilansowa - " + walutaBilnasowa);
                wybraneWaluty.Add(kopis);
            }

            // Each currency is added once, and the check compares descriptions. Lists in EUR, EUR
            // and PLN give balance, EUR, PLN. A list currency equal to the balance currency still
            // gets its own entry, because its description text differs.
            foreach (var orwView in bdsListyPlac)
            {
                var wyplaty = (DSWarunkiWydrukuListyPlac.KPWyplatyRejestrRow)((DataRowView)orwView).Row;
                KodOpis waluta = new KodOpis(wyplaty.SyWaluty, "Waluta listy płac - " + wyplaty.SyWaluty);
                // dodaj zależnie od tego czy dana waluta występuje
                if (!wybraneWaluty.Any(w => w.Opis == waluta.Opis))
                {
                    wybraneWaluty.Add(waluta);
                }
            }

            // The new list replaces the old one, and the combo is set to the binding's position,
            // so the first entry, normally the balance currency, is selected.
            bdsWaluty.DataSource = new ObjectBindingList<KodOpis>(wybraneWaluty);
            cmbWaluta.SelectedIndex = bdsWaluty.Position;
        }

        /// <summary>
        /// Widoczność opcji okreslających układ wydruku w zależności od wybranego wariantu wydruku (works with: bdsUkladWydruku_CurrentChanged())
        /// </summary>
        void UstawFormeUkladWydruku()
        {
            // Only layout "A" lets the user choose how components are summed. Layout "B" locks
            // that combo on "K" (sum per column). A null current item changes nothing.
            KodOpis v = (KodOpis)bdsUkladWydruku.Current;

            if (v != null)
            {
                if (v.Kod == "A")
                {
                    cmbPoziomSumowaniaSkladniki.Enabled = true;
                }
                else
                {
                    cmbPoziomSumowaniaSkladniki.Enabled = false;
                    cmbPoziomSumowaniaSkladniki.SelectedValue = "K";
                }
            }
        }
        #endregion

        #region Zdarzenia formy
        protected override void OnShown(EventArgs e)
        {
            // Mono centres the dialog on its parent after Load, also off the screen (.NET keeps it on the screen): the
            // window is moved onto the screen's working area, so the labels on its left are seen.
            Rectangle ekran = Screen.FromControl(this).WorkingArea;
            // Clamps each edge into the working area. For example, with an area 1280 wide and the
            // form 665 wide, Left 900 becomes min(900, 615) = 615, and Left -50 becomes max(0,
            // -50) = 0.
            Location = new Point(Math.Max(ekran.Left, Math.Min(Left, ekran.Right - Width)), Math.Max(ekran.Top, Math.Min(Top, ekran.Bottom - Height)));
            base.OnShown(e);
        }

        private void FrmRaportyPlacoweWarunki_Load(object sender, EventArgs e)
        {
            // Any variant other than 2 hides the person-selection group. The form shrinks by that
            // group's height, and MinimumSize shrinks with it so the smaller height is allowed.
            // The hidden fields keep their defaults, which btnOK still reads.
            if (Wariant != 2)
            {
                int wysokosc = grpWarunkiSelekcjiOsob.Height;
                grpWarunkiSelekcjiOsob.Visible = false; 
                MinimumSize = new Size(MinimumSize.Width, MinimumSize.Height - wysokosc);
                Height -= wysokosc;
                if (this.StartPosition == FormStartPosition.CenterParent || this.StartPosition == FormStartPosition.CenterScreen)
                {
                    // Moving down by half of the removed height keeps a centred window centred:
                    // 293 pixels removed moves Top down by 146.
                    Top = Top + (wysokosc / 2);
                }
                // Variant 4 also hides the print-variant group and adjusts the size and position
                // in the same way.
                if (Wariant == 4)
                {
                    wysokosc = groupBox3.Height;
                    groupBox3.Visible = false;
                    MinimumSize = new Size(MinimumSize.Width, MinimumSize.Height - wysokosc);
                    Height -= wysokosc;
                    if (this.StartPosition == FormStartPosition.CenterParent || this.StartPosition == FormStartPosition.CenterScreen)
                    {
                        Top = Top + (wysokosc / 2);
                    }
                }
            }

            // Item order sets the defaults, because each binding starts on its first row: register
            // "P", contract group "W", summing "O". Setting these sources raises the
            // CurrentChanged handlers, but the list refresh stays off until zaladowano is set.
            bdsRejestrLP.DataSource = new ObjectBindingList<KodOpis>(new[] {
                new KodOpis("P", "Umowy o pracę"), 
                new KodOpis("C", "Umowy cywilnoprawne"), 
                new KodOpis("W", "Wszystkie") 
            });

            bdsGrupaUmow.DataSource = new ObjectBindingList<KodOpis>(new[] {
                new KodOpis("W", "Wszystkie"), 
                new KodOpis("P", "Podstawowe"), 
                new KodOpis("D", "Dodatkowe") 
            });

            // Because "O" is first, the date editors start in year-month format, set through
            // bdsSumowanieWg_CurrentChanged.
            bdsSumowanieWg.DataSource = new ObjectBindingList<KodOpis>(new[] {
                new KodOpis("O", "Obrachunkowo"), 
                new KodOpis("D", "Daty wypłaty"), 
                new KodOpis("N", "Należnego miesiąca") 
            });

            bdsRodzajStanowisk.DataSource = new ObjectBindingList<KodOpis>(new[] {
                new KodOpis("W", "Wszystkie"),
                new KodOpis("R", "Robotnicze"),
                new KodOpis("N", "Nierobotnicze")
            });

            bdsRodzajEtatu.DataSource = new ObjectBindingList<KodOpis>(new[] {
                new KodOpis("W", "Wszystkie"),
                new KodOpis("P", "Pełne"),
                new KodOpis("N", "Niepełne")
            });

            bdsTerminUmowy.DataSource = new ObjectBindingList<KodOpis>(new[] {
                new KodOpis("W", "Wszystkie"),
                new KodOpis("B", "Bezterminowe"),
                new KodOpis("T", "Terminowe")
            });
            bdsNiepelnosprawnosc.DataSource = new ObjectBindingList<KodOpis>(new[] {
                new KodOpis("W", "Wszyscy zatrudnieni"),
                new KodOpis("N", "Osoby z ważnym stopniem niepełnosprawności w okresie raportu")
            });

            // btnOK sends only the first character of each code, so every code here is one
            // character long.
            bdsKryteriumUporzadokowaniaOsoby.DataSource = new ObjectBindingList<KodOpis>(new[]
            {
                new KodOpis("1", "Miejsce wypłaty"), 
                new KodOpis("2", "Struktura organizacyjna"), 
                new KodOpis("3", "Rodzaj umowy"),
                new KodOpis("4", "Alfabetycznie"),
            });

            bdsPosiomSumowaniaOsoby.DataSource = new ObjectBindingList<KodOpis>(new[]
            {
                new KodOpis("I", "Imienne"), 
                new KodOpis("Z", "Sumy zbiorcze na kryterium"), 
            });

            bdsPoziomSumowaniaSkladniki.DataSource = new ObjectBindingList<KodOpis>(new[]
            {
                new KodOpis("S", "Suma dla składnika"), 
                new KodOpis("K", "Suma dla kolumny"),
            });

            bdsPoziomSumowaniaOkres.DataSource = new ObjectBindingList<KodOpis>(new[]
            {
                new KodOpis("M", "Suma dla miesiąca"), 
                new KodOpis("N", "Narastająco"),
            });

            bdsUkladWydruku.DataSource = new ObjectBindingList<KodOpis>(new[]
            {
                new KodOpis("A", "Składniki / Miesiące"), 
                new KodOpis("B", "Miesiące / Składniki"),
            });

            // Mono's ComboBox shows no choice for a list given after binding (and a hidden one takes none later): each
            // list shows its list's current row, as on .NET.
            foreach (ComboBox lista in new[] { cmbRejestrLP, cmbGrupaUmow, cmbSumowanieWg, cmbRodzajStanowisk, cmbRodzajEtatu, cmbTerminUmowy,
                cmbNiepelnosprawnosc, cmbKryteriumUporzadkowaniaOsob, cmbPoziomSumowaniaOsoby, cmbPoziomSumowaniaSkladniki, cmbPoziomSumowaniaOkres, cmbUkladWydruku })
                lista.SelectedIndex = ((BindingSource)lista.DataSource).Position;

            // The models must be loaded before the branch tree is pointed at the selected one.
            OdswiezModeleSO();
            ZmianaModeluSO();
            
            pskNumerRaportu.Text = raport.nrRaportu.ToString();
            // The default period runs from the first to the last day of the current payroll month.
            // With no such month the dates stay empty, and the payroll list stays empty until both
            // are entered.
            KPOkresySprawozdawcze biezacyMiesiacObrachunkowy = new CntrlKPOkresyObrachunkowe(upr).DajMiesiacObrachunkowyKP();
            if (biezacyMiesiacObrachunkowy != null)
            {
                RokMiesiac pierwszyDzienBiezacegoMcaObrachunkowego = new RokMiesiac(biezacyMiesiacObrachunkowy.rok.Value, biezacyMiesiacObrachunkowy.mies.Value);
                // ValueChanged fires here, but zaladowano is still false, so the lists are not yet
                // reloaded.
                ideOkresOd.Value = pierwszyDzienBiezacegoMcaObrachunkowego.PoczatekMiesiaca;
                ideOkresDo.Value = pierwszyDzienBiezacegoMcaObrachunkowego.KoniecMiesiaca;
            }

            // Presets for each variant. Any other value keeps the first entries: I, S, M and A.
            // Variants 2 and 4 share presets but differ in which groups are visible.
            switch (Wariant)
            {
                case 1:
                    cmbPoziomSumowaniaOsoby.SelectedValue = "I";
                    cmbPoziomSumowaniaSkladniki.SelectedValue = "S";
                    cmbPoziomSumowaniaOkres.SelectedValue = "M";
                    cmbUkladWydruku.SelectedValue = "A";
                    break;
                case 2:
                    cmbPoziomSumowaniaOsoby.SelectedValue = "I";
                    cmbPoziomSumowaniaSkladniki.SelectedValue = "K";
                    cmbPoziomSumowaniaOkres.SelectedValue = "N";
                    cmbUkladWydruku.SelectedValue = "B";
                    break;
                case 3:
                    cmbPoziomSumowaniaOsoby.SelectedValue = "I";
                    cmbPoziomSumowaniaSkladniki.SelectedValue = "K";
                    cmbPoziomSumowaniaOkres.SelectedValue = "N";
                    cmbUkladWydruku.SelectedValue = "A";
                    break;
                case 4:
                    cmbPoziomSumowaniaOsoby.SelectedValue = "I";
                    cmbPoziomSumowaniaSkladniki.SelectedValue = "K";
                    cmbPoziomSumowaniaOkres.SelectedValue = "N";
                    cmbUkladWydruku.SelectedValue = "B";
                    break;
            }

            // These three calls run by hand because their event handlers were skipped or ran
            // before all the lists were filled.
            OdswiezListyPlac();
            WlaczWylaczWczytanieStanowiskIEtatu();
            UstawFormeUkladWydruku();

            // From here on, changes to the register, the summing mode, the dates and the layout
            // take effect at once.
            zaladowano = true;
        }
        #endregion

        #region Reakcje na zdarzenia kontrolek
        /// <summary>
        /// Date checks run in order, and the first failure ends validation. They apply only when
        /// both dates are filled.
        /// </summary>
        private void ideOkresDo__CustomValidation(object sender, CustomValidationEventArgs e)
        {
            if (!ideOkresOd.ValueIsDbNull && !ideOkresDo.ValueIsDbNull)
            {
                // sprawdzenie, czy dat są poprawne
                if (ideOkresOd.Value > ideOkresDo.Value)
                {
                    e.CriticalError = true;
                    e.ErrorMessage = "Niepoprawny okres czasu";
                    return;
                }
                // sprawdzenie, czy okres nie przekracza 12 miesięcy
                DateTime okresOd = ideOkresOd.Value;
                // The end may fall at most 12 calendar months after the start. From 15 Jan, an end
                // of 15 Jan a year later passes and 16 Jan fails.
                if (okresOd.AddMonths(12) < ideOkresDo.Value)
                {
                    e.CriticalError = true;
                    e.ErrorMessage = "Za długi okres: maksymalnie 12 miesięcy";
                    return;
                }
                // sprawdzenie, czy przynajmniej jedna z dat znajduje się w bieżącym okresie
                PrzedzialCzasu okregZwinty = new PrzedzialCzasu(CntrlXOkresy.okresFirmy.dataOd, CntrlXOkresy.okresFirmy.dataDo);
                // The company's current period must contain at least one end of the range. The
                // message shows that period.
                if (okregZwinty.Zawiera(ideOkresOd.Value) == false && okregZwinty.Zawiera(ideOkresDo.Value) == false)
                {
                    e.CriticalError = true;
                    e.ErrorMessage = "Przynajmniej jedna z dat musi należeć do aktualnego okresu obrachunkowego: " + okregZwinty.ToString();
                    return;
                }
            }
        }

        /// <summary>
        /// Runs during Load too, with no zaladowano check. The list reload for a register change is
        /// done separately in cmbRejestrLP_SelectedIndexChanged.
        /// </summary>
        private void bdsRejestrLP_CurrentChanged(object sender, EventArgs e)
        {
            WlaczWylaczWczytanieStanowiskIEtatu();
            WlaczWylaczWczytanieRodzajuUmowy();
        }

        private void bdsSumowanieWg_CurrentChanged(object sender, EventArgs e)
        {
            UstawRodzajWczytywanegoOkresu();
        }

        private void cmbRejestrLP_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (zaladowano)
            {
                OdswiezListyPlac();
            }
        }

        private void cmbSumowanieWg_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (zaladowano)
            {
                OdswiezListyPlac();
            }
        }

        /// <summary>
        /// The end-date check depends on the start date, so its earlier error is cleared when the
        /// start changes.
        /// </summary>
        private void ideOkresOd_ValueChanged(object sender, EventArgs e)
        {
            if (zaladowano)
            {
                ideOkresDo._ClearErrors();
                OdswiezListyPlac();
            }
        }

        private void ideOkresDo_ValueChanged(object sender, EventArgs e)
        {
            if (zaladowano)
            {
                OdswiezListyPlac();
            }
        }

        private void pskZaklad_OnSzukajClick(object sender, EventArgs args)
        {
            // A null result leaves the field unchanged; otherwise the chosen plant's symbol is
            // written as the field's text.
            XZaklady v = new CntrlXZaklady(upr).Szukaj(this);
            if (v != null)
            {
                pskZaklad.Text = v.syZak;
            }
        }

        private void pskMiejsceWyplaty_OnSzukajClick(object sender, EventArgs args)
        {
            KPSlMWyp v = CtrlKPSlMWyp.DajUchwyt(upr).WywolanieSlMWypPomocZPelnaObsluga(
                CntrlXOkresy.okresFirmy.okresO, this);
            if (v != null)
            {
                pskMiejsceWyplaty.Text = v.I_DajKlucz();
            }
        }

        private void pskSystemWynagr_OnSzukajClick(object sender, EventArgs args)
        {
            CtrlKPSlSysPl cntrl = CtrlKPSlSysPl.DajUchwyt(upr);
            // The current entry, if any, is passed by its code so the search opens on it.
            KPSlSysPl preWskazanie = (KPSlSysPl)pskSystemWynagr.Wartosc;
            KPSlSysPl v = cntrl.WywolanieSlSysPlPomocZPelnaObsluga(CntrlXOkresy.okresFirmy.okresO, this, preWskazanie == null ? (string)null : preWskazanie.kod);
            if (v != null)
            {
                pskSystemWynagr.Text = v.I_DajKlucz();
            }
        }

        private void pskRodzajUmowy_OnSzukajClick(object sender, EventArgs args)
        {
            CtrlKPSlUmowy cntrl = CtrlKPSlUmowy.DajUchwyt(upr);
            KPSlUmowy v = null;
            // The register picks which contract dictionary opens. Under "W" neither opens and v
            // stays null, which leaves the field unchanged.
            char reLP = cmbRejestrLP.SelectedValue.ToString()[0];
            if (reLP == 'P')
            {
                v = cntrl.PomocRodzajeUmowyOPrace(this);
            }
            else if (reLP == 'C')
            {
                v = cntrl.PomocRodzajeUmowCywilnoprawnych(this);
            }

            if (v != null)
            {
                pskRodzajUmowy.Text = v.I_DajKlucz();
            }
        }

        private void chkcmbListyPlac__FormatLista(object sender, ListControlConvertEventArgs e)
        {
            // Each list row is shown as "number - title".
            var rowView = (DataRowView)e.ListItem;
            var orw = (DSWarunkiWydrukuListyPlac.KPWyplatyRejestrRow)rowView.Row;
            e.Value = orw.CustNrListy + " - " + orw.TytulListy;
        }

        private void chkcmbListyPlac__FormatWybor(object sender, ListControlConvertEventArgs e)
        {
            // The chooser shows a placeholder when nothing is checked and an "all lists" text when
            // every row is checked. Otherwise it shows the checked list numbers joined by commas,
            // for example "3, 7".
            int[] zaznaczoneIndexy = chkcmbListyPlac._CheckedIndices;
            if (zaznaczoneIndexy == null || zaznaczoneIndexy.Length == 0)
            {
                e.Value = "(nie wybrano list płac)";
            }
            else if (zaznaczoneIndexy.Length == bdsListyPlac.Count)
            {
                e.Value = "(wszystkie listy płac wg warunków)";
            }
            else
            {
                StringBuilder sb = new StringBuilder();
                foreach (DataRowView item in (object[])chkcmbListyPlac._CheckedItems)
                {
                    var row = (DSWarunkiWydrukuListyPlac.KPWyplatyRejestrRow)item.Row;
                    if (sb.Length > 0)
                    {
                        sb.Append(", ");
                    }
                    sb.Append(row.CustNrListy);
                }
                e.Value = sb.ToString();
            }
        }

        private void bdsModelSO_CurrentChanged(object sender, EventArgs e)
        {
            ZmianaModeluSO();
        }

        private void bdsUkladWydruku_CurrentChanged(object sender, EventArgs e)
        {
            // Skipped until Load has finished; Load applies the layout rule itself at the end.
            if (zaladowano == true)
            {
                UstawFormeUkladWydruku();
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Validate runs the controls' checks, including the date rules above. On failure the
            // dialog stays open and nothing is stored.
            if (InfraFormExtender.Validate(this))
            {
                WarunkiWydruku warunki = new WarunkiWydruku();
                warunki.Wariant = Wariant;
                warunki.NrRaportu = raport.nrRaportu.Value;
                // Each combo's code is sent as its first character.
                warunki.RejestrLp = cmbRejestrLP.SelectedValue.ToString()[0];
                warunki.GrupaUmow = cmbGrupaUmow.SelectedValue.ToString()[0];
                warunki.SumowanieWg = cmbSumowanieWg.SelectedValue.ToString()[0];
                // With month-based summing, the range sent on is widened to whole months, so 10 Mar
                // to 20 Apr becomes 1 Mar to 30 Apr. Date-based summing ("D") passes the exact days
                // through unchanged.
                if (warunki.SumowanieWg != 'D')
                {
                    // The exact dates are kept in the editors; only the values sent on are
                    // widened.
                    warunki.OkresZestawieniaOd = new RokMiesiac(ideOkresOd.Value).PoczatekMiesiaca;
                    warunki.OkresZestawieniaDo = new RokMiesiac(ideOkresDo.Value).KoniecMiesiaca;
                }
                else
                {
                    warunki.OkresZestawieniaOd = ideOkresOd.Value;
                    warunki.OkresZestawieniaDo = ideOkresDo.Value;
                }
                // Each checked row becomes a list key of period, register, accounting year and
                // month, and list number. The array is empty when nothing is checked.
                warunki.ListyPlac = (
                    from listaView in chkcmbListyPlac._CheckedItems.Cast<DataRowView>()
                    let lista = (DSWarunkiWydrukuListyPlac.KPWyplatyRejestrRow)listaView.Row
                    select new { listaView, lista }).Select(a => new ListaPlacId()
                        {
                            OkresO = a.lista.OkresO,
                            RejestrLP = a.lista.RejestrLP[0],
                            RokObrach = a.lista.RokObrach,
                            McObrach = a.lista.McObrach,
                            NrListy = a.lista.NrListy
                        }).ToArray();

                // An empty code is the balance-currency entry from OdswiezWaluty.
                if (string.IsNullOrEmpty(cmbWaluta.SelectedValue.ToString()))
                {
                    warunki.CzyWalutaBialansowa = true;
                }
                else
                {
                    warunki.CzyWalutaBialansowa = false;
                    warunki.SymbolWaluty = cmbWaluta.SelectedValue.ToString();
                }
                // The text is sent only when the control holds a dictionary value; otherwise null
                // is sent.
                warunki.MiejsceWyplaty = pskMiejsceWyplaty.Wartosc == null ? null : pskMiejsceWyplaty.Text;
                if (WybranyModelSO != null)
                {
                    warunki.NrDefModeluSO = (short)WybranyModelSO.NrDef;
                }
                else
                {
                    warunki.NrDefModeluSO = null;
                }
                // When a branch is chosen, its lpPrez is looked up from the period, model number
                // and position held by the tree.
                warunki.LpPozGaleziModeluSO = cmbtreeGalazModelu.WybraneLpPoz;
                if (warunki.LpPozGaleziModeluSO != null)
                {
                    warunki.LpPrezGaleziModeluSO = (short)XSODef.DajObiekt(
                        cmbtreeGalazModelu.OkresO,
                        cmbtreeGalazModelu.NrDef,
                        cmbtreeGalazModelu.WybraneLpPoz
                        ).lpPrez.Value;
                }
                warunki.Zaklad = pskZaklad.Wartosc == null ? null : pskZaklad.Text;
                warunki.SystemWynagradzania = pskSystemWynagr.Wartosc == null ? null : pskSystemWynagr.Text;
                // Contract type is sent only for "P" and "C", and position and workload only for
                // "P". In other cases these fields keep their WarunkiWydruku defaults.
                if (warunki.RejestrLp == 'P' || warunki.RejestrLp == 'C')
                {
                    warunki.RodzajUmowy = pskRodzajUmowy.Wartosc == null ? null : pskRodzajUmowy.Text;
                }
                if (warunki.RejestrLp == 'P')
                {
                    warunki.RodzajStanowisk = cmbRodzajStanowisk.SelectedValue.ToString()[0];
                    warunki.RodzajEtatu = cmbRodzajEtatu.SelectedValue.ToString()[0];
                }
                warunki.TerminUmowy = cmbTerminUmowy.SelectedValue.ToString()[0];
                warunki.Niepelnosprawnosc = cmbNiepelnosprawnosc.SelectedValue.ToString()[0];
                warunki.KryteriumUporzadkowaniaOsob = cmbKryteriumUporzadkowaniaOsob.SelectedValue.ToString()[0];
                warunki.PoziomSumowaniaOsoby = cmbPoziomSumowaniaOsoby.SelectedValue.ToString()[0];
                warunki.PoziomSumowaniaSkladniki = cmbPoziomSumowaniaSkladniki.SelectedValue.ToString()[0];
                warunki.PoziomSumowaniaOkres = cmbPoziomSumowaniaOkres.SelectedValue.ToString()[0];
                warunki.UkladWydruku = cmbUkladWydruku.SelectedValue.ToString()[0];

                // The result is stored before DialogResult.OK is set, so a caller that sees OK can
                // read DaneWprowadzone. Cancelling leaves DaneWprowadzone unset.
                DaneWprowadzone = warunki;
                DialogResult = DialogResult.OK;
                Close();
            }
        }
        #endregion
    }
}
