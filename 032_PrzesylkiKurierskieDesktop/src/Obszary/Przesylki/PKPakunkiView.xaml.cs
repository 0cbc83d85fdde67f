/*
 * Shows a list of PKPakunki items in a WPF window. Its view model, the DataContext, must implement
 * IKomunikatyWindow and ILoadData. On load the window subscribes to result messages and asks the
 * view model to load data, passing the item that should be selected. Add and Edit open a
 * PKPakunkiDMView dialog, then reload and select the item it returns. Opened through Szukaj, the
 * window acts as a picker: OK or a row double-click confirms the grid selection.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Infra;
using Infra.Automaty;
using Infra.Events;
using Infra.Interfejsy;
using PrzesylkiKurierskie.Obszary.Przesylki;
using Syncfusion.UI.Xaml.Grid;
using Syncfusion.UI.Xaml.Grid.Helpers;
using GarmeTor;

namespace PrzesylkiKurierskie.Desktop.Obszary.Przesylki
{
	/// <summary>
	/// Interaction logic for PKPakunkiView.xaml
	/// </summary>
	public partial class PKPakunkiView : Window
	{
		/// <summary>
		/// Item to select after the first load; only Szukaj and ShowDialog(ent) set it, so it stays
		/// null otherwise.
		/// </summary>
		PKPakunki _PKPakunki;

		public PKPakunkiView()
		{
			InitializeComponent();
		}

		private async void Window_Loaded(object sender, RoutedEventArgs e)
		{
			((IKomunikatyWindow)this.DataContext).DMResultEvent += new DMFormResultDelegate(PKPakunkiView_DMResultEvent);
			// The subscription comes first, so a result event raised during loading already
			// reaches the handler.
			await LoadData(_PKPakunki);
		}

		private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Another Closing handler may have cancelled, and the view model is disposed only when
			// the window really closes.
			if (e.Cancel)
				return;

			if (this.DataContext is IDisposable)
				((IDisposable)this.DataContext).Dispose();
		}

		/// <summary>
		/// The argument goes to the view model so it can reselect that item after reloading.
		/// </summary>
		async Task LoadData(object zaznaczPozycje)
		{
			await ((ILoadData)this.DataContext).LoadData(zaznaczPozycje);
		}

		void PKPakunkiView_DMResultEvent(DMFormResultEventArgs e)
		{

			Komunikaty.PokazKomunikat(e, this);
		}

		public Action BtnAdd_Execute
		{
			get
			{
				return async () =>
				{
					PKPakunkiViewModel vm = (PKPakunkiViewModel)this.DataContext;
					PKPakunki zaznaczPozycje = null;

					// A null argument opens the editor without an existing item.
					PKPakunkiDMView w = new PKPakunkiDMView(zaznaczPozycje);
					w.Owner = this;
					w.ShowDialog();

					// If the editor returns no entered item, the reload is asked to select the
					// previous value instead.
					if (w.DaneWprowadzonePKPakunki != null)
						zaznaczPozycje = w.DaneWprowadzonePKPakunki;

					await LoadData(zaznaczPozycje);
				};
			}
		}

		public Action BtnEdit_Execute
		{
			get
			{
				return async () =>
				{
					PKPakunki zaznaczPozycje = ((PKPakunkiViewModel)this.DataContext).SelectedItem;

					PKPakunkiDMView w = new PKPakunkiDMView(zaznaczPozycje);
					w.Owner = this;
					w.ShowDialog();

					if (w.DaneWprowadzonePKPakunki != null)
						zaznaczPozycje = w.DaneWprowadzonePKPakunki;

					await LoadData(zaznaczPozycje);
				};
			}
		}

		public Action BtnOK_Execute
		{
			get
			{
				return () =>
				{
					DialogResult = true;
					this.Close();
				};
			}
		}

		public PKPakunki DaneWprowadzonePKPakunki
		{
			get
			{
				// Returns a selection only after confirmation through OK, and null after cancel or
				// plain close.
				if (DialogResult == true)
					return dgGrid.SelectedItem as PKPakunki;
				else
					return null;
			}
		}

		public bool? Szukaj(PKPakunki ent)
		{
			btnOK.Visibility = Visibility.Visible;
			// Makes Enter confirm the selection.
			btnOK.IsDefault = true;

			_PKPakunki = ent;
			return base.ShowDialog();
		}

		public bool? ShowDialog(PKPakunki ent)
		{
			_PKPakunki = ent;
			return base.ShowDialog();
		}

		private void dgGrid_MouseDoubleClick(object sender, MouseButtonEventArgs e)
		{
			if (btnOK.Visibility == Visibility.Visible)
			{
				var visualContainer = GridHelper.GetVisualContainer(dgGrid);
				var rowColumnIndex = visualContainer.PointToCellRowColumnIndex(e.GetPosition(visualContainer), false);
				if (rowColumnIndex.IsEmpty)
					return;

				var columnIndex = GridIndexResolver.ResolveToGridVisibleColumnIndex(dgGrid, rowColumnIndex.ColumnIndex);
				if (columnIndex < 0 || columnIndex >= dgGrid.Columns.Count)
					return;

				var recordIndex = GridIndexResolver.ResolveToRecordIndex(dgGrid, rowColumnIndex.RowIndex);
				if (recordIndex < 0)
					return;

				// With grouping, the index points into the top-level group's display elements,
				// which can be group rows, hence the IsRecords check.
				var dataRow = dgGrid.View.GroupDescriptions.Count == 0
					? dgGrid.View.Records[recordIndex]
					: dgGrid.View.TopLevelGroup.DisplayElements[recordIndex];
				if (!dataRow.IsRecords)
					return;

				if (btnOK.Command.CanExecute(null))
					btnOK.Command.Execute(btnOK.CommandParameter);
			}
		}
	}
}
