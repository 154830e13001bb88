/*
 * Lays out a toggle plus XYZ translation, rotation and scale inputs.
 */
using System.Windows.Forms;

namespace CoordinateSystemManager
{
    public partial class SiteGlobalAdjsutmentPage : UserControl
    {
        public SiteGlobalAdjsutmentPage()
        {
            InitializeComponent();
        }
    }
}
