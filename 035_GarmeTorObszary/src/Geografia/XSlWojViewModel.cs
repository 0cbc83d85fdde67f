/*
 * Lists every XSlWoj record and handles add, edit, delete and refresh for that list. LoadData
 * fetches the whole set with DajWszystko, replaces PageItems and can reselect a record by Equals;
 * delete and refresh both end by calling it. Edit, delete and OK need a selected row with a
 * non-empty SyWoj, and each selection change requeries them. Messages and the delete question go
 * out through DMResultEvent.
 */
using Infra.Enums;
using Infra.Events;
using Infra.Helpers;
using Infra.Interfejsy;
using Infra.KlasyBazowe;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using GarmeTor.BO.Obszary.Geografia;

namespace GarmeTor.Obszary.Geografia
{
	public class XSlWojViewModel : ObservableObject, ILoadData, IKomunikatyWindow
	{
		public event DMFormResultDelegate DMResultEvent;
		public void ShowMessage(DMFormResultEventArgs args)
		{
			DMResultEvent?.Invoke(args);
		}

		/// <summary>
		/// Replaced whole on each load rather than edited in place; its setter also announces
		/// HasData.
		/// </summary>
		private ObservableCollection<XSlWoj> _PageItems = new ObservableCollection<XSlWoj>();
		private XSlWoj _selectedItem;
		private int _Loading;

		public ICommand BtnAddCommand
		{
			get;
			protected set;
		}
		public ICommand BtnEditCommand
		{
			get;
			protected set;
		}
		public ICommand BtnDeleteCommand
		{
			get;
			protected set;
		}
		public ICommand BtnRefreshCommand
		{
			get;
			protected set;
		}

		public ICommand BtnOkCommand
		{
			get;
			protected set;
		}


		public XSlWojViewModel()
		{
			// Add, edit and OK are navigation commands; their post-actions here are empty, so this
			// class does no work for them beyond CanExecute.
			BtnAddCommand = new NavigationCommandWithPostAction(BtnAddCanExecute, BtnAddPostExecute);
			BtnEditCommand = new NavigationCommandWithPostAction(BtnEditCanExecute, BtnEditPostExecute);
			BtnDeleteCommand = new ButtonCommandNoParams(BtnDeleteExecute, BtnDeleteCanExecute);
			BtnRefreshCommand = new ButtonCommandNoParams(BtnRefreshExecute, BtnRefreshCanExecute);
			BtnOkCommand = new NavigationCommand(BtnOkCanExecute);
		}


		public ObservableCollection<XSlWoj> PageItems
		{
			get
			{
				return _PageItems;
			}
			set
			{
				this.SetProperty(ref this._PageItems, value, () => this.PageItems);
				OnPropertyChanged(() => HasData);
			}
		}

		public XSlWoj SelectedItem
		{
			get
			{
				return this._selectedItem;
			}
			set
			{
				this.SetProperty(ref this._selectedItem, value, () => this.SelectedItem);
				(this.BtnAddCommand as CommandBase).RaiseCanExecuteChanged();
				(this.BtnEditCommand as CommandBase).RaiseCanExecuteChanged();
				(this.BtnDeleteCommand as CommandBase).RaiseCanExecuteChanged();
				(this.BtnOkCommand as CommandBase).RaiseCanExecuteChanged();

			}
		}


		public bool Loading
		{
			get
			{
				return this._Loading > 0;
			}
			set
			{
				if (value)
				{
					Interlocked.Increment(ref this._Loading);
				}
				else
				{
					Interlocked.Decrement(ref this._Loading);
				}

				OnPropertyChanged(() => this.Loading);
			}
		}

		public bool HasData
		{
			get
			{
				// Evaluated on each read, so an empty replacement collection makes it false.
				return PageItems.Any();
			}
		}


		public async Task LoadData(object zaznaczPozycje)
		{
			this.Loading = true;
			try
			{
			// Clearing the selection first disables edit, delete and OK while the fetch runs.
			this.SelectedItem = null;
			Result<IEnumerable<XSlWoj>> result = null;

			IEnumerable<XSlWoj> it = null;

			result = await XSlWoj.DajWszystko(null);

			// A failed fetch empties the list rather than keeping the old rows.
			if (result.HasErrors)
			{
				this.ShowMessage(DMFormResultEventArgs.GeneralErrorToast(result.CombinedErrorMessage));
				this.PageItems = new ObservableCollection<XSlWoj>();
			}
			else
			{
				it = result.Value;
				this.PageItems = new ObservableCollection<XSlWoj>(it);
				if (zaznaczPozycje != null)
				{
					try
					{
						// Matching uses Equals against the passed object; with no match the
						// selection stays null, and an exception from the comparison is swallowed.
						var o = this.PageItems.FirstOrDefault(e => e.Equals(zaznaczPozycje));
						if (o != null)
						{
							this.SelectedItem = o;
						}
					}
					catch { }
				}

			}

			}
			finally
			{
				// Runs on every path, so the increment at the start is always paired with a
				// decrement.
				this.Loading = false;
			}



		}


		#region Metody dla interfejsu

		public bool BtnOkCanExecute()
		{
			return SelectedItem != null && !String.IsNullOrEmpty(SelectedItem.SyWoj);
		}

		public bool BtnAddCanExecute()
		{
			return true;
		}

		public void BtnAddPostExecute()
		{

		}

		public bool BtnEditCanExecute()
		{
			return SelectedItem != null && !String.IsNullOrEmpty(SelectedItem.SyWoj);
		}

		public void BtnEditPostExecute()
		{

		}

		public bool BtnDeleteCanExecute()
		{
			return this.SelectedItem != null && !String.IsNullOrEmpty(SelectedItem.SyWoj);
		}

		public async void BtnDeleteExecute()
		{
			if (SelectedItem == null)
			{
				ShowMessage(DMFormResultEventArgs.GeneralWarningToast(KomunikatyStandardowe.NieZaznaczonoPozycji));
				return;
			}

			// Result is read from res after ShowMessage returns, so deletion goes ahead only if a
			// subscriber sets it to Ok during the event.
			DMFormResultEventArgs res = DMFormResultEventArgs.Question(KomunikatyStandardowe.CzyUsunacObject(SelectedItem));
			ShowMessage(res);
			if (res.Result != WindowResultEnum.Ok)
			{
				return;
			}


			XSlWoj ent = null;
			try
			{
				// The row above the deleted one becomes the selection after reload; for the first
				// row the one below it is taken. Example: deleting at 3 selects 2, at 0 selects 1.
				var usuwany = PageItems.IndexOf(SelectedItem);
				var index = usuwany > 0 ? usuwany - 1 : usuwany + 1;
				// With a single row the neighbour index is 1, out of range, so ent stays null and
				// nothing is selected after reload.
				if (index >= 0 && index < PageItems.Count)
					ent = PageItems[index];
			}
			catch { }




				try
				{
					Result<bool> result = await SelectedItem.Usun(null);

					if (!result.HasErrors)
					{
					// The success text is built before SelectedItem is cleared, since it names the
					// deleted record.
					ShowMessage(DMFormResultEventArgs.SuccessToast(KomunikatyStandardowe.UsunietoObject(SelectedItem)));

						SelectedItem = null;

						await LoadData(ent);

					}
					else
					{
						ShowMessage(DMFormResultEventArgs.GeneralErrorMessageBox(result.CombinedErrorMessage));
					}
				}
				catch (Exception e)
				{
					ShowMessage(DMFormResultEventArgs.GeneralErrorMessageBox(e.Message));
				}

		}

		public bool BtnRefreshCanExecute()
		{
			return true;
		}

		public async void BtnRefreshExecute()
		{
			// Passing the current selection keeps it selected after reload if an equal record is
			// returned.
			await this.LoadData(this.SelectedItem);
		}
		#endregion

	}
}
