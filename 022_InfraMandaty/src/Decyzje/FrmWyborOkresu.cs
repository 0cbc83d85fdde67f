/*
 * Asks for a date range in a fixed modal dialog prefilled with the caller's dates. After OK the
 * caller reads the two properties. Each property returns the picker's date with the time removed,
 * and the two dates are returned exactly as picked, with no ordering between them applied here.
 */
using System;
using System.Windows.Forms;

namespace Infra.Mandaty.Decyzje
{
    /// <summary>
    /// Wybór okresu (od - do) dla wydruków i zestawień decyzji; OK oddaje wybrane daty.
    /// </summary>
    public class FrmWyborOkresu : Form
    {
        private readonly DateTimePicker dtpOd = new DateTimePicker();
        private readonly DateTimePicker dtpDo = new DateTimePicker();

        public DateTime DaneWprowadzoneOkresOd
        {
            // The time is dropped, so a range ending today starts at midnight. Callers that need
            // the whole last day must widen it themselves.
            get { return dtpOd.Value.Date; }
        }

        public DateTime DaneWprowadzoneOkresDo
        {
            get { return dtpDo.Value.Date; }
        }

        public FrmWyborOkresu(DateTime od, DateTime doDnia)
        {
            Text = "Wybór okresu";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new System.Drawing.Size(300, 110);
            // The chained assignment gives both pickers the short date format.
            dtpOd.Format = dtpDo.Format = DateTimePickerFormat.Short;
            dtpOd.Value = od;
            dtpDo.Value = doDnia;
            Label lOd = new Label { Text = "Od dnia:", Left = 10, Top = 14, Width = 80 };
            Label lDo = new Label { Text = "Do dnia:", Left = 10, Top = 44, Width = 80 };
            dtpOd.SetBounds(100, 10, 180, 22);
            dtpDo.SetBounds(100, 40, 180, 22);
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Left = 120, Top = 75, Width = 75 };
            Button anuluj = new Button { Text = "Anuluj", DialogResult = DialogResult.Cancel, Left = 205, Top = 75, Width = 75 };
            // Enter accepts and Escape cancels, so the dialog can be driven from the keyboard.
            AcceptButton = ok;
            CancelButton = anuluj;
            Controls.AddRange(new Control[] { lOd, dtpOd, lDo, dtpDo, ok, anuluj });
        }
    }
}
