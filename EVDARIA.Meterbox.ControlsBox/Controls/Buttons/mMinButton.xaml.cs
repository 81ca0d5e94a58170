/*
 * Control for a minimize action that derives from UserControl, not Button, so it has no Click
 * event; its constructor only loads XAML.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace EVDARIA.Meterbox.ControlsBox.Controls.Buttons
{
    /// <summary>
    /// mMinButton.xaml 的交互逻辑
    /// </summary>
    public partial class mMinButton : UserControl
    {
        public mMinButton()
        {
            this.InitializeComponent();
        }
    }
}
