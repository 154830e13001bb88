/*
 * Page with a use checkbox, direction radios, three translations, three rotations and a scale
 * factor.
 */
using System.Windows.Forms;

namespace CoordinateSystemManager
{
    public partial class DatumSevenParametersPage : UserControl
    {
        public DatumSevenParametersPage()
        {
            InitializeComponent();
        }
    }
}
