/*
 * Button subclass for a close action; its constructor only loads the XAML markup that defines its
 * look.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Automation.Peers;

namespace EVDARIA.Meterbox.ControlsBox.Controls.Buttons
{
    /// <summary>
    /// mCloseButton.xaml 的交互逻辑
    /// </summary>
    public partial class mCloseButton : System.Windows.Controls.Button
    {
        public mCloseButton()
        {
            this.InitializeComponent();
        }
    }
}
