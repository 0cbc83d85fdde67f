/*
 * Dialog for one foreign language of a person: Dopisz opens it empty for a registration number,
 * and Modyfikuj fills it from a KPKOPJezyki and makes the symbol read-only. On OK the symbol must
 * be filled. The result is built from the trimmed symbol, the level text, the login from the
 * rights given to the constructor and the current time, and the form then closes with
 * DialogResult.OK.
 */
using System;
using System.Windows.Forms;
using Infra.KP.Dziedzinowa;

namespace Infra.GarmeTor.XKP.XKOPEWOS
{
    /// <summary>
    /// Adds or changes one foreign language of the person (CtrlXKOPEWOS_JEZYKI.Dopisz/Modyfikuj): the
    /// language symbol is required; KPKOPJezyki holds the result after OK.
    /// </summary>
    public class FrmXKOPEWOS_JEZYKI_Dopisz : Form
    {
        private readonly Infra.Bezpieczenstwo.Uprawnienia upr;
        private int nrEwid;
        private KPKOPJezyki wynik;
        private readonly TextBox txtSyJezyka;
        private readonly TextBox txtStopZnajom;

        public FrmXKOPEWOS_JEZYKI_Dopisz(Infra.Bezpieczenstwo.Uprawnienia upr)
        {
            this.upr = upr;
            txtSyJezyka = UkladOknaDopisania.Pole(this, "Język (symbol)", new TextBox());
            txtStopZnajom = UkladOknaDopisania.Pole(this, "Stopień znajomości", new TextBox());
            UkladOknaDopisania.Przyciski(this, "Język obcy", btnOk_Click);
        }

        public KPKOPJezyki KPKOPJezyki
        {
            get { return wynik; }
        }

        public DialogResult Dopisz(int nrEwid, IWin32Window oknoRodzica)
        {
            this.nrEwid = nrEwid;
            return ShowDialog(oknoRodzica);
        }

        public DialogResult Modyfikuj(KPKOPJezyki ent, IWin32Window oknoRodzica)
        {
            nrEwid = (int)ent.nrEwid;
            txtSyJezyka.Text = ent.syJezyka;
            // The language is the key of the entry; only its level changes.
            txtSyJezyka.ReadOnly = true;
            txtStopZnajom.Text = ent.stopZnajom;
            return ShowDialog(oknoRodzica);
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // If the check fails, the method returns, the dialog stays open and KPKOPJezyki is
            // unchanged.
            if (!UkladOknaDopisania.Wymagane(txtSyJezyka, "Język"))
                return;
            // Only the symbol is trimmed; the level text is stored exactly as typed.
            wynik = new KPKOPJezyki(nrEwid, txtSyJezyka.Text.Trim(), txtStopZnajom.Text, upr.Login, DateTime.Now);
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
