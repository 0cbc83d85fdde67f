using System;
using System.Drawing;
using C1.Win.C1Report;

namespace Infra.Formy
{
    /// <summary>
    /// Skalowanie raportów C1Report: czcionki pól, położenie i wysokość pól i sekcji (w pionie), z
    /// podraportami albo bez; obrót strony z rozciągnięciem pól na nową szerokość.
    /// </summary>
    public class SkalowanieRaportow : ISkalowanieRaportow
    {
        /// <summary>
        /// Mnoży przez WspolczynnikSkalowania rozmiar czcionek pól (SkalujCzcionke) oraz położenie
        /// i wysokość pól i wysokość sekcji (SkalujWPionie); przy SkalowacPodraporty tak samo
        /// podraporty pól.
        /// </summary>
        public void SkalujRaport(C1Report raport, ParametrySkalowania parametry)
        {
            if (raport == null || parametry == null) return;
            double k = parametry.WspolczynnikSkalowania;
            if (parametry.SkalujWPionie)
                foreach (Section s in raport.Sections)
                    s.Height *= k;
            foreach (Field f in raport.Fields)
            {
                if (parametry.SkalujCzcionke && f.Font != null)
                    f.Font = new Font(f.Font.FontFamily, Math.Max(1f, (float)(f.Font.Size * k)), f.Font.Style, f.Font.Unit);
                if (parametry.SkalujWPionie)
                {
                    f.Top *= k;
                    f.Height *= k;
                }
                if (parametry.SkalowacPodraporty && f.Subreport != null && f.Subreport != raport)
                    SkalujRaport(f.Subreport, parametry);
            }
        }

        /// <summary>
        /// Ustawia orientację strony raportu (pion lub poziom zamieniają wymiary strony). Przy
        /// rozciagnijPola lewe krawędzie i szerokości pól rosną w stosunku nowej szerokości do
        /// starej (szerokość strony bez marginesów).
        /// </summary>
        public void ObrocRaport(C1Report raport, OrientationEnum orientacja, bool rozciagnijPola)
        {
            if (raport == null) return;
            Layout l = raport.Layout;
            double stara = l.PageWidth - l.MarginLeft - l.MarginRight;
            bool poziomo = orientacja == OrientationEnum.Landscape;
            if (poziomo != (l.PageWidth > l.PageHeight) && orientacja != OrientationEnum.Auto)
            {
                double w = l.PageWidth;
                l.PageWidth = l.PageHeight;
                l.PageHeight = w;
            }
            l.Orientation = orientacja;
            double nowa = l.PageWidth - l.MarginLeft - l.MarginRight;
            if (!rozciagnijPola || stara <= 0 || nowa == stara) return;
            double k = nowa / stara;
            l.Width *= k;
            foreach (Field f in raport.Fields)
            {
                f.Left *= k;
                f.Width *= k;
            }
        }
    }
}
