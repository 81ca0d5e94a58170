using System.Windows;
using System.Windows.Controls;
using Microsoft.Research.DynamicDataDisplay.DataSources;
using Microsoft.Research.DynamicDataDisplay.PointMarkers;
using Microsoft.Research.DynamicDataDisplay;
using Microsoft.Research.DynamicDataDisplay.Charts.Axes;
using Microsoft.Research.DynamicDataDisplay.Charts;

namespace EVDARIA.Meterbox.ControlsBox.Controls.Charts
{
    /// <summary>
    /// 趋势图表示例
    /// </summary>
    public partial class UserControlChart : UserControl
    {
        /// <summary>
        /// The chart is declared in the XAML; its named elements exist only after
        /// InitializeComponent has built them.
        /// </summary>
        public UserControlChart()
        {
            InitializeComponent();
        }
    }
}
