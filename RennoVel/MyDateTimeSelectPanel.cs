/*
 * Puts a date-only picker and OK and Cancel buttons in a fixed white panel. The buttons only
 * forward their clicks as SelectedTimeEvent or CancelTimeEvent. The chosen date is preset or read
 * back through CurrentTime, which passes straight through to the picker.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RennoVel
{
    /// <summary>
    /// 日期选择面板: 日期框加确定/取消
    /// (Mono 的 MonthCalendar 在此不画日期格,故用 DateTimePicker 的上下箭头选日期)
    /// </summary>
    public class MyDateTimeSelectPanel : UserControl
    {
        /// <summary>
        /// 确定选择
        /// </summary>
        public event EventHandler SelectedTimeEvent;
        /// <summary>
        /// 取消选择
        /// </summary>
        public event EventHandler CancelTimeEvent;

        private DateTimePicker _picker = new DateTimePicker();
        private Button _btnOk = new Button();
        private Button _btnCancel = new Button();

        public DateTime CurrentTime
        {
            get { return _picker.Value; }
            set { _picker.Value = value; }
        }

        public MyDateTimeSelectPanel()
        {
            _picker.Format = DateTimePickerFormat.Custom;
            _picker.CustomFormat = "yyyy-MM-dd";
            _picker.ShowUpDown = true;
            _picker.Bounds = new Rectangle(4, 4, 150, 24);
            _btnOk.Text = "确定";
            _btnOk.Bounds = new Rectangle(4, 32, 73, 24);
            _btnCancel.Text = "取消";
            _btnCancel.Bounds = new Rectangle(81, 32, 73, 24);
            // The handler is checked at click time, so a click with no subscriber is ignored; the
            // sender passed on is the panel, not the button.
            _btnOk.Click += (s, e) => { if (SelectedTimeEvent != null) SelectedTimeEvent(this, e); };
            _btnCancel.Click += (s, e) => { if (CancelTimeEvent != null) CancelTimeEvent(this, e); };
            Controls.Add(_picker);
            Controls.Add(_btnOk);
            Controls.Add(_btnCancel);
            BackColor = Color.White;
            BorderStyle = BorderStyle.FixedSingle;
            // The size matches the child bounds above: 4 + 150 + 4 = 158 wide, and 4 + 24 + 4 + 24
            // + 4 = 60 high.
            ClientSize = new Size(158, 60);
        }
    }
}
