/*
 * Lays out geoid method, model, read-only grid file and separation inputs.
 */
using System.Windows.Forms;

namespace CoordinateSystemManager
{
    public partial class SiteGeoidPage : UserControl
    {
        public SiteGeoidPage()
        {
            InitializeComponent();
        }
    }
}
