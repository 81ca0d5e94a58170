using EVDARIA.Meterbox.LanguageLibs;
using EVDARIA.Meterbox.TableSheetLib.MBWin;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace EVDARIA.Meterbox.ShowWindows
{
    /// <summary>
    /// Shows a report built from a FlowDocument template and prints it.
    /// </summary>
    public partial class WindowPrint : Window
    {
        private FlowDocument document;

        /// <summary>
        /// modelPath is the template's path inside this assembly, e.g. "ShowWindows/WindowPrintModel.xaml".
        /// </summary>
        public WindowPrint(string modelPath, device_dt6650_record_custom data, MemoryDocumentRenderer renderer)
        {
            InitializeComponent();
            document = (FlowDocument)Application.LoadComponent(new Uri(modelPath, UriKind.Relative));
            document.DataContext = data;
            renderer.Render(document, data);
            documentViewer.Document = document;
        }

        public void changeLang()
        {
            Title = GetLangString.thisLangString(ResStringsNameForDT6650_Custom.meter_Print);
            button_print.Content = GetLangString.thisLangString(ResStringsNameForDT6650_Custom.meter_Print);
            button_close.Content = GetLangString.thisLangString("print_close");
        }

        private void button_print_Click(object sender, RoutedEventArgs e)
        {
            PrintDialog printDialog = new PrintDialog();
            if (printDialog.ShowDialog() == true)
            {
                // One column as wide as the paper, pages the size of the printable area.
                document.ColumnWidth = printDialog.PrintableAreaWidth;
                DocumentPaginator paginator = ((IDocumentPaginatorSource)document).DocumentPaginator;
                paginator.PageSize = new Size(printDialog.PrintableAreaWidth, printDialog.PrintableAreaHeight);
                printDialog.PrintDocument(paginator, Title);
            }
        }

        private void button_close_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
