/*
 * Shows a content control in a borderless form that has no taskbar entry. The form is sized to the
 * content, placed just below an anchor control in screen coordinates, and can hide itself when it
 * loses activation.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RennoVel
{
    /// <summary>
    /// 无边框弹出窗体: 把内容控件显示在锚定控件的下方
    /// </summary>
    public class FrmAnchor : Form
    {
        /// <summary>
        /// deviation 为相对锚定控件左下角的偏移; hideOnDeactivate 为真时失去焦点即隐藏
        /// </summary>
        public FrmAnchor(Control anchor, Control content, Point? deviation, bool hideOnDeactivate)
        {
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            // Manual start position is required; without it, showing the form would override the
            // Location computed below.
            StartPosition = FormStartPosition.Manual;
            ClientSize = content.Size;
            content.Location = new Point(0, 0);
            Controls.Add(content);
            // Screen point of the anchor's bottom-left corner. For example, an anchor at screen
            // (100, 200) with height 24 and deviation (5, 0) puts the form at (105, 224).
            Point location = anchor.PointToScreen(new Point(0, anchor.Height));
            if (deviation.HasValue)
            {
                location.Offset(deviation.Value);
            }
            Location = location;
            if (hideOnDeactivate)
            {
                // Hides rather than closes, so the same form and content can be shown again.
                Deactivate += (s, e) => Hide();
            }
        }
    }
}
