/*
 * Window that hooks its native message loop once its window handle exists, printing every message
 * to the debug output and recording each distinct message code in a dictionary. It also exposes
 * its header label as WindowHeader, lets the user drag it with the left mouse button and closes on
 * its close button.
 */
using System;
using System.Windows;
using System.Windows.Interop;
using System.Diagnostics;
using System.Collections.Generic;

namespace EVDARIA.Meterbox.ControlsBox.Controls.Windows
{
    /// <summary>
    /// WindowAbout.xaml 的交互逻辑
    /// </summary>
    public partial class WindowAbout : Window
    {
        /// <summary>
        /// Keyed by message code with the code also as value, so it works as a set of codes seen;
        /// it only grows while the window lives.
        /// </summary>
        Dictionary<int, int> messages = new Dictionary<int, int>();
        public WindowAbout()
        {
            this.InitializeComponent();
            // The hook needs a native handle, which exists only once SourceInitialized fires;
            // attaching in the constructor would find no HwndSource yet.
            this.SourceInitialized += new EventHandler(WSInitialized);
        }

        private void WSInitialized(object sender, EventArgs e)
        {
            HwndSource source = PresentationSource.FromVisual(this) as HwndSource;
            source.AddHook(new HwndSourceHook(WndProc));
        }

        /// <summary>
        /// 窗体消息循环
        /// </summary>
        /// <param name="hwnd"></param>
        /// <param name="msg"></param>
        /// <param name="wParam"></param>
        /// <param name="lParam"></param>
        /// <param name="handled"></param>
        /// <returns></returns>
        private IntPtr WndProc(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam,
            ref bool handled)
        {
            #region 显示到监视项中
            // Runs for each message the window receives, so the debug output grows quickly while
            // the mouse moves over the window.
            Debug.Print(string.Format("窗体消息: {0}, wParam: {1} , lParam: {2}", msg.ToString(), wParam.ToString(), lParam.ToString()));
            // The ContainsKey check is needed because Dictionary.Add throws on a duplicate key.
            if (!messages.ContainsKey(msg))
                messages.Add(msg, msg);
            #endregion
            // Returning zero without setting handled lets WPF process every message as usual.
            return new IntPtr(0);
        }

        /// <summary>
        /// 标题显示
        /// </summary>
        public object WindowHeader
        {
            get { return this.label1.Content; }
            set { this.label1.Content = value; }
        }

        /// <summary>
        /// 标题栏 -- 鼠标按下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Window_MouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            if (e.LeftButton == System.Windows.Input.MouseButtonState.Pressed)
            {
                // DragMove throws InvalidOperationException unless the left button is down, which
                // is why the state is checked first.
                this.DragMove();
            }
        }

        /// <summary>
        /// 关闭按钮 -- 点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mCloseButton1_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        protected override void OnMouseEnter(System.Windows.Input.MouseEventArgs e)
        {
            base.OnMouseEnter(e);
        }
    }
}
