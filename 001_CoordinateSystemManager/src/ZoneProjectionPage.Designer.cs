namespace CoordinateSystemManager
{
    partial class ZoneProjectionPage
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CoordinateSystemManager.ZoneProjectionPage));
            this.paramLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.projectionLabel = new System.Windows.Forms.Label();
            this.projectionComboBox = new System.Windows.Forms.ComboBox();
            this.centralLatitudeTextBox = new System.Windows.Forms.TextBox();
            this.centralLongitudeTextBox = new System.Windows.Forms.TextBox();
            this.falseNorthingTextBox = new System.Windows.Forms.TextBox();
            this.falseEastingTextBox = new System.Windows.Forms.TextBox();
            this.scaleFactorTextBox = new System.Windows.Forms.TextBox();
            this.parallel1TextBox = new System.Windows.Forms.TextBox();
            this.parallel2TextBox = new System.Windows.Forms.TextBox();
            this.azimuthTextBox = new System.Windows.Forms.TextBox();
            this.centralLatitudeLabel = new System.Windows.Forms.Label();
            this.centralLongitudeLabel = new System.Windows.Forms.Label();
            this.falseNorthingLabel = new System.Windows.Forms.Label();
            this.falseEastingLabel = new System.Windows.Forms.Label();
            this.scaleFactorLabel = new System.Windows.Forms.Label();
            this.parallel1Label = new System.Windows.Forms.Label();
            this.parallel2Label = new System.Windows.Forms.Label();
            this.areaLabel = new System.Windows.Forms.Label();
            this.gridFileLabel = new System.Windows.Forms.Label();
            this.azimuthLabel = new System.Windows.Forms.Label();
            this.areaComboBox = new System.Windows.Forms.ComboBox();
            this.gridFileComboBox = new System.Windows.Forms.ComboBox();
            this.northGridLabel = new System.Windows.Forms.Label();
            this.eastGridLabel = new System.Windows.Forms.Label();
            this.northGridComboBox = new System.Windows.Forms.ComboBox();
            this.eastGridComboBox = new System.Windows.Forms.ComboBox();
            this.azimuthOriginLabel = new System.Windows.Forms.Label();
            this.azimuthOriginComboBox = new System.Windows.Forms.ComboBox();
            this.ferroConstantLabel = new System.Windows.Forms.Label();
            this.ferroConstantTextBox = new System.Windows.Forms.TextBox();
            this.point1LatitudeLabel = new System.Windows.Forms.Label();
            this.point1LongitudeLabel = new System.Windows.Forms.Label();
            this.point2LatitudeLabel = new System.Windows.Forms.Label();
            this.point2LongitudeLabel = new System.Windows.Forms.Label();
            this.point1LatitudeTextBox = new System.Windows.Forms.TextBox();
            this.point1LongitudeTextBox = new System.Windows.Forms.TextBox();
            this.point2LatitudeTextBox = new System.Windows.Forms.TextBox();
            this.point2LongitudeTextBox = new System.Windows.Forms.TextBox();
            this.originLocationLabel = new System.Windows.Forms.Label();
            this.originLocationComboBox = new System.Windows.Forms.ComboBox();
            this.rectifiedCoordinatesLabel = new System.Windows.Forms.Label();
            this.rectifiedCoordinatesComboBox = new System.Windows.Forms.ComboBox();
            this.heightLabel = new System.Windows.Forms.Label();
            this.elevationLabel = new System.Windows.Forms.Label();
            this.rotationLabel = new System.Windows.Forms.Label();
            this.heightTextBox = new System.Windows.Forms.TextBox();
            this.elevationTextBox = new System.Windows.Forms.TextBox();
            this.rotationTextBox = new System.Windows.Forms.TextBox();
            this.southAzimuthComboBox = new System.Windows.Forms.ComboBox();
            this.poleComboBox = new System.Windows.Forms.ComboBox();
            this.southAzimuthLabel = new System.Windows.Forms.Label();
            this.poleLabel = new System.Windows.Forms.Label();
            this.positiveDirectionComboBox = new System.Windows.Forms.ComboBox();
            this.positiveDirectionLabel = new System.Windows.Forms.Label();
            this.snakeGridFileLabel = new System.Windows.Forms.Label();
            this.snakeGridFileComboBox = new System.Windows.Forms.ComboBox();
            this.paramLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // paramLayoutPanel
            // 
            resources.ApplyResources(this.paramLayoutPanel, "paramLayoutPanel");
            this.paramLayoutPanel.Controls.Add(this.projectionLabel, 0, 0);
            this.paramLayoutPanel.Controls.Add(this.projectionComboBox, 1, 0);
            this.paramLayoutPanel.Controls.Add(this.centralLatitudeTextBox, 1, 2);
            this.paramLayoutPanel.Controls.Add(this.centralLongitudeTextBox, 1, 3);
            this.paramLayoutPanel.Controls.Add(this.falseNorthingTextBox, 1, 4);
            this.paramLayoutPanel.Controls.Add(this.falseEastingTextBox, 1, 5);
            this.paramLayoutPanel.Controls.Add(this.scaleFactorTextBox, 1, 6);
            this.paramLayoutPanel.Controls.Add(this.parallel1TextBox, 1, 7);
            this.paramLayoutPanel.Controls.Add(this.parallel2TextBox, 1, 8);
            this.paramLayoutPanel.Controls.Add(this.azimuthTextBox, 1, 21);
            this.paramLayoutPanel.Controls.Add(this.centralLatitudeLabel, 0, 2);
            this.paramLayoutPanel.Controls.Add(this.centralLongitudeLabel, 0, 3);
            this.paramLayoutPanel.Controls.Add(this.falseNorthingLabel, 0, 4);
            this.paramLayoutPanel.Controls.Add(this.falseEastingLabel, 0, 5);
            this.paramLayoutPanel.Controls.Add(this.scaleFactorLabel, 0, 6);
            this.paramLayoutPanel.Controls.Add(this.parallel1Label, 0, 7);
            this.paramLayoutPanel.Controls.Add(this.parallel2Label, 0, 8);
            this.paramLayoutPanel.Controls.Add(this.areaLabel, 0, 9);
            this.paramLayoutPanel.Controls.Add(this.gridFileLabel, 0, 10);
            this.paramLayoutPanel.Controls.Add(this.azimuthLabel, 0, 21);
            this.paramLayoutPanel.Controls.Add(this.areaComboBox, 1, 9);
            this.paramLayoutPanel.Controls.Add(this.gridFileComboBox, 1, 10);
            this.paramLayoutPanel.Controls.Add(this.northGridLabel, 0, 24);
            this.paramLayoutPanel.Controls.Add(this.eastGridLabel, 0, 25);
            this.paramLayoutPanel.Controls.Add(this.northGridComboBox, 1, 24);
            this.paramLayoutPanel.Controls.Add(this.eastGridComboBox, 1, 25);
            this.paramLayoutPanel.Controls.Add(this.azimuthOriginLabel, 0, 23);
            this.paramLayoutPanel.Controls.Add(this.azimuthOriginComboBox, 1, 23);
            this.paramLayoutPanel.Controls.Add(this.ferroConstantLabel, 0, 11);
            this.paramLayoutPanel.Controls.Add(this.ferroConstantTextBox, 1, 11);
            this.paramLayoutPanel.Controls.Add(this.point1LatitudeLabel, 0, 12);
            this.paramLayoutPanel.Controls.Add(this.point1LongitudeLabel, 0, 13);
            this.paramLayoutPanel.Controls.Add(this.point2LatitudeLabel, 0, 14);
            this.paramLayoutPanel.Controls.Add(this.point2LongitudeLabel, 0, 15);
            this.paramLayoutPanel.Controls.Add(this.point1LatitudeTextBox, 1, 12);
            this.paramLayoutPanel.Controls.Add(this.point1LongitudeTextBox, 1, 13);
            this.paramLayoutPanel.Controls.Add(this.point2LatitudeTextBox, 1, 14);
            this.paramLayoutPanel.Controls.Add(this.point2LongitudeTextBox, 1, 15);
            this.paramLayoutPanel.Controls.Add(this.originLocationLabel, 0, 17);
            this.paramLayoutPanel.Controls.Add(this.originLocationComboBox, 1, 17);
            this.paramLayoutPanel.Controls.Add(this.rectifiedCoordinatesLabel, 0, 16);
            this.paramLayoutPanel.Controls.Add(this.rectifiedCoordinatesComboBox, 1, 16);
            this.paramLayoutPanel.Controls.Add(this.heightLabel, 0, 18);
            this.paramLayoutPanel.Controls.Add(this.elevationLabel, 0, 19);
            this.paramLayoutPanel.Controls.Add(this.rotationLabel, 0, 20);
            this.paramLayoutPanel.Controls.Add(this.heightTextBox, 1, 18);
            this.paramLayoutPanel.Controls.Add(this.elevationTextBox, 1, 19);
            this.paramLayoutPanel.Controls.Add(this.rotationTextBox, 1, 20);
            this.paramLayoutPanel.Controls.Add(this.southAzimuthComboBox, 1, 27);
            this.paramLayoutPanel.Controls.Add(this.poleComboBox, 1, 1);
            this.paramLayoutPanel.Controls.Add(this.southAzimuthLabel, 0, 27);
            this.paramLayoutPanel.Controls.Add(this.poleLabel, 0, 1);
            this.paramLayoutPanel.Controls.Add(this.positiveDirectionComboBox, 1, 28);
            this.paramLayoutPanel.Controls.Add(this.positiveDirectionLabel, 0, 28);
            this.paramLayoutPanel.Controls.Add(this.snakeGridFileLabel, 0, 26);
            this.paramLayoutPanel.Controls.Add(this.snakeGridFileComboBox, 1, 26);
            this.paramLayoutPanel.Name = "paramLayoutPanel";
            // 
            // projectionLabel
            // 
            resources.ApplyResources(this.projectionLabel, "projectionLabel");
            this.projectionLabel.Name = "projectionLabel";
            // 
            // projectionComboBox
            // 
            resources.ApplyResources(this.projectionComboBox, "projectionComboBox");
            this.projectionComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.projectionComboBox.FormattingEnabled = true;
            this.projectionComboBox.Name = "projectionComboBox";
            // 
            // centralLatitudeTextBox
            // 
            resources.ApplyResources(this.centralLatitudeTextBox, "centralLatitudeTextBox");
            this.centralLatitudeTextBox.Name = "centralLatitudeTextBox";
            // 
            // centralLongitudeTextBox
            // 
            resources.ApplyResources(this.centralLongitudeTextBox, "centralLongitudeTextBox");
            this.centralLongitudeTextBox.Name = "centralLongitudeTextBox";
            // 
            // falseNorthingTextBox
            // 
            resources.ApplyResources(this.falseNorthingTextBox, "falseNorthingTextBox");
            this.falseNorthingTextBox.Name = "falseNorthingTextBox";
            // 
            // falseEastingTextBox
            // 
            resources.ApplyResources(this.falseEastingTextBox, "falseEastingTextBox");
            this.falseEastingTextBox.Name = "falseEastingTextBox";
            // 
            // scaleFactorTextBox
            // 
            resources.ApplyResources(this.scaleFactorTextBox, "scaleFactorTextBox");
            this.scaleFactorTextBox.Name = "scaleFactorTextBox";
            // 
            // parallel1TextBox
            // 
            resources.ApplyResources(this.parallel1TextBox, "parallel1TextBox");
            this.parallel1TextBox.Name = "parallel1TextBox";
            // 
            // parallel2TextBox
            // 
            resources.ApplyResources(this.parallel2TextBox, "parallel2TextBox");
            this.parallel2TextBox.Name = "parallel2TextBox";
            // 
            // azimuthTextBox
            // 
            resources.ApplyResources(this.azimuthTextBox, "azimuthTextBox");
            this.azimuthTextBox.Name = "azimuthTextBox";
            // 
            // centralLatitudeLabel
            // 
            resources.ApplyResources(this.centralLatitudeLabel, "centralLatitudeLabel");
            this.centralLatitudeLabel.Name = "centralLatitudeLabel";
            // 
            // centralLongitudeLabel
            // 
            resources.ApplyResources(this.centralLongitudeLabel, "centralLongitudeLabel");
            this.centralLongitudeLabel.Name = "centralLongitudeLabel";
            // 
            // falseNorthingLabel
            // 
            resources.ApplyResources(this.falseNorthingLabel, "falseNorthingLabel");
            this.falseNorthingLabel.Name = "falseNorthingLabel";
            // 
            // falseEastingLabel
            // 
            resources.ApplyResources(this.falseEastingLabel, "falseEastingLabel");
            this.falseEastingLabel.Name = "falseEastingLabel";
            // 
            // scaleFactorLabel
            // 
            resources.ApplyResources(this.scaleFactorLabel, "scaleFactorLabel");
            this.scaleFactorLabel.Name = "scaleFactorLabel";
            // 
            // parallel1Label
            // 
            resources.ApplyResources(this.parallel1Label, "parallel1Label");
            this.parallel1Label.Name = "parallel1Label";
            // 
            // parallel2Label
            // 
            resources.ApplyResources(this.parallel2Label, "parallel2Label");
            this.parallel2Label.Name = "parallel2Label";
            // 
            // areaLabel
            // 
            resources.ApplyResources(this.areaLabel, "areaLabel");
            this.areaLabel.Name = "areaLabel";
            // 
            // gridFileLabel
            // 
            resources.ApplyResources(this.gridFileLabel, "gridFileLabel");
            this.gridFileLabel.Name = "gridFileLabel";
            // 
            // azimuthLabel
            // 
            resources.ApplyResources(this.azimuthLabel, "azimuthLabel");
            this.azimuthLabel.Name = "azimuthLabel";
            // 
            // areaComboBox
            // 
            resources.ApplyResources(this.areaComboBox, "areaComboBox");
            this.areaComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.areaComboBox.FormattingEnabled = true;
            this.areaComboBox.Name = "areaComboBox";
            // 
            // gridFileComboBox
            // 
            resources.ApplyResources(this.gridFileComboBox, "gridFileComboBox");
            this.gridFileComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.gridFileComboBox.FormattingEnabled = true;
            this.gridFileComboBox.Name = "gridFileComboBox";
            // 
            // northGridLabel
            // 
            resources.ApplyResources(this.northGridLabel, "northGridLabel");
            this.northGridLabel.Name = "northGridLabel";
            // 
            // eastGridLabel
            // 
            resources.ApplyResources(this.eastGridLabel, "eastGridLabel");
            this.eastGridLabel.Name = "eastGridLabel";
            // 
            // northGridComboBox
            // 
            resources.ApplyResources(this.northGridComboBox, "northGridComboBox");
            this.northGridComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.northGridComboBox.FormattingEnabled = true;
            this.northGridComboBox.Name = "northGridComboBox";
            // 
            // eastGridComboBox
            // 
            resources.ApplyResources(this.eastGridComboBox, "eastGridComboBox");
            this.eastGridComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.eastGridComboBox.FormattingEnabled = true;
            this.eastGridComboBox.Name = "eastGridComboBox";
            // 
            // azimuthOriginLabel
            // 
            resources.ApplyResources(this.azimuthOriginLabel, "azimuthOriginLabel");
            this.azimuthOriginLabel.Name = "azimuthOriginLabel";
            // 
            // azimuthOriginComboBox
            // 
            resources.ApplyResources(this.azimuthOriginComboBox, "azimuthOriginComboBox");
            this.azimuthOriginComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.azimuthOriginComboBox.FormattingEnabled = true;
            this.azimuthOriginComboBox.Name = "azimuthOriginComboBox";
            // 
            // ferroConstantLabel
            // 
            resources.ApplyResources(this.ferroConstantLabel, "ferroConstantLabel");
            this.ferroConstantLabel.Name = "ferroConstantLabel";
            // 
            // ferroConstantTextBox
            // 
            resources.ApplyResources(this.ferroConstantTextBox, "ferroConstantTextBox");
            this.ferroConstantTextBox.Name = "ferroConstantTextBox";
            // 
            // point1LatitudeLabel
            // 
            resources.ApplyResources(this.point1LatitudeLabel, "point1LatitudeLabel");
            this.point1LatitudeLabel.Name = "point1LatitudeLabel";
            // 
            // point1LongitudeLabel
            // 
            resources.ApplyResources(this.point1LongitudeLabel, "point1LongitudeLabel");
            this.point1LongitudeLabel.Name = "point1LongitudeLabel";
            // 
            // point2LatitudeLabel
            // 
            resources.ApplyResources(this.point2LatitudeLabel, "point2LatitudeLabel");
            this.point2LatitudeLabel.Name = "point2LatitudeLabel";
            // 
            // point2LongitudeLabel
            // 
            resources.ApplyResources(this.point2LongitudeLabel, "point2LongitudeLabel");
            this.point2LongitudeLabel.Name = "point2LongitudeLabel";
            // 
            // point1LatitudeTextBox
            // 
            resources.ApplyResources(this.point1LatitudeTextBox, "point1LatitudeTextBox");
            this.point1LatitudeTextBox.Name = "point1LatitudeTextBox";
            // 
            // point1LongitudeTextBox
            // 
            resources.ApplyResources(this.point1LongitudeTextBox, "point1LongitudeTextBox");
            this.point1LongitudeTextBox.Name = "point1LongitudeTextBox";
            // 
            // point2LatitudeTextBox
            // 
            resources.ApplyResources(this.point2LatitudeTextBox, "point2LatitudeTextBox");
            this.point2LatitudeTextBox.Name = "point2LatitudeTextBox";
            // 
            // point2LongitudeTextBox
            // 
            resources.ApplyResources(this.point2LongitudeTextBox, "point2LongitudeTextBox");
            this.point2LongitudeTextBox.Name = "point2LongitudeTextBox";
            // 
            // originLocationLabel
            // 
            resources.ApplyResources(this.originLocationLabel, "originLocationLabel");
            this.originLocationLabel.Name = "originLocationLabel";
            // 
            // originLocationComboBox
            // 
            resources.ApplyResources(this.originLocationComboBox, "originLocationComboBox");
            this.originLocationComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.originLocationComboBox.FormattingEnabled = true;
            this.originLocationComboBox.Name = "originLocationComboBox";
            // 
            // rectifiedCoordinatesLabel
            // 
            resources.ApplyResources(this.rectifiedCoordinatesLabel, "rectifiedCoordinatesLabel");
            this.rectifiedCoordinatesLabel.Name = "rectifiedCoordinatesLabel";
            // 
            // rectifiedCoordinatesComboBox
            // 
            resources.ApplyResources(this.rectifiedCoordinatesComboBox, "rectifiedCoordinatesComboBox");
            this.rectifiedCoordinatesComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.rectifiedCoordinatesComboBox.FormattingEnabled = true;
            this.rectifiedCoordinatesComboBox.Name = "rectifiedCoordinatesComboBox";
            // 
            // heightLabel
            // 
            resources.ApplyResources(this.heightLabel, "heightLabel");
            this.heightLabel.Name = "heightLabel";
            // 
            // elevationLabel
            // 
            resources.ApplyResources(this.elevationLabel, "elevationLabel");
            this.elevationLabel.Name = "elevationLabel";
            // 
            // rotationLabel
            // 
            resources.ApplyResources(this.rotationLabel, "rotationLabel");
            this.rotationLabel.Name = "rotationLabel";
            // 
            // heightTextBox
            // 
            resources.ApplyResources(this.heightTextBox, "heightTextBox");
            this.heightTextBox.Name = "heightTextBox";
            // 
            // elevationTextBox
            // 
            resources.ApplyResources(this.elevationTextBox, "elevationTextBox");
            this.elevationTextBox.Name = "elevationTextBox";
            // 
            // rotationTextBox
            // 
            resources.ApplyResources(this.rotationTextBox, "rotationTextBox");
            this.rotationTextBox.Name = "rotationTextBox";
            // 
            // southAzimuthComboBox
            // 
            resources.ApplyResources(this.southAzimuthComboBox, "southAzimuthComboBox");
            this.southAzimuthComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.southAzimuthComboBox.FormattingEnabled = true;
            this.southAzimuthComboBox.Name = "southAzimuthComboBox";
            // 
            // poleComboBox
            // 
            resources.ApplyResources(this.poleComboBox, "poleComboBox");
            this.poleComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.poleComboBox.FormattingEnabled = true;
            this.poleComboBox.Name = "poleComboBox";
            // 
            // southAzimuthLabel
            // 
            resources.ApplyResources(this.southAzimuthLabel, "southAzimuthLabel");
            this.southAzimuthLabel.Name = "southAzimuthLabel";
            // 
            // poleLabel
            // 
            resources.ApplyResources(this.poleLabel, "poleLabel");
            this.poleLabel.Name = "poleLabel";
            // 
            // positiveDirectionComboBox
            // 
            resources.ApplyResources(this.positiveDirectionComboBox, "positiveDirectionComboBox");
            this.positiveDirectionComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.positiveDirectionComboBox.FormattingEnabled = true;
            this.positiveDirectionComboBox.Name = "positiveDirectionComboBox";
            // 
            // positiveDirectionLabel
            // 
            resources.ApplyResources(this.positiveDirectionLabel, "positiveDirectionLabel");
            this.positiveDirectionLabel.Name = "positiveDirectionLabel";
            // 
            // snakeGridFileLabel
            // 
            resources.ApplyResources(this.snakeGridFileLabel, "snakeGridFileLabel");
            this.snakeGridFileLabel.Name = "snakeGridFileLabel";
            // 
            // snakeGridFileComboBox
            // 
            resources.ApplyResources(this.snakeGridFileComboBox, "snakeGridFileComboBox");
            this.snakeGridFileComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.snakeGridFileComboBox.FormattingEnabled = true;
            this.snakeGridFileComboBox.Name = "snakeGridFileComboBox";
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.paramLayoutPanel);
            this.Name = "ZoneProjectionPage";
            this.paramLayoutPanel.ResumeLayout(false);
            this.paramLayoutPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        internal System.Windows.Forms.ComboBox projectionComboBox;
        internal System.Windows.Forms.TextBox centralLatitudeTextBox;
        internal System.Windows.Forms.TextBox centralLongitudeTextBox;
        internal System.Windows.Forms.TextBox falseNorthingTextBox;
        internal System.Windows.Forms.TextBox falseEastingTextBox;
        internal System.Windows.Forms.TextBox scaleFactorTextBox;
        internal System.Windows.Forms.TextBox parallel1TextBox;
        internal System.Windows.Forms.TextBox parallel2TextBox;
        internal System.Windows.Forms.TextBox azimuthTextBox;
        internal System.Windows.Forms.ComboBox positiveDirectionComboBox;
        internal System.Windows.Forms.ComboBox southAzimuthComboBox;
        internal System.Windows.Forms.ComboBox areaComboBox;
        internal System.Windows.Forms.ComboBox gridFileComboBox;
        internal System.Windows.Forms.ComboBox northGridComboBox;
        internal System.Windows.Forms.ComboBox eastGridComboBox;
        internal System.Windows.Forms.ComboBox azimuthOriginComboBox;
        internal System.Windows.Forms.TextBox ferroConstantTextBox;
        internal System.Windows.Forms.TextBox point1LatitudeTextBox;
        internal System.Windows.Forms.TextBox point1LongitudeTextBox;
        internal System.Windows.Forms.TextBox point2LatitudeTextBox;
        internal System.Windows.Forms.TextBox point2LongitudeTextBox;
        internal System.Windows.Forms.ComboBox originLocationComboBox;
        internal System.Windows.Forms.ComboBox rectifiedCoordinatesComboBox;
        internal System.Windows.Forms.TextBox heightTextBox;
        internal System.Windows.Forms.TextBox elevationTextBox;
        internal System.Windows.Forms.TextBox rotationTextBox;
        internal System.Windows.Forms.ComboBox poleComboBox;
        private System.Windows.Forms.TableLayoutPanel paramLayoutPanel;
        internal System.Windows.Forms.Label projectionLabel;
        internal System.Windows.Forms.Label southAzimuthLabel;
        internal System.Windows.Forms.Label positiveDirectionLabel;
        internal System.Windows.Forms.Label centralLatitudeLabel;
        internal System.Windows.Forms.Label centralLongitudeLabel;
        internal System.Windows.Forms.Label falseNorthingLabel;
        internal System.Windows.Forms.Label falseEastingLabel;
        internal System.Windows.Forms.Label scaleFactorLabel;
        internal System.Windows.Forms.Label parallel1Label;
        internal System.Windows.Forms.Label parallel2Label;
        internal System.Windows.Forms.Label areaLabel;
        internal System.Windows.Forms.Label gridFileLabel;
        internal System.Windows.Forms.Label azimuthLabel;
        internal System.Windows.Forms.Label northGridLabel;
        internal System.Windows.Forms.Label eastGridLabel;
        internal System.Windows.Forms.Label azimuthOriginLabel;
        internal System.Windows.Forms.Label ferroConstantLabel;
        internal System.Windows.Forms.Label point1LatitudeLabel;
        internal System.Windows.Forms.Label point1LongitudeLabel;
        internal System.Windows.Forms.Label point2LatitudeLabel;
        internal System.Windows.Forms.Label point2LongitudeLabel;
        internal System.Windows.Forms.Label originLocationLabel;
        internal System.Windows.Forms.Label rectifiedCoordinatesLabel;
        internal System.Windows.Forms.Label heightLabel;
        internal System.Windows.Forms.Label elevationLabel;
        internal System.Windows.Forms.Label rotationLabel;
        internal System.Windows.Forms.Label poleLabel;
        internal System.Windows.Forms.Label snakeGridFileLabel;
        internal System.Windows.Forms.ComboBox snakeGridFileComboBox;

    }
}
