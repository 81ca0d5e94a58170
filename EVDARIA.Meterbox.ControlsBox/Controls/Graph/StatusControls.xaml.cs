/*
 * UserControl that reflects an enabled or disabled state by showing one of two borders, chosen
 * whenever IsEnableStatus is set.
 */
using System.Windows;
using System.Windows.Controls;

namespace EVDARIA.Meterbox.ControlsBox.Controls.Graph
{
    /// <summary>
    /// StatusControls.xaml 的交互逻辑
    /// </summary>
    public partial class StatusControls : UserControl
    {
        private bool isEnableStatus=false;

        public StatusControls()
        {
            InitializeComponent();
        }

        public bool IsEnableStatus {
            get { return isEnableStatus; }
            set { 
                isEnableStatus = value;
                // Exactly one border is visible after each set; Hidden rather than Collapsed keeps
                // the hidden border's layout space. Only the setter updates the borders, so the
                // initial false field does not by itself show the disabled border.
                if (isEnableStatus)
                {
                    border_status_enable.Visibility = Visibility.Visible;
                    border_status_disenable.Visibility = Visibility.Hidden;
                }
                else {
                    border_status_enable.Visibility = Visibility.Hidden;
                    border_status_disenable.Visibility = Visibility.Visible;
                }
            }
        }
    }
}
