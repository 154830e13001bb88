using System.Drawing;
using System.Windows.Forms;

namespace CoordinateSystemManager
{
    partial class ZoneGeoidPage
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
            this.geoidMethodLabel = new Label();
            this.geoidMethodComboBox = new ComboBox();
            this.geoidModelLabel = new Label();
            this.geoidModelComboBox = new ComboBox();
            this.gridFileLabel = new Label();
            this.gridFileTextBox = new TextBox();
            this.separationLabel = new Label();
            this.separationTextBox = new TextBox();
            this.paramLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // paramLayoutPanel
            // 
            this.paramLayoutPanel.AutoSize = true;
            this.paramLayoutPanel.ColumnCount = 2;
            this.paramLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 140F));
            this.paramLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.paramLayoutPanel.Controls.Add(this.geoidMethodLabel, 0, 0);
            this.paramLayoutPanel.Controls.Add(this.geoidMethodComboBox, 1, 0);
            this.paramLayoutPanel.Controls.Add(this.geoidModelLabel, 0, 1);
            this.paramLayoutPanel.Controls.Add(this.geoidModelComboBox, 1, 1);
            this.paramLayoutPanel.Controls.Add(this.gridFileLabel, 0, 2);
            this.paramLayoutPanel.Controls.Add(this.gridFileTextBox, 1, 2);
            this.paramLayoutPanel.Controls.Add(this.separationLabel, 0, 3);
            this.paramLayoutPanel.Controls.Add(this.separationTextBox, 1, 3);
            this.paramLayoutPanel.Location = new Point(3, 3);
            this.paramLayoutPanel.RowCount = 4;
            this.paramLayoutPanel.Size = new Size(394, 30);
            this.geoidMethodLabel.Anchor = AnchorStyles.Left;
            this.geoidMethodLabel.AutoSize = true;
            this.geoidMethodLabel.Text = "Geoid method:";
            this.geoidMethodComboBox.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.geoidMethodComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.geoidMethodComboBox.FormattingEnabled = true;
            this.geoidModelLabel.Anchor = AnchorStyles.Left;
            this.geoidModelLabel.AutoSize = true;
            this.geoidModelLabel.Text = "Geoid model:";
            this.geoidModelComboBox.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.geoidModelComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.geoidModelComboBox.FormattingEnabled = true;
            this.gridFileLabel.Anchor = AnchorStyles.Left;
            this.gridFileLabel.AutoSize = true;
            this.gridFileLabel.Text = "Grid file:";
            this.gridFileTextBox.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.gridFileTextBox.ReadOnly = true;
            this.separationLabel.Anchor = AnchorStyles.Left;
            this.separationLabel.AutoSize = true;
            this.separationLabel.Text = "Separation (m):";
            this.separationTextBox.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            // 
            // ZoneGeoidPage
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BorderStyle = BorderStyle.FixedSingle;
            this.Controls.Add(this.paramLayoutPanel);
            this.Name = "ZoneGeoidPage";
            this.Size = new Size(420, 380);
            this.paramLayoutPanel.ResumeLayout(false);
            this.paramLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private TableLayoutPanel paramLayoutPanel;
        private Label geoidMethodLabel;
        internal ComboBox geoidMethodComboBox;
        private Label geoidModelLabel;
        internal ComboBox geoidModelComboBox;
        private Label gridFileLabel;
        internal TextBox gridFileTextBox;
        private Label separationLabel;
        internal TextBox separationTextBox;
    }
}
