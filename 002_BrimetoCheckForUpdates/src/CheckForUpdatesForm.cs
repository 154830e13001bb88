/*
 * Runs an update check for the host application. A worker thread asks the UpdateService for
 * updates to product names derived from the version it was given, compares each offer with the
 * version MsiSdk reports as installed, and hands the result to the UI thread to fill the list. The
 * user checks rows, and a second worker thread optionally downloads each one through a modal
 * dialog, installs it through MsiSdk, and reports each step through InstallUpdate, which marshals
 * onto the UI thread with Invoke. AvailableUpdates, InstallUpdates, updatesAvailable and the
 * static fields are shared between these threads. In silent mode nothing is shown and the form
 * closes once the check ends.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Configuration;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace Brimeto.CheckForUpdates
{
    public partial class CheckForUpdatesForm : Form
    {
        #region Enums

        /// <summary>
        /// Stages of one update, reported through InstallEventArgs. InstallUpdate branches on
        /// DownloadInProgress, DownloadError and InstallInProgress and treats any other value as a
        /// finished install: InstallError with a non-reboot code prints a failure, and everything
        /// else prints success.
        /// </summary>
        public enum UpdateStatus
        {
            UpToDate,
            NewVersionAvailable,
            DownloadInProgress,
            DownloadError,
            DownloadComplete,
            InstallInProgress,
            InstallError
        } ;

        #endregion

        #region Delegates

        /// <summary>
        /// Signature of InstallUpdate, so a worker thread can re-enter it through Control.Invoke.
        /// </summary>
        public delegate void InstallUpdateDelegate(Object stateInfo, InstallEventArgs args);

        /// <summary>
        /// Signature of DownloadUpdate for marshaling it onto the UI thread. DownloadUpdate only
        /// sets properties on the object and never reassigns the parameter, so the caller sees the
        /// result through the shared object.
        /// </summary>
        private delegate void DownloadUpdateDelegate(ref AvailableUpdate update);

        #endregion

        #region Events

        /// <summary>
        /// Payload for one status message: the product name and version to print, the stage, the
        /// MsiSdk result and whether the entry has a page-style URL. A Product of "Installation
        /// complete" is the end-of-run marker sent by InstallThread.
        /// </summary>
        public class InstallEventArgs : EventArgs
        {
            #region Constructors and Destructors

            /// <summary>
            /// Copies each argument into the matching public field without checks, so a null
            /// product or version passes straight through.
            /// </summary>
            public InstallEventArgs(string product, Version version,
              UpdateStatus status, MsiSdk.MsiError msiStatus, bool majorUpdate)
            {
                Product = product;
                ProductVersion = version;
                Status = status;
                MsiStatus = msiStatus;
                MajorUpdate = majorUpdate;
            }

            #endregion

            #region Fields

            public MsiSdk.MsiError MsiStatus;
            public string Product;
            public Version ProductVersion;
            public UpdateStatus Status;
            /// <summary>
            /// Mirrors AvailableUpdate.MajorUpdate. For such entries InstallUpdate prints no
            /// downloading, installing or result text, only blank lines and the unchecking of the
            /// row.
            /// </summary>
            public bool MajorUpdate;

            #endregion
        }

        /// <summary>
        /// One offer from the update service, together with the installed version and culture found
        /// locally. DisplayUpdates and ShowAllUpdates render it as a list row and keep it in the
        /// row's Tag. InstallThread works on a Copy, so download results do not touch the row's
        /// object.
        /// </summary>
        public class AvailableUpdate
        {
            #region Constructors and Destructors

            /// <summary>
            /// MsiStatus starts at NoError and DownloadedUrl starts empty, so a fresh object means
            /// "not yet downloaded". The size is parsed only for installer entries. With
            /// majorUpdate true, or with an empty or non-numeric string such as "n/a", FileSize
            /// stays 0 because TryParse leaves its output at 0 on failure; "2048" gives 2048.
            /// CheckForUpdatesThread passes its minorUpdate flag here, which is true for page-style
            /// URLs.
            /// </summary>
            public AvailableUpdate(string name, string description, string url, string installargs,
              string filesize, Guid productcode, Guid upgradeCode,
              Version updateversion, string updateculture,
              Version currentversion, string currentculture, bool majorUpdate)
            {
                Name = name;
                Description = description;
                CurrentVersion = currentversion;
                CurrentCulture = currentculture;
                UpdateVersion = updateversion;
                UpdateCulture = updateculture;
                Url = url;
                ProductCode = productcode;
                UpgradeCode = upgradeCode;
                MajorUpdate = majorUpdate;
                MsiStatus = MsiSdk.MsiError.NoError;
                DownloadedUrl = string.Empty;
                InstallArgs = installargs;
                long fileSize = 0;
                if (!majorUpdate && !string.IsNullOrEmpty(filesize))
                {
                    long.TryParse(filesize, out fileSize);
                }
                FileSize = fileSize;
            }

            #endregion

            #region Public Properties

            public string Name {get; private set;}

            public string Description {get; private set;}

            /// <summary>
            /// Writable because InstallUpdate raises it to UpdateVersion after a successful
            /// install, so a later ShowAllUpdates greys that entry.
            /// </summary>
            public Version CurrentVersion {get; set;}

            public string CurrentCulture { get; private set; }

            public Version UpdateVersion { get; private set; }

            public string UpdateCulture { get; private set; }

            public string Url {get; private set;}
            public string InstallArgs { get; private set; }
            public Guid ProductCode { get; private set; }
            public Guid UpgradeCode { get; private set; }
            /// <summary>
            /// Result of the last Install call, reset to NoError at the start of each call.
            /// </summary>
            public MsiSdk.MsiError MsiStatus {get; private set;}
            public bool MajorUpdate {get; private set;}
            /// <summary>
            /// Local path chosen in the save dialog by DownloadUpdate. When it is non-empty,
            /// Install uses it instead of Url; empty means no download was made or the download was
            /// canceled.
            /// </summary>
            public string DownloadedUrl { get; set; }
            /// <summary>
            /// Rendered with a "KB" suffix in the list; 0 leaves the size cell empty.
            /// </summary>
            public long FileSize { get; private set; }

            #endregion

            #region Public Methods and Operators

            /// <summary>
            /// Builds a new object from the current values through the constructor. CurrentVersion
            /// carries over, but MsiStatus and DownloadedUrl are reset. FileSize goes through
            /// ToString so the constructor can parse it again; for page-style entries it is 0
            /// either way.
            /// </summary>
            public AvailableUpdate Copy()
            {
                AvailableUpdate tocopy = new AvailableUpdate(Name, Description, Url, InstallArgs, FileSize.ToString(), ProductCode, UpgradeCode,
                  UpdateVersion, UpdateCulture, CurrentVersion, CurrentCulture, MajorUpdate);
                return tocopy;
            }

            public string GetUpdateString()
            {
                string tempstr = String.Empty;
                if (string.IsNullOrEmpty(UpdateCulture))
                {
                    tempstr = String.Format("{0}", UpdateVersion.ToString());
                }
                else
                {
                    tempstr =
                      String.Format("{0} {1}{2}{3}", UpdateVersion.ToString(), "{",
                                                  UpdateCulture, "}");
                }

                return tempstr;
            }

            public string GetCurrentString()
            {
                string tempstr = String.Empty;
                if (CurrentVersion.ToString().Equals("0.0.0.0"))
                {
                    tempstr = " ";
                }
                else if (string.IsNullOrEmpty(CurrentCulture) ||
                         string.IsNullOrEmpty(UpdateCulture))
                {
                    tempstr = String.Format("{0}", CurrentVersion.ToString());
                }
                else
                {
                    tempstr =
                      String.Format("{0} {1}{2}{3}", CurrentVersion.ToString(),
                                                  "{", CurrentCulture, "}");
                }

                return tempstr;
            }

            /// <summary>
            /// Runs the update and returns the MsiSdk result, which is also stored in MsiStatus.
            /// Page-style URLs are opened with Process.Start in the default handler and count as
            /// NoError even if that call throws. Otherwise a ".msp" extension selects InstallPatch
            /// against ProductCode, and anything else selects InstallProduct. Each works on the
            /// downloaded file when there is one and on Url itself when there is not.
            /// </summary>
            public MsiSdk.MsiError Install()
            {
                MsiStatus = MsiSdk.MsiError.NoError;
                bool patchinstall = false;

                // Lower-cased copy used only for the page test, so ".ASP" or ".Asp" match too.
                string urlInstaller = Url.ToLowerInvariant();
                if (urlInstaller.Contains(".asp") ||
                  urlInstaller.EndsWith("/"))
                {
                    try
                    {
                        Process.Start(Url);
                    }
                    catch (Exception)
                    {
                    }
                    return MsiStatus;
                }

                // The comparison ignores case, so a URL ending in "fix.MSP" also takes the patch
                // path.
                if (Path.GetExtension(Url).Equals(".msp", StringComparison.InvariantCultureIgnoreCase))
                {
                    patchinstall = true;
                }

                string installargs = "";
                // The configured install arguments are passed only when the product is already
                // present in the default state; in any other state the installer gets an empty
                // argument string.
                if (MsiSdk.QueryProductState(ProductCode) == MsiSdk.InstallState.INSTALLSTATE_DEFAULT)
                {
                    installargs = InstallArgs;
                }

                IntPtr handle = IntPtr.Zero;
                // Requests the Full user interface level before the install call, passing a zero
                // window handle by ref.
                MsiSdk.MsiSetInternalUI(MsiSdk.MsiInstallUILevel.Full, ref handle);
                try
                {
                    if (patchinstall)
                    {
                        if (string.IsNullOrEmpty(DownloadedUrl))
                        {
                            MsiStatus = MsiSdk.InstallPatch(Url, ProductCode, installargs);
                        }
                        else
                        {
                            MsiStatus = MsiSdk.InstallPatch(DownloadedUrl, ProductCode, installargs);
                        }
                    }
                    else
                    {
                        if (string.IsNullOrEmpty(DownloadedUrl))
                        {
                            MsiStatus = MsiSdk.InstallProduct(Url, installargs);
                        }
                        else
                        {
                            MsiStatus = MsiSdk.InstallProduct(DownloadedUrl, installargs);
                        }
                    }
                }
                catch
                {
                    // Any exception from MsiSdk becomes E_Fail, so InstallThread reports an
                    // install error instead of the exception leaving the thread.
                    MsiStatus = MsiSdk.MsiError.E_Fail;
                }
                return MsiStatus;

            }
            #endregion
        }

        #endregion

        /// <summary>
        /// Both this property and IsUpdateAvailable read updatesAvailable. CheckForUpdatesThread
        /// sets it only when some offer is newer than the installed version, and it stays false
        /// until that thread has run.
        /// </summary>
        public bool UpdatesAvailable
        {
            get { return updatesAvailable; }
        }

        /// <summary>
        /// Holds the version string of a newer offer when defaultVersion contains the marker text
        /// tested in CheckForUpdatesThread. When several offers are newer, the last one in service
        /// order wins; otherwise it stays null.
        /// </summary>
        public string eCognitionUpdateVersion { get; set; }
        #region Constructors and Destructors

        /// <summary>
        /// Reads the saved participation option (default 1) and download option (default 0). It
        /// then sets the window up for interactive use, or hides it for silent use, and parses the
        /// version and culture names. new Version and new CultureInfo throw on malformed strings,
        /// so the caller must pass valid ones. A non-empty appVersion replaces the product names
        /// derived from version.
        /// </summary>
        public CheckForUpdatesForm(string title, string version, string cultureName, string cultureUIName, 
            bool runSilent, string appVersion)
        {
            InitializeComponent();

            // appSettings entries keyed by upgrade code give a minimum installed version per
            // product, read in CheckForUpdatesThread.
            m_InstalledApps = ConfigurationManager.AppSettings;
            int statupCheck =  OptionsManager.GetInt("UpdatesParticipation", 1);
            int downloadUpdate = OptionsManager.GetInt("DownloadUpdates", 0);

            RunSilent = runSilent;
            // Silent runs stay hidden and minimized; with participation switched off, the
            // constructor calls Close immediately.
            if (RunSilent)
            {
                Visible = false;

                WindowState = FormWindowState.Minimized;
                if (statupCheck == 0)
                {
                    Close();
                }
            }
            else
            {
                // Assigning Checked fires CheckedChanged when the state changes, which writes the
                // same value straight back to the options store.
                if (statupCheck == 1)
                {
                    StartupCheckBox.Checked = true;
                }
                else
                {
                    StartupCheckBox.Checked = false;
                }
                if (downloadUpdate == 1)
                {
                    DownloadCheckBox.Checked = true;
                }
                else
                {
                    DownloadCheckBox.Checked = false;
                }
                Text = title + " " + AssemblyContext.GetResourceString("CheckForUpdates.Caption");

                // The first column takes what the three fixed columns leave (125 + 125 + 100 =
                // 350), so a 600-pixel client width gives 250 for the product name.
                int colWidth = UpdatesListView.ClientSize.Width - 350;
                UpdatesListView.Columns.Add(AssemblyContext.GetResourceString("CheckForUpdatesCmd.ProductName"), colWidth, HorizontalAlignment.Left);
                UpdatesListView.Columns.Add(AssemblyContext.GetResourceString("CheckForUpdatesCmd.Version"), 125, HorizontalAlignment.Left);
                UpdatesListView.Columns.Add(AssemblyContext.GetResourceString("CheckForUpdatesCmd.InstalledVersion"), 125, HorizontalAlignment.Left);
                UpdatesListView.Columns.Add(AssemblyContext.GetResourceString("CheckForUpdatesCmd.Size"), 100, HorizontalAlignment.Right);

                // Headers stay hidden until DisplayUpdates or ShowAllUpdates has rows to show.
                UpdatesListView.HeaderStyle = ColumnHeaderStyle.None;

                // Stays disabled until DisplayUpdates finishes the first check, so ShowAllUpdates
                // never works from a half-filled AvailableUpdates.
                ShowAllUpdatesCheckBox.Enabled = false;
                CenterToScreen();

                // Help points at the folder holding index.htm when SearchPath finds it; otherwise
                // HelpDirectory stays empty.
                string helpFilePath = SearchPath.FindFile("index.htm", "Help");

                VceHelp.HelpDirectory = string.Empty;
                if (!string.IsNullOrEmpty(helpFilePath))
                {
                    VceHelp.HelpDirectory = Path.GetDirectoryName(helpFilePath);
                }

                VceHelp.IndexTopicID = "Index";
                VceHelp.LocalLinkPrefix = "toffice://";
                VceHelp.HelpWindowTittle = title + " Help";
                VceHelp.HelpWindowIcon = Icon;
            }

            // Created for silent and interactive runs alike, because the worker thread and
            // InstallButton_Click use both lists unconditionally.
            AvailableUpdates = new List<AvailableUpdate>();
            InstallUpdates = new List<AvailableUpdate>();

            AppVersion = new Version(version);
            culture = new CultureInfo(cultureName);
            cultureUI = new CultureInfo(cultureUIName);

            // A non-empty appVersion becomes the single product name sent to the service.
            if (!string.IsNullOrEmpty(appVersion))
            {
                defaultVersion = appVersion;
            }

            // Builds 3 and 4 select two of the products named in CheckForUpdatesThread. For those,
            // and when defaultVersion holds the marker text, the startup option is not offered.
            if ((AppVersion.Build == 3 || AppVersion.Build == 4) || (defaultVersion.Contains("eCognition")))
            {
                StartupCheckBox.Visible = false;
            }

            // A Revision of 64 sets x64, which swaps in the 64-bit product-name variants in
            // CheckForUpdatesThread, except when defaultVersion holds the marker text.
            if (AppVersion.Revision == 64 && !defaultVersion.Contains("eCognition"))
            {
                x64 = true;
            }
        }

        #endregion

        #region Overridden Methods

        /// <summary>
        /// Returning true after opening the help topic marks F1 as handled, so the key goes no
        /// further.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.F1)
            {
                VceHelp.ShowHelp("7925");  // Corresponds to 'Check for updates' topic in help file
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// The message still reaches base.WndProc after ShowMe, so default handling is unchanged.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == Program.WM_SHOWME)
            {
                ShowMe();
            }

            base.WndProc(ref m);
        }

        #endregion

        #region Methods

        /// <summary>
        /// Silent runs ignore the request, so the hidden form stays hidden. A minimized window is
        /// restored first, because toggling TopMost alone would leave it minimized.
        /// </summary>
        private void ShowMe()
        {
            if (RunSilent)
            {
                return;
            }

            if (WindowState == FormWindowState.Minimized)
            {
                WindowState = FormWindowState.Normal;
            }

            // get our current "TopMost" value (ours will always be false though)
            bool top = TopMost;

            // make our form jump to the top of everything
            TopMost = true;

            // set it back to whatever it was
            TopMost = top;
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// DisplayUpdates uses this to choose between filling the list and showing the single "no
        /// updates" row.
        /// </summary>
        public bool IsUpdateAvailable
        {
            get { return updatesAvailable; }
        }

        #endregion

        #region Methods

        #region Event Handling

        /// <summary>
        /// Starting the check from Load means the window handle exists by the time DisplayUpdates
        /// calls BeginInvoke from the worker.
        /// </summary>
        private void CheckForUpdatesForm_Load(object sender, EventArgs e)
        {
            CheckForUpdates();
        }

        private void CloseButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Cycles the bar from 0 to 99 and wraps (99 becomes 0), keeping the value inside the
        /// default 0 to 100 range while the check has no real progress to report.
        /// </summary>
        private void timerProgress_Tick(object sender, EventArgs e)
        {
            progressControl.Value = (progressControl.Value + 1) % 100;
        }

        /// <summary>
        /// Puts the interactive UI into its checking state on the calling thread, then starts
        /// CheckForUpdatesThread with the cultures from the constructor. It returns at once, and
        /// the results arrive later through DisplayUpdates. It is called from Load and again when
        /// the show-all box is unchecked.
        /// </summary>
        public void CheckForUpdates()
        {
            if (!RunSilent)
            {
                StatusTextBox.ReadOnly = false;
                InstallLabel.Text = AssemblyContext.GetResourceString("CheckForUpdatesCmd.CheckingForUpdates");
                UpdatesListView.HeaderStyle = ColumnHeaderStyle.None;
                UpdatesListView.Enabled = false;
                UpdatesListView.Items.Clear();
                DescriptionRichTextBox.Text = "";
                // Repaints the cleared list and label now, before the worker starts.
                Update();
                timerProgress.Enabled = true;
                progressControl.Value = 0;
                progressControl.Enabled = true;
                progressControl.Show();
                CloseButton.Focus();
                // Install stays off until the user checks a row in the new list.
                InstallButton.Enabled = false;
                InstallLabel.Enabled = true;
                ShowAllUpdatesCheckBox.Enabled = false;
            }
            else
            {
                Visible = false;
            }
            // The worker's cultures come from the constructor arguments, and the UI culture name
            // is sent with the service query.
            var threadFetchApps = new Thread(CheckForUpdatesThread);
            threadFetchApps.CurrentCulture = culture;
            threadFetchApps.CurrentUICulture = cultureUI;

            threadFetchApps.Start();
        }
        /// <summary>
        /// Worker-thread body: builds the product names, queries the update service once, and turns
        /// each usable offer into an AvailableUpdate with the installed version found locally. Any
        /// exception, including a malformed GUID or version string in the reply, stops the loop and
        /// is kept in errorMessage. Whatever was collected up to that point is still shown by
        /// DisplayUpdates, unless the form has been disposed in the meantime.
        /// </summary>
        private void CheckForUpdatesThread()
        {
            try
            {
                // Reset here because a repeated check reuses the same list and flag.
                AvailableUpdates.Clear();
                updatesAvailable = false;
                errorMessage = "";

                var productnames = new List<string>();

                if (string.IsNullOrEmpty(defaultVersion))
                {
                    productnames.Add(string.Format("{0}.{1}.{2}", AppVersion.Major,
                      AppVersion.Minor, AppVersion.Build));

                    // Add the corresponding product for this Logo - TBC, HCE, SPSO, or GPSeismic
                    if (AppVersion.Build == 0)
                    {
                        if (x64)
                        {
                            productnames.Add("TBCx64");
                        }
                        else
                        {
                            productnames.Add("TBC");
                        }
                    }
                    else if (AppVersion.Build == 1)
                    {
                        if (x64)
                        {
                            productnames.Add("HCEx64");
                        }
                        else
                        {
                            productnames.Add("HCE");
                        }
                    }
                    else if (AppVersion.Build == 2)
                    {
                        if (x64)
                        {
                            productnames.Add("SPSOx64");
                        }
                        else
                        {
                            productnames.Add("SPSO");
                        }
                    }
                    else if (AppVersion.Build == 3)
                    {
                        if (x64)
                        {
                            productnames.Add("GPSeismicx64");
                        }
                        else
                        {
                            productnames.Add("GPSeismic");
                        }
                    }
                    else if (AppVersion.Build == 4)
                    {
                        if (x64)
                        {
                            productnames.Add("GSPortal64");
                        }
                        else
                        {
                            productnames.Add("GSPortal");
                        }
                    }
                    else if (AppVersion.Build == 5)
                    {
                        if (x64)
                        {
                            productnames.Add("CoordSystemManager64");
                        }
                        else
                        {
                            productnames.Add("CoordSystemManager");
                        }
                    }
                }
                else
                {
                    productnames.Add(defaultVersion);
                }
                // Add a product name

                // Check the product name
                using (var updatesClient = new UpdateService.UpdatesClient())
                {
                    // Close is called right after the query, and the using block still disposes
                    // the client on exit.
                    UpdateService.Updates[] updates = updatesClient.GetAllUpdates(productnames.ToArray(), Thread.CurrentThread.CurrentUICulture.Name);
                    updatesClient.Close();

                    foreach (UpdateService.Updates product in updates)
                    {
                        // Offers without a product code or a version are skipped entirely.
                        if (!string.IsNullOrEmpty(product.ProductCode) && !string.IsNullOrEmpty(product.Version))
                        {
                            Version installVersion;
                            bool minorUpdate;
                            string urlInstaller = product.Url.ToString().ToLowerInvariant();
                            minorUpdate = false;

                            // new Guid throws FormatException on a malformed code, which ends the
                            // whole loop through the outer catch.
                            var productguid = new Guid(product.ProductCode);
                            var upgradeguid = new Guid(product.UpgradeCode);

                            // The URL decides how the installed version is found. Patches need the
                            // product installed, page-style links compare against the host's own
                            // version, and installer files query MsiSdk by product code or upgrade
                            // code.
                            if (Path.GetExtension(product.Url.ToString()).Equals(".msp", StringComparison.InvariantCultureIgnoreCase))
                            {
                                // Patch installation
                                installVersion = PatchedVersion(productguid, upgradeguid);
                            }
                            else if (urlInstaller.Contains(".asp") || urlInstaller.EndsWith("/"))
                            {
                                // Minor update - link to a change log
                                minorUpdate = true;

                                var curver = new Version(ProductVersion);
                                if (string.IsNullOrEmpty(defaultVersion))
                                {
                                    installVersion = new Version(AppVersion.Major, AppVersion.Minor);
                                }
                                else
                                {
                                    installVersion = AppVersion;
                                }
                            }
                            else
                            {
                                installVersion = InstalledVersion(productguid, upgradeguid);
                            }

                            // Check if there is a specified installed version to compare against
                            string specificVersion = m_InstalledApps[upgradeguid.ToString()];
                            if (!string.IsNullOrEmpty(specificVersion))
                            {
                                var altInstalledVersion = new Version(specificVersion);
                                if (altInstalledVersion.CompareTo(installVersion) > 0)
                                {
                                    installVersion = (Version)altInstalledVersion.Clone();
                                }
                            }

                            // Empty when the product is not present in the default state, which
                            // drops the culture suffix from the installed-version column.
                            string installCulture = "";
                            installCulture = InstalledCulture(productguid);

                            var updateVersion = new Version(product.Version);
                            // Check all the installers together
                            if (installVersion != null && updateVersion.CompareTo(new Version(0, 0, 0, 0)) > 0)
                            {
                                var update = new AvailableUpdate(product.Name, product.Description, product.Url, product.InstallArgs,
                                  product.FileSize, productguid, upgradeguid,
                                  updateVersion, product.Culture, installVersion,
                                  installCulture, minorUpdate);

                                AvailableUpdates.Add(update);

                                // Only a strictly newer offer sets updatesAvailable; equal or
                                // older ones stay in the list but do not count.
                                if (updateVersion.CompareTo(installVersion) > 0)
                                {
                                    if (!string.IsNullOrEmpty(defaultVersion) && defaultVersion.Contains("eCognition"))
                                    {
                                        eCognitionUpdateVersion = updateVersion.ToString();
                                    }
                                    updatesAvailable = true;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception msge)
            {
                errorMessage = msge.Message;
            }
            // The window may have been closed while the service call ran, and a disposed form must
            // not be touched.
            if (!IsDisposed)
            {
                DisplayUpdates();
            }
        }

        /// <summary>
        /// Looks up the installed version first by exact product code. If that product is not
        /// present in the default state, it looks up through the upgrade code, passed as an
        /// uppercase braced GUID. The result is padded to four components because Version.CompareTo
        /// treats a missing component as lower than 0. Without padding, a detected 1.2.3 would rank
        /// below an offered 1.2.3.0. Any failure leaves 0.0.0.0.
        /// </summary>
        private Version InstalledVersion(Guid InstallerProductCode, Guid InstallerUpgradeCode)
        {
            var installedVersion = new Version(0, 0, 0, 0);
            try
            {
                if (MsiSdk.QueryProductState(InstallerProductCode) == MsiSdk.InstallState.INSTALLSTATE_DEFAULT)
                {
                    installedVersion = MsiSdk.GetVersion(InstallerProductCode);
                }
                else
                {
                    string ExistingProduct = MsiSdk.QueryProductCodeForUpgradeCode(InstallerUpgradeCode.ToString("B").ToUpperInvariant());
                    if (!string.IsNullOrEmpty(ExistingProduct))
                    {
                        var existingproduct = new Guid(ExistingProduct);
                        installedVersion = MsiSdk.GetVersion(existingproduct);
                    }
                }
                if (installedVersion.Build == -1)
                {
                    installedVersion = new Version(installedVersion.Major, installedVersion.Minor, 0, 0);
                }
                else if (installedVersion.Revision == -1)
                {
                    installedVersion = new Version(installedVersion.Major, installedVersion.Minor, installedVersion.Build, 0);
                }
            }
            catch (Exception msge)
            {
                // update our user about the error
                string errmsg = msge.Message;
            }
            return installedVersion;
        }

        /// <summary>
        /// Version check for patch offers. When the product is not present in the default state, it
        /// returns null so CheckForUpdatesThread drops the offer. Otherwise it returns the
        /// product's own version, padded to four components as InstalledVersion does; an exception
        /// yields 0.0.0.0.
        /// </summary>
        private Version PatchedVersion(Guid InstallerProductCode, Guid PatchCode)
        {
            var installedVersion = new Version(0, 0, 0, 0);
            try
            {
                if (MsiSdk.QueryProductState(InstallerProductCode) == MsiSdk.InstallState.INSTALLSTATE_DEFAULT)
                {
                    bool patchInstalled = MsiSdk.IsPatchInstalled(InstallerProductCode, PatchCode);
                    installedVersion = MsiSdk.GetVersion(InstallerProductCode);
                }
                else
                {
                    return null;
                }
                if (installedVersion.Build == -1)
                {
                    installedVersion = new Version(installedVersion.Major, installedVersion.Minor, 0, 0);
                }
                else if (installedVersion.Revision == -1)
                {
                    installedVersion = new Version(installedVersion.Major, installedVersion.Minor, installedVersion.Build, 0);
                }
            }
            catch (Exception msge)
            {
                // update our user about the error
                string errmsg = msge.Message;
            }
            return installedVersion;
        }

        /// <summary>
        /// Reads the installer's Language property, a numeric culture identifier, and turns it into
        /// a culture name, so "1033" gives "en-US". Returns an empty string when the product is not
        /// in the default state or when the value does not parse.
        /// </summary>
        private string InstalledCulture(Guid InstallerProductCode)
        {
            string productCulture = "";
            try
            {
                if (MsiSdk.QueryProductState(InstallerProductCode) == MsiSdk.InstallState.INSTALLSTATE_DEFAULT)
                {
                    string lang = MsiSdk.GetProductInfo(InstallerProductCode, "Language");
                    var langId = new CultureInfo(int.Parse(lang));
                    productCulture = langId.Name;
                }
            }
            catch (Exception msge)
            {
                string errmsg = msge.Message;
            }
            return productCulture;
        }

        /// <summary>
        /// A width of -2 makes the ListView size the last column to its header and stretch it
        /// across the remaining width.
        /// </summary>
        private void ResizeColumnHeaders()
        {
            UpdatesListView.Columns[UpdatesListView.Columns.Count - 1].Width = -2;
        }

        /// <summary>
        /// Called from the worker thread; each branch re-posts itself to the UI thread with
        /// BeginInvoke when InvokeRequired. Silent runs close the form from the UI thread. For a
        /// visible window it fills the list with strictly newer offers, or a single placeholder
        /// row, appends any stored error in red, and stops the progress animation.
        /// </summary>
        private void DisplayUpdates()
        {
            if (RunSilent)
            {
                if (InvokeRequired)
                {
                    BeginInvoke(new MethodInvoker(DisplayUpdates));
                }
                else
                {
                    Close();
                }
            }

            // Silent runs have Visible set to false, so they never reach the list code.
            if (!IsDisposed && Visible)
            {
                if (InvokeRequired)
                {
                    BeginInvoke(new MethodInvoker(DisplayUpdates));
                }
                else
                {
                    Cursor.Current = Cursors.WaitCursor;
                    InstallLabel.Text = AssemblyContext.GetResourceString("CheckForUpdatesCmd.UpdatesAvailable");
                    Update();

                    if (IsUpdateAvailable)
                    {
                        UpdatesListView.CheckBoxes = true;
                        UpdatesListView.HeaderStyle = ColumnHeaderStyle.Nonclickable;
                        UpdatesListView.BeginUpdate();
                        foreach (AvailableUpdate update in AvailableUpdates)
                        {
                            // Rows are built only for offers newer than the installed version; the
                            // full set is left to ShowAllUpdates.
                            if (update.UpdateVersion.CompareTo(update.CurrentVersion) > 0)
                            {
                                var item = new ListViewItem(update.Name);

                                string size = string.Empty;
                                if (update.FileSize > 0)
                                {
                                    // The "##,#" format adds the UI culture's group separators, so
                                    // 2048 becomes "2,048 KB" in en-US.
                                    size = update.FileSize.ToString("##,#",CultureInfo.CurrentUICulture) + " KB";
                                }

                                string updateversion = update.GetUpdateString();
                                string currentversion = update.GetCurrentString();

                                item.SubItems.Add(updateversion);
                                item.SubItems.Add(currentversion);
                                item.SubItems.Add(size);
                                // The Tag holds the same object that stays in AvailableUpdates, so
                                // a later CurrentVersion change made through the row shows up in
                                // ShowAllUpdates.
                                item.Tag = update;
                                UpdatesListView.Items.Add(item);
                            }
                        }
                        ResizeColumnHeaders();
                        UpdatesListView.EndUpdate();
                        UpdatesListView.Enabled = true;
                        InstallLabel.Enabled = true;
                        UpdatesListView.Focus();
                        // Selecting the first row raises SelectedIndexChanged, which fills the
                        // description box.
                        ListViewItem Item = UpdatesListView.Items[0];
                        Item.Selected = true;
                    }
                    else
                    {
                        UpdatesListView.HeaderStyle = ColumnHeaderStyle.None;
                        UpdatesListView.CheckBoxes = false;
                        var Item =
                          new ListViewItem(AssemblyContext.GetResourceString("CheckForUpdatesCmd.NoUpdatesAvailable"));
                        // A null Tag marks the placeholder row. With CheckBoxes off,
                        // SelectedIndexChanged ignores the row.
                        Item.Tag = null;
                        UpdatesListView.Items.Add(Item);
                    }
                    {
                        // Display error if we encountered any...
                        if (!string.IsNullOrEmpty(errorMessage))
                        {
                            // The stored message is appended at the caret in red, using the box's
                            // own font family and size.
                            float size = StatusTextBox.Font.Size;
                            string FamilyName = StatusTextBox.Font.FontFamily.Name;
                            StatusTextBox.SelectionColor = Color.Red;
                            StatusTextBox.SelectionFont = new Font(FamilyName, size, FontStyle.Regular);
                            StatusTextBox.SelectedText = string.Format("{0} {1}\r\n\r\n",
                              AssemblyContext.GetResourceString("CheckForUpdatesCmd.MsiError"), errorMessage);
                        }
                        // Progress stops here in both outcomes, and the show-all box is enabled
                        // only now that AvailableUpdates is complete.
                        timerProgress.Enabled = false;
                        progressControl.Value = 0;
                        progressControl.Enabled = false;
                        progressControl.Hide();
                        ShowAllUpdatesCheckBox.Enabled = true;
                        Cursor.Current = Cursors.Default;
                    }
                }
            }
        }

        /// <summary>
        /// Status sink for InstallThread. Invoke blocks the worker until each message is printed on
        /// the UI thread, so status lines stay in step with the install steps. Nothing happens
        /// while the window is hidden. Rows are found by matching their text to args.Product, and
        /// the first match is taken when names repeat.
        /// </summary>
        public void InstallUpdate(Object o, InstallEventArgs args)
        {
            if (Visible)
            {
                if (InvokeRequired)
                {
                    var f = new InstallUpdateDelegate(InstallUpdate);
                    Invoke(f, new Object[] { o, args });
                }
                else
                {
                    // The end-of-run marker clears InstallingUpdates, so checking a row can enable
                    // Install again, and turns the show-all box back on.
                    if (args.Product.Equals("Installation complete"))
                    {
                        // Completed the install process
                        InstallingUpdates = false;
                        ShowAllUpdatesCheckBox.Enabled = true;
                        Update();
                        return;
                    }

                    float size = StatusTextBox.Font.Size;
                    string FamilyName = StatusTextBox.Font.FontFamily.Name;

                    // Prints the product header in bold and, for installer entries, a downloading
                    // line; page-style entries get only a blank line.
                    if (args.Status == UpdateStatus.DownloadInProgress)
                    {
                        StatusTextBox.SelectionColor = Color.Black;
                        StatusTextBox.SelectionFont = new Font(FamilyName, size, FontStyle.Bold);
                        StatusTextBox.SelectedText = string.Format("{0} ({1} {2})\r\n", args.Product,
              AssemblyContext.GetResourceString("CheckForUpdatesCmd.Version"), args.ProductVersion.ToString());
                        m_bDisplayProductName = false;  // After the first status message don't display product name

                        if (!args.MajorUpdate)
                        {
                            var updatemsg = new StringBuilder(AssemblyContext.GetResourceString("CheckForUpdatesCmd.Downloading"));
                            updatemsg.Append("...");
                            StatusTextBox.SelectionFont = new Font(FamilyName, size, FontStyle.Regular);
                            StatusTextBox.SelectedText = string.Format("   {0}\r\n", updatemsg.ToString());
                        }
                        else
                        {
                            StatusTextBox.SelectedText = "\r\n";
                        }
                        // Moving the caret to the end and scrolling keeps the newest line visible;
                        // focus then returns to the Close button.
                        StatusTextBox.Focus();
                        StatusTextBox.SelectionStart = StatusTextBox.Text.Length;
                        StatusTextBox.ScrollToCaret();
                        StatusTextBox.SelectedText = string.Empty;
                        CloseButton.Focus();
                        Update();
                    }
                    else if (args.Status == UpdateStatus.DownloadError)
                    {
                        // A canceled or failed download prints two red lines and unchecks the
                        // matching row, which stays in the list.
                        StatusTextBox.SelectionColor = Color.Red;
                        StatusTextBox.SelectionFont = new Font(FamilyName, size, FontStyle.Regular);
                        StatusTextBox.SelectedText =
                          string.Format("   {0}\r\n", AssemblyContext.GetResourceString("CheckForUpdatesCmd.DownloadCanceled"));
                        StatusTextBox.SelectionColor = Color.Red;
                        StatusTextBox.SelectionFont = new Font(FamilyName, size, FontStyle.Regular);
                        StatusTextBox.SelectedText =
                          string.Format("   {0}\r\n\r\n",
                                        AssemblyContext.GetResourceString("CheckForUpdatesCmd.NotInstalled"));

                        // Find the correct list view item
                        ListViewItem item = null;
                        foreach (ListViewItem it in UpdatesListView.Items)
                        {
                            if (it.Text.Equals(args.Product))
                            {
                                item = it;
                                break;
                            }
                        }

                        if (item != null)
                        {
                            item.Checked = false;
                        }
                    }
                    else if (args.Status == UpdateStatus.InstallInProgress)
                    {
                        // The header is printed only if the download branch has not already
                        // printed it for this update; installer entries then get an installing
                        // line.
                        StatusTextBox.SelectionColor = Color.Black;
                        StatusTextBox.SelectionFont = new Font(FamilyName, size, FontStyle.Bold);
                        if (m_bDisplayProductName)
                        {
                            StatusTextBox.SelectedText = string.Format("{0} ({1} {2})\r\n", args.Product,
                  AssemblyContext.GetResourceString("CheckForUpdatesCmd.Version"), args.ProductVersion.ToString());
                        }
                        if (!args.MajorUpdate)
                        {
                            var updatemsg = new StringBuilder(AssemblyContext.GetResourceString("CheckForUpdatesCmd.Installing"));
                            updatemsg.Append("...");
                            StatusTextBox.SelectionFont = new Font(FamilyName, size, FontStyle.Regular);
                            StatusTextBox.SelectedText = string.Format("   {0}\r\n", updatemsg.ToString());
                        }
                        else
                        {
                            StatusTextBox.SelectedText = "\r\n";
                        }
                        StatusTextBox.Focus();
                        StatusTextBox.SelectionStart = StatusTextBox.Text.Length;
                        StatusTextBox.ScrollToCaret();
                        StatusTextBox.SelectedText = string.Empty;
                        CloseButton.Focus();
                        Update();
                    }
                    else
                    {
                        ListViewItem item = null;
                        foreach (ListViewItem it in UpdatesListView.Items)
                        {
                            if (it.Text.Equals(args.Product))
                            {
                                item = it;
                                break;
                            }
                        }

                        // Final result of an installer entry. The reboot-required and
                        // reboot-initiated codes count as success, even though InstallThread
                        // reported them as InstallError.
                        if (!args.MajorUpdate)
                        {
                            if (args.Status == UpdateStatus.InstallError &&
                              args.MsiStatus != MsiSdk.MsiError.SucessRebootRequired &&
                              args.MsiStatus != MsiSdk.MsiError.SuccessRebootInitiated)
                            {
                                StatusTextBox.SelectionColor = Color.Red;
                                StatusTextBox.SelectionFont = new Font(FamilyName, size, FontStyle.Regular);
                                string error = GetTextForMsiStatus(args.MsiStatus);
                                StatusTextBox.SelectedText =
                                  string.Format("   {0} {1}\r\n", AssemblyContext.GetResourceString("CheckForUpdatesCmd.MsiError"), error);
                                StatusTextBox.SelectionColor = Color.Red;
                                StatusTextBox.SelectionFont = new Font(FamilyName, size, FontStyle.Regular);
                                StatusTextBox.SelectedText =
                                  string.Format("   {0}\r\n\r\n",
                                                AssemblyContext.GetResourceString("CheckForUpdatesCmd.NotInstalled"));

                                if (item != null)
                                {
                                    item.Checked = false;
                                }
                            }
                            else
                            {
                                if ((args.MsiStatus == MsiSdk.MsiError.SuccessRebootInitiated) ||
                                  (args.MsiStatus == MsiSdk.MsiError.SucessRebootRequired))
                                {
                                    StatusTextBox.SelectionColor = Color.Green;
                                    StatusTextBox.SelectionFont = new Font(FamilyName, size, FontStyle.Regular);
                                    StatusTextBox.SelectedText = string.Format("   {0}\r\n\r\n",
                                                                               AssemblyContext.GetResourceString("CheckForUpdatesCmd.MsiReboot"));
                                }
                                else
                                {
                                    StatusTextBox.SelectionColor = Color.Green;
                                    StatusTextBox.SelectionFont = new Font(FamilyName, size, FontStyle.Regular);
                                    StatusTextBox.SelectedText = string.Format("   {0}\r\n\r\n",
                                                                               AssemblyContext.GetResourceString("CheckForUpdatesCmd.Installed"));
                                }

                                if (item != null)
                                {
                                    // The row's own AvailableUpdate, not InstallThread's copy,
                                    // gets CurrentVersion raised to UpdateVersion. The row is then
                                    // removed and the description cleared.
                                    var update = item.Tag as AvailableUpdate;
                                    update.CurrentVersion = update.UpdateVersion;

                                    UpdatesListView.BeginUpdate();
                                    UpdatesListView.Items.Remove(item);
                                    UpdatesListView.Refresh();
                                    UpdatesListView.EndUpdate();
                                    DescriptionRichTextBox.Text = "";
                                }
                            }
                        }
                        else
                        {
                            // Page-style entries only have their row unchecked, and no result text
                            // is printed.
                            if (item != null)
                                item.Checked = false;
                        }
                        StatusTextBox.SelectedText = string.Empty;
                        StatusTextBox.Focus();
                        StatusTextBox.SelectionStart = StatusTextBox.Text.Length;
                        StatusTextBox.ScrollToCaret();
                        CloseButton.Focus();
                        Update();
                    }
                }
            }
        }

        /// <summary>
        /// Maps an MsiSdk error to a localized message. Both memory errors share one text, and any
        /// unlisted code falls through to the default message.
        /// </summary>
        private string GetTextForMsiStatus(MsiSdk.MsiError MsiStatus)
        {
            string tempstr = "";

            switch (MsiStatus)
            {
                case MsiSdk.MsiError.NotEnoughMemory:
                case MsiSdk.MsiError.OutOfMemory:
                    tempstr = AssemblyContext.GetResourceString("CheckForUpdatesCmd.MsiOutOfMemory");
                    break;
                case MsiSdk.MsiError.DiskFull:
                    tempstr = AssemblyContext.GetResourceString("CheckForUpdatesCmd.MsiDiskFull");
                    break;
                case MsiSdk.MsiError.InstallUserExit:
                    tempstr = AssemblyContext.GetResourceString("CheckForUpdatesCmd.MsiInstallUserExit");
                    break;
                case MsiSdk.MsiError.ProductVersion:
                    tempstr = AssemblyContext.GetResourceString("CheckForUpdatesCmd.MsiProductVersion");
                    break;
                default:
                    tempstr = AssemblyContext.GetResourceString("CheckForUpdatesCmd.MsiDefaultError");
                    break;
            }

            return tempstr;
        }

        /// <summary>
        /// Enables Install only while at least one row is checked and no install or download run is
        /// active. When the list has focus, checking a greyed row (an offer ShowAllUpdates marked
        /// as not newer) is undone. Otherwise the checked row becomes the single selected and
        /// focused row.
        /// </summary>
        private void UpdatesListView_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            InstallButton.Enabled = false;

            ListView.CheckedListViewItemCollection checkedItem = UpdatesListView.CheckedItems;
            if (checkedItem.Count > 0 && !InstallingUpdates)
            {
                InstallButton.Enabled = true;
            }

            // Hack to make checkbox work for gray items
            if (UpdatesListView.Focused)
            {
                // Clearing every row's selection first makes the checked row the only selected
                // one, which then drives the description through SelectedIndexChanged.
                foreach (ListViewItem item in UpdatesListView.Items)
                {
                    item.Focused = false;
                    item.Selected = false;
                }
                if (e.Item.ForeColor == SystemColors.GrayText)
                {
                    e.Item.Checked = false;
                    e.Item.Selected = false;
                    e.Item.Focused = false;
                }
                else
                {
                    e.Item.Selected = true;
                    e.Item.Focused = true;
                }
                UpdatesListView.Update();
            }
            Update();
        }

        /// <summary>
        /// Shows the selected row's description. It runs only while CheckBoxes is on, which never
        /// holds for the placeholder row whose Tag is null.
        /// </summary>
        private void UpdatesListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (UpdatesListView.CheckBoxes)
            {
                ListView.SelectedListViewItemCollection selectedItem = UpdatesListView.SelectedItems;

                if (selectedItem != null)
                {
                    if (selectedItem.Count != 0)
                    {
                        ListViewItem item = selectedItem[0];
                        // Hack to make checkbox work for gray items
                        if (item.ForeColor == SystemColors.GrayText)
                        {
                            item.Checked = false;
                            item.Selected = false;
                        }

                        var update = item.Tag as AvailableUpdate;
                        if (update.Description != null)
                        {
                            // Text that starts with the RTF header is loaded through the Rtf
                            // property; anything else is shown as plain text.
                            if (update.Description.StartsWith("{\\rtf"))
                            {
                                DescriptionRichTextBox.Text = "";
                                DescriptionRichTextBox.Rtf = update.Description;
                            }
                            else
                            {
                                DescriptionRichTextBox.Text = update.Description;
                            }
                        }
                        else
                        {
                            DescriptionRichTextBox.Text = AssemblyContext.GetResourceString("CheckForUpdatesCmd.DescriptionNotAvailable");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Snapshots the checked rows' AvailableUpdate objects into InstallUpdates on the UI thread
        /// and locks the install controls. It then runs InstallThread on a new thread with the UI
        /// thread's cultures. The controls are released when InstallThread sends its end-of-run
        /// marker.
        /// </summary>
        private void InstallButton_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            InstallUpdates.Clear();

            foreach (ListViewItem item in UpdatesListView.CheckedItems)
            {
                var update = item.Tag as AvailableUpdate;
                InstallUpdates.Add(update);
            }
            CloseButton.Focus();
            InstallingUpdates = true;
            InstallButton.Enabled = false;
            ShowAllUpdatesCheckBox.Enabled = false;
            Update();

            // spawn a thread to perform the installs

            var threadInstalls = new Thread(InstallThread);
            threadInstalls.CurrentCulture = Thread.CurrentThread.CurrentCulture;
            threadInstalls.CurrentUICulture = Thread.CurrentThread.CurrentUICulture;
            threadInstalls.Start();
        }

        /// <summary>
        /// Installs each snapshot entry in order, reporting through InstallUpdate. With the
        /// download box checked, installer entries are first saved locally; an entry is skipped
        /// with a DownloadError message if no file resulted. A NoError result is reported as
        /// UpToDate and anything else as InstallError. The final marker always follows the loop.
        /// </summary>
        private void InstallThread()
        {
            foreach (AvailableUpdate update in InstallUpdates)
            {
                m_bDisplayProductName = true;  // Display the product name on the first status message of each install

                // Working on a copy keeps DownloadedUrl and MsiStatus off the object stored in the
                // row.
                AvailableUpdate passupdate = update.Copy();

                if (DownloadCheckBox.Checked && !passupdate.MajorUpdate)
                {
                    InstallUpdate(this, new InstallEventArgs(passupdate.Name, passupdate.UpdateVersion,
                        UpdateStatus.DownloadInProgress, passupdate.MsiStatus, passupdate.MajorUpdate));
                    // A fresh event is created for each download. DownloadUpdate sets it in a
                    // finally block, and the worker waits on it before reading DownloadedUrl.
                    autoEvent = new AutoResetEvent(false);
                    DownloadUpdate(ref passupdate);
                    autoEvent.WaitOne();
                    // Empty when the save dialog or the download was canceled.
                    if (string.IsNullOrEmpty(passupdate.DownloadedUrl))
                    {
                        InstallUpdate(this, new InstallEventArgs(passupdate.Name, passupdate.UpdateVersion,
                            UpdateStatus.DownloadError, passupdate.MsiStatus, passupdate.MajorUpdate));
                        continue;
                    }
                }

                InstallUpdate(this, new InstallEventArgs(passupdate.Name, passupdate.UpdateVersion,
                    UpdateStatus.InstallInProgress, passupdate.MsiStatus, passupdate.MajorUpdate));
                MsiSdk.MsiError response = passupdate.Install();
                UpdateStatus status = UpdateStatus.UpToDate;
                if (response != MsiSdk.MsiError.NoError)
                {
                    status = UpdateStatus.InstallError;
                }
                InstallUpdate(this, new InstallEventArgs(passupdate.Name, passupdate.UpdateVersion,
                    status, passupdate.MsiStatus, passupdate.MajorUpdate));
            }
            // The product text must equal the literal that InstallUpdate compares against.
            InstallUpdate(this, new InstallEventArgs("Installation complete", new Version(0, 0, 0, 0),
              UpdateStatus.UpToDate, MsiSdk.MsiError.NoError, false));
        }

        /// <summary>
        /// Static, so every instance shares it. InstallThread sets it per update, and the download
        /// branch clears it so the install branch does not print the header twice.
        /// </summary>
        private static bool m_bDisplayProductName = true;

        private void UpdatesListView_Resize(object sender, EventArgs e)
        {
            // Skips the resize while fewer than two columns exist, as before the constructor adds
            // them.
            if (UpdatesListView.Columns.Count > 1)
            {
                UpdatesListView.Columns[UpdatesListView.Columns.Count - 1].Width = -2;
            }
        }

        /// <summary>
        /// Rebuilds the list from AvailableUpdates without asking the service again. Offers that
        /// are not newer are listed too, drawn grey on the inactive-border colour, which
        /// ItemChecked and SelectedIndexChanged use to refuse checking them.
        /// </summary>
        private void ShowAllUpdates()
        {
            Cursor.Current = Cursors.WaitCursor;
            InstallButton.Enabled = false;
            UpdatesListView.BeginUpdate();
            UpdatesListView.Items.Clear();
            DescriptionRichTextBox.Text = "";

            if (AvailableUpdates.Count > 0)
            {
                UpdatesListView.HeaderStyle = ColumnHeaderStyle.Nonclickable;
                UpdatesListView.CheckBoxes = true;
                foreach (AvailableUpdate update in AvailableUpdates)
                {
                    var item = new ListViewItem(update.Name);

                    string size = string.Empty;
                    if (update.FileSize > 0)
                    {
                        size = update.FileSize.ToString("##,#", CultureInfo.CurrentUICulture) + " KB";
                    }
                    string updateversion = update.GetUpdateString();
                    string currentversion = update.GetCurrentString();

                    item.SubItems.Add(updateversion);
                    item.SubItems.Add(currentversion);
                    item.SubItems.Add(size);
                    item.Tag = update;

                    if (update.UpdateVersion.CompareTo(update.CurrentVersion) <= 0)
                    {
                        item.ForeColor = SystemColors.GrayText;
                        item.BackColor = SystemColors.InactiveBorder;
                        item.Selected = false;
                    }
                    UpdatesListView.Items.Add(item);
                }
                UpdatesListView.Focus();
                ListViewItem Item = UpdatesListView.Items[0];
                Item.Selected = true;
            }
            else
            {
                UpdatesListView.HeaderStyle = ColumnHeaderStyle.None;
                UpdatesListView.CheckBoxes = false;
                var Item =
                  new ListViewItem(AssemblyContext.GetResourceString("CheckForUpdatesCmd.NoUpdatesAvailable"));
                Item.Tag = null;
                UpdatesListView.Items.Add(Item);
            }
            UpdatesListView.EndUpdate();
            UpdatesListView.Enabled = true;
            InstallLabel.Enabled = true;
            Cursor.Current = Cursors.Default;
        }

        #region Check Box

        /// <summary>
        /// Checking shows the cached full list; unchecking runs a fresh service query to return to
        /// the newer-only view.
        /// </summary>
        private void ShowAllUpdatesCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (ShowAllUpdatesCheckBox.Checked)
            {
                ShowAllUpdates();
            }
            else
            {
                CheckForUpdates();
            }
        }

        /// <summary>
        /// Stores the startup-check option that the constructor reads (1 on, 0 off) and saves it at
        /// once.
        /// </summary>
        private void StartupCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            int download = 1;
            if (!StartupCheckBox.Checked)
            {
                download = 0;
            }
            OptionsManager.SetValue("UpdatesParticipation", download);
            OptionsManager.SaveOptions();
        }

        /// <summary>
        /// Stores the option that the constructor uses to restore this box; InstallThread reads the
        /// box itself.
        /// </summary>
        private void DownloadCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            int download = 1;
            if (!DownloadCheckBox.Checked)
            {
                download = 0;
            }
            OptionsManager.SetValue("DownloadUpdates", download);
            OptionsManager.SaveOptions();
        }

        #endregion

        #region File Actions

        /// <summary>
        /// Asks for a save path and runs the modal download dialog on the UI thread. On completion,
        /// update.DownloadedUrl becomes the saved path; a canceled download sets it to empty, and a
        /// canceled save dialog leaves it unchanged. autoEvent is set on every path to release
        /// InstallThread.
        /// </summary>
        private void DownloadUpdate(ref AvailableUpdate update)
        {
            if (InvokeRequired)
            {
              DownloadUpdateDelegate d = DownloadUpdate;
              // Invoke waits for the UI thread, and the argument array carries the object
              // reference, so the property written there is visible through the worker's variable.
              Invoke(d, new Object[] { update });
            }
            else
            {
                try
                {
                    string saveAs = GetSaveAsFileName(update.Url);
                    if (!string.IsNullOrEmpty(saveAs))
                    {
                        var dwnld = new Download(update.Url, saveAs);
                        dwnld.ShowDialog();
                        if (dwnld.Canceled)
                        {
                            saveAs = string.Empty;
                        }
                        dwnld.Dispose();
                        update.DownloadedUrl = saveAs;
                    }
                }
                finally
                {
                    autoEvent.Set();
                }
            }
        }

        /// <summary>
        /// Downloads each checked installer entry in turn on the UI thread, without installing, and
        /// prints a header and the outcome for each; page-style entries are skipped silently. All
        /// processed rows are unchecked afterwards, which disables Install through ItemChecked.
        /// </summary>
        private void DownloadButton_Click(object sender, EventArgs e)
        {
            InstallingUpdates = true;
            InstallButton.Enabled = false;
            ShowAllUpdatesCheckBox.Enabled = false;

            float size = StatusTextBox.Font.Size;
            string FamilyName = StatusTextBox.Font.FontFamily.Name;

            // Rows are collected first and unchecked only after the loop, because unchecking while
            // enumerating CheckedItems would change the collection being walked.
            var installitems = new List<ListViewItem>();
            foreach (ListViewItem item in UpdatesListView.CheckedItems)
            {
                installitems.Add(item);

                var update = item.Tag as AvailableUpdate;

                if (!update.MajorUpdate)
                {
                    StatusTextBox.SelectionColor = Color.Black;
                    StatusTextBox.SelectionFont = new Font(FamilyName, size, FontStyle.Bold);
                    StatusTextBox.SelectedText = string.Format("{0} ({1} {2})\r\n", update.Name,
                                                               AssemblyContext.GetResourceString("CheckForUpdatesCmd.Version"),
                                                               update.UpdateVersion.ToString());
                    var updatemsg = new StringBuilder(AssemblyContext.GetResourceString("CheckForUpdatesCmd.UpdateDownload"));
                    updatemsg.Append("...");
                    StatusTextBox.SelectionFont = new Font(FamilyName, size, FontStyle.Regular);
                    StatusTextBox.SelectedText = string.Format("   {0}\r\n", updatemsg.ToString());
                    StatusTextBox.Focus();
                    StatusTextBox.SelectionStart = StatusTextBox.Text.Length;
                    StatusTextBox.ScrollToCaret();
                    StatusTextBox.SelectedText = string.Empty;
                    string saveAs = GetSaveAsFileName(update.Url);

                    if (!string.IsNullOrEmpty(saveAs))
                    {
                        var dwnld = new Download(update.Url, saveAs);
                        dwnld.ShowDialog();
                        if (dwnld.Canceled)
                        {
                            StatusTextBox.SelectionColor = Color.Red;
                            StatusTextBox.SelectionFont = new Font(FamilyName, size, FontStyle.Regular);
                            StatusTextBox.SelectedText =
                              AssemblyContext.GetResourceString("CheckForUpdatesCmd.DownloadCancel") + "\r\n\r\n";
                        }
                        else
                        {
                            StatusTextBox.SelectionColor = Color.Green;
                            StatusTextBox.SelectionFont = new Font(FamilyName, size, FontStyle.Regular);
                            StatusTextBox.SelectedText =
                              AssemblyContext.GetResourceString("CheckForUpdatesCmd.DownloadComplete") + "\r\n\r\n";
                        }
                        dwnld.Dispose();
                    }
                    else
                    {
                        StatusTextBox.SelectionColor = Color.Red;
                        StatusTextBox.SelectionFont = new Font(FamilyName, size, FontStyle.Regular);
                        StatusTextBox.SelectedText =
                              AssemblyContext.GetResourceString("CheckForUpdatesCmd.DownloadCancel") + "\r\n\r\n";
                    }

                }
            }

            // Clear out unchecked all items
            foreach(ListViewItem item in installitems)
            {
                item.Checked = false;
            }

            InstallingUpdates = false;
            ShowAllUpdatesCheckBox.Enabled = true;
        }

        /// <summary>
        /// Proposes the URL's last path segment as the file name and returns the path the user
        /// confirms, or empty otherwise. For example, scheme "http" with path
        /// "server/dir/setup.msi" splits into "http" and "server/dir/setup.msi". Removing
        /// everything up to the last "/" then leaves "setup.msi". Text without a "/" is kept whole,
        /// since LastIndexOf returns -1.
        /// </summary>
        private string GetSaveAsFileName(string url)
        {
            string urlToSplit = url;
            string[] components = urlToSplit.Split(new[] { ":", "//" }, StringSplitOptions.RemoveEmptyEntries);
            string filename = components[components.Length - 1];
            filename = filename.Remove(0, filename.LastIndexOf('/') + 1);

            using (var saveFile = new SaveFileDialog())
            {
                saveFile.FileName = filename;
                if (saveFile.ShowDialog() == DialogResult.OK)
                {
                    filename = saveFile.FileName;
                    return filename;
                }
                return string.Empty;
            }
        }
        #endregion
        #endregion
        #endregion

        #region Fields

        /// <summary>
        /// Written by CheckForUpdatesThread on the worker and read on the UI thread once
        /// DisplayUpdates has been posted.
        /// </summary>
        private bool updatesAvailable;
        /// <summary>
        /// Set from the start of an install or download run until its end; while set, checking rows
        /// cannot enable Install.
        /// </summary>
        private bool InstallingUpdates;
        /// <summary>
        /// Every usable offer from the last check, newer or not.
        /// </summary>
        private List<AvailableUpdate> AvailableUpdates;
        /// <summary>
        /// Snapshot made by InstallButton_Click and walked by InstallThread.
        /// </summary>
        private List<AvailableUpdate> InstallUpdates;
        /// <summary>
        /// Build selects the product name, and a Revision of 64 sets x64.
        /// </summary>
        private Version AppVersion;
        /// <summary>
        /// Exception text from the last check, printed by DisplayUpdates; empty means no error.
        /// </summary>
        private string errorMessage;
        private CultureInfo culture;
        private CultureInfo cultureUI;
        private StringBuilder statusText = new StringBuilder();
        /// <summary>
        /// Empty means product names are derived from AppVersion; otherwise it is the only name
        /// sent to the service.
        /// </summary>
        private string defaultVersion = string.Empty;
        private bool RunSilent;
        private NameValueCollection m_InstalledApps;
        private bool x64;

        #endregion

        /// <summary>
        /// Static and shared by every instance; InstallThread replaces it for each download.
        /// </summary>
        private static AutoResetEvent autoEvent;
    }
}
