/*
 * Shows the rows of one database view in a read-only grid, with its columns described by a model
 * entry and its rules by a rule entry, both read from an archive chosen by the operation id.
 * InitControl must run first: it reads the view name and other settings from Config, loads the
 * rules, and calls InitModel to build the column lists and the SQL. It then calls CreateGridView
 * to build the grid columns and a DataTable with matching column names. doQuery rebuilds the SQL,
 * and doSelect runs it on dbmodel and waits for the result. LoadData then copies the model's rows
 * into that DataTable, which is bound to the grid.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing;
using JalveRen;
using RennoVel;
using System.Threading;
using System.Linq;

using System.Text;


namespace Selvatec
{
    /// <summary>
    /// 表格请求窗口抽象类
    /// 实现了标准表格查询请求窗口界面
    /// 查询数据采用动态模型方式
    /// </summary>
    public partial class SteForm : COpForm
    {
        /// <summary>
        /// 最后查询的SQL语句
        /// </summary>
        private string lastselectsql;

        /// <summary>
        /// 服务器返回的命令集，命令之间以分号分隔
        /// </summary>
        private string serverorders;

        /// <summary>
        /// 获取窗口所有字段信息列表
        /// </summary>
        private IList<DBColumnDisplayInfo> formcolumndisplayinfos;

        /// <summary>
        /// 获取数据表所有字段信息列表
        /// </summary>
        private IList<DBColumnDisplayInfo> tablecolumndisplayinfos;

        ///<summary>
        /// 查询模型
        /// 当该值为null时无法返回查询集合
        ///</summary>
        /// 
        private DBTableModel dbmodel;  

        /// <summary>
        /// Zip包中的模型文件名称
        /// </summary>
        private string modelnameinzxzip;

        /// <summary>
        /// Zip包中的规则文件名称
        /// </summary>
        private string rulenameinzxzip;

        /// <summary>
        /// 主表绑定数据表
        /// </summary>
        private DataTable masterdb;

        /// <summary>
        /// 数据表字段列表
        /// </summary>
        private String[] tablecolumns;

        /// <summary>
        /// 查询字段列表
        /// </summary>
        private IList<string> querycolumns;

        /// <summary>
        /// 视图名称
        /// </summary>
        private string viewname;

        /// <summary>
        /// 表格名称
        /// </summary>
        private string tablename;

        /// <summary>
        /// 表格主键
        /// </summary>
        private string pkcolname;

        /// <summary>
        /// 右键菜单
        /// </summary>
        private ContextMenuStrip contextMenuStrip;

        /// <summary>
        /// 查询SQL语句
        /// </summary>
        private String sqltxt = "";



        /// <summary>
        /// 构造函数
        /// </summary>
        public SteForm()
        {
            // InitializeComponent adds three placeholder columns; CreateGridView clears them and
            // builds the real columns from the model.
            InitializeComponent();
            formcolumndisplayinfos = new List<DBColumnDisplayInfo>();
            tablecolumndisplayinfos = new List<DBColumnDisplayInfo>();
            lastselectsql = "";
            serverorders = "";
            // These are entry names inside the operation's archive: InitControl reads the rule
            // entry, and InitModel reads the model entry.
            modelnameinzxzip = "ste.model";//默认模型文件名称
            rulenameinzxzip = "ste.rule";//默认规则文件名称
        }

        /// <summary>
        /// 设置窗口数据模型
        /// </summary>
        /// <param name="model">数据模型</param>
        public void setdbmodel(DBTableModel model)
        {
            // If a model is set before InitControl, InitModel keeps it rather than creating a new
            // one, so its settings carry into the query.
            dbmodel = model;
        }


        /// <summary>
        /// 设置窗口显示字段信息集合列表
        /// </summary>
        /// <param name="columndisplayinfos">显示字段列表</param>
        public void setColumnDisplayInfos(IList<DBColumnDisplayInfo> columndisplayinfos)
        {
            // InitModel replaces this list with the one read from the archive, so a list set here
            // lasts only until InitModel runs.
            formcolumndisplayinfos = columndisplayinfos;
        }

        /// <summary>
        /// 生成查询SQL字符串
        /// </summary>
        /// <returns></returns>
        private string CreateSqlText()
        {
            // The select list joins the column names of every form display info in list order,
            // with a comma after each name.
            StringBuilder sqlsb = new StringBuilder();
            IEnumerator<DBColumnDisplayInfo> enumObj = formcolumndisplayinfos.GetEnumerator();
            string selectColText = "";
            while (enumObj.MoveNext())
            {
                DBColumnDisplayInfo ci = enumObj.Current;
                selectColText = selectColText + ci.getColname() + ",";
            }
            // Trimming the final comma turns, for example, "A,B," into "A,B".
            selectColText = selectColText.TrimEnd(new char[] { ',' });

            bool wherebehavior = false;
            // With no display columns the method returns an empty string, because nothing at all
            // is appended.
            if ((selectColText != null) && selectColText.Length > 0)
            {
                sqlsb.Append("select ");
                sqlsb.Append(selectColText);
                sqlsb.Append(" from " + viewname);


                // A fixed condition and a user condition are joined with "and". With view V, "x=1"
                // and "y=2", the SQL is "select A,B from V where x=1 and y=2". If only the user
                // condition is set, it follows "where" alone.
                if (Otherwhere != null && Otherwhere.Length > 0)
                {
                    sqlsb.Append(" where " + Otherwhere);
                    wherebehavior = true;
                }
                if (UserOtherWhere != null && UserOtherWhere.Length > 0)
                {
                    if (wherebehavior)
                    {
                        sqlsb.Append(" and " + UserOtherWhere);
                    }
                    else
                    {
                        sqlsb.Append(" where " + UserOtherWhere);
                    }
             
                }
                // With Orderby set to "A", the SQL ends in " order by A".
                if (!String.IsNullOrEmpty(Orderby))
                {

                    sqlsb.Append(" order by " + this.Orderby);
                }
            }

            return sqlsb.ToString();
        }

        /// <summary>
        /// 初始化数据模型相关
        /// </summary>
        public void InitModel()
        {

            if (dbmodel == null)
            {
                dbmodel = new DBTableModel();
            }

            //加载zip包中的模型文件
            formcolumndisplayinfos = ZipFileUitls.getFormColumn(getOpid(), this.modelnameinzxzip);
            //设置窗口显示的模型
            dbmodel.setDisplaycolumninfos(formcolumndisplayinfos);

            // The table column names and the query column names come from the same model entry as
            // the display infos.
            tablecolumns = ZipFileUitls.getTableColumn(getOpid(), this.modelnameinzxzip);

            //获得查询列名
            querycolumns = ZipFileUitls.getQueryColumn(getOpid(), this.modelnameinzxzip);


            // Keeps each display info whose name matches a table column name, taking them in table
            // column order. Display infos with no matching table column are left out, so they get
            // neither a grid column nor a DataTable column.
            for (int i = 0; i < tablecolumns.Length; i++)
            {
                IEnumerator<DBColumnDisplayInfo> enumObj = formcolumndisplayinfos.GetEnumerator();
                while (enumObj.MoveNext())
                {
                    DBColumnDisplayInfo ci = enumObj.Current;
                    // The names are lowercased and also compared with OrdinalIgnoreCase, so "Name"
                    // matches "NAME".
                    if (tablecolumns[i].ToLower().Equals(ci.getColname().ToLower(), StringComparison.OrdinalIgnoreCase))
                    {
                        tablecolumndisplayinfos.Add(ci);
                    }
                }//end while
            }//end for

            // Matches the query column names against the display infos in the same
            // case-insensitive way and adds the matches to QueryColumns.
            for (int i = 0; i < querycolumns.Count; i++)
            {
                IEnumerator<DBColumnDisplayInfo> enumObj = formcolumndisplayinfos.GetEnumerator();
                while (enumObj.MoveNext())
                {
                    DBColumnDisplayInfo ci = enumObj.Current;
                    if (querycolumns[i].ToLower().Equals(ci.getColname().ToLower(), StringComparison.OrdinalIgnoreCase))
                    {
                        QueryColumns.Add(ci);
                    }
                }//end while
            }//end for
            // This builds a first SQL text; doQuery builds it again so that later changes to the
            // where and order values are used.
            sqltxt = CreateSqlText();
        }

        /// <summary>
        /// 初始化界面控件
        /// </summary>
        public override void InitControl()
        {
            // setOpid has to come before the archive reads below, because getOpid picks which
            // archive they read from.
            setTitle(Config.getValue("opname"));
            setOpid(Config.getValue("opid"));
            // Sets QueryDt to null.
            this.QueryDt = null;
            viewname = Config.getValue("viewname");
            tablename = Config.getValue("tablename");
            pkcolname = Config.getValue("pkcolname");
            this.Text = getTitle();

            //加载规则
            IList<MyRule> rList = ZipFileUitls.getRule(getOpid(), this.rulenameinzxzip);
            // The rules come from the rule entry named in the constructor.
            setRules(rList);

            //加载模型到界面
            InitModel();

            // CreateGridView needs the table display infos that InitModel has just filled, so the
            // two calls must stay in this order.
            CreateGridView();

            getRoleOpSet();

            //设置按钮有效无效状态
            BtnUsableSets.Add("search", true);
            BtnUsableSets.Add("print", true);

            // GridUnits is given the grid, the title and this form; the menu it returns is shown
            // by master_dgv_MouseDown.
            GridUnits gu = new GridUnits(this.master_dgv, getTitle(), this);
            contextMenuStrip = gu.getGridMenu();
        }

        /// <summary>
        /// 查询数据
        /// </summary>
        public override void doQuery()
        {
            // The SQL is rebuilt on every query, so the current Otherwhere, UserOtherWhere and
            // Orderby values are used.
            sqltxt = this.CreateSqlText();
            doSelect();

        }

        /// <summary>
        /// 定位到第一行
        /// </summary>
        public override void doFirstLine()
        {

        }

        /// <summary>
        /// 定位到最后一行
        /// </summary>
        public override void doLastLine()
        {

        }


        /// <summary>
        /// 移动到下一行
        /// </summary>
        public override void doNextLine()
        {

        }

        /// <summary>
        /// 移到行尾
        /// </summary>
        public override void doEndLine()
        {

        }

        /// <summary>
        /// 增加数据
        /// </summary>
        public override void doAdd()
        {

        }

        /// <summary>
        /// 修改数据
        /// </summary>
        public override void doEdit()
        {

        }

        /// <summary>
        /// 删除数据
        /// </summary>
        public override void doDelete()
        {

        }

        /// <summary>
        /// 保存数据
        /// </summary>
        public override void doSave()
        {

        }

        /// <summary>
        /// 打印数据
        /// </summary>
        public override void doPrint()
        {

        }

        /// <summary>
        /// 导出EXCEL文件
        /// </summary>
        public override void toExport()
        {

        }


        /// <summary>
        /// 释放强制释放数据
        /// </summary>
        public override void free()
        {
            // Clears and drops both display info lists. CreateGridView checks its list for null,
            // but InitModel does not.
            if (formcolumndisplayinfos != null)
            {
                formcolumndisplayinfos.Clear();
                formcolumndisplayinfos = null;
            }

            if (tablecolumndisplayinfos != null)
            {
                tablecolumndisplayinfos.Clear();
                tablecolumndisplayinfos = null;
            }

        }

        /// <summary>
        /// 创建Grid列
        /// </summary>
        private void CreateGridView()
        {

            // Clearing removes the designer placeholder columns and any columns from an earlier
            // build before new ones are added.
            master_dgv.Columns.Clear();
            try
            {

                master_dgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

                // An existing DataTable is reused; Clear removes its rows but keeps its columns.
                if (masterdb == null)
                {
                    masterdb = new DataTable();
                }
                masterdb.Clear();
                DataColumn dc;

                DataColumn[] key = null;
                if (tablecolumndisplayinfos != null)
                {

                    // The leading "_IDX" column shows row numbers. Its header starts at "0" and
                    // LoadData sets it to the row count.
                    DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
                    col.HeaderText = "0";
                    col.DataPropertyName = "_IDX";
                    col.Name = "_IDX";
                    col.Width = 60;
                    col.Visible = true;
                    col.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    col.SortMode = DataGridViewColumnSortMode.NotSortable;

                    master_dgv.Columns.Add(col);
                    dc = new DataColumn();
                    dc.ColumnName = "_IDX";
                    dc.DataType = Type.GetType("System.String");
                    masterdb.Columns.Add(dc);



                    // For each table display info, a grid column and a DataTable column with the
                    // same name are added. DataPropertyName ties each grid column to its data
                    // column once LoadData binds the table.
                    for (int i = 0; i < tablecolumndisplayinfos.Count(); i++)
                    {
                        //为下拉列提供数据集
                        if (tablecolumndisplayinfos[i].getEditcomptype().ToLower().Equals("combobox"))
                        {

                            // A combobox column is used only when getComboxDb returns a table for
                            // this column name. A null result falls back to an ordinary text
                            // column.
                            DataTable dt = getComboxDb(tablecolumndisplayinfos[i].getColname());

                            if (dt != null)
                            {
                                DataGridViewComboBoxColumn cb = new DataGridViewComboBoxColumn();
                           
                                cb.HeaderText = tablecolumndisplayinfos[i].getTitle();
                                cb.DataPropertyName = tablecolumndisplayinfos[i].getColname();
                                cb.Name = tablecolumndisplayinfos[i].getColname();
                                // A width of 0 or less becomes 80. For example, 0 gives 80 and 120
                                // gives 120.
                                cb.Width = ((tablecolumndisplayinfos[i].getTablecolumnwidth() <= 0) ? 80 : tablecolumndisplayinfos[i].getTablecolumnwidth());
                                cb.Visible = !tablecolumndisplayinfos[i].isHide();
                                // The lookup table must have CBNAME and CBVALUE columns: the
                                // stored cell value is matched against CBVALUE, and CBNAME is
                                // shown.
                                cb.DisplayMember = "CBNAME";
                                cb.ValueMember = "CBVALUE";
                                cb.DataSource = dt;
                                cb.FlatStyle = FlatStyle.Flat;
                                // With DisplayStyle set to Nothing, no drop-down button is drawn,
                                // so the column shows the looked-up name as plain text.
                                cb.DisplayStyleForCurrentCellOnly = true;
                                cb.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
                                master_dgv.Columns.Add(cb);
                            }
                            else
                            {
                                col = new DataGridViewTextBoxColumn();
                                col.HeaderText = tablecolumndisplayinfos[i].getTitle();
                                col.DataPropertyName = tablecolumndisplayinfos[i].getColname();
                                col.Name = tablecolumndisplayinfos[i].getColname();
                                col.Width = ((tablecolumndisplayinfos[i].getTablecolumnwidth() <= 0) ? 80 : tablecolumndisplayinfos[i].getTablecolumnwidth());
                                col.Visible = !tablecolumndisplayinfos[i].isHide();
                                // Cells of a column typed "number" (matched in any letter case)
                                // are right-aligned.
                                if (tablecolumndisplayinfos[i].getColtype().ToLower().Equals("number"))
                                {
                                    col.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                                }
                                master_dgv.Columns.Add(col);
                            }

                        }
                        else
                        {
                            col = new DataGridViewTextBoxColumn();
                            col.HeaderText = tablecolumndisplayinfos[i].getTitle();
                            col.DataPropertyName = tablecolumndisplayinfos[i].getColname();
                            col.Name = tablecolumndisplayinfos[i].getColname();
                            col.Width = ((tablecolumndisplayinfos[i].getTablecolumnwidth() <= 0) ? 80 : tablecolumndisplayinfos[i].getTablecolumnwidth());
                            col.Visible = !tablecolumndisplayinfos[i].isHide();
                            if (tablecolumndisplayinfos[i].getColtype().ToLower().Equals("number"))
                            {
                                col.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                            }
                            master_dgv.Columns.Add(col);
                        }
                        dc = new DataColumn();
                        dc.ColumnName = tablecolumndisplayinfos[i].getColname();
                        // getDbType turns the model's column type into the DataColumn's data type.
                        dc.DataType = getDbType(tablecolumndisplayinfos[i].getColtype());
                        masterdb.Columns.Add(dc);


                        // Each column flagged as the key replaces the previous key, so the last
                        // flagged column becomes the primary key. With no flagged column, the
                        // table has no primary key.
                        if (tablecolumndisplayinfos[i].isIspk())
                        {
                            key = new DataColumn[1];
                            key[0] = dc;
                            masterdb.PrimaryKey = key;
                        }//end if

                    }//end for
                }//end if

            }
            catch (Exception exx)
            {
                // Columns added before a failure stay in place, so the grid may be only partly
                // built.
                MessageUnits.ShowErrorMessage("提示", "初始化功能窗口失败！", exx.Message);
            }

            // This runs even after a failure and turns off sorting on every column, including the
            // row number column.
            for (int i = 0; i < master_dgv.Columns.Count; i++)
            {
                master_dgv.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;//设置不排序
            }

        }



        /// <summary>
        /// 加载数据与模型绑定
        /// </summary>
        private void LoadData()
        {

            // Any rows from the previous query are removed before the model's current rows are
            // copied in.
            if (masterdb != null)
            {
                masterdb.Rows.Clear();
                if (dbmodel != null)
                {
                    if (dbmodel.getRowCount() > 0)
                    {

                        for (int r = 0; r < dbmodel.getRowCount(); r++)
                        {
                            DataRow dr = masterdb.NewRow();
                            // Row numbers start at 1, so model row 0 shows as "1".
                            dr["_IDX"] = (r + 1).ToString();
                            for (int c = 0; c < tablecolumndisplayinfos.Count; c++)
                            {
                                string cName = tablecolumndisplayinfos[c].getColname();
                                // Values are read as strings by column name for each table display
                                // info, in the same order as the DataTable columns.
                                string cValue = dbmodel.getItemValue(r, cName);

                                // An empty string is stored as DBNull, so the cell shows nothing
                                // rather than an empty value.
                                if (cValue.Equals("") && cValue.Length <= 0)
                                {
                                    dr[cName] = System.DBNull.Value;
                                }
                                else if (tablecolumndisplayinfos[c].getColtype().Equals("date"))
                                {
                                    // A type of exactly "date" without the time flag is parsed and
                                    // kept only as yyyy-MM-dd, which drops any time part. With the
                                    // flag set, the string is stored as it is.
                                    if (!tablecolumndisplayinfos[c].isWithtime())
                                    {
                                        DateTime dt = Convert.ToDateTime(cValue);
                                        dr[cName] = String.Format("{0:yyyy-MM-dd}", dt);
                                    }
                                    else
                                    {
                                        dr[cName] = cValue;
                                    }
                                }
                                else
                                {
                                    dr[cName] = cValue;
                                }
                            }
                            masterdb.Rows.Add(dr);
                        }
                    }
                }//end if
                // The row number column's header shows the total row count; for example, 25 rows
                // gives "25".
                master_dgv.Columns["_IDX"].HeaderText = dbmodel.getRowCount().ToString();

            }

            try
            {
                // Binding happens after the rows are filled. The row colors are set again on every
                // load.
                master_dgv.DataSource = masterdb;
                master_dgv.RowsDefaultCellStyle.BackColor = Color.FromArgb(255, 255, 225);
                master_dgv.AlternatingRowsDefaultCellStyle.BackColor = Color.FromArgb(247, 247, 247);
                master_dgv.GridColor = Color.FromArgb(149, 189, 226);
            }
            catch (Exception exx)
            {
                MessageBox.Show(exx.Message, "错误");
            }
        }

        /**
         * 查询
         */
        private void doSelect()
        {

            
            // The wait cursor stays until the rows are loaded, or until the query fails to start.
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // The query runs on dbmodel with the SQL from CreateSqlText. An exception here
                // skips LoadData, so the grid keeps its earlier rows.
                dbmodel.doRetrievelargequery(sqltxt, int.MaxValue, "主连接");
            }
            catch (Exception e)
            {
                this.Cursor = Cursors.Default;
                MessageUnits.ShowErrorMessage("提示", "查询数据失败！", e.Message);
                return;
            }
            // This loop checks every 400 ms until the model reports that the query has finished.
            // It runs on the calling thread, which is blocked for the whole wait.
            while (dbmodel.isquerying())
            {
                Thread.Sleep(400);
            }

            // LoadData runs only after the loop ends, so it reads a completed result.
            LoadData();
            this.Cursor = Cursors.Default;
        }


        private void master_dgv_MouseDown(object sender, MouseEventArgs e)
        {
            // The menu opens only on a right click, and only after InitControl has created it.
            // Control.MousePosition is in screen coordinates, which is what this Show overload
            // expects.
            if (e.Button == MouseButtons.Right && contextMenuStrip != null)
            {

                Point p = Control.MousePosition;
                contextMenuStrip.Show(p.X, p.Y);
            }
        }
    }
}
