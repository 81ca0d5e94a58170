/*
 * Overlay message control meant to sit inside a Grid rather than a separate window. Its buttons
 * route to CButton_Click, where the OK, Close and Cancel tags all remove the control from its
 * parent Grid in the same way, so the host cannot tell which button was pressed. The mouse-down
 * handler takes no action.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;

namespace EVDARIA.Meterbox.ControlsBox.Controls.MessageBoxs
{
    /// <summary>
    /// ShowDialogMessageBox.xaml 的交互逻辑
    /// </summary>
    public partial class ShowDialogMessageBox : UserControl
    {
        public ShowDialogMessageBox()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// 按钮的点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CButton_Click(object sender, RoutedEventArgs e)
        {
            Button item = sender as Button;
            // Each wired button needs a Tag; a null Tag makes ToString throw. Tags other than the
            // three listed fall through and leave the control open.
            switch (item.Tag.ToString())
            {
                case "OK":
                    Grid parent;
                    // Relies on the direct parent being a Grid; any other parent makes the cast
                    // null and the Remove call throws NullReferenceException.
                    parent = this.Parent as Grid;
                    parent.Children.Remove(this);
                    break;
                case "Close":
                    parent = this.Parent as Grid;
                    parent.Children.Remove(this);
                    break;
                case "Cancel":
                    parent = this.Parent as Grid;
                    parent.Children.Remove(this);
                    break;
            }
        }

        /// <summary>
        /// 窗口的按下鼠标
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UserControl_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (e.LeftButton == MouseButtonState.Pressed)
            {

            }
        }
    }
}
