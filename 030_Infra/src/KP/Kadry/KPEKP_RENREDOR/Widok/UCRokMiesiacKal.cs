/*
 * A control for picking one year/month reporting period: it loads reporting-period rows into its
 * dataset and shows them through the binding source `bds` in the combo box, with the row's status
 * rendered as text next to it. `StatusMiesiecy` sets the binding filter and the explanatory label.
 * `PobierzOkresy` refills the dataset on load and after each search. The F5 button or F5 key opens
 * a search through `CntrlKPOkresyObrachunkowe` and then repositions `bds`. Each change of the
 * current row raises `RokMiesiacChanged` and validates unless `blokujZdarzenieZmMies` is set.
 * Validation uses three error providers attached to the search button, and the control registers
 * itself with `InfraFormExtender` when its visibility changes.
 */
using System;
using System.Windows.Forms;
using Infra.Formy;
using Infra.Bezpieczenstwo;
using Infra.Typy;
using System.ComponentModel;
using Infra.KP.OkresyObrachunkowe.DataSety;
using System.Data;
using Infra.GarmeTor.XKP.StrukturyDanychKP;
using Infra.KP.OkresyObrachunkowe;
using System.Drawing;
using KPOkresySprawozdawczeRow = Infra.KP.OkresyObrachunkowe.DataSety.DSKPOkresySprawozdawcze.KPOkresySprawozdawczeRow;
using KPOkresySprawozdawczeDataTable = Infra.KP.OkresyObrachunkowe.DataSety.DSKPOkresySprawozdawcze.KPOkresySprawozdawczeDataTable;

namespace Infra.KP.Kadry.KPEKP_RENREDOR.Widok
{
    public partial class UCRokMiesiacKal : UserControl, IKontrolkaDoWalidacji
    {
        private Uprawnienia upr;
        /// <summary>
        /// Which of the three error providers currently carries `errorProviderText`; null means
        /// none of them shows anything. `OdswiezErrorProvider` reads it to decide which provider
        /// gets the text.
        /// </summary>
        private ErrorProvider aktywnyErrorProvider;
        /// <summary>
        /// Set only while `SzukajMiesiaca` clears and refills the dataset. While it is true,
        /// `bds_CurrentChanged` returns at once, so the intermediate positions during the reload
        /// raise neither `RokMiesiacChanged` nor validation.
        /// </summary>
        private bool blokujZdarzenieZmMies;
        /// <summary>
        /// Icon of the last non-null active provider, saved by `OdswiezErrorProvider` and returned
        /// by `DajIkoneBledu`. Clearing errors does not reset it.
        /// </summary>
        private Icon ikona;

        private string nazwaPola;
        /// <summary>
        /// Message from the last failed or informative validation. `_ClearErrors` does not reset
        /// it, so `_GetDialogBoxErrorMessage` keeps returning the last text.
        /// </summary>
        private string errorProviderText = string.Empty;

        /// <summary>
        /// The default `Wszystkie` corresponds to no filter; the constructor applies it so the
        /// label text is set before any data arrives.
        /// </summary>
        private StatusMiesiacaEnum statusMiesiecy = StatusMiesiacaEnum.Wszystkie;
        private bool walidacjaAutomatyczna = true;
        private bool wymagane = true;
        private bool przyciskSzukajWidoczny = true;
        private bool pokazujKomentarz = true;

        /// <summary>
        /// Konstruktor
        /// </summary>
        public UCRokMiesiacKal()
        {
            InitializeComponent();

            // ustaw formatowanie bindowania do textBox'a na wyswietlanie informacji o statusie
            txtMiesiac.DataBindings[0].Format += new ConvertEventHandler(txtMiesiac_Format);

            // Sets `bds.Filter` and the label for the current status before `Load` fills the
            // dataset, so the filter is already in place when the rows appear.
            OdswiezFiltrMiesiecyIKomentarz();
        }

        #region Zdarzenia

        /// <summary>
        /// Informacje o tym kiedy zmianie uległa właściwość PrzyciskSzukajWidoczny
        /// </summary>
        [Category("Infra")]
        [Description("Zmiana wlasciwosci SzukajWidoczny")]
        public event EventHandler PrzyciskSzukajWidocznyChanged;

        /// <summary>
        /// Informacje o tym kiedy zmianie uległa właściwość StatusMiesiecy
        /// </summary>
        [Category("Infra")]
        [Description("Zmiana wlasciwosci StatusMiesiecy")]
        public event EventHandler StatusMiesiecyChanged;

        /// <summary>
        /// Informacje o tym kiedy zmianie uległa właściwość PokazujKomentarz
        /// </summary>
        [Category("Infra")]
        [Description("Zmiana wlasciwosci PokazujKomentarz")]
        public event EventHandler PokazujKomentarzChanged;

        /// <summary>
        /// Informacje o tym kiedy zmianie uległa właściwość RokMiesiac
        /// </summary>
        [Category("Infra")]
        [Description ("Zmiana wlasciwosci RokMiesiac")]
        public event EventHandler RokMiesiacChanged;

        /// <summary>
        /// Informacje o tym kiedy zmianie uległa właściwość _NazwaPola
        /// </summary>
        [Category("Infra")]
        [Description("Zmiana wlasciwosci _NazwaPola")]
        public event EventHandler NazwaPolaChanged;

        /// <summary>
        /// Informacje o tym kiedy zmianie uległa właściwość _Wymagane
        /// </summary>
        [Category("Infra")]
        [Description("Zmiana wlasciwosci _Wymagane")]
        public event EventHandler WymaganeChanged;

        #endregion

        // *************************************

        #region Wlasciwosci

        [Category("Infra")]
        [Description("Czy pokazac przycisk wyszukiwania miesiaca")]
        [DefaultValue(true)]
        public bool PrzyciskSzukajWidoczny
        {
            get { return przyciskSzukajWidoczny; }

            set
            {
                // Hiding `pnlBtnSzukaj` hides only the button; F5 in the combo box still starts a
                // search through its own `PreviewKeyDown` handler.
                if (PrzyciskSzukajWidoczny != value)
                {
                    przyciskSzukajWidoczny = value;
                    pnlBtnSzukaj.Visible = value;
                    OnPrzyciskSzukajWidocznyChanged();
                }
            }
        }

        [Description("Status miesiecy ktore sa dostepne do wybrania")]
        [Category("Infra")]
        [DefaultValue(StatusMiesiacaEnum.Wszystkie)]
        public StatusMiesiacaEnum StatusMiesiecy
        {
            get { return statusMiesiecy; }
            set
            {
                if (statusMiesiecy != value)
                {
                    // The field is assigned before the filter is rebuilt, because
                    // `OdswiezFiltrMiesiecyIKomentarz` reads `statusMiesiecy` rather than the
                    // value passed in.
                    statusMiesiecy = value;
                    OdswiezFiltrMiesiecyIKomentarz();

                    OnStatusMiesiecyChanged();
                }
            }
        }

        [Description("Czy pokazywać komentarz na temat możliwych miesięcy do wyboru")]
        [DefaultValue(true)]
        [Category("Infra")]
        public bool PokazujKomentarz
        {
            get { return pokazujKomentarz; }
            set 
            {
                if (pokazujKomentarz != value)
                {
                    pokazujKomentarz = value;
                    lblKomentarz.Visible = value;
                    OnPokazujKomentarzChanged();
                }
            }
        }

        /// <summary>
        /// Governs validation on `Leave` and re-registration on `VisibleChanged`. The validation
        /// run from `bds_CurrentChanged` does not consult this flag.
        /// </summary>
        [Description("Czy przeprowadzac automatyczna walidacje kontroli gdy straci focus i przy wywolanu InfraFormExtender.Validate(Form)")]
        [DefaultValue(true)]
        [Category("Infra")]
        public bool WalidacjaAutomatyczna
        {
            get
            {
                return walidacjaAutomatyczna;
            }
            set
            {
                if (walidacjaAutomatyczna != value)
                {
                    walidacjaAutomatyczna = value;
                }
            }
        }

        // **********************************************

        [Browsable(false)]
        public Uprawnienia Uprawnienia
        {
            get { return upr; }
            set { upr = value; }
        }

        [Browsable(false)]
        public RokMiesiac? WybranyMiesiac
        {
            // Null when `bds` has no current row, for example when the filter leaves no rows.
            // Otherwise only `Rok` and `Mies` are copied; the row's `OkresO` is not part of the
            // result.
            get
            {
                RokMiesiac? rokMiesiac = null;
                if (bds.Current != null)
                {
                    KPOkresySprawozdawczeRow row = DajWiersz(bds.Current);

                    rokMiesiac = new RokMiesiac { Rok = row.Rok, Miesiac = row.Mies };
                }

                return rokMiesiac;
            }
        }

        #endregion

        // ********************************

        #region Metody publiczne

        public void WybierzMiesiac(RokMiesiac? miesiac)
        {
            // Searches the filtered view comparing only `Rok` and `Mies`, taking the first match.
            // If two periods contain the same year/month, the earlier one in the view wins. A null
            // or unmatched month leaves `indeks` at -1, and that value is what reaches
            // `bds.Position`.
            int indeks = -1;
            if (miesiac != null)
            {
                for (int i = 0; i < bds.Count; ++i)
                {
                    KPOkresySprawozdawczeRow row = DajWiersz(bds[i]);
                    if (row.Rok == miesiac.Value.Rok)
                    {
                        if (row.Mies == miesiac.Value.Miesiac)
                        {
                            indeks = i;
                            break;
                        }
                    }
                }
            }

            bds.Position = indeks;
        }

        #endregion

        // *******************************

        #region Metody Wirtualne

        protected void OnPrzyciskSzukajWidocznyChanged()
        {
            if (PrzyciskSzukajWidocznyChanged != null)
            {
                PrzyciskSzukajWidocznyChanged(this, EventArgs.Empty);
            }
        }

        protected void OnStatusMiesiecyChanged()
        {
            if (StatusMiesiecyChanged != null)
            {
                StatusMiesiecyChanged(this, EventArgs.Empty);
            }
        }

        protected void OnPokazujKomentarzChanged()
        {
            if (PokazujKomentarzChanged != null)
            {
                PokazujKomentarzChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Raised from `bds_CurrentChanged`, so any move of the current row triggers it: user
        /// choice, `WybierzMiesiac`, `UstawNaPierwszymNiezamknietym` or the end of a search.
        /// </summary>
        protected virtual void OnRokMiesiacChanged()
        {
            if (RokMiesiacChanged != null)
            {
                RokMiesiacChanged(this, EventArgs.Empty);
            }
        }

        protected virtual void OnNazwaPolaChanged()
        {
            if (NazwaPolaChanged != null)
            {
                NazwaPolaChanged(this, EventArgs.Empty);
            }
        }

        protected virtual void OnWymaganeChanged()
        {
            if (WymaganeChanged != null)
            {
                WymaganeChanged(this, EventArgs.Empty);
            }
        }

        #endregion

        // ****************************

        #region Metody prywatne

        private void SzukajMiesiaca()
        {
            // Both the search dialog and `PobierzOkresy` construct the controller with `upr`, so
            // the search is refused up front when permissions are not set.
            if (upr == null)
            {
                MessageBox.Show("Akcja niedostępna - proszę ustawić właściwość Uprawnienia");
                return;
            }

            // Ustaw
            KPOkresySprawozdawczeRow row = DajWiersz(bds.Current);
            // The current row is copied into a standalone table because `PobierzOkresy` clears the
            // dataset. The copy keeps `OkresO`, `Rok` and `Mies` readable as a fallback selection
            // after the reload.
            if (row != null)
            {
                KPOkresySprawozdawczeDataTable dt = new KPOkresySprawozdawczeDataTable();
                dt.ImportRow(row);
                row = dt[0];
            }

            // Stays 0 when the dialog returns nothing and there was no current row, so the first
            // row of the filtered view is selected.
            int indeksDoWybrania = 0;

            // The dialog receives the company's period, the status code used for filtering and the
            // owning form. Its result takes priority over the previously current row.
            CntrlKPOkresyObrachunkowe cntrl = new CntrlKPOkresyObrachunkowe(upr);
            Infra.KP.OkresyObrachunkowe.Dziedzinowa.KPOkresySprawozdawcze okresNaFormie =
                cntrl.SzukajOkresuSprawozdawczegoFENLANIX(GarmeTor.CntrlXOkresy.okresFirmy.okresO,
                                                     statusMiesiecy.DajKod(),
                                                     FindForm());

            // Suppresses current-row events during the clear and refill. Without it, each
            // intermediate position would raise `RokMiesiacChanged` and run validation against
            // rows that are about to change.
            blokujZdarzenieZmMies = true;

            try
            {
                // Reloading before searching for the index means a period chosen in the dialog is
                // found even if it was not in the dataset before.
                PobierzOkresy();

                if (okresNaFormie != null)
                {
                    indeksDoWybrania = SzukajIndeksu(okresNaFormie.okresO.Value, okresNaFormie.rok.Value,
                                                     okresNaFormie.mies.Value);
                }
                else
                {
                    if (row != null)
                    {
                        indeksDoWybrania = SzukajIndeksu(row.OkresO, row.Rok, row.Mies);
                    }
                }
            }
            finally
            {
                // Reset in `finally` so a failing reload cannot leave every later current-row
                // event silenced.
                blokujZdarzenieZmMies = false;
            }

            // If the new index equals the old one, for example 3 before and 3 after the reload,
            // `bds` raises no `CurrentChanged`. The handler is then called by hand so listeners
            // and validation still see the reloaded row.
            int pozycjaPrzed = bds.Position;
            bds.Position = indeksDoWybrania;
            if (bds.Position == pozycjaPrzed)
            {
                bds_CurrentChanged(bds, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Runs on `Load` and before each search. The filter on `bds` survives the clear and
        /// refill, so the combo box shows only rows matching `StatusMiesiecy`.
        /// </summary>
        private void PobierzOkresy()
        {
            // Do celów projektowania
            if (System.ComponentModel.LicenseManager.UsageMode == System.ComponentModel.LicenseUsageMode.Designtime || DesignMode)
                return;

            dsOkresySprawozdawcze.Clear();

            CntrlKPOkresyObrachunkowe cntrl = new CntrlKPOkresyObrachunkowe(upr);
            cntrl.DajOkresySprawozdawczeFENLANIX(dsOkresySprawozdawcze, GarmeTor.CntrlXOkresy.okresFirmy.okresO);
        }

        /// <summary>
        /// Scans the table in row order, not the filtered view, for the first row without a closing
        /// date. If that row is hidden by the filter, `SzukajIndeksu` returns -1 and that is what
        /// reaches `Position`. If no row qualifies, the position is not changed.
        /// </summary>
        public void UstawNaPierwszymNiezamknietym()
        {
            // pierwszy otwarty miesiac
            KPOkresySprawozdawczeRow otwRow = null;

            foreach (KPOkresySprawozdawczeRow row in dsOkresySprawozdawcze.KPOkresySprawozdawcze.Rows)
            {
                if (row.IsDataZamknNull())
                {
                    otwRow = row;
                    break;
                }
            }

            if (otwRow != null)
            {
                int indeksDoWybrania = SzukajIndeksu(otwRow.OkresO, otwRow.Rok, otwRow.Mies);
                bds.Position = indeksDoWybrania;
            }
        }

        /// <summary>
        /// Expects items of `bds`, which are `DataRowView`s here. A non-typed underlying row yields
        /// null through `as`; a null element also yields null.
        /// </summary>
        private KPOkresySprawozdawczeRow DajWiersz(object elementBds)
        {
            if (elementBds != null)
            {
                DataRowView rowView = (DataRowView)elementBds;

                KPOkresySprawozdawczeRow rok = rowView.Row as KPOkresySprawozdawczeRow;

                return rok;
            }

            return null;
        }

        /// <summary>
        /// Unlike `WybierzMiesiac`, this matches `OkresO` as well as `Rok` and `Mies`, and returns
        /// the index in the filtered view or -1 when nothing matches.
        /// </summary>
        private int SzukajIndeksu(int okresO, int rok, int mies)
        {
            int znaleziony = -1;
            for (int i = 0; i < bds.Count; ++i)
            {
                KPOkresySprawozdawczeRow row = DajWiersz(bds[i]);
                if (row.OkresO == okresO)
                {
                    if (row.Rok == rok)
                    {
                        if (row.Mies == mies)
                        {
                            znaleziony = i;
                            break;
                        }
                    }
                }
            }

            return znaleziony;
        }

        #endregion

        // ***********************

        #region Odswiez komponenty

        private void OdswiezErrorProvider()
        {
            // oszczedza ikone 
            if (aktywnyErrorProvider != null)
            {
                // Saves the icon before the providers are reset, so `DajIkoneBledu` reports the
                // provider that was last active even after errors are cleared.
                ikona = aktywnyErrorProvider.Icon;
            }

            // Exactly one provider receives the text and the other two get an empty string, which
            // removes their icons. This keeps at most one icon visible beside the search button.
            if (aktywnyErrorProvider == erpBlad)
            {
                erpBlad.SetError(btnSzukaj, errorProviderText);
                erpWymagany.SetError(btnSzukaj, string.Empty);
                erpInfo.SetError(btnSzukaj, string.Empty);
            }
            else
                if (aktywnyErrorProvider == erpWymagany)
                {
                    erpBlad.SetError(btnSzukaj, string.Empty);
                    erpWymagany.SetError(btnSzukaj, errorProviderText);
                    erpInfo.SetError(btnSzukaj, string.Empty);
                }
                else if (aktywnyErrorProvider == erpInfo)
                {
                    erpBlad.SetError(btnSzukaj, string.Empty);
                    erpWymagany.SetError(btnSzukaj, string.Empty);
                    erpInfo.SetError(btnSzukaj, errorProviderText);
                }
                else
                {
                    // No active provider means `_ClearErrors` was called, so all three are
                    // emptied.
                    erpInfo.SetError(btnSzukaj, string.Empty);
                    erpBlad.SetError(btnSzukaj, string.Empty);
                    erpWymagany.SetError(btnSzukaj, string.Empty);
                }
        }

        /// <summary>
        /// The filter compares the `Status` column with codes from `DajKod`. Both open variants
        /// share one filter, so choosing `OtwarteWcp` still lists plain `Otwarte` months, and vice
        /// versa.
        /// </summary>
        private void OdswiezFiltrMiesiecyIKomentarz()
        {
            switch (statusMiesiecy)
            {
                case StatusMiesiacaEnum.Otwarte:
                case StatusMiesiacaEnum.OtwarteWcp:
                    bds.Filter = string.Format("Status = '{0}' OR Status = '{1}'", StatusMiesiacaEnum.Otwarte.DajKod(), StatusMiesiacaEnum.OtwarteWcp.DajKod());
                    lblKomentarz.Text = "Dopuszczalne są miesiące otwarte w wybranym okresie obrachunkowym";
                    break;

                case StatusMiesiacaEnum.Zamknięte:
                    bds.Filter = string.Format("Status = '{0}'", StatusMiesiacaEnum.Zamknięte.DajKod());
                    lblKomentarz.Text = "Dopuszczalne są miesiące zamknięte w wybranym okresie obrachunkowym";
                    break;

                case StatusMiesiacaEnum.Wszystkie:
                    bds.Filter = null;
                    lblKomentarz.Text = "Dopuszczalny jest każdy miesiąc wybranego okresu obrachunkowego";
                    break;

                default:
                    throw new ArgumentException("Nieznany status: " + statusMiesiecy.ToString());
            }
        }

        #endregion

        // *********************

        #region Metody Zdarzeń

        private void UCRokMiesiacKal_Load(object sender, EventArgs e)
        {
            // The first fill of the dataset happens here, not in the constructor, so the designer
            // path in `PobierzOkresy` can skip it.
            PobierzOkresy();
        }

        private void btnSzukaj_Click(object sender, EventArgs e)
        {
            SzukajMiesiaca();
        }

        /// <summary>
        /// F5 is caught in `PreviewKeyDown` so it works while the combo box has focus, the same as
        /// clicking the button.
        /// </summary>
        private void cmbRokMiesiac_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Jeżeli F5 to znajdz nowy
            if (e.KeyCode == Keys.F5)
            {
                SzukajMiesiaca();
            }
        }

        private void btnSzukaj_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Jeżeli F5 to znajdz nowy
            if (e.KeyCode == Keys.F5)
            {
                SzukajMiesiaca();
            }
        }

        /// <summary>
        /// Displays month before year, separated by a slash and without zero padding, so a row with
        /// `Mies` 3 shows as "3/" followed by the year.
        /// </summary>
        private void cmbRokMiesiac_Format(object sender, ListControlConvertEventArgs e)
        {
            if (e.ListItem != null)
            {
                KPOkresySprawozdawczeRow dataRow = DajWiersz(e.ListItem);
                e.Value = string.Format("{0}/{1}", dataRow.Mies, dataRow.Rok);
            }
        }

        /// <summary>
        /// Maps the status code bound from the `Status` column to readable text. Either open code
        /// gives the open text, the closed code gives the closed text, and any other value,
        /// including null, shows as an empty string.
        /// </summary>
        private void txtMiesiac_Format(object sender, ConvertEventArgs e)
        {// Uzywane po to by wyswietlic ludzki status

            string strStatus = e.Value as string;

            string strWynik = string.Empty;

            if (strStatus == StatusMiesiacaEnum.Otwarte.DajKod()
                || strStatus == StatusMiesiacaEnum.OtwarteWcp.DajKod())
            {
                strWynik = "Miesiąc otwarty";
            }
            else
                if (strStatus == StatusMiesiacaEnum.Zamknięte.DajKod())
                {
                    strWynik = "Miesiąc zamknięty";
                }

            e.Value = strWynik;
        }

        private void bds_CurrentChanged(object sender, EventArgs e)
        {
            if (blokujZdarzenieZmMies)
            {
                return;
            }

            // The event is raised even while the control is hidden; only the validation below
            // depends on visibility and non-design mode.
            OnRokMiesiacChanged();

            // do designer nie robie
            if (System.ComponentModel.LicenseManager.UsageMode != System.ComponentModel.LicenseUsageMode.Designtime && !DesignMode)
            {
                if (Visible)
                {
                    // Zmiana miesiaca nie powinna inicjować walidacji jeśli pole nie jest widoczne
                    // Zapobiegnie to założonemu errorprovider w sterowniku
                    _IsOk();
                }
            }
        }

        /// <summary>
        /// Unregistering before registering keeps the control from being listed twice when
        /// visibility toggles repeatedly. `FindForm` is resolved again each time.
        /// </summary>
        private void UCRokMiesiacKal_VisibleChanged(object sender, EventArgs e)
        {
            // zabezpiecza przed wieloktotnym rejestrowaniem w DesignMode
            if (System.ComponentModel.LicenseManager.UsageMode == System.ComponentModel.LicenseUsageMode.Designtime)
                return;

            if (walidacjaAutomatyczna)
            {
                WyrejestrujKontrolke();
                RejestrujKontrolke();
            }
        }

        /// <summary>
        /// Validation on focus loss runs only when automatic validation is enabled; the validation
        /// run on row change does not depend on that flag.
        /// </summary>
        private void UCRokMiesiacKal_Leave(object sender, EventArgs e)
        {
            if (walidacjaAutomatyczna)
            {
                _IsOk();
            }
        }

        #endregion

        // ****************************

        #region IKontrolkaDoWalidacji Members

        /// <summary>
        /// Informuje o walidacji "_IsOk"
        /// </summary>
        [Category("INFRA")]
        public event ValidateControl _CustomValidation;

        /// <summary>
        /// Nazwa pola wykorzystywana w InfraFormExtender w DialogBox'CH
        /// </summary>
        [Category("INFRA")]
        [Description("Nazwa, pod jaka kontrolka funkcjonuje na formie")]
        [DefaultValue("")]
        public virtual string _NazwaPola
        {
            get
            {
                return nazwaPola;
            }
            set
            {
                if (nazwaPola != value)
                {
                    nazwaPola = value;
                    OnNazwaPolaChanged();
                }
            }
        }

        [Category("INFRA")]
        [Description("Czy pole musi byc wypelnione")]
        [DefaultValue(true)]
        public virtual bool _Wymagane
        {
            get
            {
                return wymagane;
            }
            set
            {
                if (wymagane != value)
                {
                    wymagane = value;
                    OnWymaganeChanged();
                }
            }
        }

        /// <summary>
        /// Sprawdzenie czy kontrolka nie zawiera bledu
        /// </summary>
        /// <returns>True - kontrola jest poprawna, False - bledna</returns>
        public Boolean _IsOk()
        {
            // `bRetVal` means "has an error" and is inverted on return. A required field with no
            // current row uses the required provider and skips custom validation. Otherwise a
            // handler message with `CriticalError` uses `erpBlad` and fails; a message without it
            // uses `erpInfo` and still returns true.
            _ClearErrors();

            bool bRetVal = false;

            // obowiazkowe do wypelnienia pole nie moze byc puste
            if (wymagane && bds.Current == null)
            {
                bRetVal = true;
                aktywnyErrorProvider = erpWymagany;
                errorProviderText = "To pole jest wymagane";

                OdswiezErrorProvider();
            }
            else
            {
                // wywolanie delegata sprawdzjacego pole przez uzytkownika wszelkie stringi zostana przypisane do error providera
                if (_CustomValidation != null)
                {
                    CustomValidationEventArgs e = new CustomValidationEventArgs();
                    _CustomValidation(this, e);

                    // jezeli error message jest zwrocony szukamy odpowiedniego errorproviders
                    if (!string.IsNullOrEmpty(e.ErrorMessage))
                    {
                        if (e.CriticalError)
                        {
                            bRetVal = true;
                            aktywnyErrorProvider = erpBlad;
                        }
                        else
                        {
                            aktywnyErrorProvider = erpInfo;
                        }

                        errorProviderText = e.ErrorMessage;

                        OdswiezErrorProvider();
                    }
                }
            }

            return !bRetVal;
        }

        /// <summary>
        /// Wyczyszczenie wszystkich bledow w ErrorProvider'ach
        /// </summary>
        public void _ClearErrors()
        {
            // Setting the active provider to null makes `OdswiezErrorProvider` empty all three.
            // `errorProviderText` and `ikona` are left as they were.
            aktywnyErrorProvider = null;
            OdswiezErrorProvider();
        }

        /// <summary>
        /// Funkcja zwraca tekst do wyswietlenia, gdy wywolany bedzie InfraFormExtender.Validate(Form)
        /// </summary>
        public string _GetDialogBoxErrorMessage()
        {
            // Combines the field name with the last stored message; a null `nazwaPola`
            // concatenates as empty, giving " : " followed by the text.
            return nazwaPola + " : " + errorProviderText;
        }

        /// <summary>
        /// Rejestracja kontrolki na liscie do walidacji
        /// </summary>
        public void RejestrujKontrolke()
        {
            // Skipped at design time. Any exception from `InfraFormExtender` is discarded, so a
            // registration failure does not propagate to `VisibleChanged`.
            if (System.ComponentModel.LicenseManager.UsageMode != System.ComponentModel.LicenseUsageMode.Designtime)
            {
                try
                {
                    InfraFormExtender.DodajDoListy(this, FindForm());
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Wyrejestrowanie kontrolki z listy do walidacji
        /// </summary>
        public void WyrejestrujKontrolke()
        {
            // Same guard and exception handling as `RejestrujKontrolke`, so unregistering a
            // control that was never listed cannot raise an error here.
            if (System.ComponentModel.LicenseManager.UsageMode != System.ComponentModel.LicenseUsageMode.Designtime)
            {
                try
                {
                    InfraFormExtender.UsunZListy(this, FindForm());
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Ikona dla error providera
        /// </summary>
        public Icon DajIkoneBledu()
        {
            // Null until an error or info message has been shown at least once, because only a
            // non-null active provider updates `ikona`.
            return ikona;
        }

        #endregion
    }
}
