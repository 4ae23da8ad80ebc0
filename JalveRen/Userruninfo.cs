/*
 * Holds one user's session state: identity, department and role, place point, storage, entry, and
 * a map of named extra parameters. Place point, entry and the business number are filled lazily.
 * Their getters return a cached non-empty value; otherwise they ask the server through SendHelper
 * or RemotesqlHelper and cache the first row returned. writeData and readData carry the whole
 * object over a stream through CommandFactory in one fixed field order, which both methods must
 * keep identical. compare orders instances by last access time, newest first.
 */
using System;
using System.IO;
using System.Text;
using System.Collections.Generic;

namespace JalveRen
{
    public class Userruninfo 
    {
        /// <summary>
        /// Protected, unlike the other fields; every field starts as an empty string, zero or
        /// false.
        /// </summary>
        protected string userid = "";

        private String username = "";

        private String authstring = "";

        /// <summary>
        /// Kept as a long but serialized as decimal text, e.g. 12345 goes out as the string
        /// "12345".
        /// </summary>
        private long logindatetime = 0;

        private String deptid = "";

        private String deptname = "";

        private String roleid = "";

        private String rolename = "";

        private String placepointid = "";

        private String placepointname = "";

        private String storageid = "";

        private String storagename = "";

        private String banci = "";

        private String sthouseid = "";

        private String sthousename = "";

        private int useday = 0;

        /// <summary>
        /// The sort key used by compare; like logindatetime it travels as decimal text.
        /// </summary>
        private long lastaccesstime = 0;

        private String remoteip = "";

        private String entryid = "";

        private String entryname = "";

        private bool isdevelop = false;

        private String mac = "";

        private String activeopid = "";

        /// <summary>
        /// Cache filled by getMdmBusno; while it is empty, each call to that method queries again.
        /// </summary>
        private String mdm_busno = "";

        /// <summary>
        /// Set only by getMdmBusno from the same row, so it stays empty until that method has found
        /// a row.
        /// </summary>
        private string shortname = "";

        public string getEntryname() {  return entryname;  }

        public void setEntryname(string entryname) {  this.entryname = entryname;  }

        public string getActiveopid() {  return activeopid;  }

        public void setActiveopid(string activeopid) {  this.activeopid = activeopid;  }

        public bool isDevelop()
        {
            return isdevelop;
        }

        public void setDevelop(bool develop)
        {
            isdevelop = develop;
        }

        public string getUserid()
        {
            return userid;
        }

        public void setUserid(String userid)
        {
            this.userid = userid;
        }

        public String getUsername()
        {
            return username;
        }

        public void setUsername(String username)
        {
            this.username = username;
        }

        public String getAuthstring()
        {
            return authstring;
        }

        public void setAuthstring(String authstring)
        {
            this.authstring = authstring;
        }

        public long getLogindatetime()
        {
            return logindatetime;
        }

        public void setLogindatetime(long logindatetime)
        {
            this.logindatetime = logindatetime;
        }

        public String getDeptid()
        {
            return deptid;
        }

        public void setDeptid(String deptid)
        {
            this.deptid = deptid;
        }

        public String getDeptname()
        {
            return deptname;
        }

        public void setDeptname(String deptname)
        {
            this.deptname = deptname;
        }

        public String getRoleid()
        {
            return roleid;
        }

        public void setRoleid(String roleid)
        {
            this.roleid = roleid;
        }

        public String getRolename()
        {
            return rolename;
        }

        public void setRolename(String rolename)
        {
            this.rolename = rolename;
        }

        /// <summary>
        /// Returns the cached place point when non-empty. Otherwise it sends
        /// npclient:getplacepointid and expects a reply whose command starts with +OK and whose
        /// second command is a DataCommand holding the table.
        /// </summary>
        public String getPlacepointid()
        {
            if (placepointid != null && placepointid.Length > 0)
            {
                return placepointid;
            }
            ClientRequest cr = new ClientRequest("npclient:getplacepointid");
            try
            {
                ServerResponse sr = SendHelper.sendRequest(cr);
                if (!sr.getCommand().StartsWith("+OK")) {
                    System.Console.WriteLine(sr.getCommand());
                    return placepointid;
                }
                DataCommand tm = (DataCommand)sr.commandAt(1);
                DBTableModel dbmodel = tm.getDbmodel();
                // No rows: the empty value is returned, and the next call asks the server again.
                if (dbmodel.getRowCount() == 0) {
                    return placepointid;
                }
                // One row fills place point, storage and sthouseid from it; sthousename is not
                // touched on this path.
                if (dbmodel.getRowCount() == 1) {
                    placepointid = dbmodel.getItemValue(0, "placepointid");
                    placepointname = dbmodel.getItemValue(0, "placepointname");
                    storageid = dbmodel.getItemValue(0, "storageid");
                    storagename = dbmodel.getItemValue(0, "storagename");
                    sthouseid = dbmodel.getItemValue(0, "sthouseid");
                    return placepointid;
                }
                // Several rows are accepted only off the server, taking the first. With
                // runonserver set and, say, two rows, nothing is cached and the empty value comes
                // back, so every call repeats the request.
                if (dbmodel.getRowCount() > 1 && !DefaultNPParam.runonserver) {
                    placepointid = dbmodel.getItemValue(0, "placepointid");
                    placepointname = dbmodel.getItemValue(0, "placepointname");
                    storageid = dbmodel.getItemValue(0, "storageid");
                    storagename = dbmodel.getItemValue(0, "storagename");
                    sthouseid = dbmodel.getItemValue(0, "sthouseid");
                    return placepointid;
                }
            }
            catch (Exception e)
            {
                // Request or cast failures are only printed; the field keeps its previous value.
                System.Console.WriteLine(e);
                return placepointid;
            }
            return placepointid;
        }

        public void setPlacepointid(String placepointid)
        {
            this.placepointid = placepointid;
        }

        public void synPlacepointid() {}

        /// <summary>
        /// Sends the local entryid to the server as parameter entryid of npclient:setentryid, and
        /// skips this entirely when running on the server. Replies other than +OK, and exceptions,
        /// are only printed; no field changes.
        /// </summary>
        public void synEntryid() {
            if (DefaultNPParam.runonserver) {
                return;
            }
            ClientRequest cr = new ClientRequest("npclient:setentryid");
            ParamCommand p = new ParamCommand();
            p.addParam("entryid", entryid);
            cr.addCommand(p);
            try {
                ServerResponse sr = SendHelper.sendRequest(cr);
                string b = sr.getCommand();
                if (!b.StartsWith("+OK")) {
                    System.Console.WriteLine(b);
                }
            }
            catch (Exception e) {
               System.Console.WriteLine(e.Message);
            }
        }

        public String getPlacepointname()
        {
            return placepointname;
        }

        public void setPlacepointname(String placepointname)
        {
            this.placepointname = placepointname;
        }

        public String getStorageid()
        {
            return storageid;
        }

        public void setStorageid(String storageid)
        {
            this.storageid = storageid;
        }

        public String getStoragename()
        {
            return storagename;
        }

        public void setStoragename(String storagename)
        {
            this.storagename = storagename;
        }

        public String getBanci()
        {
            return banci;
        }

        public void setBanci(String banci)
        {
           this.banci = banci;
        }

        public String getSthouseid()
        {
            return sthouseid;
        }

        public void setSthouseid(String sthouseid)
        {
            this.sthouseid = sthouseid;
        }

        public String getSthousename()
        {
            return sthousename;
        }

        public void setSthousename(String sthousename)
        {
            this.sthousename = sthousename;
        }

    

        public int getUseday()
        {
            return useday;
        }

        public void setUseday(int useday)
        {
            this.useday = useday;
        }

        public long getLastaccesstime()
        {
            return lastaccesstime;
        }

        public void setLastaccesstime(long lastaccesstime)
        {
            this.lastaccesstime = lastaccesstime;
        }

     
        public String getRemoteip()
        {
            return remoteip;
        }

        public void setRemoteip(String remoteip)
        {
            this.remoteip = remoteip;
        }

        /// <summary>
        /// Follows the same lazy pattern as getPlacepointid: a non-empty cached entryid returns at
        /// once, else the server's answer fills entryid and entryname.
        /// </summary>
        public String getEntryid()
        {
            if (entryid != null && entryid.Length > 0) {
                return entryid;  
            }
            // 是本地，则从远程取,可能会有多核算单元
            ClientRequest cr = new ClientRequest("npclient:getentry");
          
            try
            {
                ServerResponse sr = SendHelper.sendRequest(cr);
                string b = sr.getCommand();
                if (b.StartsWith("+OK"))
                {
                    DataCommand tm = (DataCommand)sr.commandAt(1);
                    DBTableModel dbmodel = tm.getDbmodel();
                    if (dbmodel.getRowCount() == 1) {
                        entryid = dbmodel.getItemValue(0, "entryid");
                        entryname = dbmodel.getItemValue(0, "entryname");
                        return entryid;
                    }
                    // With several rows the first one is used, just as with one row; unlike
                    // getPlacepointid, this does not depend on runonserver.
                    if (dbmodel.getRowCount() > 1) {
                        entryid = dbmodel.getItemValue(0, "entryid");
                        entryname = dbmodel.getItemValue(0, "entryname");
                        return entryid;
                    }
                    return entryid;
                }
                else
                {
                    // A non-+OK reply keeps the current value, which is returned below.
                    System.Console.WriteLine("取核算单元失败:" + b);
                }
            }
            catch (Exception e)
            {
                System.Console.WriteLine(e);
                // An exception resets entryid to empty, so the next call retries.
                entryid = "";
                return entryid;
            }
            return entryid;

        }

        public void setEntryid(String entryid)
        {
            this.entryid = entryid;
        }

        /// <summary>
        /// Writes the fields in a fixed order that readData reads back one for one. Adding,
        /// removing or moving a field here needs the same change there, or every later field
        /// shifts. The two timestamps go out as strings, and useday goes out through writeShort.
        /// </summary>
        public void writeData(Stream @out)
        {
            CommandFactory.writeString(userid, @out);
            CommandFactory.writeString(username, @out);
            CommandFactory.writeString(authstring, @out);
            CommandFactory.writeString(logindatetime + "", @out);
            CommandFactory.writeString(deptid, @out);
            CommandFactory.writeString(deptname, @out);
            CommandFactory.writeString(roleid, @out);
            CommandFactory.writeString(rolename, @out);
            CommandFactory.writeString(placepointid, @out);
            CommandFactory.writeString(placepointname, @out);
            CommandFactory.writeString(storageid, @out);
            CommandFactory.writeString(storagename, @out);
            CommandFactory.writeString(sthouseid, @out);
            CommandFactory.writeString(sthousename, @out);
            CommandFactory.writeShort(useday, @out);
            CommandFactory.writeString(lastaccesstime + "", @out);
            CommandFactory.writeString(entryid, @out);
            CommandFactory.writeString(entryname, @out);
            CommandFactory.writeString(banci, @out);
            CommandFactory.writeString(remoteip, @out);
            CommandFactory.writeString(mac, @out);
            CommandFactory.writeString(activeopid, @out);
            // Only parameters whose value is a string are sent; a null value or any other type is
            // dropped. For example, "external"="true" plus a boxed int under another name writes a
            // count of 1.
            Dictionary<string, object> optTmp = new Dictionary<string, object>();
            foreach (string o in parammap.Keys) {
                object obj = parammap[o];
                if (obj is string) {
                    optTmp.Add(o, obj);
                }
            }
            // The count comes before the pairs so readData knows how many name/value strings
            // follow.
            CommandFactory.writeShort(optTmp.Count, @out);
            foreach (string str in optTmp.Keys) {
                object obj = optTmp[str];
                CommandFactory.writeString(str, @out);
                CommandFactory.writeString(((string)obj), @out);
            }
        }

        /// <summary>
        /// Reads the fields in exactly writeData's order into this instance, overwriting the
        /// current values.
        /// </summary>
        public void readData(Stream @in)
        {
            userid = CommandFactory.readString(@in);
            username = CommandFactory.readString(@in);
            authstring = CommandFactory.readString(@in);
            // A timestamp text that long.Parse rejects is ignored and the previous value stays;
            // the same holds for lastaccesstime below.
            string logindatetimetext = CommandFactory.readString(@in);
            try
            {
                logindatetime = long.Parse(logindatetimetext);
            } catch(Exception e) { }
            deptid = CommandFactory.readString(@in);
            deptname = CommandFactory.readString(@in);
            roleid = CommandFactory.readString(@in);
            rolename = CommandFactory.readString(@in);
            placepointid = CommandFactory.readString(@in);
            placepointname = CommandFactory.readString(@in);
            storageid = CommandFactory.readString(@in);
            storagename = CommandFactory.readString(@in);
            sthouseid = CommandFactory.readString(@in);
            sthousename = CommandFactory.readString(@in);
            useday = CommandFactory.readShort(@in);
            string lastaccesstimetext = CommandFactory.readString(@in);
            try
            {
                lastaccesstime = long.Parse(lastaccesstimetext);
            } catch(Exception e) {}
            entryid = CommandFactory.readString(@in);
            entryname = CommandFactory.readString(@in);
            // Failures from banci onward are swallowed. A stream that ends after entryname still
            // yields the fields read so far, and the rest keep their earlier values.
            try {
                banci = CommandFactory.readString(@in);
                remoteip = CommandFactory.readString(@in);
                mac = CommandFactory.readString(@in);
                activeopid = CommandFactory.readString(@in);
                int paramcount = CommandFactory.readShort(@in);
                for (int i = 0; i < paramcount; i++) {
                    String n = CommandFactory.readString(@in);
                    String v = CommandFactory.readString(@in);
                    // Add throws on a name already in parammap, which ends the loop; reading into a fresh
                    // instance avoids that.
                    parammap.Add(n, v);
                }
            } catch(Exception e) {
            }
        }

        /// <summary>
        /// Sorts by lastaccesstime, descending. With u1 at 200 and u2 at 100 it returns -1, so u1
        /// comes first; equal times give 0. Both arguments must be Userruninfo, or the casts throw.
        /// </summary>
        public int compare(object o1, object o2)
        {
            Userruninfo u1 = (Userruninfo)o1;
            Userruninfo u2 = (Userruninfo)o2;
            if (u2.getLastaccesstime() > u1.getLastaccesstime())
            {
                return 1;
            }
            if (u2.getLastaccesstime() < u1.getLastaccesstime())
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Extra named values; only string values survive writeData.
        /// </summary>
        private Dictionary<string, object> parammap = new Dictionary<string, object>();
        public void putParam(string paramname, object paramvalue)
        {
            // The indexer overwrites an existing name, unlike the Add used in readData.
            parammap[paramname] = paramvalue;
        }

        public object getParam(string paramname)
        {
            object value;
            // Gives null both for an absent name and for a name stored with null.
            return parammap.TryGetValue(paramname, out value) ? value : null;
        }

        public string getMac()
        {
            return mac;
        }

        public void setMac(string mac)
        {
            this.mac = mac;
        }

        public bool isExternal()
        {
            // The cast needs a string or null under external. Only the exact text "true" counts,
            // so "True" gives false.
            string p = (string)getParam("external");
            if (p != null && p.Equals("true"))
            {
                return true;
            }
            return false;
        }

        public void setExternal(bool external)
        {
           putParam("external", external ? "true" : "false");
        }

        public void setAuthareaid(string areaid)
        {
            putParam("areaid", areaid);
        }

        public string getAuthareaid()
        {
            // Gives empty for a missing or non-string value, whereas getAuthareaname returns null
            // when the name is missing.
            object areaid = getParam("areaid");
            if (areaid == null) {
                return "";
            }
            if (areaid is string) {
               return (string)getParam("areaid");
            }
            return "";
        }

        public void setAuthareaname(string areaname)
        {
            putParam("areaname", areaname);
        }

        public string getAuthareaname()
        {
            return (string)getParam("areaname");
        }

        /// <summary>
        /// Returns the field without the server lookup that getPlacepointid does, so it may be
        /// empty.
        /// </summary>
        public string getPlacepointidpure()
        {
            return placepointid;
        }

        /// <summary>
        /// Likewise returns entryid without contacting the server.
        /// </summary>
        public string getEntryidpure()
        {
            return entryid;
        }

        /// <summary>
        /// Not an override of object.ToString, so string conversion of the object does not use it;
        /// it covers only userid and authstring.
        /// </summary>
        public string tostring()
        {
            StringBuilder b = new StringBuilder();
            b.Append("userid=").Append(userid);
            b.Append(",authstring=").Append(authstring);
            return b.ToString();
        }

        /// <summary>
        /// Builds a quoted SQL literal: null becomes '' and each quote is doubled, e.g. it's
        /// becomes 'it''s'.
        /// </summary>
        private static string sqlText(string value)
        {
            return "'" + (value ?? "").Replace("'", "''") + "'";
        }

        /// <summary>
        /// Returns the cached business number when non-empty, and returns empty without querying
        /// when deptid is empty. Otherwise it looks up the first zx_busi_info_v row matching
        /// entryid and deptid.
        /// </summary>
        public string getMdmBusno() {
            if (mdm_busno != null && mdm_busno.Length > 0) {
                return mdm_busno;
            }
            if (string.IsNullOrEmpty(deptid)) {
                return "";
            }
            RemotesqlHelper sh = new RemotesqlHelper();
            DBTableModel tm = null;
            try {
                // Reads the entryid field directly rather than calling getEntryid, so an entry
                // never fetched is sent as the literal ''.
                String sql = "select a.busno,a.orgname,a.ORGSHORTNAME,a.mdm_busno  from zx_busi_info_v a"
                        + " where a.compid=" + sqlText(entryid) + " and a.busno=" + sqlText(deptid);
                tm = sh.doSelect(sql, 0, 1);
            } catch (Exception e) {
               // A query failure sets mdm_busno empty; with no rows it keeps its earlier value.
               tm = null;
               mdm_busno = "";
            }
            if (tm != null && tm.getRowCount() > 0) {
                // The first row fills both mdm_busno and shortname, which getShortName returns.
                mdm_busno = (tm.getItemValue(0, "mdm_busno"));
                shortname = (tm.getItemValue(0, "ORGSHORTNAME"));
            }

            return mdm_busno;
        }

        public string getShortName() {
            return shortname;
        }
    }

}
