namespace CoordinateSystemManager
{
    partial class OptionsForm
    {
        private System.ComponentModel.IContainer components = null;
        internal System.Windows.Forms.CheckBox safeSetupCheckBox;
        internal System.Windows.Forms.CheckBox automaticBackupCheckBox;
        internal System.Windows.Forms.Button okButton;
        internal System.Windows.Forms.Button cancelButton;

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
            this.safeSetupCheckBox = new System.Windows.Forms.CheckBox();
            this.automaticBackupCheckBox = new System.Windows.Forms.CheckBox();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // safeSetupCheckBox
            // 
            this.safeSetupCheckBox.AutoSize = true;
            this.safeSetupCheckBox.Location = new System.Drawing.Point(12, 12);
            this.safeSetupCheckBox.Name = "safeSetupCheckBox";
            this.safeSetupCheckBox.Text = "&Safe Setup: keep existing definitions when checking in a setup file";
            // 
            // automaticBackupCheckBox
            // 
            this.automaticBackupCheckBox.AutoSize = true;
            this.automaticBackupCheckBox.Location = new System.Drawing.Point(12, 40);
            this.automaticBackupCheckBox.Name = "automaticBackupCheckBox";
            this.automaticBackupCheckBox.Text = "&Automatic Backup: copy the database before it is changed";
            // 
            // okButton
            // 
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(262, 76);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.Text = "OK";
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(343, 76);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.Text = "Cancel";
            // 
            // OptionsForm
            // 
            this.AcceptButton = this.okButton;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(430, 111);
            this.Controls.Add(this.safeSetupCheckBox);
            this.Controls.Add(this.automaticBackupCheckBox);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OptionsForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Options";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OptionsForm_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
