/*
 * Lays out a toggle plus origin, rotation, translation and scale inputs.
 */
using System.Windows.Forms;

namespace CoordinateSystemManager
{
    public partial class SiteHorizontalAdjustmentPage : UserControl
    {
        public SiteHorizontalAdjustmentPage()
        {
            InitializeComponent();
        }
    }
}
