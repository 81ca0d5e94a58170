/*
 * Shows meter measurement records in one of two modes: a live list of record objects, or a history
 * table loaded into a DataView. Setting CurrentPanel decides which summary area and which grid are
 * visible, and the export and print handlers read the same mode to choose their data source. In
 * live mode the header fields come from editable text boxes. These are restored from application
 * settings when the page loads and written back on each text change. Both export and print build
 * their summary in a fixed field order, then add one entry per data row.
 */
using EVDARIA.Meterbox;
using EVDARIA.Meterbox.Community;
using EVDARIA.Meterbox.LanguageLibs;
using EVDARIA.Meterbox.Protocal.MeterboxMIT;
using EVDARIA.Meterbox.Protocal.MeterboxMIT.dt6650;
using EVDARIA.Meterbox.ShowWindows;
using EVDARIA.Meterbox.TableSheetLib;
using EVDARIA.Meterbox.TableSheetLib.MBWin;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;

namespace EVDARIA.Meterbox.DataPages
{
    /// <summary>
    /// Page_Measure_Detaile.xaml 的交互逻辑
    /// </summary>
    public partial class Page_Measure_Detaile : Page
    {
        /// <summary>
        /// Only STATUS_REAL_TIME and STATUS_HISTORY change what is visible. Export and print treat
        /// every value other than STATUS_HISTORY as live mode.
        /// </summary>
        private int currentPanel = CommunityClass.STATUS_REAL_TIME;
        public Page_Measure_Detaile()
        {
            // The labels and column headers that changeLang writes to exist only after
            // InitializeComponent, so this call must come first.
            InitializeComponent();
            changeLang();
        }

        /// <summary>
        /// Setting this switches which summary grid and data grid are shown; export and print also
        /// read it to choose history or live data.
        /// </summary>
        public int CurrentPanel { get { return currentPanel; } set { SetCurrentPanel(value); } }
        /// <summary>
        /// The mode is stored before the controls are toggled. Hidden rather than Collapsed keeps
        /// each hidden grid's layout space, so both grids share one position.
        /// </summary>
        private void SetCurrentPanel(int status)
        {
            currentPanel = status;
            if (CommunityClass.STATUS_REAL_TIME == currentPanel)
            {
                grid_history.Visibility = Visibility.Hidden;
                grid_measure.Visibility = Visibility.Visible;
                dataGrid_data_history.Visibility = Visibility.Hidden;
                dataGrid_data.Visibility = Visibility.Visible;
                // The project label is cleared in live mode because the live project name is typed
                // into textBox_record_file_name instead.
                label_projectName.Content = "";
            }
            else if (CommunityClass.STATUS_HISTORY == currentPanel)
            {
                grid_history.Visibility = Visibility.Visible;
                grid_measure.Visibility = Visibility.Hidden;
                dataGrid_data_history.Visibility = Visibility.Visible;
                dataGrid_data.Visibility = Visibility.Hidden;
                // The name is read once, at the moment of switching. It only refreshes when
                // CurrentPanel is set again.
                label_projectName.Content = CommunityClass.CurrentRecodeDataProject_Name;
            }
        }

        /// <summary>
        /// Pushes both data grids down by the summary panel's rendered height, so they always start
        /// just below it whether it grows or shrinks. The history grid copies its left, right and
        /// bottom margins from the live grid, which keeps the two aligned; only the top margin
        /// changes.
        /// </summary>
        private void stackPanel_summary_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            dataGrid_data_history.Margin = new Thickness(
                dataGrid_data.Margin.Left,
                stackPanel_summary.RenderSize.Height,
                dataGrid_data.Margin.Right,
                dataGrid_data.Margin.Bottom);
            dataGrid_data.Margin = new Thickness(
                dataGrid_data.Margin.Left,
                stackPanel_summary.RenderSize.Height,
                dataGrid_data.Margin.Right,
                dataGrid_data.Margin.Bottom);
        }

        /// <summary>
        /// Public so it can be run again after a language change. Each chained assignment gives the
        /// live control and its history twin the same text. Field labels get a trailing ":", while
        /// buttons and column headers do not.
        /// </summary>
        public void changeLang()
        {
            expander_summary.Header
              = GetLangString.thisLangString(
                  ResStringsNameForDT6650_Custom.meter_Record_Summary);

            label_project_name.Content
              = GetLangString.thisLangString(
                  ResStringsNameForDT6650_Custom.meter_project_name) + ":";

            label_history_company.Content = label_company.Content
              = GetLangString.thisLangString(
                  ResStringsNameForDT6650_Custom.meter_Company) + ":";

            label_history_operator.Content = label_operator.Content
              = GetLangString.thisLangString(
                  ResStringsNameForDT6650_Custom.meter_Operator) + ":";

            label_history_address.Content = label_address.Content
              = GetLangString.thisLangString(
                  ResStringsNameForDT6650_Custom.meter_Address) + ":";

            label_history_samples.Content = label3_samples.Content
              = GetLangString.thisLangString(
                  ResStringsNameForDT6650_Custom.meter_Samples) + ":";

            label_op_sn.Content = label_sn.Content
              = GetLangString.thisLangString(
                  ResStringsNameForDT6650_Custom.meter_Serial_Number) + ":";

            label_history_start_time.Content = label_real_time_start_time.Content
              = GetLangString.thisLangString(
                  ResStringsNameForDT6650_Custom.meter_Start_Time) + ":";

            label_history_end_time.Content
              = GetLangString.thisLangString(
                  ResStringsNameForDT6650_Custom.meter_End_Time) + ":";

            label_datalist.Content
              = GetLangString.thisLangString(
                  ResStringsNameForDT6650_Custom.meter_Data_List);

            cBigButton_exportExcel.Content
              = GetLangString.thisLangString(
                  ResStringsNameForDT6650_Custom.meter_Export_Excelr);

            cBigButton_print.Content
              = GetLangString.thisLangString(
                  ResStringsNameForDT6650_Custom.meter_Print);

            real_data_name.Header = history_data_name.Header
              = GetLangString.thisLangString(
                  ResStringsNameForDT6650_Custom.meter_Data_Name);

            real_function.Header = history_function.Header
              = GetLangString.thisLangString(
                  ResStringsNameForDT6650_Custom.meter_Function);

            real_parameters.Header = history_parameters.Header
              = GetLangString.thisLangString(
                  ResStringsNameForDT6650_Custom.meter_Parameters);

            real_result.Header = history_result.Header
              = GetLangString.thisLangString(
                  ResStringsNameForDT6650_Custom.meter_Result);

            real_date_time.Header = history_date_time.Header
              = GetLangString.thisLangString(
                  ResStringsNameForDT6650_Custom.meter_Date_Time);

            real_comments.Header = history_comments.Header
              = GetLangString.thisLangString(
                  ResStringsNameForDT6650_Custom.meter_Comments);
        }

        /// <summary>
        /// Restores the saved live-mode header fields each time the page is loaded.
        /// </summary>
        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            readPropertiesData();
        }

        /// <summary>
        /// Replaces the box text with its ayDataCharToLines form. Assigning a different value
        /// raises TextChanged again, so this handler runs repeatedly until the conversion returns
        /// the text unchanged.
        /// </summary>
        private void TextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            TextBox textBox = sender as TextBox;
            DataAnalyze_SDCard dataAnalyze_SDCard = new DataAnalyze_SDCard();
            textBox.Text = dataAnalyze_SDCard.ayDataCharToLines(textBox.Text);
        }

        /// <summary>
        /// Every failure in either branch, such as a bad cast, a null Content or an unparsable
        /// date, is caught here and shown as a message box with the exception text.
        /// </summary>
        private void cBigButton_exportExcel_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                //History
                if (CommunityClass.STATUS_HISTORY == currentPanel)
                {
                    // A missing source ends the export with no message; only an empty table shows
                    // the "no data" message below.
                    if (dataGrid_data_history.ItemsSource == null) return;
                    // The history grid must be bound to a DataView; any other source type throws
                    // InvalidCastException, which the catch below reports.
                    DataView dataView = (DataView)dataGrid_data_history.ItemsSource;
                    DataAnalyze_SDCard dataAnalyze = new DataAnalyze_SDCard();
                    DataRowCollection dataRows = dataView.Table.Rows;
                    if (dataRows.Count < 1)
                    {
                        new CommunityClass().getShowMssageBox(
                                  TempLangString.AppName,
                                    GetLangString.thisLangString
                                            (ResStringsNameForDT6650_Custom.string_not_save_data),
                                     CommunityClass.getMainWindow());
                        return;
                    }
                    // The nine format arguments follow this order: project, company, address,
                    // operator, serial number, source mode, row count, start time, end time.
                    // excel_export_custom below must keep the same order.
                    string header = string.Format(new CommunityClass().excel_export_header_custom,
                        label_projectName.Content,
                        textBlock_company.Content,
                        textBlock_address.Content,
                        textBlock_operator.Content,
                        textBlock_operator_sn.Content,
                        CommunityClass.CurrentRecode_Source_Mode,
                        dataRows.Count,
                        textBlock_startTime.Content,
                        textBlock_endTime.Content);
                    // The column header line goes right after the custom summary, and each data
                    // line follows it.
                    header += new CommunityClass().excel_export_header;

                    // The table and the header text carry the same rows in two forms. Both are
                    // handed to SaveAsCSV together.
                    DataTable excelDataTable = new DataTable();
                    ClassExportCSV.initExportExcel(ref excelDataTable);

                    List<string> excel_export_custom = new List<string>();
                    // Calling ToString on each Content throws when a summary field is null, and
                    // that exception is caught and reported.
                    excel_export_custom.AddRange(
                        new string[]
                        {
                           label_projectName.Content.ToString(),
                                textBlock_company.Content.ToString(),
                                textBlock_address.Content.ToString(),
                                textBlock_operator.Content.ToString(),
                                textBlock_operator_sn.Content.ToString(),
                                CommunityClass.CurrentRecode_Source_Mode,
                                dataRows.Count.ToString(),
                                textBlock_startTime.Content.ToString(),
                                textBlock_endTime.Content.ToString()
                        });

                    // Each row goes to the table in this column order: data_id, data_name,
                    // function, parameters, result_value, datetime, remark.
                    for (int i = 0; i < dataRows.Count; i++)
                    {
                        excelDataTable.Rows.Add(new string[]
                        {
                            dataRows[i]["data_id"].ToString(),
                            dataRows[i]["data_name"].ToString(),
                            dataRows[i]["function"].ToString(),
                            dataRows[i]["parameters"].ToString(),
                            dataRows[i]["result_value"].ToString(),
                            // Dots as date separators are read as dashes, as in the print.
                            DateTime.Parse(dataRows[i]["datetime"].ToString().Replace(".", "-")).ToString( CommunityClass.mdyearhms),
                            dataRows[i]["remark"].ToString()
                        });
                        // The text line omits data_id and writes datetime as the raw stored
                        // string. The table instead holds the reparsed mdyearhms form, so the two
                        // outputs can differ for the same row. Only function, parameters and
                        // result_value pass through ayDataCharFromReturn.
                        header +=
                            dataRows[i]["data_name"] + ","
                          + dataAnalyze.ayDataCharFromReturn(dataRows[i]["function"].ToString()) + ","
                          + dataAnalyze.ayDataCharFromReturn(dataRows[i]["parameters"].ToString()) + ","
                          + dataAnalyze.ayDataCharFromReturn(dataRows[i]["result_value"].ToString()) + ","
                          + dataRows[i]["datetime"] + ","
                          + dataRows[i]["remark"] + "\r\n";
                    };
                    // Marks all added rows as Unchanged before the table is handed to the CSV
                    // writer.
                    excelDataTable.AcceptChanges();
                    // The success message appears only when SaveAsCSV returns 1; any other return
                    // value shows nothing.
                    if (1 == ClassExportCSV.SaveAsCSV(header, excelDataTable, excel_export_custom))
                        new CommunityClass().getShowMssageBox(
                                   TempLangString.AppName,
                                     GetLangString.thisLangString
                                             (ResStringsNameForDT6650_Custom.string_save_successfully),
                                      CommunityClass.getMainWindow());
                }
                //RealTime
                else
                {
                    // Live export reads the record objects directly from the grid items.
                    SaveToCSV(dataGrid_data);
                }
            }
            catch (Exception ex)
            {
                new CommunityClass().getShowMssageBox(
                          TempLangString.AppName,
                          ex.Message,
                           CommunityClass.getMainWindow());
                return;
            }
        }

        /// <summary>
        /// Exports the grid's items, each cast to device_dt6650_record_memory_data. The start time
        /// comes from the text_startTime box, while the end time comes from the last item. For
        /// example, with 3 items the count is "3" and the end time is items[2].datetime.
        /// </summary>
        private void SaveToCSV(System.Windows.Controls.DataGrid datagrid)
        {
            // An empty grid shows the "no data" message and writes nothing.
            if ((null == datagrid.Items) || datagrid.Items.Count < 1)
            {
                new CommunityClass().getShowMssageBox(
                          TempLangString.AppName,
                            GetLangString.thisLangString
                                    (ResStringsNameForDT6650_Custom.string_not_save_data),
                             CommunityClass.getMainWindow());
                return;
            }
            // datetime.Value throws if the last record has no time. The caller's catch reports
            // that.
            device_dt6650_record_memory_data lastdata =
                        (device_dt6650_record_memory_data)datagrid.Items[datagrid.Items.Count - 1];
            // The same nine-slot layout as the history export, with the live text boxes and
            // real_time_flagString as the source mode.
            string header = string.Format(new CommunityClass().excel_export_header_custom,
                textBox_record_file_name.Text,
                textBox_record_company.Text,
                textBox_record_address.Text,
                textBox_record_operator.Text,
                textBox_record_operator_sn.Text,
                CommunityClass.real_time_flagString,
                datagrid.Items.Count,
                text_startTime.Text,
                lastdata.datetime.Value.ToString(CommunityClass.mdyearhms));
            header += new CommunityClass().excel_export_header;
            DataAnalyze_SDCard dataAnalyze = new DataAnalyze_SDCard();
            DataTable excelDataTable = new DataTable();
            ClassExportCSV.initExportExcel(ref excelDataTable);
            List<string> excel_export_custom = new List<string>();
            excel_export_custom.AddRange(
                new string[]{
                       textBox_record_file_name.Text,
                            textBox_record_company.Text,
                            textBox_record_address.Text,
                            textBox_record_operator.Text,
                            textBox_record_operator_sn.Text,
                            CommunityClass.real_time_flagString,
                                  datagrid.Items.Count.ToString(),
                            text_startTime.Text,
                            lastdata.datetime.Value.ToString(CommunityClass.mdyearhms)
                });
            // The table gets datetime formatted with mdyearhms. The text line instead uses the
            // nullable datetime's default string form.
            for (int i = 0; i < datagrid.Items.Count; i++)
            {
                device_dt6650_record_memory_data data =
                        (device_dt6650_record_memory_data)datagrid.Items[i];
                excelDataTable.Rows.Add(new string[] {
                                                    data.data_id,
                                                    data.data_name,
                                                    data.function,
                                                    data.parameters,
                                                    data.results,
                                                   data.datetime.Value.ToString(CommunityClass.mdyearhms),
                                                    data.comment});
                header +=
                    data.data_name + ","
                  + dataAnalyze.ayDataCharFromReturn(data.function) + ","
                  + dataAnalyze.ayDataCharFromReturn(data.parameters) + ","
                  + dataAnalyze.ayDataCharFromReturn(data.results) + ","
                  + data.datetime + ","
                  + data.comment + "\r\n";
            }
            excelDataTable.AcceptChanges();
            // As in the history branch, success is announced only when the return value is 1.
            if (1 == ClassExportCSV.SaveAsCSV(header, excelDataTable, excel_export_custom))
                new CommunityClass().getShowMssageBox(
                               TempLangString.AppName,
                                 GetLangString.thisLangString
                                         (ResStringsNameForDT6650_Custom.string_save_successfully),
                                  CommunityClass.getMainWindow());
        }

        /// <summary>
        /// Fills a device_dt6650_record_custom with the print time, the logo path, localized field
        /// captions with ": " appended, and the column headings. It then adds the mode-specific
        /// summary and rows and shows the print window modally. If filling the rows fails, the
        /// error is shown and no window opens.
        /// </summary>
        private void cBigButton_print_Click(object sender, RoutedEventArgs e)
        {
            device_dt6650_record_custom print = new device_dt6650_record_custom();

            print.print_time = DateTime.Now.ToString(CommunityClass.time_print_format);
            // The logo path comes from settings and is accepted as either a relative or an
            // absolute URI.
            print.image_source = new Uri(Properties.Settings.Default.logo_source, UriKind.RelativeOrAbsolute);

            print.project_name_value =
                GetLangString.thisLangString(ResStringsNameForDT6650_Custom.meter_project_name) + ": ";

            print.company_name_value =
                GetLangString.thisLangString(ResStringsNameForDT6650_Custom.meter_Company) + ": ";

            print.operator_serialnumber_value =
                GetLangString.thisLangString(ResStringsNameForDT6650_Custom.meter_Serial_Number) + ": ";

            print.operator_name_value =
                GetLangString.thisLangString(ResStringsNameForDT6650_Custom.meter_Operator) + ": ";

            print.test_address_value =
                GetLangString.thisLangString(ResStringsNameForDT6650_Custom.meter_Address) + ": ";

            print.data_number_value =
                GetLangString.thisLangString(ResStringsNameForDT6650_Custom.meter_Samples) + ": ";

            print.data_source_value =
                GetLangString.thisLangString("datasource") + ": ";

            print.start_time_value =
                GetLangString.thisLangString(ResStringsNameForDT6650_Custom.meter_Start_Time) + ": ";

            print.end_time_value =
                GetLangString.thisLangString(ResStringsNameForDT6650_Custom.meter_End_Time) + ": ";

            print.header_data_name =
                GetLangString.thisLangString(ResStringsNameForDT6650_Custom.meter_Data_Name);

            print.header_function =
                GetLangString.thisLangString(ResStringsNameForDT6650_Custom.meter_Function);

            print.header_parameters =
                GetLangString.thisLangString(ResStringsNameForDT6650_Custom.meter_Parameters);

            print.header_result =
                GetLangString.thisLangString(ResStringsNameForDT6650_Custom.meter_Result);

            print.header_date_time =
                GetLangString.thisLangString(ResStringsNameForDT6650_Custom.meter_Date_Time);

            print.header_comments =
                GetLangString.thisLangString(ResStringsNameForDT6650_Custom.meter_Comments);

            /**
             * History
             */
            if (CommunityClass.STATUS_HISTORY == currentPanel)
            {
                // History summary values are read from the displayed summary controls, the same
                // ones the history export uses.
                print.company_name = textBlock_company.Content.ToString();
                print.operator_name = textBlock_operator.Content.ToString();
                print.operator_serialnumber = textBlock_operator_sn.Content.ToString();
                print.project_name = label_projectName.Content.ToString();
                print.test_address = textBlock_address.Content.ToString();
                print.start_time = textBlock_startTime.Content.ToString();
                print.end_time = textBlock_endTime.Content.ToString();
                print.data_source = CommunityClass.CurrentRecode_Source_Mode;

                try
                {
                    // Unlike the export, which reads columns by name, this loop reads them by
                    // position. The indices must match the column layout listed below.
                    DataView dataView = (DataView)dataGrid_data_history.ItemsSource;
                    List<device_dt6650_record_memory_data> dataList = new List<device_dt6650_record_memory_data>();
                    /**
                     * 
                     *     "0        id        Int32, 
                                  "1        file_name        String, 
                                  "2        company        String, 
                                  "3        address        String, 
                                  "4        operator        String, 
                                  "5        operator_sn        String, 
                                  "6        data_total        Int32, 
                                  "7        start_time        String,
                                  "8        data_id        String, 
                                  "9        data_name        String, 
                                  "10        data_id_by_system        String, 
                                  "11        function        String, 
                                  "12        result_value        String, 
                                  "13        parameters        String, 
                                  "14        parameters_name        String, 
                                  "15        datetime        String, 
                                  "16        status        String, 
                                  "17        remark        String
                     */
                    foreach (DataRow row in dataView.Table.Rows)
                    {
                        device_dt6650_record_memory_data data = new device_dt6650_record_memory_data();
                        data.data_id = row[8].ToString();
                        data.data_name = row[9].ToString();
                        data.function = row[11].ToString();
                        data.parameters = row[13].ToString();
                        data.results = row[12].ToString();
                        data.status = row[16].ToString();
                        // History datetime text may use dots as date separators; replacing them
                        // with dashes lets DateTime.Parse read it. Any failure is shown, and no
                        // print window opens.
                        data.datetime = DateTime.Parse(row[15].ToString().Replace(".", "-"));
                        data.comment = row[17].ToString();
                        dataList.Add(data);
                    }
                    // The count is the number of rows converted, which equals the table's row
                    // count once the loop completes.
                    print.data_number = dataList.Count + "";
                    print.cus_memory_data = dataList;
                }
                catch (Exception ex)
                {
                    new CommunityClass().getShowMssageBox(TempLangString.AppName, ex.Message, CommunityClass.getMainWindow());
                    return;
                }
            }
            /**
             * Real
             */
            else
            {
                // In live mode the start and end times are not taken from text boxes. They are
                // taken from the first and last rows below, so they can differ from what the live
                // export writes.
                print.company_name = textBox_record_company.Text;
                print.operator_name = textBox_record_operator.Text;
                print.project_name = textBox_record_file_name.Text;
                print.test_address = textBox_record_address.Text;
                print.operator_serialnumber = textBox_record_operator_sn.Text;
                print.data_source = CommunityClass.real_time_flagString;

                try
                {
                    List<device_dt6650_record_memory_data> dataList = new List<device_dt6650_record_memory_data>();
                    // Each grid item is cast to device_dt6650_record_memory_data; a failed cast is
                    // caught and shown below.
                    for (int i = 0; i < dataGrid_data.Items.Count; i++)
                    {
                        device_dt6650_record_memory_data data =
                                (device_dt6650_record_memory_data)this.dataGrid_data.Items[i];
                        dataList.Add(data);
                    }
                    // The start and end times are filled only when there are rows, as in the meter
                    // storage print; the count and list are set either way.
                    if (dataList.Count > 0)
                    {
                        print.start_time =
                            dataList[0].datetime.Value.ToString(CommunityClass.mdyearhms);
                        print.end_time =
                            dataList[dataList.Count - 1].datetime.Value.ToString(CommunityClass.mdyearhms);
                    }
                    print.data_number = dataList.Count + "";
                    print.cus_memory_data = dataList;

                }
                catch (Exception ex)
                {
                    new CommunityClass().getShowMssageBox(TempLangString.AppName, ex.Message, CommunityClass.getMainWindow());
                    return;
                }
            }
            // Receives the layout path, the filled data object and a renderer.
            WindowPrint win = new WindowPrint("ShowWindows/WindowPrintModel.xaml",
                 print, new MemoryDocumentRenderer());
            // Setting the owner ties the dialog to the main window. changeLang localizes it before
            // it is shown, and ShowDialog blocks until it closes.
            win.Owner = CommunityClass.getMainWindow();
            win.changeLang();
            win.ShowDialog();
        }

        /// <summary>
        /// Maps each header text box, by control name, to its settings entry. Save runs on every
        /// call, even for a name not listed, so every keystroke in the company box updates
        /// company_name and writes the settings at once.
        /// </summary>
        private void textBox_record_operator_TextChanged(object sender, TextChangedEventArgs e)
        {
            TextBox textBox = sender as TextBox;
            switch (textBox.Name)
            {
                case "textBox_record_file_name":
                    Properties.Settings.Default.file_name = textBox.Text;
                    break;
                case "textBox_record_company":
                    Properties.Settings.Default.company_name = textBox.Text;
                    break;
                case "textBox_record_operator":
                    Properties.Settings.Default.operator_name = textBox.Text;
                    break;
                case "textBox_record_address":
                    Properties.Settings.Default.test_address = textBox.Text;
                    break;
                case "textBox_record_operator_sn":
                    Properties.Settings.Default.operator_sn = textBox.Text;
                    break;
            }
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Loads the five saved header fields into the live text boxes. Each assignment can raise
        /// TextChanged, which writes the same value back to settings. Because the other entries
        /// still hold their stored values at that point, no field is lost during loading.
        /// </summary>
        private void readPropertiesData()
        {
            textBox_record_company.Text = Properties.Settings.Default.company_name;
            textBox_record_file_name.Text = Properties.Settings.Default.file_name;
            textBox_record_address.Text = Properties.Settings.Default.test_address;
            textBox_record_operator.Text = Properties.Settings.Default.operator_name;
            textBox_record_operator_sn.Text = Properties.Settings.Default.operator_sn;
        }
    }
}
