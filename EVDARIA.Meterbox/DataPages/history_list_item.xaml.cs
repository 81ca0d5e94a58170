using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace EVDARIA.Meterbox.DataPages
{
    /// <summary>
    /// history_list_item.xaml 的交互逻辑
    /// </summary>
    public partial class history_list_item : UserControl
    {
        private bool isSelectItem;

        /// <summary>
        /// Raised with the item as sender when the item is clicked. A click on closebtn does not
        /// raise it, because the button handles the mouse down.
        /// </summary>
        public event RoutedEventHandler myItemMouseDown;

        public history_list_item()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The selected item is highlighted and only it shows closebtn, since the delete acts on
        /// the selected record.
        /// </summary>
        public bool IsSelectItem
        {
            get { return isSelectItem; }
            set
            {
                isSelectItem = value;
                border_item.Background = value ? Brushes.LightSkyBlue : Brushes.White;
                closebtn.Visibility = value ? Visibility.Visible : Visibility.Hidden;
            }
        }

        public string Project_ID { get; set; }
        public string Project_Name { get; set; }
        public string CompanyName { get; set; }
        public string OperatorName { get; set; }
        public string OperatorSN { get; set; }
        public string AddressName { get; set; }
        public DateTime StartTime { get; set; }
        public DateTime EndTime { get; set; }

        private void UserControl_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (myItemMouseDown != null)
            {
                myItemMouseDown(this, e);
            }
        }
    }
}
