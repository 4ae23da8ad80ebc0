namespace Selvatec
{
    /// <summary>
    /// Static entry points for modal dialogs; each call builds a new form, blocks the calling
    /// thread in ShowDialog until the user closes it, then returns the form's DialogResult.
    /// </summary>
    public class MessageUnits
    {
        public static System.Windows.Forms.DialogResult ShowMessage(string title, string message, bool showCanelBtn)
        {
            using FrmMessage message2 = new FrmMessage(title, message, showCanelBtn);
            message2.ShowDialog();
            // DialogResult is read after ShowDialog returns, before the form is disposed.
            return message2.DialogResult;
        }

        public static System.Windows.Forms.DialogResult ShowMessage(string title, string message, bool showCanelBtn, System.Drawing.Image ico)
        {
            using FrmMessage message2 = new FrmMessage(title, message, showCanelBtn, ico);
            message2.ShowDialog();
            return message2.DialogResult;
        }

        public static System.Windows.Forms.DialogResult ShowMessage(string title, string message)
        {
            using FrmMessage message2 = new FrmMessage(title, message);
            message2.ShowDialog();
            return message2.DialogResult;
        }

        public static System.Windows.Forms.DialogResult ShowMessage(string message)
        {
            using FrmMessage message2 = new FrmMessage(message);
            message2.ShowDialog();
            return message2.DialogResult;
        }

        public static System.Windows.Forms.DialogResult ShowMessage(string message, bool showCanelBtn)
        {
            using FrmMessage message2 = new FrmMessage(message, showCanelBtn);
            message2.ShowDialog();
            return message2.DialogResult;
        }

        /// <summary>
        /// Uses FrmInfoMessage rather than FrmMessage so the error detail text in errortxt is shown
        /// alongside the message.
        /// </summary>
        public static System.Windows.Forms.DialogResult ShowErrorMessage(string title, string message, string errortxt)
        {
            using FrmInfoMessage message2 = new FrmInfoMessage(title, message, errortxt);
            message2.ShowDialog();
            return message2.DialogResult;
        }
    }
}
