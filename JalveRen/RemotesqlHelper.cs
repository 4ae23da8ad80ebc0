/*
 * Runs a SQL query on the default application server and returns the result table. The request
 * holds a command-name StringCommand followed by a SqlCommand carrying the row window. It is sent
 * through a lazily created RemoteConnector that is kept for later calls. The reply's first command
 * must be a StringCommand whose text starts with '+'; the second is then taken as the DataCommand
 * holding the table.
 */
using System;
namespace JalveRen
{
    public class RemotesqlHelper
    {
       
        private RemoteConnector remconn;
      
        public DBTableModel doSelect(string sql, int startrow, int maxrowcount)
        {
            try
            {
                return doSelect("select", sql, startrow, maxrowcount);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public DBTableModel doSelect(string svrcmd, string sql, int startrow,
                int maxrowcount)
        {
            // Copies the current user's auth string into the process-wide RemoteConnector value
            // before sending. With no current user, the previous value stays.
            if (ClientUserManager.getCurrentUser() != null)
            {
                RemoteConnector.setAuthstring(ClientUserManager
                        .getCurrentUser().getAuthstring());
            }
            if (DefaultNPParam.runonserver)
            {
                throw new System.Exception(
                        "在服务器端不支持RemotesqlHelper");
            }

            StringCommand stringCommand = new StringCommand(svrcmd);

            ClientRequest clientrequest = new ClientRequest();
            clientrequest.addCommand(stringCommand);

            SqlCommand sqlcommand = new SqlCommand(sql);
            sqlcommand.setStartrow(startrow);
            sqlcommand.setMaxrowcount(maxrowcount);

            clientrequest.addCommand(sqlcommand);

            // Keeping one connector lets getRetrievesize and getInflatSize report the sizes of the
            // last select; before any select they return 0.
            if (remconn == null)
            {
                remconn = new RemoteConnector();
            }
            ServerResponse serverresp = remconn.submitRequest(DefaultNPParam.defaultappsvrurl, clientrequest);
            if (serverresp.getCommandcount() == 0)
            {
                throw new System.Exception("无返回命令");
            }
            CommandBase basecommand = serverresp.commandAt(0);
            if (!(basecommand is StringCommand))
            {
                throw new System.Exception(
                        "返回第0个命令是不是StringCommand");
            }
            StringCommand sc = (StringCommand)basecommand;
            string ss = sc.ToString();

            // For example, text beginning '+OK' yields the table, while any text without a leading
            // '+' is thrown with the SQL in front of it. On success the second command must be a
            // DataCommand, or the cast throws.
            if (ss.StartsWith("+"))
            {
                DataCommand dc = (DataCommand)serverresp.commandAt(1);
                DBTableModel dbtablemodel = dc.getDbmodel();
                return dbtablemodel;

            }
            else
            {
                throw new System.Exception(sql + ",服务器返回错误:" + ss);
            }

        }

        public int getRetrievesize()
        {
            if (remconn != null)
            {
                return remconn.getRetrievedSize();
            }
            return 0;
        }

        public int getInflatSize()
        {
            if (remconn != null)
            {
                return remconn.getInflatSize();
            }
            return 0;
        }
    }
}
