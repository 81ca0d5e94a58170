/*
 * Button subclass that loads its paired XAML markup; its mouse down and mouse up overrides only
 * forward to the base Button, so press and click handling stay the standard ones.
 */
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;

namespace EVDARIA.Meterbox.ControlsBox.Controls.Buttons.Groups
{
    /// <summary>
    /// StartButton.xaml 的交互逻辑
    /// </summary>
    public partial class StartButton : Button
    {
        public StartButton()
        {
            InitializeComponent();
        }

        protected override void OnMouseDown(MouseButtonEventArgs e)
        {
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseButtonEventArgs e)
        {
            base.OnMouseUp(e);
        }
    }
}
