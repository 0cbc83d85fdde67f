using System;
using System.Windows.Forms;

namespace Infra.Standardy
{
    /// <summary>Okno błędu z komunikatem, jego szczegółami i opisem wyjątku.</summary>
    public static class ErrorMessageBox
    {
        public static DialogResult Show(string tytul, string komunikat, string szczegoly, Exception ex, IWin32Window owner)
        {
            return OknaDialogowe.ErrorSzablon(komunikat, tytul, szczegoly, owner, ex);
        }
    }
}
