using System;
using System.Windows.Forms;

namespace Infra.GarmeTor.XKP.XKOPEWOS
{
    /// <summary>
    /// Asks for the numbering range of a register before its first person is added
    /// (CtrlXKOPEWOS.NowyNrEwidXKOP, while the register is empty and its header not yet accepted).
    /// OK writes the range to the header and accepts it; PokazOkno returns the header as read again,
    /// or null when the operator cancels.
    /// </summary>
    public class XKOPEWOS_ZakresOd : Form
    {
        private readonly ICtrlXKOPEWOS ctrl;
        private readonly NumericUpDown numZakresOd;
        private readonly NumericUpDown numZakresDo;

        public XKOPEWOS_ZakresOd(ICtrlXKOPEWOS ctrl)
        {
            this.ctrl = ctrl;
            numZakresOd = UkladOknaDopisania.Pole(this, "Numery ewidencyjne od", new NumericUpDown { Minimum = 1, Maximum = 9999999 });
            numZakresDo = UkladOknaDopisania.Pole(this, "do", new NumericUpDown { Minimum = 1, Maximum = 9999999, Value = 9999999 });
            UkladOknaDopisania.Przyciski(this, "Zakres numerów ewidencyjnych - " + ctrl.SymbolXNagObEw, btnOk_Click);
            int od, dop;
            if (int.TryParse(ctrl.XKPNagObEw.ZakresOd, out od) && od > 0)
                numZakresOd.Value = Math.Min(od, 9999999);
            if (int.TryParse(ctrl.XKPNagObEw.ZakresDo, out dop) && dop > 0)
                numZakresDo.Value = Math.Min(dop, 9999999);
        }

        public Infra.GarmeTor.XNagObEw PokazOkno(IWin32Window oknoRodzica)
        {
            if (ShowDialog(oknoRodzica) != DialogResult.OK)
                return null;
            return Infra.GarmeTor.XNagObEw.DajXNagObEw(ctrl.SymbolXNagObEw);
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (numZakresDo.Value < numZakresOd.Value)
            {
                MessageBox.Show("Koniec zakresu jest mniejszy od jego początku.", "Zakres numerów", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            Infra.GarmeTor.XNagObEw naglowek = ctrl.XKPNagObEw;
            naglowek.ZakresOd = numZakresOd.Value.ToString();
            naglowek.ZakresDo = numZakresDo.Value.ToString();
            naglowek.akceptacja = true;
            naglowek.operA = naglowek.oper = ctrl.UprawnieniaOperatora.Login;
            naglowek.Modyfikuj();
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
