using System.Drawing;
using System.Windows.Forms;

namespace CoordinateSystemManager
{
    partial class GridGeoidParametersPage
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
            this.nameLabel = new Label();
            this.nameTextBox = new TextBox();
            this.exportNameLabel = new Label();
            this.exportNameTextBox = new TextBox();
            this.fileLabel = new Label();
            this.fileComboBox = new ComboBox();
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
            this.paramLayoutPanel.Controls.Add(this.nameLabel, 0, 0);
            this.paramLayoutPanel.Controls.Add(this.nameTextBox, 1, 0);
            this.paramLayoutPanel.Controls.Add(this.exportNameLabel, 0, 1);
            this.paramLayoutPanel.Controls.Add(this.exportNameTextBox, 1, 1);
            this.paramLayoutPanel.Controls.Add(this.fileLabel, 0, 2);
            this.paramLayoutPanel.Controls.Add(this.fileComboBox, 1, 2);
            this.paramLayoutPanel.Controls.Add(this.metadataControl, 0, 3);
            this.paramLayoutPanel.SetColumnSpan(this.metadataControl, 2);
            this.paramLayoutPanel.Location = new Point(3, 3);
            this.paramLayoutPanel.RowCount = 4;
            this.paramLayoutPanel.Size = new Size(394, 30);
            this.nameLabel.Anchor = AnchorStyles.Left;
            this.nameLabel.AutoSize = true;
            this.nameLabel.Text = "Name:";
            this.nameTextBox.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.exportNameLabel.Anchor = AnchorStyles.Left;
            this.exportNameLabel.AutoSize = true;
            this.exportNameLabel.Text = "Export name:";
            this.exportNameTextBox.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.fileLabel.Anchor = AnchorStyles.Left;
            this.fileLabel.AutoSize = true;
            this.fileLabel.Text = "Geoid file:";
            this.fileComboBox.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.fileComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.fileComboBox.FormattingEnabled = true;
            this.metadataControl.Margin = new Padding(0, 10, 0, 0);
            this.metadataControl.Size = new Size(365, 351);
            // 
            // GridGeoidParametersPage
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BorderStyle = BorderStyle.FixedSingle;
            this.Controls.Add(this.paramLayoutPanel);
            this.Name = "GridGeoidParametersPage";
            this.Size = new Size(420, 380);
            this.paramLayoutPanel.ResumeLayout(false);
            this.paramLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private TableLayoutPanel paramLayoutPanel;
        private Label nameLabel;
        internal TextBox nameTextBox;
        private Label exportNameLabel;
        internal TextBox exportNameTextBox;
        private Label fileLabel;
        internal ComboBox fileComboBox;
        internal MetadataControl metadataControl;
    }
}
