/*
 * StatusBar subclass whose items and styling come from its paired XAML, which the constructor
 * loads; it adds no members.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace EVDARIA.Meterbox.ControlsBox.Controls.StatusBars
{
    /// <summary>
    /// CStatusBar.xaml 的交互逻辑
    /// </summary>
    public partial class CStatusBar : StatusBar
    {
        public CStatusBar()
        {
            InitializeComponent();
        }
    }
}
