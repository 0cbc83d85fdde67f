using System.Windows.Forms;

namespace Infra
{
    /// <summary>
    /// Okno niosące ikonę systemu uruchomionej funkcji; MethodInvoker trzyma je według ikony.
    /// </summary>
    public class FrmIconProvider : Form
    {
    }
}
