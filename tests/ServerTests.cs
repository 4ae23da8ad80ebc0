/*
 * Runs the client's query, package-download, large-query and login calls end to end against the
 * running server and its PostgreSQL views, and asserts on the rows, column types and error texts
 * that come back. Each test builds its own helper or model, so only the static settings carry over
 * between tests. The constructor sets DefaultNPParam.guidpath before every test, and the
 * cancellation test then points it at a fresh folder of its own. The login test sets
 * RemoteConnector.Threadauthstring and clears it again in a finally block.
 */
using System;
using System.IO;
using JalveRen;
using RennoVel;
using Xunit;

// The tests share the client's static settings (DefaultNPParam, RemoteConnector), so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Selvatec.Tests
{
    /// <summary>
    /// The client's JalveRen calls against the running server stand-in and its PostgreSQL data
    /// (scripts/services.sh starts both).
    /// </summary>
    public class ServerTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so this reset runs before every test and
        /// undoes the folder that the cancellation test set.
        /// </summary>
        public ServerTests()
        {
            // As the start sets it: the folder LargeselectHelper downloads a large query's data to.
            DefaultNPParam.guidpath = Path.GetTempPath();
        }

        [Fact]
        public void Select_PagesRowsWithHasmoreAndTypes()
        {
            RemotesqlHelper helper = new RemotesqlHelper();
            string sql = "select goodsid,goodsname,price,createdate from zx_goods_v order by goodsid";
            // The two calls together pin down the paging: start 1 with size 2 gives two rows with
            // more left, and start 3 with size 10 gives the last two rows with none left, so the
            // view holds five rows and the start is a zero-based row offset.
            DBTableModel m = helper.doSelect(sql, 1, 2);
            Assert.Equal(2, m.getRowCount());
            Assert.True(m.Hasmore());
            // Column lookups ignore case, since GOODSID and goodsname both resolve, and every
            // value comes back as text: price with two decimals, and the date as yyyy-MM-dd
            // HH:mm:ss.
            Assert.Equal("2", m.getItemValue(0, "GOODSID"));
            Assert.Equal("Tom's 薯片", m.getItemValue(0, "goodsname"));
            Assert.Equal("6.50", m.getItemValue(0, "price"));
            Assert.Equal("2024-01-06 10:00:00", m.getItemValue(0, "createdate"));
            // getColumnDBType reports a generic type name per column, and both the integer id and
            // the decimal price come back as number.
            Assert.Equal(new[] { "number", "varchar", "number", "date" },
                new[] { m.getColumnDBType(0), m.getColumnDBType(1), m.getColumnDBType(2), m.getColumnDBType(3) });

            m = helper.doSelect(sql, 3, 10);
            Assert.Equal(2, m.getRowCount());
            Assert.False(m.Hasmore());
        }

        [Fact]
        public void Select_BadSqlThrowsTheDatabaseMessage()
        {
            // ThrowsAny accepts any exception type, because the test only checks that the message
            // carries the server's -ERROR: prefix and the database text naming the missing view.
            Exception ex = Assert.ThrowsAny<Exception>(() => new RemotesqlHelper().doSelect("select * from no_such_view", 0, 10));
            Assert.Contains("-ERROR:", ex.Message);
            Assert.Contains("no_such_view", ex.Message);
        }

        [Fact]
        public void Zxzipdownloader_DownloadsThePackageOnce()
        {
            // Deleting the cached package first makes the first Down fetch it in full instead of
            // finding it already current.
            string zip = DefaultNPParam.zxzippath + "92014.zip";
            File.Delete(zip);
            Assert.True(new Zxzipdownloader("92014").Down());
            // getConfig reads the package's settings from the downloaded zip, and getFormColumn
            // lists the columns of the form named by its modename value, seven here.
            ParamCommand config = ZipFileUitls.getConfig("92014");
            Assert.Equal("mmdegeneral", config.getValue("optype"));
            Assert.Equal("销售单", config.getValue("opname"));
            Assert.Equal("billid", config.getValue("fkcolname2"));
            Assert.Equal(7, ZipFileUitls.getFormColumn("92014", config.getValue("modename")).Count);

            // The server answers length 0 when the client's md5 is the package's, so the file stays as it is.
            long length = new FileInfo(zip).Length;
            Assert.True(new Zxzipdownloader("92014").Down());
            Assert.Equal(length, new FileInfo(zip).Length);
            // Reading the config again after the skipped transfer shows that the kept file is
            // still a usable package.
            Assert.Equal("mmdegeneral", ZipFileUitls.getConfig("92014").getValue("optype"));
        }

        [Fact]
        public void DoRetrievelargequery_FillsTheModel()
        {
            DBTableModel m = new DBTableModel();
            // The assertions right after the call expect the rows to be loaded already, with the
            // model's query thread switched off.
            m.setUsequerythread(false);
            Assert.True(m.doRetrievelargequery("select billid,customer,billdate,amount from zx_sale_h_v order by billid", int.MaxValue, "主连接"));
            Assert.Equal(3, m.getRowCount());
            Assert.Equal("O'Brien 超市", m.getItemValue(0, "customer"));
            Assert.Equal("52.70", m.getItemValue(1, "amount"));
            Assert.Equal("2024-03-03 09:05:00", m.getItemValue(2, "billdate"));
        }

        [Fact]
        public void LargeselectHelper_PagesAndReportsTheDatabaseError()
        {
            LargeselectHelper helper = new LargeselectHelper();
            // Start 2 with size 3 gives three rows, the first with dtlid 3, and more rows left,
            // which is the same offset paging as RemotesqlHelper.
            DBTableModel m = helper.doSelect("select dtlid,goodsname from zx_sale_d_v order by dtlid", 2, 3);
            Assert.Equal(3, m.getRowCount());
            Assert.True(m.Hasmore());
            Assert.Equal("3", m.getItemValue(0, "dtlid"));

            // A fresh helper is used for the failing query, and the one-argument doSelect reports
            // failure by returning null and keeping the database message for getLasterror instead
            // of throwing.
            helper = new LargeselectHelper();
            Assert.Null(helper.doSelect("select * from no_such_view"));
            Assert.Contains("no_such_view", helper.getLasterror());
        }

        /// <summary>
        /// Stops the query from inside its progress messages: when a message starting with the
        /// download prefix arrives, it calls stopQuery on Helper, so Helper must be set before the
        /// query starts.
        /// </summary>
        private class StopOnDownload : ILargequerycallback
        {
            public LargeselectHelper Helper;
            public void message(string message) { if (message.StartsWith("已下载")) Helper.stopQuery(); }
            public void finished() { }
        }

        [Fact]
        public void LargeselectHelper_CancelledDownloadLeavesNoDataFile()
        {
            // A new empty folder for each run means the emptiness check at the end sees only what
            // this query wrote.
            DefaultNPParam.guidpath = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(DefaultNPParam.guidpath);
            LargeselectHelper helper = new LargeselectHelper();
            helper.setCallback(new StopOnDownload { Helper = helper });
            // The 20000 generated rows make a result large enough that the callback's stop arrives
            // during the download.
            Assert.Null(helper.doSelect("select md5(g::text) from generate_series(1,20000) g"));
            Assert.Equal("用户中止", helper.getLasterror());
            // The stopped download must have removed its partial data file, and the non-recursive
            // Directory.Delete after this only succeeds on an empty folder.
            Assert.Empty(Directory.GetFiles(DefaultNPParam.guidpath));
            Directory.Delete(DefaultNPParam.guidpath);
        }

        [Fact]
        public void Login_AnswersTheUserAndTheSessionUntilLogout()
        {
            // A wrong password is answered with a -ERROR: command rather than an exception.
            Assert.StartsWith("-ERROR:", Login("admin", "wrong").getCommand());

            ServerResponse resp = Login("admin", "123");
            Assert.StartsWith("+OK", resp.getCommand());
            // On success the reply's second command holds the user's fields, including the
            // authstring that the session calls below send.
            ParamCommand user = (ParamCommand)resp.commandAt(1);
            Assert.Equal(new[] { "admin", "管理员", "0101", "中心门店", "false" },
                new[] { user.getValue("userid"), user.getValue("username"), user.getValue("deptid"), user.getValue("deptname"), user.getValue("extern") });
            try
            {
                // With the thread's authstring set, the Userruninfo lookups run as this logged-in
                // session, and the deptid set next selects the unit whose ids are checked.
                RemoteConnector.Threadauthstring = user.getValue("authstring");
                Userruninfo info = new Userruninfo();
                info.setDeptid(user.getValue("deptid"));
                Assert.Equal("1001", info.getEntryid());
                Assert.Equal("示例商贸有限公司", info.getEntryname());
                Assert.Equal("101", info.getPlacepointid());
                Assert.Equal("B0101", info.getMdmBusno());

                Assert.StartsWith("+OK", SendHelper.sendRequest(new ClientRequest("npclient:logout")).getCommand());
                // After logout a new Userruninfo gets an empty entry id, so the same authstring no
                // longer resolves the unit.
                Assert.Equal("", new Userruninfo().getEntryid());
            }
            finally
            {
                // Cleared in finally so that a failed assertion cannot leave this session's token
                // on the thread for later tests.
                RemoteConnector.Threadauthstring = null;
            }
        }

        /// <summary>
        /// Builds a login request holding one parameter command with the user id, the password and
        /// a fixed mac, sends it through SendHelper, and returns the raw reply for the caller to
        /// check.
        /// </summary>
        private static ServerResponse Login(string userid, string password)
        {
            ClientRequest req = new ClientRequest("npclient:login");
            ParamCommand p = new ParamCommand();
            p.addParam("userid", userid);
            p.addParam("password", password);
            p.addParam("mac", "00-00-00-00-00-00");
            req.addCommand(p);
            return SendHelper.sendRequest(req);
        }
    }
}
