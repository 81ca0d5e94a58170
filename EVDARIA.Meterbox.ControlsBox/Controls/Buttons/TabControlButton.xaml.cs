/*
 * UserControl that shows a text label and keeps a pressed flag. CText and TextColor pass straight
 * through to the inner label1, so reads and writes act on that label's Content and Foreground.
 * IsDownClick only stores a boolean, and setting it does not change the label.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Controls.Primitives;

namespace EVDARIA.Meterbox.ControlsBox.Controls.Buttons
{
    /// <summary>
    /// TabControlButton.xaml 的交互逻辑
    /// </summary>
    public partial class TabControlButton : UserControl
    {
        /// <summary>
        /// Backing field for IsDownClick; starts false for each new instance.
        /// </summary>
        private bool isDownClick = false;

        public TabControlButton()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// 字符串的值
        /// </summary>
        public string CText
        {
            // Content.ToString throws NullReferenceException when the label's content is null, so
            // CText can only be read once some text is present.
            get { return this.label1.Content.ToString(); }
            set { this.label1.Content = value; }
        }

        /// <summary>
        /// 是否被按下
        /// </summary>
        public bool IsDownClick
        {
            // Plain stored flag; callers decide when it is true, and nothing here resets it.
            get { return this.isDownClick; }
            set { this.isDownClick = value; }
        }

        /// <summary>
        /// 文本颜色
        /// </summary>
        public System.Windows.Media.Brush TextColor
        {
            get
            {
                return this.label1.Foreground;
            }
            set
            {
                this.label1.Foreground = value;
            }
        }
    }
}
