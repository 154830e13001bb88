/*
 * Lays out a zone-datum toggle plus datum name and method lists.
 */
using System.Windows.Forms;

namespace CoordinateSystemManager
{
    public partial class SiteDatumPage : UserControl
    {
        public SiteDatumPage()
        {
            InitializeComponent();
        }
    }
}
