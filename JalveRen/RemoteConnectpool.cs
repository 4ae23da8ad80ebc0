/*
 * Sends one request through several worker threads that each post the same request, and returns
 * the first successful response. doSend starts the workers one at a time and does a timed wait on
 * the shared StatusLock after each start. A worker pulses that lock when it finishes, which ends
 * the wait early. Workers report through a status code (0 wait, 1 success, 2 failure, 3
 * processing) that doSend polls under the lock. The sizes from the winning worker are copied into
 * retrievedsize and inflatsize for RemoteConnector to read afterwards.
 */
using System.Threading;
using System;
namespace JalveRen
{
    public class RemoteConnectpool
    {
        /// <summary>
        /// Milliseconds each Monitor.Wait in doSend may last; exposed through Timeout.
        /// </summary>
        private int sleeptime = 10000;
        private int workcount = 3;
        private readonly Object StatusLock = new Object();

        string authstring;
        ClientRequest clientRequest;
        string url;
        int retrievedsize;
        Sendworker[] sendworkers;
        int inflatsize;
        public static int msgseqid;
        public RemoteConnectpool(string strurl, ClientRequest req)
        {
            url = strurl;
            clientRequest = req;
            authstring = req.Authstring;
            // Every worker gets the same request object and the same lock, so each one posts an
            // identical body.
            sendworkers = new Sendworker[workcount];
            for (int i = 0; i < workcount; i++)
            {
                sendworkers[i] = new Sendworker(i, strurl, clientRequest, StatusLock, this);
            }
        }
        public ServerResponse doSend()
        {
            int i;
            // Phase one starts worker i, waits up to sleeptime, then checks workers 0..i for
            // success. With the defaults, another copy of the request goes out roughly every 10
            // seconds until one answers, up to three copies. Failures are not checked in this
            // phase, so a quick failure only lets the next worker start. Workers still running
            // when a response is returned are not stopped.
            for (i = 0; i < workcount; i++)
            {
                lock (StatusLock)
                {
                    Console.WriteLine("workerid="+i+" 开始运行....");
                    Thread thread = new Thread(sendworkers[i].run);
                    thread.Start();
                    //wait(timeout)会释放对象锁，sleeptime到时或被唤醒后返回继续执行。
                    Monitor.Wait(StatusLock, sleeptime);
                    for (int j = 0; j <= i; j++)
                    {
                        Console.WriteLine("workerid="+j+" 状态...."+sendworkers[j].getRespStatus());
                        if (sendworkers[j].getRespStatus() == 1)
                        {

                            retrievedsize = sendworkers[j].getRetrievedSize();
                            inflatsize = sendworkers[j].getInflatSize();
                            return sendworkers[j].getSvrresp();
                        }
                    }
                }
            }
            Console.WriteLine("线程都启动,还是没有状态返回,循环等待....");
            //线程都启动,还是没有状态返回,循环等待.
            for (int k = 0; k < 100; k++)
            {
                // Phase two allows up to 100 more waits. Success is checked before failure, so a
                // worker's exception is thrown only if no worker has succeeded; status 3 counts as
                // neither and keeps the loop going. Worst case with defaults: 103 waits of 10 s,
                // about 17 minutes, before the timeout exception.
                lock (StatusLock)
                {
                    Monitor.Wait(StatusLock, sleeptime );
                    for (i = 0; i < workcount; i++)
                    {
                        Console.WriteLine("workerid="+i+" 状态="+sendworkers[i].getRespStatus());
                        if (sendworkers[i].getRespStatus() == 1)
                        {
                            Console.WriteLine("返回 workerid="+i+"的服务器响应");
                            retrievedsize = sendworkers[i].getRetrievedSize();
                            inflatsize = sendworkers[i].getInflatSize();
                            return sendworkers[i].getSvrresp();
                        }
                    }
                    for (int l = 0; l < workcount; l++)
                    {
                        if (sendworkers[l].getRespStatus() == 2)
                        {
                            Console.WriteLine("扔出workerid="+l+"的异常");
                            throw sendworkers[l].getSvrexception();
                        }
                    }
                }
            }
            Console.WriteLine("发送请求超时.请检查是否是网络中断:" + url);
            throw new System.Exception("发送请求超时.请检查是否是网络中断:" + url);
        }
        public int Retrievedsize
        {
            get { return retrievedsize; }
        }
        public int Inflatedsize
        {
            get { return inflatsize; }
        }

        /// <summary>
        /// Holds the shared lock while it checks whether any other worker of this pool is still
        /// sending, logging the first one found. It returns in either case.
        /// </summary>
        public void checksendDeletemsg(Sendworker sendworker)
        {

            int othersending = 0;
            lock (StatusLock)
            {
                for (int i = 0; i < sendworkers.Length; i++)
                {
                    if (sendworkers[i] != sendworker && sendworkers[i].isSending())
                    {
                        Console.WriteLine("workers i="+i+"正在发送，不能发送删除缓存");
                        othersending = 1;
                        break;
                    }
                }
                if (othersending > 0)
                {
                    Console.WriteLine("不能发送删除缓存");
                    return;
                }
            }

        }
        public int Timeout
        {
            get { return sleeptime; }
            set { sleeptime = value; }
        }
        /// <summary>
        /// Growing the value resizes the array and creates workers for the new indexes, with the
        /// same URL, request and lock. Shrinking drops workers from the end. Only the workers
        /// present when doSend runs take part.
        /// </summary>
        public int MAXWORKER
        {
            get { return workcount; }
            set
            {
                Array.Resize(ref sendworkers, value);
                for (int i = workcount; i < value; i++)
                {
                    sendworkers[i] = new Sendworker(i, url, clientRequest, StatusLock, this);
                }
                workcount = value;
            }
        }
        public int Maxloopcount
        {
            get { return 10; }
            set { }
        }
        public string Strurl
        {
            get { return url; }
        }
    }
}
