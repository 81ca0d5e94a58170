/*
 * ScrollViewer subclass whose code-behind only loads its XAML markup, where its scrolling look is
 * defined.
 */
using System.Windows;
using System.Windows.Controls;

namespace EVDARIA.Meterbox.ControlsBox.Controls.CScrollViews
{
    /// <summary>
    /// CScrollView.xaml 的交互逻辑
    /// </summary>
    public partial class CScrollView : ScrollViewer
    {
        public CScrollView()
        {
            this.InitializeComponent();
        }
    }
}
