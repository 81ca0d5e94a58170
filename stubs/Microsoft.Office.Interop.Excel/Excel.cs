// Stand-in for Microsoft.Office.Interop.Excel, whose package no registry here serves (and
// Excel itself is a host program that is not here). Written from the program's calls in
// ClassExportCSV.exportExcel and exportExcelSettingHeaderContext, with only the types and
// members they name. It has no Excel behaviour: creating an ApplicationClass throws, as when
// Excel is not installed. Nothing in the program calls exportExcel.

using System;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlWBATemplate
    {
        xlWBATWorksheet
    }

    public enum XlHAlign
    {
        xlHAlignCenter,
        xlHAlignRight,
        xlHAlignLeft
    }

    public interface Application
    {
        Workbooks Workbooks { get; }
        bool DisplayAlerts { get; set; }
        bool AlertBeforeOverwriting { get; set; }
        bool Visible { get; set; }
    }

    public class ApplicationClass : Application
    {
        public ApplicationClass()
        {
            throw new NotSupportedException("Excel is not available: this is a stand-in for its interop assembly.");
        }

        public Workbooks Workbooks { get; private set; }
        public bool DisplayAlerts { get; set; }
        public bool AlertBeforeOverwriting { get; set; }
        public bool Visible { get; set; }
    }

    public interface Workbooks
    {
        Workbook Add(XlWBATemplate template);
    }

    public interface Workbook
    {
        Sheets Worksheets { get; }
    }

    public interface Sheets
    {
        object this[object index] { get; }
    }

    public interface Worksheet
    {
        string Name { get; set; }
        Range Cells { get; }
        Range get_Range(object cell1, object cell2);
        void SaveAs(object filename, object fileFormat, object password, object writeResPassword,
            object readOnlyRecommended, object createBackup, object addToMru, object textCodepage,
            object textVisualLayout, object local);
    }

    public interface Range
    {
        object this[object row, object column] { get; set; }
        Interior Interior { get; }
        Font Font { get; }
        object HorizontalAlignment { get; set; }
        object VerticalAlignment { get; set; }
        object Value2 { get; set; }
        object ColumnWidth { get; set; }
        object RowHeight { get; set; }
        Range EntireColumn { get; }
        Range EntireRow { get; }
        void Merge(object across);
        void set_Value(object rangeValueDataType, object value);
        object AutoFit();
    }

    public interface Interior
    {
        object ColorIndex { get; set; }
    }

    public interface Font
    {
        object Bold { get; set; }
        object Size { get; set; }
    }
}
