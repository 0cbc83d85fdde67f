/*
 * Lets the user create or edit one CZSkladniki record in a modal dialog. The constructor asks the
 * controller to fill the lookup datasets and the three checked lists, then builds small code/name
 * tables for the type, settlement-kind and receivable-kind combos. Dodaj and Modyfikuj show the
 * dialog and return czSkladniki. btnOK_Click runs form validation, then Sprawdz, then Zapisz,
 * which copies every control back into the entity and saves it. On cancel, Dodaj returns null and
 * Modyfikuj returns the entity it was given, untouched by this form.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infra.GarmeTor;
using Infra.Formy;
using Infra.Bezpieczenstwo;

namespace Infra.Czynsze
{
    public partial class FrmCZSkladnikiDM : Form
    {
        private Uprawnienia upr;
        /// <summary>
        /// Supplies lookup data, fills the checked lists and turns their checked items into
        /// condition strings.
        /// </summary>
        private CntrlCZSkladniki cntrl;

        /// <summary>
        /// Stays null until Modyfikuj sets it or Zapisz succeeds.
        /// cbxRodzajRozrachunku_SelectedValueChanged also reads it to restore the stored receivable
        /// kind.
        /// </summary>
        private CZSkladniki czSkladniki;
        /// <summary>
        /// Set only by Modyfikuj. It makes Sprawdz skip the duplicate-code check and makes Zapisz
        /// update the existing entity instead of inserting a new one.
        /// </summary>
        private bool modyfikacja;

        public FrmCZSkladnikiDM(Uprawnienia pUpr, CntrlCZSkladniki pCntrl)
        {
            InitializeComponent();
            upr = pUpr;
            cntrl = pCntrl;

            cntrl.DajDaneCennikiNazwy(dsCZCennikiNazwy);
            cntrl.DajDaneGrupySkladnikow(dsczGrupySkladnikow);
            cntrl.DajDaneXTabVat(dsxTabVat);
            // Algorithms go into the same dataset as the price lists; bdsAlgorytmy binds its
            // CZAlgorytmy table.
            cntrl.DajAlgorytmy(dsCZCennikiNazwy);

            // The lists are filled here with an empty condition string; Modyfikuj refills them
            // with the entity's stored conditions.
            clbTypyLokali   = cntrl.DajDaneTypyLokali(clbTypyLokali,"");
            clbKodyBudynkow = cntrl.DajDaneKodyBudynkow(clbKodyBudynkow,"");
            clbStrefy       = cntrl.DajDaneStrefy(clbStrefy,"");

            DataTable tpm1 = new DataTable("TypySkl");
            tpm1.Columns.Add("kod", typeof(string));
            tpm1.Columns.Add("nazwa", typeof(string));
            tpm1.Rows.Add(new object[] { "B", "Stawka bazowa" });
            tpm1.Rows.Add(new object[] { "G", "Składnik globatny" });
            tpm1.Rows.Add(new object[] { "I", "Składnik indywidualny" });
            cbxTypSkladnika.DataSource = tpm1;
            cbxTypSkladnika.DisplayMember = "nazwa";
            cbxTypSkladnika.ValueMember = "kod";
            cbxTypSkladnika.SelectedValue = "B";
            // Called directly so the three condition lists get their enabled state for type B,
            // whether or not the selection above raised the event.
            cbxTypSkladnika_SelectedIndexChanged(null, null);

            DataTable tpm2 = new DataTable("RodzNalez");
            tpm2.Columns.Add("kod", typeof(string));
            tpm2.Columns.Add("nazwa", typeof(string));
            // The empty code lets the receivable-kind combo show no kind, which the
            // settlement-kind handler selects for settlements other than N.
            tpm2.Rows.Add(new object[] { "", "" });
            tpm2.Rows.Add(new object[] { "CZ", "Czynsz" });
            tpm2.Rows.Add(new object[] { "ME", "Media" });
            tpm2.Rows.Add(new object[] { "KO", "Koszty" });
            cbxRodzajNaleznosci.DataSource = tpm2;
            cbxRodzajNaleznosci.DisplayMember = "nazwa";
            cbxRodzajNaleznosci.ValueMember = "kod";
            cbxRodzajNaleznosci.SelectedValue = "CZ";

            DataTable tpm3 = new DataTable("RodzRozr");
            tpm3.Columns.Add("kod", typeof(string));
            tpm3.Columns.Add("nazwa", typeof(string));
            tpm3.Rows.Add(new object[] { "N", "Należność" });
            tpm3.Rows.Add(new object[] { "Z", "Zapłata (dla dopłat i odszkodowań)" });
            // Binding and selecting here can raise cbxRodzajRozrachunku_SelectedValueChanged.
            // While czSkladniki is null, that handler sets the receivable-kind combo to the empty
            // code.
            cbxRodzajRozrachunku.DataSource = tpm3;
            cbxRodzajRozrachunku.DisplayMember = "nazwa";
            cbxRodzajRozrachunku.ValueMember = "kod";
            cbxRodzajRozrachunku.SelectedValue = "N";
        }

        internal CZSkladniki Dodaj(IWin32Window oknoRodzica)
        {
            this.Text += " - Dopisywanie";
            ShowDialog(oknoRodzica);
            return czSkladniki;
        }

        internal CZSkladniki Modyfikuj(CZSkladniki pEnt, IWin32Window oknoRodzica)
        {
            // Must be set before the combos below. The settlement-kind handler raised at 814 reads
            // czSkladniki.rodzajNaleznosci.
            czSkladniki = pEnt;
            this.Text += " - Modyfikacja";

            modyfikacja = true;
            tbxKodSkladnika.Text = czSkladniki.kodSkladnika;
            // The code identifies the record, so it is locked while editing.
            tbxKodSkladnika.Enabled = false;
            // typSkladnika, nrCennika, rodzajRozrachunku, drukowacNaFakt and jakLiczycVat must
            // hold values here, because .Value throws on an empty nullable.
            cbxTypSkladnika.SelectedValue = czSkladniki.typSkladnika.Value;
            tbxNazwa.Text = czSkladniki.nazwaSkladnika;
            tbxJm.Text = czSkladniki.jMiary;
            cbxCZCennikiNazwy.SelectedValue = czSkladniki.nrCennika.Value;
            cbxRodzajRozrachunku.SelectedValue = czSkladniki.rodzajRozrachunku.Value;
            cbxRodzajNaleznosci.SelectedValue = czSkladniki.rodzajNaleznosci;
            cbxDrukNaFakt.Checked = czSkladniki.drukowacNaFakt.Value;
            cbxGrupaFaktury.SelectedValue = czSkladniki.grupaOplatDoFaktury;
            cbxGrupaZawiadom.SelectedValue = czSkladniki.grupaOplatDoZawiad;
            cbxGrupaKosztow.SelectedValue = czSkladniki.grupaOplatDoKosztow;
            // Refilled with the stored condition strings so the saved choices show up in the
            // lists.
            clbTypyLokali   = cntrl.DajDaneTypyLokali(clbTypyLokali, czSkladniki.warGlobTypLokalu);
            clbKodyBudynkow = cntrl.DajDaneKodyBudynkow(clbKodyBudynkow, czSkladniki.warGlobKodBudynku);
            clbStrefy       = cntrl.DajDaneStrefy(clbStrefy, czSkladniki.warGlobStrefa);
            tbxSWW.Text = czSkladniki.sWW;
            tbxPKWiU.Text = czSkladniki.pKWiU;
            cbxPozVAT.SelectedValue = czSkladniki.pozVat;
            // Any value other than 'N' selects brutto.
            if (czSkladniki.jakLiczycVat.Value == 'N') rbnVATNetto.Checked = true;
            else                                       rbnVATBrutto.Checked = true;
            // Index 0 of the algorithm list stands for no algorithm; Zapisz stores null for it.
            if (czSkladniki.nrAlgorytmu.HasValue)
                 cbxAlgorytm.SelectedValue = czSkladniki.nrAlgorytmu.Value;
            else cbxAlgorytm.SelectedIndex = 0;

            cbxTypSkladnika.Select();
            ShowDialog(oknoRodzica);
            return czSkladniki;
        }

        private void FrmCZSkladnikiDM_Shown(object sender, EventArgs e)
        {

        }

        private void btnAnuluj_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Any failed step returns and leaves the dialog open. Close runs only after Zapisz has
            // saved.
            if (!InfraFormExtender.Validate(this))
                return;
            if (!Sprawdz())
                return;
            Zapisz();
            Close();
        }

        private bool Sprawdz()
        {
            if (!modyfikacja)
            {
                // Only new records are checked, since the code cannot change while editing.
                if (CZSkladniki.CzyIstnieje(tbxKodSkladnika.Text))
                {
                    MessageBox.Show("Składnik o takim kodzie już istnieje", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return false;
                }
            }
            return true;
        }

        private void Zapisz()
        {
            // When editing, this fresh instance is discarded and the edited entity is updated in
            // place.
            CZSkladniki tpm = new CZSkladniki();

            if (modyfikacja)
                tpm = czSkladniki;
            else
                tpm.kodSkladnika = tbxKodSkladnika.Text;

            // Stores the first character of the code, for example "G" becomes 'G'.
            tpm.typSkladnika = cbxTypSkladnika.SelectedValue.ToString()[0];
            tpm.nazwaSkladnika = tbxNazwa.Text;
            tpm.jMiary = tbxJm.Text;
            // Requires a selected price list; a null SelectedValue throws before int.Parse runs.
            int nrCennika = int.Parse(cbxCZCennikiNazwy.SelectedValue.ToString());
            tpm.nrCennika = nrCennika;
            tpm.rodzajRozrachunku = cbxRodzajRozrachunku.SelectedValue.ToString()[0];
            tpm.rodzajNaleznosci = cbxRodzajNaleznosci.SelectedValue.ToString();
            tpm.drukowacNaFakt = cbxDrukNaFakt.Checked;
            tpm.grupaOplatDoFaktury  = cbxGrupaFaktury.SelectedValue.ToString();
            tpm.grupaOplatDoZawiad   = cbxGrupaZawiadom.SelectedValue.ToString();
            tpm.grupaOplatDoKosztow  = cbxGrupaKosztow.SelectedValue.ToString();
            if (tpm.typSkladnika == 'G' || tpm.typSkladnika == 'B')
                 tpm.warGlobTypLokalu  = cntrl.DajWarunkiGlobalne(clbTypyLokali, "LOKALE");
            else tpm.warGlobTypLokalu  = "";
            if (tpm.typSkladnika == 'G' || tpm.typSkladnika == 'B')
                 tpm.warGlobKodBudynku = cntrl.DajWarunkiGlobalne(clbKodyBudynkow, "BUDYNKI");
            else tpm.warGlobKodBudynku = "";
            if (tpm.typSkladnika == 'G' || tpm.typSkladnika == 'B')
                 tpm.warGlobStrefa     = cntrl.DajWarunkiGlobalne(clbStrefy, "STREFY");
            else tpm.warGlobStrefa     = "";
            tpm.sWW = tbxSWW.Text;
            tpm.pKWiU = tbxPKWiU.Text;
            tpm.pozVat = cbxPozVAT.SelectedValue.ToString();
            // 'N' or 'B', the same letters Modyfikuj reads back to choose the radio button.
            tpm.jakLiczycVat = rbnVATNetto.Checked?'N':'B';
            if (cbxAlgorytm.SelectedIndex > 0)
                 tpm.nrAlgorytmu = int.Parse(cbxAlgorytm.SelectedValue.ToString());
            else tpm.nrAlgorytmu = null;

            if (modyfikacja)
                tpm.Modyfikuj();
            else
                tpm.Dopisz();
            // The caller receives this saved entity from Dodaj or Modyfikuj.
            czSkladniki = tpm;
        }

        private void cbxRodzajRozrachunku_SelectedValueChanged(object sender, EventArgs e)
        {
            // SelectedValue can be null while the combo's data source is being replaced.
            if (cbxRodzajRozrachunku.SelectedValue == null) 
                return;
            if (cbxRodzajRozrachunku.SelectedValue.ToString() == "N")
            {
                cbxRodzajNaleznosci.Enabled = true;
                // When editing, restores the entity's own receivable kind; for a new record,
                // selects the empty code.
                cbxRodzajNaleznosci.SelectedValue = czSkladniki == null ? "" : czSkladniki.rodzajNaleznosci;
            }
            else
            {
                cbxRodzajNaleznosci.Enabled = false;
                // Other settlement kinds, such as Z, carry no receivable kind, so the combo is
                // disabled and set to the empty code.
                cbxRodzajNaleznosci.SelectedValue = "";
            }
        }

        private void cbxTypSkladnika_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The condition lists are usable only for types G and B. Zapisz keeps the same rule
            // when it builds the condition strings.
            clbTypyLokali.Enabled       = (cbxTypSkladnika.SelectedValue.ToString() == "G" || cbxTypSkladnika.SelectedValue.ToString() == "B");
            clbKodyBudynkow.Enabled     = (cbxTypSkladnika.SelectedValue.ToString() == "G" || cbxTypSkladnika.SelectedValue.ToString() == "B");
            clbStrefy.Enabled           = (cbxTypSkladnika.SelectedValue.ToString() == "G" || cbxTypSkladnika.SelectedValue.ToString() == "B");
        }
    }
}
