/*
 * Edits a single country record in a modal dialog. The constructor stores the entity to modify,
 * where null means a new one, and the Loaded handler hands it and the filter flag to the view
 * model. The view model reports back through DMResultEvent. On Save the window replaces
 * DaneWprowadzoneXPanstwa with the object the view model built; on Cancel it clears it. In both
 * cases it closes, so the caller reads that property after ShowDialog returns to learn the
 * outcome.
 */
using System;
using System.Windows;
using GarmeTor.Desktop.Obszary.Waluty;
using GarmeTor.Obszary.Geografia;
using GarmeTor.Obszary.Waluty;
using Infra.Interfejsy;
using Infra.Events;
using System.ComponentModel;
using Infra.Json;
using Infra.Klient;
using Infra.Automaty;

namespace GarmeTor.Desktop.Obszary.Geografia
{
    /// <summary>
    /// Interaction logic for XPanstwaDMView.xaml
    /// </summary>
    public partial class XPanstwaDMView : System.Windows.Window
    {
        private bool FiltrAktywne;

        /// <summary>
        /// Input and output of the dialog: the entity to edit on entry, and the saved entity or
        /// null once the window has closed on Save or Cancel.
        /// </summary>
        public GarmeTor.Obszary.Geografia.XPanstwa DaneWprowadzoneXPanstwa { get; set; }

        public Action SyWalutyHelp_Execute
        {
            get
            {
                return new Action(async () =>
                   {
                       var xWykazWaluHelpDoc = new GarmeTor.Desktop.Obszary.Waluty.XWykazWalutView();
                       xWykazWaluHelpDoc.Owner = this;
                       // Szukaj receives the currency currently shown in the combo, and the user's
                       // choice is read back from DaneWprowadzoneXWykazWalut after the call
                       // returns.
                       xWykazWaluHelpDoc.Szukaj(this.cmbSyWaluty.SelectedItem as GarmeTor.Obszary.Waluty.XWykazWalut);

                       string strError = "";

                       if (strError == "") // jeśli nie ma żadnego błędu
                       {
                           XWykazWalut wybrana = xWykazWaluHelpDoc.DaneWprowadzoneXWykazWalut;

                           // A null pick only shows an information toast and leaves both the combo
                           // and the view model untouched.
                           if (wybrana != null)
                           {
                               // The combo is cleared first, and then the view model is asked to
                               // load the picked currency by its SyWaluty value.
                               this.cmbSyWaluty.SelectedValue = null;
                               await ((GarmeTor.Obszary.Geografia.XPanstwaDMViewModel)this.DataContext).LoadSyWalutyXWykazWalut(wybrana.SyWaluty);
                           }
                           else
                           {
                               Infra.Automaty.InfraToastNotifier.Informacja("Nie wybrano pozycji");
                           }
                       }
                       else
                       {
                           // W przypadku błędu wyświetlany jest powiadomienie z komunikatem błędu:
                           Infra.Automaty.InfraToastNotifier.Blad(strError);
                       }

                   });
            }
        }

        public XPanstwaDMView(GarmeTor.Obszary.Geografia.XPanstwa ent)
        {
            this.DaneWprowadzoneXPanstwa = ent;
            InitializeComponent();
        }
        /// <summary>
        /// A call with only the entity resolves to the other constructor, where FiltrAktywne stays
        /// false; this one is used when the caller's filter is on.
        /// </summary>
        public XPanstwaDMView(GarmeTor.Obszary.Geografia.XPanstwa ent, bool _Aktywne = false)
        {
            this.DaneWprowadzoneXPanstwa = ent;
            InitializeComponent();
            this.FiltrAktywne = _Aktywne;
        }

        /// <summary>
        /// Hands the filter and the entity (null for a new record) to the view model and subscribes
        /// to its result event; the title suffix then tells adding from modifying by that same null
        /// test.
        /// </summary>
        private void _this_Loaded(object sender, RoutedEventArgs e)
        {
            ((GarmeTor.Obszary.Geografia.XPanstwaDMViewModel)this.DataContext).FiltrAktywne = this.FiltrAktywne;
            ((IDMWindow)this.DataContext).SetModifiedObject(this.DaneWprowadzoneXPanstwa);
            ((IDMWindow)this.DataContext).DMResultEvent += XPanstwaDMView_DMResultEvent;

            if (this.DaneWprowadzoneXPanstwa == null)
            {
                this.Title = $"{this.Title}Dopisywanie";
            }
            else
            {
                this.Title = $"{this.Title}Modyfikacja";
            }
        }

        private void _this_Closing(object sender, CancelEventArgs e)
        {
            // If another handler has already cancelled closing, the window stays open, so its view
            // model must not be disposed.
            if (e.Cancel) return;

            IDisposable disposable = this.DataContext as IDisposable;

            if (disposable != null) disposable.Dispose();
        }

        /// <summary>
        /// Shows the view model's message first; only Save and Cancel close the window, and any
        /// other result leaves it open for further editing.
        /// </summary>
        private void XPanstwaDMView_DMResultEvent(DMFormResultEventArgs e)
        {
            Infra.Automaty.Komunikaty.PokazKomunikat(e, this);

            switch (e.Result)
            {
                case Infra.Enums.WindowResultEnum.Save:
                    // The 'as' cast yields null if the view model returns something other than a
                    // country, which XPanstwaView then treats like a cancelled dialog.
                    this.DaneWprowadzoneXPanstwa = ((IDMWindow)this.DataContext).GetNewObject() as GarmeTor.Obszary.Geografia.XPanstwa;
                    this.Close();
                    break;
                case Infra.Enums.WindowResultEnum.Cancel:
                    // Cleared so that XPanstwaView keeps its previous row to select when it
                    // reloads after the dialog.
                    this.DaneWprowadzoneXPanstwa = null;
                    this.Close();
                    break;
            }
        }
    }
}
