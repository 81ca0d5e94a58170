/*
 * UserControl that highlights one Label inside stackPanel1 according to a code written to
 * BackgroundLocation. The setter maps that code to a zero-based child index, paints the matching
 * Label CornflowerBlue and sets every other child to Transparent.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace EVDARIA.Meterbox.ControlsBox.Controls.Graph
{
    /// <summary>
    /// LocationKey.xaml 的交互逻辑
    /// </summary>
    public partial class LocationKey : UserControl
    {
        /// <summary>
        /// After a non-negative set this holds the mapped child index rather than the raw code
        /// passed in, so the getter returns the index.
        /// </summary>
        private int item_location=0;
      
        public LocationKey()
        {
            InitializeComponent();
         
        }

        public int BackgroundLocation
        {
            set 
            {
                item_location = value;
                // A negative value is stored as given and leaves every Label's background
                // unchanged.
                if (item_location > -1)
                {                  
                    // 49 maps to 1, 50 and 55 map to 0, and any other code n maps to n - 49, so 51
                    // gives 2; a result outside 0 to Count - 1 leaves every Label transparent.
                    if (49 == item_location)
                    {
                        item_location = item_location - 48;
                    }
                    else if (55 == item_location||50==item_location)
                    {
                        item_location = item_location - 50;
                    }else
                        item_location = item_location - 49;

                        for (int i = 0; i < stackPanel1.Children.Count; i++)
                        {
                            // The as cast yields null for a child that is not a Label, so every
                            // child must be a Label for the background assignment to succeed.
                            Label label = stackPanel1.Children[i] as Label;
                            if (i == item_location)
                            {
                                label.Background = Brushes.CornflowerBlue;
                            }
                            else {
                                label.Background = Brushes.Transparent;
                            }
                        }                    
                }
            }
            get { return item_location; }     
        }
    }
}
