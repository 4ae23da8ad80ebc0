/*
 * Wraps one doSelect call so it can serve as a thread start method, storing the result in the
 * helper's public _resultmodel.
 */
namespace JalveRen
{
	public class LargeQueryThead
	{
		public void run()
		{
			_selecthelper._resultmodel = _selecthelper.doSelect(sql,startrow,maxrowcount);
		}
		private string sql;
		private int startrow;
		private int maxrowcount;
		private LargeselectHelper _selecthelper;
		public LargeQueryThead(string sql,int startrow,int maxrowcount,LargeselectHelper selecthelper)
		{
			this.sql = sql;
			this.startrow = startrow;
			this.maxrowcount = maxrowcount;
			this._selecthelper = selecthelper;
		}
	}

}
