/*
 * Page subclass whose content, layout and styling come from its paired XAML, loaded by the
 * constructor; the code-behind has no other members.
 */
using System.Windows;
using System.Windows.Controls;
using EVDARIA.Meterbox.ControlsBox.Controls.StatusBars;
using System.Windows.Controls.Primitives;

namespace EVDARIA.Meterbox.ControlsBox.Controls.Pages
{
    /// <summary>
    /// CPage.xaml 的交互逻辑
    /// </summary>
    public partial class CPage : Page
    {
        public CPage()
        {
            InitializeComponent();
        }
    }
}
