/*
 * Shows a small image that opens a date-time selection panel in an anchored popup when pressed,
 * then passes the chosen time back. On Load, a MouseDown handler is attached to the control and
 * each of its children, so a press anywhere on it, including on the docked picture box, opens the
 * popup. The selection panel is created once and reused. Its select and cancel events hide the
 * popup and raise this control's SelectedDateTimeEvent or CancelDateTimeEvent.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace RennoVel
{
    /// <summary>
    /// 自定义时间选择器
    /// </summary>
    public class MyDateTimePicker : UserControl
    {
        /// <summary>
        /// 时间修改
        /// </summary>
        [Category("自定义")]
        [Description("文本修改事件")]
        public event EventHandler TextChangeEvent;
        /// <summary>
        /// 确认选择时间
        /// </summary>
        [Category("自定义")]
        [Description("确定事件")]
        public event EventHandler SelectedDateTimeEvent;

        /// <summary>
        /// 取消时间选择事件
        /// </summary>
        [Description("取消事件")]
        [Category("自定义")]
        public event EventHandler CancelDateTimeEvent;
        /// <summary>
        /// Time handed to the panel when the popup opens, and replaced by the panel's time on
        /// confirm; it starts as the moment the control is created.
        /// </summary>
        private DateTime _currentTime = DateTime.Now;

        public Point? Deviation
        {
            get { return _deviation; }
            set { _deviation = value; }
        }

        /// <summary>
        /// Passed unchanged to each FrmAnchor built for the popup.
        /// </summary>
        private Point? _deviation = null;
        private MyDateTimeSelectPanel _myDateTimeSelectPanel;
        private FrmAnchor _frmAnchor;
        private Image _imageDefault;
        private IContainer components;
        private PictureBox pictureBox;
        public Image Image
        {
            get { return _imageDefault; }
            set
            {
                _imageDefault = value;
                // pictureBox already exists here because the constructor calls InitializeComponent
                // first.
                pictureBox.Image = _imageDefault;
            }
        }
        public DateTime CurrentTime
        {
            get { return _currentTime; }
            set { _currentTime = value; }
        }

        public MyDateTimePicker()
        {
            InitializeComponent();
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, false);
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }

        private void MyDateTimePicker_Load(object sender, EventArgs e)
        {
            SetEvent(this);
        }

        /// <summary>
        /// Walks the control tree depth-first; only controls present when Load fires receive the
        /// handler.
        /// </summary>
        private void SetEvent(Control c)
        {
            if (c != null)
            {
                c.MouseDown += c_MouseDown;
                foreach (Control item in c.Controls)
                {
                    SetEvent(item);
                }
            }
        }

        private void c_MouseDown(object sender, MouseEventArgs e)
        {
            //判断选择日子的弹出窗口是否实例化,实例化后只显示/隐藏
            if (_myDateTimeSelectPanel == null)
            {
                _myDateTimeSelectPanel = new MyDateTimeSelectPanel();
                _myDateTimeSelectPanel.SelectedTimeEvent += on_SelectedTimeEvent;
                _myDateTimeSelectPanel.CancelTimeEvent += on_CancelSelectDateTimeEvent;
            }
            // Each opening hands the panel the last confirmed time, since a cancel leaves
            // _currentTime unchanged.
            _myDateTimeSelectPanel.CurrentTime = _currentTime;
            // A new FrmAnchor wraps the reused panel on every press and is shown with the
            // containing form as its owner.
            _frmAnchor = new FrmAnchor(this, _myDateTimeSelectPanel, _deviation, true);
            _frmAnchor.Show(this.FindForm());
        }

        private void on_CancelSelectDateTimeEvent(object sender, EventArgs e)
        {
            _frmAnchor.Hide();
            if (CancelDateTimeEvent != null)
                CancelDateTimeEvent(this, null);
        }

        private void on_SelectedTimeEvent(object sender, EventArgs e)
        {
            // The panel's time is copied before hiding, and listeners receive this control as
            // sender and null event args.
            CurrentTime = _myDateTimeSelectPanel.CurrentTime;
            _frmAnchor.Hide();
            if (SelectedDateTimeEvent != null)
                SelectedDateTimeEvent(this, null);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.pictureBox = new PictureBox();
            ((ISupportInitialize)this.pictureBox).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox
            // 
            this.pictureBox.Dock = DockStyle.Fill;
            this.pictureBox.Location = new Point(0, 0);
            this.pictureBox.Margin = new Padding(0);
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.Size = new Size(25, 25);
            this.pictureBox.SizeMode = PictureBoxSizeMode.CenterImage;
            this.pictureBox.TabIndex = 3;
            this.pictureBox.TabStop = false;
            // 
            // MyDateTimePicker
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.pictureBox);
            this.Margin = new Padding(0);
            this.Name = "MyDateTimePicker";
            this.Size = new Size(25, 25);
            this.Load += new EventHandler(this.MyDateTimePicker_Load);
            ((ISupportInitialize)this.pictureBox).EndInit();
            this.ResumeLayout(false);
        }
    }
}
