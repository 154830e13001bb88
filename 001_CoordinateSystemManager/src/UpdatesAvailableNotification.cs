using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace CoordinateSystemManager
{
    /// <summary>
    /// Holds the tray host for update notices; Start must run before the host exists, and Dispose
    /// can be called more than once.
    /// </summary>
    class UpdatesAvailableNotification : IDisposable
    {
        string m_ApplicationName;
        Version m_AppVersion;
        string m_ApplicationDescription;
        int m_ProductType;

        UpdatesAvailableNotifyIcon m_notifyHost;

        public UpdatesAvailableNotification(string applicationName, string applicationDescription, Version applicationVersion, int productType)
        {
            m_ApplicationName = applicationName;
            m_ApplicationDescription = applicationDescription;
            m_AppVersion =  applicationVersion;
            m_ProductType = productType;
        }

        public void Start()
        {
            // Create the notify host
            m_notifyHost = new UpdatesAvailableNotifyIcon();

            // Provide the appname to show in the notifications
            m_notifyHost.SetApplicationText(m_ApplicationName);

            // Listen for a request to view new updates
            m_notifyHost.ConfigureUpdatesAvailable += new EventHandler(m_notifyHost_ConfigureUpdatesAvailable);

            // Don't show the notification until there is something to show. This sets a visible flag
            // on the control.
            m_notifyHost.Visible = false;

            // Create the control. The control was created above but we still need to create the windows
            // handle.
            m_notifyHost.CreateControl();

        }

        private void m_notifyHost_ConfigureUpdatesAvailable(object sender, EventArgs e)
        {
            //Show updates configure dialog
            string cultureName = Thread.CurrentThread.CurrentCulture.Name;
            string cultureUIName = Thread.CurrentThread.CurrentUICulture.Name;
            Version Ver = new Version(m_AppVersion.Major, m_AppVersion.Minor, m_ProductType, 0);
            // IntPtr.Size is 8 only in a 64-bit process.
            if (IntPtr.Size == 8)
            {
                Ver = new Version(m_AppVersion.Major, m_AppVersion.Minor, m_ProductType, 64);
            }
            string updateProcessName = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "Brimeto.CheckForUpdates.exe");
            // Every argument is quoted so names containing spaces stay as single arguments.
            string argument = string.Format("\"{0}\" \"{1}\" \"{2}\" \"{3}\"", m_ApplicationName, Ver.ToString(), cultureName, cultureUIName);
            try
            {
                // Any failure to start the checker, such as a missing executable, is swallowed.
                Process.Start(updateProcessName, argument);
            }
            catch (Exception )
            {
            }

            //Dispose update dialog
            if (m_notifyHost != null)
            {
                // The tray host is released after the first request, so a later notice needs Start
                // to be called again.
                m_notifyHost.Dispose();
                m_notifyHost = null;
            }
        }

        public void Dispose()
        {
            //Dispose update dialog
            if (m_notifyHost != null)
            {
                m_notifyHost.Dispose();
                m_notifyHost = null;
            }
        }
    }
}
