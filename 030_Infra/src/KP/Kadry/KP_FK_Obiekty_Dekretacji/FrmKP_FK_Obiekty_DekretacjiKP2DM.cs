/*
 * A modal dialog that adds or edits one XSlObiektyDekretacjiKP2 entry. The caller builds it with a
 * controller, permissions and a list kind, then calls Dopisz or Modyfikuj. Those methods adjust
 * the controls, show the form modally and return ret. Load reads the global parameters GFCzyFKSQL
 * and ProgFK to decide whether the account fields are editable and whether pskExtra asks for an FK
 * register symbol. Checking chkSumOsoby with ProgFK "4" turns pskExtra into a VAT-rate lookup
 * instead. btnOK validates, rebuilds the entry from the controls, writes it, calls
 * cntrl.KPFK_Schematy_Dopisz and stores the entry in ret before closing; on a write failure ret is
 * null and the form stays open.
 */
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.Standardy;
using Infra.GarmeTor;
using Infra.GarmeTor.KontrolkaKonto;
using Infra.GarmeTor.XKP.Dziedzinowa;
using System;
using System.Windows.Forms;

namespace Infra.KP.Kadry.KP_FK_Obiekty_Dekretacji
{
    public partial class FrmKP_FK_Obiekty_DekretacjiKP2DM : Form
    {
        /// <summary>
        /// btnOK_Click reads rodzajWykazu[0], so saving needs a non-empty list kind even though the
        /// parameter defaults to "". Load disables chkRozdzielnik when the kind is "1".
        /// </summary>
        public FrmKP_FK_Obiekty_DekretacjiKP2DM(CntrlKP_FK_Obiekty_Dekretacji cntrl, Uprawnienia upr, string rodzajWykazu = "")
        {
            InitializeComponent();
            this.cntrl = cntrl;
            this.upr = upr;
            this.rodzajWykazu = rodzajWykazu;
        }

        /// <summary>
        /// cntrl supplies OkresO, RejestrLP, the key search and the schema refresh after saving.
        /// ret is what Dopisz and Modyfikuj hand back. Modyfikuj sets modyfikacja and modyfikowany2
        /// before the form is shown, so Load can read them.
        /// </summary>
        CntrlKP_FK_Obiekty_Dekretacji cntrl;
        Uprawnienia upr;
        object ret;
        bool modyfikacja = false;
        string rodzajWykazu = "";
        XSlObiektyDekretacjiKP2 modyfikowany2;

        /// <summary>
        /// Returns "" while the accounts group is disabled. Otherwise it reads the text box if that
        /// is enabled, else the account control. Whenever Load leaves the group enabled it disables
        /// both text boxes, so on those paths the value comes from kntKontoWN.
        /// </summary>
        private string KontoWN
        {
            get
            {
                if (grbKonta.Enabled)
                {
                    if (txtKontoWN.Enabled)
                        return txtKontoWN.Text;
                    else return kntKontoWN.Konto;
                }
                else return "";
            }
            // Writes are dropped when the accounts group is disabled, so an edited object's
            // account is not shown.
            set
            {
                if (grbKonta.Enabled)
                {
                    if (txtKontoWN.Enabled)
                        txtKontoWN.Text = value;
                    else kntKontoWN.Konto = value;
                }
            }
        }

        /// <summary>
        /// Mirrors KontoWN for the MA side, with the same dependence on grbKonta and txtKontoMA
        /// being enabled.
        /// </summary>
        private string KontoMA
        {
            get
            {
                if (grbKonta.Enabled)
                {
                    if (txtKontoMA.Enabled)
                        return txtKontoMA.Text;
                    else return kntKontoMA.Konto;
                }
                else return "";
            }
            set
            {
                if (grbKonta.Enabled)
                {
                    if (txtKontoMA.Enabled)
                        txtKontoMA.Text = value;
                    else kntKontoMA.Konto = value;
                }
            }
        }

        private void FrmKP_FK_Obiekty_DekretacjiDM_Load(object sender, EventArgs e)
        {
            // A ProgFK value of "1" sets BlokadaDopisywaniaKonta on both account controls before
            // anything else is configured.
            KPParGlob kppgSpeckon = KPParGlob.DajObiekt(0, "ProgFK");
            if (kppgSpeckon != null && kppgSpeckon.tekstParam == "1")
            {
                kntKontoMA.BlokadaDopisywaniaKonta = true;
                kntKontoWN.BlokadaDopisywaniaKonta = true;
            }
            KPParGlob fk = KPParGlob.DajObiekt(0, (string)("GFCzyFKSQL"));
            // CzlonPrzed gets the company period here whether or not the register lookup is used
            // later; the register branch sets it again.
            pskExtra.CzlonPrzed = CntrlXOkresy.okresFirmy.okresO.ToString();
            #region Konta
            if (rodzajWykazu == "1")//z listy płac
                chkRozdzielnik.Enabled = false;
            // The comparison is case-sensitive: "True", "TAK" and "T" enable accounts, but "true"
            // or "tak" fall to the else branch and disable the whole accounts group.
            if (fk != null && (fk.tekstParam == (bool.TrueString) || fk.tekstParam == "TAK" || fk.tekstParam == "T"))
            {
                // Accounts are editable only when the controller's period equals the company's
                // current period. Otherwise the group is disabled, KontoWN/KontoMA read "" and
                // their setters do nothing.
                if (cntrl.OkresO == CntrlXOkresy.okresFirmy.okresO)
                {
                    // Both branches enable the account controls and disable the text boxes. The
                    // only difference is that the placeholder text is written when
                    // XTPKOpis.IleKontWOkresO() is above zero.
                    if (XTPKOpis.IleKontWOkresO() > 0)
                    {
                        kntKontoMA.Enabled = true;
                        kntKontoWN.Enabled = true;
                        txtKontoMA.Text = "Wybierz konto z planu kont";
                        txtKontoMA.Enabled = false;
                        txtKontoWN.Text = "Wybierz konto z planu kont";
                        txtKontoWN.Enabled = false;
                        if (!chkRozdzielnik.Checked)
                            txtWzor.Enabled = false;
                    }
                    else
                    {
                        kntKontoMA.Enabled = true;
                        kntKontoWN.Enabled = true;
                        txtKontoMA.Enabled = false;
                        txtKontoWN.Enabled = false;
                        if (!chkRozdzielnik.Checked)
                            txtWzor.Enabled = false;
                    }
                }
                else grbKonta.Enabled = false;
            }
            else grbKonta.Enabled = false;

            // This must run after the enable decisions above, because the KontoWN/KontoMA setters
            // choose their target from grbKonta.Enabled and the text boxes' Enabled state.
            if (modyfikacja)
            {
                KontoWN = modyfikowany2.kontoFKWn;
                KontoMA = modyfikowany2.kontoFKMa;
            }
            #endregion Konta
            #region Rejestr
            KPParGlob progFK = KPParGlob.DajObiekt(0, (string)("ProgFK"));
            if (fk != null && (fk.tekstParam == (bool.TrueString) || fk.tekstParam == "TAK" || fk.tekstParam == "T"))
            {
                // A missing ProgFK, or one that is null, empty or "0", makes the FK register
                // symbol a required lookup. Any other value, "4" included, hides and clears
                // pskExtra here.
                if (progFK == null || progFK.tekstParam == "" || progFK.tekstParam == null || progFK.tekstParam == "0")
                {
                    pskExtra.PlikDLL = "nfk.dll";
                    pskExtra.KlasaDziedzinowa = "Infra.NFK.FKRejestry";
                    pskExtra.CzlonPrzed = CntrlXOkresy.okresFirmy.okresO.ToString();
                    pskExtra.Visible = true;
                    pskExtra.Wymagane = true;
                    lblExtraInfo.Text = "Symbol rejestru FK";
                    lblExtraInfo.Visible = true;

                    if (modyfikacja)
                        pskExtra.Text = modyfikowany2.syRejestru;
                }
                else
                {
                    pskExtra.Wymagane = false;
                    pskExtra.Visible = false;
                    pskExtra.Text = "";
                    lblExtraInfo.Visible = false;
                }
            }
            else
            {
                pskExtra.Wymagane = false;
                pskExtra.Visible = false;
                pskExtra.Text = "";
                lblExtraInfo.Visible = false;
            }
            // With ProgFK "4" an entry summed by persons shows its VAT rate again, as
            // chkSumOsoby_CheckedChanged set it up before Load hid it.
            if (progFK != null && progFK.tekstParam == "4" && chkSumOsoby.Checked)
            {
                chkSumOsoby_CheckedChanged(chkSumOsoby, EventArgs.Empty);
                if (modyfikacja)
                    pskExtra.Text = modyfikowany2.syRejestru;
            }
            #endregion Rejestr
            // ExtendForm is called last, once every visibility and required flag has been set.
            infraFormExtender1.ExtendForm();
        }

        /// <summary>
        /// Switches the key lookup from the designer's KPSlKlZal (max 7) to pay components (max 8)
        /// and relabels it. It also disables chkSumSkl and appends the mode to the title. Returns
        /// the new entry, or null after cancel.
        /// </summary>
        internal object Dopisz(IWin32Window oknoRodzica)
        {
            Text += "dopisywanie";
            pskKodZal.KlasaDziedzinowa = "Infra.GarmeTor.XSlSkPl";
            pskKodZal.MaxLength = 8;
            chkSumSkl.Enabled = false;
            lblKod.Text = "Kod składnika";
            pskKodZal._NazwaPola = "Kod składnika";

            this.ShowDialog(oknoRodzica);
            return ret;
        }

        /// <summary>
        /// pskKodZal is disabled so the key cannot change during an edit. When rozdzielnikKosztow
        /// is true, the code is loaded into the designer's KPSlKlZal lookup. Otherwise it goes into
        /// a pay-component lookup configured as in Dopisz.
        /// </summary>
        internal object Modyfikuj(object ent, IWin32Window oknoRodzica)
        {
            pskKodZal.Enabled = false;
            modyfikacja = true;
            Text += "modyfikacja";
            XSlObiektyDekretacjiKP2 doModyfikacji = (XSlObiektyDekretacjiKP2)ent;
            if (doModyfikacji.rozdzielnikKosztow.Value == true)
            {
                pskKodZal.Text = doModyfikacji.kodSkPl;
            }
            else
            {
                pskKodZal.KlasaDziedzinowa = "Infra.GarmeTor.XSlSkPl";
                lblKod.Text = "Kod składnika";
                pskKodZal._NazwaPola = "Kod składnika";
                pskKodZal.MaxLength = 8;
                pskKodZal.Text = doModyfikacji.kodSkPl;
            }
            // Setting Checked here already runs chkSumOsoby_CheckedChanged before ShowDialog. Load
            // then hides pskExtra and shows it again for ProgFK "4".
            chkSumOsoby.Checked = doModyfikacji.sumujOsoby.Value;
            chkSumSkl.Enabled = false;

            modyfikowany2 = doModyfikacji;

            this.ShowDialog(oknoRodzica);
            return ret;
        }

        /// <summary>
        /// Opens the pay-component help for the company period, seeded with the current Wartosc. A
        /// null result leaves the field as it was.
        /// </summary>
        private void pskKodZal_OnSzukajClick(object sender, EventArgs args)
        {
            XSlSkPl ent;
            ent = CtrlXSlSkPl.DajUchwyt(upr).WywolanieSlSkPlPomocZPelnaObsluga(CntrlXOkresy.okresFirmy.okresO, null, (XSlSkPl)pskKodZal.Wartosc, this);
            if (ent != null)
            {
                pskKodZal.Text = ent.kodSkl;
            }
        }

        /// <summary>
        /// Leaves ret null, so Dopisz or Modyfikuj return null after the dialog closes.
        /// </summary>
        private void btnAnuluj_Click(object sender, EventArgs e)
        {
            ret = null;
            Close();
        }

        /// <summary>
        /// Nothing is built or written unless InfraFormExtender.Validate accepts the form.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (InfraFormExtender.Validate(this))
            {
                string extra = "";
                // Repeats the Load conditions so the register symbol is saved only when it was
                // shown; the VAT rate is saved when sum persons shows it; otherwise extra stays "".
                KPParGlob fk = KPParGlob.DajObiekt(0, (string)("GFCzyFKSQL"));
                KPParGlob progFK = KPParGlob.DajObiekt(0, (string)("ProgFK"));
                if (fk != null && (fk.tekstParam == (bool.TrueString) || fk.tekstParam == "TAK" || fk.tekstParam == "T"))
                {
                    if (progFK == null || progFK.tekstParam == "" || progFK.tekstParam == null || progFK.tekstParam == "0")
                    {
                        extra = pskExtra.Text;
                    }
                }
                if (progFK != null && progFK.tekstParam == "4" && chkSumOsoby.Checked)
                    extra = pskExtra.Text;


                if (!modyfikacja)
                {
                    XSlObiektyDekretacjiKP2 nowyObiekt;
                    // The sequence number comes from period, register and the first character of
                    // rodzajWykazu, so kind "1" numbers within '1'. The key is txtKodKlucza when
                    // chkRozdzielnik is checked, otherwise pskKodZal.
                    int nrKolejny = XSlObiektyDekretacjiKP2.DajNrkolejny(cntrl.OkresO, cntrl.RejestrLP, rodzajWykazu[0]);
                    nowyObiekt = new XSlObiektyDekretacjiKP2(cntrl.OkresO, cntrl.RejestrLP, rodzajWykazu[0], nrKolejny, chkRozdzielnik.Checked ? txtKodKlucza.Text : pskKodZal.Text, chkSumOsoby.Checked, "", KontoWN, KontoMA, false, "", extra, upr.Login, DateTime.Now);
                    try
                    {
                        // The entry is written first and then the schemas are refreshed. If either
                        // call throws, ret is reset, an error dialog is shown and the form stays
                        // open for another attempt.
                        nowyObiekt.Dopisz();
                        cntrl.KPFK_Schematy_Dopisz();

                        ret = nowyObiekt;
                        Close();
                    }
                    catch (Exception ex)
                    {
                        ret = null;
                        OknaDialogowe.DodawanieNiePowiodloSie(this, ex);
                    }
                }
                else
                {
                    XSlObiektyDekretacjiKP2 modyfikowanyObiekt;
                    // nrKolejny and syZak, and the accounts while the accounts group is disabled,
                    // are carried over from the edited object so the update targets the same row
                    // and keeps its values; all other fields are rebuilt from the controls.
                    modyfikowanyObiekt = new XSlObiektyDekretacjiKP2(cntrl.OkresO, cntrl.RejestrLP, rodzajWykazu[0], modyfikowany2.nrKolejny, chkRozdzielnik.Checked ? txtKodKlucza.Text : pskKodZal.Text, chkSumOsoby.Checked, modyfikowany2.syZak, grbKonta.Enabled ? KontoWN : modyfikowany2.kontoFKWn, grbKonta.Enabled ? KontoMA : modyfikowany2.kontoFKMa, false, "", extra, upr.Login, DateTime.Now);
                    try
                    {
                        // Same order and failure handling as adding, but the row is updated
                        // through Modyfikuj.
                        modyfikowanyObiekt.Modyfikuj();
                        cntrl.KPFK_Schematy_Dopisz();

                        ret = modyfikowanyObiekt;
                        Close();
                    }
                    catch (Exception ex)
                    {
                        ret = null;
                        OknaDialogowe.ModyfikacjaNiePowiodlaSie(this, ex);
                    }
                }
            }
        }

        /// <summary>
        /// Clearing both fields on every call means this custom check never reports an error for
        /// pskKodZal.
        /// </summary>
        private void pskKodZal__CustomValidation(object sender, CustomValidationEventArgs e)
        {
            e.CriticalError = false;
            e.ErrorMessage = "";
        }

        /// <summary>
        /// Checked hides the pay-component lookup and shows the read-only key box with its F5
        /// button. Unchecked clears and disables the WN account controls, makes txtWzor required
        /// and restores the required pay-component lookup. After unchecking, KontoWN reads
        /// kntKontoWN.Konto, because txtKontoWN is disabled.
        /// </summary>
        private void chkRozdzielnik_CheckedChanged(object sender, EventArgs e)
        {
            if (chkRozdzielnik.Checked)
            {
                txtWzor.Text = "";
                txtWzor.Enabled = false;
                txtWzor._PoleWymagane = false;
                txtWzor._ClearErrors();
                lblKod.Text = "Kod klucza";
                pskKodZal.Visible = false;
                pskKodZal.Wymagane = false;
                pskKodZal.Text = ""; ;
                pskKodZal._ClearErrors();
                txtKodKlucza.Visible = true;
                btnSearchKodKlucza.Visible = true;
            }
            else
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

                pskKodZal.KlasaDziedzinowa = "Infra.GarmeTor.XSlSkPl";
                pskKodZal.PlikDLL = "GarmeTor.dll";
                lblKod.Text = "Kod składnika";
                pskKodZal._NazwaPola = "Kod składnika";
                pskKodZal.MaxLength = 8;
                pskKodZal.Text = "";
                pskKodZal.Wymagane = true;
                pskKodZal.Visible = true;

                txtKodKlucza.Visible = false;
                btnSearchKodKlucza.Visible = false;
                pskKodZal._ClearErrors();
            }
        }

        /// <summary>
        /// Uses the same pskExtra control and label as the register symbol.
        /// </summary>
        private void chkSumOsoby_CheckedChanged(object sender, EventArgs e)
        {
            KPParGlob progFK = KPParGlob.DajObiekt(0, "ProgFK");
            if (chkSumOsoby.Checked)
            {
                // The VAT-rate lookup replaces the register symbol in the same pskExtra control
                // only when ProgFK is "4"; unchecking hides and clears pskExtra only in that case.
                if (progFK != null && progFK.tekstParam == "4")
                {
                    pskExtra.PlikDLL = "GarmeTor.dll";
                    pskExtra.KlasaDziedzinowa = "Infra.GarmeTor.XTabVat";
                    pskExtra.Visible = true;
                    pskExtra.Wymagane = true;
                    lblExtraInfo.Text = "Stawka VAT";
                    lblExtraInfo.Visible = true;
                }
            }
            else if (progFK != null && progFK.tekstParam == "4")
            {
                pskExtra.Wymagane = false;
                pskExtra.Visible = false;
                pskExtra.Text = "";
                lblExtraInfo.Visible = false;
            }
        }

        private void chkSumSkl_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void pskExtra_OnSzukajClick(object sender, EventArgs args)
        {
            // When sum persons switched pskExtra to the VAT-rate lookup, the VAT table is searched;
            // otherwise only registers of kind "PP" are offered. Pressing cancel leaves the text
            // unchanged.
            if (pskExtra.KlasaDziedzinowa == "Infra.GarmeTor.XTabVat")
            {
                // The chosen rate's pozVat becomes the text; a null result keeps the current
                // value.
                XTabVat stawka = CntrlXTabVat.DajUchwyt(upr).Szukaj(this);
                if (stawka != null)
                {
                    pskExtra.Text = stawka.pozVat;
                }
                return;
            }
            Infra.NFK.FKRejestry ent;
            ent = new Infra.NFK.Rejestry.CntrlRejestry(upr).SzukajRdRejestru("PP", this);
            if (ent != null)
            {
                pskExtra.Text = ent.syRejestru;
            }
        }

        /// <summary>
        /// F5 in the read-only key box runs the same search as the button. The handler ignores its
        /// null arguments.
        /// </summary>
        private void txtKodKlucza_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5)
            {
                btnSearchKodKlucza_Click(null, null);
            }
        }

        /// <summary>
        /// Because txtKodKlucza is read-only, this search is the only place in this form that fills
        /// it; a null result keeps the current key.
        /// </summary>
        private void btnSearchKodKlucza_Click(object sender, EventArgs e)
        {
            XSlObiektyDekretacjiKP ent = cntrl.Szukaj(this);
            if (ent != null)
            {
                txtKodKlucza.Text = ent.kodKlucza;
            }
        }
    }
}
