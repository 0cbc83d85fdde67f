using System;
using System.Drawing;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;

namespace Infra.GarmeTor
{
    /// <summary>Test reguł operatora: czy dane działanie na podanym symbolu słownika jest dozwolone.</summary>
    public class FrmXSlowOperatorTest : Form
    {
        private readonly ComboBox cmbDzialanie = new ComboBox();
        private readonly TextBox txtSymbol = new TextBox();
        private readonly Label lblWynik = new Label();

        public FrmXSlowOperatorTest(Uprawnienia upr, CntrlXSlowOperator cntrl, string tabela, string sySlow, string nazwaTabeli, string oper, params string[] dzialaniaDodatkowe)
        {
            Text = "Test ograniczeń operatora " + oper + " - " + nazwaTabeli;
            ClientSize = new Size(420, 150);
            StartPosition = FormStartPosition.CenterParent;
            DSXSlowOperatorKluczWartosc dzialania = cntrl.DajStandardoweDzialania();
            foreach (string d in dzialaniaDodatkowe)
                dzialania.KluczWartosc.AddKluczWartoscRow(d, d);
            cmbDzialanie.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbDzialanie.DisplayMember = "Klucz";
            cmbDzialanie.ValueMember = "Wartosc";
            cmbDzialanie.DataSource = dzialania.KluczWartosc;
            cmbDzialanie.SetBounds(100, 12, 200, 21);
            txtSymbol.SetBounds(100, 42, 200, 21);
            Button btnSzukaj = new Button { Text = "...", Bounds = new Rectangle(306, 41, 30, 23) };
            btnSzukaj.Click += delegate
            {
                string s = cntrl.SzukajSymbolu(sySlow, this);
                if (s != null)
                    txtSymbol.Text = s;
            };
            Button btnSprawdz = new Button { Text = "Sprawdź", Bounds = new Rectangle(100, 74, 90, 25) };
            btnSprawdz.Click += delegate
            {
                bool ok = cntrl.CzyUprawniony(tabela, sySlow, oper, Convert.ToString(cmbDzialanie.SelectedValue), txtSymbol.Text);
                lblWynik.Text = ok ? "Działanie dozwolone" : "Działanie zabronione";
                lblWynik.ForeColor = ok ? Color.DarkGreen : Color.DarkRed;
            };
            lblWynik.SetBounds(100, 110, 300, 20);
            Controls.Add(new Label { Text = "Działanie", Bounds = new Rectangle(12, 15, 85, 20) });
            Controls.Add(new Label { Text = "Symbol", Bounds = new Rectangle(12, 45, 85, 20) });
            Controls.AddRange(new Control[] { cmbDzialanie, txtSymbol, btnSzukaj, btnSprawdz, lblWynik });
        }
    }
}
