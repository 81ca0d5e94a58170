/*
 * Button subclass whose constructor only loads the paired XAML markup; it adds no behavior of its
 * own.
 */
using System.Windows;
using System.Windows.Controls;

namespace EVDARIA.Meterbox.ControlsBox.Controls.Buttons
{
    /// <summary>
    /// CButton.xaml 的交互逻辑
    /// </summary>
    public partial class CButton : Button
    {
        public CButton()
        {
            InitializeComponent();
        }
    }
}
