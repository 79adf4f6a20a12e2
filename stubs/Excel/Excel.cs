// Stand-in for Excel's interop assembly: Excel is a host program that can't run here. It keeps
// only the members Export calls; the cells it is given are kept in memory, and saving writes their
// values to the file, one tab-separated line per sheet row (column A first), so an export can be
// read back.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlWBATemplate { xlWBATChart = -4109, xlWBATExcel4IntlMacroSheet = 4, xlWBATExcel4MacroSheet = 3, xlWBATWorksheet = -4167 }
    public enum XlBorderWeight { xlHairline = 1, xlMedium = -4138, xlThick = 4, xlThin = 2 }
    public enum XlColorIndex { xlColorIndexAutomatic = -4105, xlColorIndexNone = -4142 }

    public class Application
    {
        public Workbooks Workbooks { get; } = new Workbooks();

        public void Quit()
        {
        }
    }

    public class Workbooks
    {
        public _Workbook Add(object template)
        {
            return new _Workbook();
        }
    }

    public class _Workbook
    {
        public _Worksheet ActiveSheet { get; } = new _Worksheet();

        public void Close(object saveChanges, object filename, object routeWorkbook)
        {
            if (saveChanges is bool && (bool)saveChanges && filename is string)
                ActiveSheet.Save((string)filename);
        }
    }

    public class _Worksheet
    {
        // Cell values by (row, column), both from 1.
        private readonly SortedDictionary<int, SortedDictionary<int, object>> cells = new SortedDictionary<int, SortedDictionary<int, object>>();

        public Range this[object cell1, object cell2]
        {
            get { return new Range(this, Convert.ToString(cell1)); }
        }

        /// <summary>Columns["b", missing] gives column b.</summary>
        public Range Columns
        {
            get { return new Range(this, null); }
        }

        internal void SetValue(string address, object value)
        {
            int i = 0;
            int column = 0;
            while (i < address.Length && char.IsLetter(address[i]))
                column = column * 26 + (char.ToUpperInvariant(address[i++]) - 'A' + 1);
            int row = int.Parse(address.Substring(i));
            SortedDictionary<int, object> line;
            if (!cells.TryGetValue(row, out line))
                cells[row] = line = new SortedDictionary<int, object>();
            line[column] = value;
        }

        internal void Save(string path)
        {
            StringBuilder text = new StringBuilder();
            int lastRow = 0;
            foreach (KeyValuePair<int, SortedDictionary<int, object>> line in cells)
            {
                for (; lastRow < line.Key - 1; lastRow++) text.Append("\r\n");
                string[] values = new string[0];
                foreach (KeyValuePair<int, object> cell in line.Value)
                {
                    if (values.Length < cell.Key) Array.Resize(ref values, cell.Key);
                    values[cell.Key - 1] = Convert.ToString(cell.Value).Replace('\t', ' ').Replace("\r", " ").Replace("\n", " ");
                }
                text.Append(string.Join("\t", values)).Append("\r\n");
                lastRow = line.Key;
            }
            File.WriteAllText(path, text.ToString(), Encoding.UTF8);
        }
    }

    /// <summary>
    /// A cell, or a block whose value lands in its top-left cell (as in a merged block); formats
    /// are kept on the range only.
    /// </summary>
    public class Range
    {
        private readonly _Worksheet sheet;
        private readonly string address;
        private object value2;

        internal Range(_Worksheet sheet, string address)
        {
            this.sheet = sheet;
            this.address = address;
        }

        public Range this[object rowIndex, object columnIndex]
        {
            get { return new Range(sheet, Convert.ToString(rowIndex) + "1"); }
        }

        public object Value2
        {
            get { return value2; }
            set
            {
                value2 = value;
                sheet.SetValue(address, value);
            }
        }

        public object MergeCells { get; set; }
        public object VerticalAlignment { get; set; }
        public object HorizontalAlignment { get; set; }
        public object ColumnWidth { get; set; }
        public object WrapText { get; set; }
        public Interior Interior { get; } = new Interior();

        public object BorderAround(object lineStyle, XlBorderWeight weight, XlColorIndex colorIndex, object color)
        {
            return true;
        }
    }

    public class Interior
    {
        public object Color { get; set; }
    }
}
