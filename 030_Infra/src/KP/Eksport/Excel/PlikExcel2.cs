/*
 * Writes a DataTable's contents to an Excel workbook through C1Excel. DajObiekt copies an existing
 * table's columns and rows into a new PlikExcel2. ZapiszTabele then takes a target path or asks
 * for one in a save dialog, lays out a header row with per-column styles, writes each data row
 * below it and saves the book. The workbook is saved to a temporary file first and copied over the
 * target, and the temporary file is removed even when saving fails.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using System.Data.OleDb;
using Infra.Standardy;
using Infra.GarmeTor.Wspolne;
using C1.C1Excel;

namespace Infra.KP.Eksport.Excel
{
    public class PlikExcel2: DataTable
    {
        public PlikExcel2()
        { }

        /// <summary>
        /// Sheet name used both to rename the first sheet and to look it up when writing rows.
        /// </summary>
        string arkusz = "Arkusz1";
        public string Arkusz {
            get { return arkusz; }
            set { arkusz = value; }
        }

        string nazwaPliku = "plikEXCEL";
        public string NazwaPliku {
            set { nazwaPliku = value; }
        }

        string conStr = "";
        string nazwaFolderu = @"c:\temp\";
        public string NazwaFolderu {
            set { nazwaFolderu = value; }
        }

        /// <summary>
        /// Only the name and type of each column are copied; ImportRow then brings the values
        /// across.
        /// </summary>
        public static PlikExcel2 DajObiekt(DataTable dt)
        {
            PlikExcel2 pe = new PlikExcel2();
            pe.TableName = dt.TableName;
            foreach (DataColumn dc in dt.Columns)
            {
                pe.Columns.Add(dc.ColumnName, dc.DataType);
            }
            foreach (DataRow dr in dt.Rows)
            {
               pe.ImportRow(dr);
            }
            return pe;
        }

        /// <summary>
        /// Replaces backslashes and slashes with underscores and drops '.xls' from the stored name.
        /// It then proposes folder plus name plus .xls in a save dialog and returns the chosen
        /// path, or an empty string on Cancel.
        /// </summary>
        public string WczytajNazwePliku()
        {
            string tmpPlik = "";
            //czyszczenie nazwy pliku
            nazwaPliku = nazwaPliku.Replace(@"\", "_").Replace(@"/", "_").Replace(".xls", "");

            //wczytanie nazwy pliku
            string plik = Path.Combine(nazwaFolderu.Trim(), nazwaPliku + ".xls");
            SaveFileDialog save = new SaveFileDialog();
            save.InitialDirectory = (new FileInfo(plik)).DirectoryName;
            save.FileName = plik;
            save.DefaultExt = ".XLS";
            save.AddExtension = true;
            save.Filter = "Pliki Excel|*.XLS";
            save.Title = "Plik Excel dla zestawienia " + nazwaPliku;
            if (save.ShowDialog() == System.Windows.Forms.DialogResult.Cancel)
            {
                return tmpPlik;
            }
            // Deletes the file at the chosen path once the dialog is confirmed.
            plik = save.FileName;
            if (File.Exists(plik))
            {
                File.Delete(plik);
            }

            plik = save.FileName;
            return plik;
        }

        /// <summary>
        /// A non-empty argument skips the dialog, and an empty result from the dialog ends without
        /// writing anything.
        /// </summary>
        public void ZapiszTabele(string nazwaPliku = null)
        {
            C1XLBook excel = new C1XLBook();

            //1. Wczytanie nazwy pliku
            if (string.IsNullOrEmpty(nazwaPliku))
            {
                //z okna dialogowego
                nazwaPliku = WczytajNazwePliku();
                if (string.IsNullOrEmpty(nazwaPliku))
                {
                    return;
                }
            }

            //2. Eksport do pliku
            PrzygotujArkuszExcel(excel);

            // No progress reporter is passed when saving this way.
            EksportujDane(excel, null);

            //3. Ostateczne zapisanie pliku
            string filePath = Path.GetTempFileName();
            try
            {
                excel.Save(filePath);
                File.Copy(filePath, nazwaPliku, true);
            }
            finally
            {
                File.Delete(filePath);
            }            
        }


        /// <summary>
        /// Data starts at sheet row 1 because row 0 holds the headers written by
        /// PrzygotujArkuszExcel.
        /// </summary>
        private void EksportujDane(C1XLBook excel, IRaportPostepu reporter)
        {
            int iSkipRes = 1;
            foreach (DataRow wiersz in this.Rows)
            {
                EksportujWierszDanych(excel, wiersz, iSkipRes);
                RaportPostepuRozszerzenia.RaportPostepEx(reporter, 1);
                iSkipRes++;
            }
        }

        private void EksportujWierszDanych(C1XLBook excel, DataRow wiersz, int numerWierszaDane)
        {
            EksportujWierszDanych(excel, wiersz, numerWierszaDane, null);
        }

        private void EksportujWierszDanych(C1XLBook excel, DataRow wiersz, int numerWierszaDane, XLStyle stylWiersza)
        {
            // Column position iw follows this.Columns, the same order as the headers, and a null
            // value leaves its cell empty.
            XLSheet sheet = excel.Sheets[Arkusz];

            int iw = 0;
            foreach (DataColumn dc in this.Columns)
            {
                if (!wiersz.IsNull(dc))
                {
                    object val = wiersz[dc];

                    sheet[numerWierszaDane, iw].Value = val;
                }

                iw++;
            }                        
        }

        private void PrzygotujArkuszExcel(C1XLBook excel)
        {
            // The first sheet is renamed so that later lookups by Arkusz find it.
            excel.Sheets[0].Name = Arkusz;

            XLStyle stylTekst = new XLStyle(excel);
            stylTekst.WordWrap = true;

            XLStyle stylData = new XLStyle(excel);
            stylData.Format = XLStyle.FormatDotNetToXL("d");
            stylData.AlignHorz = XLAlignHorzEnum.Center;

            XLStyle stylLiczby = new XLStyle(excel);
            stylLiczby.Format = XLStyle.FormatDotNetToXL("N2");
            stylLiczby.AlignHorz = XLAlignHorzEnum.Center;

            XLStyle stylLiczbyNaglowek = new XLStyle(excel);
            stylLiczbyNaglowek.AlignHorz = XLAlignHorzEnum.Center;
            stylLiczbyNaglowek.WordWrap = true;

            XLStyle stylNaglowek = new XLStyle(excel);
            stylNaglowek.WordWrap = true;                        

            XLSheet sheet = excel.Sheets[Arkusz];
            // The header row's 60 pixels become 80 before conversion; see PixelsToTwips.
            sheet.Rows[0].Height = this.PixelsToTwips(60);

            int iCol = 0;
            // Decimal columns get two decimals and DateTime columns a short date, both centred;
            // all other types wrap as text.
            foreach (DataColumn dc in this.Columns)
            {
                XLStyle style = stylTekst;

                if (dc.DataType == typeof(decimal))
                {
                    style = stylLiczby;
                }
                else if (dc.DataType == typeof(DateTime))
                {
                    style = stylData;
                }

                string headerValue = dc.ColumnName;

                if (style != null)
                {
                    sheet.Columns[iCol].Style = style;
                }

                sheet.Columns[iCol].Width = this.PixelsToTwips(100);
                sheet[0, iCol].Value = headerValue;
                sheet[0, iCol].Style = stylNaglowek;
                iCol++;
            }
        }

        /// <summary>
        /// Adds 20 pixels before converting, so every height and width given here grows by that
        /// much: 100 becomes 120 pixels.
        /// </summary>
        private int PixelsToTwips(double pixels)
        {
            return Convert.ToInt32(C1XLBook.PixelsToTwips(pixels + 20));
        }
    }
}
