/*
 * Shows the printout list of one module in a grid and lets the user inspect, translate, set
 * parameters for and print the entries. The constructor loads dsWykaz through cntrl.GetData. From
 * there bdsMain feeds dgMain, the navigator and the status bar, and its filter follows the "only
 * translatable" checkbox. Printing the whole list takes a separate path: dsWydruk and
 * dsWersjeWydruk are refilled, bound to repDetale and its subreports, and shown through frmWydruk.
 * While the report runs, the section and subreport handlers all read the current row of bdsWydruk,
 * and repDetale_EndSection moves it forward one row after each detail section, so these handlers
 * depend on that order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using Infra;
using Infra.GarmeTor;
using Infra.Formy;
using Infra.Standardy;
using Infra.Wydruki;

namespace Wydruki.Wykaz
{
    public partial class FrmWykazWydrukow : Form
    {
        /// <summary>
        /// Data source for the grid; SetData hands it dsWykaz and modul to fill.
        /// </summary>
        private CntrlWykazWydrukow cntrl;
        /// <summary>
        /// Permission checks and user display names come from this object. The same instance is
        /// also passed on to every dialog and print opened here.
        /// </summary>
        private Infra.Bezpieczenstwo.Uprawnienia upr;
        /// <summary>
        /// Cell note managers for the Opis and TytulSkrot columns. They are first created in
        /// FrmWykazWydrukow_Shown and rebuilt after each refresh so they work over the reloaded
        /// data.
        /// </summary>
        private CellNoteManager cmgrOpis;
        private CellNoteManager cmgrTytul;
        /// <summary>
        /// Assigned only by the "Wykaz wydruków" print command. The report handlers read its option
        /// values and texts, so they rely on that command having run.
        /// </summary>
        private Wydruki.Prezentacja.FrmWydruk frmWydruk;

        /// <summary>
        /// Module symbol that scopes which printouts cntrl.GetData loads.
        /// </summary>
        string modul = "";
        /// <summary>
        /// Cache of embedded bitmaps keyed by manifest resource name. Each bitmap is loaded once
        /// and then kept for the life of the form.
        /// </summary>
        private Dictionary<string, Bitmap> ikony = new Dictionary<string, Bitmap>();

        /// <summary>
        /// cntrl and modul are assigned before SetData, which needs both. The button states set
        /// here are recomputed later by bdsMain_CurrentChanged for each row.
        /// </summary>
        internal FrmWykazWydrukow(CntrlWykazWydrukow cntrl, Infra.Bezpieczenstwo.Uprawnienia upr, string tytul, string modul)
        {
            InitializeComponent();
            this.upr = upr;
            this.cntrl = cntrl;
            this.modul = modul;
            infraFormExtender1.ExtendForm();
            SetData();
            this.Text = tytul;
            btnParametry.Enabled = upr.CzyUprawniony("XX", "SLOW", "WYDRUKI", "PARAMETRY");
            btnTlumacz.Enabled = upr.CzyUprawniony("XX", "SLOW", "WYDRUKI", "TLUMACZ");

            // These handlers fill the title, versions and description subreports for the row being
            // printed. The list print command attaches them again after it reloads the report
            // definitions.
            repDetale.Fields["RepTytulPelny"].Subreport.StartReport += new EventHandler(SubreportTytulPelny_StartReport);
            repDetale.Fields["RepWersje"].Subreport.StartReport += new EventHandler(SubreportWersje_StartReport);
            repDetale.Fields["RepOpis"].Subreport.StartReport += new EventHandler(SubreportOpis_StartReport);
            repRaportWyboru.StartReport += new EventHandler(repRaportWyboru_StartReport);
        }

        /// <summary>
        /// Sets the report's period line. It joins translated text number 10 from frmWydruk with
        /// the company period dates, for example "&lt;text&gt; 01.01.2024 - 31.12.2024" in short
        /// date format.
        /// </summary>
        private void repRaportWyboru_StartReport(object sender, EventArgs e)
        {
            repRaportWyboru.Fields["OkresO"].Text = frmWydruk.DajTekst(10) + " " + CntrlXOkresy.okresFirmy.dataOd.ToShortDateString() +
                " - " + CntrlXOkresy.okresFirmy.dataDo.ToShortDateString();
        }

        /// <summary>
        /// Copies the description of the current bdsWydruk row into the description subreport. That
        /// row is the one repDetale is printing, because EndSection advances the position.
        /// </summary>
        private void SubreportOpis_StartReport(object sender, EventArgs e)
        {
            DSWydrukWykaz.XWydrukiWykJezRow wyr = (DSWydrukWykaz.XWydrukiWykJezRow)((DataRowView)bdsWydruk.Current).Row;
            repDetale.Fields["RepOpis"].Subreport.Fields["Opis512"].Text = wyr.Opis512;
        }

        /// <summary>
        /// Narrows bdsWersjeWydruk, the record source of the versions subreport, to the versions of
        /// the row being printed. It matches the row on both module and printout symbol.
        /// </summary>
        private void SubreportWersje_StartReport(object sender, EventArgs e)
        {          
            DSWydrukWykaz.XWydrukiWykJezRow wyr = (DSWydrukWykaz.XWydrukiWykJezRow)((DataRowView)bdsWydruk.Current).Row;
            bdsWersjeWydruk.Filter = "SymbolModulu='" + wyr.SymbolModulu + "' AND SymbolWydruku='" + wyr.SymbolWydruku + "'";
        }

        /// <summary>
        /// Subreport field visibility and header height carry over from one printed row to the
        /// next. Hidden title lines are first restored, with their height added back, and then
        /// trailing empty lines are hidden again from Tytul4 downward.
        /// </summary>
        private void SubreportTytulPelny_StartReport(object sender, EventArgs e)
        {
            DSWydrukWykaz.XWydrukiWykJezRow wyr = (DSWydrukWykaz.XWydrukiWykJezRow)((DataRowView)bdsWydruk.Current).Row;
            repDetale.Fields["RepTytulPelny"].Visible = true;
            repDetale.Fields["RepTytulPelny"].Subreport.Fields["Tytul1"].Text = wyr.Tytul1;
            repDetale.Fields["RepTytulPelny"].Subreport.Fields["Tytul2"].Text = wyr.Tytul2;
            repDetale.Fields["RepTytulPelny"].Subreport.Fields["Tytul3"].Text = wyr.Tytul3;
            repDetale.Fields["RepTytulPelny"].Subreport.Fields["Tytul4"].Text = wyr.Tytul4;
            // Only fields left hidden by an earlier row get their height added back, so the header
            // never grows twice for the same line.
            foreach (string pole in new string[] { "Tytul2", "Tytul3", "Tytul4" })
            {
                if (!repDetale.Fields["RepTytulPelny"].Subreport.Fields[pole].Visible)
                {
                    repDetale.Fields["RepTytulPelny"].Subreport.Sections[C1.Win.C1Report.SectionTypeEnum.Header].Height +=
                        repDetale.Fields["RepTytulPelny"].Subreport.Fields[pole].Height;
                    repDetale.Fields["RepTytulPelny"].Subreport.Fields[pole].Visible = true;
                }
            }
            // Lines are hidden only from the end. For example, with Tytul2="A", Tytul3="" and
            // Tytul4="", the code removes the heights of Tytul4 and Tytul3 and keeps Tytul2. With
            // Tytul3="" and Tytul4="B", nothing is hidden.
            if (wyr.Tytul4 == "")
            {
                repDetale.Fields["RepTytulPelny"].Subreport.Sections[C1.Win.C1Report.SectionTypeEnum.Header].Height -=
                    repDetale.Fields["RepTytulPelny"].Subreport.Fields["Tytul4"].Height;
                repDetale.Fields["RepTytulPelny"].Subreport.Fields["Tytul4"].Visible = false;
                if (wyr.Tytul3 == "")
                {
                    repDetale.Fields["RepTytulPelny"].Subreport.Sections[C1.Win.C1Report.SectionTypeEnum.Header].Height -=
                    repDetale.Fields["RepTytulPelny"].Subreport.Fields["Tytul3"].Height;
                    repDetale.Fields["RepTytulPelny"].Subreport.Fields["Tytul3"].Visible = false;
                    if (wyr.Tytul2 == "")
                    {
                        repDetale.Fields["RepTytulPelny"].Subreport.Sections[C1.Win.C1Report.SectionTypeEnum.Header].Height -=
                        repDetale.Fields["RepTytulPelny"].Subreport.Fields["Tytul2"].Height;
                        repDetale.Fields["RepTytulPelny"].Subreport.Fields["Tytul2"].Visible = false;
                    }
                }
            }
        }

        /// <summary>
        /// Reloads dsWykaz for the current module. It runs from the constructor, from the refresh
        /// button and after a translation dialog closes.
        /// </summary>
        public void SetData()
        {
            cntrl.GetData(dsWykaz, modul);
        }

        /// <summary>
        /// Fills the status bar with the modifier and creator names and timestamps of the selected
        /// row. When the row cannot be printed from the list, it shows the lock label and disables
        /// both buttons. Otherwise it recomputes the buttons from permissions.
        /// </summary>
        void bdsMain_CurrentChanged(object sender, System.EventArgs e)
        {
            try
            {
                lblOpMod.Text = upr.DajOpisUzytkownika(((DSWykazWydrukow.XWydrukiWykJezRow)((DataRowView)bdsMain.Current).Row).Oper);
                lblDCMod.Text = ((DSWykazWydrukow.XWydrukiWykJezRow)((DataRowView)bdsMain.Current).Row).DataCzas.ToString();
                lblOpZal.Text = upr.DajOpisUzytkownika(((DSWykazWydrukow.XWydrukiWykJezRow)((DataRowView)bdsMain.Current).Row).OperZaloz);
                lblDCZal.Text = ((DSWykazWydrukow.XWydrukiWykJezRow)((DataRowView)bdsMain.Current).Row).DataCzasZaloz.ToString();
                // For a printout that cannot be printed from the list, both buttons stay disabled
                // even if the user has the permissions.
                if (!((DSWykazWydrukow.XWydrukiWykJezRow)((DataRowView)bdsMain.Current).Row).CzyWydrukZListy)
                {
                    lblBlokada.Visible = true;
                    btnParametry.Enabled = false;
                    btnTlumacz.Enabled = false;
                }
                else
                {
                    lblBlokada.Visible = false;
                    btnParametry.Enabled = upr.CzyUprawniony("XX", "SLOW", "WYDRUKI", "PARAMETRY");
                    btnTlumacz.Enabled = upr.CzyUprawniony("XX", "SLOW", "WYDRUKI", "TLUMACZ");
                }
            }
            catch { }
        }

        /// <summary>
        /// Returns the cached bitmap for a manifest resource name and loads it from this assembly
        /// only on first request.
        /// </summary>
        Bitmap GetEmbeddedIcon(string strName)
        {
            Bitmap ikona;
            if (!ikony.TryGetValue(strName, out ikona))
            {
                Assembly p_obj_assembly = Assembly.GetExecutingAssembly();
                ikona = new Bitmap(p_obj_assembly.GetManifestResourceStream(strName));
                ikony.Add(strName, ikona);
            }
            return ikona;
        }

        /// <summary>
        /// Custom-draws data cells. Rows of printouts that cannot be printed from the list get the
        /// "Frozen" style in every column except column 0. Three columns show icons instead of
        /// text.
        /// </summary>
        private void dgMain_OwnerDrawCell(object sender, C1.Win.C1FlexGrid.OwnerDrawCellEventArgs e)
        {
            // The two fixed header rows are drawn unchanged.
            if (e.Row < dgMain.Rows.Fixed)
            {
                e.DrawCell();
                return;
            }

            try
            {
                // The row is found with language key "PL" and the row's module and printout
                // symbols. If the lookup fails, the exception is ignored and the default style
                // stays.
                if (!dsWykaz.XWydrukiWykJez.FindBySyJezykaSymbolModuluSymbolWydruku("PL", dgMain[e.Row, "SymbolModulu"].ToString(), dgMain[e.Row, "SymbolWydruku"].ToString()).CzyWydrukZListy && e.Col != 0)
                    e.Style = dgMain.Styles["Frozen"];
            }
            catch { }

            // Columns are chosen by caption, not by index, so renaming a caption in the column
            // layout resource turns off its icon.
            switch (dgMain.Cols[e.Col].Caption)
            {
                case "Wersje":
                    // Shows the versions icon when versions exist and the text "Brak" otherwise.
                    // dgMain_Click uses the same test to decide whether to open the versions
                    // window.
                    if (Wydruki.Podstawy.XWydrukiWersje.CzySaWersje(dgMain[e.Row, "SymbolModulu"].ToString(), dgMain[e.Row, "SymbolWydruku"].ToString()))
                    {
                        e.Image = (Image)GetEmbeddedIcon("Wydruki.Ikony.Wersje.bmp");
                        e.Text = "";
                    }
                    else
                    {
                        e.Text = "Brak";
                    }
                    break;
                case "Opis":
                    {
                        e.Image = (Image)GetEmbeddedIcon("Wydruki.Ikony.Opis.bmp");
                        e.Text = "";
                    }
                    break;
                // Shows an icon when language versions exist and "Brak" when they do not.
                // dgMain_Click only opens FrmTlumaczenia when this test passes.
                case "Tłumaczenia wykonane":
                    if (Wydruki.Podstawy.XWydrukiWykJez.CzySaWersjeJezykowe(dgMain[e.Row, "SymbolModulu"].ToString(), dgMain[e.Row, "SymbolWydruku"].ToString()))
                    {
                        e.Image = (Image)GetEmbeddedIcon("Wydruki.Ikony.WersjeJezykoweSa.bmp");
                        e.Text = "";
                    }
                    else
                    {
                        e.Text = "Brak";
                    }
                    break;
            }
            e.DrawCell();
        }

        /// <summary>
        /// The note managers are built here, after the grid is bound and shown. The call to
        /// bdsMain_CurrentChanged fills the status bar for the row that is current when the form
        /// first appears.
        /// </summary>
        private void FrmWykazWydrukow_Shown(object sender, EventArgs e)
        {
            cmgrOpis = new CellNoteManager((C1.Win.C1FlexGrid.C1FlexGrid)this.dgMain, "Opis512", "Opis");
            cmgrTytul = new CellNoteManager((C1.Win.C1FlexGrid.C1FlexGrid)this.dgMain, "TytulOpis", "TytulSkrot");
            this.bdsMain_CurrentChanged(null, null);  
        }

        /// <summary>
        /// Cell labels appear only while the mouse is over row 0, the first header row.
        /// </summary>
        private void dgMain_MouseHoverCell(object sender, EventArgs e)
        {
            if (dgMain.MouseRow == 0)
            {
                this.dgMain.ShowCellLabels = true;
            }
            else
            {
                this.dgMain.ShowCellLabels = false;
            }
        }

        /// <summary>
        /// Reloads the list and rebuilds the note managers over the new data, then tries to return
        /// to the row index that was selected before. If anything in the block throws, for example
        /// because the list is now shorter, the last row is selected instead.
        /// </summary>
        private void WEStrip_RefreshClick(EventArgs args, object sender)
        {

            try
            {
                int bieżącyWiersz = this.dgMain.Row;
                this.SetData();
                cmgrOpis = new CellNoteManager((C1.Win.C1FlexGrid.C1FlexGrid)this.dgMain, "Opis512", "Opis");
                cmgrTytul = new CellNoteManager((C1.Win.C1FlexGrid.C1FlexGrid)this.dgMain, "TytulOpis", "TytulSkrot");
                this.dgMain.Row = bieżącyWiersz;
            }
            catch
            {
                this.dgMain.Row = this.dgMain.Rows.Count - 1;
            }
        }

        /// <summary>
        /// Opens detail windows for the cell under the mouse, not the grid's current row. The two
        /// checks sit in separate try blocks, so a failure in the versions branch does not stop the
        /// translations branch.
        /// </summary>
        private void dgMain_Click(object sender, EventArgs e)
        { 
            try
            {
                if (dgMain.Cols[dgMain.MouseCol].Caption == "Wersje" && Wydruki.Podstawy.XWydrukiWersje.CzySaWersje(dgMain[dgMain.MouseRow, "SymbolModulu"].ToString(), dgMain[dgMain.MouseRow, "SymbolWydruku"].ToString()))
                {
                    // FrmWersje takes the printout symbol first and the module symbol second, the
                    // reverse of the lookup order used just above.
                    FrmWersje frm = new FrmWersje(dgMain[dgMain.MouseRow, "SymbolWydruku"].ToString(), dgMain[dgMain.MouseRow, "SymbolModulu"].ToString(), cntrl);
                    frm.ShowDialog(this);
                }
            }
            catch { }
            try
            {

                if (dgMain.Cols[dgMain.MouseCol].Caption == "Tłumaczenia wykonane" && Wydruki.Podstawy.XWydrukiWykJez.CzySaWersjeJezykowe(dgMain[dgMain.MouseRow, "SymbolModulu"].ToString(), dgMain[dgMain.MouseRow, "SymbolWydruku"].ToString()))
                {
                    FrmTlumaczenia frm = new FrmTlumaczenia(dgMain[dgMain.MouseRow, "SymbolWydruku"].ToString(), dgMain[dgMain.MouseRow, "SymbolModulu"].ToString(), cntrl);
                    frm.ShowDialog(this);
                }
            }
            catch { }
        }

        /// <summary>
        /// While the grid's own filter is on, the "only translatable" checkbox is disabled, so the
        /// two filters are not switched at the same time.
        /// </summary>
        private void fcbFiltr_CheckedChanged(object sender, EventArgs e)
        {
            if(chkFiltr.Checked)
            {
                this.chkEdytowalne.Enabled = false;
            }
             else
            {
                this.chkEdytowalne.Enabled = true;
            }
        }

        /// <summary>
        /// Filters bdsMain to rows whose CzyTlumacz is true, or clears the filter with an empty
        /// string. Printing the list later copies this filter into bdsWydruk.
        /// </summary>
        private void chkEdytowalne_CheckedChanged(object sender, EventArgs e)
        {
            if (chkEdytowalne.Checked)
                bdsMain.Filter = "CzyTlumacz=True";
            else
                bdsMain.Filter = "";

        }
        /// <summary>
        /// args.Akcja is the index into btnDrukuj.Commands: 0 is "Wybrany wydruk" and 1 is "Wykaz
        /// wydruków".
        /// </summary>
        private void btnDrukuj_CommandClick(object sender, DropDownClickEventArgs args)
        {
            switch (args.Akcja)
            {
                case 0: //Drukuj wybrany wydruk
                    if (bdsMain.Current == null)
                        break;
                    if (!((DSWykazWydrukow.XWydrukiWykJezRow)((DataRowView)bdsMain.Current).Row).CzyWydrukZListy)
                    {
                        OknaDialogowe.AsteriskSzablon("Ten wydruk nie może być drukowany z listy", "Wydruk z listy niedostępny");
                        break;
                    }
                    // The key has dash-separated parts. Four parts, for example
                    // "XX-SLOW-WYDRUKI-DRUKUJ", use the four-argument check. Any other count uses
                    // the first three parts.
                    string[] KluczUprawnienie = ((DSWykazWydrukow.XWydrukiWykJezRow)((DataRowView)bdsMain.Current).Row).KluczUprawnienie.Split('-');
                    if (KluczUprawnienie.Length == 4)
                    {
                        if (!upr.CzyUprawniony(KluczUprawnienie[0], KluczUprawnienie[1], KluczUprawnienie[2], KluczUprawnienie[3]))
                        {
                            OknaDialogowe.AsteriskSzablon("Nie masz uprawnień do tego wydruku", "Brak uprawnień");
                            break;
                        }
                    }
                    else
                    if (!upr.CzyUprawniony(KluczUprawnienie[0], KluczUprawnienie[1], KluczUprawnienie[2]))
                    {
                        OknaDialogowe.AsteriskSzablon("Nie masz uprawnień do tego wydruku", "Brak uprawnień");
                        break;
                    }
                    // Starts the selected printout for language "PL" with the current user's
                    // permissions.
                    Wydruki.Podstawy.XWydrukiWykJez.DajMethodInvoker("PL", ((DSWykazWydrukow.XWydrukiWykJezRow)((DataRowView)bdsMain.Current).Row).SymbolModulu, ((DSWykazWydrukow.XWydrukiWykJezRow)((DataRowView)bdsMain.Current).Row).SymbolWydruku, upr).Start();
                    break;

                case 1: //Drukuj listę wydruków
                    if (!upr.CzyUprawniony("XX", "SLOW", "WYDRUKIWYK", "DRUKUJ"))
                    {
                        OknaDialogowe.AsteriskSzablon("Nie masz uprawnień do tego wydruku", "Brak uprawnień");
                        break;
                    }
                    // Both print datasets are cleared before refilling, so repeated prints do not
                    // collect duplicate rows.
                    this.dsWydruk.XWydrukiWykJez.Clear();
                    this.dsWersjeWydruk.XWydrukiWersje.Clear();
                    
                    // The list is filled from all printouts and all versions, independent of the
                    // module shown in the grid. The filter copied below is the only link to the
                    // grid.
                    Wydruki.Podstawy.XWydrukiWykJez.XWydrukiWykJezWykazWydruk(this.dsWydruk);
                    Wydruki.Podstawy.XWydrukiWersje.DajWszystko(this.dsWersjeWydruk);

                    // Report definitions are reloaded from the form's resources before each print,
                    // so every run starts from the stored layout rather than from field visibility
                    // and heights left by the previous run.
                    ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmWykazWydrukow));
                    this.repDetale.ReportDefinition = resources.GetString("repDetale.ReportDefinition");
                    this.repRaportWyboru.ReportDefinition = resources.GetString("repRaportWyboru.ReportDefinition");
                    this.repOpisKolumn.ReportDefinition = resources.GetString("repOpisKolumn.ReportDefinition");
                    this.repNumeryKolumn.ReportDefinition = resources.GetString("repNumeryKolumn.ReportDefinition");
                    this.repFiltr.ReportDefinition = resources.GetString("repFiltr.ReportDefinition");

                    // The detail report walks bdsWydruk, and the versions subreport reads
                    // bdsWersjeWydruk. That subreport is narrowed per row in
                    // SubreportWersje_StartReport.
                    this.repDetale.DataSource.Recordset = this.bdsWydruk;
                    this.repDetale.Fields["RepWersje"].Subreport.DataSource.Recordset = this.bdsWersjeWydruk;
                    
                    // After the definitions are reloaded, the handlers are attached again to the
                    // subreports and report now in place.
                    this.repDetale.Fields["RepTytulPelny"].Subreport.StartReport += new EventHandler(SubreportTytulPelny_StartReport);
                    this.repDetale.Fields["RepWersje"].Subreport.StartReport += new EventHandler(SubreportWersje_StartReport);
                    this.repDetale.Fields["RepOpis"].Subreport.StartReport += new EventHandler(SubreportOpis_StartReport);
                    this.repRaportWyboru.StartReport += new EventHandler(repRaportWyboru_StartReport);

                    bdsWydruk.Filter = bdsMain.Filter;

                    // Maps upper-case column keys to the Polish captions passed to FrmWydruk, for
                    // example "CZYTLUMACZ" to "Wydruk dostępny do tłumaczenia".
                    Dictionary<string, string> przekształceniaFiltrów = new Dictionary<string, string>();
                    przekształceniaFiltrów.Add("SYMBOLWYDRUKU", "Symbol");
                    przekształceniaFiltrów.Add("OPIS", "Opis");
                    przekształceniaFiltrów.Add("TYTULSKROT", "Tytuł Skrócony");
                    przekształceniaFiltrów.Add("CZYTLUMACZ", "Wydruk dostępny do tłumaczenia");


                    frmWydruk = new Wydruki.Prezentacja.FrmWydruk(this, this.upr, "XAD", "XX-SL-WYDRUKI", this.repRaportWyboru, null, this.repOpisKolumn, this.repNumeryKolumn, this.repDetale,
                        this.repFiltr, this.bdsWydruk, przekształceniaFiltrów, new string[] { "SYMBOLWYDRUKU", "TYTULSKROT", "CZYTLUMACZ" });
                    // The print window is shown only when FrmWydruk was not cancelled during
                    // construction. Any exception while showing it is ignored.
                    if (!frmWydruk.Anuluj)
                    {
                        try
                        {
                            frmWydruk.PokazSlownik();
                        }
                        catch { }
                    }
                    break;
            }
        }

        /// <summary>
        /// Opens the parameter dictionary for the selected printout in language "PL". Any failure,
        /// including having no current row, shows the "parameters not installed" message.
        /// </summary>
        private void btnParametry_Click(object sender, System.EventArgs e)
        {
            try
            {
                Wydruki.Podstawy.CntrlXWydrukiPar c = new Wydruki.Podstawy.CntrlXWydrukiPar(upr,
                ((DSWykazWydrukow.XWydrukiWykJezRow)((DataRowView)bdsMain.Current).Row).SymbolModulu,
                ((DSWykazWydrukow.XWydrukiWykJezRow)((DataRowView)bdsMain.Current).Row).SymbolWydruku,
                "PL");
                c.PokazSlownik(this);
            }
            catch
            {
                Infra.Standardy.OknaDialogowe.ErrorSzablon("Parametry dla wydruku nie zostały zainstalowane. Skontaktuj się z administratorem w celu instalacji parametrów dla tego wydruku", "Brak parametrów");
            }
        }

        /// <summary>
        /// Opens the translation dialog for the selected printout and then reloads the list. The
        /// three KP-RK symbols open a window from kpnet.dll instead.
        /// </summary>
        private void btnTlumacz_Click(object sender, System.EventArgs e)
        {
            try
            {
                string s = ((DSWykazWydrukow.XWydrukiWykJezRow)((DataRowView)bdsMain.Current).Row).SymbolWydruku;
                if (s == "KP-RK-R1" || s == "KP-RK-R2" || s == "KP-RK-R3")
                {
                    try
                    {
                        //Wydruki kadrowe podpięte z systemu kadrowo płacowego. Konstrukcja musiała być taka z uwagi na to, że nie może być odniesień z Wydruki.dll do kpnet.dll
                        System.Type t = System.Reflection.Assembly.LoadFile(AppDomain.CurrentDomain.BaseDirectory + "kpnet.dll").GetType("Infra.KP.RaportyOZatrudnionych.CntrlRaportyOZatrudnionych");
                        // The static DajUchwyt receives upr and returns the object on which the
                        // parameterless HR_WYDRUKI_TLUMACZ is then invoked.
                        Object o = t.GetMethod("DajUchwyt").Invoke(null, System.Reflection.BindingFlags.InvokeMethod, new Infra.Reflection.SimpleBinder(), new object[1] { upr }, System.Globalization.CultureInfo.CurrentUICulture);
                        t.GetMethod("HR_WYDRUKI_TLUMACZ", new System.Type[0]).Invoke(o, BindingFlags.InvokeMethod, new Infra.Reflection.SimpleBinder(), new object[0], System.Globalization.CultureInfo.CurrentUICulture);
                    }
                    catch
                    {
                        Infra.Standardy.OknaDialogowe.ErrorSzablon("Nie udało się załadować okna tłumaczenia wydrukó kadrowych. Skontaktuj się z administratorem systemu.", "Błąd tłumaczenia");
                    }
                }
                else
                {

                    Wydruki.Podstawy.CntrlXWydrukiWykJez cntrlJez = new Wydruki.Podstawy.CntrlXWydrukiWykJez(upr, 
                    ((DSWykazWydrukow.XWydrukiWykJezRow)((DataRowView)bdsMain.Current).Row).SymbolModulu, 
                    ((DSWykazWydrukow.XWydrukiWykJezRow)((DataRowView)bdsMain.Current).Row).SymbolWydruku);
                    cntrlJez.PokazSlownik(this);
                }

                // Reloads after the dialog so the grid shows the changed texts, then returns to
                // the previous row index or falls back to the last row.
                int bieżącyWiersz = this.dgMain.Row;
                this.SetData();
                
                try
                {
                    this.dgMain.Row = bieżącyWiersz;
                }
                catch
                {
                    this.dgMain.Row = this.dgMain.Rows.Count - 1;
                }

            }
            catch
            {
                Infra.Standardy.OknaDialogowe.ErrorSzablon("Teksty dla wydruku nie zostały zainstalowane. Skontaktuj się z administratorem w celu instalacji tekstów dla tego wydruku", "Brak tekstów");
            }
        }

        /// <summary>
        /// Advancing bdsWydruk after each detail section keeps its Current row in step with the
        /// report. StartSection and the subreport handlers rely on this.
        /// </summary>
        private void repDetale_EndSection(object sender, C1.Win.C1Report.ReportEventArgs e)
        {
            if (e.Section == C1.Win.C1Report.SectionTypeEnum.Detail)
            {
                //Przesuwa 1 wiersz do przodu
                bdsWydruk.Position++;
            }
        }

        private void repDetale_PrintSection(object sender, C1.Win.C1Report.ReportEventArgs e)
        {
        }

        /// <summary>
        /// Decides which parts of the detail section print for the current row. The full title is
        /// hidden when it adds nothing beyond the short title. Versions and the description print
        /// according to user options read from frmWydruk.
        /// </summary>
        private void repDetale_StartSection(object sender, C1.Win.C1Report.ReportEventArgs e)
        {
            if (e.Section == C1.Win.C1Report.SectionTypeEnum.Detail)
            {
                DSWydrukWykaz.XWydrukiWykJezRow wyr = (DSWydrukWykaz.XWydrukiWykJezRow)((DataRowView)bdsWydruk.Current).Row;
                if (wyr.Tytul1 == wyr.TytulSkrot && wyr.Tytul2 == "" && wyr.Tytul3 == "" && wyr.Tytul4 == "")
                {
                    repDetale.Fields["RepTytulPelny"].Visible = false;
                }
                else
                {
                    repDetale.Fields["RepTytulPelny"].Visible = true;
                }
                // The option is compared case-insensitively with "TRUE". The blank spacer line is
                // shown or hidden together with the versions subreport.
                if (Wydruki.Podstawy.XWydrukiWersje.CzySaWersje(wyr.SymbolModulu, wyr.SymbolWydruku) && this.frmWydruk.DajWartoscOpcji("10Wersje").ToUpper() == "TRUE")
                {
                    repDetale.Fields["RepWersje"].Visible = true;
                    repDetale.Fields["RepLiniaPusta"].Visible = true;
                }
                else
                {
                    repDetale.Fields["RepWersje"].Visible = false;
                    repDetale.Fields["RepLiniaPusta"].Visible = false;
                }
                if (this.frmWydruk.DajWartoscOpcji("20Opis").ToUpper() == "TRUE")
                {
                    repDetale.Fields["RepOpis"].Visible = true;
                }
                else
                {
                    repDetale.Fields["RepOpis"].Visible = false;
                }
            }
        }
    }
}
