/*
 * Holds a table of rows (RecordTrunk objects) described by an ordered list of column descriptors.
 * Callers read and edit cells by index or by column name, and each row carries a database status
 * so that getModifiedData can pull out only unsaved rows. writeData sends the model as a short
 * column count, the descriptors, a short row count, the rows and a short hasmore flag, and
 * readData reads that layout back. importDownloadfile reads a file that has the row count and flag
 * before the rows. doRetrieve and doRetrievelargequery set the querying flag, clear the rows,
 * store the SQL and page size, and hand the model to a worker object; the worker fills the rows
 * and clears the flag when it ends.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.IO;
using com.tools;

namespace JalveRen
{
	public class DBTableModel
	{
		/// <summary>
		/// Column descriptors in display order. Every column index in this class is a position in
		/// this list. Name lookups are case-insensitive and stop at the first match.
		/// </summary>
		private IList<DBColumnDisplayInfo> displaycolumninfos = new List<DBColumnDisplayInfo>();
		/// <summary>
		/// Column titles collected by finishBuild through setDataVector; no other method in this
		/// class reads them.
		/// </summary>
		protected List<string> columnIdentifiers = null;
		/// <summary>
		/// Row storage. setDataVector and clearAll replace the whole list, so a list obtained
		/// earlier from getDataVector keeps the old rows after those calls.
		/// </summary>
		private IList<RecordTrunk> recordtrunks = new List<RecordTrunk>();

		public DBTableModel()
		{
		}

		/// <summary>
		/// Server command sent with each page request by DBTableModelThread_B. There is no setter
		/// in this class, so it stays "select".
		/// </summary>
		private string svrcmd = "select";

		public string getSvrcmd()
		{
			return svrcmd;
		}


        /// <summary>
        /// Stored as an int because writeData and readData send it as a short: 1 means more rows
        /// follow this page, 0 means none.
        /// </summary>
        private int hasmore = 0;

		public bool Hasmore()
		{
			return hasmore == 1;
		}

		public void setHasmore(bool hasmore)
		{
			this.hasmore = (hasmore) ? 1 : 0;
		}

		/// <summary>
		/// Keeps the caller's list reference without copying it, so the caller and this model share
		/// the descriptors. finishBuild then installs an empty row list and rebuilds the titles.
		/// </summary>
		public DBTableModel(IList<DBColumnDisplayInfo> displaycolumninfos)
		{
			this.displaycolumninfos = displaycolumninfos;
			finishBuild();
		}

		public void addDisplayColuminfo(DBColumnDisplayInfo info)
		{
			displaycolumninfos.Add(info);
		}

		/// <summary>
		/// An index outside 0..count-1 returns the text "unknown column" instead of throwing;
		/// getColumnDBName returns null in the same case. With 3 columns, index 3 gives that text.
		/// </summary>
		public string getDBColumnName(int column)
		{
			if (column < 0 || column > (displaycolumninfos.Count - 1))
			{
				return "unknown column";
			}
			return displaycolumninfos.ElementAt(column).getColname();
		}

		public DBColumnDisplayInfo getColumninfoAt(int column)
		{
			if (column < 0 || column > (displaycolumninfos.Count - 1))
			{
				return null;
			}
			return displaycolumninfos.ElementAt(column);
		}

		/// <summary>
		/// Uses the same case-insensitive first-match rule as getColumnindex, but returns the
		/// descriptor itself, or null when no name matches.
		/// </summary>
		public DBColumnDisplayInfo getColumninfo(string colname)
		{
			IEnumerator iter = displaycolumninfos.GetEnumerator();
			while (iter.MoveNext())
			{
				DBColumnDisplayInfo info = (DBColumnDisplayInfo) iter.Current;
				if (info.getColname().Equals(colname, StringComparison.OrdinalIgnoreCase))
				{
					return info;
				}
			}
			return null;
		}

		/// <summary>
		/// Swaps only the list reference. Rows already held keep their old width, and titles are
		/// not rebuilt because finishBuild is not called.
		/// </summary>
		public void setDisplaycolumninfos(IList<DBColumnDisplayInfo> displaycolumninfos)
		{
			this.displaycolumninfos = displaycolumninfos;
		}

		/// <summary>
		/// Returns 0 once freeMemory has set the descriptor list to null.
		/// </summary>
		public int getColumnCount()
		{
			if (displaycolumninfos == null)
			{
				return 0;
			}
			return displaycolumninfos.Count;
		}

		public IList<DBColumnDisplayInfo> getDisplaycolumninfos()
		{
			return displaycolumninfos;
		}

		/// <summary>
		/// Rebuilds the title list from the descriptors and discards all rows by installing a fresh
		/// empty row list, so it belongs before any data is loaded.
		/// </summary>
		public void finishBuild()
		{
			List<string> vector = new List<string>();
			IEnumerator iter = displaycolumninfos.GetEnumerator();
			while (iter.MoveNext())
			{
				DBColumnDisplayInfo info = (DBColumnDisplayInfo) iter.Current;

				vector.Add(info.getTitle());
			}

			setDataVector(new List<RecordTrunk>(), vector);
		}

		/// <summary>
		/// Before writing, every row's trunk version is set to 30000, which changes the rows this
		/// model holds and not only the bytes written.
		/// </summary>
		public void writeData(System.IO.Stream @out)
		{
			CommandFactory.writeShort(displaycolumninfos.Count, @out);
			IEnumerator iter = displaycolumninfos.GetEnumerator();
			while (iter.MoveNext())
			{
				DBColumnDisplayInfo info = (DBColumnDisplayInfo) iter.Current;

				info.writeData(@out);
			}

			CommandFactory.writeShort(getRowCount(), @out);
			for (int i = 0; i < getRowCount(); i++)
			{
				RecordTrunk recordthunk = this.getRecordThunk(i);
				recordthunk.setRecordtrunkversion(30000);
				recordthunk.writeData(@out);

			}

			CommandFactory.writeShort(hasmore, @out);
		}

		/// <summary>
		/// Replaces the column descriptors but appends the rows to the existing ones rather than
		/// clearing them, so a fresh load needs clearAll first.
		/// </summary>
		public void readData(System.IO.Stream @in)
		{
			int colcount = CommandFactory.readShort(@in);
			if (displaycolumninfos == null) displaycolumninfos = new List<DBColumnDisplayInfo>();

			displaycolumninfos.Clear();
			for (int i = 0; i < colcount; i++)
			{
				// The empty name and type are only placeholders; the descriptor's readData fills
				// the real values from the stream.
				DBColumnDisplayInfo info = new DBColumnDisplayInfo("", "");
				info.readData(@in);
				displaycolumninfos.Add(info);
			}

			int rowcount = CommandFactory.readShort(@in);
			for (int i = 0; i < rowcount; i++)
			{
				RecordTrunk trunk = RecordTrunk.readData(@in);
				addRecord(trunk);
			}

			hasmore = CommandFactory.readShort(@in);
		}

		public int getRowCount()
		{
			return recordtrunks.Count;
		}

		public void addRecord(RecordTrunk recordtrunk)
		{
			if (recordtrunks == null) recordtrunks = new List<RecordTrunk>();
			recordtrunks.Add(recordtrunk);
		}

		/// <summary>
		/// ElementAt throws for a row outside 0..count-1. The exception below is raised only when a
		/// null entry is stored at that row.
		/// </summary>
		public RecordTrunk getRecordThunk(int row)
		{
            IList<RecordTrunk> recordtrunks = getDataVector();
            RecordTrunk recordthunk = recordtrunks.ElementAt(row);
			if (recordthunk != null)
			{
				return recordthunk;
			}
			throw new Exception("严重错误DBTableModel的成员应该是RecordTrunk");
		}

		/// <summary>
		/// Returns null for an index out of range; otherwise it returns the same name as
		/// getDBColumnName.
		/// </summary>
		public string getColumnDBName(int column)
		{
			if (column < 0 || column > (displaycolumninfos.Count - 1))
			{
				return null;
			}
            DBColumnDisplayInfo info = displaycolumninfos.ElementAt(column);
            return info.getColname();
		}


		public string getColumnDBType(int column)
		{
			if (column < 0 || column > (displaycolumninfos.Count - 1))
			{
				return null;
			}

            DBColumnDisplayInfo info = displaycolumninfos.ElementAt(column);
            return info.getColtype();
		}

		/// <summary>
		/// Resolves the name first, so an unknown name gives null instead of an exception.
		/// </summary>
		public string getColumnDBType(string colname)
		{

			int column = getColumnindex(colname);
			if (column < 0)
			{
				return null;
			}
		    return getColumnDBType(column);
		}

		/// <summary>
		/// Both getItemValue overloads return the unformatted value; getItemValueWithformat applies
		/// the descriptor's display formatting.
		/// </summary>
		public string getItemValue(int row, int col)
		{
            return getItemValueWithoutformat(row, col);
		}

		public string getItemValue(int row,string colname)
		{
            return getItemValueWithoutformat(row, colname);
		}

		/// <summary>
		/// For columns whose type is exactly "number" (case-sensitive here), commas are stripped,
		/// so "1,234.50" comes back as "1234.50". A negative col returns null.
		/// </summary>
		public string getItemValueWithoutformat(int row,int col)
		{

			if (col < 0)
			{
				return null;
			}
			RecordTrunk recordthunk = getRecordThunk(row);
			if (recordthunk == null)
			{
				return null;
			}
			string strValue = recordthunk.getValueAt(col);
            DBColumnDisplayInfo info = displaycolumninfos.ElementAt(col);
			if (info.getColtype().Equals("number"))
			{
				strValue = strValue.Replace(",", "");
			}
			return strValue;

		}

		/// <summary>
		/// An unknown column name is printed to the console and gives null; otherwise it strips
		/// commas the same way as the index overload.
		/// </summary>
		public string getItemValueWithoutformat(int row,string colname)
		{

			int col = getColumnindex(colname);
			if (col < 0)
			{
				System.Console.WriteLine("DBTableModel setItemValue 找不到列名" + colname + "\n");
				return null;
			}
			RecordTrunk recordthunk = getRecordThunk(row);
			if (recordthunk == null)
			{
				return null;
			}
			string strValue = recordthunk.getValueAt(col);
            DBColumnDisplayInfo info = displaycolumninfos.ElementAt(col);
			if (info.getColtype().Equals("number"))
			{
				strValue = strValue.Replace(",", "");
			}
            return strValue;
		}

		/// <summary>
		/// Passes the stored value through the column descriptor's getFormatvalue instead of
		/// stripping commas.
		/// </summary>
		public string getItemValueWithformat(int row, string colname)
		{

			int col = getColumnindex(colname);
			if (col < 0)
			{
				System.Console.WriteLine("DBTableModel setItemValue 找不到列名" + colname + "\n");
				return null;
			}
			RecordTrunk recordthunk = getRecordThunk(row);
			if (recordthunk == null)
			{
				return null;
			}
			string strValue = recordthunk.getValueAt(col);
            DBColumnDisplayInfo info = displaycolumninfos.ElementAt(col);
			strValue = info.getFormatvalue(strValue);
			return strValue;
		}

		/// <summary>
		/// i counts positions as the enumerator advances, so the result is the position of the
		/// first case-insensitive name match, or -1 when nothing matches.
		/// </summary>
		public int getColumnindex(string colname)
		{
			IEnumerator iter = displaycolumninfos.GetEnumerator();
			int i = 0;

			while (iter.MoveNext())
			{
				DBColumnDisplayInfo info = (DBColumnDisplayInfo) iter.Current;
				if (colname.Equals(info.getColname(), StringComparison.OrdinalIgnoreCase))
				{
					return i;
				}

				i++;
			}

			return -1;
		}

		public IList<RecordTrunk> getDataVector()
		{

			return recordtrunks;
		}

		/// <summary>
		/// Null arguments become empty lists, so later row access never finds a null list.
		/// </summary>
		public void setDataVector(List<RecordTrunk> dataVector, List<string> columnIdentifiers)
		{
			this.recordtrunks = nonNullVector(dataVector);
            this.columnIdentifiers = nonNullVector(columnIdentifiers);
		}

        private static List<RecordTrunk> nonNullVector(List<RecordTrunk> v)
        {
			if (v == null)
			{
				return new List<RecordTrunk>();
			}
			return v;
		}

        private static List<string> nonNullVector(List<string> v)
        {
            if (v == null)
            {
                return new List<string>();
            }
            return v;
        }

        /// <summary>
        /// Writes only the current value, leaving the stored database value and the row status
        /// unchanged. setItemValue is the variant that also updates the status.
        /// </summary>
        public void setValueAt(object aValue, int row, int column)
        {
            RecordTrunk recordthunk = getDataVector().ElementAt(row);
            if (aValue is string)
            {
                recordthunk.setValueAt(column, (string)aValue);
                return;
            }

            recordthunk.setElementAt((string)aValue,column);
        }

        /// <summary>
        /// Sets the current value first. Then, only for rows whose status is DBSTATUS_SAVED, it
        /// compares the new value with the row's database value and sets status 2 when a database
        /// column really changed. Rows in any other status keep their status.
        /// </summary>
        public void setItemValue(int row, int col, string value)
        {
            if (value == null)
            {
                value = "";
            }


            RecordTrunk recordthunk = getRecordThunk(row);
            int dbstatus = recordthunk.getDbstatus();
            string coltype = displaycolumninfos.ElementAt(col).getColtype();
            string dbvalue = recordthunk.getdbValueAt(col);
            if (value == null)
            {
                value = "";
            }
            if (dbvalue == null)
            {
                dbvalue = "";
            }
            setValueAt(value, row, col);
            if (dbstatus == RecordTrunk.DBSTATUS_SAVED)
            {
                if (coltype.Equals("number", System.StringComparison.OrdinalIgnoreCase))
                {
                    // A number counts as changed when exactly one side is empty, or else when the
                    // decimal values differ. So "1,000" against "1000.00" is no change, and toDec
                    // reads unparseable text as 0.
                    int changed = 0;
                    if ((value.Length > 0 && dbvalue.Length == 0) || (value.Length == 0 && dbvalue.Length > 0))
                    {
                        changed = 1;
                    }
                    else
                    {
                        if (DecimalHelper.toDec(value).CompareTo(DecimalHelper.toDec(dbvalue)) != 0)
                        {
                            changed = 1;
                        }

                    }

                    if (changed != 0 && displaycolumninfos.ElementAt(col).isDbcolumn())
                    {
                        setdbStatus(row, 2);
                    }
                }
                else if (coltype.Equals("date", System.StringComparison.OrdinalIgnoreCase))
                {
                    // A 10-character value equal to the first 10 characters of a 19-character
                    // stored value counts as unchanged and returns at once, leaving the status as
                    // it was.
                    if (value.Length == 10 && dbvalue.Length == 19 && value.Equals(dbvalue.Substring(0, 10)))
                    {
                        return;
                    }
                    // Values starting with an all-zero date are treated as empty on both sides
                    // before the comparison.
                    if (value.StartsWith("0000-00-00"))
                    {
                        value = "";
                    }
                    if (dbvalue.StartsWith("0000-00-00"))
                    {
                        dbvalue = "";
                    }
                    if (!value.Equals(dbvalue) && displaycolumninfos.ElementAt(col).isDbcolumn())
                    {
                        setdbStatus(row, 2);
                    }
                }
                else
                {
                    // All other column types use exact, case-sensitive string equality.
                    if (!(value).Equals(dbvalue) && displaycolumninfos.ElementAt(col).isDbcolumn())
                    {
                        setdbStatus(row, 2);
                    }
                }
            }
        }

        /// <summary>
        /// An unknown column name is printed to the console and the call does nothing.
        /// </summary>
        public void setItemValue(int row, string colname, string value)
		{
			if (value == null)
			{
				value = "";
			}
			int col = getColumnindex(colname);
			if (col < 0)
			{
				System.Console.WriteLine("DBTableModel setItemValue 找不到列名" + colname + "\n");
				return;
			}
			setItemValue(row, col, value);
		}

		public int getdbStatus(int row)
		{
			return getRecordThunk(row).getDbstatus();
		}

		public void setdbStatus(int row, int status)
		{
			getRecordThunk(row).setDbstatus(status);
		}

		/// <summary>
		/// The new model shares this model's descriptor list and holds the same RecordTrunk
		/// objects, not copies, for each row whose status is not DBSTATUS_SAVED.
		/// </summary>
		public DBTableModel getModifiedData()
		{
			DBTableModel ret = new DBTableModel(displaycolumninfos);
            for (int i = 0; i < getRowCount(); i++)
            {
                RecordTrunk tmp = getRecordThunk(i);
                int status = tmp.getDbstatus();
                if (status != RecordTrunk.DBSTATUS_SAVED)
                {
                    ret.addRecord(tmp);
                }
            }

			return ret;
		}

		/// <summary>
		/// Returns the name of the first descriptor flagged as primary key, or null when none is
		/// flagged.
		/// </summary>
		public string getPkcolname()
		{
			IEnumerator iter = displaycolumninfos.GetEnumerator();
			while (iter.MoveNext())
			{
				DBColumnDisplayInfo info = (DBColumnDisplayInfo) iter.Current;
				if (info.isIspk())
				{
					return info.getColname();
				}
			}
			return null;
		}

		/// <summary>
		/// The new row has one slot per current column and is added at the end; it is returned so
		/// the caller can fill it.
		/// </summary>
		public RecordTrunk appendRow()
		{

			RecordTrunk newrecord = new RecordTrunk(displaycolumninfos.Count);

			getDataVector().Add(newrecord);
			return newrecord;
		}

		/// <summary>
		/// Installs a new empty list; a list obtained earlier from getDataVector still holds the
		/// old rows.
		/// </summary>
		public void clearAll()
		{
			recordtrunks = null;
			recordtrunks = new List<RecordTrunk>();
		}

		/// <summary>
		/// A row with DBSTATUS_NEW is removed outright, which shifts every later row index down by
		/// one. Any other row has each current value reset to its database value, its status set
		/// back to saved and its save result cleared.
		/// </summary>
		public void undo(int row)
		{
			RecordTrunk recordthunk = getRecordThunk(row);
			if (recordthunk.getDbstatus() == RecordTrunk.DBSTATUS_NEW)
			{
				getDataVector().RemoveAt(row);
				return;
			}

			for (int i = 0; i < recordthunk.size(); i++)
			{
				recordthunk.setValueAt(i, recordthunk.getdbValueAt(i));
			}
            recordthunk.setDbstatus(RecordTrunk.DBSTATUS_SAVED);
            recordthunk.setSaveresult(0,"");
		}

		/// <summary>
		/// Appends the other model's RecordTrunk objects themselves, with no mapping by name, so
		/// both models share those rows and columns must line up by position.
		/// </summary>
		public void appendDbmodel(DBTableModel dbmodel)
		{
			IEnumerator iter = dbmodel.getDataVector().GetEnumerator();
			while (iter.MoveNext())
			{
				RecordTrunk rec = (RecordTrunk) iter.Current;
				getDataVector().Add(rec);
			}
		}

		public void appendRecord(RecordTrunk rec)
		{
			getDataVector().Add(rec);
		}

		/// <summary>
		/// Inserts before the given position and shifts later rows down; a position equal to the
		/// row count appends.
		/// </summary>
		public void insertRecord(RecordTrunk rec, int row)
		{
            getDataVector().Insert(row, rec);            
		}

		/// <summary>
		/// Releases each descriptor and leaves both lists null; setDisplaycolumninfos and
		/// setDataVector can install new lists afterwards.
		/// </summary>
		public void freeMemory()
		{
			clearAll();

			if (displaycolumninfos != null)
			{
				IEnumerator iter = displaycolumninfos.GetEnumerator();
				while (iter.MoveNext())
				{
					DBColumnDisplayInfo info = (DBColumnDisplayInfo) iter.Current;
					info.freeMemory();
				}
				displaycolumninfos.Clear();
				displaycolumninfos = null;
			}

			displaycolumninfos = null;

			if (recordtrunks != null)
			{
				recordtrunks.Clear();
				recordtrunks = null;
			}
			recordtrunks = null;
		}

		/// <summary>
		/// Each descriptor is copied with Copy, and the constructor gives the new model an empty
		/// row list, so only the structure is duplicated.
		/// </summary>
		public DBTableModel CopyStruct()
		{
			List<DBColumnDisplayInfo> colInfos = new List<DBColumnDisplayInfo>();
			IEnumerator iter = displaycolumninfos.GetEnumerator();
			while(iter.MoveNext())
			{
				colInfos.Add(((DBColumnDisplayInfo)iter.Current).Copy());
			}

			return new DBTableModel(colInfos);
		}


		/// <summary>
		/// Clears the rows, copies the file to a ".tmp" sibling and reads from the copy. If this
		/// model has no columns it adopts the file's columns; otherwise file columns are matched to
		/// model columns by name and unmatched ones are dropped. Rows are read until
		/// RecordTrunk.readData returns null.
		/// </summary>
		public void importDownloadfile(string downloadfile, ILargequerycallback callback)
		{

			clearAll();
			System.IO.FileStream @in = null;
			try
			{
				FileUitls.CopyFile(downloadfile, downloadfile + ".tmp");
				@in = new System.IO.FileStream(downloadfile + ".tmp", System.IO.FileMode.Open);
			    int colcount = CommandFactory.readShort(@in);
                IList<DBColumnDisplayInfo> srccolumns = new List<DBColumnDisplayInfo>();
                for (int i = 0; i < colcount; i++)
                {
                    DBColumnDisplayInfo info = new DBColumnDisplayInfo("", "");
                    info.readData(@in);
                    srccolumns.Add(info);
                }

                if (this.displaycolumninfos.Count <= 0)
                {
                    setDisplaycolumninfos(srccolumns);
                }

                // Maps file column index to model column index. For example, file columns (id,
                // name, extra) into a model with (name, id) give 0→1 and 1→0, and extra is
                // skipped.
                Dictionary<int, int> pairs = new Dictionary<int, int>();
                for (int i = 0; i < srccolumns.Count; i++)
                {
                    DBColumnDisplayInfo srcinfo = srccolumns[i];
                    string srccolname = srcinfo.getColname();
                    int targetcolindex = getColumnindex(srccolname);
                    if (targetcolindex >= 0)
                    {
                        pairs.Add(i, targetcolindex);
                    }
                }

				// The row count is read only to move the stream past it; the loop below ends on a
				// null row instead.
				int rowcount = CommandFactory.readShort(@in);
				hasmore = CommandFactory.readShort(@in);
				int idx = 0;
				while (@in.CanSeek)
				{
					RecordTrunk trunk = RecordTrunk.readData(@in);
					if (trunk == null)
					{
						break;
					}

					RecordTrunk targetrec = appendRow();
				    foreach (KeyValuePair<int, int> pair in pairs)
				    {
				        int srccol = pair.Key;
				        int targetcol = pair.Value;
				        string tvalue = trunk.getdbValueAt(srccol);
				        targetrec.setdbValueAt(targetcol, tvalue);
				        string value = trunk.elementAt(srccol);
				        targetrec.setElementAt(value, targetcol);

				    }
                  // Keeps the status read from the file, so imported rows stay saved, new or
                  // modified.
                  targetrec.setDbstatus(trunk.getDbstatus());

					trunk = null;
					idx++;
					// Reports progress every 10000 rows, so callback must be non-null for imports
					// of 10000 rows or more.
					if (idx % 10000 == 0)
					{
						callback.message("已导入" + idx + "条");

					}
				}
			} catch (Exception exp) {
				throw exp;
			}
			finally
			{
				if (@in != null)
				{
					@in.Close();
				}
			}
		}
		
		// queryretrieve part

		private bool _isquerying = false;
		/// <summary>
		/// The SQL text and page size are set by the retrieve methods and read by the worker
		/// objects through getSqlText and getMaxRowCount.
		/// </summary>
		private string sqltext = "";
		private int _maxrowcount = 100;

		public string getSqlText()
		{
			return sqltext;
		}

		public int getMaxRowCount()
		{
			return _maxrowcount;
		}

		/// <summary>
		/// Receives retrieveStart, retrievePart, retrieveFinish and retrieveError calls from the
		/// worker objects; it may be null.
		/// </summary>
		private DBTableModelEvent _retrievelistener = null;

		public DBTableModelEvent getRetrievelistener()
		{
			return _retrievelistener;
		}

		public void setRetrievelistener(DBTableModelEvent retrievelistener)
		{
			_retrievelistener = retrievelistener;
		}

		/// <summary>
		/// When false, the worker runs on the calling thread, so the retrieve methods return only
		/// after retrieval has ended.
		/// </summary>
		private bool _usequerythread = true;

		public bool isUsequerythread()
		{
			return _usequerythread;
		}

		public void setUsequerythread(bool usequerythread)
		{
			this._usequerythread = usequerythread;
		}
		/// <summary>
		/// The workers set this to false when they finish; both retrieve methods refuse to start
		/// while it is true.
		/// </summary>
		public void setIsquerying(bool isquerying)
		{
			this._isquerying = isquerying;
		}

		public bool isquerying()
		{
			return _isquerying;
		}

		private DBTableModelThread selecthread = null;

		/// <summary>
		/// Only reaches the worker created by doRetrievelargequery; the doRetrieve worker is not
		/// stopped through this call.
		/// </summary>
		public void stopQuery()
		{
			if (_isquerying && selecthread != null)
			{
				selecthread.run_stop();
			}
		}


		/// <summary>
		/// Returns false and changes nothing while a query is running. Otherwise it marks the model
		/// as querying before clearing rows and storing the SQL and row limit, then runs the worker
		/// on a background thread. When threading is off, it calls the worker directly.
		/// </summary>
		public bool doRetrievelargequery(string sql, int maxrowcount,string connectpoolname)
		{
			if (_isquerying)
			{
				return false;
			}
            _isquerying = true;
            this.clearAll();
            sqltext = sql;
            _maxrowcount = maxrowcount;
            selecthread = new DBTableModelThread(connectpoolname,this);
            Thread t = new Thread(new ThreadStart(selecthread.run));
            t.IsBackground = (true);
            if (_usequerythread)
            {
                t.Start();
            }
            else
            {
                selecthread.run();
            }

            return true;
          
		}

        private DBTableModelThread_B selecthread_b = null;

        /// <summary>
        /// Sets up paged retrieval through DBTableModelThread_B with the same guard and setup as
        /// doRetrievelargequery, but with no pool name.
        /// </summary>
        public bool doRetrieve(string sql, int maxrowcount)
        {
            if (_isquerying)
            {
                return false;
            }
            _isquerying = true;
            this.clearAll();
            sqltext = sql;
            _maxrowcount = maxrowcount;
            selecthread_b = new DBTableModelThread_B(this);
            Thread t = new Thread(new ThreadStart(selecthread_b.run));
            t.IsBackground = (true);
            if (_usequerythread)
            {
                t.Start();
            }
            else
            {
                selecthread_b.run();
            }

            return true;         
        }

        /// <summary>
        /// Appends a copy of every row of dbmodel, mapping columns by name. Each copied value
        /// becomes both the current and the database value, and the source row's status is kept.
        /// Source columns with no match get -1 and are skipped.
        /// </summary>
        public void bindMemds(DBTableModel dbmodel)
        {
            int mycolcount = this.getColumnCount();
            int srccolcount = dbmodel.getColumnCount();
            ArrayList targetcolumns = new ArrayList();
            for (int i = 0; i < srccolcount; i++)
            {
                string srccolname = dbmodel.getColumnDBName(i);
                int targetcolindex = this.getColumnindex(srccolname);
                targetcolumns.Add(targetcolindex);
            }
            int[] tcols = new int[srccolcount];
            for (int i = 0; i < srccolcount; i++)
            {
                tcols[i] = (int)targetcolumns[i];
            }

            IList<RecordTrunk> mydatas = this.getDataVector();
            RecordTrunk srcrec = null;
            RecordTrunk targetrec = null;
            for (int i = 0; i < dbmodel.getRowCount(); i++)
            {
                srcrec = dbmodel.getRecordThunk(i);
                targetrec = new RecordTrunk(mycolcount);
                for (int j = 0; j < srccolcount; j++)
                {
                    int tcol = tcols[j];
                    if (tcol < 0)
                    {
                        continue;
                    }

                    targetrec.setElementAt(srcrec.elementAt(j), tcol);
                    targetrec.setdbValueAt(tcol, srcrec.elementAt(j));
                }

                targetrec.setDbstatus(srcrec.getDbstatus());

                mydatas.Add(targetrec);
            }


        }


        /// <summary>
        /// Copies values by name through setItemValue, which may mark a saved row modified. It then
        /// overwrites the status with the source row's status, so the final status always equals
        /// the source's.
        /// </summary>
        public void bindDbmodel(int targetrow, DBTableModel sdm, int sourcerow)
        {
            for (int i = 0; i < sdm.getColumnCount(); i++)
            {
                string colname = sdm.getColumnDBName(i);
                int targetcol = getColumnindex(colname);
                if (targetcol >= 0)
                {
                    setItemValue(targetrow, targetcol, sdm.getItemValue(sourcerow, i));
                }
            }

            setdbStatus(targetrow, sdm.getdbStatus(sourcerow));
        }

        /// <summary>
        /// Uses the same name mapping but writes only database values, leaving current values as
        /// they were, then copies the source row's status.
        /// </summary>
        public void bindDbmodeldbvalue(int targetrow, DBTableModel sdm, int sourcerow)
        {
            for (int i = 0; i < sdm.getColumnCount(); i++)
            {
                string colname = sdm.getColumnDBName(i);
                int targetcol = getColumnindex(colname);
                if (targetcol >= 0)
                {
                    getRecordThunk(targetrow).setdbValueAt(targetcol, sdm.getItemValue(sourcerow, i));
                }
            }

            setdbStatus(targetrow, sdm.getdbStatus(sourcerow));
        }
	}
}
