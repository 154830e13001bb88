using System.Drawing;
using System.Windows.Forms;

namespace CoordinateSystemManager
{
    partial class ZoneParametersPage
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
            this.datumNameLabel = new Label();
            this.datumNameComboBox = new ComboBox();
            this.datumMethodLabel = new Label();
            this.datumMethodComboBox = new ComboBox();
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
            this.paramLayoutPanel.Controls.Add(this.datumNameLabel, 0, 2);
            this.paramLayoutPanel.Controls.Add(this.datumNameComboBox, 1, 2);
            this.paramLayoutPanel.Controls.Add(this.datumMethodLabel, 0, 3);
            this.paramLayoutPanel.Controls.Add(this.datumMethodComboBox, 1, 3);
            this.paramLayoutPanel.Controls.Add(this.metadataControl, 0, 4);
            this.paramLayoutPanel.SetColumnSpan(this.metadataControl, 2);
            this.paramLayoutPanel.Location = new Point(3, 3);
            this.paramLayoutPanel.RowCount = 5;
            this.paramLayoutPanel.Size = new Size(394, 30);
            this.nameLabel.Anchor = AnchorStyles.Left;
            this.nameLabel.AutoSize = true;
            this.nameLabel.Text = "Name:";
            this.nameTextBox.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.exportNameLabel.Anchor = AnchorStyles.Left;
            this.exportNameLabel.AutoSize = true;
            this.exportNameLabel.Text = "Export name:";
            this.exportNameTextBox.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.datumNameLabel.Anchor = AnchorStyles.Left;
            this.datumNameLabel.AutoSize = true;
            this.datumNameLabel.Text = "Datum name:";
            this.datumNameComboBox.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.datumNameComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.datumNameComboBox.FormattingEnabled = true;
            this.datumMethodLabel.Anchor = AnchorStyles.Left;
            this.datumMethodLabel.AutoSize = true;
            this.datumMethodLabel.Text = "Datum method:";
            this.datumMethodComboBox.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.datumMethodComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.datumMethodComboBox.FormattingEnabled = true;
            this.metadataControl.Margin = new Padding(0, 10, 0, 0);
            this.metadataControl.Size = new Size(365, 351);
            // 
            // ZoneParametersPage
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BorderStyle = BorderStyle.FixedSingle;
            this.Controls.Add(this.paramLayoutPanel);
            this.Name = "ZoneParametersPage";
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
        private Label datumNameLabel;
        internal ComboBox datumNameComboBox;
        private Label datumMethodLabel;
        internal ComboBox datumMethodComboBox;
        internal MetadataControl metadataControl;
    }
}
