/*
 * Runs a modal dialog that adds or edits one KPPodatki tax entry for a person and tax year. A
 * caller uses Dopisz or Modyfikuj, which fill the controls, show the dialog modally and return
 * ret. ret holds a new KPPodatki built from the controls when OK passes validation, and stays null
 * otherwise. Choosing an income code sets the tax type, the cost and tax rates, and reloads the
 * category tables in dsKoszty and dsUlga. Picking a category copies its minimum into the cost or
 * relief amount, and amount edits recompute the income base. blokadaZdarzeniaKategorii mutes the
 * category handlers while lists are reloaded or selected from code.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infra.GarmeTor.XKP;
using Infra.GarmeTor.XKP.StrukturyDanychKP;
using Infra.KP.Dziedzinowa;
using Infra.KP.Slowniki;
using Infra.Formy;
using Infra.Typy;
using Infra.GarmeTor;
using Infra.GarmeTor.XKPSlowniki;
using Infra.KP.Kadry.KPPLA_STALE;


namespace Infra.KP.Kadry.KPPLA
{
    public partial class FrmPlaPodatkiEdycja : Form
    {
        /// <summary>
        /// Permissions of the user; its Login is stamped as oper on saved entries and on generated
        /// category rows.
        /// </summary>
        private Infra.Bezpieczenstwo.Uprawnienia upr;
        /// <summary>
        /// Set only by Modyfikuj; it picks the edit branch in btnOK_Click and stops Shown from
        /// clearing the date.
        /// </summary>
        private bool modyfikacja;

        private KluczXKOP wybranaOsoba;
        private XKOP xKop;
        /// <summary>
        /// Stays -1 until Dopisz or Modyfikuj sets it before ShowDialog. Load shows it, validation
        /// checks the income date against it, and limit lookups build 1 January or 31 December of
        /// it.
        /// </summary>
        private int rokPodatkowy = -1;

        /// <summary>
        /// Entry being edited; btnOK_Click copies its lpZapisu, nrEwid, nrListy, typZapisu and, for
        /// entries on a list, its month and year.
        /// </summary>
        private KPPodatki modyfikowany;
        /// <summary>
        /// Result handed back by Dopisz and Modyfikuj; set by OK, cleared by Anuluj.
        /// </summary>
        private KPPodatki ret;
        private CntrlKPPla cntrl;
        /// <summary>
        /// These four are filled by UstawTypPodatku from the limit table of the chosen income code.
        /// </summary>
        private decimal? vMinPodR = null;
        private decimal? vMaxPodR = null;
        private string vKategPodR = "";
        private bool vCzyPrzedzialPodR = false;
        /// <summary>
        /// While true, both CurrentChanged handlers do nothing, so reloading or restoring a
        /// category does not overwrite stored amounts with the category minimum.
        /// </summary>
        private bool blokadaZdarzeniaKategorii = false;

        public FrmPlaPodatkiEdycja(CntrlKPPla cntrl, Infra.Bezpieczenstwo.Uprawnienia upr)
        {
            // The form is not ready here; person and tax year must come through Dopisz or
            // Modyfikuj before the dialog is shown.
            InitializeComponent();
            this.upr = upr;
            this.cntrl = cntrl;
            this.upr = upr;
        }

        private void FrmPlaPodatkiEdycja_Load(object sender, EventArgs e)
        {
            // Load runs inside ShowDialog, after the entry points have set the person and year;
            // the person record fills the read-only header, with name parts joined by spaces.
            xKop = XKOP.DajObiekt("XKP", wybranaOsoba.NrEwid);
            txtNazwisko.Text = this.xKop.nazwisko + " " + this.xKop.imie1 + " " + this.xKop.imie2;
            txtNrEwid.Text = this.xKop.nrEwid.ToString();
            txtRokPodatk.Text = this.rokPodatkowy.ToString();
            infraFormExtender1.ExtendForm();
        }

        /// <summary>
        /// Entry point for a new entry: locks the income-source combo where the source is known,
        /// zeroes every amount, shows the dialog and returns ret, which is null unless OK
        /// succeeded.
        /// </summary>
        public KPPodatki Dopisz(KluczXKOP wybranaOsoba, int rokPodatkowy, string zrodloPrzychodow, string typPodatku, IWin32Window oknoRodzica)
        {
            this.Text = this.Text + "dopisywanie";
            this.wybranaOsoba = wybranaOsoba;
            this.rokPodatkowy = rokPodatkowy;
            SetZrodloPrzychodowCombo(zrodloPrzychodow);

            // Zeroing the income, ZUS, KUP and other-deduction fields raises their ValueChanged
            // handlers, so the base is recomputed to 0 along the way.
            nudDochodPodstawa.Value = 0;
            nudInneOdliczeniaOdPodatku.Value = 0;
            nudInneOdliczPrzych.Value = 0;
            nudKorektaRR.Value = 0;
            nudKorektaUlgaDoRR.Value = 0;
            nudKUP.Value = 0;
            nudKwotaPrzychodu.Value = 0;
            nudOdliczenieNFZ.Value = 0;
            nudPodatekPobrany.Value = 0;
            nudPodatekProcent.Value = 0;
            nudPodatekZaniechany.Value = 0;
            nudSkladkiZUS.Value = 0;
            nudStopaKUP.Value = 0;
            nudUlgaKwota.Value = 0;

            // Blocks until the dialog closes; Load and Shown run in here.
            this.ShowDialog(oknoRodzica);

            return ret;
        }

        /// <summary>
        /// Entry point for editing: loads ent into the controls, restores its categories, shows the
        /// dialog and returns a new object built from the controls, or null on cancel.
        /// </summary>
        public KPPodatki Modyfikuj(KPPodatki ent, KluczXKOP wybranaOsoba, int rokPodatkowy, string zrodloPrzychodow, string typPodatku, IWin32Window oknoRodzica)
        {
            this.Text = this.Text + "modyfikacja";

            // Reset first; the income-code handler may fill the rate from the limit table when the
            // code is set below.
            nudStopaKUP.Value = 0;

            this.modyfikacja = true;
            this.modyfikowany = ent;

            this.wybranaOsoba = wybranaOsoba;
            this.rokPodatkowy = rokPodatkowy;
            this.SetZrodloPrzychodowCombo(zrodloPrzychodow);

            // The stored register code overrides the index chosen by SetZrodloPrzychodowCombo,
            // while any lock that call applied stays in place.
            this.RejestrLP = ent.rejestrLp.Value.ToString();
            this.pskKodPrzychodu.Text = ent.kodPrzych;
            // Applied after the income code, so that when the code's change handler picks a type
            // from the dictionary, the stored type still wins.
            this.TypPodatku = ent.typPodatku.Value.ToString();

            // Changing the date raises dtpDataPrzychodu_ValueChanged, which refreshes the tax-type
            // description.
            this.dtpDataPrzychodu.Value = ent.dataPrzychodu.Value;
            // Each amount assignment with a ValueChanged handler recomputes the base, so it ends
            // consistent with the stored parts.
            this.nudKwotaPrzychodu.Value = ent.przychod;
            nudSkladkiZUS.Value = ent.skladkiZUS;
            nudKUP.Value = ent.kosztyUzyskania;
            nudKorektaRR.Value = ent.kosztyKorekta;
            nudInneOdliczPrzych.Value = ent.sumaOdliczOdPrzych;
            nudUlgaKwota.Value = ent.ulga;

            nudOdliczenieNFZ.Value = ent.skladkiUZOdlicz;
            nudInneOdliczeniaOdPodatku.Value = ent.sumaOdliczOdPodat;
            nudPodatekProcent.Value = ent.stopaPodatku;
            nudPodatekPobrany.Value = ent.podatekPobrany;
            nudPodatekZaniechany.Value = ent.podatekZaniechany;
            nudKorektaUlgaDoRR.Value = ent.ulgaKorekta;

            // Finds the stored category's row in the reloaded table and selects it under the flag,
            // keeping the stored KUP amount; an unknown category leaves the selection as it is.
            if (!string.IsNullOrWhiteSpace(ent.kosztyKategoria))
            {
                int lp = dsKoszty.KPLimityWybor.FirstIndexOf(r => r.Kateg == ent.kosztyKategoria);
                if (lp >= 0)
                {
                    blokadaZdarzeniaKategorii = true;
                    cmbKategoriaKoszty.SelectedIndex = lp;
                    blokadaZdarzeniaKategorii = false;
                }
            }
            else
            {
                // No stored category selects row 0, the "(brak)" placeholder with Lp 0, so
                // UstawFormeKategoriaKoszty leaves nudKUP unchanged.
                if (cmbKategoriaKoszty.Enabled)
                {
                    cmbKategoriaKoszty.SelectedIndex = 0;
                }
            }

            // Same restoration for the relief category, guarding the stored relief amount.
            if (!string.IsNullOrWhiteSpace(ent.ulgaKategoria))
            {
                int lp = dsUlga.KPLimityWybor.FirstIndexOf(r => r.Kateg == ent.ulgaKategoria);
                if (lp >= 0)
                {
                    blokadaZdarzeniaKategorii = true;
                    cmbKategoriaUlga.SelectedIndex = lp;
                    blokadaZdarzeniaKategorii = false;
                }
            }
            else
            {
                if (cmbKategoriaUlga.Enabled)
                {
                    cmbKategoriaUlga.SelectedIndex = 0;
                }
            }

            this.ShowDialog(oknoRodzica);

            return ret;
        }

        private void SetTypPodatkuCombo(string typPodatku)
        {
        }

        /// <summary>
        /// "P" selects item 0 and "C" item 1, both locking the combo; any other code selects item 0
        /// and leaves it editable.
        /// </summary>
        private void SetZrodloPrzychodowCombo(string ZrodloPrzychodow)
        {
            switch (ZrodloPrzychodow)
            {
                case "P":
                    cmbZrodloPrzychodow.SelectedIndex = 0;
                    cmbZrodloPrzychodow.Enabled = false;
                    break;
                case "C":
                    cmbZrodloPrzychodow.SelectedIndex = 1;
                    cmbZrodloPrzychodow.Enabled = false;
                    break;
                default:
                    cmbZrodloPrzychodow.SelectedIndex = 0;
                    break;
            }
        }

        /// <summary>
        /// Maps the income-source combo to a register code. With two items, the getter yields "P"
        /// or "C" once something is selected; unknown setter values fall back to item 0.
        /// </summary>
        private string RejestrLP
        {
            get
            {
                switch (this.cmbZrodloPrzychodow.SelectedIndex)
                {
                    case 0:
                        return "P";
                    case 1:
                        return "C";
                    case 2:
                        return "";
                    default:
                        return null;
                }
            }
            set
            {
                switch (value)
                {
                    case "P":
                        this.cmbZrodloPrzychodow.SelectedIndex = 0;
                        break;
                    case "C":
                        this.cmbZrodloPrzychodow.SelectedIndex = 1;
                        break;
                    case "":
                        this.cmbZrodloPrzychodow.SelectedIndex = 0;
                        break;
                    default:
                        this.cmbZrodloPrzychodow.SelectedIndex = 0;
                        break;
                }
            }
        }

        /// <summary>
        /// Maps the tax-type combo: item 0 (Zaliczka) is "Z", item 1 (Ryczałt) is "R", and unknown
        /// setter values select item 0.
        /// </summary>
        private string TypPodatku
        {
            get
            {
                switch (this.cmbTypPodatku.SelectedIndex)
                {
                    case 0:
                        return "Z";
                    case 1:
                        return "R";
                    default:
                        return null;
                }
            }
            set
            {
                switch (value)
                {
                    case "Z":
                        this.cmbTypPodatku.SelectedIndex = 0;
                        break;
                    case "R":
                        this.cmbTypPodatku.SelectedIndex = 1;
                        break;
                    default:
                        this.cmbTypPodatku.SelectedIndex = 0;
                        break;
                }
            }
        }

        /// <summary>
        /// UstawKategorieKosztyIUlga
        /// </summary>
        private void UstawKategorieKosztyIUlga()
        {
            // Raised before the tables are cleared, because clearing moves the binding's current
            // row, which would otherwise push a minimum into the amounts.
            blokadaZdarzeniaKategorii = true;
            
            
            cmbKategoriaKoszty._ClearErrors();
            cmbKategoriaUlga._ClearErrors();

            // Both working tables are emptied, so a code without categories leaves both combos
            // empty and disabled.
            dsKoszty.KPLimityWybor.Clear();
            dsKoszty.KPLimityMc.Clear();

            dsUlga.KPLimityWybor.Clear();
            dsUlga.KPLimityMc.Clear();

            bool poprKoszty = false;
            bool poprUlga = false;

            KPSlRodzPrzy sl = pskKodPrzychodu.Wartosc as KPSlRodzPrzy;
            if (sl != null)
            {
                // Categories load only for codes whose typKUP is "S": costs from the table of the
                // component kodSklKUP, relief from the component named by the global parameter
                // GFSULGA.
                if (sl.typKUP.Value.ToString().ToUpper().Equals("S"))
                {
                    XSlSkPl skladnikKoszty = Infra.GarmeTor.XSlSkPl.DajObiekt(sl.kodSklKUP);
                    poprKoszty = WczytajKategorieDlaSkladnika(skladnikKoszty, dsKoszty);

                    string kodSkladnikaUlgi = Infra.GarmeTor.XKP.Dziedzinowa.KPParGlob.DajWartosc(0, "GFSULGA");
                    if (kodSkladnikaUlgi != null)
                    {
                        XSlSkPl skladnikUlga = Infra.GarmeTor.XSlSkPl.DajObiekt(kodSkladnikaUlgi);
                        poprUlga = WczytajKategorieDlaSkladnika(skladnikUlga, dsUlga);
                    }
                }
            }

            // A combo is usable only when its table was loaded.
            cmbKategoriaKoszty.Enabled = poprKoszty;
            cmbKategoriaUlga.Enabled = poprUlga;

            // Cleared before the two calls so the current row's minimum is applied once after the
            // reload; the first row is the placeholder, which changes nothing.
            blokadaZdarzeniaKategorii = false;

            UstawFormeKategoriaKoszty();
            UstawFormeKategoriaUlgi();
        }

        private void UstawFormeKategoriaKoszty()
        {
            // Podstaw kwotę ryczałtu
            if (cmbKategoriaKoszty.Enabled)
            {
                // When enabled, the table holds at least the placeholder, so Current is a row. Lp
                // > 0 marks a real category, whose Min goes into KUP and recomputes the base. For
                // example, Min 250 sets KUP to 250.
                DSPlaStale.KPLimityWyborRow w = (DSPlaStale.KPLimityWyborRow)((DataRowView)bdsKategoriaKoszty.Current).Row;
                if (w.Lp > 0)
                {
                    nudKUP.Value = w.Min;
                }
            }
        }

        private void UstawFormeKategoriaUlgi()
        {
            // Podstaw kwotę ulgi
            if (cmbKategoriaUlga.Enabled)
            {
                // Same for relief; nudUlgaKwota has no handler, so no recompute follows.
                DSPlaStale.KPLimityWyborRow w = (DSPlaStale.KPLimityWyborRow)((DataRowView)bdsKategoriaUlga.Current).Row;
                if (w.Lp > 0)
                {
                    nudUlgaKwota.Value = w.Min;
                }
            }
        }

        private bool WczytajKategorieDlaSkladnika(XSlSkPl skladnik, DSPlaStale ds)
        {
            bool poprawnie = false;
            // Limits are read as of 1 January of the tax year.
            DateTime data = new DateTime(rokPodatkowy, 1, 1);

            // Loads only for an existing component with a positive table number that the
            // controller reports as having categories; otherwise returns false and ds stays empty.
            if (skladnik != null && skladnik.nrTablicyKP > 0 &&
                cntrl.CzyTabelaSkladnikaMaKategorie(skladnik.nrTablicyKP))
            {
                cntrl.DajKPLimityMcDlaTabeliIDaty(skladnik.nrTablicyKP, data, ds);

                // Placeholder "(brak)" row added first, so index 0 always means no category, with
                // Lp 0 and zero amounts.
                ds.KPLimityWybor.AddKPLimityWyborRow((short)skladnik.nrTablicyKP, data, 0, false, "(brak)", 0, 0, 0, 
                    upr.Login, DateTime.Now);

                // Each monthly limit becomes a choice row, with MinMc and MaxMc landing in the Min
                // and Max columns that the handlers read.
                foreach (DSPlaStale.KPLimityMcRow kpLimityMc in ds.KPLimityMc)
                {
                    ds.KPLimityWybor.AddKPLimityWyborRow(
                        kpLimityMc.NrTablicyKP, kpLimityMc.DataZmiany, kpLimityMc.Lp,
                        kpLimityMc.CzyPrzedzial, kpLimityMc.Kateg,
                        kpLimityMc.Stopa, kpLimityMc.MinMc, kpLimityMc.MaxMc, kpLimityMc.Oper, kpLimityMc.DataCzas);
                }

                // True once the table is loaded, even if only the placeholder row exists.
                poprawnie = true;
            }

            return poprawnie;
        }

        private void UstawTypPodatku(KPSlRodzPrzy ent)
        {
            decimal min, maks;
            string kategoria;
            bool czyPrzedzial;
            // Reads the limit of the code's flat-rate table as of 1 January. When the lookup fails
            // or the maximum is not positive, the description keeps its previous text.
            if (cntrl.KPDaj_LimitT_Mc(ent.nrTablicyKPPodR.Value, new DateTime(rokPodatkowy, 1, 1),
                out min, out maks, out kategoria, out czyPrzedzial))
            {
                vMinPodR = min;
                vMaxPodR = maks;
                vKategPodR = kategoria;
                vCzyPrzedzialPodR = czyPrzedzial;

                if (maks > 0)
                {
                    if (ent.typPodatku.Value.ToString() == "Z")
                    {
                        // For example, a maximum of 200 yields the description with "200" shown to
                        // two decimals, formatted by the current culture.
                        this.txtTypPodatkuOpis.Text = "Zaliczka powyżej kwoty " + maks.ToString("f2");
                    }
                    else if (ent.typPodatku.Value.ToString() == "R")
                    {
                        this.txtTypPodatkuOpis.Text = "Ryczałt do kwoty " + maks.ToString("f2");
                    }
                }
            }
        }

        private void WyliczDochodPodst()
        {
            try
            {
                // Base equals income minus ZUS minus KUP minus other deductions, e.g. 5000 - 700 -
                // 250 - 50 = 4000, with no floor at zero.
                decimal a = (decimal)nudKwotaPrzychodu.Value - (decimal)nudSkladkiZUS.Value - (decimal)nudKUP.Value - 
                    (decimal)nudInneOdliczPrzych.Value;
                nudDochodPodstawa.Value = a;
            }
            catch
            {
                // If any cast or assignment throws, the base shows 0 instead.
                nudDochodPodstawa.Value = 0;
            }
        }

        private void pskKodPrzychodu_OnSzukajClick(object sender, EventArgs args)
        {
            KPSlRodzPrzy ent = null;
            try
            {
                // A value that is not a KPSlRodzPrzy leaves ent null, so the search starts from an
                // empty code.
                ent = (KPSlRodzPrzy)pskKodPrzychodu.Wartosc;
            }
            catch { }
            ent = CntrlKPSlRodzPrzy.DajUchwyt(upr).SzukajRodzajPrzych(ent != null ? ent.kodPrzych : "", this);
            // Only a picked entry changes the text; a cancelled search keeps the current code.
            if (ent != null) pskKodPrzychodu.Text = ent.I_DajKlucz();
        }

        private void btnAnuluj_Click(object sender, EventArgs e)
        {
            // The caller receives null.
            this.ret = null;
            this.Close();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Nothing happens unless every control validates, including the date and income-code
            // checks below; the dialog then stays open.
            if (InfraFormExtender.Validate(this))
            {
                if (!modyfikacja)
                {
                    KPPodatki p = new KPPodatki();

                    p.dataCzas = DateTime.Now;
                    p.dataPrzychodu = this.dtpDataPrzychodu.Value;
                    p.kodPrzych = pskKodPrzychodu.Text;
                    // SelectedValue is the Kateg of the chosen row, so the placeholder stores
                    // "(brak)". A disabled, empty combo gives null, which is stored as an empty
                    // string.
                    p.kosztyKategoria = cmbKategoriaKoszty.SelectedValue as string ?? "";
                    p.kosztyKorekta = (decimal?)nudKorektaRR.Value;
                    p.kosztyUzyskania = (decimal?)nudKUP.Value;
                    // New entries take the next free sequence number for the person.
                    p.lpZapisu = KPPodatki.DajKolejneLpZapisu(wybranaOsoba.NrEwid);
                    // Accounting month and year come from the income date, which validation
                    // requires to be filled and inside the tax year.
                    p.mcObrach = this.dtpDataPrzychodu.Value.Month;
                    p.nrEwid = wybranaOsoba.NrEwid;
                    p.nrListy = 0;
                    p.oper = upr.Login;
                    p.podatekPobrany = (decimal?)nudPodatekPobrany.Value;
                    p.podatekRozliczenie = 0;
                    p.podatekZaniechany = (decimal?)nudPodatekZaniechany.Value;
                    p.przychod = (decimal?)nudKwotaPrzychodu.Value;
                    // Only the first character of the register and tax-type codes is stored.
                    p.rejestrLp = RejestrLP[0];
                    p.rokObrach = this.dtpDataPrzychodu.Value.Year;
                    p.skladkiUZ = 0;
                    p.skladkiUZOdlicz = (decimal?)nudOdliczenieNFZ.Value;
                    p.skladkiZUS = (decimal?)nudSkladkiZUS.Value;
                    p.stopaPodatku = (decimal?)nudPodatekProcent.Value;
                    p.sumaOdliczOdPodat = (decimal?)nudInneOdliczeniaOdPodatku.Value;
                    p.sumaOdliczOdPrzych = (decimal?)nudInneOdliczPrzych.Value;
                    p.typPodatku = TypPodatku[0];
                    p.typZapisu = '0';
                    p.ulga = (decimal?)nudUlgaKwota.Value;
                    p.ulgaKategoria = cmbKategoriaUlga.SelectedValue as string ?? "";
                    p.ulgaKorekta = (decimal?)nudKorektaUlgaDoRR.Value;

                    string syZak = "";
                    try
                    {
                        // The establishment symbol comes from the person's contract valid on 31
                        // December of the tax year and the last matching entry before that date.
                        // Any exception there falls back to the first establishment's symbol.
                        KPKUPiC umowa = KPKUPiC.DajObiektDlaDatyNrEwid(true, p.nrEwid.Value, new DateTime(rokPodatkowy, 12, 31));
                        KPKHP ueop = KPKHP.DajObiektOstatniPrzedDataTylkoUA(p.nrEwid.Value, '1', umowa.nrUmowy, new DateTime(rokPodatkowy, 12, 31));
                        syZak = ueop.zaklad;
                    }
                    catch
                    {
                        syZak = XZaklady.DajSymbolPierwszegoZaklad();
                    }
                    // Truncated to at most 3 characters.
                    if (syZak.Length > 3)
                        syZak = syZak.Substring(0, 3);
                    p.syZak = syZak;

                    ret = p;

                    Close();
                }
                else
                {
                    // The edit branch builds a fresh object and copies the identity fields from
                    // the edited entry, rather than changing that entry.
                    KPPodatki p = new KPPodatki();

                    p.dataCzas = DateTime.Now;
                    p.dataPrzychodu = dtpDataPrzychodu.Value;
                    p.kodPrzych = pskKodPrzychodu.Text;
                    p.kosztyKategoria = cmbKategoriaKoszty.SelectedValue as string ?? "";
                    p.kosztyKorekta = (decimal?)nudKorektaRR.Value;
                    p.kosztyUzyskania = (decimal?)nudKUP.Value;
                    p.lpZapisu = modyfikowany.lpZapisu;
                    // An entry already on a payroll list (nrListy > 0) keeps its accounting month
                    // and year; otherwise they follow the income date, as for a new entry.
                    p.mcObrach = (modyfikowany.nrListy ?? 0) > 0 ? modyfikowany.mcObrach : dtpDataPrzychodu.Value.Month;
                    p.nrEwid = modyfikowany.nrEwid;
                    p.nrListy = modyfikowany.nrListy;
                    p.oper = upr.Login;
                    p.podatekPobrany = (decimal?)nudPodatekPobrany.Value;
                    p.podatekRozliczenie = 0;
                    p.podatekZaniechany = (decimal?)nudPodatekZaniechany.Value;
                    p.przychod = (decimal?)nudKwotaPrzychodu.Value;
                    p.rejestrLp = RejestrLP[0];
                    p.rokObrach = (modyfikowany.nrListy ?? 0) > 0 ? modyfikowany.rokObrach : dtpDataPrzychodu.Value.Year;
                    p.skladkiUZ = 0;
                    p.skladkiUZOdlicz = (decimal?)nudOdliczenieNFZ.Value;
                    p.skladkiZUS = (decimal?)nudSkladkiZUS.Value;
                    p.stopaPodatku = (decimal?)nudPodatekProcent.Value;
                    p.sumaOdliczOdPodat = (decimal?)nudInneOdliczeniaOdPodatku.Value;
                    p.sumaOdliczOdPrzych = (decimal?)nudInneOdliczPrzych.Value;
                    p.typPodatku = TypPodatku[0];
                    p.typZapisu = modyfikowany.typZapisu;
                    p.ulga = (decimal?)nudUlgaKwota.Value;
                    p.ulgaKategoria = cmbKategoriaUlga.SelectedValue as string ?? "";
                    p.ulgaKorekta = (decimal?)nudKorektaUlgaDoRR.Value;

                    ret = p;

                    Close();
                }
            }
        }

        private void FrmPlaPodatkiEdycja_Shown(object sender, EventArgs e)
        {
            // For a new entry, the date the designer set is cleared once the form is visible, and
            // the errors are reset, so the required date starts empty without an error mark.
            if (!this.modyfikacja)
            {
                dtpDataPrzychodu.Clear();
                dtpDataPrzychodu._ClearErrors();
            }
        }

        private void dtpDataPrzychodu__CustomValidation(object sender, CustomValidationEventArgs e)
        {
            // An empty date is left to the required-field rule; a filled one must fall in the tax
            // year, e.g. a date in the following year is rejected.
            if (!dtpDataPrzychodu.ValueIsDbNull)
            {
                if (dtpDataPrzychodu.Value.Year != rokPodatkowy)
                {
                    e.CriticalError = true;
                    e.ErrorMessage = "Data przychodu spoza roku podatkowego";
                }
            }
        }

        private void pskKodPrzychodu__CustomValidation(object sender, CustomValidationEventArgs e)
        {
            // A code that is not found passes this check; a found one must belong to the same
            // register as the chosen income source.
            KPSlRodzPrzy prz = KPSlRodzPrzy.DajObiekt(pskKodPrzychodu.Text);
            if (prz != null)
            {
                if (prz.rejestrLP.Value.ToString() != this.RejestrLP)
                {
                    e.CriticalError = true;
                    e.ErrorMessage = "Symbol przychodu jest niezgodny z wybranym żródłem przychodu";
                }
            }
        }

        private void pskKodPrzychodu_OnTextChange(object sender, EventArgs args)
        {
            // Runs only when the text resolves to a dictionary entry.
            if (pskKodPrzychodu.Wartosc != null)
            {
                KPSlRodzPrzy sl = (KPSlRodzPrzy)pskKodPrzychodu.Wartosc;

                // The tax type can be changed only for codes with a flat-rate limit table.
                if (sl.nrTablicyKPPodR.Value > 0)
                {
                    cmbTypPodatku.Enabled = true;
                }
                else
                {
                    cmbTypPodatku.Enabled = false;
                }

                if (sl.typPodatku.Value == 'Z')
                    cmbTypPodatku.SelectedIndex = 0;
                else
                    cmbTypPodatku.SelectedIndex = 1;

                UstawTypPodatku(sl);

                switch (sl.typPodatku.Value)
                {
                    case 'R':
                        cmbTypPodatku.SelectedIndex = 1;
                        break;
                    case 'Z':
                        cmbTypPodatku.SelectedIndex = 0;
                        break;
                }

                // Cleared first, so codes that are not percentage-cost codes, or that have no
                // limit row, show a rate of 0.
                nudStopaKUP.Value = 0m;

                // For typKUP "P", the rate is maxRok of the newest yearly limit up to 1 January of
                // the tax year.
                if (sl.typKUP.Value.ToString().ToUpper() == "P")
                {
                    XSlSkPl procentowyKoszt = XSlSkPl.DajObiekt(sl.sklProcKUP);
                    if (procentowyKoszt != null && procentowyKoszt.nrTablicyKP > 0)
                    {
                        KPLimityRok rok = KPLimityRok.DajObiektNajnowszyDoDatyMinLP(procentowyKoszt.nrTablicyKP, new DateTime(rokPodatkowy, 1, 1));
                        if (rok != null)
                        {
                            nudStopaKUP.Value = rok.maxRok;
                        }
                    }
                }

                // The tax rate uses stopa for progressive tables and maxRok otherwise; it is left
                // unchanged when the component, header or row is missing.
                XSlSkPl procentowyPodatek = XSlSkPl.DajObiekt(sl.sklProcPodatku);
                if (procentowyPodatek != null && procentowyPodatek.nrTablicyKP > 0)
                {
                    KPLimityNaglowki limNaglow = KPLimityNaglowki.DajObiekt(procentowyPodatek.nrTablicyKP);
                    KPLimityRok rok = KPLimityRok.DajObiektNajnowszyDoDatyMinLP(procentowyPodatek.nrTablicyKP, new DateTime(rokPodatkowy, 1, 1));
                    if (rok != null && limNaglow != null)
                    {
                        if (limNaglow.czyProgresja.Value)
                        {
                            nudPodatekProcent.Value = rok.stopa;
                        }
                        else
                        {
                            nudPodatekProcent.Value = rok.maxRok;
                        }
                    }
                }

                // Runs last, reloading the categories, which may enable the combos for this code.
                UstawKategorieKosztyIUlga();
            }
        }

        private void dtpDataPrzychodu_ValueChanged(object sender, EventArgs e)
        {
            KPSlRodzPrzy sl = (KPSlRodzPrzy)pskKodPrzychodu.Wartosc;

            // Refreshes the description when the code has a limit table; the lookup still uses 1
            // January of the tax year, not the new date.
            if (sl != null && sl.nrTablicyKPPodR.Value > 0)
            {
                UstawTypPodatku(sl);
            }
        }

        /// <summary>
        /// This and the next three handlers route every change of a base component into the same
        /// recompute.
        /// </summary>
        private void nudKwotaPrzychodu_ValueChanged(object sender, EventArgs e)
        {
            WyliczDochodPodst();
        }

        private void nudSkladkiZUS_ValueChanged(object sender, EventArgs e)
        {
            WyliczDochodPodst();
        }

        private void nudKUP_ValueChanged(object sender, EventArgs e)
        {
            WyliczDochodPodst();
        }

        private void vInneOdliczPrzych_ValueChanged(object sender, EventArgs e)
        {
            WyliczDochodPodst();
        }

        private void bdsKategoriaKoszty_CurrentChanged(object sender, EventArgs e)
        {
            // Only selections that are not muted by the flag copy the category minimum into KUP.
            if (!blokadaZdarzeniaKategorii)
            {
                UstawFormeKategoriaKoszty();
            }
        }

        private void bdsKategoriaUlga_CurrentChanged(object sender, EventArgs e)
        {
            // Same for relief: outside reloads, the chosen category's minimum becomes the relief
            // amount.
            if (!blokadaZdarzeniaKategorii)
            {
                UstawFormeKategoriaUlgi();
            }
        }
    }
}
