/*
 * The main window of a coordinate system database editor. It loads the database into one shared
 * field and lists its records in a tree, where each record node's Tag holds a list of records and
 * category nodes have no Tag. The menu and double-click handlers read the selection, open a
 * PropertiesForm on the same database, and pass the dialog's result to SaveChange. SaveChange
 * backs the file up, writes it, and rebuilds the tree. PerformFromCommandLine works on the same
 * fields without a window, so the database field must be set by MainForm_Load or by SETUP before
 * anything saves or lists records.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Brimeto.Core.CSD;

namespace CoordinateSystemManager
{
    /// <summary>
    /// The editor's main window: lists the records of the current coordinate system database (CSD) and
    /// opens or adds them through the properties dialog, saving the database after each change. Also runs
    /// the command-line actions of Program without showing a window.
    /// </summary>
    public partial class MainForm : Form
    {
        /// <summary>
        /// Null until MainForm_Load or a SETUP action sets it. MainForm_Load swaps a failed load
        /// for an empty Database, so it is not null after Load, and any later change writes that
        /// database over the file at currentCSDPath.
        /// </summary>
        private Database database;

        private string currentCSDPath;

        /// <summary>
        /// Created in MainForm_Load and disposed in MainForm_FormClosed, which sets it back to
        /// null.
        /// </summary>
        private UpdatesAvailableNotification updatesAvailableNotification;

        public MainForm()
        {
            InitializeComponent();
            this.Icon = Properties.Resources.ApplicationIcon;
            // A relative setting is taken from the program's folder.
            currentCSDPath = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), Properties.Settings.Default.CurrentCSDFile);
        }

        public string CurrentCSDPath
        {
            get { return currentCSDPath; }
        }

        /// <summary>
        /// The GeoData folder lies beside the CSD file.
        /// </summary>
        public string GeoDataFolder
        {
            // For example, a CSD path of "Data\current.csd" gives "Data\GeoData".
            get { return Path.Combine(Path.GetDirectoryName(currentCSDPath), "GeoData"); }
        }

        /// <summary>
        /// Runs a command-line action: UPGRADE upgrades the named file in place, SETUP checks the named
        /// file's records in to the current database (existing records of the same name and type are kept
        /// in Safe Setup mode and replaced otherwise). With Automatic Backup the changed file is copied
        /// first. Returns false when a file can't be read or written.
        /// </summary>
        public bool PerformFromCommandLine(CommandLineEnum action, string csdFilename)
        {
            // Any exception from the backup, the load, the check-in or the save becomes a traced
            // false return. An action other than UPGRADE or SETUP leaves the switch and also
            // returns false.
            try
            {
                switch (action)
                {
                    case CommandLineEnum.UPGRADE:
                        // The backup here is of the named file itself, taken before Upgrade
                        // rewrites it.
                        Backup(csdFilename);
                        return Database.Upgrade(csdFilename);

                    case CommandLineEnum.SETUP:
                        // The setup file is loaded first, so an unreadable setup file fails before
                        // the current database is touched.
                        Database setup = Database.Load(csdFilename);
                        database = Database.Load(currentCSDPath);
                        database.CheckIn(setup, Program.UseSafeSetupMode);
                        // Save writes the merged result to currentCSDPath, not to csdFilename.
                        Save();
                        return true;
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine(String.Format("{0} {1} failed: {2}", action, csdFilename, e.Message), "CommandLine");
            }
            return false;
        }

        /// <summary>
        /// Copies the file to "name.bak" beside it when Program.UseAutomaticBackupMode is on.
        /// </summary>
        private static void Backup(string path)
        {
            // A file that does not exist yet gets no backup. The overwrite flag makes each backup
            // replace the last one, so only one ".bak" exists at a time.
            if (Program.UseAutomaticBackupMode && File.Exists(path))
            {
                File.Copy(path, path + ".bak", true);
            }
        }

        private void Save()
        {
            // The copy is taken before writing, so the ".bak" file holds the state from before
            // this change.
            Backup(currentCSDPath);
            database.Save(currentCSDPath);
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            Text = String.Format("{0} - {1}", AboutBox.AssemblyTitle, currentCSDPath);
            try
            {
                database = Database.Load(currentCSDPath);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, AboutBox.AssemblyTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                database = new Database();
            }
            FillTree();

            updatesAvailableNotification = new UpdatesAvailableNotification(AboutBox.AssemblyTitle, AboutBox.AssemblyDescription, typeof(MainForm).Assembly.GetName().Version, 5);
            updatesAvailableNotification.Start();
        }

        private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (updatesAvailableNotification != null)
            {
                updatesAvailableNotification.Dispose();
                updatesAvailableNotification = null;
            }
            VceHelp.CloseViewer();
        }

        /// <summary>
        /// Lists the records under one node per kind; each record node's Tag holds its records (all
        /// datum records of one name for a datum).
        /// </summary>
        private void FillTree()
        {
            // Clear removes every node, and with them the selection, so no node is selected when
            // this method ends.
            recordsTreeView.BeginUpdate();
            recordsTreeView.Nodes.Clear();
            TreeNode groups = recordsTreeView.Nodes.Add("Zone groups");
            foreach (IZoneGroupRecord group in database.GetRecords<IZoneGroupRecord>())
            {
                TreeNode groupNode = AddNode(groups.Nodes, group.Name, group);
                foreach (IZoneRecord zone in database.GetZones(group))
                {
                    AddNode(groupNode.Nodes, zone.Name, zone);
                }
            }
            TreeNode sites = recordsTreeView.Nodes.Add("Sites");
            foreach (ISiteRecord site in database.GetRecords<ISiteRecord>())
            {
                AddNode(sites.Nodes, site.Name, site);
            }
            TreeNode datums = recordsTreeView.Nodes.Add("Datums");
            // Datum records are grouped by name. For example, three records named "A" become one
            // node whose Tag lists all three.
            foreach (IGrouping<string, IDatumRecord> datum in database.GetRecords<IDatumRecord>().GroupBy(d => d.Name))
            {
                AddNode(datums.Nodes, datum.Key, datum.ToArray());
            }
            TreeNode ellipsoids = recordsTreeView.Nodes.Add("Ellipsoids");
            foreach (IEllipsoidRecord ellipsoid in database.GetRecords<IEllipsoidRecord>())
            {
                AddNode(ellipsoids.Nodes, ellipsoid.Name, ellipsoid);
            }
            TreeNode geoids = recordsTreeView.Nodes.Add("Geoids");
            foreach (IGeoidRecord geoid in database.GetRecords<IGeoidRecord>())
            {
                AddNode(geoids.Nodes, geoid.Name, geoid);
            }
            recordsTreeView.ExpandAll();
            recordsTreeView.EndUpdate();
            // This is called directly with null arguments because clearing the nodes left no
            // selection; it updates the menu items to match.
            recordsTreeView_AfterSelect(this, null);
        }

        /// <summary>
        /// Each node gets a new list of its records. Thanks to params, a caller can pass a single
        /// record or an array.
        /// </summary>
        private static TreeNode AddNode(TreeNodeCollection nodes, string text, params IRecord[] records)
        {
            TreeNode node = nodes.Add(text);
            node.Tag = new List<IRecord>(records);
            return node;
        }

        private List<IRecord> SelectedRecords
        {
            // The value is null when nothing is selected or when the selected node is a category
            // node, whose Tag is null.
            get { return recordsTreeView.SelectedNode == null ? null : recordsTreeView.SelectedNode.Tag as List<IRecord>; }
        }

        private T SelectedRecord<T>() where T : class, IRecord
        {
            // Only the first record of the node is checked. For example,
            // SelectedRecord<IZoneRecord>() on a group node returns null.
            return SelectedRecords == null ? null : SelectedRecords[0] as T;
        }

        /// <summary>
        /// The selected group, or the group of the selected zone: where a new zone goes.
        /// </summary>
        private IZoneGroupRecord SelectedGroup
        {
            get
            {
                IZoneRecord zone = SelectedRecord<IZoneRecord>();
                if (zone != null)
                {
                    // The first group whose name matches the zone's GroupName is used. If no group
                    // matches, the result is null, which disables "Add zone".
                    return database.GetRecords<IZoneGroupRecord>().FirstOrDefault(g => g.Name == zone.GroupName);
                }
                return SelectedRecord<IZoneGroupRecord>();
            }
        }

        private PropertiesForm NewPropertiesForm()
        {
            // The dialog works on this same database instance. Callers dispose it with using.
            PropertiesForm form = new PropertiesForm(database);
            form.CurrentCSDPath = currentCSDPath;
            form.GeoDataFolder = GeoDataFolder;
            return form;
        }

        /// <summary>
        /// Saves the database when the dialog added a record or changed one, then lists the records anew.
        /// </summary>
        private void SaveChange(bool changed)
        {
            // A cancelled or unchanged dialog leads to no save and no tree refresh.
            if (changed)
            {
                try
                {
                    // A failed save is reported, but the tree is still refilled from the in-memory
                    // database, which may then differ from the file.
                    Save();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(this, ex.Message, AboutBox.AssemblyTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                FillTree();
            }
        }

        private void recordsTreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            propertiesMenuItem.Enabled = SelectedRecords != null;
            // Add zone is enabled only when a group or a zone is selected.
            addZoneMenuItem.Enabled = SelectedGroup != null;
        }

        private void propertiesMenuItem_Click(object sender, EventArgs e)
        {
            List<IRecord> records = SelectedRecords;
            if (records != null)
            {
                using (PropertiesForm form = NewPropertiesForm())
                {
                    // The second argument is true when CanEditProperties rejects the records. The
                    // dialog's bool result decides whether the database is saved.
                    SaveChange(form.EditProperties(records, !form.CanEditProperties(records)));
                }
            }
        }

        private void recordsTreeView_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // This works on the tree's SelectedNode, not on e.Node.
            propertiesMenuItem_Click(sender, e);
        }

        private void addGroupMenuItem_Click(object sender, EventArgs e)
        {
            using (PropertiesForm form = NewPropertiesForm())
            {
                // A non-null return means a group was added; "New group" is the name passed in.
                SaveChange(form.AddNewGroup("New group") != null);
            }
        }

        private void addZoneMenuItem_Click(object sender, EventArgs e)
        {
            // The menu item is already disabled when there is no group, but the check is repeated
            // here.
            IZoneGroupRecord group = SelectedGroup;
            if (group != null)
            {
                using (PropertiesForm form = NewPropertiesForm())
                {
                    // The selected zone, or null when a group node is selected, is passed along
                    // with its group.
                    SaveChange(form.AddNewZone(group, SelectedRecord<IZoneRecord>()) != null);
                }
            }
        }

        private void addSiteMenuItem_Click(object sender, EventArgs e)
        {
            using (PropertiesForm form = NewPropertiesForm())
            {
                SaveChange(form.AddNewSite(SelectedRecord<ISiteRecord>()) != null);
            }
        }

        private void addDatumMenuItem_Click(object sender, EventArgs e)
        {
            using (PropertiesForm form = NewPropertiesForm())
            {
                // This passes every datum record of the selected datum node, or null when the
                // selection is not a datum.
                SaveChange(form.AddNewDatum(SelectedRecord<IDatumRecord>() == null ? null : SelectedRecords) != null);
            }
        }

        private void addEllipsoidMenuItem_Click(object sender, EventArgs e)
        {
            using (PropertiesForm form = NewPropertiesForm())
            {
                SaveChange(form.AddNewEllipsoid(SelectedRecord<IEllipsoidRecord>()) != null);
            }
        }

        private void addGeoidMenuItem_Click(object sender, EventArgs e)
        {
            using (PropertiesForm form = NewPropertiesForm())
            {
                SaveChange(form.AddNewGeoid(SelectedRecord<IGeoidRecord>()) != null);
            }
        }

        private void optionsMenuItem_Click(object sender, EventArgs e)
        {
            using (OptionsForm form = new OptionsForm())
            {
                // The dialog changes only Program's session values; the database is not saved.
                form.ShowDialog(this);
            }
        }

        private void exitMenuItem_Click(object sender, EventArgs e)
        {
            // Closing raises FormClosed, which disposes the update notification.
            Close();
        }

        private void helpMenuItem_Click(object sender, EventArgs e)
        {
            VceHelp.ShowHelp(VceHelp.IndexTopicID);
        }

        private void aboutMenuItem_Click(object sender, EventArgs e)
        {
            using (AboutBox form = new AboutBox())
            {
                form.ShowDialog(this);
            }
        }
    }
}
