/*
 * A user control holding name, export name, zone group and zone fields, laid out by
 * InitializeComponent.
 */
using System.Windows.Forms;

namespace CoordinateSystemManager
{
    public partial class SiteParametersPage : UserControl
    {
        public SiteParametersPage()
        {
            InitializeComponent();
        }
    }
}
