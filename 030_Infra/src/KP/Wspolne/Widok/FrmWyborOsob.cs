/*
 * Shows a list of people that can be filtered and multi-selected, and opens dictionary windows
 * from the menu. On Load, the org structure tree is built, the person table is loaded, the row
 * filter is applied and menu or toolbar items the user has no rights to are hidden. That order
 * matters because the filter reads both the tree and the table. Checking status nodes, the
 * structure checkbox or the tree selection rebuilds the BindingSource filter. Derived forms read
 * the selected rows through DajKontekst or DajWybraneOsoby.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.KP.Kadry;
using Infra.KP.Slowniki;
using Infra.KP.Wspolne.Logika;
using Infra.KP.Wspolne.Model;
using Infra.Standardy;
using Infra.GarmeTor;
using Infra.GarmeTor.XKP;
using Infra.GarmeTor.XKP.StrukturyDanychKP;
using Infra.GarmeTor.XKPSlowniki;

namespace Infra.KP.Wspolne.Widok
{
    public partial class FrmWyborOsob : Form
    {
        /// <summary>
        /// Permissions passed to every controller and checked against item tags. With the
        /// parameterless constructor this stays null.
        /// </summary>
        protected Uprawnienia upr;
        /// <summary>
        /// Read only in FrmWyborOsob_Load, so a derived form must set this and _pokazacLewyPanel
        /// before the form loads.
        /// </summary>
        protected bool _pokazacStruktureOrg = true;
        protected bool _pokazacLewyPanel = true;
        /// <summary>
        /// Setting Checked inside trvStatus_AfterCheck raises AfterCheck again. While this flag is
        /// true, those nested events do nothing.
        /// </summary>
        private bool wylaczZdarzenieStatus = false;
        /// <summary>
        /// Created on the first DajKontekst call and reused after that.
        /// </summary>
        private KontekstWybranychOsob kontekst;

        public FrmWyborOsob()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Chains to the parameterless constructor so that InitializeComponent has created
        /// ifeExtend before ExtendForm runs.
        /// </summary>
        public FrmWyborOsob(Uprawnienia upr)
            : this()
        {
            this.upr = upr;
            ifeExtend.ExtendForm();
        }


        private void OdswiezDane()
        {
            // The table is cleared first so that a reload replaces the rows instead of appending
            // to them. The grid shows them through bdsOsoby.
            dsListaOsob.XKOP.Clear();
            CntrlKPWspolne cntrlWspolne = new CntrlKPWspolne(upr);
            cntrlWspolne.DajListeOsobDoWyboru(dsListaOsob.XKOP);
        }

        private void WczytajStruktureOrg()
        {
            // If no default company data exist, the user is shown the company dictionary once and
            // the lookup is repeated. If it is still null, the structure tree is not loaded.
            var xFirmaCechy = GarmeTor.DaneFirmy.CntrlDaneFirmy.DajDomyslneXFirmaCechy();
            if (xFirmaCechy == null)
            {
                MessageBox.Show("Brak danych firmy. Należy dopisać fimę do wykazu",
                    "Brak danych", MessageBoxButtons.OK, MessageBoxIcon.Error);
                GarmeTor.DaneFirmy.CntrlDaneFirmy.DajUchwyt(upr).PokazSlownik();
                xFirmaCechy = GarmeTor.DaneFirmy.CntrlDaneFirmy.DajDomyslneXFirmaCechy();
                if (xFirmaCechy == null)
                    return;
            }

            // The definition number is looked up from the company period, the module symbol and
            // the first character of the basic model type's symbol.
            var okres = CntrlXOkresy.okresFirmy.okresO;

            ucXSOTree.NazwaFirmy = xFirmaCechy.naSkrFirmy;

            var nrDef = XSOUser.DajNrDef(okres,
                XKPConst.SymbolModulu,
                ((SymbolOpis)TypModeluXSO.Podstawowy).Symbol[0]);

            var modelSO = XSOWykaz.DajObiekt(nrDef, okres);
            // If no model exists for that number and period, the tree stays empty and structure
            // filtering never applies.
            if (modelSO != null)
            {
                CntrlXSODef cntrlXSO = new CntrlXSODef(upr);
                ucXSOTree.WczytajDrzewo(modelSO.nrDef.Value, modelSO.okresO.Value, cntrlXSO);
            }
        }

        /// <summary>
        /// Builds the row filter for bdsOsoby. Example, with S standing for the status column's
        /// name: P and U checked plus Archiwum checked gives "(S= 'P' OR S= 'U' OR S LIKE 'A%')",
        /// and " AND (cell filter)" is appended when a structure filter applies.
        /// </summary>
        private void UstawFiltr()
        {
            List<string> lst = new List<string>();
            List<string> filtrStatus = new List<string>();
            // Relies on the designer's node order: Nodes[0] is the group of contract statuses,
            // each with a one-letter Tag, and Nodes[1] is Archiwum.
            foreach (TreeNode node in trvStatus.Nodes[0].Nodes)
            {
                if (node.Checked)
                {
                    filtrStatus.Add(dsListaOsob.XKOP.StatusColumn.ColumnName + "= '" + (string)node.Tag + "'");
                }
            }
            if (trvStatus.Nodes[1].Checked)
            {
                filtrStatus.Add(dsListaOsob.XKOP.StatusColumn.ColumnName + " LIKE 'A%'");
            }
            if (filtrStatus.Count > 0)
            {
                lst.Add("(" + string.Join(" OR ", filtrStatus.ToArray()) + ")");
            }
            else
            {
                //blokuj z poziomu filtrwania wszystkie wiersze, żeby nie wyświetlało
                lst.Add("0 = 1");
            }

            string filtrStruktura = null;
            // The structure condition needs the checkbox on, a selected node and a loaded model.
            // Otherwise only the status condition is used.
            if (chkFiltrStruktura.Checked && ucXSOTree.WybranyElement != null)
            {
                if (ucXSOTree.NrDefModelu != null)
                {
                    WezelModelu wezel = ucXSOTree.WybranyElement;
                    try
                    {
                        string kp = DajKodKomorkiDlaWezlaStrukutry(wezel);
                        if (kp != null)
                        {
                            // Apostrophes are doubled so the code stays a valid string literal in
                            // the filter expression.
                            filtrStruktura = dsListaOsob.XKOP.KPKHPKomorkaColumn.ColumnName + " = '" + kp.Replace("'", "''") + "'";
                        }
                    }
                    catch (Exception ex)
                    {
                        OknaDialogowe.ErrorSzablon("Wystąpił błąd podczas ustalania warunków filtrowania wg. struktury organizacyjnej",
                            "Błąd", ex);
                    }
                }
            }

            if (filtrStruktura != null)
            {
                lst.Add("(" + filtrStruktura + ")");
            }

            // The same string is also stored as the grid filter row's original filter, so both
            // hold the current base expression.
            String s = String.Join(" AND ", lst.ToArray());
            bdsOsoby.Filter = s;
            gridOknoWyboruKP.filterRow.originalFilter = s;

        }

        /// <summary>
        /// Returns the org-cell code for a structure node, or null. A node from the org-cell
        /// dictionary gives its own Kod. Any other node has its position definition read and the
        /// cell code taken from its address string.
        /// </summary>
        private string DajKodKomorkiDlaWezlaStrukutry(WezelModelu wezelSO)
        {
            string kp = null;
            if (wezelSO.SySlow == XKPConst.SymbolSlKOrg)
            {
                kp = wezelSO.Kod;
            }
            else
            {
                var xso = XSODef.DajObiekt(ucXSOTree.OkresOModelu, ucXSOTree.NrDefModelu, wezelSO.LpPoz);
                // Example: if the symbol starts at index 5 of adresPop, the code is the 7
                // characters at indices 8 to 14. If the string is too short, Substring throws and
                // UstawFiltr's catch reports it.
                int ix = xso.adresPop.IndexOf(XKPConst.SymbolSlKOrg);
                if (ix >= 0)
                {
                    string s = xso.adresPop.Substring(ix + 3, 7);
                    if (s.Length > 0) kp = s;
                }
            }
            return kp;
        }

        private void FrmWyborOsob_Load(object sender, EventArgs e)
        {
            // Skips data access when the form is opened in the designer.
            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime || DesignMode)
                return;

            //filtry
            if (_pokazacStruktureOrg)
                WczytajStruktureOrg();
            else
                tabControlFiltry.TabPages.Remove(tabStruktura);

            // Hides the filter tabs and collapses the left panel completely. The status filter
            // still applies with the designer defaults, where only Pracownik is checked.
            if (!_pokazacLewyPanel)
            {
                tabControlFiltry.Visible = false;
                splitContainer1.Panel1MinSize = 0;
                splitContainer1.Panel1Collapsed = true;
                splitContainer1.IsSplitterFixed = true;
            }
            trvStatus.ExpandAll();
            tabControlFiltry.SelectedTab = tabStatus;

            // Must run after the tree is loaded and before UstawFiltr, which filters these rows.
            OdswiezDane();
            UstawFiltr();
            UkryjPrzyciskiBezUprawnien();
        }

        private void chkFiltrStruktura_CheckedChanged(object sender, EventArgs e)
        {
            UstawFiltr();
        }

        /// <summary>
        /// Checking the group node copies its state to every child. Checking a child sets the group
        /// to checked only when all children are checked. Example: 4 of 5 checked leaves the group
        /// unchecked. Checking Archiwum also takes the else branch, which only recomputes the
        /// group. The filter is rebuilt once, after the guard is cleared.
        /// </summary>
        private void trvStatus_AfterCheck(object sender, TreeViewEventArgs e)
        {
            if (!wylaczZdarzenieStatus)
            {
                wylaczZdarzenieStatus = true;
                TreeNode node = e.Node;
                TreeNode wszystkieNode = trvStatus.Nodes[0];
                if (node == wszystkieNode)
                {
                    foreach (TreeNode child in node.Nodes)
                    {
                        child.Checked = node.Checked;
                    }
                }
                else
                {
                    if (wszystkieNode.Nodes.Cast<TreeNode>().Count(n => n.Checked) == wszystkieNode.Nodes.Count)
                    { wszystkieNode.Checked = true; }
                    else
                    { wszystkieNode.Checked = false; }
                }
                wylaczZdarzenieStatus = false;

                UstawFiltr();
            }
        }

        private void trvStatus_AfterCollapse(object sender, TreeViewEventArgs e)
        {
            // Keeps the status tree always expanded so that no checkbox can be hidden.
            trvStatus.ExpandAll();
        }

        private void ucXSOTree_WybranyWezelChanged(object sender, EventArgs e)
        {
            // A new tree selection matters only while structure filtering is on.
            if (chkFiltrStruktura.Checked)
            { UstawFiltr(); }
        }

        private void btnZaznaczOsoby_ButtonClick(object sender, EventArgs e)
        {
            // Rows also include the two fixed header rows. DajWybraneOsoby skips them because they
            // have no DataSource.
            foreach (Row gridRow in gridOknoWyboruKP.Rows)
            {
                gridRow.Selected = true;
            }
        }

        private void państwaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CntrlXPanstwa.DajUchwyt(upr).PokazSlownik();
        }

        private void województwaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CntrlXSlWoj.DajUchwyt(upr).PokazSlownik();
        }

        private void powiatyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CntrlXSlPow.DajUchwyt(upr).PokazSlownik();
        }

        private void gminyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CntrlXSlGmin.DajUchwyt(upr).PokazSlownik();
        }

        private void miastaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CntrlXSlMiast.DajUchwyt(upr).PokazSlownik();
        }
        private void wykazWalutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CntrlXWykazWalut.DajUchwyt(upr).PokazSlownik();
        }

        private void językiToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CntrlXJezyki.DajUchwyt(upr).PokazSlownik();
        }

        private void urzędySkarboweToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CntrlXSlUS.DajUchwyt(upr).PokazSlownik();
        }

        private void tytułyKontBankowychToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CntrlXTytulKonta.DajUchwyt(upr).PokazSlownik();
        }

        private void rodzajeUmówOPracęToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CtrlKPSlUmowy.DajUchwyt(upr).WywolanieRodzajeUmowOPrace();
        }

        private void rodzajeUmówCywilnoprawnychToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CtrlKPSlUmowy.DajUchwyt(upr).WywolanieRodzajeUmowCywilnoprawnych();
        }

        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            CtrlKPSlZUmowy.DajUchwyt(upr).WywolanieSlZUmowyPelnaObsluga();
        }

        private void komórkiOrganizacyjneToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CtrlKPSlKOrg.DajUchwyt(upr).WywolanieSlKOrgPelnaObsluga();
        }

        private void stanowiskaSłużboweToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CtrlKPSlStPr.DajUchwyt(upr).WywolanieSlStPrPelnaObsluga();
        }

        private void systemyPłacyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CtrlKPSlSysPl.DajUchwyt(upr).WywolanieSlSysPlPelnaObsluga();
        }

        private void słownikTerminówOperacjiKPToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CtrlKPTerminy.DajUchwyt(upr).WywolanieTerminyKPWszystkieRodzaje(this);
        }

        private void słownikMiejscWypłatyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CtrlKPSlMWyp.DajUchwyt(upr).WywolanieSlMWypPelnaObsluga();
        }

        private void słownikSkładnikówPłacToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CtrlXSlSkPl.DajUchwyt(upr).WywolanieSlSkPlPelnaObsluga();
        }

        private void słownikRodzajówStażuToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CtrlKPSlStaz.DajUchwyt(upr).WywolanieSlownikPelnaObsluga();
        }


        private void parametryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CtrlKPParGlob.DajUchwyt(upr).PokazSlownik();
        }

        /// <summary>
        /// The sort falls back to "[NrEwid]" only when bdsOsoby.Sort is empty. The designer sets it
        /// to the name columns. The sort and owner are captured when the context is first created.
        /// Later calls replace only the selected list.
        /// </summary>
        protected KontekstWybranychOsob DajKontekst()
        {
            KluczXKOP[] lista = DajWybraneOsoby();
            string sortowaniePoKolumnie =
                string.IsNullOrEmpty(bdsOsoby.Sort) ? "[NrEwid]" : bdsOsoby.Sort;

            if (kontekst == null)
            {
                kontekst = new KontekstWybranychOsob(upr, lista, sortowaniePoKolumnie, this);
            }
            else
            {
                kontekst.ListaWybranychOsob = lista;
            }

            return kontekst;
        }

        protected KluczXKOP[] DajWybraneOsoby()
        {
            // Keys come from selected, data-bound rows in grid order, which follows the filter and
            // sort. An empty selection gives an empty array.
            var wybraniPracownicy = gridOknoWyboruKP.Rows.Cast<Row>()
                .Where(
                    gridRow =>
                        gridRow.DataSource != null
                        && gridRow.Selected)
                .Select(gridRow => (DSListaOsob.XKOPRow)(gridRow.DataSource as DataRowView).Row)
                .Select(row =>
                    new KluczXKOP
                    {
                        NrEwid = row.NrEwid,
                        SySlow = row.SySlow
                    })
                .ToArray();

            return wybraniPracownicy;
        }

        /// <summary>
        /// Walks the toolbar and menu tops. Nested drop-down items are reached through the
        /// recursion in UkryjPrzyciskBezUprawnien.
        /// </summary>
        protected virtual void UkryjPrzyciskiBezUprawnien()
        {
            foreach (ToolStripItem ti in toolPasekNarzedzi.Items)
            {
                UkryjPrzyciskBezUprawnien(ti);
            }
            foreach (ToolStripItem ti in mnuMenu.Items)
            {
                UkryjPrzyciskBezUprawnien(ti);
            }
        }

        /// <summary>
        /// Children are processed before the item itself, so a hidden parent still has its children
        /// evaluated. Only items whose Tag is a string array are changed. Items with any other tag
        /// keep their state.
        /// </summary>
        protected virtual void UkryjPrzyciskBezUprawnien(ToolStripItem ts)
        {
            if (ts is ToolStripDropDownItem)
            {
                var tsdd = (ToolStripDropDownItem)ts;
                if (tsdd.HasDropDownItems)
                {
                    foreach (ToolStripItem subts in tsdd.DropDownItems)
                    {
                        UkryjPrzyciskBezUprawnien(subts);
                    }
                }
            }

            var tags = ts.Tag as String[];
            if (tags != null)
            {
                bool ok = false;
                // Each tag is split on '-'. Parts of length 3 or 4 are passed to CzyUprawniony,
                // and any other length is ignored. One granted tag is enough. Example: tags
                // {"a-b-c", "a-b-c-d"} enable the item if either check passes. An empty array
                // disables and hides it.
                foreach (var tag in tags)
                {
                    string[] ss = tag.Split('-');
                    if (ss.Length == 3)
                    {
                        ok = ok || upr.CzyUprawniony(ss[0], ss[1], ss[2]);
                    }
                    else if (ss.Length == 4)
                    {
                        ok = ok || upr.CzyUprawniony(ss[0], ss[1], ss[2], ss[3]);
                    }
                }
                ts.Enabled = ok;
                ts.Visible = ok;
            }
        }
    }
}
