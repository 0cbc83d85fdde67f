using System.Windows.Forms;

namespace Infra.Formy
{
    /// <summary>
    /// Kółko oczekiwania (LoadingCircle) na pasku narzędzi.
    /// </summary>
    public class LoadingCircleToolStripMenuItem : ToolStripControlHost
    {
        public LoadingCircleToolStripMenuItem() : base(new LoadingCircle())
        {
        }

        /// <summary>Kontrolka kółka.</summary>
        public LoadingCircle LoadingCircleControl
        {
            get { return (LoadingCircle)Control; }
        }
    }
}
