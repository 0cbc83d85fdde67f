using System;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.KP.Dziedzinowa;
using Infra.GarmeTor.XKP.StrukturyDanychKP;

namespace Infra.KP.Kadry.KPZATR
{
    /// <summary>
    /// Korekta rocznego limitu absencji osoby (CtrlKPZATR_LIMITYABS: składniki nie-urlopowe przy dopisaniu, zapisy
    /// "BO roku", "ekwiwalent" i "inne" przy zmianie): rodzaj zapisu, data, dni, godziny i opis. Po OK zapis jest w
    /// DaneWprowadzone (zapis operatora); zapisuje go wywołujący.
    /// </summary>
    public class KPZATR_LIMITYABS_Dopisz_Kor : Form
    {
        private readonly Uprawnienia upr;
        private readonly int nrEwid;
        private readonly string kodSkl;
        private readonly int rok;
        private readonly TypUmowyOPraceEnum grupa;
        private KPLimityAbsPrac dane;

        private readonly ComboBox cbxRodzaj = new ComboBox();
        private readonly DateTimePicker dtpData = new DateTimePicker();
        private readonly NumericUpDown nudDni = new NumericUpDown();
        private readonly NumericUpDown nudGodz = new NumericUpDown();
        private readonly TextBox txtOpis = new TextBox();
        private readonly Button btnOk = new Button();
        private readonly Button btnAnuluj = new Button();

        private static readonly TypZmianyLimityAbsencji[] rodzaje =
            { TypZmianyLimityAbsencji.BOroku, TypZmianyLimityAbsencji.Ekwiwalent, TypZmianyLimityAbsencji.Inne };

        public KPZATR_LIMITYABS_Dopisz_Kor(Uprawnienia upr, int nrEwid, string kodSkl, int rok, TypUmowyOPraceEnum grupa)
        {
            this.upr = upr;
            this.nrEwid = nrEwid;
            this.kodSkl = kodSkl;
            this.rok = rok;
            this.grupa = grupa;

            Text = "Korekta limitu absencji " + kodSkl + " na rok " + rok;
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new System.Drawing.Size(400, 210);

            cbxRodzaj.DropDownStyle = ComboBoxStyle.DropDownList;
            foreach (TypZmianyLimityAbsencji r in rodzaje)
                cbxRodzaj.Items.Add(r.Opis);
            cbxRodzaj.SelectedIndex = 0;
            dtpData.Format = DateTimePickerFormat.Short;
            dtpData.Value = new DateTime(rok, 1, 1);
            nudDni.DecimalPlaces = 2;
            nudDni.Minimum = -9999;
            nudDni.Maximum = 9999;
            nudGodz.DecimalPlaces = 2;
            nudGodz.Minimum = -99999;
            nudGodz.Maximum = 99999;
            txtOpis.MaxLength = 60;

            int y = 12;
            foreach (var para in new Tuple<string, Control>[] {
                Tuple.Create("Rodzaj zapisu", (Control)cbxRodzaj), Tuple.Create("Data", (Control)dtpData),
                Tuple.Create("Dni", (Control)nudDni), Tuple.Create("Godziny", (Control)nudGodz), Tuple.Create("Opis", (Control)txtOpis) })
            {
                Controls.Add(new Label { Text = para.Item1, Left = 12, Top = y + 3, Width = 110 });
                para.Item2.SetBounds(130, y, 255, 21);
                Controls.Add(para.Item2);
                y += 28;
            }

            btnOk.Text = "&Ok";
            btnOk.SetBounds(229, 175, 75, 23);
            btnOk.Click += (s, e) => Zatwierdz();
            btnAnuluj.Text = "&Anuluj";
            btnAnuluj.SetBounds(310, 175, 75, 23);
            btnAnuluj.DialogResult = DialogResult.Cancel;
            Controls.Add(btnOk);
            Controls.Add(btnAnuluj);
            AcceptButton = btnOk;
            CancelButton = btnAnuluj;
        }

        /// <summary>Zapis limitu: podany przed otwarciem okna jest poprawiany, bez niego po OK powstaje nowy.</summary>
        public KPLimityAbsPrac DaneWprowadzone
        {
            get { return dane; }
            set
            {
                dane = value;
                if (dane == null)
                    return;
                int i = Array.FindIndex(rodzaje, r => r.Symbol == dane.akcja3);
                cbxRodzaj.SelectedIndex = i < 0 ? rodzaje.Length - 1 : i;
                if (dane.dataUprawn.Year > 1753)
                    dtpData.Value = dane.dataUprawn;
                nudDni.Value = dane.limitDni;
                nudGodz.Value = dane.limitGodz;
                txtOpis.Text = dane.opis;
            }
        }

        private void Zatwierdz()
        {
            if (dtpData.Value.Year != rok)
            {
                MessageBox.Show(this, "Data zapisu musi należeć do roku " + rok + ".", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (dane == null)
                dane = new KPLimityAbsPrac(nrEwid, rok, TypUmowy.UmowaOPrace.Symbol, (char)grupa, kodSkl, dtpData.Value.Date, 0);
            dane.akcja3 = rodzaje[cbxRodzaj.SelectedIndex].Symbol;
            dane.dataUprawn = dtpData.Value.Date;
            dane.limitDni = nudDni.Value;
            dane.limitGodz = nudGodz.Value;
            dane.opis = txtOpis.Text;
            dane.zapisOperatora = true;
            dane.oper = upr.Login;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
