using System;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;

namespace Infra.Formy
{
    /// <summary>
    /// C1FlexGrid skalujący szerokości kolumn i domyślną wysokość wierszy razem z formą przy
    /// innym DPI (ScaleControl).
    /// </summary>
    public class DPIC1FlexGrid : C1FlexGrid
    {
        protected override void ScaleControl(SizeF factor, BoundsSpecified specified)
        {
            base.ScaleControl(factor, specified);
            if (factor.Width != 1f)
                foreach (Column c in Cols)
                    if (c.Width > 0) c.Width = (int)Math.Round(c.Width * factor.Width);
            if (factor.Height != 1f) Rows.DefaultSize = (int)Math.Round(Rows.DefaultSize * factor.Height);
        }
    }
}
