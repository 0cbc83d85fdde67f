// Stand-in for the ComponentOne C1XLBook: an Excel workbook held in memory (sheets, cells, rows, columns, styles)
// that hands on to NPOI to write and read files: .xlsx as Office Open XML, any other name as the Excel 97-2003
// format.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;

namespace C1.C1Excel
{
    public class C1XLBook : IDisposable
    {
        public C1XLBook()
        {
            Sheets = new XLSheetCollection(this);
            Sheets.Add("Sheet1");
        }

        public XLSheetCollection Sheets { get; private set; }

        /// <summary>Twips of a length in screen pixels (96 per inch).</summary>
        public static int PixelsToTwips(double pixels) => (int)Math.Round(pixels * 15);

        public static int TwipsToPixels(double twips) => (int)Math.Round(twips / 15);

        /// <summary>Empties the workbook (one empty sheet).</summary>
        public void Clear()
        {
            Sheets.Clear();
            Sheets.Add("Sheet1");
        }

        public void Save(string fileName)
        {
            IWorkbook wb = IsXlsx(fileName) ? (IWorkbook)new XSSFWorkbook() : new HSSFWorkbook();
            var styles = new Dictionary<XLStyle, ICellStyle>();
            IDataFormat formats = wb.CreateDataFormat();
            ICellStyle dateStyle = null;
            foreach (XLSheet xs in Sheets)
            {
                ISheet sh = wb.CreateSheet(string.IsNullOrEmpty(xs.Name) ? "Sheet" + (wb.NumberOfSheets + 1) : xs.Name);
                foreach (var kv in xs.Columns.Items)
                {
                    if (kv.Value.Width >= 0) sh.SetColumnWidth(kv.Key, Math.Min(255 * 256, (int)(TwipsToPixels(kv.Value.Width) / 7.0 * 256)));
                    if (!kv.Value.Visible) sh.SetColumnHidden(kv.Key, true);
                }
                foreach (var kv in xs.Rows.Items)
                {
                    IRow r = sh.GetRow(kv.Key) ?? sh.CreateRow(kv.Key);
                    if (kv.Value.Height >= 0) r.Height = (short)Math.Min(short.MaxValue, kv.Value.Height);
                    if (!kv.Value.Visible) r.ZeroHeight = true;
                }
                foreach (var kv in xs.Cells)
                {
                    int row = kv.Key.Item1, col = kv.Key.Item2;
                    IRow r = sh.GetRow(row) ?? sh.CreateRow(row);
                    ICell cell = r.CreateCell(col);
                    object v = kv.Value.Value;
                    XLStyle st = kv.Value.Style;
                    if (st == null && xs.Rows.Items.TryGetValue(row, out XLRow xr)) st = xr.Style;
                    if (st == null && xs.Columns.Items.TryGetValue(col, out XLColumn xc)) st = xc.Style;
                    if (v == null || v is DBNull) cell.SetCellType(CellType.Blank);
                    else if (v is string) cell.SetCellValue((string)v);
                    else if (v is bool) cell.SetCellValue((bool)v);
                    else if (v is DateTime)
                    {
                        cell.SetCellValue((DateTime)v);
                        if (st == null || string.IsNullOrEmpty(st.Format))
                        {
                            if (dateStyle == null)
                            {
                                dateStyle = wb.CreateCellStyle();
                                dateStyle.DataFormat = formats.GetFormat(XLStyle.FormatDotNetToXL("d"));
                            }
                            if (st == null) { cell.CellStyle = dateStyle; continue; }
                        }
                    }
                    else if (v is IConvertible && IsNumber(v)) cell.SetCellValue(Convert.ToDouble(v, CultureInfo.InvariantCulture));
                    else cell.SetCellValue(Convert.ToString(v, CultureInfo.CurrentCulture));
                    if (st != null) cell.CellStyle = StyleOf(wb, formats, styles, st, v is DateTime ? dateStyle : null);
                }
            }
            if (wb.NumberOfSheets == 0) wb.CreateSheet("Sheet1");
            using (var fs = new FileStream(fileName, FileMode.Create, FileAccess.Write)) wb.Write(fs);
        }

        private static ICellStyle StyleOf(IWorkbook wb, IDataFormat formats, Dictionary<XLStyle, ICellStyle> cache, XLStyle st, ICellStyle dateStyle)
        {
            if (cache.TryGetValue(st, out ICellStyle cs)) return cs;
            cs = wb.CreateCellStyle();
            if (!string.IsNullOrEmpty(st.Format)) cs.DataFormat = formats.GetFormat(st.Format);
            else if (dateStyle != null) cs.DataFormat = dateStyle.DataFormat;
            cs.WrapText = st.WordWrap;
            switch (st.AlignHorz)
            {
                case XLAlignHorzEnum.Left: cs.Alignment = HorizontalAlignment.Left; break;
                case XLAlignHorzEnum.Center: cs.Alignment = HorizontalAlignment.Center; break;
                case XLAlignHorzEnum.Right: cs.Alignment = HorizontalAlignment.Right; break;
                case XLAlignHorzEnum.Fill: cs.Alignment = HorizontalAlignment.Fill; break;
                case XLAlignHorzEnum.Justify: cs.Alignment = HorizontalAlignment.Justify; break;
            }
            cs.BorderLeft = Border(st.BorderLeft);
            cs.BorderRight = Border(st.BorderRight);
            cs.BorderTop = Border(st.BorderTop);
            cs.BorderBottom = Border(st.BorderBottom);
            // Only the font's name, size, bold and italic reach the file in this stub. Underline
            // is dropped, unlike C1Excel, which saves it with the style.
            if (st.Font != null)
            {
                IFont f = wb.CreateFont();
                f.FontName = st.Font.Name;
                f.FontHeightInPoints = st.Font.SizeInPoints;
                f.IsBold = st.Font.Bold;
                f.IsItalic = st.Font.Italic;
                cs.SetFont(f);
            }
            cache[st] = cs;
            return cs;
        }

        private static BorderStyle Border(XLLineStyleEnum s)
        {
            switch (s)
            {
                case XLLineStyleEnum.Thin: return BorderStyle.Thin;
                case XLLineStyleEnum.Medium: return BorderStyle.Medium;
                case XLLineStyleEnum.Dashed: return BorderStyle.Dashed;
                case XLLineStyleEnum.Dotted: return BorderStyle.Dotted;
                case XLLineStyleEnum.Thick: return BorderStyle.Thick;
                case XLLineStyleEnum.Double: return BorderStyle.Double;
                case XLLineStyleEnum.Hair: return BorderStyle.Hair;
                default: return BorderStyle.None;
            }
        }

        private static bool IsNumber(object v) => v is int || v is long || v is short || v is byte || v is decimal || v is double || v is float
            || v is uint || v is ulong || v is ushort || v is sbyte;

        private static bool IsXlsx(string fileName) => string.Equals(Path.GetExtension(fileName), ".xlsx", StringComparison.OrdinalIgnoreCase);

        /// <summary>Reads a workbook file into this book (values, column widths, row heights).</summary>
        public void Load(string fileName)
        {
            // This stub brings in only cell values, row heights and column widths. A formula cell
            // gives its cached result, and cell styles are not read. C1Excel, by contrast, also
            // loads the styles and formulas of the file.
            Sheets.Clear();
            IWorkbook wb;
            using (var fs = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)) wb = WorkbookFactory.Create(fs);
            for (int i = 0; i < wb.NumberOfSheets; i++)
            {
                ISheet sh = wb.GetSheetAt(i);
                XLSheet xs = Sheets.Add(sh.SheetName);
                for (int r = sh.FirstRowNum; r <= sh.LastRowNum; r++)
                {
                    IRow row = sh.GetRow(r);
                    if (row == null) continue;
                    if (row.Height != sh.DefaultRowHeight) xs.Rows[r].Height = row.Height;
                    foreach (ICell cell in row.Cells)
                    {
                        object v = ValueOf(cell, cell.CellType == CellType.Formula ? cell.CachedFormulaResultType : cell.CellType);
                        if (v != null) xs[r, cell.ColumnIndex].Value = v;
                    }
                }
                for (int c = 0; c < xs.Columns.Count; c++)
                    xs.Columns[c].Width = PixelsToTwips(sh.GetColumnWidth(c) / 256.0 * 7);
            }
            if (Sheets.Count == 0) Sheets.Add("Sheet1");
        }

        private static object ValueOf(ICell cell, CellType type)
        {
            switch (type)
            {
                case CellType.Numeric: return DateUtil.IsCellDateFormatted(cell) ? (object)cell.DateCellValue : cell.NumericCellValue;
                case CellType.String: return cell.StringCellValue;
                case CellType.Boolean: return cell.BooleanCellValue;
                default: return null;
            }
        }

        public void Dispose() { }
    }
}
