// Stand-in for GemBox.Spreadsheet: the workbook, sheet and cell members the entity report uses, done by ClosedXML.
using System.Linq;
using ClosedXML.Excel;

namespace GemBox.Spreadsheet
{
    /// <summary>The vendor's licence switch: the key is taken and nothing more.</summary>
    public static class SpreadsheetInfo
    {
        public static void SetLicense(string serialKey) { }
    }

    /// <summary>A workbook: new and empty, or loaded from an .xlsx file.</summary>
    public sealed class ExcelFile
    {
        readonly XLWorkbook book;

        public ExcelFile() : this(new XLWorkbook()) { }

        ExcelFile(XLWorkbook book)
        {
            this.book = book;
            Worksheets = new ExcelWorksheetCollection(book);
        }

        public ExcelWorksheetCollection Worksheets { get; }

        public static ExcelFile Load(string path) => new ExcelFile(new XLWorkbook(path));

        public void Save(string path) => book.SaveAs(path);
    }

    /// <summary>The sheets of one workbook, by 0-based index.</summary>
    public sealed class ExcelWorksheetCollection
    {
        readonly XLWorkbook book;

        internal ExcelWorksheetCollection(XLWorkbook book) { this.book = book; }

        public ExcelWorksheet this[int index] => new ExcelWorksheet(book.Worksheet(index + 1));

        /// <summary>Copies a sheet, from this or another workbook, to the end of this one.</summary>
        public ExcelWorksheet AddCopy(string destinationWorksheetName, ExcelWorksheet sourceWorksheet)
            => new ExcelWorksheet(sourceWorksheet.Sheet.CopyTo(book, destinationWorksheetName));
    }

    public sealed class ExcelWorksheet
    {
        internal readonly IXLWorksheet Sheet;

        internal ExcelWorksheet(IXLWorksheet sheet) { Sheet = sheet; }

        public CellRange Cells => new CellRange(Sheet, null);
    }

    /// <summary>The cells of a sheet (range null) or a rectangle of them.</summary>
    public sealed class CellRange
    {
        readonly IXLWorksheet sheet;
        readonly IXLRange range;

        internal CellRange(IXLWorksheet sheet, IXLRange range) { this.sheet = sheet; this.range = range; }

        public ExcelCell this[string name] => new ExcelCell(sheet.Cell(name));

        public CellRange GetSubrange(string firstCell, string lastCell) => new CellRange(sheet, sheet.Range(firstCell, lastCell));

        /// <summary>Setting false splits every merged area that overlaps the range.</summary>
        public bool Merged
        {
            get => range.IsMerged();
            set
            {
                foreach (IXLRange merged in sheet.MergedRanges.Where(m => m.Intersects(range)).ToList())
                    merged.Unmerge();
                if (value)
                    range.Merge();
            }
        }
    }

    public sealed class ExcelCell
    {
        readonly IXLCell cell;

        internal ExcelCell(IXLCell cell) { this.cell = cell; }

        public object Value
        {
            get => cell.Value;
            set => cell.SetValue(value);
        }
    }
}
