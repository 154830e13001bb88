namespace Brimeto.CheckForUpdates
{
    partial class CheckForUpdatesForm
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                VceHelp.CloseViewer();
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CheckForUpdatesForm));
            this.label1 = new System.Windows.Forms.Label();
            this.DescriptionRichTextBox = new System.Windows.Forms.RichTextBox();
            this.ShowAllUpdatesCheckBox = new System.Windows.Forms.CheckBox();
            this.CloseButton = new System.Windows.Forms.Button();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.InstallButton = new System.Windows.Forms.Button();
            this.DownloadButton = new System.Windows.Forms.Button();
            this.StatusLlabel = new System.Windows.Forms.Label();
            this.StatusTextBox = new System.Windows.Forms.RichTextBox();
            this.InstallLabel = new System.Windows.Forms.Label();
            this.progressControl = new System.Windows.Forms.ProgressBar();
            this.UpdatesListView = new System.Windows.Forms.ListView();
            this.timerProgress = new System.Windows.Forms.Timer(this.components);
            this.StartupCheckBox = new System.Windows.Forms.CheckBox();
            this.DownloadCheckBox = new System.Windows.Forms.CheckBox();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // DescriptionRichTextBox
            // 
            this.DescriptionRichTextBox.AcceptsTab = true;
            resources.ApplyResources(this.DescriptionRichTextBox, "DescriptionRichTextBox");
            this.DescriptionRichTextBox.BackColor = System.Drawing.SystemColors.Window;
            this.DescriptionRichTextBox.Name = "DescriptionRichTextBox";
            this.DescriptionRichTextBox.ReadOnly = true;
            this.DescriptionRichTextBox.TabStop = false;
            // 
            // ShowAllUpdatesCheckBox
            // 
            resources.ApplyResources(this.ShowAllUpdatesCheckBox, "ShowAllUpdatesCheckBox");
            this.ShowAllUpdatesCheckBox.Name = "ShowAllUpdatesCheckBox";
            this.ShowAllUpdatesCheckBox.UseVisualStyleBackColor = true;
            this.ShowAllUpdatesCheckBox.CheckedChanged += new System.EventHandler(this.ShowAllUpdatesCheckBox_CheckedChanged);
            // 
            // CloseButton
            // 
            resources.ApplyResources(this.CloseButton, "CloseButton");
            this.CloseButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CloseButton.Name = "CloseButton";
            this.CloseButton.UseVisualStyleBackColor = true;
            this.CloseButton.Click += new System.EventHandler(this.CloseButton_Click);
            // 
            // flowLayoutPanel1
            // 
            resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
            this.flowLayoutPanel1.Controls.Add(this.InstallButton);
            this.flowLayoutPanel1.Controls.Add(this.DownloadButton);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            // 
            // InstallButton
            // 
            resources.ApplyResources(this.InstallButton, "InstallButton");
            this.InstallButton.Name = "InstallButton";
            this.InstallButton.UseVisualStyleBackColor = true;
            this.InstallButton.Click += new System.EventHandler(this.InstallButton_Click);
            // 
            // DownloadButton
            // 
            resources.ApplyResources(this.DownloadButton, "DownloadButton");
            this.DownloadButton.Name = "DownloadButton";
            this.DownloadButton.UseVisualStyleBackColor = true;
            this.DownloadButton.Click += new System.EventHandler(this.DownloadButton_Click);
            // 
            // StatusLlabel
            // 
            resources.ApplyResources(this.StatusLlabel, "StatusLlabel");
            this.StatusLlabel.Name = "StatusLlabel";
            // 
            // StatusTextBox
            // 
            this.StatusTextBox.AcceptsTab = true;
            resources.ApplyResources(this.StatusTextBox, "StatusTextBox");
            this.StatusTextBox.BackColor = System.Drawing.SystemColors.Window;
            this.StatusTextBox.Name = "StatusTextBox";
            this.StatusTextBox.ReadOnly = true;
            this.StatusTextBox.TabStop = false;
            // 
            // InstallLabel
            // 
            resources.ApplyResources(this.InstallLabel, "InstallLabel");
            this.InstallLabel.Name = "InstallLabel";
            // 
            // progressControl
            // 
            resources.ApplyResources(this.progressControl, "progressControl");
            this.progressControl.Name = "progressControl";
            this.progressControl.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            // 
            // UpdatesListView
            // 
            resources.ApplyResources(this.UpdatesListView, "UpdatesListView");
            this.UpdatesListView.CheckBoxes = true;
            this.UpdatesListView.MultiSelect = false;
            this.UpdatesListView.Name = "UpdatesListView";
            this.UpdatesListView.UseCompatibleStateImageBehavior = false;
            this.UpdatesListView.View = System.Windows.Forms.View.Details;
            this.UpdatesListView.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.UpdatesListView_ItemChecked);
            this.UpdatesListView.SelectedIndexChanged += new System.EventHandler(this.UpdatesListView_SelectedIndexChanged);
            this.UpdatesListView.Resize += new System.EventHandler(this.UpdatesListView_Resize);
            // 
            // timerProgress
            // 
            this.timerProgress.Tick += new System.EventHandler(this.timerProgress_Tick);
            // 
            // StartupCheckBox
            // 
            resources.ApplyResources(this.StartupCheckBox, "StartupCheckBox");
            this.StartupCheckBox.Name = "StartupCheckBox";
            this.StartupCheckBox.UseVisualStyleBackColor = true;
            this.StartupCheckBox.CheckedChanged += new System.EventHandler(this.StartupCheckBox_CheckedChanged);
            // 
            // DownloadCheckBox
            // 
            resources.ApplyResources(this.DownloadCheckBox, "DownloadCheckBox");
            this.DownloadCheckBox.Name = "DownloadCheckBox";
            this.DownloadCheckBox.UseVisualStyleBackColor = true;
            this.DownloadCheckBox.CheckedChanged += new System.EventHandler(this.DownloadCheckBox_CheckedChanged);
            // 
            // CheckForUpdatesForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.DownloadCheckBox);
            this.Controls.Add(this.StartupCheckBox);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.DescriptionRichTextBox);
            this.Controls.Add(this.ShowAllUpdatesCheckBox);
            this.Controls.Add(this.CloseButton);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Controls.Add(this.StatusLlabel);
            this.Controls.Add(this.StatusTextBox);
            this.Controls.Add(this.InstallLabel);
            this.Controls.Add(this.progressControl);
            this.Controls.Add(this.UpdatesListView);
            this.Name = "CheckForUpdatesForm";
            this.Load += new System.EventHandler(this.CheckForUpdatesForm_Load);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RichTextBox DescriptionRichTextBox;
        private System.Windows.Forms.CheckBox ShowAllUpdatesCheckBox;
        private System.Windows.Forms.Button CloseButton;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Button InstallButton;
        private System.Windows.Forms.Button DownloadButton;
        private System.Windows.Forms.Label StatusLlabel;
        private System.Windows.Forms.RichTextBox StatusTextBox;
        private System.Windows.Forms.Label InstallLabel;
        private System.Windows.Forms.ProgressBar progressControl;
        private System.Windows.Forms.ListView UpdatesListView;
        private System.Windows.Forms.Timer timerProgress;
        private System.Windows.Forms.CheckBox StartupCheckBox;
        private System.Windows.Forms.CheckBox DownloadCheckBox;
    }
}
