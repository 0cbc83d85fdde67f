using System.Drawing;
using System.Windows.Forms;

namespace Infra
{
    /// <summary>
    /// Drzewo funkcji z obrazem tła (ikona systemu wybranej funkcji); null usuwa tło.
    /// </summary>
    public class BackgroundImageTreeView : TreeView
    {
        private Image background;

        public Image Background
        {
            get { return background; }
            set
            {
                background = value;
                BackgroundImage = value;
                BackgroundImageLayout = ImageLayout.Center;
                Invalidate();
            }
        }
    }
}
