using System.Drawing;
using System.ServiceModel.Description;
using System.Threading;
using System.Windows.Forms;

namespace Brimeto.CheckForUpdates
{
  //
  // Summary:
  //     Provide methods to show help files in this library by using index topic id
  public static class VceHelp
  {
    //
    // Summary:
    //     Implements the executable command to be executed through a command line
    //
    // Parameters:
    //   commandLine:
    //     The command line to execute.
    //
    //   showInRecentCommands:
    //     Whether to show the command in the recent commands list.
    public delegate void ExecuteCmdLine(string commandLine, bool showInRecentCommands);

    //
    // Summary:
    //     Show the HTML help file of a topic. A thread of the viewer will be started
    //     to show the help file. VceHelp.HelpDirectory, the directory where the help
    //     files are located, and VceHelp.IndexTopicID, the ID of an index topic, should
    //     be set at first. VceHelp.LocalLinkPrefix should be set if any topic contains
    //     links. VceHelp.CloseViewer() must be called to close the viewer properly,
    //     otherwise the thread will not end and the application would not be able to exit.
    //
    // Parameters:
    //   topicId:
    //     ID of the topic to show its HTML help file.
    public static void ShowHelp(string topicId)
    {
      // The viewer is created lazily on its own STA thread; this call blocks until that thread has
      // built the window and reported Ready, polling every 100 ms.
      if (viewerWindow == null)
      {
        StartViewer();
        while (viewerWindow == null)
        {
          Thread.Sleep(100);
        }
        // Ready is polled separately because the window reference is assigned before the form has
        // finished loading.
        while (viewerWindow.Ready == false)
        {
          Thread.Sleep(100);
        }
      }

      // With no help directory there is nothing to show, so the viewer stays hidden; it is still
      // started so that CloseViewer has a thread to end.
      if (string.IsNullOrEmpty(HelpDirectory))
      {
        viewerWindow.BeginInvoke(new MethodInvoker(viewerWindow.Hide));
        return;
      }

      viewerWindow.ShowTopic(topicId);
    }

    static Thread viewerThread;

    private static void StartViewer()
    {
      ThreadStart threadDelegate = new ThreadStart(viewerThread_DoWork);
      viewerThread = new Thread(threadDelegate)
      {
        Name = "HelpViewerThread"
      };
      // Windows Forms and the HTML help window need a single-threaded apartment, and the state has
      // to be set before Start.
      viewerThread.SetApartmentState(ApartmentState.STA);
      viewerThread.Start();
    }

    static HelpWindow viewerWindow = null;
    /// <summary>
    /// Runs the help window's message loop until the thread is aborted by CloseViewer.
    /// </summary>
    private static void viewerThread_DoWork()
    {
      try
      {
        viewerWindow = new HelpWindow(HelpDirectory, IndexTopicID, LocalLinkPrefix, CmdProcessorCallback);
        viewerWindow.Icon = HelpWindowIcon;
        viewerWindow.Text = HelpWindowTittle;
        Application.Run(viewerWindow);
      }
      catch (ThreadAbortException)
      {
        // On abort the window position is saved and the form is closed from its own thread, and
        // the reference is cleared so the next ShowHelp starts a fresh viewer.
        viewerWindow.SaveLocation();
        viewerWindow.Close();
        viewerWindow = null;

      }
    }

    //
    // Summary:
    //     Close the viewer properly by aborting the viewer thread. This method<b>must</b>be
    //     called to avoid the application unable to exit.
    public static void CloseViewer()
    {
      // Aborting the viewer thread ends its message loop; without this the foreground thread keeps
      // the process alive. Waiting for it lets its abort handler clear the window before the next
      // ShowHelp.
      if (viewerThread != null)
      {
        viewerThread.Abort();
        viewerThread.Join();
        viewerThread = null;
      }
    }

    //
    // Summary:
    //     Get or set the directory where the help files are located.
    public static string HelpDirectory { get; set; }

    //
    // Summary:
    //     Get or set the ID of an index topic to connect all help files together.
    public static string IndexTopicID { get; set; }

    //
    // Summary:
    //     Get or set the prefix to the URL which specifies where the HTML help files
    //     are stored in the server. Set this property if any topic contains links.
    public static string LocalLinkPrefix { get; set; }

    //
    // Summary:
    //     Get or set the icon of the HTML help window and the taskbar.
    public static Icon HelpWindowIcon { get; set; }

    //
    // Summary:
    //     Get or set the tittle of the HTML help window
    public static string HelpWindowTittle { get; set; }

    //
    // Summary:
    //     Get or set the callback of executing a command line.
    public static ExecuteCmdLine CmdProcessorCallback { get; set; }
  }
}
