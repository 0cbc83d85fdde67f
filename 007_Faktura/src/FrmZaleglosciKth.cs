/*
 * Lets the user pick a customer and choose whether its list of unpaid invoices is printed or sent
 * by e-mail, storing the choice on the shared CntrlListaFaktur object. The constructor puts the
 * incoming symbols on that object, and Shown loads the lists and preselects that customer.
 * Choosing a customer fills its full name and the address list. OK checks the input and writes the
 * customer, sender account, mail flag, address, subject and body to the object, while Powrót
 * clears the symbols and the mail flag.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infra.Formy;
using Infra.Standardy.KatalogKth;
using Infra.GarmeTor;
using Infra.Bezpieczenstwo;
using Infra.NFK;

namespace Faktura
{
    public partial class FrmZaleglosciKth : Form
    {
        Uprawnienia upr;
        CntrlListaFaktur cntrl;

        /// <summary>
        /// The symbols go straight onto the shared object, so its fields change before the form is
        /// even shown; Shown reads them back from there.
        /// </summary>
        internal FrmZaleglosciKth(string pSySlow, string pSyKth, CntrlListaFaktur pCntrl, Uprawnienia pUpr)
        {
            InitializeComponent();
            upr = pUpr;
            cntrl = pCntrl;
            cntrl.sySlow = pSySlow;
            cntrl.syKth = pSyKth;
        }

        /// <summary>
        /// The order matters: the XNagObEw rows must be loaded before a value is chosen, and the
        /// customer combo's filter is taken from the chosen row's SelectedValue.
        /// </summary>
        private void FrmZaleglosciKth_Shown(object sender, EventArgs e)
        {
            grbMail.Enabled = false;
            rbnWydruk.Checked = true;

            ds.XNagObEw.Clear();
            XNagObEw.DajWszystkoSingleTableKategoria(ds, 'K');


            // With no sySlow passed in, the first loaded row is chosen.
            if (!string.IsNullOrEmpty(cntrl.sySlow))
                cbSySlow.SelectedValue = cntrl.sySlow;
            else
                cbSySlow.SelectedIndex = 0;
            // Mono's ComboBox drops its choice when its list gets a second row; it shows the list's current row, as on .NET.
            cbSySlow.SelectedIndex = bdsXNagObEw.Position;
            cbxSyKth._FiltrSySlow = cbSySlow.SelectedValue.ToString();
            cbxSyKth._PokazKolumneEMail = true;


            ds.XMedia.Clear();
            XJezyki.DajWszystko(ds);

            // The customer is preselected only when both symbols were given. The record's own
            // sySlow is applied first, so the combo's filter matches before WybierzKth looks the
            // customer up.
            if (!string.IsNullOrEmpty(cntrl.sySlow) && !string.IsNullOrEmpty(cntrl.syKth))
            {
                XSlKth kontrahent = XSlKth.DajObiekt(cntrl.sySlow, cntrl.syKth);
                cbSySlow.SelectedValue = kontrahent.sySlow;
                cbxSyKth._FiltrSySlow = cbSySlow.SelectedValue.ToString();
                cbxSyKth.WybierzKth(kontrahent.sySlow, kontrahent.syKth);
            }
            // The timestamp uses day-month-year with 24-hour hours and minutes.
            txtZalacznikNazwa.Text = "Lista niezapłaconych faktur na dzień " + DateTime.Now.ToString("dd-MM-yyyy HH:mm");

            cntrl.DajXNaszaPoczta(dsxNaszaPoczta);
            // Likewise with a second sender account; OK reads the account also when printing, with the e-mail group disabled.
            cbSerwer.SelectedIndex = bdsXNaszaPoczta.Position;
        }

        private void btnAnuluj_Click(object sender, EventArgs e)
        {
            // Cancelling turns the mail flag off and blanks both symbols, so the shared object is
            // left with no customer.
            cntrl.wyslijEMail = false;
            cntrl.sySlow = "";
            cntrl.syKth = "";
            Close();
        }
        
        /// <summary>
        /// This handler and the next both set the group's state, so the e-mail group is enabled
        /// only while mail is chosen.
        /// </summary>
        private void rbnWydruk_CheckedChanged(object sender, EventArgs e)
        {
            grbMail.Enabled = !rbnWydruk.Checked;
        }

        private void rbnMail_CheckedChanged(object sender, EventArgs e)
        {
            grbMail.Enabled = rbnMail.Checked;
        }

        private void cbxSyKth_Leave(object sender, EventArgs e)
        {
            // Text that never resolved to a Kontrahent is cleared when focus leaves, so no
            // half-typed symbol stays on screen.
            if (!(cbxSyKth.Value is Kontrahent))
                cbxSyKth.Text = "";
        }

        /// <summary>
        /// The name line joins the six name parts and the postal town. The other town follows after
        /// a comma only when it is non-zero and differs: for example, ids 5 and 5 give the postal
        /// town alone, while 5 and 7 add ", " and town 7.
        /// </summary>
        private void cbxSyKth_ValueChanged(object sender, EventArgs e)
        {
            Kontrahent kth = cbxSyKth.Value as Kontrahent;
            if (kth != null)
            {
                XSlKth kth2 = XSlKth.DajObiekt(kth.SySlow, kth.SyKth);
                tbxNaKth.Text = kth2.naKth1 + " " + kth2.naKth2 + " " + kth2.naKth3 + " " + kth2.naKth4 + " " + kth2.naKth5 + " " + kth2.naKth6 + "  " + (kth2.idPocztaMiejsc == 0 ? "" : XSlMiast.DajObiekt(kth2.idPocztaMiejsc).nMiasta) + (kth2.idMiejscowosc == 0 ? "" : kth2.idMiejscowosc == kth2.idPocztaMiejsc ? "" : ", " + XSlMiast.DajObiekt(kth2.idMiejscowosc).nMiasta);

                // XMedia is filled here but cleared again below, so only the e-mail rows rebuilt
                // there reach cbKthMail.
                ds.XSlKth.Clear();
                ds.XMedia.Clear();
                XSlKth.DajWszystkoDlaSySlowSyKth(kth.SySlow, kth.SyKth, ds, "XSlKth");

                XMedia.DajEmaileTelefonyDlaSySlowSyKth(kth.SySlow, kth.SyKth, ds, "XMedia");

                DataSet dsXMedia = new DataSet();
                XMedia.DajEmaileDlaSySlowSyKth(kth.SySlow, kth.SyKth, dsXMedia);
                // When the 122MailUpomn parameter is non-empty, the loop keeps the last e-mail row
                // and only that one is added. Otherwise every e-mail row is copied, and with no
                // rows the list stays empty.
                String emailUpomn = FKParGlob.DajWartoscParametru(CntrlXOkresy.okresFirmy.okresO, "122MailUpomn", "");
                XMedia xmMailZap = null;
                if (emailUpomn != "")
                    foreach (DataRow row in dsXMedia.Tables[0].Rows)
                    {
                        XMedia xMedia = XMedia.DataRow2XMedia(row);
                        xmMailZap = xMedia;
                    }

                ds.XMedia.Clear();
                if (xmMailZap == null && dsXMedia.Tables[0].Rows.Count > 0)
                    for (int i = 0; i < dsXMedia.Tables[0].Rows.Count; i++)
                    {
                        XMedia xMedia = XMedia.DataRow2XMedia(dsXMedia.Tables[0].Rows[i]);
                        // Null fields get "" or 0, because the typed row is added with
                        // nrEwid.Value, which needs a value.
                        if (xMedia.nrBanku == null)
                            xMedia.nrBanku = "";
                        if (xMedia.syPodm == null)
                            xMedia.syPodm = "";
                        if (!xMedia.nrEwid.HasValue)
                            xMedia.nrEwid = 0;
                        if (xMedia.nrUS == null)
                            xMedia.nrUS = "";

                        ds.XMedia.AddXMediaRow(xMedia.sySlow, xMedia.syKlucz, xMedia.idMedia, xMedia.syMedia, xMedia.kategoriaM, xMedia.grMedia, xMedia.naMedia, xMedia.stanowisko, xMedia.nazwisko, xMedia.imie, xMedia.zawartosc, xMedia.poufny.Value, xMedia.syKth, xMedia.nrBanku, xMedia.syPodm, xMedia.nrEwid.Value, xMedia.nrUS, xMedia.opis, xMedia.operPoufny, xMedia.oper, xMedia.dataCzas.Value);
                    }
                else
                {
                    if (xmMailZap != null)
                    {
                        if (xmMailZap.nrBanku == null)
                            xmMailZap.nrBanku = "";
                        if (xmMailZap.syPodm == null)
                            xmMailZap.syPodm = "";
                        if (!xmMailZap.nrEwid.HasValue)
                            xmMailZap.nrEwid = 0;
                        if (xmMailZap.nrUS == null)
                            xmMailZap.nrUS = "";
                        ds.XMedia.AddXMediaRow(xmMailZap.sySlow, xmMailZap.syKlucz, xmMailZap.idMedia, xmMailZap.syMedia, xmMailZap.kategoriaM, xmMailZap.grMedia, xmMailZap.naMedia, xmMailZap.stanowisko, xmMailZap.nazwisko, xmMailZap.imie, xmMailZap.zawartosc, xmMailZap.poufny.Value, xmMailZap.syKth, xmMailZap.nrBanku, xmMailZap.syPodm, xmMailZap.nrEwid.Value, xmMailZap.nrUS, xmMailZap.opis, xmMailZap.operPoufny, xmMailZap.oper, xmMailZap.dataCzas.Value);
                    }
                }
            }
            else
            {
                // With no customer, the name is blanked and no address stays selected.
                tbxNaKth.Text = "";
                cbKthMail.SelectedIndex = -1;
            }
        }

        private void cbSySlow_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Changing the selection narrows the customer combo to that sySlow.
            cbxSyKth._FiltrSySlow = cbSySlow.SelectedValue.ToString();
        }

        private void btnWzorzec_Click(object sender, EventArgs e)
        {
            // The search starts from a template keyed FAKTURA / Zaległości dated today. A null
            // result leaves the subject and body unchanged.
            XWzoryMaile wzorzec = new XWzoryMaile(null, "FAKTURA", "Zaległości", "", "", "", DateTime.Today);
            wzorzec = new CntrlXWzoryMaile(upr).Szukaj(wzorzec, this);
            if (wzorzec != null)
            {
                txtTemat.Text = wzorzec.temat;
                txtKomentarz.Text = wzorzec.tresc;
            }
        }

        /// <summary>
        /// A customer is always required, while an address and subject are checked only in mail
        /// mode; the body may be empty. The sender account is read and cast to int in both modes.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            Kontrahent kth = cbxSyKth.Value as Kontrahent;
            if (kth == null)
            {
                MessageBox.Show("Wybierz kontrahenta!", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (rbnMail.Checked)
            {
                if (string.IsNullOrEmpty(cbKthMail.Text))
                {
                    MessageBox.Show("Brak adresu e-Mail kontrahenta!", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                if (string.IsNullOrEmpty(txtTemat.Text))
                {
                    MessageBox.Show("Brak tematu mail-a!", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            cntrl.sySlow = kth.SySlow;
            cntrl.syKth = kth.SyKth;
            cntrl.idServer = (int)cbSerwer.SelectedValue;
            cntrl.wyslijEMail = rbnMail.Checked;
            cntrl.emailKth = cbKthMail.Text;
            cntrl.emailTemat = txtTemat.Text;
            cntrl.emailTresc = txtKomentarz.Text;
            Close();
        }

    }
}
