/*
 * Modal dialog for adding or changing one contract-termination record (KPSlZUmowy), working with a
 * CtrlKPSlZUmowy controller. OtworzDoEdycji stores the record and mode, fills the controls and
 * shows the dialog. OK copies the control values into that same record object, saves it through
 * the controller, then updates the controller's cache. When conversion or saving fails, all six
 * edited fields are restored from a snapshot, so the caller's object keeps its earlier values.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Infra.GarmeTor.XKP.StrukturyDanychKP;
using Infra.Standardy;
using Infra.GarmeTor.XKP;
using Infra.Formy;
using KomunikatyGARMETOR = Infra.GarmeTor.XKP.KomunikatyGARMETOR;

namespace Infra.KP.Slowniki
{
    public partial class SlZUmowyDopisz : Form
    {
        private OkresyObrachKPCollection okresyod;
        private OkresyObrachKPCollection okresydo;
        private CtrlKPSlZUmowy refCtrl;
        private KPSlZUmowy kpSlZUmowy;
        private TrybPracyDopiszModyfikujEnum trybPracy;
        private string obiektedycji_Nazwa = "SPOSÓB ROZWIĄZANIA UMOWY";


        public SlZUmowyDopisz()
        {

        }

        /// <summary>
        /// The combo lists TrybZakonczUmowyLista items, showing Opis and storing Symbol, which
        /// InicjowanieKontrolek and buttonOK_Click read as a string.
        /// </summary>
        public SlZUmowyDopisz(CtrlKPSlZUmowy refctrl)
        {
            InitializeComponent();
            this.refCtrl = refctrl;
            trybrozwiazCombo.DataSource = new TrybZakonczUmowyLista();
            trybrozwiazCombo.ValueMember = "Symbol";
            trybrozwiazCombo.DisplayMember = "Opis";
            infraFormExtender.ExtendForm();
        }

        private void InicjowanieKontrolek(KPSlZUmowy kpsl)
        {
            Text = "Sposoby rozwiązania umowy o pracę - Dopisz/Zmień";
            kodValidText.MaxLength = 7;
            // Padding and cutting fit the code to 7 characters: "AB" becomes "AB     " and then
            // "AB", while "ABCDEFGHI" becomes "ABCDEFG".
            kodValidText.Text = kpsl.kod.PadRight(kodValidText.MaxLength).Substring(0,kodValidText.MaxLength).Trim();
            nazwaTextBox.Text = kpsl.nazwa;

            obowiazoddniaDateEdit.NullText = "";
            obowiazoddniaDateEdit.EmptyAsNull = true;
            obowiazoddniaDateEdit.Value = kpsl.dataZmUstawy;

            // Dates at or before XKPConst.DataMinimalna are shown as an empty field.
            if (obowiazoddniaDateEdit.Value <= XKPConst.DataMinimalna) obowiazoddniaDateEdit.ValueIsDbNull = true;
            trybrozwiazCombo.SelectedValue = kpsl.trybZakoncz.ToString();
            podstawaText.Text = kpsl.podstPrawna;

            // In add mode the code is editable and gets focus. In change mode it is read-only,
            // because it identifies the record, and the date-change note is shown.
            if (trybPracy == TrybPracyDopiszModyfikujEnum.Dopisz)
            {
                komentarzText.Visible = false;
                kodValidText.ReadOnly = false;
                kodValidText.Select();
            }
            else
            {
                komentarzText.Visible = true;
                kodValidText.ReadOnly = true;
                nazwaTextBox.Select();
            }
            // For any contract type other than '1', the mode is forced to "I" and hidden;
            // buttonOK_Click still saves that forced value.
            if(kpsl.typUmowy!='1')
            {
                trybrozwiazCombo.SelectedValue = "I";
                trybrozwiazCombo.Visible = false;
                labelTrybRozwiaz.Visible = false;
            }
        }

        /// <summary>
        /// A null record shows XKP027 and returns null; otherwise the same instance is returned
        /// after the dialog closes, whether it was saved or cancelled.
        /// </summary>
        public KPSlZUmowy OtworzDoEdycji(KPSlZUmowy kpsl, TrybPracyDopiszModyfikujEnum trybpracy, System.Windows.Forms.IWin32Window oknoRodzica)
        {
            if (kpsl == null)
            {
                OknaDialogowe.AsteriskSzablon(KomunikatyGARMETOR.XKP.XKP027(obiektedycji_Nazwa));
                return null;
            }

            this.trybPracy = trybpracy;
            this.kpSlZUmowy = kpsl;
            InicjowanieKontrolek(kpsl);
            ShowDialog(oknoRodzica);
            return kpSlZUmowy;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Runs the form's control validations, including the custom code check, before
            // anything is changed.
            if (!InfraFormExtender.Validate(this)) return;
            // Snapshot of every field edited below, so a failure can restore the record.
            var poprzTypUmowy = kpSlZUmowy.typUmowy;
            var poprzKod = kpSlZUmowy.kod;
            var poprzNazwa = kpSlZUmowy.nazwa;
            var poprzDataZmUstawy = kpSlZUmowy.dataZmUstawy;
            var poprzTrybZakoncz = kpSlZUmowy.trybZakoncz;
            var poprzPodstPrawna = kpSlZUmowy.podstPrawna;
            try
            {
                // The contract type comes from the controller's current TypUmowy, not from the
                // record that was opened.
                kpSlZUmowy.typUmowy = refCtrl.TypUmowy.Symbol;
                kpSlZUmowy.kod = kodValidText.Text;
                kpSlZUmowy.nazwa = nazwaTextBox.Text;
                // Round-tripping through the short date string drops the time of day, leaving
                // midnight of the chosen date.
                kpSlZUmowy.dataZmUstawy = DateTime.Parse(obowiazoddniaDateEdit.Value.ToShortDateString());

                // Only the first character of the symbol is stored; a null selection throws here
                // and is handled by the catch.
                kpSlZUmowy.trybZakoncz = trybrozwiazCombo.SelectedValue.ToString()[0];
                kpSlZUmowy.podstPrawna = podstawaText.Text;

            }
            catch
            {
                kpSlZUmowy.typUmowy = poprzTypUmowy;
                kpSlZUmowy.kod = poprzKod;
                kpSlZUmowy.nazwa = poprzNazwa;
                kpSlZUmowy.dataZmUstawy = poprzDataZmUstawy;
                kpSlZUmowy.trybZakoncz = poprzTrybZakoncz;
                kpSlZUmowy.podstPrawna = poprzPodstPrawna;
                OknaDialogowe.AsteriskSzablon(KomunikatyKP.KP.KP003(obiektedycji_Nazwa));
                return;
            }

            // The cache is updated and the dialog closed only after the database save succeeds; on
            // failure the form stays open with the entered values.
            if (refCtrl.ZapisanieDanychDoBazy(kpSlZUmowy))
            {
                refCtrl.ZapamietanieDanychDataSet(kpSlZUmowy);
                Close();
            }
            else
            {
                kpSlZUmowy.typUmowy = poprzTypUmowy;
                kpSlZUmowy.kod = poprzKod;
                kpSlZUmowy.nazwa = poprzNazwa;
                kpSlZUmowy.dataZmUstawy = poprzDataZmUstawy;
                kpSlZUmowy.trybZakoncz = poprzTrybZakoncz;
                kpSlZUmowy.podstPrawna = poprzPodstPrawna;
                OknaDialogowe.AsteriskSzablon(KomunikatyGARMETOR.XKP.XKP020(obiektedycji_Nazwa));
            }
        }

        private void kodValidText__CustomValidation(object sender, CustomValidationEventArgs e)
        {
             // In change mode the code is read-only, so no check is needed.
             if (trybPracy == TrybPracyDopiszModyfikujEnum.Modyfikuj)
                return;
             if (kodValidText.Text.Trim().Length < 1)
             {
                e.CriticalError = true;
                e.ErrorMessage = "Niewypełniony symbol systemu płacy.";
                return;

             }
             // Duplicates are checked against the controller's contract type, the entered code and
             // the current time.
             if(KPSlZUmowy.CzyIstnieje(refCtrl.TypUmowy.Symbol, kodValidText.Text, DateTime.Now ))
             {
                e.CriticalError = true;
                e.ErrorMessage = "Wykorzystany zapis sposobu rozwiązania umowy z datą zmiany ustawy ....";
             }
        }

    }
}
