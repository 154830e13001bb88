/*
 * A user control holding name, export name, datum fields and a spanning metadata control.
 */
using System.Windows.Forms;

namespace CoordinateSystemManager
{
    public partial class ZoneParametersPage : UserControl
    {
        public ZoneParametersPage()
        {
            InitializeComponent();
        }
    }
}
