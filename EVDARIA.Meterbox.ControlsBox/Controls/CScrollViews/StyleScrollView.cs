/*
 * ScrollViewer subclass whose constructor calls initControls; that method sets no properties, so
 * the control keeps the ScrollViewer defaults.
 */
using System.Windows;
using System.Windows.Controls;

namespace EVDARIA.Meterbox.ControlsBox.Controls.CScrollViews
{
    public class StyleScrollView:ScrollViewer
    {
        public StyleScrollView() {
            initControls();
        }
        private void initControls()
        {
        }
    }
}
