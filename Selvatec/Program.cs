/*
 * Starts the client. It sets the guid folder beside the executable and makes sure it exists, then
 * shows the login dialog modally. Only when that dialog ends with OK does it run MainForm with the
 * login reply. FrmLogin builds an npclient:login request from the entered fields and sends it
 * through SendHelper. On failure it shows a message and stays open; on success it keeps the reply
 * and closes with OK.
 */
using System;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using JalveRen;

namespace Selvatec
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // This is set before the login form is created. CreateDirectory leaves an existing
            // folder as it is.
            DefaultNPParam.guidpath = Path.Combine(Application.StartupPath, "guid");
            Directory.CreateDirectory(DefaultNPParam.guidpath);
            FrmLogin login = new FrmLogin();
            // Closing the login window any other way returns from Main, which ends the program
            // without opening MainForm.
            if (login.ShowDialog() == DialogResult.OK)
            {
                Application.Run(new MainForm(login.LoginReply));
            }
        }
    }

    /// <summary>
    /// The login window: sends npclient:login with user id, password and this machine's network
    /// address, and keeps the reply's ParamCommand for MainForm.
    /// </summary>
    public class FrmLogin : Form
    {
        public TextBox txtUserid = new TextBox();
        public TextBox txtPassword = new TextBox();
        public Button btnLogin = new Button();
        public ParamCommand LoginReply;

        public FrmLogin()
        {
            this.Text = DefaultNPParam.loginwintitle;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ClientSize = new System.Drawing.Size(280, 130);
            this.Controls.Add(new Label { Text = "用户ID", Location = new System.Drawing.Point(20, 22), AutoSize = true });
            this.Controls.Add(new Label { Text = "密码", Location = new System.Drawing.Point(20, 55), AutoSize = true });
            this.txtUserid.SetBounds(90, 18, 160, 22);
            this.txtPassword.SetBounds(90, 51, 160, 22);
            this.txtPassword.PasswordChar = '*';
            this.btnLogin.Text = "登录";
            this.btnLogin.SetBounds(170, 88, 80, 28);
            this.btnLogin.Click += new EventHandler(this.btnLogin_Click);
            this.Controls.AddRange(new Control[] { this.txtUserid, this.txtPassword, this.btnLogin });
            this.AcceptButton = this.btnLogin;
        }

        private void btnLogin_Click(object sender, EventArgs e)
        {
            // Only the user ID is checked for emptiness; an empty password is still sent.
            if (this.txtUserid.Text.Trim().Length == 0)
            {
                MessageUnits.ShowMessage(DefaultNPParam.loginwintitle, "请输入用户ID");
                return;
            }
            ClientRequest request = new ClientRequest("npclient:login");
            ParamCommand pc = new ParamCommand();
            // The user ID is trimmed, but the password is sent exactly as typed.
            pc.addParam("userid", this.txtUserid.Text.Trim());
            pc.addParam("password", this.txtPassword.Text);
            // This takes the first adapter, in the system's order, whose physical address is
            // non-empty. An empty string is sent when there is none.
            pc.addParam("mac", NetworkInterface.GetAllNetworkInterfaces().Select(n => n.GetPhysicalAddress().ToString()).FirstOrDefault(m => m.Length > 0) ?? "");
            request.addCommand(pc);
            ServerResponse response;
            try
            {
                response = SendHelper.sendRequest(request);
            }
            catch (Exception ex)
            {
                MessageUnits.ShowErrorMessage(DefaultNPParam.loginwintitle, "无法连接服务器", ex.Message);
                return;
            }
            // Any reply whose command text does not begin with +OK is shown to the user as it
            // stands.
            if (!response.getCommand().StartsWith("+OK"))
            {
                MessageUnits.ShowMessage(DefaultNPParam.loginwintitle, response.getCommand());
                return;
            }
            // The second command of a successful reply is cast to ParamCommand; this is the value
            // Main passes to MainForm.
            this.LoginReply = (ParamCommand)response.commandAt(1);
            // Setting DialogResult closes the modal dialog, and ShowDialog in Main returns OK.
            this.DialogResult = DialogResult.OK;
        }
    }
}
