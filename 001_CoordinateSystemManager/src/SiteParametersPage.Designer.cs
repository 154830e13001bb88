using System.Drawing;
using System.Windows.Forms;

namespace CoordinateSystemManager
{
    partial class SiteParametersPage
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
            this.groupLabel = new Label();
            this.groupComboBox = new ComboBox();
            this.zoneLabel = new Label();
            this.zoneComboBox = new ComboBox();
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
            this.paramLayoutPanel.Controls.Add(this.groupLabel, 0, 2);
            this.paramLayoutPanel.Controls.Add(this.groupComboBox, 1, 2);
            this.paramLayoutPanel.Controls.Add(this.zoneLabel, 0, 3);
            this.paramLayoutPanel.Controls.Add(this.zoneComboBox, 1, 3);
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
            this.groupLabel.Anchor = AnchorStyles.Left;
            this.groupLabel.AutoSize = true;
            this.groupLabel.Text = "Zone group:";
            this.groupComboBox.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.groupComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.groupComboBox.FormattingEnabled = true;
            this.zoneLabel.Anchor = AnchorStyles.Left;
            this.zoneLabel.AutoSize = true;
            this.zoneLabel.Text = "Zone:";
            this.zoneComboBox.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.zoneComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.zoneComboBox.FormattingEnabled = true;
            // 
            // SiteParametersPage
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BorderStyle = BorderStyle.FixedSingle;
            this.Controls.Add(this.paramLayoutPanel);
            this.Name = "SiteParametersPage";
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
        private Label groupLabel;
        internal ComboBox groupComboBox;
        private Label zoneLabel;
        internal ComboBox zoneComboBox;
    }
}
