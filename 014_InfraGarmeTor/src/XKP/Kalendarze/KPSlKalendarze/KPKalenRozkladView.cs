/*
 * Shows the day-by-day layout of one calendar's year in a grid bound to the KPKalenDaty table,
 * filtered by NrKal, Rok and optional period and month choices. WarunkiFiltrowania builds a
 * row-filter expression from those values and assigns it to bindingSource. Each grid refresh then
 * recomputes the year totals and the period list, and adds period and month subtotal rows. The
 * FilteringFlag field is set while a filter change is running so that this refresh keeps the
 * totals and the period combo intact. Day styling and the blank-cell styles over the summed
 * columns are reapplied on list resets, data refreshes and row changes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;

using Infra.GarmeTor;
using Infra.Formy;
using Infra.Standardy;
using Infra.GarmeTor.XKP;
using Infra.GarmeTor.XKP.StrukturyDanychKP;
using Infra.GarmeTor.XKPSlowniki;
using Infra.GarmeTor.XKP.Pomocnicze;

namespace Infra.GarmeTor.XKP.Kalendarze.KPSlKalendarze
{

    public partial class KPKalenRozkladView : UserControl
    {
        /// <summary>
        /// Exposed read-only; changed only through UstawTrybEdycjaNorm, which also raises
        /// TrybEdycjaNormChanged.
        /// </summary>
        private bool trybEDYCJANORM = false;
        public bool TrybEDYCJANORM
        {
            get
            {
                return trybEDYCJANORM;
            }
        }

        /// <summary>
        /// Both keys feed WarunkiFiltrowania, so each setter re-filters the grid at once, and
        /// setting Rok then NrKal filters twice.
        /// </summary>
        private int rok = 0;
        private int nrkal = 0;
        public int Rok
        {
            get { return rok; }
            set
            {
                rok = value;
                WarunkiFiltrowania();
            }
        }
        public int NrKal
        {
            get { return nrkal; }
            set
            {
                nrkal = value;
                WarunkiFiltrowania();
            }
        }

        public event EventHandler TrybEdycjaNormChanged;

        /// <summary>
        /// Supplies the dataset the grid is bound to and opens the edit and generate windows; set
        /// only by the parameterized constructor.
        /// </summary>
        public readonly Infra.GarmeTor.XKPSlowniki.CtrlKPKalendarze RefCtrlKPKalendarze;

        readonly string obiektwykazu_Nazwa = "ROZKŁAD DNI KALENDARZA";
        readonly string obiektedycji_Nazwa = "DZIEŃ KALENDARZA";

        readonly MiesiacePLSlownik RefMiesiaceSlownik; 
        readonly DniTygodniaPLSlownikSymboli RefDniTygodniaSlownik;

        /// <summary>
        /// Grid column indexes that match the layout in the resource ColumnInfo. Columns 7 to 10
        /// are summed into subtotals and year totals, and columns 6, 8 and 10 are drawn as time
        /// text.
        /// </summary>
        readonly int GodzNomCol = 6;
        readonly int WymiarDniCol = 7;
        readonly int WymiarGodzCol = 8;
        readonly int DniRobNormaCol = 9;
        readonly int GodzRobNormaCol = 10;
        /// <summary>
        /// The two blank styles hide the raw values in summed columns of ordinary rows, so only
        /// subtotal rows show numbers. The highlight variant keeps the selected row's background
        /// uniform.
        /// </summary>
        C1.Win.C1FlexGrid.CellStyle NormalBlankCellStyle;
        C1.Win.C1FlexGrid.CellStyle HighlightBlankCellStyle;
        C1.Win.C1FlexGrid.CellStyle stylWierszaSobota;
        C1.Win.C1FlexGrid.CellStyle stylWierszaNiedziela;
        C1.Win.C1FlexGrid.CellStyle stylWierszaSwieta;

        /// <summary>
        /// Keys are period numbers read from grid column 1. The sorted order fixes the order of
        /// okresyNr and okresyNazwy, whose indexes match the entries in okresComboBox.
        /// </summary>
        SortedDictionary<decimal, string> okresyDictionary;
        ArrayList okresyNr;
        ArrayList okresyNazwy;

        /// <summary>
        /// Inclusive column range blanked by UstawStylAgregowanychKolumn; set to 7 and 10 in the
        /// constructor.
        /// </summary>
        readonly int StartSumCol;
        readonly int EndSumCol;
        /// <summary>
        /// True while a filter change is in progress; ObliczElementowRocznych returns early then,
        /// so the year totals and the period list are not rebuilt from filtered rows.
        /// </summary>
        private bool FilteringFlag;

        /// <summary>
        /// Only builds the controls; the calendar reference, lists, styles and handlers are set up
        /// by the other constructor alone.
        /// </summary>
        public KPKalenRozkladView()
        {
            InitializeComponent();
        }

        public KPKalenRozkladView(Infra.GarmeTor.XKPSlowniki.CtrlKPKalendarze ctrl) 
        {
            InitializeComponent();

            this.okresyDictionary = new SortedDictionary<decimal, string>();
            this.okresyNr = new ArrayList();
            this.okresyNazwy = new ArrayList();

            RefCtrlKPKalendarze = ctrl;
            RefMiesiaceSlownik = new MiesiacePLSlownik();
            RefDniTygodniaSlownik = new DniTygodniaPLSlownikSymboli();

            StartSumCol = WymiarDniCol;
            EndSumCol = GodzRobNormaCol;

            // InitControls reads the dataset and the month dictionary, so RefCtrlKPKalendarze and
            // RefMiesiaceSlownik must be assigned before this call.
            InitControls();
            InitDataBinding();

            // Only the Zmień button stays visible, so the grid offers editing of an existing day
            // but no adding or deleting.
            toolStripButtonDopisz.Visible = false;
            toolStripButtonUsun.Visible = false;
            toolStripSeparator1.Visible = false;

            toolStripButtonZmien.Click += new EventHandler(toolStripButtonZmien_Click);
            gridRozklad.AfterDataRefresh += new ListChangedEventHandler(gridRozklad_AfterDataRefresh);
            gridRozklad.DrawMode = DrawModeEnum.OwnerDraw;
            gridRozklad.OwnerDrawCell += new OwnerDrawCellEventHandler(gridRozklad_OwnerDrawCell);
            gridRozklad.RowColChange += new EventHandler(gridRozklad_RowColChange);

            miesiacComboBox.SelectedIndexChanged += new EventHandler(miesiacComboBox_SelectedIndexChanged);
            okresComboBox.SelectedIndexChanged += new EventHandler(okresComboBox_SelectedIndexChanged);
            checkboxFiltr.CheckedChanged += new EventHandler(checkboxFiltr_CheckedChanged);

            bindingSource.ListChanged += new ListChangedEventHandler(BindingSource_ListChanged);

            // Each row style copies Normal and changes only the text colour; UstalStylWierszy
            // picks between them.
            stylWierszaSobota = gridRozklad.Styles.Add("sobota", gridRozklad.Styles.Normal);
            stylWierszaSobota.ForeColor = Color.Blue;
            stylWierszaNiedziela = gridRozklad.Styles.Add("niedziela", gridRozklad.Styles.Normal);
            stylWierszaNiedziela.ForeColor = Color.Red;
            stylWierszaSwieta = gridRozklad.Styles.Add("swieta", gridRozklad.Styles.Normal);
            stylWierszaSwieta.ForeColor = Color.Red;

         }

        /// <summary>
        /// Rows without a DataRowView, such as subtotal nodes, are skipped. Saturday and Sunday are
        /// tested before RodzajDnia, so a holiday falling on a weekend keeps the weekend colour.
        /// </summary>
        private void UstalStylWierszy()
        {
            for (int r = gridRozklad.Rows.Fixed; r < gridRozklad.Rows.Count; r++)
            {
                Row w = gridRozklad.Rows[r];
                DataRowView dr = w.DataSource as DataRowView;
                if (dr == null)
                    continue;
                KPKALENDDataSet.KPKalenDatyRow dkal = (KPKALENDDataSet.KPKalenDatyRow)dr.Row;
                if (dkal.DataDD.DayOfWeek == DayOfWeek.Saturday)
                    w.Style = stylWierszaSobota;
                else
                    if (dkal.DataDD.DayOfWeek == DayOfWeek.Sunday)
                        w.Style = stylWierszaNiedziela;
                    else
                        if (dkal.RodzajDnia.StartsWith("S") || dkal.RodzajDnia.StartsWith("s"))
                            w.Style = stylWierszaSwieta;
                        else
                            w.Style = gridRozklad.Styles.Normal;
            }
        }


        /// <summary>
        /// Only a Reset change restyles the rows; single-row edits keep the style the row already
        /// has.
        /// </summary>
        private void BindingSource_ListChanged(object sender, ListChangedEventArgs e)
        {
            switch (e.ListChangedType)
            {
                case ListChangedType.Reset:
                    UstalStylWierszy();
                    break;
            }
        }

        /// <summary>
        /// Checking the box only shows the filter panel. Unchecking hides it and resets both combos
        /// to index 0. The SelectedIndexChanged handlers are detached meanwhile, so the two resets
        /// do not each re-filter, and one WarunkiFiltrowania call then applies the reset under
        /// FilteringFlag.
        /// </summary>
        private void checkboxFiltr_CheckedChanged(object sender, EventArgs e)
        {
            if (checkboxFiltr.Checked)
            {
                this.panelFiltr.Visible = true;
                return;
            }
            this.SuspendLayout();
            this.panelFiltr.Visible = false;
            this.FilteringFlag = true;
            miesiacComboBox.SelectedIndexChanged -= new EventHandler(miesiacComboBox_SelectedIndexChanged);
            okresComboBox.SelectedIndexChanged -= new EventHandler(okresComboBox_SelectedIndexChanged);
            okresComboBox.SelectedIndex = 0;
            miesiacComboBox.SelectedIndex = 0;
            miesiacComboBox.SelectedIndexChanged += new EventHandler(miesiacComboBox_SelectedIndexChanged);
            okresComboBox.SelectedIndexChanged += new EventHandler(okresComboBox_SelectedIndexChanged);
            WarunkiFiltrowania();
            this.FilteringFlag = false;
            this.ResumeLayout();
        }

        /// <summary>
        /// Row that last got the highlight blank style, or -1 before any selection.
        /// </summary>
        private int poprzedniWiersz = -1;
        private void gridRozklad_RowColChange(object sender, EventArgs e)
        {
            // The old row is restored to the normal blank style only if it differs from the new
            // one and still lies within Rows.Count.
            if (poprzedniWiersz != gridRozklad.Row && poprzedniWiersz < gridRozklad.Rows.Count)
                UstawStylAgregowanychKolumn(poprzedniWiersz, poprzedniWiersz, NormalBlankCellStyle);
            UstawStylAgregowanychKolumn(gridRozklad.Row, gridRozklad.Row, HighlightBlankCellStyle);
            poprzedniWiersz = gridRozklad.Row;
        }

        object tmp_v; decimal tmp_d;
        /// <summary>
        /// Only columns 6, 8 and 10 are reformatted, skipping row 0 and cells whose style hides the
        /// content. The cell value is parsed as a decimal (0 if unparsable). Columns 8 and 10 go
        /// through DecimalValueInTimeString and column 6 through DecimalTimeInTimeString. tmp_v and
        /// tmp_d are reused fields, not locals.
        /// </summary>
        private void gridRozklad_OwnerDrawCell(object sender, OwnerDrawCellEventArgs e)
        {
            if(e.Col == GodzNomCol || e.Col == GodzRobNormaCol || e.Col == WymiarGodzCol)
            {
                if (e.Row < 1 || e.Style.Display == DisplayEnum.None)
                    return;
            }
            else return;
            tmp_v = gridRozklad[e.Row, e.Col]; 
            if (tmp_v == null)
                return;
            tmp_d = 0M;
            decimal.TryParse(tmp_v.ToString(), out tmp_d);
            if( GodzNomCol < e.Col)
                e.Text = PrzeksztalceniaXKPTime.DecimalValueInTimeString( tmp_d ) ;
            else
                e.Text = PrzeksztalceniaXKPTime.DecimalTimeInTimeString( tmp_d ) ;
        }

        /// <summary>
        /// The GridChanged handler is detached while styles are set so that SetCellStyle does not
        /// re-enter it. The handler is reattached at the end, so it is first attached by the first
        /// call here. Node (subtotal) rows keep their style, so their sums stay visible.
        /// </summary>
        private void UstawStylAgregowanychKolumn(int startrow, int endrow, C1.Win.C1FlexGrid.CellStyle style)
        {
            if (startrow < 0 || endrow < 0)
                return;
            this.gridRozklad.GridChanged -= new GridChangedEventHandler(this.gridRozklad_GridChanged);
            int
                pirw = startrow,
                osrw = endrow,
                pica = StartSumCol,
                osca = EndSumCol + 1;
            for (int i1 = pirw; i1 <= osrw; i1++)
            {
                if (this.gridRozklad.Rows.Count < i1 || this.gridRozklad.Rows[i1].IsNode)
                    continue;
                for (int j1 = pica; j1 < osca; j1++)
                    this.gridRozklad.SetCellStyle(i1, j1, style);
            }
            this.gridRozklad.GridChanged += new GridChangedEventHandler(this.gridRozklad_GridChanged);
        }

        /// <summary>
        /// Newly changed rows get the blank style matching their selection state. Any exception
        /// from restyling is swallowed.
        /// </summary>
        private void gridRozklad_GridChanged(object sender, C1.Win.C1FlexGrid.GridChangedEventArgs e)
        {
            if(e.r1 < 0)
                return;
            try
            {
                if (e.r1 == this.gridRozklad.Row)
                    UstawStylAgregowanychKolumn(e.r1, e.r2, HighlightBlankCellStyle);
                else
                    UstawStylAgregowanychKolumn(e.r1, e.r2, NormalBlankCellStyle);
            }
            catch
            {             }
        }

        /// <summary>
        /// Shows a message and does nothing if no current row can be turned into a KPKalenDaty;
        /// otherwise the edit window opens with the current form as owner.
        /// </summary>
        private void toolStripButtonZmien_Click(object sender, EventArgs e)
        {
            KPKalenDaty KPKalenDatyToEdit = PrzeksztalcenieDoKPKalenDaty(false);
            if (KPKalenDatyToEdit == null)
                return;
            this.RefCtrlKPKalendarze.OtworzOknoRodzajDniaEdycja(KPKalenDatyToEdit, this.FindForm());
        }

        /// <summary>
        /// Runs after every grid data refresh. It first blanks the summed columns on all data rows,
        /// then recomputes year totals, then adds subtotals. The totals must come before Subtotal,
        /// which inserts node rows. Any failure is swallowed, which can leave Redraw off.
        /// </summary>
        private void gridRozklad_AfterDataRefresh(object sender, System.ComponentModel.ListChangedEventArgs e)
        {
            try
            {
                this.okresyDictionary.Clear();
                gridRozklad.Redraw = false;
                UstawStylAgregowanychKolumn(1, gridRozklad.Rows.Count - 1, NormalBlankCellStyle);
                this.gridRozklad.Tree.Style = C1.Win.C1FlexGrid.TreeStyleFlags.Complete;
                this.gridRozklad.Tree.Column = 0;
                this.gridRozklad.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Nodes;

                // Skipped under FilteringFlag. okresyDictionary has already been cleared above,
                // but okresyNr and the combo keep the previous list.
                ObliczElementowRocznych();

                // Level 0 groups on column 1 with caption "okres {0}", and level 1 groups on
                // columns 1 to 2; each call sums one of columns 7 to 10. Grouping relies on the
                // Sort set in InitDataBinding keeping equal values adjacent.
                this.gridRozklad.Subtotal(C1.Win.C1FlexGrid.AggregateEnum.Sum, 0, 1, 1, this.WymiarDniCol, "okres {0}");
                this.gridRozklad.Subtotal(C1.Win.C1FlexGrid.AggregateEnum.Sum, 0, 1, 1, this.WymiarGodzCol, "okres {0}");
                this.gridRozklad.Subtotal(C1.Win.C1FlexGrid.AggregateEnum.Sum, 0, 1, 1, this.DniRobNormaCol, "okres {0}");
                this.gridRozklad.Subtotal(C1.Win.C1FlexGrid.AggregateEnum.Sum, 0, 1, 1, this.GodzRobNormaCol, "okres {0}");

                this.gridRozklad.Subtotal(C1.Win.C1FlexGrid.AggregateEnum.Sum, 1, 1, 2, this.WymiarDniCol, "{0}");
                this.gridRozklad.Subtotal(C1.Win.C1FlexGrid.AggregateEnum.Sum, 1, 1, 2, this.WymiarGodzCol, "{0}");
                this.gridRozklad.Subtotal(C1.Win.C1FlexGrid.AggregateEnum.Sum, 1, 1, 2, this.DniRobNormaCol, "{0}");
                this.gridRozklad.Subtotal(C1.Win.C1FlexGrid.AggregateEnum.Sum, 1, 1, 2, this.GodzRobNormaCol, "{0}");

                gridRozklad.Redraw = true;

            }
            catch { }
        }

        /// <summary>
        /// Walks every non-node row once. It collects distinct column 1 values as periods and sums
        /// columns 7 to 10 into the read-only Razem boxes. Unparsable or empty cells add 0. A
        /// period value below 1, including a failed parse, is listed as "wszystkie okresy", which
        /// sorts first.
        /// </summary>
        private void ObliczElementowRocznych()
        {
            if (this.FilteringFlag)
                return;

            this.okresComboBox.SuspendLayout();
            object stemp = null;
            decimal tempBd = 0M  
                , wd = 0M
                , wg = 0M
                , drn = 0M
                , grn = 0M;
            foreach (Row w in this.gridRozklad.Rows)
            {
                if (w.IsNode)
                    continue;
                stemp = w[1];
                if (stemp != null)
                {
                    decimal.TryParse(stemp.ToString(), out tempBd);
                    if (!this.okresyDictionary.ContainsKey(tempBd))
                        this.okresyDictionary.Add(tempBd, tempBd < 1.0M ? @"wszystkie okresy" : "okres " + tempBd.ToString("0"));
                }
                stemp = w[WymiarDniCol];
                if (stemp != null)
                {
                    decimal.TryParse(stemp.ToString(), out tempBd);
                    wd += tempBd;
                }
                stemp = w[WymiarGodzCol];
                if (stemp != null)
                {
                    decimal.TryParse(stemp.ToString(), out tempBd);
                    wg += tempBd;
                }
                stemp = w[DniRobNormaCol];
                if (stemp != null)
                {
                    decimal.TryParse(stemp.ToString(), out tempBd);
                    drn += tempBd;
                }
                stemp = w[GodzRobNormaCol];
                if (stemp != null)
                {
                    decimal.TryParse(stemp.ToString(), out tempBd);
                    grn += tempBd;
                }
            }
            // Columns 7 and 9 are shown as plain decimals with two places; columns 8 and 10 are
            // converted to time text.
            this.RazemWD.Text = wd.ToString("0.00");
            this.RazemWG.Text = Infra.GarmeTor.XKP.Pomocnicze.PrzeksztalceniaXKPTime.DecimalValueInTimeString(wg);
            this.RazemDRN.Text = drn.ToString("0.00");
            this.RazemGRN.Text = Infra.GarmeTor.XKP.Pomocnicze.PrzeksztalceniaXKPTime.DecimalValueInTimeString(grn);
            // The DataSource is cleared before the backing lists are refilled, then rebound to a
            // fresh list built from okresyNazwy. okresyNr keeps the matching period numbers at the
            // same indexes.
            this.okresComboBox.DataSource = null;
            this.okresyNazwy.Clear();
            this.okresyNr.Clear();
            this.okresyNazwy.AddRange(this.okresyDictionary.Values);
            this.okresyNr.AddRange(this.okresyDictionary.Keys);
            this.okresComboBox.DataSource = new ObjectBindingList<string>( this.okresyNazwy.Cast<string>() );

            this.okresComboBox.ResumeLayout();
        }

        /// <summary>
        /// Builds a DataView filter expression. NrKal is always included. The year clause is added
        /// only when Rok &gt; 1900, using exclusive bounds of 31 December of Rok-1 and 1 January of
        /// Rok+1, so only dates in Rok match. The period clause is added when the selected okresyNr
        /// entry parses above 0, and the month clause when the selected month value parses above 0.
        /// For example, NrKal 3 with period 2 and no month gives the NrKal, date and OkresR clauses
        /// joined by "and".
        /// </summary>
        private void WarunkiFiltrowania()
        {
            int _okres = 0, _miesiac = 0;

            if (-1 < this.okresComboBox.SelectedIndex && this.okresComboBox.SelectedIndex < this.okresyNr.Count
                && this.okresyNr[this.okresComboBox.SelectedIndex] != null)
                int.TryParse(this.okresyNr[this.okresComboBox.SelectedIndex].ToString(), out _okres);
            if (this.miesiacComboBox.SelectedValue != null)
                int.TryParse(this.miesiacComboBox.SelectedValue.ToString(), out _miesiac );

            string wp = RefCtrlKPKalendarze.RefKPKALENDDataSet.KPKalenDaty.NrKalColumn.ColumnName + "=" + NrKal.ToString();
            if (Rok > 1900)
            {
                wp += " and " + RefCtrlKPKalendarze.RefKPKALENDDataSet.KPKalenDaty.DataDDColumn.ColumnName + ">#" +
 XKPCustomFormat.ShortDate4Expression(new DateTime(Rok - 1, 12, 31)) + "# and " + RefCtrlKPKalendarze.RefKPKALENDDataSet.KPKalenDaty.DataDDColumn.ColumnName + "<#" +
 XKPCustomFormat.ShortDate4Expression(new DateTime(Rok + 1, 1, 1)) + "#";
            }

            if (_okres > 0)
            {
                wp += " and " + RefCtrlKPKalendarze.RefKPKALENDDataSet.KPKalenDaty.OkresRColumn.ColumnName + "=" + _okres.ToString("0");
            }
            if (_miesiac > 0)
                wp += " and " + RefCtrlKPKalendarze.RefKPKALENDDataSet.KPKalenDaty._miesiacColumn.ColumnName + "=" + _miesiac.ToString("0");

            // The same expression is stored in the grid's OriginalFilter before being applied to
            // bindingSource.
            gridRozklad.OriginalFilter = wp;
            this.bindingSource.Filter = wp;
        }

        /// <summary>
        /// Sets the grid's fixed behaviour and the column visibility and data maps, and keeps the
        /// first 4 columns frozen while scrolling. It also creates the two blank styles, whose
        /// ForeColor equals BackColor and whose Display is None.
        /// </summary>
        private void InitControls()
        {
            this.buttonRefresh.Visible = false;
            this.checkboxFiltr.Checked = false;
            this.panelFiltr.Visible = false;
            this.splitContainer.IsSplitterFixed = true;

            KPKALENDDataSet.KPKalenDatyDataTable kpkalndt = RefCtrlKPKalendarze.RefKPKALENDDataSet.KPKalenDaty;

            gridRozklad.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            gridRozklad.AllowFreezing = C1.Win.C1FlexGrid.AllowFreezingEnum.None;
            gridRozklad.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.None;
            gridRozklad.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
            gridRozklad.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;

            gridRozklad.Cols[0].Width = 100;
            gridRozklad.Cols[kpkalndt.OkresRColumn.ColumnName].Visible = false;
            gridRozklad.Cols[kpkalndt._miesiacColumn.ColumnName].Visible = false;

            gridRozklad.Cols["_miesiac"].DataMap = RefMiesiaceSlownik;
            gridRozklad.Cols["_dzientyg"].DataMap = RefDniTygodniaSlownik;

            gridRozklad.Cols.Frozen = 4;

            NormalBlankCellStyle = gridRozklad.Styles.Add("NormalBlankCellStyle");
            NormalBlankCellStyle.MergeWith(gridRozklad.Styles.Normal);
            NormalBlankCellStyle.Display = DisplayEnum.None;
            NormalBlankCellStyle.ForeColor = NormalBlankCellStyle.BackColor;
            HighlightBlankCellStyle = gridRozklad.Styles.Add("HighlightBlankCellStyle");
            HighlightBlankCellStyle.MergeWith(gridRozklad.Styles.Highlight);
            HighlightBlankCellStyle.Display = DisplayEnum.None;
            HighlightBlankCellStyle.ForeColor = HighlightBlankCellStyle.BackColor;

            // WszystkieMiesiace is inserted at index 0, which checkboxFiltr_CheckedChanged relies
            // on when it resets the month combo.
            MiesiacePLList ml = new MiesiacePLList();
            ml.Insert(0, MiesiacePL.WszystkieMiesiace);

            ObjectBindingList<MiesiacePL> mlb = new ObjectBindingList<MiesiacePL>(ml.Cast<MiesiacePL>()) ;
            miesiacComboBox.DataSource = mlb;
            miesiacComboBox.ValueMember = "SymbolIndex";
            miesiacComboBox.DisplayMember = "Opis";

       }

        /// <summary>
        /// Index -1 occurs while the combo is being rebound and is ignored. FilteringFlag keeps the
        /// refresh triggered by the new filter from rebuilding this same combo.
        /// </summary>
        private void okresComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (okresComboBox.SelectedIndex < 0)
                return;
            this.FilteringFlag = true;
            WarunkiFiltrowania();
            this.FilteringFlag = false;
        }

        private void miesiacComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (miesiacComboBox.SelectedIndex < 0)
                return;
            this.FilteringFlag = true;
            WarunkiFiltrowania();
            this.FilteringFlag = false;
        }

        /// <summary>
        /// DataMember is cleared first so that DataSource is assigned without a stale member, and
        /// the table name is set afterwards. The sort by period, month and date keeps groups
        /// contiguous for the Subtotal calls.
        /// </summary>
        private void InitDataBinding()
        {
            this.bindingSource.DataMember = "";
            this.bindingSource.DataSource = this.RefCtrlKPKalendarze.RefKPKALENDDataSet;
            this.bindingSource.DataMember = RefCtrlKPKalendarze.RefKPKALENDDataSet.KPKalenDaty.TableName;
            this.bindingSource.Sort = "OkresR, _miesiac, DataDD";
        }

        /// <summary>
        /// Does nothing when the mode is unchanged, so TrybEdycjaNormChanged fires only on a real
        /// change.
        /// </summary>
        private void UstawTrybEdycjaNorm(bool tryb)
        {
            if (this.trybEDYCJANORM == tryb)
                return;
            this.trybEDYCJANORM = tryb;
            if (this.TrybEdycjaNormChanged != null)
                this.TrybEdycjaNormChanged(this, new EventArgs());
        }

        /// <summary>
        /// Reads the current bindingSource item; any failure, such as no current item or a
        /// non-DataRowView, leaves dr null. Returns null on failure. When wylaczkomunikaty is true
        /// no message is shown, including when the conversion yields null.
        /// </summary>
        private KPKalenDaty PrzeksztalcenieDoKPKalenDaty(bool wylaczkomunikaty)
        {
            DataRow dr = null;
            try
            {
                dr = ((DataRowView)this.bindingSource.Current).Row;
            }
            catch
            {

            }
            if (dr == null)
            {
                if (!wylaczkomunikaty)
                    Infra.Standardy.OknaDialogowe.AsteriskSzablon(KomunikatyGARMETOR.XKP.XKP015(obiektwykazu_Nazwa));
                return null;
            }
            KPKalenDaty kpkd = Infra.GarmeTor.XKPSlowniki.KPKalenDaty.DataRow2KPKalenDaty(dr);
            if (!wylaczkomunikaty && (kpkd == null))
            {
                Infra.Standardy.OknaDialogowe.AsteriskSzablon(KomunikatyGARMETOR.XKP.XKP008(obiektedycji_Nazwa));
                return null;
            }
            return kpkd;
        }

        /// <summary>
        /// Passes the current NrKal and Rok, which must already be set.
        /// </summary>
        public void Polecenie_GenerujCykle()
        {
            RefCtrlKPKalendarze.OtworzOknoCykleGeneruj(NrKal, Rok, this.FindForm());
        }

        /// <summary>
        /// wywolanie generowania rozkladu dni w kalendarzu
        /// </summary>
        public void Polecenie_GenerujRozklad( KPKalenNorRok kpkalennorrok)
        {
            // A null yearly setting stops generation with a message.
            if (kpkalennorrok == null)
            {
                Infra.Standardy.OknaDialogowe.AsteriskSzablon(KomunikatyGARMETOR.XKP.XKP030("GENEROWANIE ROZKŁADU DNI KALENDARZA - niezdefinowana charakterystyka kalendarza w wybranym roku"));
                return;
            }
            // The month limits the range only when the filter box is checked. Prefixing "0" lets
            // an empty value parse as 0. For month 2 the range runs from the first of month 2 to
            // the day before the first of month 3.
            int miesiac = 0;
            if (checkboxFiltr.Checked && miesiacComboBox.SelectedValue != null)
                miesiac = int.Parse( "0" + miesiacComboBox.SelectedValue.ToString() );
            DateTime _dataod = new DateTime(Rok, 1, 1);
            DateTime _datado = new DateTime(Rok, 12, 31);
            if (miesiac > 0)
            {
                _dataod = new DateTime(Rok, miesiac, 1);
                _datado = _dataod.AddMonths(1).AddDays(-1);
            }
            // The first run, with arguments false and true, is offered only when wolnyDT is 0 and
            // both cycle lengths are positive. The second question is always asked afterwards, so
            // both runs can happen one after the other.
            if (kpkalennorrok.wolnyDT == 0 && kpkalennorrok.cyklDniRob > 0 && kpkalennorrok.cyklDniWolne > 0 &&
                Infra.Standardy.OknaDialogowe.TakNie(@"Kalendarz przewiduje cykle. Generowanie nie zmieni rozkładu dni roboczych w cyklach, ale przeliczy normy dobowe. Kontynuujesz ?") == DialogResult.Yes)
            {
                RefCtrlKPKalendarze.KPKalenRozkladGeneruj(Rok, NrKal, _dataod, _datado, false, true);
            }
            if (Infra.Standardy.OknaDialogowe.TakNie("Czy ignorować wprowadzone zmiany i ponowić generowanie rozkładu dni w okresie od " + _dataod.ToShortDateString() + " do " + _datado.ToShortDateString() + @" ?") == DialogResult.Yes)
            {
                RefCtrlKPKalendarze.KPKalenRozkladGeneruj(Rok, NrKal, _dataod, _datado, true, true);
            }
        }

        /// <summary>
        /// polecenie przeliczania sum okresów
        /// </summary>
        public void Polecenie_PrzeliczRozklad()
        {
            // ResetBindings raises a Reset list change, which restyles the rows through
            // BindingSource_ListChanged before the confirmation message is shown.
            this.bindingSource.ResetBindings(false);
            Infra.Standardy.OknaDialogowe.AsteriskSzablon(KomunikatyGARMETOR.XKP.XKP035("PRZELICZENIE SUM ROZKŁADU DNI KALENDARZA"));
        }


    }


}
