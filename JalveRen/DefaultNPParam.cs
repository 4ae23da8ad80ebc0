/*
 * Holds client-wide settings as public static fields that any code in the process can read or
 * overwrite. It also has helpers that send a logout request for the current user and that start or
 * stop a background ping thread. The ping thread's handle is shared through a static field, so
 * stopPingThread acts only on the thread from the latest startPingThread call.
 */
using System;
using System.Threading;

namespace JalveRen
{
    /// <summary>
    /// costom client runtime config param
    /// </summary>
    public class DefaultNPParam
    {
        public static int debug = 1;
        public static string npversion = "6.1.02";
        public static int develop = 0;
        public static int databridgeresultshow = 0;
        public static string defaultappsvrurl = "http://127.0.0.1:8088/npserver/clientrequest.do";
        public static int serverudpport = 0;

        public static string debugdbip = "203.0.113.1";
        public static string debugdbsid = "orcl";
        public static int debugdbport = 1521;
        public static string debugdbusrname = "debug_user";
        public static string debugdbpasswd = "<DEBUG_DB_PASSWORD>";

        /// <summary>
        /// client 和server之间的通讯key guidstring
        /// </summary>
        public static string guidstring = "";
        public static string guidpath = "";
        public static long lastsvrtime = 0;
        public static long lastrecvsvrresptime = 0;
        public static long pingtime = 0;

        /// <summary>
        /// 在线标志
        /// </summary>
        public static bool online = false;
        public static float transparent = 1f;
        public static string prodcontext = "npserver";
        public static string themepack = "roueBluethemepack";

        public static string realsvripport = "";
        public static string loginwintitle = "PM系统登录";
        public static string mainwintitle = "示例软件公司";
        public static string rootname = "我的应用";

        /// <summary>
        /// 如果useopcodelogin=true需要验证用户ID 和密码
        /// usedynamicPassword=true表示是动态密码，会显示验证码的textfield
        /// </summary>
        public static bool useopcodelogin = false;
        public static bool usedynamicPassword = false;

        public static bool isoffline = false;
        public static bool useldaplogin = false;

        /// <summary>
        /// Resolved once when the class is first used, from the application's base folder.
        /// </summary>
        public static string zxzippath = AppDomain.CurrentDomain.SetupInformation.ApplicationBase + "\\zx\\";

        public static string[] nosumcolumns = null;

        /// <summary>
        /// flag to stop system 
        /// </summary>
        public static bool systemrunning;

        public static int mderetrievedtldeplay = 0;

        public static int fetchmaxrow = 0;

        public static bool runonserver = false;

        public static bool depttable_use_pub_dept = false;

        public static int binfileblocksize;

        ///<summary>
        ///client exit and send msg( client exit)
        ///</summary>
        public static void logout()
        {
            // The request is sent only when there is a current user whose id is non-empty, so
            // calling logout with nobody logged in does nothing. getCurrentUser is called again
            // for each check and field.
            if (ClientUserManager.getCurrentUser() != null && ClientUserManager.getCurrentUser().getUserid().Length > 0)
            {
                ClientRequest request = new ClientRequest("npclient:logout");
                request.setAuthstring(ClientUserManager.getCurrentUser().getAuthstring());
                ParamCommand pc = new ParamCommand();
                pc.addParam("userid", ClientUserManager.getCurrentUser().getUserid());
                request.addCommand(pc);
                // Any exception from sending is caught and dropped, so logout returns normally
                // whether or not the server got the message.
                try
                {
                    SendHelper.sendRequest(request);
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// This is null until startPingThread runs. Each start overwrites it, so an earlier ping
        /// thread is no longer reachable through this field.
        /// </summary>
        public static Thread pct = null;

        public static void startPingThread()
        {
            PingThread pingt = new PingThread();
            pct = new Thread(new ThreadStart(pingt.run));
            // As a background thread, the ping loop does not keep the process alive after the
            // foreground threads end.
            pct.IsBackground = (true);
            pct.Start();
        }

        /// <summary>
        /// Thread.Abort stops the ping thread wherever it is; does nothing if startPingThread was
        /// never called.
        /// </summary>
        public static void stopPingThread()
        {
            if (pct != null)
            {
                pct.Abort();
            }
        }
    }
}
