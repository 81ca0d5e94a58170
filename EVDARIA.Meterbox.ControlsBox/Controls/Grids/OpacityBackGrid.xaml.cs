/*
 * Grid subclass whose code-behind only calls InitializeComponent, so its background and children
 * come from XAML.
 */
using System.Windows;
using System.Windows.Controls;

namespace EVDARIA.Meterbox.ControlsBox.Controls.Grids
{
    /// <summary>
    /// OpacityBackGrid.xaml 的交互逻辑
    /// </summary>
    public partial class OpacityBackGrid : Grid
    {
        public OpacityBackGrid()
        {
            this.InitializeComponent();
        }
    }
}
