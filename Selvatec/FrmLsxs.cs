/*
 * A form that only sets its caption and has no controls.
 */
using System.Windows.Forms;

namespace Selvatec
{
    /// <summary>
    /// 零售销售窗口。
    /// </summary>
    public class FrmLsxs : Form
    {
        public FrmLsxs()
        {
            this.Text = "零售销售";
        }
    }
}
