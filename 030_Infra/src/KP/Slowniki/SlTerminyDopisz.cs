/*
 * Dialog for adding or changing one term record, which holds an operation kind and a term code
 * built from a day of the month and a month choice. The caller passes the owning table control to
 * the constructor and then calls OtworzDoEdycji, which loads the record into the controls and
 * shows the form modally. The OK handler writes the edited values into that same record and has
 * the table control save it to the database and then to its data set. On failure it restores the
 * record's three fields and keeps the dialog open.
 */
using System;
using System.Windows.Forms;
using Infra.GarmeTor.XKP.StrukturyDanychKP;
using Infra.GarmeTor.XKP;

using Infra.Bezpieczenstwo;
using Infra.DaneXml;
using Infra.Standardy;
using Infra.Przyciski;
using Infra.Interfejsy;
using Infra.Formy;
using KomunikatyGARMETOR = Infra.GarmeTor.XKP.KomunikatyGARMETOR;

namespace Infra.KP.Slowniki
{
    /// <summary>
    /// Formularz do dopisywania terminu albo modyfikowania terminu w slowniku terminow w KP
    /// </summary>
    public partial class SlTerminyDopisz : Form
    {

        #region Poczatek

        /// <summary>
        /// Obiekt kontrolki tablicy
        /// </summary>
        private CtrlKPTerminy refCtrlKPTerminy;

        /// <summary>
        /// Aktualnie edytowany termin
        /// </summary>
        private KPTerminy kpTerminy;

        /// <summary>
        /// Aktualny tryb pracy formatki (dopisz/modyfikuj)
        /// </summary>
        private TrybPracyDopiszModyfikujEnum trybPracy;

        /// <summary>
        /// Poczatkowa wysokosc formatki
        /// </summary>
        private int poczWysokoscOkna;

        /// <summary>
        /// Opis edycji obiektow
        /// </summary>
        private string obiektedycji_Nazwa = "TERMIN OPERACJI";

        public SlTerminyDopisz(CtrlKPTerminy refctrlkpterminy)
        {
            InitializeComponent();
            // Kept for the OK handler, which saves and caches the record through this control.
            refCtrlKPTerminy = refctrlkpterminy;
            
            // ustawienie danych w comboboxach
            akcjaterminCombo.DataSource = new RodzajTerminuKPLista();
            // The combos store the Symbol value, which is what goes into the record, and show the
            // Opis text.
            akcjaterminCombo.ValueMember = "Symbol";
            akcjaterminCombo.DisplayMember = "Opis";

            kodmiesiacCombo.DataSource = new RodzajTerminuMiesiacLista();
            kodmiesiacCombo.ValueMember = "Symbol";
            kodmiesiacCombo.DisplayMember = "Opis";            

            infraFormExtender.ExtendForm();
        }

        #endregion


        #region Metoda inicjujaca kontrolki formatki

        /// <summary>
        /// Metoda inicjujaca kontrolki formatki
        /// </summary>
        private void InicjowanieKontrolek(KPTerminy kpterminy)
        {
    
            // ustawienie rodzaju terminu
            if(kpterminy.akcjaTermin == RodzajTerminuKP.Niewypelniony.Symbol)
            {
                // The default is written into the record object itself, so it stays even if the
                // dialog is later cancelled.
                kpterminy.akcjaTermin = RodzajTerminuKP.Wyplata.Symbol;
            }
            akcjaterminCombo.SelectedValue = kpterminy.akcjaTermin;
            akcjaterminCombo.ResetText();

            // pobranie rekordu opisu terminu
            KodTerminu kodTerminu = KodTerminu.NowyObiekt(kpterminy.kodTerminu);
            
            // The day is kept within 1..31, the Minimum..Maximum of koddzienNumeric, because
            // setting NumericUpDown.Value outside that range throws. For example, a stored day of
            // 0 becomes 1 and 40 becomes 31.
            if (kodTerminu.SkladowaDzien < 1)
            {
                kodTerminu.SkladowaDzien = 1;
            }
            else if (kodTerminu.SkladowaDzien > 31)
	        {
                kodTerminu.SkladowaDzien = 31;
	        }

            // An empty month part falls back to the first month in the combo so the month combo
            // gets a selection.
            if (kodTerminu.SkladowaMiesiac.Trim().Length < 1 && kodmiesiacCombo.Items.Count > 0)
            {
                kodmiesiacCombo.SelectedIndex = 0;
                kodTerminu.SkladowaMiesiac = kodmiesiacCombo.SelectedValue.ToString();
            }

            // wypelnienie kontrolek
            koddzienNumeric.Value = kodTerminu.SkladowaDzien;
            kodmiesiacCombo.SelectedValue = kodTerminu.SkladowaMiesiac;
            kodmiesiacCombo.ResetText();

        }

        #endregion


        #region Metoda otwierajaca okno edycyjne

        /// <summary>
        /// Metoda otwierajaca okno dialogowe do edycji danych
        /// </summary>
        /// <param name="kpterminy">Edytowany termin</param>
        /// <returns>Termin po edycji</returns>
        public KPTerminy OtworzDoEdycji(KPTerminy kpterminy, TrybPracyDopiszModyfikujEnum trybpracy, IWin32Window oknoRodzica)
        {
            // A null record only shows a message and returns null; the form is not shown.
            if (kpterminy == null)
            {
                OknaDialogowe.AsteriskSzablon(KomunikatyGARMETOR.XKP.XKP027(obiektedycji_Nazwa));
                return null;
            }
            trybPracy = trybpracy;
            // The record is held by reference, so the OK handler's edits land in the caller's
            // object.
            kpTerminy = kpterminy;         
            InicjowanieKontrolek(kpterminy);
                    
            // Blocks until the form closes: OK closes it only after a successful save, while
            // Anuluj closes it through its Cancel dialog result.
            this.ShowDialog(oknoRodzica);
            // The same object is returned after both OK and Anuluj, so the return value alone does
            // not show whether a save took place.
            return kpTerminy;
        }

        #endregion


        #region Zdarzenia kontrolek formatki


        #region Zdarzenie klikniecia na przycisk OK

        /// <summary>
        /// Zdarzenie klikniecia na przycisk OK
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            // walidacja rozszerzena form
            if (InfraFormExtender.Validate(this) == false) return;
            // Earlier values are saved so that both failure paths below can roll the record back.
            var poprzAkcjaTermin = kpTerminy.akcjaTermin;
            var poprzKodTerminu = kpTerminy.kodTerminu;
            var poprzTermin = kpTerminy.termin;

            #region Konstrukcja obiektu do zapisania w tablicy

            // konstrukcja obiektu
            try
            {
                // If either combo has no selection, SelectedValue.ToString() throws, and the catch
                // below restores the record.
                kpTerminy.akcjaTermin = akcjaterminCombo.SelectedValue.ToString();
                kpTerminy.kodTerminu = KodTerminu.NowyObiekt(Convert.ToInt32(koddzienNumeric.Value),
                    kodmiesiacCombo.SelectedValue.ToString()).Wartosc;

                // termin is reset to 0 on every confirmed edit.
                kpTerminy.termin = 0;
                
            }
            catch (Exception)
            {
                kpTerminy.akcjaTermin = poprzAkcjaTermin;
                kpTerminy.kodTerminu = poprzKodTerminu;
                kpTerminy.termin = poprzTermin;
                OknaDialogowe.AsteriskSzablon(KomunikatyKP.KP.KP003(obiektedycji_Nazwa));
                return;
            }

            // The data set is updated only after the database write succeeds, and only then does
            // the form close.
            if (refCtrlKPTerminy.ZapisanieDanychDoBazy(kpTerminy))
            {
                refCtrlKPTerminy.ZapamietanieDanychDataSet(kpTerminy);
				Close();
            }
            else
            {
                // After a failed save the record returns to its earlier state and the dialog stays
                // open for another attempt.
                kpTerminy.akcjaTermin = poprzAkcjaTermin;
                kpTerminy.kodTerminu = poprzKodTerminu;
                kpTerminy.termin = poprzTermin;
                OknaDialogowe.AsteriskSzablon(KomunikatyGARMETOR.XKP.XKP020(obiektedycji_Nazwa));
            }
            #endregion
        }

        #endregion


        #endregion


    }
}
