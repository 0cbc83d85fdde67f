/*
 * Drop-down form that hosts a UcXSOTree and acts as the picker for one tree position. Each time it
 * is shown it reloads the tree from CntrlXSODef for NrDef and OkresO under Uprawnienia, reselects
 * WybraneLpPoz and moves focus into the tree. When it hides, it stores the chosen position and its
 * description for the owner to read. It closes with commit on F4, on a node click, or when focus
 * enters the 2×2 button. Clicks that come right after an expand or collapse do not close it.
 */
using C1.Win.C1Input;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.Standardy;
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Infra.GarmeTor
{
    /// <summary>Klasa reprezentuje formę dropDownową dla kontrolki UcXSOTree.</summary>
    public partial class FrmDropDownXSOTree : DropDownForm
    {
        /// <summary>Wybrana pozycja drzewka, null gdy wybrano firmę.</summary>
        private short? wybraneLpPoz;
        /// <summary>
        /// Set by the caller before showing to preselect a node. On hide it is overwritten with the
        /// chosen position, or null when the company root or nothing is selected.
        /// </summary>
        public short? WybraneLpPoz
        {
            get
            {
                return this.wybraneLpPoz;
            }
            set
            {
                this.wybraneLpPoz = value;
            }
        }

        /// <summary>Opis wybranego węzła.</summary>
        private string wybranyWezelOpis;
        /// <summary>
        /// Refreshed only when the form hides: the node's description, or the company name when no
        /// position is chosen.
        /// </summary>
        public string WybranyWezelOpis
        {
            get
            {
                return this.wybranyWezelOpis;
            }
        }

        /// <summary>Uprawnienia użytkownika.</summary>
        public Uprawnienia Uprawnienia { get; set; }
       
        /// <summary>Okres O.</summary>
        public int OkresO { get; set; }
       
        /// <summary>Numer definicji.</summary>
        public int NrDef { get; set; }

        /// <summary>
        /// HideSelection off keeps the highlight visible without focus; the expand and collapse
        /// handlers feed the click delay in NodeMouseClick.
        /// </summary>
        public FrmDropDownXSOTree()
        {
            InitializeComponent();
            ((TreeView)ucTree.TreeView).HideSelection = false;
            ((TreeView)ucTree.TreeView).HotTracking = true;
            ((TreeView)ucTree.TreeView).AfterCollapse += ucTree_TreeView_AfterCollapse;
            ((TreeView)ucTree.TreeView).AfterExpand += ucTree_TreeView_AfterExpand;
            ((TreeView)ucTree.TreeView).NodeMouseClick += ucTree_TreeView_NodeMouseClick;
        }

        /// <summary>Ustawiana gdy DropDownForm jest zamykana w wyniku wciśnięcia klawisza Tab.</summary>
        public bool ZamknietoPrzezTab { get; set; }

        private void FrmDropDownXSOTree_VisibleChanged(object sender, EventArgs e)
        {
            if (Infra.Formy.Narzedzia.DesignMode)
            {
                return;
            }

            if (this.Visible == true)
            {
                this.ZamknietoPrzezTab = false;
                // Width follows the owner control, and the height is kept.
                this.ClientSize = new Size(this.OwnerControl.Width, this.ClientSize.Height);
                // Reloads only when all three inputs are set; otherwise the tree keeps its
                // previous content.
                if (Uprawnienia != null && OkresO != 0 && NrDef != 0)
                {
                    try
                    {
                        var cntrlXSODef = new CntrlXSODef(this.Uprawnienia);
                        this.ucTree.WczytajDrzewo(NrDef, OkresO, cntrlXSODef);
                        ucTree.NazwaFirmy = cntrlXSODef.DajNazweFirmy();
                        if (this.WybraneLpPoz.HasValue)
                        {
                            this.ucTree.ZaznaczWezel(this.WybraneLpPoz.Value);
                        }
                        // Focus is posted through BeginInvoke, so it runs after this visibility
                        // handler returns. It goes first to the user control and then to its inner
                        // tree view.
                        this.BeginInvoke((MethodInvoker)(() =>
                            {
                                this.ucTree.Select();
                                this.ucTree.Focus();
                                this.ucTree.TreeView.Select();
                                this.ucTree.TreeView.Focus();
                            }));
                    }
                    catch (Exception ex)
                    {
                        // Load errors are only written to debug output; the form stays open.
                        KonsolaBledow.WypiszBladNaDebug("FrmDropDownXSOTree_VisibleChanged", ex);
                    }
                }
            }
            else
            {
                var wybranyElement = this.ucTree.WybranyElement;
                if (wybranyElement != null && wybranyElement.LpPoz.HasValue)
                {
                    this.wybraneLpPoz = wybranyElement.LpPoz.Value;
                    this.wybranyWezelOpis = UcXSOTree.DajOpisWezla(wybranyElement);
                }
                else
                {
                    // Treated as choosing the company itself, so the description becomes the
                    // company name.
                    this.wybraneLpPoz = null;
                    this.wybranyWezelOpis = this.ucTree.NazwaFirmy;
                }
            }
        }

        private void FrmDropDownXSOTree_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F4)
            {
                // Suppressing the key stops F4 from reaching other handlers after the drop-down
                // closes.
                this.CloseDropDown(commit: true);
                e.SuppressKeyPress = true;
            }
        }
        
        /// <summary>
        /// Starts at MinValue, so the first node click always closes.
        /// </summary>
        private DateTime czasOstatniegoRozwinieciaZwiniecia = DateTime.MinValue;
        private void btnZamknijForme_Enter(object sender, EventArgs e)
        {
            // Lets the owner tell that Tab, not a click or F4, ended the selection.
            this.ZamknietoPrzezTab = true;
            this.CloseDropDown(commit: true);
        }

        private void ucTree_TreeView_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // This keeps a click that toggled a node from also closing the list. For example,
            // expanding at t and clicking at t+50 ms is ignored, while a click at t+150 ms
            // commits.
            if ((DateTime.Now - this.czasOstatniegoRozwinieciaZwiniecia) > TimeSpan.FromMilliseconds(100))
            {
                this.CloseDropDown(commit: true);
            }
        }

        private void ucTree_TreeView_AfterCollapse(object sender, TreeViewEventArgs e)
        {
            this.czasOstatniegoRozwinieciaZwiniecia = DateTime.Now;
        }

        private void ucTree_TreeView_AfterExpand(object sender, TreeViewEventArgs e)
        {
            this.czasOstatniegoRozwinieciaZwiniecia = DateTime.Now;
        }
    }
}
