/*
 * A combo box that lists extended patient card types. When the user picks any type other than -1,
 * it opens an input dialog for that card and hands the result back to the host. m_mthInit loads
 * the types from a service, adds fixed rows for -1, optionally -3, and -4, selects -1, and then
 * listens for selection changes and for Ctrl+digit on the parent form. After the dialog returns
 * OK, ExtendCardReadCompleted subscribers run, the patient card number is written into the
 * attached text box, and the handlers added through TextBox_KeyDown receive a synthetic Enter key.
 * The host must assign TextBox for any of that delivery to happen. WndProc draws a solid border in
 * ComBorderColor over the native frame.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Runtime.InteropServices;
using jalmeDor.Base.Global.Data;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.ObjectGenerator;

namespace jalmeDor.Base.Global.Info
{
    /// <summary>
    /// Each item is bound over dtbResult, with paycardtype_int as the value and paycarddesc_vchr as
    /// the text. The value -1 is the resting state that the control returns to after every choice.
    /// </summary>
    public class ExtendCardSupporter : ComboBox
    {
        /// <summary>
        /// Signature of the ExtendCardReadCompleted delegate field.
        /// </summary>
        public delegate void ExtendCardReadCompletedHandler(object sender, ExtendCardReadCompletedEventArgs e);
        /// <summary>
        /// 是否支持读卡器读取就诊卡号
        /// </summary>
        public bool IsSupportReadCardModel = false;
        /// <summary>
        /// Plain serializable record filled by the input dialog. The control itself reads only
        /// PatientCard and passes the whole object on to subscribers.
        /// </summary>
        [Serializable]
        public class ExtendCardInfo
        {
            private bool _IsFromReadCard;
            public bool IsFromReadCard
            {
                get { return _IsFromReadCard; }
                set { _IsFromReadCard = value; }
            }

            private int _CardType;
            public int CardType
            {
                get { return _CardType; }
                set { _CardType = value; }
            }

            private string _CardNo;
            public string CardNo
            {
                get { return _CardNo; }
                set { _CardNo = value; }
            }

            private string _PatientCard;
            /// <summary>
            /// 就诊卡编号
            /// </summary>
            public string PatientCard
            {
                get { return _PatientCard; }
                set { _PatientCard = value; }
            }

            private string _Name;
            public string Name
            {
                get { return _Name; }
                set { _Name = value; }
            }

            private string _Sex;
            public string Sex
            {
                get { return _Sex; }
                set { _Sex = value; }
            }

            private string _Birthday;
            public string Birthday
            {
                get { return _Birthday; }
                set { _Birthday = value; }
            }

            private string _National;
            public string National
            {
                get { return _National; }
                set { _National = value; }
            }

            private string _IdCard;
            public string IdCard
            {
                get { return _IdCard; }
                set { _IdCard = value; }
            }
            private string _YBType;
            public string YBType
            {
                get { return _YBType; }
                set { _YBType = value; }
            }

        }

        /// <summary>
        /// 读卡类型----门诊就诊卡读卡
        /// </summary>
        internal const int C_CARDTYPE_OUTPATIENT = -1;
        /// <summary>
        /// 读卡类型----身份证
        /// </summary>
        internal const int C_CARDTYPE_IDCARD = -2;
        /// <summary>
        /// 读卡类型----电子健康码
        /// </summary>
        internal const int C_CARDTYPE_HEALTHCODE = -3;
        /// <summary>
        /// 读卡类型----电子医保凭证
        /// </summary>
        internal const int C_CARDTYPE_ELEQRCODE = -4;

        /// <summary>
        /// Carries the dialog's ExtendCardInfo unchanged. The constructor does not check it, so it
        /// can be null, which the selection handler tests for.
        /// </summary>
        public class ExtendCardReadCompletedEventArgs : EventArgs
        {
            ExtendCardInfo _objExtendCardInfo;
            public ExtendCardInfo ExtendCardInfo
            {
                get
                {
                    return _objExtendCardInfo;
                }
            }

            public ExtendCardReadCompletedEventArgs(ExtendCardInfo p_objExtendCardInfo)
            {
                _objExtendCardInfo = p_objExtendCardInfo;
            }
        }

        /// <summary>
        /// One shared Enter-key argument object is passed on every replay, so a Handled or
        /// SuppressKeyPress value set by one handler is still set on the next replay.
        /// </summary>
        KeyEventArgs _keyEnter = new KeyEventArgs(Keys.Return);
        /// <summary>
        /// This is a public delegate field rather than an event, so an outside assignment replaces
        /// earlier subscribers. It is invoked only after an OK dialog, and only when TextBox was
        /// assigned.
        /// </summary>
        public ExtendCardReadCompletedHandler ExtendCardReadCompleted;
        /// <summary>
        /// Held as dynamic so that any object with Focus and a settable Text works. Members are
        /// bound at run time, and every use is wrapped in try/catch, so a missing member fails
        /// silently.
        /// </summary>
        dynamic _objTextBox;
        internal object TextBox
        {
            set
            {
                _objTextBox = value;
            }
        }

        /// <summary>
        /// Each assignment to TextBox_KeyDown adds another handler, so assigning the same handler
        /// twice makes it run twice per replay.
        /// </summary>
        event KeyEventHandler _entTextBox_KeyDown;
        internal KeyEventHandler TextBox_KeyDown
        {
            set
            {
                _entTextBox_KeyDown += value;
            }
        }


        /// <summary>
        /// These private set-only members hide the ComboBox ones only inside this class, so the
        /// assignments in m_mthInit pass through them to the base. Code outside the class still
        /// reaches the base members, because member lookup skips inaccessible members.
        /// </summary>
        new object DataSource
        {
            set
            {
                base.DataSource = value;
            }
        }

        new string DisplayMember
        {
            set
            {
                base.DisplayMember = value;
            }
        }

        new string ValueMember
        {
            set
            {
                base.ValueMember = value;
            }
        }

        /// <summary>
        /// Assigning here adds a handler to the base event rather than replacing any existing one.
        /// </summary>
        new System.EventHandler SelectedIndexChanged
        {
            set
            {
                base.SelectedIndexChanged += value;
            }
        }

        new ComboBoxStyle DropDownStyle
        {
            set
            {
                base.DropDownStyle = value;
            }
        }

        /// <summary>
        /// The parent form is passed so that its KeyDown can drive Ctrl+digit selection. A null
        /// form simply skips that hook.
        /// </summary>
        public ExtendCardSupporter(Form p_objParamForm)
        {
            InitializeComponent();
            m_mthInit(p_objParamForm);
        }
        /// <summary>
        /// Registers with the container first, so the container disposes this control along with
        /// its other components.
        /// </summary>
        public ExtendCardSupporter(Form p_objParamForm, IContainer container)
        {
            container.Add(this);
            InitializeComponent();
            m_mthInit(p_objParamForm);
        }

        /// <summary>
        /// Changing this color invalidates the control, so the next paint message redraws the
        /// border with it.
        /// </summary>
        Color borderColor = Color.FromArgb(205, 205, 205);
        [Description("边框颜色")]
        [Category("自定义")]
        public Color ComBorderColor
        {
            get { return borderColor; }
            set
            {
                borderColor = value;
                this.Invalidate();
            }
        }
        Color itemBorderColor = Color.FromArgb(196, 220, 249);
        [Description("下拉选项边框颜色")]
        [Category("自定义")]
        public Color ComBoxItemBorderColor
        {
            get { return itemBorderColor; }
            set
            {
                itemBorderColor = value;
                this.Invalidate();
            }
        }
        Color itemBackColor = Color.FromArgb(234, 240, 248);
        [Description("下拉框背景颜色")]
        [Category("自定义")]
        public Color ComBoxItemBackColor
        {
            get { return itemBackColor; }
            set
            {
                itemBackColor = value;
                this.Invalidate();
            }
        }
        [DllImport("user32.dll")]
        private static extern IntPtr GetWindowDC(IntPtr hWnd);
        [DllImport("user32.dll")]
        private static extern int ReleaseDC(IntPtr hWnd, IntPtr hDC);
        /// <summary>
        /// After base painting, WM_PAINT (0xF) and WM_CTLCOLOREDIT (0x133) redraw the border on the
        /// window DC. That DC covers the whole window including the non-client area, so the border
        /// lies over the native frame. The DC is released after drawing.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            //通过判断消息类型，调用对应的绘制方法
            if (m.Msg == 0xF || m.Msg == 0x133)
            {
                if ((m.Msg == 0xF || m.Msg == 0x133))
                {
                    //WM_PAINT消息
                    IntPtr hdc = GetWindowDC(m.HWnd);
                    if (hdc.ToInt32() == 0)
                    {
                        return;
                    }
                    //绘制边框颜色
                    ControlPaint.DrawBorder(System.Drawing.Graphics.FromHdc(hdc)
                        , new Rectangle(0, 0, this.Width, this.Height)
                        , this.borderColor, ButtonBorderStyle.Solid);
                    ReleaseDC(m.HWnd, hdc);
                }
            }
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
        }
        /// <summary>
        /// Table bound as the DataSource; m_mthInit replaces it once with the loaded card types.
        /// </summary>
        DataTable dtbResult = new DataTable();

        /// <summary>
        /// DisplayMember and ValueMember are set before DataSource so the binding uses the right
        /// columns. The SelectedIndexChanged handler is attached only after SelectedValue is set to
        /// -1, so the initial binding and selection never open the input dialog.
        /// </summary>
        void m_mthInit(Form p_objParamForm)
        {
            DropDownStyle = ComboBoxStyle.DropDownList;

            dtbResult = m_dtbGetPatientExtendCardType();

            DisplayMember = "paycarddesc_vchr";
            ValueMember = "paycardtype_int";
            DataSource = dtbResult;

            // Whenever loading returns normally, the table holds at least the -1 and -4 rows, so
            // -1 gets selected here.
            if (dtbResult.Rows.Count > 0)
            {
                SelectedValue = -1;
            }

            base.SelectedIndexChanged += new EventHandler(ExtendCardSupporter_SelectedIndexChanged);

            if (p_objParamForm != null)
            {
                p_objParamForm.KeyDown += new KeyEventHandler(_parentForm_KeyDown);
            }
        }

        void Grap()
        {
            System.Drawing.Graphics grap = CreateGraphics();
            float width = 0.0F;
            foreach (System.Data.DataRow item in this.Items)
            {
                if (width < grap.MeasureString(item["paycarddesc_vchr"].ToString(), this.Font).Width)
                    width = grap.MeasureString(item["paycarddesc_vchr"].ToString(), this.Font).Width;
            }
            if (width > this.DropDownWidth)
                this.DropDownWidth = Convert.ToInt32(width);
            grap.Dispose();
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            base.OnDrawItem(e);
        }

        /// <summary>
        /// 卡类型，门诊病人就诊卡号
        /// </summary>
        /// <returns></returns>
        DataTable m_dtbGetPatientExtendCardType()
        {
            // Builds the list as the service rows in service order, with -1 first, the -3 row
            // second when enabled, and -4 last. For example, if the service returns types 1 and 2
            // and the setting is "1", the result is -1, -3, 1, 2, -4. With the setting off it is
            // -1, 1, 2, -4. With no service rows and the setting on, it is -1, -3, -4.
            DataTable dtbResult = null;
            Inf_clsGlobalDataSvc objService = null;
            // A service failure is only logged. The method then continues with a null table and
            // falls back to the empty table below.
            try
            {
                objService = clsServiceProxyFactory.Create<Inf_clsGlobalDataSvc>();
                objService.m_lngGetPatientExtendCardType(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtbResult);
            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(@"连接中间件clsGlobalDataSvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (objService != null)
                {
                    objService = null;
                }
            }

            // When nothing came back, an empty table with the two bound columns is built so the
            // fixed rows can still be added and the combo still binds.
            if (dtbResult == null)
            {
                dtbResult = new DataTable();
                dtbResult.Columns.Add("paycardtype_int", typeof(int));
                dtbResult.Columns.Add("paycarddesc_vchr", typeof(string));
            }

            DataRow drTemp = dtbResult.NewRow();
            drTemp["paycardtype_int"] = -1;
            drTemp["paycarddesc_vchr"] = "手机号";

            DataRow drTemp2 = dtbResult.NewRow();
            // The health code row is only added when this hjalriria setting equals "1". drTemp2
            // stays detached otherwise.
            bool blnEnableShowHealthCode = clsGlobalParameterSettingTool.s_strGetSysSettingValue("9721", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1";
            if (blnEnableShowHealthCode)
            {
                drTemp2["paycardtype_int"] = -3;
                drTemp2["paycarddesc_vchr"] = "电子健康码";
            }

            // InsertAt positions apply only when the service returned rows. On an empty table the
            // same rows are appended in the same order.
            if (dtbResult.Rows.Count > 0)
            {
                dtbResult.Rows.InsertAt(drTemp, 0);
                if (blnEnableShowHealthCode)
                    dtbResult.Rows.InsertAt(drTemp2, 1);
            }
            else
            {
                dtbResult.Rows.Add(drTemp);
                if (blnEnableShowHealthCode)
                    dtbResult.Rows.Add(drTemp2);
            }

            DataRow drTemp3 = dtbResult.NewRow();
            drTemp3["paycardtype_int"] = -4;
            drTemp3["paycarddesc_vchr"] = "医保电子凭证";

            dtbResult.Rows.Add(drTemp3);
            // Marks every row as unchanged, so the added rows do not count as pending inserts.
            dtbResult.AcceptChanges();
            return dtbResult;
        }

        /// <summary>
        /// Setting SelectedValue = -1 below raises this handler again, which then takes the -1
        /// branch and focuses the text box. When a text box is attached, each finished or cancelled
        /// choice therefore ends with the control on -1 and focus in the text box.
        /// </summary>
        void ExtendCardSupporter_SelectedIndexChanged(object sender, EventArgs e)
        {
            int intCardType = -1;
            try
            {
                // A null SelectedValue, such as when nothing is selected, or a non-numeric value
                // throws here, and the catch resets the selection to -1.
                intCardType = Convert.ToInt32(SelectedValue.ToString().Trim());
            }
            catch
            {
                SelectedValue = -1;
                return;
            }

            if (intCardType == -1)
            {
                if (_objTextBox != null)
                {
                    try { _objTextBox.Focus(); }
                    catch { }
                }
                return;
            }

            // this.Text is the display text of the chosen item and is passed to the dialog
            // together with the card type.
            frmExtendCardNoInput frm = new frmExtendCardNoInput(intCardType, this.Text);
            frm.Owner = this.FindForm();
            frm.IsSupportReadCardModel = this.IsSupportReadCardModel;
            if (frm.ShowDialog() == DialogResult.OK)
            {
                ExtendCardReadCompletedEventArgs evt = new ExtendCardReadCompletedEventArgs(frm.ExtendCardInfo);
                // Without a text box, an OK result is not delivered: no subscribers run and the
                // selection stays on the chosen type.
                if (_objTextBox != null)
                {
                    // The selection is reset before subscribers run, so they see the control
                    // already back on -1.
                    this.SelectedValue = -1;
                    try
                    {
                        if (ExtendCardReadCompleted != null)
                        {
                            ExtendCardReadCompleted(this, evt);
                        }

                        // Only a non-empty patient card number is written to the text box and
                        // followed by the synthetic Enter. The registered key-down handlers then
                        // receive it as if the number had been typed and Enter pressed.
                        if (evt.ExtendCardInfo != null && evt.ExtendCardInfo.PatientCard != "")
                        {
                            _objTextBox.Text = evt.ExtendCardInfo.PatientCard;
                            if (_entTextBox_KeyDown != null)
                            {
                                _entTextBox_KeyDown(_objTextBox, _keyEnter);
                            }
                        }
                    }
                    catch { }
                }
            }
            else
            {
                this.SelectedValue = -1;
            }
        }

        /// <summary>
        /// Ctrl plus a top-row digit selects an item: Keys.D2 casts to '2', parses to 2, and
        /// becomes index 1. Because the index must be above 0, Ctrl+1 and Ctrl+0 select nothing. A
        /// non-digit key fails to parse, leaving 0 and then -1. In these cases, and for digits past
        /// the item count, only Handled is set. The handler does nothing at all while the control
        /// is hidden or disabled.
        /// </summary>
        void _parentForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (Visible != true || Enabled != true)
            {
                return;
            }

            if (e.Control)
            {
                char chrNum = (char)e.KeyCode;
                int intIndex = 0;
                int.TryParse(chrNum.ToString(), out intIndex);
                intIndex--;

                if (intIndex > 0 && intIndex < Items.Count)
                {
                    SelectedIndex = intIndex;
                }
                else
                {
                    e.Handled = true;
                }
            }
        }
        #region Component Designer generated code
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the container created in InitializeComponent, then lets the base ComboBox
            // release its own resources.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
