/*
 * Add-or-modify form for a document type. The type passed in (null for a new one) is handed to the
 * view model on load. The view model's result event then decides what the window returns in
 * DaneWprowadzoneDokTypy and when it closes.
 */
using Infra.Automaty;
using Infra.Enums;
using Infra.Events;
using Infra.Interfejsy;
using System;
using System.ComponentModel;
using System.Windows;
using GarmeTor.Obszary.Dokumenty;

namespace GarmeTor.Desktop.Obszary.Dokumenty
{
    /// <summary>
    /// Interaction logic for DokTypyDMView.xaml
    /// </summary>
    public partial class DokTypyDMView : Window
    {
        #region Konstruktor, Load, Close
        //==================================================================================
        public GarmeTor.Obszary.Dokumenty.DokTypy DaneWprowadzoneDokTypy { get; set; }
        public DokTypyDMView(GarmeTor.Obszary.Dokumenty.DokTypy ent)
        {
            // Closing by any path other than the result event leaves this as passed in, so an edit
            // then returns the original type.
            DaneWprowadzoneDokTypy = ent;
            InitializeComponent();
        }

        private void _this_Loaded(object sender, RoutedEventArgs e)
        {
            ((IDMWindow)this.DataContext).SetModifiedObject(DaneWprowadzoneDokTypy);
            ((IDMWindow)this.DataContext).DMResultEvent += DokTypyDMView_DMResultEvent;

            // A null type means adding, so the title gets the adding word; any other value means
            // modifying.
            if (DaneWprowadzoneDokTypy == null)
                this.Title += "Dopisywanie";
            else
                this.Title += "Modyfikacja";
        }
        private void _this_Closing(object sender, CancelEventArgs e)
        {
            if (e.Cancel == true)
                return;
            if (this.DataContext is IDisposable)
                ((IDisposable)this.DataContext).Dispose();
        }
        //==================================================================================
        #endregion

        #region Callbacki wywolywane z metod wywolywanych z warstwy Logiki Biznesowej
        private void DokTypyDMView_DMResultEvent(DMFormResultEventArgs e)
        {
            Komunikaty.PokazKomunikat(e, this);

            switch (e.Result)
            {
                // OK returns the model's new object, or null if it is not a DokTypy; No and Cancel
                // return null; callers reload the list with that value.
                case WindowResultEnum.OK:
                    //po akceptacji okienka obiekt zwrocony przez model (z ewentualnymi zmianami)
                    //jest rzutowany na odpowiedni typ i przypisywany do DaneWprowadzone
                    this.DaneWprowadzoneDokTypy = ((IDMWindow)this.DataContext).GetNewObject() as GarmeTor.Obszary.Dokumenty.DokTypy;
                    this.Close();
                    break;
                case WindowResultEnum.No:
                case WindowResultEnum.Cancel:
                    this.DaneWprowadzoneDokTypy = null;
                    this.Close();
                    break;
                // Any other result only shows its message and keeps the form open.
                default:
                    break;
            }
        }

        #endregion
    }
}
