/*
 * Border subclass with no logic of its own; its constructor only loads the markup defined in the
 * paired XAML file.
 */
using System.Windows;
using System.Windows.Controls;

namespace EVDARIA.Meterbox.ControlsBox.Controls.Borders
{
    /// <summary>
    /// RadiusBorder.xaml 的交互逻辑
    /// </summary>
    public partial class RadiusBorder : Border
    {
        public RadiusBorder()
        {
            InitializeComponent();
        }
    }
}
