/*
 * UserControl whose content comes from its paired XAML, loaded in the constructor; the code-behind
 * adds no members or animation logic.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace EVDARIA.Meterbox.ControlsBox.Controls.Cprogress
{
    /// <summary>
    /// CProgressRound.xaml 的交互逻辑
    /// </summary>
    public partial class CProgressRound : UserControl
    {
        public CProgressRound()
        {
            InitializeComponent();
        }
    }
}
