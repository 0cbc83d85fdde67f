/*
 * Backs an add-or-edit dialog for one XFormyPrawne record. SetModifiedObject copies an existing
 * record into four editable properties. Each property setter revalidates its own field and
 * refreshes both commands' CanExecute state. OK revalidates every field and builds a fresh
 * XFormyPrawne from the form. It then calls Zmien with the key captured at load when a record was
 * supplied, or Dodaj otherwise, and the saved object the model returns becomes available through
 * GetNewObject. Outcomes and the Cancel result are reported only by raising DMResultEvent, so a
 * window must subscribe to it to see anything.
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
using System.Dynamic;
using Newtonsoft.Json;
using System.Data.SqlClient;
using GarmeTor.Obszary.Kontrahenci;


namespace GarmeTor.Obszary.Kontrahenci
{
    public class XFormyPrawneDMViewModel : ObservableNotifyDataErrorObject, IDMWindow
    {
        #region Pola prywatne

        public string FiltrSyFormyPraw { get => _FiltrSyFormyPraw; set { SetProperty(ref _FiltrSyFormyPraw, value); } }
        private string _FiltrSyFormyPraw = string.Empty;

        /// <summary>
        /// Key value captured when a record is loaded; OK passes it to Zmien alongside the new
        /// values, so the model still receives the key the record had before SyFormyPraw was
        /// edited.
        /// </summary>
        public string OldSyFormyPraw { get => _OldSyFormyPraw; set { SetProperty(ref _OldSyFormyPraw, value); } }
        private string _OldSyFormyPraw = string.Empty;

        public string SyFormyPraw
        {
            get => _SyFormyPraw; set
            {
                // Order matters: the value is stored before Validate reads it, and
                // CanExecuteChanged is raised last so the buttons re-query after the error state
                // is updated.
                SetProperty(ref _SyFormyPraw, value);
                // Notifies ModSyFormyPraw without changing it; the flag is set to true when a
                // record is loaded and starts as true.
                OnPropertyChanged("ModSyFormyPraw");
                Validate("SyFormyPraw");
                (BtnOKCommand as CommandBase).RaiseCanExecuteChanged(); (BtnAnulujCommand as CommandBase).RaiseCanExecuteChanged();
            }
        }
        private string _SyFormyPraw = string.Empty;

        public bool ModSyFormyPraw { get => _ModSyFormyPraw; set { SetProperty(ref _ModSyFormyPraw, value); } }
        private bool _ModSyFormyPraw = true;
         
              
        /// <summary>
        /// Read-only limit delegated to the static XFormyPrawne.LengthSyFormyPraw, so the dialog
        /// and the model share one value.
        /// </summary>
        public int LengthSyFormyPraw
        {
            get => XFormyPrawne.LengthSyFormyPraw;
        }

        short _NrKol;


        public short NrKol
        {
            get => _NrKol; set
            {
                SetProperty(ref _NrKol, value);
                OnPropertyChanged("ModNrKol");
                // NrKol has no required rule in Validate, so 0 or any other short value is
                // accepted.
                Validate("NrKol");
                (BtnOKCommand as CommandBase).RaiseCanExecuteChanged(); (BtnAnulujCommand as CommandBase).RaiseCanExecuteChanged();
            }
        }


        public bool ModNrKol { get => _ModNrKol; set { SetProperty(ref _ModNrKol, value); } }
        private bool _ModNrKol = true;


        public string Nazwa { get => _Nazwa; set { SetProperty(ref _Nazwa, value); OnPropertyChanged("ModNazwa"); Validate("Nazwa"); (BtnOKCommand as CommandBase).RaiseCanExecuteChanged(); (BtnAnulujCommand as CommandBase).RaiseCanExecuteChanged(); } }
        private string _Nazwa = string.Empty;

        public bool ModNazwa { get => _ModNazwa; set { SetProperty(ref _ModNazwa, value); } }
        private bool _ModNazwa = true;
              
        public int LengthNazwa
        {
            get => XFormyPrawne.LengthNazwa;
        }

        bool _OsobaPrawna;

        public bool OsobaPrawna
        {
            get => _OsobaPrawna; set
            {
                SetProperty(ref _OsobaPrawna, value);
                OnPropertyChanged("ModOsobaPrawna");
                // Like NrKol, either value passes validation; only SyFormyPraw and Nazwa are
                // required.
                Validate("OsobaPrawna");
                (BtnOKCommand as CommandBase).RaiseCanExecuteChanged(); (BtnAnulujCommand as CommandBase).RaiseCanExecuteChanged();
            }
        }


        public bool ModOsobaPrawna { get => _ModOsobaPrawna; set { SetProperty(ref _ModOsobaPrawna, value); } }
        private bool _ModOsobaPrawna = true;



        #endregion

        #region Pola ogólne
        public event DMFormResultDelegate DMResultEvent;

        /// <summary>
        /// With no subscriber, the null-conditional call drops the message and nothing is shown.
        /// </summary>
        public void ShowMessage(DMFormResultEventArgs args)
        {
            DMResultEvent?.Invoke(args);
        }

        /// <summary>
        /// Counter rather than a flag: each true increments and each false decrements. With two
        /// overlapping operations (0 → 1 → 2 → 1), Loading stays true until both have finished, and
        /// Interlocked keeps the count exact across threads.
        /// </summary>
        int _Loading = 0;
        public bool Loading
        {
            get => _Loading > 0;
            set
            {
                if (value)
                {
                    Interlocked.Increment(ref _Loading);
                }
                else
                {
                    Interlocked.Decrement(ref _Loading);
                }
                OnPropertyChanged("Loading");
            }
        }
        #endregion

        private XFormyPrawne _ModifiedObject;
        /// <summary>
        /// Setting a record copies each field into the editable properties, which runs their
        /// setters and validates every field immediately. Setting null leaves the previous field
        /// values in place.
        /// </summary>
        public XFormyPrawne ModifiedObject
        {
            get => _ModifiedObject; set
            {
                SetProperty(ref _ModifiedObject, value);

                if (value != null)
                {

                    OldSyFormyPraw = ModifiedObject.SyFormyPraw;
                    SyFormyPraw = ModifiedObject.SyFormyPraw; ModSyFormyPraw = true;
                    NrKol = ModifiedObject.NrKol; ModNrKol = true;
                    Nazwa = ModifiedObject.Nazwa; ModNazwa = true;
                    OsobaPrawna = ModifiedObject.OsobaPrawna; ModOsobaPrawna = true;
                }
            }
        }
        /// <summary>
        /// Result of the last successful save; null until then, and reset to null when OK finds
        /// form errors.
        /// </summary>
        XFormyPrawne newObject;

        public ICommand BtnOKCommand { get; protected set; }
        public ICommand BtnAnulujCommand { get; protected set; }

        public XFormyPrawneDMViewModel()
        {
            // Commands are created before any record can be set, since every field setter casts
            // them to CommandBase and raises CanExecuteChanged on them.
            this.BtnOKCommand = new ButtonCommandNoParams(this.btnOKExecute, this.btnOKCanExecute);
            this.BtnAnulujCommand = new ButtonCommandNoParams(this.btnAnulujExecute, this.btnAnulujCanExecute);
        }


        public void SetModifiedObject(Object obj)
        {
            // The as cast yields null for any other type, which puts the form in add mode, so OK
            // then calls Dodaj instead of Zmien.
            ModifiedObject = obj as XFormyPrawne;
        }

        public Object GetNewObject()
        {
            return newObject;
        }

        /// <summary>
        /// Always enabled; validity is checked inside btnOKExecute instead, so an invalid form
        /// still reaches the error toast.
        /// </summary>
        public bool btnOKCanExecute()
        {

            return true;
        }

        public bool btnAnulujCanExecute()
        {

            return true;
        }



        /// <summary>
        /// async void: every awaited call is wrapped in try/catch and reported through ShowMessage,
        /// because an exception escaping an async void method cannot be awaited by the caller.
        /// </summary>
        public async void btnOKExecute()
        {
            // Runs all four checks, including fields the user never touched, before HasErrors is
            // read. For example, in add mode Nazwa starts empty without its setter ever running,
            // and this call is what flags it.
            this.ValidateWindow();
            if (!HasErrors)
            {
                string zapytanie_sql = "";
                if (zapytanie_sql != "")
                {
                    this.ShowMessage(DMFormResultEventArgs.GeneralErrorToast(zapytanie_sql));
                    return;
                }


                // A fresh object is sent rather than ModifiedObject, so the loaded record is not
                // altered in place by the form values.
                XFormyPrawne par = new XFormyPrawne();
                Result<XFormyPrawne> res_par = null;


                // zbudowanie obiektu na podstawie pól formularza(wpisanych danych)
                par.SyFormyPraw = ((SyFormyPraw == null) ? null : SyFormyPraw);
                par.NrKol = NrKol;
                par.Nazwa = ((Nazwa == null) ? null : Nazwa);
                par.OsobaPrawna = OsobaPrawna;

                // Stamped with the current login and local time on both add and edit.
                par.Oper = App.Login;
                par.DataCzas = DateTime.Now;

                if (this.ModifiedObject != null)
                {
                    try
                    {
                        // The first argument is the key captured at load, not the possibly edited
                        // SyFormyPraw.
                        res_par =
                            await par.Zmien(
                           _OldSyFormyPraw, null);
                        if (!res_par.HasErrors)
                        {
                            // The model's returned value replaces the local copy, so GetNewObject
                            // hands back what the save produced.
                            par = res_par.Value;
                            newObject = par;
                            this.ShowMessage(DMFormResultEventArgs.SuccessToast(KomunikatyStandardowe.ZmienionoObject(par)));
                            return;
                        }
                        // On a result with errors, newObject keeps whatever it held before.
                        this.ShowMessage(DMFormResultEventArgs.GeneralErrorMessageBox(res_par.CombinedErrorMessage));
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
                        res_par = await par.Dodaj(null);
                        if (!res_par.HasErrors)
                        {
                            par = res_par.Value;
                            newObject = par;
                            this.ShowMessage(DMFormResultEventArgs.SuccessToast(KomunikatyStandardowe.DopisanoObject(par)));
                            return;
                        }
                        this.ShowMessage(DMFormResultEventArgs.GeneralErrorMessageBox(res_par.CombinedErrorMessage));
                    }
                    catch (Exception e)
                    {
                        this.ShowMessage(DMFormResultEventArgs.GeneralErrorMessageBox(e.Message));
                    }

                }
            }
            else
            {
                // Cleared so that a caller reading GetNewObject after a rejected form gets null
                // instead of an earlier object.
                newObject = null;
                this.ShowMessage(DMFormResultEventArgs.GeneralErrorToast(KomunikatyStandardowe.BledyFormy));
            }
        }

        public void btnAnulujExecute()
        {
            string zapytanie_sql = "";
            if (zapytanie_sql != "")
            {
                this.ShowMessage(DMFormResultEventArgs.GeneralErrorToast(zapytanie_sql));
                return;
            }

            // Reported with WindowResultEnum.Cancel, an OK button type, Warning severity and an
            // empty message; nothing is saved and newObject is left as it was.
            DMResultEvent?.Invoke(new DMFormResultEventArgs(WindowResultEnum.Cancel, MessageBoxTypeEnum.OK, MessageTypeEnum.Warning, ""));
        }

        public void Validate([CallerMemberName] string propertyName = "")
        {
            // Errors for the property are cleared first, so each call reflects only the current
            // value; an unknown name just clears and matches no case.
            base.ClearErrors(propertyName);
            string zapytanie_sql = "";
            switch (propertyName)
            {
                case "SyFormyPraw":
                    // Null and the empty string both count as missing; whitespace-only text
                    // passes.
                    if (SyFormyPraw == null || SyFormyPraw == "")
                    {
                        base.AddError("SyFormyPraw", "Proszę wypełnić pole"); return;
                    }
                    zapytanie_sql = "";
                    if (zapytanie_sql != "")
                    {
                        base.AddError("SyFormyPraw", zapytanie_sql); return;
                    }
                    return;
                case "NrKol":
                    zapytanie_sql = "";
                    if (zapytanie_sql != "")
                    {
                        base.AddError("NrKol", zapytanie_sql); return;
                    }
                    return;
                case "Nazwa":
                    if (Nazwa == null || Nazwa == "")
                    {
                        base.AddError("Nazwa", "Proszę wypełnić pole"); return;
                    }
                    zapytanie_sql = "";
                    if (zapytanie_sql != "")
                    {
                        base.AddError("Nazwa", zapytanie_sql); return;
                    }
                    return;
                case "OsobaPrawna":
                    zapytanie_sql = "";
                    if (zapytanie_sql != "")
                    {
                        base.AddError("OsobaPrawna", zapytanie_sql); return;
                    }
                    return;
            }
        }

        /// <summary>
        /// The order of calls does not affect the result, because each call clears and adds errors
        /// only for its own property.
        /// </summary>
        public void ValidateWindow()
        {
            this.Validate("SyFormyPraw");
            this.Validate("NrKol");
            this.Validate("Nazwa");
            this.Validate("OsobaPrawna");
        }

    }
}
