/*
 * Runs a modal dialog that adds or edits one partner record in the set chosen by cntrl.sySlow.
 * Dodaj or Modyfikuj sets the mode, fills the fields and shows the dialog, and the Shown handler
 * then loads the country list and proposes a symbol for a new entry. On OK, Sprawdz validates the
 * input, the city and post-town names are resolved to numbered records or created, the partner is
 * inserted or updated, and the payment term is stored in a separate info record. Both entry
 * methods return cntrl.syKth, which OK sets to the saved symbol.
 */
using System;
using System.Windows.Forms;
using Infra.GarmeTor;
using C1.Win.C1FlexGrid;
using C1.Win.C1Report;

namespace Faktura
{
    public partial class FrmXSlAnalDM : Form
    {
        /// <summary>
        /// Shared with the caller: the form reads sySlow from it and writes the saved symbol back
        /// into syKth.
        /// </summary>
        private CntrlListaKontrahentow cntrl;

        /// <summary>
        /// Set only by Modyfikuj, before the dialog opens; Shown, Sprawdz and btnOK_Click use it to
        /// choose between insert and update.
        /// </summary>
        private Boolean modyfikacja = false;

        internal FrmXSlAnalDM(CntrlListaKontrahentow pCntrl)
        {
            InitializeComponent();
            this.cntrl = pCntrl;
        }

        /// <summary>
        /// Runs after Modyfikuj has filled the fields, so anything set here overrides them.
        /// </summary>
        private void FrmXSlAnalDM_Shown(object sender, EventArgs e)
        {
            XNagObEw nagOb = XNagObEw.DajXNagObEw(cntrl.sySlow);
            // Replaces the designer's limit of 7 with the symbol length configured for this set,
            // which DajSymbolKontrahenta relies on when padding.
            this.tbxSlAnal.MaxLength = nagOb.dlSymbUzyt;
            XPanstwa.DajWszystko(this.dsxPanstwa);
            // The country list is refilled on Shown, so the combo is set here: PL for a new partner,
            // the stored country of the edited partner in edit mode.
            this.cmbKraj.SelectedValue = this.modyfikacja ? XSlKth.DajObiekt(cntrl.sySlow, cntrl.syKth).syKraj : "PL";
            if (!this.modyfikacja)
            {
                // Proposes the next symbol for a new partner; the user may overwrite it before
                // saving.
                tbxSlAnal.Text = XSlKth.DajSymbolDlaSySlow("", cntrl.sySlow, XSlKth.TrybAuto.ciagla, "");
            }
        }

        /// <summary>
        /// Opens in add mode. If the dialog is cancelled, cntrl.syKth is returned unchanged.
        /// </summary>
        internal String Dodaj(IWin32Window oknoRodzica)
        {
            this.Text = this.Text + " - Dopisywanie";
            // Select is called before ShowDialog so the symbol box has focus when the form
            // appears.
            this.tbxSlAnal.Select();
            this.ShowDialog(oknoRodzica);
            return cntrl.syKth;
        }

        internal String Modyfikuj(IWin32Window oknoRodzica, String pAnal)
        {
            // Set first so that a cancelled edit still returns the edited symbol.
            cntrl.syKth = pAnal;                     
            this.modyfikacja = true;
            XSlKth kth = XSlKth.DajObiekt(cntrl.sySlow, pAnal);
            this.Text = this.Text + " - Modyfikacja";
            this.cmbKraj.SelectedValue = kth.syKraj;
            // Country and symbol are locked in edit mode because the update path never rewrites
            // syKraj or syKth.
            this.cmbKraj.Enabled = false;
            this.tbxSlAnal.Text = pAnal;
            this.tbxSlAnal.Enabled = false;
            this.tbxNaKth.Text = kth.naSkrKth;
            this.tbxNZ1.Text = kth.naKth1;
            this.tbxNZ2.Text = kth.naKth2;
            this.tbxNZ3.Text = kth.naKth3;
            this.tbxKthUlica.Text = kth.ulica;
            this.tbxNrDomu.Text = kth.nrDomu;
            this.tbxNrLokalu.Text = kth.nrLokalu;
            this.tbxKodPoczt.Text = kth.kodPoczt;
            this.tbxMiasto.Text = XSlMiast.DajObiekt(kth.idMiejscowosc).nMiasta;
            this.tbxPoczta.Text = XSlMiast.DajObiekt(kth.idPocztaMiejsc).nMiasta;
            this.tbxNIP.Text = kth.nIP;
            this.tbxNIPUE.Text = kth.nIPUE;
            this.tbxNaKth.Select();
            // The payment term defaults to 14 days when there is no info record or its value is
            // not a number, e.g. "abc" gives 14.
            Int32 term = 14;
            if (XSlKthInfo.CzyIstnieje(cntrl.sySlow, pAnal, "100TerminZaplat"))
            {
                try { term = Int32.Parse(XSlKthInfo.DajObiekt(cntrl.sySlow, pAnal, "100TerminZaplat").info1War); }
                catch { term = 14; }
            }
            this.tbxTermin.Text = term.ToString();
            this.cbxPlaciVAT.Checked = kth.placiVAT;
            this.ShowDialog(oknoRodzica);
            return cntrl.syKth;
        }

        /// <summary>
        /// The button's DialogResult is also set to Cancel in the designer; nothing is saved on
        /// this path.
        /// </summary>
        private void btnAnuluj_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Nothing is written unless all checks pass.
            if (!Sprawdz()) return;
            String miasto = this.tbxMiasto.Text;
            String poczta = this.tbxPoczta.Text;
            String miastoKlucz = "";
            String poczaNazwaKlucz = "";
            // An empty field leaves an empty key, which still goes through the lookup below.
            if (!String.IsNullOrEmpty(miasto))
            {
                miastoKlucz = XSlMiast.ObliczNazwaKlucz(miasto);
            }
            Int32 miastoNumer = 0;
            // When the key exists in the chosen country, the number is looked up (by key for PL,
            // by name within the country otherwise) and the stored name is overwritten with the
            // typed spelling.
            if (XSlMiast.CzyIstniejeNazwaKluczWKraju(miastoKlucz, this.cmbKraj.SelectedValue.ToString()))
            {
                if (this.cmbKraj.SelectedValue.ToString() == "PL")
                {
                    miastoNumer = XSlMiast.SzukajNMiastaPLpoKluczu(miasto);
                }
                else
                {
                    miastoNumer = XSlMiast.SzukajNMiastaWKraj(miasto, this.cmbKraj.SelectedValue.ToString());
                }
                // Zero means no record was found, and 0 is then stored on the partner.
                if (miastoNumer != 0)
                {
                    XSlMiast miasto2 = XSlMiast.DajObiekt(miastoNumer);
                    miasto2.nMiasta = miasto;
                    miasto2.Modyfikuj();
                }
            }
            else
            {
                // With no matching key, a new city record is appended, and its number is taken
                // before Dopisz so it can be linked to the partner.
                XSlMiast miast = new XSlMiast();
                miast.nMiasta = miasto;
                miast.nazwaKlucz = miastoKlucz;
                miast.syKraj = this.cmbKraj.SelectedValue.ToString();
                miast.komentarzKodPoczt = this.tbxKodPoczt.Text;
                miast.miastoWies = ' ';
                miast.nrMiasta = miast.DajNumerKolejny();
                miastoNumer = miast.nrMiasta;
                miast.Dopisz();
            }
            // The post town goes through the same resolve-or-create steps as the city.
            if (!String.IsNullOrEmpty(poczta))
            {
                poczaNazwaKlucz = XSlMiast.ObliczNazwaKlucz(poczta);
            }
            Int32 poczaNumer = 0;
            if (XSlMiast.CzyIstniejeNazwaKluczWKraju(poczaNazwaKlucz, this.cmbKraj.SelectedValue.ToString()))
            {
                if (this.cmbKraj.SelectedValue.ToString() == "PL")
                {
                    poczaNumer = XSlMiast.SzukajNMiastaPLpoKluczu(poczta);
                }
                else
                {
                    poczaNumer = XSlMiast.SzukajNMiastaWKraj(poczta, this.cmbKraj.SelectedValue.ToString());
                }
                if (poczaNumer != 0)
                {
                    XSlMiast miasto2 = XSlMiast.DajObiekt(poczaNumer);
                    miasto2.nMiasta = poczta;
                    miasto2.Modyfikuj();
                }
            }
            else 
            {
                XSlMiast miast = new XSlMiast();
                miast.nMiasta = poczta;
                miast.nazwaKlucz = poczaNazwaKlucz;
                miast.syKraj = this.cmbKraj.SelectedValue.ToString();
                miast.komentarzKodPoczt = this.tbxKodPoczt.Text;
                miast.miastoWies = ' ';
                miast.nrMiasta = miast.DajNumerKolejny();
                poczaNumer = miast.nrMiasta;
                miast.Dopisz();
            }
            String kontrahentAnal = DajSymbolKontrahenta();
            if (!this.modyfikacja)
            {
                // New partner: both creation and change timestamps are set to now, and the unused
                // name lines, PESEL and REGON are stored empty.
                XSlKth kth = new XSlKth
                {
                    dataCzas = DateTime.Now,
                    dataOtw = DateTime.Now,
                    idMiejscowosc = miastoNumer,
                    idPocztaMiejsc = poczaNumer,
                    kodPoczt = this.tbxKodPoczt.Text,
                    naKth1 = this.tbxNZ1.Text,
                    naKth2 = this.tbxNZ2.Text,
                    naKth3 = this.tbxNZ3.Text,
                    naKth4 = "",
                    naKth5 = "",
                    naKth6 = "",
                    naSkrKth = this.tbxNaKth.Text,
                    nIP = this.tbxNIP.Text,
                    nIPKlucz = this.tbxNIP.Text.Replace("-", ""),
                    nIPUE = this.tbxNIPUE.Text,
                    nrDomu = this.tbxNrDomu.Text,
                    nrLokalu = this.tbxNrLokalu.Text,
                    oper = "Faktura",
                    operOtw = "Faktura",
                    pesel = "",
                    placiVAT = this.cbxPlaciVAT.Checked,
                    regon = "",
                    syKraj = this.cmbKraj.SelectedValue.ToString(),
                    syKth = kontrahentAnal,
                    sySlow = cntrl.sySlow,
                    typKth = 'O',
                    ulica = this.tbxKthUlica.Text,
                    syFormyPraw = this.cbxPlaciVAT.Checked?"P":"F",
                };
                kth.Dopisz();
            }
            else
            {
                // Update path: the opening date, opening operator, country and symbol keep their
                // stored values.
                XSlKth kontrahent = XSlKth.DajObiekt(cntrl.sySlow, kontrahentAnal);
                kontrahent.dataCzas = DateTime.Now;
                kontrahent.idMiejscowosc = miastoNumer;
                kontrahent.idPocztaMiejsc = poczaNumer;
                kontrahent.kodPoczt = this.tbxKodPoczt.Text;
                kontrahent.naKth1 = this.tbxNZ1.Text;
                kontrahent.naKth2 = this.tbxNZ2.Text;
                kontrahent.naKth3 = this.tbxNZ3.Text;
                kontrahent.naSkrKth = this.tbxNaKth.Text;
                kontrahent.nIP = this.tbxNIP.Text;
                kontrahent.nIPUE = this.tbxNIPUE.Text;
                kontrahent.nIPKlucz = this.tbxNIP.Text.Replace("-", "");
                kontrahent.nrDomu = this.tbxNrDomu.Text;
                kontrahent.nrLokalu = this.tbxNrLokalu.Text;
                kontrahent.oper = "Faktura";
                kontrahent.ulica = this.tbxKthUlica.Text;
                kontrahent.placiVAT = this.cbxPlaciVAT.Checked;
                kontrahent.syFormyPraw = this.cbxPlaciVAT.Checked ? "P" : "F";
                kontrahent.Modyfikuj();
            }
            // An empty term passes Sprawdz, because only non-empty text is parsed there, and falls
            // back to 14 here.
            Int32 termin;
            try 
            {
                termin = Int32.Parse(tbxTermin.Text);
            }
            catch
            {
                termin = 14;
            }
            XSlKthInfo info = XSlKthInfo.DajObiekt(cntrl.sySlow, kontrahentAnal, "100TerminZaplat");
            // A missing info record is first inserted with an empty value, so the update below
            // writes the term in both cases.
            if (info == null)
            {
                info = new XSlKthInfo();
                info.dataCzas = DateTime.Now;
                info.grupaInfo = "Rozrachunki";
                info.info1War = "";
                info.info2War = "";
                info.oper = "Magic";
                info.opis = "";
                info.syInfo = "100TerminZaplat";
                info.syKth = kontrahentAnal;
                info.sySlow = cntrl.sySlow;
                info.tabela = "XSlKthInfo";
                info.Dopisz();
            }
            info.info1War = termin.ToString();
            info.Modyfikuj();
            // Setting this before closing is what makes Dodaj and Modyfikuj return the saved
            // symbol.
            cntrl.syKth = kontrahentAnal;
            this.Close();
        }

        /// <summary>
        /// Left-pads the typed symbol with zeros to the configured length, e.g. length 7 and "42"
        /// give "00000" + "42" = "0000042". The typed text must be no longer than that length and
        /// need at most 17 zeros, otherwise Substring throws.
        /// </summary>
        private String DajSymbolKontrahenta()
        {
            XNagObEw nagOb = XNagObEw.DajXNagObEw(cntrl.sySlow);
            return "00000000000000000".Substring(0, nagOb.dlSymbUzyt - tbxSlAnal.Text.Length) + tbxSlAnal.Text;
        }

        /// <summary>
        /// Shows the first failing rule in a message box and returns false. Symbol and short-name
        /// checks apply only when adding; the full-name, term and NIP rules apply in both modes.
        /// </summary>
        private Boolean Sprawdz()
        {
            if (!this.modyfikacja)
            {
                if (String.IsNullOrEmpty(this.tbxSlAnal.Text))
                {
                    MessageBox.Show("Brak symbolu kontrahenta", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                Int32 numer = 0;
                String kontrahentAnal = "";
                try
                {
                    // Parse throws on an empty or non-numeric symbol, and the catch below reports
                    // that as an invalid symbol.
                    numer = Int32.Parse(this.tbxSlAnal.Text);
                    // Seven digits is the most allowed for a new partner's symbol.
                    if (numer > 9999999)
                    {
                        MessageBox.Show("Błędny symbol kontrahenta", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                    // Pads the typed symbol to the ledger's symbol length for the duplicate check,
                    // the same key that saving builds.
                    kontrahentAnal = DajSymbolKontrahenta();
                    if (XSlKth.CzyIstnieje(cntrl.sySlow, kontrahentAnal))
                    {
                        MessageBox.Show("Kontrahent o takim symbolu już istnieje", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                }
                catch 
                {
                    MessageBox.Show("Błędny symbol kontrahenta", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                if (String.IsNullOrEmpty(tbxNaKth.Text))
                {
                    MessageBox.Show("Brak nazwy skróconej kontrahenta", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            // At least one of the three full-name lines must be non-empty.
            if (String.IsNullOrEmpty(tbxNZ1.Text + tbxNZ2.Text + tbxNZ3.Text))
            {
                MessageBox.Show("Brak nazwy pełnej kontrahenta", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            if (tbxTermin.Text.Length > 0)
            {
                try
                {
                    Int32.Parse(tbxTermin.Text);
                }
                catch
                {
                    MessageBox.Show("Błedna ilość dni terminu zapłaty.", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            // A VAT-paying company requires a NIP.
            if (this.cbxPlaciVAT.Checked && String.IsNullOrEmpty(tbxNIP.Text))
            {
                MessageBox.Show("Brak NIP-u firmy", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Copies the city into the post-town field only when that field is empty, so a post town
        /// typed earlier is kept.
        /// </summary>
        private void tbxMiasto_Leave(object sender, EventArgs e)
        {
            if (this.tbxPoczta.Text.Length == 0)
            this.tbxPoczta.Text = this.tbxMiasto.Text;
        }
    }
}
