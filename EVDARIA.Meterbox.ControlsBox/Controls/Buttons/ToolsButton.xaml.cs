/*
 * Button subclass whose IsSelectStyle property switches the text between a larger and a normal
 * size when it is set.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;

namespace EVDARIA.Meterbox.ControlsBox.Controls.Buttons
{
    /// <summary>
    /// ToolsButton.xaml 的交互逻辑
    /// </summary>
    public partial class ToolsButton : Button
    {
        public ToolsButton()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Backing field for IsSelectStyle; because it is public, writing it directly skips the
        /// font changes that the property setter applies.
        /// </summary>
        public bool isSelectStyle=false;
        public bool IsSelectStyle { 
            get { return isSelectStyle; }
            set { isSelectStyle = value;
            // True gives size 20 and false gives size 14; weight, color and style get the same
            // bold, black, normal values in both branches, so only the size differs.
            if (value)
            {
                this.FontSize = 20;
                this.FontWeight = FontWeights.Bold;
                this.Foreground = Brushes.Black;
                this.FontStyle = System.Windows.FontStyles.Normal;
            }
            else {
                this.FontSize = 14;
                this.FontWeight = FontWeights.Bold;
                this.Foreground = Brushes.Black;
                this.FontStyle = System.Windows.FontStyles.Normal;
            }
            }
        }
    }
}
