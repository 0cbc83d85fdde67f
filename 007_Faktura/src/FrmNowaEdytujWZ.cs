/*
 * Lets a user create or edit a WZ note for the invoice header held in cntrlTT: pick plant and
 * warehouse, get a note number, then add or delete the note's lines in the grid. The constructor
 * loads the period and keys into cntrlTT. Shown fills the lookup lists and, when editing, locks
 * plant and warehouse, then calls NrWZ and DajDane. For a new note, NrWZ runs when focus leaves
 * cbSMag and stores the number in cntrlTT.nrDok, which btnNowy_Click and DajDane depend on.
 * Cancelling calls NrWZOddaj to remove what a cancelled note left behind, while OK only validates
 * and closes.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Faktura
{
    public partial class FrmNowaEdytujWZ : Form
    {
        /// <summary>
        /// Holds the keys (syzak, syMag, nrDok, MELVONIA month and year) that every handler here
        /// reads and writes; the same object is passed to FrmPozWZDM when lines are added.
        /// </summary>
        CntrlTT cntrlTT;
        /// <summary>
        /// Chooses the branch in the constructor, Shown, NrWZ, NrWZOddaj and cbSMag_Leave.
        /// </summary>
        bool nowaWZ = true;
        /// <summary>
        /// Read only in the constructor, and only when pNowa is false.
        /// </summary>
        DokOper edytowanaWZ;

        public FrmNowaEdytujWZ(CntrlTT pCntrlTT, bool pNowa, DokOper pEdytowanaWZ)
        {
            cntrlTT = pCntrlTT;
            InitializeComponent();
            // Mono's BindingSource drops a relation DataMember set while its parent initializes: set again.
            bdsMagazyny.DataMember = "szakl_smag";
            ifeExtender.ExtendForm();

            nowaWZ = pNowa;
            edytowanaWZ = pEdytowanaWZ;

            // When editing, the period, number and place of the existing note are loaded into
            // cntrlTT. For a new note, the period comes from the current MELVONIA parameters.
            if (nowaWZ == false)
            {
                cntrlTT.MELVONIAMies = edytowanaWZ.mies.Value;
                cntrlTT.MELVONIARok  = edytowanaWZ.rok.Value;
                cntrlTT.nrDok    = (int)edytowanaWZ.nrDok.Value;
                cntrlTT.syMag    = edytowanaWZ.syMag.Value;
                cntrlTT.syzak    = edytowanaWZ.syZak.Value;
            }
            else
            {
                // Parameters are read before parMelvonia is used. Shown reads cntrlTT.parMelvonia
                // in both modes, so when editing, the caller must already have set it on cntrlTT.
                cntrlTT.DajParametry();
                cntrlTT.parMelvonia = ParMELVONIA.DajObiekt();

                cntrlTT.MELVONIARok  = cntrlTT.parMelvonia.rok.Value;
                cntrlTT.MELVONIAMies = cntrlTT.parMelvonia.miesiac.Value;
            }
        }

        private void FrmNowaEdytujWZ_Shown(object sender, EventArgs e)
        {
            // The label follows the document symbol in cntrlTT.syDokWZ, so a symbol "WZ" shows
            // "Dokument WZ nr:".
            label7.Text = "Dokument " + cntrlTT.syDokWZ + " nr:";
            label7.Refresh();
            tbxKth     .Text = cntrlTT.faFaktNag.platnikSySlow + " " + cntrlTT.faFaktNag.platnikSyKth;
            tbxKthNazwa.Text = cntrlTT.faFaktNag.platnikNaSkrKth;

            // Both lists go into dsMelvoniaFakt. bdsMagazyny reaches the warehouses through the
            // szakl_smag relation of bdsZaklady, so cbSMag offers only the warehouses of the
            // selected plant.
            SZakl.DajWszystko(dsMelvoniaFakt);
            SMag.DajWszystko(dsMelvoniaFakt);

            // Month is padded to two digits: month 3 shows as "03" before the slash.
            tbxEMiesRok.Text = cntrlTT.parMelvonia.miesiac.Value.ToString("00") + "/" + cntrlTT.parMelvonia.rok.Value.ToString();
            tbxFMiesRok.Text = cntrlTT.faFaktNag.miesiacSprzedazy.Value.ToString("00") + "/" + cntrlTT.faFaktNag.rokSprzedazy.Value.ToString();

            if (nowaWZ == true)
            {
                // With exactly one plant it is preselected and locked. Otherwise the user picks
                // it, and the number is decided when focus leaves cbSMag.
                if (SZakl.DajIleZakladow() == 1)
                {
                    cbSZakl.SelectedIndex = 0;
                    cbSZakl.Enabled       = false;
                }
            }
            else
            {
                // Text is set as well as SelectedValue because NrWZ and btnOk_Click parse Text,
                // not the selected value.
                cbSZakl.SelectedValue  = cntrlTT.syzak;
                cbSZakl.Text           = cntrlTT.syzak.ToString();
                cbSZakl.Enabled        = false;
                cbSMag.SelectedValue   = cntrlTT.syMag;
                cbSMag.Text            = cntrlTT.syMag.ToString();
                cbSMag.Enabled         = false;

                // In edit mode NrWZ only copies cntrlTT.nrDok into the combo and returns true (a
                // parse error throws instead), so the existing lines are then loaded.
                if (NrWZ() == false)
                {
                    Close();
                    return;
                }
                DajDane();

            }
        }
        private void btnAnuluj_Click(object sender, EventArgs e)
        {
            // Runs before closing so a cancelled note gives back its lines, stock quantities and
            // number; btnOk_Click does not call it.
            NrWZOddaj();
            Close();
        }
        /// <summary>
        /// Decides the note number and stores plant, warehouse and number in cntrlTT. It returns
        /// false only when a number taken from the invoice is already in use. For a new note there
        /// are three sources: with parFaktNrWZ the number is built from the invoice; else, if the
        /// document type is numbered, it is drawn from Stosy; else the user picks one from
        /// NumeryWZ. int.Parse throws if either combo text is not a number.
        /// </summary>
        private bool NrWZ()
        {
            cntrlTT.syzak = int.Parse(cbSZakl.Text);
            cntrlTT.syMag = int.Parse(cbSMag.Text);

            if (nowaWZ == true)
            {
                bool numeruj = false;
                // Any exception here leaves numeruj false, so no number is drawn from Stosy.
                try
                { numeruj = SDokM.DajObiekt(int.Parse(cbSZakl.Text), int.Parse(cbSMag.Text), cntrlTT.syDokWZ).numeruj.Value; }
                catch (Exception) { }

                if (cntrlTT.parFaktNrWZ == true)
                {
                    // Month times 1000 plus invoice number: month 4 and invoice 17 give 4017.
                    cbxNrDow.Text = (cntrlTT.faFaktNag.miesiacSprzedazy.Value * 1000 + cntrlTT.faFaktNag.nrFaktury).ToString();

                    // The check uses the invoice year and month as the note period, so a hit means
                    // this warehouse already has this note for the invoice.
                    if (DokOper.CzyIstnieje(int.Parse(cbSZakl.Text), int.Parse(cbSMag.Text), cntrlTT.syDokWZ, int.Parse(cbxNrDow.Text), cntrlTT.faFaktNag.rokSprzedazy.Value,
                        cntrlTT.faFaktNag.miesiacSprzedazy.Value) == true)
                    {
                        MessageBox.Show("Dokument WZ dla tego magazynu już jest przydzielony do tej faktury!", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        cbxNrDow.Text = "";
                        return false;

                    }
                    cbxNrDow.Enabled = false;
                }
                else
                {
                    if (numeruj == true)
                    {
                        // A drawn number locks the combo; NrWZOddaj returns it to Stosy if the
                        // user cancels.
                        cbxNrDow.Text = Stosy.DajNrNowyDok(cntrlTT.faFaktNag.rokSprzedazy.Value, int.Parse(cbSZakl.Text), int.Parse(cbSMag.Text), cntrlTT.syDokWZ).ToString();
                        cbxNrDow.Enabled = false;
                    }
                    else
                    {
                        // The combo stays enabled and bound to NumeryWZ, and it may be left empty.
                        DokOper.DajNumeryWZ(cntrlTT.syDokWZ, cntrlTT.faFaktNag.rokSprzedazy.Value, dsMelvoniaFakt);
                    }
                }
            }
            else
            {
                cbxNrDow.Text    = cntrlTT.nrDok.ToString();
                cbxNrDow.Enabled = false;

            }

            // An empty or non-numeric box leaves nrDok at 0. btnNowy_Click rejects that, and
            // DajDane treats it as nothing to load.
            int nrDok=0;
            try
            { nrDok = int.Parse(cbxNrDow.Text); }
            catch { }

            cntrlTT.nrDok = nrDok;
                
            return true;
        }
        /// <summary>
        /// For a new note, this acts only when the document type is numbered. Inside one
        /// transaction, each line's quantity is taken off KaMa.iloDysR, the line and then the note
        /// are deleted, and a drawn number is returned. Any exception rolls all of it back and
        /// shows the message.
        /// </summary>
        private void NrWZOddaj()
        {
            if (nowaWZ == true)
            {
                bool numeruj = false;
                try
                { numeruj = SDokM.DajObiekt(int.Parse(cbSZakl.Text), int.Parse(cbSMag.Text), cntrlTT.syDokWZ).numeruj.Value; }
                catch (Exception) { }

                if (numeruj == true)
                {
                    Stosy.baza.OtworzPolaczenie();
                    Stosy.baza.OtworzTransakcje();
                    try
                    {
                        // A new note is found by the invoice period, as in NrWZ. An empty cbxNrDow
                        // makes long.Parse throw, which reaches the rollback below.
                        DokOper doper = DokOper.DajObiekt(cntrlTT.syzak, cntrlTT.syMag, cntrlTT.syDokWZ, long.Parse(cbxNrDow.Text), cntrlTT.faFaktNag.rokSprzedazy.Value, cntrlTT.faFaktNag.miesiacSprzedazy.Value);
                        if (doper != null)
                        {
                            DataSet dsTran = new DataSet();

                            Tran.DajPozycjeDokumentu(doper.syZak.Value, doper.syMag.Value, doper.syDok, doper.nrDok.Value, doper.rok.Value,
                                doper.mies.Value, dsTran);

                            foreach (DataRow dw in dsTran.Tables[0].Rows)
                            {
                                Tran postran = Tran.DataRow2Tran(dw);                               
                                KaMa polkam = KaMa.DajObiekt(postran.syZak.Value, postran.syMag.Value, postran.syMat, postran.wyrCen.Value); 
                                // iloDysR is reduced by the line quantity before the line is
                                // deleted: 10 with a line of 3 leaves 7.
                                polkam.iloDysR = polkam.iloDysR.Value - postran.ilo.Value;
                                polkam.Modyfikuj();
                                postran.Usun();  
                            }
                            doper.Usun();
                        }
                        // A drawn number goes back to Stosy whether or not a document row was found,
                        // so a number that was drawn but never saved is also returned. A number
                        // taken from the invoice was not drawn, so it is not returned.
                        if (cntrlTT.parFaktNrWZ == false)
                        {
                            Stosy stosy = new Stosy();
                            stosy.nrDok = long.Parse(cbxNrDow.Text);
                            stosy.rok   = cntrlTT.faFaktNag.rokSprzedazy.Value;
                            stosy.syDok = cntrlTT.syDokWZ;
                            stosy.syZak = int.Parse(cbSZakl.Text);
                            stosy.syMag = int.Parse(cbSMag.Text);
                            stosy.Dopisz();
                        }

                        Stosy.baza.ZamknijTransakcje(true);
                        Stosy.baza.ZamknijPolaczenie();                
                    }
                    catch(Exception ex)
                    {
                        Stosy.baza.ZamknijTransakcje(false);
                        Stosy.baza.ZamknijPolaczenie();
                        MessageBox.Show("FrmNowaEdytujWZ: " + ex.Message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }

            }
            else
            {
                // In edit mode the note is found by the MELVONIA period, not the invoice period. It is
                // removed, and its number returned, only when no lines are left. A note that still
                // has lines is kept.
                DokOper doper = DokOper.DajObiekt(cntrlTT.syzak, cntrlTT.syMag, cntrlTT.syDokWZ, long.Parse(cbxNrDow.Text), cntrlTT.MELVONIARok, cntrlTT.MELVONIAMies);
                // cntrlTT takes the period stored on the note itself, which later calls then use.
                cntrlTT.MELVONIARok = doper.rok.Value;
                cntrlTT.MELVONIAMies = doper.mies.Value;

                DataSet dsTran = new DataSet();
                
                Tran.DajPozycjeDokumentu(doper.syZak.Value, doper.syMag.Value, doper.syDok, doper.nrDok.Value, doper.rok.Value,
                    doper.mies.Value, dsTran);

                if (dsTran.Tables[0].Rows.Count == 0)
                {
                    Stosy stosy = new Stosy();
                    stosy.nrDok = doper.nrDok.Value;
                    stosy.rok   = doper.rok.Value;
                    stosy.syDok = doper.syDok;
                    stosy.syZak = doper.syZak.Value;
                    stosy.syMag = doper.syMag.Value;
                    stosy.Dopisz();
                    doper.Usun();
                }
            }
        }
        /// <summary>
        /// Runs NrWZ once both combo texts parse as numbers. Leaving the combo again is skipped
        /// when a new note already has a locked, non-empty number for the same plant and warehouse,
        /// so no second number is drawn.
        /// </summary>
        private void cbSMag_Leave(object sender, EventArgs e)
        {
            int zak, mag;
            if (!int.TryParse(cbSZakl.Text, out zak) || !int.TryParse(cbSMag.Text, out mag)) return;
            // E.g. plant 1 and warehouse 2 already stored, with a number drawn and locked: return.
            // If the warehouse is changed to 3, NrWZ runs again.
            if (nowaWZ == true && cbxNrDow.Enabled == false && cbxNrDow.Text != "" && zak == cntrlTT.syzak && mag == cntrlTT.syMag) return;
            if (NrWZ() == false)
            {
                Close();
                return;
            }
        }

        /// <summary>
        /// Checks that plant and warehouse exist and that the number parses; a parse error and a
        /// missing row give the same message. Nothing is saved here, because lines are written when
        /// they are added.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            { 
                if(SZakl.DajObiekt(int.Parse(cbSZakl.Text)) == null)
                {
                    MessageBox.Show("Brak lub błędny symbol zakładu", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
            }
            catch
            {
                MessageBox.Show("Brak lub błędny symbol zakładu", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            try
            {
                if (SMag.DajObiekt(int.Parse(cbSZakl.Text), int.Parse(cbSMag.Text)) == null)
                {
                    MessageBox.Show("Brak lub błędny symbol magazynu", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
            }
            catch
            {
                MessageBox.Show("Brak lub błędny symbol magazynu", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            try
            { int.Parse(cbxNrDow.Text); }
            catch 
            {
                MessageBox.Show("Błędny numer dokumentu", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;            
            }
            // With no lines, Yes deletes the note through cntrlTT and closes. No keeps the form
            // open.
            if(dsMelvoniaFakt.Tran.Rows.Count <= 0)
            {
                if (MessageBox.Show("Dokument WZ nie ma żadnej pozycji. Usunąć?",
                        "Zdecyduj", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    cntrlTT.UsunWZFaktBezPozycjiTran();
                    Close(); 
                }
                return;
            }
            Close();
        }
        /// <summary>
        /// Reloads the grid's Tran rows from cntrlTT keys and the MELVONIA period. Clear runs first
        /// so a reload replaces the rows instead of adding to them.
        /// </summary>
        private void DajDane()
        {
            if (cntrlTT.nrDok == 0) return;
            dsMelvoniaFakt.Tran.Clear();
            Tran.DajPozycjeDokumentu(cntrlTT.syzak, cntrlTT.syMag, cntrlTT.syDokWZ, cntrlTT.nrDok, cntrlTT.MELVONIARok, cntrlTT.MELVONIAMies, dsMelvoniaFakt);
        }

        /// <summary>
        /// Needs a positive nrDok, so NrWZ must already have set a number. Plant and warehouse are
        /// locked so every line goes under the same keys. After the line dialog closes, the grid is
        /// reloaded.
        /// </summary>
        private void btnNowy_Click(object sender, EventArgs e)
        {
            if (cntrlTT.nrDok <= 0)
            {
                MessageBox.Show("Brak zakładu/magazynu/n-ru WZ", "Bład", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            cbSZakl.Enabled = false;
            cbSMag.Enabled = false;

            using (FrmPozWZDM frmNoweWZ = new FrmPozWZDM(cntrlTT, false))
            {
                frmNoweWZ.ShowDialog(this);
            };

            DajDane(); 
        }

        private void btnZmien_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The line is found by the LpDow of the current grid row. Its quantity is taken off
        /// KaMa.iloDysR, as in NrWZOddaj, before the line is deleted. Any exception shows the
        /// failure dialog. The grid is then reloaded and set back to the first row.
        /// </summary>
        private void btnUsuń_Click(object sender, EventArgs e)
        {
            if (grid._BiezacyRekordIndeks == -1)
            {
                Infra.Standardy.OknaDialogowe.AsteriskSzablon("Nie zaznaczono pozycji", "Uwaga!");
                return;
            }
            if (MessageBox.Show("Usunąć pozycję?",
                    "Zdecyduj", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                try
                {
                    int lpDow = int.Parse(grid._BiezacyRekord["LpDow"].ToString());
                    Tran postran = Tran.DajObiekt(cntrlTT.syzak, cntrlTT.syMag, cntrlTT.syDokWZ, cntrlTT.nrDok, cntrlTT.MELVONIARok, cntrlTT.MELVONIAMies, lpDow);

                    KaMa polkam = KaMa.DajObiekt(postran.syZak.Value, postran.syMag.Value, postran.syMat,
                        postran.wyrCen.Value);
                    polkam.iloDysR = polkam.iloDysR.Value - postran.ilo.Value;
                    polkam.Modyfikuj();
                    
                    postran.Usun();  
                }
                catch
                {
                    Infra.Standardy.OknaDialogowe.ModyfikacjaNiePowiodlaSie(this);
                }
                DajDane();
                grid._UstawNaWierszu(0, true);
            }
        }
    }
}
