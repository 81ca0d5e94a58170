/*
 * Button subclass for a continue action whose code-behind only loads its XAML markup through
 * InitializeComponent.
 */
using System.Windows;
using System.Windows.Controls;

namespace EVDARIA.Meterbox.ControlsBox.Controls.Buttons.Groups
{
    /// <summary>
    /// ContinueButton.xaml 的交互逻辑
    /// </summary>
    public partial class ContinueButton : Button
    {
        public ContinueButton()
        {
            this.InitializeComponent();
        }
    }
}
