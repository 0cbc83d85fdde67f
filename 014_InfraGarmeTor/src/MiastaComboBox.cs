/*
 * Lets the user pick a town from a dataset-backed combo, filtered by country, and validates the
 * choice for the form it sits on. Before the Load event, the SelectedValue and SelectedText
 * setters only buffer their values; Load sets isLoaded and replays whichever was buffered, or else
 * just loads the data. GetData reloads the XSlMiast table and restores the selection; its busy
 * flag also stops the combo's change event from being forwarded while a reload runs. _IsOk picks
 * one of three error providers and remembers its icon, and the control registers itself with its
 * form's list through InfraFormExtender. The search, add and internet buttons each open a dialog
 * and, when it returns a town, reload the data and select that town.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using C1.Win.C1List;
using Infra.Formy;
using Infra.Automaty;

namespace Infra.GarmeTor
{
    public partial class MiastaComboBox : UserControl, IKontrolkaDoWalidacji, IDisposable
    {
        #region Zmienne prywatne
        /// <summary>
        /// Permissions handed to every CntrlXSlMiast and FrmMiastaZInternetu the buttons create.
        /// </summary>
        Infra.Bezpieczenstwo.Uprawnienia upr;

        /// <summary>
        /// Guard against reentrant GetData calls; txtText_SelectedValueChanged also reads it to
        /// hold back events during a reload.
        /// </summary>
        bool busy = false;
        /// <summary>
        /// Row-filter clause built by the _Kraj setter; empty means no country restriction.
        /// </summary>
        string krajFilter = "";
        string miastoFilter = "";
        /// <summary>
        /// Defaults to true, so _IsOk treats the field as mandatory unless _Wymagane is set to
        /// false.
        /// </summary>
        bool wymagane = true;
        string nazwa = "";
        string kraj = "";
        /// <summary>
        /// Last validation message, shown by _GetDialogBoxErrorMessage.
        /// </summary>
        string blad = "";

        /// <summary>
        /// Values stored before Load; each setter resets the other buffer, so only the latest
        /// assignment is replayed.
        /// </summary>
        string selectedTextLoad = "";
        int selectedValueLoad = -1;
        /// <summary>
        /// Set by Load; decides whether properties talk to the combo or to the buffers.
        /// </summary>
        bool isLoaded = false;

        private DropdownPositionEnum _dropDownPosition = DropdownPositionEnum.DefaultPosition;

        /// <summary>
        /// Icon of the provider used by the last failing or informing _IsOk; _ClearErrors does not
        /// reset it.
        /// </summary>
        System.Drawing.Icon ikona = null;
        #endregion


        public Icon DajIkoneBledu()
        {
            return ikona;
        }

        public MiastaComboBox()
        {
            InitializeComponent();
        }

        #region Private

        /// <summary>
        /// Skips at design time and while busy; otherwise refills the table with no name filter,
        /// restores the selection and reapplies the filter.
        /// </summary>
        private void GetData()
        {
            if ((LicenseManager.UsageMode == LicenseUsageMode.Designtime) || (DesignMode == true)) return;

            if (busy) return;

            busy = true;

            try
            {
                // Read before Clear, because once the rows are gone the combo has no row to
                // report.
                int _SelectedValue = SelectedValue;

                ds.XSlMiast.Clear();
                XSlMiast.DajWszystkoDoKontrolki(ds, "");

                // The setter's own GetData call returns at once because busy is still true, so
                // this only reselects the row.
                this.SelectedValue = _SelectedValue;

                UpdateFilter();
            }
            catch (Exception)
            {
            }
            // Reset after the catch, so a failing load does not block later reloads.
            busy = false;
        }

        /// <summary>
        /// Joins the town and country clauses with AND; for example, with only _Kraj set to PL the
        /// filter is SyKraj='PL'.
        /// </summary>
        private void UpdateFilter()
        {
            if ((LicenseManager.UsageMode == LicenseUsageMode.Designtime) || (DesignMode == true)) return;

            string filter = "";
            bool dodaj = false;

            if (miastoFilter != "")
            {
                filter += miastoFilter;
                dodaj = true;
            }

            if (krajFilter != "")
            {
                if (dodaj) filter += " AND ";
                filter += krajFilter;
            }

            bds.Filter = filter;

            // When the filter hides every row but something is typed, the typed text is sent to
            // the web service.
            if (bds.Count == 0 && txtText.Text != "")
            {
                pl.infra.services.Services services = new pl.infra.services.Services();
                services.DajMiejscowosci(txtText.Text);
            }
        }
        #endregion Private

        #region Public

        [DefaultValue(false)]
        public bool ReadOnly
        {
            get
            {
                return this.txtText.ReadOnly;
            }
            set
            {
                this.txtText.ReadOnly = value;
                // Disables the search and add buttons together with editing.
                btnMiastoSzukaj.Enabled = !value;
                btnAdd.Enabled = !value;
            }
        }

        /// <summary>
        /// Określa, czy miasto ma właczone sterownie, czy jest "wyszarzone"
        /// </summary>
        [DefaultValue(true)]
        public new bool Enabled
        {
            // Declared with new, so only calls made through the MiastaComboBox type update the
            // child controls; calls through a Control reference set only the base property.
            get { return base.Enabled; }
            set
            {
                txtText.Enabled = value;
                btnMiastoSzukaj.Enabled = value;
                btnAdd.Enabled = value;
                base.Enabled = value;
            }
        }

        public string _Kraj
        {
            get { return kraj; }
            set
            {
                // Acts only on a change. Single quotes are doubled for the filter syntax, so O'X
                // becomes SyKraj='O''X'. Before Load the value is only stored; the filter is built
                // into the first GetData.
                if (!String.Equals(kraj, value))
                {
                    kraj = value;
                    if (value == "")
                        krajFilter = "";
                    else
                        krajFilter = "SyKraj='" + (value ?? "").Replace("'", "''") + "'";
                    if (isLoaded)
                    {
                        try
                        {
                            GetData();
                        }
                        catch { }
                    }
                }
            }
        }

        public bool _Wymagane
        {
            get { return wymagane; }
            set { wymagane = value; }
        }

        public string _Nazwa
        {
            get { return nazwa; }
            set { nazwa = value; }
        }

        [DefaultValue(-1)]
        public int SelectedValue
        {
            // After Load, returns -1 when the combo has no value; a value that does not parse
            // yields 0, since TryParse writes 0 on failure.
            get
            {
                int result = -1;

                if (isLoaded)
                {
                    if (this.txtText.SelectedValue != null)
                        Int32.TryParse(this.txtText.SelectedValue.ToString(), out result);
                }
                else
                    result = selectedValueLoad;

                return result;
            }
            set
            {
                // After Load, reloads and then selects by key; if no row has that key, clears the
                // text and raises the control's event itself.
                if (value != SelectedValue)
                {
                    if (isLoaded)
                    {
                        GetData();

                        this.txtText.SelectedValue = value;
                        if (txtText.SelectedValue == null)
                        {
                            txtText.Text = String.Empty;
                            OnSelectedValueChanged(EventArgs.Empty);
                        }
                    }
                    else
                    {
                        selectedValueLoad = value;
                        selectedTextLoad = "";
                    }
                }
            }
        }

        [Description("Określa gdzie ma się wyświetliś lista z mistami po kliknięciu na strałkę. Przy wartości DefaultPosition, kontrolka automatycznie wyznacza położnie: czy z gory czy z dołu oraz - inaczej jak zwykły combo box - czy z lewej czy z prawej.")]
        [DefaultValue(DropdownPositionEnum.DefaultPosition)]
        public DropdownPositionEnum DropDownPosition
        {
            get
            {
                return _dropDownPosition;
            }
            // A non-default position is passed to the combo at once; DefaultPosition leaves it to
            // txtText_BeforeOpen on each opening.
            set
            {
                _dropDownPosition = value;
                if (_dropDownPosition != DropdownPositionEnum.DefaultPosition) this.txtText.DropdownPosition = value;
            }
        }

        [DefaultValue("")]
        public string SelectedText
        {
            get
            {
                string result = "";

                if (isLoaded)
                    result = this.txtText.Text;
                else
                    result = selectedTextLoad;

                return result;
            }
            // Before Load, the text is stored and the buffered value is reset to -1, so Load
            // replays the text.
            set
            {
                if (!String.Equals(value, SelectedText))
                {
                    if (isLoaded)
                    {
                        GetData();

                        this.txtText.Text = value;
                    }
                    else
                    {
                        selectedTextLoad = value;
                        selectedValueLoad = -1;
                    }
                }
            }
        }

        public Infra.Bezpieczenstwo.Uprawnienia Uprawnienia
        {
            get { return upr; } 
            set { upr = value; }
        }

        /// <summary>
        /// Reads and writes the combo's colour, not the control's own.
        /// </summary>
        public override Color BackColor
        {
            get
            {
                return txtText.BackColor;
            }
            set
            {
                txtText.BackColor = value;
            }
        }
        /// <summary>
        /// Clears the old errors first. Required with empty text or no key: required error, returns
        /// false. Text without a key: sets erpBlad but goes on, so with _Wymagane false and an
        /// unknown name the result is still true unless custom validation reports a critical error.
        /// A non-critical custom message replaces the earlier one on erpInfo and returns true.
        /// </summary>
        public bool _IsOk()
        {
            _ClearErrors();

            if (wymagane == true)
            {
                if (txtText.Text == "" || SelectedValue == -1)
                {
                    blad = "To pole jest wymagane";
                    this.erpWymagane.SetError(this, blad);
                    ikona = erpWymagane.Icon;
                    return false;
                }
            }

            if (txtText.Text != "" && SelectedValue == -1)
            {
                blad = "Wpisana miejscowość nie występuje w bazie. Proszę dopisać miejscowość do bazy lub zmienić nazwę miejscowości";
                this.erpBlad.SetError(this, blad);
                ikona = erpBlad.Icon;
            }

            if (_CustomValidation != null)
            {
                CustomValidationEventArgs arg = new CustomValidationEventArgs();
                _CustomValidation(this, arg);
                if (arg.ErrorMessage != "")
                {
                    if (arg.CriticalError == true)
                    {
                        this.erpBlad.SetError(this, arg.ErrorMessage);
                        this.blad = arg.ErrorMessage;
                        ikona = erpBlad.Icon;
                        return false;
                    }

                    this.erpInfo.SetError(this, arg.ErrorMessage);
                    this.blad = arg.ErrorMessage;
                    ikona = erpInfo.Icon;
                }
            }

            return true;
        }
        /// <summary>
        /// Empties the message and all three providers; ikona is left as it was.
        /// </summary>
        public void _ClearErrors()
        {
            blad = "";
            this.erpWymagane.SetError(this, "");
            this.erpBlad.SetError(this, "");
            this.erpInfo.SetError(this, "");
        }
        /// <summary>
        /// For example, _Nazwa "Miasto" with a required error gives "Miasto: To pole jest
        /// wymagane".
        /// </summary>
        public string _GetDialogBoxErrorMessage()
        {
            return this._Nazwa + ": " + blad;
        }

        /// <summary>
        /// Adds the control to the list of the form FindForm returns; any failure is swallowed.
        /// </summary>
        public void RejestrujKontrolke()
        {
            if (!((LicenseManager.UsageMode == LicenseUsageMode.Designtime) || (DesignMode == true)))
            {
                try
                {
                    InfraFormExtender.DodajDoListy(this, this.FindForm());
                }
                catch { }
            }
        }
        public void WyrejestrujKontrolke()
        {
            if (!((LicenseManager.UsageMode == LicenseUsageMode.Designtime) || (DesignMode == true)))
            {
                try
                {
                    InfraFormExtender.UsunZListy(this, this.FindForm());
                }
                catch { }
            }
        }

        #endregion Public

        #region Zdarzenia

        public event EventHandler SelectedValueChanged;
        private void OnSelectedValueChanged(EventArgs eventArgs)
        {
            if (SelectedValueChanged != null)
                SelectedValueChanged(this, eventArgs);
        }

        /// <summary>
        /// isLoaded is set first so the setters below reach the combo; a buffered key wins over
        /// buffered text, and with neither the data is just loaded.
        /// </summary>
        private void MiastaComboBox_Load(object sender, EventArgs e)
        {
            isLoaded = true;

            if (selectedValueLoad != -1)
                this.SelectedValue = selectedValueLoad;
            else
                if (!String.IsNullOrEmpty(selectedTextLoad))
                    this.SelectedText = selectedTextLoad;
                else 
                    GetData();
        }

        /// <summary>
        /// Unregisters and then registers again on every visibility change, using whichever form
        /// FindForm returns at that moment.
        /// </summary>
        private void MiastaComboBox_VisibleChanged(object sender, EventArgs e)
        {
            if ((LicenseManager.UsageMode == LicenseUsageMode.Designtime) || (DesignMode == true)) return;

            WyrejestrujKontrolke();
            RejestrujKontrolke();
        }

        /// <summary>
        /// Routes F5 to the search handler, which ignores its null sender and arguments.
        /// </summary>
        private void txtText_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5)
            {
                btnMiastoSzukaj_Click(null, null);
            }
        }

        /// <summary>
        /// Passes the current key, when there is one, so the search can start from it. Reloads
        /// whether or not a town came back, then positions the binding source and selects by key;
        /// short.Parse throws for a town number above 32767.
        /// </summary>
        private void btnMiastoSzukaj_Click(object sender, EventArgs e)
        {

            XSlMiast miasto;
            if (SelectedValue > -1)
            {
                int sval = SelectedValue;
                miasto = CntrlXSlMiast.DajUchwyt(upr).Szukaj(_Kraj, sval, this.FindForm());
            }
            else
                miasto = CntrlXSlMiast.DajUchwyt(upr).Szukaj(_Kraj, this.FindForm ());

            GetData();

            if (miasto != null)
            {
                _ClearErrors();
                this.bds.Position = ds.XSlMiast.Rows.IndexOf(ds.XSlMiast.FindByNrMiasta(short.Parse(miasto.nrMiasta.ToString())));
                this.SelectedValue = miasto.nrMiasta;

                txtText.Select();
            }
            else
                txtText.Select();
        }

        /// <summary>
        /// Uses the typed text as the search start and then follows the same reload-and-select
        /// steps as the search button.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            XSlMiast miasto = CntrlXSlMiast.DajUchwyt(upr).Szukaj(_Kraj, txtText.Text,this.FindForm ());
            GetData();

            if (miasto != null)
            {
                _ClearErrors();
                this.bds.Position = ds.XSlMiast.Rows.IndexOf(ds.XSlMiast.FindByNrMiasta(short.Parse(miasto.nrMiasta.ToString())));
                this.SelectedValue = miasto.nrMiasta;

                txtText.Select();
            }
            else
                txtText.Select();
        }

        /// <summary>
        /// Forwards combo changes unless GetData is repopulating.
        /// </summary>
        private void txtText_SelectedValueChanged(object sender, EventArgs e)
        {
            if (busy) return;
            OnSelectedValueChanged(EventArgs.Empty);
        }

        /// <summary>
        /// Validating on leaving the combo shows the error icons right away.
        /// </summary>
        private void txtText_Leave(object sender, EventArgs e)
        {
            this._IsOk();
        }

        /// <summary>
        /// List height = GapHeight + CaptionHeight + ItemHeight × min(MaxDropDownItems, ListCount);
        /// with the designer values 17, 15 and 20 and 50 rows, that is GapHeight + 317. If the 550
        /// px drop-down width exceeds the control's screen X, the list opens to the right, and it
        /// opens upward when its height plus the screen Y passes the screen height.
        /// </summary>
        private void txtText_BeforeOpen(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (DropDownPosition == DropdownPositionEnum.DefaultPosition)
            {
                int ITEM_HEIGHT = txtText.GapHeight + txtText.CaptionHeight + (txtText.ItemHeight * Math.Min(txtText.MaxDropDownItems, txtText.ListCount));
                Point location = this.Parent.PointToScreen(this.Location);

                if (txtText.DropDownWidth > location.X)
                {
                    //rozwijanie się w prawo
                    if ((ITEM_HEIGHT + location.Y > Screen.FromPoint(location).Bounds.Height))
                        txtText.DropdownPosition = DropdownPositionEnum.FromAboveRight;
                    else
                        txtText.DropdownPosition = DropdownPositionEnum.FromBelowRight;
                }
                else
                {
                    //rozwijanie się w lewo
                    if ((ITEM_HEIGHT + location.Y > Screen.FromPoint(location).Bounds.Height))
                        txtText.DropdownPosition = DropdownPositionEnum.FromAboveLeft;
                    else
                        txtText.DropdownPosition = DropdownPositionEnum.FromBelowLeft;
                }
            }
        }
        #endregion

        #region Region obsugi walidacji
        /// <summary>
        /// Raised by _IsOk after the built-in checks; CriticalError decides between a failing and
        /// an informational result.
        /// </summary>
        public event ValidateControl _CustomValidation;
        #endregion

        /// <summary>
        /// Explicit reimplementation: calls through an IDisposable reference, a using statement
        /// among them, land here and only unregister; Dispose() called on the class type still runs
        /// normal component disposal.
        /// </summary>
        void IDisposable.Dispose()
        {
            if ((LicenseManager.UsageMode == LicenseUsageMode.Designtime) || (DesignMode == true)) return;

            WyrejestrujKontrolke();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            XSlMiast miasto = null;
            string miejscowosc = "";

            // A partial selection is read as an autocompleted tail: for "Krakow" with the
            // selection starting at index 3, the query is "Kra".
            if (txtText.SelectionLength == 0 || txtText.SelectionLength == txtText.Text.Length)
            {
                miejscowosc = txtText.Text;
            }
            else
            {
                //zaznaczenie takiego fragmentu, ktory jest poczatkiem nazwy miasta...
                miejscowosc = txtText.Text.Substring(0, txtText.SelectionStart);
            }


            // Queries shorter than three characters only show a notice.
            if (miejscowosc.Length < 3)
            {
                InfraToastNotifier.Informacja("Proszę wpisać przynajmniej 3 znaki nazwy miejscowości", "");
            }
            else
            {
                using (FrmMiastaZInternetu frm = new FrmMiastaZInternetu(upr, new CntrlXSlMiast(upr), miejscowosc, ""))
                {
                    if (frm.ShowDialog(this.FindForm()) == DialogResult.OK) miasto = frm.DaneWprowadzoneMiasto;
                }

                // Data is reloaded only when the dialog returned a town, and then the returned
                // town is selected.
                if (miasto != null)
                {
                    GetData();

                    _ClearErrors();
                    this.bds.Position = ds.XSlMiast.Rows.IndexOf(ds.XSlMiast.FindByNrMiasta(short.Parse(miasto.nrMiasta.ToString())));
                    this.SelectedValue = miasto.nrMiasta;

                    txtText.Select();
                }
                else
                    txtText.Select();
            }
        }
    }
}
