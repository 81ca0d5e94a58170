/*
 * Writes report data out either as a text file the user picks in a save dialog or as a one-sheet
 * Excel workbook built through Office interop. SaveAsCSV writes a caller-prepared string under a
 * title line taken from the chosen file name. exportExcel has exportExcelSettingHeaderContext lay
 * out a title and a labelled header block in rows 1 to 10, then writes column names in row 11 and
 * table rows from row 12 down. initExportExcel adds seven string columns to a table, and
 * exportExcel drops the first column of the table it receives before writing.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Documents;
using System.Windows.Markup;
using EVDARIA.Meterbox.LanguageLibs;
using Microsoft.Office.Interop.Excel;
using Microsoft.Win32;
using DataColumn = System.Data.DataColumn;
using DataTable = System.Data.DataTable;
using Workbook = Microsoft.Office.Interop.Excel.Workbook;
using Worksheet = Microsoft.Office.Interop.Excel.Worksheet;
using Workbooks = Microsoft.Office.Interop.Excel.Workbooks;

namespace EVDARIA.Meterbox.Community
{
    public class ClassExportCSV
    {
        /// <summary>
        ///     Export to Csv file
        /// </summary>
        /// <param name="data">datasource</param>
        /// <param name="dt">datasource</param>
        /// <param name="headlist">headdata source</param>
        /// <returns>0 is failed,1 is success</returns>
        public static int SaveAsCSV(string data, DataTable dt, List<string> headlist)
        {
            // ShowDialog returns a nullable bool, which is false when the user cancels, so the
            // method returns 0 without touching any file.
            var sd = new SaveFileDialog();
            sd.Filter = "CSV Files(*.csv) | *.csv"; //保存类型
            if (sd.ShowDialog().Value)
            {
                //判断对话框返回的是否是正确路径
                var fi = new FileInfo(sd.FileName);
                // The false argument overwrites an existing file instead of appending to it, and
                // the text is encoded as UTF-16 little-endian.
                var sw = new StreamWriter(sd.FileName, false,
                    Encoding.GetEncoding("utf-16le"));
                // The file name without its extension becomes the first line, then a blank line,
                // then data as given; saving as Report.csv writes "Report", an empty line, and
                // then data.
                sw.Write(Path.GetFileNameWithoutExtension(fi.Name) + "\r\n\r\n" + data);
                sw.Close();
                return 1;
            }
            return 0;
        }

        private static void exportExcel(DataTable dt, string fileName, List<string> headlist)
        {
            //创建一个excel应用程序对象

            var excelApplication = new ApplicationClass();
            if (excelApplication == null)
            {

                new CommunityClass().getShowMssageBox(TempLangString.AppName,
                    GetLangString.thisLangString(ResStringsNameForDT6650_Custom.string_export_error),
                    CommunityClass.getMainWindow());
            }
            else
            {
                // A null or empty table ends the export here, before the thread culture is
                // switched, so there is no culture to restore on this path.
                if (dt == null || dt.Rows.Count == 0) return;

                // Save Current Sytem Culture
                CultureInfo currentCulture = Thread.CurrentThread.CurrentCulture;
                // Set Culture to en-US 
                Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");

                // From the culture switch until the restore below, the thread culture is en-US
                // while the workbook is created, the header is filled and the cells are written.
                Microsoft.Office.Interop.Excel.Workbooks workbooks = excelApplication.Workbooks;
                // xlWBATWorksheet creates a workbook with a single worksheet, so the 1-based
                // Worksheets[1] is that sheet.
                Microsoft.Office.Interop.Excel.Workbook workbook = workbooks.Add(
                    Microsoft.Office.Interop.Excel.XlWBATemplate.xlWBATWorksheet);
                    //此设置不会生成Excel中3张sheet页，改为1.
                Worksheet worksheet = (Worksheet)workbook.Worksheets[1];
                // headlist[0] names the sheet, so headlist needs at least one entry or this line
                // throws.
                worksheet.Name = headlist[0]; //设置Sheet名称为报告类型

                Range range;

                //Write List Head Data
                range = exportExcelSettingHeaderContext(worksheet, headlist);

                // This removes the first column from the caller's own DataTable, so the caller
                // sees it gone afterwards; the remaining columns start at sheet column A.
                dt.Columns.RemoveAt(0);
                for (var i = 0; i < dt.Columns.Count; i++)
                {
                    // Column names go in row 11, right below the header block that ends at row 10;
                    // table column i goes to sheet column i+1 because Excel cells are 1-based.
                    worksheet.Cells[11, i + 1] = dt.Columns[i].ColumnName;
                    range = (Range) worksheet.Cells[11, i + 1];
                    range.Interior.ColorIndex = 15;
                    range.Font.Bold = true;
                }
                for (var r = 0; r < dt.Rows.Count; r++)
                {
                    for (var i = 0; i < dt.Columns.Count; i++)
                    {
                        // Table row r lands on sheet row r+12, so r=0 goes to row 12 and r=2 to
                        // row 14; every value is written as its ToString text.
                        worksheet.Cells[r + 12, i + 1] = dt.Rows[r][i].ToString();
                    }
                }

                //设置禁止弹出保存和覆盖的询问提示框 
                excelApplication.DisplayAlerts = false;
                // With alerts turned off, SaveAs below overwrites an existing file without asking.
                excelApplication.AlertBeforeOverwriting = false;

                // Restore Culture
                Thread.CurrentThread.CurrentCulture = currentCulture;

                //设置禁止弹出保存和覆盖的询问提示框 
                excelApplication.DisplayAlerts = false;
                // The Excel window is shown before saving, and nothing here closes it afterwards.
                excelApplication.Visible = true;

                // The width of 20 is only a starting value, because AutoFit on the next line
                // resizes every column to its content; rows are handled the same way.
                worksheet.Cells.ColumnWidth = 20;
                worksheet.Cells.EntireColumn.AutoFit(); //自動適應大小 
                worksheet.Cells.RowHeight = 10;
                worksheet.Cells.EntireRow.AutoFit();
                // Only the file name is given, and every other SaveAs option is left at Excel's
                // default through Missing.Value.
                worksheet.SaveAs(fileName, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value,
                    Missing.Value, Missing.Value, Missing.Value, Missing.Value);
            }
        }

        /// <summary>
        /// Merges A1:F1 into a large, bold, centred title area, and when headlist has at least
        /// eight entries it also writes the title, a timestamp and labels in A:B for rows 3 to 10
        /// with values in C:F. It returns the last range it formatted, and exportExcel only
        /// overwrites that value.
        /// </summary>
        private static Range exportExcelSettingHeaderContext(Worksheet worksheet, List<string> headlist)
        {
            //合并单元格 
            Range range = worksheet.get_Range("A1", "F1");
            // Merge(true) merges each row of the range on its own; A1:F1 is a single row, so the
            // result is one merged title cell.
            range.Merge(true); //合并单元格，此处非常重要！！！ 
            range.HorizontalAlignment = XlHAlign.xlHAlignCenter; //水平剧中
            range.VerticalAlignment = XlHAlign.xlHAlignCenter; //垂直居中
            range.Font.Bold = true;
            range.Font.Size = 26;
            // With fewer than eight entries only the formatted empty title area exists, and even
            // headlist[0] is not written into it.
            if (headlist.Count < 8) return range;

            worksheet.Cells[1, 1] = headlist[0]; //报告类型
            //合并单元格
            range = worksheet.get_Range("A2", "F2");
            range.Merge(true);
            // Row 2 gets the current local time in the CommunityClass.mdyearhms format, formatted
            // under the en-US culture that exportExcel has set.
            range.set_Value(Missing.Value, DateTime.Now.ToString(CommunityClass.mdyearhms));
            range.HorizontalAlignment = XlHAlign.xlHAlignRight;
            //设置标题
            range = worksheet.get_Range("A3", "B3");
            range.Merge(true); //合并单元格，此处非常重要！！！
            // The labels in rows 3 to 10 are localized texts, each followed by a colon.
            range.Value2 = GetLangString.thisLangString(ResStringsNameForDT6650_Custom.meter_Company) + ":";
            range.HorizontalAlignment = XlHAlign.xlHAlignLeft;
            range = worksheet.get_Range("A4", "B4");
            range.Merge(true);
            range.Value2 = GetLangString.thisLangString(ResStringsNameForDT6650_Custom.meter_Address) + ":";
            range.HorizontalAlignment = XlHAlign.xlHAlignLeft;
            range = worksheet.get_Range("A5", "B5");
            range.Merge(true);
            range.Value2 = GetLangString.thisLangString(ResStringsNameForDT6650_Custom.meter_Operator) + ":";
            range.HorizontalAlignment = XlHAlign.xlHAlignLeft;
            range = worksheet.get_Range("A6", "B6");
            range.Merge(true);
            range.Value2 = GetLangString.thisLangString(ResStringsNameForDT6650_Custom.meter_Serial_Number) + ":";
            range.HorizontalAlignment = XlHAlign.xlHAlignLeft;
            range = worksheet.get_Range("A7", "B7");
            range.Merge(true);
            range.Value2 = GetLangString.thisLangString( "datasource") + ":";
            range.HorizontalAlignment = XlHAlign.xlHAlignLeft;
            range = worksheet.get_Range("A8", "B8");
            range.Merge(true);
            range.Value2 = GetLangString.thisLangString(ResStringsNameForDT6650_Custom.meter_Samples) + ":";
            range = worksheet.get_Range("A9", "B9");
            range.Merge(true);
            range.Value2 = GetLangString.thisLangString(ResStringsNameForDT6650_Custom.meter_Start_Time) + ":";
            range = worksheet.get_Range("A10", "B10");
            range.Merge(true);
            range.Value2 = GetLangString.thisLangString(ResStringsNameForDT6650_Custom.meter_End_Time) + ":";
            range.HorizontalAlignment = XlHAlign.xlHAlignLeft;
            // i walks sheet rows from 3 to headlist.Count+1 while j reads headlist from 1, so j is
            // always i-2. With eight entries, headlist[1] through headlist[7] fill rows 3 to 9 and
            // row 10 stays empty. A ninth entry is needed to fill row 10, and any further entries
            // continue below row 10.
            for (int i = 3, j = 1; i < headlist.Count - 1 + 3; i++, j++)
            {
                range = worksheet.get_Range("C" + i, "F" + i);
                range.Merge(true);
                range.Value2 = headlist[j];
                range.HorizontalAlignment = XlHAlign.xlHAlignLeft;
            }
            return range;
        }

        /// <summary>
        /// Adds a fixed "Data ID" column followed by six columns whose names are localized texts
        /// read when this method is called. DataTable rejects duplicate column names, so calling
        /// this twice on the same table throws.
        /// </summary>
        public static void initExportExcel(ref DataTable dt)
        {
            //成员数据列
            DataColumn[] dc =
            {
                new DataColumn("Data ID", typeof (string)),
                new DataColumn(GetLangString.thisLangString(ResStringsNameForDT6650_Custom.meter_Data_Name), typeof (string)),
                new DataColumn(GetLangString.thisLangString(ResStringsNameForDT6650_Custom.meter_Function), typeof (string)),
                new DataColumn(GetLangString.thisLangString(ResStringsNameForDT6650_Custom.meter_Parameters), typeof (string)),
                new DataColumn(GetLangString.thisLangString(ResStringsNameForDT6650_Custom.meter_Result), typeof (string)),
                new DataColumn(GetLangString.thisLangString(ResStringsNameForDT6650_Custom.meter_Date_Time), typeof (string)),
                new DataColumn(GetLangString.thisLangString(ResStringsNameForDT6650_Custom.meter_Comments), typeof (string))
            };
            //加入列集合
            dt.Columns.AddRange(dc);
        }
    }
}
