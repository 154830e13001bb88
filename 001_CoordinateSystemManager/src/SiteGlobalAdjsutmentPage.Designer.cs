using System.Drawing;
using System.Windows.Forms;

namespace CoordinateSystemManager
{
    partial class SiteGlobalAdjsutmentPage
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
            this.xTranslationLabel = new Label();
            this.xTranslationTextBox = new TextBox();
            this.yTranslationLabel = new Label();
            this.yTranslationTextBox = new TextBox();
            this.zTranslationLabel = new Label();
            this.zTranslationTextBox = new TextBox();
            this.xRotationLabel = new Label();
            this.xRotationTextBox = new TextBox();
            this.yRotationLabel = new Label();
            this.yRotationTextBox = new TextBox();
            this.zRotationLabel = new Label();
            this.zRotationTextBox = new TextBox();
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
            this.paramLayoutPanel.Controls.Add(this.xTranslationLabel, 0, 1);
            this.paramLayoutPanel.Controls.Add(this.xTranslationTextBox, 1, 1);
            this.paramLayoutPanel.Controls.Add(this.yTranslationLabel, 0, 2);
            this.paramLayoutPanel.Controls.Add(this.yTranslationTextBox, 1, 2);
            this.paramLayoutPanel.Controls.Add(this.zTranslationLabel, 0, 3);
            this.paramLayoutPanel.Controls.Add(this.zTranslationTextBox, 1, 3);
            this.paramLayoutPanel.Controls.Add(this.xRotationLabel, 0, 4);
            this.paramLayoutPanel.Controls.Add(this.xRotationTextBox, 1, 4);
            this.paramLayoutPanel.Controls.Add(this.yRotationLabel, 0, 5);
            this.paramLayoutPanel.Controls.Add(this.yRotationTextBox, 1, 5);
            this.paramLayoutPanel.Controls.Add(this.zRotationLabel, 0, 6);
            this.paramLayoutPanel.Controls.Add(this.zRotationTextBox, 1, 6);
            this.paramLayoutPanel.Controls.Add(this.scaleFactorLabel, 0, 7);
            this.paramLayoutPanel.Controls.Add(this.scaleFactorTextBox, 1, 7);
            this.paramLayoutPanel.SetColumnSpan(this.useCheckBox, 2);
            this.paramLayoutPanel.Location = new Point(3, 3);
            this.paramLayoutPanel.RowCount = 8;
            this.paramLayoutPanel.Size = new Size(394, 30);
            this.useCheckBox.AutoSize = true;
            this.useCheckBox.Text = "Use a global adjustment";
            this.xTranslationLabel.Anchor = AnchorStyles.Left;
            this.xTranslationLabel.AutoSize = true;
            this.xTranslationLabel.Text = "X translation:";
            this.xTranslationTextBox.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.yTranslationLabel.Anchor = AnchorStyles.Left;
            this.yTranslationLabel.AutoSize = true;
            this.yTranslationLabel.Text = "Y translation:";
            this.yTranslationTextBox.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.zTranslationLabel.Anchor = AnchorStyles.Left;
            this.zTranslationLabel.AutoSize = true;
            this.zTranslationLabel.Text = "Z translation:";
            this.zTranslationTextBox.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.xRotationLabel.Anchor = AnchorStyles.Left;
            this.xRotationLabel.AutoSize = true;
            this.xRotationLabel.Text = "X rotation:";
            this.xRotationTextBox.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.yRotationLabel.Anchor = AnchorStyles.Left;
            this.yRotationLabel.AutoSize = true;
            this.yRotationLabel.Text = "Y rotation:";
            this.yRotationTextBox.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.zRotationLabel.Anchor = AnchorStyles.Left;
            this.zRotationLabel.AutoSize = true;
            this.zRotationLabel.Text = "Z rotation:";
            this.zRotationTextBox.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.scaleFactorLabel.Anchor = AnchorStyles.Left;
            this.scaleFactorLabel.AutoSize = true;
            this.scaleFactorLabel.Text = "Scale factor:";
            this.scaleFactorTextBox.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            // 
            // SiteGlobalAdjsutmentPage
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BorderStyle = BorderStyle.FixedSingle;
            this.Controls.Add(this.paramLayoutPanel);
            this.Name = "SiteGlobalAdjsutmentPage";
            this.Size = new Size(420, 380);
            this.paramLayoutPanel.ResumeLayout(false);
            this.paramLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private TableLayoutPanel paramLayoutPanel;
        internal CheckBox useCheckBox;
        private Label xTranslationLabel;
        internal TextBox xTranslationTextBox;
        private Label yTranslationLabel;
        internal TextBox yTranslationTextBox;
        private Label zTranslationLabel;
        internal TextBox zTranslationTextBox;
        private Label xRotationLabel;
        internal TextBox xRotationTextBox;
        private Label yRotationLabel;
        internal TextBox yRotationTextBox;
        private Label zRotationLabel;
        internal TextBox zRotationTextBox;
        private Label scaleFactorLabel;
        internal TextBox scaleFactorTextBox;
    }
}
