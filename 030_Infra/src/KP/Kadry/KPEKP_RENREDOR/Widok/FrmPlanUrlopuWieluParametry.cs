/*
 * A modal dialog that collects a month range and an optional organisational unit for a printout of
 * several people's leave plans. The constructor fills the unit list and defaults the range to
 * January through December of the current year. The Ok button runs Zatwierdz, which rejects an end
 * month earlier than the start month. On success it stores the results in the three
 * DaneWprowadzone properties and closes with DialogResult.OK, so callers should read them only
 * after that result; Cancel leaves them unset.
 */
using System;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Typy;
using Infra.GarmeTor.XKP;
using Infra.KP.Wspolne.Logika;

namespace Infra.KP.Kadry.KPEKP_RENREDOR.Widok
{
    /// <summary>
    /// Parametry wydruku planu urlopów wielu osób (CntrlMenu.KPEKP_PlanUrlopu_ALL_Druk): miesiące od - do i komórka
    /// organizacyjna (pusta: wszystkie dostępne operatorowi), dla RptPlanUrlopuWielu.PokazWydruk.
    /// </summary>
    public class FrmPlanUrlopuWieluParametry : Form
    {
        private readonly DateTimePicker dtpOd = new DateTimePicker();
        private readonly DateTimePicker dtpDo = new DateTimePicker();
        private readonly ComboBox cbxKomorka = new ComboBox();

        public FrmPlanUrlopuWieluParametry(Uprawnienia upr)
        {
            Text = "Wydruk planu urlopów w okresie";
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new System.Drawing.Size(380, 140);

            // Both pickers show only month and year with up/down arrows, so the user never picks a
            // day.
            foreach (DateTimePicker d in new[] { dtpOd, dtpDo })
            {
                d.Format = DateTimePickerFormat.Custom;
                d.CustomFormat = "MM.yyyy";
                d.ShowUpDown = true;
            }
            dtpOd.Value = new DateTime(DateTime.Today.Year, 1, 1);
            dtpDo.Value = new DateTime(DateTime.Today.Year, 12, 1);
            cbxKomorka.DropDownStyle = ComboBoxStyle.DropDownList;
            // The empty first item means no unit restriction; Zatwierdz turns it into an empty
            // code.
            cbxKomorka.Items.Add("");
            foreach (var k in new CntrlKPWspolne(upr).DajKomorkiOrganizacyjne(XKPConst.SymbolSlKOrg))
                cbxKomorka.Items.Add(k.kod.Trim() + " " + k.nazwa);
            cbxKomorka.SelectedIndex = 0;

            Controls.Add(new Label { Text = "Od miesiąca", Left = 12, Top = 15, Width = 110 });
            dtpOd.SetBounds(130, 12, 100, 21);
            Controls.Add(new Label { Text = "Do miesiąca", Left = 12, Top = 43, Width = 110 });
            dtpDo.SetBounds(130, 40, 100, 21);
            Controls.Add(new Label { Text = "Komórka", Left = 12, Top = 71, Width = 110 });
            cbxKomorka.SetBounds(130, 68, 235, 21);
            Button btnOk = new Button { Text = "&Ok" };
            btnOk.SetBounds(209, 105, 75, 23);
            // Ok has no DialogResult of its own, so the form closes only when Zatwierdz passes
            // validation; Anuluj closes through its DialogResult.Cancel.
            btnOk.Click += (s, e) => Zatwierdz();
            Button btnAnuluj = new Button { Text = "&Anuluj", DialogResult = DialogResult.Cancel };
            btnAnuluj.SetBounds(290, 105, 75, 23);
            Controls.AddRange(new Control[] { dtpOd, dtpDo, cbxKomorka, btnOk, btnAnuluj });
            AcceptButton = btnOk;
            CancelButton = btnAnuluj;
        }

        public RokMiesiac DaneWprowadzoneOkresOd { get; private set; }
        public RokMiesiac DaneWprowadzoneOkresDo { get; private set; }
        /// <summary>Kod wybranej komórki; pusty: bez ograniczenia.</summary>
        public string DaneWprowadzoneKomorka { get; private set; }

        private void Zatwierdz()
        {
            var od = new RokMiesiac(dtpOd.Value);
            var @do = new RokMiesiac(dtpDo.Value);
            // Example: from 03.2024 to 02.2024 compares below zero, so a warning appears and the
            // dialog stays open with the values unchanged.
            if (@do.CompareTo(od) < 0)
            {
                MessageBox.Show(this, "Miesiąc końcowy nie może być wcześniejszy od początkowego.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            DaneWprowadzoneOkresOd = od;
            DaneWprowadzoneOkresDo = @do;
            // Example: "KOM1 Kadry" gives "KOM1", and the empty item gives "".
            DaneWprowadzoneKomorka = cbxKomorka.Text.Split(' ')[0];
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
