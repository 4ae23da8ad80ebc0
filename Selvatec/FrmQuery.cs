/*
 * Shows a borderless dialog where the user builds a filter from candidate fields supplied by the
 * calling screen and turns the condition rows into SQL where text. The constructor that takes a
 * COpForm builds the tab bars, then the candidate table _maindt, then fills it, then builds the
 * condition table _querydt. Filling must follow CreateLeftDt, which creates the columns, and it
 * also creates the overlay editors in comboxs that dgvQueryItem_CurrentCellChanged places over
 * value cells. The add and delete buttons copy candidate rows into _querydt or remove them,
 * keeping the _IDX numbers and the header count in step. On OK, btnOk_Click runs GetWhere on each
 * row, joins the fragments with and or or, hands the text and the table to the COpForm and calls
 * its doQuery after closing; the same QueryDt is imported again the next time the dialog opens.
 */
using JalveRen;
using RennoVel;
using Selvatec.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace Selvatec
{
	/// <summary>
	/// The form's handlers share state through the fields below rather than through parameters, so
	/// the grids, their DataTables and comboxs must stay in step.
	/// </summary>
	public class FrmQuery : Form
	{
		/// <summary>
		/// WM_SYSCOMMAND, SC_MOVE and HTCAPTION are the values combined in panel3_MouseDown to
		/// start a window drag.
		/// </summary>
		public const int WM_SYSCOMMAND = 274;

		public const int SC_MOVE = 61456;

		public const int HTCAPTION = 2;

		/// <summary>
		/// The calling screen. It supplies QueryColumns, getComboxDb and the previous QueryDt, and
		/// it receives UserOtherWhere, QueryDt and the doQuery call. It stays null when the
		/// parameterless constructor is used.
		/// </summary>
		private COpForm _opForm;

		/// <summary>
		/// Holds one row per non-null QueryColumns entry with _IDX, TITLE, COLNAME and COLTYPE, and
		/// is bound to dgvQueryCols.
		/// </summary>
		private DataTable _maindt;

		/// <summary>
		/// Holds the condition rows bound to dgvQueryItem. On OK the table itself is handed to the
		/// caller as QueryDt.
		/// </summary>
		private DataTable _querydt;

		private string _opid;

		/// <summary>
		/// Read only by the error messages shown when there is no calling screen.
		/// </summary>
		private string _optitle;

		/// <summary>
		/// Maps lower-cased column names to overlay editors. A value is either a ComboBox or a
		/// MyDateTimePicker, which is why the type is object and readers test it with is.
		/// </summary>
		private Dictionary<string, object> comboxs = new Dictionary<string, object>();

		/// <summary>
		/// The designer container. The three DataGridViewEx grids are created with it, and Dispose
		/// disposes it.
		/// </summary>
		private IContainer components = null;

		private Panel panel1;

		private Panel panel2;

		private TableLayoutPanel tableLayoutPanel1;

		private Panel panel3;

		private MyImageButton myImageButton2;

		private MyImageButton btnClose;

		private Panel panel4;

		private Panel panel5;

		private Label label1;

		private Panel panel6;

		private Panel panel7;

		private MyFlatButton myFlatButton1;

		private MyFlatButton myFlatButton2;

		private MyFlatButton btnCancel;

		private MyFlatButton btnOk;

		private MyFlatButton btnApply;

		private MyFlatButton btnAll;

		private MyFlatButton myFlatButton3;

		private TableLayoutPanel tableLayoutPanel2;

		private Panel panel8;

		private Panel panel9;

		private Panel panel10;

		private Panel panel11;

		private Panel panel12;

		private MyImageButton btnAdd;

		private MyImageButton btnDelAll;

		private MyImageButton btnAddAll;

		private MyImageButton btnDel;

		private Panel panel13;

		/// <summary>
		/// Tab strip of the left pane, filled by CreateLeftBar.
		/// </summary>
		private MyTabs myTopTabs;

		private Panel Mb_panel1;

		private Panel Mb_panel2;

		/// <summary>
		/// Candidate field grid: read-only with full-row select. Its DoubleClick is wired to
		/// btnAdd_Click, the same handler as the add button.
		/// </summary>
		private DataGridViewEx dgvQueryCols;

		private Panel panel14;

		/// <summary>
		/// Tab strip of the right pane, filled by CreateRightBar.
		/// </summary>
		private MyTabs myTabs1;

		private Panel Main_panel;

		/// <summary>
		/// Condition grid with EditOnEnter editing. It is also the parent control of every overlay
		/// editor, so their positions use its coordinates.
		/// </summary>
		private DataGridViewEx dgvQueryItem;

		/// <summary>
		/// Grid on the templates tab. Its columns are set only in InitializeComponent, and nothing
		/// in this class binds data to it.
		/// </summary>
		private DataGridViewEx dataGridViewEx1;

		private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;

		private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;

		private DataGridViewTextBoxColumn dataGridViewTextBoxColumn11;

		/// <summary>
		/// Column1 and Column2 are removed from dgvQueryCols when CreateLeftDt clears its columns,
		/// which happens only in the constructor that takes a caller.
		/// </summary>
		private DataGridViewTextBoxColumn Column1;

		private DataGridViewTextBoxColumn Column2;

		/// <summary>
		/// The designer columns from _IDX to COLTYPE are removed from dgvQueryItem when
		/// CreateRightDt clears its columns. The fields keep pointing at the removed column
		/// objects.
		/// </summary>
		private DataGridViewTextBoxColumn _IDX;

		private DataGridViewTextBoxColumn OPERATION1;

		private DataGridViewTextBoxColumn TITLE;

		private DataGridViewComboBoxColumn OPERATION0;

		private DataGridViewTextBoxColumn VALUE1;

		private DataGridViewTextBoxColumn VALUE2;

		private DataGridViewTextBoxColumn OPERATION2;

		private DataGridViewTextBoxColumn RELATION;

		private DataGridViewTextBoxColumn COLNAME;

		private DataGridViewTextBoxColumn COLTYPE;

		/// <summary>
		/// Win32 call that releases the mouse capture held by the pressed control, so the
		/// SendMessage that follows can start a move.
		/// </summary>
		[DllImport("user32.dll", EntryPoint = "ReleaseCapture")]
		public static extern bool ReleaseCapture();

		/// <summary>
		/// Win32 SendMessage with int parameters. In this class it is used only to send the move
		/// command from panel3_MouseDown.
		/// </summary>
		[DllImport("user32.dll", EntryPoint = "SendMessage")]
		public static extern bool SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);

		/// <summary>
		/// Builds only the layout and the tab bars. No data tables are created, so _maindt and
		/// _querydt stay null.
		/// </summary>
		public FrmQuery()
		{
			InitializeComponent();
			CreateLeftBar();
			CreateRightBar();
		}

		/// <summary>
		/// Order matters here. _opForm must be set before CreateRightDt, which reads QueryDt.
		/// CreateLeftDt must create _maindt's columns before initQueryColumns adds rows to them.
		/// </summary>
		public FrmQuery(COpForm opfrm, string opid, string title)
		{
			InitializeComponent();
			_opForm = opfrm;
			_opid = opid;
			_optitle = title;
			CreateLeftBar();
			CreateRightBar();
			CreateLeftDt();
			initQueryColumns();
			CreateRightDt();
		}

		/// <summary>
		/// Rebuilds the candidate-field grid in code. Clearing the columns first removes the
		/// columns set up in InitializeComponent, whose property names do not match _maindt.
		/// </summary>
		private void CreateLeftDt()
		{
			// The table is created once. Clear removes rows but not columns, so the column adds
			// below expect a table that has no columns yet.
			if (_maindt == null)
			{
				_maindt = new DataTable();
			}
			_maindt.Clear();
			dgvQueryCols.Columns.Clear();
			// _IDX holds display text such as "1.". Its grid column is narrow and frozen, so it
			// stays in view while the grid scrolls sideways.
			DataColumn column = new DataColumn();
			column.ColumnName = "_IDX";
			column.DataType = Type.GetType("System.String");
			_maindt.Columns.Add(column);
			DataGridViewTextBoxColumn dataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
			dataGridViewTextBoxColumn.DataPropertyName = "_IDX";
			dataGridViewTextBoxColumn.Name = "_IDX";
			dataGridViewTextBoxColumn.ReadOnly = true;
			dataGridViewTextBoxColumn.Width = 25;
			dataGridViewTextBoxColumn.Visible = true;
			dataGridViewTextBoxColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			dataGridViewTextBoxColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
			dataGridViewTextBoxColumn.Frozen = true;
			dgvQueryCols.Columns.Add(dataGridViewTextBoxColumn);
			column = new DataColumn();
			column.ColumnName = "TITLE";
			column.DataType = Type.GetType("System.String");
			_maindt.Columns.Add(column);
			dataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
			dataGridViewTextBoxColumn.HeaderText = "备选条件";
			dataGridViewTextBoxColumn.DataPropertyName = "TITLE";
			dataGridViewTextBoxColumn.Name = "TITLE";
			dataGridViewTextBoxColumn.Width = 183;
			dataGridViewTextBoxColumn.ReadOnly = true;
			dataGridViewTextBoxColumn.Visible = true;
			dataGridViewTextBoxColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
			dgvQueryCols.Columns.Add(dataGridViewTextBoxColumn);
			// COLNAME and COLTYPE are hidden in the grid but must exist as grid columns, because
			// btnAdd_Click and btnAddAll_Click read them from the grid cells rather than from
			// _maindt.
			column = new DataColumn();
			column.ColumnName = "COLNAME";
			column.DataType = Type.GetType("System.String");
			_maindt.Columns.Add(column);
			dataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
			dataGridViewTextBoxColumn.HeaderText = "COLNAME";
			dataGridViewTextBoxColumn.DataPropertyName = "COLNAME";
			dataGridViewTextBoxColumn.Name = "COLNAME";
			dataGridViewTextBoxColumn.Width = 60;
			dataGridViewTextBoxColumn.ReadOnly = true;
			dataGridViewTextBoxColumn.Visible = false;
			dataGridViewTextBoxColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
			dgvQueryCols.Columns.Add(dataGridViewTextBoxColumn);
			column = new DataColumn();
			column.ColumnName = "COLTYPE";
			column.DataType = Type.GetType("System.String");
			_maindt.Columns.Add(column);
			dataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
			dataGridViewTextBoxColumn.HeaderText = "COLTYPE";
			dataGridViewTextBoxColumn.DataPropertyName = "COLTYPE";
			dataGridViewTextBoxColumn.Name = "COLTYPE";
			dataGridViewTextBoxColumn.Width = 60;
			dataGridViewTextBoxColumn.ReadOnly = true;
			dataGridViewTextBoxColumn.Visible = false;
			dataGridViewTextBoxColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
			dgvQueryCols.Columns.Add(dataGridViewTextBoxColumn);
			// Binding here shows the empty table. initQueryColumns fills it and binds it again.
			dgvQueryCols.DataSource = _maindt;
			// Uses the same row, alternate-row and grid-line colours as dgvQueryItem, so the two
			// panes look alike.
			dgvQueryCols.RowsDefaultCellStyle.BackColor = Color.FromArgb(255, 255, 225);
			dgvQueryCols.AlternatingRowsDefaultCellStyle.BackColor = Color.FromArgb(247, 247, 247);
			dgvQueryCols.GridColor = Color.FromArgb(149, 189, 226);
			// Sets NotSortable again on every column. This keeps grid row order equal to table row
			// order, which the index-based deletes rely on.
			for (int i = 0; i < dgvQueryCols.Columns.Count; i++)
			{
				dgvQueryCols.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
			}
		}

		/// <summary>
		/// Rebuilds the condition grid with combo columns for brackets, operator and relation. The
		/// operator texts listed here are exactly the cases GetWhere recognises.
		/// </summary>
		private void CreateRightDt()
		{
			// Created once and reused, like _maindt. Clear drops rows only.
			if (_querydt == null)
			{
				_querydt = new DataTable();
			}
			_querydt.Clear();
			dgvQueryItem.Columns.Clear();
			// The column order here is the display order: number, opening brackets, title,
			// operator, two values, closing brackets, relation, then the hidden name and type.
			DataColumn column = new DataColumn();
			column.ColumnName = "_IDX";
			column.DataType = Type.GetType("System.String");
			_querydt.Columns.Add(column);
			DataGridViewTextBoxColumn dataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
			dataGridViewTextBoxColumn.DataPropertyName = "_IDX";
			dataGridViewTextBoxColumn.Name = "_IDX";
			dataGridViewTextBoxColumn.Width = 25;
			dataGridViewTextBoxColumn.ReadOnly = true;
			dataGridViewTextBoxColumn.Visible = true;
			dataGridViewTextBoxColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			dataGridViewTextBoxColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
			dataGridViewTextBoxColumn.Frozen = true;
			dgvQueryItem.Columns.Add(dataGridViewTextBoxColumn);
			column = new DataColumn();
			column.ColumnName = "OPERATION1";
			column.DataType = Type.GetType("System.String");
			_querydt.Columns.Add(column);
			DataGridViewComboBoxColumn dataGridViewComboBoxColumn = new DataGridViewComboBoxColumn();
			dataGridViewComboBoxColumn.DataPropertyName = "OPERATION1";
			dataGridViewComboBoxColumn.Name = "OPERATION1";
			dataGridViewComboBoxColumn.HeaderText = "()";
			dataGridViewComboBoxColumn.Width = 30;
			dataGridViewComboBoxColumn.Visible = true;
			dataGridViewComboBoxColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
			dataGridViewComboBoxColumn.DisplayStyleForCurrentCellOnly = true;
			dataGridViewComboBoxColumn.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
			dataGridViewComboBoxColumn.FlatStyle = FlatStyle.Flat;
			dataGridViewComboBoxColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			// Zero to three opening brackets. An empty item means no bracket, and GetWhere then
			// appends nothing for it.
			dataGridViewComboBoxColumn.Items.AddRange("", "(", "((", "(((");
			dgvQueryItem.Columns.Add(dataGridViewComboBoxColumn);
			column = new DataColumn();
			column.ColumnName = "TITLE";
			column.DataType = Type.GetType("System.String");
			_querydt.Columns.Add(column);
			dataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
			dataGridViewTextBoxColumn.DataPropertyName = "TITLE";
			dataGridViewTextBoxColumn.Name = "TITLE";
			dataGridViewTextBoxColumn.HeaderText = "列名";
			dataGridViewTextBoxColumn.Width = 200;
			dataGridViewTextBoxColumn.ReadOnly = true;
			dataGridViewTextBoxColumn.Visible = true;
			dataGridViewTextBoxColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
			dgvQueryItem.Columns.Add(dataGridViewTextBoxColumn);
			column = new DataColumn();
			column.ColumnName = "OPERATION0";
			column.DataType = Type.GetType("System.String");
			_querydt.Columns.Add(column);
			dataGridViewComboBoxColumn = new DataGridViewComboBoxColumn();
			dataGridViewComboBoxColumn.DataPropertyName = "OPERATION0";
			dataGridViewComboBoxColumn.Name = "OPERATION0";
			dataGridViewComboBoxColumn.HeaderText = "操作符";
			dataGridViewComboBoxColumn.Width = 70;
			dataGridViewComboBoxColumn.Visible = true;
			dataGridViewComboBoxColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
			dataGridViewComboBoxColumn.FlatStyle = FlatStyle.Flat;
			dataGridViewComboBoxColumn.DisplayStyleForCurrentCellOnly = true;
			dataGridViewComboBoxColumn.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
			dataGridViewComboBoxColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			// GetWhere matches these by exact text, so renaming an item here needs the matching
			// case renamed there too. The order only sets the drop-down order.
			dataGridViewComboBoxColumn.Items.AddRange("等于", "范围介于", "不等于", "大于", "大于等于", "小于", "小于等于", "包含", "不包含", "存在于", "不存在于", "为空", "不为空");
			dgvQueryItem.Columns.Add(dataGridViewComboBoxColumn);
			column = new DataColumn();
			// VALUES1 is plain editable text. The overlay combo box and date picker write their
			// chosen value into it as well.
			column.ColumnName = "VALUES1";
			column.DataType = Type.GetType("System.String");
			_querydt.Columns.Add(column);
			dataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
			dataGridViewTextBoxColumn.DataPropertyName = "VALUES1";
			dataGridViewTextBoxColumn.Name = "VALUES1";
			dataGridViewTextBoxColumn.HeaderText = "值";
			dataGridViewTextBoxColumn.Width = 110;
			dataGridViewTextBoxColumn.Visible = true;
			dataGridViewTextBoxColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
			dgvQueryItem.Columns.Add(dataGridViewTextBoxColumn);
			column = new DataColumn();
			column.ColumnName = "VALUES2";
			column.DataType = Type.GetType("System.String");
			_querydt.Columns.Add(column);
			dataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
			dataGridViewTextBoxColumn.DataPropertyName = "VALUES2";
			dataGridViewTextBoxColumn.Name = "VALUES2";
			dataGridViewTextBoxColumn.HeaderText = "值2";
			dataGridViewTextBoxColumn.Width = 110;
			dataGridViewTextBoxColumn.Visible = true;
			dataGridViewTextBoxColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
			dgvQueryItem.Columns.Add(dataGridViewTextBoxColumn);
			column = new DataColumn();
			column.ColumnName = "OPERATION2";
			column.DataType = Type.GetType("System.String");
			_querydt.Columns.Add(column);
			dataGridViewComboBoxColumn = new DataGridViewComboBoxColumn();
			dataGridViewComboBoxColumn.DataPropertyName = "OPERATION2";
			dataGridViewComboBoxColumn.Name = "OPERATION2";
			dataGridViewComboBoxColumn.HeaderText = "()";
			dataGridViewComboBoxColumn.Width = 30;
			dataGridViewComboBoxColumn.Visible = true;
			dataGridViewComboBoxColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
			dataGridViewComboBoxColumn.DisplayStyleForCurrentCellOnly = true;
			dataGridViewComboBoxColumn.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
			dataGridViewComboBoxColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			dataGridViewComboBoxColumn.FlatStyle = FlatStyle.Flat;
			// Zero to three closing brackets. Their count is not compared with the opening
			// brackets, so the where text carries whatever the rows hold.
			dataGridViewComboBoxColumn.Items.AddRange("", ")", "))", ")))");
			dgvQueryItem.Columns.Add(dataGridViewComboBoxColumn);
			column = new DataColumn();
			column.ColumnName = "RELATION";
			column.DataType = Type.GetType("System.String");
			_querydt.Columns.Add(column);
			dataGridViewComboBoxColumn = new DataGridViewComboBoxColumn();
			dataGridViewComboBoxColumn.DataPropertyName = "RELATION";
			dataGridViewComboBoxColumn.Name = "RELATION";
			dataGridViewComboBoxColumn.HeaderText = "关系";
			dataGridViewComboBoxColumn.Width = 50;
			dataGridViewComboBoxColumn.Visible = true;
			dataGridViewComboBoxColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
			dataGridViewComboBoxColumn.FlatStyle = FlatStyle.Flat;
			dataGridViewComboBoxColumn.DisplayStyleForCurrentCellOnly = true;
			dataGridViewComboBoxColumn.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
			dataGridViewComboBoxColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			// btnOk_Click maps the first item to and; any other text, including an empty cell, is
			// mapped to or.
			dataGridViewComboBoxColumn.Items.AddRange("并且", "或者");
			dgvQueryItem.Columns.Add(dataGridViewComboBoxColumn);
			// The hidden COLNAME and COLTYPE cells feed GetWhere and the overlay editor lookup in
			// dgvQueryItem_CurrentCellChanged.
			column = new DataColumn();
			column.ColumnName = "COLNAME";
			column.DataType = Type.GetType("System.String");
			_querydt.Columns.Add(column);
			dataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
			dataGridViewTextBoxColumn.DataPropertyName = "COLNAME";
			dataGridViewTextBoxColumn.Name = "COLNAME";
			dataGridViewTextBoxColumn.HeaderText = "COLNAME";
			dataGridViewTextBoxColumn.Width = 50;
			dataGridViewTextBoxColumn.Visible = false;
			dataGridViewTextBoxColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
			dgvQueryItem.Columns.Add(dataGridViewTextBoxColumn);
			column = new DataColumn();
			column.ColumnName = "COLTYPE";
			column.DataType = Type.GetType("System.String");
			_querydt.Columns.Add(column);
			dataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
			dataGridViewTextBoxColumn.DataPropertyName = "COLTYPE";
			dataGridViewTextBoxColumn.Name = "COLTYPE";
			dataGridViewTextBoxColumn.HeaderText = "COLTYPE";
			dataGridViewTextBoxColumn.Width = 50;
			dataGridViewTextBoxColumn.Visible = false;
			dataGridViewTextBoxColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
			dgvQueryItem.Columns.Add(dataGridViewTextBoxColumn);
			// Rows from the caller's previous QueryDt are imported so an earlier set of conditions
			// can be edited again. This reads _opForm without a null check.
			DataTable queryDt = _opForm.QueryDt;
			// The rows are imported rather than the caller's table being bound. ImportRow copies
			// values into _querydt's columns by name, so edits here change only _querydt until OK
			// hands it back.
			if (queryDt != null && queryDt.Rows.Count > 0)
			{
				for (int i = 0; i < queryDt.Rows.Count; i++)
				{
					_querydt.ImportRow(queryDt.Rows[i]);
				}
			}
			// Binding happens after the import, so the grid first shows the imported rows.
			dgvQueryItem.DataSource = _querydt;
			dgvQueryItem.RowsDefaultCellStyle.BackColor = Color.FromArgb(255, 255, 225);
			dgvQueryItem.AlternatingRowsDefaultCellStyle.BackColor = Color.FromArgb(247, 247, 247);
			dgvQueryItem.GridColor = Color.FromArgb(149, 189, 226);
			// The _IDX header shows the number of conditions. Every add and delete path resets it.
			dgvQueryItem.Columns["_IDX"].HeaderText = _querydt.Rows.Count.ToString();
			dgvQueryItem.ClearSelection();
			for (int i = 0; i < dgvQueryItem.Columns.Count; i++)
			{
				dgvQueryItem.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
			}
		}

		/// <summary>
		/// Fills the candidate list from the caller's QueryColumns, numbering rows "1.", "2." and
		/// so on. Null entries are skipped without using a number. It also creates one hidden
		/// overlay editor per combobox or date column.
		/// </summary>
		private void initQueryColumns()
		{
			// With no caller there is nothing to list, and dgvQueryCols keeps the empty table
			// bound by CreateLeftDt.
			if (_opForm == null)
			{
				return;
			}
			int rowNumber = 1;
			foreach (DBColumnDisplayInfo queryColumn in _opForm.QueryColumns)
			{
				if (queryColumn == null)
				{
					continue;
				}
				DataRow dataRow = _maindt.NewRow();
				// The number counts only rows that are added. For example, the third non-null
				// field gets "3.".
				dataRow["_IDX"] = rowNumber + ".";
				dataRow["TITLE"] = queryColumn.getTitle();
				dataRow["COLNAME"] = queryColumn.getColname();
				dataRow["COLTYPE"] = queryColumn.getColtype();
				_maindt.Rows.Add(dataRow);
				// Only an edit type of combobox, in any letter case, gets a drop-down editor. Its
				// list comes from the caller for this column name. A null list leaves the column
				// edited as plain text.
				if (queryColumn.getEditcomptype().ToLower().Equals("combobox"))
				{
					DataTable comboxDb = _opForm.getComboxDb(queryColumn.getColname());
					if (comboxDb != null)
					{
						// The combo box lives on the grid and is shown over a value cell only when
						// that cell becomes current. It reads the CBNAME and CBVALUE columns.
						// It is added to the grid before its DataSource is set: Mono binds the list only
						// when the box already has the grid's BindingContext, else it stays empty.
						ComboBox comboBox = new ComboBox();
						dgvQueryItem.Controls.Add(comboBox);
						comboBox.DataSource = comboxDb;
						comboBox.DisplayMember = "CBNAME";
						comboBox.ValueMember = "CBVALUE";
						comboBox.FlatStyle = FlatStyle.Flat;
						comboBox.Visible = false;
						// Choosing an item writes its CBVALUE, not the shown CBNAME, into the
						// current cell.
						comboBox.SelectedIndexChanged += cb_SelectedIndexChanged;
						// Keys are lower-cased column names. A second editor for the same name,
						// such as a column that is both a combobox and a date, replaces the first.
						comboxs[queryColumn.getColname().ToLower()] = comboBox;
					}
				}
				// A column type of date, in any letter case, gets a picker. It is stored under the
				// same key as a combo box for that column and replaces it.
				if (queryColumn.getColtype().ToLower().Equals("date"))
				{
					MyDateTimePicker myDateTimePicker = new MyDateTimePicker();
					// This is only a starting value. dgvQueryItem_CurrentCellChanged sets the time
					// from the cell each time the picker is shown.
					myDateTimePicker.CurrentTime = DateTime.Now;
					myDateTimePicker.BorderStyle = BorderStyle.None;
					myDateTimePicker.Image = Resources.date;
					myDateTimePicker.Visible = false;
					// AutoSize is off so the square size set in dgvQueryItem_CurrentCellChanged,
					// one pixel under the cell height, is kept.
					myDateTimePicker.AutoSize = false;
					myDateTimePicker.SelectedDateTimeEvent += datePicker_SelectedDateTimeEvent;
					dgvQueryItem.Controls.Add(myDateTimePicker);
					comboxs[queryColumn.getColname().ToLower()] = myDateTimePicker;
				}
				rowNumber++;
			}
			// Binding again after the rows are added refreshes dgvQueryCols with the filled table.
			dgvQueryCols.DataSource = _maindt;
			dgvQueryCols.RowsDefaultCellStyle.BackColor = Color.FromArgb(255, 255, 225);
			dgvQueryCols.AlternatingRowsDefaultCellStyle.BackColor = Color.FromArgb(247, 247, 247);
			dgvQueryCols.GridColor = Color.FromArgb(149, 189, 226);
		}

		/// <summary>
		/// Runs when a date is picked. It writes to whichever cell is current, which
		/// dgvQueryItem_CurrentCellChanged made a VALUES1 or VALUES2 cell when it showed the
		/// picker.
		/// </summary>
		private void datePicker_SelectedDateTimeEvent(object sender, EventArgs e)
		{
			// The row and column are saved first because the current cell is moved away and back
			// further down.
			int rowIndex = dgvQueryItem.CurrentCell.RowIndex;
			int columnIndex = dgvQueryItem.CurrentCell.ColumnIndex;
			string name = dgvQueryItem.Columns[columnIndex].Name;
			if (name.ToLower().Equals("values2"))
			{
				// Picking a date for the second value implies a range, so the operator is switched
				// to "between" to match.
				dgvQueryItem.Rows[rowIndex].Cells["OPERATION0"].Value = "范围介于";
			}
			// Dates are written as yyyy-MM-dd text. GetWhere later wraps this text in date'...'
			// for columns of type "date". The cell's editor (EditOnEnter) is closed first, or Mono
			// writes its old text back over the date when the current cell moves.
			dgvQueryItem.EndEdit();
			dgvQueryItem.CurrentCell.Value = ((MyDateTimePicker)sender).CurrentTime.ToString("yyyy-MM-dd");
			// Moving the current cell to column 0 and back makes the grid commit the value just
			// written. It also raises CurrentCellChanged again, which lays out the overlay editors
			// for that cell.
			dgvQueryItem.CurrentCell = dgvQueryItem.Rows[rowIndex].Cells[0];
			dgvQueryItem.CurrentCell = dgvQueryItem.Rows[rowIndex].Cells[columnIndex];
			((MyDateTimePicker)sender).Visible = false;
		}

		/// <summary>
		/// This also fires when dgvQueryItem_CurrentCellChanged sets SelectedValue and the
		/// selection changes, which writes the box's value back into the current cell.
		/// </summary>
		private void cb_SelectedIndexChanged(object sender, EventArgs e)
		{
			// As for dates, the cell's editor is closed first, or Mono writes its old text back.
			dgvQueryItem.EndEdit();
			dgvQueryItem.CurrentCell.Value = ((ComboBox)sender).SelectedValue;
		}

		/// <summary>
		/// Copies the picker's displayed text, in the picker's own format rather than yyyy-MM-dd,
		/// into the current cell.
		/// </summary>
		private void datePicker_TextChanged(object sender, EventArgs e)
		{
			dgvQueryItem.CurrentCell.Value = ((DateTimePicker)sender).Text;
		}

		/// <summary>
		/// Two tabs share the left pane: templates and candidate fields. SetActiveTab(1) opens on
		/// the candidate fields.
		/// </summary>
		private void CreateLeftBar()
		{
			// The two tab buttons use the same style settings. Only the name, image and caption
			// differ.
			MyTabButton myTabButton = new MyTabButton();
			myTabButton.ShowCloseBtn = false;
			myTabButton.Actived = false;
			myTabButton.ActivedTextFont = new Font("微软雅黑", 9.75f, FontStyle.Bold);
			myTabButton.BackColor = Color.FromArgb(169, 209, 246);
			myTabButton.ActiveBackColor = Color.FromArgb(169, 209, 246);
			myTabButton.BackColor1 = Color.FromArgb(238, 247, 255);
			myTabButton.BackColor2 = Color.FromArgb(238, 247, 255);
			myTabButton.Style = MyStyle.Vertical;
			myTabButton.Name = "myLeftTab1";
			myTabButton.MinimumSize = new Size(80, 31);
			myTabButton.TabImage = Resources.Query5;
			myTabButton.TextFont = new Font("微软雅黑", 9.75f);
			myTabButton.Caption = "选择模版";
			// Mb_panel1 and Mb_panel2 have fixed positions in InitializeComponent. Docking them to
			// fill here makes each take the space left above the bottom-docked tab strip.
			Mb_panel1.Dock = DockStyle.Fill;
			myTopTabs.AddTab(myTabButton, Mb_panel1);
			myTabButton = new MyTabButton();
			myTabButton.ShowCloseBtn = false;
			myTabButton.Actived = false;
			myTabButton.ActivedTextFont = new Font("微软雅黑", 9.75f, FontStyle.Bold);
			myTabButton.BackColor = Color.FromArgb(169, 209, 246);
			myTabButton.ActiveBackColor = Color.FromArgb(169, 209, 246);
			myTabButton.BackColor1 = Color.FromArgb(238, 247, 255);
			myTabButton.BackColor2 = Color.FromArgb(238, 247, 255);
			myTabButton.Style = MyStyle.Vertical;
			myTabButton.Name = "myLeftTab2";
			myTabButton.MinimumSize = new Size(80, 31);
			myTabButton.TabImage = Resources.Query6;
			myTabButton.TextFont = new Font("微软雅黑", 9.75f);
			myTabButton.Caption = "备选项目";
			Mb_panel2.Dock = DockStyle.Fill;
			myTopTabs.AddTab(myTabButton, Mb_panel2);
			myTopTabs.SetActiveTab(1);
		}

		/// <summary>
		/// The right pane has a single tab that holds the condition grid.
		/// </summary>
		private void CreateRightBar()
		{
			MyTabButton myTabButton = new MyTabButton();
			myTabButton.ShowCloseBtn = false;
			myTabButton.Actived = false;
			myTabButton.ActivedTextFont = new Font("微软雅黑", 9.75f, FontStyle.Bold);
			myTabButton.BackColor = Color.FromArgb(169, 209, 246);
			myTabButton.Curvature = 0;
			myTabButton.ActiveBackColor = Color.FromArgb(169, 209, 246);
			myTabButton.BackColor1 = Color.FromArgb(238, 247, 255);
			myTabButton.BackColor2 = Color.FromArgb(238, 247, 255);
			myTabButton.Style = MyStyle.Vertical;
			myTabButton.Name = "myMainTab1";
			myTabButton.MinimumSize = new Size(80, 31);
			myTabButton.TabImage = Resources.Query7;
			myTabButton.TextFont = new Font("微软雅黑", 9.75f);
			myTabButton.Caption = "组合条件";
			// Main_panel is already docked to fill in InitializeComponent, so it is not docked
			// here.
			myTabs1.AddTab(myTabButton, Main_panel);
			myTabs1.SetActiveTab(0);
		}

		private void panel3_MouseDown(object sender, MouseEventArgs e)
		{
			// Only a left-button press starts a drag. Other buttons do nothing.
			if (e.Button == MouseButtons.Left)
			{
				ReleaseCapture();
				// 61458 is SC_MOVE (61456) plus HTCAPTION (2). After the mouse capture is
				// released, this makes Windows treat the press as a drag on a title bar, so the
				// borderless form can be moved by its header panel and label.
				SendMessage(base.Handle, WM_SYSCOMMAND, SC_MOVE + HTCAPTION, 0);
			}
		}

		/// <summary>
		/// Builds the SQL fragment for one condition row: opening brackets, then column and
		/// operator with its value, then closing brackets. For example, COLNAME PRICE, a numeric
		/// type, operator "等于" and value 12.5 give " PRICE = 12.5 ". An operator that matches no
		/// case adds nothing, so the fragment holds only the brackets.
		/// </summary>
		private string GetWhere(DataGridViewRow dgvr)
		{
			// Unset cells of a bound row hold DBNull, whose ToString is the empty string. So a row
			// with no brackets, values or relation reads them as empty text here.
			StringBuilder stringBuilder = new StringBuilder();
			string openBrackets = dgvr.Cells["OPERATION1"].Value.ToString();
			string operation = dgvr.Cells["OPERATION0"].Value.ToString();
			string colname = dgvr.Cells["COLNAME"].Value.ToString();
			string coltype = dgvr.Cells["COLTYPE"].Value.ToString();
			string values1 = dgvr.Cells["VALUES1"].Value.ToString();
			string values2 = dgvr.Cells["VALUES2"].Value.ToString();
			string closeBrackets = dgvr.Cells["OPERATION2"].Value.ToString();
			// Single quotes are doubled for values placed inside '...'. For example, O'Brien
			// becomes 'O''Brien'.
			string quotedValues1 = values1.Replace("'", "''");
			string quotedValues2 = values2.Replace("'", "''");
			// For types other than varchar and date, FormatLiteral decides whether the value goes
			// in bare, as a number, or quoted, as text.
			string literalValues1 = FormatLiteral(values1);
			string literalValues2 = FormatLiteral(values2);
			// Opening brackets come first with a leading space, so "((" adds " ((".
			if (!string.IsNullOrEmpty(openBrackets))
			{
				stringBuilder.Append(" " + openBrackets);
			}
			// ToString never gives null, so this test always passes. An empty operator from an
			// unset cell matches no case and adds nothing.
			if (operation != null)
			{
				switch (operation)
				{
				case "等于":
					stringBuilder.Append(" " + colname + " =");
					switch (coltype)
					{
					case "varchar":
						stringBuilder.Append(" '" + quotedValues1 + "' ");
						break;
					// A date value goes inside a date'...' literal with its yyyy-MM-dd text
					// unchanged, for example date'YYYY-MM-DD' with the picked digits.
					case "date":
						stringBuilder.Append(" date'" + quotedValues1 + "' ");
						break;
					// The default branch covers every column type other than exactly "varchar" and
					// "date". The switch is case-sensitive, so "VARCHAR" also lands here and goes
					// through FormatLiteral.
					default:
						stringBuilder.Append(" " + literalValues1 + " ");
						break;
					}
					break;
				// Between uses both values. VALUES2 is read only here.
				case "范围介于":
					// Example: PRICE with values 10 and 20 gives " PRICE between 10 and 20 ".
					stringBuilder.Append(" " + colname + " between");
					switch (coltype)
					{
					case "varchar":
						stringBuilder.Append(" '" + quotedValues1 + "' and '" + quotedValues2 + "' ");
						break;
					case "date":
						stringBuilder.Append(" date'" + quotedValues1 + "' and date'" + quotedValues2 + "' ");
						break;
					default:
						stringBuilder.Append(" " + literalValues1 + " and " + literalValues2 + " ");
						break;
					}
					break;
				// The varchar and numeric branches of this operator and the next four append no
				// trailing space. The closing bracket and the and or or join bring their own
				// leading spaces.
				case "不等于":
					stringBuilder.Append(" " + colname + " <>");
					switch (coltype)
					{
					case "varchar":
						stringBuilder.Append(" '" + quotedValues1 + "'");
						break;
					case "date":
						stringBuilder.Append(" date'" + quotedValues1 + "' ");
						break;
					default:
						stringBuilder.Append(" " + literalValues1);
						break;
					}
					break;
				case "大于":
					stringBuilder.Append(" " + colname + " >");
					switch (coltype)
					{
					case "varchar":
						stringBuilder.Append(" '" + quotedValues1 + "'");
						break;
					case "date":
						stringBuilder.Append(" date'" + quotedValues1 + "' ");
						break;
					default:
						stringBuilder.Append(" " + literalValues1);
						break;
					}
					break;
				case "大于等于":
					stringBuilder.Append(" " + colname + " >=");
					switch (coltype)
					{
					case "varchar":
						stringBuilder.Append(" '" + quotedValues1 + "'");
						break;
					case "date":
						stringBuilder.Append(" date'" + quotedValues1 + "' ");
						break;
					default:
						stringBuilder.Append(" " + literalValues1);
						break;
					}
					break;
				case "小于":
					stringBuilder.Append(" " + colname + " <");
					switch (coltype)
					{
					case "varchar":
						stringBuilder.Append(" '" + quotedValues1 + "'");
						break;
					case "date":
						stringBuilder.Append(" date'" + quotedValues1 + "' ");
						break;
					default:
						stringBuilder.Append(" " + literalValues1);
						break;
					}
					break;
				case "小于等于":
					stringBuilder.Append(" " + colname + " <=");
					switch (coltype)
					{
					case "varchar":
						stringBuilder.Append(" '" + quotedValues1 + "'");
						break;
					case "date":
						stringBuilder.Append(" date'" + quotedValues1 + "' ");
						break;
					default:
						stringBuilder.Append(" " + literalValues1);
						break;
					}
					break;
				// Like patterns wrap the escaped value in % on both sides, so the match can fall
				// anywhere in the column. The column type is ignored.
				case "包含":
					stringBuilder.Append(" " + colname + " like ");
					// Only single quotes are escaped, so % or _ typed in the value also act as
					// wildcards. Example: NAME with ab gives " NAME like  '%ab%'", with two
					// spaces.
					stringBuilder.Append(" '%" + quotedValues1 + "%'");
					break;
				case "不包含":
					stringBuilder.Append(" " + colname + " not like ");
					stringBuilder.Append(" '%" + quotedValues1 + "%'");
					break;
				// The value is treated as a comma-separated list. FormatInList quotes each item as
				// needed.
				case "存在于":
					// Example: CODE with 1,2,x gives " CODE in  (1,2,'x')".
					stringBuilder.Append(" " + colname + " in ");
					stringBuilder.Append(" (" + FormatInList(values1) + ")");
					break;
				case "不存在于":
					stringBuilder.Append(" " + colname + " not in ");
					stringBuilder.Append(" (" + FormatInList(values1) + ")");
					break;
				// Null tests take no value, so anything typed in VALUES1 or VALUES2 is ignored.
				case "为空":
					stringBuilder.Append(" " + colname + " is null");
					break;
				case "不为空":
					stringBuilder.Append(" " + colname + " is not null");
					break;
				}
			}
			// Closing brackets carry spaces on both sides, so "))" adds " )) ".
			if (!string.IsNullOrEmpty(closeBrackets))
			{
				stringBuilder.Append(" " + closeBrackets + " ");
			}
			// The result is empty only when the row has no brackets and an operator that matches
			// no case. btnOk_Click skips such rows.
			return stringBuilder.ToString();
		}

		/// <summary>
		/// A value that parses as a decimal under the invariant culture is returned unchanged, for
		/// example "12.5" or "1e3". Anything else is quoted with its single quotes doubled, so
		/// "abc" becomes 'abc'. A comma decimal such as "12,5" does not parse and is therefore
		/// quoted.
		/// </summary>
		private static string FormatLiteral(string value)
		{
			// NumberStyles.Float allows surrounding spaces, a sign, a decimal point and an
			// exponent, but no group separators, so "1,000" is quoted. A value beyond decimal's
			// range, such as "1e30", fails the parse and is quoted too.
			decimal number;
			if (decimal.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out number))
			{
				// The text as typed is returned, not the parsed number, so " 12" keeps its space
				// and "-5" keeps its sign.
				return value;
			}
			// Example: it's becomes 'it''s'.
			return "'" + value.Replace("'", "''") + "'";
		}

		/// <summary>
		/// Splits on commas that lie outside single quotes. A doubled quote toggles the flag twice,
		/// so it does not end a quoted run. For example, 1,'a,b',x becomes 1,'a,b','x'. An empty
		/// list still yields one item.
		/// </summary>
		private static string FormatInList(string list)
		{
			List<string> items = new List<string>();
			StringBuilder item = new StringBuilder();
			bool inQuote = false;
			// A leading, trailing or doubled comma produces an empty item, which FormatLiteral
			// quotes. For example, "1,," becomes 1,'',''.
			foreach (char c in list)
			{
				if (c == '\'')
				{
					// The quote character itself is kept in the item. Only commas are dropped, and
					// only when they fall outside quotes.
					inQuote = !inQuote;
				}
				// An unbalanced quote leaves inQuote set to the end of the text, so later commas
				// stay inside the last item. For example, 'a,b stays one item and becomes '''a,b'.
				if (c == ',' && !inQuote)
				{
					items.Add(FormatInItem(item.ToString()));
					item.Clear();
				}
				else
				{
					item.Append(c);
				}
			}
			// The text after the last comma, or the whole string when there is no comma, becomes
			// the final item.
			items.Add(FormatInItem(item.ToString()));
			// Items are joined with bare commas, but spaces typed around an item stay inside it.
			// For example, "1, 2" yields the items "1" and " 2", and " 2" parses as a number, so
			// the result is again "1, 2".
			return string.Join(",", items);
		}

		/// <summary>
		/// An item already wrapped in quotes is kept as typed, including its surrounding spaces.
		/// This applies only when every quote inside it is doubled. Any other item goes through
		/// FormatLiteral.
		/// </summary>
		private static string FormatInItem(string item)
		{
			// The trimmed copy is used only for the test. A passing item is returned untrimmed.
			string trimmed = item.Trim();
			// Example: 'it''s' passes. 'a'b' has a lone inner quote, so it goes to FormatLiteral
			// and becomes '''a''b'''.
			if (trimmed.Length >= 2 && trimmed[0] == '\'' && trimmed[trimmed.Length - 1] == '\'' && !trimmed.Substring(1, trimmed.Length - 2).Replace("''", "").Contains("'"))
			{
				return item;
			}
			return FormatLiteral(item);
		}

		/// <summary>
		/// Joins the fragments of all rows in grid order. Each row's RELATION decides whether its
		/// fragment joins the text before it with and or or. The relation of the first contributing
		/// row is never used. An empty grid returns without closing the dialog.
		/// </summary>
		private void btnOk_Click(object sender, EventArgs e)
		{
			// Example: row A = 1 with relation and, then row B = 2 with relation or, gives " A = 1
			// or  B = 2 ". Each row's own relation decides the join in front of it.
			string text = "";
			if (dgvQueryItem.RowCount > 0)
			{
				// RowCount matches _querydt's row count, because the grid allows no user-added
				// rows.
				for (int i = 0; i < dgvQueryItem.RowCount; i++)
				{
					DataGridViewRow dataGridViewRow = dgvQueryItem.Rows[i];
					// An unset relation reads as empty text and takes the or branch below.
					string relation = dataGridViewRow.Cells["RELATION"].Value.ToString();
					string where = GetWhere(dataGridViewRow);
					// Rows that produce an empty fragment are skipped, and their relation is
					// skipped with them.
					if (string.IsNullOrEmpty(where))
					{
						continue;
					}
					if (!string.IsNullOrEmpty(text))
					{
						if (relation.Equals("并且"))
						{
							text = text + " and " + where;
						}
						else
						{
							text = text + " or " + where;
						}
					}
					else
					{
						text += where;
					}
				}
			}
			else
			{
				// With no rows at all, the dialog stays open and the caller's where text is left
				// as it was.
				return;
			}
			// The where text and the condition table are handed to the calling screen before the
			// dialog closes. The query runs only after Close, so the screen sees the new values.
			base.DialogResult = DialogResult.OK;
			// If every row gave an empty fragment, text is still empty here, and the caller
			// receives an empty filter, just as btnAll_Click sends.
			if (_opForm != null)
			{
				_opForm.UserOtherWhere = text;
				// The caller receives this dialog's table itself. CreateRightDt imports its rows
				// the next time the dialog opens, so the conditions reappear.
				_opForm.QueryDt = _querydt;
				Close();
				_opForm.doQuery();
			}
			else
			{
				MessageUnits.ShowErrorMessage("提示", "查询失败！", "未找到对应功能：" + _optitle + ",可能被关闭！");
			}
		}

		/// <summary>
		/// Shared by the close image button and the Cancel button. The caller's where text and
		/// QueryDt are left unchanged.
		/// </summary>
		private void btnClose_Click(object sender, EventArgs e)
		{
			base.DialogResult = DialogResult.Cancel;
			Close();
		}

		/// <summary>
		/// Adds the selected field as a new condition with the defaults "等于" and "并且". The number
		/// is the row count plus one.
		/// </summary>
		private void btnAdd_Click(object sender, EventArgs e)
		{
			// An empty candidate list returns before any grid access, which also covers a double
			// click on an empty dgvQueryCols.
			if (_maindt.Rows.Count <= 0)
			{
				return;
			}
			// This reads CurrentRow.Index, so it expects dgvQueryCols to have a current row. The
			// candidate list is also wired to this handler through DoubleClick.
			int index = dgvQueryCols.CurrentRow.Index;
			if (index >= 0)
			{
				DataRow dataRow = _querydt.NewRow();
				// An int is stored into a string column and becomes text such as "4", without the
				// dot used in the candidate list.
				dataRow["_IDX"] = _querydt.Rows.Count + 1;
				dataRow["TITLE"] = dgvQueryCols.Rows[index].Cells["TITLE"].Value;
				dataRow["COLNAME"] = dgvQueryCols.Rows[index].Cells["COLNAME"].Value;
				dataRow["COLTYPE"] = dgvQueryCols.Rows[index].Cells["COLTYPE"].Value;
				// A new condition has no brackets or values. For a numeric column, GetWhere then
				// gives " PRICE = '' ", because FormatLiteral quotes the empty value.
				dataRow["OPERATION0"] = "等于";
				dataRow["RELATION"] = "并且";
				_querydt.Rows.Add(dataRow);
			}
			else
			{
				DataRow dataRow = _querydt.NewRow();
				dataRow["_IDX"] = _querydt.Rows.Count + 1;
				dataRow["TITLE"] = dgvQueryCols.Rows[0].Cells["TITLE"].Value;
				dataRow["COLNAME"] = dgvQueryCols.Rows[0].Cells["COLNAME"].Value;
				dataRow["COLTYPE"] = dgvQueryCols.Rows[0].Cells["COLTYPE"].Value;
				dataRow["OPERATION0"] = "等于";
				dataRow["RELATION"] = "并且";
				_querydt.Rows.Add(dataRow);
			}
			// Keeps the header count in step with the table after the add.
			dgvQueryItem.Columns["_IDX"].HeaderText = _querydt.Rows.Count.ToString();
			dgvQueryItem.ClearSelection();
		}

		/// <summary>
		/// Removes the current condition from _querydt, and the bound grid drops its row with it
		/// (Mono's grid does not pass a removal of its own rows on to the table).
		/// </summary>
		private void btnDel_Click(object sender, EventArgs e)
		{
			if (_querydt.Rows.Count > 0)
			{
				// The grid row index equals the _querydt row index because every column is
				// NotSortable and no rows are added through the grid.
				int rowIndex = dgvQueryItem.CurrentRow.Index;
				if (rowIndex >= 0)
				{
					_querydt.Rows.RemoveAt(rowIndex);
				}
				// Renumbering from 1 keeps the numbers contiguous. For example, deleting row 2 of
				// 1, 2, 3 leaves 1, 2.
				for (int i = 0; i < _querydt.Rows.Count; i++)
				{
					_querydt.Rows[i]["_IDX"] = i + 1;
				}
				dgvQueryItem.Columns["_IDX"].HeaderText = _querydt.Rows.Count.ToString();
			}
		}

		private void btnDelAll_Click(object sender, EventArgs e)
		{
			if (_querydt.Rows.Count > 0)
			{
				// Deletes from the end so the remaining indexes stay valid as rows go.
				for (int i = dgvQueryItem.Rows.Count - 1; i >= 0; i--)
				{
					_querydt.Rows.RemoveAt(i);
				}
				// After this loop the table is empty, so the header shows "0".
				dgvQueryItem.Columns["_IDX"].HeaderText = _querydt.Rows.Count.ToString();
			}
		}

		/// <summary>
		/// Appends one condition for every candidate field in list order, each with the default
		/// operator and relation.
		/// </summary>
		private void btnAddAll_Click(object sender, EventArgs e)
		{
			if (_maindt.Rows.Count > 0)
			{
				// Fields that are already conditions are added again. Rows are not checked for
				// duplicates.
				for (int i = 0; i < dgvQueryCols.Rows.Count; i++)
				{
					DataRow dataRow = _querydt.NewRow();
					// Numbers continue from the existing count. For example, with 2 conditions and
					// 3 fields, the new rows are numbered 3, 4 and 5.
					dataRow["_IDX"] = _querydt.Rows.Count + 1;
					dataRow["TITLE"] = dgvQueryCols.Rows[i].Cells["TITLE"].Value;
					dataRow["COLNAME"] = dgvQueryCols.Rows[i].Cells["COLNAME"].Value;
					dataRow["COLTYPE"] = dgvQueryCols.Rows[i].Cells["COLTYPE"].Value;
					dataRow["OPERATION0"] = "等于";
					dataRow["RELATION"] = "并且";
					_querydt.Rows.Add(dataRow);
				}
				dgvQueryItem.Columns["_IDX"].HeaderText = _querydt.Rows.Count.ToString();
				dgvQueryItem.ClearSelection();
			}
		}

		/// <summary>
		/// A double click deletes a condition only when it lands on the TITLE column. The value and
		/// combo cells stay free for editing.
		/// </summary>
		private void dgvQueryItem_DoubleClick(object sender, EventArgs e)
		{
			if (_querydt.Rows.Count > 0 && dgvQueryItem.Columns[dgvQueryItem.CurrentCell.ColumnIndex].Name.Equals("TITLE"))
			{
				// The rest works as in btnDel_Click: remove the current row, renumber, then update
				// the header count.
				int rowIndex = dgvQueryItem.CurrentRow.Index;
				if (rowIndex >= 0)
				{
					_querydt.Rows.RemoveAt(rowIndex);
				}
				for (int i = 0; i < _querydt.Rows.Count; i++)
				{
					_querydt.Rows[i]["_IDX"] = i + 1;
				}
				dgvQueryItem.Columns["_IDX"].HeaderText = _querydt.Rows.Count.ToString();
			}
		}

		/// <summary>
		/// Runs the query with an empty extra filter. QueryDt is left unchanged, so the saved
		/// conditions still show on the next open.
		/// </summary>
		private void btnAll_Click(object sender, EventArgs e)
		{
			base.DialogResult = DialogResult.OK;
			if (_opForm != null)
			{
				// An empty string clears the extra filter on the caller. QueryDt is not touched.
				_opForm.UserOtherWhere = "";
				// As in btnOk_Click, the dialog closes before the caller's query runs.
				Close();
				_opForm.doQuery();
			}
			else
			{
				MessageUnits.ShowErrorMessage("提示", "查询失败！", "未找到对应功能：" + _optitle + ",可能被关闭！");
			}
		}

		/// <summary>
		/// Hides every overlay editor, then shows the column's own when a VALUES1 or VALUES2 cell
		/// becomes current. All exceptions are swallowed, including those raised while the grid
		/// has no current cell.
		/// </summary>
		private void dgvQueryItem_CurrentCellChanged(object sender, EventArgs e)
		{
			try
			{
				// Hiding every editor first means at most one is visible afterwards: the one for
				// the current row's field.
				foreach (Control editor in comboxs.Values)
				{
					editor.Visible = false;
				}
				int columnIndex = dgvQueryItem.CurrentCell.ColumnIndex;
				int rowIndex = dgvQueryItem.CurrentCell.RowIndex;
				string name = dgvQueryItem.Columns[columnIndex].Name;
				// The editor is chosen by the row's COLNAME, not by the grid column. So one row
				// shows its field's editor in both VALUES1 and VALUES2.
				string colname = dgvQueryItem.Rows[rowIndex].Cells["COLNAME"].Value.ToString();
				object combox = getCombox(colname);
				if (name.ToLower().Equals("values1") || name.ToLower().Equals("values2"))
				{
					Rectangle cellDisplayRectangle = dgvQueryItem.GetCellDisplayRectangle(columnIndex, rowIndex, false);
					// A field with no overlay editor keeps plain text editing in the cell.
					if (combox == null)
					{
						return;
					}
					if (combox is ComboBox)
					{
						ComboBox comboBox = combox as ComboBox;
						// Setting SelectedValue selects the item whose CBVALUE equals the cell
						// value, and that can raise cb_SelectedIndexChanged.
						comboBox.SelectedValue = dgvQueryItem.CurrentCell.Value;
						// The combo box covers the whole cell, taking its display rectangle
						// exactly.
						comboBox.Left = cellDisplayRectangle.Left;
						comboBox.Top = cellDisplayRectangle.Top;
						comboBox.Width = cellDisplayRectangle.Width;
						comboBox.Height = cellDisplayRectangle.Height;
						comboBox.Visible = true;
					}
					else
					{
						MyDateTimePicker myDateTimePicker = combox as MyDateTimePicker;
						try
						{
							// A cell value that cannot be converted to a date falls back to now.
							myDateTimePicker.CurrentTime = Convert.ToDateTime(dgvQueryItem.CurrentCell.Value);
						}
						catch
						{
							myDateTimePicker.CurrentTime = DateTime.Now;
						}
						// The picker is a square button at the right edge of the cell. For a
						// 110x20 cell at x=300, it is 19x19 at x=390.
						myDateTimePicker.Width = cellDisplayRectangle.Height - 1;
						myDateTimePicker.Height = cellDisplayRectangle.Height - 1;
						myDateTimePicker.Location = new Point(cellDisplayRectangle.Left + cellDisplayRectangle.Width - cellDisplayRectangle.Height, cellDisplayRectangle.Top);
						myDateTimePicker.Visible = true;
					}
				}
				else
				{
					// For cells other than the two value cells, the lookup only hides the editor
					// again, since every editor was already hidden above.
					if (combox == null)
					{
						return;
					}
					if (combox is ComboBox)
					{
						ComboBox comboBox = combox as ComboBox;
						comboBox.Visible = false;
					}
					else
					{
						MyDateTimePicker myDateTimePicker = combox as MyDateTimePicker;
						myDateTimePicker.Visible = false;
					}
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Case-insensitive lookup by column name. Returns null when the column has no overlay
		/// editor.
		/// </summary>
		private object getCombox(string colname)
		{
			// Keys are stored lower-cased, so comparing them with the lower-cased colname gives a
			// case-insensitive match. The first match ends the scan.
			object result = null;
			foreach (KeyValuePair<string, object> pair in comboxs)
			{
				if (pair.Key.Equals(colname.ToLower()))
				{
					result = pair.Value;
					break;
				}
			}
			return result;
		}

		/// <summary>
		/// The overlay editors are child controls of dgvQueryItem, so they are disposed along with
		/// the form's controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// components is created at the start of InitializeComponent, so it is non-null here on
			// every path through a constructor.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Lays out a 28-pixel header with the title and window buttons. Below it sit a 212-pixel
		/// candidate pane, a 30-pixel strip of add and delete buttons, the condition pane, and a
		/// 40-pixel row of flat buttons at the bottom. The form has no border, stays on top and
		/// starts centred on screen. Click handlers are attached only to btnClose, btnCancel,
		/// btnOk, btnAll and the four buttons in the middle strip. The grid columns and operator
		/// items set here are replaced by CreateLeftDt and CreateRightDt when the form is built
		/// with a caller.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
			System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(Selvatec.FrmQuery));
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
			this.panel1 = new System.Windows.Forms.Panel();
			this.panel2 = new System.Windows.Forms.Panel();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.panel3 = new System.Windows.Forms.Panel();
			this.label1 = new System.Windows.Forms.Label();
			this.myImageButton2 = new RennoVel.MyImageButton();
			this.btnClose = new RennoVel.MyImageButton();
			this.panel4 = new System.Windows.Forms.Panel();
			this.panel5 = new System.Windows.Forms.Panel();
			this.panel7 = new System.Windows.Forms.Panel();
			this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
			this.panel8 = new System.Windows.Forms.Panel();
			this.panel10 = new System.Windows.Forms.Panel();
			this.Mb_panel2 = new System.Windows.Forms.Panel();
			this.dgvQueryCols = new RennoVel.DataGridViewEx(this.components);
			this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Mb_panel1 = new System.Windows.Forms.Panel();
			this.dataGridViewEx1 = new RennoVel.DataGridViewEx(this.components);
			this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataGridViewTextBoxColumn11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.panel13 = new System.Windows.Forms.Panel();
			this.myTopTabs = new RennoVel.MyTabs();
			this.panel9 = new System.Windows.Forms.Panel();
			this.panel11 = new System.Windows.Forms.Panel();
			this.Main_panel = new System.Windows.Forms.Panel();
			this.dgvQueryItem = new RennoVel.DataGridViewEx(this.components);
			this._IDX = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.OPERATION1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.TITLE = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.OPERATION0 = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this.VALUE1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.VALUE2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.OPERATION2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.RELATION = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.COLNAME = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.COLTYPE = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.panel14 = new System.Windows.Forms.Panel();
			this.myTabs1 = new RennoVel.MyTabs();
			this.panel12 = new System.Windows.Forms.Panel();
			this.btnDelAll = new RennoVel.MyImageButton();
			this.btnAddAll = new RennoVel.MyImageButton();
			this.btnDel = new RennoVel.MyImageButton();
			this.btnAdd = new RennoVel.MyImageButton();
			this.panel6 = new System.Windows.Forms.Panel();
			this.btnCancel = new RennoVel.MyFlatButton();
			this.btnOk = new RennoVel.MyFlatButton();
			this.btnApply = new RennoVel.MyFlatButton();
			this.btnAll = new RennoVel.MyFlatButton();
			this.myFlatButton3 = new RennoVel.MyFlatButton();
			this.myFlatButton2 = new RennoVel.MyFlatButton();
			this.myFlatButton1 = new RennoVel.MyFlatButton();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.tableLayoutPanel1.SuspendLayout();
			this.panel3.SuspendLayout();
			this.panel4.SuspendLayout();
			this.panel5.SuspendLayout();
			this.panel7.SuspendLayout();
			this.tableLayoutPanel2.SuspendLayout();
			this.panel8.SuspendLayout();
			this.panel10.SuspendLayout();
			this.Mb_panel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvQueryCols)).BeginInit();
			this.Mb_panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewEx1)).BeginInit();
			this.panel13.SuspendLayout();
			this.panel9.SuspendLayout();
			this.panel11.SuspendLayout();
			this.Main_panel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvQueryItem)).BeginInit();
			this.panel14.SuspendLayout();
			this.panel12.SuspendLayout();
			this.panel6.SuspendLayout();
			base.SuspendLayout();
			this.panel1.BackColor = System.Drawing.Color.FromArgb(109, 149, 186);
			this.panel1.Controls.Add(this.panel2);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Margin = new System.Windows.Forms.Padding(0);
			this.panel1.Name = "panel1";
			this.panel1.Padding = new System.Windows.Forms.Padding(1);
			this.panel1.Size = new System.Drawing.Size(879, 444);
			this.panel1.TabIndex = 0;
			this.panel2.BackColor = System.Drawing.SystemColors.Control;
			this.panel2.Controls.Add(this.tableLayoutPanel1);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel2.Location = new System.Drawing.Point(1, 1);
			this.panel2.Margin = new System.Windows.Forms.Padding(0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(877, 442);
			this.panel2.TabIndex = 0;
			this.tableLayoutPanel1.ColumnCount = 1;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100f));
			this.tableLayoutPanel1.Controls.Add(this.panel3, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.panel4, 0, 1);
			this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 2;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28f));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100f));
			this.tableLayoutPanel1.Size = new System.Drawing.Size(877, 442);
			this.tableLayoutPanel1.TabIndex = 1;
			this.panel3.BackColor = System.Drawing.Color.FromArgb(149, 189, 226);
			this.panel3.Controls.Add(this.label1);
			this.panel3.Controls.Add(this.myImageButton2);
			this.panel3.Controls.Add(this.btnClose);
			this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel3.Location = new System.Drawing.Point(0, 0);
			this.panel3.Margin = new System.Windows.Forms.Padding(0);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(877, 28);
			this.panel3.TabIndex = 0;
			this.panel3.MouseDown += new System.Windows.Forms.MouseEventHandler(panel3_MouseDown);
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("微软雅黑", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
			this.label1.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label1.Location = new System.Drawing.Point(4, 4);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(74, 22);
			this.label1.TabIndex = 5;
			this.label1.Text = "组合查询";
			this.label1.MouseDown += new System.Windows.Forms.MouseEventHandler(panel3_MouseDown);
			this.myImageButton2.Image = Selvatec.Properties.Resources.min_2_0;
			this.myImageButton2.ImageLeave = Selvatec.Properties.Resources.min_2_0;
			this.myImageButton2.ImageMove = Selvatec.Properties.Resources.min_2_1;
			this.myImageButton2.Location = new System.Drawing.Point(822, 0);
			this.myImageButton2.Margin = new System.Windows.Forms.Padding(0);
			this.myImageButton2.Name = "myImageButton2";
			this.myImageButton2.Size = new System.Drawing.Size(20, 19);
			this.myImageButton2.TabIndex = 4;
			this.btnClose.Image = Selvatec.Properties.Resources.close_2_0;
			this.btnClose.ImageLeave = Selvatec.Properties.Resources.close_2_0;
			this.btnClose.ImageMove = Selvatec.Properties.Resources.close_2_1;
			this.btnClose.Location = new System.Drawing.Point(845, 0);
			this.btnClose.Margin = new System.Windows.Forms.Padding(0);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(26, 18);
			this.btnClose.TabIndex = 3;
			this.btnClose.Click += new System.EventHandler(btnClose_Click);
			this.panel4.BackColor = System.Drawing.Color.FromArgb(149, 189, 226);
			this.panel4.Controls.Add(this.panel5);
			this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel4.Location = new System.Drawing.Point(0, 28);
			this.panel4.Margin = new System.Windows.Forms.Padding(0);
			this.panel4.Name = "panel4";
			this.panel4.Padding = new System.Windows.Forms.Padding(3, 0, 3, 3);
			this.panel4.Size = new System.Drawing.Size(877, 414);
			this.panel4.TabIndex = 1;
			this.panel5.BackColor = System.Drawing.SystemColors.Control;
			this.panel5.Controls.Add(this.panel7);
			this.panel5.Controls.Add(this.panel6);
			this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel5.Location = new System.Drawing.Point(3, 0);
			this.panel5.Margin = new System.Windows.Forms.Padding(0);
			this.panel5.Name = "panel5";
			this.panel5.Size = new System.Drawing.Size(871, 411);
			this.panel5.TabIndex = 0;
			this.panel7.Controls.Add(this.tableLayoutPanel2);
			this.panel7.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel7.Location = new System.Drawing.Point(0, 0);
			this.panel7.Margin = new System.Windows.Forms.Padding(0);
			this.panel7.Name = "panel7";
			this.panel7.Size = new System.Drawing.Size(871, 371);
			this.panel7.TabIndex = 1;
			this.tableLayoutPanel2.ColumnCount = 3;
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 212f));
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30f));
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel2.Controls.Add(this.panel8, 0, 0);
			this.tableLayoutPanel2.Controls.Add(this.panel9, 2, 0);
			this.tableLayoutPanel2.Controls.Add(this.panel12, 1, 0);
			this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
			this.tableLayoutPanel2.Name = "tableLayoutPanel2";
			this.tableLayoutPanel2.RowCount = 1;
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100f));
			this.tableLayoutPanel2.Size = new System.Drawing.Size(871, 371);
			this.tableLayoutPanel2.TabIndex = 0;
			this.panel8.BackColor = System.Drawing.Color.FromArgb(109, 149, 186);
			this.panel8.Controls.Add(this.panel10);
			this.panel8.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel8.Location = new System.Drawing.Point(0, 0);
			this.panel8.Margin = new System.Windows.Forms.Padding(0);
			this.panel8.Name = "panel8";
			this.panel8.Padding = new System.Windows.Forms.Padding(1);
			this.panel8.Size = new System.Drawing.Size(212, 371);
			this.panel8.TabIndex = 0;
			this.panel10.BackColor = System.Drawing.SystemColors.Control;
			this.panel10.Controls.Add(this.Mb_panel2);
			this.panel10.Controls.Add(this.Mb_panel1);
			this.panel10.Controls.Add(this.panel13);
			this.panel10.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel10.Location = new System.Drawing.Point(1, 1);
			this.panel10.Margin = new System.Windows.Forms.Padding(0);
			this.panel10.Name = "panel10";
			this.panel10.Size = new System.Drawing.Size(210, 369);
			this.panel10.TabIndex = 0;
			this.Mb_panel2.Controls.Add(this.dgvQueryCols);
			this.Mb_panel2.Location = new System.Drawing.Point(0, 73);
			this.Mb_panel2.Margin = new System.Windows.Forms.Padding(0);
			this.Mb_panel2.Name = "Mb_panel2";
			this.Mb_panel2.Size = new System.Drawing.Size(210, 223);
			this.Mb_panel2.TabIndex = 4;
			this.dgvQueryCols.AllowUserToAddRows = false;
			this.dgvQueryCols.AllowUserToDeleteRows = false;
			this.dgvQueryCols.AllowUserToResizeRows = false;
			this.dgvQueryCols.BackgroundColor = System.Drawing.Color.White;
			this.dgvQueryCols.BorderStyle = System.Windows.Forms.BorderStyle.None;
			dataGridViewCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle.Font = new System.Drawing.Font("宋体", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			dataGridViewCellStyle.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.dgvQueryCols.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle;
			this.dgvQueryCols.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvQueryCols.Columns.AddRange(this.Column1, this.Column2);
			this.dgvQueryCols.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dgvQueryCols.EnableHeadersVisualStyles = false;
			this.dgvQueryCols.GridColor = System.Drawing.Color.FromArgb(149, 189, 226);
			this.dgvQueryCols.HeadersColor = System.Drawing.Color.Empty;
			this.dgvQueryCols.Location = new System.Drawing.Point(0, 0);
			this.dgvQueryCols.Margin = new System.Windows.Forms.Padding(2);
			this.dgvQueryCols.MultiSelect = false;
			this.dgvQueryCols.Name = "dgvQueryCols";
			this.dgvQueryCols.ReadOnly = true;
			this.dgvQueryCols.RowHeadersVisible = false;
			this.dgvQueryCols.RowTemplate.Height = 20;
			this.dgvQueryCols.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dgvQueryCols.ShowFooter = false;
			this.dgvQueryCols.Size = new System.Drawing.Size(210, 223);
			this.dgvQueryCols.TabIndex = 1;
			this.dgvQueryCols.DoubleClick += new System.EventHandler(btnAdd_Click);
			this.Column1.DataPropertyName = "IDX";
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.Column1.DefaultCellStyle = dataGridViewCellStyle2;
			this.Column1.HeaderText = " ";
			this.Column1.Name = "Column1";
			this.Column1.ReadOnly = true;
			this.Column1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.Column1.Width = 25;
			this.Column2.DataPropertyName = "QUERYTITLE";
			this.Column2.HeaderText = "备选条件";
			this.Column2.Name = "Column2";
			this.Column2.ReadOnly = true;
			this.Column2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.Column2.Width = 183;
			this.Mb_panel1.Controls.Add(this.dataGridViewEx1);
			this.Mb_panel1.Location = new System.Drawing.Point(0, 0);
			this.Mb_panel1.Margin = new System.Windows.Forms.Padding(0);
			this.Mb_panel1.Name = "Mb_panel1";
			this.Mb_panel1.Size = new System.Drawing.Size(210, 223);
			this.Mb_panel1.TabIndex = 2;
			this.dataGridViewEx1.AllowUserToAddRows = false;
			this.dataGridViewEx1.AllowUserToDeleteRows = false;
			this.dataGridViewEx1.AllowUserToResizeRows = false;
			this.dataGridViewEx1.BackgroundColor = System.Drawing.Color.White;
			this.dataGridViewEx1.BorderStyle = System.Windows.Forms.BorderStyle.None;
			dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.dataGridViewEx1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
			this.dataGridViewEx1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridViewEx1.Columns.AddRange(this.dataGridViewTextBoxColumn1, this.dataGridViewTextBoxColumn2, this.dataGridViewTextBoxColumn11);
			this.dataGridViewEx1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dataGridViewEx1.EnableHeadersVisualStyles = false;
			this.dataGridViewEx1.GridColor = System.Drawing.Color.FromArgb(149, 189, 226);
			this.dataGridViewEx1.HeadersColor = System.Drawing.Color.Empty;
			this.dataGridViewEx1.Location = new System.Drawing.Point(0, 0);
			this.dataGridViewEx1.Margin = new System.Windows.Forms.Padding(2);
			this.dataGridViewEx1.MultiSelect = false;
			this.dataGridViewEx1.Name = "dataGridViewEx1";
			this.dataGridViewEx1.ReadOnly = true;
			this.dataGridViewEx1.RowHeadersVisible = false;
			this.dataGridViewEx1.RowTemplate.Height = 20;
			this.dataGridViewEx1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dataGridViewEx1.ShowFooter = false;
			this.dataGridViewEx1.Size = new System.Drawing.Size(210, 223);
			this.dataGridViewEx1.TabIndex = 2;
			this.dataGridViewTextBoxColumn1.DataPropertyName = "rowid";
			dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.dataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle4;
			this.dataGridViewTextBoxColumn1.HeaderText = "公用";
			this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
			this.dataGridViewTextBoxColumn1.ReadOnly = true;
			this.dataGridViewTextBoxColumn1.Width = 38;
			this.dataGridViewTextBoxColumn2.HeaderText = "默认";
			this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
			this.dataGridViewTextBoxColumn2.ReadOnly = true;
			this.dataGridViewTextBoxColumn2.Width = 40;
			this.dataGridViewTextBoxColumn11.HeaderText = "模板名称";
			this.dataGridViewTextBoxColumn11.Name = "dataGridViewTextBoxColumn11";
			this.dataGridViewTextBoxColumn11.ReadOnly = true;
			this.dataGridViewTextBoxColumn11.Width = 130;
			this.panel13.BackColor = System.Drawing.Color.FromArgb(169, 209, 246);
			this.panel13.Controls.Add(this.myTopTabs);
			this.panel13.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel13.Location = new System.Drawing.Point(0, 336);
			this.panel13.Margin = new System.Windows.Forms.Padding(0);
			this.panel13.Name = "panel13";
			this.panel13.Size = new System.Drawing.Size(210, 33);
			this.panel13.TabIndex = 1;
			this.myTopTabs.Alignment = RennoVel.MyTabButtonAlignment.Bottom;
			this.myTopTabs.BackColor = System.Drawing.Color.FromArgb(169, 209, 246);
			this.myTopTabs.BorderColor = System.Drawing.Color.FromArgb(129, 169, 206);
			this.myTopTabs.Dock = System.Windows.Forms.DockStyle.Fill;
			this.myTopTabs.LeftButtonWidth = 10;
			this.myTopTabs.LeftImage = (System.Drawing.Image)componentResourceManager.GetObject("myTopTabs.LeftImage");
			this.myTopTabs.Location = new System.Drawing.Point(0, 0);
			this.myTopTabs.Margin = new System.Windows.Forms.Padding(0);
			this.myTopTabs.Name = "myTopTabs";
			this.myTopTabs.RightButtonWidth = 10;
			this.myTopTabs.RightImage = (System.Drawing.Image)componentResourceManager.GetObject("myTopTabs.RightImage");
			this.myTopTabs.Size = new System.Drawing.Size(210, 33);
			this.myTopTabs.TabIndex = 14;
			this.panel9.BackColor = System.Drawing.Color.FromArgb(109, 149, 186);
			this.panel9.Controls.Add(this.panel11);
			this.panel9.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel9.Location = new System.Drawing.Point(242, 0);
			this.panel9.Margin = new System.Windows.Forms.Padding(0);
			this.panel9.Name = "panel9";
			this.panel9.Padding = new System.Windows.Forms.Padding(1);
			this.panel9.Size = new System.Drawing.Size(629, 371);
			this.panel9.TabIndex = 1;
			this.panel11.BackColor = System.Drawing.SystemColors.Control;
			this.panel11.Controls.Add(this.Main_panel);
			this.panel11.Controls.Add(this.panel14);
			this.panel11.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel11.Location = new System.Drawing.Point(1, 1);
			this.panel11.Margin = new System.Windows.Forms.Padding(0);
			this.panel11.Name = "panel11";
			this.panel11.Size = new System.Drawing.Size(627, 369);
			this.panel11.TabIndex = 1;
			this.Main_panel.Controls.Add(this.dgvQueryItem);
			this.Main_panel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.Main_panel.Location = new System.Drawing.Point(0, 0);
			this.Main_panel.Margin = new System.Windows.Forms.Padding(0);
			this.Main_panel.Name = "Main_panel";
			this.Main_panel.Size = new System.Drawing.Size(627, 336);
			this.Main_panel.TabIndex = 3;
			this.dgvQueryItem.AllowUserToAddRows = false;
			this.dgvQueryItem.AllowUserToDeleteRows = false;
			this.dgvQueryItem.AllowUserToResizeRows = false;
			this.dgvQueryItem.BackgroundColor = System.Drawing.Color.White;
			this.dgvQueryItem.BorderStyle = System.Windows.Forms.BorderStyle.None;
			dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle5.Font = new System.Drawing.Font("宋体", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.dgvQueryItem.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
			this.dgvQueryItem.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvQueryItem.Columns.AddRange(this._IDX, this.OPERATION1, this.TITLE, this.OPERATION0, this.VALUE1, this.VALUE2, this.OPERATION2, this.RELATION, this.COLNAME, this.COLTYPE);
			this.dgvQueryItem.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dgvQueryItem.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
			this.dgvQueryItem.EnableHeadersVisualStyles = false;
			this.dgvQueryItem.GridColor = System.Drawing.Color.FromArgb(149, 189, 226);
			this.dgvQueryItem.HeadersColor = System.Drawing.Color.Empty;
			this.dgvQueryItem.Location = new System.Drawing.Point(0, 0);
			this.dgvQueryItem.Margin = new System.Windows.Forms.Padding(2);
			this.dgvQueryItem.Name = "dgvQueryItem";
			this.dgvQueryItem.RowHeadersVisible = false;
			this.dgvQueryItem.ShowFooter = false;
			this.dgvQueryItem.Size = new System.Drawing.Size(627, 336);
			this.dgvQueryItem.TabIndex = 2;
			this.dgvQueryItem.CurrentCellChanged += new System.EventHandler(dgvQueryItem_CurrentCellChanged);
			this.dgvQueryItem.DoubleClick += new System.EventHandler(dgvQueryItem_DoubleClick);
			this._IDX.DataPropertyName = "_IDX";
			dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle6.ForeColor = System.Drawing.Color.Red;
			this._IDX.DefaultCellStyle = dataGridViewCellStyle6;
			this._IDX.HeaderText = " ";
			this._IDX.Name = "_IDX";
			this._IDX.ReadOnly = true;
			this._IDX.Width = 25;
			this.OPERATION1.DataPropertyName = "OPERATION1";
			this.OPERATION1.HeaderText = "()";
			this.OPERATION1.Name = "OPERATION1";
			this.OPERATION1.Width = 30;
			this.TITLE.DataPropertyName = "TITLE";
			this.TITLE.HeaderText = "列名";
			this.TITLE.Name = "TITLE";
			this.TITLE.ReadOnly = true;
			this.TITLE.Width = 200;
			this.OPERATION0.DataPropertyName = "OPERATION0";
			dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.OPERATION0.DefaultCellStyle = dataGridViewCellStyle7;
			this.OPERATION0.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
			this.OPERATION0.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.OPERATION0.HeaderText = "操作符";
			this.OPERATION0.Items.AddRange("等于", "大于", "小于", "包含");
			this.OPERATION0.Name = "OPERATION0";
			this.OPERATION0.Width = 70;
			this.VALUE1.DataPropertyName = "VALUE2";
			this.VALUE1.HeaderText = "值";
			this.VALUE1.Name = "VALUE1";
			this.VALUE1.Width = 110;
			this.VALUE2.DataPropertyName = "VALUE2";
			this.VALUE2.HeaderText = "值2";
			this.VALUE2.Name = "VALUE2";
			this.VALUE2.Width = 110;
			this.OPERATION2.DataPropertyName = "OPERATION2";
			this.OPERATION2.HeaderText = "()";
			this.OPERATION2.Name = "OPERATION2";
			this.OPERATION2.Width = 30;
			this.RELATION.DataPropertyName = "RELATION";
			dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.RELATION.DefaultCellStyle = dataGridViewCellStyle8;
			this.RELATION.HeaderText = "关系";
			this.RELATION.Name = "RELATION";
			this.RELATION.Width = 50;
			this.COLNAME.DataPropertyName = "COLNAME";
			this.COLNAME.HeaderText = "COLNAME";
			this.COLNAME.Name = "COLNAME";
			this.COLNAME.Visible = false;
			this.COLTYPE.DataPropertyName = "COLTYPE";
			this.COLTYPE.HeaderText = "COLTYPE";
			this.COLTYPE.Name = "COLTYPE";
			this.COLTYPE.Visible = false;
			this.panel14.BackColor = System.Drawing.Color.FromArgb(169, 209, 246);
			this.panel14.Controls.Add(this.myTabs1);
			this.panel14.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel14.Location = new System.Drawing.Point(0, 336);
			this.panel14.Margin = new System.Windows.Forms.Padding(0);
			this.panel14.Name = "panel14";
			this.panel14.Size = new System.Drawing.Size(627, 33);
			this.panel14.TabIndex = 2;
			this.myTabs1.Alignment = RennoVel.MyTabButtonAlignment.Bottom;
			this.myTabs1.BackColor = System.Drawing.Color.FromArgb(169, 209, 246);
			this.myTabs1.BorderColor = System.Drawing.Color.FromArgb(129, 169, 206);
			this.myTabs1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.myTabs1.LeftButtonWidth = 10;
			this.myTabs1.LeftImage = (System.Drawing.Image)componentResourceManager.GetObject("myTabs1.LeftImage");
			this.myTabs1.Location = new System.Drawing.Point(0, 0);
			this.myTabs1.Margin = new System.Windows.Forms.Padding(0);
			this.myTabs1.Name = "myTabs1";
			this.myTabs1.RightButtonWidth = 10;
			this.myTabs1.RightImage = (System.Drawing.Image)componentResourceManager.GetObject("myTabs1.RightImage");
			this.myTabs1.Size = new System.Drawing.Size(627, 33);
			this.myTabs1.TabIndex = 14;
			this.panel12.Controls.Add(this.btnDelAll);
			this.panel12.Controls.Add(this.btnAddAll);
			this.panel12.Controls.Add(this.btnDel);
			this.panel12.Controls.Add(this.btnAdd);
			this.panel12.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel12.Location = new System.Drawing.Point(212, 0);
			this.panel12.Margin = new System.Windows.Forms.Padding(0);
			this.panel12.Name = "panel12";
			this.panel12.Size = new System.Drawing.Size(30, 371);
			this.panel12.TabIndex = 2;
			this.btnDelAll.Image = Selvatec.Properties.Resources.Query4;
			this.btnDelAll.ImageLeave = Selvatec.Properties.Resources.Query4;
			this.btnDelAll.ImageMove = Selvatec.Properties.Resources.Query4_1;
			this.btnDelAll.Location = new System.Drawing.Point(4, 155);
			this.btnDelAll.Margin = new System.Windows.Forms.Padding(0);
			this.btnDelAll.Name = "btnDelAll";
			this.btnDelAll.Size = new System.Drawing.Size(20, 20);
			this.btnDelAll.TabIndex = 3;
			this.btnDelAll.Click += new System.EventHandler(btnDelAll_Click);
			this.btnAddAll.Image = Selvatec.Properties.Resources.Query3;
			this.btnAddAll.ImageLeave = Selvatec.Properties.Resources.Query3;
			this.btnAddAll.ImageMove = Selvatec.Properties.Resources.Query3_1;
			this.btnAddAll.Location = new System.Drawing.Point(4, 118);
			this.btnAddAll.Margin = new System.Windows.Forms.Padding(0);
			this.btnAddAll.Name = "btnAddAll";
			this.btnAddAll.Size = new System.Drawing.Size(20, 20);
			this.btnAddAll.TabIndex = 2;
			this.btnAddAll.Click += new System.EventHandler(btnAddAll_Click);
			this.btnDel.Image = Selvatec.Properties.Resources.Query2;
			this.btnDel.ImageLeave = Selvatec.Properties.Resources.Query2;
			this.btnDel.ImageMove = Selvatec.Properties.Resources.Query2_1;
			this.btnDel.Location = new System.Drawing.Point(4, 80);
			this.btnDel.Margin = new System.Windows.Forms.Padding(0);
			this.btnDel.Name = "btnDel";
			this.btnDel.Size = new System.Drawing.Size(20, 20);
			this.btnDel.TabIndex = 1;
			this.btnDel.Click += new System.EventHandler(btnDel_Click);
			this.btnAdd.Image = Selvatec.Properties.Resources.Query1;
			this.btnAdd.ImageLeave = Selvatec.Properties.Resources.Query1;
			this.btnAdd.ImageMove = Selvatec.Properties.Resources.Query1_1;
			this.btnAdd.Location = new System.Drawing.Point(4, 44);
			this.btnAdd.Margin = new System.Windows.Forms.Padding(0);
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Size = new System.Drawing.Size(20, 20);
			this.btnAdd.TabIndex = 0;
			this.btnAdd.Click += new System.EventHandler(btnAdd_Click);
			this.panel6.Controls.Add(this.btnCancel);
			this.panel6.Controls.Add(this.btnOk);
			this.panel6.Controls.Add(this.btnApply);
			this.panel6.Controls.Add(this.btnAll);
			this.panel6.Controls.Add(this.myFlatButton3);
			this.panel6.Controls.Add(this.myFlatButton2);
			this.panel6.Controls.Add(this.myFlatButton1);
			this.panel6.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel6.Location = new System.Drawing.Point(0, 371);
			this.panel6.Margin = new System.Windows.Forms.Padding(0);
			this.panel6.Name = "panel6";
			this.panel6.Size = new System.Drawing.Size(871, 40);
			this.panel6.TabIndex = 0;
			this.btnCancel.BackColor = System.Drawing.Color.FromArgb(206, 225, 242);
			this.btnCancel.BackColorLeave = System.Drawing.Color.FromArgb(206, 225, 242);
			this.btnCancel.BorderColor = System.Drawing.Color.FromArgb(119, 159, 196);
			this.btnCancel.BorderWith = 1;
			this.btnCancel.Caption = "取消(&C)";
			this.btnCancel.Font = new System.Drawing.Font("微软雅黑", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			this.btnCancel.HoverColor = System.Drawing.Color.FromArgb(218, 234, 251);
			this.btnCancel.Image = null;
			this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.btnCancel.ImageLeave = null;
			this.btnCancel.ImageMove = null;
			this.btnCancel.Location = new System.Drawing.Point(744, 7);
			this.btnCancel.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.ShowBorder = true;
			this.btnCancel.Size = new System.Drawing.Size(70, 25);
			this.btnCancel.TabIndex = 6;
			this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.btnCancel.TextColor = System.Drawing.Color.Black;
			this.btnCancel.Click += new System.EventHandler(btnClose_Click);
			this.btnOk.BackColor = System.Drawing.Color.FromArgb(206, 225, 242);
			this.btnOk.BackColorLeave = System.Drawing.Color.FromArgb(206, 225, 242);
			this.btnOk.BorderColor = System.Drawing.Color.FromArgb(119, 159, 196);
			this.btnOk.BorderWith = 1;
			this.btnOk.Caption = "确定(&O)";
			this.btnOk.Font = new System.Drawing.Font("微软雅黑", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			this.btnOk.HoverColor = System.Drawing.Color.FromArgb(218, 234, 251);
			this.btnOk.Image = null;
			this.btnOk.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.btnOk.ImageLeave = null;
			this.btnOk.ImageMove = null;
			this.btnOk.Location = new System.Drawing.Point(665, 7);
			this.btnOk.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.btnOk.Name = "btnOk";
			this.btnOk.ShowBorder = true;
			this.btnOk.Size = new System.Drawing.Size(70, 25);
			this.btnOk.TabIndex = 5;
			this.btnOk.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.btnOk.TextColor = System.Drawing.Color.Black;
			this.btnOk.Click += new System.EventHandler(btnOk_Click);
			this.btnApply.BackColor = System.Drawing.Color.FromArgb(206, 225, 242);
			this.btnApply.BackColorLeave = System.Drawing.Color.FromArgb(206, 225, 242);
			this.btnApply.BorderColor = System.Drawing.Color.FromArgb(119, 159, 196);
			this.btnApply.BorderWith = 1;
			this.btnApply.Caption = "应用(&A)";
			this.btnApply.Enabled = false;
			this.btnApply.Font = new System.Drawing.Font("微软雅黑", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			this.btnApply.HoverColor = System.Drawing.Color.FromArgb(218, 234, 251);
			this.btnApply.Image = null;
			this.btnApply.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.btnApply.ImageLeave = null;
			this.btnApply.ImageMove = null;
			this.btnApply.Location = new System.Drawing.Point(586, 7);
			this.btnApply.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.btnApply.Name = "btnApply";
			this.btnApply.ShowBorder = true;
			this.btnApply.Size = new System.Drawing.Size(70, 25);
			this.btnApply.TabIndex = 4;
			this.btnApply.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.btnApply.TextColor = System.Drawing.Color.Black;
			this.btnAll.BackColor = System.Drawing.Color.FromArgb(206, 225, 242);
			this.btnAll.BackColorLeave = System.Drawing.Color.FromArgb(206, 225, 242);
			this.btnAll.BorderColor = System.Drawing.Color.FromArgb(119, 159, 196);
			this.btnAll.BorderWith = 1;
			this.btnAll.Caption = "全部(&Z)";
			this.btnAll.Font = new System.Drawing.Font("微软雅黑", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			this.btnAll.HoverColor = System.Drawing.Color.FromArgb(218, 234, 251);
			this.btnAll.Image = null;
			this.btnAll.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.btnAll.ImageLeave = null;
			this.btnAll.ImageMove = null;
			this.btnAll.Location = new System.Drawing.Point(501, 7);
			this.btnAll.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.btnAll.Name = "btnAll";
			this.btnAll.ShowBorder = true;
			this.btnAll.Size = new System.Drawing.Size(76, 25);
			this.btnAll.TabIndex = 3;
			this.btnAll.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.btnAll.TextColor = System.Drawing.Color.Black;
			this.btnAll.Click += new System.EventHandler(btnAll_Click);
			this.myFlatButton3.BackColor = System.Drawing.Color.FromArgb(206, 225, 242);
			this.myFlatButton3.BackColorLeave = System.Drawing.Color.FromArgb(206, 225, 242);
			this.myFlatButton3.BorderColor = System.Drawing.Color.FromArgb(119, 159, 196);
			this.myFlatButton3.BorderWith = 1;
			this.myFlatButton3.Caption = "列(&I)";
			this.myFlatButton3.Font = new System.Drawing.Font("微软雅黑", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			this.myFlatButton3.HoverColor = System.Drawing.Color.FromArgb(218, 234, 251);
			this.myFlatButton3.Image = null;
			this.myFlatButton3.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.myFlatButton3.ImageLeave = null;
			this.myFlatButton3.ImageMove = null;
			this.myFlatButton3.Location = new System.Drawing.Point(189, 7);
			this.myFlatButton3.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.myFlatButton3.Name = "myFlatButton3";
			this.myFlatButton3.ShowBorder = true;
			this.myFlatButton3.Size = new System.Drawing.Size(70, 25);
			this.myFlatButton3.TabIndex = 2;
			this.myFlatButton3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.myFlatButton3.TextColor = System.Drawing.Color.Black;
			this.myFlatButton2.BackColor = System.Drawing.Color.FromArgb(206, 225, 242);
			this.myFlatButton2.BackColorLeave = System.Drawing.Color.FromArgb(206, 225, 242);
			this.myFlatButton2.BorderColor = System.Drawing.Color.FromArgb(119, 159, 196);
			this.myFlatButton2.BorderWith = 1;
			this.myFlatButton2.Caption = "删模版(&J)";
			this.myFlatButton2.Font = new System.Drawing.Font("微软雅黑", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			this.myFlatButton2.HoverColor = System.Drawing.Color.FromArgb(218, 234, 251);
			this.myFlatButton2.Image = null;
			this.myFlatButton2.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.myFlatButton2.ImageLeave = null;
			this.myFlatButton2.ImageMove = null;
			this.myFlatButton2.Location = new System.Drawing.Point(83, 7);
			this.myFlatButton2.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.myFlatButton2.Name = "myFlatButton2";
			this.myFlatButton2.ShowBorder = true;
			this.myFlatButton2.Size = new System.Drawing.Size(70, 25);
			this.myFlatButton2.TabIndex = 1;
			this.myFlatButton2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.myFlatButton2.TextColor = System.Drawing.Color.Black;
			this.myFlatButton1.BackColor = System.Drawing.Color.FromArgb(206, 225, 242);
			this.myFlatButton1.BackColorLeave = System.Drawing.Color.FromArgb(206, 225, 242);
			this.myFlatButton1.BorderColor = System.Drawing.Color.FromArgb(119, 159, 196);
			this.myFlatButton1.BorderWith = 1;
			this.myFlatButton1.Caption = "存模版(&K)";
			this.myFlatButton1.Font = new System.Drawing.Font("微软雅黑", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			this.myFlatButton1.HoverColor = System.Drawing.Color.FromArgb(218, 234, 251);
			this.myFlatButton1.Image = null;
			this.myFlatButton1.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.myFlatButton1.ImageLeave = null;
			this.myFlatButton1.ImageMove = null;
			this.myFlatButton1.Location = new System.Drawing.Point(5, 7);
			this.myFlatButton1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.myFlatButton1.Name = "myFlatButton1";
			this.myFlatButton1.ShowBorder = true;
			this.myFlatButton1.Size = new System.Drawing.Size(70, 25);
			this.myFlatButton1.TabIndex = 0;
			this.myFlatButton1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.myFlatButton1.TextColor = System.Drawing.Color.Black;
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(879, 444);
			base.Controls.Add(this.panel1);
			base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			base.Name = "FrmQuery";
			base.ShowIcon = false;
			base.ShowInTaskbar = false;
			base.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "FrmQuery";
			base.TopMost = true;
			this.panel1.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			this.panel3.PerformLayout();
			this.panel4.ResumeLayout(false);
			this.panel5.ResumeLayout(false);
			this.panel7.ResumeLayout(false);
			this.tableLayoutPanel2.ResumeLayout(false);
			this.panel8.ResumeLayout(false);
			this.panel10.ResumeLayout(false);
			this.Mb_panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgvQueryCols)).EndInit();
			this.Mb_panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewEx1)).EndInit();
			this.panel13.ResumeLayout(false);
			this.panel9.ResumeLayout(false);
			this.panel11.ResumeLayout(false);
			this.Main_panel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgvQueryItem)).EndInit();
			this.panel14.ResumeLayout(false);
			this.panel12.ResumeLayout(false);
			this.panel6.ResumeLayout(false);
			base.ResumeLayout(false);
		}
	}
}
