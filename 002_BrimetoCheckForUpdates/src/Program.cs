/*
 * Entry point for the update checker. It allows one running instance through a named mutex, and a
 * second instance only broadcasts a registered window message so the first can bring itself
 * forward. Positional command-line arguments set the application name, version, language, culture,
 * silent mode and extra installers. These set the thread cultures and are passed to
 * CheckForUpdatesForm, which runs as the main window. Afterward, when updates were available, the
 * process exits with code 1. It may also write a version file to the temp folder.
 */
#region Using directives

using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;

#endregion

namespace Brimeto.CheckForUpdates
{
  static class Program
  {
    /// <summary>
    /// Created with initial ownership when the static class initialises. Only the first process
    /// actually gets ownership, which the zero-timeout WaitOne in Main then confirms.
    /// </summary>
    private static Mutex mutex = new Mutex(true, "{07266130-6047-40F2-9398-B83DD1F32349}");
    /// <summary>
    /// RegisterWindowMessage returns the same id in every process for the same string, which lets
    /// the broadcast from a second instance be recognised by the first.
    /// </summary>
    public static int WM_SHOWME = NativeMethods.RegisterWindowMessage("WM_BRIMETOUPDATE_SHOWME");

    /// <summary>
    /// The main entry point for the application.
    /// </summary>
    [STAThread]
    static int Main()
    {
      int iExitCode = 0;

      // A zero timeout makes this a non-blocking test; a second instance goes straight to the
      // broadcast branch.
      if (mutex.WaitOne(TimeSpan.Zero, true))
      {
        Application.EnableVisualStyles();
        Application.SetCompatibleTextRenderingDefault(false);

        string transframeAppName = "Brimeto Business Center";
        string transframeAppVersion = "2.80.0";

        //Default language & culture info

        string transframeAppLanguage = "en-US";
        string transframeAppCulture = "en-US";

        bool transframeAppSilentInstall = false;
        string extraInstallers = string.Empty;

        // Element 0 is the executable path, so user arguments start at index 1; each missing
        // trailing argument keeps its default.
        string[] args = Environment.GetCommandLineArgs();

        if (args.Length > 1)
        {
          transframeAppName = args[1];
        }

        if (args.Length > 2)
        {
          transframeAppVersion = args[2];
        }
        if (args.Length > 3)
        {
          transframeAppLanguage = args[3];
        }

        if (args.Length > 4)
        {
          transframeAppCulture = args[4];
        }

        // Argument 5 is either the word "silent", matched case-insensitively, or the
        // extra-installers list. When argument 6 is present it sets extra installers, overriding
        // any value taken from argument 5.
        if (args.Length > 5)
        {
          if (args[5].Equals("silent", StringComparison.InvariantCultureIgnoreCase))
          {
            transframeAppSilentInstall = true;
          }
          else
          {
            extraInstallers = args[5];
          }
        }

        if (args.Length > 6)
        {
          extraInstallers = args[6];
        }

        // An unknown culture name here throws CultureNotFoundException before the form is built.
        System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo(transframeAppLanguage);
        System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(transframeAppCulture);

        CheckForUpdatesForm cu = new CheckForUpdatesForm(transframeAppName,
                                                         transframeAppVersion,
                                                         transframeAppLanguage,
                                                         transframeAppCulture,
                                                         transframeAppSilentInstall,
                                                         extraInstallers);
        // The form may dispose itself during construction, in which case no message loop is
        // started.
        if (!cu.IsDisposed)
        {
          Application.Run(cu);
        }

        mutex.ReleaseMutex();

        if (cu.UpdatesAvailable)
        {
          // The version file is written only when extra installers mention eCognition and the form
          // reported a version for it.
          if (!string.IsNullOrEmpty(extraInstallers) && extraInstallers.Contains("eCognition"))
          {
            if (!string.IsNullOrEmpty(cu.eCognitionUpdateVersion))
            {
              System.IO.Path.GetTempPath();
              string tempPath = System.IO.Path.GetTempPath() + @"CheckForUpdatesVersion.txt";
              StreamWriter fileStream = File.CreateText(tempPath);
              fileStream.WriteLine(cu.eCognitionUpdateVersion + Environment.NewLine);
              fileStream.Close();
            }
          }

          // The exit code is 0 when no updates were available, when another instance was already
          // running, or when the form was disposed before running.
          iExitCode = 1; // signal that software was installed or removed which means the host application should do a restart
        }
      }
      else
      {
        // send our Win32 message to make the currently running instance
        // jump on top of all the other windows
        NativeMethods.PostMessage(
             (IntPtr)NativeMethods.HWND_BROADCAST,
             WM_SHOWME,
             IntPtr.Zero,
             IntPtr.Zero);
        NativeMethods.PostMessage(
          (IntPtr)NativeMethods.HWND_BROADCAST,
          WM_SHOWME,
          IntPtr.Zero,
          IntPtr.Zero);
      }
      return iExitCode;
    }
  }

  class NativeMethods
  {
    /// <summary>
    /// Posting to this handle value delivers the message to all top-level windows.
    /// </summary>
    public const int HWND_BROADCAST = 0xffff;
    [System.Runtime.InteropServices.DllImport("user32")]
    public static extern bool PostMessage(IntPtr hwnd, int msg, IntPtr wparam, IntPtr lparam);
    [System.Runtime.InteropServices.DllImport("user32")]
    public static extern int RegisterWindowMessage(string message);
  }

}
