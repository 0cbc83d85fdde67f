/*
 * Asks for one month in a fixed modal dialog. The picker shows only month and year, while the
 * returned date keeps the day from the starting value. Callers that need the whole month first
 * move the date to day 1.
 */
using System;
using System.Windows.Forms;

namespace Infra.Mandaty.Decyzje
{
    /// <summary>
    /// Wybór miesiąca wydruku decyzji ; OK oddaje dzień wybranego miesiąca (DaneWprowadzoneMiesiac).
    /// </summary>
    public class FrmWyborMiesiaca : Form
    {
        private readonly DateTimePicker dtpMiesiac = new DateTimePicker();

        public DateTime DaneWprowadzoneMiesiac
        {
            // Date strips the time, but the day part is whatever the picker holds, such as the
            // 14th when the form was opened with a 14th.
            get { return dtpMiesiac.Value.Date; }
        }

        public FrmWyborMiesiaca(DateTime miesiac)
        {
            Text = "Wybór miesiąca";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new System.Drawing.Size(300, 80);
            dtpMiesiac.Format = DateTimePickerFormat.Custom;
            dtpMiesiac.CustomFormat = "MM.yyyy";
            // A value outside the picker's MinDate–MaxDate range throws
            // ArgumentOutOfRangeException here.
            dtpMiesiac.Value = miesiac;
            Label l = new Label { Text = "Miesiąc:", Left = 10, Top = 14, Width = 80 };
            dtpMiesiac.SetBounds(100, 10, 180, 22);
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Left = 120, Top = 45, Width = 75 };
            Button anuluj = new Button { Text = "Anuluj", DialogResult = DialogResult.Cancel, Left = 205, Top = 45, Width = 75 };
            // Enter confirms with OK, and Escape cancels.
            AcceptButton = ok;
            CancelButton = anuluj;
            Controls.AddRange(new Control[] { l, dtpMiesiac, ok, anuluj });
        }
    }
}
