/*
 * Shared read-only defaults: an all-false figure, a presentation wrapping it, a message color and
 * a title string.
 */
using System.Drawing;



using Infra.GarmeTor.XKP.Kontrolki;



namespace Infra.GarmeTor.XKP

{
    public static class XKPDefaults

    {

        public static readonly FigureYMD DefaultFigureYMD = new FigureYMD(false, false, false);



        /// <summary>
        /// Declared after DefaultFigureYMD because static fields initialize in text order; placed
        /// earlier it would receive null.
        /// </summary>
        public static readonly PresentationYMD DefaultPresentationYMD = new PresentationYMD(YMD_DescriptionEnum.empty, DefaultFigureYMD);



        public static readonly Color PayAttentionMessageColor = Color.FromArgb(192, 0, 0);



        public static readonly string ErrorMessageTitle = "Uwaga";

    }

}
