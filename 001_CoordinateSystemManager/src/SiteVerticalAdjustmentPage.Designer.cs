using System.Drawing;
using System.Windows.Forms;

namespace CoordinateSystemManager
{
    partial class SiteVerticalAdjustmentPage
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
            this.northOriginLabel = new Label();
            this.northOriginTextBox = new TextBox();
            this.eastOriginLabel = new Label();
            this.eastOriginTextBox = new TextBox();
            this.constantLabel = new Label();
            this.constantTextBox = new TextBox();
            this.northSlopeLabel = new Label();
            this.northSlopeTextBox = new TextBox();
            this.eastSlopeLabel = new Label();
            this.eastSlopeTextBox = new TextBox();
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
            this.paramLayoutPanel.Controls.Add(this.northOriginLabel, 0, 1);
            this.paramLayoutPanel.Controls.Add(this.northOriginTextBox, 1, 1);
            this.paramLayoutPanel.Controls.Add(this.eastOriginLabel, 0, 2);
            this.paramLayoutPanel.Controls.Add(this.eastOriginTextBox, 1, 2);
            this.paramLayoutPanel.Controls.Add(this.constantLabel, 0, 3);
            this.paramLayoutPanel.Controls.Add(this.constantTextBox, 1, 3);
            this.paramLayoutPanel.Controls.Add(this.northSlopeLabel, 0, 4);
            this.paramLayoutPanel.Controls.Add(this.northSlopeTextBox, 1, 4);
            this.paramLayoutPanel.Controls.Add(this.eastSlopeLabel, 0, 5);
            this.paramLayoutPanel.Controls.Add(this.eastSlopeTextBox, 1, 5);
            this.paramLayoutPanel.SetColumnSpan(this.useCheckBox, 2);
            this.paramLayoutPanel.Location = new Point(3, 3);
            this.paramLayoutPanel.RowCount = 6;
            this.paramLayoutPanel.Size = new Size(394, 30);
            this.useCheckBox.AutoSize = true;
            this.useCheckBox.Text = "Use a vertical adjustment";
            this.northOriginLabel.Anchor = AnchorStyles.Left;
            this.northOriginLabel.AutoSize = true;
            this.northOriginLabel.Text = "Origin north:";
            this.northOriginTextBox.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.eastOriginLabel.Anchor = AnchorStyles.Left;
            this.eastOriginLabel.AutoSize = true;
            this.eastOriginLabel.Text = "Origin east:";
            this.eastOriginTextBox.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.constantLabel.Anchor = AnchorStyles.Left;
            this.constantLabel.AutoSize = true;
            this.constantLabel.Text = "Constant adjustment:";
            this.constantTextBox.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.northSlopeLabel.Anchor = AnchorStyles.Left;
            this.northSlopeLabel.AutoSize = true;
            this.northSlopeLabel.Text = "Slope north:";
            this.northSlopeTextBox.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.eastSlopeLabel.Anchor = AnchorStyles.Left;
            this.eastSlopeLabel.AutoSize = true;
            this.eastSlopeLabel.Text = "Slope east:";
            this.eastSlopeTextBox.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            // 
            // SiteVerticalAdjustmentPage
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BorderStyle = BorderStyle.FixedSingle;
            this.Controls.Add(this.paramLayoutPanel);
            this.Name = "SiteVerticalAdjustmentPage";
            this.Size = new Size(420, 380);
            this.paramLayoutPanel.ResumeLayout(false);
            this.paramLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private TableLayoutPanel paramLayoutPanel;
        internal CheckBox useCheckBox;
        private Label northOriginLabel;
        internal TextBox northOriginTextBox;
        private Label eastOriginLabel;
        internal TextBox eastOriginTextBox;
        private Label constantLabel;
        internal TextBox constantTextBox;
        private Label northSlopeLabel;
        internal TextBox northSlopeTextBox;
        private Label eastSlopeLabel;
        internal TextBox eastSlopeTextBox;
    }
}
