/*
 * Edits one organisational-structure model definition in a modal dialog opened by Modyfikuj.
 * Modyfikuj fills the header fields, loads the model tree, and then loads segments; that order
 * matters because element loading asks the model tree which elements are already used. The user
 * drags segments from trvSegmenty onto the grid, which also builds each segment's group of
 * elements in trvDostepneElementy. Elements are then dragged into ucDrzewoModelu, where grid
 * segment numbers limit which element may sit under which. ZapiszZmiany gathers the grid rows and
 * the tree and hands them to CntrlXSODef.ZapiszDrzewo, and FormClosing asks about saving unless a
 * save has succeeded.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infra.Formy;
using Infra.Standardy;

namespace Infra.GarmeTor
{
    public partial class FrmXSODefDM : Form
    {
        /// <summary>
        /// Frame colour for segments listed in trvSegmenty that the model does not yet use.
        /// </summary>
        private static readonly Color KolorDomyslny = Color.FromArgb(239, 206, 132);
        private static readonly string TrescPodpowiedzi = "Przeciagnij element z lewego okna do prawego";

        private Bezpieczenstwo.Uprawnienia upr;
        private CntrlXSODef cntrl;
        private XSOWykaz wykaz;
        /// <summary>
        /// Set by ucDrzewoModelu_BeforeUsuwanieElementu and read by DodajUsunietyElement, so the
        /// before-delete event must fire first.
        /// </summary>
        private TreeNode rodzicUsuwanegoWezla = null;
        /// <summary>
        /// Becomes true only after a successful ZapiszZmiany, and from then on SpytajZapiszZmiany
        /// closes without asking.
        /// </summary>
        private bool zapisanoZmiany = false;

        /// <summary>
        /// Caches, per segment symbol, the index of that segment's frame image in this form's
        /// imageList, so each symbol's image is generated once.
        /// </summary>
        private Dictionary<string, int> sySlowImageIndex = new Dictionary<string, int>();

        public FrmXSODefDM(Bezpieczenstwo.Uprawnienia upr, CntrlXSODef cntrl, XSOWykaz wykaz)
        {
            // InitializeComponent must run first, because every later line uses the controls it
            // creates.
            InitializeComponent();

            this.ifeExtend.ExtendForm();
            this.dgWybraneSegmenty.AllowDrop = true;

            // Combo positions line up with the model type, since ZapiszZmiany turns SelectedIndex
            // back into the type character.
            this.cbxTypModelu.Items.AddRange(XSOUser.TypModeluNapisy);

            this.cntrl = cntrl;
            this.upr = upr;
            this.wykaz = wykaz;
            // Default move mode for the model tree; TreeView_BeforeDragOver switches it on every
            // drag, depending on whether the element may be copied.
            this.ucDrzewoModelu.TreeView.TrybPrzenoszenia = TrybyPrzenoszenia.UsunOryginal;
            this.ucDrzewoModelu.TreeView.DozwolonePrzeciaganie = true;
            this.ucDrzewoModelu.TreeView.DozwolonePrzenoszenie = true;
            this.ucDrzewoModelu.TreeView.AfterDragDrop += this.TreeView_AfterDragDrop;
            this.ucDrzewoModelu.TreeView.BeforeDragOver += this.TreeView_BeforeDragOver;
            this.ucDrzewoModelu.NazwaFirmy = cntrl.DajNazweFirmy();
        }

        /// <summary>
        /// Login of the current user, stamped on every XSOModel row built in
        /// DajListeWybranychSegmentow.
        /// </summary>
        internal string Oper => this.upr.Login;

        private void PrzepiszDaneDoKontrolek()
        {
            // Loads the user-level definition for this period, number and symbol; its typModulUser
            // character selects the model type.
            XSOUser definicjaUzytkownicza = XSOUser.DajObiekt(wykaz.okresO, wykaz.nrDef, wykaz.symbolModZal);

            this.txtOkresO.Text = CntrlXOkresy.okresFirmy.dataOd.ToShortDateString() + " - " + CntrlXOkresy.okresFirmy.dataDo.ToShortDateString();
            this.txtNrDef.Text = this.wykaz.nrDef.ToString();
            this.txtNzDef.Text = this.wykaz.nzDefSO;
            // Maps the type character to a combo position, e.g. '1' gives index 1.
            this.cbxTypModelu.SelectedIndex = int.Parse(definicjaUzytkownicza.typModulUser.ToString());

            // Status "R" selects "Roboczy". Any other status selects "Skończony" and locks the
            // combo, and the warning tells the user that deleting existing nodes is blocked.
            // ucDrzewoModelu_BeforeUsuwanieElementu enforces that block.
            if (wykaz.status == "R")
            {
                cbxStatus.SelectedIndex = 0;
            }
            else
            {
                cbxStatus.SelectedIndex = 1;
                cbxStatus.Enabled = false;

                OknaDialogowe.AsteriskSzablon("Uwaga, modyfikujesz model skończony. Usuwanie istniejących węzłów w drzewie jest zablokowane.", "Modyfikacja modelu", this);
            }

            // The model type cannot be changed when this definition's type is not '0' and
            // XSOUser.CzyIstnieje reports a type '0' definition for the same period and symbol.
            if (definicjaUzytkownicza.typModulUser != '0' && XSOUser.CzyIstnieje(wykaz.okresO.Value, wykaz.symbolModZal, '0'))
            {
                cbxTypModelu.Enabled = false;
            }
        }

        /// <summary>
        /// Splits the whole segment dictionary into two parts. Segments already in the model go to
        /// the grid and to trvDostepneElementy through DodajSegment. The rest go to trvSegmenty as
        /// "[symbol] name" nodes in the default colour.
        /// </summary>
        private void WczytajSegmenty()
        {
            DSXSOModel dsModel = new DSXSOModel();

            // Pobranie całego słownika elementów struktury
            Slowniki.XNagObEw.DSXNagObEw dsSlownik = new Slowniki.XNagObEw.DSXNagObEw();
            // Filled with every segment in the dictionary; rows used by the model are deleted
            // below.
            DictionaryHeader.DajWszystkoSegmentyModelu(dsSlownik);

            // Pobranie modelu struktury
            XSOModel.DajWszystkoSortNrDef(wykaz.okresO.Value, wykaz.nrDef.Value, dsModel);

            // W pętli dla każdego WYBRANEGO segmentu struktury pobierz nazwę z dsSlownika
            foreach (DSXSOModel.XSOModelRow segmentW in dsModel.XSOModel)
            {
                // The stored colour of the segment, rebuilt from its three saved components.
                Color kolor = Color.FromArgb(segmentW.Czerwony, segmentW.Zielony, segmentW.Niebieski);

                Slowniki.XNagObEw.DSXNagObEw.XNagObEwRow rowSlow = dsSlownik.XNagObEw.FindBySySlow(segmentW.SySlowSegm);

                string nzSegm = dsSlownik.XNagObEw.FindBySySlow(segmentW.SySlowSegm).NzSlow;
                string sySlow = segmentW.SySlowSegm;
                int numer = segmentW.NrSegm;

                // Usunięcie rowa ze słownika, żeby nie został wczytany jako dostępny w lewej kontrolce
                rowSlow.Delete();

                // Rows are appended in the order the model returns them, so grid row order follows
                // the saved segment numbers.
                DodajSegment(numer, sySlow, nzSegm, kolor);
            }

            // Zaakceptowanie usunięcia rowów z dsSlownik
            dsSlownik.AcceptChanges();

            // Wczytanie elementów dostępnych w słowniku do lewej kontrolki
            foreach (Slowniki.XNagObEw.DSXNagObEw.XNagObEwRow row in dsSlownik.XNagObEw)
            {
                WezelModelu wezel = new WezelModelu(row.SySlow, row.NzSlow, KolorDomyslny);
                TreeNode nowyWezel = new TreeNode("[" + wezel.SySlow + "] " + wezel.Nazwa);
                nowyWezel.Tag = wezel;

                this.trvSegmenty.Nodes.Add(nowyWezel);
            }
        }

        /// <summary>
        /// Adds the dictionary elements of one segment as children of its node in
        /// trvDostepneElementy. Each child carries the segment's symbol and colour plus the element
        /// code.
        /// </summary>
        private void WczytajElementyDlaSegmentu(TreeNode wezelSegmentu)
        {
            WezelModelu wezelModelu = (WezelModelu)wezelSegmentu.Tag;

            foreach (ElementInfo element in this.cntrl.DajElementyZeSlownika(wezelModelu.SySlow))
            {
                WezelModelu wezelElementu = new WezelModelu(wezelModelu.SySlow, element.Nazwa, wezelModelu.Kolor, element.Kod);

                // Element trafia do lewej kontrolki, jeżeli nie jest użyty w modelu albo może być kopiowany
                if (!this.ucDrzewoModelu.CzyElementJestUzyty(wezelElementu) || this.cntrl.CzyElementSkopiowac(wezelElementu.SySlow))
                {
                    DodajElementDoDrzewaElementow(wezelElementu, wezelSegmentu);
                }
            }
        }

        /// <summary>
        /// Registers one chosen segment in two places: a new last grid row holding number, symbol,
        /// name and colour, and a top-level node in trvDostepneElementy with that segment's
        /// elements beneath it.
        /// </summary>
        private void DodajSegment(int numer, string sySlow, string nazwa, Color kolor)
        {
            // Dodanie segmentu do prawej tabelki
            C1.Win.C1FlexGrid.Row row = this.dgWybraneSegmenty.Rows.Add();
            row["Numer"] = numer;
            row["Symbol"] = sySlow;
            row["Nazwa"] = nazwa;
            row["Kolor"] = kolor;

            // Generacja wezla segmentu    
            var wezelSegmentu = DodajElementDoDrzewaElementow(new WezelModelu(sySlow, nazwa, kolor), null);

            // Pobranie elementów dla segmentu
            WczytajElementyDlaSegmentu(wezelSegmentu);
        }
        
        /// <summary>
        /// Returns the cached frame index for the node's symbol. On first use it asks
        /// ucDrzewoModelu.GenerujRamke to draw a frame in the node's colour into imageList, and
        /// caches the result. Later calls return the cached index whatever colour they pass;
        /// dgWybraneSegmenty_CellButtonClick redraws the image at that index when the colour
        /// changes.
        /// </summary>
        private int DajIndexRamki(WezelModelu wezel)
        {
            int indeksObrazka = -1;

            if (this.sySlowImageIndex.ContainsKey(wezel.SySlow))
            {
                indeksObrazka = this.sySlowImageIndex[wezel.SySlow];
            }
            else
            {
                indeksObrazka = this.ucDrzewoModelu.GenerujRamke(wezel.SySlow, wezel.Kolor, this.imageList, false, null);
                this.sySlowImageIndex.Add(wezel.SySlow, indeksObrazka);
            }

            return indeksObrazka;
        }

        /// <summary>
        /// With a null parent the node becomes a top-level segment node whose text is the plain
        /// name; PrzenumerujSegmenty and btnUsunSegment_Click find segments by that text. With a
        /// parent the node becomes an element, labelled by UcXSOTree.DajOpisWezla.
        /// </summary>
        private TreeNode DodajElementDoDrzewaElementow(WezelModelu wezel, TreeNode rodzic)
        {
            TreeNode nowyWezel = new TreeNode();
            nowyWezel.Tag = wezel;

            int image = DajIndexRamki(wezel);
            nowyWezel.ImageIndex = image;
            nowyWezel.SelectedImageIndex = image;

            if (rodzic == null)
            {
                this.trvDostepneElementy.Nodes.Add(nowyWezel);
                nowyWezel.Text = wezel.Nazwa;
            }
            else
            {
                rodzic.Nodes.Add(nowyWezel);
                nowyWezel.Text = UcXSOTree.DajOpisWezla(wezel);
            }
            return nowyWezel;
        }

        /// <summary>
        /// Numbers the non-fixed grid rows 1, 2, 3… in display order. It also moves each segment's
        /// top-level node in trvDostepneElementy to the same position, matching rows to nodes by
        /// name. For example, with 2 fixed rows, row 3 gets number 2 and its node is moved to index
        /// 1.
        /// </summary>
        private void PrzenumerujSegmenty()
        {
            int fixedRows = this.dgWybraneSegmenty.Rows.Fixed;
            for (int i = fixedRows; i < this.dgWybraneSegmenty.Rows.Count; i++)
            {
                var wiersz = this.dgWybraneSegmenty.Rows[i];

                wiersz["Numer"] = i - fixedRows + 1;

                foreach (TreeNode wezelElementu in this.trvDostepneElementy.Nodes)
                {
                    if (wezelElementu.Text == (string)wiersz["Nazwa"])
                    {
                        int docelowaPozycja = i - fixedRows;

                        //pozycja odpowiednia
                        if (wezelElementu.Index == docelowaPozycja)
                            break;

                        // Przenoszenie elementu lewej kontrolki
                        wezelElementu.Remove();
                        this.trvDostepneElementy.Nodes.Insert(docelowaPozycja, wezelElementu);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Moves the first row with symbol "XSS" found in the scanned range to the bottom of the
        /// grid, and returns whether it moved one. The scan stops before the last row, so an "XSS"
        /// row that is already last is not moved and the method returns false.
        /// </summary>
        private bool SprowadzSegmentStanowisNaDol()
        {
            string symbolStan = "XSS";
            bool szukaj = true;
            bool znaleziono = false;

            for (int i = this.dgWybraneSegmenty.Rows.Fixed - 1; i < this.dgWybraneSegmenty.Rows.Count - 1 && szukaj; i++)
            {
                var wiersz = this.dgWybraneSegmenty.Rows[i];

                if ((string)wiersz["Symbol"] == symbolStan)
                {
                    //Przenoszenie wiersza na dół
                    wiersz.Move(this.dgWybraneSegmenty.Rows.Count - 1);
                    szukaj = false;
                    znaleziono = true;
                }
            }
            return znaleziono;
        }

        /// <summary>
        /// Returns the grid number of the segment with the given symbol. TreeView_BeforeDragOver
        /// uses it to compare segment levels.
        /// </summary>
        public int DajNumerSegmentu(string sySlow)
        {
            int wiersz = this.dgWybraneSegmenty._SzukajWiersza("Symbol", sySlow);
            return (int)this.dgWybraneSegmenty.Rows[wiersz]["Numer"];
        }

        /// <summary>
        /// Builds one XSOModel per non-fixed grid row, in display order, for saving. The character
        /// passed as the segment type is the first letter of the symbol, e.g. "XSS" gives 'X'.
        /// </summary>
        private List<XSOModel> DajListeWybranychSegmentow()
        {
            var listaSegmentow = new List<XSOModel>();

            // Iteracja po każdym wierszu w dgWybraneSegmenty
            for (int i = this.dgWybraneSegmenty.Rows.Fixed; i < this.dgWybraneSegmenty.Rows.Count; i++)
            {
                var wiersz = this.dgWybraneSegmenty.Rows[i];
                Color kolor = (Color)wiersz["Kolor"];
                int numerSegmentu = (int)wiersz["Numer"];
                string slowSegmentu = (string)wiersz["Symbol"]; // np. "XSO", "XSS"
                char symbolSegmentuZwykly = slowSegmentu[0];
                XSOModel segment = new XSOModel(
                    wykaz.nrDef,
                    wykaz.okresO,
                    numerSegmentu,
                    symbolSegmentuZwykly,
                    slowSegmentu,
                    kolor.R,
                    kolor.B,
                    kolor.G,
                    this.Oper,
                    DateTime.Now
                );

                listaSegmentow.Add(segment);
            }

            return listaSegmentow;
        }

        /// <summary>
        /// Returns an element removed from the model tree to trvDostepneElementy, then deals with
        /// its children recursively. A non-copyable element is put back under the segment node with
        /// the same symbol, with that segment's frame image. Copyable elements were never taken out
        /// of the left tree, so they are not added again.
        /// </summary>
        private void DodajUsunietyElement(TreeNode usunietyWezel)
        {
            WezelModelu wezel = (WezelModelu)usunietyWezel.Tag;

            if (!this.cntrl.CzyElementSkopiowac(wezel.SySlow))
            {
                foreach (TreeNode wezelDostepny in this.trvDostepneElementy.Nodes)
                {
                    if (((WezelModelu)wezelDostepny.Tag).SySlow == wezel.SySlow)
                    {
                        int image = DajIndexRamki(wezel);
                        usunietyWezel.ImageIndex = image;
                        usunietyWezel.SelectedImageIndex = image;

                        wezelDostepny.Nodes.Add(usunietyWezel);
                        break;
                    }
                }
            }
            
            // Copied to an array first, because removing nodes while walking the live Nodes
            // collection would skip items.
            foreach (TreeNode wezelPotomny in usunietyWezel.Nodes.Cast<TreeNode>().ToArray())
            {
                WezelModelu wezelModel = (WezelModelu)wezelPotomny.Tag;

                // In a working model, and for any new child (no LpPoz), the child goes back to the
                // available list too. In a finished model a saved child (LpPoz set) stays in the
                // model, moved up under the parent of the removed node.
                if (this.wykaz.status == "R" || (!wezelModel.LpPoz.HasValue))
                {
                    wezelPotomny.Remove();
                    this.DodajUsunietyElement(wezelPotomny);
                }
                else
                {
                    wezelPotomny.Remove();
                    this.rodzicUsuwanegoWezla.Nodes.Add(wezelPotomny);
                }
            }
        }
        
        /// <summary>
        /// Decides whether the form may close. It returns true at once after a successful save.
        /// Otherwise it asks the user: No closes without saving, Yes closes only if the save
        /// succeeds, and Cancel or any other answer keeps the form open.
        /// </summary>
        private bool SpytajZapiszZmiany()
        {
            if (this.zapisanoZmiany)
                return true;

            var wynik = OknaDialogowe.CzyZapisacZmiany(this, "Planowanie etatów");
            bool kontynuuj = true;

            switch (wynik)
            {
                case DialogResult.Cancel:
                    kontynuuj = false;
                    break;
                case DialogResult.No:
                    kontynuuj = true;
                    break;
                case DialogResult.Yes:
                    kontynuuj = this.ZapiszZmiany();
                    break;
                default:
                    kontynuuj = false;
                    break;
            }

            return kontynuuj;
        }

        /// <summary>
        /// Does nothing and returns false if the form extender's validation fails. Otherwise it
        /// gathers the grid segments, the model tree's two definition lists and a new wykaz
        /// carrying the edited name and status, and passes them all to the controller in one call.
        /// A failed save shows an error and leaves zapisanoZmiany false.
        /// </summary>
        private bool ZapiszZmiany()
        {
            bool zmianaPowiodla = false;

            if (InfraFormExtender.Validate(this))
            {
                // Lista wybranych segmentow
                List<XSOModel> segmentyModelu = DajListeWybranychSegmentow();


                List<XSODef> defList;
                List<XSODef> defListAko;
                this.ucDrzewoModelu.DajListeElementowDrzewa(out defList, out defListAko, this.wykaz.nrDef.Value, this.wykaz.okresO.Value, this);

                // Wykaz z nowymi wartościami
                var noweWykaz = new XSOWykaz(
                    this.wykaz.nrDef,
                    this.wykaz.okresO,
                    this.wykaz.symbolModZal,
                    this.txtNzDef.Text,
                    this.cbxStatus.SelectedIndex == 0 ? "R" : "S",
                    upr.Login,
                    DateTime.Now
                );

                // The first digit of the selected index becomes the type character, e.g. index 1
                // gives '1', the reverse of PrzepiszDaneDoKontrolek.
                char typModeluUser = this.cbxTypModelu.SelectedIndex.ToString()[0];

                // Wywołanie zapisu drzewa w kontrolerze
                zmianaPowiodla = cntrl.ZapiszDrzewo(noweWykaz, typModeluUser, segmentyModelu, defList, defListAko);

                if (!zmianaPowiodla)
                {
                    OknaDialogowe.DodawanieNiePowiodloSie(this);
                }
                else
                {
                    this.zapisanoZmiany = true;
                }
            }
            return zmianaPowiodla;
        }

        /// <summary>
        /// Entry point. Call it once on a newly built form. It loads all data and shows the form
        /// modally over the parent window.
        /// </summary>
        internal void Modyfikuj(bool showInTaskbar, IWin32Window oknoRodzica)
        {
            this.ShowInTaskbar = showInTaskbar;
            this.PrzepiszDaneDoKontrolek();
            // The model tree must be loaded before WczytajSegmenty, because element filtering asks
            // ucDrzewoModelu whether each element is already used.
            this.ucDrzewoModelu.WczytajDrzewo(this.wykaz.nrDef.Value, this.wykaz.okresO.Value, this.cntrl);
            this.WczytajSegmenty();


            // Opens the Model tab when segments exist, and the Segmenty tab when the model has
            // none yet.
            if (this.dgWybraneSegmenty.Rows.Count > this.dgWybraneSegmenty.Rows.Fixed)
            {
                this.tabControl1.SelectedIndex = 1;
            }
            else
            {
                this.tabControl1.SelectedIndex = 0;
            }
            this.ShowDialog(oknoRodzica);
        }

        /// <summary>
        /// Paints grid column index 4 of data rows as a solid fill of the cell's Color value,
        /// keeping the default background and border, and marks the cell as handled so the grid
        /// draws no text there.
        /// </summary>
        private void dgWybraneSegmenty_OwnerDrawCell(object sender, C1.Win.C1FlexGrid.OwnerDrawCellEventArgs e)
        {
            if (e.Col == 4 && e.Row >= this.dgWybraneSegmenty.Rows.Fixed)
            {
                using (Brush backBrush = new SolidBrush((Color)this.dgWybraneSegmenty[e.Row, e.Col]))
                {
                    e.DrawCell(C1.Win.C1FlexGrid.DrawCellFlags.Background);
                    e.Graphics.FillRectangle(backBrush, e.Bounds);
                }
                e.DrawCell(C1.Win.C1FlexGrid.DrawCellFlags.Border);

                e.Handled = true;
            }
        }

        /// <summary>
        /// Accepts a copy drop only for dragged TreeNodes whose Tag is a WezelModelu; any other
        /// data leaves the effect unchanged, so the drop is refused.
        /// </summary>
        private void dgWybraneSegmenty_DragOver(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent("System.Windows.Forms.TreeNode", true))
            {
                var wezelLewy = (TreeNode)e.Data.GetData("System.Windows.Forms.TreeNode", true);

                if (wezelLewy.Tag is WezelModelu)
                {
                    e.Effect = DragDropEffects.Copy;
                }
            }
        }

        /// <summary>
        /// Takes the dropped segment node out of its source tree and appends the segment as the
        /// next number. For example, with 2 fixed rows and 3 rows in total, the new segment gets
        /// number 2.
        /// </summary>
        private void dgWybraneSegmenty_DragDrop(object sender, DragEventArgs e)
        {
            var wezelLewy = (TreeNode)e.Data.GetData("System.Windows.Forms.TreeNode", true);

            var wezelModelu = wezelLewy.Tag as WezelModelu;

            wezelLewy.Remove();

            int numerSegmentu = (this.dgWybraneSegmenty.Rows.Count - this.dgWybraneSegmenty.Rows.Fixed) + 1;

            this.DodajSegment(numerSegmentu, wezelModelu.SySlow, wezelModelu.Nazwa, wezelModelu.Kolor);

            // "XSS" is kept last. Renumbering is needed only when an earlier "XSS" row was moved
            // down below the new row.
            if (this.SprowadzSegmentStanowisNaDol())
            {
                this.PrzenumerujSegmenty();
            }
        }

        /// <summary>
        /// Segment order sets the numbers that limit nesting in the model tree, so rows may be
        /// reordered only while the model tree is empty.
        /// </summary>
        private void dgWybraneSegmenty_BeforeDragRow(object sender, C1.Win.C1FlexGrid.DragRowColEventArgs e)
        {
            // Jeżeli model nie jest pusty
            if (!this.ucDrzewoModelu.CzyModelPusty())
            {
                e.Cancel = true;
                OknaDialogowe.AsteriskSzablon("Nie można zmienić kolejności segmentów, ponieważ model nie jest pusty.", "Zmiana kolejności segmentów");
            }
        }

        private void dgWybraneSegmenty_AfterDragRow(object sender, C1.Win.C1FlexGrid.DragRowColEventArgs e)
        {
            // After an actual move, puts "XSS" back at the bottom and renumbers, so the numbers
            // follow the new order.
            if (e.Row != e.Position)
            {
                this.SprowadzSegmentStanowisNaDol();
                this.PrzenumerujSegmenty();
            }
        }

        /// <summary>
        /// Enables the remove button only when the new selection starts below row 0.
        /// </summary>
        private void dgWybraneSegmenty_AfterSelChange(object sender, C1.Win.C1FlexGrid.RangeEventArgs e)
        {
            var zaznaczenie = e.NewRange;

            //dg jest ustawione na multiselect więc trzeba sprawdzić czy w zaznaczeniu znajdują się wiersze dostępne z lewej kontrolce
            if (zaznaczenie.TopRow > 0)
            {
                this.btnUsunSegment.Enabled = true;
            }
            else
            {
                this.btnUsunSegment.Enabled = false;
            }
        }

        /// <summary>
        /// Opens the colour picker for the selected row. A chosen colour updates the grid cell,
        /// redraws the cached frame in this form's imageList (which trvDostepneElementy uses), and
        /// redraws the matching frame in the model tree's own image list. Both trees are then
        /// repainted.
        /// </summary>
        private void dgWybraneSegmenty_CellButtonClick(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            //Pobranie wiersza
            int wiersz = this.dgWybraneSegmenty.Selection.TopRow;
            var row = this.dgWybraneSegmenty.Rows[wiersz];

            Color kolor = (Color)row["Kolor"];
            this.dlgColor.Color = kolor;

            if (this.dlgColor.ShowDialog(this) == DialogResult.OK)
            {
                kolor = this.dlgColor.Color;
                row["Kolor"] = kolor;

                //Odświeżenie koloru w tabelce
                row.Invalidate();

                // Odswieżenie koloru w drzewie modelu
                string slowSegmentu = (string)row["Symbol"];
                // Passing the cached index redraws the existing image in place, so every node
                // already using it shows the new colour.
                this.ucDrzewoModelu.GenerujRamke(slowSegmentu, kolor, this.imageList, false, this.sySlowImageIndex[slowSegmentu]);

                // Regeneracja indeksu z drzewa modelu do drzewa dostępnych elementów
                int indexRamki = this.ucDrzewoModelu.DajIndexRamki(slowSegmentu, kolor);
                this.ucDrzewoModelu.GenerujRamke(slowSegmentu, kolor, this.ucDrzewoModelu.TreeView.ImageList, false, indexRamki);

                this.trvDostepneElementy.Refresh();
                this.ucDrzewoModelu.TreeView.Refresh();
            }
        }

        /// <summary>
        /// Returns the selected segment to trvSegmenty, but only if no model element uses it. It
        /// removes the grid row, renumbers the rest, and deletes the segment's top-level node, with
        /// its elements, from trvDostepneElementy.
        /// </summary>
        private void btnUsunSegment_Click(object sender, EventArgs e)
        {
            int wiersz = this.dgWybraneSegmenty.Selection.TopRow;

            // Jeżeli zaznaczony jest wiersz
            if (wiersz > 0)
            {
                var row = this.dgWybraneSegmenty.Rows[wiersz];
                WezelModelu wezel = new WezelModelu((string)row["Symbol"], (string)row["Nazwa"], (Color)row["Kolor"]);

                if (!this.ucDrzewoModelu.CzySegmentJestUzyty(wezel.SySlow))
                {
                    // Przenoszenie elementu w prawej kontrolce do lewej kontrolki
                    TreeNode nowyWezel = new TreeNode("[" + wezel.SySlow + "] " + wezel.Nazwa);
                    nowyWezel.Tag = wezel;
                    this.trvSegmenty.Nodes.Add(nowyWezel);

                    // Usuniecie elementu z prawej tabeli
                    this.dgWybraneSegmenty.RemoveItem(wiersz);
                    this.PrzenumerujSegmenty();

                    // Usunięcie segmentu z lewej kontrolki
                    foreach (TreeNode wezelSegmentu in this.trvDostepneElementy.Nodes)
                    {
                        // Top-level nodes are matched by name, because their Text and Tag name
                        // come from the same value in DodajElementDoDrzewaElementow.
                        if (((WezelModelu)wezelSegmentu.Tag).Nazwa == wezel.Nazwa)
                        {
                            wezelSegmentu.Remove();
                            return;
                        }
                    }
                }
                else
                {
                    OknaDialogowe.AsteriskSzablon("Nie można usunąć segmentu, gdyż jest użyty w modelu.", "Usuwanie segmentu");
                }
            }
        }

        private void trvSegmenty_MouseEnter(object sender, EventArgs e)
        {
            this.lblStatus.Text = TrescPodpowiedzi;
        }

        private void trvSegmenty_MouseLeave(object sender, EventArgs e)
        {
            this.lblStatus.Text = "";
        }

        /// <summary>
        /// Top-level segment nodes cannot be dragged; only their element children can.
        /// </summary>
        private void trvDostepneElementy_BeforeItemDrag(InfraItemDragEventArgs args, object sender)
        {
            //Nie można przenosić węzłów segmentów
            if (args.DraggedNode.Parent == null)
                args.CancelEvent = true;
        }

        /// <summary>
        /// Checks each drop position in the model tree and sets the move mode for the drag.
        /// Dropping outside the tree, or next to a root node instead of replacing it, is refused.
        /// An element may only go under elements of a segment with a smaller number. Adding a child
        /// to a node at level 11 is refused. Each refusal sets the reason in the status bar.
        /// </summary>
        private void TreeView_BeforeDragOver(InfraDragEventArgs args, object sender)
        {
            this.lblStatus.Text = "";

            // Jezeli to nie obiekt Infra o esencji modelu
            if (!args.Data.GetDataPresent("System.Windows.Forms.TreeNode", true))
                return;

            var wezel = (WezelModelu)((TreeNode)args.Data.GetData("System.Windows.Forms.TreeNode")).Tag;

            // Nie można przenosić do węzłów segmentów ani poza drzewo
            if (args.TargetNode == null || (args.TargetNode.Parent == null && args.AddingMode != NodeAddingMode.Replace))
            {
                args.CancelEvent = true;
                this.lblStatus.Text = "Element nie może być dołączony poza węzeł firmy";
                return;
            }

            if (args.TargetNode.Parent != null)
            {
                var wezelSegmentu = args.TargetNode.Parent;
                var wezelElementu = (WezelModelu)args.TargetNode.Tag;

                // Number of the target element's segment, compared with the number of the dragged
                // element's segment.
                int numerOpakowywaczaSegmentu = DajNumerSegmentu(wezelElementu.SySlow);
                int numerKlasySegmentu = DajNumerSegmentu(wezel.SySlow);

                // For example, an element of segment 2 cannot be dropped in Replace mode onto an
                // element of segment 2 or 3, but can onto one of segment 1.
                if (args.AddingMode == NodeAddingMode.Replace && numerKlasySegmentu <= numerOpakowywaczaSegmentu)
                {
                    args.CancelEvent = true;
                    this.lblStatus.Text = "Elementu z segmentu o mniejszym numerze nie można dołączyć do segmentu o numerze większym lub równym";

                    return;
                }
                else
                {
                    // If the target's parent is itself an element and not a root, the dragged
                    // element must also outrank that parent's segment.
                    if (wezelSegmentu.Parent != null)
                    {
                        var wezelOpakowywaczaElementu = (WezelModelu)wezelSegmentu.Tag;
                        int numerOpakowywaczaElementu = DajNumerSegmentu(wezelOpakowywaczaElementu.SySlow);

                        if (numerKlasySegmentu <= numerOpakowywaczaElementu)
                        {
                            args.CancelEvent = true;
                            this.lblStatus.Text = "Elementu z segmentu o mniejszym numerze nie można dołączyć do segmentu o numerze większym lub równym";
                            return;
                        }
                    }
                    if (args.AddingMode == NodeAddingMode.Replace)
                    {
                        // A child cannot be added to a node at level 11, which
                        // caps the depth of the tree.
                        if (args.TargetNode.Level == 11)
                        {
                            args.CancelEvent = true;
                            this.lblStatus.Text = "Maksymalna głębokość drzewa to 11";
                            return;
                        }
                    }
                }
            }

            // Copyable elements stay in trvDostepneElementy when dropped; others are removed from
            // it, so each one can appear in the model only once.
            if (!args.CancelEvent)
            {
                if (this.cntrl.CzyElementSkopiowac(wezel.SySlow))
                {
                    this.ucDrzewoModelu.TreeView.TrybPrzenoszenia = TrybyPrzenoszenia.Kopiujoryginal;
                }
                else
                {
                    this.ucDrzewoModelu.TreeView.TrybPrzenoszenia = TrybyPrzenoszenia.UsunOryginal;
                }
            }
        }

        /// <summary>
        /// The dropped node arrives with an index into trvDostepneElementy's image list. It is
        /// switched to the model tree's own frame for the same symbol and colour.
        /// </summary>
        private void TreeView_AfterDragDrop(TreeNode dropNode, object sender)
        {
            DragNDropTreeView drzewo = (DragNDropTreeView)sender;
            WezelModelu wezel = (WezelModelu)dropNode.Tag;

            int index = this.ucDrzewoModelu.DajIndexRamki(wezel.SySlow, wezel.Kolor);
            dropNode.ImageIndex = index;
            dropNode.SelectedImageIndex = index;
        }

        /// <summary>
        /// Saves the parent of the node being deleted for DodajUsunietyElement. In a finished model
        /// it cancels deleting any node that was already saved (LpPoz set).
        /// </summary>
        private void ucDrzewoModelu_BeforeUsuwanieElementu(XSOTreeUsuwanieElementuEventArgs args, object sender)
        {
            this.rodzicUsuwanegoWezla = args.UsunietyWezel.Parent;

            if (this.wykaz.status != "R")
            {
                if (((WezelModelu)args.UsunietyWezel.Tag).LpPoz != null)
                {
                    OknaDialogowe.AsteriskSzablon("Nie można usunąć elementu, gdyż należy on do definicji drzewa. Usuwać można tylko nowo dodane elementy.", "Usuwanie elementu", this);
                    args.CancelEvent = true;
                }
            }
        }

        private void ucDrzewoModelu_UsuwanieElementu(XSOTreeUsuwanieElementuEventArgs args, object sender)
        {
            //Dodanie usuniętego elementu do wezla w lewej kontrolce
            DodajUsunietyElement(args.UsunietyWezel);
        }

        private void trvDostepneElementy_MouseEnter(object sender, EventArgs e)
        {
            this.lblStatus.Text = TrescPodpowiedzi;
        }

        private void trvDostepneElementy_MouseLeave(object sender, EventArgs e)
        {
            this.lblStatus.Text = "";
        }

        private void btnZapisz_Click(object sender, EventArgs e)
        {
            // Closes only when the save succeeded. zapisanoZmiany is already true by then, so
            // FormClosing does not ask again.
            if (this.ZapiszZmiany())
            {
                Close();
            }
        }

        /// <summary>
        /// Covers every way of closing, including the Anuluj cancel button: the close is cancelled
        /// when SpytajZapiszZmiany returns false.
        /// </summary>
        private void FrmXSODefDM_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!this.SpytajZapiszZmiany())
            {
                e.Cancel = true;
            }
        }
    }
}
