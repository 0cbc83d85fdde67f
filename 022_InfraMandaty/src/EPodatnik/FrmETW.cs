/*
 * A fixed dialog that gathers values the e-TW1 title needs beyond the decision data. Three fields
 * are public text boxes that a caller reads directly, and the remaining values come through
 * read-only properties. Nothing is validated here, so an empty box is handed on as an empty
 * string. OK and Anuluj close the form through their DialogResult, and Enter and Escape trigger
 * them.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Infra.Mandaty.EPodatnik
{
    /// <summary>
    /// Dane tytułu wykonawczego wysyłanego przez e-Podatnika, których nie ma w decyzji: wariant formularza
    /// (TW-1(5)/TW-1(6)), kod urzędu skarbowego, akt normatywny i rodzaj należności z kodem podstawy prawnej,
    /// wierzyciel ustawowy z kodem. TW1FormWITD czyta je po OK.
    /// </summary>
    public class FrmETW : Form
    {
        private ComboBox cmbFormularz = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        private TextBox txtUrzadSkarbowyKod = new TextBox();
        public TextBox AktNormatywny = new TextBox();
        private TextBox txtAktNormatywnyKod = new TextBox();
        public TextBox RodzajNaleznosci = new TextBox();
        public TextBox WierzycielUstawowy = new TextBox();
        private TextBox txtWierzycielUstawowyKod = new TextBox();

        public FrmETW()
        {
            Text = "Tytuł wykonawczy e-TW1";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ClientSize = new Size(460, 270);
            cmbFormularz.Items.AddRange(new object[] { "TW-1(5)", "TW-1(6)" });
            // The preselected index 1 makes TW-1(6) the default. The drop-down list style stops
            // free typing, so Formularz can only return one of the two listed strings.
            cmbFormularz.SelectedIndex = 1;
            // pola and opisy are paired by index, so the two arrays must keep the same length and
            // order, or a label would describe the wrong field.
            Control[] pola = { cmbFormularz, txtUrzadSkarbowyKod, AktNormatywny, txtAktNormatywnyKod, RodzajNaleznosci, WierzycielUstawowy, txtWierzycielUstawowyKod };
            string[] opisy = { "Formularz", "Kod urzędu skarbowego", "Akt normatywny", "Kod podstawy prawnej", "Rodzaj należności", "Wierzyciel ustawowy", "Kod wierzyciela" };
            for (int i = 0; i < pola.Length; i++)
            {
                // Labels start 3 pixels lower than their fields to line up with the text. For row
                // i = 6, the field is at 10 + 180 = 190 and the label at 193, above the buttons at
                // 235.
                Controls.Add(new Label { Text = opisy[i], Location = new Point(10, 13 + i * 30), AutoSize = true });
                pola[i].Location = new Point(170, 10 + i * 30);
                pola[i].Width = 280;
                Controls.Add(pola[i]);
            }
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(290, 235) };
            Button anuluj = new Button { Text = "Anuluj", DialogResult = DialogResult.Cancel, Location = new Point(375, 235) };
            Controls.Add(ok);
            Controls.Add(anuluj);
            AcceptButton = ok;
            CancelButton = anuluj;
        }

        /// <summary>
        /// The cast is valid because only strings are added to the combo box.
        /// </summary>
        public string Formularz { get { return (string)cmbFormularz.SelectedItem; } }
        public string UrzadSkarbowyKod { get { return txtUrzadSkarbowyKod.Text; } }
        public string AktNormatywnyKod { get { return txtAktNormatywnyKod.Text; } }
        public string WierzycielUstawowyKod { get { return txtWierzycielUstawowyKod.Text; } }
    }
}
