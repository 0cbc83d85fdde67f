/*
 * Runs a dialog that prints, previews or e-mails one sales invoice, one correction, or a batch of
 * invoices held by the CntrlWydruki. The constructor picks the mode from pKorekta and pLista and
 * creates a CntrlFaktDok. The Shown handler loads registers, number help lists, mailboxes,
 * templates and defaults, and locks the selectors when the caller filled faFaktNag or faKorNag
 * beforehand. Changing the register or leaving the number field resolves the header through
 * DajFaFaktNagKorNag. OK writes the issuer back to each header, records the template used and
 * hands every document to Wydrukuj.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Kasa;
using NFK;
using Infra.GarmeTor;
using Infra.Bezpieczenstwo;

namespace Faktura
{
    public partial class FrmWydrukFaktury : Form
    {
        internal FrmWydrukFaktury(Uprawnienia pUpr, CntrlWydruki pCntrl, bool pKorekta, bool pLista)
        {
            InitializeComponent();
            // The extender is hooked up after InitializeComponent so that every control it works
            // on already exists.
            ifeExtender.ExtendForm();
            upr = pUpr;

            listaFaktur = pLista;
            korekta = pKorekta;
            // Month and year default to today so that the first help-list read in Shown has a
            // period before any header is known.
            nbxMiesiac.Wartosc = DateTime.Today.Month;
            nbxRok.Wartosc = DateTime.Today.Year;
            cntrlWydruki = pCntrl;
            // The public header fields are still null at this point, so the single-document
            // controllers start with a null header; btnOk_Click assigns the real header before
            // printing.
            if (!listaFaktur && korekta)
            {
                cntrlDok = new CntrlFaktDok(faKorNag, upr);
            }
            else if(listaFaktur)
            {
                cntrlDok = new CntrlFaktDok(new FAFaktNag(), upr);
            }
            else
            {
                cntrlDok = new CntrlFaktDok(faFaktNag, upr);
            }
            // The flag is set only when the parameter value is exactly "T" (case-sensitive); it
            // chooses between the dictionary combo and the free-text issuer box everywhere below.
            czytajSporzadzil = FAParGlob.DajObiekt("CZYTAJSPORZADZIL").wartoscParam == "T" ? true : false;
        }

        Uprawnienia upr;
        /// <summary>
        /// The caller may set this field or faKorNag before showing the form to preselect a
        /// document; DajFaFaktNagKorNag overwrites it with whatever the lookup returns.
        /// </summary>
        public FAFaktNag faFaktNag;
        public FAKorNag faKorNag;
        CntrlWydruki cntrlWydruki;
        /// <summary>
        /// In list mode btnOk_Click replaces this controller with a fresh one for each invoice in
        /// the batch.
        /// </summary>
        CntrlFaktDok cntrlDok;

        bool korekta;
        bool listaFaktur;
        bool czytajSporzadzil;

        private void FrmWydrukFaktury_Shown(object sender, EventArgs e)
        {
            // The dictionary combo takes the text box's place at the same left edge, and its rows
            // are filtered to the dictionary code named by the SLOWSPORZADZIL parameter.
            if(czytajSporzadzil)
            {
                tbxFaktureWystawia.Visible = false;
                cbxFaktureWystawia.Visible = true;
                cbxFaktureWystawia.Left = tbxFaktureWystawia.Left;
                XSlowPomPozycje.DajWszystkoDlaModulu("FAKT", dsxSlowPom);
                bdsXSlowPom.Filter = "KodSlownika='" + FAParGlob.DajObiekt("SLOWSPORZADZIL").wartoscParam + "'";
            }
            // List mode hides and disables every selector for a single document, because the
            // invoices come from cntrlWydruki.faFaktArray.
            if (listaFaktur)
            {
                nbxMiesiac.Enabled = false;
                nbxRok.Enabled = false;
                cbbRejestr.Enabled = false;
                cbbRejestr.Text = "";
                cbxNrFaktury.Enabled = false;
                cbxDomyslny.Visible = false;
                cbxLpDomyslna.Checked = true;
                cbxLpDomyslna.Enabled = false;
                label3.Text = "Wydruk listy faktur";
                lblMiesRok.Visible = false;
                lblNr.Visible = false;
                cbbRejestr.Visible = false;
                nbxMiesiac.Visible = false;
                nbxRok.Visible = false;
                cbxNrFaktury.Visible = false;
            }
            else
            {
                if (!korekta)
                {
                    FARejFakt.DajTylkoFaktury(dss);
                }
                else
                {
                    FARejFakt.DajTylkoKorekty(dss);
                }
                // Each display name gets its register code as a prefix; for example, code "A" with
                // name "Krajowa" is shown as "A Krajowa".
                foreach (DataRow w in dss.Tables["FARejFakt"].Rows)
                {
                    w["Nazwa"] = w["RejestrFaktur"].ToString() + " " + w["Nazwa"].ToString();
                }
                ds.FAFaktNagHelp.Clear();
                // Before the list is bound the combo lists the DataSet itself: .NET gives that item (no register
                // of its name), Mono null; either way no help rows are read here.
                FAFaktNag.DajFAFaktNagHelp(Convert.ToString(cbbRejestr.SelectedValue), int.Parse(nbxRok.Wartosc.ToString()), int.Parse(nbxMiesiac.Wartosc.ToString()), ds);
                // The list is bound only after the names are rewritten. Selecting index 0 then
                // raises cbbRejestr_SelectedValueChanged, which loads the help rows and the
                // register's default template.
                this.bdsRejFakt.DataMember = "FARejFakt";
                cbbRejestr.SelectedIndex = 0;
                DajWzorFaktury();
                if (korekta)
                {
                    lblMiesRok.Text = "Miesiąc/rok korekty";
                    lblNr.Text = "Numer korekty";
                    lblWystawia.Text = "Korektę wystawia";
                    // In correction mode the number combo is rebound to the correction help list
                    // and keyed by NrKorekty.
                    cbxNrFaktury.DataSource = this.bdsKorNagHelp;
                    cbxNrFaktury.ValueMember = "NrKorekty";
                    cbxNrFaktury.DisplayMember = "NrKorekty";
                    // Setting the register first reloads the help rows for that register, so the
                    // number can be matched afterwards. The selectors are then disabled so the
                    // preselected document cannot be swapped.
                    if (faKorNag != null)
                    {
                        cbbRejestr.SelectedValue = faKorNag.rejestrKorekt;
                        nbxMiesiac.Wartosc = (Int64)faKorNag.miesiacKorekty;
                        nbxRok.Wartosc = (Int64)faKorNag.rokKorekty;
                        cbxNrFaktury.SelectedValue = faKorNag.nrKorekty;
                        tbxFaktureWystawia.Text = faKorNag.wystawilUpowazniony;
                        cbxFaktureWystawia.Text = faKorNag.wystawilUpowazniony;
                        cbbRejestr.Enabled = false;
                        nbxMiesiac.Enabled = false;
                        nbxRok.Enabled = false;
                        cbxNrFaktury.Enabled = false;
                    }
                }
                else
                {
                    if (faFaktNag != null)
                    {
                        cbbRejestr.SelectedValue = faFaktNag.rejestrFaktur;
                        nbxMiesiac.Wartosc = (Int64)faFaktNag.miesiacSprzedazy;
                        nbxRok.Wartosc = (Int64)faFaktNag.rokSprzedazy;
                        cbxNrFaktury.SelectedValue = faFaktNag.nrFaktury;
                        // Text is set as well because DajFaFaktNagKorNag parses the number from
                        // Text. The change also raises TextChanged, which applies the last-used
                        // template.
                        cbxNrFaktury.Text = faFaktNag.nrFaktury.ToString();
                        if (czytajSporzadzil)
                        {
                            cbxFaktureWystawia.Text = faFaktNag.wystawilUpowazniony;
                        }
                        else
                        { 
                            tbxFaktureWystawia.Text = faFaktNag.wystawilUpowazniony;
                        }
                        cbbRejestr.Enabled = false;
                        nbxMiesiac.Enabled = false;
                        nbxRok.Enabled = false;
                        cbxNrFaktury.Enabled = false;
                    }
                    else if (!korekta && faFaktNag == null)
                    {
                        // With no preselected invoice the start register comes from the
                        // REJESTRSTART parameter; if that value is not in the list, SelectedIndex
                        // stays below zero and the first register is chosen instead.
                        cbbRejestr.SelectedValue = FAParGlob.DajObiekt("REJESTRSTART").wartoscParam;
                        if (cbbRejestr.SelectedIndex < 0)
                        {
                            cbbRejestr.SelectedIndex = 0;
                        }
                    }
                }
            }
            cntrlWydruki.DajNaszaPoczta(dsxNaszaPoczta);
            int domyslny = 0;
            // The mailbox flagged Domyslny becomes the sender; if several are flagged the last one
            // wins, and if none is, 0 is assigned.
            foreach (DSXNaszaPoczta.XNaszaPocztaRow r in this.dsxNaszaPoczta.XNaszaPoczta.Rows)
            {
                if (r.Domyslny) { domyslny = r.IdPoczty; }
            }
            cbSerwer.SelectedValue = domyslny;

            if (!listaFaktur)
            {
                // List mode leaves the controller's korekta flag at whatever the controller set.
                cntrlDok.korekta = korekta;
            }
            cntrlDok.UstawDokBezWyboruWzorca();
            // The template list is read for the controller's kategoria and typ, so this has to
            // follow UstawDokBezWyboruWzorca.
            SyvaTia.Wzorce.DajWszystkoKategoriaTyp(dsMagicWord, cntrlDok.kategoria, cntrlDok.typ);
            if (cbbRejestr.SelectedIndex >= 0)
            {
                // The per-register default template is stored under "FAWZOR" plus the upper-cased
                // register code; for example, register "fv" reads FAWZORFV.
                FAParGlob par = FAParGlob.DajObiekt("FAWZOR" + cbbRejestr.SelectedValue.ToString().ToUpper());
                if (par != null)
                {
                    cbWzorzec.SelectedValue = par.wartoscParam;
                }
            }

            if (czytajSporzadzil == true)
            {
                // The issuer is cut to 30 characters, which matches the MaxLength of
                // tbxFaktureWystawia and so the length written back to the header.
                if (cbxFaktureWystawia.Text.Length > 30)
                {
                    cbxFaktureWystawia.Text = cbxFaktureWystawia.Text.Substring(0, 30);
                }
            }
            else
            {
                // An empty issuer defaults to the logged-in user's Opis.
                if (string.IsNullOrEmpty(tbxFaktureWystawia.Text)) { tbxFaktureWystawia.Text = upr.Opis; }
                if (tbxFaktureWystawia.Text.Length > 30)
                {
                    tbxFaktureWystawia.Text = tbxFaktureWystawia.Text.Substring(0, 30);
                }
            }

            // For a preselected invoice, the template recorded at its last print overrides the
            // register default chosen above.
            if (faFaktNag != null)
            {
                DajWzorzecOstatnioUzyty();
            }

            FAParGlob parIleEgz = FAParGlob.DajObiekt("ILEEGZEMPLARZYFAKTURY");
            if (parIleEgz != null)
            {
                int ile = 0;
                // An unparsable or non-positive copy count falls back to 1; for example, "3" gives
                // 3 while "abc" parses to 0 and becomes 1.
                Int32.TryParse(parIleEgz.wartoscParam, out ile);
                if (ile <= 0)
                {
                    ile = 1;
                }
                nbxIleEgzemplarzy.Wartosc = ile;
            }
            else
            {
                nbxIleEgzemplarzy.Wartosc = 1;
            }
         }

        private void cbxNrFaktury_Leave(object sender, EventArgs e)
        {
            // The correction help list is not filtered by period, so the year and month are taken
            // from the current correction row before the header lookup.
            if (korekta && bdsKorNagHelp.Current != null)
            {
                DataRowView r = (DataRowView)bdsKorNagHelp.Current;
                nbxRok.Wartosc = int.Parse(r["RokKorekty"].ToString());
                nbxMiesiac.Wartosc = int.Parse(r["MiesiacKorekty"].ToString());
            }
            // vStart is true here so the stored issuer of the chosen document is copied into the
            // issuer field.
            DajFaFaktNagKorNag(true);
        }

        private void DajFaFaktNagKorNag(bool vStart)
        {
            // Without a selected register there is nothing to look up, so focus goes back to the
            // register combo.
            if (cbbRejestr.SelectedIndex < 0)
            {
                cbbRejestr.Focus();
                return;
            }
            int nr = 0;
            try
            {
                // A non-numeric number parses to 0, and zero or negative numbers leave the current
                // header untouched.
                nr = int.Parse(cbxNrFaktury.Text);
            }
            catch
            {
                nr = 0;
            }
            if (nr <= 0) { return; }
            if (korekta)
            {
                // The lookup key is register, number, year and month. A miss assigns null to the
                // field, which btnOk_Click then reports as a missing document.
                faKorNag = FAKorNag.DajObiekt(cbbRejestr.SelectedValue.ToString(), nr, int.Parse(nbxRok.Wartosc.ToString()), int.Parse(nbxMiesiac.Wartosc.ToString()));
                if (faKorNag == null)
                {
                    return;
                }
            }
            else
            {
                faFaktNag = FAFaktNag.DajObiekt(cbbRejestr.SelectedValue.ToString(), nr, int.Parse(nbxRok.Wartosc.ToString()), int.Parse(nbxMiesiac.Wartosc.ToString()));
                if (faFaktNag == null)
                {
                    return;
                }
            }
            // btnOk_Click passes false so that an issuer the user edited is not overwritten by the
            // stored one before it is saved.
            if (vStart)
            {
                if (korekta)
                {
                    tbxFaktureWystawia.Text = faKorNag.wystawilUpowazniony;
                    cbxFaktureWystawia.Text = faKorNag.wystawilUpowazniony;
                }
                else
                {
                    if (czytajSporzadzil == true)
                    {
                        cbxFaktureWystawia.Text = faFaktNag.wystawilUpowazniony;
                    }
                    else
                    {
                        tbxFaktureWystawia.Text = faFaktNag.wystawilUpowazniony;
                    }
                }
            }
        }

        private void cbbRejestr_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                // When PARAGONBEZFAKTURY is "T", fiscal registers are refused. Resetting
                // SelectedIndex to -1 re-enters this handler with no selection, so no help rows
                // are loaded. Any exception from the register lookup is ignored.
                if (cbbRejestr.SelectedIndex >= 0)
                {
                    FAParGlob par = FAParGlob.DajObiekt("PARAGONBEZFAKTURY");
                    if (par != null)
                    {
                        if (par.wartoscParam == "T")
                        {
                            try
                            {
                                FARejFakt rj = FARejFakt.DajObiekt(cbbRejestr.SelectedValue.ToString());
                                if (rj.rejFiskal.Value == true)
                                {
                                    MessageBox.Show("Dla rejestrów fiskalnych nie drukuje się faktur." + Environment.NewLine + "Utwórz fakturę z paragonu i wydrukuj", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    cbbRejestr.SelectedIndex = -1;
                                    return;
                                }
                            }
                            catch
                            {
                                ;
                            }
                        }
                    }
                }
            }
            catch
            {
                ;
            }
            if (korekta)
            {
                if (cbbRejestr.SelectedIndex >= 0)
                {
                    // Corrections are listed for the whole register, while invoices are read only
                    // for the register, year and month currently entered.
                    ds.FAKorNagHelp.Clear();
                    FAKorNag.DajFAKorNagHelp(cbbRejestr.SelectedValue.ToString(), ds);
                }
            }
            else   // sprzedaz
            {
                if (cbbRejestr.SelectedIndex >= 0)
                {
                    ds.FAFaktNagHelp.Clear();
                    FAFaktNag.DajFAFaktNagHelp(cbbRejestr.SelectedValue.ToString(), int.Parse(nbxRok.Wartosc.ToString()), int.Parse(nbxMiesiac.Wartosc.ToString()), ds);
                }
            }
            // The help list is filtered before the register's default template is applied.
            UstawFiltrNrFakturyKorekty();
            DajWzorFaktury();
        }

        private void btnAnuluj_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void cbWzorzec_BtnSzukajClick(object sender, EventArgs e)
        {
            // The picker's result goes both into the controller and into the combo, so the combo
            // shows what will be printed.
            cntrlDok.wzorzec = SyvaTia.Start.WybierzWzorzec(cntrlDok.kategoria, cntrlDok.typ, this);
            cbWzorzec.SelectedValue = cntrlDok.wzorzec;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Validation runs first, then the register check, which is skipped in list mode
            // because no register is involved there.
            if (!Infra.Formy.InfraFormExtender.Validate(this)) return;
            if (!listaFaktur && cbbRejestr.SelectedIndex < 0)
            {
                cbbRejestr.Focus();
                return;
            }
            // The header is re-read from the current register, number and period, so edits made
            // after leaving the number field still count.
            DajFaFaktNagKorNag(false);
            if (!listaFaktur)
            {
                // && binds tighter than ||, so this reads as (correction without header) or
                // (invoice without header).
                if (korekta && faKorNag == null || !korekta && faFaktNag == null)
                {
                    MessageBox.Show("Wybierz nr faktury/korekty", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    cbxNrFaktury.Focus();
                    return;
                }
            }
            if (rbMail.Checked)
            {
                if (cbSerwer.SelectedIndex < 0)
                {
                    MessageBox.Show("Zdefiniuj własne konto pocztowe.", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // In list mode the address check is skipped because each invoice's address is
                // looked up inside the batch loop.
                if (String.IsNullOrEmpty(tbxMailKontrahent.Text) && !listaFaktur)
                {
                    MessageBox.Show("Brak adresu e-mail kontrahenta.", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                if (String.IsNullOrEmpty(txtTemat.Text))
                {
                    MessageBox.Show("Wypełnij temat mail-a", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            // A missing FAWZOR parameter is created with presentation order 900 and a name that
            // includes the register; an existing one is updated in place.
            if (cbxDomyslny.Checked)
            {
                FAParGlob par = FAParGlob.DajObiekt("FAWZOR" + cbbRejestr.SelectedValue.ToString().ToUpper());
                if (par == null)
                {
                    par = new FAParGlob();
                    par.lpPrezentacji = 900;
                    par.naParam = "Domyślny wzorzec faktury dla rejestru " + cbbRejestr.SelectedValue.ToString();
                    par.syParam = "FAWZOR" + cbbRejestr.SelectedValue.ToString().ToUpper();
                    par.wartoscParam = cbWzorzec.SelectedValue.ToString();
                    par.Dopisz();
                }
                else
                {
                    par.wartoscParam = cbWzorzec.SelectedValue.ToString();
                    par.Modyfikuj();
                }
            }
            cntrlDok.wzorzec = cbWzorzec.SelectedValue.ToString();
            if (korekta)
            {
                // The issuer comes from whichever control czytajSporzadzil made visible and is
                // saved on the correction before printing.
                faKorNag.wystawilUpowazniony = czytajSporzadzil ? cbxFaktureWystawia.Text : tbxFaktureWystawia.Text;
                faKorNag.Modyfikuj();
                cntrlDok.faKorNag = faKorNag;
                cntrlDok.faFaktNag = null;
            }
            else
            {
                if (!listaFaktur)
                {
                    if (czytajSporzadzil == true)
                    {
                        faFaktNag.wystawilUpowazniony = cbxFaktureWystawia.Text;
                    }
                    else
                    {
                        faFaktNag.wystawilUpowazniony = tbxFaktureWystawia.Text;
                    }
                    faFaktNag.Modyfikuj();
                    // The template used is recorded against the invoice key, and
                    // DajWzorzecOstatnioUzyty reads it back the next time the same invoice is
                    // chosen.
                    FAFaktNagDodInfo dodInfo = FAFaktNagDodInfo.DajObiekt(faFaktNag.rejestrFaktur, faFaktNag.nrFaktury, faFaktNag.rokSprzedazy, faFaktNag.miesiacSprzedazy);
                    if (dodInfo == null)
                    {
                        dodInfo = new FAFaktNagDodInfo()
                        {
                            dataCzas = DateTime.Now,
                            miesiacSprzedazy = faFaktNag.miesiacSprzedazy,
                            nrFaktury = faFaktNag.nrFaktury,
                            rejestrFaktur = faFaktNag.rejestrFaktur,
                            rokSprzedazy = faFaktNag.rokSprzedazy,
                            rozliczonaZaliczka = false,
                            uzytyWzorzec = cbWzorzec.SelectedValue.ToString()
                        };
                        dodInfo.Dopisz();
                    }
                    else
                    {
                        dodInfo.uzytyWzorzec = cbWzorzec.SelectedValue.ToString();
                        dodInfo.Modyfikuj();
                    }
                    cntrlDok.faKorNag = null;
                    cntrlDok.faFaktNag = faFaktNag;
                }
            }
            // The printer dialog is suppressed only when the default printer is ticked and the
            // output is not a screen preview.
            cntrlDok.wyborDrukarki = cbxLpDomyslna.Checked == true && !rbEkran.Checked ? false : true;
            if (rbDrukarka.Checked)
            {
                // Negative counts are clamped to 0. The count is passed only for direct printing,
                // not for preview or mail.
                int ileEgz = nbxIleEgzemplarzy.WartToInt();
                if(ileEgz<=0)
                {
                    ileEgz = 0;
                }
                cntrlDok.ileEgzemplarzy = ileEgz;
            }
            if (!listaFaktur)
            {
                Wydrukuj();
            }
            else
            {
                // The splash shows the current payer, or payer and address when mailing, while the
                // batch runs.
                Infra.Formy.SplashDialog splDialog = new Infra.Formy.SplashDialog(rbMail.Checked ? "Wysyłam mail-e" : "Drukuję", "");
                splDialog.Show();
                for (int i = 0; i < cntrlWydruki.faFaktArray.Count; i++)
                {
                    faFaktNag = (FAFaktNag)cntrlWydruki.faFaktArray[i];

                    if (czytajSporzadzil == true)
                    {
                        faFaktNag.wystawilUpowazniony = cbxFaktureWystawia.Text;
                    }
                    else
                    {
                        faFaktNag.wystawilUpowazniony = tbxFaktureWystawia.Text;
                    }
                    faFaktNag.Modyfikuj();
                    if (rbMail.Checked)
                    {
                        // The payer's address is read again for each invoice; an invoice with no
                        // address is skipped, and the splash is hidden while the warning shows.
                        DajEMailKth();
                        if (String.IsNullOrWhiteSpace(tbxMailKontrahent.Text))
                        {
                            splDialog.Hide();
                            MessageBox.Show("Kontrahent " + faFaktNag.platnikSySlow + " " + faFaktNag.platnikSyKth + " " + faFaktNag.platnikNaSkrKth + " nie ma zdefiniowanego adresu e-mail dla faktur elektronicznych." + Environment.NewLine + "Faktura nie zostanie wysłana.", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            splDialog.Show();
                            continue;
                        }
                        splDialog.Napis = faFaktNag.platnikNaSkrKth + " - " + tbxMailKontrahent.Text;
                    }
                    else
                    {
                        splDialog.Napis = faFaktNag.platnikNaSkrKth;
                    }
                    // Each invoice gets its own controller, but all of them use the template
                    // selected in the dialog.
                    cntrlDok = new CntrlFaktDok(faFaktNag, upr);
                    cntrlDok.korekta = false;
                    cntrlDok.faKorNag = null;
                    cntrlDok.UstawDokBezWyboruWzorca();
                    cntrlDok.wzorzec = cbWzorzec.SelectedValue.ToString();
                    Wydrukuj();
                }
                splDialog.Hide();
                splDialog.Close();
                MessageBox.Show("Wykonano", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            this.Close();
        }

        private void Wydrukuj()
        {
            string nazwaPlikuPDF = "";
            if (this.rbMail.Checked)
            {
                // The document is saved to a file whose name is returned and attached to every
                // message sent below.
                nazwaPlikuPDF = cntrlDok.ZapamietajDokument("Faktura", this, true);
                // Mailer settings are copied field by field from the mailbox chosen in cbSerwer.
                XNaszaPoczta poczta = XNaszaPoczta.DajObiekt((int)cbSerwer.SelectedValue);
                BriveTra.Ustawienia par = new BriveTra.Ustawienia();
                par.adresZwrotny = poczta.adresMail;
                par.haslo = poczta.userPassword;
                par.login = poczta.userLogin;
                par.polaczenieSSL = poczta.polaczenieSSL.Value;
                par.portPOP3 = poczta.portPOP3.Value;
                par.portSMTP = poczta.portSMTP.Value;
                par.serwerPOP3 = poczta.serverPOP3;
                par.serwerSMTP = poczta.serverSMTP;
                BriveTra.Mailer _mailer = new BriveTra.Mailer(par);

                string res = "";
                string adr = "";
                // Addresses are split on ';' and empty parts are skipped; for example, "a@x;b@y;"
                // sends to a@x and b@y.
                string[] adresyThisEMail = tbxMailKontrahent.Text.Split(';');
                try
                {
                    for (int i = 0; i < adresyThisEMail.Length; i++)
                    {
                        if (!string.IsNullOrEmpty(adresyThisEMail[i]))
                        {
                            adr = adresyThisEMail[i];
                            // The sender's return address is passed only with the element at index
                            // 0, so at most one message carries the copy option.
                            if (cbxKopie.Checked && i == 0)
                            {
                                res = _mailer.WyslijEMailHTML(adr, txtTemat.Text, txtKomentarz.Text, nazwaPlikuPDF, false, par.adresZwrotny, "");
                            }
                            else
                            {
                                res = _mailer.WyslijEMailHTML(adr, txtTemat.Text, txtKomentarz.Text, nazwaPlikuPDF, false, "", "");
                            }
                            // A non-empty result string means that send failed and is reported for
                            // that address. An exception stops the remaining addresses.
                            if (res != "")
                            {
                                MessageBox.Show("Błąd wysyłki: " + res + Environment.NewLine + "Adres e-mail: " + adr);
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    MessageBox.Show("Błąd wysyłki: " + e.Message + Environment.NewLine + "Adres e-mail: " + adr);
                }
            }
            else
            {
                // On the print or preview path this value is recomputed from the checkbox alone,
                // replacing the one set in btnOk_Click.
                cntrlDok.wyborDrukarki = cbxLpDomyslna.Checked == true ? false : true;
                cntrlDok.DrukujDokument(rbEkran.Checked, this);
            }
        }

        private void DajWzorFaktury()
        {
            // Any exception, such as a null SelectedValue before the register list is bound,
            // leaves the template selection unchanged.
            try
            {
                FAParGlob par = FAParGlob.DajObiekt("FAWZOR" + cbbRejestr.SelectedValue.ToString().ToUpper());
                if (par != null)
                {
                    cbWzorzec.SelectedValue = par.wartoscParam;
                }
            }
            catch (Exception)
            {
                ;
            }
        }

        private void rbMail_CheckedChanged(object sender, EventArgs e)
        {
            if (rbMail.Checked)
            {
                pnlMail.Enabled = true;
                // In list mode the address field is cleared and disabled because addresses are
                // read per invoice during the batch.
                if (listaFaktur)
                {
                    tbxMailKontrahent.Text = "";
                    tbxMailKontrahent.Enabled = false;
                }
                else
                {
                    DajEMailKth();
                }
                // The subject defaults to "Faktura " plus the short name of the default company,
                // replacing any subject already typed.
                txtTemat.Text = "Faktura " + Infra.GarmeTor.DaneFirmy.CntrlDaneFirmy.DajDomyslneXFirmaCechy().naSkrFirmy;
            }
            else
            {
                pnlMail.Enabled = false;
            }
        }

        private void DajEMailKth()
        {
            DataSet dss = new DataSet();
            string symSlow = "";
            string symKth = "";
            if (korekta)
            {
                // The payer's dictionary and counterparty symbols come from the current correction
                // or invoice header.
                symSlow = faKorNag.platnikSySlow;
                symKth = faKorNag.platnikSyKth;
            }
            else
            {
                symSlow = faFaktNag.platnikSySlow;
                symKth = faFaktNag.platnikSyKth;
            }
            XMedia.DajEmaileDlaSySlowSyKth(symSlow, symKth, dss);
            string email = "";
            foreach (DataRow r in dss.Tables[0].Rows)
            {
                XMedia med = XMedia.DataRow2XMedia(r);
                // Only media typed E-FAKT (compared upper-cased) are collected and joined with
                // ';'; for example, two such entries a and b give "a;b".
                if (med.syMedia.ToUpper() == "E-FAKT")
                {
                    email += (email.Length > 0 ? ";" : "") + med.zawartosc;
                }
            }
            // When no E-FAKT entry exists, the first media row's contents are used whatever their
            // type; with no rows the address stays empty.
            if (email == "" && dss.Tables[0].Rows.Count > 0)
            {
                email = XMedia.DataRow2XMedia(dss.Tables[0].Rows[0]).zawartosc;
            }
            tbxMailKontrahent.Text = email;
        }

        private void btnTrescHelp_Click(object sender, EventArgs e)
        {
            XWzoryMaile wz = new XWzoryMaile();
            wz.temat = txtTemat.Text;
            wz.tresc = txtKomentarz.Text;
            wz.modul = "FAKT";
            wz.funkcja = "FAKTURA";
            // The template search opens with the current subject and body for module FAKT and
            // function FAKTURA; a null result keeps the current text.
            wz = new CntrlXWzoryMaile(upr).Szukaj(wz, this);
            if (wz != null)
            {
                txtTemat.Text = wz.temat;
                txtKomentarz.Text = wz.tresc;
            }
        }

        private void nbxMiesiac_Leave(object sender, EventArgs e)
        {
            UstawFiltrNrFakturyKorekty();
        }

        private void nbxRok_Leave(object sender, EventArgs e)
        {
            UstawFiltrNrFakturyKorekty();
        }

        private void UstawFiltrNrFakturyKorekty()
        {
            try
            {
                // Only the invoice help list is filtered, by register, year and month text. An
                // exception, for example from a null register value, is ignored.
                if (!korekta)
                {
                    bdsFaktNagHelp.Filter = "RejestrFaktur='" + cbbRejestr.SelectedValue.ToString() + "' and RokSprzedazy=" + nbxRok.Text + " and MiesiacSprzedazy=" + nbxMiesiac.Text;                    
                }
            }
            catch
            {
                ;
            }
        }

        private void cbxNrFaktury_TextChanged(object sender, EventArgs e)
        {
            // The guard avoids a lookup while no register is bound or the number field is blank.
            if (cbbRejestr.SelectedValue == null || string.IsNullOrWhiteSpace(cbxNrFaktury.Text)) { return; }
            DajWzorzecOstatnioUzyty(); ;
        }

        private void DajWzorzecOstatnioUzyty()
        {
            int nr = 0;
            // An unparsable number becomes 0. The lookup queries the invoice detail record even in
            // correction mode.
            Int32.TryParse(cbxNrFaktury.Text, out nr);
            FAFaktNagDodInfo dodInfo = FAFaktNagDodInfo.DajObiekt(cbbRejestr.SelectedValue.ToString(), nr, nbxRok.WartToInt(), nbxMiesiac.WartToInt());
            if (dodInfo != null && !string.IsNullOrEmpty(dodInfo.uzytyWzorzec))
            {
                // The recorded template is applied only when it exists and is non-empty.
                cbWzorzec.Text = dodInfo.uzytyWzorzec;
            }
        }

        private void cbxFaktureWystawia_BtnSzukajClick(object sender, EventArgs e)
        {
            CntrlXSlowPom cnt = new CntrlXSlowPom("FAKT", upr);
            XSlowPomPozycje xsp = null;
            // After a dictionary pick, all FAKT entries are reloaded and the filter is reapplied
            // so an entry added in the search dialog can be shown, and then the picked item is set
            // as the issuer.
            xsp = cnt.Szukaj(FAParGlob.DajObiekt("SLOWSPORZADZIL").wartoscParam, this);
            if (xsp != null)
            {
                try
                {
                    XSlowPomPozycje.DajWszystkoDlaModulu("FAKT", dsxSlowPom);
                    bdsXSlowPom.Filter = "KodSlownika='" + FAParGlob.DajObiekt("SLOWSPORZADZIL").wartoscParam + "'";
                    cbxFaktureWystawia.Text = xsp.pozycja;
                }
                catch
                {
                    ;
                }
            }
        }

        private void bdsFaktNagHelp_CurrentChanged(object sender, EventArgs e)
        {
            bdsFaktNagHelp.ToString();
        }

    }
}
