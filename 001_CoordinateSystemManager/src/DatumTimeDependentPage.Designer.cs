using System.Drawing;
using System.Windows.Forms;

namespace CoordinateSystemManager
{
    partial class DatumTimeDependentPage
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
            this.noteLabel = new Label();
            this.paramLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // paramLayoutPanel
            // 
            this.paramLayoutPanel.AutoSize = true;
            this.paramLayoutPanel.ColumnCount = 2;
            this.paramLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 140F));
            this.paramLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.paramLayoutPanel.Controls.Add(this.noteLabel, 0, 0);
            this.paramLayoutPanel.SetColumnSpan(this.noteLabel, 2);
            this.paramLayoutPanel.Location = new Point(3, 3);
            this.paramLayoutPanel.RowCount = 1;
            this.paramLayoutPanel.Size = new Size(394, 30);
            this.noteLabel.Anchor = AnchorStyles.Left;
            this.noteLabel.AutoSize = true;
            this.noteLabel.Text = "The time-dependent transformation has no parameters to edit.";
            // 
            // DatumTimeDependentPage
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BorderStyle = BorderStyle.FixedSingle;
            this.Controls.Add(this.paramLayoutPanel);
            this.Name = "DatumTimeDependentPage";
            this.Size = new Size(420, 380);
            this.paramLayoutPanel.ResumeLayout(false);
            this.paramLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private TableLayoutPanel paramLayoutPanel;
        private Label noteLabel;
    }
}
