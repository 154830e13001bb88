/*
 * Shares one test update server, Windows Installer state file and options folder among the tests
 * of the "checker" collection, and gives them helpers that drive CheckForUpdatesForm in-process.
 * CheckerFixture picks a free loopback port, starts the server on the sample catalogue, points the
 * client endpoint in the test host's configuration file at it, and routes MSI_STATE_FILE and
 * XDG_CONFIG_HOME into a fresh temp folder. Tests write installed products with Installed, open a
 * form with Open, read its private controls through F and wait with Pump, which runs the message
 * loop on the test thread. They then read the state file or options back to see what an install,
 * download or option change did, and RunProgram runs the program as a separate Mono process
 * against a copy of its configuration.
 */
using System;
using System.Configuration;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.ServiceModel;
using System.ServiceModel.Configuration;
using System.Threading;
using System.Windows.Forms;
using Brimeto.CheckForUpdates;
using Brimeto.UpdateService;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The stand-in update server on a free localhost port with the sample catalogue, an own
    /// Windows Installer state file, options folder and temp folder.
    /// </summary>
    public sealed class CheckerFixture : IDisposable
    {
        /// <summary>
        /// Folder of the test assembly; catalogues, data files, the program and its configuration
        /// are read from here.
        /// </summary>
        public static readonly string Base = AppDomain.CurrentDomain.BaseDirectory;
        /// <summary>
        /// A new folder name for each fixture instance.
        /// </summary>
        public readonly string Dir = Path.Combine(Path.GetTempPath(), "checker-" + Guid.NewGuid().ToString("N"));
        public readonly UpdateServer Server;

        public CheckerFixture()
        {
            Directory.CreateDirectory(Dir);
            // Process-wide, so every form opened here and each program started by RunProgram,
            // which inherits the environment, uses the test's state file and options folder.
            Environment.SetEnvironmentVariable("MSI_STATE_FILE", Path.Combine(Dir, "msi-state"));
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(Dir, "config"));
            Server = Start(Path.Combine(Base, "checker", "catalogue", "catalogue.xml"));
        }

        public static UpdateServer Start(string catalogue)
        {
            // Port 0 lets the system choose a free loopback port; the listener is stopped so that
            // UpdateServer can bind that port.
            var socket = new TcpListener(IPAddress.Loopback, 0);
            socket.Start();
            int port = ((IPEndPoint)socket.LocalEndpoint).Port;
            socket.Stop();
            var server = new UpdateServer(catalogue, port);
            // Every Start repoints the client configuration, so a second server stays in use until
            // UseServer is called with the fixture's server again.
            UseServer(server);
            return server;
        }

        /// <summary>Points the client endpoint of the configuration at the server.</summary>
        public static void UseServer(UpdateServer server)
        {
            // Opens the running test host's configuration file; the changes are written to disk.
            var config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            var client = (ClientSection)config.GetSection("system.serviceModel/client");
            // Clearing first leaves this endpoint as the only client entry.
            client.Endpoints.Clear();
            client.Endpoints.Add(new ChannelEndpointElement { Address = server.ServiceAddress, Contract = "UpdateService.IUpdates", Binding = "basicHttpBinding", Name = "BasicHttpBinding_IUpdates" });
            Save(config, "system.serviceModel/client");
        }

        /// <summary>Sets (or with null removes) an installed-version override in appSettings.</summary>
        public static void Override(string upgradeCode, string version)
        {
            var config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            // Removing first leaves at most the new value under the key; a null version only
            // deletes it.
            config.AppSettings.Settings.Remove(upgradeCode);
            if (version != null)
                config.AppSettings.Settings.Add(upgradeCode, version);
            Save(config, "appSettings");
        }

        /// <summary>Saves the configuration; Mono's RefreshSection keeps the loaded one, so it is dropped.</summary>
        private static void Save(Configuration config, string section)
        {
            config.Save();
            // Reads ConfigurationManager's private configuration system and clears its cached cfg
            // field when it has one, so the next read loads the saved file.
            object system = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            system.GetType().GetField("cfg", BindingFlags.NonPublic | BindingFlags.Instance)?.SetValue(system, null);
            ConfigurationManager.RefreshSection(section);
        }

        public void Dispose()
        {
            // Closes the server, then deletes the temp folder with the state file, options and
            // saved downloads.
            Server.Dispose();
            Directory.Delete(Dir, true);
        }
    }

    /// <summary>
    /// One CheckerFixture serves every class in this collection, and their tests run one after
    /// another because they share it, the environment variables and the configuration file.
    /// </summary>
    [CollectionDefinition("checker", DisableParallelization = true)]
    public class CheckerCollection : ICollectionFixture<CheckerFixture> { }

    [Collection("checker")]
    public class CheckForUpdatesTests
    {
        public const string Csm = "{F2E8FC7B-9FD3-487B-B2EB-ECE943C15898} {AD6C44C5-B0B4-4381-BC69-5EA607090EEB}";
        public const string Geoid = "{85F0C135-9AF7-4487-9455-EFA08887D3D2} {8AD8BD07-5308-4B3F-B634-81ED741BC3AF}";
        protected readonly CheckerFixture fx;

        public CheckForUpdatesTests(CheckerFixture fx)
        {
            this.fx = fx;
            // With no lines the state file is emptied, so each test starts with nothing installed.
            Installed();
        }

        /// <summary>Lays the installed products down in the Windows Installer state.</summary>
        public void Installed(params string[] lines)
        {
            // Each line reads product, product code, upgrade code, version and language id, e.g. a
            // Geoid line at 2024.1.0.0 with language 0.
            File.WriteAllLines(Environment.GetEnvironmentVariable("MSI_STATE_FILE"), lines);
        }

        public static T F<T>(object o, string name)
        {
            // Reads a private instance or static field by name; a wrong name throws
            // NullReferenceException and a wrong type InvalidCastException.
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static).GetValue(o);
        }

        public static bool Pump(Func<bool> done, int ms = 20000)
        {
            var watch = Stopwatch.StartNew();
            // Runs pending window messages and timers every 10 ms so the form's handlers run on
            // this thread, giving up after ms milliseconds (20 s by default).
            while (!done() && watch.ElapsedMilliseconds < ms)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            // Evaluated once more, so the result tells whether the condition holds at the end;
            // Pump(() => false, 500) only pumps for half a second.
            return done();
        }

        /// <summary>Opens the checker as Program does and waits until its check has ended.</summary>
        public static CheckForUpdatesForm Open(string version, string installers = "", string name = "Coordinate System Manager")
        {
            var form = new CheckForUpdatesForm(name, version, "en-US", "en-US", false, installers);
            form.Show();
            // A check that never ends fails here after 20 s.
            Assert.True(Pump(() => F<CheckBox>(form, "ShowAllUpdatesCheckBox").Enabled));
            return form;
        }

        public static ListView List(Form f) { return F<ListView>(f, "UpdatesListView"); }
        public static string Status(Form f) { return F<RichTextBox>(f, "StatusTextBox").Text; }
        public static string[] Names(Form f) { return List(f).Items.Cast<ListViewItem>().Select(i => i.Text).ToArray(); }
        /// <summary>
        /// Single throws unless exactly one item has this text, so Item also checks that the update
        /// is listed.
        /// </summary>
        public static ListViewItem Item(Form f, string name) { return List(f).Items.Cast<ListViewItem>().Single(i => i.Text == name); }

        /// <summary>Answers Mono's Save As dialog with a file in the test folder once it is open.</summary>
        public string SaveAs(string name)
        {
            string file = Path.Combine(fx.Dir, name);
            // A WinForms timer still fires while the modal Save As dialog runs its own message
            // loop, so SaveAs must be called before the click that opens the dialog.
            var timer = new System.Windows.Forms.Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                var dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.GetType().Name == "DialogForm");
                if (dialog == null)
                    return;
                timer.Stop();
                var controls = dialog.Controls.Cast<Control>().ToList();
                // The first plain ComboBox with text is taken as the file name box; the button is
                // matched with its '&' mnemonic removed.
                controls.OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.Text.Length > 0).Text = file;
                controls.OfType<Button>().First(b => b.Text.Replace("&", "") == "Save").PerformClick();
            };
            timer.Start();
            // Returned at once; the file exists only after the download has finished.
            return file;
        }

        [Fact]
        public void U1_StartListsTheNewerUpdatesOfTheProductOrNoUpdates()
        {
            using (var f = Open("1.0.5.64"))
            {
                // The status text is the failure message, so a failed check shows why.
                Assert.True(Names(f).Length == 3, Status(f));
                Assert.Equal(new[] { "Coordinate System Manager 1.1", "Coordinate System Manager change log", "Geoid models 2024" }, Names(f));
                Assert.True(f.IsUpdateAvailable);
                Assert.Equal("Coordinate System Manager - Check for Updates", f.Text);
            }
            Installed("product {BAE1E9F5-7B87-453F-AC6D-98D4FDC4E723} {0CBE7609-F091-475F-AC74-4236544A3AA6} 10.4.0.0 1033");
            using (var f = Open("10.4.0.0", "eCognition"))
            {
                Assert.Equal(new[] { "No updates are available." }, Names(f));
                Assert.False(f.IsUpdateAvailable);
            }
        }

        [Fact]
        public void U2_ShowAllListsInstalledUpdatesGreyed()
        {
            Installed("product " + Geoid + " 2024.1.0.0 0");
            using (var f = Open("1.0.5.0"))
            {
                Assert.DoesNotContain("Geoid models 2024", Names(f));
                // Setting Checked refills the list at once; the next line reads it without Pump.
                F<CheckBox>(f, "ShowAllUpdatesCheckBox").Checked = true;
                Assert.Equal(3, Names(f).Length);
                Assert.Equal(SystemColors.GrayText, Item(f, "Geoid models 2024").ForeColor);
                Assert.NotEqual(SystemColors.GrayText, Item(f, "Coordinate System Manager 1.1").ForeColor);
            }
        }

        [Fact]
        public void U3_SelectingAnUpdateShowsItsPlainOrRtfDescription()
        {
            using (var f = Open("1.0.5.64"))
            {
                var description = F<RichTextBox>(f, "DescriptionRichTextBox");
                Item(f, "Geoid models 2024").Selected = true;
                // The description is filled by handlers, so Pump waits; an RTF description must
                // show as text with no rtf markup.
                Assert.True(Pump(() => description.Text == "Geoid grid files for the GeoData folder."));
                Item(f, "Coordinate System Manager 1.1").Selected = true;
                Assert.True(Pump(() => description.Text.StartsWith("Coordinate System Manager 1.1")));
                Assert.DoesNotContain("rtf", description.Text);
            }
        }

        [Fact]
        public void U4_InstallWithoutDownloadInstallsFromTheUrlAndLeavesTheList()
        {
            using (var f = Open("1.0.5.64"))
            {
                Item(f, "Geoid models 2024").Checked = true;
                F<Button>(f, "InstallButton").PerformClick();
                Assert.True(Pump(() => Status(f).Contains("Installed successfully.")));
                Assert.DoesNotContain("Geoid models 2024", Names(f));
            }
            // Read after the form is disposed: the install added Geoid at 2024.1.0.0 with language
            // 0.
            Assert.Contains("product " + Geoid + " 2024.1.0.0 0", File.ReadAllText(Environment.GetEnvironmentVariable("MSI_STATE_FILE")));
        }

        [Fact]
        public void U4_InstallWithDownloadSavesThePatchFirstThenAppliesIt()
        {
            Installed("product " + Csm + " 1.1.0.0 1033");
            using (var f = Open("1.0.5.64"))
            {
                Assert.Equal("1.1.0.0", Item(f, "Coordinate System Manager 1.1 Service Pack 1").SubItems[2].Text);
                F<CheckBox>(f, "DownloadCheckBox").Checked = true;
                Item(f, "Coordinate System Manager 1.1 Service Pack 1").Checked = true;
                // Armed before the click; the saved sample package is a text file containing
                // Type=patch.
                string saved = SaveAs("sp1.msp");
                F<Button>(f, "InstallButton").PerformClick();
                Assert.True(Pump(() => Status(f).Contains("Installed successfully.")), Status(f));
                Assert.Contains("Downloading...", Status(f));
                Assert.Contains("Type=patch", File.ReadAllText(saved));
                // Unchecked before the form closes, because options are saved on close and would
                // turn on downloading in later tests.
                F<CheckBox>(f, "DownloadCheckBox").Checked = false;
            }
            string state = File.ReadAllText(Environment.GetEnvironmentVariable("MSI_STATE_FILE"));
            Assert.Contains("product " + Csm + " 1.1.1.0 1033", state);
            Assert.Contains("patch {2E7822C5-ED4E-4212-810A-7B954666FDAB}", state);
            using (var f = Open("1.0.5.64"))
                Assert.DoesNotContain("Coordinate System Manager 1.1 Service Pack 1", Names(f));
        }

        [Fact]
        public void U5_DownloadSavesTheCheckedUpdateOnly()
        {
            using (var f = Open("1.0.5.64"))
            {
                Item(f, "Coordinate System Manager 1.1").Checked = true;
                string saved = SaveAs("csm.msi");
                F<Button>(f, "DownloadButton").PerformClick();
                Assert.True(Pump(() => Status(f).Contains("Download complete.")), Status(f));
                Assert.Contains("ProductVersion=1.1.0.0", File.ReadAllText(saved));
                Assert.False(Item(f, "Coordinate System Manager 1.1").Checked);
            }
            // Nothing was installed: the state file is still empty.
            Assert.Equal("", File.ReadAllText(Environment.GetEnvironmentVariable("MSI_STATE_FILE")).Trim());
            // A failed transfer, and one whose window is closed, count as canceled.
            using (var failed = new Download(new Uri(fx.Server.ServiceAddress, "/missing.msi").ToString(), Path.Combine(fx.Dir, "missing.msi")))
            {
                failed.ShowDialog();
                Assert.True(failed.Canceled);
            }
            // This listener accepts connections but never answers, so the transfer stalls; Shown
            // posts Close through BeginInvoke so the dialog closes once it is up.
            var stalled = new TcpListener(IPAddress.Loopback, 0);
            stalled.Start();
            using (var closed = new Download("http://127.0.0.1:" + ((IPEndPoint)stalled.LocalEndpoint).Port + "/csm.msi", Path.Combine(fx.Dir, "stalled.msi")))
            {
                closed.Shown += (s, e) => closed.BeginInvoke(new MethodInvoker(closed.Close));
                closed.ShowDialog();
                Assert.True(closed.Canceled);
            }
            stalled.Stop();
        }

        [Fact]
        public void U6_MinorUpdateOpensItsPageInsteadOfInstalling()
        {
            using (var f = Open("1.0.5.64"))
            {
                var item = Item(f, "Coordinate System Manager change log");
                item.Checked = true;
                F<Button>(f, "InstallButton").PerformClick();
                // An unchecked item and an enabled show-all box mean the action has ended.
                Assert.True(Pump(() => !item.Checked && F<CheckBox>(f, "ShowAllUpdatesCheckBox").Enabled));
                Assert.DoesNotContain("Error", Status(f));
                var update = (CheckForUpdatesForm.AvailableUpdate)item.Tag;
                Assert.True(update.MajorUpdate);
                // The URL is a page served by the test server's file handler, and the state file
                // stays empty.
                Assert.Contains("change log", new WebClient().DownloadString(update.Url));
            }
            Assert.Equal("", File.ReadAllText(Environment.GetEnvironmentVariable("MSI_STATE_FILE")).Trim());
        }

        [Fact]
        public void U7_OptionsAreKeptInTheOptionsFileForTheNextStart()
        {
            using (var f = Open("1.0.5.64"))
            {
                // These changes are saved when the form is disposed at the end of the using block.
                F<CheckBox>(f, "StartupCheckBox").Checked = false;
                F<CheckBox>(f, "DownloadCheckBox").Checked = true;
            }
            Assert.True(File.Exists(OptionsManager.OptionsFile));
            // LoadOptions re-reads the file, so the second form gets the stored values.
            OptionsManager.LoadOptions();
            using (var f = Open("1.0.5.64"))
            {
                Assert.False(F<CheckBox>(f, "StartupCheckBox").Checked);
                Assert.True(F<CheckBox>(f, "DownloadCheckBox").Checked);
                F<CheckBox>(f, "StartupCheckBox").Checked = true;
                F<CheckBox>(f, "DownloadCheckBox").Checked = false;
            }
            OptionsManager.LoadOptions();
            // 7 matches neither stored value, so 1 and 0 prove both options were written when the
            // second form closed.
            Assert.Equal(1, OptionsManager.GetInt("UpdatesParticipation", 7));
            Assert.Equal(0, OptionsManager.GetInt("DownloadUpdates", 7));
        }

        /// <summary>Runs the program itself, from a copy whose configuration names the test server.</summary>
        private int RunProgram(params string[] args)
        {
            string dir = Path.Combine(fx.Dir, "program");
            // Built once per fixture: assemblies, native libraries and the program are copied, and
            // the default address in the configuration is replaced by the fixture server's
            // address.
            if (!Directory.Exists(dir))
            {
                Directory.CreateDirectory(dir);
                foreach (string file in Directory.GetFiles(CheckerFixture.Base).Where(x => x.EndsWith(".dll") || x.EndsWith(".so") || x.EndsWith("Brimeto.CheckForUpdates.exe")))
                    File.Copy(file, Path.Combine(dir, Path.GetFileName(file)));
                File.WriteAllText(Path.Combine(dir, "Brimeto.CheckForUpdates.exe.config"),
                    File.ReadAllText(Path.Combine(CheckerFixture.Base, "Brimeto.CheckForUpdates.exe.config")).Replace("http://localhost:8731/UpdateService/Updates.svc", fx.Server.ServiceAddress.ToString()));
            }
            // Each argument is quoted so that names with spaces, such as Coordinate System
            // Manager, arrive as one argument.
            var start = new ProcessStartInfo("mono", "\"" + Path.Combine(dir, "Brimeto.CheckForUpdates.exe") + "\" " + string.Join(" ", args.Select(a => "\"" + a + "\"")))
            { UseShellExecute = false };
            // The child's temp folder becomes the test folder, where the test reads
            // CheckForUpdatesVersion.txt.
            start.EnvironmentVariables["TMPDIR"] = fx.Dir;
            using (var process = Process.Start(start))
            {
                // A run longer than 60 s fails the test.
                Assert.True(process.WaitForExit(60000));
                return process.ExitCode;
            }
        }

        [Fact]
        public void U8_SilentRunEndsWithTheExitCodeAndWritesTheECognitionVersion()
        {
            string versionFile = Path.Combine(fx.Dir, "CheckForUpdatesVersion.txt");
            Assert.Equal(1, RunProgram("eCognition", "10.3.0.0", "en-US", "en-US", "silent", "eCognition"));
            Assert.Equal("10.4.0.0", File.ReadAllText(versionFile).Trim());
            Installed("product " + Geoid + " 2024.1.0.0 0");
            Assert.Equal(1, RunProgram("Coordinate System Manager", "1.0.5.64", "en-US", "en-US", "silent"));
            Installed("product {BAE1E9F5-7B87-453F-AC6D-98D4FDC4E723} {0CBE7609-F091-475F-AC74-4236544A3AA6} 10.4.0.0 1033");
            Assert.Equal(0, RunProgram("eCognition", "10.3.0.0", "en-US", "en-US", "silent", "eCognition"));
            // With "check at startup" off, a silent run ends at once.
            Installed();
            var options = new ProjectOptionsManager(Path.Combine(Environment.GetEnvironmentVariable("XDG_CONFIG_HOME"), "Brimeto", "Brimeto.CheckForUpdates", "1.0") + @"\Options.bin");
            options.SetValue("UpdatesParticipation", 0);
            options.SaveOptions();
            Assert.Equal(0, RunProgram("eCognition", "10.3.0.0", "en-US", "en-US", "silent", "eCognition"));
        }

        [Fact]
        public void U9_ShowMeMessageBringsTheWindowBack()
        {
            using (var f = Open("1.0.5.64"))
            {
                f.WindowState = FormWindowState.Minimized;
                // Half a second of pumping lets the minimize take effect before the broadcast.
                Pump(() => false, 500);
                NativeMethods.PostMessage((IntPtr)NativeMethods.HWND_BROADCAST, Program.WM_SHOWME, IntPtr.Zero, IntPtr.Zero);
                Assert.True(Pump(() => f.WindowState == FormWindowState.Normal));
            }
        }

        [Fact]
        public void U10_F1OpensTopic7925InTheHelpWindowWhichKeepsItsBounds()
        {
            Thread viewer;
            using (var f = Open("1.0.5.64"))
            {
                var processCmdKey = typeof(CheckForUpdatesForm).GetMethod("ProcessCmdKey", BindingFlags.NonPublic | BindingFlags.Instance);
                var msg = new Message();
                // ProcessCmdKey is called directly with F1 and must report the key as handled.
                Assert.True((bool)processCmdKey.Invoke(f, new object[] { msg, Keys.F1 }));
                Assert.True(File.Exists(Path.Combine(VceHelp.HelpDirectory, "7925.htm")));
                Assert.True(File.Exists(Path.Combine(VceHelp.HelpDirectory, "1378.htm")));
                // The viewer is a static form of VceHelp on its own thread, so the test reaches it
                // through Invoke.
                var help = (Form)typeof(VceHelp).GetField("viewerWindow", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
                Assert.True(Pump(() => help.Visible));
                // Application exit closes the help window; only the user's close hides it.
                bool canceled = true;
                // Raises the closing events as an application exit would, through a private Form
                // method, and reads back whether they were canceled.
                help.Invoke(new MethodInvoker(() => canceled = (bool)typeof(Form).GetMethod("FireClosingEvents", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(help, new object[] { CloseReason.ApplicationExitCall, false })));
                Assert.False(canceled);
                // A user close after resizing to 640 x 420 only hides the window.
                help.Invoke(new MethodInvoker(() => { help.Size = new Size(640, 420); help.Close(); }));
                Assert.False(help.Visible);
                // Read before the form is disposed so the test can wait for the thread to end.
                viewer = (Thread)typeof(VceHelp).GetField("viewerThread", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            }
            // Disposing the form aborts the viewer thread, which saves its bounds once more.
            viewer.Join();
            // Re-read from disk; GetObject with Size.Empty, with null and with no default all give
            // the saved 640 x 420.
            OptionsManager.LoadOptions();
            Assert.Equal(new Size(640, 420), OptionsManager.GetObject("VceHelp.HelpForm.Size", Size.Empty));
            Assert.Equal(new Size(640, 420), OptionsManager.GetObject("VceHelp.HelpForm.Size", null));
            Assert.Equal(new Size(640, 420), OptionsManager.GetObject("VceHelp.HelpForm.Size"));
        }
    }
}
