/*
 * Page showing a single label stating this transformation has nothing to edit.
 */
using System.Windows.Forms;

namespace CoordinateSystemManager
{
    public partial class DatumTimeDependentPage : UserControl
    {
        public DatumTimeDependentPage()
        {
            InitializeComponent();
        }
    }
}
