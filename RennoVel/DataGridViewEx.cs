/*
 * Adds two plain properties, HeadersColor and ShowFooter, to a DataGridView; nothing in this class
 * reads them. A second constructor registers the grid with a component container.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace RennoVel
{
    /// <summary>
    /// 表格: 调用方只设 HeadersColor (Empty) 和 ShowFooter (false),两者都保持表格原样
    /// </summary>
    public class DataGridViewEx : DataGridView
    {
        public Color HeadersColor { get; set; }
        public bool ShowFooter { get; set; }

        public DataGridViewEx()
        {
        }

        public DataGridViewEx(IContainer container)
        {
            container.Add(this);
        }
    }
}
