/*
 * Adds or edits one cash document type through two records: a dictionary entry
 * (KASASlowRodzajeDok) keyed by symbol, and a per-period, per-register entry (KASARodzajeDok) that
 * holds own numbering, the last number and the posting scheme. The Shown handler loads the scheme
 * list into ds and, in edit mode, fills the controls from both records. btnOk_Click runs its
 * checks in order, then DopiszZmien writes both records in one transaction, and the form closes
 * only on success. State comes from cntrl (edycja, bezEdycji, syRodzDok, okresO, syRejestru);
 * after an add, cntrl.syRodzDok receives the new symbol.
 */
using System;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.NFK;

namespace Infra.Kasa
{
    public partial class FrmSlowRodzDokDM : Form
    {
        /// <summary>
        /// Source of the database access used by DopiszZmien; it is also handed to the scheme
        /// search.
        /// </summary>
        private Uprawnienia upr;
        /// <summary>
        /// Carries the mode flags and keys (period, register, document symbol) that every handler
        /// reads.
        /// </summary>
        private CntrlSlowRodzajeDokumentow cntrl;

        internal FrmSlowRodzDokDM(Uprawnienia pUpr, CntrlSlowRodzajeDokumentow pCntrl)
        {
            InitializeComponent();

            // ifeExtender is created inside InitializeComponent, so this call must come after it.
            ifeExtender.ExtendForm();

            upr = pUpr;
            cntrl = pCntrl;
        }

        /// <summary>
        /// Filling happens on Shown rather than in the constructor, so cntrl's values are read when
        /// the dialog is displayed.
        /// </summary>
        private void FrmSlowRodzDokDM_Shown(object sender, EventArgs e)
        {
            if (cntrl.edycja)
            {
                this.Text += " - Modyfikacja";
            }
            else
            {
                this.Text += " - Dopisanie";
            }

            // Shows the register as symbol, name and currency, e.g. "K1 - Kasa główna (PLN)".
            tbNazwaRejestru.Text = cntrl.fkRejestr.syRejestru + " - "
                                 + cntrl.fkRejestr.nzRejestru + " (" + cntrl.fkRejestr.syWaluty + ")";

            // Fills the FKSchematyWykaz table behind bdsFKSchematy, so the SelectedValue
            // assignment below can match a loaded row.
            cntrl.DajFKSchematy(ds);

            if (cntrl.edycja)
            {
                KASASlowRodzajeDok SlowRodzajDokumentu = KASASlowRodzajeDok.DajObiekt(cntrl.syRodzDok);
                // The period record is looked up by period, register and symbol and may be null
                // when the type is not yet set up here; both null checks below handle that case.
                KASARodzajeDok RodzajDokumentu = KASARodzajeDok.DajObiekt(cntrl.okresO.okresO, cntrl.syRejestru, cntrl.syRodzDok);

                tbSymbDok.Text = SlowRodzajDokumentu.syRodzDokumentu;
                // The symbol is the record key, so it is locked when editing.
                tbSymbDok.Enabled = false;
                tnDokNazwa.Text = SlowRodzajDokumentu.nazwaDokumentu;

                // dzialanie holds a character code; only 'P' selects przychód, and any other value
                // selects rozchód.
                if (SlowRodzajDokumentu.dzialanie == Convert.ToInt32('P'))
                {
                    rbPrzychod.Checked = true;
                }
                else
                {
                    rbRozchod.Checked = true;
                }

                if (RodzajDokumentu != null)
                {
                    dbNumWlasna.Checked = RodzajDokumentu.numeracjaWlasna.Value;
                    tbNrWlasny.Text = RodzajDokumentu.nrOstatniDokumentu.Value.ToString();
                }

                cbDrukowac.Checked = SlowRodzajDokumentu.wskaznikDrukowania.Value;
                if (SlowRodzajDokumentu.wskaznikDrukowania.Value)
                {
                    lbIloscEgzemplarzy.Visible = true;
                    tbIloscEgz.Visible = true;
                    tbIloscEgz.Text = SlowRodzajDokumentu.ileEgzemplarzy.Value.ToString();
                }
                // ' ', 'N' and 'Z' map to indexes 0, 1 and 2. Any other value leaves the combo at
                // its initial "Wszystkie" text.
                if (SlowRodzajDokumentu.zakresNalZob.Value == ' ')
                    cbZakres.SelectedIndex = 0;
                else if (SlowRodzajDokumentu.zakresNalZob.Value == 'N')
                    cbZakres.SelectedIndex = 1;
                else if (SlowRodzajDokumentu.zakresNalZob.Value == 'Z')
                    cbZakres.SelectedIndex = 2;

                if (RodzajDokumentu != null)
                    cbFKSchematyWykaz.SelectedValue = RodzajDokumentu.sySchematu;

                // Read-only view: all inputs are disabled and OK is hidden, so the dialog can only
                // be cancelled.
                if (cntrl.bezEdycji)
                {
                    tbSymbDok.Enabled = false;
                    tnDokNazwa.Enabled = false;
                    rbPrzychod.Enabled = false;
                    rbRozchod.Enabled = false;
                    dbNumWlasna.Enabled = false;
                    tbNrWlasny.Enabled = false;
                    cbDrukowac.Enabled = false;
                    tbIloscEgz.Enabled = false;
                    cbFKSchematyWykaz.Enabled = false;
                    cbZakres.Enabled = false;
                    btnOk.Visible = false;
                }
            }
            // Defaults for fields that are still empty (no period record, or printing off). They
            // give the hidden boxes values that pass validation if their checkbox is ticked later.
            if (tbNrWlasny.Text == "")
                tbNrWlasny.Text = "0";
            if (tbIloscEgz.Text == "")
                tbIloscEgz.Text = "1";
        }

        /// <summary>
        /// Shows the copies box only while printing is ticked; the designer starts it hidden.
        /// </summary>
        private void cbDrukowac_CheckedChanged(object sender, EventArgs e)
        {
            lbIloscEgzemplarzy.Visible = cbDrukowac.Checked;
            tbIloscEgz.Visible = cbDrukowac.Checked;
        }

        /// <summary>
        /// Shows the last-number box only while own numbering is ticked.
        /// </summary>
        private void dbNumWlasna_CheckedChanged(object sender, EventArgs e)
        {
            lblNumWlasna.Visible = dbNumWlasna.Checked;
            tbNrWlasny.Visible = dbNumWlasna.Checked;
        }

        /// <summary>
        /// Opens the scheme search starting from the current value and passes the filter "KA". A
        /// null result, as when the search is left without a choice, keeps the current selection.
        /// </summary>
        private void cbFKSchematyWykaz_BtnSzukajClick(object sender, EventArgs e)
        {
            string SyWykazu = cbFKSchematyWykaz.SelectedValue as string;
            FKSchematyWykaz SchematDekretacji = new NFK.SchematyDekretacji.CntrlSchematyDekretacji(upr).Szukaj(SyWykazu, false, this, new string[] { "KA" });
            if (SchematDekretacji != null)
                cbFKSchematyWykaz.SelectedValue = SchematDekretacji.sySchematu;
        }

        /// <summary>
        /// Each check shows a message and returns, leaving the dialog open. Only a fully valid form
        /// reaches DopiszZmien and Close.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            if (!InfraFormExtender.Validate(this))
                return;

            // Duplicate symbols are checked only when adding; in edit mode the symbol box is
            // disabled.
            if (!cntrl.edycja && KASASlowRodzajeDok.CzyIstnieje(tbSymbDok.Text))
            {
                MessageBox.Show("Taki symbol dokumentu już istnieje", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (cbDrukowac.Checked)
            {
                bool res = false;
                try
                {
                    // The copy count must parse and be positive: "0", "-2" or "abc" all set res to
                    // false.
                    res = int.Parse(tbIloscEgz.Text) > 0;
                }
                catch
                {
                    res = false;
                }
                if (!res)
                {
                    MessageBox.Show("Błędna ilość egzemplarzy", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }

            if (cntrl.edycja)
            {
                KASARodzajeDok RodzajDokumentu = KASARodzajeDok.DajObiekt(cntrl.okresO.okresO, cntrl.syRejestru, cntrl.syRodzDok);
                // Own numbering cannot be switched off once documents exist for this period,
                // register and type. The box is re-ticked to match the stored state.
                if (RodzajDokumentu != null && RodzajDokumentu.numeracjaWlasna.Value && !dbNumWlasna.Checked && KASADokumentyNaglowki.CzyIstnieje(cntrl.okresO.okresO, cntrl.syRejestru, cntrl.syRodzDok))
                {
                    dbNumWlasna.Checked = true;
                    MessageBox.Show("Nie można zmienić sposobu numeracji, ponieważ wystawiono już dokumenty", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }

            if (dbNumWlasna.Checked)
            {
                bool res = false;
                try
                {
                    // The last number must parse and be zero or more; numbering continues after
                    // it, so 0 starts from the beginning.
                    res = int.Parse(tbNrWlasny.Text) >= 0;
                }
                catch
                {
                    res = false;
                }
                if (!res)
                {
                    MessageBox.Show("Błędny nr ostatniego dokumentu", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    dbNumWlasna.Focus();
                    return;
                }
            }

            // Text typed into the combo that matches no scheme leaves SelectedValue null and is
            // rejected here.
            if (cbFKSchematyWykaz.Text.Length > 0 && cbFKSchematyWykaz.SelectedValue == null)
            {
                MessageBox.Show("Błędny symbol schematu", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                cbFKSchematyWykaz.Focus();
                return;
            }

            // On failure DopiszZmien has already reported the error and rolled back, so the dialog
            // stays open for correction.
            if (!DopiszZmien())
                return;

            Close();
        }

        /// <summary>
        /// Writes both records inside one transaction. The dictionary record is written first, then
        /// the period record. Commit passes true; any exception shows the message, rolls back with
        /// false and returns false. The int.Parse calls rely on the checks already done in
        /// btnOk_Click.
        /// </summary>
        private bool DopiszZmien()
        {
            // Both record classes are pointed at the same database access, so their writes join
            // the transaction opened below.
            KASARodzajeDok.SetBaza(upr.DajDostepBd());
            KASASlowRodzajeDok.SetBaza(upr.DajDostepBd());

            upr.DajDostepBd().OtworzPolaczenie();
            upr.DajDostepBd().OtworzTransakcje();

            try
            {
                KASASlowRodzajeDok SlowRodzajDokumentu;
                KASARodzajeDok RodzajDokumentu;

                if (!cntrl.edycja)
                {
                    SlowRodzajDokumentu = new KASASlowRodzajeDok();
                    // 'P' stands for przychód and 'R' for rozchód. The copy count is stored as 0
                    // when printing is off.
                    SlowRodzajDokumentu.dzialanie = new Nullable<char>(rbPrzychod.Checked ? Convert.ToChar('P') : Convert.ToChar('R'));
                    SlowRodzajDokumentu.ileEgzemplarzy = new Nullable<Int32>(cbDrukowac.Checked
                                                                             ? int.Parse(tbIloscEgz.Text) : 0);
                    SlowRodzajDokumentu.nazwaDokumentu = tnDokNazwa.Text;
                    SlowRodzajDokumentu.syRodzDokumentu = tbSymbDok.Text;
                    SlowRodzajDokumentu.wskaznikDrukowania = new Nullable<Boolean>(cbDrukowac.Checked);
                    // Index 0, or -1 when nothing is selected, stores a space, meaning all
                    // transactions.
                    char znak = ' ';
                    if (cbZakres.SelectedIndex == 1) znak = 'N';
                    else if (cbZakres.SelectedIndex == 2) znak = 'Z';
                    SlowRodzajDokumentu.zakresNalZob = znak;

                    SlowRodzajDokumentu.Dopisz();

                    RodzajDokumentu = new KASARodzajeDok();
                    RodzajDokumentu.dzialanie = SlowRodzajDokumentu.dzialanie;
                    // The last number is stored as 0 when own numbering is off.
                    RodzajDokumentu.nrOstatniDokumentu = new Nullable<Int32>(dbNumWlasna.Checked
                                                                             ? int.Parse(tbNrWlasny.Text) : 0);
                    RodzajDokumentu.numeracjaWlasna = new Nullable<Boolean>(dbNumWlasna.Checked);
                    RodzajDokumentu.okresO = cntrl.okresO.okresO;
                    RodzajDokumentu.syRejestru = cntrl.syRejestru;
                    RodzajDokumentu.syRodzDokumentu = SlowRodzajDokumentu.syRodzDokumentu;
                    // An empty string is stored when no scheme is selected.
                    RodzajDokumentu.sySchematu = (cbFKSchematyWykaz.SelectedValue != null)
                                                     ? cbFKSchematyWykaz.SelectedValue.ToString() : "";

                    RodzajDokumentu.Dopisz();

                    upr.DajDostepBd().ZamknijTransakcje(true);

                    upr.DajDostepBd().ZamknijPolaczenie();

                    // Hands the new symbol back to the controller.
                    cntrl.syRodzDok = SlowRodzajDokumentu.syRodzDokumentu;
                }
                else
                {
                    // Edit mode re-reads both records and overwrites their fields from the
                    // controls; the dictionary record is expected to exist.
                    SlowRodzajDokumentu = KASASlowRodzajeDok.DajObiekt(cntrl.syRodzDok);
                    RodzajDokumentu = KASARodzajeDok.DajObiekt(cntrl.okresO.okresO, cntrl.syRejestru, cntrl.syRodzDok);
                    SlowRodzajDokumentu.dzialanie = new Nullable<Char>(rbPrzychod.Checked ? Convert.ToChar('P') : Convert.ToChar('R'));
                    SlowRodzajDokumentu.ileEgzemplarzy = new Nullable<Int32>(cbDrukowac.Checked 
                                                                            ? int.Parse(tbIloscEgz.Text) : 0);
                    SlowRodzajDokumentu.nazwaDokumentu = tnDokNazwa.Text;
                    // The symbol comes from the disabled box, so it keeps the loaded key.
                    SlowRodzajDokumentu.syRodzDokumentu = tbSymbDok.Text;
                    SlowRodzajDokumentu.wskaznikDrukowania = new Nullable<Boolean>(cbDrukowac.Checked);
                    char znak = ' ';
                    if (cbZakres.SelectedIndex == 0) znak = ' ';
                    else if (cbZakres.SelectedIndex == 1) znak = 'N';
                    else if (cbZakres.SelectedIndex == 2) znak = 'Z';
                    SlowRodzajDokumentu.zakresNalZob = znak; 
                    
                    SlowRodzajDokumentu.Modyfikuj();

                    // If no period record exists yet for this register and period, it is created
                    // rather than modified.
                    if (RodzajDokumentu == null)
                    {
                        RodzajDokumentu = new KASARodzajeDok();
                        RodzajDokumentu.dzialanie = SlowRodzajDokumentu.dzialanie;
                        RodzajDokumentu.numeracjaWlasna = new Nullable<Boolean>(dbNumWlasna.Checked);
                        RodzajDokumentu.nrOstatniDokumentu = new Nullable<Int32>(dbNumWlasna.Checked 
                                                                                ? int.Parse(tbNrWlasny.Text) : 0);
                        RodzajDokumentu.okresO = cntrl.okresO.okresO;
                        RodzajDokumentu.syRejestru = cntrl.syRejestru;
                        RodzajDokumentu.syRodzDokumentu = SlowRodzajDokumentu.syRodzDokumentu;
                        // Text length is used as the test here; btnOk_Click has already rejected
                        // text that has no selected value.
                        RodzajDokumentu.sySchematu = (cbFKSchematyWykaz.Text.Length > 0)
                                                         ? cbFKSchematyWykaz.SelectedValue.ToString() : "";

                        RodzajDokumentu.Dopisz();
                    }
                    else
                    {
                        RodzajDokumentu.dzialanie = SlowRodzajDokumentu.dzialanie;
                        RodzajDokumentu.numeracjaWlasna = new Nullable<Boolean>(dbNumWlasna.Checked);
                        RodzajDokumentu.nrOstatniDokumentu = new Nullable<Int32>(dbNumWlasna.Checked ? int.Parse(tbNrWlasny.Text) : 0);
                        RodzajDokumentu.sySchematu = (cbFKSchematyWykaz.Text.Length > 0)
                                                         ? cbFKSchematyWykaz.SelectedValue.ToString() : "";
                        RodzajDokumentu.Modyfikuj();
                    }
                    upr.DajDostepBd().ZamknijTransakcje(true);
                    upr.DajDostepBd().ZamknijPolaczenie();
                }
            }
            catch(Exception ex)
            {
                MessageBox.Show("Aktualizacja nie powiodła się"+Environment.NewLine+ex.Message , "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                upr.DajDostepBd().ZamknijTransakcje(false);
                upr.DajDostepBd().ZamknijPolaczenie();
                return false;
            }
            return true;
        }
    }
}
