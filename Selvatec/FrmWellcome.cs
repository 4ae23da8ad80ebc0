/*
 * Fills the form with a white background and one centred label of welcome text in a 24-point font.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Selvatec
{
    /// <summary>
    /// 首页：欢迎语。
    /// </summary>
    public class FrmWellcome : Form
    {
        public FrmWellcome()
        {
            this.BackColor = Color.White;
            // Dock Fill keeps the text centred when the form is resized.
            this.Controls.Add(new Label { Text = "欢迎使用", Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter, Font = new Font("微软雅黑", 24f) });
        }
    }
}
