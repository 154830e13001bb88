using System.Drawing;
using System.Windows.Forms;

namespace CoordinateSystemManager
{
    partial class SiteLocationPage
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
            this.defineLocationCheckBox = new CheckBox();
            this.latitudeLabel = new Label();
            this.latitudeTextBox = new TextBox();
            this.longitudeLabel = new Label();
            this.longitudeTextBox = new TextBox();
            this.heightLabel = new Label();
            this.heightTextBox = new TextBox();
            this.groundCoordinatesCheckBox = new CheckBox();
            this.scaleFactorLabel = new Label();
            this.scaleFactorTextBox = new TextBox();
            this.falseNorthingLabel = new Label();
            this.falseNorthingTextBox = new TextBox();
            this.falseEastingLabel = new Label();
            this.falseEastingTextBox = new TextBox();
            this.computeCheckBox = new CheckBox();
            this.computeButton = new Button();
            this.paramLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // paramLayoutPanel
            // 
            this.paramLayoutPanel.AutoSize = true;
            this.paramLayoutPanel.ColumnCount = 2;
            this.paramLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 140F));
            this.paramLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.paramLayoutPanel.Controls.Add(this.defineLocationCheckBox, 0, 0);
            this.paramLayoutPanel.Controls.Add(this.latitudeLabel, 0, 1);
            this.paramLayoutPanel.Controls.Add(this.latitudeTextBox, 1, 1);
            this.paramLayoutPanel.Controls.Add(this.longitudeLabel, 0, 2);
            this.paramLayoutPanel.Controls.Add(this.longitudeTextBox, 1, 2);
            this.paramLayoutPanel.Controls.Add(this.heightLabel, 0, 3);
            this.paramLayoutPanel.Controls.Add(this.heightTextBox, 1, 3);
            this.paramLayoutPanel.Controls.Add(this.groundCoordinatesCheckBox, 0, 4);
            this.paramLayoutPanel.Controls.Add(this.scaleFactorLabel, 0, 5);
            this.paramLayoutPanel.Controls.Add(this.scaleFactorTextBox, 1, 5);
            this.paramLayoutPanel.Controls.Add(this.falseNorthingLabel, 0, 6);
            this.paramLayoutPanel.Controls.Add(this.falseNorthingTextBox, 1, 6);
            this.paramLayoutPanel.Controls.Add(this.falseEastingLabel, 0, 7);
            this.paramLayoutPanel.Controls.Add(this.falseEastingTextBox, 1, 7);
            this.paramLayoutPanel.Controls.Add(this.computeCheckBox, 0, 8);
            this.paramLayoutPanel.Controls.Add(this.computeButton, 0, 9);
            this.paramLayoutPanel.SetColumnSpan(this.defineLocationCheckBox, 2);
            this.paramLayoutPanel.SetColumnSpan(this.groundCoordinatesCheckBox, 2);
            this.paramLayoutPanel.SetColumnSpan(this.computeCheckBox, 2);
            this.paramLayoutPanel.Location = new Point(3, 3);
            this.paramLayoutPanel.RowCount = 10;
            this.paramLayoutPanel.Size = new Size(394, 30);
            this.defineLocationCheckBox.AutoSize = true;
            this.defineLocationCheckBox.Text = "Define the project location";
            this.latitudeLabel.Anchor = AnchorStyles.Left;
            this.latitudeLabel.AutoSize = true;
            this.latitudeLabel.Text = "Latitude:";
            this.latitudeTextBox.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.longitudeLabel.Anchor = AnchorStyles.Left;
            this.longitudeLabel.AutoSize = true;
            this.longitudeLabel.Text = "Longitude:";
            this.longitudeTextBox.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.heightLabel.Anchor = AnchorStyles.Left;
            this.heightLabel.AutoSize = true;
            this.heightLabel.Text = "Height:";
            this.heightTextBox.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.groundCoordinatesCheckBox.AutoSize = true;
            this.groundCoordinatesCheckBox.Text = "Use ground coordinates";
            this.scaleFactorLabel.Anchor = AnchorStyles.Left;
            this.scaleFactorLabel.AutoSize = true;
            this.scaleFactorLabel.Text = "Ground scale factor:";
            this.scaleFactorTextBox.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.falseNorthingLabel.Anchor = AnchorStyles.Left;
            this.falseNorthingLabel.AutoSize = true;
            this.falseNorthingLabel.Text = "False northing:";
            this.falseNorthingTextBox.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.falseEastingLabel.Anchor = AnchorStyles.Left;
            this.falseEastingLabel.AutoSize = true;
            this.falseEastingLabel.Text = "False easting:";
            this.falseEastingTextBox.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.computeCheckBox.AutoSize = true;
            this.computeCheckBox.Text = "Compute the ground scale factor from the location";
            this.computeButton.AutoSize = true;
            this.computeButton.Text = "Compute";
            // 
            // SiteLocationPage
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BorderStyle = BorderStyle.FixedSingle;
            this.Controls.Add(this.paramLayoutPanel);
            this.Name = "SiteLocationPage";
            this.Size = new Size(420, 380);
            this.paramLayoutPanel.ResumeLayout(false);
            this.paramLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private TableLayoutPanel paramLayoutPanel;
        internal CheckBox defineLocationCheckBox;
        private Label latitudeLabel;
        internal TextBox latitudeTextBox;
        private Label longitudeLabel;
        internal TextBox longitudeTextBox;
        private Label heightLabel;
        internal TextBox heightTextBox;
        internal CheckBox groundCoordinatesCheckBox;
        private Label scaleFactorLabel;
        internal TextBox scaleFactorTextBox;
        private Label falseNorthingLabel;
        internal TextBox falseNorthingTextBox;
        private Label falseEastingLabel;
        internal TextBox falseEastingTextBox;
        internal CheckBox computeCheckBox;
        internal Button computeButton;
    }
}
