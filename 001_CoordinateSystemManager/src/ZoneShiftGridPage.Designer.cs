namespace CoordinateSystemManager
{
    partial class ZoneShiftGridPage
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CoordinateSystemManager.ZoneShiftGridPage));
            this.paramLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.shiftGridFileComboBox = new System.Windows.Forms.ComboBox();
            this.paramLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // paramLayoutPanel
            // 
            resources.ApplyResources(this.paramLayoutPanel, "paramLayoutPanel");
            this.paramLayoutPanel.Controls.Add(this.label1, 0, 0);
            this.paramLayoutPanel.Controls.Add(this.shiftGridFileComboBox, 1, 0);
            this.paramLayoutPanel.Name = "paramLayoutPanel";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // shiftGridFileComboBox
            // 
            resources.ApplyResources(this.shiftGridFileComboBox, "shiftGridFileComboBox");
            this.shiftGridFileComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.shiftGridFileComboBox.FormattingEnabled = true;
            this.shiftGridFileComboBox.Name = "shiftGridFileComboBox";
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.paramLayoutPanel);
            this.Name = "ZoneShiftGridPage";
            this.paramLayoutPanel.ResumeLayout(false);
            this.paramLayoutPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel paramLayoutPanel;
        private System.Windows.Forms.Label label1;
        internal System.Windows.Forms.ComboBox shiftGridFileComboBox;

    }
}
