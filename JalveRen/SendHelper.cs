/*
 * Sends a request to the default application server through a new RemoteConnector and returns the
 * response; the byte counts of that exchange are dropped along with the connector.
 */
namespace JalveRen
{
    public class SendHelper
    {
        public SendHelper()
        {
        }

        public static ServerResponse sendRequest(ClientRequest req)
        {
            string svrurl = DefaultNPParam.defaultappsvrurl;
            ServerResponse serverResp = null;
            RemoteConnector remoteconnector = new RemoteConnector();
            serverResp = remoteconnector.submitRequest(svrurl, req);
            return serverResp;
        }
    }
}
