/*
 * A user control with a use checkbox plus origin, constant and slope fields, laid out by
 * InitializeComponent.
 */
using System.Windows.Forms;

namespace CoordinateSystemManager
{
    public partial class SiteVerticalAdjustmentPage : UserControl
    {
        public SiteVerticalAdjustmentPage()
        {
            InitializeComponent();
        }
    }
}
