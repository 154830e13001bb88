/*
 * Hosts a WebBrowser that shows local HTML help pages from one directory and turns clicks on
 * prefixed links into command lines for a callback. ShowTopic may be called from any thread; it
 * marshals to the UI thread and opens the index, or the index with the topic file as its fragment.
 * A user close hides the window, and each close stores its normal size and location through
 * OptionsManager for OnLoad to restore.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.ComponentModel;

namespace Brimeto.CheckForUpdates
{
	internal class HelpWindow : System.Windows.Forms.Form
	{
		private string helpDirectory;
		private string indexTopicID;
		private string localLinkPrefix;

		/// <summary>
		/// When null, every link navigates normally and no command is run.
		/// </summary>
		private VceHelp.ExecuteCmdLine cmdProcessorCallback = null;

		private ShowTopicHandler showTopicDelegate;

		public bool Ready { get; set;}

		private Size _normalSize;
		private Point _normalLocation;

		private IContainer components = null;
		private WebBrowser webBrowser;

		internal HelpWindow(string helpDirectory, string indexTopicID, string localLinkPrefix, VceHelp.ExecuteCmdLine cmdProcessorCallback) : base()
		{
			InitializeComponent();

			this.indexTopicID = indexTopicID;
			this.helpDirectory = helpDirectory;
			this.localLinkPrefix = localLinkPrefix;
			this.cmdProcessorCallback = cmdProcessorCallback;

			// Kept so that ShowTopic can re-post itself through BeginInvoke from a non-UI thread.
			this.showTopicDelegate = new ShowTopicHandler(this.ShowTopic);
		}

		public void ShowTopic(string topicID)
		{
			if (!string.IsNullOrEmpty(topicID))
			{
				if (this.InvokeRequired)
				{
					this.BeginInvoke(this.showTopicDelegate, new object[] { topicID });
					return;
				}

				this.Visible = true;
				this.Activate();
				if (string.Compare(topicID, this.indexTopicID, true, CultureInfo.InvariantCulture) == 0)
				{
					this.LoadIndex();
				}
				else
				{
					// With index ID contents and topic intro, this checks
					// <helpDirectory>\intro.htm and navigates to
					// <helpDirectory>\contents.htm#intro.htm. A missing topic file leaves the
					// window shown on its current page.
					topicID = Path.ChangeExtension(topicID, "htm");
					string fullName = Path.Combine(this.helpDirectory, topicID);
					if (File.Exists(fullName))
					{
						string indexName = Path.Combine(this.helpDirectory, this.indexTopicID);
						indexName = Path.ChangeExtension(indexName, "htm");
						indexName += "#";
						indexName += topicID;
						// Queued behind the index that OnLoad defers on the first showing, so the
						// topic is the page that stays.
						this.BeginInvoke(new MethodInvoker(delegate { this.webBrowser.Navigate(indexName); }));
					}
				}
			}
		}

		private void LoadIndex()
		{
			string filename = null;

			filename = Path.Combine(this.helpDirectory, this.indexTopicID);
			filename = Path.ChangeExtension(filename, "htm");

			if (File.Exists(filename))
			{
				this.webBrowser.Navigate(filename);
			}
		}

		private void IndependentZHelpWindow_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			this.Visible = false;
			// Raised from base.OnFormClosing after the override has run, so with an owner set this
			// cancels the close whatever the reason.
			if (this.Owner != null)
			{
				e.Cancel = true;
			}
		}

		private void webBrowser_Navigating(object sender, System.Windows.Forms.WebBrowserNavigatingEventArgs e)
		{
			string url = e.Url.ToString();

			if (this.cmdProcessorCallback == null)
			{
				return;
			}

			if (url.StartsWith(this.localLinkPrefix))
			{
				//process the command
				Uri uri = new Uri(url);
				// A URL with host open and query a=1&b=2 becomes the command line open a=1 b=2;
				// the parameters stay URI-escaped.
				StringBuilder cmdLine = new StringBuilder(uri.Host);
				string query = uri.GetComponents(UriComponents.Query, UriFormat.UriEscaped);
				foreach (string parameter in query.Split(new char[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
				{
					cmdLine.Append(' ');
					cmdLine.Append(parameter);
				}

				this.cmdProcessorCallback(cmdLine.ToString(), true);
				e.Cancel = true;
			}
		}

		private void webBrowser_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
		{
			if (e.KeyCode == Keys.F1 && !e.Alt && !e.Control && !e.Shift)
			{
				// F1 with no modifier opens this fixed topic through the same path as outside
				// callers.
				this.ShowTopic("1378");
			}
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			// Posted rather than called, so the index loads after the form has finished showing.
			this.BeginInvoke(new MethodInvoker(this.LoadIndex));

			// Defaults of 850 by 500 at the origin apply when no value has been stored.
			Size = (System.Drawing.Size)OptionsManager.GetObject("VceHelp.HelpForm.Size", new Size(850,500));
			Location = (System.Drawing.Point)OptionsManager.GetObject("VceHelp.HelpForm.Location", new Point(0,0));
			this.AdjustFormLocation();
			this.Ready = true;
		}

		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			this.Visible = false;
			// The user's close hides and cancels, keeping the instance alive; application exit
			// and the end of the session close it.
			e.Cancel = e.CloseReason == CloseReason.UserClosing;
			this.SaveLocation();
			base.OnFormClosing(e);
		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			if (this.WindowState == FormWindowState.Normal)
			{
				// Only normal-state bounds are tracked, so a maximized or minimized window is
				// saved with the bounds it returns to.
				this._normalSize = this.Size;
			}
		}

		protected override void OnMove(EventArgs e)
		{
			base.OnMove(e);
			if (this.WindowState == FormWindowState.Normal)
			{
				this._normalLocation = this.Location;
			}
		}

		private void AdjustFormLocation()
		{
			// A left edge within 20 pixels of the screen's right edge, or past it, is pulled fully
			// on screen. A window more than half off the left moves to x 0.
			if (this.Left > SystemInformation.VirtualScreen.Right-20)
			{
				this.Left = (SystemInformation.VirtualScreen.Right) - this.Width;
			}

			if (this.Left + (this.Width/2) < SystemInformation.VirtualScreen.Left)
			{
				this.Left = 0;
			}

			// Top goes to 0 when more than three quarters of a caption height is above the screen.
			// It is pulled up when less than one caption height is left at the bottom.
			if (this.Top < SystemInformation.VirtualScreen.Top-(SystemInformation.CaptionHeight*.75))
			{
				this.Top = 0;
			}

			if (this.Top > SystemInformation.VirtualScreen.Bottom - SystemInformation.CaptionHeight)
			{
				this.Top = (SystemInformation.VirtualScreen.Bottom) -this.Height;
			}
		}

		internal void SaveLocation()
		{
			OptionsManager.SetValue("VceHelp.HelpForm.Size", this._normalSize);
			OptionsManager.SetValue("VceHelp.HelpForm.Location", this._normalLocation);
			OptionsManager.SaveOptions();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(HelpWindow));
			this.webBrowser = new WebBrowser();
			this.SuspendLayout();
			// 
			// webBrowser
			// 
			resources.ApplyResources(this.webBrowser, "webBrowser");
			this.webBrowser.MinimumSize = new Size(20, 20);
			this.webBrowser.Name = "webBrowser";
			this.webBrowser.Navigating += new WebBrowserNavigatingEventHandler(this.webBrowser_Navigating);
			this.webBrowser.PreviewKeyDown += new PreviewKeyDownEventHandler(this.webBrowser_PreviewKeyDown);
			// 
			// HelpWindow
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.webBrowser);
			this.Name = "HelpWindow";
			this.FormClosing += new FormClosingEventHandler(this.IndependentZHelpWindow_FormClosing);
			this.ResumeLayout(false);
		}

		private delegate void ShowTopicHandler(string topicID);
	}
}
