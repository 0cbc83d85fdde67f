/*
 * Adds or modifies one entry of the holiday dictionary through a modal dialog. The constructor
 * that takes a CtrlXSwieta builds the controls, fills the holiday-kind list and registers the
 * required fields for validation. OpenForEdit then stores the XSwieta object and the mode, copies
 * the object into the controls and shows the form. The OK handler writes the control values back
 * into that same object and asks refCtrl to save it. If the save succeeds, the dataset is updated
 * and the form closes; if it fails, the object's previous values are restored.
 */
using Infra.Formy;
using Infra.Standardy;
using Infra.Wer;
using Infra.GarmeTor.XKP;
using Infra.GarmeTor.XKP.StrukturyDanychKP;
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace Infra.GarmeTor
{
    public partial class SlXSwietaDopisz : Form
    {
        #region --< Definicje zmiennych prywatnych >--
        /// <summary>
        /// Dotyczy wpisu do słownika dni świątecznych.
        /// </summary>
        string obiektedycji_Nazwa = "ŚWIĘTO";
        /// <summary>
        /// Obiekt do którego zostaną wpisane informacje (OutPut + InPut)
        /// </summary>
        private XSwieta kpSlownikTemplate;
        /// <summary>
        /// Zmienna określająca funkcjonalność formularza - edycja lub dopisanie.
        /// </summary>
        private TrybPracyDopiszModyfikujEnum trybPracy;
        /// <summary>
        /// Referencja kontrolki.
        /// </summary>
        CtrlXSwieta refCtrl;
        #endregion

        #region --< Konstruktory i inicjalizatory >--
        /// <summary>
        /// Does not call InitializeComponent, so none of the controls exist; only the constructor
        /// taking a CtrlXSwieta gives a usable form.
        /// </summary>
        public SlXSwietaDopisz()
            : base()
        {
        }

        /// <summary>
        /// Konstruktor formularza.
        /// </summary>
        /// <param name="refctrl">Kontrolka z której wywołano okno edycji.</param>
        public SlXSwietaDopisz(CtrlXSwieta refctrl)
            : base()
        {
            InitializeComponent();

            // Kept for buttonOK_Click, which saves through this control and then updates its
            // dataset.
            this.refCtrl = refctrl;

            //Wypełnienie listy typów/rodzajów święta.
            rodzajCombo.DataSource = new RodzajSwietaList();
            // With Symbol as the value member, SelectedValue is the kind's symbol, the same value
            // that is stored in and read from rodzajSwieta.
            rodzajCombo.ValueMember = "Symbol";
            rodzajCombo.DisplayMember = "Opis";

            // Registers the three fields marked required in the designer with the form;
            // InfraFormExtender.Validate(this) is then called against the form at the start of
            // buttonOK_Click.
            InfraFormExtender.DodajDoListy(dataDateEdit, this);
            InfraFormExtender.DodajDoListy(nazwaTextBox, this);
            InfraFormExtender.DodajDoListy(rodzajCombo, this);
        
            infraFormExtender.ExtendForm();
        }

        /// <summary>
        /// Inicjalizuje dane w kontrolkach.
        /// </summary>
        /// <param name="kpslownik">Obiekt zawierający dane do załadowania.</param>
        private void InicjowanieKontrolek(XSwieta kpslownik)
        {
            Text = "Słownik świąt - Dopisz/Zmień";

            dataDateEdit.Value = kpslownik.dataDD;
            nazwaTextBox.Text = kpslownik.nazwaSwieta;
            // Selects the list item whose Symbol equals the stored kind.
            rodzajCombo.SelectedValue = kpslownik.rodzajSwieta;
            obnizawymiarCheckBox.Checked = kpslownik.obnizaWymCZP;

            // When adding, the date can be edited and gets focus, and errors left on the required
            // fields are cleared. When modifying, the date is read-only and focus goes to the
            // name.
            if (trybPracy == TrybPracyDopiszModyfikujEnum.Dopisz)
            {
                dataDateEdit.ReadOnly = false;
                dataDateEdit.Select();

                dataDateEdit._ClearErrors();
                nazwaTextBox._ClearErrors();
                rodzajCombo._ClearErrors();
            }
            else
            {
                dataDateEdit.ReadOnly = true;
                nazwaTextBox.Select();
            }
        }
        #endregion

        #region --< Metody publiczne >--
        /// <summary>
        /// Otwiera formularz w trybie edycji [Dopisz|Modyfikuj].
        /// </summary>
        /// <param name="kpslownik">Obiekt z danymi do edycji.</param>
        /// <param name="trybpracy">Tryb pracy formularza Dopisz/Modyfikuj.</param>
        /// <param name="oknoRodzica">Referencja do okna rodzica.</param>
        public XSwieta OpenForEdit(XSwieta kpslownik, TrybPracyDopiszModyfikujEnum trybpracy, IWin32Window oknoRodzica)
        {
            // Without an object, a message is shown and null is returned; the form is never
            // displayed.
            if (kpslownik == null)
            {
                OknaDialogowe.AsteriskSzablon(KomunikatyGARMETOR.XKP.XKP027(obiektedycji_Nazwa));
                return null;
            }

            // Must be set before InicjowanieKontrolek, which reads it to choose between the add
            // and modify behaviour.
            trybPracy = trybpracy;

            kpSlownikTemplate = kpslownik;
            InicjowanieKontrolek(kpslownik);
            // Blocks until the form closes, either after a successful save or through Anuluj,
            // which is the CancelButton. The same object passed in is returned; on cancel its
            // fields are unchanged.
            ShowDialog(oknoRodzica);

            return kpSlownikTemplate;
        }
        #endregion

        #region --< Metody zdarzeń formularza >--
        private void buttonOK_Click(object sender, EventArgs e)
        {
            //Sprawdź poprawność autowalidacji
            if (!InfraFormExtender.Validate(this))
                return;

            // Snapshot of every field assigned below, so a failed save can put them back.
            var poprzAktywny = kpSlownikTemplate.aktywny;
            var poprzDataDD = kpSlownikTemplate.dataDD;
            var poprzDataOK = kpSlownikTemplate.dataOK;
            var poprzNazwaSwieta = kpSlownikTemplate.nazwaSwieta;
            var poprzObnizaWymCZP = kpSlownikTemplate.obnizaWymCZP;
            var poprzRodzajSwieta = kpSlownikTemplate.rodzajSwieta;

            //Przypisz dane do obiektu
            try
            {
                kpSlownikTemplate.aktywny = true;
                kpSlownikTemplate.dataDD = dataDateEdit.Value;
                kpSlownikTemplate.dataOK = true;
                kpSlownikTemplate.nazwaSwieta = nazwaTextBox.Text;
                kpSlownikTemplate.obnizaWymCZP = obnizawymiarCheckBox.Checked;
                // Throws if no kind is selected, since SelectedValue is then null; the catch shows
                // a message and the form stays open.
                kpSlownikTemplate.rodzajSwieta = rodzajCombo.SelectedValue.ToString();
            }
            catch
            {
                //Wyswietl blad
                OknaDialogowe.AsteriskSzablon(KomunikatyGARMETOR.XKP.XKP008(obiektedycji_Nazwa));
                return;
            }

            //Zapisz dane o ile udalo sie je przetworzyc
            if (refCtrl.ZapisanieDanychDoBazy(kpSlownikTemplate))
            {
                // Runs only after the database write succeeds, so the dataset only receives saved
                // values.
                refCtrl.ZapamietanieDanychDataSet(kpSlownikTemplate);
                Close();
            }
            else
            {
                // Restores the snapshot so the caller's object does not keep values that were not
                // saved; the form stays open for correction.
                kpSlownikTemplate.aktywny = poprzAktywny;
                kpSlownikTemplate.dataDD = poprzDataDD;
                kpSlownikTemplate.dataOK = poprzDataOK;
                kpSlownikTemplate.nazwaSwieta = poprzNazwaSwieta;
                kpSlownikTemplate.obnizaWymCZP = poprzObnizaWymCZP;
                kpSlownikTemplate.rodzajSwieta = poprzRodzajSwieta;
                //Wyswietl blad
                OknaDialogowe.AsteriskSzablon(KomunikatyGARMETOR.XKP.XKP020(obiektedycji_Nazwa));
            }
        }
        #endregion
    }
}
