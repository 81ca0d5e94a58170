using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace EVDARIA.Meterbox.ControlsBox.Controls.Windows
{
    /// <summary>
    /// CWindow.xaml 的交互逻辑
    /// </summary>
    public partial class CWindow : Window
    {
        //构造函数
        public CWindow()
        {
            // InitializeComponent loads CWindow.xaml and creates label1, so WindowHeader must not
            // be used before it runs.
            InitializeComponent();
        }

        /// <summary>
        /// 窗口标题
        /// </summary>
        public object WindowHeader
        {
            // The title is stored directly in label1, so any content type a Label accepts can be
            // used.
            get { return label1.Content; }
            set { label1.Content = value; }
        }


        /// <summary>
        /// 移动窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Window_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // DragMove throws unless the left button is down, so other buttons are ignored here.
            if (e.LeftButton == MouseButtonState.Pressed)
                DragMove();
        }

        /// <summary>
        /// 关闭窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mCloseButton1_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

    }
}
