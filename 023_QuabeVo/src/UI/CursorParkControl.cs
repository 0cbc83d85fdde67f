using System.Windows.Forms;

namespace QuabeVo.UI
{
    /// <summary>
    /// Niewidoczne miejsce postoju kursora (fokusu): formularze kładą je poza obszarem okna na
    /// początku i na końcu rekordu, żeby przejście fokusu przez nie wyzwalało obsługę rekordu.
    /// </summary>
    public class CursorParkControl : Control
    {
        public CursorParkControl()
        {
            SetStyle(ControlStyles.Selectable, true);
            TabStop = true;
        }
    }
}
