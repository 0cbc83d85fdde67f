using System;
using System.Windows.Forms;

namespace Infra.KP.Alerty.Widok
{
    /// <summary>
    /// Wybór zakresu zdarzeń kontroli danych kadrowych (frmKPKUPiCKontrola: wydruk i e-mail). Lista podaje zakresy
    /// wydruku w kolejności, w jakiej okno wywołujące odczytuje Wybrany (pełny, kompletność umów, procedury 4-7);
    /// okno wywołujące może ją zastąpić własną (e-mail: procedury 5 i 6).
    /// </summary>
    public class FrmZakresZdarzenWybor : Form
    {
        public ComboBox cbxProcedury = new ComboBox();
        public Label labelTXT = new Label();
        private readonly Button btnOk = new Button();
        private readonly Button btnAnuluj = new Button();

        public FrmZakresZdarzenWybor()
        {
            Text = "Zakres zdarzeń";
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new System.Drawing.Size(420, 110);

            labelTXT.SetBounds(12, 12, 396, 18);
            cbxProcedury.DropDownStyle = ComboBoxStyle.DropDownList;
            cbxProcedury.SetBounds(12, 34, 396, 21);
            cbxProcedury.Items.AddRange(new object[] {
                "Raport kontroli danych kadrowych - pełny",
                "Raport kontroli kompletności umów o pracę",
                "Przeterminowane umowy o pracę",
                "Przeterminowane badania lekarskie",
                "Przeterminowane kursy bhp/ppoż",
                "Przeterminowana ostatnia umowa na czas określony" });
            cbxProcedury.SelectedIndex = 0;

            btnOk.Text = "&Ok";
            btnOk.SetBounds(252, 75, 75, 23);
            btnOk.DialogResult = DialogResult.OK;
            btnAnuluj.Text = "&Anuluj";
            btnAnuluj.SetBounds(333, 75, 75, 23);
            btnAnuluj.DialogResult = DialogResult.Cancel;
            Controls.AddRange(new Control[] { labelTXT, cbxProcedury, btnOk, btnAnuluj });
            AcceptButton = btnOk;
            CancelButton = btnAnuluj;
        }

        /// <summary>Pozycja wybrana na liście (-1 bez wyboru).</summary>
        public int Wybrany
        {
            get { return cbxProcedury.SelectedIndex; }
        }
    }
}
