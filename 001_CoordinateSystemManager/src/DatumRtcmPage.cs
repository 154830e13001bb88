/*
 * Page with a use checkbox, an RTCM data-file dropdown and a metadata editor.
 */
using System.Windows.Forms;

namespace CoordinateSystemManager
{
    public partial class DatumRtcmPage : UserControl
    {
        public DatumRtcmPage()
        {
            InitializeComponent();
        }
    }
}
