using System.Windows.Forms;

namespace Infra.Formy
{
    /// <summary>Pozycja paska narzędzi z kółkiem "trwa praca" (LoadingCircleControl).</summary>
    public class LoadingCircleToolStripMenuItem : ToolStripControlHost
    {
        public LoadingCircleToolStripMenuItem()
            : base(new LoadingCircle())
        {
        }

        /// <summary>Kółko pokazywane na pasku.</summary>
        public LoadingCircle LoadingCircleControl
        {
            get { return (LoadingCircle)Control; }
        }
    }
}
