/*
 * Message window whose constructor picks a layout from buttonNumber: 1 shows only OK and starts a
 * five-second auto-close, 2 shows yes and cancel. Yes closes with DialogResult true, while cancel
 * and the title close button close with false. The auto-close thread reuses the yes handler, which
 * marshals onto the UI thread through Dispatcher.BeginInvoke. Callers fill in the title and text
 * through WindowHeader and MainContext.
 */
using System;
using System.Windows;
using System.Threading;

namespace EVDARIA.Meterbox.ControlsBox.Controls.Windows
{
    /// <summary>
    /// WindowMessageBox.xaml 的交互逻辑
    /// </summary>
    public partial class WindowMessageBox : Window
    {
        public WindowMessageBox(int buttonNumber)
        {
            this.InitializeComponent();
            // Any other value keeps the button visibility set in the XAML and starts no timer.
            if (1 == buttonNumber)
            {
                //单按钮
                this.cButton_cancel.Visibility = System.Windows.Visibility.Hidden;
                this.cButton_yes.Visibility = System.Windows.Visibility.Hidden;
                this.cButton_OK.Visibility = System.Windows.Visibility.Visible;
                // The thread is marked background so a pending auto-close does not keep the
                // process alive at exit.
                Thread thread = new Thread(new ThreadStart(windowAutoClose));
                thread.IsBackground = true;
                thread.Start();
            }
            else if (2 == buttonNumber)
            {
                //双按钮
                this.cButton_cancel.Visibility = System.Windows.Visibility.Visible;
                this.cButton_yes.Visibility = System.Windows.Visibility.Visible;
                this.cButton_OK.Visibility = System.Windows.Visibility.Hidden;
            }
        }

        /// <summary>
        /// 单按钮时，过一段时间，消息框自动消失
        /// </summary>
        private void windowAutoClose()
        {
            // Blocks only this worker thread for 5000 ms; if the user closed the window first, the
            // later yes call still runs and any exception it raises is caught there.
            Thread.Sleep(5000);
            // Passing null sender and args works because the yes handler ignores both.
            this.cButton_yes_Click(null, null);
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
        /// 内容显示
        /// </summary>
        public object MainContext
        {
            get { return this.label_context.Text; }
            // value.ToString throws on null, so MainContext cannot be set to null.
            set { this.label_context.Text = value.ToString(); }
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
            this.DialogResult = false;
            this.Close();
        }

        /// <summary>
        /// 取消按钮 -- 点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cButton_cancel_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
            this.Close();
        }

        /// <summary>
        /// 确定按钮 -- 点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cButton_yes_Click(object sender, RoutedEventArgs e)
        {
            // BeginInvoke queues the work on the UI thread, which is required when windowAutoClose
            // calls this from its worker thread, because WPF objects can only be touched on their
            // owning thread; the call returns before the window has closed.
            this.Dispatcher.BeginInvoke(
                new Action(() =>
                {
                    try
                    {
                        // Setting DialogResult throws InvalidOperationException unless the window
                        // was shown with ShowDialog; in that case Close is skipped and the catch
                        // prints the error to the console.
                        this.DialogResult = true;
                        this.Close();
                    }
                    catch (Exception e1)
                    {
                        Console.WriteLine("error:" + e1.ToString());
                    }
                })
            );
        }
    }
}
