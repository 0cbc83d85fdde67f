/*
 * A modal dialog for adding or editing one XSlObiektyDekretacjiKP record: a key code, two summing
 * flags, the WN and MA accounts (or a WN account pattern when the cost distributor box is ticked)
 * and an FK register symbol. Callers use Dopisz or Modyfikuj, which show the form and return ret,
 * the saved entity or null. The Load handler reads the global parameters "ProgFK" and "GFCzyFKSQL"
 * to decide whether the account group is usable, which account editor is active and whether the
 * register symbol is shown and required. btnOK_Click builds a fresh entity from the controls,
 * writes it and then calls cntrl.KPFK_Schematy_Dopisz. Modyfikuj must set modyfikacja and
 * modyfikowany1 before ShowDialog, because Load reads both.
 */
using System;
using System.Windows.Forms;
using Infra.Standardy;
using Infra.Formy;
using Infra.Bezpieczenstwo;
using Infra.Komunikaty;
using Infra.GarmeTor;
using Infra.NFK.Rejestry;
using Infra.GarmeTor.XKPSlowniki;
using Infra.GarmeTor.XKPSlowniki;
using Infra.GarmeTor.XKP.Dziedzinowa;
using Infra.NFK;
using Infra.GarmeTor.XKPSlowniki;
using Infra.NFK.Rejestry;
using Infra.GarmeTor.XKP.Dziedzinowa;
using Infra.GarmeTor;
using Infra.GarmeTor.XKP.Dziedzinowa;
using Infra.GarmeTor;
using Infra.GarmeTor.XKP.Dziedzinowa;
using Infra.GarmeTor.XKP.Dziedzinowa;
using Infra.KP.Properties;

namespace Infra.KP.Kadry.KP_FK_Obiekty_Dekretacji
{
    public partial class FrmKP_FK_Obiekty_DekretacjiKPDM : Form
    {
        /// <summary>
        /// Supplies OkresO and RejestrLP for every saved record and for numbering, and receives the
        /// KPFK_Schematy_Dopisz call after each successful save.
        /// </summary>
        CntrlKP_FK_Obiekty_Dekretacji cntrl;
        private Uprawnienia upr;
        /// <summary>
        /// Result handed back by Dopisz and Modyfikuj: the saved entity on success, null after
        /// Anuluj or a failed save, and still null if the form is closed any other way.
        /// </summary>
        object ret;
        /// <summary>
        /// True only after Modyfikuj. It makes btnOK call Modyfikuj instead of Dopisz, and it lets
        /// Load refill fields from modyfikowany1.
        /// </summary>
        bool modyfikacja = false;
        /// <summary>
        /// The record being edited. It stays null in add mode, so Load dereferences it only when
        /// modyfikacja is true.
        /// </summary>
        XSlObiektyDekretacjiKP modyfikowany1 = null;

        private string rodzajWykazu = "";

        public FrmKP_FK_Obiekty_DekretacjiKPDM(CntrlKP_FK_Obiekty_Dekretacji cntrl, Uprawnienia upr, string rodzajWykazu = "")
        {
            InitializeComponent();
            this.cntrl = cntrl;
            this.upr = upr;
            this.rodzajWykazu = rodzajWykazu;
        }

        /// <summary>
        /// Routes the WN account to whichever editor is live: the enabled plain text box wins,
        /// otherwise the chart-of-accounts control. With grbKonta disabled, the getter returns ""
        /// and the setter drops the value. For example, when GFCzyFKSQL is off, every saved record
        /// gets an empty WN account.
        /// </summary>
        private string KontoWN
        {
            get
            {
                if (grbKonta.Enabled)
                {
                    if (txtKontoWN.Enabled)
                    {
                        return txtKontoWN.Text;
                    }
                    else
                    {
                        return kntKontoWN.Konto;
                    }
                }
                else
                {
                    return "";
                }
            }
            set
            {
                if (grbKonta.Enabled)
                {
                    if (txtKontoWN.Enabled)
                    {
                        txtKontoWN.Text = value;
                    }
                    else
                    {
                        kntKontoWN.Konto = value;
                    }

                }
            }
        }

        /// <summary>
        /// Same routing as KontoWN, but for the MA editors.
        /// </summary>
        private string KontoMA
        {
            get
            {
                if (grbKonta.Enabled)
                {
                    if (txtKontoMA.Enabled)
                    {
                        return txtKontoMA.Text;
                    }
                    else
                    {
                        return kntKontoMA.Konto;
                    }
                }
                else
                {
                    return "";
                }
            }
            set
            {
                if (grbKonta.Enabled)
                {
                    if (txtKontoMA.Enabled)
                    {
                        txtKontoMA.Text = value;
                    }
                    else
                    {
                        kntKontoMA.Konto = value;
                    }

                }
            }
        }

        /// <summary>
        /// Also re-run by chkRozdzielnik_CheckedChanged with a null sender. That call reapplies the
        /// enabled states but skips the refills from modyfikowany1, which are guarded by sender !=
        /// null.
        /// </summary>
        private void FrmKP_FK_Obiekty_DekretacjiDM_Load(object sender, EventArgs e)
        {
            // A ProgFK value of "1" stops both account controls from adding new accounts.
            KPParGlob glob = KPParGlob.DajObiekt(0, "ProgFK");
            if (glob != null && glob.tekstParam == "1")
            {
                kntKontoMA.BlokadaDopisywaniaKonta = true;
                kntKontoWN.BlokadaDopisywaniaKonta = true;
            }

            KPParGlob glob1 = KPParGlob.DajObiekt(0, "GFCzyFKSQL");
            // Register lookups are prefixed with the company period's okresO.
            pskSyRej.CzlonPrzed = CntrlXOkresy.okresFirmy.okresO.ToString();
            // GFCzyFKSQL counts as on for bool.TrueString, "TAK" or "T". Any other value, or a
            // missing parameter, disables the whole account group.
            if (glob1 != null && (glob1.tekstParam == bool.TrueString || glob1.tekstParam == "TAK" || glob1.tekstParam == "T"))
            {
                // Accounts can be edited only when the controller's period is the company's
                // current period. Any other period disables the group.
                if (cntrl.OkresO == CntrlXOkresy.okresFirmy.okresO)
                {
                    // Both branches disable the plain text boxes and enable the account controls,
                    // so KontoWN and KontoMA go through the chart controls. When the period has
                    // accounts, the disabled boxes also show a hint.
                    if (XTPKOpis.IleKontWOkresO() > 0)
                    {
                        kntKontoMA.Enabled = true;
                        kntKontoWN.Enabled = true;
                        txtKontoMA.Text = "Wybierz konto z planu kont";
                        txtKontoMA.Enabled = false;
                        txtKontoWN.Text = "Wybierz konto z planu kont";
                        txtKontoWN.Enabled = false;
                        // The pattern box stays usable only when the distributor box is ticked.
                        if (chkRozdzielnik.Checked == false)
                        {
                            txtWzor.Enabled = false;
                        }
                    }
                    else
                    {
                        kntKontoMA.Enabled = true;
                        kntKontoWN.Enabled = true;
                        txtKontoMA.Enabled = false;
                        txtKontoWN.Enabled = false;
                        if (chkRozdzielnik.Checked == false)
                        {
                            txtWzor.Enabled = false;
                        }
                    }
                }
                else
                {
                    grbKonta.Enabled = false;
                }
            }
            else
            {
                grbKonta.Enabled = false;
            }

            // Edit-mode refill. A distributor record restores the pattern and leaves WN empty, and
            // any other record restores WN. MA is restored in both cases. Setting
            // chkRozdzielnik.Checked raises its CheckedChanged, which disables the WN editors and
            // enables the pattern.
            if (modyfikacja == true && sender != null)
            {
                if (modyfikowany1.rozdzielnikKosztow.Value == true)
                {
                    chkRozdzielnik.Checked = true;
                    txtWzor.Text = modyfikowany1.kontoKosztowWNWzor;
                }
                else
                {
                    KontoWN = modyfikowany1.kontoFKWn;
                }
                KontoMA = modyfikowany1.kontoFKMa;
            }

            // The register symbol is visible and required only when GFCzyFKSQL is on and ProgFK is
            // missing, empty or "0". The lookup then targets Infra.NFK.FKRejestry in nfk.dll.
            // Otherwise the field is hidden, cleared and optional.
            KPParGlob glob2 = KPParGlob.DajObiekt(0, "ProgFK");
            if (glob1 != null && (glob1.tekstParam == bool.TrueString || glob1.tekstParam == "TAK" || glob1.tekstParam == "T"))
            {
                if (glob2 == null || glob2.tekstParam == "" || glob2.tekstParam == null || glob2.tekstParam == "0")
                {
                    pskSyRej.PlikDLL = "nfk.dll";
                    pskSyRej.KlasaDziedzinowa = "Infra.NFK.FKRejestry";
                    pskSyRej.Visible = true;
                    pskSyRej.Wymagane = true;
                    lblSyRej.Text = "Symbol rejestru FK";
                    lblSyRej.Visible = true;
                    if (modyfikacja == true && sender != null)
                    {
                        pskSyRej.Text = modyfikowany1.syRejestru;
                    }
                }
                else { pskSyRej.Wymagane = false; pskSyRej.Visible = false; pskSyRej.Text = ""; lblSyRej.Visible = false; }
            }
            else { pskSyRej.Wymagane = false; pskSyRej.Visible = false; pskSyRej.Text = ""; lblSyRej.Visible = false; }

            // Called last, once visibility and required flags are settled.
            infraFormExtender1.ExtendForm();
        }

        /// <summary>
        /// Appends the add-mode suffix to the title, shows the form modally and returns whatever
        /// btnOK or Anuluj left in ret.
        /// </summary>
        internal object Dopisz(IWin32Window oknoRodzica)
        {
            this.Text = this.Text + "dopisywanie";
            this.ShowDialog(oknoRodzica);
            return ret;
        }

        /// <summary>
        /// The key code is shown but locked while editing. Setting chkSumOsoby.Checked raises its
        /// handler, so the VAT rate may appear before the form opens. modyfikowany1 is assigned
        /// before ShowDialog because Load reads it.
        /// </summary>
        internal object Modyfikuj(object ent, IWin32Window oknoRodzica)
        {
            pskKodZal.Enabled = false;
            modyfikacja = true;
            this.Text = this.Text + "modyfikacja";
            var enty = (XSlObiektyDekretacjiKP)ent;
            pskKodZal.Text = enty.kodKlucza;
            this.chkSumOsoby.Checked = enty.sumujOsoby.Value;
            this.chkSumSkl.Checked = enty.sumujSkladniki.Value;
            modyfikowany1 = enty;
            this.ShowDialog(oknoRodzica);
            return ret;
        }

        /// <summary>
        /// Opens the key dictionary with the current value. The code is copied back only when a key
        /// is chosen, and a null result leaves the field as it was.
        /// </summary>
        private void pskKodZal_OnSzukajClick(object sender, EventArgs args)
        {
            var w = CtrlKPKlZal.DajUchwyt(upr)
            .WywolanieSlKlZalPomocZPelnaObsluga((KPSlKlZal)pskKodZal.Wartosc, this);
            if (w != null)
            {
                pskKodZal.Text = w.kodKlucza;
            }
        }

        /// <summary>
        /// Cancelling leaves ret null, so the caller sees nothing saved.
        /// </summary>
        private void btnAnuluj_Click(object sender, EventArgs e)
        {
            ret = null;
            this.Close();
        }

        /// <summary>
        /// Nothing is saved unless every control passes InfraFormExtender.Validate.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (InfraFormExtender.Validate(this))
            {
                // sy is taken from the register field under the same conditions in which Load
                // shows it. Otherwise it stays "".
                string sy = "";
                KPParGlob glob1 = KPParGlob.DajObiekt(0, "GFCzyFKSQL");
                KPParGlob glob2 = KPParGlob.DajObiekt(0, "ProgFK");
                if (glob1 != null && (glob1.tekstParam == bool.TrueString || glob1.tekstParam == "TAK" || glob1.tekstParam == "T"))
                {
                    if (glob2 == null || glob2.tekstParam == "" || glob2.tekstParam == null || glob2.tekstParam == "0")
                    {
                        sy = pskSyRej.Text;
                    }
                }
                if (glob1 != null && (glob1.tekstParam == bool.TrueString || glob1.tekstParam == "TAK" || glob1.tekstParam == "T"))
                {
                    if (glob2 != null && glob2.tekstParam == "4")
                    {
                        var stVat = pskStawkaVAT.Text;
                    }
                }
                // In add mode, the next number comes from DajNrkolejny for the controller's period
                // and register. In edit mode the original nrKolejny and syZak are kept, and every
                // other field comes from the controls.
                if (modyfikacja == false)
                {
                    int NrKolejny = XSlObiektyDekretacjiKP.DajNrkolejny(cntrl.OkresO, cntrl.RejestrLP);
                    XSlObiektyDekretacjiKP ent = new XSlObiektyDekretacjiKP(cntrl.OkresO, cntrl.RejestrLP, NrKolejny, pskKodZal.Text, chkSumSkl.Checked, chkSumOsoby.Checked,
                                                                           "", KontoWN, KontoMA, false, "", sy,
                                                                           upr.Login, DateTime.Now);
                    // A distributor record stores the pattern in place of a WN account, so
                    // kontoFKWn is blanked even if KontoWN returned text.
                    if (chkRozdzielnik.Checked)
                    {
                        ent.kontoFKWn = "";
                        ent.rozdzielnikKosztow = true;
                        ent.kontoKosztowWNWzor = txtWzor.Text;
                    }
                    // Both the write and KPFK_Schematy_Dopisz run inside the try. An exception
                    // from either keeps the dialog open with ret null and shows the add-failed
                    // message.
                    try
                    {
                        ent.Dopisz();
                        cntrl.KPFK_Schematy_Dopisz();
                        ret = ent;
                        this.Close();
                    }
                    catch (Exception ee)
                    {
                        ret = null;
                        OknaDialogowe.DodawanieNiePowiodloSie(this, ee);
                    }
                }
                else
                {
                    // Rebuilt from the controls rather than changing modyfikowany1, so the
                    // original object is left untouched if the write throws.
                    XSlObiektyDekretacjiKP ent = new XSlObiektyDekretacjiKP(cntrl.OkresO, cntrl.RejestrLP, modyfikowany1.nrKolejny, pskKodZal.Text, chkSumSkl.Checked, chkSumOsoby.Checked,
                                                                           modyfikowany1.syZak, KontoWN, KontoMA, false, "", sy,
                                                                           upr.Login, DateTime.Now);
                    if (chkRozdzielnik.Checked)
                    {
                        ent.kontoFKWn = "";
                        ent.rozdzielnikKosztow = true;
                        ent.kontoKosztowWNWzor = txtWzor.Text;
                    }
                    // Same sequence as in add mode, but it uses Modyfikuj and the edit-failed
                    // message.
                    try
                    {
                        ent.Modyfikuj();
                        cntrl.KPFK_Schematy_Dopisz();
                        ret = ent;
                        this.Close();
                    }
                    catch (Exception ee)
                    {
                        ret = null;
                        OknaDialogowe.ModyfikacjaNiePowiodlaSie(this, ee);
                    }
                }
            }
        }

        /// <summary>
        /// Clears any custom error, so this hook never blocks validation of the key code.
        /// </summary>
        private void pskKodZal__CustomValidation(object sender, CustomValidationEventArgs e)
        {
            e.CriticalError = false;
            e.ErrorMessage = "";
        }

        /// <summary>
        /// Ticking empties, disables and un-requires both WN editors. It enables the pattern and
        /// makes it required, and points the key field at KPSlKlZal with MaxLength 8. Unticking
        /// clears and disables the pattern, then re-runs Load with a null sender to restore the
        /// account editors without refilling from modyfikowany1.
        /// </summary>
        private void chkRozdzielnik_CheckedChanged(object sender, EventArgs e)
        {
            if (chkRozdzielnik.Checked == true)
            {
                kntKontoWN.Text = "";
                txtKontoWN.Text = "";
                kntKontoWN.Wymagane = false;
                kntKontoWN._ClearErrors();
                kntKontoWN.Enabled = false;
                txtKontoWN.Enabled = false;
                txtWzor.Enabled = true;
                txtWzor._PoleWymagane = true;
                txtWzor._ClearErrors();

                pskKodZal.KlasaDziedzinowa = "Infra.GarmeTor.XKPSlowniki.KPSlKlZal";
                lblKod.Text = "Klucz zaliczania";
                pskKodZal._NazwaPola = "Klucz zaliczania";
                pskKodZal.MaxLength = 8;
            }
            else
            {
                txtWzor.Text = "";
                txtWzor.Enabled = false;
                txtWzor._PoleWymagane = false;
                txtWzor._ClearErrors();
                FrmKP_FK_Obiekty_DekretacjiDM_Load(null, null);
            }
        }

        /// <summary>
        /// The VAT rate appears and becomes required only when the box is ticked and ProgFK is "4".
        /// Unticking always hides, clears and un-requires it, while ticking under any other ProgFK
        /// value leaves it unchanged.
        /// </summary>
        private void chkSumOsoby_CheckedChanged(object sender, EventArgs e)
        {
            KPParGlob glob2 = KPParGlob.DajObiekt(0, "ProgFK");
            if (chkSumOsoby.Checked == true)
            {
                if (glob2 != null && glob2.tekstParam == "4")
                {
                    pskStawkaVAT.Visible = true;
                    pskStawkaVAT.Wymagane = true;
                    lblStawkaVAT.Visible = true;
                } 
            }
            else { pskStawkaVAT.Wymagane = false; pskStawkaVAT.Visible = false; pskStawkaVAT.Text = ""; lblStawkaVAT.Visible = false; }
        }

        private void chkSumSkl_CheckedChanged(object sender, EventArgs e)
        {

        }

        #region **********  RD - szukanie symbolu rejestru **********
        /// <summary>
        /// Searches registers with the "PP" argument and copies the chosen syRejestru. A null
        /// result leaves the field unchanged.
        /// </summary>
        private void pskExtra_OnSzukajClick(object sender, EventArgs args)
        {
            var w = new CntrlRejestry(upr).SzukajRdRejestru("PP", this);
            if (w != null)
            {
                pskSyRej.Text = w.syRejestru;
            }
        } 
        #endregion

        private void pskStawkaVAT_OnSzukajClick(object sender, EventArgs args)
        {

        }
    }
}
