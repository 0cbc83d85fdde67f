/*
 * Collects a target folder, a range of change dates and a set of event kinds, passes them to
 * GrupaPPK_XML.PlikWymiany.UtworzPlikiZdarzenia and shows the report it returns in
 * FrmPPKExportRaport. The constructor lays out the fields, fills the defaults and leaves the
 * folder to the Load handler. Zatwierdz checks in a fixed order (folder filled, folder exists, at
 * least one kind checked) and returns false at the first failed check, before any file is built;
 * it returns true once the report window has been closed.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.KP.Dziedzinowa;
using Infra.KP.PPK.PlikiWymiany;
using Infra.KP.Slowniki;
using Infra.Standardy;

namespace Infra.KP.PPK.ExportImport
{
    /// <summary>
    /// Przekazanie zdarzeń uczestników do PPK (FrmUczestnicyPPK): pliki GRUPA_PPK (XML) z nieprzekazanymi
    /// zdarzeniami instytucji z okresu dat zmiany, wybranych rodzajów, do folderu (parametr DIR_PPK, jak przy
    /// składkach); po utworzeniu raport FrmPPKExportRaport.
    /// </summary>
    public class FrmPPKExportZdarzen : OknoPolKP
    {
        /// <summary>
        /// These strings are passed unchanged as the event kinds to UtworzPlikiZdarzenia; every
        /// kind starts checked.
        /// </summary>
        private static readonly string[] RodzajeZdarzen = { "REJESTRACJA", "ZMIANA", "REZYGNACJA", "WZNOWIENIE", "ZMIANAKONTAKTU" };
        private readonly Uprawnienia upr;
        private readonly CntrlPPK cntrl;
        private readonly string idPPK;
        private readonly TextBox txtFolder = new TextBox();
        private readonly DateTimePicker dtpOd = new DateTimePicker { Format = DateTimePickerFormat.Short };
        private readonly DateTimePicker dtpDo = new DateTimePicker { Format = DateTimePickerFormat.Short };
        private readonly CheckedListBox lstZdarzenia = new CheckedListBox { Height = 90, CheckOnClick = true };

        public FrmPPKExportZdarzen(Uprawnienia upr, CntrlPPK cntrl, string idPPK)
        {
            this.upr = upr;
            this.cntrl = cntrl;
            this.idPPK = idPPK;
            Text = "Przekazanie zdarzeń do PPK";
            Pole("Folder plików:", txtFolder);
            Pole("Data zmiany od:", dtpOd);
            Pole("Data zmiany do:", dtpDo);
            Pole("Rodzaje zdarzeń:", lstZdarzenia);
            // Two rows with blank labels follow the list, and BringToFront keeps the 90-pixel-high
            // list drawn above the controls of those rows, so it is not covered where it reaches
            // into them.
            Pole("", new Label());
            Pole("", new Label());
            lstZdarzenia.BringToFront();
            // The button is placed from txtFolder's position, which Pole has already set, so this
            // line must stay after the Pole calls.
            Button btnFolder = new Button { Text = "...", Width = 30, Location = new Point(txtFolder.Right + 4, txtFolder.Top - 1) };
            btnFolder.Click += (s, e) =>
            {
                // The dialog opens at the folder currently typed; the text changes only when the
                // user confirms with OK.
                using (FolderBrowserDialog dlg = new FolderBrowserDialog { SelectedPath = txtFolder.Text })
                    if (dlg.ShowDialog(this) == DialogResult.OK)
                        txtFolder.Text = dlg.SelectedPath;
            };
            Controls.Add(btnFolder);
            foreach (string z in RodzajeZdarzen)
                lstZdarzenia.Items.Add(z, true);
            // The default range runs from 1 January of the previous year to today; for a current
            // year N it starts on 1 January of N-1.
            dtpOd.Value = new DateTime(DateTime.Today.Year, 1, 1).AddYears(-1);
            dtpDo.Value = DateTime.Today;
            // The folder comes from parameter DIR_PPK for period 0 and the user's login; when no
            // parameter object is returned, the null-conditional gives null and the box stays
            // empty.
            Load += (s, e) => txtFolder.Text = KPParOper.DajObiektLubDajWgParGlob(0, "DIR_PPK", upr.Login)?.tekstParam;
        }

        protected override bool Zatwierdz()
        {
            if (string.IsNullOrWhiteSpace(txtFolder.Text))
                return Brak("Folder plików");
            if (!System.IO.Directory.Exists(txtFolder.Text))
            {
                OknaDialogowe.AsteriskSzablon("Podany folder nie istnieje", "Uwaga", this);
                return false;
            }
            if (lstZdarzenia.CheckedItems.Count == 0)
                return Brak("Rodzaje zdarzeń");
            // The checked items are taken in list order, so the kinds reach the file builder in
            // the order of RodzajeZdarzen.
            string[] rodzaje = lstZdarzenia.CheckedItems.Cast<string>().ToArray();
            WynikiKonstrukcjiPlikow raport;
            // The finally block restores the cursor even if file creation throws; the exception
            // then propagates and no report is shown.
            Cursor = Cursors.WaitCursor;
            try
            {
                PlikiWymiany.GrupaPPK_XML.PlikWymiany plik = new PlikiWymiany.GrupaPPK_XML.PlikWymiany(upr, cntrl);
                // Date drops the pickers' time part, so both ends of the range are whole days.
                raport = plik.UtworzPlikiZdarzenia(txtFolder.Text, idPPK, dtpOd.Value.Date, dtpDo.Value.Date, rodzaje);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
            using (FrmPPKExportRaport frmRaport = new FrmPPKExportRaport(upr, cntrl))
            {
                frmRaport.DaneWprowadzone = raport;
                frmRaport.ShowDialog(this);
            }
            return true;
        }
    }
}
