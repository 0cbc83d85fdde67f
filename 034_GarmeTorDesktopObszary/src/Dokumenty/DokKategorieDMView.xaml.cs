/*
 * Edits one DokKategorie: a new one when the entity is null, or an existing one otherwise. The
 * constructor stores the entity. On Loaded the window passes the entity and the type filter to the
 * view model and subscribes to its result event. An Accepted result takes the view model's new
 * object and closes; Refused clears the output and closes. The callers read
 * DaneWprowadzoneDokKategorie after ShowDialog. The helper actions open a type picker and two
 * schema editors that share this view model.
 */
using Infra.Automaty;
using Infra.Enums;
using Infra.Events;
using Infra.Helpers;
using Infra.Interfejsy;
using System;
using System.ComponentModel;
using System.Windows;
using GarmeTor.Obszary.Dokumenty;

namespace GarmeTor.Desktop.Obszary.Dokumenty
{
    /// <summary>
    /// Interaction logic for DokKategorieDMView.xaml
    /// </summary>
    public partial class DokKategorieDMView : Window
    {
        /// <summary>
        /// After closing it holds the accepted object, null after Refused, or the original entity
        /// if the window closed without a result event.
        /// </summary>
        public DokKategorie DaneWprowadzoneDokKategorie { get; set; }

        private int? FiltrTypID;

        /// <summary>
        /// A one-argument call binds here rather than to the optional-parameter overload, leaving
        /// FiltrTypID null.
        /// </summary>
        public DokKategorieDMView(DokKategorie ent)
        {
            DaneWprowadzoneDokKategorie = ent;
            InitializeComponent();
        }

        public DokKategorieDMView(DokKategorie ent, int? _TypID = null)
        {
            DaneWprowadzoneDokKategorie = ent;
            InitializeComponent();
            FiltrTypID = _TypID;
        }

        private void _this_Loaded(object sender, RoutedEventArgs e)
        {
            (this.DataContext as DokKategorieDMViewModel).FiltrTypID = FiltrTypID;
            (this.DataContext as IDMWindow).SetModifiedObject(DaneWprowadzoneDokKategorie);
            (this.DataContext as IDMWindow).DMResultEvent += DokKategorieDMView_DMResultEvent;
            // The title suffix depends only on whether an entity was passed: null means adding a
            // record.
            if (DaneWprowadzoneDokKategorie == null) Title += "Dopisywanie";
            else Title += "Modyfikacja";
        }

        private void _this_Closing(object sender, CancelEventArgs e)
        {
            if (e.Cancel) return;
            (this.DataContext as IDisposable)?.Dispose();
        }


        private void DokKategorieDMView_DMResultEvent(DMFormResultEventArgs e)
        {
            Komunikaty.PokazKomunikat(e, this);

            // Any other result only shows its message and leaves the window open.
            switch (e.Result)
            {
                case WindowResultEnum.Accepted:
                    DaneWprowadzoneDokKategorie = (this.DataContext as IDMWindow).GetNewObject() as DokKategorie;
                    Close();
                    break;
                case WindowResultEnum.Refused:
                    DaneWprowadzoneDokKategorie = null;
                    Close();
                    break;
            }

        }


        /// <summary>
        /// Opens DokTypyView as a picker, starting on the type already chosen in the combo.
        /// </summary>
        public Action TypIDHelp_Execute => new Action(async () =>
        {
            DokTypyView viewModelSlow = new DokTypyView();
            viewModelSlow.Owner = this;
            viewModelSlow.Szukaj(cmbTypID.SelectedItem as DokTypy);

            string info = "";
            if (info == "")
            {
                DokTypy selectedItem = viewModelSlow.DaneWprowadzoneDokTypy;
                if (selectedItem != null)
                {
                    // The selection is cleared first, then the combo's types are reloaded for the
                    // picked ID.
                    cmbTypID.SelectedValue = null;
                    await (this.DataContext as DokKategorieDMViewModel).LoadTypIDDokTypy(selectedItem.ID);
                }
                else
                {
                    // If the picker was cancelled, the current combo value is kept and only a
                    // notice is shown.
                    InfraToastNotifier.Informacja("Nie wybrano pozycji");
                }
            }
            else
            {
                InfraToastNotifier.Blad(info);
            }
        });


        public Action KatalogSchematEdit_Execute => new Action(() =>
        {
            // The editor receives this same view model, so any changes go directly into the
            // category being edited. No result is read back.
            new DokKategorieDMViewKatalogSchematEditor(this.DataContext as DokKategorieDMViewModel) { Owner = this }.ShowDialog();
        });

        

        public Action NazwaPlikuSchematEdit_Execute => new Action(() =>
        {
            new DokKategorieDMViewNazwaPlikuSchematEditor(this.DataContext as DokKategorieDMViewModel) { Owner = this }.ShowDialog();
        });
    }


}
