/*
 * Builds a fixed-size prompt with an optional 32-pixel icon at the left, the message beside it,
 * and OK and Cancel buttons; the caller decides whether Cancel is shown. Enter is bound to OK and
 * Esc to Cancel, and each button closes a form shown with ShowDialog with its own DialogResult.
 * The shorter constructors all pass through the full one with no icon.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Selvatec
{
    /// <summary>
    /// 提示框：确定返回 OK；取消只在要求时显示，返回 Cancel。
    /// </summary>
    public class FrmMessage : Form
    {
        public FrmMessage(string title, string message, bool showCancelBtn, Image ico)
        {
            this.Text = title;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.ClientSize = new Size(380, 150);
            // A null icon just leaves the picture box empty; the label stays at x 56 either way.
            PictureBox pic = new PictureBox { Image = ico, Location = new Point(16, 24), Size = new Size(32, 32), SizeMode = PictureBoxSizeMode.CenterImage };
            Label lbl = new Label { Text = message, Location = new Point(56, 24), Size = new Size(308, 76) };
            Button btnOk = new Button { Text = "确定", DialogResult = DialogResult.OK, Location = new Point(204, 112) };
            Button btnCancel = new Button { Text = "取消", DialogResult = DialogResult.Cancel, Location = new Point(288, 112), Visible = showCancelBtn };
            this.Controls.AddRange(new Control[] { pic, lbl, btnOk, btnCancel });
            this.AcceptButton = btnOk;
            this.CancelButton = btnCancel;
        }

        /// <summary>
        /// When not given, the title is 提示 and Cancel stays hidden.
        /// </summary>
        public FrmMessage(string title, string message, bool showCancelBtn) : this(title, message, showCancelBtn, null) { }

        public FrmMessage(string title, string message) : this(title, message, false, null) { }

        public FrmMessage(string message, bool showCancelBtn) : this("提示", message, showCancelBtn, null) { }

        public FrmMessage(string message) : this("提示", message, false, null) { }
    }
}
