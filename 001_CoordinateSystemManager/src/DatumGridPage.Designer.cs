using System.Drawing;
using System.Windows.Forms;

namespace CoordinateSystemManager
{
    partial class DatumGridPage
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
            this.useCheckBox = new CheckBox();
            this.latitudeFileLabel = new Label();
            this.latitudeFileComboBox = new ComboBox();
            this.longitudeFileLabel = new Label();
            this.longitudeFileComboBox = new ComboBox();
            this.heightFileLabel = new Label();
            this.heightFileComboBox = new ComboBox();
            this.metadataControl = new MetadataControl();
            this.paramLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // paramLayoutPanel
            // 
            this.paramLayoutPanel.AutoSize = true;
            this.paramLayoutPanel.ColumnCount = 2;
            this.paramLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 140F));
            this.paramLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.paramLayoutPanel.Controls.Add(this.useCheckBox, 0, 0);
            this.paramLayoutPanel.Controls.Add(this.latitudeFileLabel, 0, 1);
            this.paramLayoutPanel.Controls.Add(this.latitudeFileComboBox, 1, 1);
            this.paramLayoutPanel.Controls.Add(this.longitudeFileLabel, 0, 2);
            this.paramLayoutPanel.Controls.Add(this.longitudeFileComboBox, 1, 2);
            this.paramLayoutPanel.Controls.Add(this.heightFileLabel, 0, 3);
            this.paramLayoutPanel.Controls.Add(this.heightFileComboBox, 1, 3);
            this.paramLayoutPanel.Controls.Add(this.metadataControl, 0, 4);
            this.paramLayoutPanel.SetColumnSpan(this.useCheckBox, 2);
            this.paramLayoutPanel.SetColumnSpan(this.metadataControl, 2);
            this.paramLayoutPanel.Location = new Point(3, 3);
            this.paramLayoutPanel.RowCount = 5;
            this.paramLayoutPanel.Size = new Size(394, 30);
            this.useCheckBox.AutoSize = true;
            this.useCheckBox.Text = "Use datum grid files";
            this.latitudeFileLabel.Anchor = AnchorStyles.Left;
            this.latitudeFileLabel.AutoSize = true;
            this.latitudeFileLabel.Text = "Latitude grid file:";
            this.latitudeFileComboBox.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.latitudeFileComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.latitudeFileComboBox.FormattingEnabled = true;
            this.longitudeFileLabel.Anchor = AnchorStyles.Left;
            this.longitudeFileLabel.AutoSize = true;
            this.longitudeFileLabel.Text = "Longitude grid file:";
            this.longitudeFileComboBox.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.longitudeFileComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.longitudeFileComboBox.FormattingEnabled = true;
            this.heightFileLabel.Anchor = AnchorStyles.Left;
            this.heightFileLabel.AutoSize = true;
            this.heightFileLabel.Text = "Height grid file:";
            this.heightFileComboBox.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.heightFileComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.heightFileComboBox.FormattingEnabled = true;
            this.metadataControl.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.metadataControl.Margin = new Padding(0, 10, 0, 0);
            this.metadataControl.Size = new Size(365, 351);
            // 
            // DatumGridPage
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BorderStyle = BorderStyle.FixedSingle;
            this.Controls.Add(this.paramLayoutPanel);
            this.Name = "DatumGridPage";
            this.Size = new Size(420, 380);
            this.paramLayoutPanel.ResumeLayout(false);
            this.paramLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private TableLayoutPanel paramLayoutPanel;
        internal CheckBox useCheckBox;
        private Label latitudeFileLabel;
        internal ComboBox latitudeFileComboBox;
        private Label longitudeFileLabel;
        internal ComboBox longitudeFileComboBox;
        private Label heightFileLabel;
        internal ComboBox heightFileComboBox;
        internal MetadataControl metadataControl;
    }
}
