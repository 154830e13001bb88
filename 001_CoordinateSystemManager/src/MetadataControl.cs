/*
 * Shows a dictionary of string metadata in a two-column grid of label and text-box rows, one row
 * per known key. The constructor maps each key to its row, the Metadata setter copies values into
 * the boxes, and the getter writes edits back into that same dictionary before returning it. Both
 * the setter and ReadOnly call EnableControls, which hides rows whose key is absent, or whose
 * value is empty while read-only, and hides the whole control if no row is left. Cell painting
 * numbers only the visible rows, so the shading still alternates once rows are hidden.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace CoordinateSystemManager
{
    public partial class MetadataControl : UserControl
    {
        /// <summary>
        /// Pairs a label with its text box so a row can be shown or hidden as one unit; only Value
        /// can be read back.
        /// </summary>
        private class LabelAndTextBox
        {
            private Label label;
            private TextBox textBox;

            public LabelAndTextBox(Label label, TextBox textBox)
            {
                this.label = label;
                this.textBox = textBox;
            }

            public bool Visible { set { label.Visible = textBox.Visible = value; } }
            public bool ReadOnly { set { textBox.ReadOnly = value; } }
            /// <summary>
            /// AutoSize is turned off first; otherwise the text box keeps its font-based height and
            /// ignores the assigned value.
            /// </summary>
            public int Height { set { textBox.AutoSize = false; textBox.Height = value; } }
            public string Value { get { return textBox.Text; } set { textBox.Text = value; } }
        }

        /// <summary>
        /// Keys must match those of the metadata dictionary; a key missing here is never displayed
        /// or written back.
        /// </summary>
        private Dictionary<string, LabelAndTextBox> controls;

        protected Dictionary<string, string> metadata;
        protected bool readOnly;

        public MetadataControl()
        {
            InitializeComponent();
            controls = new Dictionary<string, LabelAndTextBox> {
                { "NSE", new LabelAndTextBox(labelNSE, textBoxNSE) },
                { "PSE", new LabelAndTextBox(labelPSE, textBoxPSE) },
                { "LGE", new LabelAndTextBox(labelLGE, textBoxLGE) },
                { "LCE", new LabelAndTextBox(labelLCE, textBoxLCE) },
                { "LDE", new LabelAndTextBox(labelLDE, textBoxLDE) },
                { "DTE", new LabelAndTextBox(labelDTE, textBoxDTE) },
                { "GGE", new LabelAndTextBox(labelGGE, textBoxGGE) },
                { "GCE", new LabelAndTextBox(labelGCE, textBoxGCE) },
                { "GDE", new LabelAndTextBox(labelGDE, textBoxGDE) },
                { "LEE", new LabelAndTextBox(labelLEE, textBoxLEE) },
                { "VSE", new LabelAndTextBox(labelVSE, textBoxVSE) },
                { "VDE", new LabelAndTextBox(labelVDE, textBoxVDE) },
                { "WKT", new LabelAndTextBox(labelWKT, textBoxWKT) }
            };
            // Every row is given the same fixed text-box height of 14.
            foreach (LabelAndTextBox l in controls.Values)
                l.Height = 14;
        }

        public Dictionary<string, string> Metadata
        {
            get
            {
                // With no dictionary assigned, the getter returns null and whatever is typed in
                // the boxes is lost.
                if (metadata != null)
                {
                    foreach (string k in controls.Keys)
                    {
                        // Keys the dictionary lacks are not added, so the caller's key set stays
                        // unchanged.
                        if (metadata.ContainsKey(k))
                            metadata[k] = controls[k].Value;
                    }
                }
                return metadata;
            }
            set
            {
                metadata = value;
                if (metadata != null)
                {
                    foreach (string k in controls.Keys)
                    {
                        // Boxes for absent keys are cleared so values from a previously assigned
                        // dictionary don't linger.
                        controls[k].Value = metadata.ContainsKey(k) ? metadata[k] : "";
                    }
                }
                EnableControls();
            }
        }
        public bool ReadOnly
        {
            get { return readOnly; }
            set { readOnly = value; EnableControls(); }
        }

        protected void EnableControls()
        {
            // Returns early in the designer, leaving all rows visible while the layout is edited.
            if (DesignMode)
                return;
            if (metadata != null)
            {
                bool haveMetadata = false;
                foreach (string k in controls.Keys)
                {
                    // Example: "LCE" present with value "" shows as an empty editable row when
                    // editable, but is hidden when read-only.
                    bool visible = metadata.ContainsKey(k) && (!string.IsNullOrEmpty(metadata[k]) || !readOnly);
                    if (visible)
                        haveMetadata = true;
                    controls[k].Visible = visible;
                    controls[k].ReadOnly = readOnly;
                }
                // An empty dictionary hides the whole control.
                Visible = haveMetadata;
            }
        }

        private void epsgLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start("http://www.epsg-registry.org/");
        }

        /// <summary>
        /// Display a box around the data-layout-panel cells, giving the illusion of a grid.
        /// </summary>

        private void dataLayoutPanel_CellPaint(object sender, TableLayoutCellPaintEventArgs e)
        {
            Control c = dataLayoutPanel.GetControlFromPosition(e.Column, e.Row);
            if (c != null)
            {
                // Alternating row colours.

                if (GetVisibleRowIndex(e.Row) % 2 == 0)
                {
                    e.Graphics.FillRectangle(SystemBrushes.Control, e.CellBounds);
                    // The control is given the same colour so its background matches the shaded
                    // cell.
                    c.BackColor = SystemColors.Control;
                }
                else
                {
                    e.Graphics.FillRectangle(SystemBrushes.Window, e.CellBounds);
                    c.BackColor = SystemColors.Window;
                }

                // Vertical separator line.

                if (e.Column == 1)
                {
                    // Drawn along the left edge of the value column, separating values from
                    // labels.
                    e.Graphics.DrawLine(SystemPens.ActiveBorder, e.CellBounds.Left, e.CellBounds.Top, e.CellBounds.Left, e.CellBounds.Top + e.CellBounds.Height);
                }
            }
        }

        /// <summary>
        /// Border around the data-layout-panel.
        /// </summary>
        
        private void dataLayoutPanel_Paint(object sender, PaintEventArgs e)
        {
            Rectangle editRectangle;
            Rectangle clientRectangle = dataLayoutPanel.ClientRectangle;

            // One pixel is taken off width and height because DrawRectangle draws one pixel beyond
            // the given size, which would clip the right and bottom edges.
            editRectangle = new Rectangle
            (
                clientRectangle.Left,
                clientRectangle.Top,
                clientRectangle.Width - 1,
                clientRectangle.Height - 1
            );
            e.Graphics.DrawRectangle(SystemPens.ActiveBorder, editRectangle);
        }

        /// <summary>
        /// Counts the rows above that are hidden or empty, judged by their label cell. Example: row
        /// 5 with rows 2 and 3 hidden gives 3, an odd index, so the Window colour is used.
        /// </summary>
        private int GetVisibleRowIndex(int row)
        {
            int visible = row;
            for (int i = 0; i < row; i++)
            {
                Control c = dataLayoutPanel.GetControlFromPosition(0, i);
                if (c == null || !c.Visible)
                    --visible;
            }
            return visible;
        }
    }
}
