/*
 * Shows a fixed-size box with the application's product name and version, read from
 * Application.ProductName and ProductVersion when it is built, and one OK button.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Selvatec
{
    /// <summary>
    /// 关于：程序名称和版本。
    /// </summary>
    public class FrmAbout : Form
    {
        public FrmAbout()
        {
            this.Text = "关于";
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.ClientSize = new Size(300, 120);
            Label lbl = new Label { Text = Application.ProductName + "  版本 " + Application.ProductVersion, Location = new Point(16, 24), Size = new Size(268, 40) };
            // A button with a DialogResult closes a form shown with ShowDialog when clicked, and
            // the caller gets OK; AcceptButton also lets Enter press it.
            Button btnOk = new Button { Text = "确定", DialogResult = DialogResult.OK, Location = new Point(209, 84) };
            this.Controls.AddRange(new Control[] { lbl, btnOk });
            this.AcceptButton = btnOk;
        }
    }
}
