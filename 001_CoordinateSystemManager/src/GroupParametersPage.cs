/*
 * A bordered, scrolling page with name and export-name text boxes.
 */
using System.Windows.Forms;

namespace CoordinateSystemManager
{
    public partial class GroupParametersPage : UserControl
    {
        public GroupParametersPage()
        {
            InitializeComponent();
        }
    }
}
