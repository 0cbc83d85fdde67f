/*
 * Collects a cost station, a production order and a cost account in one WinForms group box, and
 * keeps the account control's conversion table in step with them. The SyZak, Komorka, SyStan,
 * Zlecenie and DodatkowaTablicaKonwersji setters store their value and call BudujTabliceKonwersji,
 * which writes the combined "SySlow|value" lines into kntKontoKosztow.TablicaKonwersji. On Load,
 * KP parameters are read through the static connection to pick the account group and decide which
 * rows stay visible. Edits in the station or order box clear the account text, while segment
 * changes reported by the account flow back into those boxes under the czysc guard. SetBaza and
 * SetUprawnienia must run before any instance loads or opens a search dialog.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infra.Standardy;
using Infra.Formy;
using Infra.GarmeTor;
using Infra.GarmeTor.XKP.Dziedzinowa;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using KontrolkaKonto = Infra.GarmeTor.KontrolkaKonto;

namespace Infra.KP.Komponent
{
	/// <summary>
	/// Kontrolka wprowadzania zlecenia, stanowiska i konta
	/// </summary>
    [InitDb, InitUpr]
	public class GrbWczytajKontoZlecenie : UserControl
	{
        /// <summary>
        /// Shared by every instance; Load calls CzyOtwarta on it directly, so it must be set
        /// through SetBaza before the first control loads.
        /// </summary>
        private static DostepBd baza;
        /// <summary>
        /// Passed to the station and order search controllers, so SetUprawnienia must be called
        /// before the search buttons are used.
        /// </summary>
        private static Uprawnienia upr;
        #region Parametry KP

        /// <summary>
        /// Filled in Load: GFZespol45 holds the account group number as text, GFSlowRK the
        /// dictionary copied into the account placeholder, and GFCzyFKSQL the flag read into
        /// v_czytajTPK.
        /// </summary>
        KPParGlob GFZespol45;
        KPParGlob GFSlowRK;
        KPParGlob GFCzyFKSQL;
        #endregion

        /// <summary>
        /// Both are decided once in Load and then used only to choose whether the station row stays
        /// visible.
        /// </summary>
        bool v_czytajTPK = false;
        bool v_czytajStkosz = false;

        private KontrolkaKonto.KontrolkaKonto.Zespol _v_zespolTPK;
        /// <summary>
        /// Each assignment is forwarded at once to kntKontoKosztow.ZespolKont, so the account
        /// control always uses the group held here.
        /// </summary>
        private KontrolkaKonto.KontrolkaKonto.Zespol v_zespolTPK 
        {
            get{ return _v_zespolTPK; }
            set
            {
                _v_zespolTPK = value;
                kntKontoKosztow.ZespolKont = _v_zespolTPK;
            }
        }

        string v_slRodzajKosztow = "";
        string v_syZak = "";

		string komorka = "";
		string zlecenie = "";
		string syStan = "";
        /// <summary>
        /// -1 means no period has been given yet, and the three inputs stay disabled until a value
        /// above -1 is set.
        /// </summary>
        int okresO = -1;

        bool edycja = true;
        bool pominRodzajKosztow = false;
        bool pominZlecenie = false;
        bool readOnly = false;
        /// <summary>
        /// Guard flag: while false, the station and order text-change handlers leave the account
        /// text alone, so values pushed back from the account do not wipe it.
        /// </summary>
        bool czysc = true;
        bool _retNulls = false;
        string dodatkowaTabKonw = "";

        #region Kontrolki
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox groupBox1;
        private Infra.Formy.ProstySlownikKontrolka pskZleceniaProdukcyjne;
        private KontrolkaKonto.KontrolkaKonto kntKontoKosztow;
        private System.Windows.Forms.Label lblKontoKosztów;
        private System.Windows.Forms.Label lblZlecenieProdukcyjne;
        private System.Windows.Forms.Label lblStanowiskoKosztow;
        private System.Windows.Forms.Label lblOkres;
        private Infra.Formy.ProstySlownikKontrolka pskStanowiskoKosztow;
        #endregion

        #region Właściwości
        [DefaultValue(false)]
        public bool ReturnEmptyStringsAsNulls
        {
            get { return _retNulls; }
            set { _retNulls = value; }
        }
		/// <summary>
		/// Uses the same enabling rule as OkresO: the inputs are enabled only when the period
		/// warning is hidden, editing is allowed and a period is set. For example, ReadOnly = false
		/// with okresO still -1 leaves all three disabled.
		/// </summary>
		public bool ReadOnly
		{
			get{return readOnly;}
			set
			{
				readOnly = value;
				edycja = !value;
                if (!lblOkres.Visible && edycja && okresO > -1)
                {
                    pskStanowiskoKosztow.Enabled = true;
                    pskZleceniaProdukcyjne.Enabled = true;
                    kntKontoKosztow.Enabled = true;
                }
                else
                {
                    pskStanowiskoKosztow.Enabled = false;
                    pskZleceniaProdukcyjne.Enabled = false;
                    kntKontoKosztow.Enabled = false;
                }
			}
		}

        /// <summary>
        /// Hides the base property. The getter reports only !ReadOnly, while the setter updates
        /// both ReadOnly and the underlying control state.
        /// </summary>
        public new bool Enabled
        {
            get { return !ReadOnly; }
            set { ReadOnly = !value; base.Enabled = value; }
        }

        public int OkresO
        {
            get { return okresO; }
            set 
            {
                okresO = value;

                // While the designer hosts the control, only the value is stored; the period
                // lookup and enabling are skipped.
                if (LicenseManager.UsageMode == LicenseUsageMode.Designtime || DesignMode)
                    return;

                // The red warning appears whenever the given period differs from the firm's
                // working period, and in that case the inputs below are disabled.
                lblOkres.Visible = !(okresO == CntrlXOkresy.okresFirmy.okresO);

                if (!lblOkres.Visible && edycja && okresO > -1)
                {
                    pskStanowiskoKosztow.Enabled = true;
                    pskZleceniaProdukcyjne.Enabled = true;
                    kntKontoKosztow.Enabled = true;
                }
                else
                {
                    pskStanowiskoKosztow.Enabled = false;
                    pskZleceniaProdukcyjne.Enabled = false;
                    kntKontoKosztow.Enabled = false;
                }

            }
        }
        
        
        public string SyStan
        {
            get
            {
                // An empty value comes back as null or "" depending on ReturnEmptyStringsAsNulls.
                if (syStan != "") 
                    return syStan;
                if (_retNulls)
                    return null;
                return "";
            }
            set
            {
                syStan = value;
                // The box text is assigned only when it differs, so an unchanged value leaves the
                // box's text untouched.
                if (pskStanowiskoKosztow.Text != value)
                    pskStanowiskoKosztow.Text = value;
                BudujTabliceKonwersji();
            }
        }

        public string SyZak
        {
            get
            {
                if (v_syZak != "")
                    return v_syZak;
                if (_retNulls)
                    return null;
                return "";
            }
            set
            {
                v_syZak = value;
                if (LicenseManager.UsageMode == LicenseUsageMode.Designtime || DesignMode)
                    return;
                BudujTabliceKonwersji();
            }
        }
        
        public string Komorka
        {
			get{return komorka;}
			set
			{
				komorka = value;
                if (LicenseManager.UsageMode == LicenseUsageMode.Designtime || DesignMode)
                    return;
				try
				{
                    // Looks up the organisational definition for this cell in the firm's working
                    // period. Any exception shows an error dialog, and then the table is not
                    // rebuilt.
                    XSODef xsd = XSODef.DajObiektNrDefiSySlowSegmXSKiSySlowPopXSTdlaKomorki(
                        XSOModel.DajNrDefNrSegm1iSySlowXSTiNrSegm2iSySlowXSK(CntrlXOkresy.okresFirmy.okresO),
                        CntrlXOkresy.okresFirmy.okresO, Komorka);
					// A null result fails the type test, so SyStan keeps its old value. When a
					// code is found, the SyStan setter already rebuilds the table, and the next
					// line rebuilds it again with the same values.
					if (xsd is XSODef)
						SyStan = xsd.kodPop;
                    BudujTabliceKonwersji();
				}
				catch(Exception e)
				{
                    OknaDialogowe.ErrorSzablon("Brak struktury organizacyjnej", e);
				}
			}
        }

        /// <summary>
        /// Stabelaryzowane informacje o tablicach konwersji. 
        /// </summary>
        [DefaultValue("")]
        [Description("Tablica konwersji SYSLOW -> SYMBOL. " +
                     "Kazda linia to jedna konwersja. " +
                     "Postac: SySlow|Symbol. " +
                     "Przykład IDZ|K01. " +
                     "Wazne: Tylko jeden symbol na SySlow")]
        public string DodatkowaTablicaKonwersji
        {
            get { return dodatkowaTabKonw; }
            set 
            { 
                dodatkowaTabKonw = value;
                if (LicenseManager.UsageMode == LicenseUsageMode.Designtime || DesignMode)
                    return;
                // The text is appended unchanged after the generated lines, so it has to follow
                // the "SySlow|Symbol" one-per-line form.
                BudujTabliceKonwersji();
            }
        }

        public string Zlecenie
        {
            get
            {
                if(zlecenie != "")
                    return zlecenie;
                if (_retNulls)
                    return null;
                return "";
            }
            set
            {
                zlecenie = value;
                // Writing the box text goes through the order box, whose text-change handler
                // clears the account while czysc is true.
                pskZleceniaProdukcyjne.Text = value;
                BudujTabliceKonwersji();
            }
        }

        [DefaultValue(false)]
        public bool PominZlecenie
        {
            get { return pominZlecenie; }
            set { pominZlecenie = value; }
        }

        [DefaultValue(false)]
        public bool PominRodzajKosztow
        {
            get { return pominRodzajKosztow; }
            set 
            { 
                pominRodzajKosztow = value;
                // Skipping the cost type switches the account control into placeholder mode.
                kntKontoKosztow.KontoZZaslepka = value;
            }
        }

        [DefaultValue("")]
        [Description("Uwaga! Konto wczytywać w ostatniej kolejności")]
        public string Konto
        {
            set
            {
                // When the ProgFK parameter is "1", adding new accounts is blocked. This setter
                // only ever turns the block on, never off.
                KPParGlob gf = KPParGlob.DajObiekt(0, "ProgFK");
                if (gf != null)                
                    if (gf.tekstParam == "1")
                        kntKontoKosztow.BlokadaDopisywaniaKonta = true;

                kntKontoKosztow.Konto = value;
            }
            get
            {
                // An account of a single character is reported as "".
                if (kntKontoKosztow.Konto.Length > 1)
                    return kntKontoKosztow.Konto;
                return "";
            }
        }

        [DefaultValue("")]
        public string SlownikZaslepka
        {
            get { return kntKontoKosztow.SlownikZaslepka; }
            set
            {
                // Any non-empty dictionary turns placeholder mode on and an empty one turns it
                // off. Load writes the account's SlownikZaslepka directly and so does not go
                // through this toggle.
                kntKontoKosztow.SlownikZaslepka = value;
                if (value != "")
                    kntKontoKosztow.KontoZZaslepka = true;
                else
                    kntKontoKosztow.KontoZZaslepka = false;
            }
        }
        #endregion

        #region Metody
        public static void SetBaza(DostepBd baza1)
        {
            baza = baza1;
        }

        public static void SetUprawnienia(Uprawnienia upr1)
        {
            upr = upr1;
        }
        #endregion

        /// <summary>
        /// Returns the text after the first '|' of the first line that starts with sySlow, or ""
        /// when none does. For example, "XSZ|P1\nXZL|Z7" with "XZL" gives "Z7".
        /// </summary>
        private string GetWartoscKonw(string tab, string sySlow)
        {
            foreach (string l in tab.Split('\n'))
                if (l.StartsWith(sySlow))
                    return l.Split('|')[1];
            return "";
        }

        #region Funkcje wewnętrze programu

        public GrbWczytajKontoZlecenie()
		{
			InitializeComponent();
		}

        /// <summary>
        /// Maps 0..9 to Zespol1..Zespol10; any other number selects the enum's default value. For
        /// example, a GFZespol45 of "4" gives Zespol5.
        /// </summary>
        private void ZmienZespolKont(int zes)
        {
            switch (zes)
            {

                case 0: v_zespolTPK = KontrolkaKonto.KontrolkaKonto.Zespol.Zespol1; break;
                case 1: v_zespolTPK = KontrolkaKonto.KontrolkaKonto.Zespol.Zespol2; break;
                case 2: v_zespolTPK = KontrolkaKonto.KontrolkaKonto.Zespol.Zespol3; break;
                case 3: v_zespolTPK = KontrolkaKonto.KontrolkaKonto.Zespol.Zespol4; break;
                case 4: v_zespolTPK = KontrolkaKonto.KontrolkaKonto.Zespol.Zespol5; break;
                case 5: v_zespolTPK = KontrolkaKonto.KontrolkaKonto.Zespol.Zespol6; break;
                case 6: v_zespolTPK = KontrolkaKonto.KontrolkaKonto.Zespol.Zespol7; break;
                case 7: v_zespolTPK = KontrolkaKonto.KontrolkaKonto.Zespol.Zespol8; break;
                case 8: v_zespolTPK = KontrolkaKonto.KontrolkaKonto.Zespol.Zespol9; break;
                case 9: v_zespolTPK = KontrolkaKonto.KontrolkaKonto.Zespol.Zespol10; break;
                default: v_zespolTPK = default(KontrolkaKonto.KontrolkaKonto.Zespol); break;
            }
        }

        void GrbWczytajKontoZlecenie_Load(object sender, EventArgs e)
        {
            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime || DesignMode)
                return;

            // Remembers whether the connection was already open, so that only a connection opened
            // here is closed again.
            bool cbo=baza.CzyOtwarta();
            if(!cbo) baza.OtworzPolaczenie();
            try
            {
                GFZespol45 = KPParGlob.DajObiekt(0, "GFZespol45");
                GFSlowRK = KPParGlob.DajObiekt(0, "GFSlowRK");
                GFCzyFKSQL = KPParGlob.DajObiekt(0, "GFCzyFKSQL");
            }
            catch (Exception ex)
            {
                // Without parameters the method stops here, so the period prefix, the values read
                // from the table and the row layout are all skipped.
                OknaDialogowe.ErrorSzablon("Brak parametrów KP", ex);
                if (!cbo) baza.ZamknijPolaczenie();
                return;
            }

            try
            {
            // Any parameter value starting with "T", in any case, turns on TPK reading. A missing
            // parameter leaves it off; a null tekstParam throws out of Load, but finally closes the connection.
            if (GFCzyFKSQL != null && GFCzyFKSQL.tekstParam.ToUpper().StartsWith("T"))
                v_czytajTPK = true;

            // Station reading is turned on only when stations exist for the firm's working period.
            if(XStanKosz.CzyIstniejaWpisyDlaOkresO(CntrlXOkresy.okresFirmy.okresO))
                v_czytajStkosz = true;

            // This and the lines around it sit inside try/finally, so an exception still closes a
            // connection opened above.
            v_slRodzajKosztow = GFSlowRK.tekstParam;
            kntKontoKosztow.SlownikZaslepka = v_slRodzajKosztow;

            // A missing or non-numeric parameter throws and falls back to -1, which gives the
            // default group.
            try { ZmienZespolKont(int.Parse(GFZespol45.tekstParam)); }
            catch { ZmienZespolKont(-1); }
            }
            finally
            {
                if (!cbo) baza.ZamknijPolaczenie();
            }

            // Search results in the order box are prefixed with the firm's working period number.
            pskZleceniaProdukcyjne.CzlonPrzed = CntrlXOkresy.okresFirmy.okresO.ToString();

            /* 
             * Wczytanie wartosci po tablicy konwersji
             * schemat:
             * XST (*) stanowisko kosztow
             * XZL (*) zlecenie
             */
            if (PominZlecenie)
                zlecenie = "";
            else
                zlecenie = GetWartoscKonw(kntKontoKosztow.TablicaKonwersji, "XZL");
            // Reads back values placed in the table by setters called before Load. Only the fields
            // change here, not the box texts.
            syStan = GetWartoscKonw(kntKontoKosztow.TablicaKonwersji, "XST");

            // The station row stays only when TPK reading is on, or when stations exist and both
            // the order and the station are empty. For example, with TPK off, stations present and
            // zlecenie "Z7", the row is hidden and the rows below move up 27 px.
            if (!v_czytajTPK && (!v_czytajStkosz || zlecenie != "" || syStan != ""))
            {
                lblStanowiskoKosztow.Visible = false;
                pskStanowiskoKosztow.Visible = false;
                lblZlecenieProdukcyjne.Top -= 27;
                pskZleceniaProdukcyjne.Top -= 27;
                lblKontoKosztów.Top -= 27;
                kntKontoKosztow.Top -= 27;
                this.Height -= 27;
            }

            // This shift adds to the one above, so hiding both rows raises the account by 54 px
            // and shrinks the control by 54 px.
            if (pominZlecenie)
            {
                lblZlecenieProdukcyjne.Visible = false;
                pskZleceniaProdukcyjne.Visible = false;
                lblKontoKosztów.Top -= 27;
                kntKontoKosztow.Top -= 27;
                this.Height -= 27;
            }
        }

        private void pskZleceniaProdukcyjne_OnSzukajClick(object sender, EventArgs args)
        {
            // The search dialog is owned by the enclosing form; cancelling returns null and leaves
            // the text as it was.
            XSZlec dobranyOb = new CntrlXSZlec(upr).Szukaj(this.FindForm());
            
            if (dobranyOb != null)
                pskZleceniaProdukcyjne.Text = dobranyOb.syZlec;
        }

        private void prostySlownikKontrolka1_OnSzukajClick(object sender, EventArgs args)
        {
            XStanKosz dobranyOb = new CntrlXStanKosz(upr).Szukaj(this.FindForm());
            if (dobranyOb != null)            
                pskStanowiskoKosztow.Text = dobranyOb.syStan;
        }

        /// <summary>
        /// Any change of station clears the chosen account, unless czysc has been lowered by a
        /// change that came from the account itself.
        /// </summary>
        private void pskStanowiskoKosztow_OnTextChange(object sender, EventArgs args)
        {
            if (czysc)
            {
                czysc = false;
                kntKontoKosztow.Text = "";
                czysc = true;
            }
        }

        private void pskZleceniaProdukcyjne_OnTextChange(object sender, EventArgs args)
        {
            if (czysc)
            {
                czysc = false;
                kntKontoKosztow.Text = "";
                czysc = true;
            }

            pskZleceniaProdukcyjne._IsOk();
        }

        private void pskStanowiskoKosztow__CustomValidation(object sender, CustomValidationEventArgs e)
        {
            // A station found for the firm's working period updates SyStan and so rebuilds the
            // table. A station that is not found raises no error here.
            XStanKosz stanKo = XStanKosz.DajObiekt(CntrlXOkresy.okresFirmy.okresO, pskStanowiskoKosztow.Text);
            if (stanKo != null)
                SyStan = stanKo.I_DajKlucz();
        }

        #endregion

        /// <summary>
        /// When the account reports an XST or XZL segment, that value is copied into the matching
        /// box and property. czysc stays false during the copy so that the box's text-change
        /// handler does not clear the account that raised the event.
        /// </summary>
        private void kntKontoKosztow_AnalitykaChanged(object sender, KontrolkaKonto.KontrolkaKonto.AnalitykaEventArgs e)
        {
            if (e.SySlow == "XST" && e.Analityka != "")
            {
                czysc = false;
                if (pskStanowiskoKosztow.Text != e.Analityka)
                    pskStanowiskoKosztow.Text = e.Analityka;
                SyStan = e.Analityka;
                czysc = true;
            }
            if (e.SySlow == "XZL" && e.Analityka != "")
            {
                czysc = false;
                if (pskZleceniaProdukcyjne.Text != e.Analityka)
                    pskZleceniaProdukcyjne.Text = e.Analityka;
                Zlecenie = e.Analityka;
                czysc = true;
            }
        }

        private void pskZleceniaProdukcyjne__CustomValidation(object sender, CustomValidationEventArgs e)
        {
            // A found order is stored even when its plant differs. A difference from v_syZak is
            // marked critical; for example, a plant of "P2" against v_syZak "P1" fails, and so
            // does any plant when v_syZak is empty.
            XSZlec zlec = XSZlec.DajObiekt(CntrlXOkresy.okresFirmy.okresO, pskZleceniaProdukcyjne.Text);
            if (zlec != null)
            {
                Zlecenie = zlec.syZlec;
                if (zlec.syZak != v_syZak)
                {
                    e.ErrorMessage = "Wybrane zlecenie odnosi się do innego zakładu";
                    e.CriticalError = true;
                }
            }
        }

        /// <summary>
        /// This rebuilds the account's conversion table from the current values, in the fixed order
        /// XSZ, XSK, XST, XZL, one "SySlow|value" pair per line, followed by
        /// DodatkowaTablicaKonwersji. For example, plant P1 and order Z7 give "XSZ|P1\nXZL|Z7".
        /// Empty values are left out. It reads the properties, so a null returned by
        /// ReturnEmptyStringsAsNulls is treated as empty.
        /// </summary>
        private void BudujTabliceKonwersji()
        {
            string wyn = "";
            
            if (!string.IsNullOrEmpty(SyZak))
                wyn += "XSZ|" + SyZak + "\n";
            
            if (Komorka != "")
                wyn += "XSK|" + Komorka + "\n";

            if (!string.IsNullOrEmpty(SyStan))
                wyn += "XST|" + SyStan + "\n";
            
            if (!string.IsNullOrEmpty(Zlecenie))
                wyn += "XZL|" + Zlecenie + "\n";

            // Drops the trailing '\n' of the last generated line before the extra table is joined.
            if (wyn.Length > 0)
                wyn = wyn.Substring(0, wyn.Length - 1);

            if (dodatkowaTabKonw != "")
            {
                if (wyn != "")
                    wyn += "\n";
                wyn += dodatkowaTabKonw;
            }

            kntKontoKosztow.TablicaKonwersji = wyn;
        }

        private void GrbWczytajKontoZlecenie_EnabledChanged(object sender, EventArgs e)
        {
            // Clears the account control's errors whenever the control's enabled state changes.
            kntKontoKosztow._ClearErrors();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Kod projektanta

        /// <summary>
        /// The rows sit at Y 17, 44 and 70, which Load shifts by 27 px for each hidden row; the
        /// handlers used above are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.pskStanowiskoKosztow = new Infra.Formy.ProstySlownikKontrolka();
            this.lblOkres = new System.Windows.Forms.Label();
            this.pskZleceniaProdukcyjne = new Infra.Formy.ProstySlownikKontrolka();
            this.kntKontoKosztow = new KontrolkaKonto.KontrolkaKonto();
            this.lblKontoKosztów = new System.Windows.Forms.Label();
            this.lblZlecenieProdukcyjne = new System.Windows.Forms.Label();
            this.lblStanowiskoKosztow = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.pskStanowiskoKosztow);
            this.groupBox1.Controls.Add(this.lblOkres);
            this.groupBox1.Controls.Add(this.pskZleceniaProdukcyjne);
            this.groupBox1.Controls.Add(this.kntKontoKosztow);
            this.groupBox1.Controls.Add(this.lblKontoKosztów);
            this.groupBox1.Controls.Add(this.lblZlecenieProdukcyjne);
            this.groupBox1.Controls.Add(this.lblStanowiskoKosztow);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(559, 122);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Kwalifikacja do kosztów";
            // 
            // pskStanowiskoKosztow
            // 
            this.pskStanowiskoKosztow._MaskaInfra = false;
            this.pskStanowiskoKosztow._NazwaPola = "Kwalifikacja do kosztów: Stanowisko kosztów";
            this.pskStanowiskoKosztow.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pskStanowiskoKosztow.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.pskStanowiskoKosztow.CzlonPo = "";
            this.pskStanowiskoKosztow.CzlonPrzed = "";
            this.pskStanowiskoKosztow.EditMask = null;
            this.pskStanowiskoKosztow.KlasaDziedzinowa = "Infra.GarmeTor.XStanKosz";
            this.pskStanowiskoKosztow.Location = new System.Drawing.Point(74, 17);
            this.pskStanowiskoKosztow.MaxLength = 10;
            this.pskStanowiskoKosztow.Name = "pskStanowiskoKosztow";
            this.pskStanowiskoKosztow.NullText = null;
            this.pskStanowiskoKosztow.PlikDLL = "GarmeTor.dll";
            this.pskStanowiskoKosztow.Size = new System.Drawing.Size(460, 20);
            this.pskStanowiskoKosztow.StosunekDlugosci = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.pskStanowiskoKosztow.StronaBledow = Infra.Formy.StronaWyswietlania.Prawa;
            this.pskStanowiskoKosztow.StronaOpisu = Infra.Formy.StronaWyswietlania.Prawa;
            this.pskStanowiskoKosztow.TabIndex = 1;
            this.pskStanowiskoKosztow.Wartosc = null;
            this.pskStanowiskoKosztow.Wymagane = false;
            this.pskStanowiskoKosztow.OnSzukajClick += new Infra.Formy.Szukaj(this.prostySlownikKontrolka1_OnSzukajClick);
            this.pskStanowiskoKosztow.OnTextChange += new Infra.Formy.TextChange(this.pskStanowiskoKosztow_OnTextChange);
            this.pskStanowiskoKosztow._CustomValidation += new Infra.Formy.ValidateControl(this.pskStanowiskoKosztow__CustomValidation);
            // 
            // lblOkres
            // 
            this.lblOkres.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblOkres.ForeColor = System.Drawing.Color.Red;
            this.lblOkres.Location = new System.Drawing.Point(3, 93);
            this.lblOkres.Name = "lblOkres";
            this.lblOkres.Size = new System.Drawing.Size(553, 26);
            this.lblOkres.TabIndex = 6;
            this.lblOkres.Text = "Umowa z innego okresu obrachunkowego - edycja zablokowana. Proszę wprowadzić datę zmiany z aktualnego okresu obrachunkowego lub przełączyć roboczy okres obrachunkowy";
            this.lblOkres.Visible = false;
            // 
            // pskZleceniaProdukcyjne
            // 
            this.pskZleceniaProdukcyjne._MaskaInfra = false;
            this.pskZleceniaProdukcyjne._NazwaPola = "Kwalifikacja do kosztów: Zlecenie produkcyjne";
            this.pskZleceniaProdukcyjne.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pskZleceniaProdukcyjne.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.pskZleceniaProdukcyjne.CzlonPo = "";
            this.pskZleceniaProdukcyjne.CzlonPrzed = "";
            this.pskZleceniaProdukcyjne.EditMask = null;
            this.pskZleceniaProdukcyjne.KlasaDziedzinowa = "Infra.GarmeTor.XSZlec";
            this.pskZleceniaProdukcyjne.Location = new System.Drawing.Point(74, 44);
            this.pskZleceniaProdukcyjne.MaxLength = 20;
            this.pskZleceniaProdukcyjne.Name = "pskZleceniaProdukcyjne";
            this.pskZleceniaProdukcyjne.NullText = null;
            this.pskZleceniaProdukcyjne.PlikDLL = "GarmeTor.dll";
            this.pskZleceniaProdukcyjne.Size = new System.Drawing.Size(460, 20);
            this.pskZleceniaProdukcyjne.StosunekDlugosci = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.pskZleceniaProdukcyjne.StronaBledow = Infra.Formy.StronaWyswietlania.Prawa;
            this.pskZleceniaProdukcyjne.StronaOpisu = Infra.Formy.StronaWyswietlania.Prawa;
            this.pskZleceniaProdukcyjne.TabIndex = 3;
            this.pskZleceniaProdukcyjne.Wartosc = null;
            this.pskZleceniaProdukcyjne.Wymagane = false;
            this.pskZleceniaProdukcyjne.OnSzukajClick += new Infra.Formy.Szukaj(this.pskZleceniaProdukcyjne_OnSzukajClick);
            this.pskZleceniaProdukcyjne.OnTextChange += new Infra.Formy.TextChange(this.pskZleceniaProdukcyjne_OnTextChange);
            this.pskZleceniaProdukcyjne._CustomValidation += new Infra.Formy.ValidateControl(this.pskZleceniaProdukcyjne__CustomValidation);
            // 
            // kntKontoKosztow
            // 
            this.kntKontoKosztow.AnalitykaKoncowa = "";
            this.kntKontoKosztow.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.kntKontoKosztow.Konto = "";
            this.kntKontoKosztow.KontrolkaAnalitykaKoncowa = null;
            this.kntKontoKosztow.KontrolkaSyntetyka = null;
            this.kntKontoKosztow.Ksiegowalny = false;
            this.kntKontoKosztow.Location = new System.Drawing.Point(74, 70);
            this.kntKontoKosztow.MinimumSize = new System.Drawing.Size(0, 20);
            this.kntKontoKosztow.Name = "kntKontoKosztow";
            this.kntKontoKosztow.NazwaPola = "Kwalifikacja do kosztów: Konto kosztów";
            this.kntKontoKosztow.Size = new System.Drawing.Size(460, 20);
            this.kntKontoKosztow.Status = "";
            this.kntKontoKosztow.Syntetyka = "";
            this.kntKontoKosztow.TabIndex = 5;
            this.kntKontoKosztow.TablicaKonwersji = "";
            this.kntKontoKosztow.Uprawnienia = null;
            this.kntKontoKosztow.Wymagane = false;
            this.kntKontoKosztow.WyswietlajNazwe = true;
            this.kntKontoKosztow.AnalitykaChanged += new KontrolkaKonto.KontrolkaKonto.AnalitykaEventHandler(this.kntKontoKosztow_AnalitykaChanged);
            // 
            // lblKontoKosztów
            // 
            this.lblKontoKosztów.AutoSize = true;
            this.lblKontoKosztów.Location = new System.Drawing.Point(6, 74);
            this.lblKontoKosztów.Name = "lblKontoKosztów";
            this.lblKontoKosztów.Size = new System.Drawing.Size(38, 13);
            this.lblKontoKosztów.TabIndex = 4;
            this.lblKontoKosztów.Text = "Konto:";
            // 
            // lblZlecenieProdukcyjne
            // 
            this.lblZlecenieProdukcyjne.AutoSize = true;
            this.lblZlecenieProdukcyjne.Location = new System.Drawing.Point(6, 47);
            this.lblZlecenieProdukcyjne.Name = "lblZlecenieProdukcyjne";
            this.lblZlecenieProdukcyjne.Size = new System.Drawing.Size(51, 13);
            this.lblZlecenieProdukcyjne.TabIndex = 2;
            this.lblZlecenieProdukcyjne.Text = "Zlecenie:";
            // 
            // lblStanowiskoKosztow
            // 
            this.lblStanowiskoKosztow.AutoSize = true;
            this.lblStanowiskoKosztow.Location = new System.Drawing.Point(6, 20);
            this.lblStanowiskoKosztow.Name = "lblStanowiskoKosztow";
            this.lblStanowiskoKosztow.Size = new System.Drawing.Size(62, 13);
            this.lblStanowiskoKosztow.TabIndex = 0;
            this.lblStanowiskoKosztow.Text = "St kosztów:";
            // 
            // GrbWczytajKontoZlecenie
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Name = "GrbWczytajKontoZlecenie";
            this.Size = new System.Drawing.Size(559, 122);
            this.Load += new System.EventHandler(this.GrbWczytajKontoZlecenie_Load);
            this.EnabledChanged += new System.EventHandler(this.GrbWczytajKontoZlecenie_EnabledChanged);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

	}
}
