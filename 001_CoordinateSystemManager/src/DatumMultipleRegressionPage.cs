/*
 * Only hosts the regression file picker and metadata control from InitializeComponent.
 */
using System.Windows.Forms;

namespace CoordinateSystemManager
{
    public partial class DatumMultipleRegressionPage : UserControl
    {
        public DatumMultipleRegressionPage()
        {
            InitializeComponent();
        }
    }
}
