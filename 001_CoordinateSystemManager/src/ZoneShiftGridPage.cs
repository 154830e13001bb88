/*
 * User control with one labelled drop-down list for choosing a shift grid file, built at
 * construction.
 */
using System.Windows.Forms;

namespace CoordinateSystemManager
{
    public partial class ZoneShiftGridPage : UserControl
    {
        public ZoneShiftGridPage()
        {
            InitializeComponent();
        }
    }
}
