/*
 * Modal dialog for adding or editing an attachment record (subject, extra description, note)
 * linked to the order id and job number held by the controller, with a grid of files stored under
 * that record. Dodaj and Modyfikuj open the dialog and return crmZalacznik after it closes. On
 * Shown, the read-only header is filled either from the order or, when there is no order id, from
 * the job's payer. A file can only be stored once the parent record exists, so adding a file first
 * inserts the record through Dopisz if that has not happened yet. Every change to the files
 * reloads the grid through DajDane.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Standardy;
using Infra.GarmeTor;
using Infra.Formy;

namespace CRM
{
    public partial class FrmZalacznikiDM : Form
    {
        private Uprawnienia upr;
        /// <summary>
        /// True once the record exists in storage. OK then updates the record instead of inserting
        /// it, and adding a file skips the insert.
        /// </summary>
        private bool edycja;
        private CntrlZalaczniki cntrl;
        /// <summary>
        /// The value returned to the caller. It stays null after Dodaj unless Dopisz succeeded,
        /// either through OK or through adding a file.
        /// </summary>
        private CRMZalaczniki crmZalacznik;

        internal FrmZalacznikiDM(Uprawnienia pUpr, CntrlZalaczniki pCntrl)
        {
            InitializeComponent();
            ifeExtender.ExtendForm();
            upr = pUpr;
            cntrl = pCntrl;
        }

        internal CRMZalaczniki Dodaj(IWin32Window oknoRodzica)
        {
            Text = Text + " - Dopisywanie";
            txtTemat.Select();
            ShowDialog(oknoRodzica);
            // A non-null result means the record was saved, even if the user then closed the
            // dialog with Powrót.
            return crmZalacznik;
        }

        internal CRMZalaczniki Modyfikuj(CRMZalaczniki pEnt, IWin32Window oknoRodzica)
        {
            crmZalacznik = pEnt;
            Text = Text + " - Modyfikacja";
            edycja = true;
            txtTemat.Text = crmZalacznik.temat;
            txtKomentarz.Text = crmZalacznik.komentarz;
            // Clears the attachment table before DajDane fills ds for this record.
            ds.CRMZalaczniki.Clear();
            DajDane();
            txtOpis.Text = crmZalacznik.opis;
            ShowDialog(oknoRodzica);
            return crmZalacznik;
        }

        /// <summary>
        /// Requires crmZalacznik to be set. Fills ds with the record and its files; the grid shows
        /// the CRMZalacznikiPliki table through bds.
        /// </summary>
        private void DajDane()
        {
            CRMZalaczniki.DajWszystko(ds, crmZalacznik);
            cntrl.GetDataPliki(ds);
        }

        private void FrmZalacznikiDM_Shown(object sender, EventArgs e)
        {
            // With an order id, the header comes from the order's contractor; otherwise it comes
            // from the job's payer.
            if (cntrl.idZamow != null)
            {
                CRMZamow z = CRMZamow.DajObiekt((int)cntrl.idZamow);
                txtIdZamow.Text = cntrl.idZamow.ToString();
                txtDataZamow.Text = ((DateTime)z.dataZamow).ToString("dd'/'MM'/'yyyy", null);
                txtSySlow.Text = z.sySlow;
                txtSyKth.Text = z.syKth;
                if (z.kthIdMedia != null)
                    txtKthMail.Text = XMedia.DajObiekt(z.sySlow, z.syKth, z.kthIdMedia).zawartosc;
                XSlKth k = XSlKth.DajObiekt(z.sySlow, z.syKth);
                // The six name parts are joined with single spaces, so empty parts leave extra
                // spaces.
                txtNaKth.Text = k.naKth1 + " " + k.naKth2 + " " + k.naKth3 + " " + k.naKth4 + " " + k.naKth5 + " " + k.naKth6;
                // For example, street "Long", house "5", flat "3" gives "Long 5/3"; an empty flat
                // number gives "Long 5".
                txtKthUlica.Text = k.ulica + " " + k.nrDomu + ((k.nrLokalu.Length > 0) ? "/" + k.nrLokalu : "");
                // The postal code is followed by the post-office town. The place name is added
                // after a comma only when it is non-zero and differs from the post-office town; an
                // id of 0 adds nothing.
                txtKthAdres.Text = k.kodPoczt + " " + ((k.idPocztaMiejsc == 0) ? "" : XSlMiast.DajObiekt(k.idPocztaMiejsc).nMiasta) + ((k.idMiejscowosc == 0) ? "" : ((k.idMiejscowosc == k.idPocztaMiejsc) ? "" : ", " + XSlMiast.DajObiekt(k.idMiejscowosc).nMiasta));
            }
            else
            {
                CRMZlecNag z = CRMZlecNag.DajObiekt(cntrl.nrZlec);
                // With no payer on the job, the contractor fields stay empty.
                if (z.platnikSySlow != null)
                {
                    txtSySlow.Text = z.platnikSySlow;
                    txtSyKth.Text = z.platnikSyKth;
                    if (z.platnikIdMedia != null)
                        txtKthMail.Text = XMedia.DajObiekt(z.platnikSySlow, z.platnikSyKth, z.platnikIdMedia).zawartosc;
                    XSlKth k = XSlKth.DajObiekt(z.platnikSySlow, z.platnikSyKth);
                    txtNaKth.Text = k.naKth1 + " " + k.naKth2 + " " + k.naKth3 + " " + k.naKth4 + " " + k.naKth5 + " " + k.naKth6;
                    txtKthUlica.Text = k.ulica + " " + k.nrDomu + ((k.nrLokalu.Length > 0) ? "/" + k.nrLokalu : "");
                    txtKthAdres.Text = k.kodPoczt + " " + ((k.idPocztaMiejsc == 0) ? "" : XSlMiast.DajObiekt(k.idPocztaMiejsc).nMiasta) + ((k.idMiejscowosc == 0) ? "" : ((k.idMiejscowosc == k.idPocztaMiejsc) ? "" : ", " + XSlMiast.DajObiekt(k.idMiejscowosc).nMiasta));
                }
            }
            // The job number is shown independently of the branch above, so an order that has a
            // job shows both.
            if (cntrl.nrZlec != null)
            {
                txtNrZlecenia.Text = cntrl.nrZlec;
                txtDataZlecenia.Text = ((DateTime)CRMZlecNag.DajObiekt(cntrl.nrZlec).dataZlec).ToString("dd'/'MM'/'yyyy", null);
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Validates the form, including the required Temat and Dod. opis fields.
            if (!InfraFormExtender.Validate(this))
                return;
            CRMZalaczniki z = new CRMZalaczniki();
            if (edycja)
            {
                // Reloads the stored record by id and overwrites only these three fields;
                // everything else keeps its stored values.
                z = CRMZalaczniki.DajObiekt((int)crmZalacznik.idZalacznika);
                try
                {
                    z.temat = txtTemat.Text;
                    z.opis = txtOpis.Text;
                    z.komentarz = txtKomentarz.Text;
                    z.Modyfikuj();
                }
                catch (Exception ex)
                {
                    OknaDialogowe.ModyfikacjaNiePowiodlaSie(this, ex);
                    return;
                }
            }
            else
                if (!Dopisz(z)) return;
            // Callers read the result from crmZalacznik, not from DialogResult.
            Close();
        }

        /// <summary>
        /// Validates again because the file-adding handler also calls this. On success it sets
        /// edycja and crmZalacznik, so a later OK updates the record instead of inserting a second
        /// one.
        /// </summary>
        private bool Dopisz(CRMZalaczniki x)
        {
            if (!InfraFormExtender.Validate(this))
                return false;
            try
            {
                x.idZamow = cntrl.idZamow;
                x.nrZlec = cntrl.nrZlec;
                x.temat = txtTemat.Text;
                x.opis = txtOpis.Text;
                x.komentarz = txtKomentarz.Text;
                x.Dopisz();
            }
            catch (Exception ex)
            {
                OknaDialogowe.DodawanieNiePowiodloSie(this, ex);
                return false;
            }
            edycja = true;
            crmZalacznik = x;
            return true;
        }

        private void btnAnuluj_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void infraForm4Buttons1_DopiszClick(object sender, EventArgs e)
        {
            // If validation or the insert fails, no file is chosen.
            if (!edycja)
            {
                CRMZalaczniki z = new CRMZalaczniki();
                if (!Dopisz(z)) return;
            }
            string s = "";
            s = cntrl.WczytajNazwePliku(s, this);
            // An empty name ends the handler without adding anything.
            if (s.Length == 0) return;
            System.IO.FileInfo fi = new System.IO.FileInfo(s);
            // lp is the number of loaded file rows plus one; for example, three rows give lp 4.
            CRMZalacznikiPliki z2 = new CRMZalacznikiPliki
            {
                idZalacznika = crmZalacznik.idZalacznika,
                lp = (int)ds.CRMZalacznikiPliki.Count + 1,
                plikNazwa = fi.Name
            };
            byte[] b = new byte[fi.Length];
            // FileShare.ReadWrite lets the file be opened even while another program has it open
            // for writing.
            using (System.IO.FileStream fs = new System.IO.FileStream(fi.FullName, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite))
            {
                fs.Read(b, 0, (int)fi.Length);
            }
            z2.plik = b;
            z2.Dopisz();
            DajDane();
        }

        private void btnPokaz_Click(object sender, EventArgs e)
        {
            // An index of -1 means no grid row is selected.
            if (dgMain._BiezacyRekordIndeks == -1)
            {
                OknaDialogowe.AsteriskSzablon("Nie zaznaczono pozycji", "Uwaga!");
                return;
            }
            // The row is remembered and set again after the file is shown. If that fails, the last
            // row is selected instead.
            int r = dgMain.Row;
            CRMZalacznikiPliki z = CRMZalacznikiPliki.DajObiekt(int.Parse(dgMain._BiezacyRekord["IdZalacznika"].ToString()),
                int.Parse(dgMain._BiezacyRekord["Lp"].ToString()));
            cntrl.PokazPlik(z.plikNazwa, z.plik);

            try
            {
                dgMain.Row = r;
            }
            catch
            {
                dgMain.Row = dgMain.Rows.Count - 1;
            }
        }

        private void infraForm4Buttons1_UsunClick(object sender, EventArgs e)
        {
            if (dgMain._BiezacyRekordIndeks == -1)
            {
                OknaDialogowe.AsteriskSzablon("Nie zaznaczono pozycji", "Uwaga!");
                return;
            }
            if (OknaDialogowe.Usunac(this) != DialogResult.Yes)
                return;
            try
            {
                CRMZalacznikiPliki z = CRMZalacznikiPliki.DajObiekt(int.Parse(dgMain._BiezacyRekord["IdZalacznika"].ToString()),
                    int.Parse(dgMain._BiezacyRekord["Lp"].ToString()));
                int r = dgMain.Row;
                z.Usun();
                // After the delete, the remaining files are renumbered and the grid is reloaded.
                // The previous row position is then restored, falling back to the last row when it
                // is out of range, for example after deleting the final row.
                CRMZalacznikiPliki.Przenumeruj((int)z.idZalacznika);
                DajDane();
                try
                {
                    dgMain.Row = r;
                }
                catch
                {
                    dgMain.Row = dgMain.Rows.Count - 1;
                }
            }
            catch
            {
                OknaDialogowe.UsuniecieNiePowiodloSie(this);
                return;
            }
        }

        private void dgMain_DoubleClick(object sender, EventArgs e)
        {
            // A double-click does the same as Pokaż.
            btnPokaz_Click(sender, e);
        }
    }
}
