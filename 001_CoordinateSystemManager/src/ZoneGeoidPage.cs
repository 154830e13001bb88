/*
 * A user control holding geoid method, model, read-only grid file and separation fields.
 */
using System.Windows.Forms;

namespace CoordinateSystemManager
{
    public partial class ZoneGeoidPage : UserControl
    {
        public ZoneGeoidPage()
        {
            InitializeComponent();
        }
    }
}
