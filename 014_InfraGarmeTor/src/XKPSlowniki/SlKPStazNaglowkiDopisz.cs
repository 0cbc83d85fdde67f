/*
 * Adds or edits one KPStazNaglowki record in a modal dialog. OtworzDoEdycji stores the record and
 * the mode, fills the controls from the record and shows the form. OK copies the control values
 * back into that same object and asks refCtrl to save it to the database. Only after a successful
 * save does it ask refCtrl to keep the record in its data set and close the form. Controls and
 * combo lists exist only when the constructor taking the controller is used.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using Infra.Formy;
using Infra.Standardy;
using Infra.GarmeTor.XKP;
using Infra.GarmeTor.XKP.StrukturyDanychKP;

namespace Infra.GarmeTor.XKPSlowniki
{
    public partial class SlKPStazNaglowkiDopisz : Form
    {
        CtrlKPSlStaz refCtrl;
        KPStazNaglowki kpSlownik;
		TrybPracyDopiszModyfikujEnum trybPracy;

        private string obiektedycji_Nazwa = "RODZAJ STAŻU";

        public SlKPStazNaglowkiDopisz()
        {
            
        }

        public SlKPStazNaglowkiDopisz(CtrlKPSlStaz refctrl)
        {
            InitializeComponent();
            refCtrl = refctrl;
            
            // Both combos display Opis and hold Symbol as their value, so SelectedValue is matched
            // against and written to the record's symbol fields.
            jednwymiaruCombo.DataSource = new ObjectBindingList<SymbolOpis>(new JednostkaWymiaruStazuList().Cast<SymbolOpis>());
            jednwymiaruCombo.DisplayMember = "Opis";
            jednwymiaruCombo.ValueMember = "Symbol";
            
            dzienustaleniaCombo.DataSource = new ObjectBindingList<SymbolOpis>(new SposobUstaleniaWymiaruStazuList().Cast<SymbolOpis>()); ;
            dzienustaleniaCombo.DisplayMember = "Opis";
            dzienustaleniaCombo.ValueMember = "Symbol";

            this.infraFormExtender.ExtendForm();
        }

        private void InicjowanieKontrolek(KPStazNaglowki kpslownik)
        {
			Text = "Rodzaj stażu - Dopisz/Zmień";
			// A new record starts on the first entry of each list; an existing one selects entries
			// by its stored symbols, turning the day char into a string to match a Symbol.
			if(trybPracy == TrybPracyDopiszModyfikujEnum.Dopisz)
			{
				groupOpis.Text = "Nowy rodzaj stażu";
				jednwymiaruCombo.SelectedIndex = 0;
				dzienustaleniaCombo.SelectedIndex = 0;
			}
			else
			{
				groupOpis.Text = "Modyfikacja stażu nr " + kpslownik.rodzStazu.ToString() +"";
				jednwymiaruCombo.SelectedValue = kpslownik.syJeWymiaru;
				dzienustaleniaCombo.SelectedValue = kpslownik.dzienObliczWymiaruPlace.ToString();
			}
			nazwaTextBox.Text = kpslownik.nazwaSkr;
			checkboxPelneMiesZatrudn.Checked = kpslownik.proporcjaPelnyMcZatrud;
			checkboxProporcjaWymEtatu.Checked = kpslownik.razyEtat;
			checkboxWgDatyWyplaty.Checked = kpslownik.kalendarzowo;
			nazwaTextBox._ClearErrors();
        }

        /// <summary>
        /// Returns the same object it was given, edited in place if OK got past validation, even
        /// when the user then cancels; a null record shows a message and returns null without
        /// opening the form.
        /// </summary>
        public KPStazNaglowki OtworzDoEdycji(KPStazNaglowki kpslownik, TrybPracyDopiszModyfikujEnum trybpracy, IWin32Window oknoRodzica)
		{
			if(kpslownik == null)
			{
				OknaDialogowe.AsteriskSzablon(KomunikatyGARMETOR.XKP.XKP027(obiektedycji_Nazwa));
				return null;
			}
			trybPracy = trybpracy;
			kpSlownik = kpslownik;
			InicjowanieKontrolek(kpslownik);
			this.ShowDialog(oknoRodzica);
			return kpSlownik;
		}



        private void buttonOK_Click(object sender, EventArgs e)
        {
            if (!InfraFormExtender.Validate(this))
                return;

            try
            {
				// Keeps only the first char of the symbol; padding turns an empty or blank symbol
				// into '0', so "2 " gives '2' and "  " gives '0'.
				if (dzienustaleniaCombo.SelectedValue == null)
					kpSlownik.dzienObliczWymiaruPlace ='0' ;
				else
					kpSlownik.dzienObliczWymiaruPlace = dzienustaleniaCombo.SelectedValue.ToString().TrimEnd().PadRight(1,'0')[0];


				

				kpSlownik.kalendarzowo = checkboxWgDatyWyplaty.Checked;
				kpSlownik.nazwaSkr = nazwaTextBox.Text;
				kpSlownik.proporcjaPelnyMcZatrud = checkboxPelneMiesZatrudn.Checked;
				kpSlownik.razyEtat = checkboxProporcjaWymEtatu.Checked;
				if (jednwymiaruCombo.SelectedValue == null)
					kpSlownik.syJeWymiaru = "";
				else
					kpSlownik.syJeWymiaru = jednwymiaruCombo.SelectedValue.ToString();
            }
            catch
            {
                /// ogolny blad w interfejs
                OknaDialogowe.AsteriskSzablon(KomunikatyGARMETOR.XKPSERWIS.XKPSERWIS004(obiektedycji_Nazwa));
                // Any failure while copying values keeps the dialog open without saving.
                return;
            }

            // If the save fails, the message is shown and the dialog stays open, but the record
            // already holds the edited values.
            if (refCtrl.ZapisanieDanychDoBazy(kpSlownik))
            {
                refCtrl.ZapamietanieDanychDataSet(kpSlownik);
                this.Close();
                return;
            }
            OknaDialogowe.AsteriskSzablon(KomunikatyGARMETOR.XKP.XKP020(obiektedycji_Nazwa));
        }
    }
}
