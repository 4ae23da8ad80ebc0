/*
 * Builds a fixed-size error dialog: the caller's title and message, a read-only box below them
 * holding the error detail, and an OK button that Enter also presses.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Selvatec
{
    /// <summary>
    /// 错误提示框：提示信息下面列出错误详情，确定返回 OK。
    /// </summary>
    public class FrmInfoMessage : Form
    {
        public FrmInfoMessage(string title, string message, string errortxt)
        {
            this.Text = title;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.ClientSize = new Size(420, 230);
            Label lbl = new Label { Text = message, Location = new Point(16, 16), Size = new Size(388, 36) };
            // The box is multiline with a vertical scrollbar, so detail longer than its 120 pixels
            // scrolls rather than being cut off. ReadOnly still lets the text be selected and
            // copied.
            TextBox txt = new TextBox { Text = errortxt, Location = new Point(16, 56), Size = new Size(388, 120), Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical };
            Button btnOk = new Button { Text = "确定", DialogResult = DialogResult.OK, Location = new Point(329, 192) };
            this.Controls.AddRange(new Control[] { lbl, txt, btnOk });
            this.AcceptButton = btnOk;
        }
    }
}
