/*
 * Hosts the history list and the measurement detail page in two frames. Its properties write
 * straight into the detail page's labels, so other windows can fill them without touching those
 * controls. Setting Flag to the history-click value queries the stored readings between the
 * selected record's start and end times, then binds them and their count to the history grid.
 * Start and end times are kept as DateTime and also shown in month-first form.
 */
using System;
using System.Data;
using System.Windows.Controls;
using EVDARIA.Meterbox.BLLIb.MBWin;

namespace EVDARIA.Meterbox.DataPages
{
    /// <summary>
    /// Page_Main.xaml 的交互逻辑
    /// </summary>
    public partial class Page_Main : Page
    {
        /// <summary>
        /// Created once with the page; the frames navigate to these same instances, so MainWindowA
        /// reaches the live controls through these fields.
        /// </summary>
        public Page_history_list page_history_list = new Page_history_list();
        public Page_Measure_Detaile page_measure_detaile = new Page_Measure_Detaile();
        private int flag;
        private DateTime startTime;
        private DateTime endTime;

        public Page_Main()
        {
            InitializeComponent();
            frame_history_list.Navigate(page_history_list);
            frame_measure_detaile.Navigate(page_measure_detaile);
        }

        /// <summary>
        /// Set to FLAG_IS_CLICK_HISTORY_LIST_ITEM, the detail page shows the readings of the
        /// selected history record (CommunityClass.start_time_string to end_time_string).
        /// </summary>
        public int Flag
        {
            get { return flag; }
            set
            {
                flag = value;
                // Any other value is only stored; the history grid keeps what it showed.
                if (CommunityClass.FLAG_IS_CLICK_HISTORY_LIST_ITEM == flag)
                {
                    page_measure_detaile.CurrentPanel = CommunityClass.STATUS_HISTORY;
                    // The export and print read the history grid as a DataView.
                    DataView dataView = new device_dt6650_record_data().GetList(string.Format(CommunityClass.SQL_SELECT_record_time_BETWEEN,
                        CommunityClass.start_time_string, CommunityClass.end_time_string)).Tables[0].DefaultView;
                    // Select always returns Tables[0], so a range with no readings binds an empty
                    // view and shows a count of 0.
                    page_measure_detaile.dataGrid_data_history.ItemsSource = dataView;
                    page_measure_detaile.textBox_record_history_data_number.Content = dataView.Count;
                }
            }
        }

        public string CompanyName
        {
            // Reads back null when the label holds something other than a string.
            get { return page_measure_detaile.textBlock_company.Content as string; }
            set { page_measure_detaile.textBlock_company.Content = value; }
        }

        public string AddressName
        {
            get { return page_measure_detaile.textBlock_address.Content as string; }
            set { page_measure_detaile.textBlock_address.Content = value; }
        }

        public string OperatorName
        {
            get { return page_measure_detaile.textBlock_operator.Content as string; }
            set { page_measure_detaile.textBlock_operator.Content = value; }
        }

        public string OperatorSN
        {
            get { return page_measure_detaile.textBlock_operator_sn.Content as string; }
            set { page_measure_detaile.textBlock_operator_sn.Content = value; }
        }

        public DateTime StartTime
        {
            get { return startTime; }
            set
            {
                startTime = value;
                // Only the label uses the month-first format; the property keeps the full
                // DateTime.
                page_measure_detaile.textBlock_startTime.Content = value.ToString(CommunityClass.mdyearhms);
            }
        }

        public DateTime EndTime
        {
            get { return endTime; }
            set
            {
                endTime = value;
                page_measure_detaile.textBlock_endTime.Content = value.ToString(CommunityClass.mdyearhms);
            }
        }
    }
}
