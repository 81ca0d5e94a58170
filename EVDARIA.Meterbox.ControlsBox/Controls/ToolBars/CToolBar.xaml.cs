/*
 * ToolBar subclass whose constructor only loads its paired XAML markup; it adds no members.
 */
using System.Windows;
using System.Windows.Controls;

namespace EVDARIA.Meterbox.ControlsBox.Controls.ToolBars
{
    /// <summary>
    /// CToolBar.xaml 的交互逻辑
    /// </summary>
    public partial class CToolBar : ToolBar
    {
        public CToolBar()
        {
            InitializeComponent();
        }
    }
}
