/*
 * Control for a maximize action that derives from UserControl rather than Button, so it raises no
 * Click event of its own; the constructor only loads its XAML.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Automation.Peers;

namespace EVDARIA.Meterbox.ControlsBox.Controls.Buttons
{
    /// <summary>
    /// mMaxButton.xaml 的交互逻辑
    /// </summary>
    public partial class mMaxButton : UserControl
    {
        public mMaxButton()
        {
            this.InitializeComponent();
        }
    }
}
