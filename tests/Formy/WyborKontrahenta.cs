using System;
using System.Linq;
using System.Windows.Forms;
using Infra.Formy;

namespace Infra.Tests.Formy
{
    /// <summary>Wybór kontrahenta w polu InfraKthCombo tak, jak robi to użytkownik: z listy rozwijanej pola.</summary>
    public static class WyborKontrahenta
    {
        /// <summary>
        /// Rozwija listę pola (przycisk listy), wpisuje symbol w pole szukania i zatwierdza (Enter) kontrahenta,
        /// którego lista z katalogu pokazuje; wyjątek, gdy lista go nie ma.
        /// </summary>
        public static void ZListy(InfraKthCombo pole, string syKth)
        {
            pole.OpenDropDown();
            Form lista = pole.DropDownForm;
            lista.Controls.OfType<TextBox>().Single().Text = syKth;
            DataGridView wiersze = lista.Controls.OfType<DataGridView>().Single();
            DataGridViewColumn symbol = wiersze.Columns.Cast<DataGridViewColumn>().Single(c => c.DataPropertyName == "SyKth");
            if (!wiersze.Rows.Cast<DataGridViewRow>().Any(w => syKth.Equals(w.Cells[symbol.Index].Value)))
                throw new InvalidOperationException("Lista kontrahentów pola " + pole.Name + " nie ma " + syKth + " (wierszy: " + wiersze.Rows.Count + ")");
            pole.DropDownForm.CloseDropDown(true);
        }
    }
}
