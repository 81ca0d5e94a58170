/*
 * UserControl for a trend chart whose code-behind only calls InitializeComponent, leaving the
 * chart to its XAML.
 */
using System.Windows;
using System.Windows.Controls;

namespace EVDARIA.Meterbox.ControlsBox.Controls.Charts
{
    /// <summary>
    /// 趋势图表示例
    /// </summary>
    public partial class UserControlChart : UserControl
    {
        public UserControlChart()
        {
            InitializeComponent();
        }
    }
}
