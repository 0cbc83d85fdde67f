/*
 * A modal dialog for entering or editing one person's civil-law contract: a contract kind from a
 * dictionary, a start and end date, a subject, payment terms and an optional own number and
 * signing date. Picking a kind or changing either date calls CntrlUC to work out the contract
 * number, whether the person has an etat, and a status code shown in txtStatus. Zmien switches the
 * form into edit mode, fills it from an existing KPKUPiC and its details record, then shows it.
 * The OK handler validates, builds a KPKUPiC and a KPKUPiCDaneUmowy, and passes them to
 * CntrlUC.Zapisz for a new contract or CntrlUC.Modyfikuj for an edit. The handlers share the
 * fields below, so typ_umowy and rodz_um must hold a kind before the number, status or save code
 * can succeed.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.KP.Kadry.KPUC.Logika;
using Infra.KP.Slowniki;
using Infra.Standardy;
using C1.Win.C1Input;
using Infra.GarmeTor.XKP;
using Infra.GarmeTor.XKP.StrukturyDanychKP;
using Infra.KP.Dziedzinowa;
using Infra.KP.Properties;
using Infra.GarmeTor;

namespace Infra.KP.Kadry.KPUC.Widok
{
    using XOkresy = Infra.GarmeTor.XOkresy;
    public partial class FrmUCDM : Form
    {
        /// <summary>
        /// Person the contract belongs to; its nrEwid keys every CntrlUC lookup and its name parts
        /// fill the header.
        /// </summary>
        private GarmeTor.XKP.XKOP osoba;
        private Uprawnienia upr;
        /// <summary>
        /// Type code from KPEnumRozszerzenia.DajKod, set by rodz_um_OnTextChange or Zmien; its
        /// first character becomes typUmowy of the saved contract and is passed to daj_status.
        /// </summary>
        private string typ_umowy = "";
        /// <summary>
        /// Passed unchanged to every Daj_Kol_NrUm call.
        /// </summary>
        private string syslow = "";
        /// <summary>
        /// Set only by Zmien; selects Modyfikuj over Zapisz, and stops data_do_ValueChanged from
        /// fetching a new number.
        /// </summary>
        private bool modyfikacja = false;
        /// <summary>
        /// Code from CntrlUC.UstalKodUmowyStatus, paired with the type character to look up the
        /// KPSlUmowy whose statusZatrud gives the employment status.
        /// </summary>
        private string vKodUmowyStatus = "";

        /// <summary>
        /// The contract passed to Zmien, null when adding; its start year and number decide whether
        /// an edit keeps the old number.
        /// </summary>
        KPKUPiC modyfikowany;
        /// <summary>
        /// Details record loaded in Zmien, or built on OK; may stay null in edit mode when none
        /// exists.
        /// </summary>
        KPKUPiCDaneUmowy modyfikowanyDane;

        public FrmUCDM(Infra.GarmeTor.XKP.XKOP pom, Uprawnienia u, string p_syslow)
        {
            upr = u;

            InitializeComponent();
            infraFormExtender1.ExtendForm();
            osoba = pom;
            syslow = p_syslow;
        }

        /// <summary>
        /// Trim drops the trailing space when the second name is empty, e.g. "X", "Y", "" gives "X
        /// Y".
        /// </summary>
        private void FrmUCDM_Load(object sender, EventArgs e)
        {
            CntrlUC kntl = new CntrlUC(upr);
            txt_NazIm.Text = (osoba.nazwisko + " " + osoba.imie1 + " " + osoba.imie2).Trim();
            txt_NrEwid.Text = osoba.nrEwid.ToString();
        }

        #region obsluga przedmiotów

        /// <summary>
        /// Adds the typed subject to the subject dictionary; empty text does nothing, and the
        /// confirmation appears only when Dopisz_przedm_um did not throw.
        /// </summary>
        private void Przedm_Um_DodajClick(object sender, EventArgs e)
        {
            CntrlUC kntl = new CntrlUC(upr);
            if (!String.IsNullOrEmpty(txt_przedmUC.Text))
            {
                bool sukces = false;
                try
                {
                    kntl.Dopisz_przedm_um(txt_przedmUC.Text);
                    sukces = true;
                }
                catch (Exception wyj)
                {
                    OknaDialogowe.DodawanieNiePowiodloSie(this, wyj);
                }
                if (sukces)
                    MessageBox.Show(this, "Dopisano do słownika przedmiotów umów", "Dopisano", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// A null result, such as a cancelled search, leaves the subject text as it was.
        /// </summary>
        private void Przedm_Um_SzukajClick(object sender, EventArgs e)
        {
            GarmeTor.XSlPrzedmUC obiekt = new CntrlXSlPrzedmUC(upr).Szukaj(this);
            if (obiekt != null)
                txt_przedmUC.Text = obiekt.przedmUC;
        }

        #endregion obsluga przedmiotów

        /// <summary>
        /// The number is recalculated only while the form is visible, so values set by Zmien before
        /// ShowDialog keep the stored number. When editing, a start date in the same year restores
        /// the old number and a different year fetches a new one. Any exception, such as reading
        /// typUmowy when no kind is chosen, ends the handler silently and skips the etat and status
        /// refresh.
        /// </summary>
        private void data_od_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                CntrlUC kntl = new CntrlUC(upr);
                if (Visible)
                {
                    if (modyfikowany != null)
                    {
                        if (data_od.Value.Date.Year != modyfikowany.dataUmowyOd.Date.Year)
                            txt_rok_nr.Text = kntl.Daj_Kol_NrUm(syslow, data_od.Value, osoba.nrEwid, KPEnumRozszerzenia.DajKodLiterowy(KPEnumParser.DajTypUmowy(((KPSlUmowy)rodz_um.Wartosc).typUmowy.ToString())));
                        else
                            txt_rok_nr.Text = modyfikowany.nrUmowy;
                    }
                    else
                        txt_rok_nr.Text = kntl.Daj_Kol_NrUm(syslow, data_od.Value, osoba.nrEwid, KPEnumRozszerzenia.DajKodLiterowy(KPEnumParser.DajTypUmowy(((KPSlUmowy)rodz_um.Wartosc).typUmowy.ToString())));
                }

                UstalEtat();
                UstalKodUmowyStatus();
            }
            catch { }
        }

        /// <summary>
        /// The etat flag drives the type character '1' used in the status lookup and in the OK
        /// handler.
        /// </summary>
        private void UstalEtat()
        {
            CntrlUC kntl = new CntrlUC(upr);
            chkEtat.Checked = kntl.jest_etat(osoba.nrEwid, data_od.Value);
        }

        /// <summary>
        /// Shows a TypUmowyEnum list item by its description instead of its enum name.
        /// </summary>
        private void typ_umowy_Format(object sender, ListControlConvertEventArgs e)
        {
            TypUmowyEnum typ_umowy = (TypUmowyEnum)e.ListItem;
            e.Value = KPEnumRozszerzenia.DajOpis(typ_umowy);
        }

        /// <summary>
        /// Runs only when both dates are set; an end date equal to the start date passes.
        /// </summary>
        private void data_do__CustomValidation(object sender, CustomValidationEventArgs e)
        {
            if (!data_do.ValueIsDbNull && !data_od.ValueIsDbNull)
                if (data_do.Value.Date < data_od.Value.Date)
                {
                    e.CriticalError = true;
                    e.ErrorMessage = "Data do musi być większa lub równa od daty od";
                }
        }

        private void typ_umowy_SelectedIndexChanged(object sender, EventArgs e)
        {
            data_od_ValueChanged(null, null);
        }

        private void klaw_Anuluj_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void txt_przedmUC_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5)
            {
                Przedm_Um_SzukajClick(null, null);
            }
        }

        private void rodz_um_Load(object sender, EventArgs e)
        {

        }

        private void rodz_um_SzukajClick(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// After a kind is picked, rodz_um_OnTextChange is run directly so start date, type and
        /// status follow the new code.
        /// </summary>
        private void prostySlownikKontrolka1_OnSzukajClick(object sender, EventArgs args)
        {
            KPSlUmowy wybranyrodzajUmowy = CtrlKPSlUmowy.DajUchwyt(upr).PomocRodzajeUmowCywilnoprawnych(this);
            if (wybranyrodzajUmowy != null)
            {
                rodz_um.Text = wybranyrodzajUmowy.kod;
                rodz_um_OnTextChange(null, null);
            }
        }

        private void rodz_um__CustomValidation(object sender, CustomValidationEventArgs e)
        {
            try
            {
                // Kind '1' is ordinary employment, which this dialog rejects; an empty value is
                // rejected too.
                if (rodz_um.Wartosc == null || (rodz_um.Wartosc as KPSlUmowy).typUmowy == '1')
                {
                    e.CriticalError = true;
                    e.ErrorMessage = "Proszę wypełnić poprawną wartością (to nie jest rodzaj umowy cywilnoprawnej)";
                }
            }
            catch { }
        }

        /// <summary>
        /// Nothing is saved unless every validated control on the form passes. When etat is
        /// checked, type '1' is used for the status lookup whatever kind is chosen. A missing
        /// lookup result or a blank or single-space statusZatrud both store status "O". The
        /// contract number is always fetched fresh here and only replaced afterwards for a
        /// same-year edit.
        /// </summary>
        private void klaw_OK_Click(object sender, EventArgs e)
        {
            if (!InfraFormExtender.Validate(this))
                return;

            CntrlUC kntl = new CntrlUC(upr);

            KPSlUmowy umowa = KPSlUmowy.DajObiekt(chkEtat.Checked ? '1' : ((KPSlUmowy)rodz_um.Wartosc).typUmowy.ToString()[0], vKodUmowyStatus);

            string status = umowa != null ? umowa.statusZatrud : null;
            if (umowa == null)
                status = "O";
            else if ((umowa.statusZatrud == "") || (umowa.statusZatrud == " "))
                status = "O";

            // An empty end date stores XKPConst.DataMinimalna in both date slots and an empty
            // duration; otherwise WymiarCzasuLMD builds the duration text from the start and end
            // dates.
            var entKpkUmowa = new KPKUPiC(
                    typUmowy: typ_umowy[0],
                    nrEwid: osoba.nrEwid,
                    nrUmowy: kntl.Daj_Kol_NrUm(syslow, data_od.Value, osoba.nrEwid, KPEnumRozszerzenia.DajKodLiterowy(KPEnumParser.DajTypUmowy(((KPSlUmowy)rodz_um.Wartosc).typUmowy.ToString()))),
                    'D',
                    kodUmowy: rodz_um.Text,
                    dataUmowyOd: data_od.Value.Date,
                    dataUmowyDo: data_do.Text == "" ? XKPConst.DataMinimalna : data_do.Value.Date,
                    data_do.Text == "" ? XKPConst.DataMinimalna : data_do.Value.Date,
                    "",
                    data_do.Text != "" ? new WymiarCzasuLMD(data_od.Value, data_do.Value).ToString() : "",
                    false,
                    "",
                    status,
                    txt_przedmUC.Text,
                    "0",
                    false,
                    "",
                    dzienWypl: (int)nudWyplata.Value,
                    iloscRatUC: (int)nudIloscRat.Value,
                    ilMcyPowt: (int)nudCoIleWyplata.Value,
                    "",
                    upr.Login,
                    DateTime.Now
                );

            // When editing, the number and income code are kept only if the start date stays in
            // the same year; a start date in another year takes the newly fetched number and an
            // empty income code.
            if (modyfikowany != null)
            {
                if (entKpkUmowa.dataUmowyOd.Date.Year == modyfikowany.dataUmowyOd.Date.Year)
                {
                    entKpkUmowa.nrUmowy = modyfikowany.nrUmowy;
                    entKpkUmowa.kodPrzych = modyfikowany.kodPrzych;
                }
            }

            // With no signing date entered, the start date is used as the signing date.
            DateTime dataUmowy = dtpDataZawarciaUmowy.ValueIsDbNull ? data_od.Value.Date : dtpDataZawarciaUmowy.Value;

            if (!modyfikacja)
            {
                try
                {
                    // The details record copies typUmowy, nrEwid and nrUmowy from the contract so
                    // both share the same key.
                    modyfikowanyDane = new KPKUPiCDaneUmowy(
                         typUmowy: entKpkUmowa.typUmowy,
                         nrEwid: entKpkUmowa.nrEwid,
                         nrUmowy: entKpkUmowa.nrUmowy,
                         nrWlasnyUmowy: txtNrUmowyWlasny.Text,
                         dataZawarcia: dataUmowy,
                         false,
                         "",
                         null,
                         null,
                         "",
                         upr.Login,
                         DateTime.Now
                    );
                    // Close runs only when Zapisz returns without an exception; on failure the
                    // error dialog shows and the form stays open with its data.
                    kntl.Zapisz(entKpkUmowa, modyfikowanyDane);
                    this.Close();
                }
                catch (Exception wyj)
                {
                    OknaDialogowe.DodawanieNiePowiodloSie(this, wyj);
                }
            }
            else
            {
                try
                {
                    // An existing details record keeps its other stored values and only gets the
                    // own number and signing date updated.
                    if (modyfikowanyDane == null)
                    {
                        modyfikowanyDane = new KPKUPiCDaneUmowy(
                             typUmowy: entKpkUmowa.typUmowy,
                             nrEwid: entKpkUmowa.nrEwid,
                             nrUmowy: entKpkUmowa.nrUmowy,
                             nrWlasnyUmowy: txtNrUmowyWlasny.Text,
                             dataZawarcia: dataUmowy,
                             false,
                             "",
                             null,
                             null,
                             "",
                             upr.Login,
                             DateTime.Now
                        );
                    }
                    else
                    {
                        modyfikowanyDane.nrWlasnyUmowy = txtNrUmowyWlasny.Text;
                        modyfikowanyDane.dataZawarcia = dataUmowy;
                    }
                    // Modyfikuj receives the new contract, the original one and the details
                    // record; the form closes only on success.
                    kntl.Modyfikuj(entKpkUmowa, modyfikowany, modyfikowanyDane);
                    this.Close();
                }
                catch (Exception wyj)
                {
                    OknaDialogowe.ModyfikacjaNiePowiodlaSie(this, wyj);
                }
            }
        }

        /// <summary>
        /// Acts only when the text resolves to a dictionary entry that passes the control's own
        /// check. It then resets the start date from daj_data_roz and sets the type description,
        /// typ_umowy and the status.
        /// </summary>
        private void rodz_um_OnTextChange(object sender, EventArgs args)
        {
            if (rodz_um.Wartosc != null && rodz_um._IsOk())
            {
                CntrlUC kntl = new CntrlUC(upr);
                data_od.Value = kntl.daj_data_roz(osoba.nrEwid, rodz_um.Text);
                txtTypUmowy.Text = KPEnumRozszerzenia.DajOpis(KPEnumParser.DajTypUmowy(((KPSlUmowy)rodz_um.Wartosc).typUmowy.ToString()));
                typ_umowy = KPEnumRozszerzenia.DajKod(KPEnumParser.DajTypUmowy(((KPSlUmowy)rodz_um.Wartosc).typUmowy.ToString()));
                UstalKodUmowyStatus();
            }
        }

        /// <summary>
        /// Reads the status letter for the current kind, start date and etat flag and writes its
        /// name to txtStatus; any failure leaves the previous text.
        /// </summary>
        private void UstalKodUmowyStatus()
        {
            try
            {
                CntrlUC kntl = new CntrlUC(upr);
                vKodUmowyStatus = kntl.UstalKodUmowyStatus(osoba.nrEwid, data_od.Value, ((KPSlUmowy)rodz_um.Wartosc).kod);

                string status = "";
                KPSlUmowy umowa = KPSlUmowy.DajObiekt(chkEtat.Checked ? '1' : ((KPSlUmowy)rodz_um.Wartosc).typUmowy.ToString()[0], vKodUmowyStatus);
                // A blank status becomes a single space so indexing the first character works and
                // falls to "Osoba obca".
                if (umowa.statusZatrud == "")
                    umowa.statusZatrud = " ";

                // The letter is upper-cased first, so "p" and "P" both give "Pracownik".
                switch (umowa.statusZatrud.ToUpper()[0])
                {
                    case 'P': status = "Pracownik";
                        break;
                    case 'U': status = "Uczeń";
                        break;
                    case 'S': status = "Stażysta";
                        break;
                    case 'T': status = "Tymczasowy";
                        break;
                    default: status = "Osoba obca";
                        break;
                }
                txtStatus.Text = status;
            }
            catch { }
        }

        /// <summary>
        /// The number is refetched only when adding. The status from UstalKodUmowyStatus is then
        /// overwritten by daj_status, whose one-letter result txtStatus_TextChanged expands to a
        /// name. A year above 1900 marks a real end date: an empty status becomes "O", 999
        /// instalments become 1, and 1 instalment sets every 0 months, so the defaults 999 and 1
        /// turn into 1 and 0.
        /// </summary>
        private void data_do_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                CntrlUC kntl = new CntrlUC(upr);
                if (!modyfikacja)
                    txt_rok_nr.Text = kntl.Daj_Kol_NrUm(syslow, data_od.Value, osoba.nrEwid, KPEnumRozszerzenia.DajKodLiterowy(KPEnumParser.DajTypUmowy(((KPSlUmowy)rodz_um.Wartosc).typUmowy.ToString())));

                UstalEtat();
                UstalKodUmowyStatus();
                txtStatus.Text = kntl.daj_status(osoba.nrEwid, data_od.Value, rodz_um.Text, typ_umowy[0]);
                if (data_do.Value.Year > 1900)
                {
                    if (txtStatus.Text == "") txtStatus.Text = "O";
                    if (nudIloscRat.Text == "999") nudIloscRat.Text = "1";
                    if (nudIloscRat.Text == "1") nudCoIleWyplata.Text = "0";
                }
            }
            catch { }
        }

        /// <summary>
        /// modyfikacja is set before any field is filled so the date handlers keep the stored
        /// number. The form is not yet visible here either. The kind is locked, the end date is
        /// shown only when its year exceeds 1800, and the call blocks in ShowDialog until the
        /// dialog closes.
        /// </summary>
        public void Zmien(KPKUPiC ent, IWin32Window oknoRodzica)
        {
            modyfikacja = true;
            try
            {
                rodz_um.Text = ent.kodUmowy;
            }
            catch { }
            rodz_um.ReadOnly = true;
            txtTypUmowy.Text = KPEnumRozszerzenia.DajOpis(KPEnumParser.DajTypUmowy(ent.typUmowy.ToString()));
            typ_umowy = KPEnumRozszerzenia.DajKod(KPEnumParser.DajTypUmowy(ent.typUmowy.ToString()));
            txt_rok_nr.Text = ent.nrUmowy;
            txt_przedmUC.Text = ent.przedmUC;
            data_od.Value = ent.dataUmowyOd;
            try
            {
                if (ent.dataUmowyDo.Year > 1800)
                    data_do.Value = ent.dataUmowyDo;
            }
            catch { }
            nudWyplata.Value = ent.dzienWypl;
            nudIloscRat.Value = ent.iloscRatUC;
            nudCoIleWyplata.Value = ent.ilMcyPowt;
            modyfikowany = ent;

            // The signing date is shown only when its year exceeds 1900; with no details record
            // the start date is shown instead.
            modyfikowanyDane = KPKUPiCDaneUmowy.DajObiekt(ent.typUmowy, ent.nrEwid, ent.nrUmowy);
            if (modyfikowanyDane != null)
            {
                txtNrUmowyWlasny.Text = modyfikowanyDane.nrWlasnyUmowy;
                if (modyfikowanyDane.dataZawarcia.Value.Year > 1900)
                    dtpDataZawarciaUmowy.Value = modyfikowanyDane.dataZawarcia.Value;
            }
            else
            {
                dtpDataZawarciaUmowy.Value = ent.dataUmowyOd;
            }
            ShowDialog(oknoRodzica);
        }

        /// <summary>
        /// Expands a single status letter to its name, e.g. "S" becomes "Stażysta". Longer text is
        /// already a name and is left alone. Empty text makes Text[0] throw, which is caught, so
        /// the box stays empty.
        /// </summary>
        private void txtStatus_TextChanged(object sender, EventArgs e)
        {
            if (!PerformTextChange)
                return;
            if (txtStatus.Text.Length > 1)
                return;
            // Setting Text inside this handler raises it again; the flag makes that nested call
            // return at once.
            PerformTextChange = false;
            try
            {
                switch (txtStatus.Text[0])
                {
                    case 'P': txtStatus.Text = "Pracownik"; break;
                    case 'U': txtStatus.Text = "Uczeń"; break;
                    case 'S': txtStatus.Text = "Stażysta"; break;
                    case 'T': txtStatus.Text = "Tymczasowy"; break;
                    default: txtStatus.Text = "Osoba obca"; break;
                }
            }
            catch { }
            PerformTextChange = true;

        }

        /// <summary>
        /// False only while txtStatus_TextChanged is rewriting the text.
        /// </summary>
        private bool PerformTextChange = true;

        /// <summary>
        /// Negative months are rejected; zero is allowed and is what a single instalment gets in
        /// data_do_ValueChanged.
        /// </summary>
        private void nudCoIleWyplata__CustomValidation(object sender, CustomValidationEventArgs e)
        {
            if ((int)nudCoIleWyplata.Value < 0)
            {
                e.CriticalError = true;
                e.ErrorMessage = "Wartość musi być wieksza bądź równa 0";
            }
        }

        /// <summary>
        /// Negative counts are rejected; 999 passes and is the default for an open-ended contract.
        /// </summary>
        private void nudIloscRat__CustomValidation(object sender, CustomValidationEventArgs e)
        {
            if ((int)nudIloscRat.Value < 0)
            {
                e.CriticalError = true;
                e.ErrorMessage = "Wartość musi być wieksza bądź równa 0";
            }
        }

        /// <summary>
        /// Accepts 0 to 31 inclusive; 32 or -1 is a critical error.
        /// </summary>
        private void nudWyplata__CustomValidation(object sender, CustomValidationEventArgs e)
        {
            if ((int)nudWyplata.Value < 0||(int)nudWyplata.Value>31)
            {
                e.CriticalError = true;
                e.ErrorMessage = "Wartość musi być pomiędzy 0 i 31";
            }
        }

        private void nudWyplata_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Runs after Zmien has filled the form, so defaults of 30, 999 and 1 go only into empty
        /// fields. Error marks on the three fields are then cleared.
        /// </summary>
        private void FrmUCDM_Shown(object sender, EventArgs e)
        {
            if (nudWyplata.Text == "") nudWyplata.Text = "30";
            if (nudIloscRat.Text == "") nudIloscRat.Text = "999";
            if (nudCoIleWyplata.Text == "") nudCoIleWyplata.Text = "1";
            nudCoIleWyplata._ClearErrors();
            nudIloscRat._ClearErrors();
            nudWyplata._ClearErrors();

        }

        /// <summary>
        /// Only a start date after the end of okresFirmy needs the extra checks; wyj becomes true
        /// when no period exists for that date or the period is not open in the module.
        /// </summary>
        private void data_od__CustomValidation(object sender, CustomValidationEventArgs e)
        {
            XOkresy okres = Infra.GarmeTor.CntrlXOkresy.okresFirmy;
            DateTime pom = this.data_od.Value;
            // Dates up to the end of the company's current period pass; a later date needs a
            // period for that date that is open in the "FENLANIX" module, or the contract cannot be
            // added.
            if (this.data_od.Value > okres.dataDo)
            {
                okres = XOkresy.DajOkresDlaDaty(this.data_od.Value, false);
                bool wyj = false;
                if (okres == null)
                    wyj = true;
                else
                {
                    if (XOkresyModuly.DajOkres(okres.okresO, "FENLANIX") == null)
                        wyj = true;
                }
                if (wyj)
                {
                    e.CriticalError = true;
                    e.ErrorMessage = "Umowa dotyczy okresu, który jeszcze nie został otwarty. Dopisanie niemożliwe";
                }
            }
        }
    }
}
