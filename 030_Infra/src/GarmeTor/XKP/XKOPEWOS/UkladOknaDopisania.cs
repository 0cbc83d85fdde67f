using System;
using System.Drawing;
using System.Windows.Forms;

namespace Infra.GarmeTor.XKP.XKOPEWOS
{
    /// <summary>
    /// Lays out the person editor's entry dialogs written without a designer (the family, language,
    /// course and disability entries, the numbering range): one labelled field a row, OK and Cancel
    /// at the bottom.
    /// </summary>
    internal static class UkladOknaDopisania
    {
        const int Wiersz = 28;

        internal static T Pole<T>(Form okno, string etykieta, T kontrolka) where T : Control
        {
            int y = 12 + Wiersz * (okno.Controls.Count / 2);
            okno.Controls.Add(new Label { Text = etykieta, Location = new Point(12, y + 3), AutoSize = true });
            kontrolka.Location = new Point(180, y);
            kontrolka.Width = 240;
            okno.Controls.Add(kontrolka);
            return kontrolka;
        }

        internal static DateTimePicker Data(Form okno, string etykieta, bool wymagana)
        {
            return Pole(okno, etykieta, new DateTimePicker { Format = DateTimePickerFormat.Short, ShowCheckBox = !wymagana, Checked = wymagana });
        }

        internal static DateTime? Wartosc(DateTimePicker data)
        {
            return data.ShowCheckBox && !data.Checked ? (DateTime?)null : data.Value.Date;
        }

        internal static void Ustaw(DateTimePicker data, DateTime? wartosc)
        {
            if (wartosc.HasValue)
                data.Value = wartosc.Value;
            data.Checked = wartosc.HasValue;
        }

        /// <summary>OK runs zatwierdz, which closes the dialog with OK when it accepts the fields.</summary>
        internal static void Przyciski(Form okno, string tytul, EventHandler zatwierdz)
        {
            int y = 12 + Wiersz * (okno.Controls.Count / 2) + 8;
            Button ok = new Button { Text = "OK", Name = "btnOk", Location = new Point(180, y) };
            Button anuluj = new Button { Text = "Anuluj", Name = "btnAnuluj", DialogResult = DialogResult.Cancel, Location = new Point(270, y) };
            ok.Click += zatwierdz;
            okno.Controls.Add(ok);
            okno.Controls.Add(anuluj);
            okno.CancelButton = anuluj;
            okno.Text = tytul;
            okno.FormBorderStyle = FormBorderStyle.FixedDialog;
            okno.StartPosition = FormStartPosition.CenterParent;
            okno.MinimizeBox = okno.MaximizeBox = false;
            okno.ShowInTaskbar = false;
            okno.ClientSize = new Size(440, y + 40);
        }

        /// <summary>A required field left empty: the message names it and the field takes the focus.</summary>
        internal static bool Wymagane(Control pole, string nazwa)
        {
            if (!String.IsNullOrEmpty(pole.Text.Trim()))
                return true;
            Infra.Standardy.OknaDialogowe.WarningSzablon("Pole \"" + nazwa + "\" jest wymagane.", "Brak danych");
            pole.Focus();
            return false;
        }
    }
}
