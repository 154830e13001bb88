/*
 * Only hosts the calibrated geoid fields that InitializeComponent lays out.
 */
using System.Windows.Forms;

namespace CoordinateSystemManager
{
    public partial class CalibratedGeoidParametersPage : UserControl
    {
        public CalibratedGeoidParametersPage()
        {
            InitializeComponent();
        }
    }
}
