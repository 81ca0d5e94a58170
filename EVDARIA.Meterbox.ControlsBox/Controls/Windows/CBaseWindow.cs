/*
 * Window base class built entirely in code: a borderless, transparent window placed at the
 * screen's top-left and capped to the work area height. Its content is a transparent Grid holding
 * a blue Border with corner radius 10. A left-button press that reaches OnMouseDown drags the
 * window, while the preview and move overrides only call the base.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace EVDARIA.Meterbox.ControlsBox.Controls.Windows
{
    public class CBaseWindow : Window
    {
        private Grid fGrid = new Grid();
        private Border fBroder = new Border();

        public CBaseWindow()
        {
            this.Left = 0;
            this.Top = 0;
            // The work area excludes the taskbar, so this keeps the window from growing beneath
            // it.
            this.MaxHeight = SystemParameters.WorkArea.Height;
            windowsValueSetting();
        }

        protected override void OnPreviewMouseMove(MouseEventArgs e)
        {
            base.OnPreviewMouseMove(e);
        }
        protected override void OnPreviewMouseDown(MouseButtonEventArgs e)
        {
            base.OnPreviewMouseDown(e);
        }
        protected override void OnPreviewMouseUp(MouseButtonEventArgs e)
        {
            base.OnPreviewMouseUp(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
        }

        protected override void OnMouseDown(MouseButtonEventArgs e)
        {
            base.OnMouseDown(e);
            // DragMove is valid only while the left button is held, hence this check before
            // calling it.
            if (e.LeftButton == MouseButtonState.Pressed)
                this.DragMove();
        }

        private void windowsValueSetting()
        { 
            // AllowsTransparency may be true only with WindowStyle.None, and both must be set
            // before the window is shown, which is why this runs from the constructor.
            this.WindowStyle = WindowStyle.None;
            this.AllowsTransparency = true;
            this.Background = Brushes.Transparent;

            this.AddChild(fGrid);
            // Width and Height are read before any caller sets them, so they are NaN here and the
            // grid and border stay auto-sized.
            fGrid.Width = this.Width;
            fGrid.Height = this.Height;
            fGrid.Background = Brushes.Transparent;

            fGrid.Children.Add(fBroder);
            fBroder.Width=this.Width;
            fBroder.Height=this.Height;
            fBroder.Background=Brushes.Blue;
            fBroder.CornerRadius=new CornerRadius(10,10,10,10);

            fBroder.Child = new Grid();
        }
    }
}
