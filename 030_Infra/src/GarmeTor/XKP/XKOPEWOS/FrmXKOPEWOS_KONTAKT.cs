using System;
using System.Windows.Forms;
using Infra.GarmeTor.XKP.StrukturyDanychKP;

namespace Infra.GarmeTor.XKP.XKOPEWOS
{
    /// <summary>
    /// The contacts window of the chosen person (CtrlXKOPEWOS_KONTAKT): the person's XMedia entries
    /// in UcXKOPEWOS_KONTAKT, which adds, changes and deletes them by the operator's KONTAKT rights.
    /// </summary>
    public class FrmXKOPEWOS_KONTAKT : OknoWybranaOsobaXKOP
    {
        private readonly CtrlXKOPEWOS_KONTAKT cntrlKontakt;
        private readonly UcXKOPEWOS_KONTAKT ucKontakty;

        public FrmXKOPEWOS_KONTAKT(CtrlXKOPEWOS_KONTAKT cntrlKontakt)
            : base(cntrlKontakt)
        {
            this.cntrlKontakt = cntrlKontakt;
            Text = "Kontakty";
            // The base window reverts its menu merge on closing, which needs the window's menu.
            MainMenuStrip = menuStrip;
            ucKontakty = new UcXKOPEWOS_KONTAKT();
            ucKontakty.Dock = DockStyle.Fill;
            panelFormularz.Controls.Add(ucKontakty);
            ucKontakty.InicjalizujKontrolke(cntrlKontakt.CntrlXKOPEWOS, cntrlKontakt);
        }

        public override void OtworzOknoDoEdycji(Form oknowywolujace)
        {
            TrybPracyOkna = TrybPracyOknaEnum.Edycja;
            WczytanieDanychWybranejOsoby();
            if (Visible)
                Activate();
            else
                Show(oknowywolujace);
        }

        public override void WczytanieDanychWybranejOsoby()
        {
            cntrlKontakt.WczytanieDanychWybranejOsobyDataSet();
            XKOP xkop = cntrlKontakt.WybranyXKOP;
            if (xkop == null)
                return;
            nrewidTextBox.Text = xkop.nrEwid.ToString();
            nazwiskoTextBox.Text = xkop.nazwisko;
            imie1TextBox.Text = xkop.imie1;
            imie2TextBox.Text = xkop.imie2;
            ucKontakty.PokazDaneOsoby(new KluczXKOP(xkop.sySlow, xkop.nrEwid));
        }
    }
}
