/*
 * Runs a dialog where the user picks the print language, whether print parameters and options come
 * from global or operator settings, the print date and font preferences. The database handle must
 * be set through SetBaza before construction, because the constructor already queries the
 * languages available for the module and report. Load removes the date row or the font row when
 * they do not apply and takes its defaults from the FrmWydruk controller; Shown checks that any
 * language exists and sets the date. OK and Cancel only hide the form, so the caller reads the
 * internal fields afterwards. Font preferences are stored as XWydrukiFormaty records keyed by
 * language, module, report and KluczFormatWydrukuWariant.
 */
using System;
using System.Windows.Forms;
using System.Globalization;
using System.Reflection;
using Infra;
using Infra.Bazy;
using Infra.Formy;
using Infra.Reflection;
using Wydruki.Podstawy;

namespace Wydruki.Prezentacja
{
    [InitDb]
    /// <summary>
    /// Okno wyboru poszczególnych ustawień wydruku
    /// </summary>
    public partial class FrmWyborUstawien : Form
    {
        /// <summary>
        /// Module and report symbols act as query parameters in getData and as keys for every
        /// settings lookup and record written here.
        /// </summary>
        string symbolModulu = "";
        string symbolWydruku = "";
        /// <summary>
        /// Height of one table row before scaling; Load multiplies it by the combo's scaling
        /// factor, e.g. 43 * 1.25 = 53.75, which the int cast truncates to 53 pixels per removed
        /// row.
        /// </summary>
        private int wysokoscWierszaKontrolek = 43;

        /// <summary>
        /// Set this before the form is first shown, because Load reads it to decide whether the
        /// font row stays, and OK and the font button act only for WgPreferowanejWielkosci.
        /// </summary>
        WariantPreferencjiCzciocnki wariantPreferencjaCzcionki;
        public WariantPreferencjiCzciocnki WariantPreferencjaCzcionki
        {
            get => wariantPreferencjaCzcionki;
            set => wariantPreferencjaCzcionki = value;
        }
        /// <summary>
        /// These fallbacks fill any empty column of a stored format record, or every value when no
        /// record exists.
        /// </summary>
        public decimal PrefCzcionkiDomyslnaMinimalnaWiekoscPt { get; set; } = 6;
        public decimal PrefCzcionkiDomyslnaPreferowanaWielkoscPt { get; set; } = 8.5m;
        public decimal PrefCzcionkiDomyslnaMarginesLewoMM { get; set; } = 5;
        public decimal PrefCzcionkiDomyslnaMarginesPrawoMM { get; set; } = 5;
        public decimal PrefCzcionkiDomyslnaMarginesGoraMM { get; set; } = 5;
        public decimal PrefCzcionkiDomyslnaMarginesDolMM { get; set; } = 5;
        /// <summary>
        /// Variant part of the XWydrukiFormaty key; with the empty default, every caller that
        /// leaves it unset shares one record per language, module and report.
        /// </summary>
        public string KluczFormatWydrukuWariant { get; set; } = string.Empty;

        Infra.Bezpieczenstwo.Uprawnienia upr;
        /// <summary>
        /// Static, so every instance shares it; getData dereferences it inside the constructor.
        /// </summary>
        static DostepBd baza;
        /// <summary>
        /// Set at OK: true when index 0, the global entry, is selected in the matching combo.
        /// </summary>
        internal bool ustawieniaGlobalne = false;
        internal bool ustawieniaGlobalneOpc = false;
        /// <summary>
        /// Aktualne ustawienie języka wydruku.
        /// </summary>
        internal string syJezyka = "";
        /// <summary>
        /// Data wydruku w postaci tekstowej (z kontrolki daty lub dzisiejsza)
        /// </summary>
        internal string dataWydruku = "";

        /// <summary>
        /// Supplies the defaults and the options check; Load calls it unconditionally, so it must
        /// be non-null before the form loads.
        /// </summary>
        private FrmWydruk cntrl;
        internal void UstawOknoKontrolneFrmWydruk(FrmWydruk cntrl)
        {
            this.cntrl = cntrl;
        }


        /// <summary>
        /// InitializeComponent must come first because it creates ds, which getData fills; the
        /// languages are loaded before "PL" is selected so the combo has rows to match against. The
        /// standard index set here is provisional and Load overrides it.
        /// </summary>
        public FrmWyborUstawien(string symbolWydruku, string symbolModulu, Infra.Bezpieczenstwo.Uprawnienia upr, FrmWydruk cntrl)
        {
            InitializeComponent();

            this.upr = upr;
            this.symbolModulu = symbolModulu;
            this.symbolWydruku = symbolWydruku;
            getData();
            cmbJezyk.SelectedValue = "PL";
            cmbStandard.SelectedIndex = 0; //czy 0 czy 1 to nie ważne i tak na starcie (pierwsze pokazanie okna) to się jeszcze określi
            ifeExtend.ExtendForm();
            Text = symbolWydruku + " - parametry";
            this.cntrl = cntrl;
        }

        public static void SetBaza(DostepBd baza1)
        {
            baza = baza1;
        }

        private void btnTlumacz_Click(object sender, EventArgs e)
        {
            // The three listed report symbols use a translation window from a separately loaded
            // assembly; all other reports use the language-text dictionary.
            if (symbolWydruku == "KP-RK-R1" || symbolWydruku == "KP-RK-R2" || symbolWydruku == "KP-RK-R3")
            {
                try
                {
                    // Any failure to load the file, find the type or invoke the methods falls into
                    // the catch below and is shown as a single error message.
                    System.Reflection.Assembly assembly = System.Reflection.Assembly.LoadFile(AppDomain.CurrentDomain.BaseDirectory + "kpnet.dll");
                    Type type = assembly.GetType("Infra.KP.RaportyOZatrudnionych.CntrlRaportyOZatrudnionych");
                    // The static DajUchwyt builds an instance from the permissions object; the
                    // parameterless translation method is then invoked on that instance.
                    object obj = type.GetMethod("DajUchwyt").Invoke(null, System.Reflection.BindingFlags.InvokeMethod, new SimpleBinder(), new object[] { upr }, CultureInfo.CurrentUICulture);
                    type.GetMethod("HR_WYDRUKI_TLUMACZ", new Type[]{ }).Invoke(obj, System.Reflection.BindingFlags.InvokeMethod, new SimpleBinder(), new object[] { }, CultureInfo.CurrentUICulture);
                }
                catch
                {
                    Infra.Standardy.OknaDialogowe.ErrorSzablon("Nie udało się załadować okna tłumaczenia wydrukó kadrowych. Skontaktuj się z administratorem systemu.", "Błąd tłumaczenia");
                }
            }
            else
            {
                try
                {
                    // With no language selected, SelectedValue is null and the ToString call
                    // throws, which the catch reports as missing texts.
                    string syk = cmbJezyk.SelectedValue.ToString();
                    CntrlXWydrukiWykJez test = new CntrlXWydrukiWykJez(upr, symbolModulu, symbolWydruku, syk);
                    test.PokazSlownik(this);
                    getData(); //powtórne pobranie danych, żeby po edycji wyświetlony był nowy wykaz dostępnych języków
                    cmbJezyk.SelectedValue = syk;

                }
                catch
                {
                    Infra.Standardy.OknaDialogowe.ErrorSzablon("Teksty dla wydruku nie zostały zainstalowane. Skontaktuj się z administratorem w celu instalacji tekstów dla tego wydruku", "Brak tekstów");
                }
            }
        }

        /// <summary>
        /// Clearing the table first keeps repeated calls from adding rows twice; DISTINCT collapses
        /// languages that the join matches more than once. Module and report are passed as typed
        /// parameters whose lengths equal the current string lengths.
        /// </summary>
        private void getData()
        {
            ds.XJezyki.Clear();
            baza.PolDajDS_DA("SELECT DISTINCT s.SyJezyka, s.Nazwa " +
                "FROM XWydrukiWykJez AS x INNER JOIN XJezyki AS s ON x.SyJezyka = s.SyJezyka WHERE(x.SymbolModulu = @0) AND (x.SymbolWydruku = @1)", "XJezyki", ds,
                symbolModulu, System.Data.DbType.String, symbolModulu.Length,
                symbolWydruku, System.Data.DbType.String, symbolWydruku.Length);
        }

        private ParametryCzcionkiWgPreferowanejWielkosci OdczytajXWydrukiFormatyJakoParametryWgPref()
        {
            string syk = cmbJezyk.SelectedValue as string;
            return OdczytajXWydrukiFormatyJakoParametryWgPref(syk);
        }
        /// <summary>
        /// Never returns null. A stored record with only czcionkaMinimalnaPt = 7 yields minimum 7,
        /// preferred 8.5 and 5 mm margins; with no record, every value comes from the defaults.
        /// </summary>
        private ParametryCzcionkiWgPreferowanejWielkosci OdczytajXWydrukiFormatyJakoParametryWgPref(string syJezyka)
        {
            ParametryCzcionkiWgPreferowanejWielkosci par = null;
            var obj = XWydrukiFormaty.DajObiekt(syJezyka, symbolModulu, symbolWydruku, KluczFormatWydrukuWariant);
            if (obj != null)
            {
                par = new ParametryCzcionkiWgPreferowanejWielkosci();

                par.MimalnaWielkoscPt = obj.czcionkaMinimalnaPt.GetValueOrDefault(PrefCzcionkiDomyslnaMinimalnaWiekoscPt);
                par.PreferowanaWielkoscPt = obj.czcionkaPreferowanaPt.GetValueOrDefault(PrefCzcionkiDomyslnaPreferowanaWielkoscPt);
                par.MarginesLewoMM = obj.marginesLewo.GetValueOrDefault(PrefCzcionkiDomyslnaMarginesLewoMM);
                par.MarginesPrawoMM = obj.marginesPrawo.GetValueOrDefault(PrefCzcionkiDomyslnaMarginesPrawoMM);
                par.MarginesGoraMM = obj.marginesGora.GetValueOrDefault(PrefCzcionkiDomyslnaMarginesGoraMM);
                par.MarginesDolMM = obj.marginesDol.GetValueOrDefault(PrefCzcionkiDomyslnaMarginesDolMM);

            }
            else
            {
                par = new ParametryCzcionkiWgPreferowanejWielkosci();
                par.MimalnaWielkoscPt = PrefCzcionkiDomyslnaMinimalnaWiekoscPt;
                par.PreferowanaWielkoscPt = PrefCzcionkiDomyslnaPreferowanaWielkoscPt;
                par.MarginesLewoMM = PrefCzcionkiDomyslnaMarginesLewoMM;
                par.MarginesPrawoMM = PrefCzcionkiDomyslnaMarginesPrawoMM;
                par.MarginesGoraMM = PrefCzcionkiDomyslnaMarginesGoraMM;
                par.MarginesDolMM = PrefCzcionkiDomyslnaMarginesDolMM;
            }
            return par;
        }
        private XWydrukiFormaty ZapiszParametryJakoXWydrukiFormaty(ParametryCzcionkiWgPreferowanejWielkosci parametry)
        {
            // The as cast gives null rather than throwing when nothing is selected.
            string syk = cmbJezyk.SelectedValue as string;
            return ZapiszParametryJakoXWydrukiFormaty(syk, parametry);
        }
        /// <summary>
        /// Updates the record when one exists and inserts it otherwise; a new record gets zero
        /// scale and zoom, an empty typeface and the first character of the default orientation
        /// code, so only the font and margin columns come from the parameters.
        /// </summary>
        private XWydrukiFormaty ZapiszParametryJakoXWydrukiFormaty(string syJezyka, ParametryCzcionkiWgPreferowanejWielkosci parametry)
        {
            var obj = XWydrukiFormaty.DajObiekt(syJezyka, symbolModulu, symbolWydruku, KluczFormatWydrukuWariant);
            bool noweDopisz = false;
            if (obj == null)
            {
                noweDopisz = true;
                obj = new XWydrukiFormaty();
                obj.syJezyka = syJezyka;
                obj.symbolModulu = symbolModulu;
                obj.symbolWydruku = symbolWydruku;
                obj.wariant = KluczFormatWydrukuWariant;
                obj.procentCzcionki = 0;
                obj.krojCzcionki = string.Empty;
                obj.zoom = 0;
                obj.orientacja = OrientacjaStronyEnum.Domyslna.DajKod()[0];
            }

            obj.czcionkaMinimalnaPt = parametry.MimalnaWielkoscPt;
            obj.czcionkaPreferowanaPt = parametry.PreferowanaWielkoscPt;
            obj.marginesLewo = parametry.MarginesLewoMM;
            obj.marginesPrawo = parametry.MarginesPrawoMM;
            obj.marginesGora = parametry.MarginesGoraMM;
            obj.marginesDol = parametry.MarginesDolMM;

            if (noweDopisz)
                obj.Dopisz();
            else
                obj.Modyfikuj();

            return obj;
        }

        /// <summary>
        /// Only the preferred-size variant shows a description; every other variant clears the
        /// text.
        /// </summary>
        private void OdswiezOpisPreferencjiCzcionki()
        {
            if (wariantPreferencjaCzcionki == WariantPreferencjiCzciocnki.WgPreferowanejWielkosci)
            {
                var parametry = OdczytajXWydrukiFormatyJakoParametryWgPref();
                txtPreferencjaCzcionki.Text = $"Minalna cziocnka: {parametry.MimalnaWielkoscPt.ToString()}, preferowana: {parametry.PreferowanaWielkoscPt}";
            }
            else
                txtPreferencjaCzcionki.Text = "";
        }
        private void WybierzDomyslnyCzyParametryGlobalneCzyOperatora()
        {
            // Index 1 is the operator entry, chosen whenever the controller reports
            // operator-specific parameters.
            if (cntrl.CzySaParametryDlaOperatora())
            {
                cmbStandard.SelectedIndex = 1;
            }
            else
            {
                cmbStandard.SelectedIndex = 0;
            }
        }
        private void WybierzDomyslnyCzyOpcjeGlobalneCzyOperatora()
        {
            if (cntrl.CzySaOpcjeDlaOperatora())
            {
                cmbOpcje.SelectedIndex = 1;
            }
            else
            {
                cmbOpcje.SelectedIndex = 0;
            }
        }



        private void btnUstawnienia_Click(object sender, EventArgs e)
        {
            try
            {
                // The parameter editor always opens with "PL" regardless of the selected language;
                // the default is re-chosen only when the editor returns true, since it may have
                // created or removed operator parameters.
                CntrlXWydrukiPar test = new CntrlXWydrukiPar(upr, symbolModulu, symbolWydruku, "PL");
                if (test.PokazSlownik(this))
                {
                    WybierzDomyslnyCzyParametryGlobalneCzyOperatora();
                }
            }
            catch
            {
                Infra.Standardy.OknaDialogowe.ErrorSzablon("Parametry dla wydruku nie zostały zainstalowane. Skontaktuj się z administratorem w celu instalacji parametrów dla tego wydruku", "Brak parametrów");
            }
        }

        private void btnAnuluj_Click(object sender, EventArgs e)
        {
            Hide();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // A null selection throws here and is swallowed, leaving syJezyka at its earlier
            // value.
            try
            {
                syJezyka = cmbJezyk.SelectedValue.ToString();
            }
            catch { }

            if (cmbStandard.SelectedIndex == 0)
                ustawieniaGlobalne = true;
            else
                ustawieniaGlobalne = false;

            if (cmbOpcje.SelectedIndex == 0)
                ustawieniaGlobalneOpc = true;
            else
                ustawieniaGlobalneOpc = false;

            // The current values are read and written straight back, so a record filled with
            // defaults is created even when the user never opened the font dialog.
            if (wariantPreferencjaCzcionki == WariantPreferencjiCzciocnki.WgPreferowanejWielkosci && cmbJezyk.SelectedValue != null)
            {
                var parametry = OdczytajXWydrukiFormatyJakoParametryWgPref();
                ZapiszParametryJakoXWydrukiFormaty(parametry);
            }

            Hide();
        }

        private void FrmWyborUstawien_Shown(object sender, EventArgs e)
        {
            //sprawdzenie czy dla tego wydruku sa teksty
            if (cmbJezyk.Items.Count == 0) //nie ma żadnych tekstów
            {
                Infra.Standardy.OknaDialogowe.ErrorSzablon("Teksty dla wydruku nie zostały zainstalowane. Skontaktuj się z administratorem w celu instalacji tekstów dla tego wydruku", "Brak tekstów");
                Hide();
            }

            //jeżeli nie ma uprawnienia do zmiany daty wydruku, to kontrolka daty jest usuwana z okna
            if (dtpDataWydruku.Visible)
            {
                // Setting the value raises ValueChanged, which already updates dataWydruku; the
                // next line sets today's date either way.
                dtpDataWydruku.Value = DateTime.Today;
            }
            dataWydruku = DateTime.Today.ToShortDateString();
        }

        private void FrmWyborUstawien_Load(object sender, EventArgs e)
        {
            // Clearing the minimum size lets the height reductions below take effect.
            this.MinimumSize = new System.Drawing.Size(0, 0);

            if (!upr.CzyUprawniony("XX", "ADMIN", "DATAWYDRUKU", "ZMIANA"))
            {
                // Without the date-change permission, the form shrinks by one row and the date
                // controls are taken out of the table.
                this.Height -= (int)(wysokoscWierszaKontrolek * cmbJezyk.WspolczynnikSkalowania.Height);

                int wiersz = this.tableLayoutPanel1.GetRow(this.lblDataWydruku);
                this.tableLayoutPanel1.Controls.Remove(this.lblDataWydruku);
                this.tableLayoutPanel1.Controls.Remove(this.dtpDataWydruku);
                // Switching the emptied row from 20% to AutoSize collapses it instead of leaving a
                // gap; the remaining percentage rows share the space.
                this.tableLayoutPanel1.RowStyles[wiersz].SizeType = SizeType.AutoSize;
            }

            if (wariantPreferencjaCzcionki == WariantPreferencjiCzciocnki.Brak)
            {
                this.Height -= (int)(wysokoscWierszaKontrolek * cmbJezyk.WspolczynnikSkalowania.Height);

                int wiersz = this.tableLayoutPanel1.GetRow(this.lblPreferencjaCzcionkiOpis);
                this.tableLayoutPanel1.Controls.Remove(this.lblPreferencjaCzcionkiOpis);
                this.tableLayoutPanel1.Controls.Remove(this.txtPreferencjaCzcionki);
                this.tableLayoutPanel1.Controls.Remove(this.btnPreferencjaCzcionki);
                this.tableLayoutPanel1.RowStyles[wiersz].SizeType = SizeType.AutoSize;
            }

            // Both controls stay disabled when the controller reports no print options.
            cmbOpcje.Enabled = cntrl.CzySaOpcjeWydruku();
            btnOpcje.Enabled = cntrl.CzySaOpcjeWydruku();

            WybierzDomyslnyCzyParametryGlobalneCzyOperatora();
            WybierzDomyslnyCzyOpcjeGlobalneCzyOperatora();

            // The null-conditional gives null when no "PL" record exists, and null == false is
            // false, so the button is disabled only when a record explicitly has czyTlumacz set to
            // false.
            if(XWydrukiWykJez.DajObiekt("PL", symbolModulu, symbolWydruku)?.czyTlumacz == false)
            {
                btnTlumacz.Enabled = false;
            }
        }

        private void btnOpcje_Click(object sender, EventArgs e)
        {
            try
            {
                CntrlXWydrukiParOpcje test = new CntrlXWydrukiParOpcje(upr, symbolModulu, symbolWydruku, "PL");
                if (test.PokazSlownik(this))
                {
                    WybierzDomyslnyCzyOpcjeGlobalneCzyOperatora();
                }
            }
            catch
            {
                Infra.Standardy.OknaDialogowe.ErrorSzablon("Opcje dla wydruku nie zostały zainstalowane. Skontaktuj się z administratorem w celu instalacji parametrów dla tego wydruku", "Brak parametrów");
            }
        }

        private void dtpDataWydruku_ValueChanged(object sender, EventArgs e)
        {
            // Any value before 1900 counts as no date, and today's date is used instead.
            if (dtpDataWydruku.Value.Year < 1900)
            {
                dataWydruku = DateTime.Today.ToShortDateString();
            }
            else
            {
                dataWydruku = dtpDataWydruku.Value.ToShortDateString();
            }
        }

        private void cmbJezyk_VisibleChanged(object sender, EventArgs e)
        {
            // The description is rebuilt on every visibility change of the language combo, which
            // covers the first display after the caller has set the variant.
            OdswiezOpisPreferencjiCzcionki();
        }

        private void btnPreferencjaCzcionki_Click(object sender, EventArgs e)
        {
            try
            {
                // A null selection throws here; the catch below reports it as a generic
                // font-preference error.
                string syk = cmbJezyk.SelectedValue.ToString();

                if (wariantPreferencjaCzcionki == WariantPreferencjiCzciocnki.WgPreferowanejWielkosci)
                {
                    using (var frmPref = new FrmPreferencjaCzcionkiWgPreferowanejWielkosci())
                    {
                        // The dialog starts from the stored or default values for the selected
                        // language, and they are saved only when it returns OK.
                        frmPref.DaneWprowadzone = OdczytajXWydrukiFormatyJakoParametryWgPref(syk);
                        if (frmPref.ShowDialog(this) == DialogResult.OK)
                        {
                            ZapiszParametryJakoXWydrukiFormaty(syk, frmPref.DaneWprowadzone);
                            OdswiezOpisPreferencjiCzcionki();
                        }
                    }
                }
            }
            catch (Exception exk)
            {
                Infra.Standardy.OknaDialogowe.ErrorSzablon("Wystąpił błąd przy wyborze preferencji czcionki", "Błąd", exk);
            }

        }
        /// <summary>
        /// Brak removes the font row at Load, and WgPreferowanejWielkosci is the only variant read
        /// or saved here; Zoom keeps the row but leaves its description empty and the button
        /// inactive.
        /// </summary>
        public enum WariantPreferencjiCzciocnki
        {
            Brak = 0,
            Zoom = 1,
            WgPreferowanejWielkosci = 2
        }
    }
}
