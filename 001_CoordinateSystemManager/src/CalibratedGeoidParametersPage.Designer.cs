using System.Drawing;
using System.Windows.Forms;

namespace CoordinateSystemManager
{
    partial class CalibratedGeoidParametersPage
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
            this.xOriginLabel = new Label();
            this.xOriginTextBox = new TextBox();
            this.yOriginLabel = new Label();
            this.yOriginTextBox = new TextBox();
            this.zOriginLabel = new Label();
            this.zOriginTextBox = new TextBox();
            this.zTranslationLabel = new Label();
            this.zTranslationTextBox = new TextBox();
            this.xRotationLabel = new Label();
            this.xRotationTextBox = new TextBox();
            this.yRotationLabel = new Label();
            this.yRotationTextBox = new TextBox();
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
            this.paramLayoutPanel.Controls.Add(this.nameLabel, 0, 0);
            this.paramLayoutPanel.Controls.Add(this.nameTextBox, 1, 0);
            this.paramLayoutPanel.Controls.Add(this.exportNameLabel, 0, 1);
            this.paramLayoutPanel.Controls.Add(this.exportNameTextBox, 1, 1);
            this.paramLayoutPanel.Controls.Add(this.xOriginLabel, 0, 2);
            this.paramLayoutPanel.Controls.Add(this.xOriginTextBox, 1, 2);
            this.paramLayoutPanel.Controls.Add(this.yOriginLabel, 0, 3);
            this.paramLayoutPanel.Controls.Add(this.yOriginTextBox, 1, 3);
            this.paramLayoutPanel.Controls.Add(this.zOriginLabel, 0, 4);
            this.paramLayoutPanel.Controls.Add(this.zOriginTextBox, 1, 4);
            this.paramLayoutPanel.Controls.Add(this.zTranslationLabel, 0, 5);
            this.paramLayoutPanel.Controls.Add(this.zTranslationTextBox, 1, 5);
            this.paramLayoutPanel.Controls.Add(this.xRotationLabel, 0, 6);
            this.paramLayoutPanel.Controls.Add(this.xRotationTextBox, 1, 6);
            this.paramLayoutPanel.Controls.Add(this.yRotationLabel, 0, 7);
            this.paramLayoutPanel.Controls.Add(this.yRotationTextBox, 1, 7);
            this.paramLayoutPanel.Controls.Add(this.scaleFactorLabel, 0, 8);
            this.paramLayoutPanel.Controls.Add(this.scaleFactorTextBox, 1, 8);
            this.paramLayoutPanel.Location = new Point(3, 3);
            this.paramLayoutPanel.RowCount = 9;
            this.paramLayoutPanel.Size = new Size(394, 30);
            this.nameLabel.Anchor = AnchorStyles.Left;
            this.nameLabel.AutoSize = true;
            this.nameLabel.Text = "Name:";
            this.nameTextBox.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.exportNameLabel.Anchor = AnchorStyles.Left;
            this.exportNameLabel.AutoSize = true;
            this.exportNameLabel.Text = "Export name:";
            this.exportNameTextBox.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.xOriginLabel.Anchor = AnchorStyles.Left;
            this.xOriginLabel.AutoSize = true;
            this.xOriginLabel.Text = "Origin X (m):";
            this.xOriginTextBox.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.yOriginLabel.Anchor = AnchorStyles.Left;
            this.yOriginLabel.AutoSize = true;
            this.yOriginLabel.Text = "Origin Y (m):";
            this.yOriginTextBox.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.zOriginLabel.Anchor = AnchorStyles.Left;
            this.zOriginLabel.AutoSize = true;
            this.zOriginLabel.Text = "Origin Z (m):";
            this.zOriginTextBox.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.zTranslationLabel.Anchor = AnchorStyles.Left;
            this.zTranslationLabel.AutoSize = true;
            this.zTranslationLabel.Text = "Translation Z (m):";
            this.zTranslationTextBox.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.xRotationLabel.Anchor = AnchorStyles.Left;
            this.xRotationLabel.AutoSize = true;
            this.xRotationLabel.Text = "Rotation X:";
            this.xRotationTextBox.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.yRotationLabel.Anchor = AnchorStyles.Left;
            this.yRotationLabel.AutoSize = true;
            this.yRotationLabel.Text = "Rotation Y:";
            this.yRotationTextBox.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.scaleFactorLabel.Anchor = AnchorStyles.Left;
            this.scaleFactorLabel.AutoSize = true;
            this.scaleFactorLabel.Text = "Scale factor:";
            this.scaleFactorTextBox.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            // 
            // CalibratedGeoidParametersPage
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BorderStyle = BorderStyle.FixedSingle;
            this.Controls.Add(this.paramLayoutPanel);
            this.Name = "CalibratedGeoidParametersPage";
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
        private Label xOriginLabel;
        internal TextBox xOriginTextBox;
        private Label yOriginLabel;
        internal TextBox yOriginTextBox;
        private Label zOriginLabel;
        internal TextBox zOriginTextBox;
        private Label zTranslationLabel;
        internal TextBox zTranslationTextBox;
        private Label xRotationLabel;
        internal TextBox xRotationTextBox;
        private Label yRotationLabel;
        internal TextBox yRotationTextBox;
        private Label scaleFactorLabel;
        internal TextBox scaleFactorTextBox;
    }
}
