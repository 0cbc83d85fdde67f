using System.Drawing;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;

namespace Infra.KP.Techniczne
{
    /// <summary>
    /// Okno funkcji "Raport operacji wykonanych dla wybranych osób" (CntrlTechniczne, uprawnienie HR-ADMIN-LOG).
    /// Wywołanie podaje tylko uprawnienia i kontroler, który poza nimi nic nie udostępnia, a żaden plik nie zapisuje
    /// ani nie czyta dziennika operacji na osobach; okno ma więc tylko tytuł funkcji i przycisk Zamknij.
    /// </summary>
    public class FrmRaportOperacjiDlaOsob : Form
    {
        private readonly Uprawnienia upr;
        private readonly CntrlTechniczne cntrl;

        public FrmRaportOperacjiDlaOsob(Uprawnienia upr, CntrlTechniczne cntrl)
        {
            this.upr = upr;
            this.cntrl = cntrl;
            Text = "Raport operacji wykonanych dla wybranych osób";
            Size = new Size(500, 300);
            StartPosition = FormStartPosition.CenterParent;
            Button btnZamknij = new Button { Name = "btnZamknij", Text = "Zamknij", Dock = DockStyle.Bottom, DialogResult = DialogResult.Cancel };
            Controls.Add(btnZamknij);
            CancelButton = btnZamknij;
        }
    }
}
