namespace CoordinateSystemManager
{
    partial class MainForm
    {
        private System.ComponentModel.IContainer components = null;
        internal System.Windows.Forms.MenuStrip menuStrip;
        internal System.Windows.Forms.TreeView recordsTreeView;
        internal System.Windows.Forms.ToolStripMenuItem fileMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem optionsMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem exitMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem recordMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem propertiesMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem addGroupMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem addZoneMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem addSiteMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem addDatumMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem addEllipsoidMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem addGeoidMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem helpMenu;
        internal System.Windows.Forms.ToolStripMenuItem helpMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem aboutMenuItem;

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
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.recordsTreeView = new System.Windows.Forms.TreeView();
            this.fileMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.optionsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.recordMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.propertiesMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addGroupMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addZoneMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addSiteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addDatumMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addEllipsoidMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addGeoidMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.helpMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.fileMenuItem, this.recordMenuItem, this.helpMenu });
            this.menuStrip.Name = "menuStrip";
            this.fileMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.optionsMenuItem, new System.Windows.Forms.ToolStripSeparator(), this.exitMenuItem });
            this.recordMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.propertiesMenuItem, new System.Windows.Forms.ToolStripSeparator(),
                this.addGroupMenuItem, this.addZoneMenuItem, this.addSiteMenuItem, this.addDatumMenuItem, this.addEllipsoidMenuItem, this.addGeoidMenuItem });
            this.helpMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.helpMenuItem, this.aboutMenuItem });
            this.fileMenuItem.Name = "fileMenuItem";
            this.fileMenuItem.Text = "&File";
            this.optionsMenuItem.Name = "optionsMenuItem";
            this.optionsMenuItem.Text = "&Options...";
            this.optionsMenuItem.Click += new System.EventHandler(this.optionsMenuItem_Click);
            this.exitMenuItem.Name = "exitMenuItem";
            this.exitMenuItem.Text = "E&xit";
            this.exitMenuItem.Click += new System.EventHandler(this.exitMenuItem_Click);
            this.recordMenuItem.Name = "recordMenuItem";
            this.recordMenuItem.Text = "&Record";
            this.propertiesMenuItem.Name = "propertiesMenuItem";
            this.propertiesMenuItem.Text = "&Properties...";
            this.propertiesMenuItem.Click += new System.EventHandler(this.propertiesMenuItem_Click);
            this.propertiesMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.Enter;
            this.addGroupMenuItem.Name = "addGroupMenuItem";
            this.addGroupMenuItem.Text = "Add &group...";
            this.addGroupMenuItem.Click += new System.EventHandler(this.addGroupMenuItem_Click);
            this.addZoneMenuItem.Name = "addZoneMenuItem";
            this.addZoneMenuItem.Text = "Add &zone...";
            this.addZoneMenuItem.Click += new System.EventHandler(this.addZoneMenuItem_Click);
            this.addSiteMenuItem.Name = "addSiteMenuItem";
            this.addSiteMenuItem.Text = "Add &site...";
            this.addSiteMenuItem.Click += new System.EventHandler(this.addSiteMenuItem_Click);
            this.addDatumMenuItem.Name = "addDatumMenuItem";
            this.addDatumMenuItem.Text = "Add &datum...";
            this.addDatumMenuItem.Click += new System.EventHandler(this.addDatumMenuItem_Click);
            this.addEllipsoidMenuItem.Name = "addEllipsoidMenuItem";
            this.addEllipsoidMenuItem.Text = "Add &ellipsoid...";
            this.addEllipsoidMenuItem.Click += new System.EventHandler(this.addEllipsoidMenuItem_Click);
            this.addGeoidMenuItem.Name = "addGeoidMenuItem";
            this.addGeoidMenuItem.Text = "Add ge&oid...";
            this.addGeoidMenuItem.Click += new System.EventHandler(this.addGeoidMenuItem_Click);
            this.helpMenu.Name = "helpMenu";
            this.helpMenu.Text = "&Help";
            this.helpMenuItem.Name = "helpMenuItem";
            this.helpMenuItem.Text = "&Help topics";
            this.helpMenuItem.Click += new System.EventHandler(this.helpMenuItem_Click);
            this.helpMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F1;
            this.aboutMenuItem.Name = "aboutMenuItem";
            this.aboutMenuItem.Text = "&About...";
            this.aboutMenuItem.Click += new System.EventHandler(this.aboutMenuItem_Click);
            // 
            // recordsTreeView
            // 
            this.recordsTreeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.recordsTreeView.HideSelection = false;
            this.recordsTreeView.Name = "recordsTreeView";
            this.recordsTreeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.recordsTreeView_AfterSelect);
            this.recordsTreeView.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.recordsTreeView_NodeMouseDoubleClick);
            // 
            // MainForm
            // 
            this.ClientSize = new System.Drawing.Size(480, 520);
            this.Controls.Add(this.recordsTreeView);
            this.Controls.Add(this.menuStrip);
            this.MainMenuStrip = this.menuStrip;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainForm_FormClosed);
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
