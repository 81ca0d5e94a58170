/*
 * Turns each memory record of a custom record into a six-cell table row appended to the template's
 * data row group. WindowPrint calls Render once, after loading the template and before showing the
 * document.
 */
using EVDARIA.Meterbox.TableSheetLib.MBWin;
using System.Windows.Documents;

namespace EVDARIA.Meterbox.ShowWindows
{
    /// <summary>
    /// Adds one table row per record to the row group named rowGroup_data in WindowPrintModel.xaml.
    /// </summary>
    public class MemoryDocumentRenderer
    {
        public void Render(FlowDocument document, device_dt6650_record_custom data)
        {
            // Rows are appended to what the group already holds, so rendering the same document
            // twice duplicates them.
            TableRowGroup rowGroup = (TableRowGroup)document.FindName("rowGroup_data");
            foreach (device_dt6650_record_memory_data record in data.cus_memory_data)
            {
                TableRow row = new TableRow();
                // Cells follow this array's order. A record without a datetime gets a cell with
                // null text rather than a formatted date.
                foreach (string text in new string[] { record.data_name, record.function, record.parameters, record.results, record.datetime?.ToString(CommunityClass.mdyearhms), record.comment })
                {
                    row.Cells.Add(new TableCell(new Paragraph(new Run(text))));
                }
                rowGroup.Rows.Add(row);
            }
        }
    }
}
