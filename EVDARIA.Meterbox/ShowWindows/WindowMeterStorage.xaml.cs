/*
 * Lists stored readings read from a removable card and lets the user save, export or print them.
 * On load a background thread finds the card, reads its text lines, parses each into a record,
 * keeps those whose time lies between the two date pickers, and binds them to the grid. Saving
 * runs on another thread: it writes one gather row and then one data row per record, unless an
 * identical gather already exists. Export and print use the same list and the five header boxes,
 * whose values are stored to Settings on every change. The record list is the state these paths
 * share: it is null until a card has been read and is replaced by each load.
 */
using EVDARIA.Meterbox.Community;
using EVDARIA.Meterbox.ControlsBox.Controls.Cprogress;
using EVDARIA.Meterbox.LanguageLibs;
using EVDARIA.Meterbox.Protocal.MeterboxMIT;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Printing;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using Microsoft.Win32;

using EVDARIA.Meterbox.TableSheetLib.MBWin;
using EVDARIA.Meterbox.BLLIb.MBWin;
using Meterbox.Devices.USBIOController;
using EVDARIA.Meterbox.Protocal.MeterboxMIT.dt6650;
using EVDARIA.Meterbox.ControlsBox.Controls.Buttons;
using System.IO;
using EVDARIA.Meterbox.Properties;
using System.Windows.Threading;


namespace EVDARIA.Meterbox.ShowWindows
{
    /// <summary>
    /// WindowMeterStorage.xaml 的交互逻辑
    /// </summary>
    public partial class WindowMeterStorage : Window
    {
        /// <summary>
        /// Thread that runs loadSdCardData. Window_Loaded starts the first one, the refresh button
        /// replaces it only once the old one has stopped, and the close button aborts it.
        /// </summary>
        private Thread reThread = null;
        /// <summary>
        /// Records from the last card load that fall in the picked range, in card line order. Each
        /// load assigns a new list before filling it, so a card with no lines in range leaves an
        /// empty list, not null.
        /// </summary>
        private List<device_dt6650_record_memory_data> memList;
        /// <summary>
        /// Sets every caption, tooltip and grid column header through the language lookup. It must
        /// run after InitializeComponent, because the named controls exist only from then on.
        /// </summary>
        private void changeLang()
        {
            label_title.Content = "Meterbox iMIT - " + GetLangString.thisLangString(ResStringsNameForDT6650_Custom.meter_storage);
            cButton_fullscreen.Content = GetLangString.thisLangString(ResStringsNameForDT6650_Custom.meter_Full_Screen);
            lable_from.Content = GetLangString.thisLangString(ResStringsNameForDT6650_Custom.meter_From);
            lable_to.Content = GetLangString.thisLangString(ResStringsNameForDT6650_Custom.meter_To);
            cBigButton_Res.ToolTip = GetLangString.thisLangString(ResStringsNameForDT6650_Custom.tip_refresh);
            label_prj_name.Content = GetLangString.thisLangString(ResStringsNameForDT6650_Custom.meter_project_name) + ":";

            label_operator.Content = GetLangString.thisLangString(ResStringsNameForDT6650_Custom.meter_Operator) + ":";
            label_company.Content = GetLangString.thisLangString(ResStringsNameForDT6650_Custom.meter_Company) + ":";
            label_address.Content = GetLangString.thisLangString(ResStringsNameForDT6650_Custom.meter_Address) + ":";
            label_serialNumber.Content = GetLangString.thisLangString(ResStringsNameForDT6650_Custom.meter_Serial_Number) + ":";
            label_logo.Content = GetLangString.thisLangString("logo") + ":";
            select_img.Content = GetLangString.thisLangString("select");
            label_datalist.Content = GetLangString.thisLangString(ResStringsNameForDT6650_Custom.meter_Data_List);

            cBigButton_savetolocal.Content = GetLangString.thisLangString(ResStringsNameForDT6650_Custom.string_save_to_local);
            cBigButton_exportExcel.Content = GetLangString.thisLangString(ResStringsNameForDT6650_Custom.meter_Export_Excelr);
            cBigButton_print.Content = GetLangString.thisLangString(ResStringsNameForDT6650_Custom.meter_Print);
            _data_name.Header = GetLangString.thisLangString(ResStringsNameForDT6650_Custom.meter_Data_Name);
            _function.Header = GetLangString.thisLangString(ResStringsNameForDT6650_Custom.meter_Function);
            _parameters.Header = GetLangString.thisLangString(ResStringsNameForDT6650_Custom.meter_Parameters);
            _result.Header = GetLangString.thisLangString(ResStringsNameForDT6650_Custom.meter_Result);
            _datetime.Header = GetLangString.thisLangString(ResStringsNameForDT6650_Custom.meter_Date_Time);
            _comments.Header = GetLangString.thisLangString(ResStringsNameForDT6650_Custom.meter_Comments);
        }
        public WindowMeterStorage()
        {
            InitializeComponent();
            // Captions are set once here. After this call only the full-screen button changes its
            // own text, in cButton_fullscreen_Click.
            changeLang();
        }
        /// <summary>
        /// Gives callers access to the title label. A value set here replaces the caption that
        /// changeLang wrote.
        /// </summary>
        public object WindowHeader
        {
            get { return label_title.Content; }
            set { label_title.Content = value; }
        }

        private void Window_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // DragMove throws unless the left button is down, so the check keeps other mouse
            // buttons from raising an exception.
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                DragMove();
            }
        }

        private void mCloseButton1_Click(object sender, RoutedEventArgs e)
        {
            // Any exception from Abort is swallowed, so Close always runs even if no load thread
            // is running.
            try
            {
                reThread.Abort();
            }
            catch { } 
            Close();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Both pickers show values in the mdyearhms format. The card's own times are parsed
            // with a different format, time_format_sdcord.
            dateTimePicker_end.FormatString = CommunityClass.mdyearhms;
            dateTimePicker_start.FormatString = CommunityClass.mdyearhms;
            // Default range: from one day before now up to now. The first successful card load may
            // overwrite both values (see isfirst).
            dateTimePicker_start.Value = DateTime.Now.AddDays(-1);
            dateTimePicker_end.Value = DateTime.Now;
            reThread = new Thread(loadSdCardData);
            reThread.IsBackground = true;
            // Only this first load runs at AboveNormal. Threads started by the refresh button keep
            // the default Normal priority.
            reThread.Priority = ThreadPriority.AboveNormal;
            reThread.Start();
            // The header boxes and logo are filled on the UI thread while the card load runs in
            // the background. Neither step waits for the other.
            readPropertiesData();
            initShowLogo();
        }

        private void cBigButton_Res_Click(object sender, RoutedEventArgs e)
        {
            // Any thread state other than exactly Stopped counts as busy. The user gets the
            // searching message and no second load starts.
            if (reThread.ThreadState != ThreadState.Stopped)
            {
                new CommunityClass().getShowMssageBox(TempLangString.AppName,GetLangString.thisLangString(ResStringsNameForDT6650_Custom.string_searching_msg),this);
                return;
            }
            // A refresh reads the card again and filters it with the pickers' current values.
            // isfirst is already false after the first good load, so the pickers are left as they
            // are.
            reThread = new Thread(loadSdCardData);
            reThread.IsBackground = true;
            reThread.Start();
        }
        /// <summary>
        /// True until a load that found a card has taken its last line's time. If that step throws
        /// (for example on a card with no lines), the flag stays true and the next load tries
        /// again.
        /// </summary>
        bool isfirst = true;
        /// <summary>
        /// Runs on a background thread. Every read or write of a control goes through
        /// Dispatcher.Invoke, because WPF controls may only be touched on their own thread. The
        /// progress ring is shown first and hidden last on both paths, card found or not.
        /// </summary>
        private void loadSdCardData()
        {
            dateTimePicker_start.Dispatcher.Invoke(() =>
            {
                cProgressRound_ConnectStatus.Visibility = Visibility.Visible;
            });
            UsbDevice myusb = new UsbDevice();
            // Only the first device reported by checkUsbDevice is read, even if several match.
            List<string> uselist = myusb.checkUsbDevice(DataAnalyze_SDCard.PART_PATH_NAME);
            if (uselist != null && uselist.Count > 0)
            {
                DateTime dt_s, dt_e;
                string[] lines = myusb.readRemovableText(uselist[0]);
                memList = new List<device_dt6650_record_memory_data>();
                DataAnalyze_SDCard da = new DataAnalyze_SDCard();
                if (isfirst)
                {
                    try
                    {
                        // On the first load the last card line sets the range. If it splits into
                        // at least seven fields, field 6 parsed as a time becomes the end. If it
                        // has fewer, the end keeps its current value.
                        List<string> listArray = da.ayDataFromLine(lines[lines.Length - 1]);
                        dateTimePicker_start.Dispatcher.Invoke(() =>
                        {
                            if (listArray.Count > 6)
                                dateTimePicker_end.Value = DateTime.ParseExact(listArray[6], CommunityClass.time_format_sdcord, new System.Globalization.CultureInfo("zh-cn", true));
                        });
                        this.Dispatcher.Invoke(()=> {
                            // This runs after the Invoke above has finished, so it reads the end
                            // value just set. The start becomes whatever getNewDate00 derives from
                            // that end.
                            dateTimePicker_start.Value = CommunityClass.getNewDate00(dateTimePicker_end.Value.Value);
                        });

                        isfirst = false;
                    }
                    catch
                    {

                    }

                }
                // Now is only an initial value so the variable is assigned. Invoke is synchronous,
                // so the picker's value has replaced it before the loop uses it.
                dt_s = DateTime.Now;
                dateTimePicker_start.Dispatcher.Invoke(() =>
                {
                    dt_s = dateTimePicker_start.Value.Value;
                });
                dt_e = DateTime.Now;
                dateTimePicker_end.Dispatcher.Invoke(() =>
                {
                    dt_e = dateTimePicker_end.Value.Value;
                });
                foreach (string item in lines)
                {
                    List<string> listAy = da.ayDataFromLine(item);
                    // Only lines that split into exactly seven fields and whose time parses become
                    // records, as in the live readings. Any other line is skipped without notice.
                    if (listAy.Count == 7)
                    {
                        device_dt6650_record_memory_data dr = toMemoryData(da, listAy);
                        if (dr.datetime == null)
                        {
                            continue;
                        }

                        int compareInt_s = DateTime.Compare(dt_s, dr.datetime.Value);
                        int compareInt_e = DateTime.Compare(dt_e, dr.datetime.Value);
                        // Both bounds are inclusive. For example, with a range from 08:00 to
                        // 09:00, a record at 09:00:00 is kept and one at 09:00:01 is not.
                        if (compareInt_s <= 0 && compareInt_e >= 0)
                        {
                            memList.Add(dr);
                        }
                    }
                }
                dataGrid_data.Dispatcher.Invoke(() =>
                {
                    // The grid is bound only after the whole list is built, on the UI thread.
                    dataGrid_data.ItemsSource = memList;
                });
            }
            else
            {
                this.Dispatcher.BeginInvoke((Action)(() =>
                {
                    // BeginInvoke queues the message and Close, so this thread goes on to hide the
                    // progress ring without waiting for the user.
                    new CommunityClass().getShowMssageBox(TempLangString.AppName, GetLangString.thisLangString(ResStringsNameForDT6650_Custom.NoSDMsg), this);
                    Close();
                }));
            }
            dateTimePicker_start.Dispatcher.Invoke(() =>
            {
                cProgressRound_ConnectStatus.Visibility = Visibility.Hidden;
            });
        }



        /// <summary>
        /// One record line's seven fields as a record, for the card and for the live readings; the
        /// time stays null when it does not parse.
        /// </summary>
        public static device_dt6650_record_memory_data toMemoryData(DataAnalyze_SDCard da, List<string> listAy)
        {
            // Field order on a line: 0 id, 1 name, 2 function, 3 parameters, 4 results, 5 status,
            // 6 time. Any list with fewer than seven items throws here, which is why the caller
            // checks the count first.
            device_dt6650_record_memory_data dr = new device_dt6650_record_memory_data();
            dr.data_id = listAy[0];
            dr.data_name = listAy[1];
            dr.function = da.ayDataCharToLines(listAy[2]);
            // Before conversion, one fixed character in the parameters is replaced with Ω.
            dr.parameters = da.ayDataCharToLines(listAy[3].Replace("惟","Ω"));
            // The raw function field, before conversion, decides which sign replaces a fixed
            // sequence in the result. A field containing "Auto" (case-sensitive) gets a degree
            // sign; any other field gets Ω.
            if (listAy[2].IndexOf("Auto",0)>-1)
            {
                dr.results = da.ayDataCharToLines(listAy[4].Replace("��", "°"));
            }else
            {
                dr.results = da.ayDataCharToLines(listAy[4].Replace("��", "Ω"));
            }

            dr.status = da.ayDataCharToLines(listAy[5]);
            try
            {
                // A failed parse is swallowed and leaves datetime null. loadSdCardData drops such
                // records.
                dr.datetime = DateTime.ParseExact(listAy[6], CommunityClass.time_format_sdcord, new System.Globalization.CultureInfo("zh-cn", true));
            }
            catch { }
            return dr;
        }


        private void TextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Assigning Text raises TextChanged again when the value differs, so this handler runs
            // once more on the converted text.
            TextBox tb = sender as TextBox;
            DataAnalyze_SDCard da = new DataAnalyze_SDCard();
            tb.Text = da.ayDataCharToLines(tb.Text);
        }

        private void dataGrid_data_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {

        }

        private void cBigButton_savetolocal_Click(object sender, RoutedEventArgs e)
        {
            // Refuses to save when no card has been read or no record fell in the range.
            if (memList==null|| memList.Count < 1)
            {
                new CommunityClass().getShowMssageBox(TempLangString.AppName, GetLangString.thisLangString(ResStringsNameForDT6650_Custom.string_not_save_data), this);
                return;
            }
            // The overlay stays visible until saveToGatherTable calls
            // saveToLocalControlStatus(true). Every return path of that method does so.
            grid_fill_back.Visibility = Visibility.Visible;
            toolsButton_save_Click(sender, e);
        }

        private void toolsButton_save_Click(object sender, RoutedEventArgs e)
        {
            // A second guard for callers that reach this handler directly. It hides the overlay if
            // there is nothing to save.
            if (memList==null|| memList.Count < 1)
            {
                saveToLocalControlStatus(true);
                return;
            }
            Thread thread = new Thread(saveToGatherTable);
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>
        /// Runs on a background thread. It reads the header boxes through the dispatcher, then
        /// writes one gather row and one data row per record. All of them share project_id, which
        /// is the save time, so they can be matched later.
        /// </summary>
        private void saveToGatherTable()
        {
            int memData_cout = memList.Count;
            saveToLocalControlStatus(false);
            EVDARIA.Meterbox.TableSheetLib.MBWin.device_dt6650_record_gather gather = new EVDARIA.Meterbox.TableSheetLib.MBWin.device_dt6650_record_gather();

            string txt_company = "";
            string txt_prjname = "";
            string txt_address = "";
            string txt_operator = "";
            string txt_operator_sn = "";
            // The save time formatted with yearmdhms. It becomes project_id for the gather and for
            // every data row of this save.
            string txt_date_now = System.DateTime.Now.ToString(CommunityClass.yearmdhms);
            textBox_record_company.Dispatcher.Invoke(() =>
            {
                txt_company = textBox_record_company.Text;
            });
            textBox_record_file_name.Dispatcher.Invoke(() =>
            {
                txt_prjname = textBox_record_file_name.Text;
            });
            textBox_record_address.Dispatcher.Invoke(() =>
            {
                txt_address = textBox_record_address.Text;
            });
            textBox_record_operator.Dispatcher.Invoke(() =>
            {
                txt_operator = textBox_record_operator.Text;
            });
            textBox_record_serial_number.Dispatcher.Invoke(() =>
            {
                txt_operator_sn = textBox_record_serial_number.Text;
            });
            gather.company_name = txt_company;
            gather.project_name = txt_prjname;
            // Start and end are the first and last records in card line order, not the earliest
            // and latest. With 3 records, the end comes from index 2.
            gather.end_time = memList[memData_cout - 1].datetime;
            gather.start_time = memList[0].datetime;
            gather.from_source = CommunityClass.memStorage;
            // Fixed values for a save from the card: location_key 0, sampling_rate 0 and
            // record_mode 2. The data rows below use record_mode 3.
            gather.location_key = 0;

            gather.test_address = txt_address;
            gather.operator_name = txt_operator;
            gather.operator_sn = txt_operator_sn;
            gather.summary = "";
            gather.sampling_rate = 0;
            gather.record_mode = 2;
            gather.project_id = txt_date_now;

            EVDARIA.Meterbox.BLLIb.MBWin.device_dt6650_record_gather meter_Gather = new EVDARIA.Meterbox.BLLIb.MBWin.device_dt6650_record_gather();
            EVDARIA.Meterbox.BLLIb.MBWin.device_dt6650_record_data meter_Data = new EVDARIA.Meterbox.BLLIb.MBWin.device_dt6650_record_data();
            try
            {
                // Duplicate check. Three conditions must all hold: gathers exist with the same
                // start and end time strings; the number of data rows whose record_time lies in
                // that span equals the number of records; and one such gather's columns 2 to 6
                // match project, company, address, operator and serial number in that order. Then
                // nothing is written and success is shown. For example, saving the same range
                // twice without changes inserts rows only once.
                DataSet ds = meter_Gather.GetList(" start_time = '" + gather.start_time.Value.ToString(CommunityClass.time_default_format) + "' AND end_time = '" + gather.end_time.Value.ToString(CommunityClass.time_default_format) + "'");
                if (ds.Tables[0].Rows.Count > 0)
                {     //有可重复记录
                    if (meter_Data.GetList(" record_time BETWEEN '" + gather.start_time.Value.ToString(CommunityClass.time_default_format) + "' AND '" + gather.end_time.Value.ToString(CommunityClass.time_default_format) + "'").Tables[0].Rows.Count == memList.Count)
                    {   //总记录数相等
                        var rows = ds.Tables[0].Rows;
                        bool isSame = false;
                        for (int i = 0; i < rows.Count; i++)
                        {  //对比DB里的总表是否相等，有就return
                            if (rows[i][2].ToString() == txt_prjname && rows[i][3].ToString() == txt_company && rows[i][4].ToString() == txt_address && rows[i][5].ToString() == txt_operator && rows[i][6].ToString() == txt_operator_sn)
                            {
                                isSame = true;
                                break;
                            }
                        }
                        if (isSame)
                        {
                            saveToLocalControlStatus(true);
                            this.Dispatcher.BeginInvoke((Action)(() =>
                            {
                                new CommunityClass().getShowMssageBox(TempLangString.AppName, GetLangString.thisLangString(ResStringsNameForDT6650_Custom.string_save_successfully), this);
                            }));
                            return;
                        }
                    }
                }
                ds = meter_Gather.GetList(" start_time = '" + gather.start_time.Value.ToString(CommunityClass.time_default_format) + "' AND end_time = '" + gather.end_time.Value.ToString(CommunityClass.time_default_format) + "'");
                if (ds.Tables[0].Rows.Count > 0)
                {     //有可重复记录
                    if (meter_Data.GetList(" record_time BETWEEN '" + gather.start_time.Value.ToString(CommunityClass.time_default_format) + "' AND '" + gather.end_time.Value.ToString(CommunityClass.time_default_format) + "'").Tables[0].Rows.Count == memList.Count)
                    {   //总记录数相等
                        var rows = ds.Tables[0].Rows;
                        bool isSame = false;
                        for (int i = 0; i < rows.Count; i++)
                        {  //对比DB里的总表是否相等，有就return
                            if (rows[i][2].ToString() == txt_prjname && rows[i][3].ToString() == txt_company && rows[i][4].ToString() == txt_address && rows[i][5].ToString() == txt_operator && rows[i][6].ToString() == txt_operator_sn)
                            {
                                isSame = true;
                                break;
                            }
                        }
                        if (isSame)
                        {
                            saveToLocalControlStatus(true);
                            this.Dispatcher.BeginInvoke((Action)(() =>
                            {
                                new CommunityClass().getShowMssageBox(TempLangString.AppName, GetLangString.thisLangString(ResStringsNameForDT6650_Custom.string_save_successfully), this);
                            }));
                            return;
                        }
                    }
                }
            }
            catch
            {

            }


            // If the duplicate check throws, its exception is dropped and the save goes on here.
            try
            {
                // The gather must be stored before any data row. A result below 1, or an
                // exception, ends the save with a message and writes no data rows.
                int result_gather = meter_Gather.Add(gather);
                if (result_gather < 1)
                {
                    saveToLocalControlStatus(true);
                    this.Dispatcher.BeginInvoke((Action)(() =>
                    {
                        new CommunityClass().getShowMssageBox(TempLangString.AppName, GetLangString.thisLangString(ResStringsNameForDT6650_Custom.string_save_failed), this);
                    }));
                    return;
                }
            }
            catch (Exception ex)
            {
                saveToLocalControlStatus(true);
                this.Dispatcher.BeginInvoke((Action)(() =>
                {
                    new CommunityClass().getShowMssageBox(TempLangString.AppName, ex.Message, this);
                }));
                return;
            }
            // count_result feeds the success message. save_error keeps only the message of the
            // last exception thrown by Add.
            int count_result = 0;
            string save_error = null;
            foreach (device_dt6650_record_memory_data mem in memList)
            {
                DataAnalyze_SDCard da = new DataAnalyze_SDCard();
                EVDARIA.Meterbox.TableSheetLib.MBWin.device_dt6650_record_data dr = new EVDARIA.Meterbox.TableSheetLib.MBWin.device_dt6650_record_data();

                dr.company_name = txt_company;
                dr.operator_name = txt_operator;
                dr.data_id = mem.data_id;
                dr.data_name = mem.data_name;
                dr.datetime = mem.datetime;
                dr.from_source = CommunityClass.memStorage;
                dr.function = mem.function;
                dr.limits = "";
                dr.location = "";
                // Parameters and result go through ayDataCharToLines a second time; they already
                // passed through it in toMemoryData. Function and status are copied as they are.
                dr.parameters = da.ayDataCharToLines(mem.parameters);
                dr.project_id = txt_date_now;
                dr.record_mode = 3;
                // Both datetime and record_time take the record's own time. The duplicate check
                // above filters on record_time.
                dr.record_time = mem.datetime;
                dr.remark = mem.comment;

                dr.result_value = da.ayDataCharToLines(mem.results);
                dr.status = mem.status;

                // A failed row does not stop the loop. count_result counts only the rows that were
                // inserted; the last failure is reported instead of the count.
                try
                {
                    int data_result = meter_Data.Add(dr);
                   
                    // A result below 1 is neither counted nor reported as an error. For example,
                    // 10 records with 2 returning 0 and none throwing gives the success message
                    // with 8.
                    if (data_result < 1)
                    {
                        Console.WriteLine("result <1");
                    }
                    else {
                        count_result++;
                    }
                }
                catch (Exception ex)
                {
                    save_error = ex.Message;
                }
            }

            saveToLocalControlStatus(true);

            // The message shows either the formatted success count or the failure text followed by
            // the last exception message.
            this.Dispatcher.BeginInvoke((Action)(() =>
            {
                new CommunityClass().getShowMssageBox(TempLangString.AppName, save_error == null
                    ? string.Format(GetLangString.thisLangString(ResStringsNameForDT6650_Custom.string_save_successfully_num_format), count_result)
                    : GetLangString.thisLangString(ResStringsNameForDT6650_Custom.string_save_failed) + " \r\n" + save_error, this);
            }));
            // Invoke waits until the main window has reloaded its history, so the new rows show
            // there before this thread ends.
            this.Dispatcher.Invoke(() => {
                MainWindowA mainWindow = CommunityClass.getMainWindow() as MainWindowA;
                mainWindow.reloadHistory();
            });

        }


        /// <summary>
        /// Hides the save overlay through BeginInvoke, so any thread may call it. Only the true
        /// branch does anything.
        /// </summary>
        private void saveToLocalControlStatus(bool status)
        {
            if (status)
            {
                grid_fill_back.Dispatcher.BeginInvoke((Action)(() =>
                {
                    grid_fill_back.Visibility = Visibility.Hidden;
                }));
            }
            else
            {
            }
        }

        private void cButton_fullscreen_Click(object sender, RoutedEventArgs e)
        {
            // The button's caption names the state it will switch to: "Normal" while maximized,
            // "Full Screen" otherwise.
            if (WindowState == WindowState.Normal)
            {
                WindowState = WindowState.Maximized;
                cButton_fullscreen.Content = GetLangString.thisLangString(ResStringsNameForDT6650_Custom.meter_Normal);
            }
            else
            {
                WindowState = WindowState.Normal;
                cButton_fullscreen.Content = GetLangString.thisLangString(ResStringsNameForDT6650_Custom.meter_Full_Screen);
            }
        }

        private void cBigButton_exportExcel_Click(object sender, RoutedEventArgs e)
        {
            // Refuses to export when no card has been read or the list is empty.
            if (memList == null || memList.Count < 1)
            {
                new CommunityClass().getShowMssageBox(TempLangString.AppName, GetLangString.thisLangString(ResStringsNameForDT6650_Custom.string_not_data_export), this);
                return;
            }
            try
            {
                // Fills the header format with nine values in this order: the five header boxes,
                // the source, the record count, the first record's time and the last record's
                // time.
                string str_all = string.Format(new CommunityClass().excel_export_header_custom, textBox_record_file_name.Text, textBox_record_company.Text, textBox_record_address.Text,
                    textBox_record_operator.Text, textBox_record_serial_number.Text, CommunityClass.memStorage,memList.Count,
                    memList[0].datetime.Value.ToString(CommunityClass.mdyearhms),memList[memList.Count-1].datetime.Value.ToString(CommunityClass.mdyearhms)
                    );
                String str = str_all + new CommunityClass().excel_export_header;
                DataAnalyze_SDCard da = new DataAnalyze_SDCard();
                DataTable dt = new DataTable();
                // initExportExcel prepares the table. Each row then gets seven values: id, name,
                // function, parameters, results, time text and comment.
                ClassExportCSV.initExportExcel(ref dt);
                for (int i = 0; i < memList.Count; i++)
                {
                    dt.Rows.Add(memList[i].data_id, memList[i].data_name, memList[i].function, memList[i].parameters, 
                        memList[i].results, memList[i].datetime.Value.ToString(CommunityClass.mdyearhms), 
                        memList[i].comment);
                    // The tab-separated text has no id column. Its time uses the DateTime's
                    // default string form, not mdyearhms, and the multi-line fields are converted
                    // with ayDataCharFromReturn.
                    str = str + memList[i].data_name + "\t" + da.ayDataCharFromReturn(memList[i].function) +
                      "\t" + da.ayDataCharFromReturn(memList[i].parameters) + "\t" + da.ayDataCharFromReturn(memList[i].results) + 
                      "\t" + memList[i].datetime + "\t" + da.ayDataCharFromReturn(memList[i].comment) + "\r\n";

                }
                dt.AcceptChanges();
                List<string> meterInfo_List = new List<string>();
                // The same nine header values as the format above, passed as strings.
                meterInfo_List.AddRange(new string[] {
                    textBox_record_file_name.Text, textBox_record_company.Text, textBox_record_address.Text,
                    textBox_record_operator.Text, textBox_record_serial_number.Text, CommunityClass.memStorage,memList.Count.ToString(),
                    memList[0].datetime.Value.ToString(CommunityClass.mdyearhms),memList[memList.Count-1].datetime.Value.ToString(CommunityClass.mdyearhms)
                    });
                // A success message appears only when SaveAsCSV returns 1. Any other return value
                // shows nothing.
                if (ClassExportCSV.SaveAsCSV(str, dt, meterInfo_List) == 1)
                {
                    new CommunityClass().getShowMssageBox(TempLangString.AppName, GetLangString.thisLangString(ResStringsNameForDT6650_Custom.string_save_successfully), this);
                }
            }
            catch (Exception ex)
            {
                // Any exception during the build or the save is shown with the export-error text
                // and its message.
                new CommunityClass().getShowMssageBox(TempLangString.AppName, GetLangString.thisLangString(ResStringsNameForDT6650_Custom.string_export_error) + " \r\n" + ex.Message, this);
            }

        }

        private void cBigButton_print_Click(object sender, RoutedEventArgs e)
        {
            // memList is null until the first card load has read the card.
            if (memList == null)
            {
                new CommunityClass().getShowMssageBox(TempLangString.AppName, GetLangString.thisLangString(ResStringsNameForDT6650_Custom.string_searching_msg), this);
                return;
            }
            // Builds the print model: captions with ": " appended, values from the header boxes,
            // the logo path from Settings, and the record list itself.
            device_dt6650_record_custom print = new device_dt6650_record_custom();

            print.project_name_value = GetLangString.thisLangString(ResStringsNameForDT6650_Custom.meter_project_name) + ": ";
            print.company_name_value = GetLangString.thisLangString(ResStringsNameForDT6650_Custom.meter_Company) + ": ";
            print.operator_serialnumber_value = GetLangString.thisLangString(ResStringsNameForDT6650_Custom.meter_Serial_Number) + ": ";
            print.operator_name_value = GetLangString.thisLangString(ResStringsNameForDT6650_Custom.meter_Operator) + ": ";
            print.test_address_value = GetLangString.thisLangString(ResStringsNameForDT6650_Custom.meter_Address) + ": ";
            print.data_number_value = GetLangString.thisLangString(ResStringsNameForDT6650_Custom.meter_Samples) + ": ";
            print.data_source_value = GetLangString.thisLangString("datasource") + ": ";
            print.start_time_value = GetLangString.thisLangString(ResStringsNameForDT6650_Custom.meter_Start_Time) + ": ";
            print.end_time_value = GetLangString.thisLangString(ResStringsNameForDT6650_Custom.meter_End_Time) + ": ";

            print.header_data_name = GetLangString.thisLangString(ResStringsNameForDT6650_Custom.meter_Data_Name);
            print.header_function = GetLangString.thisLangString(ResStringsNameForDT6650_Custom.meter_Function);
            print.header_parameters = GetLangString.thisLangString(ResStringsNameForDT6650_Custom.meter_Parameters);
            print.header_result = GetLangString.thisLangString(ResStringsNameForDT6650_Custom.meter_Result);
            print.header_date_time = GetLangString.thisLangString(ResStringsNameForDT6650_Custom.meter_Date_Time);
            print.header_comments = GetLangString.thisLangString(ResStringsNameForDT6650_Custom.meter_Comments);
            /////获取数据
            print.company_name = textBox_record_company.Text;
            print.operator_name = textBox_record_operator.Text;
            print.operator_serialnumber = textBox_record_serial_number.Text;
            print.project_name = textBox_record_file_name.Text;
            print.test_address = textBox_record_address.Text;
            print.print_time = DateTime.Now.ToString(CommunityClass.time_print_format);
            print.image_source = new Uri(Settings.Default.logo_source, UriKind.RelativeOrAbsolute);

            // With no records, start_time and end_time keep the model's defaults, while the count
            // still prints as 0.
            if (memList.Count > 0)
            {
                print.start_time = memList[0].datetime.Value.ToString(CommunityClass.mdyearhms);
                print.end_time = memList[memList.Count - 1].datetime.Value.ToString(CommunityClass.mdyearhms);
            }
            print.data_number = memList.Count + "";
            print.data_source = CommunityClass.memStorage;
            print.cus_memory_data = memList;
            // The print window gets the template path, the model and a renderer. changeLang runs
            // before ShowDialog, so its captions are set before it is shown.
            WindowPrint windowPrint = new WindowPrint("ShowWindows/WindowPrintModel.xaml", print, new MemoryDocumentRenderer());
            windowPrint.Owner = this;
            windowPrint.changeLang();
            windowPrint.ShowDialog();
        }

        /// <summary>
        /// Shared by the five header boxes. The control's Name picks the setting to update. Any
        /// other name changes nothing, but Save still runs, as it does on every keystroke.
        /// </summary>
        private void textBox_record_operator_TextChanged(object sender, TextChangedEventArgs e)
        {
            TextBox text = sender as TextBox;
            switch (text.Name)
            {
                case "textBox_record_file_name":
                    EVDARIA.Meterbox.Properties.Settings.Default.file_name = text.Text;
                    break;
                case "textBox_record_company":
                    EVDARIA.Meterbox.Properties.Settings.Default.company_name = text.Text;
                    break;
                case "textBox_record_operator":
                    EVDARIA.Meterbox.Properties.Settings.Default.operator_name = text.Text;
                    break;
                case "textBox_record_address":
                    EVDARIA.Meterbox.Properties.Settings.Default.test_address = text.Text;
                    break;
                case "textBox_record_serial_number":
                    EVDARIA.Meterbox.Properties.Settings.Default.operator_sn = text.Text;
                    break;
            }

            EVDARIA.Meterbox.Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Fills the header boxes from Settings. Window_Loaded calls it after starting the card
        /// load.
        /// </summary>
        private void readPropertiesData()
        {
            textBox_record_company.Text = EVDARIA.Meterbox.Properties.Settings.Default.company_name;
            textBox_record_file_name.Text = EVDARIA.Meterbox.Properties.Settings.Default.file_name;
            textBox_record_address.Text = EVDARIA.Meterbox.Properties.Settings.Default.test_address;
            textBox_record_operator.Text = EVDARIA.Meterbox.Properties.Settings.Default.operator_name;
            textBox_record_serial_number.Text = EVDARIA.Meterbox.Properties.Settings.Default.operator_sn;
        }






        /// <summary>
        /// Copies the chosen image into an Images folder under the application's base directory and
        /// names the copy from the current time and the original extension. It then stores that
        /// path as the logo setting, saves it and shows the new logo.
        /// </summary>
        private void select_img_Click(object sender, RoutedEventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "PNG Files(*.PNG)|*.png|JPEG Files(*.jpg) | *.jpg|All Files(*.*) | *.*";
            if (ofd.ShowDialog() == true)
            {
                try
                {
                    if (ofd.FileName != null && ofd.FileName != "")
                    {
                        string savepath = AppDomain.CurrentDomain.BaseDirectory + "\\Images";
                        // The folder is created on first use. CopyTo with overwrite true replaces
                        // an existing file of the same name.
                        if (!Directory.Exists(savepath))
                        {
                            Directory.CreateDirectory(savepath);
                        }
                        FileInfo fif = new FileInfo(ofd.FileName);
                        String temppath = savepath + "\\" + DateTime.Now.ToString(CommunityClass.yearmdhms + ".") + fif.Extension;
                        if (fif.FullName != savepath)
                        {
                            fif.CopyTo(temppath, true);
                        }
                        Settings.Default.logo_source = temppath;
                        Settings.Default.Save();
                        initShowLogo();
                    }
                    return;
                }
                catch (Exception ee)
                {
                    // Any failure while copying or saving is shown as a message, and the previous
                    // logo setting stays.
                    new CommunityClass().getShowMssageBox(TempLangString.AppName, ee.Message, this);
                }
            }
        }
        /// <summary>
        /// Any exception from building the Uri or loading the image is swallowed, leaving the
        /// current image as it is.
        /// </summary>
        private void initShowLogo()
        {
            try
            {
                image_logo.Source = new BitmapImage(new Uri(Settings.Default.logo_source, UriKind.RelativeOrAbsolute));
            }
            catch
            { }
        }

        private void image_logo_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Opens the enlarged-logo overlay and loads the image again from the stored path.
            // Clicking the overlay hides it again.
            grid_fill_back_showimg.Visibility = Visibility.Visible;
            image_show_img.Source = new BitmapImage(new Uri(Settings.Default.logo_source, UriKind.RelativeOrAbsolute));
        }

        private void grid_fill_back_showimg_MouseDown(object sender, MouseButtonEventArgs e)
        {
            grid_fill_back_showimg.Visibility = Visibility.Hidden;
        }
    }


}
