/*
 * Modal dialog for adding or editing one CRM product in the current product group, together with
 * its per-language translations shown in a grid. The caller invokes Dodaj or Modyfikuj, which fill
 * the fields, block in ShowDialog and return the product field that btnOk_Click sets on a
 * successful save. Here the translation add, change and delete buttons change only the in-memory
 * dsProdukty table. On OK the product is written and its stored translations are deleted and
 * re-inserted from that table while a transaction opened on upr's database access is pending. The
 * controller cntrl is shared state: this form writes the VAT period, product code and current
 * product into it for the translation dialogs.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infra.Formy;
using Infra.Bezpieczenstwo;
using Infra.Standardy;
using Infra.GarmeTor;

namespace CRM
{
    public partial class FrmCRMProduktyDM : Form
    {
        /// <summary>
        /// Permissions object; supplies the database access and the login stamped on modified
        /// products.
        /// </summary>
        private Infra.Bezpieczenstwo.Uprawnienia upr;
        /// <summary>
        /// Controller shared with the translation dialogs; holds the group code, VAT period,
        /// product code and the product those dialogs work on.
        /// </summary>
        private CntrlCRMProdukty cntrl;

        /// <summary>
        /// Result returned by Dodaj and Modyfikuj. In add mode it stays null unless the insert
        /// commits; in edit mode it is the caller's own object, whose fields btnOk_Click
        /// overwrites.
        /// </summary>
        private CRMProdukty crmProdukty;
        /// <summary>
        /// True only after Modyfikuj; switches btnOk_Click to the update branch and skips the
        /// duplicate-code check.
        /// </summary>
        private Boolean modyfikacja;

        public FrmCRMProduktyDM(Infra.Bezpieczenstwo.Uprawnienia pUpr, CntrlCRMProdukty pCntrl)
        {

            InitializeComponent();

            upr = pUpr;
            cntrl = pCntrl;

            ifeExtender.ExtendForm();

            // The VAT period is today's and is stored in the controller, so saving, the rate
            // lookup in cbProcVAT_SelectedIndexChanged and the translation dialogs all use one
            // period; the combo lists only that period's sales rates.
            Infra.GarmeTor.XOkresy tmpOkres = Infra.GarmeTor.XOkresy.DajOkresDlaDaty(DateTime.Today, true);
            cntrl.okresO = tmpOkres.okresO;
            dsXTabVat=(DSXTabVat)Infra.GarmeTor.XTabVat.DajWszystkoOkresSprzedaz(dsXTabVat,tmpOkres.okresO);
            bdsXTabVat.DataSource = dsXTabVat;
            cbProcVAT.DataSource = bdsXTabVat;

            // The caption shows which group a new product will be saved under.
            groupBox.Text = "Produkt z grupy: " + cntrl.kodGrupyProduktu + " " + CRMGrupyProduktow.DajObiekt(cntrl.kodGrupyProduktu).nazwa;
        }

        private void FrmCRMProduktyDM_Shown(object sender, EventArgs e)
        {
            // The parameter text must parse as a boolean (True or False, any case) or bool.Parse
            // throws.
            cbxWyliczCene.Visible = bool.Parse(CRMParGlob.DajObiekt("WYLICZCENEPRODUKTU").wartoscParam);
        }

        internal CRMProdukty Dodaj(IWin32Window oknoRodzica)
        {
            // Add mode: crmProdukty stays null, so closing without a successful save returns null.
            this.Text = this.Text + " - Dopisywanie";
            txtKodProduktu.Select();

            // Blocks until the dialog closes; btnOk_Click sets crmProdukty before closing.
            ShowDialog(oknoRodzica);

            return crmProdukty;
        }

        internal CRMProdukty Modyfikuj(CRMProdukty pEnt, IWin32Window oknoRodzica)
        {

            // The controller needs the product code to load translations and for the translation
            // dialogs.
            cntrl.kodProduktu = pEnt.kodProduktu;
            crmProdukty = pEnt;


            this.Text = this.Text + " - Modyfikacja";
            modyfikacja = true;

            txtKodProduktu.Text = pEnt.kodProduktu;
            // The code cannot be changed in edit mode.
            txtKodProduktu.Enabled = false;
            txtNazwa.Text = pEnt.nazwa;
            txtJM.Text = pEnt.jednMiary;
            // Setting SelectedValue raises SelectedIndexChanged when the item changes, which
            // recomputes whether PKWiU is required for this rate.
            cbProcVAT.SelectedValue = pEnt.pozVat;
            SWW.Text = pEnt.sWW;

            // wyliczCene is read only when the price-calculation parameter is on, matching the
            // checkbox visibility set in the Shown handler.
            if (bool.Parse(CRMParGlob.DajObiekt("WYLICZCENEPRO" +
              "DUKTU").wartoscParam))
                cbxWyliczCene.Checked = pEnt.wyliczCene.Value;

            txtNazwa.Select();

            // Zaladowanie danych do gridu tlumaczeń
            if (cntrl.kodProduktu.Length > 0)
            {
                // Translations load only for a non-empty code; these rows become the working copy
                // that OK writes back.
                dsProdukty = cntrl.GetDataJez(dsProdukty, cntrl.kodGrupyProduktu, cntrl.kodProduktu);
                bdsProdJezyki.DataSource = dsProdukty;
                dgJezyki.DataSource = bdsProdJezyki;
            }

            ShowDialog(oknoRodzica);

            return crmProdukty;
        }

        private void btnAnuluj_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {

            // Stops on any required-field or mask error reported by the form extender; the dialog
            // stays open.
            if (InfraFormExtender.Validate(this) == false)
                return;

            // A new code already present in this group is rejected before any database work.
            if ((!modyfikacja) && (CRMProdukty.CzyIstnieje(cntrl.kodGrupyProduktu, txtKodProduktu.Text)))
            {
                OknaDialogowe.AsteriskSzablon("Taki produkt juz jest w słowniku", "Błąd");
                return;
            }

            CRMProdukty enDane = new CRMProdukty();

            Infra.Bazy.DostepBd db = upr.DajDostepBd();
            if (modyfikacja)
            {
                // Edit mode updates the caller's object in place, so the returned reference
                // carries the new values.
                enDane = crmProdukty;
                try
                {
                    db.OtworzPolaczenie();
                    db.OtworzTransakcje();

                    enDane.nazwa = txtNazwa.Text;
                    enDane.jednMiary = txtJM.Text;
                    enDane.okresOVat = cntrl.okresO;
                    // SelectedValue is the PozVat column of the chosen VAT row.
                    enDane.pozVat =cbProcVAT.SelectedValue.ToString();
                    enDane.sWW = SWW.Text;
                    enDane.wyliczCene = cbxWyliczCene.Checked;

                    enDane.dataCzas = DateTime.Now;
                    enDane.oper = upr.Login;

                    cntrl.IntModyfikuj(enDane);

                    // Translations are replaced wholesale: all stored ones for this group and code
                    // are deleted, then the grid rows are written again, which persists the
                    // additions, changes and deletions made in this session.
                    CRMProduktyJez.UsunWszystkoDlaGrupaProdukt(enDane.kodGrupy, enDane.kodProduktu);
                    foreach (DataRow dr in dsProdukty.CRMProduktyJez.Rows)
                    {
                        CRMProduktyJez entJez = CRMProduktyJez.DataRow2CRMProduktyJez(dr);
                        // Rows without a product code are skipped in edit mode.
                        if (entJez.kodProduktu!=null)
                         entJez.Dopisz();
                    }
                    
                    // Commit happens only after the product and all translations were written; any
                    // exception rolls back in the catch and leaves the dialog open for another
                    // try.
                    db.ZamknijTransakcje(true);
                    db.ZamknijPolaczenie();
                }
                catch (Exception ex)
                {
                    db.ZamknijTransakcje(false);
                    db.ZamknijPolaczenie();
                    OknaDialogowe.ModyfikacjaNiePowiodlaSie(this, ex);
                    return;
                }
            }
            else
            {
                try
                {
                    db.OtworzPolaczenie();
                    db.OtworzTransakcje();

                    // The group comes from the controller, so the product lands in the group the
                    // dialog was opened for.
                    enDane.kodGrupy = cntrl.kodGrupyProduktu;
                    enDane.kodProduktu = txtKodProduktu.Text;
                    enDane.nazwa = txtNazwa.Text;
                    enDane.jednMiary = txtJM.Text;
                    enDane.okresOVat = cntrl.okresO;
                    enDane.pozVat = cbProcVAT.SelectedValue.ToString();
                    enDane.sWW = SWW.Text;
                    enDane.wyliczCene = cbxWyliczCene.Checked;

                    cntrl.IntDodaj(enDane);

                    // On insert, the delete-then-insert runs as well, so any stored translations
                    // for the new code are replaced by the grid contents; every row is written
                    // under the product code being saved.
                    CRMProduktyJez.UsunWszystkoDlaGrupaProdukt(enDane.kodGrupy, enDane.kodProduktu);
                    foreach (DataRow dr in dsProdukty.CRMProduktyJez.Rows)
                    {
                        CRMProduktyJez entJez = CRMProduktyJez.DataRow2CRMProduktyJez(dr);
                        // Grid rows may have been entered before the product existed, so each is
                        // forced onto the code being saved.
                        entJez.kodProduktu = enDane.kodProduktu;
                        entJez.Dopisz();
                    }
                    crmProdukty = enDane;


                    db.ZamknijTransakcje(true);
                    db.ZamknijPolaczenie();
                }
                catch (Exception ex)
                {
                    // Reset so that Dodaj returns null unless a later OK succeeds.
                    crmProdukty = null;
                    db.ZamknijTransakcje(false);
                    db.ZamknijPolaczenie();
                    OknaDialogowe.ModyfikacjaNiePowiodlaSie(this, ex);
                    return;
                }
            }
           
            // Reached only after a committed save.
            this.Close();

        }

        private void cbProcVAT_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Looks up the selected rate in the stored VAT period. Example: a rate with procVat 8
            // makes PKWiU required; 22 leaves it optional.
            XTabVat Stawka=XTabVat.DajObiekt(cntrl.okresO,cbProcVAT.SelectedValue.ToString());
            SWW._PoleWymagane = Stawka.procVat < 22;
        }

        /// <summary>
        /// Applies a translation returned by a dialog to the grid's DataTable; entOld holds the
        /// original key when edit is true.
        /// </summary>
        private void SetDataJez(CRMProduktyJez ent, bool edycja = false, CRMProduktyJez entOld = null)
        {

            // Null means the translation dialog was cancelled; the grid is untouched.
            if (ent == null)
                return;

            // gdy edycja, to usuwam rekord z DataGrida.
            if (edycja)
                dsProdukty.CRMProduktyJez.RemoveCRMProduktyJezRow(dsProdukty.CRMProduktyJez.FindByKodGrupyKodProduktuJezyk(entOld.kodGrupy, entOld.kodProduktu, entOld.jezyk));

            // The language key must be unique per product. An edit keeps the row's key (the
            // translation dialog locks the language), so it never fails this check.
            if (dsProdukty.CRMProduktyJez.FindByKodGrupyKodProduktuJezyk(ent.kodGrupy, ent.kodProduktu, ent.jezyk) != null)
            {
                // Duplicate language: no row is added and the grid is not rebound.
                OknaDialogowe.AsteriskSzablon("Tłumaczenie w tym języku juz istnieje", "Błąd");
                return;
            }

            // na koniec wstawiam nowy wiersz do DataGrida
            dsProdukty.CRMProduktyJez.AddCRMProduktyJezRow(
                    ent.kodGrupy,
                    ent.kodProduktu,
                    ent.jezyk,
                    ent.nazwa,
                    ent.jednMiary,
                    ent.oper,
                    (System.DateTime)ent.dataCzas);

            // Rebinding refreshes the grid after the row was added.
            bdsProdJezyki.DataSource = dsProdukty;
            dgJezyki.DataSource = bdsProdJezyki;

        }

        private void infraForm4Buttons1_DopiszClick(object sender, EventArgs e)
        {

            // A fresh product built from the current, possibly unsaved, field values is handed to
            // the translation dialog through the controller, so translations can be added before
            // the product is saved.
            cntrl.crmProdukt = new CRMProdukty();

            cntrl.crmProdukt.kodGrupy = cntrl.kodGrupyProduktu;
            cntrl.crmProdukt.kodProduktu = txtKodProduktu.Text;
            cntrl.crmProdukt.nazwa = txtNazwa.Text;
            cntrl.crmProdukt.jednMiary = txtJM.Text;
            cntrl.crmProdukt.okresOVat = cntrl.okresO;
            cntrl.crmProdukt.pozVat = cbProcVAT.SelectedValue.ToString();
            cntrl.crmProdukt.sWW = SWW.Text;
            cntrl.crmProdukt.wyliczCene = cbxWyliczCene.Checked;

            int poczIndex;
            // Remembered for restoring the cursor if the dialog is cancelled.
            poczIndex = dgJezyki.Row;

            CRMProduktyJez entStan = cntrl.DodajJezyk(this);

            SetDataJez(entStan);

            // pozycjonuje si; na dopisanym wierszu
            if (entStan != null)
                dgJezyki._UstawNaWierszu(new string[] { 
                                "KodGrupy", entStan.kodGrupy, 
                                "KodProduktu", entStan.kodProduktu, 
                                "Jezyk", entStan.jezyk });
            else
                try
                {
                    // Restores the previous row; if that index is invalid the catch falls back to
                    // the last row.
                    dgJezyki.Row = poczIndex;
                }
                catch
                {
                    dgJezyki.Row = dgJezyki.Rows.Count - 1;
                }

        }

        private void infraForm4Buttons1_ZmienClick(object sender, EventArgs e)
        {

            // -1 means no data row is selected.
            if (dgJezyki._BiezacyRekordIndeks == -1)
            {
                OknaDialogowe.AsteriskSzablon("Nie zaznaczono pozycji", "Uwaga!");
                return;
            }

            // Unlike adding, the dialog gets the product as stored, looked up by the selected
            // row's group and product code.
            cntrl.crmProdukt = cntrl.DajObiekt(dgJezyki._BiezacyRekord["KodGrupy"].ToString(), dgJezyki._BiezacyRekord["KodProduktu"].ToString());


            // Two separate copies of the row: entPobrany keeps the original key for removal,
            // entZmieniony goes to the dialog and may come back changed or null.
            CRMProduktyJez entPobrany = CRMProduktyJez.DataRow2CRMProduktyJez(dgJezyki._BiezacyRekord);
            CRMProduktyJez entZmieniony = CRMProduktyJez.DataRow2CRMProduktyJez(dgJezyki._BiezacyRekord);

            // Aby okreslic na jakiej pozycji znajduje sie operator
            int poczIndex;
            poczIndex = dgJezyki.Row;

            entZmieniony = cntrl.ModyfikujJez(entZmieniony, this);
            SetDataJez(entZmieniony, true, entPobrany);

            // pozycjonuje si; na wierszu, ktory zostal zmieniony
            // jak anulowane jest to podajemy Null, wiec pozycjonuje tak, jak poczYIndex - czyli wiersz, na ktora wskazywal uzytkownik
            if (entZmieniony != null)
                dgJezyki._UstawNaWierszu(new string[] { 
                                "KodGrupy", entZmieniony.kodGrupy, 
                                "KodProduktu", entZmieniony.kodProduktu, 
                                "Jezyk", entZmieniony.jezyk });
            // usuwajac wiersz WSZYSTKO SIE ZMIENILO (zmniejszyl sie wiersz), dlatego, gdy usunelismy 
            // ostatni wiersz, to moze nastapic bl;ad (wiersz podajemy wiekszy od ilosci
            else
                try
                {
                    dgJezyki.Row = poczIndex;
                }
                catch
                {
                    dgJezyki.Row = dgJezyki.Rows.Count - 1;
                }

        }

        private void infraForm4Buttons1_UsunClick(object sender, EventArgs e)
        {

            if (dgJezyki._BiezacyRekordIndeks == -1)
            {
                OknaDialogowe.AsteriskSzablon("Nie zaznaczono pozycji", "Uwaga!");
                return;
            }

            // Only an explicit Yes continues.
            if (OknaDialogowe.Usunac(this) != System.Windows.Forms.DialogResult.Yes)
                return;

            int poczIndex;

            try
            {
                // szukam na ktorej pozycji jestem
                poczIndex = dgJezyki.Row;
                // Removes the row only from the bound dataset; stored translations change when OK
                // rewrites them from this table.
                bdsProdJezyki.RemoveCurrent();

                try
                {
                    // pozycjonuje si; na wierszu, wyswietlajac wiersz primo przed usunietym
                    dgJezyki.Row = poczIndex;
                }
                // usuwajac wiersz WSZYSTKO SIE ZMIENILO (zmniejszyl sie wiersz), dlatego, gdy usunelismy 
                // ostatni wiersz, to moze nastapic bl;ad (wiersz podajemy wiekszy od ilosci
                catch (Exception ex)
                {
                    // Removing the last row leaves poczIndex past the end, so the cursor falls
                    // back to the last row.
                    dgJezyki.Row = dgJezyki.Rows.Count - 1;
                }
            }
            catch (Exception ex)
            {

                // Any failure while removing is reported to the user.
                OknaDialogowe.UsuniecieNiePowiodloSie(this);
                return;

            }


        }
    }

}
