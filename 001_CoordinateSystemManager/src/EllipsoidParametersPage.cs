/*
 * Ellipsoid page with name, export name, both axes, inverse flattening, eccentricity and metadata
 * fields.
 */
using System.Windows.Forms;

namespace CoordinateSystemManager
{
    public partial class EllipsoidParametersPage : UserControl
    {
        public EllipsoidParametersPage()
        {
            InitializeComponent();
        }
    }
}
