/*
 * Shows, as a modal dialog, a grid for planning staff posts across the nodes of one organisational
 * structure model, chosen by period and definition number. PokazPlanowanieDlaModelu stores those
 * two numbers and opens the dialog, and the Load handler then fills the grid. SetData has the
 * controller fill dsxsoDef and loads it into a tree control. It then walks the tree into
 * listaPlanEtatow and adds one grid row per entry. Each row's UserData holds the same PlanEtatow
 * object that the list holds, so edits and computed actual values reach the list that is saved.
 * Leaf rows are edited, parent rows show sums computed bottom-up, and closing asks whether to save
 * unless a save has already succeeded.
 */
#region

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.KP.StrukturyOrganizacyjne.KlasyUlotne;
using Infra.KP.Properties;
using Infra.Standardy;
using Infra.GarmeTor;

#endregion

namespace Infra.KP.StrukturyOrganizacyjne
{
    /// <summary>
    ///     Planowania etatów dla węzłów modelu struktury organizacyjnej.
    /// </summary>
    public partial class FrmKPPlanowanieEtatow : Form
    {
        /// <summary>
        /// Used as the column key both for writing actual values into cells and for changing that
        /// column's caption.
        /// </summary>
        private const String KolumnaIloscEtatowRzeczywista = "IloscEtatowRzeczywista";
        /// <summary>
        /// Caption prefix; the chosen calculation date is appended to it after each actual-state
        /// calculation.
        /// </summary>
        private const String NaglowekIloscEtatowRzeczywista = "Stan rzeczywisty";
        private Uprawnienia upr;
        /// <summary>
        /// Supplies the model data, saves the plan and fills in actual staffing on the PlanEtatow
        /// objects.
        /// </summary>
        private CntrlKPPlanowanieEtatow cntrl;

        /// <summary>
        ///     Okres okres cykliczny strtukt. org.
        /// </summary>
        private int okresO;

        /// <summary>
        ///     Lista wszystkich wierszy planowania z modelu SO.
        /// </summary>
        private List<PlanEtatow> listaPlanEtatow = new List<PlanEtatow>();

        /// <summary>
        ///     Nr definicji w strukturze okresowej.
        /// </summary>
        private int nrDef;

        /// <summary>
        ///     Kontorler widoku definicji słowników.
        /// </summary>
        private CntrlXSODef cntrlXsoDef;

        /// <summary>
        ///     Kontrolka wyswietkająca drzewo stuktury org.
        /// </summary>
        private UcXSOTree ucTree;

        /// <summary>
        ///     Aktualny poziom rozwinięcia.
        /// </summary>
        private int poziomRozwiniecia;

        /// <summary>
        ///     Maksymalny poziom rozwinięcia.
        /// </summary>
        private int maxPoziomRozwiniecia;

        /// <summary>
        ///     Zmienna informująca, czy zapisano plan etatów
        /// </summary>
        private bool zapisanoZmiany;

        public FrmKPPlanowanieEtatow(Uprawnienia upr, CntrlKPPlanowanieEtatow cntrl)
        {
            InitializeComponent();

            // Extends the form with the shared form behaviour, then turns its key handling off.
            ifeExtend.ExtendForm();
            ifeExtend.SupressKeyEvents = true;

            this.upr = upr;
            this.cntrl = cntrl;
            cntrlXsoDef = new CntrlXSODef(upr);
            // ucTree is not added to the form's controls here; it is used to load and walk the
            // structure and to supply frame images per dictionary symbol.
            ucTree = new UcXSOTree();
        }

        private void FrmKPPlanowanieEtatow_Load(object sender, EventArgs e)
        {
            // Without the planning permission the whole grid is read-only, although the rows are
            // still built and leaf rows still get AllowEditing set to true.
            if (!upr.CzyUprawniony("HR", "PULPITM", "STRUKO", "PLAN"))
            {
                infraFlexGrid1.AllowEditing = false;
            }

            // okresO and nrDef must already be set, so the form is meant to be opened through
            // PokazPlanowanieDlaModelu; otherwise both are zero.
            SetData();
        }

        /// <summary>
        ///     Pokazuje planowanie etatów dla wszystkich elementów w strukturze definicji o podanym numerze i okresie.
        /// </summary>
        /// <param name="okresO">Okres strukutry.</param>
        /// <param name="nrDef">Numer definicji w strukturze.</param>
        /// <param name="oknoRodzica">Okno rodzica.</param>
        public void PokazPlanowanieDlaModelu(int okresO, int nrDef, IWin32Window oknoRodzica)
        {
            this.okresO = okresO;
            this.nrDef = nrDef;

            // Modal: the call returns only after the form has closed, which includes the save
            // prompt in FormClosing.
            ShowDialog(oknoRodzica);
        }

        private void SetData()
        {
            // The order matters: the list must exist before frames and rows are built, and the
            // grid rows must exist before sums are computed, because the sums are read from grid
            // nodes.
            cntrl.DajModeleStruktury(okresO, nrDef, cntrlXsoDef, dsxsoDef);
            ucTree.WczytajDrzewo(dsxsoDef, cntrlXsoDef);

            listaPlanEtatow.Clear();
            // Only the subtree of the first root node is planned; an empty tree makes this index
            // throw.
            ZbudujListePlanowania(ucTree.TreeView.Nodes[0], 0);

            UstawRamkiWGridzie();
            ZbudujDrzewoWGridzie();
            PrzeliczSumeEtatow();
            infraFlexGrid1.Refresh();
        }

        private void UstawRamkiWGridzie()
        {
            // Keys are the text shown in column 1, so each node label gets its frame image; nodes
            // without a dictionary symbol get none, and a repeated label keeps the last image.
            Dictionary<String, object> slownikRamek = new Dictionary<string, object>();
            foreach (PlanEtatow pl in listaPlanEtatow)
            {
                String sySlow = pl.WezelModelu.SySlow;
                if (!String.IsNullOrEmpty(sySlow))
                {
                    slownikRamek[pl.KodINazwaWezla] = ucTree.DajRamke(sySlow);
                }
            }

            infraFlexGrid1.Cols[1].ImageMap = slownikRamek;
        }

        private void ZbudujListePlanowania(TreeNode wezel, int poziom)
        {
            // The node is selected only because WybranyElement reports the model element of the
            // selected node.
            ucTree.TreeView.SelectedNode = wezel;
            WezelModelu wezelModelu = ucTree.WybranyElement;

            var planEtatow = new PlanEtatow();
            if (wezelModelu != null)
            {
                // Looks up the definition row by period, definition number and position, with the
                // first two narrowed to short, to read the planned posts and presentation order.
                DSXSODef.XSODefRow dzialSoDefRow = dsxsoDef.XSODef.FindByOkresONrDefLpPoz((short) okresO,
                                                                                          (short) nrDef,
                                                                                          wezelModelu.LpPoz.Value);

                planEtatow.IloscEtatowPlan = dzialSoDefRow.IloscEtatow;
                planEtatow.LpPrez = dzialSoDefRow.LpPrez;
            }
            else
            {
                // Tree nodes without a model element get a placeholder that carries only the node
                // text, so they still appear as rows.
                wezelModelu = new WezelModelu("", "", Color.White, wezel.Text);
            }

            planEtatow.Poziom = poziom;
            planEtatow.WezelModelu = wezelModelu;
            // Pre-order: a parent is added before its children. For root A with children B (which
            // has child D) and C, the list is A(0), B(1), D(2), C(1), the order the grid rows
            // need.
            listaPlanEtatow.Add(planEtatow);

            bool czyJestLisciem = true;
            foreach (TreeNode dziecko in wezel.Nodes)
            {
                czyJestLisciem = false;
                ZbudujListePlanowania(dziecko, poziom + 1);
            }

            // Set only after the children have been visited; a node with any child is not a leaf.
            planEtatow.CzyJestLisciem = czyJestLisciem;
        }

        private void ZbudujDrzewoWGridzie()
        {
            maxPoziomRozwiniecia = 0;

            foreach (PlanEtatow pl in listaPlanEtatow)
            {
                // Column values in order: empty first cell, node label, planned posts, actual
                // posts.
                Row wiersz = infraFlexGrid1.AddItem("", pl.KodINazwaWezla, pl.IloscEtatowPlan, pl.IloscEtatowRzeczywista);

                wiersz.UserData = pl;
                wiersz.IsNode = true;
                wiersz.Node.Level = pl.Poziom;

                if (!pl.CzyJestLisciem)
                {
                    // Parent rows are read-only because their planned value is always overwritten
                    // by the sum of their children.
                    wiersz.Style = infraFlexGrid1.Styles[CellStyleEnum.Frozen];
                    wiersz.AllowEditing = false;

                    // Tracks the deepest level that has children. In the A/B/D/C example that is 1
                    // (B), since expanding D's level would show nothing more.
                    if (pl.Poziom > maxPoziomRozwiniecia)
                    {
                        maxPoziomRozwiniecia = pl.Poziom;
                    }
                }
                else
                {
                    wiersz.Style = infraFlexGrid1.Styles[CellStyleEnum.Normal];
                    wiersz.AllowEditing = true;
                }
            }
            // Starts fully expanded, so the expand button does nothing until the tree has been
            // collapsed.
            poziomRozwiniecia = maxPoziomRozwiniecia;
        }


        /// <summary>
        ///     Zwija lub rozwija aktualne drzewo.
        /// </summary>
        private void ZwinRozwinDrzewo()
        {
            for (int i = infraFlexGrid1.Rows.Fixed; i < infraFlexGrid1.Rows.Count; i++)
            {
                Row wiersz = infraFlexGrid1.Rows[i];
                // Rows at or above the current level are expanded. At level 0 only the root's
                // direct children are visible.
                if (wiersz.Node.Level <= poziomRozwiniecia)
                {
                    wiersz.Node.Expanded = true;
                }
                else
                {
                    wiersz.Node.Expanded = false;
                }
            }
        }

        private void PrzeliczSumeEtatow()
        {
            // The root is the first row after the fixed header rows, because rows were added in
            // tree pre-order.
            Row wezelNadrzedny = infraFlexGrid1.Rows[infraFlexGrid1.Rows.Fixed];
            PrzeliczSumeEtatow(wezelNadrzedny);
        }

        private Decimal PrzeliczSumeEtatow(Row wezelNadrzedny)
        {
            decimal suma = 0;

            var plan = (PlanEtatow) wezelNadrzedny.UserData;
            if (plan.CzyJestLisciem)
            {
                // Leaf rows contribute their own planned value.
                suma = plan.IloscEtatowPlan;
            }
            else
            {
                // Visits exactly Children child nodes by following FirstChild and then NextSibling
                // links.
                Node dziecko = wezelNadrzedny.Node.GetNode(NodeTypeEnum.FirstChild);
                for (int i = 0; i < wezelNadrzedny.Node.Children; i++)
                {
                    suma += PrzeliczSumeEtatow(dziecko.Row);
                    dziecko = dziecko.GetNode(NodeTypeEnum.NextSibling);
                }
                // Written to both the plan object and the cell, so what is saved matches what is
                // shown. With D = 2.5 and C = 1, B becomes 2.5 and A becomes 3.5.
                plan.IloscEtatowPlan = suma;
                wezelNadrzedny["IloscEtatowPlan"] = suma;
            }

            return suma;
        }

        private DateTime? PokazWyborDaty()
        {
            XOkresy okresFirmy = CntrlXOkresy.okresFirmy;
            var frm = new FrmWyborDaty();

            DateTime dataAktualna = DateTime.Now;
            // The suggested date is today, clamped into the company period, so the dialog never
            // suggests a date outside its allowed range.
            if (dataAktualna > okresFirmy.dataDo)
            {
                dataAktualna = okresFirmy.dataDo;
            }
            else if (dataAktualna < okresFirmy.dataOd)
            {
                dataAktualna = okresFirmy.dataOd;
            }

            return frm.PokazOkno("Wyliczenie rzeczywistego stanu zatrudnienia",
                                 "Obliczenie na dzień:",
                                 dataAktualna,
                                 okresFirmy.dataOd,
                                 okresFirmy.dataDo);
        }

        private void OdswierzSumeEtatowRzeczywista()
        {
            for (int i = infraFlexGrid1.Rows.Fixed; i < infraFlexGrid1.Rows.Count; i++)
            {
                Row wiersz = infraFlexGrid1.Rows[i];
                var plan = (PlanEtatow) wiersz.UserData;
                // The actual values are filled by the controller on the plan objects; this step
                // copies them from each row's UserData into the cells.
                wiersz[KolumnaIloscEtatowRzeczywista] = plan.IloscEtatowRzeczywista;
            }
        }

        private void UstawDateWNaglowkuKolumnyStanRzeczywisty(DateTime data)
        {
            // For example, "Stan rzeczywisty" followed by the date in the current culture's short
            // date format.
            infraFlexGrid1.Cols[KolumnaIloscEtatowRzeczywista].Caption = NaglowekIloscEtatowRzeczywista +
                                                                         " " + data.ToShortDateString();
        }

        /// <summary>
        ///     Sprawdza, czy wprowadzone zmiany powinny być zapisane, jeśli tak, to próbuje je zapisać.
        /// </summary>
        /// <returns></returns>
        private bool SpytajZapiszZmiany()
        {
            // Once any save has succeeded the flag stays true, so later closings skip the
            // question; until then the question is asked even if nothing was edited.
            if (zapisanoZmiany)
            {
                return true;
            }

            DialogResult decyzja = OknaDialogowe.CzyZapisacZmiany(this, "Planowanie etatów");

            bool kontynuujOperacjeWyjscia = true;
            switch (decyzja)
            {
                case DialogResult.Cancel:
                    // Cancel keeps the form open through e.Cancel in FormClosing.
                    kontynuujOperacjeWyjscia = false;
                    break;
                case DialogResult.No:
                    kontynuujOperacjeWyjscia = true; //wychodzimy z okna nie zapisując zmian.
                    break;
                case DialogResult.Yes:
                    // A failed save keeps the form open so the plan is not lost.
                    kontynuujOperacjeWyjscia = ZapiszPlanEtatow();
                    break;
                default:
                    kontynuujOperacjeWyjscia = false;
                    break;
            }

            return kontynuujOperacjeWyjscia;
        }

        private bool ZapiszPlanEtatow()
        {
            try
            {
                cntrl.ZapiszPlanEtatow(nrDef, okresO, listaPlanEtatow);
                // Set before returning so that the Close in btnZapisz_Click does not prompt again.
                zapisanoZmiany = true;

                return true;
            }
            catch (Exception ex)
            {
                // Errors are shown to the user and turned into false instead of being rethrown.
                OknaDialogowe.ModyfikacjaNiePowiodlaSie(this, ex);

                return false;
            }
        }

        private void btnRozwin_Click(object sender, EventArgs e)
        {
            // The deepest useful level is the upper bound for expanding.
            if (poziomRozwiniecia < maxPoziomRozwiniecia)
            {
                poziomRozwiniecia = poziomRozwiniecia + 1;
                ZwinRozwinDrzewo();
            }
        }

        private void btnZwin_Click(object sender, EventArgs e)
        {
            // The check allows the level to drop to -1, at which every row, the root included, is
            // collapsed.
            if (poziomRozwiniecia >= 0)
            {
                poziomRozwiniecia = poziomRozwiniecia - 1;
                ZwinRozwinDrzewo();
            }
        }

        private void infraFlexGrid1_AfterEdit(object sender, RowColEventArgs e)
        {
            Row wiersz = infraFlexGrid1.Rows[e.Row];
            var plan = (PlanEtatow) wiersz.UserData;

            decimal nowyStanPlan;
            // Text that does not parse as a decimal in the current culture leaves the plan value
            // unchanged while the cell keeps what was typed.
            if (plan != null && decimal.TryParse(Convert.ToString(wiersz[e.Col]), out nowyStanPlan))
            {
                plan.IloscEtatowPlan = nowyStanPlan;
                // Recomputes every sum from the root, not only the edited branch.
                PrzeliczSumeEtatow();
            }
        }

        private void btnZapisz_Click(object sender, EventArgs e)
        {
            // Closes only after a successful save; a failure leaves the form open with the error
            // shown.
            if (ZapiszPlanEtatow())
            {
                Close();
            }
        }

        private void btnPrzeliczStanRzeczywisty_Click(object sender, EventArgs e)
        {
            DateTime? data = PokazWyborDaty();
            // Nothing happens when the date dialog returns no value.
            if (data.HasValue)
            {
                // The controller updates the shared PlanEtatow objects; the grid is then refreshed
                // from them and the header is given the date.
                cntrl.ObliczStanRzeczywisty(nrDef, data.Value, listaPlanEtatow);
                OdswierzSumeEtatowRzeczywista();
                UstawDateWNaglowkuKolumnyStanRzeczywisty(data.Value);
            }
        }

        private void infraFlexGrid1_Click(object sender, EventArgs e)
        {
            // HitTest without arguments uses the current mouse position.
            HitTestInfo hitTestInfo = infraFlexGrid1.HitTest();

            // A single click starts editing only in cells whose row and column both allow editing,
            // which excludes parent rows.
            if (hitTestInfo.Row >= 0 
             && hitTestInfo.Column >= 0 
             && infraFlexGrid1.Rows[hitTestInfo.Row].AllowEditing
             && infraFlexGrid1.Cols[hitTestInfo.Column].AllowEditing)
            {
                infraFlexGrid1.StartEditing();
            }
        }

        private void FrmKPPlanowanieEtatow_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Covers Cancel, the dialog's other answers, and a failed save in the prompt.
            if (!SpytajZapiszZmiany())
            {
                e.Cancel = true;
            }
        }
    }
}
