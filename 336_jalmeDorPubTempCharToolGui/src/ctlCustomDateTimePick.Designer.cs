using System.Drawing;
using jalmeDor.Pub.TempCharTool.Gui;
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections.Generic;
namespace jalmeDor.Pub.TempCharTool.Gui
{
    /// <summary>
    /// 日期时间选择控件，支持换肤
    /// </summary>
    public class ctlCustomDateTimePick : UserControl
    {

        public ctlCustomDateTimePickDatePanel CalendarPanel = new ctlCustomDateTimePickDatePanel();  
        
        private Boolean open = false;        
        private DateTime value = PublicMethod.TimeFormDB;

        private Color borderColor = Color.Black;
        private Color panelChangeColor = Color.FromArgb(229, 229, 229);
        private Color dataDayColor = Color.FromArgb(229, 229, 229);

        /// <summary>
        /// 包装存有病人数据的日期
        /// </summary>
        public List<DateTime> DateLst = new List<DateTime>();
                
        /// <summary>
        /// 日期时间选择控件
        /// </summary>
        public ctlCustomDateTimePick()
        {
            //控件标准化设定开始
            SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor |
                     ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            UpdateStyles();
            //控件标准化设定结束

            //UI初始化
            InitializeComponent();
        }

        /// <summary>
        /// OnPaint
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {   
            //控件边框绘制
            e.Graphics.DrawRectangle(new Pen(new SolidBrush(this.borderColor), 1), 0, 0, this.Width - 1, this.Height - 1);     
        }


        #region 定义UI

        private ctlCustomDateTimePickDropDownButton ctlCustomDateTimePickDropDownButton1;
        private ctlCustomDateTimePickTimeButton btnYear;
        private ctlCustomDateTimePickTimeButton btntextyear;
        private ctlCustomDateTimePickTimeButton btnMonth;
        private ctlCustomDateTimePickTimeButton btntextmonth;
        private ctlCustomDateTimePickTimeButton btntextday;
        private ctlCustomDateTimePickTimeButton btnDay;

        private void InitializeComponent()
        {
            this.btntextday = new ctlCustomDateTimePickTimeButton();
            this.btnDay = new ctlCustomDateTimePickTimeButton();
            this.btntextmonth = new ctlCustomDateTimePickTimeButton();
            this.btnMonth = new ctlCustomDateTimePickTimeButton();
            this.btntextyear = new ctlCustomDateTimePickTimeButton();
            this.btnYear = new ctlCustomDateTimePickTimeButton();
            this.ctlCustomDateTimePickDropDownButton1 = new ctlCustomDateTimePickDropDownButton();
            this.SuspendLayout();
            //btntextday
            this.btntextday.BorderColor = System.Drawing.Color.Empty;
            this.btntextday.BorderWidth = 2;
            this.btntextday.ButtonBackColor = System.Drawing.Color.Empty;
            this.btntextday.ButtonCornerRadius = 3;
            this.btntextday.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btntextday.IsMouseDown = false;
            this.btntextday.IsMouseIn = false;
            this.btntextday.IsSelected = false;
            this.btntextday.Location = new System.Drawing.Point(130, 1);
            this.btntextday.MouseClickColor = System.Drawing.Color.White;
            this.btntextday.MouseMoveInColor = System.Drawing.Color.White;
            this.btntextday.Name = "btntextday";
            this.btntextday.Size = new System.Drawing.Size(20, 18);
            this.btntextday.TabIndex = 7;
            this.btntextday.Text = "日";
            this.btntextday.UseVisualStyleBackColor = true;
            //btnDay
            this.btnDay.BorderColor = System.Drawing.Color.Empty;
            this.btnDay.BorderWidth = 2;
            this.btnDay.ButtonBackColor = System.Drawing.Color.Empty;
            this.btnDay.ButtonCornerRadius = 3;
            this.btnDay.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnDay.IsMouseDown = false;
            this.btnDay.IsMouseIn = false;
            this.btnDay.IsSelected = false;
            this.btnDay.Location = new System.Drawing.Point(103, 1);
            this.btnDay.MouseClickColor = System.Drawing.Color.White;
            this.btnDay.MouseMoveInColor = System.Drawing.Color.LightGray;
            this.btnDay.Name = "btnDay";
            this.btnDay.Size = new System.Drawing.Size(26, 18);
            this.btnDay.TabIndex = 6;
            this.btnDay.Text = "99";
            this.btnDay.UseVisualStyleBackColor = true;
            this.btnDay.Click += new System.EventHandler(this.btnDay_Click);
            //btntextmonth
            this.btntextmonth.BorderColor = System.Drawing.Color.Empty;
            this.btntextmonth.BorderWidth = 2;
            this.btntextmonth.ButtonBackColor = System.Drawing.Color.Empty;
            this.btntextmonth.ButtonCornerRadius = 3;
            this.btntextmonth.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btntextmonth.IsMouseDown = false;
            this.btntextmonth.IsMouseIn = false;
            this.btntextmonth.IsSelected = false;
            this.btntextmonth.Location = new System.Drawing.Point(85, 1);
            this.btntextmonth.MouseClickColor = System.Drawing.Color.White;
            this.btntextmonth.MouseMoveInColor = System.Drawing.Color.White;
            this.btntextmonth.Name = "btntextmonth";
            this.btntextmonth.Size = new System.Drawing.Size(20, 18);
            this.btntextmonth.TabIndex = 5;
            this.btntextmonth.Text = "月";
            this.btntextmonth.UseVisualStyleBackColor = true;
            //btnMonth
            this.btnMonth.BorderColor = System.Drawing.Color.Empty;
            this.btnMonth.BorderWidth = 2;
            this.btnMonth.ButtonBackColor = System.Drawing.Color.Empty;
            this.btnMonth.ButtonCornerRadius = 3;
            this.btnMonth.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnMonth.IsMouseDown = false;
            this.btnMonth.IsMouseIn = false;
            this.btnMonth.IsSelected = false;
            this.btnMonth.Location = new System.Drawing.Point(61, 1);
            this.btnMonth.MouseClickColor = System.Drawing.Color.White;
            this.btnMonth.MouseMoveInColor = System.Drawing.Color.LightGray;
            this.btnMonth.Name = "btnMonth";
            this.btnMonth.Size = new System.Drawing.Size(25, 18);
            this.btnMonth.TabIndex = 4;
            this.btnMonth.Text = "99";
            this.btnMonth.UseVisualStyleBackColor = true;
            this.btnMonth.Click += new System.EventHandler(this.btnMonth_Click);
            //btntextyear
            this.btntextyear.BorderColor = System.Drawing.Color.Empty;
            this.btntextyear.BorderWidth = 2;
            this.btntextyear.ButtonBackColor = System.Drawing.Color.Empty;
            this.btntextyear.ButtonCornerRadius = 3;
            this.btntextyear.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btntextyear.IsMouseDown = false;
            this.btntextyear.IsMouseIn = false;
            this.btntextyear.IsSelected = false;
            this.btntextyear.Location = new System.Drawing.Point(43, 1);
            this.btntextyear.MouseClickColor = System.Drawing.Color.White;
            this.btntextyear.MouseMoveInColor = System.Drawing.Color.White;
            this.btntextyear.Name = "btntextyear";
            this.btntextyear.Size = new System.Drawing.Size(20, 18);
            this.btntextyear.TabIndex = 3;
            this.btntextyear.Text = "年";
            this.btntextyear.UseVisualStyleBackColor = true;
            //btnYear
            this.btnYear.BorderColor = System.Drawing.Color.Empty;
            this.btnYear.BorderWidth = 2;
            this.btnYear.ButtonBackColor = System.Drawing.Color.Empty;
            this.btnYear.ButtonCornerRadius = 3;
            this.btnYear.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnYear.IsMouseDown = false;
            this.btnYear.IsMouseIn = false;
            this.btnYear.IsSelected = false;
            this.btnYear.Location = new System.Drawing.Point(1, 1);
            this.btnYear.MouseClickColor = System.Drawing.Color.White;
            this.btnYear.MouseMoveInColor = System.Drawing.Color.LightGray;
            this.btnYear.Name = "btnYear";
            this.btnYear.Size = new System.Drawing.Size(48, 18);
            this.btnYear.TabIndex = 2;
            this.btnYear.Text = "9999";
            this.btnYear.UseVisualStyleBackColor = true;
            this.btnYear.Click += new System.EventHandler(this.btnYear_Click);
            //ctlCustomDateTimePickDropDownButton1
            this.ctlCustomDateTimePickDropDownButton1.BorderColor = System.Drawing.Color.White;
            this.ctlCustomDateTimePickDropDownButton1.BorderWidth = 2;
            this.ctlCustomDateTimePickDropDownButton1.ButtonBackColor = System.Drawing.Color.White;
            this.ctlCustomDateTimePickDropDownButton1.ButtonCornerRadius = 3;
            this.ctlCustomDateTimePickDropDownButton1.IsMouseDown = false;
            this.ctlCustomDateTimePickDropDownButton1.IsMouseIn = false;
            this.ctlCustomDateTimePickDropDownButton1.Location = new System.Drawing.Point(145, 1);
            this.ctlCustomDateTimePickDropDownButton1.MouseClickColor = System.Drawing.SystemColors.ActiveBorder;
            this.ctlCustomDateTimePickDropDownButton1.MouseMoveInColor = System.Drawing.Color.LightGray;
            this.ctlCustomDateTimePickDropDownButton1.Name = "ctlCustomDateTimePickDropDownButton1";
            this.ctlCustomDateTimePickDropDownButton1.PathColor = System.Drawing.Color.FromArgb(47, 91, 130);
            this.ctlCustomDateTimePickDropDownButton1.Size = new System.Drawing.Size(22, 18);
            this.ctlCustomDateTimePickDropDownButton1.TabIndex = 1;
            this.ctlCustomDateTimePickDropDownButton1.UseVisualStyleBackColor = true;
            this.ctlCustomDateTimePickDropDownButton1.Click += new System.EventHandler(this.ctlCustomDateTimePickDropDownButton1_Click);
            //ctlCustomDateTimePick
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.btntextday);
            this.Controls.Add(this.btnDay);
            this.Controls.Add(this.btntextmonth);
            this.Controls.Add(this.btnMonth);
            this.Controls.Add(this.btntextyear);
            this.Controls.Add(this.btnYear);
            this.Controls.Add(this.ctlCustomDateTimePickDropDownButton1);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "ctlCustomDateTimePick";
            this.Size = new System.Drawing.Size(170, 20);
            this.Load += new System.EventHandler(this.ctlCustomDateTimePick_Load);
            this.ResumeLayout(false);
        }

        #endregion

        #region 属性

        /// <summary>
        /// 日历是否打开
        /// </summary>
        public bool Open
        {
            get
            {
                return open;
            }
            set
            {
                open = value;
            }
        }

        /// <summary>
        /// 日期时间值变化
        /// </summary>
        public event ValueChangeHandler ValueChange;

        public delegate void ValueChangeHandler(object sender, EventArgs e);

        /// <summary>
        /// 获取/设置 日期时间值
        /// </summary>
        public DateTime Value
        {
            get
            {
                return value;
            }
            set
            {
                this.value = value;

                if (ValueChange != null) ValueChange(this, new EventArgs());

                //显示时间
                this.btnDay.Text = value.Day.ToString().Trim();
                this.btnMonth.Text = value.Month.ToString().Trim();
                this.btnYear.Text = value.Year.ToString().Trim();
            }
        }

        #endregion

        #region 换肤样式属性

        /// <summary>
        /// 日历控件组件边框颜色
        /// </summary>
        [Description("边框颜色")]
        [Category("Skin")]
        [DefaultValue(false)]
        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public Color BorderColor
        {
            get
            {
                return borderColor;
            }
            set
            {
                borderColor = value;
            }
        }

        /// <summary>
        /// 日历控件日期切换字体临时变化颜色
        /// </summary>
        [Description("日历文字变换颜色")]
        [Category("Skin")]
        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public Color PanelChangeColor
        {
            get
            {
                return panelChangeColor;
            }
            set
            {
                panelChangeColor = value;
            }
        }

        /// <summary>
        /// 日历控件包含数据的日期颜色
        /// </summary>
        [Description("包含数据的日期颜色")]
        [Category("Skin")]
        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public Color DataDayColor
        {
            get
            {
                return dataDayColor;
            }
            set
            {
                dataDayColor = value;
            }
        }

        #endregion

        #region 事件

        /// <summary>
        /// 单击ctlCustomDateTimePickDropDownButton1
        /// </summary>
        private void ctlCustomDateTimePickDropDownButton1_Click(object sender, EventArgs e)
        {
            if (!open)
            {
                if (DropDown != null) DropDown(this, new EventArgs());
                CalendarPanel = new ctlCustomDateTimePickDatePanel(this);
                CalendarPanel.BorderColor = borderColor;
                CalendarPanel.DataDayColor = dataDayColor;
                CalendarPanel.PanelChangeColor = panelChangeColor;
            
                Point targetPoint;
                Point currentPontToForm = this.PointToScreen(this.Location);
                if (this.Parent is Form)
                {
                    targetPoint = new Point(this.Location.X, this.Location.Y + this.Height + 2);
                }
                else
                {
                    currentPontToForm = this.Location;
                    targetPoint = new Point(currentPontToForm.X, currentPontToForm.Y + this.Height + 2);
                }

                Form frm = this.FindForm();

                this.Parent.Controls.Add(CalendarPanel);
                CalendarPanel.BringToFront();
                if (this.Parent is Form)
                {
                    CalendarPanel.Location = targetPoint;
                }
                else
                {
                    CalendarPanel.Location = targetPoint;
                }
            }
            else
            {
                CalendarPanel.Dispose();
            }
            open = !open;
        }

        /// <summary>
        /// UserControlDateTimePick控件加载完毕
        /// </summary>
        private void ctlCustomDateTimePick_Load(object sender, EventArgs e)
        {
            FindForm().KeyUp += new KeyEventHandler(OnKeyUp);   

            //显示时间
            this.btnDay.Text = value.Day.ToString().Trim();
            this.btnMonth.Text = value.Month.ToString().Trim();
            this.btnYear.Text = value.Year.ToString().Trim();

            //设置边框颜色
            borderColor = Color.Silver;
        }


        /// <summary>
        /// 下拉日历打开
        /// </summary>
        public event DropDownHandler DropDown;

        public delegate void DropDownHandler(object sender, EventArgs e);


        /// <summary>
        /// 选中day文本框
        /// </summary>
        private void btnDay_Click(object sender, EventArgs e)
        {
            btnDay.IsSelected = true;
            btnMonth.IsSelected = false; 
            btnYear.IsSelected = false;
        }

        /// <summary>
        /// 选中month文本框
        /// </summary>
        private void btnMonth_Click(object sender, EventArgs e)
        {
            btnDay.IsSelected = false; 
            btnMonth.IsSelected = true;
            btnYear.IsSelected = false;
        }

        /// <summary>
        /// 选中year文本框
        /// </summary>
        private void btnYear_Click(object sender, EventArgs e)
        {
            btnDay.IsSelected = false;
            btnMonth.IsSelected = false;
            btnYear.IsSelected = true;
        }

        /// <summary>
        /// 按键处理
        /// </summary>
        protected void OnKeyUp(object sender, KeyEventArgs kevent)
        {
            if (btnDay.IsSelected)
            {
                int dayNum;
                if (kevent.KeyData == Keys.Up)
                {
                    if (int.TryParse(btnDay.Text, out dayNum))
                       Value = value.AddDays(1);
                }
                if (kevent.KeyData == Keys.Down)
                {
                    if (int.TryParse(btnDay.Text, out dayNum))
                        Value = value.AddDays(-1);
                }
            }
            else if (btnMonth.IsSelected)
            {
                int monthNum;
                if (kevent.KeyData== Keys.Up)
                {
                    if (int.TryParse(btnMonth.Text,out monthNum)) 
                        Value = value.AddMonths(1);
                }
                if (kevent.KeyData == Keys.Down)
                {
                    if (int.TryParse(btnMonth.Text, out monthNum)) 
                        Value = value.AddMonths(-1);
                }
            }
            else if (btnYear.IsSelected)
            {
                int yearNum;
                if (kevent.KeyData == Keys.Up)
                {
                    if (int.TryParse(btnYear.Text, out yearNum))
                        Value = value.AddYears(1);
                }
                if (kevent.KeyData == Keys.Down)
                {
                    if (int.TryParse(btnYear.Text, out yearNum))
                        Value = value.AddYears(-1);
                }
            }
        }

        #endregion
    }
}
