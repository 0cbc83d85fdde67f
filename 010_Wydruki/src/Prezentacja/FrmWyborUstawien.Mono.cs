using System.Linq;
using System.Windows.Forms;

namespace Wydruki.Prezentacja
{
    public partial class FrmWyborUstawien
    {
        /// <summary>
        /// OK i Anuluj tylko chowają okno (Hide), co kończy ShowDialog. W .NET okna zablokowane na czas okna modalnego
        /// są wtedy znów dostępne; Mono zostawia zablokowane wszystkie inne otwarte okna (nie tylko właściciela, który
        /// bywa formą nigdy nie pokazaną, jak formy wydruków kpnet), więc po powrocie odblokowywane są okna, które
        /// przed pokazaniem tego okna były dostępne.
        /// </summary>
        public new DialogResult ShowDialog(IWin32Window owner)
        {
            Form[] dostepne = Application.OpenForms.Cast<Form>().Where(f => f != this && f.Enabled).ToArray();
            try
            {
                return base.ShowDialog(owner);
            }
            finally
            {
                foreach (Form f in dostepne)
                    if (!f.IsDisposed && !f.Enabled)
                        f.Enabled = true;
            }
        }
    }
}
