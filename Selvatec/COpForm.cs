/*
 * A Windows Forms base form that keeps per-form configuration: three parallel rule lists, each
 * parsed into combo-box lookup tables and a comma-separated sort string, plus button usability
 * flags, query columns and filter text. Calling setRules, setRules1 or setRules2 stores the list
 * and parses it at once, so the matching getComboxDb method and Orderby property reflect rules
 * only after that call. Rule values are split on colons and supply either literal value/name pairs
 * or a SQL query run through RemotesqlHelper with a per-company condition put in. getRoleOpSet
 * checks the current user's role and records the result under "saveto", which getUseableSet reads
 * ignoring case. Derived forms override the empty virtual do* methods.
 */
using JalveRen;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace Selvatec
{
	/// <summary>
	/// COpForm is a class derived from Form with extend feature.
	/// </summary>
	public class COpForm : Form
	{
		/// <summary>
		/// Held only in this field and read through getTitle; the code here never copies it into
		/// the form's Text.
		/// </summary>
		private string title;
		private IList<DBColumnDisplayInfo> _queryColumns = new List<DBColumnDisplayInfo>();
		/// <summary>
		/// getRoleOpSet adds the "saveto" flag here, and getUseableSet looks up keys ignoring case.
		/// </summary>
		private Dictionary<string, bool> _btnUsableSets = new Dictionary<string, bool>();
		/// <summary>
		/// Each of the three rule lists is parsed by its own InitRules method into the combo list
		/// and sort string with the same suffix, so the main, 1 and 2 groups never share entries.
		/// </summary>
		private IList<RennoVel.MyRule> _rules = new List<RennoVel.MyRule>();
		private IList<RennoVel.MyRule> _rules1 = new List<RennoVel.MyRule>();
		private IList<RennoVel.MyRule> _rules2 = new List<RennoVel.MyRule>();
		/// <summary>
		/// Entries are only ever appended, so a column named by two rules keeps both tables and the
		/// getComboxDb methods return the first one added.
		/// </summary>
		private IList<ComboxSet> _comboxs = new List<ComboxSet>();
		private IList<ComboxSet> _comboxs1 = new List<ComboxSet>();
		private IList<ComboxSet> _comboxs2 = new List<ComboxSet>();

		/// <summary>
		/// Dispose releases this container; InitializeComponent adds nothing to it, so it stays
		/// null.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Sort strings that the sort rules build and the Orderby properties can also set; each
		/// stays null until one of them supplies a value.
		/// </summary>
		private string _orderby = null;
		private string _orderby1 = null;
		private string _orderby2 = null;
		/// <summary>
		/// Both Config and setConfig write this field.
		/// </summary>
		private ParamCommand paramConfig = null;

		/// <summary>
		/// getRoleOpSet puts this value unquoted into its SQL text, so it must be set before that
		/// call.
		/// </summary>
		private string opid;

		public System.Data.DataTable QueryDt
		{
			get { return _QueryDt; }
			set { _QueryDt = value; }
		}
		/// <summary>
		/// Compares names after ToLower on both sides, so "Status" matches a set named "STATUS";
		/// returns null when no set matches or its ColData is not a DataTable, and colname must not
		/// be null.
		/// </summary>
		public System.Data.DataTable getComboxDb(string colname)
		{
			System.Data.DataTable db = null;
			foreach (ComboxSet set in _comboxs)
			{
				// Null entries are skipped, and the first match ends the search.
				if (set != null && set.ColName.ToLower().Equals(colname.ToLower()))
				{
					try
					{
						db = set.ColData as System.Data.DataTable;
						break;
					}
					catch (Exception ex)
					{
						Console.WriteLine(ex);
					}
				}
			}
			return db;
		}

		/// <summary>
		/// Same lookup as getComboxDb, over the tables that setRules1 builds.
		/// </summary>
		public System.Data.DataTable getComboxDb1(string colname)
		{
			System.Data.DataTable db = null;
			foreach (ComboxSet set in _comboxs1)
			{
				if (set != null && set.ColName.ToLower().Equals(colname.ToLower()))
				{
					try
					{
						db = set.ColData as System.Data.DataTable;
						break;
					}
					catch (Exception ex)
					{
						Console.WriteLine(ex);
					}
				}
			}
			return db;
		}
		/// <summary>
		/// Same lookup as getComboxDb, over the tables that setRules2 builds.
		/// </summary>
		public System.Data.DataTable getComboxDb2(string colname)
		{
			System.Data.DataTable db = null;
			foreach (ComboxSet set in _comboxs2)
			{
				if (set != null && set.ColName.ToLower().Equals(colname.ToLower()))
				{
					try
					{
						db = set.ColData as System.Data.DataTable;
						break;
					}
					catch (Exception ex)
					{
						Console.WriteLine(ex);
					}
				}
			}
			return db;
		}

		#region IList<MyRule> getRules 
		/// <returns>公式的列表集合</returns> 
		public IList<RennoVel.MyRule> getRules()
		{ return _rules; }
		/// <summary>
		/// InitRules only appends, so calling this a second time adds new combo sets and sort
		/// columns after the earlier ones instead of replacing them.
		/// </summary>
		public void setRules(IList<RennoVel.MyRule> rules)
		{
			_rules = rules; 
			InitRules();
		}

		public IList<RennoVel.MyRule> getRules1()
		{ return _rules1; }
		/// <summary>
		/// Stores the list and parses it into _comboxs1 and _orderby1.
		/// </summary>
		public void setRules1(IList<RennoVel.MyRule> rules)
		{
			_rules1 = rules;
			InitRules1();
		}
		public IList<RennoVel.MyRule> getRules2()
		{ return _rules2; }
		/// <summary>
		/// Stores the list and parses it into _comboxs2 and _orderby2.
		/// </summary>
		public void setRules2(IList<RennoVel.MyRule> rules)
		{
			_rules2 = rules;
			InitRules2();
		}
		#endregion 

		/// <summary>
		/// Walks the main list in order and dispatches on RuleName; unlisted names, and the six
		/// names that only break, leave no trace, while the rest write to _comboxs or _orderby.
		/// </summary>
		private void InitRules()
		{
			foreach (RennoVel.MyRule rule in _rules)
			{
				switch (rule.RuleName)
				{
					// These rule names are matched but have no effect in this method.
					case "屏蔽删除":
						break;
					case "屏蔽修改":
						break;
					case "屏蔽新增":

						break;
					case "屏蔽撤消":

						break;
					case "屏蔽保存":

						break;
					case "屏蔽打印":

						break;
					case "设置下拉选择":
						{
							string params_ = rule.RuleValue;
							// For example "status:1:Open:2:Closed" splits into five parts: the
							// column name followed by value/name pairs.
							string[] comboxparams = params_.Split(new char[] { ':' });
							if (comboxparams.Length > 0)
							{
								string colname = comboxparams[0];
								// At least one part must follow the column name, and an empty
								// column name drops the rule.
								if (comboxparams.Length > 1 && !String.IsNullOrEmpty(colname))
								{
									System.Data.DataTable tb = AppUnit.CreateComboxDb();
									// Pairs are counted after the column name, so five parts give
									// count 4 and c 2, which adds rows (1, Open) and (2, Closed);
									// with "status:1:Open:2" count is 3 and c is 1, so the
									// trailing value is dropped.
									int count = comboxparams.Length - 1;
									int c = count / 2;
									for (int i = 0; i < c; i++)
									{
										System.Data.DataRow row = tb.NewRow();
										row["CBVALUE"] = comboxparams[(i * 2) + 1];
										row["CBNAME"] = comboxparams[(i * 2) + 2];
										tb.Rows.Add(row);
									}
									ComboxSet set = new ComboxSet();
									set.ColName = colname;
									set.ColData = tb;
									_comboxs.Add(set);
								}
							}
						}
						break;
					case "设置SQL下拉选择":
						{
							string params_ = rule.RuleValue;
							// Expects the column name, SQL text, key column and display column;
							// because every colon splits, the SQL itself cannot contain one, and
							// parts after the fourth are ignored.
							string[] comboxparams = params_.Split(new char[] { ':' });
							if (comboxparams.Length > 0)
							{
								string colname = comboxparams[0];
								// The rule is skipped if there are fewer than four parts or the
								// column name is empty.
								if (comboxparams.Length > 3 && !String.IsNullOrEmpty(colname))
								{
									string csql = comboxparams[1];
									// Each "(0=0)" in the SQL becomes a compid condition on the
									// current user's entry id, so "where (0=0)" turns into "where
									// compid=" followed by that id; SQL without the placeholder
									// runs unchanged.
									string oldNotEquals="(0=0)";
									string newNotEquals="compid="+JalveRen.ClientUserManager.getCurrentUser().getEntryid();

									csql = csql.Replace(oldNotEquals, newNotEquals);

									string ckeyColname = comboxparams[2];
									string cvalueColname = comboxparams[3];

									JalveRen.DBTableModel dt = null;
									JalveRen.RemotesqlHelper dao = new JalveRen.RemotesqlHelper();
									try
									{
										dt = dao.doSelect(csql, 0, 9999);
									}
									catch (Exception)
									{
										dt = null;
									}
									if (dt != null && dt.getRowCount() > 0)
									{
										System.Data.DataTable tb = AppUnit.CreateComboxDb();
										
										// Each result row becomes one lookup row, with the key
										// column as CBVALUE and the display column as CBNAME.
										for (int i = 0; i < dt.getRowCount(); i++)
										{
											System.Data.DataRow row = tb.NewRow();
											row["CBVALUE"] = dt.getItemValue(i, ckeyColname);
											row["CBNAME"] = dt.getItemValue(i, cvalueColname);

											tb.Rows.Add(row);
										}
										ComboxSet set = new ComboxSet();
										set.ColName = colname;
										set.ColData = tb;
										_comboxs.Add(set);
									}
								}
							}
						}
						break;
					case "附加查询条件":
						{
							string params_ = rule.RuleValue;
							string[] p = params_.Split(new char[] { ':' });
						}
						break;
					case "设置排序":
						{
							string params_ = rule.RuleValue;
							// The value holds column/type pairs; for example "name:asc:id:desc"
							// gives c 2 and the string "name asc,id desc".
							string[] p = params_.Split(new char[] { ':' });
							if (p.Length > 0)
							{
								// With an odd number of parts the last column has no type, so it
								// is ignored.
								int c = p.Length / 2;
								for (int i = 0; i < c; i++)
								{
									string col = p[i * 2 + 0];
									string type = p[i * 2 + 1];
									// A pair with an empty half is skipped, so "name::id:desc"
									// yields only "id desc".
									if (!String.IsNullOrEmpty(col) && !String.IsNullOrEmpty(type))
									{
										// New pairs go after an existing string with a comma, so
										// columns from earlier rules, or a value set through
										// Orderby, stay first.
										if (!String.IsNullOrEmpty(this._orderby))
										{
											this._orderby += "," + col + " " + type;
										}
										else
										{
											this._orderby = col + " " + type;
										}
									}
								}
							}
						}
						break;
				}
			}
		}
		/// <summary>
		/// Parses _rules1 the same way InitRules parses the main list, but writes only to _comboxs1
		/// and _orderby1.
		/// </summary>
		private void InitRules1()
		{
			foreach (RennoVel.MyRule rule in _rules1)
			{
				switch (rule.RuleName)
				{
					case "屏蔽删除":
						break;
					case "屏蔽修改":
						break;
					case "屏蔽新增":

						break;
					case "屏蔽撤消":

						break;
					case "屏蔽保存":

						break;
					case "屏蔽打印":

						break;
					case "设置下拉选择":
						{
							string params_ = rule.RuleValue;
							string[] comboxparams = params_.Split(new char[] { ':' });
							if (comboxparams.Length > 0)
							{
								string colname = comboxparams[0];
								if (comboxparams.Length > 1 && !String.IsNullOrEmpty(colname))
								{
									System.Data.DataTable tb = AppUnit.CreateComboxDb();
									int count = comboxparams.Length - 1;
									int c = count / 2;
									for (int i = 0; i < c; i++)
									{
										System.Data.DataRow row = tb.NewRow();
										row["CBVALUE"] = comboxparams[(i * 2) + 1];
										row["CBNAME"] = comboxparams[(i * 2) + 2];
										tb.Rows.Add(row);
									}
									ComboxSet set = new ComboxSet();
									set.ColName = colname;
									set.ColData = tb;
									_comboxs1.Add(set);
								}
							}
						}
						break;
					case "设置SQL下拉选择":
						{
							string params_ = rule.RuleValue;
							string[] comboxparams = params_.Split(new char[] { ':' });
							if (comboxparams.Length > 0)
							{
								string colname = comboxparams[0];
								if (comboxparams.Length > 3 && !String.IsNullOrEmpty(colname))
								{
									string csql = comboxparams[1];
									string oldNotEquals = "(0=0)";
									// The same "(0=0)" substitution as in InitRules, using the
									// current user's entry id.
									string newNotEquals = "compid=" + JalveRen.ClientUserManager.getCurrentUser().getEntryid();

									csql = csql.Replace(oldNotEquals, newNotEquals);

									string ckeyColname = comboxparams[2];
									string cvalueColname = comboxparams[3];

									JalveRen.DBTableModel dt = null;
									JalveRen.RemotesqlHelper dao = new JalveRen.RemotesqlHelper();
									try
									{
										dt = dao.doSelect(csql, 0, 9999);
									}
									catch (Exception)
									{
										dt = null;
									}
									if (dt != null && dt.getRowCount() > 0)
									{
										System.Data.DataTable tb = AppUnit.CreateComboxDb();

										for (int i = 0; i < dt.getRowCount(); i++)
										{
											System.Data.DataRow row = tb.NewRow();
											row["CBVALUE"] = dt.getItemValue(i, ckeyColname);
											row["CBNAME"] = dt.getItemValue(i, cvalueColname);

											tb.Rows.Add(row);
										}
										ComboxSet set = new ComboxSet();
										set.ColName = colname;
										set.ColData = tb;
										_comboxs1.Add(set);
									}
								}
							}
						}
						break;
					case "附加查询条件":
						{
							string params_ = rule.RuleValue;
							string[] p = params_.Split(new char[] { ':' });
						}
						break;
					case "设置排序":
						{
							string params_ = rule.RuleValue;
							string[] p = params_.Split(new char[] { ':' });
							if (p.Length > 0)
							{
								// Same pairing as in InitRules: an odd trailing column is ignored.
								int c = p.Length / 2;
								for (int i = 0; i < c; i++)
								{
									string col = p[i * 2 + 0];
									string type = p[i * 2 + 1];
									if (!String.IsNullOrEmpty(col) && !String.IsNullOrEmpty(type))
									{
										if (!String.IsNullOrEmpty(this._orderby1))
										{
											this._orderby1 += "," + col + " " + type;
										}
										else
										{
											this._orderby1 = col + " " + type;
										}
									}
								}
							}
						}
						break;
				}
			}
		}
		/// <summary>
		/// Parses _rules2 the same way InitRules parses the main list, but writes only to _comboxs2
		/// and _orderby2.
		/// </summary>
		private void InitRules2()
		{
			foreach (RennoVel.MyRule rule in _rules2)
			{
				switch (rule.RuleName)
				{
					case "屏蔽删除":
						break;
					case "屏蔽修改":
						break;
					case "屏蔽新增":

						break;
					case "屏蔽撤消":

						break;
					case "屏蔽保存":

						break;
					case "屏蔽打印":

						break;
					case "设置下拉选择":
						{
							string params_ = rule.RuleValue;
							string[] comboxparams = params_.Split(new char[] { ':' });
							if (comboxparams.Length > 0)
							{
								string colname = comboxparams[0];
								if (comboxparams.Length > 1 && !String.IsNullOrEmpty(colname))
								{
									System.Data.DataTable tb = AppUnit.CreateComboxDb();
									int count = comboxparams.Length - 1;
									int c = count / 2;
									for (int i = 0; i < c; i++)
									{
										System.Data.DataRow row = tb.NewRow();
										row["CBVALUE"] = comboxparams[(i * 2) + 1];
										row["CBNAME"] = comboxparams[(i * 2) + 2];
										tb.Rows.Add(row);
									}
									ComboxSet set = new ComboxSet();
									set.ColName = colname;
									set.ColData = tb;
									_comboxs2.Add(set);
								}
							}
						}
						break;
					case "设置SQL下拉选择":
						{
							string params_ = rule.RuleValue;
							string[] comboxparams = params_.Split(new char[] { ':' });
							if (comboxparams.Length > 0)
							{
								string colname = comboxparams[0];
								if (comboxparams.Length > 3 && !String.IsNullOrEmpty(colname))
								{
									string csql = comboxparams[1];
									string oldNotEquals = "(0=0)";
									// The same "(0=0)" substitution, using the current user's
									// entry id.
									string newNotEquals = "compid=" + JalveRen.ClientUserManager.getCurrentUser().getEntryid();

									csql = csql.Replace(oldNotEquals, newNotEquals);

									string ckeyColname = comboxparams[2];
									string cvalueColname = comboxparams[3];

									JalveRen.DBTableModel dt = null;
									JalveRen.RemotesqlHelper dao = new JalveRen.RemotesqlHelper();
									try
									{
										dt = dao.doSelect(csql, 0, 9999);
									}
									catch (Exception)
									{
										dt = null;
									}
									if (dt != null && dt.getRowCount() > 0)
									{
										System.Data.DataTable tb = AppUnit.CreateComboxDb();

										for (int i = 0; i < dt.getRowCount(); i++)
										{
											System.Data.DataRow row = tb.NewRow();
											row["CBVALUE"] = dt.getItemValue(i, ckeyColname);
											row["CBNAME"] = dt.getItemValue(i, cvalueColname);

											tb.Rows.Add(row);
										}
										ComboxSet set = new ComboxSet();
										set.ColName = colname;
										set.ColData = tb;
										_comboxs2.Add(set);
									}
								}
							}
						}
						break;
					case "附加查询条件":
						{
							string params_ = rule.RuleValue;
							string[] p = params_.Split(new char[] { ':' });
						}
						break;
					case "设置排序":
						{
							string params_ = rule.RuleValue;
							string[] p = params_.Split(new char[] { ':' });
							if (p.Length > 0)
							{
								int c = p.Length / 2;
								for (int i = 0; i < c; i++)
								{
									string col = p[i * 2 + 0];
									string type = p[i * 2 + 1];
									if (!String.IsNullOrEmpty(col) && !String.IsNullOrEmpty(type))
									{
										if (!String.IsNullOrEmpty(this._orderby2))
										{
											this._orderby2 += "," + col + " " + type;
										}
										else
										{
											this._orderby2 = col + " " + type;
										}
									}
								}
							}
						}
						break;
				}
			}
		}
		
		public string UserOtherWhere
		{
			get { return _userOtherWhere; }
			set { this._userOtherWhere = value; }
		}
		/// <summary>
		/// Setting this replaces what the sort rules built; a later sort rule then appends after
		/// the new value.
		/// </summary>
		public string Orderby
		{
			get { return _orderby; }
			set { this._orderby = value; }
		}

		public string Orderby1
		{
			get { return _orderby1; }
			set { this._orderby1 = value; }
		}
		public string Orderby2
		{
			get { return _orderby2; }
			set { this._orderby2 = value; }
		}

		#region   IList<DBColumnDisplayInfo> QueryColumns 
		/// <summary>
		/// The code here never fills this list; whatever a caller assigns is returned as is.
		/// </summary>
		public IList<DBColumnDisplayInfo> QueryColumns
		{
			get { return _queryColumns; }
			set { _queryColumns = value; }
		}
		#endregion 

		#region Dictionary<string, bool> BtnUsableSets 
		public Dictionary<string, bool> BtnUsableSets
		{
			get { return _btnUsableSets; }
			set { _btnUsableSets = value; }
		}
		/// <summary>
		/// A linear scan that compares keys after ToLower, so "SaveTo" finds "saveto"; a missing
		/// key yields false, and key must not be null.
		/// </summary>
		public bool getUseableSet(string key)
		{
			bool t = false;
			foreach (KeyValuePair<string, bool> k in _btnUsableSets)
			{
				if (k.Key.ToLower().Equals(key.ToLower()))
				{
					t = k.Value;
					break;
				}
			}
			return t;
		}
		#endregion 

		#region   ParamCommand Config 
		/// <summary>
		/// Config and setConfig write the same field, so either one may be used.
		/// </summary>
		public ParamCommand Config
		{
			set { this.paramConfig = value; }
			get { return paramConfig; }
		}
		#endregion 
		/// <summary>
		/// The two-argument constructor chains here, so InitializeComponent always runs before
		/// title and opid are set.
		/// </summary>
		public COpForm()
		{
			InitializeComponent();
		}
		public  COpForm(string title, string opid) : this()
		{
			this.title = title;
			this.opid = opid;
		}
		/// <summary>
		/// In the base form these do* methods are empty, so a derived form overrides the ones it
		/// supports and a base call does nothing.
		/// </summary>
		public virtual void InitControl()
		{
		}
		public virtual void doQuery()
		{
		}
		public virtual void doAdd()
		{
		}
		public virtual void doEdit()
		{
		}
		public virtual void doDelete()
		{
		}
		public virtual void doSave()
		{
		}
		public virtual void doPrint()
		{
		}

		public virtual void toExport()
		{
		}
		/// <summary>
		/// These hooks are also empty by default.
		/// </summary>
		public virtual void doAddDtl() { 
		
		}
		public virtual void doEditDtl() {
		
		}
		public virtual void doDeleteDtl() {
		
		}

		/// <summary>
		/// More empty overridable hooks.
		/// </summary>
		public virtual void doFirstLine(){

		}
		public virtual void doNextLine() {
		
		}
		public virtual void doLastLine() {
		
		}

		public virtual void doEndLine() {
		
		}

		/// <summary>
		/// This empty hook is separate from Dispose and releases nothing in the base form.
		/// </summary>
		public virtual void free()
		{ 
		
		}

		#region   void setConfig(ParamCommand param) 
		public void setConfig(ParamCommand param)
		{
			this.paramConfig = param;
		}
		#endregion 
		#region   string getTitle() 
		public string getTitle()
		{
			return title;
		}
		#endregion 
		#region   string getOpid() 
		public string getOpid()
		{
			return opid;
		}
		#endregion 
		#region   void setTitle(string title) 
		public void setTitle(string title)
		{
			this.title = title;
		}
		#endregion 
		#region   void setOpid(string opid) 
		public void setOpid(string opid)
		{
			this.opid = opid;
		}
		#endregion 

		#region   void getRoleOpSet() 
		/// <summary>
		/// Looks for an aptype 'forbid' entry named 'forbidexport' for this opid under the current
		/// user's role, then records "saveto" as false if a row is found and true otherwise; roleid
		/// and opid go into the SQL as unquoted text.
		/// </summary>
		public void getRoleOpSet()
		{
			Userruninfo userinfo = ClientUserManager.getCurrentUser();
			string sql = "select aptype,apname,apvalue from np_op_ap where roleopid in(select roleopid from np_role_op where roleid="
			+ userinfo.getRoleid() + " and opid=" + this.opid + ") and aptype='forbid' and apname='forbidexport'";
			DBTableModel dt = null;
			RemotesqlHelper dao = new RemotesqlHelper();
			// A failed query counts the same as finding no row, so "saveto" becomes true.
			try
			{
				dt = dao.doSelect(sql, 0, 1);
			}
			catch (Exception)
			{
				dt = null;
			}
			if (dt != null && dt.getRowCount() > 0)
			{
				// Dictionary.Add throws if "saveto" already exists, so this method can run only
				// once per form unless that entry is removed first.
				this.BtnUsableSets.Add("saveto", false);
			}
			else
			{
				this.BtnUsableSets.Add("saveto", true);
			}
		}
		#endregion 

		#region   Type getDbType(string typename) 
		/// <summary>
		/// Returns the String type whatever typename is passed.
		/// </summary>
		public Type getDbType(string typename)
		{
			return System.Type.GetType("System.String");
		}
		#endregion 


		#region   string Otherwhere 
		public string Otherwhere
		{
			set { this._otherwhere = value; }
			get { return _otherwhere; }
		}
		#endregion 
		private string _otherwhere = null;
		private string _otherwhere1 = null;
		private string _otherwhere2 = null;
		/// <summary>
		/// Backing field for QueryDt; it stays null until assigned.
		/// </summary>
		private System.Data.DataTable _QueryDt = null;
		private string _userOtherWhere = null;
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Only the designer container is disposed here; the base Form disposes its own
			// controls.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// COpForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(501, 254);
			this.Name = "COpForm";
			this.Padding = new System.Windows.Forms.Padding(2);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
