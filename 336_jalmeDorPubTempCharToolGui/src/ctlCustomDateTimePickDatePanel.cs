/*
 * Builds the drop-down calendar panel of a custom date picker, showing a day grid, a twelve-month
 * grid or a twelve-year grid for the shared year and month fields. Clicking the header text steps
 * the view from days to months to years, picking a year or month steps back down, and the two page
 * buttons move by a month, a year or a decade depending on the current view. Each view rebuild
 * first disposes the dynamically created day, month and year buttons that follow the ten
 * designer-added controls, then lays out new ones and tints those matching HasDate or TimeLst.
 * Built with a picker, the panel polls focus on a timer, closes itself when focus leaves both, and
 * writes a clicked day back to the picker; built without one, clicking days toggles them in
 * TimeLst, up to canSelect entries.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace jalmeDor.Pub.TempCharTool.Gui
{
    /// <summary>
    /// ctlCustomDateTimePickDatePanel用于在DateTimePlugin中显示日期选择面板，可以响应鼠标事件。
    /// </summary>
    public class ctlCustomDateTimePickDatePanel : UserControl
    {

        /// <summary>
        /// Dates drawn LightGreen in every view; TimeLst is checked after this list, so a date
        /// found in both ends up with dataDayColor instead.
        /// </summary>
        public List<DateTime> HasDate = new List<DateTime>();
        /// <summary>
        /// Upper bound on TimeLst.Count when days are toggled in mode 1: a new date is refused once
        /// the count reaches this value.
        /// </summary>
        public int canSelect = 199999;
        /// <summary>
        /// Selects what a day click does: 0 (left by the picker constructor) writes the date to the
        /// picker and closes, 1 (set by the parameterless constructor) toggles the date in TimeLst.
        /// </summary>
        int mode = 0;
        /// <summary>
        /// 构造函数,实例化一个DateTimePickDatePanel但不为其指定父控件
        /// </summary>
        public ctlCustomDateTimePickDatePanel()
        {
            //提高控件运行效率
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            //刷新控件
            this.UpdateStyles();
            //初始化组件
            InitializeComponent();

            //加载事件

            this.Load += new EventHandler(ctlCustomDateTimePickDatePanel_Load);

            // Without an associated picker there is nothing to write back to, so day clicks switch
            // to toggling selections; the focus timer is also never started here.
            mode = 1;
        }

        /// <summary>
        /// 构造函数,指定了关联的DateTimePlugin
        /// </summary>
        /// <param name="dtp">关联的DateTimePlugin</param>
        public ctlCustomDateTimePickDatePanel(ctlCustomDateTimePick dtp)
        {
            //提高控件运行效率
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            //刷新控件
            this.UpdateStyles();
            //初始化组件
            InitializeComponent();

            //加载事件
            this.Load += new EventHandler(ctlCustomDateTimePickDatePanel_Load);


            // The panel opens on the picker's current date, so the first Load shows that month.
            CustomDateTimePick = dtp;
            year = CustomDateTimePick.Value.Year;
            month = CustomDateTimePick.Value.Month;
            day = CustomDateTimePick.Value.Day;

            // Focus is polled roughly every 10 ms; the Windows Forms timer ticks on the UI thread,
            // so the handler can dispose controls directly.
            timer.Interval = 10;
            timer.Start();
            timer.Tick += new EventHandler(timer_Tick);
            // Both the picker and this panel now refer to the same list object, so its dates are
            // highlighted here. The TimeLstChange event cannot have subscribers yet, since
            // construction has not returned.
            TimeLst = dtp.DateLst;
        }

        /// <summary>
        /// 时钟事件-判断控件是否失去焦点并处理相关问题
        /// </summary>
        void timer_Tick(object sender, EventArgs e)
        {
            //当同时满足下列两个条件时才销毁日期控件
            //1.关联的DateTimePlugin没有获得焦点
            //2.此控件不包含获得焦点的字控件
            if (!getFocused(this) && !getFocused(CustomDateTimePick))
            {
                //销毁控件
                this.Dispose();
                //设置关联DateTimePlugin的Open属性为驳回，连续操作的时候才能再次生成控件
                CustomDateTimePick.Open = false;
            }
        }

        #region

        #region 组件声明与初始化
        /// <summary>
        /// 关联的DateTimePlugin
        /// </summary>
        private ctlCustomDateTimePick CustomDateTimePick;
        /// <summary>
        /// 显示标题控件
        /// </summary>
        private ctlCustomDateTimePickDisPlayText ctlCustomDateTimePickDisPlayText1;
        /// <summary>
        /// 向后翻按钮实例
        /// </summary>
        private ctlCustomDateTimePickPageButton ctlCustomDateTimePickPageButton1;
        /// <summary>
        /// 向前翻按钮实例
        /// </summary>
        private ctlCustomDateTimePickPageButton ctlCustomDateTimePickPageButton2;
        /// <summary>
        /// 周字控件实例1
        /// </summary>
        private ctlCustomDateTimePickWeekButton ctlCustomButton1;
        /// <summary>
        /// 周字控件实例2
        /// </summary>
        private ctlCustomDateTimePickWeekButton ctlCustomButton2;
        /// <summary>
        /// 周字控件实例3
        /// </summary>
        private ctlCustomDateTimePickWeekButton ctlCustomButton3;
        /// <summary>
        /// 周字控件实例4
        /// </summary>
        private ctlCustomDateTimePickWeekButton ctlCustomButton4;
        /// <summary>
        /// 周字控件实例5
        /// </summary>
        private ctlCustomDateTimePickWeekButton ctlCustomButton5;
        /// <summary>
        /// 周字控件实例6
        /// </summary>
        private ctlCustomDateTimePickWeekButton ctlCustomButton6;
        /// <summary>
        /// 周字控件实例7
        /// </summary>
        private ctlCustomDateTimePickWeekButton ctlCustomButton7;

        

        /// <summary>
        /// 组件初始化
        /// </summary>
        private void InitializeComponent()
        {
            this.ctlCustomDateTimePickDisPlayText1 = new jalmeDor.Pub.TempCharTool.Gui.ctlCustomDateTimePickDisPlayText();
            this.ctlCustomDateTimePickPageButton1 = new jalmeDor.Pub.TempCharTool.Gui.ctlCustomDateTimePickPageButton();
            this.ctlCustomDateTimePickPageButton2 = new jalmeDor.Pub.TempCharTool.Gui.ctlCustomDateTimePickPageButton();
            this.ctlCustomButton1 = new jalmeDor.Pub.TempCharTool.Gui.ctlCustomDateTimePickWeekButton();
            this.ctlCustomButton2 = new jalmeDor.Pub.TempCharTool.Gui.ctlCustomDateTimePickWeekButton();
            this.ctlCustomButton3 = new jalmeDor.Pub.TempCharTool.Gui.ctlCustomDateTimePickWeekButton();
            this.ctlCustomButton4 = new jalmeDor.Pub.TempCharTool.Gui.ctlCustomDateTimePickWeekButton();
            this.ctlCustomButton5 = new jalmeDor.Pub.TempCharTool.Gui.ctlCustomDateTimePickWeekButton();
            this.ctlCustomButton6 = new jalmeDor.Pub.TempCharTool.Gui.ctlCustomDateTimePickWeekButton();
            this.ctlCustomButton7 = new jalmeDor.Pub.TempCharTool.Gui.ctlCustomDateTimePickWeekButton();
            this.SuspendLayout();
            // 
            // ctlCustomDateTimePickDisPlayText1
            // 
            this.ctlCustomDateTimePickDisPlayText1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(161)))), ((int)(((byte)(244)))));
            this.ctlCustomDateTimePickDisPlayText1.BorderColor = System.Drawing.Color.White;
            this.ctlCustomDateTimePickDisPlayText1.BorderWidth = 2;
            this.ctlCustomDateTimePickDisPlayText1.ButtonBackColor = System.Drawing.Color.White;
            this.ctlCustomDateTimePickDisPlayText1.ButtonCornerRadius = 3;
            this.ctlCustomDateTimePickDisPlayText1.DisplayFont = new System.Drawing.Font("微软雅黑", 11F);
            this.ctlCustomDateTimePickDisPlayText1.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ctlCustomDateTimePickDisPlayText1.FontChangeColor = System.Drawing.Color.DodgerBlue;
            this.ctlCustomDateTimePickDisPlayText1.FontColor = System.Drawing.Color.White;
            this.ctlCustomDateTimePickDisPlayText1.IsMouseDown = false;
            this.ctlCustomDateTimePickDisPlayText1.IsMouseIn = false;
            this.ctlCustomDateTimePickDisPlayText1.Location = new System.Drawing.Point(20, 0);
            this.ctlCustomDateTimePickDisPlayText1.MouseClickColor = System.Drawing.Color.Orange;
            this.ctlCustomDateTimePickDisPlayText1.MouseMoveInColor = System.Drawing.Color.Gray;
            this.ctlCustomDateTimePickDisPlayText1.Name = "ctlCustomDateTimePickDisPlayText1";
            this.ctlCustomDateTimePickDisPlayText1.Size = new System.Drawing.Size(180, 30);
            this.ctlCustomDateTimePickDisPlayText1.TabIndex = 0;
            this.ctlCustomDateTimePickDisPlayText1.UseVisualStyleBackColor = false;
            this.ctlCustomDateTimePickDisPlayText1.Click += new System.EventHandler(this.ctlCustomDateTimePickDisPlayText1_Click);
            // 
            // ctlCustomDateTimePickPageButton1
            // 
            this.ctlCustomDateTimePickPageButton1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(161)))), ((int)(((byte)(244)))));
            this.ctlCustomDateTimePickPageButton1.BorderColor = System.Drawing.Color.White;
            this.ctlCustomDateTimePickPageButton1.BorderWidth = 2;
            this.ctlCustomDateTimePickPageButton1.ButtonBackColor = System.Drawing.Color.White;
            this.ctlCustomDateTimePickPageButton1.ButtonCornerRadius = 3;
            this.ctlCustomDateTimePickPageButton1.IsMouseDown = false;
            this.ctlCustomDateTimePickPageButton1.IsMouseIn = false;
            this.ctlCustomDateTimePickPageButton1.IsRight = true;
            this.ctlCustomDateTimePickPageButton1.Location = new System.Drawing.Point(200, 0);
            this.ctlCustomDateTimePickPageButton1.MouseClickColor = System.Drawing.Color.White;
            this.ctlCustomDateTimePickPageButton1.MouseMoveInColor = System.Drawing.Color.White;
            this.ctlCustomDateTimePickPageButton1.Name = "ctlCustomDateTimePickPageButton1";
            this.ctlCustomDateTimePickPageButton1.PathChangeColor = System.Drawing.Color.DodgerBlue;
            this.ctlCustomDateTimePickPageButton1.PathColor = System.Drawing.Color.White;
            this.ctlCustomDateTimePickPageButton1.Size = new System.Drawing.Size(20, 30);
            this.ctlCustomDateTimePickPageButton1.TabIndex = 1;
            this.ctlCustomDateTimePickPageButton1.UseVisualStyleBackColor = false;
            this.ctlCustomDateTimePickPageButton1.Click += new System.EventHandler(this.ctlCustomDateTimePickPageButton1_Click);
            // 
            // ctlCustomDateTimePickPageButton2
            // 
            this.ctlCustomDateTimePickPageButton2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(161)))), ((int)(((byte)(244)))));
            this.ctlCustomDateTimePickPageButton2.BorderColor = System.Drawing.Color.White;
            this.ctlCustomDateTimePickPageButton2.BorderWidth = 2;
            this.ctlCustomDateTimePickPageButton2.ButtonBackColor = System.Drawing.Color.White;
            this.ctlCustomDateTimePickPageButton2.ButtonCornerRadius = 3;
            this.ctlCustomDateTimePickPageButton2.IsMouseDown = false;
            this.ctlCustomDateTimePickPageButton2.IsMouseIn = false;
            this.ctlCustomDateTimePickPageButton2.Location = new System.Drawing.Point(0, 0);
            this.ctlCustomDateTimePickPageButton2.MouseClickColor = System.Drawing.Color.White;
            this.ctlCustomDateTimePickPageButton2.MouseMoveInColor = System.Drawing.Color.White;
            this.ctlCustomDateTimePickPageButton2.Name = "ctlCustomDateTimePickPageButton2";
            this.ctlCustomDateTimePickPageButton2.PathChangeColor = System.Drawing.Color.DodgerBlue;
            this.ctlCustomDateTimePickPageButton2.PathColor = System.Drawing.Color.White;
            this.ctlCustomDateTimePickPageButton2.Size = new System.Drawing.Size(20, 30);
            this.ctlCustomDateTimePickPageButton2.TabIndex = 2;
            this.ctlCustomDateTimePickPageButton2.UseVisualStyleBackColor = false;
            this.ctlCustomDateTimePickPageButton2.Click += new System.EventHandler(this.ctlCustomDateTimePickPageButton2_Click);
            // 
            // ctlCustomButton1
            // 
            this.ctlCustomButton1.BorderColor = System.Drawing.Color.White;
            this.ctlCustomButton1.BorderWidth = 2;
            this.ctlCustomButton1.ButtonBackColor = System.Drawing.Color.White;
            this.ctlCustomButton1.ButtonCornerRadius = 3;
            this.ctlCustomButton1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ctlCustomButton1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(155)))), ((int)(((byte)(155)))), ((int)(((byte)(155)))));
            this.ctlCustomButton1.IsMouseDown = false;
            this.ctlCustomButton1.IsMouseIn = false;
            this.ctlCustomButton1.Location = new System.Drawing.Point(6, 30);
            this.ctlCustomButton1.MouseClickColor = System.Drawing.Color.White;
            this.ctlCustomButton1.MouseMoveInColor = System.Drawing.Color.White;
            this.ctlCustomButton1.Name = "ctlCustomButton1";
            this.ctlCustomButton1.Size = new System.Drawing.Size(30, 20);
            this.ctlCustomButton1.TabIndex = 3;
            this.ctlCustomButton1.Text = "日";
            this.ctlCustomButton1.UseVisualStyleBackColor = true;
            // 
            // ctlCustomButton2
            // 
            this.ctlCustomButton2.BorderColor = System.Drawing.Color.White;
            this.ctlCustomButton2.BorderWidth = 2;
            this.ctlCustomButton2.ButtonBackColor = System.Drawing.Color.White;
            this.ctlCustomButton2.ButtonCornerRadius = 3;
            this.ctlCustomButton2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ctlCustomButton2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(155)))), ((int)(((byte)(155)))), ((int)(((byte)(155)))));
            this.ctlCustomButton2.IsMouseDown = false;
            this.ctlCustomButton2.IsMouseIn = false;
            this.ctlCustomButton2.Location = new System.Drawing.Point(36, 30);
            this.ctlCustomButton2.MouseClickColor = System.Drawing.Color.White;
            this.ctlCustomButton2.MouseMoveInColor = System.Drawing.Color.White;
            this.ctlCustomButton2.Name = "ctlCustomButton2";
            this.ctlCustomButton2.Size = new System.Drawing.Size(30, 20);
            this.ctlCustomButton2.TabIndex = 4;
            this.ctlCustomButton2.Text = "一";
            this.ctlCustomButton2.UseVisualStyleBackColor = true;
            // 
            // ctlCustomButton3
            // 
            this.ctlCustomButton3.BorderColor = System.Drawing.Color.White;
            this.ctlCustomButton3.BorderWidth = 2;
            this.ctlCustomButton3.ButtonBackColor = System.Drawing.Color.White;
            this.ctlCustomButton3.ButtonCornerRadius = 3;
            this.ctlCustomButton3.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ctlCustomButton3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(155)))), ((int)(((byte)(155)))), ((int)(((byte)(155)))));
            this.ctlCustomButton3.IsMouseDown = false;
            this.ctlCustomButton3.IsMouseIn = false;
            this.ctlCustomButton3.Location = new System.Drawing.Point(66, 30);
            this.ctlCustomButton3.MouseClickColor = System.Drawing.Color.White;
            this.ctlCustomButton3.MouseMoveInColor = System.Drawing.Color.White;
            this.ctlCustomButton3.Name = "ctlCustomButton3";
            this.ctlCustomButton3.Size = new System.Drawing.Size(30, 20);
            this.ctlCustomButton3.TabIndex = 5;
            this.ctlCustomButton3.Text = "二";
            this.ctlCustomButton3.UseVisualStyleBackColor = true;
            // 
            // ctlCustomButton4
            // 
            this.ctlCustomButton4.BorderColor = System.Drawing.Color.White;
            this.ctlCustomButton4.BorderWidth = 2;
            this.ctlCustomButton4.ButtonBackColor = System.Drawing.Color.White;
            this.ctlCustomButton4.ButtonCornerRadius = 3;
            this.ctlCustomButton4.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ctlCustomButton4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(155)))), ((int)(((byte)(155)))), ((int)(((byte)(155)))));
            this.ctlCustomButton4.IsMouseDown = false;
            this.ctlCustomButton4.IsMouseIn = false;
            this.ctlCustomButton4.Location = new System.Drawing.Point(96, 30);
            this.ctlCustomButton4.MouseClickColor = System.Drawing.Color.White;
            this.ctlCustomButton4.MouseMoveInColor = System.Drawing.Color.White;
            this.ctlCustomButton4.Name = "ctlCustomButton4";
            this.ctlCustomButton4.Size = new System.Drawing.Size(30, 20);
            this.ctlCustomButton4.TabIndex = 6;
            this.ctlCustomButton4.Text = "三";
            this.ctlCustomButton4.UseVisualStyleBackColor = true;
            // 
            // ctlCustomButton5
            // 
            this.ctlCustomButton5.BorderColor = System.Drawing.Color.White;
            this.ctlCustomButton5.BorderWidth = 2;
            this.ctlCustomButton5.ButtonBackColor = System.Drawing.Color.White;
            this.ctlCustomButton5.ButtonCornerRadius = 3;
            this.ctlCustomButton5.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ctlCustomButton5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(155)))), ((int)(((byte)(155)))), ((int)(((byte)(155)))));
            this.ctlCustomButton5.IsMouseDown = false;
            this.ctlCustomButton5.IsMouseIn = false;
            this.ctlCustomButton5.Location = new System.Drawing.Point(126, 30);
            this.ctlCustomButton5.MouseClickColor = System.Drawing.Color.White;
            this.ctlCustomButton5.MouseMoveInColor = System.Drawing.Color.White;
            this.ctlCustomButton5.Name = "ctlCustomButton5";
            this.ctlCustomButton5.Size = new System.Drawing.Size(30, 20);
            this.ctlCustomButton5.TabIndex = 7;
            this.ctlCustomButton5.Text = "四";
            this.ctlCustomButton5.UseVisualStyleBackColor = true;
            // 
            // ctlCustomButton6
            // 
            this.ctlCustomButton6.BorderColor = System.Drawing.Color.White;
            this.ctlCustomButton6.BorderWidth = 2;
            this.ctlCustomButton6.ButtonBackColor = System.Drawing.Color.White;
            this.ctlCustomButton6.ButtonCornerRadius = 3;
            this.ctlCustomButton6.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ctlCustomButton6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(155)))), ((int)(((byte)(155)))), ((int)(((byte)(155)))));
            this.ctlCustomButton6.IsMouseDown = false;
            this.ctlCustomButton6.IsMouseIn = false;
            this.ctlCustomButton6.Location = new System.Drawing.Point(155, 30);
            this.ctlCustomButton6.MouseClickColor = System.Drawing.Color.White;
            this.ctlCustomButton6.MouseMoveInColor = System.Drawing.Color.White;
            this.ctlCustomButton6.Name = "ctlCustomButton6";
            this.ctlCustomButton6.Size = new System.Drawing.Size(30, 20);
            this.ctlCustomButton6.TabIndex = 8;
            this.ctlCustomButton6.Text = "五";
            this.ctlCustomButton6.UseVisualStyleBackColor = true;
            // 
            // ctlCustomButton7
            // 
            this.ctlCustomButton7.BorderColor = System.Drawing.Color.White;
            this.ctlCustomButton7.BorderWidth = 2;
            this.ctlCustomButton7.ButtonBackColor = System.Drawing.Color.White;
            this.ctlCustomButton7.ButtonCornerRadius = 3;
            this.ctlCustomButton7.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ctlCustomButton7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(155)))), ((int)(((byte)(155)))), ((int)(((byte)(155)))));
            this.ctlCustomButton7.IsMouseDown = false;
            this.ctlCustomButton7.IsMouseIn = false;
            this.ctlCustomButton7.Location = new System.Drawing.Point(185, 30);
            this.ctlCustomButton7.MouseClickColor = System.Drawing.Color.White;
            this.ctlCustomButton7.MouseMoveInColor = System.Drawing.Color.White;
            this.ctlCustomButton7.Name = "ctlCustomButton7";
            this.ctlCustomButton7.Size = new System.Drawing.Size(30, 20);
            this.ctlCustomButton7.TabIndex = 9;
            this.ctlCustomButton7.Text = "六";
            this.ctlCustomButton7.UseVisualStyleBackColor = true;
            // 
            // ctlCustomDateTimePickDatePanel
            // 
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.ctlCustomDateTimePickDisPlayText1);
            this.Controls.Add(this.ctlCustomDateTimePickPageButton1);
            this.Controls.Add(this.ctlCustomDateTimePickPageButton2);
            this.Controls.Add(this.ctlCustomButton1);
            this.Controls.Add(this.ctlCustomButton2);
            this.Controls.Add(this.ctlCustomButton3);
            this.Controls.Add(this.ctlCustomButton4);
            this.Controls.Add(this.ctlCustomButton5);
            this.Controls.Add(this.ctlCustomButton6);
            this.Controls.Add(this.ctlCustomButton7);
            this.DoubleBuffered = true;
            this.Name = "ctlCustomDateTimePickDatePanel";
            this.Size = new System.Drawing.Size(220, 180);
            this.ResumeLayout(false);

        }
        #endregion

        #region 重写的成员函数和属性
        /// <summary>
        /// 释放时钟对象
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Stopping the timer first keeps timer_Tick from running against a disposed panel; for
            // the parameterless constructor the timer was never started and Stop has no effect.
            timer.Stop();
            base.Dispose(disposing);
        }
        /// <summary>
        /// 判断控件是否获得焦点
        /// </summary>
        private bool getFocused(Control ctl)
        {
            // Only direct children are checked, not the control itself or nested descendants, so
            // focus on a grandchild counts as unfocused.
            foreach (Control key in ctl.Controls)
            {
                if (key.Focused)
                    return true;
            }
            return false;
        }
        /// <summary>
        /// 窗体消息过滤
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            // Passes every message on unchanged to the base handler.
            base.WndProc(ref m);
        }
        /// <summary>
        /// 重绘边框
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            //将边宽设置为2中的，因为向外填充的关系，边宽的一半的实际边宽都在窗体外不可见
            e.Graphics.DrawRectangle(new Pen(new SolidBrush(borderColor), borderWidth), 0, 0, this.Width - 1, this.Height - 1);
        }
        #endregion
        #endregion

        #region 自定义属性
        /// <summary>
        /// 设置边框的颜色
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Always), Browsable(true), DefaultValue(false), Category("Skin"), Description("边框颜色")]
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
        System.Windows.Forms.Timer timer = new Timer();
        Color borderColor = Color.Black;
        /// <summary>
        /// 设置包含数据的日期颜色
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Always), Browsable(true), DefaultValue(false), Category("Skin"), Description("包含数据的日期颜色")]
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

        /// <summary>
        /// Fill colour for dates in TimeLst; the setter only stores it, so buttons already built
        /// keep their colour until the next rebuild.
        /// </summary>
        Color dataDayColor = Color.Black;

        /// <summary>
        /// 设置边框的宽度
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Always), Browsable(true), DefaultValue(false), Category("Skin"), Description("边框宽度")]
        public int BorderWidth
        {
            get
            {
                return borderWidth;
            }
            // The setter does not invalidate, so a new width shows on the next repaint.
            set
            {
                borderWidth = value;
            }
        }
        int borderWidth = 1;
        /// <summary>
        /// Shared highlight colour that the PanelChangeColor setter pushes into the page buttons
        /// and the header text.
        /// </summary>
        Color panelChangeColor = Color.Black;
        /// <summary>
        /// 设置字的显示颜色
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Always), Browsable(true), DefaultValue(false), Category("Skin"), Description("日历文字变换颜色")]
        public Color PanelChangeColor
        {
            get { return panelChangeColor; }
            set
            {
                panelChangeColor = value;
                // Unlike the other colour properties, this one is applied to the child controls at
                // once.
                ctlCustomDateTimePickPageButton1.PathChangeColor = value;
                ctlCustomDateTimePickPageButton2.PathChangeColor = value;

                ctlCustomDateTimePickDisPlayText1.FontChangeColor = value;
            }
        }

        /// <summary>
        /// 年份
        /// </summary>
        public int year = PublicMethod.TimeFormDB.Year;
        /// <summary>
        /// 月份
        /// </summary>
        public int month = PublicMethod.TimeFormDB.Month;
        /// <summary>
        /// 日期
        /// </summary>
        public int day = PublicMethod.TimeFormDB.Day;

        /// <summary>
        /// 当前状态
        /// 0日
        /// 1月
        /// 2年
        /// </summary>
        private int dateTimeStatus = 0;

        /// <summary>
        /// Maps the weekday to a column index with Sunday as 0 through Saturday as 6, matching the
        /// header buttons, which run from 日 at x=6 to 六 at x=185. For example, a month starting on
        /// Wednesday gives 3, so day 1 lands at x=6+3*30=96, under 三.
        /// </summary>
        private int getWeek(int year, int month, int day)
        {


            int week = 0;
            DateTime dt = new DateTime(year, month, day);
            DayOfWeek dow = dt.DayOfWeek;
            if (dow == DayOfWeek.Sunday)
            {
                week = 0;
            }
            if (dow == DayOfWeek.Monday)
            {
                week = 1;
            }
            if (dow == DayOfWeek.Tuesday)
            {
                week = 2;
            }
            if (dow == DayOfWeek.Wednesday)
            {
                week = 3;
            }
            if (dow == DayOfWeek.Thursday)
            {
                week = 4;
            }
            if (dow == DayOfWeek.Friday)
            {
                week = 5;
            }
            if (dow == DayOfWeek.Saturday)
            {
                week = 6;
            }
            return week;
        }

        /// <summary>
        /// Leap years come from DateTime, e.g. (2024, 2) gives 29 and (2023, 2) gives 28.
        /// </summary>
        private int NumberDay(int year, int month)
        {
            return DateTime.DaysInMonth(year, month);
        }

        void ctlCustomDateTimePickDatePanel_Load(object sender, EventArgs e)
        {

            // The weekday of the 1st picks the column of the first day button; DisplayDays then
            // wraps the remaining days across the rows.
            int week = getWeek(year, month, 1);
            int numberDay = NumberDay(year, month);
            ctlCustomDateTimePickDisPlayText1.Text = year.ToString().Trim() + "年" + month.ToString().Trim() + "月";
            DisplayDays(numberDay, week, year, month);

        }

        /// <summary>
        /// Bounds of the decade around year, written by getYearRange and read by DisplayYears for
        /// the header text and the button labels.
        /// </summary>
        int startyear = 0;
        int endyear = 0;

        /// <summary>
        /// 0日、1月、2年
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Always), Browsable(true), DefaultValue(0), Category("Skin"), Description("0日、1月、2年")]
        public int DateTimeStatus
        {
            // Assigning 1 or 2 rebuilds the month or year grid immediately; assigning 0 only
            // stores it, so code returning to the day view (monthBtn_Click) sets the field and
            // calls DisplayDays itself.
            get
            { return this.dateTimeStatus; }
            set
            {
                this.dateTimeStatus = value;
                if (value == 0)
                {

                }
                if (value == 1)
                {
                    DisplayMonth();
                }
                if (value == 2)
                {
                    DisplayYears();

                }
            }
        }

        private void ctlCustomDateTimePickDisPlayText1_Click(object sender, EventArgs e)
        {
            // Painting of the header text is turned off exactly when stepping from the month view
            // into the year view, and turned back on for any other click.
            if (DateTimeStatus == 1)
                ctlCustomDateTimePickDisPlayText1.EnablePaint = false;
            else
                ctlCustomDateTimePickDisPlayText1.EnablePaint = true;
            // The header click climbs days to months to years and stops at 2; going back down
            // happens only through monthBtn_Click and yearBtn_Click.
            if (DateTimeStatus < 2)
                DateTimeStatus++;

        }
        private void DisplayMonth()//显示所有月
        {
            ctlCustomDateTimePickDisPlayText1.Text = year.ToString().Trim();
            // Disposing a control removes it from Controls and shifts later items down, so after
            // each disposal the scan restarts (i reset to 9, then ++ gives 10, the first dynamic
            // control). Indices 0 to 9 are the designer controls, index 9 being the last week
            // header button, so they are never disposed.
            for (int i = 9; i < this.Controls.Count; i++)
            {
                if (this.Controls[i] is ctlCustomDayTimePickDateButton)
                {
                    this.Controls[i].Dispose();
                    i = 9;
                }
            }
            for (int i = 9; i < this.Controls.Count; i++)
            {
                if (this.Controls[i] is ctlCustomDateTimePickYearsButton)
                {
                    this.Controls[i].Dispose();
                    i = 9;
                }
            }

            for (int i = 9; i < this.Controls.Count; i++)
            {
                if (this.Controls[i] is ctlCustomDateTimePickMonthButtom)
                {
                    this.Controls[i].Dispose();
                    i = 9;
                }
            }

            // The month grid starts at y=30, the row the week headers occupy, so the headers are
            // hidden here and shown again by DisplayDays.
            foreach (Control ctl in this.Controls)
            {
                if (ctl is ctlCustomDateTimePickWeekButton)
                {
                    ctl.Visible = false;
                }
            }

            int HorizontalCount = 0;
            int VerticalCount = 0;
            // Twelve buttons in 4 columns by 3 rows on a 50 px pitch: left=6+col*50,
            // top=30+row*50.
            for (int i = 0; i < 12; i++)
            {
                if (HorizontalCount == 4)
                {
                    HorizontalCount = 0;
                    VerticalCount++;
                }
                ctlCustomDateTimePickMonthButtom button = new ctlCustomDateTimePickMonthButtom();

                int left = 6 + (HorizontalCount) * 50;
                int top = 30 + (VerticalCount) * 50;

                // Month number is col+1+row*4; for example col 2, row 1 gives 7 and the label
                // "7月".
                string Month = (HorizontalCount + 1 + VerticalCount * 4).ToString().Trim();
                button.Text = Month + "月";
                this.Controls.Add(button);
                button.Left = left;
                button.Top = top;

                // A month is tinted when any listed date falls in it within the current year. The
                // TimeLst pass runs second, so its colour wins.
                foreach (DateTime date in HasDate)
                {
                    if (date.Month == (HorizontalCount + 1 + VerticalCount * 4) && date.Year == year)
                    {
                        button.ButtonBackColor = Color.LightGreen;
                        button.ForeColor = Color.Black;
                        button.MouseMoveInColor = (Color.FromArgb(91, 161, 244));
                        button.MouseClickColor = (Color.FromArgb(91, 161, 244));
                        button.NeedClickFontColor = true;
                    }
                }
                foreach (DateTime dt in TimeLst)
                {
                    if (dt.Month == (HorizontalCount + 1 + VerticalCount * 4) && dt.Year == year)
                    {
                        button.ButtonBackColor = dataDayColor;
                        button.ForeColor = Color.Black;
                        button.MouseMoveInColor = (Color.FromArgb(91, 161, 244));
                        button.MouseClickColor = (Color.FromArgb(91, 161, 244));
                        button.NeedClickFontColor = true;
                    }
                }
                // The label text, not the Name, is what monthBtn_Click parses back into a month.
                button.Click += new EventHandler(monthBtn_Click);
                button.Name = Month + "月";
                HorizontalCount++;
            }
        }
        private void monthBtn_Click(object sender, EventArgs e)
        {
            // The field is set directly rather than through DateTimeStatus, because the day grid
            // is rebuilt below with the newly chosen month.
            this.dateTimeStatus = 0;
            // Strips the trailing "月" from the label, e.g. "12月" becomes "12".
            month = Convert.ToInt32((sender as ctlCustomDateTimePickMonthButtom).Text.Remove((sender as ctlCustomDateTimePickMonthButtom).Text.Length - 1));

            ctlCustomDateTimePickDisPlayText1.Text = year.ToString().Trim() + "年" + month.ToString().Trim() + "月";

            int week = getWeek(year, month, 1);
            int numberDay = NumberDay(year, month);

            DisplayDays(numberDay, week, year, month);
        }

        private void DisplayYears()//显示10年
        {
            // For year 2023, startyear becomes 2020 and endyear 2029, and the header shows
            // "2020-2029".
            getYearRange(year);
            string displayString = startyear.ToString().Trim() + "-" + endyear.ToString().Trim();
            ctlCustomDateTimePickDisPlayText1.Text = displayString;
            // Same restart-after-dispose cleanup as in DisplayMonth, followed by hiding the week
            // headers for the same reason.
            for (int i = 9; i < this.Controls.Count; i++)
            {
                if (this.Controls[i] is ctlCustomDayTimePickDateButton)
                {
                    this.Controls[i].Dispose();
                    i = 9;
                }
            }
            for (int i = 9; i < this.Controls.Count; i++)
            {
                if (this.Controls[i] is ctlCustomDateTimePickYearsButton)
                {
                    this.Controls[i].Dispose();
                    i = 9;
                }
            }
            for (int i = 9; i < this.Controls.Count; i++)
            {
                if (this.Controls[i] is ctlCustomDateTimePickMonthButtom)
                {
                    this.Controls[i].Dispose();
                    i = 9;
                }
            }

            foreach (Control ctl in this.Controls)
            {
                if (ctl is ctlCustomDateTimePickWeekButton)
                {
                    ctl.Visible = false;
                }
            }

            int HorizontalCount = 0;
            int VerticalCount = 0;
            for (int i = 0; i < 12; i++)
            {
                if (HorizontalCount == 4)
                {
                    HorizontalCount = 0;
                    VerticalCount++;
                }
                ctlCustomDateTimePickYearsButton button = new ctlCustomDateTimePickYearsButton();

                int left = 6 + (HorizontalCount) * 50;
                int top = 30 + (VerticalCount) * 50;

                // Labels run from startyear-1 to startyear+10; with startyear 2020 the first
                // button shows 2019 and the twelfth (col 3, row 2) shows 2019+3+8=2030.
                button.Text = (startyear - 1 + HorizontalCount + VerticalCount * 4).ToString().Trim();
                this.Controls.Add(button);
                button.Left = left;
                button.Top = top;

                foreach (DateTime date in HasDate)
                {
                    if (date.Year == startyear - 1 + HorizontalCount + VerticalCount * 4)
                    {
                        button.ButtonBackColor = Color.LightGreen;
                        button.ForeColor = Color.Black;
                        button.MouseMoveInColor = (Color.FromArgb(91, 161, 244));
                        button.MouseClickColor = (Color.FromArgb(91, 161, 244));
                        button.NeedClickFontColor = true;
                    }
                }
                foreach (DateTime dt in TimeLst)
                {
                    if (dt.Year == startyear - 1 + HorizontalCount + VerticalCount * 4)
                    {
                        button.ButtonBackColor = dataDayColor;
                        button.ForeColor = Color.Black;
                        button.MouseMoveInColor = (Color.FromArgb(91, 161, 244));
                        button.MouseClickColor = (Color.FromArgb(91, 161, 244));
                        button.NeedClickFontColor = true;
                    }
                }

                button.Click += new EventHandler(yearBtn_Click);

                // The first and last buttons lie outside the decade shown in the header and are
                // greyed. This runs after the highlight passes, so it also overrides their black
                // highlight text.
                if (i == 0)
                    button.ForeColor = (Color.FromArgb(150, 150, 150));
                if (i == 11)
                    button.ForeColor = (Color.FromArgb(150, 150, 150));

                button.Name = (startyear - 1 + HorizontalCount + VerticalCount * 4).ToString().Trim();
                HorizontalCount++;

            }
        }

        private void getYearRange(int year)
        {
            // Steps down from year until the last decimal digit is 0; setting i to 11 ends the
            // loop. Ten steps always suffice, since any ten consecutive integers include one
            // ending in 0. For example, 2023 checks 2023, 2022, 2021, then stops at 2020.
            for (int i = 0; i < 10; i++)
            {
                startyear = year - i;
                if (startyear.ToString().Trim()[startyear.ToString().Trim().Length - 1].ToString().Trim() == "0")
                    i = 11;
            }
            // Steps up in the same way to the nearest year ending in 9, e.g. 2023 reaches 2029
            // after six steps.
            for (int i = 0; i < 10; i++)
            {
                endyear = year + i;
                if (endyear.ToString().Trim()[endyear.ToString().Trim().Length - 1].ToString().Trim() == "9")
                    i = 11;
            }

        }
        private void yearBtn_Click(object sender, EventArgs e)
        {
            // Uses the property rather than the field so the setter calls DisplayMonth for the
            // chosen year.
            year = Convert.ToInt32((sender as ctlCustomDateTimePickYearsButton).Text);

            DateTimeStatus = 1;


        }
        /// <summary>
        /// days is the month length and week is the column of the 1st (0 is Sunday); week is
        /// advanced locally as each day is placed.
        /// </summary>
        private void DisplayDays(int days, int week, int year, int month)//显示一个月
        {

            // Same restart-after-dispose cleanup as in DisplayMonth; the week headers are then
            // made visible again because the day grid starts below them at y=51.
            for (int i = 9; i < this.Controls.Count; i++)
            {
                if (this.Controls[i] is ctlCustomDayTimePickDateButton)
                {
                    this.Controls[i].Dispose();
                    i = 9;
                }

            }
            for (int i = 9; i < this.Controls.Count; i++)
            {
                if (this.Controls[i] is ctlCustomDateTimePickYearsButton)
                {
                    this.Controls[i].Dispose();
                    i = 9;
                }
            }
            for (int i = 9; i < this.Controls.Count; i++)
            {
                if (this.Controls[i] is ctlCustomDateTimePickMonthButtom)
                {
                    this.Controls[i].Dispose();
                    i = 9;
                }
            }
            foreach (Control ctl in this.Controls)
            {
                if (ctl is ctlCustomDateTimePickWeekButton)
                {
                    ctl.Visible = true;
                }
            }
            int verticalCount = 0;
            // When week reaches 7 it wraps to 0 and a new row starts. For a month starting on
            // Friday (5), day 1 is at col 5, day 2 at col 6, and day 3 at col 0 of row 1, i.e.
            // left 6, top 51+21=72.
            for (int i = 0; i < days; i++)
            {
                if (week == 7)
                {
                    week = 0;
                    verticalCount++;
                }
                ctlCustomDayTimePickDateButton button = new ctlCustomDayTimePickDateButton();

                int left = 6 + week * 30;
                int top = 51 + verticalCount * 21;

                // This local string shadows the day field, which the day grid neither reads nor
                // changes.
                string day = (i + 1).ToString().Trim();
                button.Text = day;
                this.Controls.Add(button);
                button.Left = left;
                button.Top = top;

                // Matches on year, month and day only, so time-of-day in HasDate or TimeLst
                // entries is ignored here.
                foreach (DateTime date in HasDate)
                {
                    if (date.Year == year && date.Month == month && date.Day == (i + 1))
                    {
                        button.ButtonBackColor = Color.LightGreen;
                        button.ForeColor = Color.Black;
                        button.MouseMoveInColor = (Color.FromArgb(91, 161, 244));
                        button.MouseClickColor = (Color.FromArgb(91, 161, 244));

                        button.NeedClickFontColor = true;
                    }
                }
                foreach (DateTime dt in TimeLst)
                {
                    if (dt.Year == year && dt.Month == month && dt.Day == (i + 1))
                    {

                        button.ButtonBackColor = dataDayColor;
                        button.ForeColor = Color.Black;
                        button.MouseMoveInColor = (Color.FromArgb(91, 161, 244));
                        button.MouseClickColor = (Color.FromArgb(91, 161, 244));
                        button.NeedClickFontColor = true;
                    }
                }
                // The Name carries the full date, e.g. "2024年3月5日", and dayBtn_Click turns it back
                // into a DateTime with Convert.ToDateTime under the current culture.
                button.Name = year.ToString().Trim() + "年" + month.ToString().Trim() + "月" + (i + 1).ToString().Trim() + "日";
                button.Font = new Font("微软雅黑", 9);

                button.Click += new EventHandler(dayBtn_Click);
                week++;
            }
        }



        public delegate void TimeLstChangeHandler(object sender, EventArgs e);
        /// <summary>
        /// Raised only when TimeLst itself is assigned; Add and Remove calls on the list in
        /// dayBtn_Click do not raise it.
        /// </summary>
        public event TimeLstChangeHandler TimeLstChange;
        /// <summary>
        /// 时间表-当该属性被赋新的值时会触发TimeLstChange事件
        /// </summary>
        public List<DateTime> TimeLst
        {
            get { return this.timeLst; }
            set
            {
                // The event fires before the assignment, so handlers reading TimeLst still see the
                // previous list.
                if (TimeLstChange != null)
                    TimeLstChange(this, new EventArgs());
                this.timeLst = value;
            }
        }
        /// <summary>
        /// 时间表-每次选中的时间都会自动添加入这个List中
        /// </summary>
        private List<DateTime> timeLst = new List<DateTime>();



        private void dayBtn_Click(object sender, EventArgs e)
        {
            // Single-pick mode: the picker is marked closed, receives the clicked date, and the
            // panel disposes itself, which also stops the focus timer.
            if (mode == 0)
            {
                CustomDateTimePick.Open = false;
                CustomDateTimePick.Value = Convert.ToDateTime((sender as ctlCustomDayTimePickDateButton).Name);
                this.Dispose();
            }
            else
            {
                // The parsed date has a midnight time, so Contains and Remove on TimeLst only
                // match entries stored without a time of day.
                DateTime dt = Convert.ToDateTime((sender as ctlCustomDayTimePickDateButton).Name);
                ctlCustomDayTimePickDateButton button = sender as ctlCustomDayTimePickDateButton;
                // Clicking a selected day deselects it and restores the plain white look with grey
                // hover colours; clicking an unselected day adds it with the dataDayColor look.
                if (TimeLst.Contains(dt))
                {
                    TimeLst.Remove(dt);
                    button.ButtonBackColor = Color.White;
                    button.ForeColor = Color.Black;
                    button.MouseMoveInColor = (Color.FromArgb(224, 224, 224));
                    button.MouseClickColor = (Color.FromArgb(190, 190, 190));
                    button.NeedClickFontColor = true;
                    // Restores the LightGreen tint when the day is also in HasDate; unlike the
                    // grid builders, this Contains check matches only HasDate entries whose time
                    // of day is midnight.
                    if (HasDate.Contains(dt.Date))
                        button.ButtonBackColor = Color.LightGreen;
                }
                else
                {
                    // With canSelect 3 and three dates already selected, the click is ignored and
                    // the button keeps its colours.
                    if (canSelect <= TimeLst.Count) return;

                    TimeLst.Add(dt);
                    button.ButtonBackColor = dataDayColor;
                    button.ForeColor = Color.Black;
                    button.MouseMoveInColor = (Color.FromArgb(91, 161, 244));
                    button.MouseClickColor = (Color.FromArgb(91, 161, 244));
                    button.NeedClickFontColor = true;
                }
            }
        }
        /// <summary>
        /// The right-hand page button moves forward by a month, a year or a decade depending on the
        /// view. The status does not change inside the branches, so only one of the three checks
        /// matches.
        /// </summary>
        private void ctlCustomDateTimePickPageButton1_Click(object sender, EventArgs e)
        {
            if (dateTimeStatus == 0)
            {
                month++;
                // Month 12 plus one rolls over to January of the next year, e.g. 2023-12 becomes
                // 2024-1.
                if (month == 13)
                {
                    year++;
                    month = 1;
                }
                ctlCustomDateTimePickDisPlayText1.Text = year.ToString().Trim() + "年" + month.ToString().Trim() + "月";
                int week = getWeek(year, month, 1);
                int numberDay = NumberDay(year, month);
                DisplayDays(numberDay, week, year, month);
            }
            if (dateTimeStatus == 1)//翻年
            {
                year++;
                ctlCustomDateTimePickDisPlayText1.Text = year.ToString().Trim();
                DisplayMonth();
            }
            if (dateTimeStatus == 2)
            {
                // A ten-year jump lands in the next decade, e.g. 2023 becomes 2033, and
                // DisplayYears recomputes the range as 2030-2039.
                year += 10;
                DisplayYears();
            }
        }

        /// <summary>
        /// The left-hand page button mirrors the right one, moving back by a month, a year or a
        /// decade.
        /// </summary>
        private void ctlCustomDateTimePickPageButton2_Click(object sender, EventArgs e)
        {
            if (dateTimeStatus == 0)
            {
                month--;
                // Month 1 minus one rolls back to December of the previous year, e.g. 2024-1
                // becomes 2023-12.
                if (month == 0)
                {
                    year--;
                    month = 12;
                }
                ctlCustomDateTimePickDisPlayText1.Text = year.ToString().Trim() + "年" + month.ToString().Trim() + "月";
                int week = getWeek(year, month, 1);
                int numberDay = NumberDay(year, month);
                DisplayDays(numberDay, week, year, month);
            }
            if (dateTimeStatus == 1)//翻年
            {
                year--;
                ctlCustomDateTimePickDisPlayText1.Text = year.ToString().Trim();
                DisplayMonth();
            }
            if (dateTimeStatus == 2)
            {
                year -= 10;
                DisplayYears();
            }
        }
        #endregion
    }
}
