using System;
using System.Data;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.KP.Dziedzinowa;
using Infra.GarmeTor.XKP.StrukturyDanychKP;
using Infra.GarmeTor.XKPSlowniki;

namespace Infra.KP.Kadry.KPZATR
{
    /// <summary>
    /// Dopisanie okresu absencji osoby odliczanego od stażu (FrmKPZATR_STAZ, zakładka okresów nieciągłości stażu):
    /// rodzaj stażu, umowa podstawowa/dodatkowa, kod absencji, okres od - do i czy odliczać. Zapis KPAbsencStaz z
    /// wymiarem okresu (lata, miesiące, dni) powstaje po OK.
    /// </summary>
    public class FrmKPZATR_STAZ_ABSENC_DM : Form
    {
        private readonly Uprawnienia upr;
        private readonly int nrEwid;
        private readonly ComboBox cbxRodzStazu = new ComboBox();
        private readonly ComboBox cbxPodstDodat = new ComboBox();
        private readonly TextBox txtKodAbsencji = new TextBox();
        private readonly DateTimePicker dtpOd = new DateTimePicker();
        private readonly DateTimePicker dtpDo = new DateTimePicker();
        private readonly CheckBox chkOdlicz = new CheckBox();
        private readonly Button btnOk = new Button();
        private readonly Button btnAnuluj = new Button();

        public FrmKPZATR_STAZ_ABSENC_DM(Uprawnienia upr, int nrEwid)
        {
            this.upr = upr;
            this.nrEwid = nrEwid;
            Text = "Okres absencji odliczany od stażu";
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new System.Drawing.Size(400, 235);

            DataSet ds = new DataSet();
            KPStazNaglowki.DajWszystko(ds, "KPStazNaglowki");
            cbxRodzStazu.DropDownStyle = ComboBoxStyle.DropDownList;
            cbxRodzStazu.DataSource = ds.Tables["KPStazNaglowki"];
            cbxRodzStazu.DisplayMember = "NazwaSkr";
            cbxRodzStazu.ValueMember = "RodzStazu";
            cbxPodstDodat.DropDownStyle = ComboBoxStyle.DropDownList;
            cbxPodstDodat.Items.AddRange(new object[] { "P - podstawowa", "D - dodatkowa" });
            cbxPodstDodat.SelectedIndex = 0;
            txtKodAbsencji.MaxLength = 10;
            dtpOd.Format = DateTimePickerFormat.Short;
            dtpDo.Format = DateTimePickerFormat.Short;
            chkOdlicz.Text = "Odliczać od stażu";
            chkOdlicz.Checked = true;

            int y = 12;
            foreach (var para in new Tuple<string, Control>[] {
                Tuple.Create("Rodzaj stażu", (Control)cbxRodzStazu), Tuple.Create("Umowa", (Control)cbxPodstDodat),
                Tuple.Create("Kod absencji", (Control)txtKodAbsencji), Tuple.Create("Od dnia", (Control)dtpOd),
                Tuple.Create("Do dnia", (Control)dtpDo), Tuple.Create("", (Control)chkOdlicz) })
            {
                Controls.Add(new Label { Text = para.Item1, Left = 12, Top = y + 3, Width = 110 });
                para.Item2.SetBounds(130, y, 255, 21);
                Controls.Add(para.Item2);
                y += 28;
            }
            btnOk.Text = "&Ok";
            btnOk.SetBounds(229, 200, 75, 23);
            btnOk.Click += (s, e) => Zapisz();
            btnAnuluj.Text = "&Anuluj";
            btnAnuluj.SetBounds(310, 200, 75, 23);
            btnAnuluj.DialogResult = DialogResult.Cancel;
            Controls.Add(btnOk);
            Controls.Add(btnAnuluj);
            AcceptButton = btnOk;
            CancelButton = btnAnuluj;
        }

        private void Zapisz()
        {
            if (cbxRodzStazu.SelectedValue == null || txtKodAbsencji.Text.Trim() == "")
            {
                MessageBox.Show(this, "Rodzaj stażu i kod absencji są wymagane.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (dtpDo.Value.Date < dtpOd.Value.Date)
            {
                MessageBox.Show(this, "Data końca okresu nie może być wcześniejsza od daty początku.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            try
            {
                new KPAbsencStaz(Convert.ToInt32(cbxRodzStazu.SelectedValue), nrEwid, cbxPodstDodat.Text[0], txtKodAbsencji.Text.Trim(),
                    dtpOd.Value.Date, dtpDo.Value.Date, chkOdlicz.Checked ? 'T' : 'N', TypUmowy.UmowaOPrace.Symbol, null,
                    new WymiarCzasuLMD(dtpOd.Value.Date, dtpDo.Value.Date).ToString(), upr.Login, DateTime.Now).Dopisz();
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                Standardy.OknaDialogowe.DodawanieNiePowiodloSie(this, ex);
            }
        }
    }
}
