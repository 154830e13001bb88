/*
 * Datum editing page whose internal controls hold name, ellipsoid, method and metadata.
 */
using System.Windows.Forms;

namespace CoordinateSystemManager
{
    public partial class DatumParametersPage : UserControl
    {
        public DatumParametersPage()
        {
            InitializeComponent();
        }
    }
}
