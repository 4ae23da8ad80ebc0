using RennoVel;
namespace Selvatec
{
    partial class MainForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.main_menu = new System.Windows.Forms.MenuStrip();
            this.文件ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.新增ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.保存ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.另存ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.打印设置ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.打印预览ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.打印ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.修改密码ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.快速菜单切换ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.切换用户ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.切换企业ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.锁定系统ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.退出系统ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.编辑ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.查看ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.工具ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.窗口ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.帮助ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.帮助ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.AboutMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lbStatus = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel9 = new System.Windows.Forms.Panel();
            this.btnClose = new RennoVel.MyFlatButton();
            this.mySeparator8 = new RennoVel.MySeparator();
            this.btnLink = new RennoVel.MyFlatSplitButton();
            this.mySeparator7 = new RennoVel.MySeparator();
            this.btnEnd = new RennoVel.MyFlatButton();
            this.btnNextLine = new RennoVel.MyFlatButton();
            this.btnLastLine = new RennoVel.MyFlatButton();
            this.btnFirst = new RennoVel.MyFlatButton();
            this.mySeparator6 = new RennoVel.MySeparator();
            this.btnRecheck = new RennoVel.MyFlatButton();
            this.btnCheck = new RennoVel.MyFlatButton();
            this.mySeparator5 = new RennoVel.MySeparator();
            this.btnSaveTo = new RennoVel.MyFlatButton();
            this.btnPrint = new RennoVel.MyFlatButton();
            this.btnPrintview = new RennoVel.MyFlatButton();
            this.btnSearch = new RennoVel.MyFlatButton();
            this.mySeparator4 = new RennoVel.MySeparator();
            this.btnSave = new RennoVel.MyFlatButton();
            this.mySeparator3 = new RennoVel.MySeparator();
            this.btnCancel = new RennoVel.MyFlatButton();
            this.btnDelDtl = new RennoVel.MyFlatButton();
            this.btnAddDtl = new RennoVel.MyFlatButton();
            this.mySeparator2 = new RennoVel.MySeparator();
            this.btnDel = new RennoVel.MyFlatButton();
            this.btnEdit = new RennoVel.MyFlatButton();
            this.btnAdd = new RennoVel.MyFlatButton();
            this.mySeparator1 = new RennoVel.MySeparator();
            this.btnHide = new RennoVel.MyFlatButton();
            this.myFlatTextBox1 = new RennoVel.MyFlatTextBox();
            this.btnRefurbish = new RennoVel.MyFlatButton();
            this.CenterPanel = new System.Windows.Forms.Panel();
            this.panel12 = new System.Windows.Forms.Panel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.panel10 = new System.Windows.Forms.Panel();
            this.myLeftTabs = new RennoVel.MyTabs();
            this.item_Bar_panel = new System.Windows.Forms.Panel();
            this.itembar_panel1 = new System.Windows.Forms.Panel();
            this.myOutlookBar1 = new RennoVel.MyOutlookBar();
            this.itembar_panel2 = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.panel11 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.panel7 = new System.Windows.Forms.Panel();
            this.myTopTabs = new RennoVel.MyTabs();
            this.Windows_Panel = new System.Windows.Forms.Panel();
            this.WellCome_panel = new System.Windows.Forms.Panel();
            this.零售销售ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.main_menu.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel9.SuspendLayout();
            this.CenterPanel.SuspendLayout();
            this.panel12.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel5.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.panel10.SuspendLayout();
            this.item_Bar_panel.SuspendLayout();
            this.itembar_panel1.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel11.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.panel7.SuspendLayout();
            this.Windows_Panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // main_menu
            // 
            this.main_menu.BackColor = System.Drawing.Color.FromArgb(159, 199, 236);
            this.main_menu.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.main_menu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.文件ToolStripMenuItem,
            this.编辑ToolStripMenuItem,
            this.查看ToolStripMenuItem,
            this.工具ToolStripMenuItem,
            this.窗口ToolStripMenuItem,
            this.帮助ToolStripMenuItem});
            this.main_menu.Location = new System.Drawing.Point(0, 0);
            this.main_menu.Name = "main_menu";
            this.main_menu.Padding = new System.Windows.Forms.Padding(7, 2, 0, 2);
            this.main_menu.Size = new System.Drawing.Size(1284, 25);
            this.main_menu.TabIndex = 0;
            // 
            // 文件ToolStripMenuItem
            // 
            this.文件ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.新增ToolStripMenuItem,
            this.toolStripMenuItem1,
            this.保存ToolStripMenuItem,
            this.另存ToolStripMenuItem,
            this.toolStripMenuItem2,
            this.打印设置ToolStripMenuItem,
            this.打印预览ToolStripMenuItem,
            this.打印ToolStripMenuItem,
            this.toolStripSeparator1,
            this.修改密码ToolStripMenuItem,
            this.toolStripSeparator2,
            this.快速菜单切换ToolStripMenuItem,
            this.切换用户ToolStripMenuItem,
            this.切换企业ToolStripMenuItem,
            this.锁定系统ToolStripMenuItem,
            this.toolStripSeparator3,
            this.退出系统ToolStripMenuItem});
            this.文件ToolStripMenuItem.Name = "文件ToolStripMenuItem";
            this.文件ToolStripMenuItem.Padding = new System.Windows.Forms.Padding(0);
            this.文件ToolStripMenuItem.Size = new System.Drawing.Size(50, 21);
            this.文件ToolStripMenuItem.Text = "文件(&F)";
            // 
            // 新增ToolStripMenuItem
            // 
            this.新增ToolStripMenuItem.BackColor = System.Drawing.SystemColors.Control;
            this.新增ToolStripMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.新增ToolStripMenuItem.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.新增ToolStripMenuItem.Name = "新增ToolStripMenuItem";
            this.新增ToolStripMenuItem.ShortcutKeyDisplayString = "";
            this.新增ToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.A | System.Windows.Forms.Keys.Alt)));
            this.新增ToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.新增ToolStripMenuItem.Text = "新增(A) ";
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.BackColor = System.Drawing.Color.FromArgb(159, 199, 236);
            this.toolStripMenuItem1.ForeColor = System.Drawing.Color.Black;
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(177, 6);
            // 
            // 保存ToolStripMenuItem
            // 
            this.保存ToolStripMenuItem.BackColor = System.Drawing.SystemColors.Control;
            this.保存ToolStripMenuItem.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.保存ToolStripMenuItem.Name = "保存ToolStripMenuItem";
            this.保存ToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.保存ToolStripMenuItem.Text = "保存";
            // 
            // 另存ToolStripMenuItem
            // 
            this.另存ToolStripMenuItem.BackColor = System.Drawing.SystemColors.Control;
            this.另存ToolStripMenuItem.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.另存ToolStripMenuItem.Name = "另存ToolStripMenuItem";
            this.另存ToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.另存ToolStripMenuItem.Text = "另存";
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.BackColor = System.Drawing.Color.FromArgb(159, 199, 236);
            this.toolStripMenuItem2.ForeColor = System.Drawing.Color.Black;
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(177, 6);
            // 
            // 打印设置ToolStripMenuItem
            // 
            this.打印设置ToolStripMenuItem.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.打印设置ToolStripMenuItem.Name = "打印设置ToolStripMenuItem";
            this.打印设置ToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.打印设置ToolStripMenuItem.Text = "打印设置";
            // 
            // 打印预览ToolStripMenuItem
            // 
            this.打印预览ToolStripMenuItem.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.打印预览ToolStripMenuItem.Name = "打印预览ToolStripMenuItem";
            this.打印预览ToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.V | System.Windows.Forms.Keys.Alt)));
            this.打印预览ToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.打印预览ToolStripMenuItem.Text = "打印预览";
            // 
            // 打印ToolStripMenuItem
            // 
            this.打印ToolStripMenuItem.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.打印ToolStripMenuItem.Name = "打印ToolStripMenuItem";
            this.打印ToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.P | System.Windows.Forms.Keys.Alt)));
            this.打印ToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.打印ToolStripMenuItem.Text = "打印";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.BackColor = System.Drawing.Color.Black;
            this.toolStripSeparator1.ForeColor = System.Drawing.Color.Black;
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(177, 6);
            // 
            // 修改密码ToolStripMenuItem
            // 
            this.修改密码ToolStripMenuItem.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.修改密码ToolStripMenuItem.Name = "修改密码ToolStripMenuItem";
            this.修改密码ToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.修改密码ToolStripMenuItem.Text = "修改密码";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(177, 6);
            // 
            // 快速菜单切换ToolStripMenuItem
            // 
            this.快速菜单切换ToolStripMenuItem.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.快速菜单切换ToolStripMenuItem.Name = "快速菜单切换ToolStripMenuItem";
            this.快速菜单切换ToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F8;
            this.快速菜单切换ToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.快速菜单切换ToolStripMenuItem.Text = "快速菜单切换";
            // 
            // 切换用户ToolStripMenuItem
            // 
            this.切换用户ToolStripMenuItem.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.切换用户ToolStripMenuItem.Name = "切换用户ToolStripMenuItem";
            this.切换用户ToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.切换用户ToolStripMenuItem.Text = "切换用户";
            // 
            // 切换企业ToolStripMenuItem
            // 
            this.切换企业ToolStripMenuItem.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.切换企业ToolStripMenuItem.Name = "切换企业ToolStripMenuItem";
            this.切换企业ToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.切换企业ToolStripMenuItem.Text = "切换企业";
            // 
            // 锁定系统ToolStripMenuItem
            // 
            this.锁定系统ToolStripMenuItem.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.锁定系统ToolStripMenuItem.Name = "锁定系统ToolStripMenuItem";
            this.锁定系统ToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.锁定系统ToolStripMenuItem.Text = "锁定系统";
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(177, 6);
            // 
            // 退出系统ToolStripMenuItem
            // 
            this.退出系统ToolStripMenuItem.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.退出系统ToolStripMenuItem.Name = "退出系统ToolStripMenuItem";
            this.退出系统ToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.退出系统ToolStripMenuItem.Text = "退出系统";
            // 
            // 编辑ToolStripMenuItem
            // 
            this.编辑ToolStripMenuItem.Name = "编辑ToolStripMenuItem";
            this.编辑ToolStripMenuItem.Padding = new System.Windows.Forms.Padding(0);
            this.编辑ToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.E | System.Windows.Forms.Keys.Alt)));
            this.编辑ToolStripMenuItem.Size = new System.Drawing.Size(51, 21);
            this.编辑ToolStripMenuItem.Text = "编辑(&E)";
            // 
            // 查看ToolStripMenuItem
            // 
            this.查看ToolStripMenuItem.Name = "查看ToolStripMenuItem";
            this.查看ToolStripMenuItem.Padding = new System.Windows.Forms.Padding(0);
            this.查看ToolStripMenuItem.Size = new System.Drawing.Size(50, 21);
            this.查看ToolStripMenuItem.Text = "查看(&L)";
            // 
            // 工具ToolStripMenuItem
            // 
            this.工具ToolStripMenuItem.Name = "工具ToolStripMenuItem";
            this.工具ToolStripMenuItem.Padding = new System.Windows.Forms.Padding(0);
            this.工具ToolStripMenuItem.Size = new System.Drawing.Size(51, 21);
            this.工具ToolStripMenuItem.Text = "工具(&T)";
            // 
            // 窗口ToolStripMenuItem
            // 
            this.窗口ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.零售销售ToolStripMenuItem});
            this.窗口ToolStripMenuItem.Name = "窗口ToolStripMenuItem";
            this.窗口ToolStripMenuItem.Padding = new System.Windows.Forms.Padding(0);
            this.窗口ToolStripMenuItem.Size = new System.Drawing.Size(56, 21);
            this.窗口ToolStripMenuItem.Text = "窗口(&W)";
            // 
            // 帮助ToolStripMenuItem
            // 
            this.帮助ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.帮助ToolStripMenuItem1,
            this.AboutMenuItem});
            this.帮助ToolStripMenuItem.Name = "帮助ToolStripMenuItem";
            this.帮助ToolStripMenuItem.Padding = new System.Windows.Forms.Padding(0);
            this.帮助ToolStripMenuItem.Size = new System.Drawing.Size(53, 21);
            this.帮助ToolStripMenuItem.Text = "帮助(&H)";
            // 
            // 帮助ToolStripMenuItem1
            // 
            this.帮助ToolStripMenuItem1.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.帮助ToolStripMenuItem1.Image = global::Selvatec.Properties.Resources.help;
            this.帮助ToolStripMenuItem1.Name = "帮助ToolStripMenuItem1";
            this.帮助ToolStripMenuItem1.Size = new System.Drawing.Size(103, 22);
            this.帮助ToolStripMenuItem1.Text = "帮助";
            // 
            // AboutMenuItem
            // 
            this.AboutMenuItem.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.AboutMenuItem.Name = "AboutMenuItem";
            this.AboutMenuItem.Size = new System.Drawing.Size(103, 22);
            this.AboutMenuItem.Text = "关于";
            this.AboutMenuItem.Click += new System.EventHandler(this.AboutMenuItem_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 32.26095F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 67.73905F));
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.panel3, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.CenterPanel, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 25);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 33F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1284, 580);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // panel1
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.panel1, 2);
            this.panel1.BackColor = System.Drawing.Color.FromArgb(169, 209, 246);
            this.panel1.Controls.Add(this.lbStatus);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 560);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1284, 20);
            this.panel1.TabIndex = 0;
            // 
            // lbStatus
            // 
            this.lbStatus.AutoSize = true;
            this.lbStatus.Font = new System.Drawing.Font("宋体", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbStatus.Location = new System.Drawing.Point(5, 5);
            this.lbStatus.Margin = new System.Windows.Forms.Padding(0);
            this.lbStatus.Name = "lbStatus";
            this.lbStatus.Size = new System.Drawing.Size(54, 13);
            this.lbStatus.TabIndex = 0;
            this.lbStatus.Text = "就绪...";
            // 
            // panel3
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.panel3, 2);
            this.panel3.BackColor = System.Drawing.Color.FromArgb(149, 189, 226);
            this.panel3.Controls.Add(this.panel9);
            this.panel3.Controls.Add(this.mySeparator8);
            this.panel3.Controls.Add(this.btnLink);
            this.panel3.Controls.Add(this.mySeparator7);
            this.panel3.Controls.Add(this.btnEnd);
            this.panel3.Controls.Add(this.btnNextLine);
            this.panel3.Controls.Add(this.btnLastLine);
            this.panel3.Controls.Add(this.btnFirst);
            this.panel3.Controls.Add(this.mySeparator6);
            this.panel3.Controls.Add(this.btnRecheck);
            this.panel3.Controls.Add(this.btnCheck);
            this.panel3.Controls.Add(this.mySeparator5);
            this.panel3.Controls.Add(this.btnSaveTo);
            this.panel3.Controls.Add(this.btnPrint);
            this.panel3.Controls.Add(this.btnPrintview);
            this.panel3.Controls.Add(this.btnSearch);
            this.panel3.Controls.Add(this.mySeparator4);
            this.panel3.Controls.Add(this.btnSave);
            this.panel3.Controls.Add(this.mySeparator3);
            this.panel3.Controls.Add(this.btnCancel);
            this.panel3.Controls.Add(this.btnDelDtl);
            this.panel3.Controls.Add(this.btnAddDtl);
            this.panel3.Controls.Add(this.mySeparator2);
            this.panel3.Controls.Add(this.btnDel);
            this.panel3.Controls.Add(this.btnEdit);
            this.panel3.Controls.Add(this.btnAdd);
            this.panel3.Controls.Add(this.mySeparator1);
            this.panel3.Controls.Add(this.btnHide);
            this.panel3.Controls.Add(this.myFlatTextBox1);
            this.panel3.Controls.Add(this.btnRefurbish);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 1);
            this.panel3.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(1284, 32);
            this.panel3.TabIndex = 31;
            // 
            // panel9
            // 
            this.panel9.Controls.Add(this.btnClose);
            this.panel9.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel9.Location = new System.Drawing.Point(1223, 0);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(61, 32);
            this.panel9.TabIndex = 29;
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.BackColorLeave = System.Drawing.Color.FromArgb(149, 189, 226);
            this.btnClose.BorderColor = System.Drawing.Color.FromArgb(129, 169, 206);
            this.btnClose.BorderWith = 1;
            this.btnClose.Caption = "关闭";
            this.btnClose.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnClose.HoverColor = System.Drawing.Color.FromArgb(169, 209, 246);
            this.btnClose.Image = global::Selvatec.Properties.Resources.close;
            this.btnClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnClose.ImageLeave = null;
            this.btnClose.ImageMove = null;
            this.btnClose.Location = new System.Drawing.Point(5, 3);
            this.btnClose.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnClose.MinimumSize = new System.Drawing.Size(40, 22);
            this.btnClose.Name = "btnClose";
            this.btnClose.ShowBorder = false;
            this.btnClose.Size = new System.Drawing.Size(50, 27);
            this.btnClose.TabIndex = 5;
            this.btnClose.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnClose.TextColor = System.Drawing.Color.Black;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // mySeparator8
            // 
            this.mySeparator8.Location = new System.Drawing.Point(54, 6);
            this.mySeparator8.Margin = new System.Windows.Forms.Padding(0);
            this.mySeparator8.MinimumSize = new System.Drawing.Size(6, 8);
            this.mySeparator8.Name = "mySeparator8";
            this.mySeparator8.Size = new System.Drawing.Size(6, 22);
            this.mySeparator8.TabIndex = 28;
            // 
            // btnLink
            // 
            this.btnLink.BackColorLeave = System.Drawing.Color.FromArgb(149, 189, 226);
            this.btnLink.BorderColor = System.Drawing.Color.FromArgb(129, 169, 206);
            this.btnLink.BorderWith = 1;
            this.btnLink.Caption = "链接";
            this.btnLink.DropDown = null;
            this.btnLink.DropDownButtonImage = global::Selvatec.Properties.Resources.dropdown;
            this.btnLink.DropDownButtonWidth = 8;
            this.btnLink.Enabled = false;
            this.btnLink.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnLink.HoverColor = System.Drawing.Color.FromArgb(169, 209, 246);
            this.btnLink.Image = global::Selvatec.Properties.Resources.link;
            this.btnLink.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnLink.ImageLeave = null;
            this.btnLink.ImageMove = null;
            this.btnLink.Location = new System.Drawing.Point(1140, 3);
            this.btnLink.Margin = new System.Windows.Forms.Padding(0);
            this.btnLink.Name = "btnLink";
            this.btnLink.ShowBorder = false;
            this.btnLink.Size = new System.Drawing.Size(58, 27);
            this.btnLink.Style = RennoVel.MyStyle.DropDown;
            this.btnLink.TabIndex = 27;
            this.btnLink.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnLink.TextColor = System.Drawing.Color.Black;
            // 
            // mySeparator7
            // 
            this.mySeparator7.Location = new System.Drawing.Point(1133, 6);
            this.mySeparator7.Margin = new System.Windows.Forms.Padding(0);
            this.mySeparator7.MinimumSize = new System.Drawing.Size(4, 8);
            this.mySeparator7.Name = "mySeparator7";
            this.mySeparator7.Size = new System.Drawing.Size(6, 22);
            this.mySeparator7.TabIndex = 26;
            // 
            // btnEnd
            // 
            this.btnEnd.BackColor = System.Drawing.Color.Transparent;
            this.btnEnd.BackColorLeave = System.Drawing.Color.FromArgb(149, 189, 226);
            this.btnEnd.BorderColor = System.Drawing.Color.FromArgb(129, 169, 206);
            this.btnEnd.BorderWith = 1;
            this.btnEnd.Caption = "末行";
            this.btnEnd.Enabled = false;
            this.btnEnd.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnEnd.HoverColor = System.Drawing.Color.FromArgb(169, 209, 246);
            this.btnEnd.Image = null;
            this.btnEnd.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnEnd.ImageLeave = null;
            this.btnEnd.ImageMove = null;
            this.btnEnd.Location = new System.Drawing.Point(1098, 3);
            this.btnEnd.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnEnd.MinimumSize = new System.Drawing.Size(30, 22);
            this.btnEnd.Name = "btnEnd";
            this.btnEnd.ShowBorder = false;
            this.btnEnd.Size = new System.Drawing.Size(35, 27);
            this.btnEnd.TabIndex = 25;
            this.btnEnd.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnEnd.TextColor = System.Drawing.Color.Black;
            // 
            // btnNextLine
            // 
            this.btnNextLine.BackColor = System.Drawing.Color.Transparent;
            this.btnNextLine.BackColorLeave = System.Drawing.Color.FromArgb(149, 189, 226);
            this.btnNextLine.BorderColor = System.Drawing.Color.FromArgb(129, 169, 206);
            this.btnNextLine.BorderWith = 1;
            this.btnNextLine.Caption = "下一行";
            this.btnNextLine.Enabled = false;
            this.btnNextLine.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnNextLine.HoverColor = System.Drawing.Color.FromArgb(169, 209, 246);
            this.btnNextLine.Image = null;
            this.btnNextLine.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnNextLine.ImageLeave = null;
            this.btnNextLine.ImageMove = null;
            this.btnNextLine.Location = new System.Drawing.Point(1049, 3);
            this.btnNextLine.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnNextLine.MinimumSize = new System.Drawing.Size(30, 22);
            this.btnNextLine.Name = "btnNextLine";
            this.btnNextLine.ShowBorder = false;
            this.btnNextLine.Size = new System.Drawing.Size(48, 27);
            this.btnNextLine.TabIndex = 24;
            this.btnNextLine.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnNextLine.TextColor = System.Drawing.Color.Black;
            // 
            // btnLastLine
            // 
            this.btnLastLine.BackColor = System.Drawing.Color.Transparent;
            this.btnLastLine.BackColorLeave = System.Drawing.Color.FromArgb(149, 189, 226);
            this.btnLastLine.BorderColor = System.Drawing.Color.FromArgb(129, 169, 206);
            this.btnLastLine.BorderWith = 1;
            this.btnLastLine.Caption = "上一行";
            this.btnLastLine.Enabled = false;
            this.btnLastLine.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnLastLine.HoverColor = System.Drawing.Color.FromArgb(169, 209, 246);
            this.btnLastLine.Image = null;
            this.btnLastLine.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnLastLine.ImageLeave = null;
            this.btnLastLine.ImageMove = null;
            this.btnLastLine.Location = new System.Drawing.Point(1000, 3);
            this.btnLastLine.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnLastLine.MinimumSize = new System.Drawing.Size(30, 22);
            this.btnLastLine.Name = "btnLastLine";
            this.btnLastLine.ShowBorder = false;
            this.btnLastLine.Size = new System.Drawing.Size(48, 27);
            this.btnLastLine.TabIndex = 23;
            this.btnLastLine.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnLastLine.TextColor = System.Drawing.Color.Black;
            // 
            // btnFirst
            // 
            this.btnFirst.BackColor = System.Drawing.Color.Transparent;
            this.btnFirst.BackColorLeave = System.Drawing.Color.FromArgb(149, 189, 226);
            this.btnFirst.BorderColor = System.Drawing.Color.FromArgb(129, 169, 206);
            this.btnFirst.BorderWith = 1;
            this.btnFirst.Caption = "首行";
            this.btnFirst.Enabled = false;
            this.btnFirst.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnFirst.HoverColor = System.Drawing.Color.FromArgb(169, 209, 246);
            this.btnFirst.Image = null;
            this.btnFirst.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnFirst.ImageLeave = null;
            this.btnFirst.ImageMove = null;
            this.btnFirst.Location = new System.Drawing.Point(964, 3);
            this.btnFirst.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnFirst.MinimumSize = new System.Drawing.Size(30, 22);
            this.btnFirst.Name = "btnFirst";
            this.btnFirst.ShowBorder = false;
            this.btnFirst.Size = new System.Drawing.Size(35, 27);
            this.btnFirst.TabIndex = 22;
            this.btnFirst.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnFirst.TextColor = System.Drawing.Color.Black;
            // 
            // mySeparator6
            // 
            this.mySeparator6.Location = new System.Drawing.Point(958, 6);
            this.mySeparator6.Margin = new System.Windows.Forms.Padding(0);
            this.mySeparator6.MinimumSize = new System.Drawing.Size(4, 8);
            this.mySeparator6.Name = "mySeparator6";
            this.mySeparator6.Size = new System.Drawing.Size(6, 22);
            this.mySeparator6.TabIndex = 21;
            // 
            // btnRecheck
            // 
            this.btnRecheck.BackColor = System.Drawing.Color.Transparent;
            this.btnRecheck.BackColorLeave = System.Drawing.Color.FromArgb(149, 189, 226);
            this.btnRecheck.BorderColor = System.Drawing.Color.FromArgb(129, 169, 206);
            this.btnRecheck.BorderWith = 1;
            this.btnRecheck.Caption = "作废";
            this.btnRecheck.Enabled = false;
            this.btnRecheck.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnRecheck.HoverColor = System.Drawing.Color.FromArgb(169, 209, 246);
            this.btnRecheck.Image = global::Selvatec.Properties.Resources.rechek;
            this.btnRecheck.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRecheck.ImageLeave = null;
            this.btnRecheck.ImageMove = null;
            this.btnRecheck.Location = new System.Drawing.Point(908, 3);
            this.btnRecheck.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnRecheck.MinimumSize = new System.Drawing.Size(40, 22);
            this.btnRecheck.Name = "btnRecheck";
            this.btnRecheck.ShowBorder = false;
            this.btnRecheck.Size = new System.Drawing.Size(50, 27);
            this.btnRecheck.TabIndex = 20;
            this.btnRecheck.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnRecheck.TextColor = System.Drawing.Color.Black;
            // 
            // btnCheck
            // 
            this.btnCheck.BackColor = System.Drawing.Color.Transparent;
            this.btnCheck.BackColorLeave = System.Drawing.Color.FromArgb(149, 189, 226);
            this.btnCheck.BorderColor = System.Drawing.Color.FromArgb(129, 169, 206);
            this.btnCheck.BorderWith = 1;
            this.btnCheck.Caption = "审核";
            this.btnCheck.Enabled = false;
            this.btnCheck.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnCheck.HoverColor = System.Drawing.Color.FromArgb(169, 209, 246);
            this.btnCheck.Image = global::Selvatec.Properties.Resources.check;
            this.btnCheck.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCheck.ImageLeave = null;
            this.btnCheck.ImageMove = null;
            this.btnCheck.Location = new System.Drawing.Point(857, 3);
            this.btnCheck.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnCheck.MinimumSize = new System.Drawing.Size(40, 22);
            this.btnCheck.Name = "btnCheck";
            this.btnCheck.ShowBorder = false;
            this.btnCheck.Size = new System.Drawing.Size(50, 27);
            this.btnCheck.TabIndex = 19;
            this.btnCheck.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCheck.TextColor = System.Drawing.Color.Black;
            // 
            // mySeparator5
            // 
            this.mySeparator5.Location = new System.Drawing.Point(851, 6);
            this.mySeparator5.Margin = new System.Windows.Forms.Padding(0);
            this.mySeparator5.MinimumSize = new System.Drawing.Size(4, 8);
            this.mySeparator5.Name = "mySeparator5";
            this.mySeparator5.Size = new System.Drawing.Size(6, 22);
            this.mySeparator5.TabIndex = 18;
            // 
            // btnSaveTo
            // 
            this.btnSaveTo.BackColor = System.Drawing.Color.Transparent;
            this.btnSaveTo.BackColorLeave = System.Drawing.Color.FromArgb(149, 189, 226);
            this.btnSaveTo.BorderColor = System.Drawing.Color.FromArgb(129, 169, 206);
            this.btnSaveTo.BorderWith = 1;
            this.btnSaveTo.Caption = "另存";
            this.btnSaveTo.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnSaveTo.HoverColor = System.Drawing.Color.FromArgb(169, 209, 246);
            this.btnSaveTo.Image = global::Selvatec.Properties.Resources.saveto;
            this.btnSaveTo.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSaveTo.ImageLeave = null;
            this.btnSaveTo.ImageMove = null;
            this.btnSaveTo.Location = new System.Drawing.Point(801, 3);
            this.btnSaveTo.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnSaveTo.MinimumSize = new System.Drawing.Size(40, 22);
            this.btnSaveTo.Name = "btnSaveTo";
            this.btnSaveTo.ShowBorder = false;
            this.btnSaveTo.Size = new System.Drawing.Size(50, 27);
            this.btnSaveTo.TabIndex = 17;
            this.btnSaveTo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSaveTo.TextColor = System.Drawing.Color.Black;
            // 
            // btnPrint
            // 
            this.btnPrint.BackColor = System.Drawing.Color.Transparent;
            this.btnPrint.BackColorLeave = System.Drawing.Color.FromArgb(149, 189, 226);
            this.btnPrint.BorderColor = System.Drawing.Color.FromArgb(129, 169, 206);
            this.btnPrint.BorderWith = 1;
            this.btnPrint.Caption = "打印";
            this.btnPrint.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnPrint.HoverColor = System.Drawing.Color.FromArgb(169, 209, 246);
            this.btnPrint.Image = global::Selvatec.Properties.Resources.print;
            this.btnPrint.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPrint.ImageLeave = null;
            this.btnPrint.ImageMove = null;
            this.btnPrint.Location = new System.Drawing.Point(750, 3);
            this.btnPrint.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnPrint.MinimumSize = new System.Drawing.Size(40, 22);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.ShowBorder = false;
            this.btnPrint.Size = new System.Drawing.Size(50, 27);
            this.btnPrint.TabIndex = 16;
            this.btnPrint.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnPrint.TextColor = System.Drawing.Color.Black;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnPrintview
            // 
            this.btnPrintview.BackColor = System.Drawing.Color.Transparent;
            this.btnPrintview.BackColorLeave = System.Drawing.Color.FromArgb(149, 189, 226);
            this.btnPrintview.BorderColor = System.Drawing.Color.FromArgb(129, 169, 206);
            this.btnPrintview.BorderWith = 1;
            this.btnPrintview.Caption = "预览";
            this.btnPrintview.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnPrintview.HoverColor = System.Drawing.Color.FromArgb(169, 209, 246);
            this.btnPrintview.Image = global::Selvatec.Properties.Resources.printview;
            this.btnPrintview.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPrintview.ImageLeave = null;
            this.btnPrintview.ImageMove = null;
            this.btnPrintview.Location = new System.Drawing.Point(699, 3);
            this.btnPrintview.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnPrintview.MinimumSize = new System.Drawing.Size(40, 22);
            this.btnPrintview.Name = "btnPrintview";
            this.btnPrintview.ShowBorder = false;
            this.btnPrintview.Size = new System.Drawing.Size(50, 27);
            this.btnPrintview.TabIndex = 15;
            this.btnPrintview.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnPrintview.TextColor = System.Drawing.Color.Black;
            // 
            // btnSearch
            // 
            this.btnSearch.BackColor = System.Drawing.Color.Transparent;
            this.btnSearch.BackColorLeave = System.Drawing.Color.FromArgb(149, 189, 226);
            this.btnSearch.BorderColor = System.Drawing.Color.FromArgb(129, 169, 206);
            this.btnSearch.BorderWith = 1;
            this.btnSearch.Caption = "查询";
            this.btnSearch.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnSearch.HoverColor = System.Drawing.Color.FromArgb(169, 209, 246);
            this.btnSearch.Image = global::Selvatec.Properties.Resources.search;
            this.btnSearch.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSearch.ImageLeave = null;
            this.btnSearch.ImageMove = null;
            this.btnSearch.Location = new System.Drawing.Point(648, 3);
            this.btnSearch.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnSearch.MinimumSize = new System.Drawing.Size(40, 22);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.ShowBorder = false;
            this.btnSearch.Size = new System.Drawing.Size(50, 27);
            this.btnSearch.TabIndex = 14;
            this.btnSearch.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSearch.TextColor = System.Drawing.Color.Black;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // mySeparator4
            // 
            this.mySeparator4.Location = new System.Drawing.Point(642, 6);
            this.mySeparator4.Margin = new System.Windows.Forms.Padding(0);
            this.mySeparator4.MinimumSize = new System.Drawing.Size(4, 8);
            this.mySeparator4.Name = "mySeparator4";
            this.mySeparator4.Size = new System.Drawing.Size(6, 22);
            this.mySeparator4.TabIndex = 13;
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.Color.Transparent;
            this.btnSave.BackColorLeave = System.Drawing.Color.FromArgb(149, 189, 226);
            this.btnSave.BorderColor = System.Drawing.Color.FromArgb(129, 169, 206);
            this.btnSave.BorderWith = 1;
            this.btnSave.Caption = "保存";
            this.btnSave.Enabled = false;
            this.btnSave.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnSave.HoverColor = System.Drawing.Color.FromArgb(169, 209, 246);
            this.btnSave.Image = global::Selvatec.Properties.Resources.save;
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.ImageLeave = null;
            this.btnSave.ImageMove = null;
            this.btnSave.Location = new System.Drawing.Point(592, 3);
            this.btnSave.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnSave.MinimumSize = new System.Drawing.Size(40, 22);
            this.btnSave.Name = "btnSave";
            this.btnSave.ShowBorder = false;
            this.btnSave.Size = new System.Drawing.Size(50, 27);
            this.btnSave.TabIndex = 12;
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSave.TextColor = System.Drawing.Color.Black;
            // 
            // mySeparator3
            // 
            this.mySeparator3.Location = new System.Drawing.Point(535, 6);
            this.mySeparator3.Margin = new System.Windows.Forms.Padding(0);
            this.mySeparator3.MinimumSize = new System.Drawing.Size(4, 8);
            this.mySeparator3.Name = "mySeparator3";
            this.mySeparator3.Size = new System.Drawing.Size(6, 22);
            this.mySeparator3.TabIndex = 11;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.BackColorLeave = System.Drawing.Color.FromArgb(149, 189, 226);
            this.btnCancel.BorderColor = System.Drawing.Color.FromArgb(129, 169, 206);
            this.btnCancel.BorderWith = 1;
            this.btnCancel.Caption = "取消";
            this.btnCancel.Enabled = false;
            this.btnCancel.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnCancel.HoverColor = System.Drawing.Color.FromArgb(169, 209, 246);
            this.btnCancel.Image = global::Selvatec.Properties.Resources.redo;
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.ImageLeave = null;
            this.btnCancel.ImageMove = null;
            this.btnCancel.Location = new System.Drawing.Point(541, 3);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnCancel.MinimumSize = new System.Drawing.Size(40, 22);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.ShowBorder = false;
            this.btnCancel.Size = new System.Drawing.Size(50, 27);
            this.btnCancel.TabIndex = 10;
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancel.TextColor = System.Drawing.Color.Black;
            // 
            // btnDelDtl
            // 
            this.btnDelDtl.BackColor = System.Drawing.Color.Transparent;
            this.btnDelDtl.BackColorLeave = System.Drawing.Color.FromArgb(149, 189, 226);
            this.btnDelDtl.BorderColor = System.Drawing.Color.FromArgb(129, 169, 206);
            this.btnDelDtl.BorderWith = 1;
            this.btnDelDtl.Caption = "删明细";
            this.btnDelDtl.Enabled = false;
            this.btnDelDtl.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnDelDtl.HoverColor = System.Drawing.Color.FromArgb(169, 209, 246);
            this.btnDelDtl.Image = global::Selvatec.Properties.Resources.deldtl;
            this.btnDelDtl.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDelDtl.ImageLeave = null;
            this.btnDelDtl.ImageMove = null;
            this.btnDelDtl.Location = new System.Drawing.Point(472, 3);
            this.btnDelDtl.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnDelDtl.MinimumSize = new System.Drawing.Size(40, 22);
            this.btnDelDtl.Name = "btnDelDtl";
            this.btnDelDtl.ShowBorder = false;
            this.btnDelDtl.Size = new System.Drawing.Size(63, 27);
            this.btnDelDtl.TabIndex = 9;
            this.btnDelDtl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDelDtl.TextColor = System.Drawing.Color.Black;
            // 
            // btnAddDtl
            // 
            this.btnAddDtl.BackColor = System.Drawing.Color.Transparent;
            this.btnAddDtl.BackColorLeave = System.Drawing.Color.FromArgb(149, 189, 226);
            this.btnAddDtl.BorderColor = System.Drawing.Color.FromArgb(129, 169, 206);
            this.btnAddDtl.BorderWith = 1;
            this.btnAddDtl.Caption = "增明细";
            this.btnAddDtl.Enabled = false;
            this.btnAddDtl.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnAddDtl.HoverColor = System.Drawing.Color.FromArgb(169, 209, 246);
            this.btnAddDtl.Image = global::Selvatec.Properties.Resources.adddtl;
            this.btnAddDtl.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAddDtl.ImageLeave = null;
            this.btnAddDtl.ImageMove = null;
            this.btnAddDtl.Location = new System.Drawing.Point(409, 3);
            this.btnAddDtl.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnAddDtl.MinimumSize = new System.Drawing.Size(40, 22);
            this.btnAddDtl.Name = "btnAddDtl";
            this.btnAddDtl.ShowBorder = false;
            this.btnAddDtl.Size = new System.Drawing.Size(62, 27);
            this.btnAddDtl.TabIndex = 8;
            this.btnAddDtl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAddDtl.TextColor = System.Drawing.Color.Black;
            // 
            // mySeparator2
            // 
            this.mySeparator2.Location = new System.Drawing.Point(402, 6);
            this.mySeparator2.Margin = new System.Windows.Forms.Padding(0);
            this.mySeparator2.MinimumSize = new System.Drawing.Size(4, 8);
            this.mySeparator2.Name = "mySeparator2";
            this.mySeparator2.Size = new System.Drawing.Size(6, 22);
            this.mySeparator2.TabIndex = 7;
            // 
            // btnDel
            // 
            this.btnDel.BackColor = System.Drawing.Color.Transparent;
            this.btnDel.BackColorLeave = System.Drawing.Color.FromArgb(149, 189, 226);
            this.btnDel.BorderColor = System.Drawing.Color.FromArgb(129, 169, 206);
            this.btnDel.BorderWith = 1;
            this.btnDel.Caption = "删除";
            this.btnDel.Enabled = false;
            this.btnDel.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnDel.HoverColor = System.Drawing.Color.FromArgb(169, 209, 246);
            this.btnDel.Image = global::Selvatec.Properties.Resources.del1;
            this.btnDel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDel.ImageLeave = null;
            this.btnDel.ImageMove = null;
            this.btnDel.Location = new System.Drawing.Point(353, 3);
            this.btnDel.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnDel.MinimumSize = new System.Drawing.Size(40, 22);
            this.btnDel.Name = "btnDel";
            this.btnDel.ShowBorder = false;
            this.btnDel.Size = new System.Drawing.Size(50, 27);
            this.btnDel.TabIndex = 6;
            this.btnDel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDel.TextColor = System.Drawing.Color.Black;
            // 
            // btnEdit
            // 
            this.btnEdit.BackColor = System.Drawing.Color.Transparent;
            this.btnEdit.BackColorLeave = System.Drawing.Color.FromArgb(149, 189, 226);
            this.btnEdit.BorderColor = System.Drawing.Color.FromArgb(129, 169, 206);
            this.btnEdit.BorderWith = 1;
            this.btnEdit.Caption = "修改";
            this.btnEdit.Enabled = false;
            this.btnEdit.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnEdit.HoverColor = System.Drawing.Color.FromArgb(169, 209, 246);
            this.btnEdit.Image = global::Selvatec.Properties.Resources.edit;
            this.btnEdit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnEdit.ImageLeave = null;
            this.btnEdit.ImageMove = null;
            this.btnEdit.Location = new System.Drawing.Point(302, 3);
            this.btnEdit.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnEdit.MinimumSize = new System.Drawing.Size(40, 22);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.ShowBorder = false;
            this.btnEdit.Size = new System.Drawing.Size(50, 27);
            this.btnEdit.TabIndex = 5;
            this.btnEdit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnEdit.TextColor = System.Drawing.Color.Black;
            // 
            // btnAdd
            // 
            this.btnAdd.BackColor = System.Drawing.Color.Transparent;
            this.btnAdd.BackColorLeave = System.Drawing.Color.FromArgb(149, 189, 226);
            this.btnAdd.BorderColor = System.Drawing.Color.FromArgb(129, 169, 206);
            this.btnAdd.BorderWith = 1;
            this.btnAdd.Caption = "新增";
            this.btnAdd.Enabled = false;
            this.btnAdd.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnAdd.HoverColor = System.Drawing.Color.FromArgb(169, 209, 246);
            this.btnAdd.Image = global::Selvatec.Properties.Resources.add;
            this.btnAdd.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAdd.ImageLeave = null;
            this.btnAdd.ImageMove = null;
            this.btnAdd.Location = new System.Drawing.Point(251, 3);
            this.btnAdd.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnAdd.MinimumSize = new System.Drawing.Size(40, 22);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.ShowBorder = false;
            this.btnAdd.Size = new System.Drawing.Size(50, 27);
            this.btnAdd.TabIndex = 4;
            this.btnAdd.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAdd.TextColor = System.Drawing.Color.Black;
            // 
            // mySeparator1
            // 
            this.mySeparator1.Location = new System.Drawing.Point(243, 6);
            this.mySeparator1.Margin = new System.Windows.Forms.Padding(0);
            this.mySeparator1.MinimumSize = new System.Drawing.Size(6, 8);
            this.mySeparator1.Name = "mySeparator1";
            this.mySeparator1.Size = new System.Drawing.Size(6, 22);
            this.mySeparator1.TabIndex = 3;
            // 
            // btnHide
            // 
            this.btnHide.BackColor = System.Drawing.Color.Transparent;
            this.btnHide.BackColorLeave = System.Drawing.Color.FromArgb(149, 189, 226);
            this.btnHide.BorderColor = System.Drawing.Color.FromArgb(129, 169, 206);
            this.btnHide.BorderWith = 1;
            this.btnHide.Caption = "隐藏";
            this.btnHide.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnHide.HoverColor = System.Drawing.Color.FromArgb(169, 209, 246);
            this.btnHide.Image = global::Selvatec.Properties.Resources.left;
            this.btnHide.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnHide.ImageLeave = null;
            this.btnHide.ImageMove = null;
            this.btnHide.Location = new System.Drawing.Point(193, 3);
            this.btnHide.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnHide.MinimumSize = new System.Drawing.Size(40, 22);
            this.btnHide.Name = "btnHide";
            this.btnHide.ShowBorder = false;
            this.btnHide.Size = new System.Drawing.Size(50, 27);
            this.btnHide.TabIndex = 2;
            this.btnHide.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnHide.TextColor = System.Drawing.Color.Black;
            this.btnHide.Click += new System.EventHandler(this.btnHide_Click);
            // 
            // myFlatTextBox1
            // 
            this.myFlatTextBox1.BackColor = System.Drawing.Color.White;
            this.myFlatTextBox1.BorderColor = System.Drawing.Color.Red;
            this.myFlatTextBox1.BorderWith = 1;
            this.myFlatTextBox1.EmptyTextFont = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.myFlatTextBox1.EmptyTextTip = "请输入关键字";
            this.myFlatTextBox1.EmptyTextTipColor = System.Drawing.Color.DarkGray;
            this.myFlatTextBox1.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.myFlatTextBox1.ForeColor = System.Drawing.Color.Red;
            this.myFlatTextBox1.Image = global::Selvatec.Properties.Resources.location;
            this.myFlatTextBox1.ImageAlignment = RennoVel.MyImageAlignment.MiddleRight;
            this.myFlatTextBox1.Location = new System.Drawing.Point(61, 3);
            this.myFlatTextBox1.MinimumSize = new System.Drawing.Size(50, 22);
            this.myFlatTextBox1.Name = "myFlatTextBox1";
            this.myFlatTextBox1.PasswordChar = '\0';
            this.myFlatTextBox1.ShowBorder = false;
            this.myFlatTextBox1.Size = new System.Drawing.Size(131, 27);
            this.myFlatTextBox1.TabIndex = 1;
            this.myFlatTextBox1.MyTextChanged += new System.EventHandler(this.myFlatTextBox1_MyTextChanged);
            this.myFlatTextBox1.Enter += new System.EventHandler(this.myFlatTextBox1_Enter);
            this.myFlatTextBox1.Leave += new System.EventHandler(this.myFlatTextBox1_Leave);
            // 
            // btnRefurbish
            // 
            this.btnRefurbish.BackColor = System.Drawing.Color.Transparent;
            this.btnRefurbish.BackColorLeave = System.Drawing.Color.FromArgb(149, 189, 226);
            this.btnRefurbish.BorderColor = System.Drawing.Color.FromArgb(129, 169, 206);
            this.btnRefurbish.BorderWith = 1;
            this.btnRefurbish.Caption = "刷新";
            this.btnRefurbish.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btnRefurbish.HoverColor = System.Drawing.Color.FromArgb(169, 209, 246);
            this.btnRefurbish.Image = global::Selvatec.Properties.Resources.refurbish;
            this.btnRefurbish.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRefurbish.ImageLeave = null;
            this.btnRefurbish.ImageMove = null;
            this.btnRefurbish.Location = new System.Drawing.Point(3, 3);
            this.btnRefurbish.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnRefurbish.MinimumSize = new System.Drawing.Size(40, 22);
            this.btnRefurbish.Name = "btnRefurbish";
            this.btnRefurbish.ShowBorder = false;
            this.btnRefurbish.Size = new System.Drawing.Size(50, 27);
            this.btnRefurbish.TabIndex = 0;
            this.btnRefurbish.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnRefurbish.TextColor = System.Drawing.Color.Black;
            this.btnRefurbish.Click += new System.EventHandler(this.btnRefurbish_Click);
            // 
            // CenterPanel
            // 
            this.CenterPanel.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanel1.SetColumnSpan(this.CenterPanel, 2);
            this.CenterPanel.Controls.Add(this.panel12);
            this.CenterPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CenterPanel.Location = new System.Drawing.Point(0, 33);
            this.CenterPanel.Margin = new System.Windows.Forms.Padding(0);
            this.CenterPanel.Name = "CenterPanel";
            this.CenterPanel.Padding = new System.Windows.Forms.Padding(1);
            this.CenterPanel.Size = new System.Drawing.Size(1284, 527);
            this.CenterPanel.TabIndex = 30;
            // 
            // panel12
            // 
            this.panel12.Controls.Add(this.splitContainer1);
            this.panel12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel12.Location = new System.Drawing.Point(1, 1);
            this.panel12.Margin = new System.Windows.Forms.Padding(1);
            this.panel12.Name = "panel12";
            this.panel12.Size = new System.Drawing.Size(1282, 525);
            this.panel12.TabIndex = 66;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.panel4);
            this.splitContainer1.Panel1.Padding = new System.Windows.Forms.Padding(1, 1, 0, 1);
            this.splitContainer1.Panel1MinSize = 0;
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.panel6);
            this.splitContainer1.Panel2.Padding = new System.Windows.Forms.Padding(0, 1, 1, 1);
            this.splitContainer1.Size = new System.Drawing.Size(1282, 525);
            this.splitContainer1.SplitterDistance = 245;
            this.splitContainer1.SplitterWidth = 2;
            this.splitContainer1.TabIndex = 26;
            this.splitContainer1.TabStop = false;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.FromArgb(129, 169, 206);
            this.panel4.Controls.Add(this.panel5);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(1, 1);
            this.panel4.Name = "panel4";
            this.panel4.Padding = new System.Windows.Forms.Padding(1);
            this.panel4.Size = new System.Drawing.Size(244, 523);
            this.panel4.TabIndex = 0;
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.White;
            this.panel5.Controls.Add(this.tableLayoutPanel3);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel5.Location = new System.Drawing.Point(1, 1);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(242, 521);
            this.panel5.TabIndex = 0;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 2;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Controls.Add(this.panel10, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.item_Bar_panel, 1, 0);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel3.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(242, 521);
            this.tableLayoutPanel3.TabIndex = 0;
            // 
            // panel10
            // 
            this.panel10.BackColor = System.Drawing.Color.FromArgb(169, 209, 246);
            this.panel10.Controls.Add(this.myLeftTabs);
            this.panel10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel10.Location = new System.Drawing.Point(0, 0);
            this.panel10.Margin = new System.Windows.Forms.Padding(0);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(32, 521);
            this.panel10.TabIndex = 0;
            // 
            // myLeftTabs
            // 
            this.myLeftTabs.Alignment = RennoVel.MyTabButtonAlignment.Left;
            this.myLeftTabs.BackColor = System.Drawing.Color.FromArgb(169, 209, 246);
            this.myLeftTabs.BorderColor = System.Drawing.Color.FromArgb(129, 169, 206);
            this.myLeftTabs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myLeftTabs.LeftButtonWidth = 10;
            this.myLeftTabs.LeftImage = global::Selvatec.Properties.Resources.tab_up;
            this.myLeftTabs.Location = new System.Drawing.Point(0, 0);
            this.myLeftTabs.Margin = new System.Windows.Forms.Padding(0);
            this.myLeftTabs.Name = "myLeftTabs";
            this.myLeftTabs.RightButtonWidth = 10;
            this.myLeftTabs.RightImage = global::Selvatec.Properties.Resources.tab_down;
            this.myLeftTabs.Size = new System.Drawing.Size(32, 521);
            this.myLeftTabs.TabIndex = 13;
            // 
            // item_Bar_panel
            // 
            this.item_Bar_panel.Controls.Add(this.itembar_panel1);
            this.item_Bar_panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.item_Bar_panel.Location = new System.Drawing.Point(32, 0);
            this.item_Bar_panel.Margin = new System.Windows.Forms.Padding(0);
            this.item_Bar_panel.Name = "item_Bar_panel";
            this.item_Bar_panel.Size = new System.Drawing.Size(210, 521);
            this.item_Bar_panel.TabIndex = 1;
            // 
            // itembar_panel1
            // 
            this.itembar_panel1.Controls.Add(this.myOutlookBar1);
            this.itembar_panel1.Controls.Add(this.itembar_panel2);
            this.itembar_panel1.Location = new System.Drawing.Point(0, 0);
            this.itembar_panel1.Margin = new System.Windows.Forms.Padding(0);
            this.itembar_panel1.Name = "itembar_panel1";
            this.itembar_panel1.Size = new System.Drawing.Size(194, 506);
            this.itembar_panel1.TabIndex = 2;
            this.itembar_panel1.Visible = false;
            // 
            // myOutlookBar1
            // 
            this.myOutlookBar1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myOutlookBar1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.myOutlookBar1.ItemBackColor = System.Drawing.Color.FromArgb(169, 209, 246);
            this.myOutlookBar1.ItemFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.myOutlookBar1.ItemHeight = 35;
            this.myOutlookBar1.ItemHoverColor = System.Drawing.Color.FromArgb(159, 199, 236);
            this.myOutlookBar1.ItemLeftIco = ((System.Drawing.Image)(resources.GetObject("myOutlookBar1.ItemLeftIco")));
            this.myOutlookBar1.ItemLeftIcoOpen = ((System.Drawing.Image)(resources.GetObject("myOutlookBar1.ItemLeftIcoOpen")));
            this.myOutlookBar1.ItemRightIco = ((System.Drawing.Image)(resources.GetObject("myOutlookBar1.ItemRightIco")));
            this.myOutlookBar1.ItemRightIcoOpen = ((System.Drawing.Image)(resources.GetObject("myOutlookBar1.ItemRightIcoOpen")));
            this.myOutlookBar1.ItemSelectColor = System.Drawing.Color.Empty;
            this.myOutlookBar1.Location = new System.Drawing.Point(0, 0);
            this.myOutlookBar1.Margin = new System.Windows.Forms.Padding(0);
            this.myOutlookBar1.Name = "myOutlookBar1";
            this.myOutlookBar1.Size = new System.Drawing.Size(194, 506);
            this.myOutlookBar1.TabIndex = 4;
            this.myOutlookBar1.ItemClickClicked += new RennoVel.MyOutlookBar.ItemClickHandle(this.myOutlookBar1_ItemClickClicked);
            // 
            // itembar_panel2
            // 
            this.itembar_panel2.Location = new System.Drawing.Point(0, 172);
            this.itembar_panel2.Margin = new System.Windows.Forms.Padding(0);
            this.itembar_panel2.Name = "itembar_panel2";
            this.itembar_panel2.Size = new System.Drawing.Size(173, 333);
            this.itembar_panel2.TabIndex = 3;
            this.itembar_panel2.Visible = false;
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.FromArgb(129, 169, 206);
            this.panel6.Controls.Add(this.panel11);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel6.Location = new System.Drawing.Point(0, 1);
            this.panel6.Name = "panel6";
            this.panel6.Padding = new System.Windows.Forms.Padding(1);
            this.panel6.Size = new System.Drawing.Size(1034, 523);
            this.panel6.TabIndex = 0;
            // 
            // panel11
            // 
            this.panel11.BackColor = System.Drawing.Color.White;
            this.panel11.Controls.Add(this.tableLayoutPanel2);
            this.panel11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel11.Location = new System.Drawing.Point(1, 1);
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(1032, 521);
            this.panel11.TabIndex = 0;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Controls.Add(this.panel7, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.Windows_Panel, 0, 1);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(1032, 521);
            this.tableLayoutPanel2.TabIndex = 60;
            // 
            // panel7
            // 
            this.tableLayoutPanel2.SetColumnSpan(this.panel7, 2);
            this.panel7.BackColor = System.Drawing.Color.FromArgb(169, 209, 246);
            this.panel7.Controls.Add(this.myTopTabs);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel7.Location = new System.Drawing.Point(0, 0);
            this.panel7.Margin = new System.Windows.Forms.Padding(0);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(1032, 32);
            this.panel7.TabIndex = 0;
            // 
            // myTopTabs
            // 
            this.myTopTabs.Alignment = RennoVel.MyTabButtonAlignment.Top;
            this.myTopTabs.BackColor = System.Drawing.Color.FromArgb(169, 209, 246);
            this.myTopTabs.BorderColor = System.Drawing.Color.FromArgb(129, 169, 206);
            this.myTopTabs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myTopTabs.Font = new System.Drawing.Font("宋体", 9.75F);
            this.myTopTabs.LeftButtonWidth = 10;
            this.myTopTabs.LeftImage = ((System.Drawing.Image)(resources.GetObject("myTopTabs.LeftImage")));
            this.myTopTabs.Location = new System.Drawing.Point(0, 0);
            this.myTopTabs.Margin = new System.Windows.Forms.Padding(0);
            this.myTopTabs.Name = "myTopTabs";
            this.myTopTabs.RightButtonWidth = 10;
            this.myTopTabs.RightImage = ((System.Drawing.Image)(resources.GetObject("myTopTabs.RightImage")));
            this.myTopTabs.Size = new System.Drawing.Size(1032, 32);
            this.myTopTabs.TabIndex = 14;
            this.myTopTabs.AfterCloseBtnEvent += new System.EventHandler(this.myTopTabs_AfterCloseBtnEvent);
            this.myTopTabs.TabChanged += new System.EventHandler(this.myTopTabs_TabChanged);
            // 
            // Windows_Panel
            // 
            this.tableLayoutPanel2.SetColumnSpan(this.Windows_Panel, 2);
            this.Windows_Panel.Controls.Add(this.WellCome_panel);
            this.Windows_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Windows_Panel.Location = new System.Drawing.Point(0, 32);
            this.Windows_Panel.Margin = new System.Windows.Forms.Padding(0);
            this.Windows_Panel.Name = "Windows_Panel";
            this.Windows_Panel.Size = new System.Drawing.Size(1032, 489);
            this.Windows_Panel.TabIndex = 1;
            // 
            // WellCome_panel
            // 
            this.WellCome_panel.Location = new System.Drawing.Point(9, 3);
            this.WellCome_panel.Name = "WellCome_panel";
            this.WellCome_panel.Size = new System.Drawing.Size(1029, 483);
            this.WellCome_panel.TabIndex = 76;
            // 
            // 零售销售ToolStripMenuItem
            // 
            this.零售销售ToolStripMenuItem.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.零售销售ToolStripMenuItem.Name = "零售销售ToolStripMenuItem";
            this.零售销售ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.零售销售ToolStripMenuItem.Text = "零售销售";
            this.零售销售ToolStripMenuItem.Click += new System.EventHandler(this.零售销售ToolStripMenuItem_Click);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1284, 605);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.main_menu);
            this.Font = new System.Drawing.Font("宋体", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.main_menu;
            this.Name = "MainForm";
            this.Text = "示例软件公司";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.SizeChanged += new System.EventHandler(this.MainForm_SizeChanged);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MainForm_MouseDown);
            this.main_menu.ResumeLayout(false);
            this.main_menu.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel9.ResumeLayout(false);
            this.CenterPanel.ResumeLayout(false);
            this.panel12.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.panel10.ResumeLayout(false);
            this.item_Bar_panel.ResumeLayout(false);
            this.itembar_panel1.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel11.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.Windows_Panel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip main_menu;
        private System.Windows.Forms.ToolStripMenuItem 文件ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 编辑ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 查看ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 工具ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 窗口ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 帮助ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 新增ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 保存ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 另存ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem 帮助ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem AboutMenuItem;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel CenterPanel;
        private System.Windows.Forms.Panel panel12;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Panel panel11;
        private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
		private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Panel Windows_Panel;
        private RennoVel.MyFlatButton btnRefurbish;
        private RennoVel.MyFlatTextBox myFlatTextBox1;
        private RennoVel.MyFlatButton btnHide;
        private RennoVel.MySeparator mySeparator1;
        private RennoVel.MyFlatButton btnAdd;
        private RennoVel.MyFlatButton btnEdit;
        private RennoVel.MyFlatButton btnDel;
        private RennoVel.MySeparator mySeparator2;
        private RennoVel.MyFlatButton btnCancel;
        private RennoVel.MyFlatButton btnDelDtl;
        private RennoVel.MyFlatButton btnAddDtl;
        private RennoVel.MySeparator mySeparator3;
        private RennoVel.MyFlatButton btnSave;
        private RennoVel.MySeparator mySeparator5;
        private RennoVel.MyFlatButton btnSaveTo;
        private RennoVel.MyFlatButton btnPrint;
        private RennoVel.MyFlatButton btnPrintview;
        private RennoVel.MyFlatButton btnSearch;
        private MySeparator mySeparator4;
        private MySeparator mySeparator6;
        private MyFlatButton btnRecheck;
        private MyFlatButton btnCheck;
        private MyFlatButton btnFirst;
        private MyFlatButton btnEnd;
        private MyFlatButton btnNextLine;
        private MyFlatButton btnLastLine;
        private MySeparator mySeparator7;
        private MyFlatSplitButton btnLink;
        private MySeparator mySeparator8;
        private System.Windows.Forms.Panel panel9;
        private RennoVel.MyFlatButton btnClose;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.Panel item_Bar_panel;
        private System.Windows.Forms.Panel itembar_panel1;
        private System.Windows.Forms.Panel itembar_panel2;
        private RennoVel.MyTabs myLeftTabs;
        private RennoVel.MyOutlookBar myOutlookBar1;
        private RennoVel.MyTabs myTopTabs;
        private System.Windows.Forms.Label lbStatus;
        private System.Windows.Forms.Panel WellCome_panel;
        private System.Windows.Forms.ToolStripMenuItem 打印设置ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 打印预览ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 打印ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem 修改密码ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem 快速菜单切换ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 切换用户ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 切换企业ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 锁定系统ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem 退出系统ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 零售销售ToolStripMenuItem;
    }
}
