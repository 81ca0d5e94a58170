/*
 * Button subclass whose code-behind only loads its XAML markup, so its look and layout are defined
 * in that markup.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Automation.Peers;

namespace EVDARIA.Meterbox.ControlsBox.Controls.Buttons
{
    /// <summary>
    /// CBigButton.xaml 的交互逻辑
    /// </summary>
    public partial class CBigButton : Button
    {
        public CBigButton()
        {
            this.InitializeComponent();
        }
    }
}
