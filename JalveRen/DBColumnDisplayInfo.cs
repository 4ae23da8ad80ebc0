/*
 * Describes one column for display and editing: its name, type, title, sequence name, editor size
 * and a set of flags, plus an optional DBTableModel of key/value rows used to map combobox keys to
 * shown values and back. writeData and readData move a fixed subset of these fields in a fixed
 * order through CommandFactory's string and integer encodings, so both sides must keep the same
 * order. getFormatvalue turns raw text into display text for the "number" and "date" column types
 * and returns other values untouched.
 */
using System;
using System.IO;

namespace JalveRen
{
	public class DBColumnDisplayInfo
	{
		private string colname = "";
		private string coltype = "";
		private string title = "";
		private string seqname = "";
		/// <summary>
		/// Editor size defaults of 27 high and 120 wide are among the values writeData sends.
		/// </summary>
		private int editorheight = 27;
		private int editorwidth = 120;
		private bool ispk = false;
		private bool islinebreak = false;
		private bool isuppercase = false;
		private bool isreadonly = false;
		private bool iswithtime = false;
		/// <summary>
		/// The update, db-column and query flags start true; isQueryable also requires isdbcolumn.
		/// </summary>
		private bool isupdateable = true;
		private bool isdbcolumn = true;
		private bool isqueryable = true;
		private bool j=false;
		private int numberscale = 0;
		/// <summary>
		/// Starts at -1 and is never serialised, so a column read from a stream always has -1 here.
		/// </summary>
		private int tablecolumnwidth = -1;
		private bool isallmatch = false;
		private bool isdeptsearch = false;
		private string editcomptype = "";
		private bool isfocusable = true;
		/// <summary>
		/// Optional lookup model whose rows hold "key" and "value" columns, read by
		/// getComboboxValue and getComboboxKey.
		/// </summary>
		DBTableModel cbdbmodel = null;
		private string displayformat = "";
		private bool ishide = false;
		private bool iscalcsum = false;
		private bool istrimspace = false;
		private bool ishidetitleoncard = false;


		public DBColumnDisplayInfo ()
		{
		}
		public DBColumnDisplayInfo (string colname, string coltype) 
		{
			this.colname = colname;
			this.coltype = coltype;
		}
		public DBColumnDisplayInfo(string colname,string coltype,string title)
		{
			this.colname=colname;
			this.coltype=coltype;
			this.title=title;
		}
		public DBColumnDisplayInfo(string colname,string coltype,string title,bool linebreak)
		{
			this.colname=colname;
			this.coltype=coltype;
			this.title=title;
			this.islinebreak=linebreak;
		}
		public  bool isHidetitleoncard()
		{
			return this.ishidetitleoncard;
		}
		public  void setHidetitleoncard(bool hidetitleoncard)
		{
			this.ishidetitleoncard = hidetitleoncard;
		}
		public  bool isTrimspace()
		{
			return this.istrimspace;
		}
		public  void setTrimspace(bool trimspace)
		{
			this.istrimspace = trimspace;
		}
		public  string getNumberDisplayformat()
		{
			return this.displayformat;
		}
		public  void setNumberDisplayformat(string displayformat)
		{
			this.displayformat = displayformat;
		}
		public  bool isCalcsum()
		{
			return this.iscalcsum;
		}
		public  void setCalcsum(bool calcsum)
		{
			this.iscalcsum = calcsum;
		}
		public  bool isFocusable()
		{
			return this.isfocusable;
		}
		public  void setFocusable(bool focusable)
		{
			this.isfocusable = focusable;
		}
		public string getEditcomptype()
		{
			return this.editcomptype;
		}
		public void setEditcomptype(string editcomptype)
		{
			this.editcomptype = editcomptype;
			if (editcomptype.Equals("combobox"))
			{
			}
		}

		public int getTablecolumnwidth()
		{
			return this.tablecolumnwidth;
		}
		public void setTablecolumnwidth(int tablecolumnwidth)
		{
			this.tablecolumnwidth = tablecolumnwidth;
		}
		public  bool isAllmatch()
		{
			return this.isallmatch;
		}
		public  void setAllmatch(bool allmatch)
		{
			this.isallmatch = allmatch;
		}
		public  bool isHide()
		{
			return this.ishide;
		}
		public  void setHide(bool hide)
		{
			this.ishide = hide;
		}
		public  bool isDeptsearch()
		{
			return this.isdeptsearch;
		}
		public  void setDeptsearch(bool deptsearch)
		{
			this.isdeptsearch = deptsearch;
		}
		/// <summary>
		/// The copy carries name, type, title, line break, editor size, sequence name and the flags
		/// and scale set below; display format, column width, editor component type, focus, hide,
		/// sum, trim and card-title flags keep constructor defaults, and no combobox model is
		/// attached to it.
		/// </summary>
		public DBColumnDisplayInfo Copy()
		{
			DBColumnDisplayInfo temp = new DBColumnDisplayInfo(this.colname, this.coltype, this.title, this.islinebreak);
			temp.editorheight = this.editorheight;
			temp.editorwidth = this.editorwidth;
			temp.seqname = this.seqname;
			temp.ispk = this.ispk;
			temp.islinebreak = this.islinebreak;
			temp.isuppercase = this.isuppercase;
			temp.isreadonly = this.isreadonly;
			temp.iswithtime = this.iswithtime;
			temp.isupdateable = this.isupdateable;
			temp.isdbcolumn = this.isdbcolumn;
			temp.isqueryable = this.isqueryable;
			temp.numberscale = this.numberscale;
			temp.isdeptsearch = this.isdeptsearch;
			temp.isallmatch = this.isallmatch;
			if (cbdbmodel != null)
			{
				for (int i = 0; i < cbdbmodel.getRowCount(); i++)
				{
					cbdbmodel.getItemValue(i, "key");
					cbdbmodel.getItemValue(i, "value");
				}
			}
			return temp;
		}

		public DBTableModel getCbdbmodel()
		{
			return cbdbmodel;
		}

		/// <summary>
		/// Stores the reference as given, so later changes to that model show up in the lookups.
		/// </summary>
		public void setCbdbmodel(DBTableModel cbdbmodel)
		{
			this.cbdbmodel = cbdbmodel;
		}

		/// <summary>
		/// Linear scan returning the "value" of the first row whose "key" equals key, so with
		/// duplicate keys the earliest row wins; null when there is no model or no match.
		/// </summary>
		public string getComboboxValue(string key)
		{
			if (cbdbmodel == null)
			{
				return null;
			}
			for (int i = 0; i < cbdbmodel.getRowCount(); i++)
			{
				if (cbdbmodel.getItemValue(i, "key").Equals(key))
				{
					return cbdbmodel.getItemValue(i, "value");
				}
			}
			return null;
		}

		/// <summary>
		/// Same scan in the other direction: the "key" of the first row whose "value" matches.
		/// </summary>
		public string getComboboxKey(string value)
		{
			if (cbdbmodel == null)
			{
				return null;
			}
			for (int i = 0; i < cbdbmodel.getRowCount(); i++)
			{
			   if(cbdbmodel.getItemValue(i, "value").Equals(value))
			   {
				return cbdbmodel.getItemValue(i, "key");
			   }
			}
			return null;
		}

		/// <summary>
		/// Writes four strings then eleven integers; booleans go as 1 or 0, and numbers above 127
		/// take four bytes. Display format, table width, hide and the other later flags are not
		/// sent, so they keep their defaults on the reading side.
		/// </summary>
		public void writeData(Stream @out)
		{
			CommandFactory.writeString(this.colname, @out);
			CommandFactory.writeString(this.coltype, @out);
			CommandFactory.writeString(this.title, @out);
			CommandFactory.writeString(this.seqname, @out);
			CommandFactory.writeShort(this.ispk ? 1 : 0, @out);
			CommandFactory.writeShort(this.editorheight, @out);
			CommandFactory.writeShort(this.editorwidth, @out);
			CommandFactory.writeShort(this.islinebreak ? 1 : 0, @out);
			CommandFactory.writeShort(this.isuppercase ? 1 : 0, @out);
			CommandFactory.writeShort(this.isreadonly ? 1 : 0, @out);
			CommandFactory.writeShort(this.iswithtime ? 1 : 0, @out);
			CommandFactory.writeShort(this.isupdateable ? 1 : 0, @out);
			CommandFactory.writeShort(this.isdbcolumn ? 1 : 0, @out);
			CommandFactory.writeShort(this.isqueryable ? 1 : 0, @out);
			CommandFactory.writeShort(this.numberscale, @out);
		}

		/// <summary>
		/// Must read in exactly the order writeData writes; a boolean is true only for the value 1.
		/// </summary>
		public void readData(Stream @in)
		{
			this.colname = CommandFactory.readString(@in);
			this.coltype = CommandFactory.readString(@in);
			this.title = CommandFactory.readString(@in);
			this.seqname = CommandFactory.readString(@in);
			this.ispk = (CommandFactory.readShort(@in) == 1);
			this.editorheight = CommandFactory.readShort(@in);
			this.editorwidth = CommandFactory.readShort(@in);
			this.islinebreak = (CommandFactory.readShort(@in) == 1);
			this.isuppercase = (CommandFactory.readShort(@in) == 1);
			this.isreadonly = (CommandFactory.readShort(@in) == 1);
			this.iswithtime = (CommandFactory.readShort(@in) == 1);
			this.isupdateable = (CommandFactory.readShort(@in) == 1);
			this.isdbcolumn = (CommandFactory.readShort(@in) == 1);
			this.isqueryable = (CommandFactory.readShort(@in) == 1);
			this.numberscale = CommandFactory.readShort(@in);
		}

		public string getColname()
		{
			return this.colname;
		}

		public void setColname(string colname)
		{
			this.colname = colname;
		}

		public string getColtype()
		{
			return coltype;
		}

		public string getTitle()
		{
			return title;
		}

		public void setTitle(string title)
		{
			this.title = title;
		}

		public bool isIspk()
		{
			return ispk;
		}

		public void setIspk(bool ispk)
		{
			this.ispk = ispk;
		}

		public bool isDbcolumn()
		{
			return isdbcolumn;
		}

		public void setDbcolumn(bool dbcolumn)
		{
			this.isdbcolumn = dbcolumn;
		}

		/// <summary>
		/// A column that is not a database column is never queryable, whatever isqueryable holds.
		/// </summary>
		public bool isQueryable()
		{
			if (!this.isDbcolumn())
			{
				return false;
			}
			return this.isqueryable;
		}

		public void setQueryable(bool queryable)
		{
			this.isqueryable = queryable;
		}

		public bool isUpdateable()
		{
			return isupdateable;
		}

		public void setUpdateable(bool updateable)
		{
			this.isupdateable = updateable;
		}

		public string getSeqname()
		{
			return this.seqname;
		}

		public void setSeqname(string seqname)
		{
			this.seqname = seqname;
		}

		public bool isUppercase()
		{
			return this.isuppercase;
		}

		public void setUppercase(bool uppercase)
		{
			this.isuppercase = uppercase;
		}

		public bool isLinebreak()
		{
			return this.islinebreak;
		}

		public void setLinebreak(bool linebreak)
		{
			this.islinebreak = linebreak;
		}

		public int getNumberscale()
		{
			return numberscale;
		}

		public void setNumberscale(int numberscale)
		{
			this.numberscale = numberscale;
		}

		public bool isReadonly()
		{
			return isreadonly;
		}

		public void setReadonly(bool _readonly)
		{
			this.isreadonly = _readonly;
		}

		public bool isWithtime()
		{
			return iswithtime;
		}

		public void setWithtime(bool withtime)
		{
			this.iswithtime = withtime;
		}
		/// <summary>
		/// Frees the combobox model's memory but keeps the reference to it.
		/// </summary>
		public void freeMemory()
		{
			if (this.cbdbmodel != null)
			{
				this.cbdbmodel.freeMemory();
			}
		}

		/// <summary>
		/// Null and empty values come back as given; types other than "number" and "date" are
		/// returned unchanged.
		/// </summary>
		public string getFormatvalue(string value)
		{
			if ((value == null) || (value.Length == 0))
			{
				return value;
			}
			if (this.getColtype().Equals("number"))
			{
				// Thousands separators are stripped before parsing, so "1,234.5" is handled as
				// "1234.5".
				value = value.Replace(",", "");
				if (this.displayformat != null && this.displayformat.Length > 0)
				{
					// A display format takes priority over numberscale; with format "0.00" the
					// value 1234.5 becomes 1234.50, using the decimal separator of the current
					// culture. This branch sits outside the try.
					return string.Format("{0:" + this.displayformat + "}", DecimalHelper.toDec(value));
				}
				// Scale 0 returns the comma-free text without parsing or rounding.
				if (this.getNumberscale() == 0)
				{
					return value;
				}
				try
				{
					value = value.Replace(",", "");
					if (this.getNumberscale() > 0)
					{
						// Fixed-point with numberscale decimals, so scale 2 turns 1234.5 into
						// 1234.50; any exception in this block returns the comma-free text
						// instead.
						value = DecimalHelper.toDec(value).ToString("F" + this.getNumberscale());
					}
					return value;
				}
				catch (Exception)
				{
					return value;
				}
			}
			if (this.getColtype().Equals("date"))
			{
				// With time, a 10-character date gets " 00:00:00" appended; without time, anything
				// longer than 10 characters is cut to its first 10, and other lengths pass
				// through.
				if (this.iswithtime)
				{
					if (value.Length == 10)
					{
						return value + " 00:00:00";
					}
				}
				else if (value.Length > 10)
				{
					return value.Substring(0, 10);
				}
				return value;
			}
			return value;
		}
	}
}
