/*
 * A user control whose constructor only runs InitializeComponent to build its controls.
 */
using System.Windows.Forms;

namespace CoordinateSystemManager
{
    public partial class SiteLocationPage : UserControl
    {
        public SiteLocationPage()
        {
            InitializeComponent();
        }
    }
}
