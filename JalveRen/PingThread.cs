/*
 * Sends a ping request every 10 seconds in an endless loop and prints how long each one took. A
 * reply that does not start with +OK is turned into an exception, which, like any other failure,
 * is only printed, so the loop keeps running.
 */
using System;

namespace JalveRen
{

	public class PingThread
	{
		public void run()
		{
			while (true)
			{
                // The first ping goes out only after the first 10-second wait.
                System.Threading.Thread.Sleep(10 * 1000);
				//每10秒发送一个ping命令
				ClientRequest request = new ClientRequest("ping");
				try
				{
					System.Console.WriteLine("任务开始" + System.DateTime.Now.ToLongTimeString() + "....");
					long starttime = DateTimeHelperClass.CurrentUnixTimeMillis();
					ServerResponse response = SendHelper.sendRequest(request);
					long endtime = DateTimeHelperClass.CurrentUnixTimeMillis();
					System.Console.WriteLine("Ping结束" + System.DateTime.Now.ToLongTimeString() + "，耗时...." + (endtime - starttime));
					if (!response.getCommand().StartsWith("+OK"))
					{
						throw new Exception("Ping失败，连接被中断");
					}
				}
				catch (Exception ex)
				{
					System.Console.WriteLine(ex.Message);
				}
			}
		}
	}

}
