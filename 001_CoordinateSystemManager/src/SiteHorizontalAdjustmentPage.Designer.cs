using System.Drawing;
using System.Windows.Forms;

namespace CoordinateSystemManager
{
    partial class SiteHorizontalAdjustmentPage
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
            this.rotationLabel = new Label();
            this.rotationTextBox = new TextBox();
            this.northTranslationLabel = new Label();
            this.northTranslationTextBox = new TextBox();
            this.eastTranslationLabel = new Label();
            this.eastTranslationTextBox = new TextBox();
            this.scaleFactorLabel = new Label();
            this.scaleFactorTextBox = new TextBox();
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
            this.paramLayoutPanel.Controls.Add(this.rotationLabel, 0, 3);
            this.paramLayoutPanel.Controls.Add(this.rotationTextBox, 1, 3);
            this.paramLayoutPanel.Controls.Add(this.northTranslationLabel, 0, 4);
            this.paramLayoutPanel.Controls.Add(this.northTranslationTextBox, 1, 4);
            this.paramLayoutPanel.Controls.Add(this.eastTranslationLabel, 0, 5);
            this.paramLayoutPanel.Controls.Add(this.eastTranslationTextBox, 1, 5);
            this.paramLayoutPanel.Controls.Add(this.scaleFactorLabel, 0, 6);
            this.paramLayoutPanel.Controls.Add(this.scaleFactorTextBox, 1, 6);
            this.paramLayoutPanel.SetColumnSpan(this.useCheckBox, 2);
            this.paramLayoutPanel.Location = new Point(3, 3);
            this.paramLayoutPanel.RowCount = 7;
            this.paramLayoutPanel.Size = new Size(394, 30);
            this.useCheckBox.AutoSize = true;
            this.useCheckBox.Text = "Use a horizontal adjustment";
            this.northOriginLabel.Anchor = AnchorStyles.Left;
            this.northOriginLabel.AutoSize = true;
            this.northOriginLabel.Text = "Origin north:";
            this.northOriginTextBox.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.eastOriginLabel.Anchor = AnchorStyles.Left;
            this.eastOriginLabel.AutoSize = true;
            this.eastOriginLabel.Text = "Origin east:";
            this.eastOriginTextBox.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.rotationLabel.Anchor = AnchorStyles.Left;
            this.rotationLabel.AutoSize = true;
            this.rotationLabel.Text = "Rotation:";
            this.rotationTextBox.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.northTranslationLabel.Anchor = AnchorStyles.Left;
            this.northTranslationLabel.AutoSize = true;
            this.northTranslationLabel.Text = "Translation north:";
            this.northTranslationTextBox.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.eastTranslationLabel.Anchor = AnchorStyles.Left;
            this.eastTranslationLabel.AutoSize = true;
            this.eastTranslationLabel.Text = "Translation east:";
            this.eastTranslationTextBox.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.scaleFactorLabel.Anchor = AnchorStyles.Left;
            this.scaleFactorLabel.AutoSize = true;
            this.scaleFactorLabel.Text = "Scale factor:";
            this.scaleFactorTextBox.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            // 
            // SiteHorizontalAdjustmentPage
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BorderStyle = BorderStyle.FixedSingle;
            this.Controls.Add(this.paramLayoutPanel);
            this.Name = "SiteHorizontalAdjustmentPage";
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
        private Label rotationLabel;
        internal TextBox rotationTextBox;
        private Label northTranslationLabel;
        internal TextBox northTranslationTextBox;
        private Label eastTranslationLabel;
        internal TextBox eastTranslationTextBox;
        private Label scaleFactorLabel;
        internal TextBox scaleFactorTextBox;
    }
}
