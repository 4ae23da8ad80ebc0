using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using JalveRen;
using Selvatec;

namespace Selvatec.Tests
{
    /// <summary>
    /// Drives the program's windows as a user would, under Xvfb.
    /// </summary>
    static class Gui
    {
        const BindingFlags Any = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;

        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true)[0];
        }

        /// <summary>Raises a control's event through its own On... handler, as a user's action does.</summary>
        public static void Raise(Control c, string method, EventArgs e = null)
        {
            typeof(Control).GetMethod(method, Any).Invoke(c, new object[] { e ?? EventArgs.Empty });
            Application.DoEvents();
        }

        public static void Click(Control parent, string name)
        {
            Raise(Find<Control>(parent, name), "OnClick");
        }

        /// <summary>Opens a module as a click on its side-menu item does, and returns its form.</summary>
        public static COpForm Open(MainForm main, string opid)
        {
            typeof(MainForm).GetMethod("OpenOpid", Any).Invoke(main, new object[] { opid });
            Application.DoEvents();
            return main.getActiveForm();
        }

        /// <summary>
        /// Runs show(); when a FrmMessage or FrmInfoMessage appears, records the texts it shows and clicks the
        /// button with that caption (or closes it when there is none). texts is null when no dialog appeared.
        /// </summary>
        public static T Answer<T>(string button, Func<T> show, out string[] texts)
        {
            string[] seen = null;
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                Form f = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x is FrmMessage || x is FrmInfoMessage);
                if (f == null || !f.Visible) return;
                timer.Stop();
                seen = f.Controls.Cast<Control>().Where(c => c.Visible).Select(c => c.Text).ToArray();
                Button b = f.Controls.OfType<Button>().FirstOrDefault(x => x.Visible && x.Text == button);
                if (b != null) b.PerformClick(); else f.Close();
            };
            timer.Start();
            T result = show();
            Application.DoEvents();
            timer.Dispose();
            texts = seen;
            return result;
        }

        /// <summary>Logs in through the login window and opens the main window, as the start does.</summary>
        public static MainForm Login(string userid = "admin", string password = "123")
        {
            DefaultNPParam.guidpath = System.IO.Path.GetTempPath();
            FrmLogin login = new FrmLogin();
            login.Show();
            login.txtUserid.Text = userid;
            login.txtPassword.Text = password;
            login.btnLogin.PerformClick();
            login.Dispose();
            MainForm main = new MainForm(login.LoginReply);
            main.Show();
            Application.DoEvents();
            return main;
        }

        /// <summary>Closes the main window, confirming with 确定.</summary>
        public static void Close(MainForm main)
        {
            string[] texts;
            Answer("确定", () => { main.Close(); return 0; }, out texts);
            main.Dispose();
        }
    }
}
