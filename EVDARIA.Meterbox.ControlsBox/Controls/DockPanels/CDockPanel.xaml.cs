/*
 * DockPanel subclass whose constructor only loads its paired XAML markup; the class defines no
 * behavior of its own.
 */
using System.Windows;
using System.Windows.Controls;

namespace EVDARIA.Meterbox.ControlsBox.Controls.DockPanels
{
    /// <summary>
    /// CDockPanel.xaml 的交互逻辑
    /// </summary>
    public partial class CDockPanel : DockPanel
    {
        public CDockPanel()
        {
            InitializeComponent();
        }
    }
}
