/*
 * End-to-end tests of the editor as a program. They cover the main window's tree, editing and
 * adding records through its menus, and the upgrade and setup switches. They also cover the
 * options and about dialogs, the forced UI culture, and the tray icon fed by the update checker.
 * The constructor gives each test its own folder holding a copy of the sample database. It points
 * the settings and the checker's environment variables at that folder and resets the program's two
 * static options. Dispose restores all of these and deletes the folder. Program's private Main and
 * DecodeCommandLine are reached through reflection. Modal dialogs are answered by a timer that
 * OnDialog arms before the click that opens them.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Brimeto.CheckForUpdates;
using Brimeto.Core.CSD;
using Brimeto.UpdateService;
using CoordinateSystemManager;
using Xunit;
using Settings = CoordinateSystemManager.Properties.Settings;
using Program = CoordinateSystemManager.Program;

namespace Tests
{
    /// <summary>
    /// The editor's start (jobs C1, C11-C17) through Program.Main and MainForm, on a copy of the
    /// sample database in a temp folder. In the checker's collection, which runs alone: Program's
    /// options, the settings and the environment that the started update checkers inherit are
    /// process-wide.
    /// </summary>
    [Collection("checker")]
    public class MainFormTests : IDisposable
    {
        static readonly Type ProgramType = typeof(Program);

        /// <summary>
        /// Each test gets a new class instance, so each gets a new folder.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "csm-" + Guid.NewGuid().ToString("N"));
        readonly string current;
        /// <summary>
        /// Captured at construction, so Dispose can restore what the test found.
        /// </summary>
        readonly CultureInfo uiCulture = Thread.CurrentThread.CurrentUICulture;
        readonly string msi = Environment.GetEnvironmentVariable("MSI_STATE_FILE"), xdg = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");

        public MainFormTests()
        {
            Directory.CreateDirectory(dir);
            // The update checkers that MainForm starts keep their Windows Installer state and options here.
            Environment.SetEnvironmentVariable("MSI_STATE_FILE", Path.Combine(dir, "msi-state"));
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", dir);
            current = Path.Combine(dir, "Current.csd");
            // Copies from the Data folder beside the test binaries, so each test edits its own
            // copy of the database.
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "Current.csd"), current);
            // Set in memory only; Dispose reloads the stored settings.
            Settings.Default["CurrentCSDFile"] = current;
            // Empty means no forced UI culture, unless a test sets one.
            Settings.Default["ForceUICulture"] = "";
            // Both options start on, as C13 expects before it changes them.
            Program.UseSafeSetupMode = true;
            Program.UseAutomaticBackupMode = true;
        }

        public void Dispose()
        {
            if (!Thread.CurrentThread.CurrentUICulture.Equals(uiCulture))
            {
                Thread.CurrentThread.CurrentUICulture = uiCulture;
            }
            // Reload discards the in-memory values that the tests set.
            Settings.Default.Reload();
            Environment.SetEnvironmentVariable("MSI_STATE_FILE", msi);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", xdg);
            Program.UseSafeSetupMode = true;
            Program.UseAutomaticBackupMode = true;
            // The recursive delete also removes backups, setup files and the checker's state kept
            // in this folder.
            Directory.Delete(dir, true);
        }

        static int Main(params string[] args)
        {
            // Reflection wraps any exception Main throws in a TargetInvocationException; the
            // result is Main's exit code.
            return (int)ProgramType.GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { args });
        }

        /// <summary>Drives the next modal dialog of type T once it shows.</summary>
        static void OnDialog<T>(Action<T> drive) where T : Form
        {
            // A Windows Forms timer ticks on the UI thread, so it also fires while a modal
            // dialog's loop is running. It must be armed before the click that opens the dialog.
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // Only a visible form counts, so a form that exists but hasn't been shown yet is
                // passed over.
                T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (form != null)
                {
                    // Disposing the timer first means the dialog is driven once, even if drive
                    // pumps messages.
                    timer.Dispose();
                    drive(form);
                }
            };
            timer.Start();
        }

        static string[] Texts(TreeNodeCollection nodes)
        {
            return nodes.Cast<TreeNode>().Select(n => n.Text).ToArray();
        }

        [Fact]
        public void C1_StartListsTheRecordsOfTheCurrentDatabase()
        {
            Database db = Database.Load(current);
            using (var form = new MainForm())
            {
                form.Show();
                // Pumps the queued messages before the tree is read.
                Application.DoEvents();
                TreeNodeCollection top = form.recordsTreeView.Nodes;
                // Top-level nodes appear in this fixed order whatever the database holds.
                Assert.Equal(new[] { "Zone groups", "Sites", "Datums", "Ellipsoids", "Geoids" }, Texts(top));
                // Each group node lists its zones as children, in the order GetZones gives them.
                Assert.Equal(db.GetRecords<IZoneGroupRecord>().Select(g => g.Name + ":" + string.Join(",", db.GetZones(g).Select(z => z.Name))),
                    top[0].Nodes.Cast<TreeNode>().Select(n => n.Text + ":" + string.Join(",", Texts(n.Nodes))));
                Assert.Equal(db.GetRecords<ISiteRecord>().Select(r => r.Name), Texts(top[1].Nodes));
                // A datum is listed once by name and holds all its records (one per method).
                var datums = db.GetRecords<IDatumRecord>().GroupBy(d => d.Name).ToList();
                // Makes sure the sample has a datum with several records, so the grouping is
                // really tested.
                Assert.Contains(datums, d => d.Count() > 1);
                // A datum node's Tag is the list of that datum's records; its count must match the
                // group size.
                Assert.Equal(datums.Select(d => d.Key + d.Count()), top[2].Nodes.Cast<TreeNode>().Select(n => n.Text + ((System.Collections.IList)n.Tag).Count));
                Assert.Equal(db.GetRecords<IEllipsoidRecord>().Select(r => r.Name), Texts(top[3].Nodes));
                Assert.Contains(db.GetRecords<IGeoidRecord>(), g => g.Type == csdRecordTypes.GridGeoidRecord);
                Assert.Contains(db.GetRecords<IGeoidRecord>(), g => g.Type == csdRecordTypes.CalibratedGeoidRecord);
                Assert.Equal(db.GetRecords<IGeoidRecord>().Select(r => r.Name), Texts(top[4].Nodes));
                // GeoDataFolder is the GeoData folder beside the current database file.
                Assert.Equal(Path.Combine(dir, "GeoData"), form.GeoDataFolder);
                form.Close();
            }
        }

        [Fact]
        public void C1_EditAndAddAreSavedAfterABackup()
        {
            string original = File.ReadAllText(current);
            using (var form = new MainForm())
            {
                form.Show();
                Application.DoEvents();
                // Node 3 is "Ellipsoids"; its first child is the first ellipsoid.
                form.recordsTreeView.SelectedNode = form.recordsTreeView.Nodes[3].Nodes[0];
                OnDialog<PropertiesForm>(f => f.CancelButton.PerformClick());
                form.propertiesMenuItem.PerformClick();
                // A cancelled edit saves nothing, so no backup is made.
                Assert.False(File.Exists(current + ".bak"));

                OnDialog<PropertiesForm>(f => { f.EllipsoidPage.exportNameTextBox.Text = "EDITED"; f.AcceptButton.PerformClick(); });
                form.propertiesMenuItem.PerformClick();
                // An accepted edit first backs up the file as it was, then saves the change.
                Assert.Equal(original, File.ReadAllText(current + ".bak"));
                Assert.Equal("EDITED", Database.Load(current).GetRecords<IEllipsoidRecord>().First().ExportName);

                OnDialog<PropertiesForm>(f => { f.GroupPage.nameTextBox.Text = "Added group"; f.AcceptButton.PerformClick(); });
                form.addGroupMenuItem.PerformClick();
                // The new group appears in the tree at once, before the file is reloaded.
                Assert.Contains("Added group", Texts(form.recordsTreeView.Nodes[0].Nodes));
                form.Close();
            }
            // The added group was also saved, exactly once.
            Assert.Single(Database.Load(current).GetRecords<IZoneGroupRecord>(), g => g.Name == "Added group");
        }

        /// <summary>
        /// The switch is case-insensitive and the file name is trimmed. A leading "-" is accepted
        /// and arguments after the file are ignored. In "/SETUP/UPGRADE" the upgrade wins. A switch
        /// without a file, or a file before the switch, gives NONE and an empty file.
        /// </summary>
        [Theory]
        [InlineData(new[] { "/upgrade", " a.csd " }, CommandLineEnum.UPGRADE, "a.csd")]
        [InlineData(new[] { "-/Setup", "a.csd", "b.csd" }, CommandLineEnum.SETUP, "a.csd")]
        [InlineData(new[] { "/SETUP/UPGRADE", "a.csd" }, CommandLineEnum.UPGRADE, "a.csd")]
        [InlineData(new[] { "/UPGRADE" }, CommandLineEnum.NONE, "")]
        [InlineData(new[] { "a.csd", "/SETUP" }, CommandLineEnum.NONE, "")]
        public void CommandLineDecoding(string[] args, CommandLineEnum action, string file)
        {
            // The file is an out parameter; Invoke writes it back into this array's second slot.
            object[] parameters = { args, null };
            Assert.Equal(action, ProgramType.GetMethod("DecodeCommandLine", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, parameters));
            Assert.Equal(file, parameters[1]);
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void C11_UpgradeRewritesAFileInPlace(bool backup)
        {
            // Without its Version attribute the sample is a version 1 file.
            string file = Path.Combine(dir, "old.csd");
            // Removing the attribute turns the sample into a version 1 file.
            File.WriteAllText(file, File.ReadAllText(current).Replace(" Version=\"2\"", ""));
            string original = File.ReadAllText(file);
            Program.UseAutomaticBackupMode = backup;

            // Main returns 1 when the upgrade succeeds.
            Assert.Equal(1, Main("/UPGRADE", file));
            Assert.Contains("Version=\"2\"", File.ReadAllText(file));
            // The backup exists exactly when automatic backup is on, and it holds the file as it
            // was before the upgrade.
            Assert.Equal(backup, File.Exists(file + ".bak"));
            if (backup)
            {
                Assert.Equal(original, File.ReadAllText(file + ".bak"));
            }
            // A missing file and a file that isn't a database both make Main return 0.
            Assert.Equal(0, Main("/UPGRADE", Path.Combine(dir, "missing.csd")));
            File.WriteAllText(file, "not a database");
            Assert.Equal(0, Main("/UPGRADE", file));
        }

        [Theory]
        [InlineData(true, true)]
        [InlineData(false, false)]
        public void C12_SetupChecksInKeepingOrReplacingExistingRecords(bool safe, bool backup)
        {
            string original = File.ReadAllText(current);
            // The setup file is the current database with one existing ellipsoid changed and one
            // new ellipsoid added.
            Database setup = Database.Load(current);
            IEllipsoidRecord existing = setup.GetRecords<IEllipsoidRecord>().First();
            existing.ExportName = "FROM SETUP";
            setup.Add(new EllipsoidRecord { Name = "Setup ellipsoid" });
            string setupFile = Path.Combine(dir, "setup.csd");
            setup.Save(setupFile);
            Program.UseSafeSetupMode = safe;
            Program.UseAutomaticBackupMode = backup;

            // Setup checks the file into the current database and returns 1.
            Assert.Equal(1, Main("/SETUP", setupFile));
            Database db = Database.Load(current);
            Assert.Single(db.GetRecords<IEllipsoidRecord>(), e => e.Name == "Setup ellipsoid");
            // The colliding ellipsoid is kept or replaced, never added a second time.
            Assert.Single(db.GetRecords<IEllipsoidRecord>(), e => e.Name == existing.Name);
            // Safe mode keeps the existing record; otherwise the setup file's version replaces it.
            Assert.Equal(!safe, db.GetRecords<IEllipsoidRecord>().First(e => e.Name == existing.Name).ExportName == "FROM SETUP");
            Assert.Equal(backup, File.Exists(current + ".bak"));
            if (backup)
            {
                Assert.Equal(original, File.ReadAllText(current + ".bak"));
            }

            string setupResult = File.ReadAllText(current);
            // A missing setup file returns 0 and leaves the current database as setup left it.
            Assert.Equal(0, Main("/SETUP", Path.Combine(dir, "missing.csd")));
            Assert.Equal(setupResult, File.ReadAllText(current));
        }

        [Fact]
        public void C13_OptionsDialogSetsTheSessionOptionsOnOkOnly()
        {
            using (var form = new MainForm())
            {
                form.Show();
                // Cancel discards both unchecked boxes; the static options stay on.
                OnDialog<OptionsForm>(f => { f.safeSetupCheckBox.Checked = false; f.automaticBackupCheckBox.Checked = false; f.cancelButton.PerformClick(); });
                form.optionsMenuItem.PerformClick();
                Assert.True(Program.UseSafeSetupMode && Program.UseAutomaticBackupMode);

                // OK applies only what was changed, here safe setup alone.
                OnDialog<OptionsForm>(f => { f.safeSetupCheckBox.Checked = false; f.okButton.PerformClick(); });
                form.optionsMenuItem.PerformClick();
                Assert.False(Program.UseSafeSetupMode);
                Assert.True(Program.UseAutomaticBackupMode);
                form.Close();
            }
        }

        [Fact]
        public void C14_AboutBoxAndHelpPagesForEveryTopic()
        {
            string title = null;
            using (var form = new MainForm())
            {
                form.Show();
                // The title is read inside the dialog, because the form is gone once the modal
                // call returns.
                OnDialog<AboutBox>(f => { title = f.Text; f.Close(); });
                form.aboutMenuItem.PerformClick();
                form.Close();
            }
            Assert.Equal("About Coordinate System Manager", title);

            // The "iv" folder holds the default help pages.
            string help = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Support", "iv", "Help");
            Assert.True(File.Exists(Path.Combine(help, "index.htm")));
            // Each public field named Help… holds a topic whose .htm page must exist; the field
            // name is the failure message.
            foreach (FieldInfo topic in ProgramType.GetFields().Where(f => f.Name.StartsWith("Help")))
            {
                Assert.True(File.Exists(Path.Combine(help, topic.GetValue(null) + ".htm")), topic.Name);
            }
        }

        [Fact]
        public void C17_ForceUICultureSetsTheUICultureAndAnUnknownOneIsIgnored()
        {
            Settings.Default["ForceUICulture"] = "da-DK";
            // The culture is applied before the upgrade, so it takes effect even though the
            // missing file makes Main return 0.
            Assert.Equal(0, Main("/UPGRADE", Path.Combine(dir, "missing.csd")));
            Assert.Equal("da-DK", Thread.CurrentThread.CurrentUICulture.Name);
            // With no Support/da-DK or Support/da folder, help falls back to the "iv" one.
            Assert.EndsWith("iv\\Help", VceHelp.HelpDirectory);

            // An unknown culture name is ignored, so the UI culture stays as the previous run set
            // it.
            Settings.Default["ForceUICulture"] = "no-such-culture";
            Assert.Equal(0, Main("/UPGRADE", Path.Combine(dir, "missing.csd")));
            Assert.Equal("da-DK", Thread.CurrentThread.CurrentUICulture.Name);

        }

        static object Field(object o, string name)
        {
            // Reads a private instance field by name, to reach the tray icon inside the form.
            return o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        /// <summary>The running update checkers: process id and command line.</summary>
        static Dictionary<int, string> Checkers()
        {
            var checkers = new Dictionary<int, string>();
            // Command lines are read from /proc, so this works only on Linux.
            foreach (Process p in Process.GetProcesses())
            {
                try
                {
                    // /proc separates arguments with NUL and ends with one, so after the
                    // replacement the text ends with a space.
                    string commandLine = File.ReadAllText("/proc/" + p.Id + "/cmdline").Replace('\0', ' ');
                    if (commandLine.Contains("Brimeto.CheckForUpdates.exe"))
                        checkers[p.Id] = commandLine;
                }
                catch (IOException)
                {
                }
            }
            return checkers;
        }

        [Fact]
        public void C16_TrayIconShowsWhenTheCheckerFindsUpdatesAndItsClickIsPassedOn()
        {
            // The checker beside the program asks the address of its configuration, localhost:8731.
            UpdateServer server = null;
            try
            {
                // Serves the update catalogue the checker reads; if the port is already taken the
                // constructor throws and server stays null.
                server = new UpdateServer(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "checker", "catalogue", "catalogue.xml"), 8731);
            }
            catch (Exception)
            {
                // A stand-in is already serving there.
            }
            var started = new List<KeyValuePair<int, string>>();
            // A using block accepts null, so a server that was never created is simply skipped.
            using (server)
            using (var form = new MainForm())
            {
                // Snapshot of the checkers already running, so only those started by this form
                // count.
                Dictionary<int, string> before = Checkers();
                form.Show();
                // The tray icon sits two private fields deep, inside the form's notification
                // object.
                var host = (UpdatesAvailableNotifyIcon)Field(Field(form, "updatesAvailableNotification"), "m_notifyHost");
                Assert.False(host.Visible);
                // The silent run of the checker beside the program ends with 1: updates are available.
                var watch = Stopwatch.StartNew();
                // Polls for up to 60 seconds, pumping messages so the checker's result can show
                // the icon. It collects new checkers while waiting, because they may exit before
                // the loop ends.
                while (!host.Visible && watch.Elapsed.TotalSeconds < 60)
                {
                    started.AddRange(Checkers().Where(c => !before.ContainsKey(c.Key) && !started.Contains(c)));
                    Application.DoEvents();
                    Thread.Sleep(50);
                }
                Assert.True(host.Visible);
                string version = typeof(MainForm).Assembly.GetName().Version.ToString(2) + ".5." + (IntPtr.Size == 8 ? 64 : 0);
                // The trailing space comes from the NUL that ends the /proc command line.
                Assert.Contains(started, c => c.Value.EndsWith(" Coordinate System Manager " + version + " "
                    + Thread.CurrentThread.CurrentCulture.Name + " " + Thread.CurrentThread.CurrentUICulture.Name + " silent "));

                // A click asks UpdatesAvailableNotification to start the checker's window; it drops the tray host.
                typeof(UpdatesAvailableNotifyIcon).GetMethod("OnConfigureUpdatesAvailable", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(host, new object[] { host, EventArgs.Empty });
                // The host is disposed and the reference to it is cleared, so the icon can't be
                // clicked again.
                Assert.True(host.IsDisposed);
                Assert.Null(Field(Field(form, "updatesAvailableNotification"), "m_notifyHost"));
                form.Close();
            }
        }
    }
}
