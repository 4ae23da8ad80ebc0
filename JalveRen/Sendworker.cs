/*
 * One worker thread's share of a pooled send: it compresses a ClientRequest, posts it over HTTP,
 * inflates the reply and parses it into a ServerResponse. run is the thread entry point. It
 * records the outcome in respStatus and svcex, then pulses the shared lock object. That pulse
 * wakes the waiting RemoteConnectpool.doSend, which then polls getRespStatus and getSvrresp.
 * Static counters total requests, responses and byte sizes across all workers in the process, and
 * a static message buffer collects text under a type-wide lock.
 */
using System;
using zlib;
using System.Net;
using System.Threading;
using System.IO;

using System.Text;

namespace JalveRen
{
    public class Sendworker
    {
        static StringBuilder msgBuffer = new StringBuilder();

        /// <summary>
        /// Process-wide totals shared by all workers; concurrentcount is the number of
        /// submitRequest calls currently in progress.
        /// </summary>
        static AtomicLong reqcount = new AtomicLong();
        static AtomicLong respcount = new AtomicLong();
        static AtomicLong respsize = new AtomicLong();
        static AtomicLong concurrentcount = new AtomicLong();
        static AtomicLong respinflatesize = new AtomicLong();
        private int conntimeout = 60000;
        private int readtimeout = 60000;

        string prefix = "";//可减少reqfrom反复变化

        string strurl;
        ClientRequest clientreq;
        private readonly Object StatusLock;
        ServerResponse serresp;
        System.Exception svcex;
        private RemoteConnectpool parentpool;

        private int id;
        /// <summary>
        /// Only 1 or 2 makes RemoteConnectpool.doSend return or throw; 0 and 3 leave it waiting.
        /// </summary>
        private int respStatus;  //0 wait  1 success  2  fail  3 processing
        /// <summary>
        /// True only while run is inside submitRequest; RemoteConnectpool.checksendDeletemsg reads
        /// it from other workers.
        /// </summary>
        bool issending;
        int retrievedSize;
        int inflatSize;
        public Sendworker(int id, string strurl, ClientRequest clientrequest,
                Object signobject, RemoteConnectpool rmtconpool)
        {
            this.id = id;
            this.strurl = strurl;
            this.clientreq = clientrequest;
            StatusLock = signobject;
            this.parentpool = rmtconpool;
        }
        public Sendworker(string prefix, string strurl, ClientRequest clientrequest,
                Object signobject, RemoteConnectpool rmtconpool)
        {
            this.prefix = prefix;
            this.strurl = strurl;
            this.clientreq = clientrequest;
            StatusLock = signobject;
            this.parentpool = rmtconpool;
        }

        public Sendworker()
        {
        }
        public ServerResponse getSvrresp()
        {
            return serresp;
        }
        public void run()
        {

            try
            {
                Console.WriteLine("任务开始" + DateTime.Now.ToLongTimeString() + "....");
                long t0 = DateTimeHelperClass.CurrentUnixTimeMillis();
                // Status is reset to 0 at start, so a rerun worker looks pending until it
                // finishes.
                respStatus = 0;
                issending = true;
                serresp = submitRequest(strurl, clientreq);
                issending = false;
                // A reply whose first command is the string '+OK:PROCESSING' is not treated as
                // final. It gets status 3 and is never handed out as a result. The finally block
                // still wakes doSend, which simply keeps waiting.
                if (serresp.getCommandcount() > 0 &&
                    serresp.commandAt(0) is StringCommand &&
                    serresp.getCommand().Equals("+OK:PROCESSING"))
                {
                    respStatus = 3;
                    return;
                }

                //发送删除指令.
                if (parentpool != null)
                {
                    parentpool.checksendDeletemsg(this);
                }

                // serresp has already been assigned by the time status 1 is set here.
                respStatus = 1;
                long t1 = DateTimeHelperClass.CurrentUnixTimeMillis();
                Console.WriteLine("任务结束" + DateTime.Now.ToLongTimeString() + "，耗时...." + (t1 - t0));

            }
            catch (Exception ex)
            {
                issending = false;
                respStatus = 2;
                svcex = ex;
            }
            finally
            {
                // The lock is pulsed on every path, including the early return for status 3; this
                // pulse is what ends doSend's timed wait before sleeptime runs out.
                issending = false;
                lock (StatusLock)
                {
                    Monitor.PulseAll(this.StatusLock);
                }
            }
            // Reached only when run did not return early, and pulses the lock a second time.
            issending = false;
            lock (StatusLock)
            {
                Monitor.PulseAll(this.StatusLock);

            }

        }
        /// <summary>
        /// Returns the parsed response, or logs any failure and rethrows it. The size fields grow
        /// by this exchange's compressed and inflated lengths.
        /// </summary>
        public ServerResponse submitRequest(string serverurl, ClientRequest clientrequest)
        {
            string requestUrl = serverurl;

            ServerResponse serverResp = null;
            HttpWebRequest httpwebrequest = null;
            try
            {
                reqcount.incrementAndGet();
                concurrentcount.incrementAndGet();
                Console.WriteLine("开始发送....");
                //写到outputstream.即将请求打包发送出去.
                long t0 = DateTimeHelperClass.CurrentUnixTimeMillis();
                // The request is serialized fully into memory first, so it can be compressed as
                // one block and its length set in ContentLength.
                MemoryStream memorystream = new MemoryStream();

                clientrequest.writeData(memorystream);

                byte[] reqbody = memorystream.ToArray();

                byte[] compressreq;
                using (MemoryStream memorystreamreq = new MemoryStream())
                {
                    // Level -1 selects zlib's default compression. The bytes are taken only after
                    // the using block has closed the zlib stream, because closing writes the final
                    // compressed data.
                    using (ZOutputStream zipout = new ZOutputStream(memorystreamreq, -1))
                    {
                        zipout.Write(reqbody, 0, reqbody.Length);
                        zipout.Flush();
                    }

                    compressreq = memorystreamreq.ToArray();

                    memorystreamreq.Close();
                }

                httpwebrequest = (HttpWebRequest)WebRequest.Create(requestUrl);
                // Milliseconds; bounds the GetRequestStream and GetResponse calls.
                httpwebrequest.Timeout = conntimeout;
                httpwebrequest.Method = "POST";
                httpwebrequest.ContentType = RemoteConnector.ZIPCONTENTTYPE;
                httpwebrequest.UserAgent = "Mozilla/4.0 (compatible; MSIE 6.0; Windows NT ";
                httpwebrequest.ContentLength = compressreq.Length;

                Stream os = httpwebrequest.GetRequestStream();
                os.Write(compressreq, 0, compressreq.Length);
                os.Flush();
                os.Close();

                //读返回包的输入流.

                byte[] body = new byte[1024];
                {
                    using (HttpWebResponse ret = (HttpWebResponse)httpwebrequest.GetResponse())
                    {
                        Console.WriteLine("请求返回的状态代码...."+ret.StatusCode);
                        Stream respstream = ret.GetResponseStream();
                        MemoryStream tmpreadstream = new MemoryStream();

                        // Reads the whole reply in 100 KB chunks until Read returns 0; the 1 KB
                        // array assigned above is replaced by the result.
                        byte[] bufferpart = new byte[102400];
                        int p;
                        while ((p = respstream.Read(bufferpart, 0, bufferpart.Length)) > 0)
                        {
                            tmpreadstream.Write(bufferpart, 0, p);
                        }
                        body = tmpreadstream.ToArray();
                        tmpreadstream.Close();
                        respstream.Close();
                    }
                }
                // size is the compressed length as received, before inflating.
                long size = body.Length;

                byte[] bodyDecompress;
                {
                    using (MemoryStream memorystreambody = new MemoryStream())
                    {
                        // Without a level argument this zlib stream inflates what is written to
                        // it, so bodyDecompress holds the plain reply bytes.
                        using (ZOutputStream zipout = new ZOutputStream(memorystreambody))
                        {

                            zipout.Write(body, 0, body.Length);
                            zipout.Flush();
                        }

                        bodyDecompress = memorystreambody.ToArray();
                        memorystreambody.Close();
                    }
                }

                Stream respstreamnew = new MemoryStream(bodyDecompress);

                // The server is marked online once a full reply has been received and inflated,
                // before parsing, so a reply that then fails to parse still counts.
                DefaultNPParam.lastrecvsvrresptime = DateTimeHelperClass.CurrentUnixTimeMillis();
                DefaultNPParam.online = true;

                // Example: a 3000-byte reply that inflates to 20000 bytes adds 3000 to
                // retrievedSize and 20000 to inflatSize, and the same amounts to the static
                // totals.
                inflatSize = (inflatSize + (int)respstreamnew.Length);
                retrievedSize = (retrievedSize + (int)size);

                respcount.incrementAndGet();
                respsize.AddAndGet(size);
                respinflatesize.AddAndGet((int)respstreamnew.Length);
                if (serverResp == null)
                {
                    serverResp = new ServerResponse();
                }
                serverResp.readData(respstreamnew);
                long t2 = DateTimeHelperClass.CurrentUnixTimeMillis();

                Console.WriteLine("耗时...." + (t2 - t0));

            }
            catch (Exception ex)
            {
                Console.WriteLine("上行请求出错了：{0}", ex.Message);
                throw ex;
            }
            finally
            {
                // Runs on success and failure alike, which keeps concurrentcount balanced with the
                // increment at the start; the web request is aborted either way.
                concurrentcount.decrementAndGet();
                if (httpwebrequest != null)
                {
                    httpwebrequest.Abort();
                    httpwebrequest = null;
                }
            }

            return serverResp;
        }

        public int getRetrievedSize()
        {
            return retrievedSize;
        }
        public int getInflatSize()
        {
            return inflatSize;
        }
        public System.Exception getSvrexception()
        {
            return svcex;
        }
        public int getRespStatus()
        {
            return respStatus;
        }
        public bool isSending()
        {
            return issending;
        }
        /// <summary>
        /// Reads the 'msgid' value from the request context, not from the response.
        /// </summary>
        public String getMsgid()
        {
            return clientreq.getContextvalue("msgid");
        }

        public int getConnecttimeout()
        {
            return conntimeout;
        }

        public void setConnecttimeout(int timeout)
        {
            this.conntimeout = timeout;
        }
        public string getStrurl()
        {
            return strurl;
        }

        public string getPrefix()
        {
            return prefix;
        }

        public void setPrefix(string prefix)
        {
            this.prefix = prefix;
        }

        public void setId(int id)
        {
            this.id = id;
        }
        public static long getRespcount()
        {
            return respcount.Get();
        }

        public static long getRespsize()
        {
            return respsize.Get();
        }

        public static long getRespinflatesize()
        {
            return respinflatesize.Get();
        }

        public static long getReqcount()
        {
            return Sendworker.reqcount.Get();
        }
        /// <summary>
        /// Joins messages with ':' under a lock on the Sendworker type; for example, appending 'a'
        /// and then 'b' gives 'a:b'.
        /// </summary>
        private static void appendMessage(String message)
        {
            lock (typeof(Sendworker))
            {
                if (msgBuffer.Length > 0)
                {
                    msgBuffer.Append(":");
                }
                msgBuffer.Append(message);
            }
        }
        /// <summary>
        /// Returns the buffered text and empties the buffer in one locked step, so a message
        /// appended concurrently ends up either in this result or in the next one.
        /// </summary>
        private static String takeMessages()
        {
            lock (typeof(Sendworker))
            {
                String localstr = msgBuffer.ToString();
                msgBuffer.Remove(0, msgBuffer.Length);
                return localstr;
            }
        }
        public int getReadtimeout()
        {
            return readtimeout;
        }

        public void setReadtimeout(int readtimeout)
        {
            this.readtimeout = readtimeout;
        }

        public static long getConcurrentcount()
        {
            return concurrentcount.Get();
        }
    }
}
