using System.Collections.Generic;
using System.Windows.Forms;
using Infra.Standardy;
using Infra.Formy;
using System.Drawing;
using System;
using System.ComponentModel;

namespace Infra.GarmeTor
{
    public class UcXSOTree : UserControl
    {
        private const string TekstBrakuNazwy = "Element usunięto w słowniku";

        private bool przyciskUsunWidoczny;
        private string nazwaFirmy = "Nazwa skrócona firmy";

        private Dictionary<string, int> sySlowImageIndexMap = new Dictionary<string, int>();

        private IContainer components;
        private DragNDropTreeView trvTree;
        private Panel panel1;
        private Button btnRozwin;
        private Button btnZwin;
        private ImageList imageList;
        private Button btnUsun;

        /// <summary>
        /// Konstruktor
        /// </summary>
        public UcXSOTree()
        {
            InitializeComponent();
        }

        private void UcXSOTree_Load(object sender, EventArgs e)
        {
            // The root text and frame are set again on Load, because the designer text and root
            // image are defaults.
            trvTree.Nodes[0].Text = nazwaFirmy;
            this.GenerujRamkeDlaKorzenia();
        }

        /// <summary>
        /// Wywoływany przed usunięciem elementu drzewa
        /// </summary>
        public event XSOTreeUsuwanieElementu BeforeUsuwanieElementu;

        /// <summary>
        /// Wywoływany po usunięciu elementu drzewa
        /// </summary>
        public event XSOTreeUsuwanieElementu UsuwanieElementu;

        /// <summary>
        /// Wywoływany, gdy wybrany węzeł zmienia się na inny
        /// </summary>
        public event EventHandler WybranyWezelChanged;

        /// <summary>
        /// Kontrolka TreeView znajdująca się na kontrolce UcXSOTree
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DragNDropTreeView TreeView
        {
            get { return this.trvTree; }
        }

        /// <summary>
        /// Nazwa firmy wyświetlana w korzeniu drzewa - domyślnie "Nazwa skrócona firmy"
        /// </summary>
        public string NazwaFirmy
        {
            get { return this.nazwaFirmy; }
            set
            {
                this.nazwaFirmy = value;
                // The tree must already contain the root node, which InitializeComponent creates.
                this.trvTree.Nodes[0].Text = nazwaFirmy;
            }
        }

        /// <summary>
        /// Czy przycisk "Usuń" z panew narzędziowego ma być widoczny
        /// </summary>
        [DefaultValue(false)]
        public bool PokazPrzycisUsun
        {
            get { return przyciskUsunWidoczny; }
            set
            {
                this.przyciskUsunWidoczny = value;
                // The button starts hidden and is shown only through this property.
                this.btnUsun.Visible = value;
            }
        }

        /// <summary>
        /// Wezel modelu odpwiadający wybranemu elementowi w drzewie
        /// </summary>
        [Browsable(false)]
        public WezelModelu WybranyElement
        {
            get
            {
                WezelModelu wezel = null;
                TreeNode selectedNode = this.trvTree.SelectedNode;
                if (selectedNode != null && selectedNode.Tag != null)
                {
                    wezel = selectedNode.Tag as WezelModelu;
                }
                return wezel;
            }
        }

        /// <summary>
        /// Numer definicji wczytanego modelu
        /// </summary>
        [Browsable(false)]
        public int? NrDefModelu { get; private set; }

        /// <summary>
        /// Okres wczytanego modelu
        /// </summary>
        [Browsable(false)]
        public int? OkresOModelu { get; private set; }

        #region Metody publiczne

        /// <summary>
        /// Zwraca ramkę z drzewa po sysymbolu słownika
        /// </summary>
        /// <param name="sySlow">Symbol słownika</param>
        /// <returns>Kontrolka Image ramki</returns>
        public Image DajRamke(string sySlow)
        {
            // An unknown symbol throws ArgumentException instead of returning null.
            if (!this.sySlowImageIndexMap.ContainsKey(sySlow))
                throw new ArgumentException("Nieznany symbol slownika");

            int imageIndex = this.sySlowImageIndexMap[sySlow];
            return imageList.Images[imageIndex];
        }

        /// <summary>
        /// Zwraca indeks poszukiwanej ramki w kontrolce Image List drzewa. W gdy kontrolka jest przypadku gdy nie zawiera poszukiwanej ramki, 
        /// jest ona tworzona i dodawana na koniec kontrolki oraz zwracany jest jej indeks
        /// </summary>
        /// <param name="sySlow">Symbol słownika</param>
        /// <param name="kolor">Kolor dla nowoutworzonej ramki</param>
        /// <returns>Indeks ramki w kolekcji Images Image List</returns>
        public int DajIndexRamki(string sySlow, Color kolor)
        {
            int imageIndex;
            // Frames are cached per symbol, so the colour is used only on the first request. Later
            // calls return the existing frame even when a different colour is passed.
            if (this.sySlowImageIndexMap.ContainsKey(sySlow))
            {
                imageIndex = this.sySlowImageIndexMap[sySlow];
            }
            else
            {
                imageIndex = GenerujRamke(sySlow, kolor, this.imageList, false, null);
                this.sySlowImageIndexMap.Add(sySlow, imageIndex);
            }
            return imageIndex;
        }

        /// <summary>
        /// Sprawdza czy wczytany model jest pusty
        /// </summary>
        /// <returns>Czy model jest pusty</returns>
        public bool CzyModelPusty()
        {
            return trvTree.Nodes[0].Nodes.Count == 0;
        }

        /// <summary>
        /// Sprawdza czy podany segment (sySlow) jest użyty w wczytanym do drzewa modelu
        /// </summary>
        /// <param name="sySlow">Sysymbol słownika</param>
        /// <returns>Czy segment użyty w wczytanym modelu</returns>
        public bool CzySegmentJestUzyty(string sySlow)
        {
            TreeNode korzen = trvTree.Nodes[0];
            WezelModelu wezel = new WezelModelu();
            // The recursive check reads Tag.SySlow from every node, including the root. The root
            // normally has no Tag, so a blank WezelModelu is set for the duration of the search.
            korzen.Tag = wezel;
            bool uzyty = CzySegmentJestUzyty(sySlow, korzen);
            // The root Tag goes back to null so that WybranyElement keeps returning null for the
            // root.
            korzen.Tag = null;
            return uzyty;
        }

        internal bool CzyElementJestUzyty(WezelModelu element)
        {
            TreeNode korzen = trvTree.Nodes[0];
            // A temporary blank Tag is set on the root here for the same reason as in
            // CzySegmentJestUzyty.
            WezelModelu wezel = new WezelModelu();
            korzen.Tag = wezel;
            bool uzyty = CzyElementJestUzyty(element, korzen);
            korzen.Tag = null;
            return uzyty;
        }

        /// <summary>
        /// Tworzy text do wyświetlenia dla wezła drzewa na podstawie danych o elemencie
        /// </summary>
        /// <param name="wezel">Wezel modelu drzewa</param>
        /// <returns>Tekst dla wezła TreeView</returns>
        public static string DajOpisWezla(WezelModelu wezel)
        {
            // A null name is replaced by the removal text, while an empty name is kept as it is.
            if (wezel.Nazwa != null)
                return wezel.Kod + " " + wezel.Nazwa;
            else
                return wezel.Kod + " " + TekstBrakuNazwy;
        }

        /// <summary>
        /// Czyści drzewo 
        /// </summary>
        public void WyczyscDrzewo()
        {
            // The map and the images are cleared together so that the cached indexes never point
            // at removed images.
            this.sySlowImageIndexMap.Clear();
            this.imageList.Images.Clear();
            // The root frame is regenerated right after the clear, so it takes index 0.
            GenerujRamkeDlaKorzenia();
            this.trvTree.Nodes[0].Nodes.Clear();
        }

        /// <summary>
        /// Zaznacza wezeł w drzewie o podanym numerze porządkowym
        /// </summary>
        /// <param name="lpPoz">Numer porządkowy</param>
        public void ZaznaczWezel(short lpPoz)
        {
            // The search starts from the root node. Nothing happens when the tree has no nodes.
            if (this.trvTree.Nodes.Count > 0)
                ZaznaczWezel(lpPoz, this.trvTree.Nodes[0]);
        }

        bool ZaznaczWezel(short lpPoz, TreeNode wezel)
        {
            WezelModelu mWezel = wezel.Tag as WezelModelu;
            // Nodes without LpPoz, such as newly added ones, never match.
            if (mWezel != null && mWezel.LpPoz.HasValue && mWezel.LpPoz.Value == lpPoz)
            {
                // Ancestors are expanded before selecting so that the selected node is visible.
                for (TreeNode roz = wezel.Parent; roz != null; roz = roz.Parent)
                    roz.Expand();
                this.trvTree.SelectedNode = wezel;
                return true;
            }

            foreach (TreeNode subNode in wezel.Nodes)
            {
                if (ZaznaczWezel(lpPoz, subNode)) return true;
            }
            return false;
        }

        /// <summary>
        /// Generuje strukturę drzewa dla wskazanego modelu
        /// </summary>
        /// <param name="nrDef">Numer definicji modelu</param>
        /// <param name="okresO">Okres modelu</param>
        /// <param name="cntrl">Kontrolka CntrlXSODef</param>
        public void WczytajDrzewo(int nrDef, int okresO, CntrlXSODef cntrl)
        {
            DSXSODef ds = new DSXSODef();
            cntrl.DajModelStruktury(nrDef, okresO, ds);

            this.WczytajDrzewo(ds, cntrl);

            // The definition number and period are recorded only after the load has finished
            // without an exception.
            this.NrDefModelu = nrDef;
            this.OkresOModelu = okresO;
        }

        /// <summary>
        /// Generuje strukturę drzewa dla wskazanego dataseta modelu
        /// </summary>
        /// <param name="ds">Dataset z wierszami XSODef reprezentujacymi definicję modelu</param>
        /// <param name="cntrl">Kontrolka CntrlXSODef</param>
        public void WczytajDrzewo(DSXSODef ds, CntrlXSODef cntrl)
        {
            // Clearing first rebuilds the root frame, so segment frames are added after it.
            this.WyczyscDrzewo();

            TreeNode korzen = this.trvTree.Nodes[0];

            Dictionary<string, TreeNode> dictTreeNodes = new Dictionary<string, TreeNode>();
            Dictionary<string, Color> dictColor = new Dictionary<string, Color>();
            foreach (DSXSODef.XSODefRow row in ds.XSODef)
            {
                Color kolor;
                int imageIndex;

                // tworzenie Image dla TreeNode
                if (this.sySlowImageIndexMap.ContainsKey(row.SySlowSegm))
                {
                    imageIndex = this.sySlowImageIndexMap[row.SySlowSegm];
                    // dictColor is filled in step with sySlowImageIndexMap during this load. The
                    // map was cleared by WyczyscDrzewo, so every key found here has a colour too.
                    kolor = dictColor[row.SySlowSegm];
                }
                else
                {
                    // The segment colour is read once per dictionary symbol, and later rows of the
                    // same symbol reuse the frame and colour.
                    XSOModel xsoModel = XSOModel.DajObiekt((int)row.NrDef, (int)row.OkresO, row.SySlowSegm);
                    kolor = Color.FromArgb((int)xsoModel.czerwony, (int)xsoModel.zielony, (int)xsoModel.niebieski);

                    imageIndex = GenerujRamke(row.SySlowSegm, kolor, this.imageList, false, null);
                    dictColor.Add(row.SySlowSegm, kolor);

                    this.sySlowImageIndexMap.Add(row.SySlowSegm, imageIndex);
                }


                // A missing element still produces a node. Its name is null, so its label shows
                // the removal text.
                ElementInfo element = cntrl.DajElement(row.SySlowSegm, row.KodElem);

                WezelModelu wezel;
                if (element != null)
                {
                    wezel = new WezelModelu(row.SySlowSegm, element.Nazwa, kolor, row.KodElem, row.LpPoz);
                }
                else
                {                    
                    wezel = new WezelModelu(row.SySlowSegm, null, kolor, row.KodElem, row.LpPoz);
                }
                                                
                TreeNode nowyWezel = new TreeNode(DajOpisWezla(wezel), imageIndex, imageIndex);
                nowyWezel.Tag = wezel;

                if (String.IsNullOrEmpty(row.SySlowPop))
                {
                    korzen.Nodes.Add(nowyWezel);
                }
                else
                {
                    // Rows must arrive with each parent before its children. The parent is found
                    // by the concatenated key SySlowPop+KodPop, and a parent not seen yet makes
                    // the indexer throw KeyNotFoundException.
                    dictTreeNodes[row.SySlowPop + row.KodPop].Nodes.Add(nowyWezel);
                }

                // When a symbol+code key repeats, the first node keeps the key, so later children
                // attach under that first node.
                if (!dictTreeNodes.ContainsKey(wezel.SySlow + wezel.Kod))
                {
                    dictTreeNodes.Add(wezel.SySlow + wezel.Kod, nowyWezel);
                }
            }

            korzen.Expand();
        }

        /// <summary>
        /// Generuje na podstawie obecnego stanu drzewa listę obiektów XSODef reprezentujących definicję modelu w drzewie
        /// </summary>
        /// <param name="wezlyZmodyfikowane">Lista definicji drzewa z uzupełnionym oraz zmodyfikowanym lpPoz</param>
        /// <param name="wezlyDodane">Lista definicji drzewa dodanych, które nie istniały</param>
        /// <param name="nrDef">Numer definicji modelu</param>
        /// <param name="okresO">Okres modelu</param>
        /// <param name="frmDM">Oknno definicji modelu</param>
        public void DajListeElementowDrzewa(out List<XSODef> wezlyZmodyfikowane, out List<XSODef> wezlyDodane, int nrDef, int okresO, FrmXSODefDM frmDM)
        {
            wezlyZmodyfikowane = new List<XSODef>();
            wezlyDodane = new List<XSODef>();

            this.WypelnijListeDefinicjiDrzewa(nrDef, okresO, frmDM, wezlyZmodyfikowane, wezlyDodane);
        }

        /// <summary>
        /// Generuje nową ramkę do listy ramek
        /// </summary>
        /// <param name="tekst">Tekst - symbol słownika</param>
        /// <param name="kolor">Kolor - kolor symbol słownika</param>
        /// <param name="lista">Lista ramek do której dodajemy ramkę z symbol słownika</param>
        /// <param name="obwodka">Czy ma być ramka wokół dodanego symbol słownika - w przypadku korzenia nie ma ramki</param>
        internal int GenerujRamke(string tekst, Color kolor, ImageList lista, bool obwodka, int? indexRamki)
        {
            // The filled box covers 80% of the image and is centred. For the 32x16 image list this
            // gives 25.6x12.8 at offset (3.2, 1.6).
            float procent = 0.8f;

            Bitmap ramka = new Bitmap(lista.ImageSize.Width, lista.ImageSize.Height);
            float szerokosc = ramka.Width * procent;
            float wysokosc = ramka.Height * procent;

            float x = (ramka.Width - szerokosc) / 2;
            float y = (ramka.Height - wysokosc) / 2;

            Graphics gImage = System.Drawing.Graphics.FromImage(ramka);
            SolidBrush notatnikNodeBrush = new SolidBrush(kolor);
            gImage.FillRectangle(notatnikNodeBrush, x, y, szerokosc, wysokosc);

            if (obwodka)
            {
                gImage.DrawRectangle(Pens.Black, x, y, szerokosc, wysokosc);
            }

            // The text is centred on the box using the tree font, then shifted by 1 pixel. Text
            // wider than the box overflows its edges.
            SizeF sf = gImage.MeasureString(tekst, this.trvTree.Font);
            float tx = x + ((szerokosc - sf.Width) / 2) + 1;
            float ty = y + ((wysokosc - sf.Height) / 2) + 1;

            gImage.DrawString(tekst, this.trvTree.Font, Brushes.Black, tx, ty);
            notatnikNodeBrush.Dispose();
            gImage.Dispose();

            // A given index replaces that image in place. Otherwise the frame is appended and the
            // new last index is returned.
            if (indexRamki != null)
            {
                lista.Images[(int)indexRamki] = ramka;
                return (int)indexRamki;
            }
            else
            {
                lista.Images.Add(ramka);
                return lista.Images.Count - 1;
            }
        }

        #endregion

        #region Metody prywatne

        /// <summary>
        /// Uzupełnia przekazane listy elementami drzewa, najpierw uzupełnia definicjami wezłów lecz których node.lpPoz jest uzupełnione.
        /// Dla nich lpPoz nie jest modufikowane i jest użyte do wygenerowania definicji obiektu XSODef.
        /// Pozostałe wezły, czyli te dla których node.lpPoz jest nieokreślone dostają lpPoz przekazane w parammetrze kolejnyLpPoz.
        /// Dla każdego z nich lpPoz jest przypisywane kolejnyLpPoz i jest inkrementowane,
        /// po czym w oparciu o tak wyznaczone lpPoz jest generowany oibekt XSODef i dodawany do listy w której node.lpPoz nie były uzupełnione.
        /// </summary>
        /// <param name="nrDef">Numer definicji modelu</param>
        /// <param name="okresO">Okres modelu</param>
        /// <param name="frmDM">Okno definicji modelu</param>
        /// <param name="wezlyZmodyfikowane">Lista definicji drzewa z uzupełnionym oraz zmodyfikowanym lpPoz</param>
        /// <param name="wezlyDodane">Lista definicji drzewa dodanych, które nie istniały</param>
        private void WypelnijListeDefinicjiDrzewa(int nrDef, int okresO, FrmXSODefDM frmDM, List<XSODef> wezlyZmodyfikowane, List<XSODef> wezlyDodane)
        {
            // Position numbers are assigned in pre-order over the tree as it stands now, not taken
            // from the stored rows. For root children A (with child A1) and B, the numbers are
            // A=1, A1=2, B=3.
            int lpPrez = 0; //oryginalne lp z bazy nie jest używane bo obecnie pozycje w brzewie mogą być inne niż w bazie
            // This is the first number handed to nodes with no LpPoz yet. It is passed by ref
            // through the whole recursion, so every new node in the tree gets a distinct,
            // increasing number.
            int kolejnyLpPoz = XSODef.DajNumerKolejny(nrDef, okresO);
            foreach (TreeNode node in trvTree.Nodes[0].Nodes)
            {
                lpPrez++;
                // Top-level nodes have no parent, so the segment number is 0 and the parent
                // symbol, code and address are all empty.
                WypelnijListeDefinicjiDrzewa(nrDef, okresO, 0, "", "", "", ref lpPrez, ref kolejnyLpPoz, frmDM, node, wezlyZmodyfikowane, wezlyDodane);
            }
        }

        /// <summary>
        /// Método rekurenycyjna, wypełnia listy elementami drzewa. Wypełnia je w sposób identyczny jak metod nadrzędna
        /// ale używa dodatkowo parametró nrSegPop, sySlowPop, kodPopadres Pop służących generowaniu definicji modelu
        /// </summary>
        /// <param name="nrDef">Numer definicji modelu</param>
        /// <param name="okresO">Okres modelu</param>
        /// <param name="nrSegPop">Numer segmentu poprzednika - segmentu nadrzędnego</param>
        /// <param name="sySlowPop">Symbol słownika segmentu nadrzędnego</param>
        /// <param name="kodPop">Kod elementu segmentu nadrzędnego</param>
        /// <param name="adresPop">Adres nadrzędnego elementu</param>
        /// <param name="kolejnyLpPoz">Kolejny lpPoz do użycia</param>
        /// <param name="frmDM">Okno definicji Modelu</param>
        /// <param name="node">Web drzewa</param>
        /// <param name="wezlyZmodyfikowane">Lista definicji drzewa z uzupełnionym oraz zmodyfikowanym lpPoz</param>
        /// <param name="wezlyDodane">Lista definicji drzewa, które nie istniały</param>
        private void WypelnijListeDefinicjiDrzewa(int nrDef, int okresO, int nrSegPop, string sySlowPop, string kodPop, string adresPop, ref int lpPrez, ref int kolejnyLpPoz, FrmXSODefDM frmDM, TreeNode node, List<XSODef> wezlyZmodyfikowa, List<XSODef> wezlyDodane)
        {
            // Every node below the root must carry a WezelModelu in Tag, or this cast throws.
            WezelModelu wezel = (WezelModelu)node.Tag;

            int lp;
            // Nodes that already have an LpPoz keep it and go to the modified list. The others
            // draw the next shared number and go to the added list.
            if (wezel.LpPoz != null)
            {
                lp = (int)wezel.LpPoz;
            }
            else
            {
                lp = kolejnyLpPoz;
                kolejnyLpPoz++;
            }

            XSODef xsoDef = new XSODef(okresO,
                                       nrDef,
                                       lp,
                                       nrSegPop,
                                       sySlowPop,
                                       kodPop,
                                       wezel.SySlow,
                                       wezel.Kod,
                                       adresPop,
                                       XSODef.NullData,
                                       XSODef.NullData,
                                       lpPrez,
                                       0m,
                                       frmDM.Oper,
                                       DateTime.Now);

            if (wezel.LpPoz != null)
                wezlyZmodyfikowa.Add(xsoDef);
            else
                wezlyDodane.Add(xsoDef);

            // lpPrez is incremented before each child's recursion, so a subtree is numbered fully
            // before its next sibling.
            foreach (TreeNode child in node.Nodes)
            {
                lpPrez++;
                // The parent address grows by the segment symbol plus the code at each level.
                string nadAdres = adresPop + wezel.SySlow + wezel.Kod;
                // Each level is padded to 10 characters past the parent address. With adresPop ""
                // and "AB"+"12" = "AB12", the result is "AB12" followed by six spaces. One level
                // deeper starts from length 10 and pads to 20.
                nadAdres = nadAdres.PadRight(adresPop.Length + 3 + 7, ' ');
                // The child's parent segment number is looked up from the current node's symbol
                // through the model definition window.
                this.WypelnijListeDefinicjiDrzewa(nrDef, okresO, frmDM.DajNumerSegmentu(wezel.SySlow), wezel.SySlow, wezel.Kod, nadAdres, ref lpPrez, ref kolejnyLpPoz, frmDM, child, wezlyZmodyfikowa, wezlyDodane);
            }
        }

        private void GenerujRamkeDlaKorzenia()
        {
            // generowanie ramek dla węzła głównego
            int imageIndex = GenerujRamke(String.Empty, Color.Transparent, this.imageList, true, null);
            this.trvTree.Nodes[0].ImageIndex = imageIndex;
            this.trvTree.Nodes[0].SelectedImageIndex = imageIndex;
        }

        private int WyznaczNajmniejszyPoziomDoZwiniecia()
        {
            return WyznaczNajmniejszyPoziomDoZwiniecia(this.trvTree.Nodes[0], 0);
        }

        private int WyznaczNajmniejszyPoziomDoZwiniecia(TreeNode node, int poziom)
        {
            // Int32.MaxValue means no collapsed node with children was found in this subtree.
            int minPoziom = Int32.MaxValue;
            // A collapsed node that has children stops the descent, and its own depth is the
            // candidate.
            if (node.Nodes.Count > 0 && !node.IsExpanded)
            {
                minPoziom = poziom;
            }
            else
            {
                poziom++;
                foreach (TreeNode subNode in node.Nodes)
                {
                    int subNodeMinPoziom = WyznaczNajmniejszyPoziomDoZwiniecia(subNode, poziom);
                    if (subNodeMinPoziom < minPoziom) minPoziom = subNodeMinPoziom;
                }
            }
            return minPoziom;
        }

        private int WyznaczNajwiekszyPoziomRozwiniecia()
        {
            return WyznaczNajwiekszyPoziomRozwiniecia(this.trvTree.Nodes[0], 0);
        }

        private int WyznaczNajwiekszyPoziomRozwiniecia(TreeNode node, int maxPoziom)
        {
            // Only expanded nodes with children add a level. A leaf returns the depth it was
            // given.
            if (node.Nodes.Count > 0 && node.IsExpanded)
            {
                maxPoziom++;
                int currMaxPoziom = maxPoziom;
                foreach (TreeNode subNode in node.Nodes)
                {
                    int subNodeMaxPoziom = WyznaczNajwiekszyPoziomRozwiniecia(subNode, currMaxPoziom);
                    if (subNodeMaxPoziom > maxPoziom)
                        maxPoziom = subNodeMaxPoziom;
                }
            }
            return maxPoziom;
        }

        private void ZwinWezlyNaPoziomie(int poziom)
        {
            ZwinWezlyNaPoziomie(this.trvTree.Nodes[0], poziom);
        }

        private void ZwinWezlyNaPoziomie(TreeNode node, int poziom)
        {
            if (poziom > 0)
            {
                foreach (TreeNode subNode in node.Nodes)
                {
                    ZwinWezlyNaPoziomie(subNode, poziom - 1);
                }
            }
            else
                node.Collapse();
        }

        private void RozwinWezlyNaPoziomie(int poziom)
        {
            RozwinWezlyNaPoziomie(this.trvTree.Nodes[0], poziom);
        }

        private void RozwinWezlyNaPoziomie(TreeNode node, int poziom)
        {
            if (poziom > 0)
            {
                foreach (TreeNode subNode in node.Nodes)
                {
                    RozwinWezlyNaPoziomie(subNode, poziom - 1);
                }
            }
            else
                node.Expand();
        }

        /// <summary>
        /// Sprawdza czy podany segment (sySlow) jest użyty w wczytanym do drzewa modelu
        /// </summary>
        /// <param name="sySlow">Sysymbol słownika</param>
        /// <param name="node">TreeNode do którego rozpoczynamy sprawdzenie czy podanya sysymbol jest w nim użyty</param>
        /// <returns></returns>
        private bool CzySegmentJestUzyty(string sySlow, TreeNode node)
        {
            bool uzyty = false;
            WezelModelu element = (WezelModelu)node.Tag;
            if (sySlow == element.SySlow)
                uzyty = true;
            else
            {
                // The loop stops at the first subtree that reports a match, because the condition
                // is checked before each next step.
                for (int i = 0; (i < node.Nodes.Count) && !uzyty; uzyty = CzySegmentJestUzyty(sySlow, node.Nodes[i]), i++) ;
            }
            return uzyty;
        }

        private bool CzyElementJestUzyty(WezelModelu element, TreeNode node)
        {
            bool uzyty = false;
            WezelModelu wezel = (WezelModelu)node.Tag;
            if (element.SySlow == wezel.SySlow && element.Kod == wezel.Kod)
                uzyty = true;
            else
            {
                // This search also stops at the first matching subtree. A match needs both SySlow
                // and Kod to be equal.
                for (int i = 0; (i < node.Nodes.Count) && !uzyty; uzyty = CzyElementJestUzyty(element, node.Nodes[i]), i++) ;
            }
            return uzyty;
        }

        #endregion

        #region Metody event-handlerów procesu usuwania

        /// <summary>
        /// Wywoluje event BeforeUsuwanieElementu
        /// </summary>
        /// <param name="args">args przekazywane przez event</param>
        protected virtual void OnBeforeUsuwanieElementu(XSOTreeUsuwanieElementuEventArgs args)
        {
            if (this.BeforeUsuwanieElementu != null)
            {
                this.BeforeUsuwanieElementu(args, this);
            }
        }

        /// <summary>
        /// Wywoluje event UsuwanieElementu
        /// </summary>
        /// <param name="args">args przekazywane przez event</param>
        protected virtual void OnUsuwanieElementu(XSOTreeUsuwanieElementuEventArgs args)
        {
            if (this.UsuwanieElementu != null)
            {
                this.UsuwanieElementu(args, this);
            }
        }

        #endregion

        protected virtual void OnWybranyWezelChanged()
        {
            if (this.WybranyWezelChanged != null)
            {
                this.WybranyWezelChanged(this, EventArgs.Empty);
            }
        }

        private void trvTree_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // The root has no parent and can never be deleted, so the delete button is disabled
            // for it.
            if (e.Node == null || e.Node.Parent == null)
                btnUsun.Enabled = false;
            else
            {
                btnUsun.Enabled = true;
                this.trvTree.Select();
            }

            this.OnWybranyWezelChanged();
        }

        private void btnUsun_Click(object sender, EventArgs e)
        {
            TreeNode node = this.trvTree.SelectedNode;
            XSOTreeUsuwanieElementuEventArgs args = new XSOTreeUsuwanieElementuEventArgs(node);

            // wywołanie eventu BeforeUsuwanieElementu
            OnBeforeUsuwanieElementu(args);
            // Handlers of BeforeUsuwanieElementu can cancel the delete through CancelEvent before
            // the user is asked.
            if (args.CancelEvent == false)
            {
                if (Infra.Standardy.OknaDialogowe.Usunac(this.FindForm()) == DialogResult.Yes)
                {
                    // The node is removed before UsuwanieElementu is raised, and the same args are
                    // passed to that event.
                    node.Remove();
                    OnUsuwanieElementu(args);
                }
            }
        }

        private void btnZwin_Click(object sender, EventArgs e)
        {
            // The deepest expanded level minus one is collapsed. When the root and one child are
            // expanded the result is 2, so level 1 is collapsed. When nothing is expanded the
            // result is -1, and the root itself is collapsed.
            int poziomDoZwiniecia = WyznaczNajwiekszyPoziomRozwiniecia() - 1;
            ZwinWezlyNaPoziomie(poziomDoZwiniecia);
            // The root is selected afterwards, because the previous selection may now be hidden.
            this.trvTree.SelectedNode = this.trvTree.Nodes[0];
        }

        private void btnRozwin_Click(object sender, EventArgs e)
        {
            // Only the shallowest collapsed level is expanded, one level per click. When nothing
            // is collapsed the value is Int32.MaxValue, and the recursion just runs out at the
            // leaves.
            int poziomDoZwiniecia = WyznaczNajmniejszyPoziomDoZwiniecia();
            RozwinWezlyNaPoziomie(poziomDoZwiniecia);
            this.trvTree.SelectedNode = this.trvTree.Nodes[0];
        }

        #region Component Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UcXSOTree));
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("Nazwa skrócona firmy");
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnUsun = new System.Windows.Forms.Button();
            this.btnRozwin = new System.Windows.Forms.Button();
            this.btnZwin = new System.Windows.Forms.Button();
            this.trvTree = new Infra.Formy.DragNDropTreeView();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnUsun);
            this.panel1.Controls.Add(this.btnRozwin);
            this.panel1.Controls.Add(this.btnZwin);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(290, 32);
            this.panel1.TabIndex = 0;
            // 
            // btnUsun
            // 
            this.btnUsun.Enabled = false;
            this.btnUsun.Image = ((System.Drawing.Image)(resources.GetObject("btnUsun.Image")));
            this.btnUsun.Location = new System.Drawing.Point(167, 5);
            this.btnUsun.Name = "btnUsun";
            this.btnUsun.Size = new System.Drawing.Size(24, 24);
            this.btnUsun.TabIndex = 2;
            this.btnUsun.UseVisualStyleBackColor = true;
            this.btnUsun.Visible = false;
            this.btnUsun.Click += new System.EventHandler(this.btnUsun_Click);
            // 
            // btnRozwin
            // 
            this.btnRozwin.Location = new System.Drawing.Point(86, 5);
            this.btnRozwin.Name = "btnRozwin";
            this.btnRozwin.Size = new System.Drawing.Size(75, 23);
            this.btnRozwin.TabIndex = 1;
            this.btnRozwin.Text = "&Rozwiń";
            this.btnRozwin.UseVisualStyleBackColor = true;
            this.btnRozwin.Click += new System.EventHandler(this.btnRozwin_Click);
            // 
            // btnZwin
            // 
            this.btnZwin.Location = new System.Drawing.Point(5, 5);
            this.btnZwin.Name = "btnZwin";
            this.btnZwin.Size = new System.Drawing.Size(75, 23);
            this.btnZwin.TabIndex = 0;
            this.btnZwin.Text = "Z&wiń";
            this.btnZwin.UseVisualStyleBackColor = true;
            this.btnZwin.Click += new System.EventHandler(this.btnZwin_Click);
            // 
            // trvTree
            // 
            this.trvTree.AllowDrop = true;
            this.trvTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.trvTree.DozwolonePrzeciaganie = false;
            this.trvTree.DozwolonePrzenoszenie = false;
            this.trvTree.ImageIndex = 0;
            this.trvTree.ImageList = this.imageList;
            this.trvTree.Location = new System.Drawing.Point(0, 32);
            this.trvTree.Name = "trvTree";
            treeNode1.ImageIndex = -2;
            treeNode1.Name = "Node0";
            treeNode1.Text = "Nazwa skrócona firmy";
            this.trvTree.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode1});
            this.trvTree.SelectedImageIndex = 0;
            this.trvTree.Size = new System.Drawing.Size(290, 217);
            this.trvTree.TabIndex = 1;
            this.trvTree.TrybPrzenoszenia = Infra.Formy.TrybyPrzenoszenia.Przenoszenie;
            this.trvTree.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.trvTree_AfterSelect);
            // 
            // imageList
            // 
            this.imageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageList.ImageSize = new System.Drawing.Size(32, 16);
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // UcXSOTree
            // 
            this.Controls.Add(this.trvTree);
            this.Controls.Add(this.panel1);
            this.Name = "UcXSOTree";
            this.Size = new System.Drawing.Size(290, 249);
            this.Load += new System.EventHandler(this.UcXSOTree_Load);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
