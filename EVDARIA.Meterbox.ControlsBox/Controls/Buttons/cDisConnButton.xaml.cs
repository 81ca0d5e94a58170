/*
 * Button subclass whose code-behind only calls InitializeComponent, so its appearance comes from
 * the XAML markup.
 */
using System.Windows;
using System.Windows.Controls;

namespace EVDARIA.Meterbox.ControlsBox.Controls.Buttons
{
    /// <summary>
    /// cDisConnButton.xaml 的交互逻辑
    /// </summary>
    public partial class cDisConnButton : Button
    {
        public cDisConnButton()
        {
            this.InitializeComponent();
        }
    }
}
