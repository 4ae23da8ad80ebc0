using System;
using System.Threading;

namespace JalveRen
{
    /// <summary>
    /// Runs one Downworker per instance and waits on the shared lock g for it to finish.
    /// </summary>
    public class Zxzipdownloader
    {

        private Downworker worker;
        private String opid = "";
        private object g = new object();
        /// <summary>
        /// Wait timeout in milliseconds, so each wait is 100 seconds.
        /// </summary>
        private int sleeptime = 100000;

        public Zxzipdownloader(String opid)
        {
            this.opid = opid;
            this.worker = new Downworker(this.opid, this.g, this);
        }

        public bool Down()
        {
            System.Console.WriteLine("开始下载opid=" + opid + "的专项");
            // The thread starts while g is held, so a notification from the worker cannot be lost
            // before Wait begins.
            lock (g)
            {
                Thread t = new Thread(new ThreadStart(worker.run));
                t.Start();
  
                System.Threading.Monitor.Wait(g, sleeptime);
                System.Console.WriteLine("下载opid=" + opid + "的专项结束");

                int rs = worker.getDownStatus();
                // Status 1 means success only if the worker also reports a non-empty file name.
                if (rs == 1)
                {
                    // 下载成功
                    string x = worker.getFileName();
                    if (x!=null && x.Length > 0)
                    {
                        return true;
                    }
                    return false;
                }
            }
            // 等待更久
            for (int i = 0; i < 100; i++)
            {
                lock (g)
                {
                    // A worker that ended before this lock was taken has already pulsed.
                    if (worker.getDownStatus() == 0)
                    {
                        Monitor.Wait(g, sleeptime);
                    }
                    int rs = worker.getDownStatus();
                    if (rs == 1)
                    {
                        string x = worker.getFileName();
                        if (x!=null && x.Length > 0)
                        {
                           return true;
                        }
                        return false;
                    }
                    else if (rs == 2)
                    {
                        Exception e = worker.getDownException();
                        throw e;
                    }
                }
                
            }
            throw new Exception("下载失败！");

     
        }

    }
}
