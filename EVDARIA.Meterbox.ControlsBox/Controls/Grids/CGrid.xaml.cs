/*
 * Grid subclass whose constructor only loads its paired XAML markup; it adds no members.
 */
using System.Windows;
using System.Windows.Controls;

namespace EVDARIA.Meterbox.ControlsBox.Controls.Grids
{
    /// <summary>
    /// CGrid.xaml 的交互逻辑
    /// </summary>
    public partial class CGrid : Grid
    {
        public CGrid()
        {
            InitializeComponent();
        }
    }
}
