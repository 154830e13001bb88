/*
 * Only hosts the Molodensky direction and translation inputs from InitializeComponent.
 */
using System.Windows.Forms;

namespace CoordinateSystemManager
{
    public partial class DatumMolodenskyPage : UserControl
    {
        public DatumMolodenskyPage()
        {
            InitializeComponent();
        }
    }
}
