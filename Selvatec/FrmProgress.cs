/*
 * A small status window with a text line and a progress bar, each exposed as a property that reads
 * and writes the control directly. ControlBox is off, so the window has no close button and the
 * code that shows it must close it.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Selvatec
{
    /// <summary>
    /// 进度窗口：状态文字和 0-100 的进度。
    /// </summary>
    public class FrmProgress : Form
    {
        private Label lblStatus = new Label { Location = new Point(16, 16), Size = new Size(368, 24) };
        private ProgressBar progressBar = new ProgressBar { Location = new Point(16, 48), Size = new Size(368, 23), Minimum = 0, Maximum = 100 };

        public FrmProgress()
        {
            this.Text = "请稍候";
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ControlBox = false;
            this.ShowInTaskbar = false;
            this.ClientSize = new Size(400, 90);
            this.Controls.AddRange(new Control[] { lblStatus, progressBar });
        }

        public string ProgressStatus
        {
            get { return lblStatus.Text; }
            set { lblStatus.Text = value; }
        }

        public int ProgresssValue
        {
            get { return progressBar.Value; }
            // ProgressBar throws ArgumentOutOfRangeException for values outside Minimum and
            // Maximum, so only 0 through 100 are accepted.
            set { progressBar.Value = value; }
        }
    }
}
