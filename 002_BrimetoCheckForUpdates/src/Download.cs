/*
 * Shows a dialog that downloads one URL to a local file with WebClient and reports progress. The
 * transfer starts on Load. Progress events update the bar and label, and the completed event
 * closes the dialog. Cancel, a close attempt or a failed transfer leaves Canceled true, which the
 * caller reads after the dialog closes.
 */
using System;
using System.ComponentModel;
using System.Net;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace Brimeto.CheckForUpdates
{
  public class Download : Form
  {
    /// <summary>
    /// Set by the cancel button, by closing while busy, or by a failed transfer; nothing resets it.
    /// </summary>
    private bool m_Canceled = false;
    private WebClient client;
    private String m_Url;
    private String m_Filename;

    private IContainer components = null;
    private ProgressBar progressBar1;
    private Button CancelButton1;
    private Label DownloadingLabel;

    public Download(String url, String filename)
    {
      m_Url = url;
      m_Filename = filename;
      InitializeComponent();

      this.Text = AssemblyContext.GetResourceString("CheckForUpdatesCmd.UpdateDownload");
      DownloadingLabel.Text = String.Format(AssemblyContext.GetResourceString("CheckForUpdatesCmd.DownloadingFile"), Path.GetFileName(filename));
      this.CenterToParent();
    }

    public bool Canceled
    {
      get { return m_Canceled; }
    }

    private void client_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
    {
      if (m_Canceled)
      {
        // The cancel button only raises the flag, so the transfer is stopped here, at the first
        // progress report after the click.
        client.CancelAsync();
      }
      else
      {
        // Displays the file name and the transfer progress.
        double bytesIn = double.Parse(e.BytesReceived.ToString());
        double totalBytes = double.Parse(e.TotalBytesToReceive.ToString());
        // TotalBytesToReceive is -1 when the length is unknown, which gives 0 here; 512 of 2048
        // bytes gives 25.
        int percentage = totalBytes > 0 ? (int)(bytesIn / totalBytes * 100) : 0;
        // Clamped so that assigning Value never falls outside the bar's range.
        percentage = Math.Max(progressBar1.Minimum, Math.Min(progressBar1.Maximum, percentage));

        StringBuilder sb = new StringBuilder(AssemblyContext.GetResourceString("CheckForUpdatesCmd.UpdateDownload"));
        sb.Append(" ");
        sb.Append(System.IO.Path.GetFileName(m_Filename));
        sb.Append(": ");
        sb.Append(percentage.ToString());
        sb.Append("%");

        progressBar1.Value = percentage;
        DownloadingLabel.Text = sb.ToString();
      }
    }

    private void client_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
    {
      // A failed transfer counts as canceled, so the caller does not take the file as downloaded.
      if (e.Error != null)
      {
        m_Canceled = true;
      }
      Close();
    }

    private void CancelButton_Click(object sender, EventArgs e)
    {
      m_Canceled = true;
    }

    protected override void OnFormClosing(FormClosingEventArgs e)
    {
      // Closing the window during the transfer cancels it; the dialog stays until the completed
      // event closes it.
      if (client != null && client.IsBusy)
      {
        m_Canceled = true;
        client.CancelAsync();
        // Keeping the form open lets the completed event arrive. Its Close then finds the client
        // no longer busy, so the close goes through.
        e.Cancel = true;
      }
      base.OnFormClosing(e);
    }

    private void Download_Load(object sender, EventArgs e)
    {
      client = new WebClient();
      client.DownloadProgressChanged += new DownloadProgressChangedEventHandler(client_DownloadProgressChanged);
      client.DownloadFileCompleted += new AsyncCompletedEventHandler(client_DownloadFileCompleted);
      // Started from Load, once the dialog exists to show the progress and completed events.
      client.DownloadFileAsync(new Uri(m_Url), m_Filename);
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      if (disposing && (client != null))
      {
        client.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      ComponentResourceManager resources = new ComponentResourceManager(typeof(Download));
      this.progressBar1 = new ProgressBar();
      this.CancelButton1 = new Button();
      this.DownloadingLabel = new Label();
      this.SuspendLayout();
      // 
      // progressBar1
      // 
      resources.ApplyResources(this.progressBar1, "progressBar1");
      this.progressBar1.Name = "progressBar1";
      this.progressBar1.Style = ProgressBarStyle.Continuous;
      // 
      // CancelButton1
      // 
      resources.ApplyResources(this.CancelButton1, "CancelButton1");
      this.CancelButton1.Name = "CancelButton1";
      this.CancelButton1.UseVisualStyleBackColor = true;
      this.CancelButton1.Click += new EventHandler(this.CancelButton_Click);
      // 
      // DownloadingLabel
      // 
      resources.ApplyResources(this.DownloadingLabel, "DownloadingLabel");
      this.DownloadingLabel.Name = "DownloadingLabel";
      // 
      // Download
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = AutoScaleMode.Font;
      this.Controls.Add(this.DownloadingLabel);
      this.Controls.Add(this.CancelButton1);
      this.Controls.Add(this.progressBar1);
      this.Name = "Download";
      this.Load += new EventHandler(this.Download_Load);
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }
}
