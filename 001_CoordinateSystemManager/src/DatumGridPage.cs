/*
 * Only hosts the datum grid file pickers and metadata control from InitializeComponent.
 */
using System.Windows.Forms;

namespace CoordinateSystemManager
{
    public partial class DatumGridPage : UserControl
    {
        public DatumGridPage()
        {
            InitializeComponent();
        }
    }
}
