/*
 * A user control page whose constructor only builds its designer-laid-out controls.
 */
using System.Windows.Forms;

namespace CoordinateSystemManager
{
    public partial class GridGeoidParametersPage : UserControl
    {
        public GridGeoidParametersPage()
        {
            InitializeComponent();
        }
    }
}
