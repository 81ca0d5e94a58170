/*
 * Button subclass whose constructor only calls InitializeComponent, loading the look defined in
 * its XAML.
 */
using System.Windows;
using System.Windows.Controls;

namespace EVDARIA.Meterbox.ControlsBox.Controls.Buttons
{
    /// <summary>
    /// CRefresh.xaml 的交互逻辑
    /// </summary>
    public partial class CRefresh : Button
    {
        public CRefresh()
        {
            this.InitializeComponent();
        }
    }
}
