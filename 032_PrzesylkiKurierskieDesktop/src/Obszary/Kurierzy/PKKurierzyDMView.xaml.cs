/*
 * An add-or-edit dialog for one PKKurierzy entity. The constructor takes the entity to edit, or
 * null to add one. On Loaded it hands that entity to the IDMWindow view model, subscribes to its
 * results and appends Dopisywanie or Modyfikacja to the title. An OK result replaces
 * DaneWprowadzonePKKurierzy with the view model's new object and closes the dialog, while Cancel
 * clears the property and closes. The caller reads the property after ShowDialog to learn what was
 * saved.
 */
using Infra;
using System;
using System.Windows;
using System.Windows.Controls;

namespace PrzesylkiKurierskie.Desktop.Obszary.Kurierzy
{
    /// <summary>
    /// Logika interakcji dla klasy PKKurierzyDMView.xaml
    /// </summary>
    public partial class PKKurierzyDMView : Window
    {
        public PrzesylkiKurierskie.Obszary.Kurierzy.PKKurierzy DaneWprowadzonePKKurierzy { get; set; }

        public PKKurierzyDMView(PrzesylkiKurierskie.Obszary.Kurierzy.PKKurierzy ent)
        {
            // The entity is stored before InitializeComponent so it is ready when Loaded passes it
            // on.
            DaneWprowadzonePKKurierzy = ent;
            InitializeComponent();
        }

        private void _this_Loaded(object sender, RoutedEventArgs e)
        {
            (this.DataContext as Infra.Interfejsy.IDMWindow).SetModifiedObject(DaneWprowadzonePKKurierzy);
            (this.DataContext as Infra.Interfejsy.IDMWindow).DMResultEvent += new Infra.Events.DMFormResultDelegate(PKKurierzyDMView_DMResultEvent);
            if (DaneWprowadzonePKKurierzy == null)
                this.Title += "Dopisywanie";
            else
                this.Title += "Modyfikacja";
        }

        private void _this_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (e.Cancel)
                return;
            var disposable = this.DataContext as IDisposable;
            if (disposable != null)
                disposable.Dispose();
        }

        private void PKKurierzyDMView_DMResultEvent(Infra.Events.DMFormResultEventArgs e)
        {
            Infra.Automaty.Komunikaty.PokazKomunikat(e, this);
            // Results other than OK and Cancel only show the message and leave the dialog open.
            switch (e.Result)
            {
                case Infra.Enums.WindowResultEnum.OK:
                    DaneWprowadzonePKKurierzy = (this.DataContext as Infra.Interfejsy.IDMWindow).GetNewObject() as PrzesylkiKurierskie.Obszary.Kurierzy.PKKurierzy;
                    Close();
                    break;
                case Infra.Enums.WindowResultEnum.Cancel:
                    DaneWprowadzonePKKurierzy = null;
                    Close();
                    break;
            }
        }
    }
}
