/*
 * Recomputes, for one month, the periods of work in special conditions using a chosen key of
 * deducted absences, and reports how many periods were saved. The key list is read from the
 * KPSlKlZal table once, in the constructor. Wylicz takes the month from the picker and the key
 * code from the combo text, then calls the ICntrlHarmonogramy implementation obtained from
 * Testy.IoC. The window stays open after each computation, so several months can be run in turn,
 * and only Zamknij or Escape closes it.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.KP.Kadry.KPEKP.Logika;
using Infra.GarmeTor.XKPSlowniki;

namespace Infra.KP.Kadry.KPEKP_RENREDOR.Widok
{
    /// <summary>
    /// Zbiorcze ustalenie okresów pracy w warunkach szczególnych na podstawie stanowisk służbowych (CntrlMenu.
    /// KPKOP_WarunkiSzczegolne_Zbiorowe_Start): rok, miesiąc i klucz składników absencji odliczanych od okresów;
    /// "Wylicz" przelicza zapisy miesiąca ze źródła 'S' (ICntrlHarmonogramy.KPKOPWarunkiSzcezgolne_WyliczS) i podaje ich liczbę.
    /// </summary>
    public class FrmKPKOPWarunkiSzczegolneZbiorowe : Form
    {
        private readonly DateTimePicker dtpMiesiac = new DateTimePicker();
        private readonly ComboBox cbxKlucz = new ComboBox();

        public FrmKPKOPWarunkiSzczegolneZbiorowe(Uprawnienia upr)
        {
            Text = "Warunki szczególne na podstawie stanowisk służbowych";
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new System.Drawing.Size(420, 110);

            dtpMiesiac.Format = DateTimePickerFormat.Custom;
            dtpMiesiac.CustomFormat = "MM.yyyy";
            dtpMiesiac.ShowUpDown = true;
            // The day is fixed at 1, and the MM.yyyy up-down format shows only month and year;
            // Wylicz uses only Year and Month.
            dtpMiesiac.Value = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            DataSet ds = new DataSet();
            KPSlKlZal.DajWszystko(ds);
            cbxKlucz.DropDownStyle = ComboBoxStyle.DropDownList;
            foreach (DataRow r in ds.Tables["KPSlKlZal"].Rows)
                cbxKlucz.Items.Add(r["KodKlucza"].ToString().Trim() + " " + r["NazwaSkr"]);

            Controls.Add(new Label { Text = "Miesiąc", Left = 12, Top = 15, Width = 150 });
            dtpMiesiac.SetBounds(170, 12, 100, 21);
            Controls.Add(new Label { Text = "Klucz absencji odliczanych", Left = 12, Top = 43, Width = 150 });
            cbxKlucz.SetBounds(170, 40, 235, 21);
            Button btnWylicz = new Button { Text = "&Wylicz" };
            btnWylicz.SetBounds(249, 77, 75, 23);
            btnWylicz.Click += (s, e) => Wylicz();
            // Only this button has a DialogResult; Wylicz has none, so computing does not close
            // the form.
            Button btnZamknij = new Button { Text = "Za&mknij", DialogResult = DialogResult.Cancel };
            btnZamknij.SetBounds(330, 77, 75, 23);
            Controls.AddRange(new Control[] { dtpMiesiac, cbxKlucz, btnWylicz, btnZamknij });
            CancelButton = btnZamknij;
        }

        private void Wylicz()
        {
            // No item is selected at start, so a key must be chosen before any computation runs.
            if (cbxKlucz.SelectedIndex < 0)
            {
                MessageBox.Show(this, "Klucz absencji odliczanych jest wymagany.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            try
            {
                int ile = Testy.IoC.DajObiekt<ICntrlHarmonogramy>().KPKOPWarunkiSzcezgolne_WyliczS(
                    dtpMiesiac.Value.Year, dtpMiesiac.Value.Month, cbxKlucz.Text.Split(' ')[0]);
                MessageBox.Show(this, "Zapisano okresów pracy w warunkach szczególnych: " + ile + ".", Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                Standardy.OknaDialogowe.ErrorSzablon("Nie udało się ustalić warunków szczególnych.", Text, ex);
            }
        }
    }
}
