using System.Windows.Forms;

namespace Infra.Standardy
{
    /// <summary>
    /// Na czas okna komunikatu z mniej niż trzema przyciskami pomija znak "i"/"I": MessageBox Mono traktuje go jak skrót
    /// przycisku Ignore i szuka trzeciego przycisku, którego nie ma (NullReferenceException w
    /// MessageBoxForm.ProcessDialogChar, okno zostaje na ekranie).
    /// </summary>
    internal sealed class FiltrZnakuIgnoruj : IMessageFilter
    {
        private const int WM_CHAR = 0x0102;

        public bool PreFilterMessage(ref Message m)
        {
            if (m.Msg != WM_CHAR)
                return false;
            char znak = (char)(long)m.WParam;
            return znak == 'i' || znak == 'I';
        }
    }
}
