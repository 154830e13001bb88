/*
 * User control laying out projection parameter fields, all created and placed by
 * InitializeComponent during construction.
 */
using System.Windows.Forms;

namespace CoordinateSystemManager
{
    public partial class ZoneProjectionPage : UserControl
    {
        public ZoneProjectionPage()
        {
            InitializeComponent();
        }
    }
}
