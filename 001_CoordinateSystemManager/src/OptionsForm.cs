using System;
using System.Windows.Forms;

namespace CoordinateSystemManager
{
    /// <summary>
    /// The dialog options of Program: Safe Setup and Automatic Backup. OK copies the check boxes to the
    /// session values of Program; nothing is saved. F1 opens the options help topic.
    /// </summary>
    partial class OptionsForm : Form
    {
        public OptionsForm()
        {
            InitializeComponent();
            safeSetupCheckBox.Checked = Program.UseSafeSetupMode;
            automaticBackupCheckBox.Checked = Program.UseAutomaticBackupMode;
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            Program.UseSafeSetupMode = safeSetupCheckBox.Checked;
            Program.UseAutomaticBackupMode = automaticBackupCheckBox.Checked;
        }

        private void OptionsForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                VceHelp.ShowHelp(Program.HelpDialogOptions);
                e.Handled = true;
            }
        }
    }
}
