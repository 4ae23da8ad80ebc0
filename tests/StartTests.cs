/*
 * Drives the login window and the main window through their controls and collects the texts of the
 * message boxes that Gui.Answer answers. An empty user id is tried with the server address pointed
 * at a port where no server is expected, and a wrong password must bring up the server's -ERROR
 * text. The seed user's login must set the current user and the connector's authstring, and must
 * title the main window with the user, the company and the business unit.
 */
using System.Windows.Forms;
using JalveRen;
using Xunit;

namespace Selvatec.Tests
{
    /// <summary>
    /// The start: the login window against the server stand-in, then the main window's title.
    /// </summary>
    public class StartTests
    {
        [Fact]
        public void Login_EmptyUseridIsToldAndNothingIsSent()
        {
            string url = DefaultNPParam.defaultappsvrurl;
            // Port 1 on localhost is not expected to answer, so a null LoginReply shows that the
            // empty id was refused before any request went out; the real URL is put back in
            // finally.
            DefaultNPParam.defaultappsvrurl = "http://127.0.0.1:1/npserver/clientrequest.do";
            try
            {
                FrmLogin login = new FrmLogin();
            login.Show();
                string[] texts;
                // The click runs inside Gui.Answer, which returns the texts of the raised dialog
                // through texts for the assertions that follow.
                Gui.Answer("确定", () => { login.btnLogin.PerformClick(); return 0; }, out texts);
                Assert.Contains("请输入用户ID", texts);
                Assert.Null(login.LoginReply);
            }
            finally
            {
                DefaultNPParam.defaultappsvrurl = url;
            }
        }

        [Fact]
        public void Login_WrongPasswordShowsTheServersError()
        {
            FrmLogin login = new FrmLogin();
            login.Show();
            login.txtUserid.Text = "admin";
            login.txtPassword.Text = "wrong";
            string[] texts;
            Gui.Answer("确定", () => { login.btnLogin.PerformClick(); return 0; }, out texts);
            Assert.Contains(texts, t => t.StartsWith("-ERROR"));
            Assert.Null(login.LoginReply);
            // Without an OK result the window stays open, so the start would not go on to the main
            // window.
            Assert.NotEqual(DialogResult.OK, login.DialogResult);
        }

        [Fact]
        public void Login_SeedUserOpensTheMainWindowTitledWithUserCompanyAndUnit()
        {
            MainForm main = Gui.Login();
            try
            {
                Assert.Equal("admin", ClientUserManager.getCurrentUser().getUserid());
                // The connector must carry the same authstring that the current user received, so
                // that later requests run in that session.
                Assert.Equal(ClientUserManager.getCurrentUser().getAuthstring(), RemoteConnector.getAuthstring());
                Assert.Contains("admin", main.Text);
                Assert.Contains("企业：" + ClientUserManager.getCurrentUser().getEntryname(), main.Text);
                Assert.False(string.IsNullOrEmpty(ClientUserManager.getCurrentUser().getEntryname()));
                Assert.Contains("业务机构：" + ClientUserManager.getCurrentUser().getMdmBusno(), main.Text);
            }
            finally
            {
                // Closed in finally so that a failed assertion does not leave the main window open
                // for the next test.
                Gui.Close(main);
            }
        }
    }
}
