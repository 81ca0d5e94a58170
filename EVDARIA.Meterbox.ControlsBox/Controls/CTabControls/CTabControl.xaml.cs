/*
 * TabControl subclass whose constructor only loads its paired XAML markup, which supplies any
 * styling or layout.
 */
using System.Windows;
using System.Windows.Controls;

namespace EVDARIA.Meterbox.ControlsBox.Controls.CTabControls
{
    /// <summary>
    /// CTabControl.xaml 的交互逻辑
    /// </summary>
    public partial class CTabControl : TabControl
    {
        public CTabControl()
        {
            InitializeComponent();
        }
    }
}
