/*
 * UserControl whose layout comes from its paired XAML, loaded in the constructor; the code-behind
 * adds no members.
 */
using System.Windows;
using System.Windows.Controls;

namespace EVDARIA.Meterbox.ControlsBox.ControlsUser
{
    /// <summary>
    /// UserControl_DockA.xaml 的交互逻辑
    /// </summary>
    public partial class UserControl_DockA : UserControl
    {
        public UserControl_DockA()
        {
            InitializeComponent();
        }
    }
}
