/*
 * Adjusts C1Report layouts in twips through horizontal scaling of fields to a target width, page
 * rotation, margins, and proportional vertical and font scaling. UstawSzerokosc is the core step:
 * the width, rotation and margin methods end by calling it with the printable page width or
 * another report's width. As a result, changing the page size or margins also rescales the fields.
 * SkalujRaport works separately and recurses into subreports.
 */
using System;
using System.Drawing;
using C1.Win.C1Report;

namespace Infra.Formy
{
    /// <summary>
    /// Dopasowanie raportów C1Report do strony: szerokość pól do szerokości zadrukowanej strony
    /// albo do innego raportu, obrót strony (poziomo, z przeliczeniem szerokości), marginesy
    /// i skalowanie (położenia pionowe, czcionki, podraporty). Jednostki: twipy.
    /// </summary>
    public class SkalowanieRaportow : ISkalowanieRaportow
    {
        public static double InchesToTwips(double cale)
        {
            // There are 1440 twips per inch, so 0.5 in gives 720.
            return cale * 1440.0;
        }

        public static double MmToInch(double mm)
        {
            // There are 25.4 mm per inch, so 10 mm is about 0.394 in, or about 567 twips after
            // InchesToTwips.
            return mm / 25.4;
        }

        /// <summary>Szerokość strony do zadrukowania (bez marginesów).</summary>
        public static double SzerokoscZadrukowana(C1Report raport)
        {
            // Clamped at zero so margins wider than the page never give a negative width.
            return Math.Max(raport.Layout.PageWidth - raport.Layout.MarginLeft - raport.Layout.MarginRight, 0);
        }

        /// <summary>Skaluje poziomo pola raportu tak, by raport miał daną szerokość.</summary>
        public static void UstawSzerokosc(C1Report raport, double szerokosc)
        {
            double obecna = raport.Layout.Width;
            // Without a positive old width and target, or with a difference under half a twip,
            // only the layout width is set and fields stay as they are, which also avoids dividing
            // by zero.
            if (obecna <= 0 || szerokosc <= 0 || Math.Abs(obecna - szerokosc) < 0.5) { raport.Layout.Width = szerokosc; return; }
            // Example: going from 10000 to 15000 gives k = 1.5, so a field at Left 2000 and Width
            // 1000 moves to Left 3000 and Width 1500.
            double k = szerokosc / obecna;
            foreach (Field f in raport.Fields)
            {
                f.Left *= k;
                f.Width *= k;
            }
            raport.Layout.Width = szerokosc;
        }

        public void DostusujSzerokoscDoStrony(C1Report raport)
        {
            UstawSzerokosc(raport, SzerokoscZadrukowana(raport));
        }

        public void DostusujSzerokoscDoRaportu(C1Report raport, C1Report raportWzorcowy)
        {
            if (raport == null || raportWzorcowy == null) return;
            UstawSzerokosc(raport, raportWzorcowy.Layout.Width);
        }

        /// <summary>Obraca stronę do poziomu i rozciąga raport na nową szerokość.</summary>
        public void ObrocRaport(C1Report raport)
        {
            ObrocRaport(raport, OrientationEnum.Landscape, true);
        }

        public void ObrocRaport(C1Report raport, OrientationEnum orientacja, bool dostosujSzerokosc)
        {
            // Orientation is judged from the page dimensions, not the Orientation property. Width
            // and height are swapped only when a fixed orientation is requested and differs from
            // the current one, so Auto keeps the page size.
            bool poziomo = raport.Layout.PageWidth > raport.Layout.PageHeight;
            bool chcePoziomo = orientacja == OrientationEnum.Landscape;
            if (orientacja != OrientationEnum.Auto && poziomo != chcePoziomo)
            {
                double w = raport.Layout.PageWidth;
                raport.Layout.PageWidth = raport.Layout.PageHeight;
                raport.Layout.PageHeight = w;
            }
            raport.Layout.Orientation = orientacja;
            if (dostosujSzerokosc) DostusujSzerokoscDoStrony(raport);
        }

        public void MinimalizujMarginesy(C1Report raport, double margines)
        {
            MinimalizujMarginesy(raport, margines, margines, margines, margines);
        }

        /// <summary>Ustawia marginesy (twipy) i dopasowuje szerokość raportu do nowej strony.</summary>
        public void MinimalizujMarginesy(C1Report raport, double lewy, double prawy, double gorny, double dolny)
        {
            raport.Layout.MarginLeft = lewy;
            raport.Layout.MarginRight = prawy;
            raport.Layout.MarginTop = gorny;
            raport.Layout.MarginBottom = dolny;
            DostusujSzerokoscDoStrony(raport);
        }

        /// <summary>Skaluje raport: wysokości i położenia pionowe, czcionki, podraporty.</summary>
        public void SkalujRaport(C1Report raport, ParametrySkalowania parametry)
        {
            // Null inputs or a non-positive factor leave the report unchanged.
            if (raport == null || parametry == null || parametry.WspolczynnikSkalowania <= 0) return;
            double k = parametry.WspolczynnikSkalowania;
            if (parametry.SkalujWPionie)
            {
                foreach (Section s in raport.Sections) s.Height *= k;
            }
            foreach (Field f in raport.Fields)
            {
                if (parametry.SkalujWPionie)
                {
                    f.Top *= k;
                    f.Height *= k;
                }
                if (parametry.SkalujCzcionke && f.Font != null)
                    f.Font = new Font(f.Font.FontFamily, Math.Max((float)(f.Font.SizeInPoints * k), 1f), f.Font.Style, GraphicsUnit.Point);
                // Skipping a subreport that is the report itself prevents endless recursion on
                // that reference.
                if (parametry.SkalowacPodraporty && f.Subreport != null && f.Subreport != raport)
                    SkalujRaport(f.Subreport, parametry);
            }
            // The report's own font is scaled after its fields.
            if (parametry.SkalujCzcionke && raport.Font != null)
                raport.Font = new Font(raport.Font.FontFamily, Math.Max((float)(raport.Font.SizeInPoints * k), 1f), raport.Font.Style, GraphicsUnit.Point);
        }
    }
}
