using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace CoordinateSystemManager
{
    /// <summary>
    /// Hidden host of the tray icon that tells of available updates. Once its handle exists it runs the
    /// update checker in silent mode in the background; when the checker exits with 1 (updates available)
    /// the icon is shown with a balloon, and a click on either raises ConfigureUpdatesAvailable.
    /// </summary>
    class UpdatesAvailableNotifyIcon : Control
    {
        /// <summary>
        /// The build number of the version passed to the checker, which maps it to this program.
        /// </summary>
        const int ProductType = 5;

        NotifyIcon m_notifyIcon;
        string m_ApplicationText;
        Process m_checker;

        public event EventHandler ConfigureUpdatesAvailable;

        public UpdatesAvailableNotifyIcon()
        {
            m_notifyIcon = new NotifyIcon();
            m_notifyIcon.Icon = Properties.Resources.ApplicationIcon;
            m_notifyIcon.Click += new EventHandler(OnConfigureUpdatesAvailable);
            m_notifyIcon.BalloonTipClicked += new EventHandler(OnConfigureUpdatesAvailable);
        }

        public void SetApplicationText(string applicationText)
        {
            m_ApplicationText = applicationText;
            m_notifyIcon.Text = applicationText;
        }

        /// <summary>
        /// Shows or hides the tray icon; the host control itself stays "visible" so that CreateControl
        /// creates its handle.
        /// </summary>
        public new bool Visible
        {
            get { return m_notifyIcon.Visible; }
            set { m_notifyIcon.Visible = value; }
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);

            Version appVersion = typeof(UpdatesAvailableNotifyIcon).Assembly.GetName().Version;
            Version ver = new Version(appVersion.Major, appVersion.Minor, ProductType, IntPtr.Size == 8 ? 64 : 0);
            string arguments = string.Format("\"{0}\" \"{1}\" \"{2}\" \"{3}\" silent", m_ApplicationText, ver,
                Thread.CurrentThread.CurrentCulture.Name, Thread.CurrentThread.CurrentUICulture.Name);
            try
            {
                m_checker = new Process();
                // The checker lies beside this program.
                m_checker.StartInfo = new ProcessStartInfo(Path.Combine(Path.GetDirectoryName(typeof(UpdatesAvailableNotifyIcon).Assembly.Location), "Brimeto.CheckForUpdates.exe"), arguments);
                m_checker.StartInfo.UseShellExecute = false;
                m_checker.EnableRaisingEvents = true;
                m_checker.Exited += new EventHandler(m_checker_Exited);
                m_checker.Start();
            }
            catch (Exception ex)
            {
                // Without the checker there is nothing to tell.
                Trace.WriteLine(ex.Message, "Updates");
            }
        }

        private void m_checker_Exited(object sender, EventArgs e)
        {
            if (((Process)sender).ExitCode == 1 && IsHandleCreated && !IsDisposed)
            {
                BeginInvoke(new MethodInvoker(ShowUpdatesAvailable));
            }
        }

        private void ShowUpdatesAvailable()
        {
            m_notifyIcon.Visible = true;
            m_notifyIcon.BalloonTipTitle = m_ApplicationText;
            m_notifyIcon.BalloonTipText = "Updates are available. Click here to see them.";
            m_notifyIcon.ShowBalloonTip(30000);
        }

        private void OnConfigureUpdatesAvailable(object sender, EventArgs e)
        {
            if (ConfigureUpdatesAvailable != null)
            {
                ConfigureUpdatesAvailable(this, e);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                m_notifyIcon.Visible = false;
                m_notifyIcon.Dispose();
                if (m_checker != null)
                {
                    m_checker.Exited -= new EventHandler(m_checker_Exited);
                    m_checker.Dispose();
                    m_checker = null;
                }
            }
            base.Dispose(disposing);
        }
    }
}
