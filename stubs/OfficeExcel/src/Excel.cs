// Stand-in for Microsoft.Office.Interop.Excel (Excel via COM), only the members 007 Office/Excel1.cs calls:
// workbooks are opened, read and written in-process through NPOI (.xls = HSSF, .xlsx = XSSF).
using System;
using System.Collections;
using System.IO;
using NPOI.SS.UserModel;

namespace Microsoft.Office.Interop.Excel
{
    /// <summary>Excel application; runs in-process, so it has no window (Hwnd 0)</summary>
    public class ApplicationClass
    {
        private readonly Workbooks workbooks = new Workbooks();
        public Workbooks Workbooks { get { return workbooks; } }
        public int Hwnd { get { return 0; } }
    }

    public class Workbooks
    {
        /// <summary>
        /// Only Filename and Password are used. ReadOnly, UpdateLinks, Format and the other options
        /// that Excel honours are ignored.
        /// </summary>
        public Workbook Open(string Filename, object UpdateLinks, object ReadOnly, object Format, object Password,
            object WriteResPassword, object IgnoreReadOnlyRecommended, object Origin, object Delimiter, object Editable,
            object Notify, object Converter, object AddToMru, object Local, object CorruptLoad)
        {
            return new Workbook(Path.GetFullPath(Filename), Password as string);
        }
    }

    public class Workbook
    {
        internal readonly IWorkbook book;
        private readonly string fullName;

        internal Workbook(string fullName, string password)
        {
            this.fullName = fullName;
            using (FileStream fs = File.OpenRead(fullName))
                book = WorkbookFactory.Create(fs, password, false);
        }

        public string FullName { get { return fullName; } }

        public Sheets Worksheets { get { return new Sheets(this); } }

        public void Save()
        {
            using (MemoryStream ms = new MemoryStream())
            {
                book.Write(ms, true);
                File.WriteAllBytes(fullName, ms.ToArray());
            }
        }

        public void Close(object SaveChanges, object Filename, object RouteWorkbook)
        {
            // Filename and RouteWorkbook are ignored. Excel saves under Filename when one is
            // given, and prompts when SaveChanges is omitted; here an omitted SaveChanges just
            // closes without saving.
            if (SaveChanges is bool && (bool)SaveChanges) Save();
            book.Close();
        }
    }

    /// <summary>The worksheets of a workbook: by 1-based number or by name</summary>
    public class Sheets : IEnumerable
    {
        private readonly Workbook wb;
        internal Sheets(Workbook wb) { this.wb = wb; }

        public object this[object Index]
        {
            get
            {
                ISheet s = Index is string ? wb.book.GetSheet((string)Index) : wb.book.GetSheetAt(Convert.ToInt32(Index) - 1);
                if (s == null) throw new ArgumentException("Invalid index: " + Index);
                return new Worksheet(wb, s);
            }
        }

        public IEnumerator GetEnumerator()
        {
            for (int i = 0; i < wb.book.NumberOfSheets; i++)
                yield return new Worksheet(wb, wb.book.GetSheetAt(i));
        }
    }

    public class Worksheet
    {
        internal readonly Workbook wb;
        internal readonly ISheet sheet;
        internal Worksheet(Workbook wb, ISheet sheet) { this.wb = wb; this.sheet = sheet; }

        public string Name { get { return sheet.SheetName; } }

        public Range Cells { get { return new Range(this, null); } }
    }

    /// <summary>One cell (Cells[row, col], 1-based), or all cells of a sheet</summary>
    public class Range
    {
        private readonly Worksheet ws;
        private readonly ICell cell;
        internal Range(Worksheet ws, ICell cell) { this.ws = ws; this.cell = cell; }

        public object this[object RowIndex, object ColumnIndex]
        {
            get
            {
                int r = Convert.ToInt32(RowIndex) - 1, c = Convert.ToInt32(ColumnIndex) - 1;
                // Reading a cell creates its row and cell when they are missing, so a later Save
                // can write blank cells that Excel would not add.
                IRow row = ws.sheet.GetRow(r) ?? ws.sheet.CreateRow(r);
                return new Range(ws, row.GetCell(c) ?? row.CreateCell(c));
            }
        }

        /// <summary>The text as displayed with the cell's number format</summary>
        public object Text
        {
            get { return new DataFormatter().FormatCellValue(cell, ws.wb.book.GetCreationHelper().CreateFormulaEvaluator()); }
        }

        public object Value2
        {
            get
            {
                CellType t = cell.CellType == CellType.Formula ? cell.CachedFormulaResultType : cell.CellType;
                switch (t)
                {
                    case CellType.Numeric: return cell.NumericCellValue;
                    case CellType.Boolean: return cell.BooleanCellValue;
                    case CellType.String: return cell.StringCellValue;
                    // Blank and error cells both give null here, whereas Excel returns an Int32
                    // error code in Value2 for an error cell.
                    default: return null;
                }
            }
        }

        public void set_Value(object RangeValueDataType, object value)
        {
            if (value == null || value is DBNull) cell.SetBlank();
            else if (value is DateTime) cell.SetCellValue((DateTime)value);
            else if (value is bool) cell.SetCellValue((bool)value);
            else if (value is IConvertible && !(value is string) && !(value is char)) cell.SetCellValue(Convert.ToDouble(value));
            else cell.SetCellValue(value.ToString());
        }

        public object NumberFormat
        {
            get { return cell.CellStyle.GetDataFormatString(); }
            set
            {
                ICellStyle st = NewStyle();
                st.DataFormat = ws.wb.book.CreateDataFormat().GetFormat(value.ToString());
                cell.CellStyle = st;
            }
        }

        public Font Font { get { return new Font(this); } }

        internal IFont CellFont { get { return cell.CellStyle.GetFont(ws.wb.book); } }

        /// <summary>A copy of the cell's style, to change one attribute of this cell</summary>
        internal ICellStyle NewStyle()
        {
            ICellStyle st = ws.wb.book.CreateCellStyle();
            st.CloneStyleFrom(cell.CellStyle);
            return st;
        }

        /// <summary>Gives the cell a copy of its font with one attribute changed</summary>
        internal void SetFont(Action<IFont> change)
        {
            IFont old = CellFont, f = ws.wb.book.CreateFont();
            f.FontName = old.FontName;
            f.FontHeightInPoints = old.FontHeightInPoints;
            f.IsBold = old.IsBold;
            f.IsItalic = old.IsItalic;
            change(f);
            ICellStyle st = NewStyle();
            st.SetFont(f);
            cell.CellStyle = st;
        }
    }

    public class Font
    {
        private readonly Range r;
        internal Font(Range r) { this.r = r; }

        public object Name
        {
            get { return r.CellFont.FontName; }
            set { r.SetFont(f => f.FontName = value.ToString()); }
        }

        public object Size
        {
            get { return r.CellFont.FontHeightInPoints; }
            set { r.SetFont(f => f.FontHeightInPoints = Convert.ToDouble(value)); }
        }
    }
}
