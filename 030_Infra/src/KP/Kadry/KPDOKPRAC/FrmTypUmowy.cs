using System.Windows.Forms;

namespace Infra.KP.Kadry.KPDOKPRAC
{
    /// <summary>
    /// Wybór kategorii i typu wzorców dokumentów do zdefiniowania (CntrlKPDOKPRAC.DefinujWzorce2): umowy o pracę
    /// (kategoria NKPDOK: informacja, umowa, aneks, zmiana płac, zakończenie, staż) albo umowy cywilnoprawne (NKCDOK:
    /// informacja, umowa, zakończenie, rachunek), jak je podaje okno dopisania dokumentu FrmKPDOKPRACD.
    /// Pokaz zwraca w pierwszym parametrze typ, w drugim kategorię (tak przekazuje je dalej wywołujący); po anulowaniu oba są puste.
    /// </summary>
    public class FrmTypUmowy : Form
    {
        private readonly RadioButton rbPraca = new RadioButton { Text = "Umowy o pracę", Checked = true };
        private readonly RadioButton rbCywilne = new RadioButton { Text = "Umowy cywilnoprawne" };
        private readonly ComboBox cbxTyp = new ComboBox();

        private static readonly string[] typyPraca = { "I Informacja", "U Umowa", "A Aneks", "P Zmiana płac", "Z Zakończenie", "S Staż" };
        private static readonly string[] typyCywilne = { "I Informacja", "UC Umowa", "ZC Zakończenie", "RC Rachunek" };

        public FrmTypUmowy()
        {
            Text = "Wzorce dokumentów - rodzaj umowy";
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new System.Drawing.Size(340, 130);
            rbPraca.SetBounds(12, 10, 150, 20);
            rbCywilne.SetBounds(170, 10, 160, 20);
            cbxTyp.DropDownStyle = ComboBoxStyle.DropDownList;
            Controls.Add(new Label { Text = "Typ dokumentu", Left = 12, Top = 48, Width = 100 });
            cbxTyp.SetBounds(120, 45, 205, 21);
            rbPraca.CheckedChanged += (s, e) => UstawTypy();
            UstawTypy();
            Button btnOk = new Button { Text = "&Ok", DialogResult = DialogResult.OK };
            btnOk.SetBounds(169, 95, 75, 23);
            Button btnAnuluj = new Button { Text = "&Anuluj", DialogResult = DialogResult.Cancel };
            btnAnuluj.SetBounds(250, 95, 75, 23);
            Controls.AddRange(new Control[] { rbPraca, rbCywilne, cbxTyp, btnOk, btnAnuluj });
            AcceptButton = btnOk;
            CancelButton = btnAnuluj;
        }

        private void UstawTypy()
        {
            cbxTyp.Items.Clear();
            cbxTyp.Items.AddRange(rbPraca.Checked ? typyPraca : typyCywilne);
            cbxTyp.SelectedIndex = 0;
        }

        public void Pokaz(out string typDokumentu, out string kategoria, IWin32Window oknoRodzica)
        {
            typDokumentu = "";
            kategoria = "";
            if (ShowDialog(oknoRodzica) != DialogResult.OK)
                return;
            typDokumentu = cbxTyp.Text.Split(' ')[0];
            kategoria = rbPraca.Checked ? "NKPDOK" : "NKCDOK";
        }
    }
}
