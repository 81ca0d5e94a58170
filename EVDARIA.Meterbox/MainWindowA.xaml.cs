using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO.Ports;
using System.Text;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using EVDARIA.Meterbox.Community;
using EVDARIA.Meterbox.DataPages;
using EVDARIA.Meterbox.LanguageLibs;
using EVDARIA.Meterbox.Protocal.MeterboxMIT.dt6650;
using EVDARIA.Meterbox.ShowWindows;
using EVDARIA.Meterbox.TableSheetLib.MBWin;

namespace EVDARIA.Meterbox
{
    /// <summary>
    /// MainWindowA.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindowA : Window
    {
        private Page_Main page_main = new Page_Main();
        /// <summary>
        /// null while not connected.
        /// </summary>
        private SerialPort serialPort = null;

        public MainWindowA()
        {
            InitializeComponent();
            // WindowConnect and CommunityClass.getMainWindow find this window by its Name.
            Name = CommunityClass.applicationWindowName;
            Title = TempLangString.AppName;
            cBigButton_connect.Content = GetLangString.thisLangString(ResStringsNameForDT6650_Custom.meter_connect);
            button_connect_window.Content = GetLangString.thisLangString(ResStringsNameForDT6650_Custom.meter_Available_COM_Ports);
            button_meter_storage.Content = GetLangString.thisLangString(ResStringsNameForDT6650_Custom.meter_storage);
            comboBox_comDevList.ItemsSource = SerialPort.GetPortNames();
            frame_main.Navigate(page_main);
        }

        public void reloadHistory()
        {
            // changeLang reloads the list from the database.
            page_main.page_history_list.changeLang();
        }

        /// <summary>
        /// Choosing a port connects to it; WindowConnect connects by setting SelectedIndex only.
        /// </summary>
        private void comboBox_comDevList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (comboBox_comDevList.SelectedIndex > -1)
            {
                connect(comboBox_comDevList.SelectedItem.ToString());
            }
        }

        /// <summary>
        /// Connected, it disconnects and leaves no port chosen, so choosing any port again
        /// connects. WindowConnect disconnects by raising this Click.
        /// </summary>
        private void cBigButton_connect_Click(object sender, RoutedEventArgs e)
        {
            if (serialPort != null)
            {
                disconnect();
                comboBox_comDevList.SelectedIndex = -1;
            }
            else if (comboBox_comDevList.SelectedIndex > -1)
            {
                connect(comboBox_comDevList.SelectedItem.ToString());
            }
        }

        private void button_connect_window_Click(object sender, RoutedEventArgs e)
        {
            WindowConnect windowConnect = new WindowConnect();
            windowConnect.Owner = this;
            // Same order as the combo box, since WindowConnect passes back only the index.
            windowConnect.ListItemSource = comboBox_comDevList.ItemsSource;
            if (serialPort != null)
            {
                windowConnect.IndexConnectCOM = comboBox_comDevList.SelectedIndex;
            }
            windowConnect.ShowDialog();
        }

        private void button_meter_storage_Click(object sender, RoutedEventArgs e)
        {
            WindowMeterStorage windowMeterStorage = new WindowMeterStorage();
            windowMeterStorage.Owner = this;
            windowMeterStorage.ShowDialog();
        }

        /// <summary>
        /// Closes any open port, opens portName and starts a new live list. A port that fails to
        /// open stays chosen in the combo box.
        /// </summary>
        private void connect(string portName)
        {
            disconnect();
            SerialPort port = new SerialPort(portName);
            port.Encoding = Encoding.UTF8;
            try
            {
                port.Open();
            }
            catch (Exception ex)
            {
                new CommunityClass().getShowMssageBox(TempLangString.AppName, ex.Message, this);
                return;
            }
            serialPort = port;
            cBigButton_connect.Content = GetLangString.thisLangString(ResStringsNameForDT6650_Custom.meter_disconnected);
            ObservableCollection<device_dt6650_record_memory_data> list = new ObservableCollection<device_dt6650_record_memory_data>();
            page_main.page_measure_detaile.dataGrid_data.ItemsSource = list;
            Thread thread = new Thread(() => readPort(port, list));
            thread.IsBackground = true;
            thread.Start();
        }

        private void disconnect()
        {
            if (serialPort != null)
            {
                serialPort.Close();
                serialPort = null;
                cBigButton_connect.Content = GetLangString.thisLangString(ResStringsNameForDT6650_Custom.meter_connect);
            }
        }

        /// <summary>
        /// Runs on a background thread until the port is closed, when ReadLine throws. Each line
        /// that splits into seven fields becomes a record as in WindowMeterStorage.loadSdCardData;
        /// a line whose time does not parse is skipped.
        /// </summary>
        private void readPort(SerialPort port, ObservableCollection<device_dt6650_record_memory_data> list)
        {
            DataAnalyze_SDCard da = new DataAnalyze_SDCard();
            try
            {
                while (true)
                {
                    List<string> listAy = da.ayDataFromLine(port.ReadLine());
                    if (listAy.Count != 7)
                    {
                        continue;
                    }
                    device_dt6650_record_memory_data dr = WindowMeterStorage.toMemoryData(da, listAy);
                    if (dr.datetime == null)
                    {
                        continue;
                    }
                    Dispatcher.BeginInvoke((Action)(() =>
                    {
                        Page_Measure_Detaile detaile = page_main.page_measure_detaile;
                        list.Add(dr);
                        detaile.text_startTime.Text = list[0].datetime.Value.ToString(CommunityClass.mdyearhms);
                        detaile.textBox_record_data_number.Text = list.Count.ToString();
                        detaile.CurrentPanel = CommunityClass.STATUS_REAL_TIME;
                    }));
                }
            }
            catch { }
        }
    }
}
