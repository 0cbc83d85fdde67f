/*
 * Runs a modal dialog for adding or editing a colour and its names in other languages. Dodaj or
 * Modyfikuj prepares the form and calls ShowDialog; while it is open the three grid buttons edit
 * translations only in the in-memory dsKolory, asking the controller for the entry dialogs and
 * passing the results through SetDataJez. On OK, btnOk_Click saves the colour through the
 * controller and then rewrites all its translation rows in one transaction. The fields crmKolory
 * and modyfikacja are shared by the entry methods, the button handlers and the save, and crmKolory
 * is what the entry methods return.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.Standardy;
using Parent = CRM;


namespace CRM
{
    public partial class FrmCRMKoloryDM : Form
    {
        // referencja do obiektu uprawnienie
        private Uprawnienia upr;
        // referencja do obiektu kontrolera
        private CntrlCRMKolory cntrl;
        // przechawuje lokalną kopię edytowanego obiektu
        private CRMKolory crmKolory;
        // mówi czy okno zostało otwarte w takie modyfikacji a nie dodania
        private Boolean modyfikacja;


        public FrmCRMKoloryDM(Uprawnienia pUpr, CntrlCRMKolory pCntrl)
        {

            // ExtendForm runs after InitializeComponent, once the form's controls have been
            // created.
            InitializeComponent();
            upr = pUpr;
            cntrl = pCntrl;
            ifeExtender.ExtendForm();
        }

        /// <summary>
        /// Empty; all setup happens in Dodaj or Modyfikuj before ShowDialog.
        /// </summary>
        private void FrmCRMKoloryDM_Load(object sender, EventArgs e)
        {


        }

        /// <summary>
        /// Metoda wywoływana gdy chcemy dodać nowy encję
        /// </summary>
        /// <param name="oknoRodzica">okno otwierające to okno, używane do ustalenia właściciela</param>
        /// <returns>obiekt dodajcej encje lub null jeżeli zrezygnuje klikając anuluj</returns>
        internal CRMKolory Dodaj(IWin32Window oknoRodzica)
        {

            // Add mode: crmKolory holds the saved colour after OK; a temporary kod 0 colour left
            // by a cancelled dialog is dropped, so a cancelled dialog returns null.
            this.Text += " - Dopisywanie";
            txtNazwa.Focus();
            ShowDialog(oknoRodzica);
            if (crmKolory != null && crmKolory.kod == 0) crmKolory = null;
            return crmKolory;
        }

        /// <summary>
        /// Metoda wywoływana gdy chcemy modyfikować jakiś obiekt
        /// </summary>
        /// <param name="pEnt">Obiekt użyty jako wzorzec w oknie</param>
        /// <param name="oknoRodzica">okno otwierające to okno, używane do ustalenia właściciela</param>
        /// <returns>modyfikowany obejkt po zmianie lub null jeżeli zrezygnuje klikając anuluj</returns>
        internal CRMKolory Modyfikuj(CRMKolory pEnt, IWin32Window oknoRodzica)
        {
            // pEnt.kod must have a value; the controller keeps it as the key for loading
            // translations.
            cntrl.kodKoloru = pEnt.kod.Value;
            crmKolory = pEnt;

            this.Text += " - Modyfikacja";
            // This flag sends btnOk_Click down the update path, skips the duplicate-name check and
            // lets DopiszClick run with an empty name.
            modyfikacja = true;
            txtNazwa.Text = pEnt.nazwa;
            txtNazwa.Select();

            // Translations are loaded only for a positive kod; otherwise the grid keeps the
            // designer's empty data set.
            if (cntrl.kodKoloru > 0)
            {
                // The returned data set replaces dsKolory, so later grid edits and the save in
                // btnOk_Click work on the loaded rows; the binding source and grid are rebound to
                // it.
                dsKolory=cntrl.GetDataJez( dsKolory,cntrl.kodKoloru);

                bdsKoloryJezyki.DataSource = dsKolory;
                dgJezyki.DataSource = bdsKoloryJezyki;
                // Columns are looked up by name, so they must exist after rebinding (the grid
                // auto-generates columns); the key and audit columns are hidden.
                this.dgJezyki.Cols["Kod"].Visible = false;
                this.dgJezyki.Cols["Oper"].Visible = false;
                this.dgJezyki.Cols["DataCzas"].Visible = false;

            }

            ShowDialog(oknoRodzica);
            return crmKolory;
        }

        /// <summary>
        /// btnAnuluj is also the form's CancelButton with DialogResult Cancel; closing here leaves
        /// crmKolory unchanged.
        /// </summary>
        private void btnAnuluj_Click(object sender, EventArgs e)
        {

            this.Close();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {

            // Stops when the form extender's validation fails; the designer marks the name and
            // code boxes as required.
            if (!InfraFormExtender.Validate(this)) return;



            if (!modyfikacja)
            {
                // The five spaces match the blank attributes that a new colour is given below.
                if (CRMKolory.CzyIstnieje(txtNazwa.Text, ' ', ' ', ' ', ' ', ' '))
                {
                    OknaDialogowe.AsteriskSzablon("Taki produkt juz jest w słowniku", "Błąd");
                    return;
                }
            }


            // Used only when adding; in modify mode it is replaced by the object being edited.
            CRMKolory pEnt = new CRMKolory();
            DostepBd DB= upr.DajDostepBd();

            if (modyfikacja)
            {
                pEnt = crmKolory;

                // The header update and the rewrite of translations share one transaction; any
                // exception rolls both back, shows the error and returns before Close, so the
                // dialog stays open.
                try
                {
                    DB.OtworzPolaczenie();
                    DB.OtworzTransakcje();

                    // wypełniamy obiekt danymi z kolontroli
                    pEnt.nazwa = txtNazwa.Text;
                    pEnt.dataCzas = DateTime.Now;
                    pEnt.oper = upr.Login;
                    // zlecamy wprowadzenie zmian
                    cntrl.IntModyfikuj(pEnt);

                    // Translations are saved by deleting every row for the colour and inserting
                    // each row of dsKolory again; rows deleted in the grid are skipped because
                    // their current values cannot be read, and rows without a kod are not written.
                    CRMKoloryJez.UsunWszystkoDlaKoloru(pEnt.kod.Value);
                    foreach (DataRow x in dsKolory.CRMKoloryJez.Rows)
                    {
                        if (x.RowState == DataRowState.Deleted) continue;
                        CRMKoloryJez entJ = CRMKoloryJez.DataRow2CRMKoloryJez(x);
                        if (entJ.kod.HasValue) entJ.Dopisz();
                    }

                    DB.ZamknijTransakcje(true);
                    DB.ZamknijPolaczenie();
                }
                catch (Exception Ex)
                {
                    DB.ZamknijTransakcje(false);
                    DB.ZamknijPolaczenie();
                    OknaDialogowe.ModyfikacjaNiePowiodlaSie(this, Ex);
                    return;
                }
            }
            else
            {
                try
                {
                    DB.OtworzPolaczenie();
                    DB.OtworzTransakcje();


                    // wypełniamy obiekt danymi z kolontroli
                    pEnt.nazwa = txtNazwa.Text;
                    pEnt.atrybut1 = ' ';
                    pEnt.atrybut2 = ' ';
                    pEnt.atrybut3 = ' ';
                    pEnt.atrybut4 = ' ';
                    pEnt.atrybut5 = ' ';
                    
                    // zlecamy dopisanie nowego obiektu
                    cntrl.IntDodaj(pEnt);


                    // pEnt.kod is read here, so this relies on IntDodaj having filled in the new
                    // key.
                    CRMKoloryJez.UsunWszystkoDlaKoloru(pEnt.kod.Value);
                    foreach (DataRow x in dsKolory.CRMKoloryJez.Rows)
                    {
                        CRMKoloryJez entJ = CRMKoloryJez.DataRow2CRMKoloryJez(x);
                        entJ.kod = pEnt.kod.Value;//uaktualniamy wiersz i stworzony w kontrolerze 0 podmieniamy na prawdziwy kod zdefiniowany w nagłówku Kolory
                        entJ.Dopisz();
                    }



                    DB.ZamknijTransakcje(true);
                    DB.ZamknijPolaczenie();
                }
                catch (Exception ex)
                {
                    DB.ZamknijTransakcje(false);
                    DB.ZamknijPolaczenie();
                    OknaDialogowe.ModyfikacjaNiePowiodlaSie(this, ex);
                    return;
                }
            }
            // Reached only after a commit. In add mode the saved colour has a real kod, say 42, so
            // Dodaj returns it; if the user only added a translation and cancelled, the temporary
            // kod 0 object makes Dodaj return null.
            crmKolory = pEnt;
            Close();
        }
       


        /// <summary>
        /// Merges a translation returned by the controller's dialog into dsKolory; a null entity
        /// (dialog cancelled) changes nothing. entOld is read only when edycja is true.
        /// </summary>
        private void SetDataJez(CRMKoloryJez ent,Boolean edycja=false,CRMKoloryJez entOld=null)
        {
            if (ent == null) return;
            // Each translation row is added under CRMKolory.Rows[0], so a parent row is built from
            // crmKolory once; in add mode it carries the temporary kod 0. The bool column is true
            // only when atrybut1 is 'T'.
            if (dsKolory.CRMKolory.Rows.Count == 0)
            {
                dsKolory.CRMKolory.AddCRMKoloryRow(crmKolory.kod.Value, crmKolory.nazwa, crmKolory.atrybut1.Value.ToString(), (crmKolory.atrybut1.Value=='T'?true:false), crmKolory.atrybut2.Value.ToString(), crmKolory.atrybut3.Value.ToString(), crmKolory.atrybut4.Value.ToString(), crmKolory.atrybut5.Value.ToString(), crmKolory.oper, crmKolory.dataCzas.Value);
            }
            // When editing, the row being edited is not counted by the duplicate check below, so
            // keeping the same language is allowed; the old row is removed only after the check
            // passes.
            // Kod plus language is the key, so at most one translation per language is allowed for
            // a colour.
            if (dsKolory.CRMKoloryJez.FindByKodJezyk(ent.kod.Value, ent.jezyk)!=null && !(edycja && ent.kod.Value == entOld.kod.Value && object.Equals(ent.jezyk, entOld.jezyk)))
            {
                OknaDialogowe.AsteriskSzablon("Tłumaczenie w tym języku juz istnieje", "Błąd");
                return;
            }
            // The old row is removed only now, after the duplicate check, so a changed language
            // moves the translation to its new key.
            if (edycja) dsKolory.CRMKoloryJez.RemoveCRMKoloryJezRow(dsKolory.CRMKoloryJez.FindByKodJezyk(entOld.kod.Value, entOld.jezyk));
            dsKolory.CRMKoloryJez.AddCRMKoloryJezRow((DSCRMKolory.CRMKoloryRow)dsKolory.CRMKolory.Rows[0],ent.jezyk,ent.nazwa,ent.oper,ent.dataCzas.Value);
            // Rebinding refreshes the grid with the changed rows.
            bdsKoloryJezyki.DataSource = dsKolory;
            dgJezyki.DataSource = bdsKoloryJezyki;

        }

        private void infraForm4Buttons1_DopiszClick(object sender, EventArgs e)
        {
            // In add mode a name is needed first because the temporary colour below takes it.
            if (!modyfikacja && txtNazwa.Text.Length == 0) return;
            // The temporary kod 0 colour is built once and reused for later translations; Dodaj
            // checks that kod 0 on return.
            if (crmKolory == null)
            {
                crmKolory = new CRMKolory();
                crmKolory.kod = 0;
                crmKolory.nazwa = txtNazwa.Text;
                crmKolory.atrybut1 = ' ';
                crmKolory.atrybut2 = ' ';
                crmKolory.atrybut3 = ' ';
                crmKolory.atrybut4 = ' ';
                crmKolory.atrybut5 = ' ';
                crmKolory.oper = "";
                crmKolory.dataCzas = DateTime.Today;

            }
            // The controller gets the colour to use as the parent of the new translation.
            cntrl.crmKolor = crmKolory;


            // Kept so the cursor can be put back when no translation is added.
            Int32 iRow = dgJezyki.Row;

            CRMKoloryJez wynik = cntrl.DodajJezyk(this);
            SetDataJez(wynik);
            if (wynik != null)
            {
                // Selects the new row by its Kod and Jezyk key.
                dgJezyki._UstawNaWierszu(new String[] { "Kod", wynik.kod.Value.ToString(), "Jezyk", wynik.jezyk });
            }
            else
            {
                try
                {
                    dgJezyki.Row = iRow;
                }
                catch (Exception)
                {
                    // If the saved index can no longer be set, the last row is selected instead.
                    dgJezyki.Row = dgJezyki.Rows.Count - 1;
                }
            }
        }

        private void infraForm4Buttons1_ZmienClick(object sender, EventArgs e)
        {

            // -1 means the grid has no current record.
            if (dgJezyki._BiezacyRekordIndeks == -1)
            {
                OknaDialogowe.AsteriskSzablon("Nie zaznaczono pozycji", "Uwaga!");
                return;
            }
            // The parent colour is loaded by the Kod of the selected translation row.
            cntrl.crmKolor = cntrl.DajObiekt( int.Parse(dgJezyki._BiezacyRekord["Kod"].ToString()));


            // Two separate copies: ent goes to the edit dialog and may change, while entOld keeps
            // the original key so SetDataJez can find and remove the old row.
            CRMKoloryJez entOld = CRMKoloryJez.DataRow2CRMKoloryJez(dgJezyki._BiezacyRekord);
            CRMKoloryJez ent = CRMKoloryJez.DataRow2CRMKoloryJez(dgJezyki._BiezacyRekord);

            Int32 iRow = dgJezyki.Row;

            ent = cntrl.ModyfikujJez(ent, this);
            SetDataJez(ent,true,entOld);
            if (ent != null)
            {
                dgJezyki._UstawNaWierszu(new String[] { "Kod", ent.kod.Value.ToString(), "Jezyk",ent.jezyk });
            }
            else
            {
                try
                {
                    dgJezyki.Row = iRow;
                }
                catch (Exception)
                {
                    dgJezyki.Row = dgJezyki.Rows.Count - 1;
                }

            }
        }

        private void infraForm4Buttons1_UsunClick(object sender, EventArgs e)
        {
            if (dgJezyki._BiezacyRekordIndeks == -1)
            {
                OknaDialogowe.AsteriskSzablon("Nie zaznaczono pozycji", "Uwaga!");
                return;
            }

            // Nothing is removed unless the user confirms with Yes.
            if (OknaDialogowe.Usunac(this) != DialogResult.Yes)
                return;


            Int32 iRow = dgJezyki.Row;


            try
            {
                // The deletion stays in dsKolory; the database changes only when OK rewrites all
                // translations, where deleted rows are skipped.
                bdsKoloryJezyki.RemoveCurrent();
                try
                {
                    dgJezyki.Row = iRow;
                }
                catch (Exception)
                {
                    dgJezyki.Row = dgJezyki.Rows.Count - 1;
                }
            }
            catch (Exception)
            {
                // Any failure while removing or repositioning shows an error, and the dialog stays
                // open.
                OknaDialogowe.UsuniecieNiePowiodloSie(this);
            }
        }
    }
  }
