/*
 * MenuItem subclass whose code-behind only loads its XAML markup through InitializeComponent in
 * the constructor.
 */
using System.Windows;
using System.Windows.Controls;

namespace EVDARIA.Meterbox.ControlsBox.Controls.MenuItems
{
    /// <summary>
    /// CMenuItem.xaml 的交互逻辑
    /// </summary>
    public partial class CMenuItem : MenuItem
    {
        public CMenuItem()
        {
            this.InitializeComponent();
        }
    }
}
