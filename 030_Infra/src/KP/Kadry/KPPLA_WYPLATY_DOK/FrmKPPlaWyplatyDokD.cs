/*
 * Collects the settings for a new payroll document (date, template, journal symbol, two options
 * and a certificate purpose) and then creates, saves and records that document. The constructor
 * copies defaults from the controller, reads the stored journal symbol, fills the template list
 * and prepares the template environment. btnOK_Click saves the journal symbol if none is stored,
 * writes the form values back to the controller and calls TworzBezFormatki. TworzBezFormatki finds
 * the contract, numbers the document, fills its markers and saves it. Pokaz shows the form modally
 * and returns ret, which is non-null only after a save succeeded.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1Input;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.KP;
using Infra.KP.Dziedzinowa;
using Infra.KP.Kadry.KPDOKPRAC;
using Infra.Standardy;
using Infra.GarmeTor;
using Infra.GarmeTor.XKP.Dziedzinowa;
using SyvaTia;

namespace Infra.KP.Kadry.KPPLA_WYPLATY_DOK
{
    // Infra.Dokumenty and Infra.XOkresy (namespaces) hide SyvaTia's Dokumenty/Wzorce and GarmeTor's XOkresy.
    using Dokumenty = SyvaTia.Dokumenty;
    using Wzorce = SyvaTia.Wzorce;
    public partial class FrmKPPlaWyplatyDokD : Form
    {
        Uprawnienia upr;
        private CntrlKPPLAWYPLATYDOK cntrl;
        int nrEwid;
        string typDok;
        string kodUmowy;
        /// <summary>
        /// Result handed back by Pokaz and TworzBezFormatki; it is reset to null whenever creating
        /// or storing the document fails.
        /// </summary>
        KPDokPrac ret = null;
        string wzorDok;
        private InfraFormExtender infraFormExtender1;
        KPParGlob parametr;
        DateTime? dataDok = DateTime.Now;
        /// <summary>
        /// Dialog variant: no preselected template, and the form extender is added.
        /// </summary>
        public FrmKPPlaWyplatyDokD(Uprawnienia upr, CntrlKPPLAWYPLATYDOK cntrl)
            : this(upr, cntrl, null, true)
        {            
        }
        /// <summary>
        /// Konstruktor dla funkcjonalności Generator zaświadczeń / Zaświadczenia Asystent
        /// </summary>
        public FrmKPPlaWyplatyDokD(Uprawnienia upr, CntrlKPPLAWYPLATYDOK cntrl, string wzorDok, bool dodacInfraFormExtendera)
        {
            InitializeComponent();
            if (dodacInfraFormExtendera) {
                DodajInfraFormExtender();
            }
            this.upr = upr;
            this.cntrl = cntrl;
            this.nrEwid = cntrl.nrEwid;
            this.typDok = cntrl.typDok;
            this.wzorDok = wzorDok;           
            // Reads .Value, so cntrl.dataDok must already be set or construction throws.
            dtpDataDok.Value = cntrl.dataDok.Value;
            cbObliczSrednie.Checked = cntrl.obliczSrednieWynagrodzenie;
            cbTylkoSkladkiZUS.Checked = cntrl.tylkoUmowyZeSkladkami;

            try
            {
                // Lookup errors are swallowed; parametr then stays null, the symbol field becomes
                // editable, and btnOK_Click creates the parameter.
                parametr = KPParGlob.DajObiekt(0, "GFDZIENNIK_PL");
            }
            catch {}
            // A stored, non-empty symbol locks the field, so every document uses that symbol.
            if (parametr != null && parametr.tekstParam.Length > 0)
            {
                txtSymbolDziennika.Text = parametr.tekstParam;
                txtSymbolDziennika.ReadOnly=true;
            }
            else
            {
                txtSymbolDziennika.Text = "";
                txtSymbolDziennika.ReadOnly = false;
            }

            UstawCmbWzorDok();

            XParGlob parGlob = XParGlob.DajObiekt(CntrlXOkresy.okresFirmy.okresO, "10ConStr"); // Standardowy parametr winien występowac dla okresu O (pobierany z OkFirm na oknie programu).
            if (parGlob == null)
            {
                OknaDialogowe.ErrorSzablon("Proszę zainstalować parametry domyślne systemu INFRA");
            }
            else
            {
                Start.UstawSrodowisko(parGlob.tekstParam, Application.StartupPath);
            }
            // Called last, after all controls have been filled.
            if (dodacInfraFormExtendera) {
                infraFormExtender1.ExtendForm();
            }
        }
        internal KPDokPrac Pokaz(System.Windows.Forms.IWin32Window oknoRodzica)
        {
            // Cancel or closing the window leaves ret null, so callers get null.
            ShowDialog(oknoRodzica);
            return ret;
        }
        /// <summary>
        /// Wywoływanie w funkcji Zaświadczenia Asystent
        /// </summary>
        internal KPDokPrac TworzBezFormatki(bool drukowac, string nazwaDrukarki, bool pokazacSplash)
        {
            KPKUPiC kadResult = null;
            // Contract lookup by register: "W" and "P" search with true, and "W" falls back to
            // false when nothing is found; "C" searches with false; any other register throws.
            // These throws happen outside the try below and reach the caller.
            if (cntrl.RejestrLP == "W" || cntrl.RejestrLP == "P")
            {
                kadResult = KPKUPiC.DajObiektDlaDatyNrEwid(true, cntrl.nrEwid, cntrl.dataDok.Value);
                if (cntrl.RejestrLP == "W" && kadResult == null)
                {
                    /* Tej umowy nie znalazlismy jako WP trch sprawdzamy C jezeli znajdziemy to drukujemy dane tej umowy */
                    kadResult = KPKUPiC.DajObiektDlaDatyNrEwid(false, cntrl.nrEwid, cntrl.dataDok.Value);
                }
            }
            else
            {
                if (cntrl.RejestrLP == "C")
                {
                    kadResult = KPKUPiC.DajObiektDlaDatyNrEwid(false, cntrl.nrEwid, cntrl.dataDok.Value); 
                }
                else throw new ArgumentException("Nieokreślony rejestr listy płac: " + cntrl.RejestrLP);
            }
            if (kadResult == null)
            {
                throw new ArgumentException("Nie odnaleziono umowy dla wybranego rejestru listy płac.");
            }

            // Only the first character of this string goes into the record.
            string typUmowyStr = kadResult.typUmowy.ToString();

            wzorDok = cmbWzorDok.SelectedValue.ToString();


            // Numer kolejny do dokumentu
            dataDok = cntrl.dataDok;
            // The sequence is per journal symbol and date. For example, symbol X and number 42
            // give X_<year>_0000000042, because PadLeft(10, '0') widens 42 to ten digits.
            int nrKolejny = KPDokPrac.DajNastepnyNumer(txtSymbolDziennika.Text, (DateTime)dataDok);
            string symKardTmp = txtSymbolDziennika.Text + "_" + ((DateTime)dataDok).Year.ToString() + "_" + nrKolejny.ToString().PadLeft(10, '0');
            // Built before the document is filled because the KPU and KPC marker passes receive
            // it. It is written to the database only by Dopisz further down.
            ret = new KPDokPrac(typDok, cmbWzorDok.SelectedValue.ToString(), symKardTmp,
                typUmowyStr[0], nrEwid, kadResult.nrUmowy, 
                ((DateTime)dataDok).Year, txtSymbolDziennika.Text, nrKolejny, dataDok.Value, DateTime.Now,
                null, null, null, null, null, false, "", tbCelZaswiadczenia.Text.Length > 0 ? "Cel wydania:" + tbCelZaswiadczenia.Text : "", 
                "Zaświadczenie", upr.Login, DateTime.Now);
            // Any failure from here on is shown to the user and returns null without rethrowing,
            // so btnOK_Click still closes the form.
            try
            {
                string wzorDokPelna = "";
                // The template is resolved from category, document type and the code chosen in the
                // combo.
                wzorDokPelna = Wzorce.DajDokument(cntrl.DajKategorie(), typDok, wzorDok);
                Druk doc1 = new Druk(wzorDokPelna);
                CntrlKPDOKPRAC cntrlDokPrac = new CntrlKPDOKPRAC(upr, cntrl.nrEwid, kadResult.typUmowy, kadResult.nrUmowy, cntrl.typDok, cntrl.dataDok.Value, cntrl.DajKategorie(), cntrl.sySlow, cntrl.RejestrLP);
                // Each marker pass fills its own group of fields in doc1; all passes must run
                // before the save.
                cntrlDokPrac.KPZnaczniki_XOSOB(doc1, dtpDataDok.Value);
                cntrlDokPrac.KPZnaczniki_KPU(doc1, dtpDataDok.Value, ret);
                cntrlDokPrac.KPZnaczniki_KPO(doc1);
                cntrlDokPrac.KPZnaczniki_KPK(doc1);
                cntrlDokPrac.KPZnaczniki_KPC(doc1, dtpDataDok.Value, ret);
                cntrlDokPrac.KPZnaczniki_XFC(doc1);
                cntrlDokPrac.KPZnaczniki_ROZNE(doc1, dtpDataDok.Value, typDok, wzorDokPelna, symKardTmp);
                cntrl.KPZnaczniki_Zaswiadczenie(doc1, tbCelZaswiadczenia.Text);

                // These are set on the Druk type rather than on doc1, so they stay in effect for
                // later documents. They must be set before the save call.
                Druk.PokazDokument = false;
                Druk.Zapamietaj = true;
                Druk.TylkoOdczyt = true;
                Druk.ZapamietajDokumentJako = symKardTmp;
                Druk.PokazacSplash = pokazacSplash;

                Dokumenty.SetKategoria(cntrl.DajKategorie());
                Dokumenty.SetTyp(typDok);

                // A named printer skips the printer prompt; without one, the user is asked.
                if (!String.IsNullOrEmpty(nazwaDrukarki))
                {
                    Druk.WyborDrukarki = false;
                    var oUstawienia = new UstawieniaDrukowaniaWorda()
                    {
                        Printer = nazwaDrukarki
                    };
                    Druk.UstawieniaDrukowania = oUstawienia;
                }
                else
                {
                    Druk.WyborDrukarki = true;  // domyslnie pytanie o drukarke
                }
                /* Drukowanie indywidualnie na liscie */
                if (drukowac)
                {
                    // Either path saves the file that ZapiszDokument then reads by
                    // NazwaDokumentyDoZapisuNaDysk.
                    doc1.DrukujIZapiszBezEdycji();
                }
                else
                {
                    doc1.ZapiszBezEdycji();
                }
                
                /* WYSYLANIE dokumentu do bazy danych */
                if (Dokumenty.ZapiszDokument(symKardTmp, doc1.NazwaDokumentyDoZapisuNaDysk))
                {
                    // The record is added only after the file has been stored under the same
                    // symbol.
                    ret.Dopisz();
                }
                else
                {
                    ret = null;
                }
            }
            catch (Exception e)
            {
                OknaDialogowe.DodawanieNiePowiodloSie(this, e);
                ret = null;
            }
            return ret;
        }

        /// <summary>
        /// Created in components, so the form's Dispose also disposes it. It sits in the bottom
        /// panel next to the buttons.
        /// </summary>
        private void DodajInfraFormExtender() {
            this.infraFormExtender1 = new InfraFormExtender(this.components);
            this.panel1.Controls.Add(this.infraFormExtender1);
            this.infraFormExtender1.Location = new System.Drawing.Point(3, 9);
            this.infraFormExtender1.Name = "infraFormExtender1";
            this.infraFormExtender1.Size = new System.Drawing.Size(446, 16);
            this.infraFormExtender1.SupressKeyEvents = false;
            this.infraFormExtender1.TabIndex = 2;
        }
        private void UstawCmbWzorDok()
        {
            // Cleared first so that reloading after a search does not duplicate rows in the list
            // bound through bdsWzorce.
            ds.Wzorce.Clear();
            try
            {
                XParGlob parGlob = XParGlob.DajObiekt(CntrlXOkresy.okresFirmy.okresO, "10ConStr"); // Standardowy parametr winien występowac dla okresu O (pobierany z OkFirm na oknie programu).
                if (parGlob == null)
                {
                    OknaDialogowe.ErrorSzablon("Proszę zainstalować parametry domyślne systemu INFRA");
                }
                else
                {
                    Start.UstawSrodowisko(parGlob.tekstParam, Application.StartupPath);
                }
                // Fills ds.Wzorce for the current category and document type; the combo shows Opis
                // and returns Symbol.
                Wzorce.DajWszystkoKategoriaTyp(ds, cntrl.DajKategorie(), typDok);
            }
            catch (Exception ex)
            {
                OknaDialogowe.ErrorSzablon("Wystąpił błąd przy pobieraniu wzorców dokumentów: " + ex.Message, "Błąd", ex);
            }
            // Clears errors on the required combo, which a reload can flag.
            cmbWzorDok._ClearErrors();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Writes the parameter only when it is missing or empty. When a stored symbol exists
            // the field is read-only, so nothing needs saving.
            if (parametr == null || parametr.tekstParam.Length == 0)
            {
                if (parametr == null)
                {
                    parametr = new KPParGlob(0,
                        "GFDZIENNIK_PL", 'C',
                        "Symbol dziennika pism działu PŁAC", "GFDOKP", "Dokumenty działu PŁAC", txtSymbolDziennika.Text, "", 
                        "", "", true, upr.Login, DateTime.Now);
                    parametr.Dopisz();
                }
                else
                {
                    parametr.tekstParam = txtSymbolDziennika.Text;
                    parametr.Modyfikuj();
                }
            }
            // Must run before TworzBezFormatki, which takes the document date from cntrl.dataDok.
            cntrl.dataDok = dtpDataDok.Value;
            cntrl.obliczSrednieWynagrodzenie = cbObliczSrednie.Checked;
            cntrl.tylkoUmowyZeSkladkami = cbTylkoSkladkiZUS.Checked;
            cntrl.celZaswiadczenia = tbCelZaswiadczenia.Text;
            try
            {
                // Exceptions from the contract lookup land in the catch below and keep the form
                // open for another attempt.
                TworzBezFormatki(false, null, true);
                Close();
            }
            catch (Exception ex)
            {
                OknaDialogowe.ErrorSzablon("Wystąpił błąd przy tworzeniu dokumentu: " + ex.Message, "Błąd", ex);
            }

        }

        private void cmbTypDok_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The combo is reloaded after the search so that a template chosen or added there is
        /// present before it is selected. All exceptions are ignored.
        /// </summary>
        private void cmbWzorDok_BtnSzukajClick(object sender, EventArgs e)
        {
            try
            {
                WzorceCntrl wzorceCntrl = new WzorceCntrl();
                Wzorce.SetTyp(typDok);
                Wzorce.SetKategoria(cntrl.DajKategorie());
                string wybranyWzor = wzorceCntrl.Szukaj(this);
                UstawCmbWzorDok();
                cmbWzorDok.SelectedValue = wybranyWzor;
                cmbWzorDok._ClearErrors();
            }
            catch
            {
            }
        }

        private void btnAnuluj_Click(object sender, EventArgs e)
        {
            // Cancelling clears the controller's payout data; ret stays null.
            cntrl.dsWyplaty = null;
            Close();
        }
    }
}
