using System;
using System.Drawing;
using System.Windows.Forms;

namespace CoordinateSystemManager
{
    /// <summary>
    /// A text box whose text is shown as a link (blue and underlined while it holds text). A click
    /// on the text raises LinkClicked; while the box is editable the click needs the Control key,
    /// so that a plain click still places the caret.
    /// </summary>
    public class LinkTextBox : TextBox
    {
        public event EventHandler LinkClicked;

        public LinkTextBox() : base()
        {
            ForeColor = Color.Blue;
            Font = new Font(Font, FontStyle.Underline);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Cursor = TextLength > 0 ? Cursors.Hand : Cursors.IBeam;
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (TextLength > 0 && (ReadOnly || ModifierKeys == Keys.Control) && LinkClicked != null)
            {
                LinkClicked(this, EventArgs.Empty);
            }
        }
    }
}
