/*
 * Backs a dialog that either changes one XSlWoj record or adds a new one. SetModifiedObject hands
 * in the record, and the ModifiedObject setter copies its four values into bindable properties;
 * with no record the dialog stays in add mode. Each value setter re-checks its field and asks both
 * buttons to requery. OK checks the whole form, builds a fresh XSlWoj from the current values and
 * sends it to Zmien or Dodaj, keeping the saved result for GetNewObject; every outcome, cancel
 * included, is reported through DMResultEvent.
 */
using Infra.Enums;
using Infra.Events;
using Infra.Helpers;
using Infra.Interfejsy;
using Infra.KlasyBazowe;
using static Infra.KlasyBazowe.Aplikacja;
using System;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Input;
using GarmeTor.BO.Obszary.Geografia;

namespace GarmeTor.Obszary.Geografia
{
	public class XSlWojDMViewModel : ObservableNotifyDataErrorObject, IDMWindow
	{
		/// <summary>
		/// ShowMessage and btnAnulujExecute both raise this event null-safely, so with no
		/// subscriber a notice simply goes nowhere.
		/// </summary>
		public event DMFormResultDelegate DMResultEvent;
		public void ShowMessage(DMFormResultEventArgs args)
		{
			DMResultEvent?.Invoke(args);
		}

		/// <summary>
		/// Counter behind Loading, so overlapping true/false pairs keep the flag true until each
		/// has ended.
		/// </summary>
		private int _Loading;
		private XSlWoj _ModifiedObject;

		/// <summary>
		/// Set only by a successful save and cleared when validation fails; a failed save leaves it
		/// unchanged.
		/// </summary>
		private XSlWoj newObject;



		private string _NWojew = string.Empty;
		/// <summary>
		/// The Mod* flags are set to true when a record is loaded and nothing else in this class
		/// changes them; value setters only re-announce them.
		/// </summary>
		private bool _ModNWojew = true;
		private string _Status = string.Empty;
		private bool _ModStatus = true;
		private string _KodGus = string.Empty;
		private bool _ModKodGus = true;
		/// <summary>
		/// Key the record had when loaded; Zmien receives this rather than SyWoj, so editing SyWoj
		/// still passes the original key.
		/// </summary>
		private string _OldSyWoj = string.Empty;
		private string _SyWoj = string.Empty;
		private bool _ModSyWoj = true;


		public string NWojew
		{
			get
			{
				return this._NWojew;
			}
			set
			{
				// The order is store, announce the Mod flag, re-check the field, then requery the
				// buttons; the other three editable properties repeat it.
				this.SetProperty(ref this._NWojew, value, () => this.NWojew);
				this.OnPropertyChanged(() => ModNWojew);
				this.Validate(() => this.NWojew);
				(this.BtnOKCommand as CommandBase).RaiseCanExecuteChanged();
				(this.BtnAnulujCommand as CommandBase).RaiseCanExecuteChanged();
			}
		}

		public bool ModNWojew
		{
			get
			{
				return this._ModNWojew;
			}
			set
			{
				this.SetProperty(ref this._ModNWojew, value, () => this.ModNWojew);
			}
		}

		public int LengthNWojew
		{
			get
			{
				return XSlWoj.LengthNWojew;
			}
		}



		public string Status
		{
			get
			{
				return this._Status;
			}
			set
			{
				this.SetProperty(ref this._Status, value, () => this.Status);
				this.OnPropertyChanged(() => ModStatus);
				this.Validate(() => this.Status);
				(this.BtnOKCommand as CommandBase).RaiseCanExecuteChanged();
				(this.BtnAnulujCommand as CommandBase).RaiseCanExecuteChanged();
			}
		}

		public bool ModStatus
		{
			get
			{
				return this._ModStatus;
			}
			set
			{
				this.SetProperty(ref this._ModStatus, value, () => this.ModStatus);
			}
		}

		public int LengthStatus
		{
			get
			{
				return XSlWoj.LengthStatus;
			}
		}



		public string KodGus
		{
			get
			{
				return this._KodGus;
			}
			set
			{
				this.SetProperty(ref this._KodGus, value, () => this.KodGus);
				this.OnPropertyChanged(() => ModKodGus);
				this.Validate(() => this.KodGus);
				(this.BtnOKCommand as CommandBase).RaiseCanExecuteChanged();
				(this.BtnAnulujCommand as CommandBase).RaiseCanExecuteChanged();
			}
		}

		public bool ModKodGus
		{
			get
			{
				return this._ModKodGus;
			}
			set
			{
				this.SetProperty(ref this._ModKodGus, value, () => this.ModKodGus);
			}
		}

		public int LengthKodGus
		{
			get
			{
				return XSlWoj.LengthKodGus;
			}
		}



		public string OldSyWoj
		{
			get
			{
				return this._OldSyWoj;
			}
			set
			{
				this.SetProperty(ref this._OldSyWoj, value, () => this.OldSyWoj);
			}
		}

		public string SyWoj
		{
			get
			{
				return this._SyWoj;
			}
			set
			{
				this.SetProperty(ref this._SyWoj, value, () => this.SyWoj);
				this.OnPropertyChanged(() => ModSyWoj);
				this.Validate(() => this.SyWoj);
				(this.BtnOKCommand as CommandBase).RaiseCanExecuteChanged();
				(this.BtnAnulujCommand as CommandBase).RaiseCanExecuteChanged();
			}
		}

		public bool ModSyWoj
		{
			get
			{
				return this._ModSyWoj;
			}
			set
			{
				this.SetProperty(ref this._ModSyWoj, value, () => this.ModSyWoj);
			}
		}

		public int LengthSyWoj
		{
			get
			{
				return XSlWoj.LengthSyWoj;
			}
		}


		public bool Loading
		{
			get
			{
				return this._Loading > 0;
			}
			// True sets increment and false sets decrement, so two true sets followed by one false
			// leave the counter at 1 and Loading still true.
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

				this.OnPropertyChanged(() => this.Loading);
			}
		}



		public XSlWoj ModifiedObject
		{
			get
			{
				return _ModifiedObject;
			}
			set
			{
				this.SetProperty(ref this._ModifiedObject, value, () => this.ModifiedObject);
				// A null leaves the fields with their previous values, and since ModifiedObject is
				// then null, OK adds instead of changing.
				if (value != null)
				{
					// OldSyWoj is captured before SyWoj is assigned; each assignment below also
					// runs that property's validation.
					OldSyWoj = ModifiedObject.SyWoj;

					NWojew = ModifiedObject.NWojew;
					ModNWojew = true;

					Status = ModifiedObject.Status;
					ModStatus = true;

					KodGus = ModifiedObject.KodGus;
					ModKodGus = true;

					SyWoj = ModifiedObject.SyWoj;
					ModSyWoj = true;

				}

			}
		}

		public ICommand BtnOKCommand
		{
			get;
			protected set;
		}

		public ICommand BtnAnulujCommand
		{
			get;
			protected set;
		}

		public XSlWojDMViewModel()
		{
			this.BtnOKCommand = new ButtonCommandNoParams(this.btnOKExecute, this.btnOKCanExecute);
			this.BtnAnulujCommand = new ButtonCommandNoParams(this.btnAnulujExecute, this.btnAnulujCanExecute);
		}

		/// <summary>
		/// Anything that is not an XSlWoj becomes null through the as-cast, which puts the dialog
		/// in add mode.
		/// </summary>
		public void SetModifiedObject(object obj)
		{
			this.ModifiedObject = obj as XSlWoj;
		}

		public object GetNewObject()
		{
			return this.newObject;
		}


		public bool btnOKCanExecute()
		{
			return true;
		}

		public bool btnAnulujCanExecute()
		{
			return true;
		}

		/// <summary>
		/// Only a fresh XSlWoj is filled and saved, so ModifiedObject itself is never altered here.
		/// </summary>
		public async void btnOKExecute()
		{
			ValidateWindow();
			if (!this.HasErrors)
			{
				var ent = new XSlWoj();

				Result<XSlWoj> result = null;



				ent.NWojew = this.NWojew;

				ent.Status = this.Status;

				ent.KodGus = this.KodGus;

				ent.SyWoj = this.SyWoj;


				ent.Oper = App.Login;
				ent.DataCzas = System.DateTime.Now;

				if (ModifiedObject != null)
				{
					try
					{
						result = await ent.Zmien(this._OldSyWoj, null);


						if (!result.HasErrors)
						{
							// The object returned by the save replaces the one built above and
							// becomes the new object.
							ent = result.Value;
							this.newObject = ent;
							this.ShowMessage(DMFormResultEventArgs.SuccessToast(KomunikatyStandardowe.ZmienionoObject(ent)));
						}
						else
						{
							this.ShowMessage(DMFormResultEventArgs.GeneralErrorMessageBox(result.CombinedErrorMessage));
						}
					}
					catch (Exception e)
					{
						this.ShowMessage(DMFormResultEventArgs.GeneralErrorMessageBox(e.Message));
					}
				}
				else
				{
					try
					{
						result = await ent.Dodaj(null);

						if (!result.HasErrors)
						{
							ent = result.Value;
							this.newObject = ent;
							this.ShowMessage(DMFormResultEventArgs.SuccessToast(KomunikatyStandardowe.DopisanoObject(ent)));
						}
						else
						{
							this.ShowMessage(DMFormResultEventArgs.GeneralErrorMessageBox(result.CombinedErrorMessage));

						}
					}
					catch (Exception e)
					{
						this.ShowMessage(DMFormResultEventArgs.GeneralErrorMessageBox(e.Message));
					}
				}
			}
			else
			{
				// Failed validation drops any earlier saved object, so GetNewObject then returns
				// null.
				this.newObject = null;
				this.ShowMessage(DMFormResultEventArgs.GeneralErrorToast(KomunikatyStandardowe.BledyFormy));
			}

		}

		public void btnAnulujExecute()
		{
			DMResultEvent?.Invoke(new DMFormResultEventArgs(WindowResultEnum.Cancel, MessageBoxTypeEnum.Ok, MessageTypeEnum.MsgNone, ""));
		}



		public void Validate([CallerMemberName] string propertyName = "")
		{
			// Clearing first lets a field that is now filled lose its earlier message.
			this.ClearErrors(propertyName);
			// Only NWojew and SyWoj are required; Status and KodGus fall to default and, after the
			// clear, carry no error.
			switch (propertyName)
			{
				case "NWojew":

					// Null and empty count as missing, but a string of spaces passes.
					if (NWojew == null || NWojew == "")
					{
						this.AddError("NWojew", "Proszę wypełnić pole");
						return;

					}

					break;
				case "SyWoj":

					if (SyWoj == null || SyWoj == "")
					{
						this.AddError("SyWoj", "Proszę wypełnić pole");
						return;

					}

					break;
				default:
					break;
			}
		}

		public void ValidateWindow()
		{
			this.Validate("NWojew");
			this.Validate("Status");
			this.Validate("KodGus");
			this.Validate("SyWoj");
		}

	}
}
