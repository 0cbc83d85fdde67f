/*
 * Shows the person currently selected in a shared selection context (a person list plus an index)
 * and keeps this form's navigator in step with that context. The constructor binds the
 * BindingSource to the context's list and index. Moving the navigator writes the new index back
 * into the context. The public Zmiana* methods re-read the context and refresh the displayed
 * number and names. One flag stops that write-back while the form rebinds itself. A second flag
 * holds off loading person data until Load has run, and Load registers the form with the context,
 * which FormClosed undoes. The menu opens dictionary windows through handles obtained with the
 * context's permissions.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Infra.CtrlCommon;
using Infra.KP.Kadry;
using Infra.KP.Slowniki;
using Infra.KP.Wspolne.Logika;
using Infra.KP.Wspolne.Model;
using Infra.Wydruki;
using Infra.GarmeTor;
using Infra.GarmeTor.XKP.StrukturyDanychKP;
using Infra.GarmeTor.XKP.Wspolne.Model;
using Infra.GarmeTor.XKPSlowniki;

namespace Infra.KP.Wspolne.Widok
{
    /// <summary>
    /// Klasa bazowa formularzy w systemie KP, w których wyświetlane są dane osoby dla aktualnego kontekstu: listy osób i indeksu na tej liście.
    /// </summary>
    public class FrmDaneWKontekscie : System.Windows.Forms.Form  
    {
        /// <summary>
        /// Kontekst wybranych osób.
        /// </summary>
        protected KontekstWybranychOsob yo;
        
        /// <summary>
        /// Flaga wskazuje, czy blokować odświeżenie danych w wyniku zdarzenia 
        /// zmiany pozycji BindingSource'a.
        /// </summary>
        private bool blokadaZdarzeniaZmianaOsoby;

        /// <summary>
        /// Flaga wskazuje, czy forma jest już załadowana, czyli zdarzenie Load wykonało się.
        /// </summary>
        protected bool formaZaladowana = false;

        #region Designer

        /// <summary>
        /// Designer container for components such as the binding source and form extender; Dispose
        /// releases it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Its top panel holds the export strip and the navigator, its bottom panel the status
        /// strip, and its content panel the name header above panelFormularz.
        /// </summary>
        protected ToolStripContainer toolStripContainer;
        protected Panel panelFormularz;
        protected Panel panelNazwiskoImiona;
        protected GroupBox groupNazwiskoImiona;
        protected Infra.Formy.InfraFormExtender infraFormExtender;
        protected TextBox txtImie2;
        protected TextBox txtImie1;
        protected TextBox txtNazwisko;
        protected TextBox txtNrEwid;
        protected Label labelNrEwid;
        protected Label labelImiona;
        protected Label labelNazwisko;
        /// <summary>
        /// Bound to bdsWybraneOsoby; its Previous and Next buttons are also clicked by the F2 and
        /// F3 menu items.
        /// </summary>
        protected Infra.Formy.InfraBindingNavigator bindingNavigator;
        /// <summary>
        /// Holds the context's person list; its Position and the context's WybranaOsobaIndex are
        /// kept equal in both directions.
        /// </summary>
        protected BindingSource bdsWybraneOsoby;
        protected ToolStripLabel bindingNavigatorCountItem1;
        protected ToolStripButton bindingNavigatorMoveFirstItem1;
        protected ToolStripButton bindingNavigatorMovePreviousItem1;
        protected ToolStripSeparator bindingNavigatorSeparator3;
        protected ToolStripTextBox bindingNavigatorPositionItem1;
        protected ToolStripSeparator bindingNavigatorSeparator4;
        protected ToolStripButton bindingNavigatorMoveNextItem1;
        protected ToolStripButton bindingNavigatorMoveLastItem1;
        protected ToolStripSeparator bindingNavigatorSeparator5;
        /// <summary>
        /// The designer text ends with "wg ", and the constructor appends the context's sort order
        /// to it.
        /// </summary>
        protected ToolStripLabel lblKolejnoscOpis;
        protected MenuStrip mnuMenu;
        private ToolStripMenuItem parametryToolStripMenuItem;
        private ToolStripMenuItem słownikiToolStripMenuItem;
        private ToolStripMenuItem państwaToolStripMenuItem;
        private ToolStripMenuItem województwaToolStripMenuItem;
        private ToolStripMenuItem powiatyToolStripMenuItem;
        private ToolStripMenuItem gminyToolStripMenuItem;
        private ToolStripMenuItem miastaToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem wykazWalutToolStripMenuItem;
        private ToolStripMenuItem językiToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem urzędySkarboweToolStripMenuItem;
        private ToolStripMenuItem tytułyKontBankowychToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem rodzajeUmówOPracęToolStripMenuItem;
        private ToolStripMenuItem rodzajeUmówCywilnoprawnychToolStripMenuItem;
        private ToolStripMenuItem toolStripMenuItem1;
        private ToolStripMenuItem komórkiOrganizacyjneToolStripMenuItem;
        private ToolStripMenuItem stanowiskaSłużboweToolStripMenuItem;
        private ToolStripMenuItem systemyPłacyToolStripMenuItem;
        private ToolStripMenuItem słownikTerminówOperacjiKPToolStripMenuItem;
        private ToolStripMenuItem słownikMiejscWypłatyToolStripMenuItem;
        private ToolStripMenuItem słownikSkładnikówPłacToolStripMenuItem;
        private ToolStripMenuItem słownikRodzajówStażuToolStripMenuItem;
        private StatusStrip statusStrip;
        /// <summary>
        /// This label and lblOperZalozDataCzasZaloz start hidden, so the creation text set by
        /// PokazOperDataCzas is seen only where a subclass makes them visible.
        /// </summary>
        protected ToolStripStatusLabel lblOperZalozOpis;
        protected ToolStripStatusLabel lblOperZalozDataCzasZaloz;
        protected ToolStripStatusLabel lblOperOpis;
        /// <summary>
        /// Starts as "(brak)" and is rewritten by PokazOperDataCzas.
        /// </summary>
        protected ToolStripStatusLabel lblOperDataCzas;
        protected Infra.Formy.InfraWordExcelToolStrip infraWordExcelToolStrip;
        private ToolStripMenuItem skrotyToolStripMenuItem;
        /// <summary>
        /// This item and mnuPopOsoba sit in the hidden "Skroty" menu and carry the F3 and F2
        /// shortcuts for moving between persons.
        /// </summary>
        private ToolStripMenuItem mnuNastOsoba;
        private ToolStripMenuItem mnuPopOsoba;
        #endregion

        /// <summary>
        /// Leaves the context field null; Load returns early in design mode before it would use it.
        /// </summary>
        protected FrmDaneWKontekscie()
        {
            // konstruktor wymagany przez Designer
            this.InitializeComponent();
        }

        protected FrmDaneWKontekscie(KontekstWybranychOsob kontekst)
        {
            // Must come before ZmianaListyOsob, which uses bdsWybraneOsoby created here.
            this.InitializeComponent();
            // Stored before ZmianaListyOsob, because that call reads the list and index from the
            // context.
            this.yo = kontekst;
            Infra.Formy.Narzedzia.PoprawUlozenieToolStrip(this.toolStripContainer.TopToolStripPanel);

            // formaZaladowana is still false here, so this call only binds the list and position,
            // and the name fields keep their designer text until Load fills them.
            this.ZmianaListyOsob();
            // Appended once per constructed form to the designer caption.
            this.lblKolejnoscOpis.Text += kontekst.KolejnoscSortowania;

            this.UstawParametryKP();
        }

        /// <summary>
        /// Otwiera okno z wykorzystaniem kontekstu bieżącego, czyli w oknie nadrzędnym
        /// zgodnie z kontekstem oraz jako okno dialogowo-nieModalne.
        /// </summary>
        public void OtworzOknoWKontekscie()
        {
            // Non-modal by default.
            this.OtworzOknoWKontekscie(false);
        }

        /// <summary>
        /// Otwiera okno z wykorzystaniem kontekstu bieżącego, czyli w oknie nadrzędnym zgodnie z kontekstem.
        /// </summary>
        /// <param name="czyDialogowo">Wartość TRUE, gdy okno ma być dialogowo-modalne.</param>
        public virtual void OtworzOknoWKontekscie(bool czyDialogowo)
        {
            // A form that is already shown is only brought forward, because calling ShowDialog on
            // a visible form throws in WinForms.
            if (this.Visible)
            {
                this.Activate();
            }
            else
            {
                // When the context supplies a parent window, the form is shown owned by it;
                // otherwise it is shown without an owner. ShowDialog blocks until the form closes,
                // while Show returns at once.
                if (this.yo.OknoNadrzedne != null)
                {
                    if (czyDialogowo)
                    {
                        this.ShowDialog(this.yo.OknoNadrzedne);
                    }
                    else
                    {
                        this.Show(this.yo.OknoNadrzedne);
                    }
                }
                else
                {
                    if (czyDialogowo)
                    {
                        this.ShowDialog();
                    }
                    else
                    {
                        this.Show();
                    }
                }
            }
        }

        /// <summary>
        /// Rebinds the navigator to the context's current list and index, and refreshes the data
        /// only after Load.
        /// </summary>
        public virtual void ZmianaListyOsob()
        {
            // Assigning DataSource resets Position and raises CurrentChanged. Without the flag,
            // the handler would copy that position into the context. For example, with a context
            // index of 5, the index would become 0 before the next line reads it.
            this.blokadaZdarzeniaZmianaOsoby = true;
            
            this.bdsWybraneOsoby.DataSource = this.yo.ListaWybranychOsob;
            this.bdsWybraneOsoby.Position = this.yo.WybranaOsobaIndex;

            this.blokadaZdarzeniaZmianaOsoby = false;

            // Before Load this method only binds, and Load does the first refresh.
            if (this.formaZaladowana)
            {
                this.ZmianaOsoby();
            }
        }

        /// <summary>
        /// Takes the index from the context into the navigator, then reloads number and names. The
        /// Position change is not blocked here, so CurrentChanged writes the same index back to the
        /// context.
        /// </summary>
        public virtual void ZmianaOsoby()
        {
            if (this.formaZaladowana)
            {
                this.bdsWybraneOsoby.Position = this.yo.WybranaOsobaIndex;
                this.OdswiezDaneOsoby();
            }
        }

        /// <summary>
        /// Reloads the displayed data for the current person without changing the navigator
        /// position.
        /// </summary>
        public virtual void ZmianaDanychOsoby()
        {
            if (this.formaZaladowana)
            {
                this.OdswiezDaneOsoby();
            }
        }

        /// <summary>
        /// Empty hook in this class; a subclass overrides it to react to a changed contract.
        /// </summary>
        public virtual void ZmianaUmowy()
        {
        }

        /// <summary>
        /// Empty hook in this class, like ZmianaUmowy, for changed contract data.
        /// </summary>
        public virtual void ZmianaDanychUmowy()
        {
        }

        /// <summary>
        /// The empty user sends both status values to "(brak)"; the time passed is not shown.
        /// </summary>
        protected void PokazOperDataCzasBrak()
        {
            this.PokazOperDataCzas(string.Empty, DateTime.Now);
        }

        /// <summary>
        /// Each label is filled on its own. Last update needs a non-empty user. Creation needs both
        /// a non-empty user and a date. Shown text is the user description from the permissions
        /// object, a space, and the default string form of the date.
        /// </summary>
        protected void PokazOperDataCzas(string oper, DateTime dataCzas, string operZaloz = null,
            DateTime? dataCzasZaloz = null)
        {
            if (!string.IsNullOrEmpty(oper))
            {
                this.lblOperDataCzas.Text = this.yo.Uprawnienia.DajOpisUzytkownika(oper) + " " + dataCzas;
            }
            else
            {
                this.lblOperDataCzas.Text = "(brak)";
            }

            if (!string.IsNullOrEmpty(operZaloz) && dataCzasZaloz.HasValue)
            {
                this.lblOperZalozDataCzasZaloz.Text = this.yo.Uprawnienia.DajOpisUzytkownika(operZaloz) + " " + dataCzasZaloz;
            }
            else
            {
                this.lblOperZalozDataCzasZaloz.Text = "(brak)";
            }
        }


        /// <summary>
        /// Applies the colour only when the switch is on; when it is off, the current colour is
        /// left as it is, not reset.
        /// </summary>
        private void UstawParametryKP()
        {
            if (ParametryKP.KolorEWOSTN)
            {
                this.groupNazwiskoImiona.BackColor = ParametryKP.KolorEWOS;
            }
        }

        /// <summary>
        /// Fills the number and name fields for the context's selected person, creating a new
        /// controller on each call.
        /// </summary>
        private void OdswiezDaneOsoby()
        {
            IKluczXKOP osoba = this.yo.WybranaOsoba;
            if (osoba != null)
            {
                this.txtNrEwid.Text = osoba.NrEwid.ToString();
                
                CntrlKPWspolne ctrlKP = new CntrlKPWspolne(this.yo.Uprawnienia);
                // Asks for a single evidence number within the person's SySlow and expects at most
                // one row back.
                DSXKOPNazwiskoImiona ds = ctrlKP.DajNazwiskoImionaOsob(osoba.SySlow, new int[] { osoba.NrEwid });
                // Zero rows or more than one row both clear the names but keep the evidence number
                // shown.
                if (ds.XKOP.Count == 1)
                {
                    DSXKOPNazwiskoImiona.XKOPRow row = (DSXKOPNazwiskoImiona.XKOPRow)ds.XKOP.Rows[0];
                    this.txtNazwisko.Text = row.Nazwisko;
                    this.txtImie1.Text = row.Imie1;
                    this.txtImie2.Text = row.Imie2;
                }
                else
                {
                    this.txtNazwisko.Text = string.Empty;
                    this.txtImie1.Text = string.Empty;
                    this.txtImie2.Text = string.Empty;
                }
            }
            else
            {
                // With no selected person, all four fields are cleared, which also replaces the
                // designer placeholder texts.
                this.txtNrEwid.Text = string.Empty;
                this.txtNazwisko.Text = string.Empty;
                this.txtImie1.Text = string.Empty;
                this.txtImie2.Text = string.Empty;
            }

        }

        private void FrmDaneWKontekscie_Load(object sender, System.EventArgs e)
        {
            // Both checks are used so that nothing touches the null context while the form is
            // loaded in the designer.
            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime
                || this.DesignMode)
            {
                return;
            }

            // From here on ZmianaListyOsob, ZmianaOsoby and ZmianaDanychOsoby refresh the display
            // instead of only binding.
            this.formaZaladowana = true;
            this.yo.DodajFormeDoKontekstu(this);
            
            // First fill of the fields, since the constructor's rebind skipped it; this reads the
            // context's selected person directly.
            this.OdswiezDaneOsoby();
        }

        private void FrmDaneWKontekscie_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Undoes the registration made in Load.
            this.yo.UsunFormeZKontekstu(this);
        }

        /// <summary>
        /// Refresh button handler; virtual so a subclass can reload more than the name header.
        /// </summary>
        protected virtual void infraWordExcelToolStrip_RefreshClick(System.EventArgs args, object sender)
        {
            this.ZmianaDanychOsoby();
        }

        /// <summary>
        /// Copies the navigator position into the context. For example, Next at position 2 stores
        /// 3. The fields are not refreshed here but by OdswiezDaneOsoby through the Zmiana*
        /// methods.
        /// </summary>
        private void bdsWybraneOsoby_CurrentChanged(object sender, System.EventArgs e)
        {
            if (!this.blokadaZdarzeniaZmianaOsoby)
            {
                this.yo.WybranaOsobaIndex = this.bdsWybraneOsoby.Position;
            }
        }

        /// <summary>
        /// All dictionary handlers follow one pattern: get a handle for the current permissions and
        /// open the dictionary. The Państwa, Wykaz walut and Języki items are hidden in the
        /// designer, so their handlers run only where a subclass shows those items.
        /// </summary>
        private void państwaToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            Infra.GarmeTor.CntrlXPanstwa.DajUchwyt(this.yo.Uprawnienia).PokazSlownik();
        }

        private void województwaToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            Infra.GarmeTor.CntrlXSlWoj.DajUchwyt(this.yo.Uprawnienia).PokazSlownik();
        }

        private void powiatyToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            Infra.GarmeTor.CntrlXSlPow.DajUchwyt(this.yo.Uprawnienia).PokazSlownik();
        }

        private void gminyToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            Infra.GarmeTor.CntrlXSlGmin.DajUchwyt(this.yo.Uprawnienia).PokazSlownik();
        }

        private void miastaToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            Infra.GarmeTor.CntrlXSlMiast.DajUchwyt(this.yo.Uprawnienia).PokazSlownik();
        }

        private void wykazWalutToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            Infra.GarmeTor.CntrlXWykazWalut.DajUchwyt(this.yo.Uprawnienia).PokazSlownik();
        }

        private void językiToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            Infra.GarmeTor.CntrlXJezyki.DajUchwyt(this.yo.Uprawnienia).PokazSlownik();
        }

        private void urzędySkarboweToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            Infra.GarmeTor.CntrlXSlUS.DajUchwyt(this.yo.Uprawnienia).PokazSlownik();
        }

        private void tytułyKontBankowychToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            Infra.GarmeTor.CntrlXTytulKonta.DajUchwyt(this.yo.Uprawnienia).PokazSlownik();
        }





        private void rodzajeUmówOPracęToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            CtrlKPSlUmowy.DajUchwyt(this.yo.Uprawnienia).WywolanieRodzajeUmowOPrace();
        }

        private void rodzajeUmówCywilnoprawnychToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            CtrlKPSlUmowy.DajUchwyt(this.yo.Uprawnienia).WywolanieRodzajeUmowCywilnoprawnych();
        }

        /// <summary>
        /// Handles the item captioned "Sposoby zakończenia umowy".
        /// </summary>
        private void toolStripMenuItem1_Click(object sender, System.EventArgs e)
        {
            CtrlKPSlZUmowy.DajUchwyt(this.yo.Uprawnienia).WywolanieSlZUmowyPelnaObsluga();
        }

        private void komórkiOrganizacyjneToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            CtrlKPSlKOrg.DajUchwyt(this.yo.Uprawnienia).WywolanieSlKOrgPelnaObsluga();
        }

        private void stanowiskaSłużboweToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            CtrlKPSlStPr.DajUchwyt(this.yo.Uprawnienia).WywolanieSlStPrPelnaObsluga();
        }

        private void systemyPłacyToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            CtrlKPSlSysPl.DajUchwyt(this.yo.Uprawnienia).WywolanieSlSysPlPelnaObsluga();
        }

        private void słownikTerminówOperacjiKPToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // The only dictionary call here that receives this form as an argument.
            CtrlKPTerminy.DajUchwyt(this.yo.Uprawnienia).WywolanieTerminyKPWszystkieRodzaje(this);
        }

        private void słownikMiejscWypłatyToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            CtrlKPSlMWyp.DajUchwyt(this.yo.Uprawnienia).WywolanieSlMWypPelnaObsluga();
        }

        private void słownikSkładnikówPłacToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            CtrlXSlSkPl.DajUchwyt(this.yo.Uprawnienia).WywolanieSlSkPlPelnaObsluga();
        }

        private void słownikRodzajówStażuToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            CtrlKPSlStaz.DajUchwyt(this.yo.Uprawnienia).WywolanieSlownikPelnaObsluga();
        }





        /// <summary>
        /// UstawParametryKP runs again right after PokazSlownik returns, so a colour switch that is
        /// already on by then is applied to this form.
        /// </summary>
        private void parametryToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            CtrlKPParGlob.DajUchwyt(this.yo.Uprawnienia).PokazSlownik();
            this.UstawParametryKP();
        }

        /// <summary>
        /// At the last person the navigator disables Next, so F3 then does nothing instead of
        /// clicking a disabled button.
        /// </summary>
        private void mnuNastOsoba_Click(object sender, System.EventArgs e)
        {
            if (this.bindingNavigator.MoveNextItem.Enabled)
            {
                this.bindingNavigator.MoveNextItem.PerformClick();
            }
        }

        /// <summary>
        /// At the first person Previous is disabled, so F2 then does nothing.
        /// </summary>
        private void mnuPopOsoba_Click(object sender, System.EventArgs e)
        {
            if (this.bindingNavigator.MovePreviousItem.Enabled)
            {
                this.bindingNavigator.MovePreviousItem.PerformClick();
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer components only on explicit disposal, then lets the base form
            // dispose its controls.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmDaneWKontekscie));
            this.toolStripContainer = new System.Windows.Forms.ToolStripContainer();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.lblOperOpis = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblOperDataCzas = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblOperZalozOpis = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblOperZalozDataCzasZaloz = new System.Windows.Forms.ToolStripStatusLabel();
            this.panelFormularz = new System.Windows.Forms.Panel();
            this.panelNazwiskoImiona = new System.Windows.Forms.Panel();
            this.groupNazwiskoImiona = new System.Windows.Forms.GroupBox();
            this.txtImie2 = new System.Windows.Forms.TextBox();
            this.txtImie1 = new System.Windows.Forms.TextBox();
            this.txtNazwisko = new System.Windows.Forms.TextBox();
            this.txtNrEwid = new System.Windows.Forms.TextBox();
            this.labelNrEwid = new System.Windows.Forms.Label();
            this.labelImiona = new System.Windows.Forms.Label();
            this.labelNazwisko = new System.Windows.Forms.Label();
            this.infraFormExtender = new Infra.Formy.InfraFormExtender(this.components);
            this.infraWordExcelToolStrip = new Infra.Formy.InfraWordExcelToolStrip();
            this.bindingNavigator = new Infra.Formy.InfraBindingNavigator();
            this.bdsWybraneOsoby = new System.Windows.Forms.BindingSource(this.components);
            this.bindingNavigatorCountItem1 = new System.Windows.Forms.ToolStripLabel();
            this.bindingNavigatorMoveFirstItem1 = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorMovePreviousItem1 = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.bindingNavigatorPositionItem1 = new System.Windows.Forms.ToolStripTextBox();
            this.bindingNavigatorSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.bindingNavigatorMoveNextItem1 = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorMoveLastItem1 = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.lblKolejnoscOpis = new System.Windows.Forms.ToolStripLabel();
            this.mnuMenu = new System.Windows.Forms.MenuStrip();
            this.słownikiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.państwaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.województwaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.powiatyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gminyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.miastaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.wykazWalutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.językiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.urzędySkarboweToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tytułyKontBankowychToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.rodzajeUmówOPracęToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rodzajeUmówCywilnoprawnychToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.komórkiOrganizacyjneToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.stanowiskaSłużboweToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.systemyPłacyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.słownikTerminówOperacjiKPToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.słownikMiejscWypłatyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.słownikSkładnikówPłacToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.słownikRodzajówStażuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.parametryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.skrotyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPopOsoba = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuNastOsoba = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripContainer.BottomToolStripPanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.TopToolStripPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.panelNazwiskoImiona.SuspendLayout();
            this.groupNazwiskoImiona.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingNavigator)).BeginInit();
            this.bindingNavigator.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bdsWybraneOsoby)).BeginInit();
            this.mnuMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripContainer
            // 
            this.toolStripContainer.BottomToolStripPanel.Controls.Add(this.statusStrip);
            // 
            // toolStripContainer.ContentPanel
            // 
            this.toolStripContainer.ContentPanel.Controls.Add(this.panelFormularz);
            this.toolStripContainer.ContentPanel.Controls.Add(this.panelNazwiskoImiona);
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(711, 405);
            this.toolStripContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStripContainer.Location = new System.Drawing.Point(0, 24);
            this.toolStripContainer.Name = "toolStripContainer";
            this.toolStripContainer.Size = new System.Drawing.Size(711, 452);
            this.toolStripContainer.TabIndex = 1;
            this.toolStripContainer.Text = "toolStripContainer1";
            // 
            // toolStripContainer.TopToolStripPanel
            // 
            this.toolStripContainer.TopToolStripPanel.Controls.Add(this.infraWordExcelToolStrip);
            this.toolStripContainer.TopToolStripPanel.Controls.Add(this.bindingNavigator);
            // 
            // statusStrip
            // 
            this.statusStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblOperOpis,
            this.lblOperDataCzas,
            this.lblOperZalozOpis,
            this.lblOperZalozDataCzasZaloz});
            this.statusStrip.Location = new System.Drawing.Point(0, 0);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.ManagerRenderMode;
            this.statusStrip.Size = new System.Drawing.Size(711, 22);
            this.statusStrip.TabIndex = 0;
            // 
            // lblOperOpis
            // 
            this.lblOperOpis.Name = "lblOperOpis";
            this.lblOperOpis.Size = new System.Drawing.Size(118, 17);
            this.lblOperOpis.Text = "Ostatnia aktualizacja:";
            // 
            // lblOperDataCzas
            // 
            this.lblOperDataCzas.Name = "lblOperDataCzas";
            this.lblOperDataCzas.Size = new System.Drawing.Size(38, 17);
            this.lblOperDataCzas.Text = "(brak)";
            // 
            // lblOperZalozOpis
            // 
            this.lblOperZalozOpis.Name = "lblOperZalozOpis";
            this.lblOperZalozOpis.Size = new System.Drawing.Size(60, 17);
            this.lblOperZalozOpis.Text = "Założenie:";
            this.lblOperZalozOpis.Visible = false;
            // 
            // lblOperZalozDataCzasZaloz
            // 
            this.lblOperZalozDataCzasZaloz.Name = "lblOperZalozDataCzasZaloz";
            this.lblOperZalozDataCzasZaloz.Size = new System.Drawing.Size(38, 17);
            this.lblOperZalozDataCzasZaloz.Text = "(brak)";
            this.lblOperZalozDataCzasZaloz.Visible = false;
            // 
            // panelFormularz
            // 
            this.panelFormularz.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelFormularz.Location = new System.Drawing.Point(0, 100);
            this.panelFormularz.Name = "panelFormularz";
            this.panelFormularz.Size = new System.Drawing.Size(711, 305);
            this.panelFormularz.TabIndex = 0;
            // 
            // panelNazwiskoImiona
            // 
            this.panelNazwiskoImiona.Controls.Add(this.groupNazwiskoImiona);
            this.panelNazwiskoImiona.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelNazwiskoImiona.Location = new System.Drawing.Point(0, 0);
            this.panelNazwiskoImiona.Name = "panelNazwiskoImiona";
            this.panelNazwiskoImiona.Size = new System.Drawing.Size(711, 100);
            this.panelNazwiskoImiona.TabIndex = 2;
            // 
            // groupNazwiskoImiona
            // 
            this.groupNazwiskoImiona.Controls.Add(this.txtImie2);
            this.groupNazwiskoImiona.Controls.Add(this.txtImie1);
            this.groupNazwiskoImiona.Controls.Add(this.txtNazwisko);
            this.groupNazwiskoImiona.Controls.Add(this.txtNrEwid);
            this.groupNazwiskoImiona.Controls.Add(this.labelNrEwid);
            this.groupNazwiskoImiona.Controls.Add(this.labelImiona);
            this.groupNazwiskoImiona.Controls.Add(this.labelNazwisko);
            this.groupNazwiskoImiona.Controls.Add(this.infraFormExtender);
            this.groupNazwiskoImiona.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupNazwiskoImiona.Location = new System.Drawing.Point(0, 0);
            this.groupNazwiskoImiona.Name = "groupNazwiskoImiona";
            this.groupNazwiskoImiona.Size = new System.Drawing.Size(711, 100);
            this.groupNazwiskoImiona.TabIndex = 0;
            this.groupNazwiskoImiona.TabStop = false;
            // 
            // txtImie2
            // 
            this.txtImie2.Location = new System.Drawing.Point(306, 71);
            this.txtImie2.Name = "txtImie2";
            this.txtImie2.ReadOnly = true;
            this.txtImie2.Size = new System.Drawing.Size(195, 20);
            this.txtImie2.TabIndex = 6;
            this.txtImie2.TabStop = false;
            this.txtImie2.Text = "imie2TextBox";
            // 
            // txtImie1
            // 
            this.txtImie1.Location = new System.Drawing.Point(105, 71);
            this.txtImie1.Name = "txtImie1";
            this.txtImie1.ReadOnly = true;
            this.txtImie1.Size = new System.Drawing.Size(195, 20);
            this.txtImie1.TabIndex = 5;
            this.txtImie1.TabStop = false;
            this.txtImie1.Text = "imie1TextBox";
            // 
            // txtNazwisko
            // 
            this.txtNazwisko.Location = new System.Drawing.Point(105, 45);
            this.txtNazwisko.Name = "txtNazwisko";
            this.txtNazwisko.ReadOnly = true;
            this.txtNazwisko.Size = new System.Drawing.Size(396, 20);
            this.txtNazwisko.TabIndex = 3;
            this.txtNazwisko.TabStop = false;
            this.txtNazwisko.Text = "nazwiskoTextBox";
            // 
            // txtNrEwid
            // 
            this.txtNrEwid.Location = new System.Drawing.Point(105, 21);
            this.txtNrEwid.Name = "txtNrEwid";
            this.txtNrEwid.ReadOnly = true;
            this.txtNrEwid.Size = new System.Drawing.Size(100, 20);
            this.txtNrEwid.TabIndex = 1;
            this.txtNrEwid.TabStop = false;
            this.txtNrEwid.Text = "nrewidTextBox";
            // 
            // labelNrEwid
            // 
            this.labelNrEwid.AutoSize = true;
            this.labelNrEwid.Location = new System.Drawing.Point(13, 24);
            this.labelNrEwid.Name = "labelNrEwid";
            this.labelNrEwid.Size = new System.Drawing.Size(82, 13);
            this.labelNrEwid.TabIndex = 0;
            this.labelNrEwid.Text = "Nr ewidencyjny:";
            // 
            // labelImiona
            // 
            this.labelImiona.AutoSize = true;
            this.labelImiona.Location = new System.Drawing.Point(13, 74);
            this.labelImiona.Name = "labelImiona";
            this.labelImiona.Size = new System.Drawing.Size(41, 13);
            this.labelImiona.TabIndex = 4;
            this.labelImiona.Text = "Imiona:";
            // 
            // labelNazwisko
            // 
            this.labelNazwisko.AutoSize = true;
            this.labelNazwisko.Location = new System.Drawing.Point(13, 49);
            this.labelNazwisko.Name = "labelNazwisko";
            this.labelNazwisko.Size = new System.Drawing.Size(56, 13);
            this.labelNazwisko.TabIndex = 2;
            this.labelNazwisko.Text = "Nazwisko:";
            // 
            // infraFormExtender
            // 
            this.infraFormExtender.Location = new System.Drawing.Point(9, 11);
            this.infraFormExtender.Name = "infraFormExtender";
            this.infraFormExtender.Size = new System.Drawing.Size(113, 16);
            this.infraFormExtender.SupressKeyEvents = false;
            this.infraFormExtender.TabIndex = 7;
            this.infraFormExtender.TabStop = false;
            // 
            // infraWordExcelToolStrip
            // 
            this.infraWordExcelToolStrip._Grid = null;
            this.infraWordExcelToolStrip.BtnExcelWidoczny = false;
            this.infraWordExcelToolStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.infraWordExcelToolStrip.Location = new System.Drawing.Point(3, 0);
            this.infraWordExcelToolStrip.Name = "infraWordExcelToolStrip";
            this.infraWordExcelToolStrip.SeparatorExcelWidoczny = false;
            this.infraWordExcelToolStrip.Size = new System.Drawing.Size(35, 25);
            this.infraWordExcelToolStrip.TabIndex = 0;
            this.infraWordExcelToolStrip.RefreshClick += new Infra.Formy.InfraWordExcelToolStrip.ToolStripButtonClick(this.infraWordExcelToolStrip_RefreshClick);
            // 
            // bindingNavigator
            // 
            this.bindingNavigator.AddNewItem = null;
            this.bindingNavigator.BindingSource = this.bdsWybraneOsoby;
            this.bindingNavigator.CountItem = this.bindingNavigatorCountItem1;
            this.bindingNavigator.CountItemFormat = "z {0}";
            this.bindingNavigator.DeleteItem = null;
            this.bindingNavigator.Dock = System.Windows.Forms.DockStyle.None;
            this.bindingNavigator.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bindingNavigatorMoveFirstItem1,
            this.bindingNavigatorMovePreviousItem1,
            this.bindingNavigatorSeparator3,
            this.bindingNavigatorPositionItem1,
            this.bindingNavigatorCountItem1,
            this.bindingNavigatorSeparator4,
            this.bindingNavigatorMoveNextItem1,
            this.bindingNavigatorMoveLastItem1,
            this.bindingNavigatorSeparator5,
            this.lblKolejnoscOpis});
            this.bindingNavigator.Location = new System.Drawing.Point(38, 0);
            this.bindingNavigator.MoveFirstItem = this.bindingNavigatorMoveFirstItem1;
            this.bindingNavigator.MoveLastItem = this.bindingNavigatorMoveLastItem1;
            this.bindingNavigator.MoveNextItem = this.bindingNavigatorMoveNextItem1;
            this.bindingNavigator.MoveNextItemToolTipText = "Następny rekord (F3)";
            this.bindingNavigator.MovePreviousItem = this.bindingNavigatorMovePreviousItem1;
            this.bindingNavigator.MovePreviousItemToolTipText = "Poprzedni rekord (F2)";
            this.bindingNavigator.Name = "bindingNavigator";
            this.bindingNavigator.PositionItem = this.bindingNavigatorPositionItem1;
            this.bindingNavigator.Size = new System.Drawing.Size(389, 25);
            this.bindingNavigator.TabIndex = 1;
            // 
            // bdsWybraneOsoby
            // 
            this.bdsWybraneOsoby.CurrentChanged += new System.EventHandler(this.bdsWybraneOsoby_CurrentChanged);
            // 
            // bindingNavigatorCountItem1
            // 
            this.bindingNavigatorCountItem1.Name = "bindingNavigatorCountItem1";
            this.bindingNavigatorCountItem1.Size = new System.Drawing.Size(29, 22);
            this.bindingNavigatorCountItem1.Text = "z {0}";
            this.bindingNavigatorCountItem1.ToolTipText = "Całkowita ilość rekordów";
            // 
            // bindingNavigatorMoveFirstItem1
            // 
            this.bindingNavigatorMoveFirstItem1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMoveFirstItem1.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMoveFirstItem1.Image")));
            this.bindingNavigatorMoveFirstItem1.Name = "bindingNavigatorMoveFirstItem1";
            this.bindingNavigatorMoveFirstItem1.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMoveFirstItem1.Size = new System.Drawing.Size(23, 22);
            this.bindingNavigatorMoveFirstItem1.Text = "Move first";
            this.bindingNavigatorMoveFirstItem1.ToolTipText = "Pierwszy rekord";
            // 
            // bindingNavigatorMovePreviousItem1
            // 
            this.bindingNavigatorMovePreviousItem1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMovePreviousItem1.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMovePreviousItem1.Image")));
            this.bindingNavigatorMovePreviousItem1.Name = "bindingNavigatorMovePreviousItem1";
            this.bindingNavigatorMovePreviousItem1.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMovePreviousItem1.Size = new System.Drawing.Size(23, 22);
            this.bindingNavigatorMovePreviousItem1.Text = "Poprzedni rekord (F2)";
            this.bindingNavigatorMovePreviousItem1.ToolTipText = "Poprzedni rekord";
            // 
            // bindingNavigatorSeparator3
            // 
            this.bindingNavigatorSeparator3.Name = "bindingNavigatorSeparator3";
            this.bindingNavigatorSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // bindingNavigatorPositionItem1
            // 
            this.bindingNavigatorPositionItem1.AccessibleName = "Position";
            this.bindingNavigatorPositionItem1.AutoSize = false;
            this.bindingNavigatorPositionItem1.Name = "bindingNavigatorPositionItem1";
            this.bindingNavigatorPositionItem1.Size = new System.Drawing.Size(50, 21);
            this.bindingNavigatorPositionItem1.Text = "0";
            this.bindingNavigatorPositionItem1.ToolTipText = "Aktualna pozycja";
            // 
            // bindingNavigatorSeparator4
            // 
            this.bindingNavigatorSeparator4.Name = "bindingNavigatorSeparator4";
            this.bindingNavigatorSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // bindingNavigatorMoveNextItem1
            // 
            this.bindingNavigatorMoveNextItem1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMoveNextItem1.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMoveNextItem1.Image")));
            this.bindingNavigatorMoveNextItem1.Name = "bindingNavigatorMoveNextItem1";
            this.bindingNavigatorMoveNextItem1.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMoveNextItem1.Size = new System.Drawing.Size(23, 22);
            this.bindingNavigatorMoveNextItem1.Text = "Następny rekord (F3)";
            this.bindingNavigatorMoveNextItem1.ToolTipText = "Następny rekord";
            // 
            // bindingNavigatorMoveLastItem1
            // 
            this.bindingNavigatorMoveLastItem1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMoveLastItem1.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMoveLastItem1.Image")));
            this.bindingNavigatorMoveLastItem1.Name = "bindingNavigatorMoveLastItem1";
            this.bindingNavigatorMoveLastItem1.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMoveLastItem1.Size = new System.Drawing.Size(23, 22);
            this.bindingNavigatorMoveLastItem1.Text = "Move last";
            this.bindingNavigatorMoveLastItem1.ToolTipText = "Ostatni rekord";
            // 
            // bindingNavigatorSeparator5
            // 
            this.bindingNavigatorSeparator5.Name = "bindingNavigatorSeparator5";
            this.bindingNavigatorSeparator5.Size = new System.Drawing.Size(6, 25);
            // 
            // lblKolejnoscOpis
            // 
            this.lblKolejnoscOpis.Name = "lblKolejnoscOpis";
            this.lblKolejnoscOpis.Size = new System.Drawing.Size(155, 22);
            this.lblKolejnoscOpis.Text = "Kolejność przetwarzania wg ";
            // 
            // mnuMenu
            // 
            this.mnuMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.słownikiToolStripMenuItem,
            this.parametryToolStripMenuItem,
            this.skrotyToolStripMenuItem});
            this.mnuMenu.Location = new System.Drawing.Point(0, 0);
            this.mnuMenu.Name = "mnuMenu";
            this.mnuMenu.Size = new System.Drawing.Size(711, 24);
            this.mnuMenu.TabIndex = 0;
            // 
            // słownikiToolStripMenuItem
            // 
            this.słownikiToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.państwaToolStripMenuItem,
            this.województwaToolStripMenuItem,
            this.powiatyToolStripMenuItem,
            this.gminyToolStripMenuItem,
            this.miastaToolStripMenuItem,
            this.toolStripSeparator1,
            this.wykazWalutToolStripMenuItem,
            this.językiToolStripMenuItem,
            this.toolStripSeparator2,
            this.urzędySkarboweToolStripMenuItem,
            this.tytułyKontBankowychToolStripMenuItem,
            this.toolStripSeparator3,
            this.rodzajeUmówOPracęToolStripMenuItem,
            this.rodzajeUmówCywilnoprawnychToolStripMenuItem,
            this.toolStripMenuItem1,
            this.komórkiOrganizacyjneToolStripMenuItem,
            this.stanowiskaSłużboweToolStripMenuItem,
            this.systemyPłacyToolStripMenuItem,
            this.słownikTerminówOperacjiKPToolStripMenuItem,
            this.słownikMiejscWypłatyToolStripMenuItem,
            this.słownikSkładnikówPłacToolStripMenuItem,
            this.słownikRodzajówStażuToolStripMenuItem});
            this.słownikiToolStripMenuItem.Name = "słownikiToolStripMenuItem";
            this.słownikiToolStripMenuItem.Size = new System.Drawing.Size(63, 20);
            this.słownikiToolStripMenuItem.Text = "Słowniki";
            // 
            // państwaToolStripMenuItem
            // 
            this.państwaToolStripMenuItem.Name = "państwaToolStripMenuItem";
            this.państwaToolStripMenuItem.Size = new System.Drawing.Size(248, 22);
            this.państwaToolStripMenuItem.Text = "Państwa";
            this.państwaToolStripMenuItem.Visible = false;
            this.państwaToolStripMenuItem.Click += new System.EventHandler(this.państwaToolStripMenuItem_Click);
            // 
            // województwaToolStripMenuItem
            // 
            this.województwaToolStripMenuItem.Name = "województwaToolStripMenuItem";
            this.województwaToolStripMenuItem.Size = new System.Drawing.Size(248, 22);
            this.województwaToolStripMenuItem.Text = "Województwa";
            this.województwaToolStripMenuItem.Click += new System.EventHandler(this.województwaToolStripMenuItem_Click);
            // 
            // powiatyToolStripMenuItem
            // 
            this.powiatyToolStripMenuItem.Name = "powiatyToolStripMenuItem";
            this.powiatyToolStripMenuItem.Size = new System.Drawing.Size(248, 22);
            this.powiatyToolStripMenuItem.Text = "Powiaty";
            this.powiatyToolStripMenuItem.Click += new System.EventHandler(this.powiatyToolStripMenuItem_Click);
            // 
            // gminyToolStripMenuItem
            // 
            this.gminyToolStripMenuItem.Name = "gminyToolStripMenuItem";
            this.gminyToolStripMenuItem.Size = new System.Drawing.Size(248, 22);
            this.gminyToolStripMenuItem.Text = "Gminy";
            this.gminyToolStripMenuItem.Click += new System.EventHandler(this.gminyToolStripMenuItem_Click);
            // 
            // miastaToolStripMenuItem
            // 
            this.miastaToolStripMenuItem.Name = "miastaToolStripMenuItem";
            this.miastaToolStripMenuItem.Size = new System.Drawing.Size(248, 22);
            this.miastaToolStripMenuItem.Text = "Miasta";
            this.miastaToolStripMenuItem.Click += new System.EventHandler(this.miastaToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(245, 6);
            this.toolStripSeparator1.Visible = false;
            // 
            // wykazWalutToolStripMenuItem
            // 
            this.wykazWalutToolStripMenuItem.Name = "wykazWalutToolStripMenuItem";
            this.wykazWalutToolStripMenuItem.Size = new System.Drawing.Size(248, 22);
            this.wykazWalutToolStripMenuItem.Text = "Wykaz walut";
            this.wykazWalutToolStripMenuItem.Visible = false;
            this.wykazWalutToolStripMenuItem.Click += new System.EventHandler(this.wykazWalutToolStripMenuItem_Click);
            // 
            // językiToolStripMenuItem
            // 
            this.językiToolStripMenuItem.Name = "językiToolStripMenuItem";
            this.językiToolStripMenuItem.Size = new System.Drawing.Size(248, 22);
            this.językiToolStripMenuItem.Text = "Języki";
            this.językiToolStripMenuItem.Visible = false;
            this.językiToolStripMenuItem.Click += new System.EventHandler(this.językiToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(245, 6);
            // 
            // urzędySkarboweToolStripMenuItem
            // 
            this.urzędySkarboweToolStripMenuItem.Name = "urzędySkarboweToolStripMenuItem";
            this.urzędySkarboweToolStripMenuItem.Size = new System.Drawing.Size(248, 22);
            this.urzędySkarboweToolStripMenuItem.Text = "Urzędy skarbowe";
            this.urzędySkarboweToolStripMenuItem.Click += new System.EventHandler(this.urzędySkarboweToolStripMenuItem_Click);
            // 
            // tytułyKontBankowychToolStripMenuItem
            // 
            this.tytułyKontBankowychToolStripMenuItem.Name = "tytułyKontBankowychToolStripMenuItem";
            this.tytułyKontBankowychToolStripMenuItem.Size = new System.Drawing.Size(248, 22);
            this.tytułyKontBankowychToolStripMenuItem.Text = "Tytuły kont bankowych";
            this.tytułyKontBankowychToolStripMenuItem.Click += new System.EventHandler(this.tytułyKontBankowychToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(245, 6);
            // 
            // rodzajeUmówOPracęToolStripMenuItem
            // 
            this.rodzajeUmówOPracęToolStripMenuItem.Name = "rodzajeUmówOPracęToolStripMenuItem";
            this.rodzajeUmówOPracęToolStripMenuItem.Size = new System.Drawing.Size(248, 22);
            this.rodzajeUmówOPracęToolStripMenuItem.Text = "Rodzaje umów o pracę";
            this.rodzajeUmówOPracęToolStripMenuItem.Click += new System.EventHandler(this.rodzajeUmówOPracęToolStripMenuItem_Click);
            // 
            // rodzajeUmówCywilnoprawnychToolStripMenuItem
            // 
            this.rodzajeUmówCywilnoprawnychToolStripMenuItem.Name = "rodzajeUmówCywilnoprawnychToolStripMenuItem";
            this.rodzajeUmówCywilnoprawnychToolStripMenuItem.Size = new System.Drawing.Size(248, 22);
            this.rodzajeUmówCywilnoprawnychToolStripMenuItem.Text = "Rodzaje umów cywilnoprawnych";
            this.rodzajeUmówCywilnoprawnychToolStripMenuItem.Click += new System.EventHandler(this.rodzajeUmówCywilnoprawnychToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(248, 22);
            this.toolStripMenuItem1.Text = "Sposoby zakończenia umowy";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // komórkiOrganizacyjneToolStripMenuItem
            // 
            this.komórkiOrganizacyjneToolStripMenuItem.Name = "komórkiOrganizacyjneToolStripMenuItem";
            this.komórkiOrganizacyjneToolStripMenuItem.Size = new System.Drawing.Size(248, 22);
            this.komórkiOrganizacyjneToolStripMenuItem.Text = "Komórki organizacyjne";
            this.komórkiOrganizacyjneToolStripMenuItem.Click += new System.EventHandler(this.komórkiOrganizacyjneToolStripMenuItem_Click);
            // 
            // stanowiskaSłużboweToolStripMenuItem
            // 
            this.stanowiskaSłużboweToolStripMenuItem.Name = "stanowiskaSłużboweToolStripMenuItem";
            this.stanowiskaSłużboweToolStripMenuItem.Size = new System.Drawing.Size(248, 22);
            this.stanowiskaSłużboweToolStripMenuItem.Text = "Stanowiska służbowe";
            this.stanowiskaSłużboweToolStripMenuItem.Click += new System.EventHandler(this.stanowiskaSłużboweToolStripMenuItem_Click);
            // 
            // systemyPłacyToolStripMenuItem
            // 
            this.systemyPłacyToolStripMenuItem.Name = "systemyPłacyToolStripMenuItem";
            this.systemyPłacyToolStripMenuItem.Size = new System.Drawing.Size(248, 22);
            this.systemyPłacyToolStripMenuItem.Text = "Systemy płacy";
            this.systemyPłacyToolStripMenuItem.Click += new System.EventHandler(this.systemyPłacyToolStripMenuItem_Click);
            // 
            // słownikTerminówOperacjiKPToolStripMenuItem
            // 
            this.słownikTerminówOperacjiKPToolStripMenuItem.Name = "słownikTerminówOperacjiKPToolStripMenuItem";
            this.słownikTerminówOperacjiKPToolStripMenuItem.Size = new System.Drawing.Size(248, 22);
            this.słownikTerminówOperacjiKPToolStripMenuItem.Text = "Słownik terminów operacji KP";
            this.słownikTerminówOperacjiKPToolStripMenuItem.Click += new System.EventHandler(this.słownikTerminówOperacjiKPToolStripMenuItem_Click);
            // 
            // słownikMiejscWypłatyToolStripMenuItem
            // 
            this.słownikMiejscWypłatyToolStripMenuItem.Name = "słownikMiejscWypłatyToolStripMenuItem";
            this.słownikMiejscWypłatyToolStripMenuItem.Size = new System.Drawing.Size(248, 22);
            this.słownikMiejscWypłatyToolStripMenuItem.Text = "Słownik miejsc wypłaty";
            this.słownikMiejscWypłatyToolStripMenuItem.Click += new System.EventHandler(this.słownikMiejscWypłatyToolStripMenuItem_Click);
            // 
            // słownikSkładnikówPłacToolStripMenuItem
            // 
            this.słownikSkładnikówPłacToolStripMenuItem.Name = "słownikSkładnikówPłacToolStripMenuItem";
            this.słownikSkładnikówPłacToolStripMenuItem.Size = new System.Drawing.Size(248, 22);
            this.słownikSkładnikówPłacToolStripMenuItem.Text = "Słownik składników płac";
            this.słownikSkładnikówPłacToolStripMenuItem.Click += new System.EventHandler(this.słownikSkładnikówPłacToolStripMenuItem_Click);
            // 
            // słownikRodzajówStażuToolStripMenuItem
            // 
            this.słownikRodzajówStażuToolStripMenuItem.Name = "słownikRodzajówStażuToolStripMenuItem";
            this.słownikRodzajówStażuToolStripMenuItem.Size = new System.Drawing.Size(248, 22);
            this.słownikRodzajówStażuToolStripMenuItem.Text = "Słownik rodzajów stażu";
            this.słownikRodzajówStażuToolStripMenuItem.Click += new System.EventHandler(this.słownikRodzajówStażuToolStripMenuItem_Click);
            // 
            // parametryToolStripMenuItem
            // 
            this.parametryToolStripMenuItem.Name = "parametryToolStripMenuItem";
            this.parametryToolStripMenuItem.Size = new System.Drawing.Size(73, 20);
            this.parametryToolStripMenuItem.Text = "Parametry";
            this.parametryToolStripMenuItem.Click += new System.EventHandler(this.parametryToolStripMenuItem_Click);
            // 
            // skrotyToolStripMenuItem
            // 
            this.skrotyToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuPopOsoba,
            this.mnuNastOsoba});
            this.skrotyToolStripMenuItem.Name = "skrotyToolStripMenuItem";
            this.skrotyToolStripMenuItem.Size = new System.Drawing.Size(52, 20);
            this.skrotyToolStripMenuItem.Text = "Skroty";
            this.skrotyToolStripMenuItem.Visible = false;
            // 
            // mnuPopOsoba
            // 
            this.mnuPopOsoba.Name = "mnuPopOsoba";
            this.mnuPopOsoba.ShortcutKeys = System.Windows.Forms.Keys.F2;
            this.mnuPopOsoba.Size = new System.Drawing.Size(187, 22);
            this.mnuPopOsoba.Text = "Poprzednia osoba";
            this.mnuPopOsoba.Click += new System.EventHandler(this.mnuPopOsoba_Click);
            // 
            // mnuNastOsoba
            // 
            this.mnuNastOsoba.Name = "mnuNastOsoba";
            this.mnuNastOsoba.ShortcutKeys = System.Windows.Forms.Keys.F3;
            this.mnuNastOsoba.Size = new System.Drawing.Size(187, 22);
            this.mnuNastOsoba.Text = "Nastepna osoba";
            this.mnuNastOsoba.Click += new System.EventHandler(this.mnuNastOsoba_Click);
            // 
            // FrmDaneWKontekscie
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(711, 476);
            this.Controls.Add(this.toolStripContainer);
            this.Controls.Add(this.mnuMenu);
            this.MainMenuStrip = this.mnuMenu;
            this.Name = "FrmDaneWKontekscie";
            this.Text = "FrmDaneWKontekscie";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmDaneWKontekscie_FormClosed);
            this.Load += new System.EventHandler(this.FrmDaneWKontekscie_Load);
            this.toolStripContainer.BottomToolStripPanel.ResumeLayout(false);
            this.toolStripContainer.BottomToolStripPanel.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.TopToolStripPanel.ResumeLayout(false);
            this.toolStripContainer.TopToolStripPanel.PerformLayout();
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.panelNazwiskoImiona.ResumeLayout(false);
            this.groupNazwiskoImiona.ResumeLayout(false);
            this.groupNazwiskoImiona.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingNavigator)).EndInit();
            this.bindingNavigator.ResumeLayout(false);
            this.bindingNavigator.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bdsWybraneOsoby)).EndInit();
            this.mnuMenu.ResumeLayout(false);
            this.mnuMenu.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

    }

}
