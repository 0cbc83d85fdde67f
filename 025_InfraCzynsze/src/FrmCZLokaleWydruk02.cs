using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;

namespace Infra.Czynsze
{
    /// <summary>
    /// "Lista lokali - pustostanów w ewidencji": wybór jak dla listy lokali (FrmCZLokaleWydruk01Wybor),
    /// dane z CZLokale.DajDaneWydruk02, pokazane w tabeli. Okno napisane z wywołania kontrolera
    /// (CntrlCZLokale.Wydruk02): ten plik nie był w pierwszym commicie i nie ma definicji raportu.
    /// </summary>
    public class FrmCZLokaleWydruk02 : Form
    {
        private Uprawnienia upr;
        private CntrlCZLokale cntrl;
        private DataGridView dgMain = new DataGridView();

        public FrmCZLokaleWydruk02(Uprawnienia upr, CntrlCZLokale cntrl)
        {
            this.upr = upr;
            this.cntrl = cntrl;
            Text = "Lista lokali - pustostanów w ewidencji";
            ClientSize = new Size(760, 420);
            dgMain.Name = "dgMain";
            dgMain.Dock = DockStyle.Fill;
            dgMain.ReadOnly = true;
            dgMain.AllowUserToAddRows = false;
            Controls.Add(dgMain);
        }

        public void PokazWydruk(IWin32Window oknoRodzica)
        {
            DSCZLokaleWydruk01 ds;
            int nrMiasta, kodUlicy;
            string kodTypu;
            using (FrmCZLokaleWydruk01Wybor f = new FrmCZLokaleWydruk01Wybor())
            {
                f.Text = Text;
                if (f.ShowDialog(oknoRodzica) != DialogResult.OK)
                    return;
                ds = f.DaneWprowadzoneDS;
                nrMiasta = f.DaneWprowadzoneNrMiasta;
                kodUlicy = f.DaneWprowadzoneKodUlicy;
                kodTypu = f.DaneWprowadzoneKodTypu;
            }
            CZLokale.DajDaneWydruk02(ds, ds.CZLokale.TableName, nrMiasta, kodUlicy, kodTypu);
            if (ds.CZLokale.Rows.Count == 0)
            {
                Automaty.InfraToastNotifier.Informacja("Brak danych według zadanych parametrów", "");
                return;
            }
            dgMain.DataSource = ds.CZLokale;
            ShowDialog(oknoRodzica);
        }
    }
}
