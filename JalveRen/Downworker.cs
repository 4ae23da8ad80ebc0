/*
 * Downloads the zip for one opid into a zx folder under the application base, one chunk per
 * request, on whatever thread calls run. run keeps status at 0 while working, 1 on success and 2
 * on failure, with the exception kept in downex. It then pulses the shared lock object so threads
 * waiting on it wake and read the getters.
 */
using System;
using com.tools;

namespace JalveRen
{
	public class Downworker
	{
		private object _statuslock;
		private bool downok;
		private int status;
		private string filename;
		private string opid;
		private Exception downex;
		private Zxzipdownloader _downloader;
		public Downworker(string opid, object statuslock, Zxzipdownloader downloader)
		{
			this.opid = opid;
			_statuslock = statuslock;
			_downloader = downloader;
		}

		public void run()
		{
			try
			{
				// status and filename are written without the lock; readers are expected to look
				// at them after the pulse below.
				status = 0;
				filename = downfile(opid);
				status = 1;
			}
			catch (Exception ex)
			{
				downex = ex;
				status = 2;
			}
			// 通知线程数据已经下载完成或下载失败
			lock (_statuslock)
			{
				// Monitor.PulseAll may only be called while holding that monitor, hence the lock.
				// It runs after success and failure alike, so waiters wake in both cases.
				System.Threading.Monitor.PulseAll(_statuslock);
			}
		}

		public int getDownStatus()
		{
			return status;
		}

		public Exception getDownException()
		{
			return downex;
		}

		public string getFileName()
		{
			return filename;
		}

		private string downfile(string value)
		{
			string zx_path = AppDomain.CurrentDomain.SetupInformation.ApplicationBase + "\\zx\\";
			if (!System.IO.Directory.Exists(zx_path))
			{
				System.IO.Directory.CreateDirectory(zx_path);
			}
			string filename = zx_path + "\\" + value + ".zip";
			string md5value = null;
			if (System.IO.File.Exists(filename))
			{
				// If a file from an earlier run exists, the result of
				// StringUtil.GetMD5Hash(filename) is sent as clientmd5; otherwise the parameter is
				// null.
				md5value = StringUtil.GetMD5Hash(filename);
			}
			int startpos = 0;
			while (!downok)
			{
				ClientRequest request = new ClientRequest("npclient:downloadzxzip");
				ParamCommand requestcommand1 = new ParamCommand();
				request.addCommand(requestcommand1);
				requestcommand1.addParam("opid", value);
				requestcommand1.addParam("clientmd5", md5value);
				requestcommand1.addParam("startpos", startpos.ToString());
				ServerResponse response = SendHelper.sendRequest(request);
				string returncode = response.getCommand();
				if (returncode.StartsWith("-ERROR"))
				{
					throw new Exception(returncode);
				}
				// Command 1 carries the chunk length and the finished flag, and command 2 carries
				// the bytes. A reported length of 0 ends the loop before any file is opened.
				ParamCommand returncommand1 = (ParamCommand) response.commandAt(1);
				int length = int.Parse(returncommand1.getValue("length"));
				string finished = returncommand1.getValue("finished");
				if (length == 0)
				{
					break;
				}
				System.IO.FileStream @out = new System.IO.FileStream(filename, System.IO.FileMode.Append, System.IO.FileAccess.Write, System.IO.FileShare.ReadWrite);
				try
				{
					BinfileCommand binfilecommand = (BinfileCommand) response.commandAt(2);
					byte[] buffer = binfilecommand.getBindata();
					@out.Write(buffer, 0, buffer.Length);
					@out.Flush();
				}
				catch (Exception ex)
				{
					throw ex;
				}
				finally
				{
					if (@out != null)
					{
						@out.Close();
					}
				}
				// startpos moves by the reported length, so after chunks of 4096 and 1000 bytes
				// the next request asks from 5096.
				startpos += length;
				if (finished.Equals("true"))
				{
					break;
				}
			}
			return filename;
		}
	}

}
