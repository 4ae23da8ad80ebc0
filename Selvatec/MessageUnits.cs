/*
 * Static helpers that show a modal message dialog and return the button result the user chose.
 * Each ShowMessage overload builds a FrmMessage from the given arguments, while ShowErrorMessage
 * builds a FrmInfoMessage. Every method blocks on ShowDialog until the dialog closes, returns its
 * DialogResult, and disposes the form through the using declaration when the method exits. No
 * state is kept between calls.
 */
namespace Selvatec
{
    public class MessageUnits
    {
        public static System.Windows.Forms.DialogResult ShowMessage(string title, string message, bool showCanelBtn)
        {
            using FrmMessage frmMessage = new FrmMessage(title, message, showCanelBtn);
            frmMessage.ShowDialog();
            // DialogResult is read after ShowDialog returns, before the form is disposed.
            return frmMessage.DialogResult;
        }

        public static System.Windows.Forms.DialogResult ShowMessage(string title, string message, bool showCanelBtn, System.Drawing.Image ico)
        {
            using FrmMessage frmMessage = new FrmMessage(title, message, showCanelBtn, ico);
            frmMessage.ShowDialog();
            return frmMessage.DialogResult;
        }

        /// <summary>
        /// Overloads with fewer arguments leave the missing options to the matching FrmMessage
        /// constructor.
        /// </summary>
        public static System.Windows.Forms.DialogResult ShowMessage(string title, string message)
        {
            using FrmMessage frmMessage = new FrmMessage(title, message);
            frmMessage.ShowDialog();
            return frmMessage.DialogResult;
        }

        public static System.Windows.Forms.DialogResult ShowMessage(string message)
        {
            using FrmMessage frmMessage = new FrmMessage(message);
            frmMessage.ShowDialog();
            return frmMessage.DialogResult;
        }

        public static System.Windows.Forms.DialogResult ShowMessage(string message, bool showCanelBtn)
        {
            using FrmMessage frmMessage = new FrmMessage(message, showCanelBtn);
            frmMessage.ShowDialog();
            return frmMessage.DialogResult;
        }

        public static System.Windows.Forms.DialogResult ShowErrorMessage(string title, string message, string errortxt)
        {
            using FrmInfoMessage frmInfoMessage = new FrmInfoMessage(title, message, errortxt);
            // The caller waits here until the error dialog closes, and gets whatever result the
            // form set before closing.
            frmInfoMessage.ShowDialog();
            return frmInfoMessage.DialogResult;
        }
    }
}
