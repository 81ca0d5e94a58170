/*
 * TabItem subclass; its constructor only loads the paired XAML markup and the class adds no
 * behavior.
 */
using System.Windows;
using System.Windows.Controls;

namespace EVDARIA.Meterbox.ControlsBox.Controls.CTabControls
{
    /// <summary>
    /// CTabItem.xaml 的交互逻辑
    /// </summary>
    public partial class CTabItem : TabItem
    {
        public CTabItem()
        {
            InitializeComponent();
        }
    }
}
