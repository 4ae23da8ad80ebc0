/*
 * Displays a master grid and two detail grids, each fed from a configured view and laid out from
 * column descriptions loaded per operation id. InitControl reads view, table, key and model names
 * from Config, loads the rule lists, then calls InitModel to load column layouts and
 * CreateGridView to build matching grid columns and DataTables. doQuery rebuilds the master
 * SELECT, runs it through the master model and copies the rows into master_db via LoadData.
 * Whenever the current master row changes, startDtlQuery reads that row's key and queries both
 * detail views filtered by their foreign key columns. The playdtlquery flag keeps a master refill
 * from starting detail queries row by row, and doPrint builds print lines from stored SQL
 * templates for the selected master row.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Drawing.Printing;
using JalveRen;
using RennoVel;

namespace Selvatec
{
    public partial class MMdeForm : COpForm
    {
        private String lastselectsql;
        /// <summary>
        /// Master query text: CreateSqlText rebuilds it in InitModel and again in every doQuery,
        /// and doSelect reads it. doSelect1 and doSelect2 take a parameter of the same name, which
        /// hides this field inside them.
        /// </summary>
        private String sqltxt = "";
        private String serverorders;

        // 主数据网格面板
        private IList<DBColumnDisplayInfo> master_formcolumndisplayinfos;
        /// <summary>
        /// Each table list is the subset of the matching form list whose column names appear in
        /// that model's table columns, kept in table-column order. CreateGridView turns it into
        /// grid columns and DataTable columns, and the LoadData methods copy exactly these columns.
        /// The constructor creates these lists empty because InitModel only appends to them.
        /// </summary>
        private IList<DBColumnDisplayInfo> master_tablecolumndisplayinfos;
        private IList<DBColumnDisplayInfo> detail1_formcolumndisplayinfos;
        private IList<DBColumnDisplayInfo> detail1_tablecolumndisplayinfos;
        private IList<DBColumnDisplayInfo> detail2_formcolumndisplayinfos;
        private IList<DBColumnDisplayInfo> detail2_tablecolumndisplayinfos;


        // 主从数据模型
        private DBTableModel master_dbmodel;
        /// <summary>
        /// doSelect1 and doSelect2 replace these fields with the model returned by each detail
        /// query. After the first detail query, the instance built in InitModel, which holds the
        /// display column infos, is no longer referenced here.
        /// </summary>
        private DBTableModel detail1_dbmodel;
        private DBTableModel detail2_dbmodel;

        // 模型的文件名称
        private string master_modelnameinzxzip;
        /// <summary>
        /// Each rule name is its model name with ".model" replaced by ".rule", so "abc.model"
        /// becomes "abc.rule". A name without ".model" stays unchanged.
        /// </summary>
        private string master_rulenameinzxzip;
        private string detail1_modelnameinzxzip;
        private string detail1_rulenameinzxzip;
        private string detail2_modelnameinzxzip;
        private string detail2_rulenameinzxzip;


        // 数据表数据集
        private DataTable master_db;
        /// <summary>
        /// The DataTables are bound as the grids' DataSource. Their columns are created once by
        /// CreateGridView, and only their rows are cleared and refilled on each load.
        /// </summary>
        private DataTable detail1_db;
        private DataTable detail2_db;

        // 初始化数据连接(已优化建立在表头中就已经选定的栏位为
        // 基础建立数据表 @params
        // sql: select a,b,c from t where a=b;
        // 开发者要求: 对应的数据表有 _IDX, a,b,c,
        // 数据集 A,B,C_DISPLAY
        private String[] master_tablecolumns;
        /// <summary>
        /// Names of the columns whose display infos InitModel appends to the inherited QueryColumns
        /// list.
        /// </summary>
        private IList<String> master_querycolumns;

        private String[] detail1_tablecolumns;
        private IList<String> detail1_querycolumns;

        private String[] detail2_tablecolumns;
        private IList<String> detail2_querycolumns;

        // 总单
        private String master_viewname;
        private String master_tablename;
        /// <summary>
        /// Column read from the selected master row's bound DataRow. Its value becomes the filter
        /// value for both detail queries and the entry parameter for print templates.
        /// </summary>
        private String master_pkcolname;

        // 收款方式单
        private String detail1_viewname;
        private String detail1_tablename;
        private String detail1_pkcolname;
        /// <summary>
        /// Detail-view column that startDtlQuery compares with the master key value.
        /// </summary>
        private String detail1_fkcolname;

        // 明细单
        private String detail2_viewname;
        private String detail2_tablename;
        private String detail2_pkcolname;
        private String detail2_fkcolname;

        /// <summary>
        /// Set to false by LoadData while master_db is cleared, refilled and rebound.
        /// SelectionChanged events raised during that refill then skip the detail query. LoadData
        /// restores the flag in a finally block and runs one detail query itself for the row that
        /// ends up current.
        /// </summary>
        private bool playdtlquery = true;

        // 右键
        private ContextMenuStrip master_contextMenuStrip;
        /// <summary>
        /// Created in InitControl by GridUnits and shown by the MouseDown handlers on right-click.
        /// While a field is still null, right-clicking its grid does nothing.
        /// </summary>
        private ContextMenuStrip detail1_contextMenuStrip;
        private ContextMenuStrip detail2_contextMenuStrip;

        // 上次选中的行
        private int oldselectidx = 0;

        // 初始化界面
        public MMdeForm()
        {
            // InitializeComponent has to run first so that the three grids exist before
            // InitControl and CreateGridView use them.
            InitializeComponent();
            master_formcolumndisplayinfos = new List<DBColumnDisplayInfo>();
            master_tablecolumndisplayinfos = new List<DBColumnDisplayInfo>();

            detail1_formcolumndisplayinfos = new List<DBColumnDisplayInfo>();
            detail1_tablecolumndisplayinfos = new List<DBColumnDisplayInfo>();

            detail2_formcolumndisplayinfos = new List<DBColumnDisplayInfo>();
            detail2_tablecolumndisplayinfos = new List<DBColumnDisplayInfo>();

            lastselectsql = "";
            serverorders = "";
        }

        /// <summary>
        /// Order matters here. Config values must be read first, because the model and rule names
        /// come from them and getOpid() depends on setOpid. InitModel must fill the table column
        /// lists before CreateGridView builds columns from them. The context menus are attached
        /// last, once the grids have their final columns.
        /// </summary>
        public override void InitControl()
        {
            // 显示标题
            this.setTitle(Config.getValue("opname"));
            this.setOpid(Config.getValue("opid"));

            // 初始化参数
            master_viewname = Config.getValue("viewname");
            master_tablename = Config.getValue("tablename");
            master_pkcolname = Config.getValue("pkcolname");
            master_modelnameinzxzip = Config.getValue("modename");

            String modepos = ".model";
            String rulepos = ".rule";

            master_rulenameinzxzip = master_modelnameinzxzip.Replace(modepos, rulepos);

            detail1_viewname = Config.getValue("viewname1");
            detail1_tablename = Config.getValue("tablename1");
            detail1_pkcolname = Config.getValue("pkcolname1");
            detail1_fkcolname = Config.getValue("fkcolname1");
            detail1_modelnameinzxzip = Config.getValue("modename1");
            detail1_rulenameinzxzip = detail1_modelnameinzxzip.Replace(modepos, rulepos);

            detail2_viewname = Config.getValue("viewname2");
            detail2_tablename = Config.getValue("tablename2");
            detail2_pkcolname = Config.getValue("pkcolname2");
            detail2_fkcolname = Config.getValue("fkcolname2");
            detail2_modelnameinzxzip = Config.getValue("modename2");
            detail2_rulenameinzxzip = detail2_modelnameinzxzip.Replace(modepos, rulepos);




            // 初始化检查
            IList<MyRule> rules = ZipFileUitls.getRule(getOpid(), master_rulenameinzxzip);
            // Each of the three models gets its own rule list, through setRules, setRules1 and
            // setRules2 respectively.
            setRules(rules);
            IList<MyRule> rules1 = ZipFileUitls.getRule(getOpid(), detail1_rulenameinzxzip);
            setRules1(rules1);
            IList<MyRule> rules2 = ZipFileUitls.getRule(getOpid(), detail2_rulenameinzxzip);
            setRules2(rules2);
            // 建立模型
            this.Text = getTitle();
            // The form caption is set from getTitle() before the models load, so the error dialogs
            // raised by InitModel or CreateGridView appear after the title is in place.
            InitModel();

            // 构造数据表
            CreateGridView();


            // 获取权限
            getRoleOpSet();
            // After getRoleOpSet, the search and print entries are added to BtnUsableSets with the
            // value true.
            BtnUsableSets.Add("search", true);
            BtnUsableSets.Add("print", true);
            // The detail menus get the form title with a "明细1" or "明细2" suffix, so each grid's
            // menu carries its own label.
            master_contextMenuStrip = new GridUnits(master_dgv, getTitle(), this).getGridMenu();
            detail1_contextMenuStrip = new GridUnits(detail1_dgv, getTitle() + "明细1", this).getGridMenu();
            detail2_contextMenuStrip = new GridUnits(detail2_dgv, getTitle() + "明细2", this).getGridMenu();
        }

        /// <summary>
        /// The same steps run for the master and then each detail model. Create the DBTableModel
        /// once, load the form column infos from the zip by opid and model name, and give them to
        /// the model. Then read the table and query column names and pick out the matching infos.
        /// The first exception shows one error dialog and skips every remaining step, so later
        /// models may stay unloaded.
        /// </summary>
        public void InitModel()
        {
            // 构造网格相关
            try
            {
                // 加载模型
                if (master_dbmodel == null)
                {
                    master_dbmodel = new DBTableModel();
                }
                // 界面使用的数据表参数,初始化界面数据布局完成
                master_formcolumndisplayinfos = ZipFileUitls.getFormColumn(getOpid(), master_modelnameinzxzip);
                master_dbmodel.setDisplaycolumninfos(master_formcolumndisplayinfos);


                master_tablecolumns = ZipFileUitls.getTableColumn(getOpid(), master_modelnameinzxzip);
                master_querycolumns = ZipFileUitls.getQueryColumn(getOpid(), master_modelnameinzxzip);

                //为数据表数据初始化
                for (int i = 0; i < master_tablecolumns.Length; i++)
                {
                    // The nested loop makes the output follow master_tablecolumns order and ignore
                    // letter case. For example, table columns ["ID","NAME"] and infos for name, id
                    // and memo give [id info, name info]. A table column with no info is skipped,
                    // and one matching two infos adds both.
                    foreach (DBColumnDisplayInfo dci in master_formcolumndisplayinfos)
                    {
                        if (master_tablecolumns[i].ToLower().Equals(dci.getColname().ToLower(), StringComparison.OrdinalIgnoreCase))
                        {
                            master_tablecolumndisplayinfos.Add(dci);
                        }
                    }
                }

                //加载显示的列
                for (int i = 0; i < master_querycolumns.Count; i++)
                {
                    foreach (DBColumnDisplayInfo dci in master_formcolumndisplayinfos)
                    {
                        if (master_querycolumns[i].ToLower().Equals(dci.getColname().ToLower(), StringComparison.OrdinalIgnoreCase))
                        {
                            // QueryColumns is inherited and shared. Query column infos from all
                            // three models are appended to this one list, in master, detail1,
                            // detail2 order.
                            QueryColumns.Add(dci);
                        }
                    }
                }
                //获取Sql
                sqltxt = CreateSqlText();




                // 加载明细1模型
                if (detail1_dbmodel == null)
                {
                    detail1_dbmodel = new DBTableModel();
                }
                // 界面使用的数据表参数,初始化界面数据布局完成
                detail1_formcolumndisplayinfos = ZipFileUitls.getFormColumn(getOpid(), detail1_modelnameinzxzip);
                // Same steps as the master section. The detail table and query lists are filled
                // the same way, but no SQL is built at this point.
                detail1_dbmodel.setDisplaycolumninfos(detail1_formcolumndisplayinfos);

                detail1_tablecolumns = ZipFileUitls.getTableColumn(getOpid(), detail1_modelnameinzxzip);
                detail1_querycolumns = ZipFileUitls.getQueryColumn(getOpid(), detail1_modelnameinzxzip);
                //为数据表数据初始化
                for (int i = 0; i < detail1_tablecolumns.Length; i++)
                {
                    foreach (DBColumnDisplayInfo dci in detail1_formcolumndisplayinfos)
                    {
                        if (detail1_tablecolumns[i].ToLower().Equals(dci.getColname().ToLower(), StringComparison.OrdinalIgnoreCase))
                        {
                            detail1_tablecolumndisplayinfos.Add(dci);
                        }
                    }
                }

                //加载显示的列
                for (int i = 0; i < detail1_querycolumns.Count; i++)
                {
                    foreach (DBColumnDisplayInfo dci in detail1_formcolumndisplayinfos)
                    {
                        if (detail1_querycolumns[i].ToLower().Equals(dci.getColname().ToLower(), StringComparison.OrdinalIgnoreCase))
                        {
                            QueryColumns.Add(dci);
                        }
                    }
                }



                // 加载明细2模型
                if (detail2_dbmodel == null)
                {
                    detail2_dbmodel = new DBTableModel();
                }
                // 界面使用的数据表参数,初始化界面数据布局完成
                detail2_formcolumndisplayinfos = ZipFileUitls.getFormColumn(getOpid(), detail2_modelnameinzxzip);
                // Same steps as the detail1 section, applied to the detail2 model.
                detail2_dbmodel.setDisplaycolumninfos(detail2_formcolumndisplayinfos);

                detail2_tablecolumns = ZipFileUitls.getTableColumn(getOpid(), detail2_modelnameinzxzip);
                detail2_querycolumns = ZipFileUitls.getQueryColumn(getOpid(), detail2_modelnameinzxzip);
                //为数据表数据初始化
                for (int i = 0; i < detail2_tablecolumns.Length; i++)
                {
                    foreach (DBColumnDisplayInfo dci in detail2_formcolumndisplayinfos)
                    {
                        if (detail2_tablecolumns[i].ToLower().Equals(dci.getColname().ToLower(), StringComparison.OrdinalIgnoreCase))
                        {
                            detail2_tablecolumndisplayinfos.Add(dci);
                        }
                    }
                }

                //加载显示的列
                for (int i = 0; i < detail2_querycolumns.Count; i++)
                {
                    foreach (DBColumnDisplayInfo dci in detail2_formcolumndisplayinfos)
                    {
                        if (detail2_querycolumns[i].ToLower().Equals(dci.getColname().ToLower(), StringComparison.OrdinalIgnoreCase))
                        {
                            QueryColumns.Add(dci);
                        }
                    }
                }
            }
            catch (Exception e1)
            {
                // After this message InitControl still goes on to CreateGridView, which builds
                // columns from whatever lists were filled before the failure.
                MessageUnits.ShowErrorMessage("提示", "初始化窗口失败！", e1.Message);
                return;
            }
        }

        /// <summary>
        /// The SQL is rebuilt on every query so that the current Otherwhere, UserOtherWhere and
        /// Orderby values from the base form are used.
        /// </summary>
        public override void doQuery()
        {
            sqltxt = CreateSqlText();
            doSelect();
        }
        /// <summary>
        /// Navigation, editing, saving and export overrides are empty, so the form only queries and
        /// prints.
        /// </summary>
        public override void doFirstLine() { }
        public override void doLastLine() { }
        public override void doNextLine() { }
        public override void doEndLine() { }
        public override void doAdd() { }
        public override void doEdit() { }
        public override void doDelete() { }
        public override void doSave() { }
        /// <summary>
        /// Printing runs only when the operation id equals "92014"; for any other id this method
        /// does nothing. It reads the selected master row's key and loads the print templates for
        /// the current user's entry id. Each template's SQL is run with the key substituted, and
        /// the first column of every result row is collected. All collected lines are printed
        /// together.
        /// </summary>
        public override void doPrint()
        {
            if (getOpid().Equals("92014"))
            {
                int curselectidx = -1;
                try
                {
                    // With no current cell, CurrentCell is null and the access throws. The catch
                    // turns that into -1, and Rows[-1] below then throws, so the method returns
                    // without printing.
                    curselectidx = master_dgv.CurrentCell.RowIndex;
                }
                catch
                {
                    curselectidx = -1;
                }
                DataGridViewRow dgvr = null;
                try
                {
                    dgvr = master_dgv.Rows[curselectidx];
                }
                catch
                {
                    return;
                }
                oldselectidx = curselectidx;
                // DataBoundItem is the DataRowView of the master_db row behind the grid row, so
                // this reads the key column from master_db rather than the model. An empty key
                // skips printing.
                String pkvalue = (dgvr.DataBoundItem as DataRowView).Row[master_pkcolname].ToString();
                if (!string.IsNullOrEmpty(pkvalue))
                {
                    IList<String> datas = new List<String>();
                    RemotesqlHelper helper = new RemotesqlHelper();
                    // Templates come from ZX_HD_NOTE_PRINT, limited to the current user's entry id
                    // and ordered by idxno. That order is the order in which the printed blocks
                    // are appended.
                    String tmpsql = "select t.* from ZX_HD_NOTE_PRINT t  where t.compid=" + ClientUserManager.getCurrentUser().getEntryid()
                        + "  order by t.idxno";
                    DBTableModel tmpm = null;
                    try
                    {
                        // If loading the template list fails, the error is written to the console
                        // and shown in a dialog. datas then stays empty and nothing is printed.
                        tmpm = helper.doSelect(tmpsql, 0, 999);
                    }
                    catch (Exception e)
                    {
                        tmpm = null;
                        Console.WriteLine(e.Message);
                        MessageUnits.ShowErrorMessage("提示", "加载打印模版失败！", e.Message);
                    }
                    if (tmpm != null && tmpm.getRowCount() > 0)
                    {
                        String datasql;
                        String pkpar = "{入口参数}";
                        DBTableModel helpm = null;
                        for (int i = 0; i < tmpm.getRowCount(); i++)
                        {
                            // SQLTXT holds a template query containing the literal token {入口参数}.
                            String isdtl = tmpm.getItemValue(i, "ISDTL");
                            datasql = tmpm.getItemValue(i, "SQLTXT");
                            // Every occurrence of the token becomes the key with single quotes
                            // doubled. For example, with the template text id='{入口参数}' and key
                            // A'1, the result is id='A''1'.
                            datasql = datasql.Replace(pkpar, pkvalue.Replace("'", "''"));
                            try
                            {
                                helpm = helper.doSelect(datasql, 0, 999);
                            }
                            catch (Exception e)
                            {
                                helpm = null;
                                // A failing template query returns at once, so the lines gathered
                                // from earlier templates are discarded and nothing is printed.
                                MessageUnits.ShowErrorMessage("提示", "加载打印内容失败！", e.Message);
                                return;
                            }
                            if (helpm != null && helpm.getRowCount() > 0)
                            {
                                for (int j = 0; j < helpm.getRowCount(); j++)
                                {
                                    // Only column 0 of each result row is used. Lines are appended
                                    // in template order, then in row order within each template.
                                    datas.Add(helpm.getItemValue(j, 0));
                                }
                            }
                        }
                    }
                    if (datas.Count > 0)
                    {
                        // Only runs when at least one line was collected. All lines go to a single
                        // PrintUnit using a 12-point 宋体 font.
                        PrintUnit pu = new PrintUnit(datas, new Font("宋体", 12, FontStyle.Regular));
                        pu.Print();
                    }
                }
            }

        }

        public override void toExport() { }


        /// <summary>
        /// Clears and releases only the six column-info lists. The models, DataTables and
        /// column-name arrays are left as they are.
        /// </summary>
        public override void free()
        {
            if (master_formcolumndisplayinfos != null)
            {
                master_formcolumndisplayinfos.Clear();
                master_formcolumndisplayinfos = null;
            }
            if (master_tablecolumndisplayinfos != null)
            {
                master_tablecolumndisplayinfos.Clear();
                master_tablecolumndisplayinfos = null;
            }

            if (detail1_formcolumndisplayinfos != null)
            {
                detail1_formcolumndisplayinfos.Clear();
                detail1_formcolumndisplayinfos = null;
            }
            if (detail1_tablecolumndisplayinfos != null)
            {
                detail1_tablecolumndisplayinfos.Clear();
                detail1_tablecolumndisplayinfos = null;
            }

            if (detail2_formcolumndisplayinfos != null)
            {
                detail2_formcolumndisplayinfos.Clear();
                detail2_formcolumndisplayinfos = null;
            }
            if (detail2_tablecolumndisplayinfos != null)
            {
                detail2_tablecolumndisplayinfos.Clear();
                detail2_tablecolumndisplayinfos = null;
            }
        }


        #region 构造查询语句和网格
        /// <summary>
        /// Builds the master SELECT from all master form columns, the master view and the inherited
        /// filters and ordering. For example, columns A and B, view V, Otherwhere "x=1",
        /// UserOtherWhere "y=2" and Orderby "A" give "select A,B from V where x=1 and y=2 order by
        /// A". With no columns the result is an empty string, and the filters are not used.
        /// </summary>
        private String CreateSqlText()
        {
            StringBuilder sql = new StringBuilder();
            // The column list comes from the full form column list, not the table subset. The
            // query may therefore select more columns than the grid shows.
            IEnumerator enumerator = master_formcolumndisplayinfos.GetEnumerator();
            String column = "";
            DBColumnDisplayInfo dcd;
            while (enumerator.MoveNext())
            {
                dcd = (DBColumnDisplayInfo)enumerator.Current;
                column += dcd.getColname() + ",";
            }
            // Strips the trailing comma left by the loop, so "A,B," becomes "A,B".
            column = column.TrimEnd(',');
            bool isaddwhere = false;
            if (column != null && column.Length > 0)
            {
                sql.Append("select ");
                sql.Append(column);
                sql.Append(" from " + master_viewname);
                // Otherwhere opens the WHERE clause. UserOtherWhere is joined with "and" when
                // Otherwhere is present, and otherwise opens the clause itself.
                if (Otherwhere != null && Otherwhere.Length > 0)
                {
                    sql.Append(" where " + Otherwhere);
                    isaddwhere = true;
                }
                if (UserOtherWhere != null && UserOtherWhere.Length > 0)
                {
                    if (isaddwhere)
                    {
                        sql.Append(" and " + UserOtherWhere);
                    }
                    else
                    {
                        sql.Append(" where " + UserOtherWhere);
                    }

                }

                if (!String.IsNullOrEmpty(Orderby))
                {
                    sql.Append(" order by " + Orderby);
                }
            }

            return sql.ToString();
        }

        /// <summary>
        /// 明细1的sql，根据参数构建
        /// </summary>
        /// <param name="where">明细的where条件</param>
        /// <returns></returns>
        private String CreateDtlSqlText1(string where)
        {
            // Same construction as CreateSqlText, using the detail1 form columns,
            // detail1_viewname, the given condition and Orderby1. For example, columns C and D,
            // view V1 and the condition "FK = 'K1'" give "select C,D from V1 where FK = 'K1'",
            // followed by " order by " and Orderby1 when it is set.
            StringBuilder sql = new StringBuilder();
            IEnumerator enumerator = detail1_formcolumndisplayinfos.GetEnumerator();
            String column = "";
            DBColumnDisplayInfo dcd;
            while (enumerator.MoveNext())
            {
                dcd = (DBColumnDisplayInfo)enumerator.Current;
                column += dcd.getColname() + ",";
            }
            column = column.TrimEnd(',');

            if (column != null && column.Length > 0)
            {
                sql.Append("select ");
                sql.Append(column);
                sql.Append(" from " + detail1_viewname);
                if (where != null && where.Length > 0)
                {
                    sql.Append(" where " + where);
                }

                if (!String.IsNullOrEmpty(Orderby1))
                {
                    sql.Append(" order by " + Orderby1);
                }

            }

            return sql.ToString();
        }

        /// <summary>
        /// 明细2的sql，根据参数构建
        /// </summary>
        /// <param name="where">明细的where条件</param>
        /// <returns></returns>
        private String CreateDtlSqlText2(string where)
        {
            // Same construction for detail2, using the detail2 form columns, detail2_viewname and
            // Orderby2. It returns an empty string when no form columns are loaded.
            StringBuilder sql = new StringBuilder();
            IEnumerator enumerator = detail2_formcolumndisplayinfos.GetEnumerator();
            String column = "";
            DBColumnDisplayInfo dcd;
            while (enumerator.MoveNext())
            {
                dcd = (DBColumnDisplayInfo)enumerator.Current;
                column += dcd.getColname() + ",";
            }
            column = column.TrimEnd(',');

            if (column != null && column.Length > 0)
            {
                sql.Append("select ");
                sql.Append(column);
                sql.Append(" from " + detail2_viewname);
                if (where != null && where.Length > 0)
                {
                    sql.Append(" where " + where);
                }

                if (!String.IsNullOrEmpty(Orderby2))
                {
                    sql.Append(" order by " + Orderby2);
                }

            }

            return sql.ToString();
        }

        /// <summary>
        /// For each of the three grids, in turn, this clears the grid's columns and creates or
        /// empties its DataTable. It adds an "_IDX" row-number column to both the grid and the
        /// table. Then it adds one grid column and one DataTable column per table column info,
        /// named after the column so that DataPropertyName binds them. Finally it makes every
        /// column unsortable. Any exception shows one message and leaves the grids as far as they
        /// were built.
        /// </summary>
        private void CreateGridView()
        {
            // 构造数据表格
            try
            {
                master_dgv.Columns.Clear();
                master_dgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                if (master_db == null)
                {
                    master_db = new DataTable();
                }
                else
                {
                    // DataTable.Clear removes rows only. The columns added by an earlier call stay
                    // in the table.
                    master_db.Clear();
                }

                DataColumn[] keys = null;

                // This list is non-null from the constructor onward and becomes null only after
                // free().
                if (master_tablecolumndisplayinfos != null)
                {
                    //加入主键
                    DataGridViewTextBoxColumn txtColumn = new DataGridViewTextBoxColumn();
                    // The "_IDX" header starts at "0"; LoadData replaces it with the row count.
                    // Its cells hold 1-based row numbers stored as strings.
                    txtColumn.HeaderText = "0";
                    txtColumn.DataPropertyName = "_IDX";
                    txtColumn.Name = "_IDX";
                    txtColumn.Width = 60;
                    txtColumn.Visible = true;
                    txtColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    txtColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
                    master_dgv.Columns.Add(txtColumn);

                    DataColumn dc = new DataColumn();
                    dc.ColumnName = "_IDX";
                    dc.DataType = System.Type.GetType("System.String");
                    master_db.Columns.Add(dc);

                    for (int i = 0; i < master_tablecolumndisplayinfos.Count(); i++)
                    {
                        // A column is shown as a combo box only when its edit component type is
                        // "combobox", ignoring case, and getComboxDb returns a table. Otherwise it
                        // falls back to a text column.
                        if (master_tablecolumndisplayinfos[i].getEditcomptype().ToLower().Equals("combobox"))
                        {
                            DataTable combodb = getComboxDb(master_tablecolumndisplayinfos[i].getColname());
                            if (combodb != null)
                            {
                                DataGridViewComboBoxColumn comboxColumn = new DataGridViewComboBoxColumn();
                                comboxColumn.HeaderText = master_tablecolumndisplayinfos[i].getTitle();
                                comboxColumn.DataPropertyName = master_tablecolumndisplayinfos[i].getColname();
                                comboxColumn.Name = master_tablecolumndisplayinfos[i].getColname();
                                // A configured width of zero or less means the default of 80. For
                                // example, 0 gives 80 and 120 stays 120.
                                comboxColumn.Width = master_tablecolumndisplayinfos[i].getTablecolumnwidth() <= 0 ? 80 : master_tablecolumndisplayinfos[i].getTablecolumnwidth();
                                comboxColumn.Visible = !master_tablecolumndisplayinfos[i].isHide();
                                // Cells store the CBVALUE of the lookup table and display its
                                // CBNAME. The drop-down look appears only on the current cell.
                                comboxColumn.DisplayMember = "CBNAME";
                                comboxColumn.ValueMember = "CBVALUE";
                                comboxColumn.DataSource = combodb;
                                comboxColumn.FlatStyle = FlatStyle.Flat;
                                comboxColumn.DisplayStyleForCurrentCellOnly = true;
                                comboxColumn.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
                                master_dgv.Columns.Add(comboxColumn);
                            }
                            else
                            {
                                txtColumn = new DataGridViewTextBoxColumn();
                                txtColumn.HeaderText = master_tablecolumndisplayinfos[i].getTitle();
                                txtColumn.DataPropertyName = master_tablecolumndisplayinfos[i].getColname();
                                txtColumn.Name = master_tablecolumndisplayinfos[i].getColname();
                                txtColumn.Width = master_tablecolumndisplayinfos[i].getTablecolumnwidth() <= 0 ? 80 : master_tablecolumndisplayinfos[i].getTablecolumnwidth();
                                txtColumn.Visible = !master_tablecolumndisplayinfos[i].isHide();
                                // Columns whose type is "number", ignoring case, are
                                // right-aligned.
                                if (master_tablecolumndisplayinfos[i].getColtype().ToLower().Equals("number"))
                                {
                                    txtColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                                }
                                master_dgv.Columns.Add(txtColumn);
                            }

                        }
                        else
                        {
                            txtColumn = new DataGridViewTextBoxColumn();
                            txtColumn.HeaderText = master_tablecolumndisplayinfos[i].getTitle();
                            txtColumn.DataPropertyName = master_tablecolumndisplayinfos[i].getColname();
                            txtColumn.Name = master_tablecolumndisplayinfos[i].getColname();
                            txtColumn.Width = master_tablecolumndisplayinfos[i].getTablecolumnwidth() <= 0 ? 80 : master_tablecolumndisplayinfos[i].getTablecolumnwidth();
                            txtColumn.Visible = !master_tablecolumndisplayinfos[i].isHide();
                            if (master_tablecolumndisplayinfos[i].getColtype().ToLower().Equals("number"))
                            {
                                txtColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                            }
                            master_dgv.Columns.Add(txtColumn);
                        }

                        // 数据表预设
                        dc = new DataColumn();
                        dc.ColumnName = master_tablecolumndisplayinfos[i].getColname();
                        // The DataTable column type is whatever getDbType returns for the column's
                        // configured type string.
                        dc.DataType = getDbType(master_tablecolumndisplayinfos[i].getColtype());
                        master_db.Columns.Add(dc);
                        // Each column flagged as a key replaces PrimaryKey, so the last flagged
                        // column becomes the table's single-column key. Once set, adding two rows
                        // with the same value in that column throws ConstraintException in
                        // LoadData.
                        if (master_tablecolumndisplayinfos[i].isIspk())
                        {
                            keys = new DataColumn[1];
                            keys[0] = dc;
                            master_db.PrimaryKey = keys;
                        }

                    }
                }




                //明细1
                detail1_dgv.Columns.Clear();
                // Same steps as the master block, applied to detail1_dgv and detail1_db, with
                // lookup tables from getComboxDb1.
                detail1_dgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                if (detail1_db == null)
                {
                    detail1_db = new DataTable();
                }
                else
                {
                    detail1_db.Clear();
                }

                DataColumn[] detail1keys = null;

                if (detail1_tablecolumndisplayinfos != null)
                {
                    //加入主键
                    DataGridViewTextBoxColumn txtColumn = new DataGridViewTextBoxColumn();
                    txtColumn.HeaderText = "0";
                    txtColumn.DataPropertyName = "_IDX";
                    txtColumn.Name = "_IDX";
                    txtColumn.Width = 60;
                    txtColumn.Visible = true;
                    txtColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    txtColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
                    detail1_dgv.Columns.Add(txtColumn);

                    DataColumn dc = new DataColumn();
                    dc.ColumnName = "_IDX";
                    dc.DataType = System.Type.GetType("System.String");
                    detail1_db.Columns.Add(dc);

                    for (int i = 0; i < detail1_tablecolumndisplayinfos.Count(); i++)
                    {
                        if (detail1_tablecolumndisplayinfos[i].getEditcomptype().ToLower().Equals("combobox"))
                        {
                            DataTable combodb = getComboxDb1(detail1_tablecolumndisplayinfos[i].getColname());
                            if (combodb != null)
                            {
                                DataGridViewComboBoxColumn comboxColumn = new DataGridViewComboBoxColumn();
                                comboxColumn.HeaderText = detail1_tablecolumndisplayinfos[i].getTitle();
                                comboxColumn.DataPropertyName = detail1_tablecolumndisplayinfos[i].getColname();
                                comboxColumn.Name = detail1_tablecolumndisplayinfos[i].getColname();
                                comboxColumn.Width = detail1_tablecolumndisplayinfos[i].getTablecolumnwidth() <= 0 ? 80 : detail1_tablecolumndisplayinfos[i].getTablecolumnwidth();
                                comboxColumn.Visible = !detail1_tablecolumndisplayinfos[i].isHide();
                                comboxColumn.DisplayMember = "CBNAME";
                                comboxColumn.ValueMember = "CBVALUE";
                                comboxColumn.DataSource = combodb;
                                comboxColumn.FlatStyle = FlatStyle.Flat;
                                comboxColumn.DisplayStyleForCurrentCellOnly = true;
                                comboxColumn.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
                                detail1_dgv.Columns.Add(comboxColumn);
                            }
                            else
                            {
                                txtColumn = new DataGridViewTextBoxColumn();
                                txtColumn.HeaderText = detail1_tablecolumndisplayinfos[i].getTitle();
                                txtColumn.DataPropertyName = detail1_tablecolumndisplayinfos[i].getColname();
                                txtColumn.Name = detail1_tablecolumndisplayinfos[i].getColname();
                                txtColumn.Width = detail1_tablecolumndisplayinfos[i].getTablecolumnwidth() <= 0 ? 80 : detail1_tablecolumndisplayinfos[i].getTablecolumnwidth();
                                txtColumn.Visible = !detail1_tablecolumndisplayinfos[i].isHide();
                                if (detail1_tablecolumndisplayinfos[i].getColtype().ToLower().Equals("number"))
                                {
                                    txtColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                                }
                                detail1_dgv.Columns.Add(txtColumn);
                            }

                        }
                        else
                        {
                            txtColumn = new DataGridViewTextBoxColumn();
                            txtColumn.HeaderText = detail1_tablecolumndisplayinfos[i].getTitle();
                            txtColumn.DataPropertyName = detail1_tablecolumndisplayinfos[i].getColname();
                            txtColumn.Name = detail1_tablecolumndisplayinfos[i].getColname();
                            txtColumn.Width = detail1_tablecolumndisplayinfos[i].getTablecolumnwidth() <= 0 ? 80 : detail1_tablecolumndisplayinfos[i].getTablecolumnwidth();
                            txtColumn.Visible = !detail1_tablecolumndisplayinfos[i].isHide();
                            if (detail1_tablecolumndisplayinfos[i].getColtype().ToLower().Equals("number"))
                            {
                                txtColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                            }
                            detail1_dgv.Columns.Add(txtColumn);
                        }

                        // 数据表预设
                        dc = new DataColumn();
                        dc.ColumnName = detail1_tablecolumndisplayinfos[i].getColname();
                        dc.DataType = getDbType(detail1_tablecolumndisplayinfos[i].getColtype());
                        detail1_db.Columns.Add(dc);
                        if (detail1_tablecolumndisplayinfos[i].isIspk())
                        {
                            detail1keys = new DataColumn[1];
                            detail1keys[0] = dc;
                            detail1_db.PrimaryKey = detail1keys;
                        }

                    }
                }



                //明细2
                detail2_dgv.Columns.Clear();
                // Same steps again for detail2_dgv and detail2_db, with lookup tables from
                // getComboxDb2.
                detail2_dgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                if (detail2_db == null)
                {
                    detail2_db = new DataTable();
                }
                else
                {
                    detail2_db.Clear();
                }

                DataColumn[] detail2keys = null;

                if (detail2_tablecolumndisplayinfos != null)
                {
                    //加入主键
                    DataGridViewTextBoxColumn txtColumn = new DataGridViewTextBoxColumn();
                    txtColumn.HeaderText = "0";
                    txtColumn.DataPropertyName = "_IDX";
                    txtColumn.Name = "_IDX";
                    txtColumn.Width = 60;
                    txtColumn.Visible = true;
                    txtColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    txtColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
                    detail2_dgv.Columns.Add(txtColumn);

                    DataColumn dc = new DataColumn();
                    dc.ColumnName = "_IDX";
                    dc.DataType = System.Type.GetType("System.String");
                    detail2_db.Columns.Add(dc);

                    for (int i = 0; i < detail2_tablecolumndisplayinfos.Count(); i++)
                    {
                        if (detail2_tablecolumndisplayinfos[i].getEditcomptype().ToLower().Equals("combobox"))
                        {
                            DataTable combodb = getComboxDb2(detail2_tablecolumndisplayinfos[i].getColname());
                            if (combodb != null)
                            {
                                DataGridViewComboBoxColumn comboxColumn = new DataGridViewComboBoxColumn();
                                comboxColumn.HeaderText = detail2_tablecolumndisplayinfos[i].getTitle();
                                comboxColumn.DataPropertyName = detail2_tablecolumndisplayinfos[i].getColname();
                                comboxColumn.Name = detail2_tablecolumndisplayinfos[i].getColname();
                                comboxColumn.Width = detail2_tablecolumndisplayinfos[i].getTablecolumnwidth() <= 0 ? 80 : detail2_tablecolumndisplayinfos[i].getTablecolumnwidth();
                                comboxColumn.Visible = !detail2_tablecolumndisplayinfos[i].isHide();
                                comboxColumn.DisplayMember = "CBNAME";
                                comboxColumn.ValueMember = "CBVALUE";
                                comboxColumn.DataSource = combodb;
                                comboxColumn.FlatStyle = FlatStyle.Flat;
                                comboxColumn.DisplayStyleForCurrentCellOnly = true;
                                comboxColumn.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
                                detail2_dgv.Columns.Add(comboxColumn);
                            }
                            else
                            {
                                txtColumn = new DataGridViewTextBoxColumn();
                                txtColumn.HeaderText = detail2_tablecolumndisplayinfos[i].getTitle();
                                txtColumn.DataPropertyName = detail2_tablecolumndisplayinfos[i].getColname();
                                txtColumn.Name = detail2_tablecolumndisplayinfos[i].getColname();
                                txtColumn.Width = detail2_tablecolumndisplayinfos[i].getTablecolumnwidth() <= 0 ? 80 : detail2_tablecolumndisplayinfos[i].getTablecolumnwidth();
                                txtColumn.Visible = !detail2_tablecolumndisplayinfos[i].isHide();
                                if (detail2_tablecolumndisplayinfos[i].getColtype().ToLower().Equals("number"))
                                {
                                    txtColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                                }
                                detail2_dgv.Columns.Add(txtColumn);
                            }

                        }
                        else
                        {
                            txtColumn = new DataGridViewTextBoxColumn();
                            txtColumn.HeaderText = detail2_tablecolumndisplayinfos[i].getTitle();
                            txtColumn.DataPropertyName = detail2_tablecolumndisplayinfos[i].getColname();
                            txtColumn.Name = detail2_tablecolumndisplayinfos[i].getColname();
                            txtColumn.Width = detail2_tablecolumndisplayinfos[i].getTablecolumnwidth() <= 0 ? 80 : detail2_tablecolumndisplayinfos[i].getTablecolumnwidth();
                            txtColumn.Visible = !detail2_tablecolumndisplayinfos[i].isHide();
                            if (detail2_tablecolumndisplayinfos[i].getColtype().ToLower().Equals("number"))
                            {
                                txtColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                            }
                            detail2_dgv.Columns.Add(txtColumn);
                        }

                        // 数据表预设
                        dc = new DataColumn();
                        dc.ColumnName = detail2_tablecolumndisplayinfos[i].getColname();
                        dc.DataType = getDbType(detail2_tablecolumndisplayinfos[i].getColtype());
                        detail2_db.Columns.Add(dc);
                        if (detail2_tablecolumndisplayinfos[i].isIspk())
                        {
                            detail2keys = new DataColumn[1];
                            detail2keys[0] = dc;
                            detail2_db.PrimaryKey = detail2keys;
                        }

                    }
                }


                // Sorting is disabled on every column, including the "_IDX" and combo-box columns.
                // The grids therefore keep the row order in which the model returned the rows,
                // matching the _IDX numbering.
                for (int i = 0; i < master_dgv.Columns.Count; i++)
                {
                    master_dgv.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                }

                for (int i = 0; i < detail1_dgv.Columns.Count; i++)
                {
                    detail1_dgv.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                }

                for (int i = 0; i < detail2_dgv.Columns.Count; i++)
                {
                    detail2_dgv.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                }

            }
            catch (Exception e)
            {
                MessageUnits.ShowErrorMessage("提示", "初始化功能窗口失败！", e.Message);
                return;
            }
        }

        /// <summary>
        /// Copies the master model into master_db and binds the grid, with detail queries
        /// suppressed meanwhile. Then it runs one detail query for the row that ends up current.
        /// </summary>
        private void LoadData()
        {
            // 加载数据到本窗口中
            if (master_db != null)
            {
                playdtlquery = false;
                master_db.Rows.Clear();
                if (master_dbmodel != null && master_dbmodel.getRowCount() > 0)
                {
                    for (int i = 0; i < master_dbmodel.getRowCount(); i++)
                    {
                        DataRow row = master_db.NewRow();
                        // Row numbers start at 1; the first model row gets "1".
                        row["_IDX"] = (i + 1).ToString();
                        for (int j = 0; j < master_tablecolumndisplayinfos.Count; j++)
                        {
                            String colname = master_tablecolumndisplayinfos[j].getColname();
                            String colvalue = master_dbmodel.getItemValue(i, colname);
                            // An empty value is stored as DBNull, so the cell shows blank. For
                            // typed columns such as numbers, an empty string could not be
                            // converted into the column's type anyway.
                            if (colvalue.Equals("") & colvalue.Length <= 0)
                            {
                                row[colname] = DBNull.Value;
                            }
                            else if (master_tablecolumndisplayinfos[j].getColtype().Equals("date"))
                            {
                                if (!master_tablecolumndisplayinfos[j].isWithtime())
                                {
                                    DateTime date = Convert.ToDateTime(colvalue);
                                    row[colname] = string.Format("{0:yyyy-MM-dd}", date);
                                }
                                else
                                {
                                    row[colname] = colvalue;
                                }
                            }
                            else
                            {
                                row[colname] = colvalue;
                            }
                        }

                        master_db.Rows.Add(row);
                    }
                }
                // The "_IDX" header shows the number of rows loaded; a model with 37 rows shows
                // "37".
                master_dgv.Columns["_IDX"].HeaderText = master_dbmodel.getRowCount().ToString();
            }
            try
            {
                // The DataTable is reassigned as DataSource on every load, and the row colours are
                // applied afterwards.
                master_dgv.DataSource = master_db;
                master_dgv.RowsDefaultCellStyle.BackColor = Color.FromArgb(255, 255, 225);
                master_dgv.AlternatingRowsDefaultCellStyle.BackColor = Color.FromArgb(247, 247, 247);
                master_dgv.GridColor = Color.FromArgb(149, 189, 226);
            }
            catch (Exception e)
            {
                MessageUnits.ShowErrorMessage("提示", "加载总单查询结果失败！", e.Message);
            }
            finally
            {
                // Runs even when binding fails, so later selection changes can query details
                // again.
                playdtlquery = true;
            }
            int curselectidx = -1;
            try
            {
                // With no current cell, for example after an empty result, the index becomes -1
                // and startDtlQuery clears both detail grids.
                curselectidx = master_dgv.CurrentCell.RowIndex;
            }
            catch
            {
                curselectidx = -1;
            }
            startDtlQuery(curselectidx);
        }

        /// <summary>
        /// Same row copying as LoadData, for detail1. It reads the model that doSelect1 has just
        /// stored, uses no suppression flag and triggers no further queries.
        /// </summary>
        private void LoadData1()
        {

            if (detail1_db != null)
            {
                detail1_db.Rows.Clear();
                if (detail1_dbmodel != null && detail1_dbmodel.getRowCount() > 0)
                {
                    for (int i = 0; i < detail1_dbmodel.getRowCount(); i++)
                    {
                        DataRow row = detail1_db.NewRow();
                        row["_IDX"] = (i + 1).ToString();
                        for (int j = 0; j < detail1_tablecolumndisplayinfos.Count; j++)
                        {
                            String colname = detail1_tablecolumndisplayinfos[j].getColname();
                            String colvalue = detail1_dbmodel.getItemValue(i, colname);
                            if (colvalue.Equals("") & colvalue.Length <= 0)
                            {
                                row[colname] = DBNull.Value;
                            }
                            else if (detail1_tablecolumndisplayinfos[j].getColtype().Equals("date"))
                            {
                                if (!detail1_tablecolumndisplayinfos[j].isWithtime())
                                {
                                    DateTime date = Convert.ToDateTime(colvalue);
                                    row[colname] = string.Format("{0:yyyy-MM-dd}", date);
                                }
                                else
                                {
                                    row[colname] = colvalue;
                                }
                            }
                            else
                            {
                                row[colname] = colvalue;
                            }
                        }

                        detail1_db.Rows.Add(row);
                    }
                }
                detail1_dgv.Columns["_IDX"].HeaderText = detail1_dbmodel.getRowCount().ToString();
            }
            try
            {
                detail1_dgv.DataSource = detail1_db;
                detail1_dgv.RowsDefaultCellStyle.BackColor = Color.FromArgb(255, 255, 225);
                detail1_dgv.AlternatingRowsDefaultCellStyle.BackColor = Color.FromArgb(247, 247, 247);
                detail1_dgv.GridColor = Color.FromArgb(149, 189, 226);
            }
            catch (Exception e)
            {
                MessageUnits.ShowErrorMessage("提示", "加载收款方式查询结果失败！", e.Message);
            }
        }

        /// <summary>
        /// Same row copying for detail2, reading the model that doSelect2 has just stored.
        /// </summary>
        private void LoadData2()
        {
            if (detail2_db != null)
            {
                detail2_db.Rows.Clear();
                if (detail2_dbmodel != null && detail2_dbmodel.getRowCount() > 0)
                {
                    for (int i = 0; i < detail2_dbmodel.getRowCount(); i++)
                    {
                        DataRow row = detail2_db.NewRow();
                        row["_IDX"] = (i + 1).ToString();
                        for (int j = 0; j < detail2_tablecolumndisplayinfos.Count; j++)
                        {
                            String colname = detail2_tablecolumndisplayinfos[j].getColname();
                            String colvalue = detail2_dbmodel.getItemValue(i, colname);
                            if (colvalue.Equals("") & colvalue.Length <= 0)
                            {
                                row[colname] = DBNull.Value;
                            }
                            else if (detail2_tablecolumndisplayinfos[j].getColtype().Equals("date"))
                            {
                                if (!detail2_tablecolumndisplayinfos[j].isWithtime())
                                {
                                    DateTime date = Convert.ToDateTime(colvalue);
                                    row[colname] = string.Format("{0:yyyy-MM-dd}", date);
                                }
                                else
                                {
                                    row[colname] = colvalue;
                                }
                            }
                            else
                            {
                                row[colname] = colvalue;
                            }
                        }

                        detail2_db.Rows.Add(row);
                    }
                }
                detail2_dgv.Columns["_IDX"].HeaderText = detail2_dbmodel.getRowCount().ToString();
            }
            try
            {
                detail2_dgv.DataSource = detail2_db;
                detail2_dgv.RowsDefaultCellStyle.BackColor = Color.FromArgb(255, 255, 225);
                detail2_dgv.AlternatingRowsDefaultCellStyle.BackColor = Color.FromArgb(247, 247, 247);
                detail2_dgv.GridColor = Color.FromArgb(149, 189, 226);
            }
            catch (Exception e)
            {
                MessageUnits.ShowErrorMessage("提示", "加载明细查询结果失败！", e.Message);
            }
        }

        /// <summary>
        /// Runs the master query on master_dbmodel and then polls until the model reports it has
        /// finished, before loading the rows. If starting the query fails, the cursor is restored
        /// and the grid keeps its old rows.
        /// </summary>
        private void doSelect()
        {

            this.Cursor = Cursors.WaitCursor;
            // 得到范围数据
            // 查询出结果放到数据库中，再取到模型中，显示/隐藏/改动
            try
            {
                // The arguments passed here are sqltxt, Int32.MaxValue and the connection name
                // "主连接".
                master_dbmodel.doRetrievelargequery(sqltxt, Int32.MaxValue, "主连接");
            }
            catch (Exception e)
            {
                this.Cursor = Cursors.Default;
                MessageUnits.ShowErrorMessage("提示", "查询数据失败！", e.Message);
                return;
            }
            // Polls every 400 ms on the calling thread, which is busy until isquerying() returns
            // false. A query taking 2 seconds means roughly five sleeps.
            while (master_dbmodel.isquerying())
            {
                Thread.Sleep(400);
            }
            LoadData();
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Replaces detail1_dbmodel with the model returned by RemotesqlHelper.doSelect for this
        /// SQL, with the arguments 0 and 100, and then fills the grid. On failure the grid keeps
        /// the empty rows left by startDtlQuery.
        /// </summary>
        private void doSelect1(string sqltxt)
        {

            this.Cursor = Cursors.WaitCursor;
            // 得到范围数据
            // 查询出结果放到数据库中，再取到模型中，显示/隐藏/改动
            RemotesqlHelper helper = new RemotesqlHelper();
            try
            {
                detail1_dbmodel = helper.doSelect(sqltxt, 0, 100);
            }
            catch (Exception e)
            {
                this.Cursor = Cursors.Default;
                MessageUnits.ShowErrorMessage("提示", "查询数据失败！", e.Message);
                return;
            }
            LoadData1();
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Same flow as doSelect1 for detail2, passing the arguments 0 and 1000 to doSelect.
        /// </summary>
        private void doSelect2(string sqltxt)
        {

            this.Cursor = Cursors.WaitCursor;
            // 得到范围数据
            // 查询出结果放到数据库中，再取到模型中，显示/隐藏/改动
            RemotesqlHelper helper = new RemotesqlHelper();
            try
            {
                detail2_dbmodel = helper.doSelect(sqltxt, 0, 1000);
            }
            catch (Exception e)
            {
                this.Cursor = Cursors.Default;
                MessageUnits.ShowErrorMessage("提示", "查询数据失败！", e.Message);
                return;
            }
            LoadData2();
            this.Cursor = Cursors.Default;
        }
        #endregion

        /// <summary>
        /// On right-click the menu opens at the screen position of the mouse. A right-click does
        /// not change the current row itself.
        /// </summary>
        private void master_dgv_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                if (master_contextMenuStrip != null)
                {
                    Point rightClickPoint = Control.MousePosition;
                    master_contextMenuStrip.Show(rightClickPoint.X, rightClickPoint.Y);
                }
            }
        }

        private void detail1_dgv_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                if (detail1_contextMenuStrip != null)
                {
                    Point rightClickPoint = Control.MousePosition;
                    detail1_contextMenuStrip.Show(rightClickPoint.X, rightClickPoint.Y);
                }
            }
        }

        private void detail2_dgv_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                if (detail2_contextMenuStrip != null)
                {
                    Point rightClickPoint = Control.MousePosition;
                    detail2_contextMenuStrip.Show(rightClickPoint.X, rightClickPoint.Y);
                }
            }
        }

        /// <summary>
        /// Starts the detail queries for the new current row unless LoadData is refilling the
        /// master grid. Reading CurrentCell from the sender throws when there is none, and the
        /// catch maps that to -1, which clears the details.
        /// </summary>
        private void master_dgv_SelectionChanged(object sender, EventArgs e)
        {
            if (playdtlquery)
            {
                int curselectidx = -1;
                try
                {
                    curselectidx = (sender as DataGridView).CurrentCell.RowIndex;
                }
                catch
                {
                    curselectidx = -1;
                }
                startDtlQuery(curselectidx);
            }

        }

        /// <summary>
        /// For a valid row with a non-empty key, this clears both detail tables and builds each
        /// detail condition from its foreign key column. It then runs detail1 and then detail2 one
        /// after the other. An index that does not match a row returns without changes. A row with
        /// an empty key leaves the current details in place. A negative index clears both details
        /// and resets their row-count headers to "0".
        /// </summary>
        private void startDtlQuery(int rowidx)
        {
            if (rowidx >= 0)
            {
                DataGridViewRow dgvr = null;
                try
                {
                    dgvr = master_dgv.Rows[rowidx];
                }
                catch
                {
                    return;
                }
                oldselectidx = rowidx;
                String pkvalue = (dgvr.DataBoundItem as DataRowView).Row[master_pkcolname].ToString();
                if (!string.IsNullOrEmpty(pkvalue))
                {
                    detail1_db.Rows.Clear();
                    detail2_db.Rows.Clear();

                    // Doubling single quotes lets the key sit inside the quoted literal below. For
                    // example, with foreign key column FK, the key O'N gives the condition FK =
                    // 'O''N'.
                    String safepkvalue = pkvalue.Replace("'", "''");

                    //明细1根据对应的fk条件进行查询
                    String detail1_where = detail1_fkcolname + " = '" + safepkvalue + "'";
                    String detail1SqlTxt = CreateDtlSqlText1(detail1_where);

                    //明细2根据对应的fk条件进行查询
                    String detail2_where = detail2_fkcolname + " = '" + safepkvalue + "'";
                    String detail2SqlTxt = CreateDtlSqlText2(detail2_where);


                    // Each call replaces its detail model and refills its grid before the next
                    // call starts, so detail1 is always shown before detail2 is queried.
                    doSelect1(detail1SqlTxt);
                    doSelect2(detail2SqlTxt);
                }
            }
            else
            {
                detail1_db.Rows.Clear();
                detail2_db.Rows.Clear();
                // The headers are reset by hand because LoadData1 and LoadData2 do not run on this
                // path.
                detail1_dgv.Columns["_IDX"].HeaderText = "0";
                detail2_dgv.Columns["_IDX"].HeaderText = "0";
            }
        }
    }
}
