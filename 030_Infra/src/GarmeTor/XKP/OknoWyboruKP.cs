using System;
using System.ComponentModel;
using System.Windows.Forms;
using Infra.KP.Kadry;
using Infra.KP.Slowniki;
using Infra.Standardy;
using Infra.GarmeTor.XKPSlowniki;
using System.Drawing;

namespace Infra.GarmeTor.XKP
{
    public partial class OknoWyboruKP : Form, IObslugaWywolaniaInfraMenu, IBazowyWywolaniaInfraMenu
    {
        /// <summary>
        /// Flaga określa, czy w oknie 'Status' domyślnie zaznaczyć tylko 
        /// pracowników, czy wszystkich pracowników + studentów + 
        /// pracowników tymczasowych + stażystów + osoby obce
        /// </summary> 
        public bool DomyslnieZaznaczTylkoPracownikow { get; set; } = true;

        public OknoWyboruKP()
                {
                    InitializeComponent();
                    infraFormExtender.ExtendForm();
                    // Shown fires once, after the window is first displayed. That is after the
                    // descendant constructors have run, so their overrides and settings are in
                    // place.
                    this.Shown += OknoWyboruKP_Shown;
                }

        #region IObslugaWywolaniaInfraMenu Members

        /// <summary>
        /// Jeśli ktoś wywoła tą klasę przez Reflection, pokaż komunikat.
        /// </summary>
        public virtual void WywolanieInfraMenu(System.Windows.Forms.IWin32Window oknoRodzica)
        {
            // The base window is not meant to open from the menu by itself. Only a message is
            // shown.
            Infra.Standardy.OknaDialogowe.AsteriskSzablon(KomunikatyGARMETOR.XKP.XKP005);
        }

        public virtual Infra.Bezpieczenstwo.Uprawnienia UprawnieniaOperatora
        {
            // Every dictionary menu handler passes this value to DajUchwyt. The base class
            // supplies null, and descendants override it with the operator's permissions.
            get { return null; }
        }

        #endregion

        /// <summary>
        /// Zaznacza wstępnie daną ikonę w drzewie statusów
        /// </summary>
        private void OknoWyboruKP_Shown(object sender, EventArgs e)
        {
            // Descendants set their organisational-structure parameters here, before the check
            // below starts filtering through AfterCheck.
            ParametryStrukturyOrg();
            if (DomyslnieZaznaczTylkoPracownikow)
            {
                // Nodes[0] is "Status umowy" and its first child is "Pracownik". Checking the
                // child also raises AfterCheck, which recomputes the parent and applies the
                // filter.
                this.treeStatus.Nodes[0].Nodes[0].Checked = true; //Na Pracownika.
            }
            else
            {
                // Checking "Status umowy" cascades to all five of its children. "Archiwum", at
                // Nodes[1], stays unchecked.
                this.treeStatus.Nodes[0].Checked = true; //Wszystkie rodzaje umów z wyjątkiem archiwum.
            }
            treeStatus.ExpandAll();
        }

        /// <summary>
        /// Ustala parametry uchwytu kontrolki UcXSOTree odpowiedzialnej 
        /// za obsługę Struktury Organizacyjnej.
        /// Potomkowie tej klasy beda mieli możliwość ustalenia swoich
        /// parametrów ustalania Struktury Organizacyjnej.
        /// </summary>
        protected virtual void ParametryStrukturyOrg()
                {
                }


        /// <summary>
        /// Włącza wiersz filtrowania na gridzie w zależności od stanu checkboxa
        /// </summary>
        protected virtual void FiltrCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // _WidocznyWierszFiltra shows or hides the grid's filter row, following the checkbox
            // state.
            gridOknoWyboruKP._WidocznyWierszFiltra = FiltrCheckBox.Checked;
        }

        /// <summary>
        /// Jeśli użytkownik zwinie gałąź, rozwija ją na nowo.
        /// </summary>
        private void treeStatus_AfterCollapse(object sender, TreeViewEventArgs e)
        {
            // TopNode is the first visible node. The tree has no root lines, so collapsing the top
            // branch would hide the status choices. It is reopened at once.
            if (!treeStatus.TopNode.IsExpanded)
                this.treeStatus.TopNode.Expand();
        }

        /// <summary>
        /// Zmienia zaznaczenie węzłów drzewa. Ta funkcja odpala dynamicznie funkcje 
        /// 'CheckAllChildNodes' i 'ZmianaWarunkowFiltrowaniaStatus'. Zwaz, że druga funkcja musi być wirtualna
        /// i posiadać taką samą definicję, aby możliwe było jej redefiniowanie w klasach potomnych; ich zachowanie jest różne.
        /// </summary>
        private void treeStatus_AfterCheck(object sender, TreeViewEventArgs e)
        {
            // Variables.
            bool zaznaczony_node = false;
            bool niezaznaczony_node = false;
            // The two flags are set while scanning children and decide whether each parent ends up
            // checked or unchecked.
            TreeNode gałaź = null;
            TreeNodeCollection kolekcja_gałęzi = null;


            // Usuwa event, aby zapobiec rekurencyjnemu odpalaniu.
            treeStatus.AfterCheck -= treeStatus_AfterCheck;

            // Wywołuje rekurencję na liściu i wszystkich jego potomkach.
            CheckAllChildNodes(e.Node);

            // Przygotuj się do sprawdzenia statusu zaznaczenia wezłów w górę drzewa.
            gałaź = e.Node;

            // Sprawdź status wszystkich rodziców.
            while (gałaź.Parent != null)
            {
                // Zdefiniuj rodząca gałąź i jego kolekcję gałęzi dziedziczących.
                gałaź = gałaź.Parent;
                kolekcja_gałęzi = gałaź.Nodes;

                if (kolekcja_gałęzi != null)
                {
                    // Iteruj przez wszystkie gałęzie, i odnotuj statuse zaznaczenia wszystkich gałęzi.
                    foreach (TreeNode gałaź_w_kolekcji in kolekcja_gałęzi)
                        if (gałaź_w_kolekcji.Checked)
                            zaznaczony_node = true;
                        else
                            niezaznaczony_node = true;

                    // Jeśli istnieją zarazem liście zaznaczone jak i niezaznaczone.
                    if (zaznaczony_node & niezaznaczony_node)
                    {
                        // Rodzic jest niezaznaczony.
                        gałaź.ForeColor = System.Drawing.Color.Black;
                        // Mixed children leave the parent unchecked. For example, checking only
                        // "Pracownik" leaves "Status umowy" unchecked.
                        gałaź.Checked = false;
                    }
                    else // Jeśli wszysttkie liście są zaznaczone, rodzic robi się zaznaczony. Jeśli nie, rodzic robi się odznaczony.
                    {
                        gałaź.ForeColor = System.Drawing.Color.Black;
                        // If every child is checked, the parent becomes checked. If none is
                        // checked, the parent becomes unchecked.
                        gałaź.Checked = (zaznaczony_node ? true : false);
                    }
                }
            }

            // Funkcja wywołująca funkcje odpowiedzialne za filtrowanie; jako wyniki zmian w zaznaczeniu liści.
            this.ZmianaWarunkowFiltrowaniaStatus();

            // Przywraca event.
            treeStatus.AfterCheck += treeStatus_AfterCheck;
        }

        /// <summary>
        /// SplitButton1 ma zawsze rozmiar swojego paska narzędzi.
        /// </summary>
        private void toolbuttonsOknoWyboruKP_SizeChanged(object sender, EventArgs e)
        {
            // The split button has AutoSize turned off, so it is resized here to fill its toolbar
            // whenever the toolbar changes size.
            splitbutton1OknoWyboruKP.Size = tool1OknoWyboruKP.Size;
        }

        /// <summary>
        /// Rekurencyjna funkcja ustawiająca wszystkim gałęziom danego korzenia status takiej samej postaci, jaką ma
        /// korzeń.
        /// </summary>
        private void CheckAllChildNodes(TreeNode tree_node)
        {
            // Variables.
            TreeNodeCollection gałęzie_korzenia = null;


            // Zmień standard na czarny.
            tree_node.ForeColor = System.Drawing.Color.Black;

            // Definiuj wszystkie gałęzie.
            gałęzie_korzenia = tree_node.Nodes;

            if (gałęzie_korzenia != null)
            {
                // Dla wszystkich gałęzi ustaw taki sam status zaznaczenia jak wśród korzenia, a następnie wywołaj rekurencję dla wszystkich liści całej struktury.
                foreach (TreeNode gałąź in gałęzie_korzenia)
                {
                    // Each child takes its parent's state before recursing, so the whole subtree
                    // matches the clicked node. Leaves have an empty Nodes collection, which ends
                    // the recursion.
                    gałąź.Checked = tree_node.Checked;
                    CheckAllChildNodes(gałąź);
                }
            }
        }

        public virtual void ZmianaWarunkowFiltrowaniaStatus()
                {
                    // The designer instantiates this base form. Returning early there keeps the
                    // error dialog out of design time.
                    if (LicenseManager.UsageMode == LicenseUsageMode.Designtime || DesignMode) return;
                    // Reaching this at run time means a descendant did not override the method.
                    // The status tree then filters nothing.
                    Infra.Standardy.OknaDialogowe.ErrorSzablon("Wywołano wirtualną metodę klasy bazowej OknoWyboruKP.");
                }

        #region GarmeTor Hires Lores - podmenu Słowniki

        private void panstwaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Infra.GarmeTor.CntrlXPanstwa.DajUchwyt(UprawnieniaOperatora).PokazSlownik();
        }

        private void wojewodztwaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Infra.GarmeTor.CntrlXSlWoj.DajUchwyt(UprawnieniaOperatora).PokazSlownik();
        }

        private void powiatyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Infra.GarmeTor.CntrlXSlPow.DajUchwyt(UprawnieniaOperatora).PokazSlownik();
        }

        private void gminyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Infra.GarmeTor.CntrlXSlGmin.DajUchwyt(UprawnieniaOperatora).PokazSlownik();
        }

        private void miastaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Infra.GarmeTor.CntrlXSlMiast.DajUchwyt(UprawnieniaOperatora).PokazSlownik();
        }

        private void wykazWalutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Infra.GarmeTor.CntrlXWykazWalut.DajUchwyt(UprawnieniaOperatora).PokazSlownik();
        }

        private void jezykiToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Infra.GarmeTor.CntrlXJezyki.DajUchwyt(UprawnieniaOperatora).PokazSlownik();
        }

        private void urzędySkarboweToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Infra.GarmeTor.CntrlXSlUS.DajUchwyt(UprawnieniaOperatora).PokazSlownik();
        }

        private void tytułyKontBankowychToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Infra.GarmeTor.CntrlXTytulKonta.DajUchwyt(UprawnieniaOperatora).PokazSlownik();
        }

        private void rodzajeUmówOPracęToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Infra.KP.Slowniki.CtrlKPSlUmowy.DajUchwyt(UprawnieniaOperatora).WywolanieRodzajeUmowOPrace();
        }

        private void rodzajeUmówCywilnoprawnychToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Infra.KP.Slowniki.CtrlKPSlUmowy.DajUchwyt(UprawnieniaOperatora).WywolanieRodzajeUmowCywilnoprawnych();
        }

        private void komórkiOrganizacyjneToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Infra.KP.Slowniki.CtrlKPSlKOrg.DajUchwyt(UprawnieniaOperatora).WywolanieSlKOrgPelnaObsluga();
        }

        private void stanowiskaSłużboweToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Infra.KP.Slowniki.CtrlKPSlStPr.DajUchwyt(UprawnieniaOperatora).WywolanieSlStPrPelnaObsluga();
        }

        private void systemyPłacyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Infra.KP.Slowniki.CtrlKPSlSysPl.DajUchwyt(UprawnieniaOperatora).WywolanieSlSysPlPelnaObsluga();
        }

        private void słownikTerminówOperacjiKPToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // This dictionary takes the window itself as an argument, unlike the other handlers.
            Infra.KP.Slowniki.CtrlKPTerminy.DajUchwyt(UprawnieniaOperatora).WywolanieTerminyKPWszystkieRodzaje(this);
        }

        private void słownikMiejscWypłatyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Infra.KP.Slowniki.CtrlKPSlMWyp.DajUchwyt(UprawnieniaOperatora).WywolanieSlMWypPelnaObsluga();
        }

        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            Infra.KP.Slowniki.CtrlKPSlZUmowy.DajUchwyt(UprawnieniaOperatora).WywolanieSlZUmowyPelnaObsluga();
        }

        private void parametryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Infra.KP.Kadry.CtrlKPParGlob.DajUchwyt(UprawnieniaOperatora).PokazSlownik();
        }

        private void słownikSkładnikówPłacToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Infra.GarmeTor.CtrlXSlSkPl.DajUchwyt(UprawnieniaOperatora).WywolanieSlSkPlPelnaObsluga();
        }

        private void słownikRodzajówStażuToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Infra.GarmeTor.XKPSlowniki.CtrlKPSlStaz.DajUchwyt(UprawnieniaOperatora).WywolanieSlownikPelnaObsluga();
        }
        #endregion



        /// <summary>
        /// This explicit implementation forwards the interface member to Form.Visible.
        /// </summary>
        bool IBazowyWywolaniaInfraMenu.Visible
        {
            get { return Visible; }
            set { Visible = value; }
        }

        /// <summary>
        /// This forwards to Form.Activate, so menu code can bring the window to the front through
        /// the interface.
        /// </summary>
        void IBazowyWywolaniaInfraMenu.Activate()
        {
            Activate();
        }
    }
}
