/*
 * Runs a large query on the server and downloads its result. The first request returns a jobid and
 * the first chunk. Status requests then follow every 400 ms, each carrying the byte offset already
 * received, and each chunk is appended to a temporary .dat file until the server flags the job
 * finished. Afterwards an end notice goes out on its own thread. The file is then either imported
 * into a bound model or parsed into a new DBTableModel. Progress text and a final finished() go to
 * the current callback, and stopQuery clears _isrun, which the loops check between steps.
 */
using System;

namespace JalveRen
{
	public class LargeselectHelper
	{
        private ILargequerycallback _callbak;
		public DBTableModel _resultmodel;
		private string _jobid;
		private string _lasterror;
		private string _connectpoolname;
		private DBTableModel _model;
		/// <summary>
		/// Stop flag: doSelect sets it, stopQuery clears it, and the download loop and record
		/// import check it between steps.
		/// </summary>
		private bool _isrun;
		public LargeselectHelper()
		{
			_lasterror = "";
			_connectpoolname = "主连接";
			_model = null;
			_isrun = true;
			_callbak = new Simplelargequerycallback();
		}

		public DBTableModel doSelect(string sql)
		{
			return doSelect(sql, 0, 0);
		}

		/// <summary>
		/// Returns at once with whatever _resultmodel held when the thread started; the background
		/// thread stores its own result there later, readable through getResultdbmodel.
		/// </summary>
		public DBTableModel doSelectThead(string sql,int startrow,int maxrowcount)
		{
			_callbak = new Largequerycallback();
			LargeQueryThead t = new LargeQueryThead(sql,startrow,maxrowcount,this);
            System.Threading.ThreadStart ts = new System.Threading.ThreadStart(t.run);
            System.Threading.Thread tt = new System.Threading.Thread(ts);
            tt.IsBackground = true;
            tt.Start();
			System.Console.WriteLine("start procdlg.setVisible(true)");
			System.Console.WriteLine("procdlg.setVisible(true) 返回");
			return _resultmodel;
		}

		/// <summary>
		/// Like doSelectThead, but it uses the caller's callback and a foreground thread, which
		/// keeps the process alive until the query ends. The callback's finished() marks
		/// completion.
		/// </summary>
		public void doSelectTheadwait(string sql,int startrow,int maxrowcount,ILargequerycallback callback)
		{
			_callbak = callback;
			LargeQueryThead t = new LargeQueryThead(sql,startrow,maxrowcount,this);
			System.Threading.Thread tt = new System.Threading.Thread(t.run);
			tt.Start();
		}
		public ILargequerycallback getCallback()
		{
			return _callbak;
		}

		public void setCallback(ILargequerycallback callback)
		{
			_callbak = callback;
		}

		public string getLasterror()
		{
			return _lasterror;
		}

		/// <returns> 连接池名称 </returns>
		public string getConnectpoolname()
		{
			return _connectpoolname;
		}

		/// <summary>
		/// 设置连接池名称，用于选择连接哪个数据库
		/// </summary>
		/// <param name="connectpoolname"> 连接池名称 </param>
		public void setConnectpoolname(string connectpoolname)
		{
			_connectpoolname = connectpoolname;
		}

		public DBTableModel getBinddbmodel()
		{
			return _model;
		}

		public void setBinddbmodel(DBTableModel binddbmodel)
		{
			_model = binddbmodel;
		}

		public DBTableModel getResultdbmodel()
		{
			return _resultmodel;
		}

		/// <summary>
		/// Returns the filled model, or null on a non-+OK reply, a server-reported error, a stop or
		/// any exception. The finally block deletes the temporary files and calls finished() on
		/// every path.
		/// </summary>
		public DBTableModel doSelect(string sql,int startrow,int maxrowcount)
		{
			// Reset here so that an earlier stopQuery does not cancel this new query.
			_isrun = true;
			CallbakMsg("开始发送查询请求...");
			System.Console.WriteLine("开始发送查询请求...");
			ClientRequest request = new ClientRequest("np:大数据量查询");
			ParamCommand requestcommand1 = new ParamCommand();
			request.addCommand(requestcommand1);

			requestcommand1.addParam("sql", sql);
			requestcommand1.addParam("startrow", startrow.ToString());
			requestcommand1.addParam("maxrowcount", maxrowcount.ToString());
			requestcommand1.addParam("connectpoolname", _connectpoolname);
			string filepath = null;
			try
			{
				ServerResponse response = SendHelper.sendRequest(request);
				if (!response.getCommand().StartsWith("+OK"))
				{
					return null;
				}
				if (_isrun == false)
				{
					return null;
				}
				ParamCommand returncommand1 = (ParamCommand) response.commandAt(1);
				_jobid = returncommand1.getValue("jobid");
				// Each query writes to its own GUID-named file, so parallel queries on different
				// helpers do not share one.
				filepath = DefaultNPParam.guidpath + "\\" + System.Guid.NewGuid().ToString() + ".dat";
				System.IO.FileStream @out = null;
				long recvlength = 0;
				string preMessage = "";
				while (_isrun)
				{
					string message = returncommand1.getValue("msg");
					string haserror = returncommand1.getValue("haserror");
					// A haserror value of "1" ends the query, and the server message is kept for
					// getLasterror.
					if (haserror != null && haserror.Equals("1"))
					{
						_lasterror = message;
						return null;
					}
					string finished = returncommand1.getValue("finished");
					//表示结束标记
					long length = System.Int64.Parse(returncommand1.getValue("length"));
					System.Console.WriteLine("本次收到length=" + length);
					// Only changed messages are forwarded, so repeated polls with the same text do
					// not flood the callback.
					if (message != null && (!message.Equals(preMessage)))
					{
						CallbakMsg(message);
						preMessage = message;
					}
					if (length > 0)
					{
						BinfileCommand binfilecommand = (BinfileCommand) response.commandAt(2);
						byte[] buffer = binfilecommand.getBindata();
						@out = new System.IO.FileStream(filepath, System.IO.FileMode.Append, System.IO.FileAccess.Write, System.IO.FileShare.ReadWrite);
						try
						{
							@out.Write(buffer, 0, buffer.Length);
							@out.Flush();
							// recvlength adds up the lengths the server reports and becomes
							// startpos in the next status request; after chunks of 1000 and 500
							// bytes the next poll asks from 1500.
							recvlength += length;
						}
						catch (Exception ex)
						{
							System.Console.WriteLine(ex);
							throw;
						}
						finally
						{
							if (@out != null)
							{
								@out.Close();
							}
						}
						System.Console.WriteLine("已下载" + StringUtil.bytes2string((int)recvlength));
						CallbakMsg("已下载" + StringUtil.bytes2string((int)recvlength));
					}
					if (finished.Equals("true"))
					{
						break;
					}
					// Checked both before and after the 400 ms pause, so a stop during the wait
					// ends the query without sending another request.
					if (!_isrun)
					{
						return null;
					}
					System.Threading.Thread.Sleep(400);
					if (!_isrun)
					{
						return null;
					}
					//发新的请求...
					request = new ClientRequest("np:大数据量查询状态");
					request.putContextvalue("jobid", _jobid);
					ParamCommand query_param1 = new ParamCommand();
					request.addCommand(query_param1);
					query_param1.addParam("jobid", _jobid);
					query_param1.addParam("startpos", recvlength.ToString());
					response = SendHelper.sendRequest(request);
					if (!response.getCommand().StartsWith("+OK"))
					{
						System.Console.WriteLine("错误:" + response.getCommand());
						return null;
					}
					returncommand1 = (ParamCommand) response.commandAt(1);
				}
				//发送一个通知命令，明确表示我已经收到结束
				sendQueryEnd(_jobid);
				if (_isrun == false)
				{
					return null;
				}
				System.Console.WriteLine("下载完成，大小" + StringUtil.bytes2string((int)recvlength) + "，开始导入...");
				CallbakMsg("下载完成，大小" + StringUtil.bytes2string((int)recvlength) + "，开始导入...");
				// With a bound model, the file is imported into it through the callback and that
				// model is returned; _resultmodel is left as it was.
				if (_model != null)
				{
					_model.importDownloadfile(filepath, _callbak);
					return _model;
				}
				else
				{
					try
					{
						// Loads from a copy, which is closed whether or not the load succeeds.
						com.tools.FileUitls.CopyFile(filepath,filepath + ".tmp");
						@out = new System.IO.FileStream(filepath + ".tmp", System.IO.FileMode.Open);
						_resultmodel = LoadDataFromStream(@out);
						System.Console.WriteLine("导入完成，结束");
						CallbakMsg("导入完成，结束");
						return _resultmodel;
					}
					catch (Exception e)
					{
						throw e;
					}
					finally
					{
						if (@out != null)
						{
							@out.Close();
						}
					}
				}
			}
			catch (Exception e)
			{
				// Exceptions from either branch end here, including those rethrown above, and
				// become a null result.
				System.Console.WriteLine(e);
				return null;
			}
			finally
			{
				// The data file and its inflated copy go however the query ended.
				if (filepath != null)
				{
					System.IO.File.Delete(filepath);
					System.IO.File.Delete(filepath + ".tmp");
				}
				if (_callbak != null)
				{
					System.Console.WriteLine("begin call finished()");
					_callbak.finished();
					System.Console.WriteLine("finish call finished()");
				}
			}
		}

		/// <summary>
		/// Sends the end notice on a separate thread and ignores both the reply and any exception,
		/// so the caller is not held up by it.
		/// </summary>
		private void sendQueryEnd(string jobid)
		{
			System.Threading.Thread th = new System.Threading.Thread(() =>
			{
                ClientRequest request1 = new ClientRequest("np:大数据量查询结束");
				request1.putContextvalue("jobid", jobid);
				ParamCommand requestcommand1 = new ParamCommand();
				request1.addCommand(requestcommand1);
				requestcommand1.addParam("jobid", jobid);
				try
				{
					ServerResponse response = SendHelper.sendRequest(request1);
				}
				catch (Exception)
				{
				}
				return;
			});
			th.Start();
		}

		/// <summary>
		/// Reads the table header into a new model, then adds records until RecordTrunk.readData
		/// returns null or a read throws. Progress is reported every 10000 records, for example at
		/// 10000 and 20000, followed by the final row count.
		/// </summary>
		private DBTableModel LoadDataFromStream(System.IO.Stream inputStream)
		{
			DBTableModel dbmodel = new DBTableModel();
			dbmodel.readData(inputStream);
			// A stop during import returns null rather than a partial model.
			if (_isrun == false)
			{
				return null;
			}
			int importnum = 0;
			while (inputStream.CanSeek)
			{
				try
				{
					if (_isrun == false)
					{
						return null;
					}
					RecordTrunk record = RecordTrunk.readData(inputStream);
					if (record == null)
					{
						break;
					}
					dbmodel.addRecord(record);
					if ((++importnum)%10000 == 0)
					{
						CallbakMsg("已导入" + importnum + "条记录");
					}
				}
				catch (Exception e)
				{
					System.Console.WriteLine(e);
					break;
				}
			}
			CallbakMsg("共导入" + dbmodel.getRowCount() + "条记录");
			return dbmodel;
		}
		private void CallbakMsg(string s)
		{
			if (_callbak != null)
				_callbak.message(s);
		}

		/// <summary>
		/// Cancels a running query: the loops see _isrun as false at their next check, the server
		/// is told the job ended, and 用户中止 becomes the last error.
		/// </summary>
		public void stopQuery()
		{
			_isrun = false;
			sendQueryEnd(_jobid);
			CallbakMsg("用户中止");
			_lasterror = "用户中止";
		}

	}

}
