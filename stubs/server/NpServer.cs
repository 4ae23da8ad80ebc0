// Stand-in for the application server the client talks to (which can't be had here). It reads the
// zlib-compressed ClientRequest posted to /npserver/clientrequest.do and writes a zlib-compressed
// ServerResponse, both with the client's own JalveRen classes, answering from PostgreSQL.
// Settings: NPSERVER_URL (listen prefix), NPSERVER_DB (Npgsql connection string),
// NPSERVER_MODULES (folder with one sub-folder of package text per opid).
using System;
using System.Collections.Concurrent;
using System.Globalization;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using ICSharpCode.SharpZipLib.Zip;
using ICSharpCode.SharpZipLib.Zip.Compression.Streams;
using JalveRen;
using Npgsql;

namespace NpServer
{
    class Program
    {
        static readonly string db = Environment.GetEnvironmentVariable("NPSERVER_DB") ?? "Host=127.0.0.1;Port=5432;Username=postgres;Database=selvatec;Pooling=false";
        static readonly string modules = Environment.GetEnvironmentVariable("NPSERVER_MODULES") ?? "data/modules";
        const int Chunk = 65536;
        // authstring handed out at sign-in -> userid
        static readonly ConcurrentDictionary<string, string> sessions = new ConcurrentDictionary<string, string>();
        static readonly ConcurrentDictionary<string, Job> jobs = new ConcurrentDictionary<string, Job>();

        class Job { public volatile byte[] Data; public volatile string Error; }

        static void Main()
        {
            string url = Environment.GetEnvironmentVariable("NPSERVER_URL") ?? "http://127.0.0.1:8088/npserver/";
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(url);
            listener.Start();
            Console.WriteLine("NpServer listening on " + url);
            while (true)
            {
                HttpListenerContext ctx = listener.GetContext();
                ThreadPool.QueueUserWorkItem(_ => Handle(ctx));
            }
        }

        static void Handle(HttpListenerContext ctx)
        {
            try
            {
                MemoryStream body = new MemoryStream();
                using (InflaterInputStream zin = new InflaterInputStream(ctx.Request.InputStream))
                {
                    zin.CopyTo(body);
                }
                body.Position = 0;
                ClientRequest req = new ClientRequest();
                req.readData(body);
                ServerResponse resp;
                try
                {
                    resp = Answer(req);
                }
                catch (Exception ex)
                {
                    resp = Error(ex.Message);
                }
                resp.setMsgid(ctx.Request.Url.Authority);
                // Below "version2" ServerResponse would write DataCommands in the old layout (nothing).
                resp.setReqversion(req.Version);
                MemoryStream ms = new MemoryStream();
                using (DeflaterOutputStream zout = new DeflaterOutputStream(ms))
                {
                    resp.writeData(zout);
                }
                byte[] reply = ms.ToArray();
                ctx.Response.ContentType = RemoteConnector.ZIPCONTENTTYPE;
                ctx.Response.ContentLength64 = reply.Length;
                ctx.Response.OutputStream.Write(reply, 0, reply.Length);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
                ctx.Response.StatusCode = 500;
            }
            finally
            {
                ctx.Response.Close();
            }
        }

        static ServerResponse Answer(ClientRequest req)
        {
            string user;
            sessions.TryGetValue(req.Authstring ?? "", out user);
            ParamCommand p = req.Commandcount > 1 ? req.commandAt(1) as ParamCommand : null;
            switch (req.Command)
            {
                case "ping":
                case "npclient:setentryid":
                    return Ok();
                case "npclient:login":
                    return Login(p);
                case "npclient:logout":
                    sessions.TryRemove(req.Authstring, out user);
                    return Ok();
                case "select":
                    SqlCommand sc = (SqlCommand)req.commandAt(1);
                    return Ok(Data(Query(sc.Sql, sc.getStartrow(), sc.getMaxrowcount())));
                case "npclient:getentry":
                    if (user == null) return Error("未登录");
                    return Ok(Data(Query("select entryid,entryname from np_user_entry where userid=@p0 order by entryid", 0, 0, user)));
                case "npclient:getplacepointid":
                    if (user == null) return Error("未登录");
                    return Ok(Data(Query("select placepointid,placepointname,storageid,storagename,sthouseid from np_user_placepoint where userid=@p0 order by placepointid", 0, 0, user)));
                case "npclient:downloadzxzip":
                    return Download(p);
                case "np:大数据量查询":
                    {
                        string id = Guid.NewGuid().ToString("N");
                        Job job = new Job();
                        jobs[id] = job;
                        string sql = p.getValue("sql");
                        int startrow = int.Parse(p.getValue("startrow"));
                        int maxrowcount = int.Parse(p.getValue("maxrowcount"));
                        new Thread(() => Run(job, sql, startrow, maxrowcount)) { IsBackground = true }.Start();
                        return Status(id, job, 0);
                    }
                case "np:大数据量查询状态":
                    {
                        Job job;
                        if (!jobs.TryGetValue(p.getValue("jobid"), out job)) return Error("无此查询任务");
                        return Status(p.getValue("jobid"), job, long.Parse(p.getValue("startpos")));
                    }
                case "np:大数据量查询结束":
                    {
                        Job job;
                        jobs.TryRemove(p.getValue("jobid") ?? "", out job);
                        return Ok();
                    }
            }
            return Error("不支持的命令:" + req.Command);
        }

        static ServerResponse Ok(params CommandBase[] cmds)
        {
            ServerResponse resp = new ServerResponse();
            resp.addCommand("+OK");
            foreach (CommandBase c in cmds) resp.addCommand(c);
            return resp;
        }

        static ServerResponse Error(string msg)
        {
            ServerResponse resp = new ServerResponse();
            resp.addCommand("-ERROR:" + msg);
            return resp;
        }

        static DataCommand Data(DBTableModel m)
        {
            DataCommand dc = new DataCommand();
            dc.setDbmodel(m);
            return dc;
        }

        /// <summary>
        /// Rows from startrow, at most maxrowcount of them (all when 0 or less), hasmore set when
        /// more were there; every value as text.
        /// </summary>
        static DBTableModel Query(string sql, int startrow, int maxrowcount, params object[] args)
        {
            DBTableModel m = new DBTableModel();
            using (NpgsqlConnection conn = new NpgsqlConnection(db))
            {
                conn.Open();
                using (NpgsqlCommand cmd = new NpgsqlCommand(sql, conn))
                {
                    for (int i = 0; i < args.Length; i++) cmd.Parameters.AddWithValue("p" + i, args[i]);
                    using (NpgsqlDataReader r = cmd.ExecuteReader())
                    {
                        for (int i = 0; i < r.FieldCount; i++)
                        {
                            m.addDisplayColuminfo(new DBColumnDisplayInfo(r.GetName(i), ColType(r.GetFieldType(i)), r.GetName(i)));
                        }
                        int row = 0;
                        while (r.Read())
                        {
                            if (row++ < startrow) continue;
                            if (maxrowcount > 0 && m.getRowCount() >= maxrowcount)
                            {
                                m.setHasmore(true);
                                break;
                            }
                            string[] values = new string[r.FieldCount];
                            for (int i = 0; i < values.Length; i++) values[i] = Text(r.GetValue(i));
                            m.addRecord(new RecordTrunk(values));
                        }
                    }
                }
            }
            return m;
        }

        static string ColType(Type t)
        {
            if (t == typeof(decimal) || t == typeof(int) || t == typeof(long) || t == typeof(short) || t == typeof(double) || t == typeof(float)) return "number";
            if (t == typeof(DateTime) || t == typeof(DateTimeOffset)) return "date";
            return "varchar";
        }

        static string Text(object v)
        {
            if (v == null || v is DBNull) return "";
            if (v is DateTime) return ((DateTime)v).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
            if (v is DateTimeOffset) return ((DateTimeOffset)v).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
            IFormattable f = v as IFormattable;
            return f != null ? f.ToString(null, CultureInfo.InvariantCulture) : v.ToString();
        }

        static ServerResponse Login(ParamCommand p)
        {
            DBTableModel u = Query("select userid,username,deptid,deptname,areaid,areaname,employeeopcode,deptopcode from np_user where userid=@p0 and password=@p1",
                0, 1, p.getValue("userid") ?? "", p.getValue("password") ?? "");
            if (u.getRowCount() == 0) return Error("用户名或密码错误");
            string auth = Guid.NewGuid().ToString("N");
            sessions[auth] = u.getItemValue(0, "userid");
            ParamCommand pc = new ParamCommand();
            for (int i = 0; i < u.getColumnCount(); i++) pc.addParam(u.getColumnDBName(i), u.getItemValue(0, i));
            pc.addParam("authstring", auth);
            pc.addParam("mac", p.getValue("mac"));
            pc.addParam("authunit", "");
            pc.addParam("extern", "false");
            pc.addParam("存在门店授权模式", "false");
            return Ok(pc);
        }

        /// <summary>
        /// Serves the package from startpos in chunks; length 0 when the client already holds it.
        /// </summary>
        static ServerResponse Download(ParamCommand p)
        {
            byte[] zip = Package(p.getValue("opid"));
            if (zip == null) return Error("无此专项包:" + p.getValue("opid"));
            string md5 = BitConverter.ToString(MD5.Create().ComputeHash(zip)).Replace("-", "").ToLowerInvariant();
            int start = md5.Equals(p.getValue("clientmd5")) ? zip.Length : int.Parse(p.getValue("startpos"));
            int len = Math.Min(Chunk, zip.Length - start);
            ParamCommand pc = new ParamCommand();
            pc.addParam("length", len.ToString());
            pc.addParam("finished", start + len >= zip.Length ? "true" : "false");
            return len > 0 ? Ok(pc, new BinfileCommand(zip, start, len)) : Ok(pc);
        }

        /// <summary>
        /// Zips the opid's folder, one entry per file. The text is kept in UTF-8 in the repo and goes
        /// out as GBK, as ZipFileUitls reads it; the fixed entry time keeps the bytes (and md5)
        /// the same from one request to the next.
        /// </summary>
        static byte[] Package(string opid)
        {
            string dir = Path.Combine(modules, opid ?? "");
            if (string.IsNullOrEmpty(opid) || !Directory.Exists(dir)) return null;
            string[] files = Directory.GetFiles(dir);
            Array.Sort(files, StringComparer.Ordinal);
            MemoryStream ms = new MemoryStream();
            using (ZipOutputStream zip = new ZipOutputStream(ms))
            {
                foreach (string f in files)
                {
                    byte[] gbk = Encoding.GetEncoding("gbk").GetBytes(File.ReadAllText(f, Encoding.UTF8));
                    zip.PutNextEntry(new ZipEntry(Path.GetFileName(f)) { DateTime = new DateTime(2020, 1, 1), Size = gbk.Length });
                    zip.Write(gbk, 0, gbk.Length);
                }
            }
            return ms.ToArray();
        }

        /// <summary>
        /// The large query's job: one zlib stream laid out as DBTableModel.importDownloadfile reads
        /// it once FileUitls.CopyFile has inflated it.
        /// </summary>
        static void Run(Job job, string sql, int startrow, int maxrowcount)
        {
            try
            {
                DBTableModel m = Query(sql, startrow, maxrowcount);
                MemoryStream ms = new MemoryStream();
                using (DeflaterOutputStream z = new DeflaterOutputStream(ms))
                {
                    CommandFactory.writeShort(m.getColumnCount(), z);
                    foreach (DBColumnDisplayInfo info in m.getDisplaycolumninfos()) info.writeData(z);
                    // Row count 0, as the rows run to the end of the stream: importDownloadfile skips
                    // the count, and DBTableModel.readData (LargeselectHelper without a bound model)
                    // then reads hasmore next, as importDownloadfile does.
                    CommandFactory.writeShort(0, z);
                    CommandFactory.writeShort(m.Hasmore() ? 1 : 0, z);
                    for (int i = 0; i < m.getRowCount(); i++)
                    {
                        RecordTrunk t = m.getRecordThunk(i);
                        t.setRecordtrunkversion(30000);
                        t.writeData(z);
                    }
                }
                job.Data = ms.ToArray();
            }
            catch (Exception ex)
            {
                job.Error = ex.Message;
            }
        }

        static ServerResponse Status(string id, Job job, long startpos)
        {
            string error = job.Error;
            byte[] data = job.Data;
            int len = data == null ? 0 : (int)Math.Min(Chunk, data.Length - startpos);
            ParamCommand pc = new ParamCommand();
            pc.addParam("jobid", id);
            pc.addParam("msg", error ?? (data == null ? "正在查询..." : "查询完成"));
            pc.addParam("haserror", error == null ? "0" : "1");
            pc.addParam("finished", error != null || (data != null && startpos + len >= data.Length) ? "true" : "false");
            pc.addParam("length", len.ToString());
            return len > 0 ? Ok(pc, new BinfileCommand(data, (int)startpos, len)) : Ok(pc);
        }
    }
}
