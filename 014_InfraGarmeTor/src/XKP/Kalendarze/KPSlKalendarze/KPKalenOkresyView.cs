/*
 * Lists the norm periods of one calendar and year from the data set held by CtrlKPKalendarze, and
 * shows the selected period's daily norms, shift start hours, night start hour and break time in
 * fields bound one-way to that row. Setting Rok or NrKal rebuilds the row filter at once. The
 * toolbar buttons add, change or delete a period through the controller's dialog and delete
 * method. The norm fields switch between a read-only browsing mode and an editing mode that locks
 * the grid and navigator and raises TrybEdycjaNormChanged. Polecenie_ZapisNorm validates the form,
 * writes the field values to the database and then the data set, and returns to browsing. The
 * parameterless constructor only builds the controls and sets no controller, while most members
 * reach the data through that controller.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using Infra.Formy;
using Infra.Standardy;

using Infra.GarmeTor.XKP;
using Infra.GarmeTor.XKP.Pomocnicze;
using Infra.GarmeTor.XKP.StrukturyDanychKP;

using Infra.GarmeTor.XKPSlowniki;


namespace Infra.GarmeTor.XKP.Kalendarze.KPSlKalendarze
{
    public partial class KPKalenOkresyView : UserControl
    {
        /// <summary>
        /// True while the norm fields are editable; it is changed only through UstawTrybEdycjaNorm,
        /// so every real change raises TrybEdycjaNormChanged.
        /// </summary>
        private bool trybEDYCJANORM = false;
        public bool TrybEDYCJANORM { get { return trybEDYCJANORM; } }

        public event EventHandler TrybEdycjaNormChanged;

        /// <summary>
        /// Names put into the messages: the list name for XKP015 when Polecenie_EdycjaNorm finds no
        /// current row, and the single-item name for XKP008 when a row can't be converted or saved.
        /// </summary>
        readonly string obiektwykazu_Nazwa = "OKRESY OBOWIĄZYWANIA NORM";
        readonly string obiektedycji_Nazwa = "OKRES OBOWIĄZYWANIA NORM";

        /// <summary>
        /// Backing value for EdycjaNormDobowychDozwolona; the add handler reads it to decide
        /// whether norm editing starts right after a new period is added.
        /// </summary>
        private bool edycjaNormDobowychDozwolona = true;

        int rok;
        public int Rok
        {
            get
            {
                return rok;
            }
            set
            {
                rok = value;
                // Reapplies the filter on every set, so RefCtrlKPKalendarze must already be
                // assigned.
                WarunkiFiltrowania();
            }
        }

        int nrkal;
        public int NrKal
        {
            get
            {
                return nrkal;
            }
            set
            {
                nrkal = value;
                WarunkiFiltrowania();
            }
        }

        /// <summary>
        /// Owns the data set, the edit dialog, the splash dialog and the save and recalculation
        /// methods; readonly, so it is assigned only in the constructor that takes it.
        /// </summary>
        public readonly CtrlKPKalendarze RefCtrlKPKalendarze;

        [DefaultValue(true)]
        public bool EdycjaNormDobowychDozwolona
        {
            set
            {
                edycjaNormDobowychDozwolona = value;

                // Only the daily norm group and the bottom panel with both links are switched; the
                // shift hour group stays as it is.
                groupboxNormyDobowe.Enabled = value;

                panelBottom.Enabled = value;
                panelBottom.Visible = value;
            }

            get
            {
                return edycjaNormDobowychDozwolona;
            }
        }

        private SplashDialog RefOknoSplashDialog { get { return RefCtrlKPKalendarze.RefOknoSplashDialog; } }

        public KPKalenOkresyView()
        {
            this.InitializeComponent();
        }


        /// <summary>
        /// The controller is assigned before InitDataBinding because the binding reads the data set
        /// and its column names through it.
        /// </summary>
        public KPKalenOkresyView(CtrlKPKalendarze ctrl)
        {
            InitializeComponent();
            RefCtrlKPKalendarze = ctrl;

            InitControls();
            InitDataBinding();

            toolStripButtonDopisz.Click += toolStripButtonDopisz_Click;
            toolStripButtonZmien.Click += toolStripButtonZmien_Click;
            toolStripButtonUsun.Click += toolStripButtonUsun_Click;

            linkEdycjaNorm.Click += linkEdycjaNorm_Click;
            linkZastosuj.Click += linkZastosuj_Click;
        }

        /// <summary>
        /// When nothing is selected, PrzeksztalcenieDoKPKalenNorOkres has already shown its
        /// message, so the handler just returns; deletion runs only after the user answers Yes.
        /// </summary>
        void toolStripButtonUsun_Click(object sender, EventArgs e)
        {
            KPKalenNorOkres okres = null;

            okres = PrzeksztalcenieDoKPKalenNorOkres(false);

            if (okres == null)
            {
                return; // nic nie zaznaczone
            }

            if (OknaDialogowe.TakNie("Czy decydujesz się usunąć okres normy ?") == DialogResult.Yes)
            {
                RefCtrlKPKalendarze.UsunOkresNormy(okres);
            }
        }

        /// <summary>
        /// A selected period serves as the template for the new one. Otherwise a blank period for
        /// the current calendar and year is used. After the dialog, the new period is selected and
        /// editing of its norms starts at once where norm editing is allowed.
        /// </summary>
        void toolStripButtonDopisz_Click(object sender, EventArgs e)
        {
            // Passing true keeps PrzeksztalcenieDoKPKalenNorOkres silent when no row is current,
            // since adding may start from a blank period.
            bool operacjaDOPISYWANIE = true;

            KPKalenNorOkres okres = PrzeksztalcenieDoKPKalenNorOkres(operacjaDOPISYWANIE); // jeżeli zaznaczony obiekt , to kopiuj z niego

            if (okres == null)
            {
                okres = new KPKalenNorOkres();
                okres.nrKal = NrKal;
                okres.rok = Rok;
            }

            // The dialog returns the saved period, or null when cancelled; its okresNormy is the
            // key used below to find the new row.
            okres = RefCtrlKPKalendarze.OtworzOknoOkresyEdycja(okres.nrKal, okres.rok, okres.okresNormy, operacjaDOPISYWANIE,this); // dopisywanie = true

            if (okres == null)
            {
                return; // anulowanie wprowadzenia nowego okresu
            }

            KPKALENDDataSet.KPKalenNorOkresDataTable dataTable = RefCtrlKPKalendarze.RefKPKALENDDataSet.KPKalenNorOkres;
            // The row is located by its OkresNormy value in the sorted, filtered view, so norm
            // editing then works on the period just added.
            bindingSource.Position = bindingSource.Find(dataTable.OkresNormyColumn.ColumnName, okres.okresNormy);

            if (edycjaNormDobowychDozwolona)
            {
                Polecenie_EdycjaNorm();
            }
        }

        /// <summary>
        /// Opens the same dialog with dopisywanie false; its result is not used here.
        /// </summary>
        void toolStripButtonZmien_Click(object sender, EventArgs e)
        {
            bool operacjaDOPISYWANIE = false;

            KPKalenNorOkres okres = PrzeksztalcenieDoKPKalenNorOkres(operacjaDOPISYWANIE);

            if (okres == null)
            {
                return;
            }

            RefCtrlKPKalendarze.OtworzOknoOkresyEdycja(okres.nrKal, okres.rok, okres.okresNormy, operacjaDOPISYWANIE,this); // dopisywanie = false
        }

        private void linkEdycjaNorm_Click(object sender, EventArgs e)
        {
            Polecenie_EdycjaNorm();
        }

        private void linkZastosuj_Click(object sender, EventArgs e)
        {
            Polecenie_ZastosujOkresNorm();
        }

        /// <summary>
        /// Builds the row filter for both the binding source and the grid's OriginalFilter, keeping
        /// the two equal. With year and calendar columns named R and N, Rok = 2015 and NrKal = 3
        /// give "R=2015 and N=3"; Rok = 0 or less drops the year term and gives "N=3", listing
        /// every year of the calendar.
        /// </summary>
        private void WarunkiFiltrowania()
        {
            List<string> lista = new  List<string>();
            string filtr;

            if (Rok > 0)
            {
                lista.Add(RefCtrlKPKalendarze.RefKPKALENDDataSet.KPKalenNorOkres.RokColumn.ColumnName + "=" + Rok.ToString());
            }

            lista.Add(RefCtrlKPKalendarze.RefKPKALENDDataSet.KPKalenNorOkres.NrKalColumn.ColumnName + "=" + NrKal.ToString());

            filtr = String.Join(" and ", lista.ToArray());

            gridOkresy.OriginalFilter = filtr;

            bindingSource.Filter = filtr;
        }

        void InitControls()
        {
            // Sorting in the grid is turned off, so rows keep the binding source order on OkresNOd
            // set in InitDataBinding; the tooltip replaces the shorter text set in the designer.
            linkZastosuj.LinkBehavior = linkEdycjaNorm.LinkBehavior = LinkBehavior.HoverUnderline;

            gridOkresy.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            tooltip.SetToolTip(linkZastosuj, "Przeliczenie godzin nominalnych w okresie obowiązywania wybranej normy.");
        }

        void InitDataBinding()
        {
            #region ustawienie danychźródłowych

            // DataMember is cleared before DataSource changes because a BindingSource rejects a
            // member that does not exist in the new source.
            bindingSource.DataMember = "";
            bindingSource.DataSource = RefCtrlKPKalendarze.RefKPKALENDDataSet;
            bindingSource.DataMember = RefCtrlKPKalendarze.RefKPKALENDDataSet.KPKalenNorOkres.TableName;
            bindingSource.Sort = "OkresNOd";

            KPKALENDDataSet.KPKalenNorOkresDataTable dataTable = RefCtrlKPKalendarze.RefKPKALENDDataSet.KPKalenNorOkres;

            // Every binding uses DataSourceUpdateMode.Never: typing in a field never writes into
            // the row, and edited values reach the data only through DajWypelnioneDaneNormy during
            // an explicit save. ND1 to ND7 feed the Monday to Sunday fields in order.
            ponXKPMask.DataBindings.Add("_WartoscNotNull", bindingSource, dataTable.ND1Column.ColumnName, false, DataSourceUpdateMode.Never);
            wtoXKPMask.DataBindings.Add("_WartoscNotNull", bindingSource, dataTable.ND2Column.ColumnName, false, DataSourceUpdateMode.Never);
            sroXKPMask.DataBindings.Add("_WartoscNotNull", bindingSource, dataTable.ND3Column.ColumnName, false, DataSourceUpdateMode.Never);
            czwXKPMask.DataBindings.Add("_WartoscNotNull", bindingSource, dataTable.ND4Column.ColumnName, false, DataSourceUpdateMode.Never);
            piaXKPMask.DataBindings.Add("_WartoscNotNull", bindingSource, dataTable.ND5Column.ColumnName, false, DataSourceUpdateMode.Never);
            sobXKPMask.DataBindings.Add("_WartoscNotNull", bindingSource, dataTable.ND6Column.ColumnName, false, DataSourceUpdateMode.Never);
            nieXKPMask.DataBindings.Add("_WartoscNotNull", bindingSource, dataTable.ND7Column.ColumnName, false, DataSourceUpdateMode.Never);
            czasprzerwXKPMask.DataBindings.Add("_WartoscNotNull", bindingSource, dataTable.IlGodzPrzerwColumn.ColumnName, false, DataSourceUpdateMode.Never);

            {
                // Shift and night start columns hold DateTime values, so these bindings enable
                // formatting and add a Format handler that turns them into the field's decimal
                // value; the braces let each block reuse the name zmianaBinding.
                Binding zmianaBinding = new Binding("_Wartosc", bindingSource, dataTable.GRoz1ZmColumn.ColumnName, true, DataSourceUpdateMode.Never);
                zmianaBinding.Format += new ConvertEventHandler(zmianaBinding_Format);
                zmiana1XKPMask.DataBindings.Add(zmianaBinding);
            }

            {
                Binding zmianaBinding = new Binding("_Wartosc", bindingSource, dataTable.GRoz2ZmColumn.ColumnName, true, DataSourceUpdateMode.Never);
                zmianaBinding.Format += new ConvertEventHandler(zmianaBinding_Format);
                zmiana2XKPMask.DataBindings.Add(zmianaBinding);
            }
            
            {
                Binding zmianaBinding = new Binding("_Wartosc", bindingSource, dataTable.GRoz3ZmColumn.ColumnName, true, DataSourceUpdateMode.Never);
                zmianaBinding.Format += new ConvertEventHandler(zmianaBinding_Format);
                zmiana3XKPMask.DataBindings.Add(zmianaBinding);
            }

            {
                Binding zmianaBinding = new Binding("_Wartosc", bindingSource, dataTable.GrozNocColumn.ColumnName, true, DataSourceUpdateMode.Never);
                zmianaBinding.Format += new ConvertEventHandler(zmianaBinding_Format);
                nocnaXKPMask.DataBindings.Add(zmianaBinding); 
            }
            #endregion
        }

        /// <summary>
        /// A DBNull or a date earlier than XKPConst.DataMinimalna gives null, which leaves the
        /// field empty; any other date is converted through WymiarCzasuHMS to its InfraSqlHM value.
        /// DajWypelnioneDaneNormy does the reverse on save, storing DataZerowa for an empty field.
        /// </summary>
        void zmianaBinding_Format(object sender, ConvertEventArgs e)
        {

            decimal? zwWartosc;

            zwWartosc = null;

            if (e.Value != DBNull.Value)
            {
                DateTime dt = (DateTime)e.Value;

                if (dt >= XKPConst.DataMinimalna)
                {
                    zwWartosc = new WymiarCzasuHMS(dt).InfraSqlHM;
                }
            }

            e.Value = zwWartosc;

        }

        /// <summary>
        /// Setting the same mode again raises no event, so listeners only hear real switches
        /// between browsing and editing.
        /// </summary>
        private void UstawTrybEdycjaNorm(bool tryb)
        {
            if (trybEDYCJANORM != tryb)
            {
                trybEDYCJANORM = tryb;

                if (TrybEdycjaNormChanged != null)
                {
                    // inni mogą zacząć na to czekać ...
                    TrybEdycjaNormChanged(this, new EventArgs());
                }
            }
        }

        /// <summary>
        /// Clears the required flag and any error marks on all twelve fields so none remain after
        /// editing ends, makes both groups read-only, and re-enables the links, grid and navigator
        /// before reporting browsing mode.
        /// </summary>
        void EdycjaNormTrybDATASHOW()
        {
            this.SuspendLayout();

            ponXKPMask._Wymagane = false;
            ponXKPMask._ClearErrors();
            
            wtoXKPMask._Wymagane = false;
            wtoXKPMask._ClearErrors();
            
            sroXKPMask._Wymagane = false;
            sroXKPMask._ClearErrors();
            
            czwXKPMask._Wymagane = false;
            czwXKPMask._ClearErrors();
            
            piaXKPMask._Wymagane = false;
            piaXKPMask._ClearErrors();
                        
            sobXKPMask._Wymagane = false;
            sobXKPMask._ClearErrors();
            
            nieXKPMask._Wymagane = false;
            nieXKPMask._ClearErrors();
            
            zmiana1XKPMask._Wymagane = false;
            zmiana1XKPMask._ClearErrors();
            
            zmiana2XKPMask._Wymagane = false;
            zmiana2XKPMask._ClearErrors();
            
            zmiana3XKPMask._Wymagane = false;
            zmiana3XKPMask._ClearErrors();
            
            nocnaXKPMask._Wymagane = false;
            nocnaXKPMask._ClearErrors();
            
            czasprzerwXKPMask._Wymagane = false;
            czasprzerwXKPMask._ClearErrors();
            

            GroupBoxAutomation.WszystkieKontrolkiReadOnly(groupboxNormyDobowe, true); 
            GroupBoxAutomation.WszystkieKontrolkiReadOnly(groupboxPoryDoby, true);

            linkEdycjaNorm.Enabled = linkZastosuj.Enabled = true;

            this.ResumeLayout(true);

            gridOkresy.Enabled = true;
            gridOkresy.ResumeLayout();
            bindingNavigator.Enabled = true;


            UstawTrybEdycjaNorm(false);
        }

        /// <summary>
        /// Only the seven daily norms and the break time become required; the shift and night start
        /// hours may stay empty.
        /// </summary>
        void EdycjaNormTrybEDYCJA()
        {
            ponXKPMask._Wymagane = true;
            wtoXKPMask._Wymagane = true;
            sroXKPMask._Wymagane = true;
            czwXKPMask._Wymagane = true;
            piaXKPMask._Wymagane = true;
            sobXKPMask._Wymagane = true;
            nieXKPMask._Wymagane = true;
            czasprzerwXKPMask._Wymagane = true;

            // If any step of the switch throws, browsing mode is restored so the grid and
            // navigator are not left disabled.
            try
            {
                GroupBoxAutomation.WszystkieKontrolkiReadOnly(groupboxNormyDobowe, false);
                GroupBoxAutomation.WszystkieKontrolkiReadOnly(groupboxPoryDoby, false);

                linkEdycjaNorm.Enabled = linkZastosuj.Enabled = false;

                gridOkresy.Enabled = false;
                gridOkresy.SuspendLayout();
                bindingNavigator.Enabled = false;

                UstawTrybEdycjaNorm(true);

                // Moves focus to the Monday norm field, the first editable field.
                ponXKPMask.Select(); // ustaw kursor na pierwszej kontrolce
            }
            catch
            {
                EdycjaNormTrybDATASHOW();
            }
        }

        /// <summary>
        /// Returns the current row as a KPKalenNorOkres, or null. A missing current row makes the
        /// cast or the Row access fail, which is caught and treated as no selection; that case
        /// shows XKP015 only when not adding. A row that DataRow2KPKalenNorOkres cannot convert
        /// shows XKP008.
        /// </summary>
        KPKalenNorOkres PrzeksztalcenieDoKPKalenNorOkres(bool dopisywanie)
        {
            DataRow currentRow;

            currentRow = null;

            try
            {
                currentRow = ((DataRowView)bindingSource.Current).Row;
            }
            catch { }

            if (currentRow == null)
            {
                if (!dopisywanie)
                {
                    OknaDialogowe.AsteriskSzablon(KomunikatyGARMETOR.XKP.XKP015(""));
                }

                return null;
            }

            KPKalenNorOkres okres = KPKalenNorOkres.DataRow2KPKalenNorOkres(currentRow);            

            if (okres == null)
            {
                OknaDialogowe.AsteriskSzablon(KomunikatyGARMETOR.XKP.XKP008(obiektedycji_Nazwa));
                return null;
            }

            return okres;
        }

        /// <summary>
        /// The data set is updated only after the database write succeeds, so a failed save leaves
        /// the row as it was; false means no usable period or a failed write.
        /// </summary>
        bool ZapisNorm()
        {
            KPKalenNorOkres okres = DajWypelnioneDaneNormy();

            if (okres == null)
            {
                OknaDialogowe.AsteriskSzablon(KomunikatyGARMETOR.XKP.XKP008(obiektedycji_Nazwa));
                return false;
            }

            if (RefCtrlKPKalendarze.ZapisanieDanychDoBazy(okres))
            {
                // zapamiętanie modyfikacji w DataSet
                RefCtrlKPKalendarze.ZapamietanieDanychDataSet(okres, true); // znaczniki bez zmian     
            }
            else
            {
                return false;
            }

            return true;
        }

        bool WeryfikacjaNormyOkres()
        {
            bool wynik = false;

            try
            {
                wynik = true;
            }
            catch
            {
                OknaDialogowe.AsteriskSzablon(KomunikatyGARMETOR.XKP.XKP008(obiektedycji_Nazwa));
            }

            return wynik;
        }

        /// <summary>
        /// Guards against re-entry: a second request while a recalculation runs returns at once.
        /// </summary>
        private bool trwaprzelicz_GodzNomin = false;

        public void Polecenie_ZastosujOkresNorm()
        {
            if (trwaprzelicz_GodzNomin)
            {
                return;
            }

            trwaprzelicz_GodzNomin = true;

            // The splash appears before the selection check, so both the early return and the
            // normal end close it and clear the flag.
            RefOknoSplashDialog.ChangeText("Trwa przeliczanie godzin nominalnych.");
            RefOknoSplashDialog.Show();

            KPKalenNorOkres okresNorOkres = PrzeksztalcenieDoKPKalenNorOkres(false);

            if (okresNorOkres == null)
            {
                RefOknoSplashDialog.Close();
                trwaprzelicz_GodzNomin = false;
                return; // brak zaznaczenia okresu
            }

            RefCtrlKPKalendarze.PrzeliczGodzNom_KPKalenDaty(okresNorOkres);

            RefOknoSplashDialog.Close();

            trwaprzelicz_GodzNomin = false;
        }

        /// <summary>
        /// Editing needs a current row; without one the list-name message is shown and the mode
        /// does not change.
        /// </summary>
        public void Polecenie_EdycjaNorm()
        {
            if (bindingSource.Current == null)
            {
                OknaDialogowe.AsteriskSzablon(KomunikatyGARMETOR.XKP.XKP015(obiektwykazu_Nazwa));
                return;
            }

            EdycjaNormTrybEDYCJA();
        }

        public void Polecenie_PrzegladanieNorm()
        {
            EdycjaNormTrybDATASHOW();

            // ResetBindings(false) reloads the current row into the one-way bound fields, dropping
            // any unsaved values typed during editing.
            bindingSource.ResetBindings(false);
        }

        /// <summary>
        /// Validation runs on the whole containing form; after a failed validation or save the
        /// control stays in editing mode so the user can correct the values.
        /// </summary>
        public void Polecenie_ZapisNorm()
        {
            // Walidacja wejscia w edycji
            if (InfraFormExtender.Validate(FindForm()))
            {
                // Jeżeli poprawne dane to zapis 
                if (ZapisNorm())
                {
                    Polecenie_PrzegladanieNorm();
                }
            }
        }

        /// <summary>
        /// Starts from the current row's stored period, so fields not on this control keep their
        /// saved values, then overwrites the norms, break time and start hours from the controls.
        /// Returns null when no row is current or the row cannot be converted.
        /// </summary>
        public KPKalenNorOkres  DajWypelnioneDaneNormy()
        {
            KPKalenNorOkres okres = PrzeksztalcenieDoKPKalenNorOkres(false);
            
            if (okres != null)
            {
                // An empty field is stored as XKPConst.DataZerowa; otherwise the hour-minute value
                // becomes a TimeSpan added to XKPConst.DataMinimalna, the same base below which
                // the Format handler shows the field as empty.
                okres.gRoz1Zm = zmiana1XKPMask._Wartosc == null ? XKPConst.DataZerowa : XKPConst.DataMinimalna.Add((TimeSpan)WymiarCzasuHMS.FromInfraSqlHM(zmiana1XKPMask._Wartosc.Value));
                okres.gRoz2Zm = zmiana2XKPMask._Wartosc == null ? XKPConst.DataZerowa : XKPConst.DataMinimalna.Add((TimeSpan)WymiarCzasuHMS.FromInfraSqlHM(zmiana2XKPMask._Wartosc.Value));
                okres.gRoz3Zm = zmiana3XKPMask._Wartosc == null ? XKPConst.DataZerowa : XKPConst.DataMinimalna.Add((TimeSpan)WymiarCzasuHMS.FromInfraSqlHM(zmiana3XKPMask._Wartosc.Value));
                okres.grozNoc = nocnaXKPMask._Wartosc == null ? XKPConst.DataZerowa : XKPConst.DataMinimalna.Add((TimeSpan)WymiarCzasuHMS.FromInfraSqlHM(nocnaXKPMask._Wartosc.Value));

                okres.ilGodzPrzerw = czasprzerwXKPMask._WartoscNotNull;

                okres.DailyNormMonday = ponXKPMask._WartoscNotNull;
                okres.DailyNormTuesday = wtoXKPMask._WartoscNotNull;
                okres.DailyNormWednesday = sroXKPMask._WartoscNotNull;
                okres.DailyNormThursday = czwXKPMask._WartoscNotNull;
                okres.DailyNormFriday = piaXKPMask._WartoscNotNull;
                okres.DailyNormSaturday = sobXKPMask._WartoscNotNull;
                okres.DailyNormSunday = nieXKPMask._WartoscNotNull;
            }
            
            return okres;
        }

    }
}
