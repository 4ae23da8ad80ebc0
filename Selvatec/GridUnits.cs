/*
 * Builds a right-click context menu for a DataGridViewEx and handles three of its commands:
 * copying the current cell, copying the selected cells, and writing every row to an .xlsx file.
 * The constructor stores the grid, title and form and then builds the menu, and callers fetch the
 * finished strip through getGridMenu to attach it. Only the copy, selected-cell copy and Excel
 * items get Click handlers. The export builds an NPOI workbook from the visible columns, saves it
 * under the application folder, and drives a progress window through Application.DoEvents because
 * all the work runs on the UI thread.
 */
using RennoVel;
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Selvatec
{
    public class GridUnits
    {
        /// <summary>
        /// Grid whose cells the handlers copy and whose rows the Excel item exports; set once in
        /// the constructor.
        /// </summary>
        private DataGridViewEx _grid;
        /// <summary>
        /// Form queried while the menu is built to decide whether the Excel item is enabled.
        /// </summary>
        private COpForm opfrm;
        private ContextMenuStrip contextMenuStrip;
        private ToolStripMenuItem 行复制ToolStripMenuItem;
        private ToolStripMenuItem 行粘贴ToolStripMenuItem;
        private ToolStripMenuItem 选择所有行EToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem1;
        private ToolStripMenuItem 剪切ToolStripMenuItem;
        private ToolStripMenuItem 复制ToolStripMenuItem;
        private ToolStripMenuItem 粘贴ToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem2;
        private ToolStripMenuItem 呈现为EXCELAToolStripMenuItem;
        private ToolStripMenuItem 批量修改ToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem3;
        private ToolStripMenuItem 查找ToolStripMenuItem;
        private ToolStripMenuItem 筛选ToolStripMenuItem;
        private ToolStripMenuItem 排序ToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem4;
        private ToolStripMenuItem 保存定制ToolStripMenuItem;
        private ToolStripMenuItem 清除定制ToolStripMenuItem;
        private ToolStripMenuItem 高级脚本定制ToolStripMenuItem;
        private ToolStripMenuItem 属性ToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem5;
        private ToolStripMenuItem 导出SrdToolStripMenuItem;
        /// <summary>
        /// Used only to name the export file, after any '*' characters are stripped out.
        /// </summary>
        private string _title;
        public GridUnits(DataGridViewEx grid, string title, COpForm frm)
        {
            this._grid = grid;
            this._title = title;
            // opfrm must be assigned before CreateGridMenu runs, because building the menu calls
            // opfrm.getUseableSet; with the two lines swapped that call would hit a null
            // reference.
            opfrm = frm;
            CreateGridMenu();
        }

        /// <summary>
        /// Returns the single strip built in the constructor, so every call hands back the same
        /// instance with the same handlers attached.
        /// </summary>
        public ContextMenuStrip getGridMenu() 
        {
            return contextMenuStrip;
        }

        /// <summary>
        /// Creates every item and separator, adds them to the strip in display order, then sets
        /// each one's name, size, text and enabled state. Items with no Click subscription here do
        /// nothing when clicked.
        /// </summary>
        private void CreateGridMenu()
        {

            // All items are constructed before AddRange so that the array passed to it holds no
            // null entries.
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip();
            this.行复制ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.行粘贴ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.选择所有行EToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.剪切ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.复制ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.粘贴ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.呈现为EXCELAToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.批量修改ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.查找ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.筛选ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.排序ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            this.保存定制ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.清除定制ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.高级脚本定制ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.属性ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripSeparator();
            this.导出SrdToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.行复制ToolStripMenuItem,
            this.行粘贴ToolStripMenuItem,
            this.选择所有行EToolStripMenuItem,
            this.toolStripMenuItem1,
            this.剪切ToolStripMenuItem,
            this.复制ToolStripMenuItem,
            this.粘贴ToolStripMenuItem,
            this.toolStripMenuItem2,
            this.呈现为EXCELAToolStripMenuItem,
            this.批量修改ToolStripMenuItem,
            this.toolStripMenuItem3,
            this.查找ToolStripMenuItem,
            this.筛选ToolStripMenuItem,
            this.排序ToolStripMenuItem,
            this.toolStripMenuItem4,
            this.保存定制ToolStripMenuItem,
            this.清除定制ToolStripMenuItem,
            this.高级脚本定制ToolStripMenuItem,
            this.属性ToolStripMenuItem,
            this.toolStripMenuItem5,
            this.导出SrdToolStripMenuItem});
            // The strip's Name differs from the field name; any code that looks the strip up by
            // name must use this string.
            this.contextMenuStrip.Name = "contextMenuStrip1";
            this.contextMenuStrip.Size = new System.Drawing.Size(164, 408);
            // 
            // 行复制ToolStripMenuItem
            // 
            this.行复制ToolStripMenuItem.Enabled = false;
            // Item created disabled; its LineCopy_Click handler can only run if something enables
            // the item later.
            this.行复制ToolStripMenuItem.Name = "行复制ToolStripMenuItem";
            this.行复制ToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
            this.行复制ToolStripMenuItem.Text = "行复制";
            this.行复制ToolStripMenuItem.Click += new System.EventHandler(this.LineCopy_Click);
            // 
            // 行粘贴ToolStripMenuItem
            // 
            this.行粘贴ToolStripMenuItem.Enabled = false;
            // Disabled and given no Click handler, so this entry is shown but inert.
            this.行粘贴ToolStripMenuItem.Name = "行粘贴ToolStripMenuItem";
            this.行粘贴ToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
            this.行粘贴ToolStripMenuItem.Text = "行粘贴";
            // 
            // 选择所有行EToolStripMenuItem
            // 
            this.选择所有行EToolStripMenuItem.Enabled = false;
            this.选择所有行EToolStripMenuItem.Name = "选择所有行EToolStripMenuItem";
            this.选择所有行EToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
            this.选择所有行EToolStripMenuItem.Text = "选择所有行(A)";
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(148, 6);
            // 
            // 剪切ToolStripMenuItem
            // 
            this.剪切ToolStripMenuItem.Name = "剪切ToolStripMenuItem";
            // Left enabled but given no Click handler, so clicking it has no effect.
            this.剪切ToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            this.剪切ToolStripMenuItem.Text = "剪切";
            // 
            // 复制ToolStripMenuItem
            // 
            this.复制ToolStripMenuItem.Name = "复制ToolStripMenuItem";
            this.复制ToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            this.复制ToolStripMenuItem.Text = "复制";
            // The only copy item that is enabled from the start.
            this.复制ToolStripMenuItem.Click += new System.EventHandler(this.Copy_Click);
            // 
            // 粘贴ToolStripMenuItem
            // 
            this.粘贴ToolStripMenuItem.Enabled = false;
            this.粘贴ToolStripMenuItem.Name = "粘贴ToolStripMenuItem";
            this.粘贴ToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
            this.粘贴ToolStripMenuItem.Text = "粘贴";
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(161, 6);
            // 
            // 呈现为EXCELAToolStripMenuItem
            // 
            this.呈现为EXCELAToolStripMenuItem.Name = "呈现为EXCELAToolStripMenuItem";
            this.呈现为EXCELAToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
            this.呈现为EXCELAToolStripMenuItem.Text = "呈现为Excel(E)";
            // Unlike the other items, its enabled state comes from the form at build time (line
            // below) and is not re-read when the menu opens.
            this.呈现为EXCELAToolStripMenuItem.Click += new System.EventHandler(this.ExportExcel_Click);
            // Evaluated once while the menu is built, so a later change in what the form reports
            // leaves this item's enabled state as it was.
            this.呈现为EXCELAToolStripMenuItem.Enabled = opfrm.getUseableSet("saveto");
            // 
            // 批量修改ToolStripMenuItem
            // 
            this.批量修改ToolStripMenuItem.Enabled = false;
            // The remaining items through the Srd entry follow the same pattern: created disabled
            // and given no Click handler.
            this.批量修改ToolStripMenuItem.Name = "批量修改ToolStripMenuItem";
            this.批量修改ToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
            this.批量修改ToolStripMenuItem.Text = "批量修改";
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(160, 6);
            // 
            // 查找ToolStripMenuItem
            // 
            this.查找ToolStripMenuItem.Enabled = false;
            this.查找ToolStripMenuItem.Name = "查找ToolStripMenuItem";
            this.查找ToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
            this.查找ToolStripMenuItem.Text = "查找";
            // 
            // 筛选ToolStripMenuItem
            // 
            this.筛选ToolStripMenuItem.Enabled = false;
            this.筛选ToolStripMenuItem.Name = "筛选ToolStripMenuItem";
            this.筛选ToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
            this.筛选ToolStripMenuItem.Text = "筛选";
            // 
            // 排序ToolStripMenuItem
            // 
            this.排序ToolStripMenuItem.Enabled = false;
            this.排序ToolStripMenuItem.Name = "排序ToolStripMenuItem";
            this.排序ToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
            this.排序ToolStripMenuItem.Text = "排序";
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(160, 6);
            // 
            // 保存定制ToolStripMenuItem
            // 
            this.保存定制ToolStripMenuItem.Enabled = false;
            this.保存定制ToolStripMenuItem.Name = "保存定制ToolStripMenuItem";
            this.保存定制ToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
            this.保存定制ToolStripMenuItem.Text = "保存定制";
            // 
            // 清除定制ToolStripMenuItem
            // 
            this.清除定制ToolStripMenuItem.Enabled = false;
            this.清除定制ToolStripMenuItem.Name = "清除定制ToolStripMenuItem";
            this.清除定制ToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
            this.清除定制ToolStripMenuItem.Text = "清除定制";
            // 
            // 高级脚本定制ToolStripMenuItem
            // 
            this.高级脚本定制ToolStripMenuItem.Enabled = false;
            this.高级脚本定制ToolStripMenuItem.Name = "高级脚本定制ToolStripMenuItem";
            this.高级脚本定制ToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
            this.高级脚本定制ToolStripMenuItem.Text = "高级脚本定制";
            // 
            // 属性ToolStripMenuItem
            // 
            this.属性ToolStripMenuItem.Enabled = false;
            this.属性ToolStripMenuItem.Name = "属性ToolStripMenuItem";
            this.属性ToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
            this.属性ToolStripMenuItem.Text = "属性";
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(160, 6);
            // 
            // 导出SrdToolStripMenuItem
            // 
            this.导出SrdToolStripMenuItem.Enabled = false;
            this.导出SrdToolStripMenuItem.Name = "导出SrdToolStripMenuItem";
            this.导出SrdToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
            this.导出SrdToolStripMenuItem.Text = "导出srd";
        }

        /// <summary>
        /// Copies only the current cell's value; the selection does not matter.
        /// </summary>
        private void Copy_Click(object sender,EventArgs e) 
        {
            if (_grid.CurrentCell != null)
            {
                // A null cell value is replaced with an empty string, because
                // Clipboard.SetDataObject throws on a null argument.
                Clipboard.SetDataObject(_grid.CurrentCell.Value ?? "");
            }
        }

        /// <summary>
        /// Copies whatever the grid puts into its clipboard format for the current selection. The
        /// CurrentCell check only stops it when the grid has no current cell at all.
        /// </summary>
        private void LineCopy_Click(object sender, EventArgs e)
        {
            if (_grid.CurrentCell != null)
            {
                Clipboard.SetDataObject(_grid.GetClipboardContent());
            }
        }

        /// <summary>
        /// Always exports the grid this instance was built with, not the sender.
        /// </summary>
        private void ExportExcel_Click(object sender, EventArgs e)
        {
            ExportExcelAll(_grid);
        }

        /// <summary>
        /// Shows a progress window, checks for rows, builds a workbook, writes it to disk and
        /// reports where it went. Any exception is shown as an error message and not rethrown. The
        /// finally block closes and disposes the progress window on every path, including the early
        /// return for an empty grid.
        /// </summary>
        public void ExportExcelAll(DataGridView dataGridView1)
        {
            // 显示进度条
            FrmProgress frmProgress = new FrmProgress();
            // Shown without a modal loop, so it only repaints when DoEvents is called below.
            frmProgress.Show();
            DateTime dtNow = DateTime.Now;
            // 换成自己想保存的路径
            string dir = AppDomain.CurrentDomain.SetupInformation.ApplicationBase + @"\导出的文件\";
            if (!Directory.Exists(dir))
            {
                Directory.CreateDirectory(dir);
            }
            // 命名规则就是文件名加上当前你所选择表的名称，sheet名	
            string filename = dir + _title.Replace("*", "") + "_" + dtNow.ToString("yyyyMMdd") + ".xlsx";
            frmProgress.ProgressStatus = "正在将数据呈现到Excel中，请等待。。。。。。";
            Application.DoEvents();
            try
            {
               
                // An empty grid ends the export before any workbook or file is created; the
                // finally block still closes the progress window.
                if (dataGridView1.Rows.Count == 0)
                {
                    MessageUnits.ShowErrorMessage("提示", "没有数据可以呈现到Excel！", "没有数据可以呈现到Excel！");
                    return;
                }
                var workbook = new NPOI.XSSF.UserModel.XSSFWorkbook();
                var sheet = workbook.CreateSheet("Sheet1");

                // Row 0 holds the headers, so each grid row i is written to sheet row i + 1 below.
                var rowHeader = sheet.CreateRow(0);
                frmProgress.ProgresssValue = 10;
                Application.DoEvents();

                // m counts only visible columns, so hidden columns leave no gaps. With column 1
                // hidden, grid column 2's header lands in sheet cell 1.
                int m = 0;
                for (int i = 0; i < dataGridView1.Columns.Count; i++)
                {
                    if (dataGridView1.Columns[i].Visible)
                    {
                        //生成Excel的第一行的标头
                        var cell = rowHeader.CreateCell(m);
                        cell.SetCellValue(dataGridView1.Columns[i].HeaderText);
                        m++;
                    }
                }
                
                // 先定义行数
                int CountRow = dataGridView1.Rows.Count;
                for (int i = 0; i < dataGridView1.Rows.Count; i++)
                {
                    var rowBody = sheet.CreateRow(i + 1);
                    // n packs each row's cells in the same way as m, so a value stays under its
                    // header.
                    int n = 0;
                    for (int j = 0; j < dataGridView1.Columns.Count; j++)
                    {
                        if (dataGridView1.Columns[j].Visible)
                        {
                            // Every value is written as text through Convert.ToString, which turns
                            // a null into an empty string. Numbers and dates therefore arrive in
                            // Excel as strings.
                            var rowValue = Convert.ToString(dataGridView1[j, i].Value);
                            var cellBody = rowBody.CreateCell(n);
                            cellBody.SetCellValue(rowValue);
                            n++;
                        }

                    }
                    // 80 * i / CountRow is int division done before the decimal conversion, so the
                    // fraction is dropped. With 10 rows and i = 5 it gives 40 and a progress value
                    // of 55. The last row gives at most 15 + 79 = 94, and 100 is set only after
                    // the file is written.
                    decimal Pre = (80 * i / CountRow);
                    frmProgress.ProgresssValue = 15 + Convert.ToInt32(Math.Round(Pre, 0));
                    Application.DoEvents();
                }

                NPOIMemoryStream ms = new NPOIMemoryStream(false);
                // The whole workbook is serialized to memory first, and only then is a file opened
                // and the bytes written to it.
                workbook.Write(ms);

                var data = ms.ToArray();
                // FileMode.Create truncates an existing file of the same name before the new bytes
                // are written.
                using (var fs = new FileStream(filename, FileMode.Create, FileAccess.Write))
                {
                    fs.Write(data, 0, data.Length);
                    fs.Flush();
                    fs.Close();
                }
                frmProgress.ProgresssValue = 100;
                Application.DoEvents();
                frmProgress.Close();
                // Shown after the progress window has closed. The message names the folder, not
                // the file.
                MessageUnits.ShowMessage("提示", "数据已经成功呈现到Excel，请打开目录“" + dir + "”", false, Properties.Resources.info1);


            }
            catch (Exception ex)
            {
                // Only the exception message reaches the user; the failure is not logged or
                // rethrown.
                MessageUnits.ShowErrorMessage("提示", "呈现到Excel失败！", ex.Message);
            }
            finally
            {
                frmProgress.Close();
                frmProgress.Dispose();
            }
        }



    }
}
