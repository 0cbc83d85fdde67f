/*
 * Shows a modal dialog that gathers one identity-document record for the XKOP record it is given,
 * either as a new entry (Dopisz) or by editing an existing XKOPDokId (Modyfikuj). The constructor
 * that takes Uprawnienia builds the dictionary controller, presets the document type and loads the
 * suggestion lists; every event handler relies on it. Both entry methods store the XKOP, fill the
 * controls and block in ShowDialog. OK runs form validation and only then builds the result read
 * through the XKOPDokId property. The issuing-body and place fields share one suggestion list of
 * dictionary names under the "5%" mask, reloaded after each search or quick add.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infra.GarmeTor.XKP.Dziedzinowa;
using Infra.Bezpieczenstwo;
using Infra.KP.Slowniki;
using Infra.KP.Slowniki.KPSlRozne.Logika;
using Infra.KP.Slowniki.KPSlRozne.Model;
using Infra.Standardy;
using Infra.Formy;

namespace Infra.GarmeTor.XKP.XKOPEWOS
{
    /// <summary>
    /// Okno zmiany/dopisania "Dokumentu tożsamości" 
    /// </summary>
    public class FrmXKOPEWOS_DOKID_Dopisz : Form
    {
        #region Pola i konstruktory
        /// <summary>
        /// Rights passed to every dictionary controller created here; its Login is also stamped
        /// into the result as the author of the change.
        /// </summary>
        private Uprawnienia upr;
        /// <summary>
        /// Must be set by Dopisz or Modyfikuj before the dialog opens, because btnOk_Click reads
        /// nrEwid and sySlow from it.
        /// </summary>
        private XKOP xkop;                   //aktualna oczka "XKOP Firmy/Osoby"; o zmiany pól w jej ramach nam chodzi...
        /// <summary>
        /// Stays null unless OK passes validation, so a cancelled dialog returns null through the
        /// XKOPDokId property.
        /// </summary>
        private XKOPDokId wynik;

        /// <summary>
        /// Shared by the default-code lookup, the suggestion refresh, the name checks and the quick
        /// adds; it is only created in the Uprawnienia constructor.
        /// </summary>
        private KP.Slowniki.KPSlRozne.Logika.CntrlKPSlRozne cntrlSlRozne;

        /// <summary>
        /// Konstruktor
        /// </summary>
        public FrmXKOPEWOS_DOKID_Dopisz()
        {
            InitializeComponent();
            // infraFormExtender is created inside InitializeComponent, so this call has to come
            // after it.
            infraFormExtender.ExtendForm();
        }

        /// <summary>
        /// Get obiektu "XKOPDokId"
        /// </summary>
        public XKOPDokId XKOPDokId
        {
            get { return this.wynik; }
        }
        /// <summary>
        /// Konstruktor - inicjujemy dane 
        /// </summary>
        /// <param name="upr"></param>
        public FrmXKOPEWOS_DOKID_Dopisz(Uprawnienia upr) : this()
        {
            //dane...

            this.upr = upr;
            // Created before the next lines because DajKodDomyslny needs it to read the default
            // code from the identity-document dictionary.
            this.cntrlSlRozne = new CntrlKPSlRozne(upr);
            this.pskTypDokumentu.CzlonPrzed = XKPConst.KPSlRozneSymbSlowDokTozsam;
            this.pskTypDokumentu.Text = cntrlSlRozne.DajKodDomyslny(XKPConst.KPSlRozneSymbSlowDokTozsam);  //"Dokument tożsamości"

            // Loads the initial suggestions so that autocompletion works before any search or add.
            OdswiezListePodpowiedzi();

        }//konstruktor
        #endregion

        #region Interface Publiczny
        /// <summary>
        /// Wywoływanie wersji dla dopisywania "Dokumetnu tożsamości" 
        /// </summary>
        /// <param name="xkop_"></param>
        /// <param name="oknoRodzica"></param>
        /// <returns></returns>
        public DialogResult Dopisz(XKOP xkop_, IWin32Window oknoRodzica)
        {
            this.xkop = xkop_;
            // The designer title holds a {0} placeholder, so "Dokumenty tożsamości - {0}" becomes
            // "Dokumenty tożsamości - dopisywanie"; once filled, the placeholder is gone, so a
            // second call on the same instance leaves the title unchanged.
            this.Text = String.Format(this.Text, "dopisywanie");

            this.pskKrajWydania.Text = "PL";
            
            // The issuing country defaults to the person's or company's country; when adStKraj is
            // "PL", null or empty the preset value stays.
            if (!String.IsNullOrEmpty(xkop.adStKraj) && xkop.adStKraj != "PL") 
            {
                // For example, adStKraj "DE" shows "DE" in the field, while an empty adStKraj
                // keeps "PL".
                this.pskKrajWydania.Text = xkop.adStKraj;
            }


            // Blocks until the form closes; DialogResult is OK only when btnOk_Click validated and
            // closed it, otherwise it is Cancel.
            this.ShowDialog(oknoRodzica);


            return this.DialogResult;
        }
        /// <summary>
        /// Wywolanie wersji zmniany "D0kumentu tożsamości" 
        /// </summary>
        /// <param name="xkop_"></param>
        /// <param name="dokid"> obiekt "Dokument tożsamości" czyli </param>
        /// <param name="oknoRodzica"></param>
        /// <returns></returns>
        public DialogResult Modyfikuj(XKOP xkop_, XKOPDokId dokid, IWin32Window oknoRodzica)
        {
            this.xkop = xkop_;
            this.Text = String.Format(this.Text, "zmiana");

            // Copies the stored values into the controls; a date without a value leaves its
            // control as it was.
            this.pskTypDokumentu.Text = dokid.typDokum;
            this.txtBNumerDok.Text = dokid.nrDokum;
            if (dokid.dataWyd.HasValue)
            {
                this.dtDataWydania.Value = dokid.dataWyd.Value;
            }
            if (dokid.dataWazn.HasValue)
            {
                this.dtDataWaznosci.Value = dokid.dataWazn.Value;
            }
            this.txtBMiejsceWydania.Text = dokid.miejsceWyd;
            this.txtBOrganWydajacy.Text = dokid.organWyd;

            if (String.IsNullOrEmpty(dokid.syKraj))
            {
                // This writes "PL" into the caller's dokid object itself, even if the dialog is
                // later cancelled.
                dokid.syKraj = "PL";
            }


            this.pskKrajWydania.Text = dokid.syKraj;

            // A null flag shows as unchecked; whether the box can be changed depends on the
            // document-type validation below.
            chBoxCzyDoUS.Checked = dokid.doUrzSkarbowego.GetValueOrDefault(false);



            this.ShowDialog(oknoRodzica);
            return this.DialogResult;
        }

        #endregion

        #region Eventy i metody pomocnicze

        /// <summary>
        /// Metoda ta jest uruchamiana prez system w wyniku kliknięcia w button "_btnOK" 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOk_Click(object sender, EventArgs e)
        {

            // When validation fails the form stays open and wynik is not touched.
            if (InfraFormExtender.Validate(this))
            {
                // nrEwid and sySlow come from the XKOP record; a date control holding DB null
                // becomes a null date; the current login and local time stamp the record.
                wynik = new XKOPDokId(
                                    xkop.nrEwid
                                    , xkop.sySlow
                                    , this.pskTypDokumentu.Text
                                    , this.txtBNumerDok.Text
                                    , !this.dtDataWydania.ValueIsDbNull ? (DateTime?)this.dtDataWydania.Value : null
                                    , this.txtBOrganWydajacy.Text
                                    , this.txtBMiejsceWydania.Text
                                    , !this.dtDataWaznosci.ValueIsDbNull ? (DateTime?)this.dtDataWaznosci.Value : null
                                    , this.pskKrajWydania.Text
                                    , this.chBoxCzyDoUS.Checked
                                    , upr.Login
                                    , DateTime.Now
                                    );
                // Setting DialogResult before Close is what makes Dopisz and Modyfikuj return OK.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }

        }//_btnOK_Click





        /// <summary>
        /// Wywolanie ekranu wyboru "Typu Dokumentu". Uruchomienie słownika typów dokumentu KPSlRozne z filtrem
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        private void pskTypDokumentu_OnSzukajClick(object sender, EventArgs args)
        {
            // Empty text is passed as a null mask rather than an empty string.
            string maska = null;
            if (!string.IsNullOrEmpty(this.pskTypDokumentu.Text))
            {
                maska = this.pskTypDokumentu.Text;
            }




            string slownik = XKPConst.KPSlRozneSymbSlowDokTozsam;


            CntrlFrmKPSlRozne cntrlFrmSlRozne = new CntrlFrmKPSlRozne(upr, cntrlSlRozne);
            KP.Dziedzinowa.KPSlRozne wybraneSlowo = cntrlFrmSlRozne.PokazSlownikZWyborem(slownik, maska, this);

            // A null result means nothing was chosen, so the typed code is kept.
            if (wybraneSlowo != null)
            {
                this.pskTypDokumentu.Text = wybraneSlowo.kod;
            }
        }//_pskTypDokumentu_OnSzukajClick

        /// <summary>
        /// Wywołanie okienka wyboru "Organu" z typem dokumentu symb==5%
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtBOrganWydajacy_SzukajClick(object sender, EventArgs e)
        {
            CntrlFrmKPSlRozneTree cntrlFrmSlRozneTree = new CntrlFrmKPSlRozneTree(upr, cntrlSlRozne);
            // The current text is passed as the starting value, and a null return keeps it; this
            // pattern differs from the "5%" mask used for suggestions and name checks.
            string maska = cntrlFrmSlRozneTree.PokazDrzewo("5%[^?]", this.txtBOrganWydajacy.Text, this);

            if (maska != null)
            {
                this.txtBOrganWydajacy.Text = maska;
            }

            // Runs whether or not something was picked, so the suggestions match the dictionary's
            // current state.
            OdswiezListePodpowiedzi();

        }

        /// <summary>
        /// dopisanie do "Organu wydającego" identyfikator "symb={ XKPConst.KPSlRozneSymbSlowTekstyUzytkownika }
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtBOrganWydajacy_DodajClick(object sender, EventArgs e)
        {
            // Empty text does nothing; the quick add below repeats this check.
            if (!string.IsNullOrEmpty(this.txtBOrganWydajacy.Text))
            {
                bool ok = false;

                try
                {
                    DopiszNazweOrganu();
                    ok = true;
                }
                catch (Exception ex)
                {
                    // On failure the error is shown and the field keeps its validation message and
                    // old suggestions.
                    OknaDialogowe.DodawanieNiePowiodloSie(this, ex);
                }

                if (ok)
                {
                    // Clears the "name not in dictionary" warning that the custom validation set
                    // before the name was added.
                    this.txtBOrganWydajacy._ClearErrors();
                    OdswiezListePodpowiedzi();
                }
            }

        }

        /// <summary>
        /// Uruchomienie słownika typów dokumentu z typem dokumentu symb==5%
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtBMiejsceWydania_SzukajClick(object sender, EventArgs e)
        {
            CntrlFrmKPSlRozneTree cntrlFrmSlRozneTree = new CntrlFrmKPSlRozneTree(upr, cntrlSlRozne);
            string maska = cntrlFrmSlRozneTree.PokazDrzewo("5%[^?]", this.txtBMiejsceWydania.Text, this);

            if (maska != null)
            {
                this.txtBMiejsceWydania.Text = maska;
            }

            OdswiezListePodpowiedzi();

        }

        /// <summary>
        /// dopisanie do "Miejsca wydania" identyfikatora "symb={ XKPConst.KPSlRozneSymbSlowTekstyUzytkownika }
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtBMiejsceWydania_DodajClick(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(this.txtBMiejsceWydania.Text))
            {
                bool ok = false;

                try
                {
                    DopiszMiejsceWydania();
                    ok = true;
                }
                catch (Exception ex)
                {
                    OknaDialogowe.DodawanieNiePowiodloSie(this, ex);
                }

                if (ok)
                {
                    this.txtBMiejsceWydania._ClearErrors();
                    OdswiezListePodpowiedzi();
                }

            }

        }

        /// <summary>
        /// Gdy ponownie stracimy focus na txtBOrganWydajacy informujemy gdy nie ma tekstu w słowniku
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtBOrganWydajacy__CustomValidation(object sender, CustomValidationEventArgs e)
        {
            string organ = this.txtBOrganWydajacy.Text;
            if (!string.IsNullOrEmpty(organ))
            {
                // 1 selects the issuing-body field; see CzyPodanaNazwaIstnieje.
                bool czyJest = CzyPodanaNazwaIstnieje(1);
                if (!czyJest)
                {
                    e.ErrorMessage = String.Format("Podana nazwa nie istnieje w słowniku. Może warto ją dodać (nie jest to wymagane).");
                    // Non-critical: the user is told about the unknown name, but the field is
                    // optional and the text may stay.
                    e.CriticalError = false;
                }
            }

            
        }

        /// <summary>
        /// Gdy ponownie stracimy focus na txtBMiejsceWydania informujemy gdy nie ma tekstu w słowniku
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtBMiejsceWydania__CustomValidation(object sender, CustomValidationEventArgs e)
        {
            string miejsce = this.txtBMiejsceWydania.Text;
            if (!string.IsNullOrEmpty(miejsce))
            {
                bool czyJest = CzyPodanaNazwaIstnieje(2);
                if (!czyJest)
                {
                    e.ErrorMessage = String.Format("Podane miejsce nie istnieje w słowniku");
                    e.CriticalError = false;
                }
            }

        }//_txtBMiejsceWydania__CustomValidation


        /// <summary>
        /// Uruchomienie bez maski słownika "Państwa"
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        private void pskKrajWydania_OnSzukajClick(object sender, EventArgs args)
        {
            // Opens the country search with no mask; only the country code of the chosen entry
            // goes into the field.
            CntrlXPanstwa cntrlXPanstwa = new CntrlXPanstwa(upr);
            Infra.GarmeTor.XPanstwa xPanstwo = cntrlXPanstwa.Szukaj(this);

            if (xPanstwo != null)
            {
                this.pskKrajWydania.Text = xPanstwo.syKraj;
            }


        }//_pskKrajWydania_OnSzukajClick

        /// <summary>
        /// The checkbox starts disabled in the designer and is enabled only when this validation
        /// sees exactly "ZNIP"; the control uppercases input, so "znip" typed in also matches. A
        /// checked state set in Modyfikuj is still written to the result while the box is disabled.
        /// </summary>
        private void pskTypDokumentu__CustomValidation(object sender, CustomValidationEventArgs e)
        {
            //pokazujemy opcję tylko dla typu 'ZNIP'
            this.chBoxCzyDoUS.Enabled = this.pskTypDokumentu.Text == "ZNIP"; 
            
        }
        #endregion

        #region Utility methods

        /// <summary>
        /// Filtrujemy słownik _nazw_ ("Miejsce wydania" i "Organ wydający") po dowolnej nazwie
        /// (wybór filtra tutaj jest anachronizmem z lat 90-tych
        /// </summary>
        private void OdswiezListePodpowiedzi()
        {
            try
            {
                DSKPSlRozne ds = new DSKPSlRozne();
                // Every dictionary entry under the "5%" mask is loaded, and only its name is used
                // as a suggestion.
                cntrlSlRozne.DajKPSlRozneMaska(ds, "5%");
                string[] podpowiedzi =
                    ds.KPSlRozne.Cast<DSKPSlRozne.KPSlRozneRow>().Select(row => row.Nazwa).ToArray();

                // Clearing before AddRange keeps repeated refreshes from piling up duplicate
                // suggestions; both fields get the same list.
                this.txtBOrganWydajacy.PoleTekstowe.AutoCompleteCustomSource.Clear();
                this.txtBOrganWydajacy.PoleTekstowe.AutoCompleteCustomSource.AddRange(podpowiedzi);

                this.txtBMiejsceWydania.PoleTekstowe.AutoCompleteCustomSource.Clear();
                this.txtBMiejsceWydania.PoleTekstowe.AutoCompleteCustomSource.AddRange(podpowiedzi);
            }
            catch { }
        }

        /// <summary>
        /// Szybkie dopisanie tekstobwarteości "Organu wydającego" do słownika nazw "MiejsceWydania" i "OrganWydający"
        /// 
        /// </summary>
        private void DopiszNazweOrganu()
        {
            if (!string.IsNullOrEmpty(this.txtBOrganWydajacy.Text))
            {
                // Both quick adds write into the same user-texts dictionary; exceptions reach the
                // DodajClick handler, which reports them.
                this.cntrlSlRozne.DopiszKPSlRozneSzybko(XKPConst.KPSlRozneSymbSlowTekstyUzytkownika, this.txtBOrganWydajacy.Text);
            }
        }

        /// <summary>
        /// Szybkie dopisanie tekstobwarteości "Miejsca Wydania" do słownika nazw "MiejsceWydania" i "OrganWydający"
        /// </summary>
        private void DopiszMiejsceWydania()
        {
            if (!string.IsNullOrEmpty(this.txtBMiejsceWydania.Text))
            {
                this.cntrlSlRozne.DopiszKPSlRozneSzybko(XKPConst.KPSlRozneSymbSlowTekstyUzytkownika, this.txtBMiejsceWydania.Text);
            }
        }

        /// <summary>
        /// Szybki check czy podana nazwa istnieje... . UWAGA gdy 2 słowniki!
        /// </summary>
        /// <param name="jeden_dwa"></param>
        /// <returns></returns>
        private bool CzyPodanaNazwaIstnieje(int jeden_dwa)
        {
            // Any value other than 1 checks the place-of-issue field instead.
            if (jeden_dwa == 1)
            {
                string ds = cntrlSlRozne.DajKodDlaNazwyIMaskiKPSlRozne("5%", this.txtBOrganWydajacy.Text);
                // A non-null code means an entry with this exact name exists under the "5%" mask.
                return ds != null;
            }
            else
            {
                string ds = cntrlSlRozne.DajKodDlaNazwyIMaskiKPSlRozne("5%", this.txtBMiejsceWydania.Text);
                return ds != null;
            }
        }

        #endregion

        #region InitializeComponent
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // When disposing is true, the components container is released, which holds the form
            // extender.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls: the document number is required, uppercased and at most 15
        /// characters; type and country codes allow 4 characters; body and place allow 30
        /// characters with custom-source suggestions; the dates treat empty as null. OK and Anuluj
        /// serve as the Enter and Escape buttons.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmXKOPEWOS_DOKID_Dopisz));
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnAnuluj = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.label9 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txtBMiejsceWydania = new Infra.Formy.InfraDopisywanieTextBox();
            this.txtBOrganWydajacy = new Infra.Formy.InfraDopisywanieTextBox();
            this.dtDataWaznosci = new Infra.Formy.InfraDateEdit();
            this.dtDataWydania = new Infra.Formy.InfraDateEdit();
            this.txtBNumerDok = new Infra.Formy.InfraTextBox();
            this.pskTypDokumentu = new Infra.Formy.ProstySlownikKontrolka();
            this.infraFormExtender = new Infra.Formy.InfraFormExtender(this.components);
            this.label5 = new System.Windows.Forms.Label();
            this.pskKrajWydania = new Infra.Formy.ProstySlownikKontrolka();
            this.chBoxCzyDoUS = new System.Windows.Forms.CheckBox();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtDataWaznosci)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtDataWydania)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBNumerDok)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnAnuluj);
            this.panel1.Controls.Add(this.btnOk);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 226);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(476, 38);
            this.panel1.TabIndex = 2;
            // 
            // btnAnuluj
            // 
            this.btnAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.btnAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAnuluj.Image = global::Infra.KP.Properties.Resources.button_Anuluj;
            this.btnAnuluj.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAnuluj.Location = new System.Drawing.Point(389, 6);
            this.btnAnuluj.Name = "btnAnuluj";
            this.btnAnuluj.Size = new System.Drawing.Size(75, 23);
            this.btnAnuluj.TabIndex = 31;
            this.btnAnuluj.Text = "&Anuluj";
            this.btnAnuluj.UseVisualStyleBackColor = true;
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.btnOk.Image = global::Infra.KP.Properties.Resources.button_OK;
            this.btnOk.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnOk.Location = new System.Drawing.Point(308, 6);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 30;
            this.btnOk.Text = "&Ok";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(3, 15);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(111, 13);
            this.label9.TabIndex = 19;
            this.label9.Text = "Dokument tożsamości";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(3, 38);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(94, 13);
            this.label13.TabIndex = 27;
            this.label13.Text = "Numer dokumentu";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(3, 63);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(72, 13);
            this.label3.TabIndex = 29;
            this.label3.Text = "Data wydania";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 87);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(83, 13);
            this.label1.TabIndex = 32;
            this.label1.Text = "Organ wydający";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 113);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(85, 13);
            this.label2.TabIndex = 34;
            this.label2.Text = "Miejsce wydania";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(3, 165);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(77, 13);
            this.label4.TabIndex = 35;
            this.label4.Text = "Data ważności";
            // 
            // txtBMiejsceWydania
            // 
            this.txtBMiejsceWydania._NazwaPola = "Miejsce wydania";
            this.txtBMiejsceWydania._Wymagane = false;
            this.txtBMiejsceWydania.Location = new System.Drawing.Point(126, 108);
            this.txtBMiejsceWydania.Name = "txtBMiejsceWydania";
            this.txtBMiejsceWydania.PoleTekstowe.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.txtBMiejsceWydania.PoleTekstowe.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.txtBMiejsceWydania.PoleTekstowe.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtBMiejsceWydania.PoleTekstowe.Location = new System.Drawing.Point(0, 0);
            this.txtBMiejsceWydania.PoleTekstowe.MaxLength = 30;
            this.txtBMiejsceWydania.PoleTekstowe.Name = "txtTekst";
            this.txtBMiejsceWydania.PoleTekstowe.Size = new System.Drawing.Size(236, 20);
            this.txtBMiejsceWydania.PoleTekstowe.TabIndex = 0;
            this.txtBMiejsceWydania.Size = new System.Drawing.Size(296, 20);
            this.txtBMiejsceWydania.TabIndex = 23;
            this.txtBMiejsceWydania.SzukajClick += new System.EventHandler(this.txtBMiejsceWydania_SzukajClick);
            this.txtBMiejsceWydania.DodajClick += new System.EventHandler(this.txtBMiejsceWydania_DodajClick);
            this.txtBMiejsceWydania._CustomValidation += new Infra.Formy.ValidateControl(this.txtBMiejsceWydania__CustomValidation);
            // 
            // txtBOrganWydajacy
            // 
            this.txtBOrganWydajacy._NazwaPola = "Organ wydający";
            this.txtBOrganWydajacy._Wymagane = false;
            this.txtBOrganWydajacy.Location = new System.Drawing.Point(126, 84);
            this.txtBOrganWydajacy.Name = "txtBOrganWydajacy";
            this.txtBOrganWydajacy.PoleTekstowe.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.txtBOrganWydajacy.PoleTekstowe.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.txtBOrganWydajacy.PoleTekstowe.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtBOrganWydajacy.PoleTekstowe.Location = new System.Drawing.Point(0, 0);
            this.txtBOrganWydajacy.PoleTekstowe.MaxLength = 30;
            this.txtBOrganWydajacy.PoleTekstowe.Name = "txtTekst";
            this.txtBOrganWydajacy.PoleTekstowe.Size = new System.Drawing.Size(236, 20);
            this.txtBOrganWydajacy.PoleTekstowe.TabIndex = 0;
            this.txtBOrganWydajacy.Size = new System.Drawing.Size(296, 20);
            this.txtBOrganWydajacy.TabIndex = 22;
            this.txtBOrganWydajacy.SzukajClick += new System.EventHandler(this.txtBOrganWydajacy_SzukajClick);
            this.txtBOrganWydajacy.DodajClick += new System.EventHandler(this.txtBOrganWydajacy_DodajClick);
            this.txtBOrganWydajacy._CustomValidation += new Infra.Formy.ValidateControl(this.txtBOrganWydajacy__CustomValidation);
            // 
            // dtDataWaznosci
            // 
            this.dtDataWaznosci._NazwaPola = "Data Ważności";
            this.dtDataWaznosci._Wymagane = false;
            this.dtDataWaznosci.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage")));
            this.dtDataWaznosci.ButtonImages.ModalImage = ((System.Drawing.Image)(resources.GetObject("resource.ModalImage")));
            this.dtDataWaznosci.Calendar.UIStrings.Content = new string[] {
        "&Clear:&Wyczyść",
        "&Today:&Dziś"};
            this.dtDataWaznosci.EmptyAsNull = true;
            this.dtDataWaznosci.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.dtDataWaznosci.Location = new System.Drawing.Point(126, 161);
            this.dtDataWaznosci.Name = "dtDataWaznosci";
            this.dtDataWaznosci.Size = new System.Drawing.Size(236, 20);
            this.dtDataWaznosci.TabIndex = 24;
            this.dtDataWaznosci.Tag = null;
            // 
            // dtDataWydania
            // 
            this.dtDataWydania._NazwaPola = "Data Wydania";
            this.dtDataWydania._Wymagane = false;
            this.dtDataWydania.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage1")));
            this.dtDataWydania.ButtonImages.ModalImage = ((System.Drawing.Image)(resources.GetObject("resource.ModalImage1")));
            this.dtDataWydania.Calendar.UIStrings.Content = new string[] {
        "&Clear:&Wyczyść",
        "&Today:&Dziś"};
            this.dtDataWydania.EmptyAsNull = true;
            this.dtDataWydania.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.dtDataWydania.Location = new System.Drawing.Point(126, 60);
            this.dtDataWydania.Name = "dtDataWydania";
            this.dtDataWydania.Size = new System.Drawing.Size(236, 20);
            this.dtDataWydania.TabIndex = 21;
            this.dtDataWydania.Tag = null;
            // 
            // txtBNumerDok
            // 
            this.txtBNumerDok._ErrorText = "Numer dokumentu musi być podany";
            this.txtBNumerDok._NazwaPola = "Numer dokumentu";
            this.txtBNumerDok._PoleWymagane = true;
            this.txtBNumerDok._PowiekszajPierwszaLitere = true;
            this.txtBNumerDok.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtBNumerDok.EditMask = null;
            this.txtBNumerDok.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtBNumerDok.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtBNumerDok.ErrorInfo.ShowErrorMessage = false;
            this.txtBNumerDok.Location = new System.Drawing.Point(126, 35);
            this.txtBNumerDok.MaxLength = 15;
            this.txtBNumerDok.Name = "txtBNumerDok";
            this.txtBNumerDok.NullText = null;
            this.txtBNumerDok.Size = new System.Drawing.Size(236, 20);
            this.txtBNumerDok.TabIndex = 20;
            this.txtBNumerDok.Tag = null;
            this.txtBNumerDok.Value = "";
            // 
            // pskTypDokumentu
            // 
            this.pskTypDokumentu._MaskaInfra = false;
            this.pskTypDokumentu._NazwaPola = "Typ dokumentu";
            this.pskTypDokumentu.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.pskTypDokumentu.CzlonPo = "";
            this.pskTypDokumentu.CzlonPrzed = "";
            this.pskTypDokumentu.EditMask = null;
            this.pskTypDokumentu.KlasaDziedzinowa = "Infra.KP.Dziedzinowa.KPSlRozne";
            this.pskTypDokumentu.Location = new System.Drawing.Point(126, 12);
            this.pskTypDokumentu.MaxLength = 4;
            this.pskTypDokumentu.Name = "pskTypDokumentu";
            this.pskTypDokumentu.NullText = null;
            this.pskTypDokumentu.PlikDLL = "KpNet.dll";
            this.pskTypDokumentu.Size = new System.Drawing.Size(238, 20);
            this.pskTypDokumentu.StosunekDlugosci = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.pskTypDokumentu.StronaBledow = Infra.Formy.StronaWyswietlania.Prawo;
            this.pskTypDokumentu.StronaOpisu = Infra.Formy.StronaWyswietlania.Prawo;
            this.pskTypDokumentu.TabIndex = 18;
            this.pskTypDokumentu.Wartosc = null;
            this.pskTypDokumentu.OnSzukajClick += new Infra.Formy.Szukaj(this.pskTypDokumentu_OnSzukajClick);
            this.pskTypDokumentu._CustomValidation += new Infra.Formy.ValidateControl(this.pskTypDokumentu__CustomValidation);
            // 
            // infraFormExtender
            // 
            this.infraFormExtender.Location = new System.Drawing.Point(12, 242);
            this.infraFormExtender.Name = "infraFormExtender";
            this.infraFormExtender.Size = new System.Drawing.Size(240, 20);
            this.infraFormExtender.SupressKeyEvents = false;
            this.infraFormExtender.TabIndex = 0;
            this.infraFormExtender.TabStop = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(3, 139);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(67, 13);
            this.label5.TabIndex = 37;
            this.label5.Text = "Kraj wydania";
            // 
            // pskKrajWydania
            // 
            this.pskKrajWydania._MaskaInfra = false;
            this.pskKrajWydania._NazwaPola = "Kraj wydania";
            this.pskKrajWydania.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.pskKrajWydania.CzlonPo = "";
            this.pskKrajWydania.CzlonPrzed = "";
            this.pskKrajWydania.EditMask = null;
            this.pskKrajWydania.KlasaDziedzinowa = "Infra.GarmeTor.XPanstwa";
            this.pskKrajWydania.Location = new System.Drawing.Point(126, 134);
            this.pskKrajWydania.MaxLength = 4;
            this.pskKrajWydania.Name = "pskKrajWydania";
            this.pskKrajWydania.NullText = null;
            this.pskKrajWydania.PlikDLL = "GarmeTor.dll";
            this.pskKrajWydania.Size = new System.Drawing.Size(238, 20);
            this.pskKrajWydania.StosunekDlugosci = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.pskKrajWydania.StronaBledow = Infra.Formy.StronaWyswietlania.Prawo;
            this.pskKrajWydania.StronaOpisu = Infra.Formy.StronaWyswietlania.Prawo;
            this.pskKrajWydania.TabIndex = 38;
            this.pskKrajWydania.Wartosc = null;
            this.pskKrajWydania.OnSzukajClick += new Infra.Formy.Szukaj(this.pskKrajWydania_OnSzukajClick);
            // 
            // chBoxCzyDoUS
            // 
            this.chBoxCzyDoUS.AutoSize = true;
            this.chBoxCzyDoUS.Enabled = false;
            this.chBoxCzyDoUS.Location = new System.Drawing.Point(6, 190);
            this.chBoxCzyDoUS.Name = "chBoxCzyDoUS";
            this.chBoxCzyDoUS.Size = new System.Drawing.Size(219, 17);
            this.chBoxCzyDoUS.TabIndex = 39;
            this.chBoxCzyDoUS.Text = "Wykazywać w zeznaniach podatkowych";
            this.chBoxCzyDoUS.UseVisualStyleBackColor = true;
            // 
            // FrmXKOPEWOS_DOKID_Dopisz
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnAnuluj;
            this.ClientSize = new System.Drawing.Size(476, 264);
            this.Controls.Add(this.chBoxCzyDoUS);
            this.Controls.Add(this.pskKrajWydania);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtBMiejsceWydania);
            this.Controls.Add(this.txtBOrganWydajacy);
            this.Controls.Add(this.dtDataWaznosci);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dtDataWydania);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.txtBNumerDok);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.pskTypDokumentu);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.infraFormExtender);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmXKOPEWOS_DOKID_Dopisz";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Dokumenty tożsamości - {0}";
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dtDataWaznosci)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtDataWydania)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBNumerDok)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        /// <summary>
        /// Container that the designer uses to own the form extender; it is released in Dispose.
        /// </summary>
        private IContainer components;
        private InfraFormExtender infraFormExtender;
        private Panel panel1;
        private Button btnAnuluj;
        private Button btnOk;
        private Label label9;
        private ProstySlownikKontrolka pskTypDokumentu;
        private InfraTextBox txtBNumerDok;
        private Label label13;
        private Label label3;
        private InfraDateEdit dtDataWydania;
        private Label label1;
        private Label label2;
        private InfraDateEdit dtDataWaznosci;
        private Label label4;
        private InfraDopisywanieTextBox txtBOrganWydajacy;
        private InfraDopisywanieTextBox txtBMiejsceWydania;
        private Label label5;
        private ProstySlownikKontrolka pskKrajWydania;
        private CheckBox chBoxCzyDoUS;
        #endregion
    }//class
}//namespace
