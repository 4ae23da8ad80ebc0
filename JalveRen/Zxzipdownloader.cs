using System;
using System.Threading;

namespace JalveRen
{
    /// <summary>
    /// Runs one Downworker per instance and waits on the shared lock statuslock for it to finish.
    /// </summary>
    public class Zxzipdownloader
    {

        private Downworker worker;
        private String opid = "";
        private object statuslock = new object();
        /// <summary>
        /// Wait timeout in milliseconds, so each wait is 100 seconds.
        /// </summary>
        private int sleeptime = 100000;

        public Zxzipdownloader(String opid)
        {
            this.opid = opid;
            this.worker = new Downworker(this.opid, this.statuslock, this);
        }

        public bool Down()
        {
            System.Console.WriteLine("开始下载opid=" + opid + "的专项");
            // The thread starts while statuslock is held, so a notification from the worker cannot be lost
            // before Wait begins.
            lock (statuslock)
            {
                Thread t = new Thread(new ThreadStart(worker.run));
                t.Start();
  
                System.Threading.Monitor.Wait(statuslock, sleeptime);
                System.Console.WriteLine("下载opid=" + opid + "的专项结束");

                int rs = worker.getDownStatus();
                // Status 1 means success only if the worker also reports a non-empty file name.
                if (rs == 1)
                {
                    // 下载成功
                    string filename = worker.getFileName();
                    if (filename!=null && filename.Length > 0)
                    {
                        return true;
                    }
                    return false;
                }
            }
            // 等待更久
            for (int i = 0; i < 100; i++)
            {
                lock (statuslock)
                {
                    // A worker that ended before this lock was taken has already pulsed.
                    if (worker.getDownStatus() == 0)
                    {
                        Monitor.Wait(statuslock, sleeptime);
                    }
                    int rs = worker.getDownStatus();
                    if (rs == 1)
                    {
                        string filename = worker.getFileName();
                        if (filename!=null && filename.Length > 0)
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
