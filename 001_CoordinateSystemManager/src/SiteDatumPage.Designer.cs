using System.Drawing;
using System.Windows.Forms;

namespace CoordinateSystemManager
{
    partial class SiteDatumPage
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.paramLayoutPanel = new TableLayoutPanel();
            this.useDefaultsCheckBox = new CheckBox();
            this.datumNameLabel = new Label();
            this.datumNameComboBox = new ComboBox();
            this.datumMethodLabel = new Label();
            this.datumMethodComboBox = new ComboBox();
            this.paramLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // paramLayoutPanel
            // 
            this.paramLayoutPanel.AutoSize = true;
            this.paramLayoutPanel.ColumnCount = 2;
            this.paramLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 140F));
            this.paramLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.paramLayoutPanel.Controls.Add(this.useDefaultsCheckBox, 0, 0);
            this.paramLayoutPanel.Controls.Add(this.datumNameLabel, 0, 1);
            this.paramLayoutPanel.Controls.Add(this.datumNameComboBox, 1, 1);
            this.paramLayoutPanel.Controls.Add(this.datumMethodLabel, 0, 2);
            this.paramLayoutPanel.Controls.Add(this.datumMethodComboBox, 1, 2);
            this.paramLayoutPanel.SetColumnSpan(this.useDefaultsCheckBox, 2);
            this.paramLayoutPanel.Location = new Point(3, 3);
            this.paramLayoutPanel.RowCount = 3;
            this.paramLayoutPanel.Size = new Size(394, 30);
            this.useDefaultsCheckBox.AutoSize = true;
            this.useDefaultsCheckBox.Text = "Use the datum of the zone";
            this.datumNameLabel.Anchor = AnchorStyles.Left;
            this.datumNameLabel.AutoSize = true;
            this.datumNameLabel.Text = "Datum name:";
            this.datumNameComboBox.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.datumNameComboBox.DropDownStyle = ComboBoxStyle.DropDown;
            this.datumNameComboBox.FormattingEnabled = true;
            this.datumMethodLabel.Anchor = AnchorStyles.Left;
            this.datumMethodLabel.AutoSize = true;
            this.datumMethodLabel.Text = "Datum method:";
            this.datumMethodComboBox.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.datumMethodComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.datumMethodComboBox.FormattingEnabled = true;
            // 
            // SiteDatumPage
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BorderStyle = BorderStyle.FixedSingle;
            this.Controls.Add(this.paramLayoutPanel);
            this.Name = "SiteDatumPage";
            this.Size = new Size(420, 380);
            this.paramLayoutPanel.ResumeLayout(false);
            this.paramLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private TableLayoutPanel paramLayoutPanel;
        internal CheckBox useDefaultsCheckBox;
        private Label datumNameLabel;
        internal ComboBox datumNameComboBox;
        private Label datumMethodLabel;
        internal ComboBox datumMethodComboBox;
    }
}
