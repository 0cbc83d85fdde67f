/*
 * A print preview window that assembles one composite C1Report from a designer-built main report,
 * header and footer, plus subreports passed in by the caller. The constructor first shows a
 * FrmWyborUstawien dialog and stops early if no language comes back. Otherwise it builds the
 * components, loads company data, print parameters and translated texts into ds (chosen language)
 * and dsPL (Polish), and wires every subreport into its field. During generation,
 * repReport_StartReport reads the parameters and prepares the filter description,
 * repReport_StartPage sets per page which header and footer parts are visible and replaces {n}
 * placeholders, and repReport_EndSection adds the database version at the end. SetBaza must be
 * called before any instance is created, because the static baza is used while the constructor
 * runs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.IO;
using System.Windows.Forms;
using System.Reflection;
using C1.Win.C1Report;

using Wydruki.Podstawy;
using Wydruki;

using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Konwersje;
using Infra.Narzedzia;
using Infra.Typy;
using Infra.GarmeTor;
using Infra.Formy;

namespace Wydruki.Prezentacja
{
    [InitDb]
    public partial class FrmWydruk : Form
    {
        /// <summary>
        /// Convenience overload with no page footer, portrait orientation and no auto-scaling
        /// callback. It forwards to the overload below, which forwards again to the full
        /// constructor.
        /// </summary>
        public FrmWydruk(IWin32Window oknoRodzica, Uprawnienia upr,
           string symbolModulu, string symbolWydruku,
           C1Report repRaportWyborow,
           C1Report repLegenda,
           C1Report repTabOpisKolumn,
           C1Report repTabNumeryKolumn,
           C1Report repDetale,
           C1Report repFiltr,
           BindingSource dataSource, Dictionary<string, string> tablicaTranslacji, params string[] kolumnyFiltra)
          : this(oknoRodzica, upr, symbolModulu, symbolWydruku, repRaportWyborow, repLegenda, repTabOpisKolumn, repTabNumeryKolumn, repDetale, repFiltr, null, false, null, dataSource, tablicaTranslacji, kolumnyFiltra)
        { }

        /// <summary>
        /// As above, without a translation table (RptPlaZasilkiPodstawy).
        /// </summary>
        public FrmWydruk(IWin32Window oknoRodzica, Uprawnienia upr,
           string symbolModulu, string symbolWydruku,
           C1Report repRaportWyborow,
           C1Report repLegenda,
           C1Report repTabOpisKolumn,
           C1Report repTabNumeryKolumn,
           C1Report repDetale,
           C1Report repFiltr,
           BindingSource dataSource)
          : this(oknoRodzica, upr, symbolModulu, symbolWydruku, repRaportWyborow, repLegenda, repTabOpisKolumn, repTabNumeryKolumn, repDetale, repFiltr, dataSource, null)
        { }

        /// <summary>
        /// Forwards to the full constructor with no ready-made settings form, so the full
        /// constructor creates its own FrmWyborUstawien.
        /// </summary>
        public FrmWydruk(IWin32Window oknoRodzica, Uprawnienia upr,
            string symbolModulu, string symbolWydruku,
            C1Report repRaportWyborow,
            C1Report repLegenda,
            C1Report repTabOpisKolumn,
            C1Report repTabNumeryKolumn,
            C1Report repDetale,
            C1Report repFiltr,
            C1Report repStopkaStrony,
            bool raportPoziomy,
            WyborParametrowCallback wyborParametrowAutoSkalowania,
            BindingSource dataSource,
            Dictionary<string, string> tablicaTranslacji,
            params string[] kolumnyFiltra)
            : this(oknoRodzica, upr, symbolModulu, symbolWydruku, repRaportWyborow, repLegenda, repTabOpisKolumn, repTabNumeryKolumn, repDetale, repFiltr, repStopkaStrony, raportPoziomy, wyborParametrowAutoSkalowania, dataSource, tablicaTranslacji, null, false, kolumnyFiltra)
        { }


        #region ParamPokaz

        /// <summary>
        /// When false, GetFilterString returns an empty string and never creates the filter
        /// analyzer, so neither the footer filter text nor the filter table is printed. Only the
        /// value in effect when repReport_StartReport first runs matters, because the filter setup
        /// happens once.
        /// </summary>
        public bool PokazInformacjeOFiltrzeWStopce { get; set; } = true;

        #endregion


        /// <summary>
        /// Runs the settings dialog before InitializeComponent, so an abandoned dialog leaves the
        /// form without components and with Anuluj set. After a normal dialog, it builds the UI,
        /// loads data, attaches the subreports and binds each one to its data table.
        /// </summary>
        public FrmWydruk(IWin32Window oknoRodzica, Uprawnienia upr,
            string symbolModulu, string symbolWydruku,
            C1Report repRaportWyborow,
            C1Report repLegenda,
            C1Report repTabOpisKolumn,
            C1Report repTabNumeryKolumn,
            C1Report repDetale,
            C1Report repFiltr,
            C1Report repStopkaStrony,
            bool raportPoziomy,
            WyborParametrowCallback wyborParametrowAutoSkalowania,
            BindingSource dataSource,
            Dictionary<string, string> tablicaTranslacji,
            FrmWyborUstawien f,
            bool temp,
            params string[] kolumnyFiltra)
        {

            this.oknoRodzica = oknoRodzica;
            this.upr = upr;
            this.symbolModulu = symbolModulu;
            this.symbolWydruku = symbolWydruku;

            // Created before the dialog because the font buttons and AutomatyczneSkalowanie use it
            // later.
            skalowanie = new SkalowanieRaportow();
            this.wyborParametrowAutoSkalowania = wyborParametrowAutoSkalowania;

            // A settings form passed in is reused and pointed back at this form, so the dialog can
            // call back into this instance, for example to CzySaOpcjeWydruku.
            if (f != null)
            {
                this.frmWyb = f;
                frmWyb.UstawOknoKontrolneFrmWydruk(this);
            }
            // The field starts out null, so this branch runs exactly when no form was passed in.
            if (frmWyb == null)
            {
                this.frmWyb = new FrmWyborUstawien(symbolWydruku, symbolModulu, upr, this);
            }


            // Modal and blocking. Everything below depends on what the user chose here: language,
            // print date, global versus per-operator settings and the format variant.
            frmWyb.ShowDialog(oknoRodzica);

            // An empty language code means the dialog produced no choice. The constructor returns
            // before InitializeComponent, so callers must check Anuluj and not show this form,
            // since its controls and reports do not exist.
            if (frmWyb.syJezyka == "")
            {
                this.anuluj = true;
                return;
            }
            this.syJezyka = frmWyb.syJezyka;
            this.dataSource = dataSource;
            this.tablicaTranslacji = tablicaTranslacji;
            this.kolumnyFiltra = kolumnyFiltra;
            this.repFiltrPrzekazany = repFiltr;

            // Must run before the toolbar helpers and the save-button rewiring, because all three
            // look up pprPreview's existing toolbar strips.
            InitializeComponent();
            DodajToolStripRozmiarCzcionki();
            DodajToolStripAnuluj();

            ZmienZachowaniePrzyciskuZapisz();


            // Depends on syJezyka and frmWyb having been set above. It also fills ds.XFirmaCechy,
            // whose first row the header-height adjustment just below requires.
            GetData();

            // One parameter row holding the print date chosen in the dialog. The repDataCzas
            // subreport is bound to this table further down.
            ds.RepParams.AddRepParamsRow(frmWyb.dataWydruku);

            //dodaj raporty składowe do raportu głównego
            this.repReport.Fields["repStopka"].Subreport = repStopka;
            // Field names here must match those in the designer report definitions. Fields[...]
            // with a missing name fails here, during construction.
            this.repReport.Fields["repNaglowek"].Subreport = RepNaglowek;

            // The company and title pieces are nested inside the header subreport, so they appear
            // wherever RepNaglowek is printed.
            this.RepNaglowek.Fields["repNaglogo"].Subreport = this.repNagLogo;
            this.RepNaglowek.Fields["repNagNazwaPelnaFirmy"].Subreport = this.repNagNazwaPelnaFirmy;
            this.RepNaglowek.Fields["repNagNazwaSkrocona"].Subreport = this.repNagNazwaSkrocona;
            this.RepNaglowek.Fields["repNagAdresFirmy"].Subreport = this.repNagAdresFirmy;
            this.RepNaglowek.Fields["repNagTytulPelnyWydruku"].Subreport = this.repNagTytulPelnyWydruku;
            this.RepNaglowek.Fields["repNagTytulSkroconyWydruku"].Subreport = this.repNagTytulSkroconyWydruku;

            // Uses the company name lines already loaded by GetData to collapse empty lines before
            // any rendering.
            PoprawWysokoscNagNazwaPelnaFirmy();

            if (raportPoziomy)
            {
                // Runs after the header, footer and company/title subreports are attached but
                // before the legend, column, detail and filter subreports. If rotation reaches
                // into subreports, only the ones attached so far are affected.
                skalowanie.ObrocRaport(repReport, OrientationEnum.Landscape, true);
            }


            // The same legend report is put in both the header and the footer. repReport_StartPage
            // shows the header copy on page 1 and the footer copy on later pages.
            this.RepNaglowek.Fields["repNagLegenda"].Subreport = repLegenda;
            this.repStopka.Fields["repLegenda"].Subreport = repLegenda;


            this.RepNaglowek.Fields["repNagRaportWyborow"].Subreport = repRaportWyborow;
            this.RepNaglowek.Fields["repTabOpisKolumn"].Subreport = repTabOpisKolumn;
            this.RepNaglowek.Fields["repTabNumeryKolumn"].Subreport = repTabNumeryKolumn;
            this.repReport.Fields["repDetale"].Subreport = repDetale;
            // A provisional assignment. repReport_StartReport later replaces it with
            // repFiltrPrzekazany or null, depending on whether any filter column has a value.
            this.RepNaglowek.Fields["repTabFiltr"].Subreport = repFiltr;
            // The page footer is optional. When it is absent, its field is hidden here, and
            // repReport_StartPage keeps it hidden because it checks for a null subreport.
            if (repStopkaStrony != null)
            {
                this.repReport.Fields["repStopkaStrony"].Subreport = repStopkaStrony;
            }
            else
            {
                this.repReport.Fields["repStopkaStrony"].Visible = false;
            }

            // Company rows go to the logo, name and address parts, and the print text row (titles)
            // goes to the header and title parts. These tables were filled by GetData above.
            this.repNagLogo.DataSource.Recordset = ds.XFirmaCechyLogo;
            this.RepNaglowek.DataSource.Recordset = ds.XWydrukiWykJez;
            this.repNagLogo.DataSource.Recordset = ds.XFirmaCechyLogo ;
            this.repNagNazwaPelnaFirmy.DataSource.Recordset = ds.XFirmaCechy;
            this.repNagNazwaSkrocona.DataSource.Recordset = ds.XFirmaCechy;
            this.repNagAdresFirmy.DataSource.Recordset = ds.XFirmaCechy;
            this.repNagTytulPelnyWydruku.DataSource.Recordset = ds.XWydrukiWykJez;
            this.repNagTytulSkroconyWydruku.DataSource.Recordset = ds.XWydrukiWykJez;
            // The repDataCzas subreport comes from the header's designer definition. It is bound
            // to the single RepParams row added earlier.
            this.RepNaglowek.Fields["repDataCzas"].Subreport.DataSource.Recordset = ds.RepParams;
            // Binds the company data only when a page footer was supplied. When null was passed,
            // the field has no subreport.
            if (this.repReport.Fields["repStopkaStrony"].Subreport != null)
            {
                this.repReport.Fields["repStopkaStrony"].Subreport.DataSource.Recordset = ds.XFirmaCechy;
            }
        }

        // obsluga wyjatku AnulujException
        new public DialogResult ShowDialog(IWin32Window oknoRodzica)
        {
            // Hides Form.ShowDialog, so only calls made through a FrmWydruk reference, including
            // PokazSlownik, get this handling. An AnulujException escaping the modal loop becomes
            // a warning box and a Cancel result instead of an unhandled error.
            try
            {
                return base.ShowDialog(oknoRodzica);
            }
            catch (AnulujException)
            {
                MessageBox.Show(oknoRodzica, "Generowanie wydruku przerwane przez użytkownika", "Wydruk",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return DialogResult.Cancel;
            }
        }

        /// <summary>
        /// Pobiera nazwę polską miasta z tabeli XSlMiast, na podstawie wartości klucza z ds.XFirmaCechy[0].IdMiejscowosc
        /// </summary>
        /// <returns>
        /// Nazwa polska miasta. Jeżeli nie znaleziono, funkcja zwraca wartość wartoscDomyslna.
        /// </returns>
        private string DajNazweMiasta(short nrMiasta, string wartoscDomyslna = null)
        {
            try
            {
                // Any exception from the lookup, whatever its cause, yields wartoscDomyslna.
                // repNagAdresFirmy_StartReport passes "" for the town and null for the village.
                return baza.PolDajStr("select NMiasta from XSlMiast where NrMiasta=@0", nrMiasta, DbType.Int16, 2);
            }
            catch
            {
                return wartoscDomyslna;
            }
        }

        /// <summary>
        /// Pobiera polską nazwę państwa z tabeli XPanstwa na podstawie wartości klucza z ds.XFirmaCechy[0].SyPaMiasta
        /// </summary>
        /// <returns>
        /// Polska nazwa państwa. Jeżeli nie znaleziono, funkcja zwraca wartość wartoscDomyslna.
        /// </returns>
        private string DajNazwePanstwa(string syPanstwa, string wartoscDomyslna = null)
        {
            try
            {
                // The parameter size equals the code length. A null code makes .Length throw
                // inside the try, so the default is returned.
                return baza.PolDajStr("select NaPL from XPanstwa where SyKraj=@0", syPanstwa, DbType.AnsiString, syPanstwa.Length);
            }
            catch
            {
                return wartoscDomyslna;
            }
        }

        #region Toolstrip tsRozmiarCzcionki

        /// <summary>
        /// Creates a separate strip with the two font-size buttons and docks it in the first
        /// toolbar row, immediately to the right of whatever strip is currently last in that row.
        /// </summary>
        private void DodajToolStripRozmiarCzcionki()
        {
            // utworzenie kontrolek

            tsRozmiarCzcionki = new ToolStrip();
            btnZmniejszCzcionke = new ToolStripButton();
            btnZwiekszCzcionke = new ToolStripButton();

            // 
            // tsRozmiarCzcionki
            // 
            this.tsRozmiarCzcionki.Items.AddRange(new[] {
            this.btnZmniejszCzcionke,
            this.btnZwiekszCzcionke});
            this.tsRozmiarCzcionki.Name = "tsRozmiarCzcionki";

            this.tsRozmiarCzcionki.TabIndex = 100;
            this.tsRozmiarCzcionki.Size = new System.Drawing.Size(633, 25);
            // 
            // btnZmniejszCzcionke
            // 
            this.btnZmniejszCzcionke.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.btnZmniejszCzcionke.Image = global::Wydruki.Properties.Resources.ZmniejszCzcionke;
            this.btnZmniejszCzcionke.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnZmniejszCzcionke.Name = "btnZmniejszCzcionke";
            this.btnZmniejszCzcionke.Size = new System.Drawing.Size(23, 22);
            this.btnZmniejszCzcionke.Text = "Zmniejsz czcionkę";
            this.btnZmniejszCzcionke.ToolTipText = "Zmniejsz rozmiar czcionki na wydruku";
            // The click handlers rescale the whole report by 0.9 or 1.1 and regenerate the
            // preview. repReport_StartReport disables both buttons during generation, and
            // repReport_EndReport re-enables them.
            this.btnZmniejszCzcionke.Click += new System.EventHandler(this.btnZmniejszCzcionke_Click);
            // 
            // btnZwiekszCzcionke
            // 
            this.btnZwiekszCzcionke.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.btnZwiekszCzcionke.Image = global::Wydruki.Properties.Resources.ZwiekszCzionke;
            this.btnZwiekszCzcionke.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnZwiekszCzcionke.Name = "btnZwiekszCzcionke";
            this.btnZwiekszCzcionke.Size = new System.Drawing.Size(23, 22);
            this.btnZwiekszCzcionke.Text = "Zwiększ czcionkę";
            this.btnZwiekszCzcionke.ToolTipText = "Zwiększ rozmiar czcionki na wydruku";
            this.btnZwiekszCzcionke.Click += new System.EventHandler(this.btnZwiekszCzcionke_Click);


            //obliczanie szerokości
            var tWidth = 0;

            // Takes the last control in row 0 of the top panel as the anchor. The cast assumes
            // that control is a ToolStrip.
            ToolStrip fileStrip //control wykorzystywany podczas automatycznego obliczania szerokości skalowania modelu
                = (ToolStrip)pprPreview.TopToolStripPanel.Rows[0].Controls[pprPreview.TopToolStripPanel.Rows[0].Controls.Length - 1];
            // Example: an anchor strip at Left 500 with Width 133 gives tWidth 634. The extra
            // pixel places the new strip in the same row instead of wrapping it onto a new row
            // below.
            tWidth = fileStrip.Left + fileStrip.Width + 1; // +1 dla automatycznego nakładania się kontrolek - 
            //musi to być taka wartość, żeby toolstripy nie uciekały na kolejny wiersz pod spodem

            // dodaj do paska
            pprPreview.TopToolStripPanel.Join(tsRozmiarCzcionki, tWidth, 0);
        }

        #endregion


        #region Toolstrip tsPrzerwij

        /// <summary>
        /// Builds the strip with the spinner and the stop button, positioned the same way as the
        /// font strip. It starts hidden and disabled; generation events show it and hide it again.
        /// </summary>
        private void DodajToolStripAnuluj()
        {
            // utworzenie kontrolek

            tsPrzerwij = new ToolStrip();
            loadKolko = new LoadingCircleToolStripMenuItem();
            btnPrzerwijGenerowanie = new ToolStripButton();

            // 
            // tsPrzerwij
            // 
            this.tsPrzerwij.Items.AddRange(new ToolStripItem[]
                                               {
                                                   this.loadKolko, 
                                                   this.btnPrzerwijGenerowanie
                                               });
            this.tsPrzerwij.Name = "tsPrzerwij";
            // Made visible in repReport_StartReport and hidden in repReport_EndReport, so it is
            // visible only while a document is being generated.
            this.tsPrzerwij.Visible = false;
            this.tsPrzerwij.TabIndex = 101;
            // 
            // loadKolko
            // 
            this.loadKolko.BackColor = System.Drawing.Color.Transparent;
            this.loadKolko.LoadingCircleControl.AccessibleName = "loadKolko";
            // The spinner animates only between the StartReport and EndReport events.
            this.loadKolko.LoadingCircleControl.Active = false;
            this.loadKolko.LoadingCircleControl.BackColor = System.Drawing.Color.Transparent;
            this.loadKolko.LoadingCircleControl.Color = System.Drawing.Color.DarkOrange;
            this.loadKolko.LoadingCircleControl.InnerCircleRadius = 6;
            this.loadKolko.LoadingCircleControl.Location = new System.Drawing.Point(668, 1);
            this.loadKolko.LoadingCircleControl.Name = "loadKolko";
            this.loadKolko.LoadingCircleControl.NumberSpoke = 32;
            this.loadKolko.LoadingCircleControl.OuterCircleRadius = 7;
            this.loadKolko.LoadingCircleControl.RotationSpeed = 20;
            this.loadKolko.LoadingCircleControl.Size = new System.Drawing.Size(22, 22);
            this.loadKolko.LoadingCircleControl.SpokeThickness = 4;
            this.loadKolko.LoadingCircleControl.TabIndex = 0;
            this.loadKolko.LoadingCircleControl.Text = "Generowanie wydruku...";
            this.loadKolko.Name = "loadKolko";
            this.loadKolko.Size = new System.Drawing.Size(22, 22);
            this.loadKolko.Text = "Generowanie wydruku...";
            // 
            // btnPrzerwijGenerowanie
            // 
            this.btnPrzerwijGenerowanie.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
            this.btnPrzerwijGenerowanie.Image = global::Wydruki.Properties.Resources.button_Anuluj;
            this.btnPrzerwijGenerowanie.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnPrzerwijGenerowanie.Name = "btnPrzerwijGenerowanie";
            this.btnPrzerwijGenerowanie.Text = "Przerwij";
            // FrmWydruk_FormClosing asks for confirmation only while this button is both enabled
            // and visible, which is the generation window.
            this.btnPrzerwijGenerowanie.Enabled = false;
            this.btnPrzerwijGenerowanie.ToolTipText = "Przerwij generowanie wydruku";
            this.btnPrzerwijGenerowanie.Click += new System.EventHandler(btnPrzerwijGenerowanie_Click);


            //obliczanie szerokości
            int tWidth = 0;

            // Same anchoring rule as in DodajToolStripRozmiarCzcionki. This method runs after that
            // one, so row 0 already includes the font strip when this lookup happens.
            ToolStrip fileStrip //control wykorzystywany podczas automatycznego obliczania szerokości skalowania modelu
                = (ToolStrip)pprPreview.TopToolStripPanel.Rows[0].Controls[pprPreview.TopToolStripPanel.Rows[0].Controls.Length - 1];
            tWidth = fileStrip.Left + fileStrip.Width + 1; // +1 dla automatycznego nakładania się kontrolek - 
            //musi to być taka wartość, żeby toolstripy nie uciekały na kolejny wiersz pod spodem

            // dodaj do paska
            pprPreview.TopToolStripPanel.Join(tsPrzerwij, tWidth, 0);
        }

        #endregion

        /// <summary>
        /// Podmienia eventhandler zapisu raportu na PDF w przycisku zapisu.
        /// </summary>
        void ZmienZachowaniePrzyciskuZapisz()
        {
            // The preview's Save button exposes no public way to replace its handler. This code
            // reaches into WinForms internals by reflection: the non-public Events list of
            // ToolStripItem, the list's Find method keyed by the static EventClick object, and the
            // entry's private handler field.
            try
            {
                //wyciągnij obiekt eventhandlera z ToolStripItem.Event i podmień go na ten, który zapisuje do PDF
                var btnFileSave =
                    ((ToolStrip)pprPreview.TopToolStripPanel.Rows[0].Controls.Cast<Control>().FirstOrDefault(c => c.Name == "fileStrip"))
                    .Items.Cast<ToolStripItem>().FirstOrDefault(i => i.Name == "btnFileSave");
                var tsiType = typeof(ToolStripItem);
                var eventsProperty = tsiType.GetProperty("Events", BindingFlags.Instance | BindingFlags.NonPublic);
                var findMethod = typeof(EventHandlerList).GetMethod("Find", BindingFlags.Instance | BindingFlags.NonPublic);
                object EventClick = tsiType.GetField("EventClick", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
                var events = (EventHandlerList)eventsProperty.GetValue(btnFileSave, null);
                var eventHandler = findMethod.Invoke(events, new[] { EventClick });
                if (eventHandler != null)
                {
                    var eventHandlerType = eventHandler.GetType();
                    FieldInfo handlerField = eventHandlerType.GetField("handler", BindingFlags.NonPublic | BindingFlags.Instance);
                    Delegate eventHandlerDelegate = (Delegate)handlerField.GetValue(eventHandler);

                    // Drops the first delegate in the invocation list, which is the first handler
                    // registered for the click. Example: list [first, X] becomes [X]. If the list
                    // held only one delegate, the result is null.
                    eventHandlerDelegate = Delegate.Remove(eventHandlerDelegate, eventHandlerDelegate.GetInvocationList().First());

                    //dodaj ten, który zapisuje do PDF
                    handlerField.SetValue(eventHandler, new EventHandler(btnZapisz_Click) + (EventHandler)eventHandlerDelegate);
                }
            }
            catch
            {
                //co, jak się nie uda? trudno
            }
        }

        #region GetFilter

        /// <summary>
        /// Generuje ciąg opisujący filtr bindingsource-a, na podstawie przekazanej tablicy translacji.
        /// </summary>
        /// <param name="bds">BindingSource, którego filtr będzie analizowany.</param>
        /// <param name="tablicaTranslacji">Tablica translacji symboli bindingsource-a na nazwy lokalne.</param>
        /// <returns></returns>
        private string GetFilterString(BindingSource bds, Dictionary<string, string> tablicaTranslacji)
        {
            // With no filter, or with footer filter info switched off, the method returns an empty
            // string and leaves fa as it was (null on the first run). FillFilterTable is then
            // skipped.
            if (bds.Filter == null || bds.Filter == "" || !this.PokazInformacjeOFiltrzeWStopce)
            {
                return "";
            }
            // Uppercases the whole expression, values included, and removes brackets. Example:
            // "[Nazwa] = 'abc'" becomes "NAZWA = 'ABC'". The translation table keys are therefore
            // matched against uppercase column names.
            string teksFiltru = bds.Filter.ToUpper().Replace("[", "").Replace("]", "");
            // Create a new parser with a specific filter expression as input
            FilterAnalyzerImplemented fa = new FilterAnalyzerImplemented(tablicaTranslacji, DajTekst);

            FilterParser parser = new FilterParser(
                                   new StringReader(teksFiltru), fa);

            parser.Parse(); //Parsowanie, na wyjściu zmienna string result

            // Kept in a field because FillFilterTable and repReport_StartReport read the
            // per-column values later.
            this.fa = fa;

            return fa.Result;
        }
        /// <summary>
        /// Wypełnia tabelę informacji o filtrze, tabelą przekazaną do funkcji.
        /// </summary>
        /// <param name="repFiltr">Tabela, która może być wyświetlona na wydruku informacji o filtrze.</param>
        /// <returns>
        /// Wartość true - filtr na raporcie istnieje i tabela może być wyświetlona. Wartość false - brak filtra.
        /// </returns>
        private bool FillFilterTable(C1Report repFiltr, params string[] kolumnyFiltra)
        {
            // For each requested column, the values the analyzer found are joined with ", " and
            // written into the repFiltr field of the same name. Example: values ["A", "B"] give
            // "A, B". Returns true as soon as at least one column got non-empty text. A null or
            // empty column list gives false.
            bool istnieje = false;
            List<string> filtr = null;
            string kolumna = "";
            if (kolumnyFiltra != null)
            {
                for (int i = 0; i < kolumnyFiltra.Length; i++)
                {
                    // Reset for each column so the text from one column never carries into the
                    // next.
                    kolumna = "";

                    try
                    {//w nowym pliku wydruku repFiltr może nie mieć zdefiniowane wszystkie pola, stąd zabezpieczenie
                        // A column the analyzer cannot answer for is skipped without touching its
                        // field.
                        filtr = fa.GetFilter(kolumnyFiltra[i]);
                    }
                    catch
                    {
                        continue;
                    }
                    bool czyDodacPrzecinek = false;
                    for (int t = 0; t < filtr.Count; t++)
                    {
                        if (czyDodacPrzecinek)
                            kolumna += ", ";

                        kolumna += filtr[t];
                        czyDodacPrzecinek = true;
                    }

                    try
                    {
                        // Written even when the text is empty, which clears any text left in that
                        // field. A field missing from this repFiltr definition is skipped.
                        repFiltr.Fields[kolumnyFiltra[i]].Text = kolumna;
                    }
                    catch
                    {
                        continue;
                    }


                    if (kolumna != "")
                        istnieje = true;
                }
            }
            return istnieje;
        }
        #endregion

        #region Wlasciwosci

        /// <summary>
        /// Static, so it is shared by every instance. It must be set before the first constructor
        /// call, because GetData and the address and version lookups all go through it.
        /// </summary>
        public static void SetBaza(DostepBd baza)
        {
            Wydruki.Prezentacja.FrmWydruk.baza = baza;
        }
        /// <summary>
        /// True only when the settings dialog returned no language. In that case the form's
        /// components were never created.
        /// </summary>
        public bool Anuluj
        {
            get { return anuluj; }
        }

        public string SyJezyka
        {
            get { return syJezyka; }
        }

        /// <summary>
        /// The designer-built main report, with all subreports attached by the constructor.
        /// </summary>
        public C1Report RaportGlowny
        {
            get { return repReport; }
        }

        /// <summary>
        /// Określa, czy będzie wyświetlane logo firmy.
        /// </summary>
        public bool ParamCzyLogo { get; set; }
        /// <summary>
        /// Określa, czy będzie wyświetlana nazwa pełna firmy na pierwszej stronie.
        /// </summary>
        public bool ParamNazwaPelnaFirmyStr1 { get; set; }
        /// <summary>
        /// Określa, czy będzie wyświetlana nazwa skrócona firmy na pierwszej stronie.
        /// </summary>
        public bool ParamNazwaSkrFirmyStr1 { get; set; }
        /// <summary>
        /// Określa, czy będzie wyświetlany adres firmy na pierwszej stronie.
        /// </summary>
        public bool ParamAdresStr1 { get; set; }
        /// <summary>
        /// Określa, czy będzie wyświetlana nazwa pełna firmy na wszystkich stronach, z wyjątkiem pierwszej strony.
        /// </summary>
        public bool ParamNazwaPelnaFirmyStrN { get; set; }
        /// <summary>
        /// Określa, czy będzie wyświetlana nazwa skrócona firmy na wszystkich stronach, z wyjątkiem pierwszej strony.
        /// </summary>
        public bool ParamNazwaSkrFirmyStrN { get; set; }
        /// <summary>
        /// Określa, czy będzie wyświetlany adres firmy na wszystkich stronach, z wyjątkiem pierwszej strony.
        /// </summary>
        public bool ParamAdresStrN { get; set; }
        /// <summary>
        /// Określa, czy będzie wyświetlany pełny tytuł wydruku na pierwszej stronie.
        /// </summary>
        public bool ParamTytulPelnyStr1 { get; set; }

        /// <summary>
        /// Określa, czy będzie wyświetlany pełny tytuł wydruku na wszystkich stronach, z wyjątkiem pierwszej strony.
        /// </summary>
        public bool ParamTytulPelnyStrN { get; set; }
        /// <summary>
        /// Określa, czy będzie wyświetlany tytuł skrócony wydruku na wszystkich stronach, z wyjątkiem pierwszej strony.
        /// </summary>
        public bool ParamTytulStrStrN { get; set; }
        /// <summary>
        /// Określa, czy będzie wyświetlany raport wyborów na wszystkich stronach, z wyjątkiem pierwszej strony.
        /// </summary>
        public bool ParamRaportWyboruStronaN { get; set; }
        /// <summary>
        /// Określa, czy będzie wyświetlane stronicowanie zawartości wydruku na pierwszej stronie i wszystkich stronach, z wyjątkiem pierwszej strony.
        /// </summary>
        public bool ParamStronicowanieStrona1iN { get; set; }
        /// <summary>
        /// Określa, czy będzie wyświetlana stopka strony na pierwszej stronie i wszystkich stronach, z wyjątkiem pierwszej strony.
        /// </summary>
        public bool ParamStopkaStronyStrona1iN { get; set; }
        /// <summary>
        /// Określa, czy będzie wyświetlany symbol wydruku na pierwszej stronie i wszystkich stronach, z wyjątkiem pierwszej strony.
        /// </summary>
        public bool ParamSymbolWydrukuStrona1iN { get; set; }
        /// <summary>
        /// Określa, czy będzie wyświetlana data wydruku raportu na pierwszej stonie wydruku.
        /// </summary>
        public bool ParamDataWydrukuWydrukuStrona1 { get; set; }
        /// <summary>
        /// Określa, czy będzie wyświetlana legenda z opisem symboli.
        /// </summary>
        public bool ParamDrukLegendy { get; set; }
        /// <summary>
        /// Określa, czy legenda z opisem symboli będzie ukryta na pierwszej stronie wydruku.
        /// </summary>
        public bool ParamDrukLegendyStr1 { get; set; }
        /// <summary>
        /// Określa, czy legenda z opisem symboli będzie ukryta na kolejnych stronach wydruku.
        /// </summary>
        public bool ParamDrukLegendyStrOst { get; set; }
        /// <summary>
        /// Określa, czy będzie wyświetlany opis kolumn tabeli szczegółów wydruku na pierwszej stronie wydruku.
        /// </summary>
        public bool ParamDrukOpisKolumnStr1 { get; set; }

        /// <summary>
        /// Określa, czy będzie wyświetlany opis kolumn tabeli szczegółów wydruku na wszystkich stronach, z wyjątkiem pierwszej strony.
        /// </summary>
        public bool ParamDrukOpisKolumnStrN { get; set; }
        /// <summary>
        /// Określa, czy będzie wyświetlana informacja o numerach kolumn tabeli szczegółów wydruku na pierwszej stronie wydruku.
        /// </summary>

        public bool ParamDrukNumeryKolumnStr1 { get; set; }
        /// <summary>
        /// Określa, czy będzie wyświetlana informacja o numerach kolumn tabeli szczegółów wydruku na wszystkich stronach, z wyjątkiem pierwszej strony.
        /// </summary>
        public bool ParamDrukNumeryKolumnStrN { get; set; }

        /// <summary>
        /// Reads and writes the first row of XWydrukiWykJez, which GetData loads. The title
        /// subreports are bound to that table. With no row loaded, the indexer throws. Changes made
        /// before rendering decide which title lines PoprawWysokoscNagTytulPelnyWydruku collapses.
        /// </summary>
        public string TytulWydruku1
        {
            get { return ds.XWydrukiWykJez[0].Tytul1; }
            set { ds.XWydrukiWykJez[0].Tytul1 = value; }
        }

        public string TytulWydruku2
        {
            get { return ds.XWydrukiWykJez[0].Tytul2; }
            set { ds.XWydrukiWykJez[0].Tytul2 = value; }
        }

        public string TytulWydruku3
        {
            get { return ds.XWydrukiWykJez[0].Tytul3; }
            set { ds.XWydrukiWykJez[0].Tytul3 = value; }
        }

        public string TytulWydruku4
        {
            get { return ds.XWydrukiWykJez[0].Tytul4; }
            set { ds.XWydrukiWykJez[0].Tytul4 = value; }
        }

        public string TytulWydrukuSkrot
        {
            get { return ds.XWydrukiWykJez[0].TytulSkrot; }
            set { ds.XWydrukiWykJez[0].TytulSkrot = value; }
        }

        /// <summary>
        /// These properties read or write the Subreport of named header, footer or main-report
        /// fields, so the caller can swap parts after construction. Data bindings made in the
        /// constructor are not repeated for a new value.
        /// </summary>
        public C1Report repRaportWyborow
        {
            get { return this.RepNaglowek.Fields["repNagRaportWyborow"].Subreport; }
            set { this.RepNaglowek.Fields["repNagRaportWyborow"].Subreport = value; }
        }

        /// <summary>
        /// Changes only the footer copy. The header field repNagLegenda keeps the legend given to
        /// the constructor, so page 1 still shows that one.
        /// </summary>
        public C1Report repLegenda
        {
            get { return this.repStopka.Fields["repLegenda"].Subreport; }
            set { this.repStopka.Fields["repLegenda"].Subreport = value; }
        }

        public C1Report repTabOpisKolumn
        {
            get { return this.RepNaglowek.Fields["repTabOpisKolumn"].Subreport; }
            set { this.RepNaglowek.Fields["repTabOpisKolumn"].Subreport = value; }
        }

        /// <summary>
        /// Returns the field itself, so size or position can be changed. Its Visible flag is reset
        /// by repReport_StartPage on every page.
        /// </summary>
        public Field PoleTabOpisKolumn
        {
            get { return this.RepNaglowek.Fields["repTabOpisKolumn"]; }
        }

        public C1Report repTabNumeryKolumn
        {
            get { return this.RepNaglowek.Fields["repTabNumeryKolumn"].Subreport; }
            set { this.RepNaglowek.Fields["repTabNumeryKolumn"].Subreport = value; }
        }

        public C1Report repDetale
        {
            get { return this.repReport.Fields["repDetale"].Subreport; }
            set { this.repReport.Fields["repDetale"].Subreport = value; }
        }

        /// <summary>
        /// A value set here before generation is overwritten on the first repReport_StartReport,
        /// which puts repFiltrPrzekazany or null into this field.
        /// </summary>
        public C1Report repFiltr
        {
            get { return this.RepNaglowek.Fields["repTabFiltr"].Subreport; }
            set { this.RepNaglowek.Fields["repTabFiltr"].Subreport = value; }
        }

        /// <summary>
        /// Shown on a page only if ParamStopkaStronyStrona1iN is set and this subreport is
        /// non-null.
        /// </summary>
        public C1Report repStopkaStrony
        {
            get { return this.repReport.Fields["repStopkaStrony"].Subreport; }
            set { this.repReport.Fields["repStopkaStrony"].Subreport = value; }
        }

        public FrmWyborUstawien FrmWyb
        {
            get { return frmWyb; }
            set { frmWyb = value; }
        }

        #endregion

        /// <summary>
        /// Wymusza wysokość pola rejestru Stopka na wydruku. Do użycia, jeżeli swobodny rozmiar tego pola powoduje 
        /// duże luki między stopką strony a ostatnim elementem detali na wydruku.
        /// 
        /// Standardowo rejestr wydruku ma wysokość wynosząca 0.5291666666666668, więc wartość wysokość można wykorzystać jako szukaną wysokość
        /// pola rejestru Stopka wydruku.
        /// </summary>
        /// <param name="wysokosc">Wysokosć pola "Stopka" w rejestrze wydruku.</param>

        public void UstawSzacunkowaWysokoscRaportuStopkaStrony(double wysokosc)
        {
            // Moves the fields below the page footer along with it, so the layout keeps its
            // spacing. A difference of zero changes nothing. Only fields whose Top is strictly
            // below the footer's Top are shifted.
            Field stopkaStrony = this.repReport.Fields["repStopkaStrony"];

            double wysokoscStarejStopkiStrony = stopkaStrony.Height;
            // Example: an old height of 1.0 and a wanted height of 0.53 give a difference of
            // -0.47. The footer shrinks, the fields below move up by 0.47, and then the section
            // shrinks by 0.47.
            double roznica = wysokosc - wysokoscStarejStopkiStrony;
            if (roznica > 0)
            {
                // When growing, the section is enlarged before fields move down, and when
                // shrinking, it is reduced after they move up. Either way, no shifted field ever
                // lies below the section's bottom edge.
                this.repReport.Sections[stopkaStrony.Section].Height += roznica;
                stopkaStrony.Height = wysokosc;
                foreach (Field f in this.repReport.Sections[stopkaStrony.Section].Fields)
                {
                    if (f.Top > stopkaStrony.Top)
                    {
                        f.Top += roznica;
                    }
                }
            }
            else if (roznica < 0)
            {
                stopkaStrony.Height = wysokosc;
                foreach (Field f in this.repReport.Sections[stopkaStrony.Section].Fields)
                {
                    if (f.Top > stopkaStrony.Top)
                    {
                        f.Top += roznica;
                    }
                }
                this.repReport.Sections[stopkaStrony.Section].Height += roznica;
            }
        }

        #region baza
        /// <summary>
        /// Clears the tables first so a repeated call does not duplicate rows. It then loads
        /// company data for the current period, the print parameters and options (global or per
        /// operator, as chosen in the dialog), and the texts in the chosen language and in Polish.
        /// </summary>
        private void GetData()
        {
            this.ds.XFirmaCechy.Clear();
            this.ds.XFirmaCechyLogo.Clear();
            this.ds.XWydrukiWykJez.Clear();
            this.ds.XWydrukiPar.Clear();
            this.ds.XJezykiTeksty.Clear();
            this.dsPL.XJezykiTeksty.Clear();
            dsPL.XWydrukiWykJez.Clear();


            // Only active company rows for dictionary symbol sySlow. The parameter size is forced
            // to at least 1, so an empty symbol never gets size 0.
            baza.PolDajDS_DA("select * from XFirmaCechy where OkresO=@0 AND SySlow=@1 AND Aktywny=1", "XFirmaCechy",
                ds, CntrlXOkresy.okresFirmy.okresO, DbType.Int16, 2, sySlow, DbType.String, sySlow.Length == 0 ? 1 : sySlow.Length);
            // Reads SyPodm from the first company row, so at least one active row must exist.
            // Otherwise the indexer throws and the exception leaves the constructor.
            baza.PolDajDS_DA("select * from XFirmaCechyLogo where OkresO=@0 AND SySlow=@1 AND SyPodm=@2", "XFirmaCechyLogo",
                ds, CntrlXOkresy.okresFirmy.okresO, DbType.Int32, 4, sySlow, DbType.String, sySlow.Length == 0 ? 1 : sySlow.Length
                ,ds.XFirmaCechy[0].SyPodm, DbType.String, ds.XFirmaCechy[0].SyPodm.Length == 0 ? 1 : ds.XFirmaCechy[0].SyPodm.Length);

            // Global settings are stored under operator "Instalacja", personal ones under the
            // login. The flag set here tells DajWartoscParametru which key to look up.
            if (frmWyb.ustawieniaGlobalne)
            {
                Podstawy.XWydrukiPar.DajWszystko(ds, "PL", symbolModulu, symbolWydruku, "Instalacja");
                parametryGlobalne = true;

            }
            else
            {
                Podstawy.XWydrukiPar.DajWszystko(ds, "PL", symbolModulu, symbolWydruku, upr.Login);
                parametryGlobalne = false;
            }
            // Options load only when the print defines any. Otherwise XWydrukiParOpcje gets no
            // rows here and opcjeGlobalne stays false.
            if (CzySaOpcjeWydruku())
            {
                if (frmWyb.ustawieniaGlobalneOpc)
                {
                    Podstawy.XWydrukiParOpcje.DajWszystko(ds, "PL", symbolModulu, symbolWydruku, "Instalacja");
                    opcjeGlobalne = true;
                }
                else
                {
                    Podstawy.XWydrukiParOpcje.DajWszystko(ds, "PL", symbolModulu, symbolWydruku, upr.Login);
                    opcjeGlobalne = false;
                }
            }
            // The Polish copies in dsPL are the fallback DajTekst uses when a text is missing or
            // empty in the chosen language.
            Podstawy.XWydrukiWykJez.DajWszystkoSyJezykaSyModuluSyWydruku(ds, syJezyka, symbolModulu, symbolWydruku);
            Podstawy.XJezykiTeksty.DajWszystko(ds, syJezyka, symbolModulu, symbolWydruku);
            Podstawy.XWydrukiWykJez.DajWszystkoSyJezykaSyModuluSyWydruku(dsPL, "PL", symbolModulu, symbolWydruku);
            Podstawy.XJezykiTeksty.DajWszystko(dsPL, "PL", symbolModulu, symbolWydruku);

        }

        public void PokazSlownik()
        {
            // Goes through the class's own ShowDialog, so AnulujException handling applies.
            ShowDialog(this.oknoRodzica);
        }

        public void PokazSlownik(IWin32Window oknoRodzica)
        {
            ShowDialog(oknoRodzica);
        }

        internal bool CzySaOpcjeDlaOperatora()
        {
            return XWydrukiParOpcje.CzySaOpcjeOperatora(upr.Login, "PL", symbolModulu, symbolWydruku);
        }

        internal bool CzySaOpcjeWydruku()
        {
            return XWydrukiParOpcje.CzySaOpcjeWydruku("PL", symbolModulu, symbolWydruku);
        }

        internal bool CzySaParametryDlaOperatora()
        {
            return XWydrukiPar.CzySaParametryOperatora(upr.Login, "PL", symbolModulu, symbolWydruku);
        }

        /// <summary>
        /// Looks up the parameter under the same owner GetData loaded (Instalacja or the login),
        /// always with language "PL". A missing key makes Find return null, and reading TekstParam
        /// then throws. Use the overload with a default when the key may be absent.
        /// </summary>
        public string DajWartoscParametru(string syParam)
        {
            if (parametryGlobalne)
            {
                return
                    ds.XWydrukiPar.FindByOperatorSymbolModuluSymbolWydrukuSyParamSyJezyka("Instalacja",
                        symbolModulu, symbolWydruku, syParam, "PL").TekstParam;
            }
            else
            {
                return ds.XWydrukiPar.FindByOperatorSymbolModuluSymbolWydrukuSyParamSyJezyka(upr.Login, symbolModulu,
                    symbolWydruku, syParam, "PL").TekstParam;
            }
        }

        /// <summary>
        /// Same lookup as above, but a missing row yields domyslnaWartosc instead of an exception.
        /// repReport_StartReport uses this form with "FALSE".
        /// </summary>
        public string DajWartoscParametru(string syParam, string domyslnaWartosc)
        {
            string wartosc = domyslnaWartosc;
            if (parametryGlobalne)
            {
                DSWydruk.XWydrukiParRow row = ds.XWydrukiPar.FindByOperatorSymbolModuluSymbolWydrukuSyParamSyJezyka("Instalacja", symbolModulu, symbolWydruku, syParam, "PL");
                if (row != null)
                {
                    wartosc = row.TekstParam;
                }
            }
            else
            {
                DSWydruk.XWydrukiParRow row = ds.XWydrukiPar.FindByOperatorSymbolModuluSymbolWydrukuSyParamSyJezyka(upr.Login, symbolModulu, symbolWydruku, syParam, "PL");
                if (row != null)
                {
                    wartosc = row.TekstParam;
                }
            }
            return wartosc;
        }

        /// <summary>
        /// Key without language. As with the one-argument DajWartoscParametru, a missing option
        /// throws instead of returning a default.
        /// </summary>
        public string DajWartoscOpcji(string syParam)
        {
            if (opcjeGlobalne)
            {
                return
                    ds.XWydrukiParOpcje.FindByOperatorSymbolModuluSymbolWydrukuSyParam("Instalacja",
                        symbolModulu, symbolWydruku, syParam).TekstParam;
            }
            else
            {
                return
                    ds.XWydrukiParOpcje.FindByOperatorSymbolModuluSymbolWydrukuSyParam(upr.Login, symbolModulu,
                        symbolWydruku, syParam).TekstParam;
            }
        }

        public string DajWartoscOpcji(string syParam, string domyslnaWartosc)
        {
            string wartosc = domyslnaWartosc;
            if (opcjeGlobalne)
            {
                DSWydruk.XWydrukiParOpcjeRow row = ds.XWydrukiParOpcje.FindByOperatorSymbolModuluSymbolWydrukuSyParam("Instalacja", symbolModulu, symbolWydruku, syParam);
                if (row != null)
                {
                    wartosc = row.TekstParam;
                }
            }
            else
            {
                DSWydruk.XWydrukiParOpcjeRow row = ds.XWydrukiParOpcje.FindByOperatorSymbolModuluSymbolWydrukuSyParam(upr.Login, symbolModulu, symbolWydruku, syParam);
                if (row != null)
                {
                    wartosc = row.TekstParam;
                }
            }

            return wartosc;
        }

        /// <summary>
        /// Queries the storage directly instead of the form's dataset, so it works without an
        /// instance. The login's row wins, with the "Instalacja" row as fallback. Text is taken
        /// only from an active row. Example: an inactive login row means the default is returned,
        /// even if an Instalacja row exists.
        /// </summary>
        public static string DajWartoscOpcji(string syParam, string domyslnaWartosc, string symbolModulu, string symbolWydruku, string login)
        {
            string wartosc = domyslnaWartosc;
            if (XWydrukiParOpcje.CzySaOpcjeWydruku("PL", symbolModulu, symbolWydruku))
            {
                XWydrukiParOpcje row = XWydrukiParOpcje.DajObiekt(login, symbolModulu, symbolWydruku, syParam);

                if (row == null)
                {
                    row = XWydrukiParOpcje.DajObiekt("Instalacja", symbolModulu, symbolWydruku, syParam);
                }
                if (row != null)
                {
                    if (row.aktywna)
                    {
                        wartosc = row.tekstParam;
                    }
                    else
                    {
                        wartosc = domyslnaWartosc;
                    }
                }
                else
                {
                    wartosc = domyslnaWartosc;
                }
            }
            return wartosc;
        }

        /// <summary>
        /// Updates or adds a row only in the in-memory XWydrukiParOpcje table; this method itself
        /// writes nothing to the database. A new row gets the same owner as the lookup, the current
        /// language, the value passed in twice, and the login and current time as its last four
        /// arguments.
        /// </summary>
        public void ZapiszWartoscOpcji(string syParam, string wartosc)
        {
            DSWydruk.XWydrukiParOpcjeRow row;
            if (opcjeGlobalne)
            {
                row = ds.XWydrukiParOpcje.FindByOperatorSymbolModuluSymbolWydrukuSyParam("Instalacja", symbolModulu, symbolWydruku, syParam);
                if (row != null)
                {
                    row.TekstParam = wartosc;
                }
                else
                {
                    ds.XWydrukiParOpcje.AddXWydrukiParOpcjeRow("Instalacja", symbolModulu, symbolWydruku, syParam, syJezyka
                        , "", "", "", "", wartosc, wartosc
                        , "", true, "", upr.Login, DateTime.Now, upr.Login, DateTime.Now);
                }
            }
            else
            {
                row = ds.XWydrukiParOpcje.FindByOperatorSymbolModuluSymbolWydrukuSyParam(upr.Login, symbolModulu, symbolWydruku, syParam);
                if (row != null)
                {
                    row.TekstParam = wartosc;
                }
                else
                {
                    ds.XWydrukiParOpcje.AddXWydrukiParOpcjeRow(upr.Login, symbolModulu, symbolWydruku, syParam, syJezyka
                        , "", "", "", "", wartosc, wartosc
                        , "", true, "", upr.Login, DateTime.Now, upr.Login, DateTime.Now);
                }
            }
        }

        /// <summary>
        /// Funkcja udostępniona frmPodglądu, pozwalająca wygodniej uzyskać informację o formie wydruku.
        /// </summary>
        /// <returns>
        /// Obiekt klasy XWydrukiFormaty, reprezentujący obecne ustawienia używane przez FrmWydruk.
        /// </returns>
        public XWydrukiFormaty DajFormatWydruku()
        {
            // Builds the format object from the current language, module, print symbol and the
            // format variant selected in the dialog.
            return Podstawy.XWydrukiFormaty.DajObiekt(this.SyJezyka, symbolModulu, symbolWydruku, frmWyb.KluczFormatWydrukuWariant);
        }

        #endregion

        /// <summary>
        /// Poprawia wysokość nagłówka nazwy pełnej firmy. Jeżeli któreś z pól nagłówka jest puste, zmniejszana jest wysokość nagłówka.
        /// </summary>
        private void PoprawWysokoscNagNazwaPelnaFirmy()
        {
            double zmniejszenieWysokosci = 0;

            if (ds.XFirmaCechy[0].NaFirmy2.Trim() == "")
            {
                var field2 = this.repNagNazwaPelnaFirmy.Fields["Field2"];
                zmniejszenieWysokosci += field2.Height;
                field2.Top = 0;
                field2.Height = 0;
                field2.Visible = false;
            }
            if (ds.XFirmaCechy[0].NaFirmy3.Trim() == "")
            {
                var field3 = this.repNagNazwaPelnaFirmy.Fields["Field3"];
                zmniejszenieWysokosci += field3.Height;
                field3.Top = 0;
                field3.Height = 0;
                field3.Visible = false;
            }
            if (ds.XFirmaCechy[0].NaFirmy4.Trim() == "")
            {
                var field4 = this.repNagNazwaPelnaFirmy.Fields["Field4"];
                zmniejszenieWysokosci += field4.Height;
                field4.Top = 0;
                field4.Height = 0;
                field4.Visible = false;
            }

            this.repNagNazwaPelnaFirmy.Sections[SectionTypeEnum.Header].Height -= zmniejszenieWysokosci;
        }

        /// <summary>
        /// Poprawia wysokość nagłówka pełnego tytułu wydruku. Jeżeli któreś z pól nagłówka jest puste, zmniejszana jest wysokość nagłówka.
        /// </summary>
        private void PoprawWysokoscNagTytulPelnyWydruku()
        {
            double zmniejszenieWysokosci = 0;

            if (this.ds.XWydrukiWykJez[0].Tytul2.Trim() == "")
            {
                var field2 = this.repNagTytulPelnyWydruku.Fields["Field2"];
                zmniejszenieWysokosci += field2.Height;
                field2.Top = 0;
                field2.Height = 0;
                field2.Visible = false;
            }
            if (this.ds.XWydrukiWykJez[0].Tytul3.Trim() == "")
            {
                var field3 = this.repNagTytulPelnyWydruku.Fields["Field3"];
                zmniejszenieWysokosci += field3.Height;
                field3.Top = 0;
                field3.Height = 0;
                field3.Visible = false;
            }
            if (this.ds.XWydrukiWykJez[0].Tytul4.Trim() == "")
            {
                var field4 = this.repNagTytulPelnyWydruku.Fields["Field4"];
                zmniejszenieWysokosci += field4.Height;
                field4.Top = 0;
                field4.Height = 0;
                field4.Visible = false;
            }

            this.repNagTytulPelnyWydruku.Sections[SectionTypeEnum.Header].Height -= zmniejszenieWysokosci;
        }

        #region obslugaEventow


        /// <summary>
        /// The designer caption starts with " - Podgląd wydruku", so a print symbol X01 gives "X01
        /// - Podgląd wydruku".
        /// </summary>
        private void FrmWydruk_Shown(object sender, EventArgs e)
        {
            // ustawienie nagłówka okna
            this.Text = ds.XWydrukiWykJez[0].SymbolWydruku + this.Text;

            // Auto-scaling is created here, after construction, with the callback passed to the
            // constructor.
            autoSkalowanie = new AutomatyczneSkalowanie(repReport, skalowanie, wyborParametrowAutoSkalowania);
            // Hands the report document to the preview control. The StartReport, StartPage,
            // EndSection and EndReport handlers below run while that document is being generated.
            pprPreview.Document = repReport.Document;
        }

        /// <summary>
        /// Closing is questioned only during generation, the window in which the stop button is
        /// enabled and visible. Yes sets repReport.Cancel and lets the form close; No cancels the
        /// close.
        /// </summary>
        private void FrmWydruk_FormClosing(object sender, FormClosingEventArgs e)
        {
            // otwarcie okienka potwierdzenia przerwania wydruku
            
            if (btnPrzerwijGenerowanie.Enabled && btnPrzerwijGenerowanie.Visible)
            {
                if (MessageBox.Show("Przerwać generowanie wydruku?", "Wydruk",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    repReport.Cancel = true;
                }
                else
                {
                    e.Cancel = true;
                }
            }
        }

        private void btnZapisz_Click(object sender, EventArgs e)
        {
            // Always renders as PDF, whatever extension the user types. The dialog only offers
            // .pdf by default.
            if (dlgZapisz.ShowDialog(this) == DialogResult.OK)
            {
                repReport.RenderToFile(dlgZapisz.FileName, FileFormatEnum.PDF);
            }
        }

        private void btnZwiekszCzcionke_Click(object sender, EventArgs e)
        {
            // Scales fonts and vertical sizes by 1.1, subreports included. The document is then
            // reassigned so the preview is generated again.
            Infra.Formy.ParametrySkalowania parametr = new ParametrySkalowania()
            {
                SkalujCzcionke = true,
                SkalujWPionie = true,
                WspolczynnikSkalowania = 1.1,
                SkalowacPodraporty = true
            };

            skalowanie.SkalujRaport(repReport, parametr);
            pprPreview.Document = repReport.Document;
        }

        private void btnPrzerwijGenerowanie_Click(object sender, EventArgs e)
        {
            // On Yes, generation is cancelled and the user is told the printout is incomplete. On
            // No, nothing changes.
            if (MessageBox.Show("Przerwać generowanie wydruku?", "Wydruk",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                repReport.Cancel = true;
                MessageBox.Show(this, "Generowanie wydruku zostało przerwane. Wydruk niekompletny.", "Generowanie wydruku przerwane",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void btnZmniejszCzcionke_Click(object sender, EventArgs e)
        {
            // Same as enlarging, but with a factor of 0.9.
            Infra.Formy.ParametrySkalowania parametr = new ParametrySkalowania()
            {
                SkalujCzcionke = true,
                SkalujWPionie = true,
                WspolczynnikSkalowania = 0.9,
                SkalowacPodraporty = true
            };

            skalowanie.SkalujRaport(repReport, parametr);
            pprPreview.Document = repReport.Document;
        }


        /// <summary>
        /// The inicjalizacjaStartReport flag limits the filter setup to the first run of this
        /// handler. The rest runs on every generation, for example after font scaling.
        /// </summary>
        private void repReport_StartReport(object sender, EventArgs e)
        {
            if (!inicjalizacjaStartReport)
            {
                inicjalizacjaStartReport = true;
                // The footer's filter subreport must define a field named Filtr. The text comes
                // from the bound data's current filter, translated through tablicaTranslacji.
                repStopka.Fields["repDefinicjaFiltra"].Subreport.Fields["Filtr"].Text = GetFilterString(dataSource, tablicaTranslacji);
                // fa is non-null only after GetFilterString has parsed a non-empty filter. When it
                // is non-null and at least one column got text, the filter table is restored and
                // filtr lets repReport_StartPage show it.
                if (fa != null && FillFilterTable(repFiltrPrzekazany, kolumnyFiltra))
                {
                    this.RepNaglowek.Fields["repTabFiltr"].Subreport = this.repFiltrPrzekazany;
                    this.filtr = true;
                }
                else
                {
                    // No filter table. The footer filter subreport is also removed when its text
                    // came out empty.
                    this.RepNaglowek.Fields["repTabFiltr"].Subreport = null;
                    if (string.IsNullOrEmpty(repStopka.Fields["repDefinicjaFiltra"].Subreport.Fields["Filtr"].Text))
                        repStopka.Fields["repDefinicjaFiltra"].Subreport = null;
                    this.filtr = false;
                }
                if (repStopka.Fields["repDefinicjaFiltra"].Subreport != null)
                {
                    // Binds the remaining footer filter subreport to the same BindingSource whose
                    // filter was described.
                    repStopka.Fields["repDefinicjaFiltra"].Subreport.DataSource.Recordset = this.dataSource;
                }
            }
            // End-of-print markers start hidden. repReport_EndSection shows them when the main
            // report's footer section ends.
            repReport.Fields["txtWersja"].Visible = false;
            repReport.Fields["txtKoniecWydruku"].Visible = false;
            repReport.Fields["lnKoniecWydrukuGora"].Visible = false;
            PoprawWysokoscNagTytulPelnyWydruku();

            // Font buttons are disabled and the stop strip is shown for the duration of
            // generation. repReport_EndReport restores both.
            btnZmniejszCzcionke.Enabled = false;
            btnZwiekszCzcionke.Enabled = false;
            btnPrzerwijGenerowanie.Enabled = true;
            tsPrzerwij.Visible = true;

            loadKolko.LoadingCircleControl.Active = true;
            #region odczytaj parametry z rejestru wydruku
            // Each flag is true only for a stored value of "TRUE", in any letter case. A missing
            // parameter counts as "FALSE".
            ParamCzyLogo = DajWartoscParametru("10CzyLogo", "FALSE").ToUpper() == "TRUE" ? true : false;
            ParamNazwaPelnaFirmyStr1 = DajWartoscParametru("20NPStr1", "FALSE").ToUpper() == "TRUE" ? true : false;
            ParamNazwaSkrFirmyStr1 = DajWartoscParametru("30NSStr1", "FALSE").ToUpper() == "TRUE" ? true : false;
            ParamAdresStr1 = DajWartoscParametru("40AdrStr1", "FALSE").ToUpper() == "TRUE" ? true : false;
            ParamNazwaPelnaFirmyStrN = DajWartoscParametru("10NPStrN", "FALSE").ToUpper() == "TRUE" ? true : false;
            ParamNazwaSkrFirmyStrN = DajWartoscParametru("20NSStrN", "FALSE").ToUpper() == "TRUE" ? true : false;
            ParamAdresStrN = DajWartoscParametru("30AdrStrN", "FALSE").ToUpper() == "TRUE" ? true : false;
            ParamTytulPelnyStrN = DajWartoscParametru("50TytPelny", "FALSE").ToUpper() == "TRUE" ? true : false;
            ParamTytulStrStrN = DajWartoscParametru("60TytulSkr", "FALSE").ToUpper() == "TRUE" ? true : false;
            ParamDrukLegendy = DajWartoscParametru("10DrLeg", "FALSE").ToUpper() == "TRUE" ? true : false;
            // Inverted: a stored TRUE here means the legend is hidden on page 1, and the same
            // applies to 30LegStrO for later pages. repReport_StartPage treats these properties as
            // "hide" flags.
            ParamDrukLegendyStr1 = DajWartoscParametru("20LegStr1", "FALSE").ToUpper() == "TRUE" ? false : true;
            ParamDrukLegendyStrOst = DajWartoscParametru("30LegStrO", "FALSE").ToUpper() == "TRUE" ? false : true;
            ParamDrukOpisKolumnStrN = DajWartoscParametru("40OpisKol", "FALSE").ToUpper() == "TRUE" ? true : false;
            ParamDrukNumeryKolumnStrN = DajWartoscParametru("70NrKol", "FALSE").ToUpper() == "TRUE" ? true : false;
            #endregion

            // These are fixed on every generation, overriding any value a caller set on the
            // properties.
            ParamTytulPelnyStr1 = true;
            ParamStronicowanieStrona1iN = true;
            ParamRaportWyboruStronaN = false;
            ParamStopkaStronyStrona1iN = true;
            ParamSymbolWydrukuStrona1iN = true;
            ParamDataWydrukuWydrukuStrona1 = true;
            ParamDrukOpisKolumnStr1 = true;
            ParamDrukNumeryKolumnStr1 = true;



        }


        #region repNaglowek (pierwsza strona)

        private void RepNaglowek_StartReport(object sender, EventArgs e)
        {
            // Fills the operator field in the header from the permissions object passed to the
            // constructor.
            this.RepNaglowek.Fields["fldOperator"].Text = upr.Opis;

        }

        private void repNagAdresFirmy_StartReport(object sender, EventArgs e)
        {
            // Builds a single address line from the first company row. An unknown town becomes "".
            // An unknown village or country becomes null, which is passed on to Strings.DajAdres.
            DSWydruk.XFirmaCechyRow firmaCechyRow;
            string miasto, wies, kod, ulica, domNr, lokalNr, sySlowKraj, kraj;


            firmaCechyRow = ds.XFirmaCechy[0];
            miasto = DajNazweMiasta(firmaCechyRow.IdMiejscowosc, "");
            wies = DajNazweMiasta(firmaCechyRow.IdPocztaMiejsc, null);
            kod = firmaCechyRow.KodPoczt;
            ulica = firmaCechyRow.Ulica;
            domNr = firmaCechyRow.NrDomu;
            lokalNr = firmaCechyRow.NrLokalu;
            sySlowKraj = firmaCechyRow.SyKraj;
            kraj = DajNazwePanstwa(firmaCechyRow.SyKraj, null);
            string str = Strings.DajAdres(miasto, wies, kod, ulica, domNr, lokalNr, sySlowKraj, kraj);
            this.repNagAdresFirmy.Fields["fldMiejscowoscUlica"].Text = str;
        }

        #endregion


        #region repStopka

        private void repStopka_StartReport(object sender, EventArgs e)
        {
            // Once the footer subreport starts, column descriptions and numbers are switched off
            // for later pages, overriding the 40OpisKol and 70NrKol values read in
            // repReport_StartReport.
            this.ParamDrukOpisKolumnStrN = false;
            this.ParamDrukNumeryKolumnStrN = false;
        }

        #endregion

        /// <summary>
        /// Runs before each page. Page 1 and other pages use separate flag sets. Every part's
        /// Visible is set explicitly on every page, so no setting is left over from the previous
        /// page except where a branch leaves a field alone.
        /// </summary>
        private void repReport_StartPage(object sender, ReportEventArgs e)
        {
            // strona pierwsza
            // PANEL 1
            if (e.Page == 1)
            {
                if (ParamCzyLogo)
                    this.RepNaglowek.Fields["repNaglogo"].Visible = true;
                else
                    this.RepNaglowek.Fields["repNaglogo"].Visible = false;
                if (ParamNazwaPelnaFirmyStr1)
                    this.RepNaglowek.Fields["repNagNazwaPelnaFirmy"].Visible = true;
                else
                    this.RepNaglowek.Fields["repNagNazwaPelnaFirmy"].Visible = false;
                if (ParamNazwaSkrFirmyStr1)
                    this.RepNaglowek.Fields["repNagNazwaSkrocona"].Visible = true;
                else
                    this.RepNaglowek.Fields["repNagNazwaSkrocona"].Visible = false;
                if (ParamAdresStr1)
                    this.RepNaglowek.Fields["repNagAdresFirmy"].Visible = true;
                else
                    this.RepNaglowek.Fields["repNagAdresFirmy"].Visible = false;
                if (ParamTytulPelnyStr1)
                    this.RepNaglowek.Fields["repNagTytulPelnyWydruku"].Visible = true;
                else
                    this.RepNaglowek.Fields["repNagTytulPelnyWydruku"].Visible = false;
                // The short title never appears on page 1; the full title is used there instead.
                this.RepNaglowek.Fields["repNagTytulSkroconyWydruku"].Visible = false;
                if (ParamDataWydrukuWydrukuStrona1)
                    this.RepNaglowek.Fields["repDataCzas"].Visible = true;
                else
                    this.RepNaglowek.Fields["repDataCzas"].Visible = false;
                if (ParamSymbolWydrukuStrona1iN)
                {
                    this.RepNaglowek.Fields["fldSymbolWydruku"].Visible = true;
                    this.RepNaglowek.Fields["fldOperator"].Visible = true;
                }
                else
                {
                    this.RepNaglowek.Fields["fldSymbolWydruku"].Visible = false;
                    this.RepNaglowek.Fields["fldOperator"].Visible = false;
                }
            }
            else // inne strony niż pierwsza
            {
                // Logo and print date appear only on page 1.
                this.RepNaglowek.Fields["repNaglogo"].Visible = false;

                if (ParamNazwaPelnaFirmyStrN)
                    this.RepNaglowek.Fields["repNagNazwaPelnaFirmy"].Visible = true;
                else
                    this.RepNaglowek.Fields["repNagNazwaPelnaFirmy"].Visible = false;
                if (ParamNazwaSkrFirmyStrN)
                    this.RepNaglowek.Fields["repNagNazwaSkrocona"].Visible = true;
                else
                    this.RepNaglowek.Fields["repNagNazwaSkrocona"].Visible = false;
                if (ParamAdresStrN)
                    this.RepNaglowek.Fields["repNagAdresFirmy"].Visible = true;
                else
                    this.RepNaglowek.Fields["repNagAdresFirmy"].Visible = false;
                if (ParamTytulPelnyStrN)
                    this.RepNaglowek.Fields["repNagTytulPelnyWydruku"].Visible = true;
                else
                    this.RepNaglowek.Fields["repNagTytulPelnyWydruku"].Visible = false;
                if (ParamTytulStrStrN)
                    this.RepNaglowek.Fields["repNagTytulSkroconyWydruku"].Visible = true;
                else
                    this.RepNaglowek.Fields["repNagTytulSkroconyWydruku"].Visible = false;
                this.RepNaglowek.Fields["repDataCzas"].Visible = false;
                if (ParamSymbolWydrukuStrona1iN)
                {
                    this.RepNaglowek.Fields["fldSymbolWydruku"].Visible = true;
                    this.RepNaglowek.Fields["fldOperator"].Visible = true;
                }
                else
                {
                    this.RepNaglowek.Fields["fldSymbolWydruku"].Visible = false;
                    this.RepNaglowek.Fields["fldOperator"].Visible = false;
                }
            }
            // The selection report shows on page 1 whenever one was supplied. On later pages it
            // also needs ParamRaportWyboruStronaN, which repReport_StartReport sets to false.
            if (e.Page == 1)
            {
                if (this.RepNaglowek.Fields["repNagRaportWyborow"].Subreport == null)
                {
                    this.RepNaglowek.Fields["repNagRaportWyborow"].Visible = false;
                }
                else
                {
                    this.RepNaglowek.Fields["repNagRaportWyborow"].Visible = true;
                }
            }
            else if (ParamRaportWyboruStronaN
                && this.RepNaglowek.Fields["repNagRaportWyborow"].Subreport != null)
            {
                this.RepNaglowek.Fields["repNagRaportWyborow"].Visible = true;
            }
            else
            {
                this.RepNaglowek.Fields["repNagRaportWyborow"].Visible = false;
            }
            // Page 1 controls the header copy of the legend, later pages the footer copy. The Str1
            // and StrOst flags mean "hide". Any exception while checking simply hides the legend.
            if (e.Page == 1)
            {
                try
                {
                    if (ParamDrukLegendy)
                    {
                        if (ParamDrukLegendyStr1 || this.RepNaglowek.Fields["repNagLegenda"].Subreport == null)
                        {
                            this.RepNaglowek.Fields["repNagLegenda"].Visible = false;
                        }
                        else
                        {
                            this.RepNaglowek.Fields["repNagLegenda"].Visible = true;
                        }
                    }
                    else
                    {
                        this.RepNaglowek.Fields["repNagLegenda"].Visible = false;
                    }

                }
                catch
                {
                    this.RepNaglowek.Fields["repNagLegenda"].Visible = false;
                }
            }
            else
            {
                try
                {
                    if (ParamDrukLegendy)
                    {

                        if (ParamDrukLegendyStrOst || this.repStopka.Fields["repLegenda"].Subreport == null)
                        {
                            this.repStopka.Fields["repLegenda"].Visible = false;
                        }
                        else
                        {
                            this.repStopka.Fields["repLegenda"].Visible = true;
                        }
                    }
                    else
                    {
                        this.repStopka.Fields["repLegenda"].Visible = false;
                    }
                }
                catch
                {
                    this.repStopka.Fields["repLegenda"].Visible = false;
                }
            }
            // Column descriptions and column numbers follow the same pattern: a page-1 flag, and a
            // page-N flag that the footer's StartReport may turn off.
            if (e.Page == 1)
            {
                if (ParamDrukOpisKolumnStr1)
                {
                    this.RepNaglowek.Fields["repTabOpisKolumn"].Visible = true;
                }
                else
                {
                    this.RepNaglowek.Fields["repTabOpisKolumn"].Visible = false;
                }
            }
            else if (ParamDrukOpisKolumnStrN)
            {
                this.RepNaglowek.Fields["repTabOpisKolumn"].Visible = true;
            }
            else
            {
                this.RepNaglowek.Fields["repTabOpisKolumn"].Visible = false;
            }
            if (e.Page == 1)
            {
                if (ParamDrukNumeryKolumnStr1)
                {
                    this.RepNaglowek.Fields["repTabNumeryKolumn"].Visible = true;
                }
                else
                {
                    this.RepNaglowek.Fields["repTabNumeryKolumn"].Visible = false;
                }
            }
            else if (ParamDrukNumeryKolumnStrN)
            {
                this.RepNaglowek.Fields["repTabNumeryKolumn"].Visible = true;
            }
            else
            {
                this.RepNaglowek.Fields["repTabNumeryKolumn"].Visible = false;
            }
            // Set once in repReport_StartReport from the result of FillFilterTable.
            if (this.filtr)
            {
                this.RepNaglowek.Fields["repTabFiltr"].Visible = true;
            }
            else
            {
                this.RepNaglowek.Fields["repTabFiltr"].Visible = false;
            }


            // tłumaczenie tekstu
            Tlumacz(repReport);


            if (ParamStronicowanieStrona1iN)
                this.repReport.Fields["PageNum"].Visible = true;
            else
                this.repReport.Fields["PageNum"].Visible = false;
            // The page footer is shown only when enabled and actually supplied.
            if (ParamStopkaStronyStrona1iN && this.repReport.Fields["repStopkaStrony"].Subreport != null)
            {
                this.repReport.Fields["repStopkaStrony"].Visible = true;
            }
            else
            {
                this.repReport.Fields["repStopkaStrony"].Visible = false;
            }


        }

        private void repReport_EndReport(object sender, EventArgs e)
        {
            // Reverses everything repReport_StartReport changed in the toolbar, whether generation
            // ended normally or was cancelled.
            btnZmniejszCzcionke.Enabled = true;
            btnZwiekszCzcionke.Enabled = true;
            btnPrzerwijGenerowanie.Enabled = false;
            tsPrzerwij.Visible = false;
            loadKolko.LoadingCircleControl.Active = false;
        }

        private void repReport_EndSection(object sender, ReportEventArgs e)
        {
            // Acts only when the main report's footer section ends, and reads the database version
            // each time.
            if (e.Section == SectionTypeEnum.Footer)
            {
                AnalizaBazySql analizator = new AnalizaBazySql(baza);

                int major = 0;
                int minor = 0;

                analizator.DajWersjeDb(ref major, ref minor);
                Field txtWersja = repReport.Fields["txtWersja"];
                // The Tag marks that the version was already appended, so regenerating the report
                // does not append it again. Example: text T with version 3.12 becomes "T 3,12".
                if (txtWersja.Tag == null)
                {
                    txtWersja.Text += " " + major + "," + minor;
                    txtWersja.Tag = true;
                }
                this.repReport.Fields["txtWersja"].Visible = true;
                this.repReport.Fields["txtKoniecWydruku"].Visible = true;
                this.repReport.Fields["lnKoniecWydrukuGora"].Visible = true;
            }
        }

        #endregion

        #region tlumaczenie
        /// <summary>
        /// Looks the text up in the chosen language first. It falls back to Polish when that lookup
        /// fails or returns an empty string, and returns "BŁĄD" when Polish fails too.
        /// </summary>
        public string DajTekst(int lpTekstu)
        {
            string tekst = "";
            // The number must fit in Int16. Example: 40000 fails Int16.Parse, both lookups are
            // caught, and the result is "BŁĄD".
            try { tekst = ds.XJezykiTeksty.FindBySyJezykaSymbolModuluLpTekstu(syJezyka, symbolModulu, Int16.Parse(lpTekstu.ToString())).Tekst250; }
            catch { }
            if (tekst == "")
            {
                try { tekst = dsPL.XJezykiTeksty.FindBySyJezykaSymbolModuluLpTekstu("PL", symbolModulu, Int16.Parse(lpTekstu.ToString())).Tekst250; }
                catch { tekst = "BŁĄD"; }
            }
            return tekst;
        }

        /// <summary>
        /// Replaces every {n} in each field's text with DajTekst(n). Example: "{12}: x" becomes
        /// DajTekst(12) + ": x". It then recurses into visible subreports only, so hidden ones are
        /// translated on a later call when they become visible.
        /// </summary>
        public void Tlumacz(C1Report report)
        {
            foreach (Field f in report.Fields)
            {
                if (f.Text != null)
                    try
                    {
                        // Loops until no '{' remains. A brace with no closing '}' or a non-numeric
                        // number throws; the catch then stops work on this field, leaving its
                        // remaining placeholders as they are.
                        while (f.Text.IndexOf("{") >= 0)
                        {
                            int lp = 0;
                            int koniec = 0;
                            int start = f.Text.IndexOf("{");
                            if (start >= 0)
                            {
                                koniec = f.Text.IndexOf("}", start);
                                lp = int.Parse(f.Text.Substring(start + 1, koniec - start - 1));
                                string fragmentTekstu = f.Text.Substring(start, koniec - start + 1);
                                string nowyFragmentTekstu = DajTekst(lp);

                                // Replace swaps every occurrence of the same placeholder at once,
                                // so a number repeated in one text is looked up only once.
                                f.Text = f.Text.Replace(fragmentTekstu, nowyFragmentTekstu);
                            }
                        }
                    }
                    catch
                    {

                    }
            }
            foreach (Field f in report.Fields)
            {
                try
                {
                    if (f.Visible && f.Subreport != null)
                    {
                        Tlumacz(f.Subreport);
                    }
                }
                catch
                {
                }
            }
        }
        #endregion

        /// <summary>
        /// Shared across all instances and set through SetBaza.
        /// </summary>
        private static DostepBd baza;
        private Uprawnienia upr;
        /// <summary>
        /// Set only when the settings dialog returns an empty language code.
        /// </summary>
        private bool anuluj;
        /// <summary>
        /// Decided once per form in repReport_StartReport and read on every page by
        /// repReport_StartPage.
        /// </summary>
        private bool filtr;
        private bool inicjalizacjaStartReport;
        private BindingSource dataSource;
        private Dictionary<string, string> tablicaTranslacji;
        private string[] kolumnyFiltra;
        /// <summary>
        /// Keeps the caller's filter report, because the repTabFiltr field may be set to null and
        /// its original value would otherwise be lost.
        /// </summary>
        private C1Report repFiltrPrzekazany;
        private FrmWyborUstawien frmWyb;
        /// <summary>
        /// Set by GetData. They tell the lookups whether rows belong to "Instalacja" or to the
        /// operator's login.
        /// </summary>
        private bool opcjeGlobalne;
        private bool parametryGlobalne;
        /// <summary>
        /// Null until GetFilterString parses a non-empty filter.
        /// </summary>
        private FilterAnalyzerImplemented fa;
        private ISkalowanieRaportow skalowanie;
        private AutomatyczneSkalowanie autoSkalowanie;
        private WyborParametrowCallback wyborParametrowAutoSkalowania;
        private IWin32Window oknoRodzica;
        private ToolStrip tsRozmiarCzcionki;
        private ToolStripButton btnZmniejszCzcionke;
        private ToolStripButton btnZwiekszCzcionke;
        private ToolStrip tsPrzerwij;
        private ToolStripButton btnPrzerwijGenerowanie;
        private LoadingCircleToolStripMenuItem loadKolko;

        /// <summary>
        /// Dictionary symbol used in both company queries in GetData.
        /// </summary>
        private string sySlow = "XFC";
        /// <summary>
        /// Defaults to Polish, but the constructor always overwrites it with the language chosen in
        /// the dialog before GetData runs.
        /// </summary>
        private string syJezyka = "PL";
        private string symbolModulu = "";
        private string symbolWydruku = "";    
    }
}
