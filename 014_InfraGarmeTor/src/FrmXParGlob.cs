/*
 * Shows the application's configuration parameters in a grouped grid and lets the user edit each
 * value with an editor chosen by the parameter's Typ code, then validates and saves them. On Load,
 * SetData fills dsParametry through CntrlXParGlob, sorts the rows by SyGrupy and inserts one group
 * row per group. During editing, StartEdit picks and resets a shared editor control, SetupEditor
 * loads the stored TekstParam into it, and AfterEdit writes number and list values back.
 * OwnerDrawCell changes only what the cell shows. OK commits the pending edit, runs
 * walForma__CustomValidation, and calls cntrl.Zapis only when validation passes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Infra.Formy;
using Infra.Standardy;
using Infra.Typy;
using Infra.GarmeTor.XKP.StrukturyDanychKP;
using Infra.GarmeTor.XKPSlowniki;

namespace Infra.GarmeTor
{
    public class FrmXParGlob : Form
    {
        /// <summary>
        /// Permission set used for the edit-rights check in the constructor and passed to every
        /// lookup controller and the image picker.
        /// </summary>
        private Bezpieczenstwo.Uprawnienia upr;
        /// <summary>
        /// Controller that fills dsParametry in SetData and saves it in btnOK_Click.
        /// </summary>
        CntrlXParGlob cntrl;
        private Int16 okresO;

        /// <summary>
        /// Underlined, link-coloured style for image ("O") cells, so they look like a clickable
        /// link.
        /// </summary>
        private CellStyle stylPodkreslenie;
        /// <summary>
        /// Italic style that marks values whose Status is "usr".
        /// </summary>
        private CellStyle stylKursywa;
        /// <summary>
        /// Combined style for image cells that also carry the "usr" status.
        /// </summary>
        private CellStyle stylKursywaPodkreslenie;

        /// <summary>
        /// InitializeComponent must run first, because the permission check and the style setup
        /// both use dgMain, which it creates.
        /// </summary>
        public FrmXParGlob(Bezpieczenstwo.Uprawnienia upr, CntrlXParGlob cntrl)
        {
            InitializeComponent();
            this.cntrl = cntrl;
            this.upr = upr;
            okresO = (Int16)CntrlXOkresy.okresFirmy.okresO;

            #region uprawnienia
            // Without the EDYCJA right the grid becomes read-only. The OK button is still
            // available.
            if (!upr.CzyUprawniony("XX", "PAR", "WYKAZ", "EDYCJA"))
            {
                dgMain.AllowEditing = false;
            }
            #endregion uprawnienia
            
            // Each style is derived from the grid's Normal style, so it keeps Normal's colours and
            // changes only the font.
            stylPodkreslenie = dgMain.Styles.Add("podkreslenie", dgMain.Styles.Normal);
            stylPodkreslenie.Font = new System.Drawing.Font(stylPodkreslenie.Font, System.Drawing.FontStyle.Underline);
            // A temporary LinkLabel is created only to read the system link colour.
            stylPodkreslenie.ForeColor = new System.Windows.Forms.LinkLabel().LinkColor;
            
            stylKursywa = dgMain.Styles.Add("kursywa", dgMain.Styles.Normal);
            stylKursywa.Font = new System.Drawing.Font(stylKursywa.Font, System.Drawing.FontStyle.Italic);
            
            // Based on stylPodkreslenie so it inherits the link colour. Its font is then set to
            // italic plus underline.
            stylKursywaPodkreslenie = dgMain.Styles.Add("kursywaPokreslenie", stylPodkreslenie);
            stylKursywaPodkreslenie.Font = new System.Drawing.Font(stylKursywaPodkreslenie.Font, System.Drawing.FontStyle.Italic | System.Drawing.FontStyle.Underline);
            
            // Attaches the validator to this form. Its _CustomValidation event is handled by
            // walForma__CustomValidation below.
            walForma.Forma = this;
            ifeExtender.ExtendForm();
            ifeExtender.ExtendButtons();
        }

        /// <summary>
        /// Text of the label above the grid. The designer hides the label, so setting this has no
        /// visible effect unless KomentarzWidoczny is also set to true.
        /// </summary>
        public string Komentarz
        {
            get { return lblKomentarz.Text; }
            set { lblKomentarz.Text = value; }
        }
        
        public bool KomentarzWidoczny
        {
            get { return lblKomentarz.Visible; }
            set { lblKomentarz.Visible = value; }
        }

        #region Wykaz

        /// <summary>
        /// The view is sorted by SyGrupy before Subtotal, because Subtotal starts a new group
        /// wherever adjacent values in column 1 differ. Unsorted rows would give repeated groups.
        /// AggregateEnum.None adds header rows only, captioned with the group value via "{0}".
        /// Tree.Show(0) then collapses the tree to those headers.
        /// </summary>
        internal void SetData()
        {
            cntrl.GetData(dsParametry);
            dgMain._DataView.Sort = "SyGrupy";

            dgMain.Subtotal(AggregateEnum.None, 0, 1, dgMain.Cols.Count - 1, "{0}");
            dgMain.Tree.Show(0);
        }

        /// <summary>
        /// Builds the code/description pairs for list ("W") and logical ("L") parameters. For "W",
        /// TabelaListaWartosci holds alternating codes and descriptions: "A|Alfa|B|Beta" splits
        /// into 4 parts, giving ("",""), ("A","Alfa"), ("B","Beta"). For "L", the codes are
        /// lower-case "true"/"false" shown as Tak/Nie. Any other case returns one blank entry, so
        /// callers never get null or an empty array.
        /// </summary>
        private KodOpis[] DajListeWartosciDlaParametru(DSXParGlob.XParGlobRow parametrRow)
        {
            KodOpis[] listaWartosci = null;

            if (parametrRow.Typ == "W" && !string.IsNullOrWhiteSpace(parametrRow.TabelaListaWartosci))
            {
                // "Tabela_z_listą_wartości" options
                var opts = parametrRow.TabelaListaWartosci.Split('|');
                // An odd part count means a code has no description. The whole list is then
                // rejected and the blank-only fallback is used.
                if (opts.Length % 2 == 0)
                {
                    listaWartosci = new KodOpis[1 + (opts.Length / 2)]; // 1 => blank row 
                    listaWartosci[0] = new KodOpis("", "");
                    for (int i = 0; i < opts.Length; i += 2)
                    {
                        var item = new KodOpis(opts[i], opts[i + 1]);
                        // Slot 0 is the blank entry. Pair i=0 goes to slot 1, i=2 to slot 2, and
                        // so on.
                        listaWartosci[(1 + i / 2) /* +1 for the first row value*/] = item;
                    }
                }
            }
            else if (parametrRow.Typ == "L")
            {
                // wartości logiczne
                listaWartosci = new KodOpis[]
                {
                    new KodOpis(true.ToString().ToLower(), "Tak"),
                    new KodOpis(false.ToString().ToLower(), "Nie")
                };
            }

            // Covers "W" rows with an empty or odd-length definition and every type other than "W"
            // and "L".
            if (listaWartosci == null)
                listaWartosci = new KodOpis[] { new KodOpis("", "")};

            return listaWartosci;
        }

        /// <summary>
        /// Ustawia edytor danych siatki w kolumnie "Wartość" na ten odpowiedni dla 
        /// wybranego parametru konfiguracyjnego.
        /// </summary>
        private void PrzygotujEdytorSiatkiDlaParametru(DSXParGlob.XParGlobRow parametryRow)
        {
            // The editor controls are shared by all rows, so each branch clears the previous row's
            // content. For C, H and N the current value is loaded afterwards in
            // dgMain_SetupEditor.
            switch (parametryRow.Typ)
            {
                case "C": // tekst
                    edtTekst.Text = String.Empty;
                    dgMain.Editor = edtTekst;
                    break;
                case "H": // hasło (tekst ukryty)
                    edtHaslo.Text = String.Empty;
                    dgMain.Editor = edtHaslo;
                    break;
                case "N": // liczba
                    edtLiczba.ValueIsDbNull = true;
                    dgMain.Editor = edtLiczba;
                    break;
                case "K": // kolor
                    dgMain.Editor = edtColor;
                    break;
                case "S": // tabela słownika
                    // The lookup control is reconfigured on every edit. The first |-separated
                    // token of TabelaListaWartosci names the dictionary, and MaxLength caps the
                    // key length typed for that dictionary.
                    dgMain.Editor = pskEdytorGrida;
                    if (!string.IsNullOrWhiteSpace(parametryRow.TabelaListaWartosci))
                    {
                        pskEdytorGrida.Text = string.Empty;
                        // Only the first token names the table. A second token such as a category
                        // filter is read only by the search window and by validation.
                        var tabela = parametryRow.TabelaListaWartosci.Split('|')[0];
                        switch (tabela.ToUpper())
                        {
                            case "KPSLKLZAL":
                                pskEdytorGrida.UstawKlaseDziedzinowa("Infra.GarmeTor.XKPSlowniki.KPSlKlZal", "GarmeTor.dll", String.Empty, String.Empty);
                                pskEdytorGrida.MaxLength = 7; // kodklucza
                                break;
                            case "XSLSKPL":
                                pskEdytorGrida.UstawKlaseDziedzinowa("Infra.GarmeTor.XSlSkPl", "GarmeTor.dll", String.Empty, String.Empty);
                                pskEdytorGrida.MaxLength = 8; // kodskl
                                break;
                            case "KPLIMITYNAGLOWKI":
                                pskEdytorGrida.UstawKlaseDziedzinowa("Infra.GarmeTor.XKPSlowniki.KPLimityNaglowki", "GarmeTor.dll", String.Empty, String.Empty);
                                pskEdytorGrida.MaxLength = 8; // nrtablicykp
                                break;
                            case "XNAGOBEW":
                                pskEdytorGrida.UstawKlaseDziedzinowa("Infra.GarmeTor.DictionaryHeader", "GarmeTor.dll", String.Empty, String.Empty);
                                pskEdytorGrida.MaxLength = 3; // sy
                                break;
                            // A table name outside these four leaves the row without a custom
                            // editor.
                            default:
                                dgMain.Editor = null;
                                break;
                        }
                    }
                    else
                    {
                        dgMain.Editor = null;
                    }
                    break;
                // The list is rebuilt on every edit, so changes to TabelaListaWartosci show up at
                // once. When TekstParam is empty, i stays -1 and Math.Max selects index 0. That is
                // the blank entry for "W" lists and "true"/Tak for "L".
                case "W": // lista wartości
                case "L":
                    dgMain.Editor = null;
                    var listaWartosci = DajListeWartosciDlaParametru(parametryRow);
                    bdsEdytorGrida.DataSource = new ObjectBindingList<KodOpis>(listaWartosci);
                    int i = -1;
                    if (!String.IsNullOrWhiteSpace(parametryRow.TekstParam))
                        i = listaWartosci.FirstIndexOf(w => w.Kod == parametryRow.TekstParam);

                    cmbEdytorGrida.SelectedIndex = Math.Max(0, i);
                    dgMain.Editor = cmbEdytorGrida;
                    break;
                // The folder editor opens its dialog as soon as it receives focus; see
                // edtFolder_Enter.
                case "P": // folder
                    dgMain.Editor = edtFolder;
                    break;

                default:
                    dgMain.Editor = null;
                    break;
            }
        }

        /// <summary>
        /// Otwiera okno podpowiedzi/wyszukiwania odpowiadające wskazanemu edytorowi siatki.
        /// </summary>
        private void OtworzOknoSzukaniaDlaEdytoraSiatki(DSXParGlob.XParGlobRow parametryRow)
        {
            // The table name is matched case-insensitively. For XNAGOBEW a second token like
            // "kategoria='P'" restricts the search: the letter after the first apostrophe becomes
            // the category. In that example the apostrophe is at index 10, so kategoria = 'P'. If
            // no letter follows the apostrophe, no category filter is applied.
            var tabela_wartosci = parametryRow.TabelaListaWartosci.Split('|');
            switch (tabela_wartosci[0].ToUpper())
            {
                case "XSLSKPL":
                    this.OtworzOknoWyszukiwaniaXSlSkPl(pskEdytorGrida, null, this);
                    break;
                case "KPSLKLZAL":
                {
                    var ctrl = CtrlKPKlZal.DajUchwyt(upr);
                    // The key currently typed in the editor preselects the entry in the lookup
                    // window.
                    var kpSlKlZal_old = KPSlKlZal.DajObiekt(pskEdytorGrida.Text);
                    XKPSlowniki.KPSlKlZal wybranaSl = ctrl.WywolanieSlKlZalPomoc(kpSlKlZal_old, this);

                    if (wybranaSl != null)
                        pskEdytorGrida.Text = wybranaSl.kodKlucza;
                    break;
                }
                case "KPLIMITYNAGLOWKI":
                {
                    KPLimityNaglowki tablicaKP_old = null;
                    int nrTablicyKP;
                    // Text that is not an integer opens the lookup without a preselected table.
                    if (int.TryParse(pskEdytorGrida.Text, out nrTablicyKP))
                        tablicaKP_old = KPLimityNaglowki.DajObiekt(nrTablicyKP);

                    XKPSlowniki.KPLimityNaglowki tablicaKP = CtrlKPLimity.DajUchwyt(upr).WywolanieSlLimityNaglowkiPomoc(tablicaKP_old, this);

                    if (tablicaKP != null)
                        pskEdytorGrida.Text = tablicaKP.nrTablicyKP.ToString();
                    break;
                }
                case "XNAGOBEW":
                {
                    var ctrl = new CntrlXNagObEw(upr);
                    char? kategoria = null;
                    // The typed text is used as a search prefix only if PoszukiwanyXNagObEwSymbol
                    // accepts it. Otherwise the search starts empty.
                    string poczatekSyNagOb = DictionaryHeader.PoszukiwanyXNagObEwSymbol(pskEdytorGrida.Text) ? pskEdytorGrida.Text : "";
                    if (tabela_wartosci.Length > 1 && tabela_wartosci[1].ToUpper().StartsWith("KATEGORIA"))
                    {
                        var s = tabela_wartosci[1];
                        var px = s.IndexOf('\'');
                        if (px >= 0 && px + 1 < s.Length && Char.IsLetter(s[px + 1]))
                            kategoria = s[px + 1];
                    }

                    DictionaryHeader obiekt = null;
                    if (kategoria.HasValue)
                        obiekt = ctrl.Szukaj(kategoria.Value, poczatekSyNagOb, this);
                    else
                        obiekt = ctrl.Szukaj(poczatekSyNagOb, this);

                    // A cancelled lookup (null) leaves the editor text unchanged.
                    if (obiekt != null)
                        pskEdytorGrida.Text = obiekt.sySlow;
                    break;
                }
                default: // nieznany typ listy wartości
                    break;
            }
        }

        /// <summary>
        /// The current component is taken from psk.Wartosc and is null when that is not an XSlSkPl.
        /// The lookup gets the company period and the component type; the caller passes null for
        /// the type. Only a non-null choice writes its kodSkl back.
        /// </summary>
        private void OtworzOknoWyszukiwaniaXSlSkPl(ProstySlownikKontrolka psk, XKP.StrukturyDanychKP.TypSkladnikaPlacy typSkPl, IWin32Window oknoRodzica)
        {
            var ctrl = CtrlXSlSkPl.DajUchwyt(upr);
            XSlSkPl skladnik_old = psk.Wartosc as XSlSkPl;
            var slSkPl = ctrl.WywolanieSlSkPlPomoc(CntrlXOkresy.okresFirmy.okresO, typSkPl, skladnik_old, oknoRodzica);

            if (slSkPl != null)
                psk.Text = slSkPl.kodSkl;
        }

        /// <summary>
        /// TekstParam may hold either the numeric id of a stored picture or a file path, and the
        /// dialog is seeded with whichever applies. After OK, TekstParam receives the chosen file
        /// path, and a previous numeric id is kept in TabelaListaWartosci. For example, "42"
        /// becomes the new path, with TabelaListaWartosci = "42". Any exception is shown in an
        /// error dialog instead of propagating.
        /// </summary>
        private void WybierzPlikObrazu(DSXParGlob.XParGlobRow parametryRow)
        {
            try
            {
                using (var frm = new FrmWybierzObraz(upr))
                {
                    int idObrazkaXPliki = 0;
                    bool isParse = int.TryParse(parametryRow.TekstParam, out idObrazkaXPliki);
                    if (isParse)
                        frm.DaneWprowadzoneIdObrazkaXPliki = idObrazkaXPliki;
                    else if (System.IO.File.Exists(parametryRow.TekstParam))
                        frm.DaneWprowadzoneWybranyPlik = parametryRow.TekstParam;

                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        parametryRow.TekstParam = frm.DaneWprowadzoneWybranyPlik;
                        if (isParse)
                            parametryRow.TabelaListaWartosci = idObrazkaXPliki.ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                OknaDialogowe.ErrorSzablon("Wystąpił błąd przy wyborze obrazu", "Błąd", ex);
            }
        }

        #endregion

        #region Zdarzenia parametryRow

        /// <summary>
        /// Data is loaded on Load rather than in the constructor, so the grid is filled before the
        /// form is first shown.
        /// </summary>
        private void FrmXWydrukiPar_Load(object sender, EventArgs e)
        {
            SetData();
        }

        /// <summary>
        /// Level 1 shows the parameter rows under every group header. Level 0 in tbtCollapse_Click
        /// shows headers only.
        /// </summary>
        private void tbtExpand_Click(object sender, EventArgs e)
        {
            dgMain.Tree.Show(1);
        }

        private void tbtCollapse_Click(object sender, EventArgs e)
        {
            dgMain.Tree.Show(0);
        }

        /// <summary>
        /// Rows below Rows.Fixed (2 header rows) that have no bound DataSource are skipped, which
        /// covers the group rows added by Subtotal. Image rows never reach
        /// PrzygotujEdytorSiatkiDlaParametru.
        /// </summary>
        private void dgMain_StartEdit(object sender, RowColEventArgs e)
        {
            if (e.Row >= dgMain.Rows.Fixed && dgMain.Rows[e.Row].DataSource != null)
            {
                var parametryRow = (DSXParGlob.XParGlobRow)(((DataRowView)dgMain.Rows[e.Row].DataSource).Row);
                if (parametryRow.Typ == "O") // obrazek
                {
                    WybierzPlikObrazu(parametryRow);
                    e.Cancel = true; // zdarzenie AfterEdit nie nastąpi, dlatego jest od razu wywoływany kod "obsługujący" wartość
                    return;
                }
                PrzygotujEdytorSiatkiDlaParametru(parametryRow);
            }
        }

        /// <summary>
        /// Runs after StartEdit has chosen the editor, and fills it with the stored value. Numbers
        /// are parsed with the invariant culture to match the format AfterEdit writes. For example,
        /// "1.5" reads as 1.5 in any locale. Empty or unparsable text leaves the null value set in
        /// StartEdit.
        /// </summary>
        private void dgMain_SetupEditor(object sender, RowColEventArgs e)
        {
            if (e.Row >= dgMain.Rows.Fixed && dgMain.Rows[e.Row].DataSource != null)
            {
                DSXParGlob.XParGlobRow parametryRow =
                    (DSXParGlob.XParGlobRow)(((DataRowView)dgMain.Rows[e.Row].DataSource).Row);

                if (parametryRow.Typ == "N")
                {
                    edtLiczba.EmptyAsNull = true;
                    edtLiczba.DataType = typeof (decimal);
                    edtLiczba.FormatType = C1.Win.C1Input.FormatTypeEnum.GeneralNumber;
                    decimal decValue;
                    if (!String.IsNullOrEmpty(parametryRow.TekstParam) &&
                        (decimal.TryParse(parametryRow.TekstParam, System.Globalization.NumberStyles.Any,
                                          CultureInfo.InvariantCulture, out decValue)))
                    {
                        edtLiczba.Value = decValue;
                    }
                }
                if (parametryRow.Typ == "C" && !String.IsNullOrEmpty(parametryRow.TekstParam))
                {
                    edtTekst.Text = parametryRow.TekstParam;
                }
                if (parametryRow.Typ == "H" && !String.IsNullOrEmpty(parametryRow.TekstParam))
                {
                    dgMain.ShowErrors = false;
                    edtHaslo.Text = parametryRow.TekstParam;
                }
            }
        }

        /// <summary>
        /// Only number and list values are copied back here. For a number editor left empty
        /// (DbNull), TekstParam keeps its old value.
        /// </summary>
        private void dgMain_AfterEdit(object sender, RowColEventArgs e)
        {
            if (e.Row >= dgMain.Rows.Fixed && dgMain.Rows[e.Row].DataSource != null)
            {
                DSXParGlob.XParGlobRow parametryRow =
                    (DSXParGlob.XParGlobRow)(((DataRowView)dgMain.Rows[e.Row].DataSource).Row);
                if (parametryRow.Typ == "N" && (!edtLiczba.ValueIsDbNull))
                {
                    decimal tempValue = (decimal)edtLiczba.Value;
                    // Stored with the invariant culture, so a value typed as 1,5 in a Polish
                    // locale is saved as "1.5".
                    parametryRow.TekstParam = tempValue.ToString(CultureInfo.InvariantCulture);
                }

                if (parametryRow.Typ == "W" || parametryRow.Typ == "L")
                {
                    // SelectedValue is the Kod of the chosen KodOpis, because the combo's
                    // ValueMember is "Kod". The blank entry therefore stores "".
                    if (cmbEdytorGrida.SelectedIndex == -1)
                        parametryRow.TekstParam = "";
                    else
                        parametryRow.TekstParam = (string)cmbEdytorGrida.SelectedValue;
                }

                if (parametryRow.Typ == "C" || parametryRow.Typ == "H")
                {
                    try
                    {
                        string teks = parametryRow.TekstParam;
                    }
                    catch
                    {
                        parametryRow.TekstParam = "";
                    }

                }

            }
        }

        /// <summary>
        /// Only the TekstParam column of bound data rows is customised. The stored value never
        /// changes here, only the text and style drawn.
        /// </summary>
        private void dgMain_OwnerDrawCell(object sender, OwnerDrawCellEventArgs e)
        {
            if (e.Row >= dgMain.Rows.Fixed)
            {
                if (dgMain.Cols[e.Col].Name == dsParametry.XParGlob.TekstParamColumn.ColumnName
                    && dgMain.Rows[e.Row].DataSource != null)
                {
                    var parametryRow = (DSXParGlob.XParGlobRow)(((DataRowView)dgMain.Rows[e.Row].DataSource).Row);

                    #region kolor
                    if (parametryRow.Typ == "K")
                    {
                        e.Style = dgMain.Styles["Subtotal2"];
                        e.Style.ForeColor = System.Drawing.Color.Black;
                        // For colour parameters the cell text must be the integer ARGB value, as
                        // written by edtColor_Enter. Any other text keeps the normal background.
                        int argb;
                        // For example, text "-65536" is 0xFFFF0000 and paints the cell opaque red.
                        if (int.TryParse(e.Text, out argb))
                            e.Style.BackColor = System.Drawing.Color.FromArgb(argb);
                        else
                            e.Style.BackColor = dgMain.Styles.Normal.BackColor;
                    }
                    #endregion kolor

                    #region lista wartości
                    else if (parametryRow.Typ == "W" || parametryRow.Typ == "L")
                    {
                        // A stored code is shown by its description, so "true" appears as "Tak".
                        // Codes that are not in the list are drawn as stored.
                        var lwart = DajListeWartosciDlaParametru(parametryRow);
                        var interp = lwart.FirstOrDefault(w => w.Kod == parametryRow.TekstParam);
                        if (interp != null)
                        {
                            e.Text = interp.Opis;
                        }
                    }
                    #endregion lista wartości

                    #region hasło
                    else if (parametryRow.Typ == "H")
                    {
                        // The value is replaced by one asterisk per character, so "abc" is drawn
                        // as "[ukryte: ***]".
                        if (!string.IsNullOrEmpty(parametryRow.TekstParam))
                            e.Text = "[ukryte: " + "".PadLeft(parametryRow.TekstParam.Length, '*') + "]";
                    }
                    #endregion hasło

                    else if (parametryRow.Typ == "O") // obrazek
                    {
                        // The cell shows a prompt instead of the path or id stored in TekstParam.
                        e.Style = stylPodkreslenie;
                        if (string.IsNullOrEmpty(parametryRow.TekstParam))
                            e.Text = "Wybierz obraz...";
                        else
                            e.Text = "Zmień obraz...";
                    }
                    
                    //przerabianie na kursywę (indykuje, że wartość została zmodyfikowana)
                    if (string.Equals(parametryRow.Status, "usr", StringComparison.CurrentCultureIgnoreCase))
                    {
                        // Image cells keep their underline in the italic variant. Colour cells are
                        // excluded so that their colour background is not replaced.
                        if (e.Style == stylPodkreslenie)
                        {
                            e.Style = stylKursywaPodkreslenie;
                        }
                        else if (parametryRow.Typ != "K")
                            e.Style = stylKursywa;
                    }
                }
            }
        }

        /// <summary>
        /// The search button belongs to the editor of the current cell, so dgMain.Row identifies
        /// the parameter being edited.
        /// </summary>
        private void pskEdytorGrida_OnSzukajClick(object sender, EventArgs args)
        {
            var parametryRow = (DSXParGlob.XParGlobRow)(((DataRowView)dgMain.Rows[dgMain.Row].DataSource).Row);
            OtworzOknoSzukaniaDlaEdytoraSiatki(parametryRow);
        }

        /// <summary>
        /// Focusing the hidden colour editor opens the colour dialog straight away. Precondition:
        /// the editor text must be an integer ARGB value, because int.Parse is called before the
        /// dialog opens. FinishEditing then commits whether the dialog was confirmed or cancelled.
        /// </summary>
        private void edtColor_Enter(object sender, EventArgs e)
        {
            dlgColor.Color = System.Drawing.Color.FromArgb(int.Parse(edtColor.Text));
            edtColor.BackColor = System.Drawing.Color.FromArgb(int.Parse(edtColor.Text));
            if (dlgColor.ShowDialog(this) == DialogResult.OK)
            {
                // Stored as the decimal ARGB integer, which is the format dgMain_OwnerDrawCell
                // parses.
                edtColor.Text = dlgColor.Color.ToArgb().ToString();
                edtColor.BackColor = System.Drawing.Color.FromArgb(int.Parse(edtColor.Text));
            }

            dgMain.FinishEditing();
        }

        /// <summary>
        /// Works like the colour editor: the dialog opens on focus, a cancel keeps the previous
        /// path, and editing is committed either way.
        /// </summary>
        private void edtFolder_Enter(object sender, EventArgs e)
        {
            dlgFolder.SelectedPath = edtFolder.Text;
            if (dlgFolder.ShowDialog(this) == DialogResult.OK)
            {
                edtFolder.Text = dlgFolder.SelectedPath;
            }
            dgMain.FinishEditing();
        }

        /// <summary>
        /// Checks every parameter row and stops at the first failure, setting CriticalError and a
        /// message that names the parameter. Dictionary ("S") rows are checked only when both the
        /// table and the value are filled, so an empty value passes.
        /// </summary>
        private void walForma__CustomValidation(object sender, CustomValidationEventArgs e)
        {
            foreach (DSXParGlob.XParGlobRow parRow in dsParametry.XParGlob.Rows)
            {
                 if (parRow.Typ == "S"
                     && !string.IsNullOrWhiteSpace(parRow.TabelaListaWartosci)
                     && !string.IsNullOrWhiteSpace(parRow.TekstParam))
                {
                    var tabela_wartosci = parRow.TabelaListaWartosci.Split('|');
                    switch (tabela_wartosci[0].ToUpper())
                    {
                        case "XSLSKPL":
                            // The value must exist in the dictionary named by the first token.
                            if (!XSlSkPl.CzyIstnieje(parRow.TekstParam))
                            {
                                e.CriticalError = true;
                                e.ErrorMessage = "Podana wartość dla parametru " + parRow.NaParam + " jest niepoprawna.";
                                return;
                            }
                            break;
                        case "KPSLKLZAL":
                            if (!KPSlKlZal.CzyIstnieje(parRow.TekstParam))
                            {
                                e.CriticalError = true;
                                e.ErrorMessage = "Podana wartość dla parametru " + parRow.NaParam + " jest niepoprawna.";
                                return;
                            }
                            break;
                        case "KPLIMITYNAGLOWKI":
                        {
                            int intTabl;
                            // A non-numeric value fails in the same way as a table number that
                            // does not exist.
                            if (!(int.TryParse(parRow.TekstParam, out intTabl)
                                  && KPLimityNaglowki.CzyIstnieje(intTabl)))
                            {
                                e.CriticalError = true;
                                e.ErrorMessage = "Podana wartość dla parametru " + parRow.NaParam + " jest niepoprawna.";
                                return;
                            }
                            break;
                        }
                        case "XNAGOBEW":
                        {
                            var obiektNagOb = DictionaryHeader.DajXNagObEw(parRow.TekstParam);
                            if (obiektNagOb == null)
                            {
                                e.CriticalError = true;
                                e.ErrorMessage = "Podana wartość dla parametru " + parRow.NaParam + " jest niepoprawna.";
                                return;
                            }

                            // Uses the same category parsing as
                            // OtworzOknoSzukaniaDlaEdytoraSiatki, so the search filter and
                            // validation agree.
                            char? kategoria = null;
                            if (tabela_wartosci.Length > 1 && tabela_wartosci[1].ToUpper().StartsWith("KATEGORIA"))
                            {
                                var s = tabela_wartosci[1];
                                var px = s.IndexOf('\'');
                                if (px >= 0 && px + 1 < s.Length && Char.IsLetter(s[px + 1]))
                                    kategoria = s[px + 1];
                            }

                            if (kategoria.HasValue && obiektNagOb.kategoria != kategoria.Value)
                            {
                                e.CriticalError = true;
                                e.ErrorMessage = "Podana wartość parametru " + parRow.NaParam + " jest niepoprawna: zła kategoria";
                                return;
                            }

                            break;
                        }
                        default: // nieznany typ listy wartości
                            break;
                    }
                }

                // These checks run for every row regardless of its Typ, keyed by the parameter
                // symbol.
                switch (parRow.SyParam)
                {
                    case "50Jak%VAT":
                        try
                        {
                            // The comparison is exact and case-sensitive, so "c" is rejected.
                            if (parRow.TekstParam != "C" && parRow.TekstParam != "D")
                            {
                                e.CriticalError = true;
                                e.ErrorMessage = "Parametr 'Ewidencja VAT' musi mieć wartość 'C' lub 'D'";
                                return;
                            }
                        }
                        catch
                        {
                            e.CriticalError = true;
                            e.ErrorMessage = "Parametr 'Ewidencja VAT' musi mieć wartość 'C' lub 'D'";
                            return;
                        }
                        break;
                    case "10ConStr":
                        try
                        {
                            bool czyOK = true;
                            try
                            {
                                // Validation actually opens and closes a database connection with
                                // the entered string. Pressing OK can therefore wait for the
                                // connection attempt, and any exception from it counts as invalid.
                                var db = Bazy.FabrykaDostepu.DajDostepBd(parRow.TekstParam);
                                db.OtworzPolaczenie();
                                db.ZamknijPolaczenie();
                            }
                            catch
                            {
                                czyOK = false;
                            }

                            if (!czyOK)
                            {
                                e.CriticalError = true;
                                e.ErrorMessage = "Parametr 'Baza danych systemu InfraDOK' zawiera błędny łańcuch połączeniowy do bazy danych systemu InfraDOK";
                                return;
                            }
                        }
                        catch
                        {
                            e.CriticalError = true;
                            e.ErrorMessage = "Parametr 'Baza danych systemu InfraDOK' zawiera błędny łańcuch połączeniowy do bazy danych systemu InfraDOK";
                            return;
                        }
                        break;
                  }
            }
        }

        /// <summary>
        /// Closes without calling cntrl.Zapis, so edits held in dsParametry are not saved by this
        /// form.
        /// </summary>
        private void btnAnuluj_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// FinishEditing(false) commits the open cell edit first, so validation and saving see the
        /// latest value. If validation fails, the form stays open.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            dgMain.FinishEditing(false);
            if (InfraFormExtender.Validate(this))
            {
                cntrl.Zapis(dsParametry);
                Close();
            }
        }

        #endregion

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ToolStrip tlsToolStrip;
        private System.Windows.Forms.ToolStripButton tbtExpand;
        private System.Windows.Forms.ToolStripButton tbtCollapse;
        private System.Windows.Forms.ToolTip tltTip;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnAnuluj;
        /// <summary>
        /// Bound to dsParametry.XParGlob, with 2 fixed header rows and the tree drawn in column 3.
        /// </summary>
        private InfraFlexGrid dgMain;
        private InfraFormExtender ifeExtender;
        private System.Windows.Forms.ToolStripContainer toolStripContainer1;
        private DSXParGlob dsParametry;
        private System.Windows.Forms.ColorDialog dlgColor;
        /// <summary>
        /// Hidden colour editor without a tab stop, used only as a grid editor.
        /// </summary>
        private System.Windows.Forms.TextBox edtColor;
        private InfraTextBox edtLiczba;
        private InfraTextBox edtTekst;
        /// <summary>
        /// DisplayMember Opis and ValueMember Kod make SelectedValue return the code stored in
        /// TekstParam.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbEdytorGrida;
        /// <summary>
        /// Converts typed input to upper case. MaxLength is reset per dictionary in
        /// PrzygotujEdytorSiatkiDlaParametru.
        /// </summary>
        private ProstySlownikKontrolka pskEdytorGrida;
        private System.Windows.Forms.BindingSource bdsEdytorGrida;
        private System.Windows.Forms.FolderBrowserDialog dlgFolder;
        private System.Windows.Forms.TextBox edtFolder;
        private WalidacjaFormy walForma;
        private System.Windows.Forms.TextBox edtHaslo;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label lblKomentarz;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Wires the grid's StartEdit, SetupEditor, AfterEdit and OwnerDrawCell handlers, the Enter
        /// handlers of the colour and folder editors, the Load handler, and walForma's custom
        /// validation.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmXParGlob));
            this.tlsToolStrip = new System.Windows.Forms.ToolStrip();
            this.tbtExpand = new System.Windows.Forms.ToolStripButton();
            this.tbtCollapse = new System.Windows.Forms.ToolStripButton();
            this.tltTip = new System.Windows.Forms.ToolTip(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnAnuluj = new System.Windows.Forms.Button();
            this.dgMain = new Infra.Formy.InfraFlexGrid();
            this.dsParametry = new DSXParGlob();
            this.ifeExtender = new Infra.Formy.InfraFormExtender(this.components);
            this.toolStripContainer1 = new System.Windows.Forms.ToolStripContainer();
            this.edtFolder = new System.Windows.Forms.TextBox();
            this.cmbEdytorGrida = new System.Windows.Forms.ComboBox();
            this.bdsEdytorGrida = new System.Windows.Forms.BindingSource(this.components);
            this.pskEdytorGrida = new Infra.Formy.ProstySlownikKontrolka();
            this.edtTekst = new Infra.Formy.InfraTextBox();
            this.edtLiczba = new Infra.Formy.InfraTextBox();
            this.edtColor = new System.Windows.Forms.TextBox();
            this.edtHaslo = new System.Windows.Forms.TextBox();
            this.dlgColor = new System.Windows.Forms.ColorDialog();
            this.dlgFolder = new System.Windows.Forms.FolderBrowserDialog();
            this.walForma = new Infra.Formy.WalidacjaFormy(this.components);
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblKomentarz = new System.Windows.Forms.Label();
            this.tlsToolStrip.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsParametry)).BeginInit();
            this.toolStripContainer1.ContentPanel.SuspendLayout();
            this.toolStripContainer1.TopToolStripPanel.SuspendLayout();
            this.toolStripContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bdsEdytorGrida)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtTekst)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtLiczba)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlsToolStrip
            // 
            this.tlsToolStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.tlsToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tbtExpand,
            this.tbtCollapse});
            this.tlsToolStrip.Location = new System.Drawing.Point(3, 0);
            this.tlsToolStrip.Name = "tlsToolStrip";
            this.tlsToolStrip.Size = new System.Drawing.Size(58, 25);
            this.tlsToolStrip.TabIndex = 0;
            // 
            // tbtExpand
            // 
            this.tbtExpand.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbtExpand.Image = ((System.Drawing.Image)(resources.GetObject("tbtExpand.Image")));
            this.tbtExpand.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbtExpand.Name = "tbtExpand";
            this.tbtExpand.Size = new System.Drawing.Size(23, 22);
            this.tbtExpand.Text = "tbtExpand";
            this.tbtExpand.ToolTipText = "Rozwiń wszystkie wiersze";
            this.tbtExpand.Click += new System.EventHandler(this.tbtExpand_Click);
            // 
            // tbtCollapse
            // 
            this.tbtCollapse.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbtCollapse.Image = ((System.Drawing.Image)(resources.GetObject("tbtCollapse.Image")));
            this.tbtCollapse.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbtCollapse.Name = "tbtCollapse";
            this.tbtCollapse.Size = new System.Drawing.Size(23, 22);
            this.tbtCollapse.Text = "tbtCollapse";
            this.tbtCollapse.ToolTipText = "Zwiń wszystkie wiersze";
            this.tbtCollapse.Click += new System.EventHandler(this.tbtCollapse_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnOK);
            this.panel1.Controls.Add(this.btnAnuluj);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 434);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(652, 37);
            this.panel1.TabIndex = 2;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(489, 7);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "&OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnAnuluj
            // 
            this.btnAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAnuluj.Location = new System.Drawing.Point(570, 7);
            this.btnAnuluj.Name = "btnAnuluj";
            this.btnAnuluj.Size = new System.Drawing.Size(75, 23);
            this.btnAnuluj.TabIndex = 2;
            this.btnAnuluj.Text = "&Anuluj";
            this.btnAnuluj.UseVisualStyleBackColor = true;
            this.btnAnuluj.Click += new System.EventHandler(this.btnAnuluj_Click);
            // 
            // dgMain
            // 
            this.dgMain._EdycjaPoWejsciu = true;
            this.dgMain.AllowEditing = true;
            this.dgMain.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.FixedOnly;
            this.dgMain.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.Both;
            this.dgMain.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.dgMain.AutoSearchDelay = 5D;
            this.dgMain.ColumnInfo = resources.GetString("dgMain.ColumnInfo");
            this.dgMain.DataSource = this.dsParametry.XParGlob;
            this.dgMain.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
            this.dgMain.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.dgMain.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.None;
            this.dgMain.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcrossOut;
            this.dgMain.Location = new System.Drawing.Point(3, 32);
            this.dgMain.Name = "dgMain";
            this.dgMain.OriginalFilter = "";
            this.dgMain.Rows.Count = 2;
            this.dgMain.Rows.DefaultSize = 17;
            this.dgMain.Rows.Fixed = 2;
            this.dgMain.ShowSort = false;
            this.dgMain.Size = new System.Drawing.Size(646, 374);
            this.dgMain.StyleInfo = resources.GetString("dgMain.StyleInfo");
            this.dgMain.TabIndex = 0;
            this.dgMain.Tree.Column = 3;
            this.dgMain.Tree.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.dgMain.Tree.Style = C1.Win.C1FlexGrid.TreeStyleFlags.SimpleLeaf;
            this.dgMain.StartEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.dgMain_StartEdit);
            this.dgMain.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.dgMain_AfterEdit);
            this.dgMain.SetupEditor += new C1.Win.C1FlexGrid.RowColEventHandler(this.dgMain_SetupEditor);
            this.dgMain.OwnerDrawCell += new C1.Win.C1FlexGrid.OwnerDrawCellEventHandler(this.dgMain_OwnerDrawCell);
            // 
            // dsParametry
            // 
            this.dsParametry.DataSetName = "DSXParGlob";
            this.dsParametry.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // ifeExtender
            // 
            this.ifeExtender.Location = new System.Drawing.Point(317, 181);
            this.ifeExtender.Name = "ifeExtender";
            this.ifeExtender.Size = new System.Drawing.Size(446, 16);
            this.ifeExtender.SupressKeyEvents = false;
            this.ifeExtender.TabIndex = 0;
            this.ifeExtender.TabStop = false;
            // 
            // toolStripContainer1
            // 
            this.toolStripContainer1.BottomToolStripPanelVisible = false;
            // 
            // toolStripContainer1.ContentPanel
            // 
            this.toolStripContainer1.ContentPanel.Controls.Add(this.tableLayoutPanel1);
            this.toolStripContainer1.ContentPanel.Controls.Add(this.edtFolder);
            this.toolStripContainer1.ContentPanel.Controls.Add(this.cmbEdytorGrida);
            this.toolStripContainer1.ContentPanel.Controls.Add(this.pskEdytorGrida);
            this.toolStripContainer1.ContentPanel.Controls.Add(this.edtTekst);
            this.toolStripContainer1.ContentPanel.Controls.Add(this.edtLiczba);
            this.toolStripContainer1.ContentPanel.Controls.Add(this.edtColor);
            this.toolStripContainer1.ContentPanel.Controls.Add(this.ifeExtender);
            this.toolStripContainer1.ContentPanel.Controls.Add(this.edtHaslo);
            this.toolStripContainer1.ContentPanel.Size = new System.Drawing.Size(652, 409);
            this.toolStripContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStripContainer1.LeftToolStripPanelVisible = false;
            this.toolStripContainer1.Location = new System.Drawing.Point(0, 0);
            this.toolStripContainer1.Name = "toolStripContainer1";
            this.toolStripContainer1.RightToolStripPanelVisible = false;
            this.toolStripContainer1.Size = new System.Drawing.Size(652, 434);
            this.toolStripContainer1.TabIndex = 3;
            this.toolStripContainer1.Text = "toolStripContainer1";
            // 
            // toolStripContainer1.TopToolStripPanel
            // 
            this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.tlsToolStrip);
            // 
            // edtFolder
            // 
            this.edtFolder.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.edtFolder.Location = new System.Drawing.Point(245, 144);
            this.edtFolder.Name = "edtFolder";
            this.edtFolder.Size = new System.Drawing.Size(100, 13);
            this.edtFolder.TabIndex = 15;
            this.edtFolder.TabStop = false;
            this.edtFolder.Visible = false;
            this.edtFolder.Enter += new System.EventHandler(this.edtFolder_Enter);
            // 
            // cmbEdytorGrida
            // 
            this.cmbEdytorGrida.DataSource = this.bdsEdytorGrida;
            this.cmbEdytorGrida.DisplayMember = "Opis";
            this.cmbEdytorGrida.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbEdytorGrida.Location = new System.Drawing.Point(205, 291);
            this.cmbEdytorGrida.Name = "cmbEdytorGrida";
            this.cmbEdytorGrida.Size = new System.Drawing.Size(155, 21);
            this.cmbEdytorGrida.TabIndex = 13;
            this.cmbEdytorGrida.ValueMember = "Kod";
            this.cmbEdytorGrida.Visible = false;
            // 
            // bdsEdytorGrida
            // 
            this.bdsEdytorGrida.DataSource = typeof(Infra.Typy.KodOpis);
            // 
            // pskEdytorGrida
            // 
            this.pskEdytorGrida._MaskaInfra = false;
            this.pskEdytorGrida.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.pskEdytorGrida.CzlonPo = "";
            this.pskEdytorGrida.CzlonPrzed = "";
            this.pskEdytorGrida.EditMask = null;
            this.pskEdytorGrida.EditorBackColor = System.Drawing.SystemColors.Window;
            this.pskEdytorGrida.KlasaDziedzinowa = null;
            this.pskEdytorGrida.Location = new System.Drawing.Point(152, 227);
            this.pskEdytorGrida.MaxLength = 32767;
            this.pskEdytorGrida.Name = "pskEdytorGrida";
            this.pskEdytorGrida.NullText = null;
            this.pskEdytorGrida.PlikDLL = null;
            this.pskEdytorGrida.Size = new System.Drawing.Size(118, 20);
            this.pskEdytorGrida.StosunekDlugosci = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.pskEdytorGrida.StronaBledow = Infra.Formy.StronaWyswietlania.Prawa;
            this.pskEdytorGrida.StronaOpisu = Infra.Formy.StronaWyswietlania.Prawa;
            this.pskEdytorGrida.TabIndex = 14;
            this.pskEdytorGrida.Visible = false;
            this.pskEdytorGrida.Wartosc = null;
            this.pskEdytorGrida.OnSzukajClick += new Infra.Formy.Szukaj(this.pskEdytorGrida_OnSzukajClick);
            // 
            // edtTekst
            // 
            this.edtTekst._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.edtTekst._NazwaPola = "";
            this.edtTekst._PoleWymagane = false;
            this.edtTekst._PowiekszajPierwszaLitere = false;
            this.edtTekst._WyswietlajBledy = false;
            this.edtTekst.EditMask = null;
            this.edtTekst.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.edtTekst.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.edtTekst.ErrorInfo.ShowErrorMessage = false;
            this.edtTekst.Location = new System.Drawing.Point(329, 240);
            this.edtTekst.MaxLength = 512;
            this.edtTekst.Name = "edtTekst";
            this.edtTekst.NullText = null;
            this.edtTekst.Size = new System.Drawing.Size(163, 20);
            this.edtTekst.TabIndex = 7;
            this.edtTekst.Tag = null;
            this.edtTekst.Value = "";
            this.edtTekst.Visible = false;
            // 
            // edtLiczba
            // 
            this.edtLiczba._AktualizujWartosc = false;
            this.edtLiczba._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.edtLiczba._NazwaPola = "";
            this.edtLiczba._PoleWymagane = false;
            this.edtLiczba._PowiekszajPierwszaLitere = false;
            this.edtLiczba._WyswietlajBledy = false;
            this.edtLiczba.EditMask = null;
            this.edtLiczba.EmptyAsNull = true;
            this.edtLiczba.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.edtLiczba.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.edtLiczba.ErrorInfo.ShowErrorMessage = false;
            this.edtLiczba.Location = new System.Drawing.Point(330, 201);
            this.edtLiczba.Name = "edtLiczba";
            this.edtLiczba.NullText = "edtLiczba";
            this.edtLiczba.Size = new System.Drawing.Size(162, 20);
            this.edtLiczba.TabIndex = 6;
            this.edtLiczba.Tag = null;
            this.edtLiczba.TextDetached = false;
            this.edtLiczba.Value = "edtLiczba";
            this.edtLiczba.Visible = false;
            // 
            // edtColor
            // 
            this.edtColor.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.edtColor.Location = new System.Drawing.Point(245, 106);
            this.edtColor.Name = "edtColor";
            this.edtColor.Size = new System.Drawing.Size(100, 13);
            this.edtColor.TabIndex = 5;
            this.edtColor.TabStop = false;
            this.edtColor.Visible = false;
            this.edtColor.Enter += new System.EventHandler(this.edtColor_Enter);
            // 
            // edtHaslo
            // 
            this.edtHaslo.Location = new System.Drawing.Point(305, 118);
            this.edtHaslo.Name = "edtHaslo";
            this.edtHaslo.Size = new System.Drawing.Size(100, 20);
            this.edtHaslo.TabIndex = 17;
            this.edtHaslo.UseSystemPasswordChar = true;
            // 
            // walForma
            // 
            this.walForma.Forma = null;
            this.walForma._CustomValidation += new Infra.Formy.ValidateControl(this.walForma__CustomValidation);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.dgMain, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblKomentarz, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(652, 409);
            this.tableLayoutPanel1.TabIndex = 18;
            // 
            // lblKomentarz
            // 
            this.lblKomentarz.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblKomentarz.AutoSize = true;
            this.lblKomentarz.Location = new System.Drawing.Point(8, 8);
            this.lblKomentarz.Margin = new System.Windows.Forms.Padding(8);
            this.lblKomentarz.Name = "lblKomentarz";
            this.lblKomentarz.Size = new System.Drawing.Size(636, 13);
            this.lblKomentarz.TabIndex = 1;
            this.lblKomentarz.Text = "Parametry systemu";
            this.lblKomentarz.Visible = false;
            // 
            // FrmXParGlob
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnAnuluj;
            this.ClientSize = new System.Drawing.Size(652, 471);
            this.Controls.Add(this.toolStripContainer1);
            this.Controls.Add(this.panel1);
            this.Name = "FrmXParGlob";
            this.Text = "Parametry aplikacji INFRA";
            this.Load += new System.EventHandler(this.FrmXWydrukiPar_Load);
            this.tlsToolStrip.ResumeLayout(false);
            this.tlsToolStrip.PerformLayout();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsParametry)).EndInit();
            this.toolStripContainer1.ContentPanel.ResumeLayout(false);
            this.toolStripContainer1.ContentPanel.PerformLayout();
            this.toolStripContainer1.TopToolStripPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.PerformLayout();
            this.toolStripContainer1.ResumeLayout(false);
            this.toolStripContainer1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bdsEdytorGrida)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtTekst)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtLiczba)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

    }
}
