/*
 * Adds a new document or edits an existing one. The constructor keeps the entity. Loaded passes
 * the list filters and that entity to the view model and subscribes to its result event. That
 * event closes the window with the saved object on Accepted, or with null on Refused. The view
 * model is disposed on Closing unless the close was cancelled.
 */
using System;
using System.ComponentModel;
using System.Windows;
using Infra.Automaty;
using Infra.Enums;
using Infra.Events;
using Infra.Interfejsy;
using GarmeTor.Obszary.Dokumenty;

namespace GarmeTor.Desktop.Obszary.Dokumenty
{
    /// <summary>
    /// Dopisywanie (ent null) i modyfikacja dokumentu; typ i kategoria z filtrów listy są wtedy ustalone.
    /// </summary>
    public partial class DokDokumentyDMView : Window
    {
        /// <summary>Zapisany dokument po zatwierdzeniu; null po rezygnacji.</summary>
        public DokDokumenty DaneWprowadzoneDokDokumenty { get; set; }

        /// <summary>
        /// Only the three-argument constructor sets these; after the one-argument constructor they
        /// stay null and Loaded passes null on.
        /// </summary>
        private int? FiltrTypID;
        private int? FiltrKategoriaID;

        public DokDokumentyDMView(DokDokumenty ent)
        {
            DaneWprowadzoneDokDokumenty = ent;
            InitializeComponent();
        }

        public DokDokumentyDMView(DokDokumenty ent, int? _TypID, int? _KategoriaID)
        {
            DaneWprowadzoneDokDokumenty = ent;
            InitializeComponent();
            FiltrTypID = _TypID;
            FiltrKategoriaID = _KategoriaID;
        }

        private void _this_Loaded(object sender, RoutedEventArgs e)
        {
            var vm = (DokDokumentyDMViewModel)DataContext;
            vm.FiltrTypID = FiltrTypID;
            vm.FiltrKategoriaID = FiltrKategoriaID;
            ((IDMWindow)DataContext).SetModifiedObject(DaneWprowadzoneDokDokumenty);
            ((IDMWindow)DataContext).DMResultEvent += DokDokumentyDMView_DMResultEvent;
            Title += DaneWprowadzoneDokDokumenty == null ? "Dopisywanie" : "Modyfikacja";
        }

        private void _this_Closing(object sender, CancelEventArgs e)
        {
            // A close already cancelled by another handler leaves the window open, so its view
            // model must stay usable and is not disposed.
            if (e.Cancel) return;
            (DataContext as IDisposable)?.Dispose();
        }

        private void DokDokumentyDMView_DMResultEvent(DMFormResultEventArgs e)
        {
            Komunikaty.PokazKomunikat(e, this);
            // The message is shown for every result, but only Accepted and Refused close the
            // window; any other result keeps it open with the property unchanged.
            switch (e.Result)
            {
                case WindowResultEnum.Accepted:
                    // Because of the as cast, an object that is not a DokDokumenty leaves the
                    // property null, the same as a refusal.
                    DaneWprowadzoneDokDokumenty = ((IDMWindow)DataContext).GetNewObject() as DokDokumenty;
                    Close();
                    break;
                case WindowResultEnum.Refused:
                    DaneWprowadzoneDokDokumenty = null;
                    Close();
                    break;
            }
        }

        public Action TypIDHelp_Execute => async () =>
        {
            // Opens the type list as a picker with the current type preselected; after a pick the
            // combo is cleared and the view model's LoadTypIDDokTypy is awaited with the chosen
            // ID.
            var okno = new DokTypyView { Owner = this };
            okno.Szukaj(cmbTypID.SelectedItem as DokTypy);
            DokTypy wybrany = okno.DaneWprowadzoneDokTypy;
            if (wybrany != null)
            {
                cmbTypID.SelectedValue = null;
                await ((DokDokumentyDMViewModel)DataContext).LoadTypIDDokTypy(wybrany.ID);
            }
            else
                InfraToastNotifier.Informacja("Nie wybrano pozycji");
        };
    }
}
