using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace CoordinateSystemManager
{
    partial class MetadataControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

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
            this.dataLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.labelPSE = new System.Windows.Forms.Label();
            this.textBoxNSE = new WKIDTextBox();
            this.textBoxPSE = new WKIDTextBox();
            this.labelLCE = new System.Windows.Forms.Label();
            this.labelLDE = new System.Windows.Forms.Label();
            this.labelDTE = new System.Windows.Forms.Label();
            this.labelGGE = new System.Windows.Forms.Label();
            this.labelGCE = new System.Windows.Forms.Label();
            this.labelGDE = new System.Windows.Forms.Label();
            this.labelLEE = new System.Windows.Forms.Label();
            this.labelVSE = new System.Windows.Forms.Label();
            this.textBoxLGE = new WKIDTextBox();
            this.textBoxLCE = new WKIDTextBox();
            this.textBoxLDE = new WKIDTextBox();
            this.textBoxDTE = new WKIDTextBox();
            this.textBoxGGE = new WKIDTextBox();
            this.textBoxGCE = new WKIDTextBox();
            this.textBoxGDE = new WKIDTextBox();
            this.textBoxLEE = new WKIDTextBox();
            this.textBoxVSE = new WKIDTextBox();
            this.labelVDE = new System.Windows.Forms.Label();
            this.textBoxVDE = new WKIDTextBox();
            this.labelLGE = new System.Windows.Forms.Label();
            this.labelNSE = new System.Windows.Forms.Label();
            this.labelWKT = new System.Windows.Forms.Label();
            this.textBoxWKT = new System.Windows.Forms.TextBox();
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.epsgLinkLabel = new System.Windows.Forms.LinkLabel();
            this.dataLayoutPanel.SuspendLayout();
            this.tableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataLayoutPanel
            // 
            this.dataLayoutPanel.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right)));
            this.dataLayoutPanel.AutoSize = true;
            this.dataLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.dataLayoutPanel.ColumnCount = 2;
            this.dataLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.dataLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.dataLayoutPanel.Controls.Add(this.labelPSE, 0, 1);
            this.dataLayoutPanel.Controls.Add(this.textBoxNSE, 1, 0);
            this.dataLayoutPanel.Controls.Add(this.textBoxPSE, 1, 1);
            this.dataLayoutPanel.Controls.Add(this.labelLCE, 0, 3);
            this.dataLayoutPanel.Controls.Add(this.labelLDE, 0, 4);
            this.dataLayoutPanel.Controls.Add(this.labelDTE, 0, 5);
            this.dataLayoutPanel.Controls.Add(this.labelGGE, 0, 6);
            this.dataLayoutPanel.Controls.Add(this.labelGCE, 0, 7);
            this.dataLayoutPanel.Controls.Add(this.labelGDE, 0, 8);
            this.dataLayoutPanel.Controls.Add(this.labelLEE, 0, 9);
            this.dataLayoutPanel.Controls.Add(this.labelVSE, 0, 10);
            this.dataLayoutPanel.Controls.Add(this.textBoxLGE, 1, 2);
            this.dataLayoutPanel.Controls.Add(this.textBoxLCE, 1, 3);
            this.dataLayoutPanel.Controls.Add(this.textBoxLDE, 1, 4);
            this.dataLayoutPanel.Controls.Add(this.textBoxDTE, 1, 5);
            this.dataLayoutPanel.Controls.Add(this.textBoxGGE, 1, 6);
            this.dataLayoutPanel.Controls.Add(this.textBoxGCE, 1, 7);
            this.dataLayoutPanel.Controls.Add(this.textBoxGDE, 1, 8);
            this.dataLayoutPanel.Controls.Add(this.textBoxLEE, 1, 9);
            this.dataLayoutPanel.Controls.Add(this.textBoxVSE, 1, 10);
            this.dataLayoutPanel.Controls.Add(this.labelVDE, 0, 11);
            this.dataLayoutPanel.Controls.Add(this.textBoxVDE, 1, 11);
            this.dataLayoutPanel.Controls.Add(this.labelLGE, 0, 2);
            this.dataLayoutPanel.Controls.Add(this.labelNSE, 0, 0);
            this.dataLayoutPanel.Controls.Add(this.labelWKT, 0, 12);
            this.dataLayoutPanel.Controls.Add(this.textBoxWKT, 1, 12);
            this.dataLayoutPanel.Location = new System.Drawing.Point(1, 17);
            this.dataLayoutPanel.Margin = new System.Windows.Forms.Padding(1);
            this.dataLayoutPanel.Name = "dataLayoutPanel";
            this.dataLayoutPanel.Padding = new System.Windows.Forms.Padding(1);
            this.dataLayoutPanel.RowCount = 13;
            this.dataLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.dataLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.dataLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.dataLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.dataLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.dataLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.dataLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.dataLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.dataLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.dataLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.dataLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.dataLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.dataLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.dataLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.dataLayoutPanel.Size = new System.Drawing.Size(356, 249);
            this.dataLayoutPanel.TabIndex = 0;
            this.dataLayoutPanel.CellPaint += new System.Windows.Forms.TableLayoutCellPaintEventHandler(this.dataLayoutPanel_CellPaint);
            this.dataLayoutPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.dataLayoutPanel_Paint);
            // 
            // labelPSE
            // 
            this.labelPSE.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelPSE.AutoSize = true;
            this.labelPSE.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelPSE.Location = new System.Drawing.Point(4, 23);
            this.labelPSE.Margin = new System.Windows.Forms.Padding(3, 0, 25, 0);
            this.labelPSE.Name = "labelPSE";
            this.labelPSE.Size = new System.Drawing.Size(138, 13);
            this.labelPSE.TabIndex = 2;
            this.labelPSE.Text = "Projected System EPSG ID:";
            // 
            // textBoxNSE
            // 
            this.textBoxNSE.Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right)));
            this.textBoxNSE.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxNSE.Location = new System.Drawing.Point(213, 4);
            this.textBoxNSE.Name = "textBoxNSE";
            this.textBoxNSE.Size = new System.Drawing.Size(139, 13);
            this.textBoxNSE.TabIndex = 1;
            this.textBoxNSE.Text = "7405";
            // 
            // textBoxPSE
            // 
            this.textBoxPSE.Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right)));
            this.textBoxPSE.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxPSE.Location = new System.Drawing.Point(213, 23);
            this.textBoxPSE.Name = "textBoxPSE";
            this.textBoxPSE.Size = new System.Drawing.Size(139, 13);
            this.textBoxPSE.TabIndex = 3;
            this.textBoxPSE.Text = "27700";
            // 
            // labelLCE
            // 
            this.labelLCE.Anchor = AnchorStyles.Left;
            this.labelLCE.AutoSize = true;
            this.labelLCE.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelLCE.Location = new System.Drawing.Point(4, 61);
            this.labelLCE.Margin = new System.Windows.Forms.Padding(3, 0, 25, 0);
            this.labelLCE.Name = "labelLCE";
            this.labelLCE.Size = new System.Drawing.Size(166, 13);
            this.labelLCE.TabIndex = 6;
            this.labelLCE.Text = "Local Cartesian System EPSG ID:";
            // 
            // labelLDE
            // 
            this.labelLDE.Anchor = AnchorStyles.Left;
            this.labelLDE.AutoSize = true;
            this.labelLDE.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelLDE.Location = new System.Drawing.Point(4, 80);
            this.labelLDE.Margin = new System.Windows.Forms.Padding(3, 0, 25, 0);
            this.labelLDE.Name = "labelLDE";
            this.labelLDE.Size = new System.Drawing.Size(116, 13);
            this.labelLDE.TabIndex = 8;
            this.labelLDE.Text = "Local Datum EPSG ID:";
            // 
            // labelDTE
            // 
            this.labelDTE.Anchor = AnchorStyles.Left;
            this.labelDTE.AutoSize = true;
            this.labelDTE.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelDTE.Location = new System.Drawing.Point(4, 99);
            this.labelDTE.Margin = new System.Windows.Forms.Padding(3, 0, 25, 0);
            this.labelDTE.Name = "labelDTE";
            this.labelDTE.Size = new System.Drawing.Size(160, 13);
            this.labelDTE.TabIndex = 10;
            this.labelDTE.Text = "Datum Transformation EPSG ID:";
            // 
            // labelGGE
            // 
            this.labelGGE.Anchor = AnchorStyles.Left;
            this.labelGGE.AutoSize = true;
            this.labelGGE.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelGGE.Location = new System.Drawing.Point(4, 118);
            this.labelGGE.Margin = new System.Windows.Forms.Padding(3, 0, 25, 0);
            this.labelGGE.Name = "labelGGE";
            this.labelGGE.Size = new System.Drawing.Size(181, 13);
            this.labelGGE.TabIndex = 12;
            this.labelGGE.Text = "Global Geographic System EPSG ID:";
            // 
            // labelGCE
            // 
            this.labelGCE.Anchor = AnchorStyles.Left;
            this.labelGCE.AutoSize = true;
            this.labelGCE.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelGCE.Location = new System.Drawing.Point(4, 137);
            this.labelGCE.Margin = new System.Windows.Forms.Padding(3, 0, 25, 0);
            this.labelGCE.Name = "labelGCE";
            this.labelGCE.Size = new System.Drawing.Size(170, 13);
            this.labelGCE.TabIndex = 14;
            this.labelGCE.Text = "Global Cartesian System EPSG ID:";
            // 
            // labelGDE
            // 
            this.labelGDE.Anchor = AnchorStyles.Left;
            this.labelGDE.AutoSize = true;
            this.labelGDE.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelGDE.Location = new System.Drawing.Point(4, 156);
            this.labelGDE.Margin = new System.Windows.Forms.Padding(3, 0, 25, 0);
            this.labelGDE.Name = "labelGDE";
            this.labelGDE.Size = new System.Drawing.Size(120, 13);
            this.labelGDE.TabIndex = 16;
            this.labelGDE.Text = "Global Datum EPSG ID:";
            // 
            // labelLEE
            // 
            this.labelLEE.Anchor = AnchorStyles.Left;
            this.labelLEE.AutoSize = true;
            this.labelLEE.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelLEE.Location = new System.Drawing.Point(4, 175);
            this.labelLEE.Margin = new System.Windows.Forms.Padding(3, 0, 25, 0);
            this.labelLEE.Name = "labelLEE";
            this.labelLEE.Size = new System.Drawing.Size(123, 13);
            this.labelLEE.TabIndex = 18;
            this.labelLEE.Text = "Local Ellipsoid EPSG ID:";
            // 
            // labelVSE
            // 
            this.labelVSE.Anchor = AnchorStyles.Left;
            this.labelVSE.AutoSize = true;
            this.labelVSE.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelVSE.Location = new System.Drawing.Point(4, 194);
            this.labelVSE.Margin = new System.Windows.Forms.Padding(3, 0, 25, 0);
            this.labelVSE.Name = "labelVSE";
            this.labelVSE.Size = new System.Drawing.Size(128, 13);
            this.labelVSE.TabIndex = 20;
            this.labelVSE.Text = "Vertical System EPSG ID:";
            // 
            // textBoxLGE
            // 
            this.textBoxLGE.Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right)));
            this.textBoxLGE.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxLGE.Location = new System.Drawing.Point(213, 42);
            this.textBoxLGE.Name = "textBoxLGE";
            this.textBoxLGE.Size = new System.Drawing.Size(139, 13);
            this.textBoxLGE.TabIndex = 5;
            this.textBoxLGE.Text = "4277";
            // 
            // textBoxLCE
            // 
            this.textBoxLCE.Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right)));
            this.textBoxLCE.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxLCE.Location = new System.Drawing.Point(213, 61);
            this.textBoxLCE.Name = "textBoxLCE";
            this.textBoxLCE.Size = new System.Drawing.Size(139, 13);
            this.textBoxLCE.TabIndex = 7;
            // 
            // textBoxLDE
            // 
            this.textBoxLDE.Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right)));
            this.textBoxLDE.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxLDE.Location = new System.Drawing.Point(213, 80);
            this.textBoxLDE.Name = "textBoxLDE";
            this.textBoxLDE.Size = new System.Drawing.Size(139, 13);
            this.textBoxLDE.TabIndex = 9;
            this.textBoxLDE.Text = "6277";
            this.textBoxLDE.WKIDType = WKIDTypes.EPSGDatum;
            // 
            // textBoxDTE
            // 
            this.textBoxDTE.Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right)));
            this.textBoxDTE.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxDTE.Location = new System.Drawing.Point(213, 99);
            this.textBoxDTE.Name = "textBoxDTE";
            this.textBoxDTE.Size = new System.Drawing.Size(139, 13);
            this.textBoxDTE.TabIndex = 11;
            this.textBoxDTE.Text = "1195";
            this.textBoxDTE.WKIDType = WKIDTypes.EPSGCoordinateOperation;
            // 
            // textBoxGGE
            // 
            this.textBoxGGE.Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right)));
            this.textBoxGGE.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxGGE.Location = new System.Drawing.Point(213, 118);
            this.textBoxGGE.Name = "textBoxGGE";
            this.textBoxGGE.Size = new System.Drawing.Size(139, 13);
            this.textBoxGGE.TabIndex = 13;
            this.textBoxGGE.Text = "4326";
            // 
            // textBoxGCE
            // 
            this.textBoxGCE.Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right)));
            this.textBoxGCE.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxGCE.Location = new System.Drawing.Point(213, 137);
            this.textBoxGCE.Name = "textBoxGCE";
            this.textBoxGCE.Size = new System.Drawing.Size(139, 13);
            this.textBoxGCE.TabIndex = 15;
            // 
            // textBoxGDE
            // 
            this.textBoxGDE.Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right)));
            this.textBoxGDE.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxGDE.Location = new System.Drawing.Point(213, 156);
            this.textBoxGDE.Name = "textBoxGDE";
            this.textBoxGDE.Size = new System.Drawing.Size(139, 13);
            this.textBoxGDE.TabIndex = 17;
            this.textBoxGDE.Text = "6326";
            this.textBoxGDE.WKIDType = WKIDTypes.EPSGDatum;
            // 
            // textBoxLEE
            // 
            this.textBoxLEE.Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right)));
            this.textBoxLEE.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxLEE.Location = new System.Drawing.Point(213, 175);
            this.textBoxLEE.Name = "textBoxLEE";
            this.textBoxLEE.Size = new System.Drawing.Size(139, 13);
            this.textBoxLEE.TabIndex = 19;
            this.textBoxLEE.Text = "7001";
            this.textBoxLEE.WKIDType = WKIDTypes.EPSGEllispoid;
            // 
            // textBoxVSE
            // 
            this.textBoxVSE.Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right)));
            this.textBoxVSE.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxVSE.Location = new System.Drawing.Point(213, 194);
            this.textBoxVSE.Name = "textBoxVSE";
            this.textBoxVSE.Size = new System.Drawing.Size(139, 13);
            this.textBoxVSE.TabIndex = 21;
            // 
            // labelVDE
            // 
            this.labelVDE.Anchor = AnchorStyles.Left;
            this.labelVDE.AutoSize = true;
            this.labelVDE.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelVDE.Location = new System.Drawing.Point(4, 213);
            this.labelVDE.Margin = new System.Windows.Forms.Padding(3, 0, 25, 0);
            this.labelVDE.Name = "labelVDE";
            this.labelVDE.Size = new System.Drawing.Size(125, 13);
            this.labelVDE.TabIndex = 22;
            this.labelVDE.Text = "Vertical Datum EPSG ID:";
            // 
            // textBoxVDE
            // 
            this.textBoxVDE.Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right)));
            this.textBoxVDE.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxVDE.Location = new System.Drawing.Point(213, 213);
            this.textBoxVDE.Name = "textBoxVDE";
            this.textBoxVDE.Size = new System.Drawing.Size(139, 13);
            this.textBoxVDE.TabIndex = 23;
            this.textBoxVDE.Text = "5171";
            this.textBoxVDE.WKIDType = WKIDTypes.EPSGDatum;
            // 
            // labelLGE
            // 
            this.labelLGE.Anchor = AnchorStyles.Left;
            this.labelLGE.AutoSize = true;
            this.labelLGE.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelLGE.Location = new System.Drawing.Point(4, 42);
            this.labelLGE.Margin = new System.Windows.Forms.Padding(3, 0, 25, 0);
            this.labelLGE.Name = "labelLGE";
            this.labelLGE.Size = new System.Drawing.Size(177, 13);
            this.labelLGE.TabIndex = 4;
            this.labelLGE.Text = "Local Geographic System EPSG ID:";
            // 
            // labelNSE
            // 
            this.labelNSE.Anchor = AnchorStyles.Left;
            this.labelNSE.AutoSize = true;
            this.labelNSE.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelNSE.Location = new System.Drawing.Point(4, 4);
            this.labelNSE.Margin = new System.Windows.Forms.Padding(3, 0, 25, 0);
            this.labelNSE.Name = "labelNSE";
            this.labelNSE.Size = new System.Drawing.Size(144, 13);
            this.labelNSE.TabIndex = 0;
            this.labelNSE.Text = "Compound System EPSG ID:";
            // 
            // labelWKT
            // 
            this.labelWKT.Anchor = ((AnchorStyles)((AnchorStyles.Left)));
            this.labelWKT.AutoSize = true;
            this.labelWKT.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelWKT.Location = new System.Drawing.Point(4, 232);
            this.labelWKT.Margin = new System.Windows.Forms.Padding(3, 0, 25, 0);
            this.labelWKT.Name = "labelWKT";
            this.labelWKT.Size = new System.Drawing.Size(120, 13);
            this.labelWKT.TabIndex = 22;
            this.labelWKT.Text = "Well-known text (WKT):";
            // 
            // textBoxWKT
            // 
            this.textBoxWKT.Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right)));
            this.textBoxWKT.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxWKT.Location = new System.Drawing.Point(213, 232);
            this.textBoxWKT.Name = "textBoxWKT";
            this.textBoxWKT.ReadOnly = true;
            this.textBoxWKT.Size = new System.Drawing.Size(139, 13);
            this.textBoxWKT.TabIndex = 24;
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right)));
            this.tableLayoutPanel.ColumnCount = 1;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.Controls.Add(this.dataLayoutPanel, 0, 1);
            this.tableLayoutPanel.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.epsgLinkLabel, 0, 2);
            this.tableLayoutPanel.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 3;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel.Size = new System.Drawing.Size(358, 330);
            this.tableLayoutPanel.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(3, 0);
            this.label1.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(55, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Metadata:";
            // 
            // epsgLinkLabel
            // 
            this.epsgLinkLabel.AutoSize = true;
            this.epsgLinkLabel.Location = new System.Drawing.Point(3, 277);
            this.epsgLinkLabel.Margin = new System.Windows.Forms.Padding(3, 10, 3, 0);
            this.epsgLinkLabel.Name = "epsgLinkLabel";
            this.epsgLinkLabel.Size = new System.Drawing.Size(174, 13);
            this.epsgLinkLabel.TabIndex = 2;
            this.epsgLinkLabel.TabStop = true;
            this.epsgLinkLabel.Text = "EPSG Geodetic Parameter Registry";
            this.epsgLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.epsgLinkLabel_LinkClicked);
            // 
            // MetadataControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel);
            this.Name = "MetadataControl";
            this.Size = new System.Drawing.Size(365, 351);
            this.dataLayoutPanel.ResumeLayout(false);
            this.dataLayoutPanel.PerformLayout();
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private TableLayoutPanel dataLayoutPanel;
        private Label labelPSE;
        private Label labelLGE;
        private Label labelLCE;
        private Label labelLDE;
        private Label labelDTE;
        private Label labelGGE;
        private Label labelGCE;
        private Label labelGDE;
        private Label labelLEE;
        private Label labelVSE;
        private Label labelNSE;
        private Label labelVDE;
        internal WKIDTextBox textBoxNSE;
        internal WKIDTextBox textBoxPSE;
        internal WKIDTextBox textBoxLGE;
        internal WKIDTextBox textBoxLCE;
        internal WKIDTextBox textBoxLDE;
        internal WKIDTextBox textBoxDTE;
        internal WKIDTextBox textBoxGGE;
        internal WKIDTextBox textBoxGCE;
        internal WKIDTextBox textBoxGDE;
        internal WKIDTextBox textBoxLEE;
        internal WKIDTextBox textBoxVDE;
        internal WKIDTextBox textBoxVSE;
        private TableLayoutPanel tableLayoutPanel;
        private Label label1;
        private LinkLabel epsgLinkLabel;
        private Label labelWKT;
        private TextBox textBoxWKT;
    }
}
