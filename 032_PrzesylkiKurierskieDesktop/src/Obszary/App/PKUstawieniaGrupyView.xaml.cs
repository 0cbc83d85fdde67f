/*
 * A dialog that lists setting groups through its DataContext view model and lets the user pick a
 * dictionary value for a setting. On Loaded it subscribes to the view model's result messages and
 * loads data, passing the group given to Szukaj or ShowDialog(ent). SlownikCommand uses reflection
 * to open a lookup window from an assembly and type named on the selected setting, then copies the
 * chosen record's key and description back into that setting. Szukaj shows the OK button, which
 * also enables picking by double-click. OK saves the settings and closes with DialogResult true,
 * the only case in which DaneWprowadzonePKUstawieniaGrupy returns the grid selection.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace PrzesylkiKurierskie.Desktop.Obszary.App
{
    /// <summary>
    /// Logika interakcji dla klasy PKUstawieniaGrupyView.xaml
    /// </summary>
    public partial class PKUstawieniaGrupyView : Window, System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Szukaj or ShowDialog(ent) sets this before the window shows, and Window_Loaded passes it
        /// to LoadData. It is null when the window is shown by plain ShowDialog.
        /// </summary>
        PrzesylkiKurierskie.Obszary.App.PKUstawieniaGrupy PKUstawieniaGrupy { get; set; }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        public System.Windows.Input.ICommand SlownikCommand { get; protected set; }
        public PKUstawieniaGrupyView()
        {
            // The command is created before InitializeComponent so that XAML bindings to
            // SlownikCommand find it. Its can-execute check always returns true.
            SlownikCommand = new Infra.KlasyBazowe.ButtonCommandNoParams(ExecuteSlownik, () => { return true; });
            InitializeComponent();
        }

        public void ExecuteSlownik()
        {
            var vm = this.DataContext as PrzesylkiKurierskie.Obszary.App.PKUstawieniaGrupyViewModel;
            var watSlownik = vm.SelectedItem;
            PrzesylkiKurierskie.Obszary.App.PKUstawienia parametr = null;
            if (watSlownik == null)
                return;
            // A Filtry value with the PAR: prefix names a settings entry whose value is passed to
            // the lookup window's constructor. For example, "PAR:System.Int32:Klucz" looks up
            // "Klucz", the text after the last colon. If that entry is missing, a toast is shown
            // and the command stops.
            if (watSlownik.Filtry != "" && watSlownik.Filtry.StartsWith("PAR:"))
            {
                parametr = vm.GetPKUstawienia(watSlownik.Filtry.Substring(watSlownik.Filtry.LastIndexOf(':') + 1));
                if (parametr == null)
                {
                    Infra.Automaty.Komunikaty.PokazKomunikat(Infra.Events.DMFormResultEventArgs.GeneralErrorToast("Brak parametru " + watSlownik.Filtry.Substring(watSlownik.Filtry.LastIndexOf(':') + 1)), this);
                    return;
                }
            }

            // PlikDesktop is a file name relative to the running assembly's folder, and LoadFrom
            // loads that assembly into the process.
            var asm = Assembly.LoadFrom(Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), watSlownik.PlikDesktop));
            if (asm == null)
                return;
            // OknoSzukania must be a full type name within that assembly. An unknown name ends the
            // command without a message.
            var type = asm.GetType(watSlownik.OknoSzukania);
            if (type == null)
                return;

            object okno = null;
            // When Filtry is empty, the parameterless constructor is used.
            if (watSlownik.Filtry == "")
                okno = Activator.CreateInstance(type);
            else
            {
                if (String.IsNullOrWhiteSpace(parametr.Wartosc))
                {
                    Infra.Automaty.Komunikaty.PokazKomunikat(Infra.Events.DMFormResultEventArgs.GeneralErrorToast("Parametr " + watSlownik.Filtry.Substring(watSlownik.Filtry.LastIndexOf(':') + 1) + " nie jest wype³niony"), this);
                    return;
                }
                // The text between "PAR:" and the last colon is resolved as a type name, and the
                // parameter value is converted to that type. Continuing the example,
                // "System.Int32" turns a Wartosc of "5" into the int 5, which is passed to the
                // constructor.
                var tAt = Type.GetType(watSlownik.Filtry.Substring(4, watSlownik.Filtry.LastIndexOf(':') - 4));
                okno = Activator.CreateInstance(type, Convert.ChangeType(parametr.Wartosc, tAt));
            }
            // The lookup type needs an Owner property, a Szukaj method that takes one argument and
            // returns bool, and a property whose name starts with DaneWprowadzone. This window and
            // PKKurierzyView both have that shape.
            type.GetProperty("Owner").SetValue(okno, this);
            var czyZmieniono = (bool)type.GetMethod("Szukaj").Invoke(okno, new object[] { null });
            // Only a confirmed pick updates the setting. If the result object is not an
            // InfraModelBase, nothing is copied.
            if (czyZmieniono)
            {
                var prop = type.GetProperties().FirstOrDefault(p => p.Name.StartsWith("DaneWprowadzone"));
                if (prop == null)
                    return;
                var Obiekt = prop.GetValue(okno) as Infra.KlasyBazowe.InfraModelBase;
                if (Obiekt == null)
                    return;
                // The key goes to Wartosc and the readable text to WartoscOpis, which the SLOWNIK
                // template displays.
                watSlownik.Wartosc = Obiekt.ModelKlucz;
                watSlownik.WartoscOpis = Obiekt.ModelOpisProsty;
            }
        }

        private async void Window_Loaded(object sender, RoutedEventArgs e)
        {
            (this.DataContext as Infra.Interfejsy.IKomunikatyWindow).DMResultEvent += new Infra.Events.DMFormResultDelegate(PKUstawieniaGrupyView_DMResultEvent);
            // The handler is attached before loading, so any result reported during the load is
            // already shown.
            await LoadData(PKUstawieniaGrupy);
        }

        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // If another Closing handler cancelled the close, the window stays open and its view
            // model must remain usable, so it is not disposed.
            if (e.Cancel)
                return;
            var disposable = this.DataContext as IDisposable;
            if (disposable != null)
                disposable.Dispose();
        }

        private async Task LoadData(object zaznaczPozycje)
        {
            await (this.DataContext as Infra.Interfejsy.ILoadData).LoadData(zaznaczPozycje);
        }

        private void PKUstawieniaGrupyView_DMResultEvent(Infra.Events.DMFormResultEventArgs e)
        {
            Infra.Automaty.Komunikaty.PokazKomunikat(e, this);
        }

        public Action BtnOK_Execute
        {
            get
            {
                // Settings are saved before DialogResult is set. Setting DialogResult on a modal
                // window closes it, and the value true lets DaneWprowadzonePKUstawieniaGrupy
                // return the selection.
                return () =>
                {
                    (this.DataContext as PrzesylkiKurierskie.Obszary.App.PKUstawieniaGrupyViewModel).SaveSettings();

                    this.DialogResult = true;
                    Close();
                };
            }
        }
        public PrzesylkiKurierskie.Obszary.App.PKUstawieniaGrupy DaneWprowadzonePKUstawieniaGrupy
        {
            get
            {
                // This returns null unless the dialog ended with OK, so callers get no selection
                // after a cancel.
                if (this.DialogResult == true)
                    return dgGrid.SelectedItem as PrzesylkiKurierskie.Obszary.App.PKUstawieniaGrupy;
                return null;
            }

        }

        public bool? Szukaj(PrzesylkiKurierskie.Obszary.App.PKUstawieniaGrupy ent)
        {
            // A visible OK button marks picker mode: dgGrid_MouseDoubleClick acts only when it is
            // visible, and IsDefault lets Enter press it.
            this.btnOK.Visibility = Visibility.Visible;
            this.btnOK.IsDefault = true;
            this.PKUstawieniaGrupy = ent;
            return this.ShowDialog();
        }

        public bool? ShowDialog(PrzesylkiKurierskie.Obszary.App.PKUstawieniaGrupy ent)
        {
            this.PKUstawieniaGrupy = ent;
            return this.ShowDialog();
        }

        private void dgGrid_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // This converts the click point to a cell and rejects clicks outside data columns or
            // on elements that are not records. It then runs the OK command as if the button were
            // pressed. When grouping is active, the record index refers to
            // TopLevelGroup.DisplayElements instead of Records.
            if (this.btnOK.Visibility == Visibility.Visible)
            {
                var visualContainer = Syncfusion.UI.Xaml.Grid.Helpers.GridHelper.GetVisualContainer(this.dgGrid);
                var rowColumnIndex = visualContainer.PointToCellRowColumnIndex(e.GetPosition(visualContainer));
                if (rowColumnIndex.IsEmpty)
                    return;
                int columnIndex = Syncfusion.UI.Xaml.Grid.GridIndexResolver.ResolveToGridVisibleColumnIndex(this.dgGrid, rowColumnIndex.ColumnIndex);
                if (columnIndex < 0 || columnIndex >= this.dgGrid.Columns.Count)
                    return;
                int recordIndex = Syncfusion.UI.Xaml.Grid.GridIndexResolver.ResolveToRecordIndex(this.dgGrid, rowColumnIndex.RowIndex);
                if (recordIndex < 0)
                    return;
                if (!(this.dgGrid.View.GroupDescriptions.Count == 0 ? this.dgGrid.View.Records[recordIndex] : this.dgGrid.View.TopLevelGroup.DisplayElements[recordIndex]).IsRecords)
                    return;

                if (this.btnOK.Command.CanExecute(null))
                    this.btnOK.Command.Execute(this.btnOK.CommandParameter);

            }
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            e.ToString();
        }
    }
}
