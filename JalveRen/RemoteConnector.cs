/*
 * Sends a ClientRequest to a server URL through a new RemoteConnectpool and keeps the byte counts
 * of that exchange. Before sending, it stamps the request context with a MAC address and a local
 * IP. The auth string, operator id and MAC are static, so every instance and thread shares them;
 * only Threadauthstring is per thread. The MAC is taken from the parameters of a login request and
 * then reused for every later request.
 */
using System;
using zlib;
using System.Threading;
namespace JalveRen
{
    public class RemoteConnector
    {
        private static string authstring = "";
        /// <summary>
        /// Each thread sees its own value, and a thread that never set one reads null.
        /// </summary>
        private static ThreadLocal<string> tLocalData = new ThreadLocal<string>();
        public static string Threadauthstring
        {
            get
            {
                return tLocalData.Value;
            }

            set
            {
                tLocalData.Value = value;
            }
        }
        public const bool lrflag = false;
        public const bool hubeeflag = false;
        public const string ZIPCONTENTTYPE = "octet-stream";
        private int retrievedsize;
        private int inflatSize;
        public RemoteConnector()
        {
            retrievedsize = 0;
            inflatSize = 0;
        }
        public static void setAuthstring(string s)
        {
            authstring = s;
        }
        public static String getAuthstring()
        {
            return authstring;
        }
        public static String getActiveopid()
        {
            return opid;
        }

        public static void setActiveopid(String activeopid)
        {
            opid = activeopid;
        }
        static string opid = "";
        static string mac = "";
        /// <summary>
        /// Only a login request updates the static mac, meaning one whose first command is the
        /// string npclient:login. Its second command must then be a ParamCommand, or the cast
        /// throws. Every other request carries whatever mac the last login stored, or the empty
        /// default if there was none.
        /// </summary>
        public ServerResponse submitRequest(string strurl, ClientRequest clientrequest)
        {
            CommandBase cmd;
            if (clientrequest.Commandcount > 0)
            {
                cmd = clientrequest.commandAt(0);
                if (cmd is StringCommand)
                {
                    if ("npclient:login".Equals(((StringCommand)cmd).getString()))
                    {
                        mac = ((ParamCommand)clientrequest.commandAt(1)).getValue("mac");
                    }
                }
            }

            string localip = getLocalip(strurl);
            clientrequest.putContextvalue("mac", mac);
            clientrequest.putContextvalue("localip", localip);

            RemoteConnectpool pool = new RemoteConnectpool(strurl, clientrequest);
            ServerResponse serverresponse = pool.doSend();
            retrievedsize = pool.Retrievedsize;
            inflatSize = pool.Inflatedsize;
            // The response's message id is published to DefaultNPParam.realsvripport for other
            // code to read.
            DefaultNPParam.realsvripport = serverresponse.getMsgid();
            return serverresponse;
        }

        public int getRetrievedSize(){
            return retrievedsize;
        }

        public int getInflatSize()
        {
            return inflatSize;
        }
        /// <summary>
        /// Ignores the URL and always returns the loopback address.
        /// </summary>
        public static string getLocalip(string url){
              return "127.0.0.1";
        }
    }
}
