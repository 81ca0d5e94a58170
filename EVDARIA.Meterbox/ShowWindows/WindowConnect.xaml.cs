/*
 * A dialog that lists COM ports and lets the user connect to or disconnect from one. The caller
 * fills the list through ListItemSource and then marks any connected port through IndexConnectCOM,
 * which selects and locks that entry. The button then either passes the chosen list index to the
 * main application window's port combo box or raises that window's own connect button click. Both
 * paths find the main window by name among the application's open windows and close this dialog.
 */
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows.Input;
using EVDARIA.Meterbox.LanguageLibs;
using System.Collections;
using System.Windows;
using EVDARIA.Meterbox.ControlsBox.Controls.Buttons;
using System.Windows.Controls.Primitives;
namespace EVDARIA.Meterbox.ShowWindows
{
    /// <summary>
    /// WindowConnect.xaml 的交互逻辑
    /// </summary>
    public partial class WindowConnect : Window
    {

        /// <summary>
        /// A value of -1 means no port is connected. Any other value sends the button down the
        /// disconnect path.
        /// </summary>
        int indexConnectCOM = -1;


        void initLang()
        {
            Title = GetLangString.thisLangString(ResStringsNameForDT6650_Custom.meter_connect);
            label_title.Content = GetLangString.thisLangString(ResStringsNameForDT6650_Custom.meter_connect);
            label_acp.Content = GetLangString.thisLangString(ResStringsNameForDT6650_Custom.meter_Available_COM_Ports);
            label_com.Content = GetLangString.thisLangString(ResStringsNameForDT6650_Custom.meter_connected);
            btn_connect_or_disconnect.Content = GetLangString.thisLangString(ResStringsNameForDT6650_Custom.meter_connect);
        }

        public WindowConnect()
        {
            InitializeComponent();
            initLang();

        }
        public object WindowHeader
        {
            get{
                return label_title.Content;
            }
            set {
                label_title.Content = value;
            }
        }
        public int IndexConnectCOM
        {
            get
            {
                return indexConnectCOM;
            }
            set
            {
                indexConnectCOM = value;

                // The value is stored even when it is out of range, but the list only changes if
                // it already holds that many items, so set ListItemSource first. For example, 2
                // with three ports selects the third port, shows it as connected, disables the
                // list and relabels the button.
                if (indexConnectCOM >-1)
                {
                    if (listBox_devlist.Items.Count > indexConnectCOM)
                    {
                        listBox_devlist.SelectedIndex = indexConnectCOM;
                        label_conCom.Content = listBox_devlist.SelectedItem.ToString();
                        listBox_devlist.IsEnabled = false;

                        btn_connect_or_disconnect.Content = GetLangString.thisLangString(ResStringsNameForDT6650_Custom.meter_disconnected);
                    }
                }
            }
        }

        public IEnumerable ListItemSource
        {
            get { return listBox_devlist.ItemsSource; }
            set { listBox_devlist.ItemsSource = value; }
        }


        private void Window_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                // DragMove needs the left button held down, so this check lets the borderless
                // window be dragged from any point.
                DragMove();
            }
        }

        private void mCloseButton1_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
            Close();
        }

        private void btn_connect_or_disconnect_Click(object sender, RoutedEventArgs e)
        {
            // Disconnecting is not done here. The main window's connect button handler is invoked
            // instead.
            if (indexConnectCOM > -1)
            {
                foreach (Window item in Application.Current.Windows)
                {
                    if (item.Name == CommunityClass.applicationWindowName)
                    {
                        Close();
                        var mainWindow = item as MainWindowA;
                        mainWindow.cBigButton_connect.RaiseEvent(new RoutedEventArgs(ButtonBase.ClickEvent, mainWindow.cBigButton_connect));
                        break;
                    }
                }
            }
            else
            {
                // If nothing is selected, the click does nothing and the dialog stays open.
                if (listBox_devlist.SelectedIndex > -1)
                {
                    foreach (Window item in Application.Current.Windows)
                    {
                        if (item.Name == CommunityClass.applicationWindowName)
                        {
                            Close();
                            var mainWindow = item as MainWindowA;
                            // Only the index is passed, so this depends on the main window's combo
                            // box listing ports in the same order as this list.
                            mainWindow.comboBox_comDevList.SelectedIndex = listBox_devlist.SelectedIndex;
                            break;
                        }
                    }
                }
            }
        }
    }
}
