/*
 * Implements a Windows Forms toolbar strip that chains four selections: ward or department, bed,
 * inpatient number and admission session. Each step raises a cancellable event before it commits.
 * Choosing an area stores it in m_objCurrentArea, clears the lower fields and binds that area's
 * (or group's) beds into the bed control. Choosing a bed stores m_objCurrentBed and fills the date
 * combo with the patient's sessions. Choosing a session updates m_objCurrentSessionInfo and may
 * replace the current area with the one recorded on the session. m_mthInit loads the department
 * list and selects a starting area; m_mthSetPatient drives the same chain from code while
 * suppressing the automatic session pick.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Base.Global.Data;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Control;
using jalmeDor.Base.ObjectGenerator;

namespace jalmeDor.Emr.Control
{
    #region 公共协同事件定义

    /// <summary>
    /// 科室、病区trigger事件定义
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e">clsAreaDataEventArg(in,改变前的Area,改变后的Area可能需要选择床位信息，选择完毕后在改变通知,cancel:可以设置为取消改变)</param>
    public delegate void AreaSelectedEventHandler(object sender, clsAreaDataEventArg e);

    /// <summary>
    /// Event data for an area switch that has not happened yet. The code raising it reads Cancel
    /// right after the handlers return, and true stops the new area from becoming current.
    /// </summary>
    public class clsAreaDataEventArg : EventArgs
    {
        public clsAreaDataEventArg()
            : base()
        {

        }

        /// <summary>
        /// Keeps the proposed area; Cancel starts as false, the default for bool.
        /// </summary>
        public clsAreaDataEventArg(clsEmrDept_VO p_objNewArea)
            : this()
        {
            this.m_NewArea = p_objNewArea;

        }

        public clsEmrDept_VO m_NewArea { get; set; }
        public bool Cancel { get; set; }
    }

    /// <summary>
    /// 床位trigger事件定义
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e">clsBedDataEventArg(评估后床位改变前，评估后床位改变，cancel：可进行取消操作)</param>
    public delegate void BedSelectedEventHandler(object sender, clsBedDataEventArg e);
    /// <summary>
    /// Event data for a bed switch. It is also the payload of the refresh event, which passes the
    /// bed that is already current.
    /// </summary>
    public class clsBedDataEventArg : EventArgs
    {
        public clsBedDataEventArg()
            : base()
        {

        }

        /// <summary>
        /// The bed must not be null. The area starts as the bed's own area, and is overridden by
        /// the area of the patient's first session when the bed is occupied and that patient has
        /// sessions. Example: a bed listed in area A whose patient's session[0] is in area B gives
        /// m_NewArea = B. When the state is 有患者, m_objInbedPatient is read without a null check.
        /// </summary>
        public clsBedDataEventArg(clsEmrBed_VO p_objNewBed)
            : this()
        {
            this.m_NewBed = p_objNewBed;
            this.m_NewArea = new clsEmrDept_VO();
            this.m_NewArea.m_strDEPTID_CHR = p_objNewBed.m_strAREAID_CHR;
            this.m_NewArea.m_strDEPTNAME_VCHR = p_objNewBed.m_strAREANAME_VCHR;
            if (this.m_NewBed.m_enmBedState == enmBedState.有患者)
            {
                if (this.m_NewBed.m_objInbedPatient.m_arlSessionInfo != null && this.m_NewBed.m_objInbedPatient.m_arlSessionInfo.Count > 0)
                {
                    // Only the first entry of the session list decides the area; later sessions
                    // are ignored.
                    clsEmrPatientSessionInfo_VO vo = this.m_NewBed.m_objInbedPatient.m_arlSessionInfo[0] as clsEmrPatientSessionInfo_VO;
                    this.m_NewArea.m_strDEPTID_CHR = vo.m_strAreaId;
                    this.m_NewArea.m_strDEPTNAME_VCHR = vo.m_strAreaName;
                }
            }
            
        }
        public clsEmrBed_VO m_NewBed { get; set; }
        public clsEmrDept_VO m_NewArea { get; set; }
        public bool Cancel { get; set; }
    }

    /// <summary>
    /// 住院日期、序号或者session改变后触发的事件
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e">clsSessionEventArg属性智能返回检索条件对应标识符和住院日期(cancel:是否取消此次session改变whichindex:控件选择的index,session:控件选择的当前session值)</param>
    public delegate void SelectedSessionEventHandler(object sender, clsSessionEventArg e);
    /// <summary>
    /// Event data raised before a session choice is final. WhichIndex is the combo index of that
    /// session, and setting Cancel puts the previous session back.
    /// </summary>
    public class clsSessionEventArg : EventArgs
    {
        /// <summary>
        /// Cancel is set to false explicitly, so a handler that does nothing lets the change
        /// through.
        /// </summary>
        public clsSessionEventArg(clsEmrPatientSessionInfo_VO p_objSession, int p_intWhichIndex)
        {
            this.Session = p_objSession;
            this.WhichIndex = p_intWhichIndex;
            this.Cancel = false;
        }

        public clsEmrPatientSessionInfo_VO Session { get; set; }
        public int WhichIndex { get; set; }
        public bool Cancel { get; set; }
    }

    /// <summary>
    /// 【通知】住院日期改变后触发事件
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e">clsSelectedSessionChangedEventArg(p_objOldSession:上一次的Session,选择session后session信息)</param>
    public delegate void SelectedSessionChangeEventHandler(object sender, clsSelectedSessionChangeEventArg e);
    /// <summary>
    /// Notification data sent after a session change has been committed. OldSession is null the
    /// first time a session is chosen.
    /// </summary>
    public class clsSelectedSessionChangeEventArg : EventArgs
    {
        public clsSelectedSessionChangeEventArg(clsEmrPatientSessionInfo_VO p_objOldSession, clsEmrPatientSessionInfo_VO p_objNewSession)
        {
            this.OldSession = p_objOldSession;
            this.NewSession = p_objNewSession;
        }
        public clsEmrPatientSessionInfo_VO OldSession { get; set; }
        public clsEmrPatientSessionInfo_VO NewSession { get; set; }
    }

    /// <summary>
    /// 【触发】刷新当前床位或者病人时触发事件
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    public delegate void RefreshEventHandler(object sender, clsBedDataEventArg e);
    
    #endregion
    /// <summary>
    /// 工具栏控件，主要是用来提供文件选择的协同功能，包括，科室选择，床位选择，住院日期及次数选择
    /// </summary>
    [ToolboxItem(true)]
    public class ctlAreaPatientSelected : BaseStackStrip
    {
        #region fields
        private System.Windows.Forms.ToolStripLabel lblArea;   //病区/科室
        protected ctlTSDeptSelected m_txtAreaSelect;     //病区控件
        private System.Windows.Forms.ToolStripLabel lblBed; //床位号
        /// <summary>
        /// The Tag of this control holds the ListViewItem of the chosen bed row, which the bed
        /// handler checks before doing anything.
        /// </summary>
        protected ctlTSBedSelected m_txtBedSelect;            //床位号控件  作用：1、选择床位号；2、查询床
        private System.Windows.Forms.ToolStripLabel lblInpatientId; //住院号
        /// <summary>
        /// Pressing Enter here runs a bed search by the typed number within the bed list bound for
        /// the current area.
        /// </summary>
        protected System.Windows.Forms.ToolStripTextBox m_txtInpatientId; //住院号控件  作用 1、显示住院号； 2 可以根据住院号进行检索
        private System.Windows.Forms.ToolStripLabel lblInpatientDate;  //住院日期
        /// <summary>
        /// Its items are the session VO objects themselves, so SelectedItem can be cast straight
        /// back to a session.
        /// </summary>
        protected System.Windows.Forms.ToolStripComboBox m_cboInpatientDate;  //入院日期控件 需要紧跟入院次数进行显示
        private System.Windows.Forms.ToolStripButton m_cmdRefresh;
        /// <summary>
        /// Raised only by the refresh button, and only while a bed is current.
        /// </summary>
        [Category("Custom"), Description("重新刷新患者数据")]
        public event RefreshEventHandler evtRefreshResult;

        /// <summary>
        /// Raised before a bed is committed, and Cancel vetoes the switch. m_mthSetPatient also
        /// raises it, but does not read Cancel afterwards.
        /// </summary>
        [Category("Custom"), Description("床位改变后")]
        public event BedSelectedEventHandler evtBedChanged;
        /// <summary>
        /// Raised before an area is committed. In the group and department-only modes the bed
        /// handler also raises it with an area built from the bed.
        /// </summary>
        [Category("Custom"), Description("病区改变后")]
        public event AreaSelectedEventHandler evtAreaChanged;
        /// <summary>
        /// Raised after the new session is already stored, so CurrentSessionInfo shows it; Cancel
        /// restores the old one and resets the combo.
        /// </summary>
        [Category("Custom"), Description("住院日期改变后")]
        public event SelectedSessionEventHandler evtSessionSelected;
        /// <summary>
        /// Raised only after evtSessionSelected passed without cancelling, and carries both the old
        /// and the new session.
        /// </summary>
        [Category("Custom"), Description("住院日期正在改变时")]
        public event SelectedSessionChangeEventHandler evtSelectedSessionChanged;
        /// <summary>
        /// While false, the bed handler fills the session combo but does not set SelectedIndex, so
        /// no session event fires. m_mthSetPatient clears it for the length of its lookup and then
        /// picks the session itself.
        /// </summary>
        private bool m_blnCanSetSession = true;
        #endregion
        /// <summary>
        /// Read by OnRenderToolStripBackground to decide whether to draw the edge lines.
        /// </summary>
        private bool m_blnIsShowBorder=true;
        private bool m_blnIsInUse = true;
        /// <summary>
        /// Both gradient ends default to the system control colour, so the background looks flat
        /// until one of them is changed.
        /// </summary>
        private System.Drawing.Color m_clrStart = System.Drawing.SystemColors.Control;
        private System.Drawing.Color m_clrEnd = System.Drawing.SystemColors.Control;
        #region attributes
        /// <summary>
        /// 病区控件
        /// </summary>
        public ctlTSDeptSelected AreaSelectControl
        {
            get
            {
                return m_txtAreaSelect;
            }
        }


        /// <summary>
        /// 是否选择了床位
        /// </summary>
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool IsSelectedBed
        {
            get
            {
                // True only when both an area and a bed are current; a bed object set without an
                // area still counts as not selected.
                return this.CurrentArea != null && this.CurrentBed != null;
            }
        }

        /// <summary>
        /// 当前科室信息
        /// </summary>
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public clsEmrDept_VO CurrentArea
        {
            get
            {
                return m_objCurrentArea;
            }
        }

        /// <summary>
        /// 当前病床信息
        /// </summary>
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public clsEmrBed_VO CurrentBed
        {
            get
            {
                return m_objCurrentBed;
            }
        }

        /// <summary>
        /// 当前住院信息
        /// </summary>
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public clsEmrPatientSessionInfo_VO CurrentSessionInfo
        {
            get
            {
                return m_objCurrentSessionInfo;
            }
        }

        /// <summary>
        /// 是否默认选择病区
        /// </summary>
        [Category("Custom"),Description("是否默认选择病区")]
        public bool m_BlnIsShowArea
        {
            get { return m_blnIsShowArea; }
            set { m_blnIsShowArea = value; }
        }
        /// <summary>
        /// 是否默认选择员工的默认科室/病区
        /// </summary>
        [Category("Custom"), Description("是否默认选择员工的默认病区")]
        public bool m_BlnIsShowDefaultArea
        {
            get
            {
                return m_blnIsShowDefaultArea;
            }
            set
            {
                m_blnIsShowDefaultArea = value;
                // Turning the default-area option on also turns show-area on, but turning it off
                // leaves show-area as it was. Example: show-area false, set this true then false:
                // show-area stays true.
                m_blnIsShowArea = value || m_blnIsShowArea;
            }
        }

        [Category("Custom"), Description("是否显示外框线条")]
        public bool m_BlnIsShowBorder
        {
            get
            {
                return m_blnIsShowBorder;
            }
            set
            {
                m_blnIsShowBorder = value;
                // Invalidate forces a repaint so the border change shows at once.
                this.Invalidate();
            }
        }

        [Category("Custom"), Description("是否使用本控件(兼容就版本过渡用)")]
        public bool m_BlnIsInUse
        {
            get
            {
                return m_blnIsInUse;
            }
            set
            {
                m_blnIsInUse = value;
            }
        }

        [Category("Custom"), Description("背景渐变色的开始颜色")]
        public System.Drawing.Color m_ClrStart
        {
            get
            {
                return m_clrStart;
            }
            set
            {
                m_clrStart = value;
                // Repaints so the new gradient start colour takes effect.
                this.Invalidate();
            }
        }
        [Category("Custom"), Description("背景渐变色的结束颜色")]
        public System.Drawing.Color m_ClrEnd
        {
            get
            {
                return m_clrEnd;
            }
            set
            {
                m_clrEnd = value;
                this.Invalidate();
            }
        }
        #endregion

        #region constructor
        /// <summary>
        /// 控件构造函数
        /// </summary>
        public ctlAreaPatientSelected()
        {
            // The designer sets the area display type to 全部; the next lines override it to 仅可见病区
            // at runtime, and the three-argument m_mthInit can change it again.
            InitializeComponent();
            this.Dock = DockStyle.Top;
            this.Font = new Font("宋体", 10.5f);
            m_txtAreaSelect.显示类型 = enmDeptAttributeType.仅可见病区;
            //0、设置病区，床位，住院号，住院日期之间的关联
            this.m_txtAreaSelect.ItemSelectedChanged += new jalmeDor.Base.Control.ItemSelectedEventHandler(m_txtAreaSelect_ItemSelectedChanged);
            this.m_txtAreaSelect.FocusNextControl += new EventHandler(m_txtAreaSelect_FocusNextControl);

            // The bed control's selection event runs the handler that loads the patient and
            // sessions, so every bed change, typed or picked, passes through it.
            this.m_txtBedSelect.ItemSelectedChanged += new jalmeDor.Base.Control.ItemSelectedEventHandler(m_txtBedSelect_SelectedIndexChanged);
            this.m_txtBedSelect.FocusNextControl += new EventHandler(m_txtBedSelect_FocusNextControl);

            // The combo's SelectedIndexChanged is the single path through which a session becomes
            // current, including when code sets SelectedIndex or SelectedItem.
            this.m_cboInpatientDate.SelectedIndexChanged += new EventHandler(m_cboInpatientDate_SelectedIndexChanged);

            this.m_txtInpatientId.KeyDown += new KeyEventHandler(m_txtInpatientId_KeyDown);
            this.m_cboInpatientDate.KeyDown += new KeyEventHandler(m_cboInpatientDate_KeyDown);
        }
        #endregion

        #region event

        /// <summary>
        /// Custom background: paints only when a StackStripRenderer is present, and fills a
        /// vertical gradient from m_clrStart at the top to m_clrEnd at the bottom.
        /// </summary>
        protected override void OnRenderToolStripBackground(ToolStripRenderEventArgs e)
        {
            if (base.StackStripRenderer != null)
            {
                Color startColor = m_clrStart;
                Color endColor = m_clrEnd;
                Rectangle bounds = new Rectangle(Point.Empty, e.ToolStrip.Size);
                // A gradient brush cannot be built over a zero-size rectangle, so a collapsed
                // strip skips the fill.
                if (bounds.Width > 0 && bounds.Height > 0)
                {
                    using (Brush brush = new System.Drawing.Drawing2D.LinearGradientBrush(bounds,
                         startColor, endColor,
                        System.Drawing.Drawing2D.LinearGradientMode.Vertical))
                    {
                        e.Graphics.FillRectangle(brush, bounds);
                    }
                }
                if (m_blnIsShowBorder)
                {
                    // The border covers the top, left and right edges only; no bottom line is
                    // drawn.
                    e.Graphics.DrawLine(SystemPens.ControlDarkDark, bounds.X, bounds.Y, bounds.Width - 1, bounds.Y);
                    e.Graphics.DrawLine(SystemPens.ControlDarkDark, bounds.X, bounds.Y, bounds.X, bounds.Height - 1);
                    e.Graphics.DrawLine(SystemPens.ControlDarkDark, bounds.X + bounds.Width - 1, bounds.Y, bounds.X + bounds.Width - 1, bounds.Height - 1);
                }
            }
        }

        /// <summary>
        /// 基本操作快捷键
        /// </summary>
        /// <param name="e"></param>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            // Enter is turned into Tab, so pressing Enter walks focus through the fields in order.
            if (e.KeyCode == Keys.Return)
            {
                SendKeys.Send("{Tab}");
            }
        }


        /// <summary>
        /// 科室改变后触发事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void m_txtAreaSelect_ItemSelectedChanged(object sender, clsItemDataEventArg e)
        {
            // Re-selecting the area that is already current does nothing. Its beds are not
            // reloaded, and the lower fields are not cleared.
            if (m_objCurrentArea != null)
            {
                if ((m_txtAreaSelect.StrItemId == m_objCurrentArea.m_strDEPTID_CHR)) return;
            }
            // The area control stores the chosen row in Tag. Its subitems 1, 2 and 3 are copied as
            // short code, pinyin code and attribute id, so rows must have at least four columns.
            if (this.m_txtAreaSelect.Tag is ListViewItem)
            {
                System.Windows.Forms.ListViewItem item = this.m_txtAreaSelect.Tag as System.Windows.Forms.ListViewItem;

                //判断是通知科室
                clsEmrDept_VO objCurrentArea = new clsEmrDept_VO();
                string strGroupID = string.Empty;
                // In every mode except the doctor-group mode, listeners may veto the area. On
                // cancel, e.Cancel tells the area control to keep its old selection, and nothing
                // here has changed yet.
                if (m_txtAreaSelect.显示类型 != enmDeptAttributeType.医生所属专业组)
                {
                    //触发切换病区之前
                    objCurrentArea.m_strDEPTID_CHR = item.Name;
                    objCurrentArea.m_strDEPTNAME_VCHR = item.Text;
                    objCurrentArea.m_strSHORTNO_CHR = item.SubItems[1].Text;
                    objCurrentArea.m_strPYCODE_CHR = item.SubItems[2].Text;
                    objCurrentArea.m_strATTRIBUTEID = item.SubItems[3].Text;
                    clsAreaDataEventArg argBeginArea = new clsAreaDataEventArg(objCurrentArea);
                    if (evtAreaChanged != null) this.evtAreaChanged(this, argBeginArea);
                    if (argBeginArea.Cancel)
                    {
                        //阻止系统的Area选择项的改变
                        e.Cancel = true;
                        return;
                    }
                }
                else
                {
                    //中程序未明确应该提供病区的信息
                    strGroupID = item.Name;
                    if (objCurrentArea.m_strDEPTID_CHR == null)
                        objCurrentArea.m_strDEPTID_CHR = clsGlobalValueTool.m_ObjGlobalEmployee.m_strDefaultIPDID;//给床位组提供灵活所属

                }
                // Only now does the new area become current; the beds, inpatient number and
                // sessions below are then reset to match it.
                this.m_objCurrentArea = objCurrentArea;
                objCurrentArea = null;

                //进行下一级初始化
                m_cboInpatientDate.Items.Clear();
                m_cboInpatientDate.SelectedIndex = -1;
                m_txtInpatientId.Text = string.Empty;

                // The bed list is unbound before the query, so a query that returns nothing leaves
                // the bed control empty.
                this.m_txtBedSelect.m_mthBindingSource(null);
                clsPatientSelectedBaseInfoDomain bll = new clsPatientSelectedBaseInfoDomain();
                System.Data.DataTable dtbBeds = null;
                // The query depends on display type. 仅可见科室 and 科室 look up beds by department id,
                // group mode by group id, and every other type by area id.
                if (m_txtAreaSelect.显示类型 != enmDeptAttributeType.医生所属专业组)
                {
                    if (m_txtAreaSelect.显示类型 == enmDeptAttributeType.仅可见科室 || m_txtAreaSelect.显示类型 == enmDeptAttributeType.科室)
                    {
                        dtbBeds = bll.m_objGetInBedInfoByDeptID(this.m_objCurrentArea.m_strDEPTID_CHR);
                    }
                    else
                    {
                        dtbBeds = bll.m_objGetInBedInfo(this.m_objCurrentArea.m_strDEPTID_CHR);
                    }
                }
                else
                {
                    dtbBeds = bll.m_objGetInBedInfoByGroupID(strGroupID);
                }
                // Bind only when at least one bed row came back.
                if (dtbBeds != null && dtbBeds.Rows.Count > 0)
                {
                    m_txtBedSelect.m_mthBindingSource(dtbBeds);
                }
                else
                {
                    if (m_txtAreaSelect.显示类型 != enmDeptAttributeType.医生所属专业组)
                    {
                        m_txtBedSelect.m_mthBindingSource(null);
                    }
                }
            }
        }
        void m_txtAreaSelect_FocusNextControl(object sender, EventArgs e)
        {
            // Focus moves to the bed control only when the user can actually use it; otherwise
            // focus stays where it is.
            if (this.m_txtBedSelect.Visible && this.m_txtBedSelect.Enabled) this.m_txtBedSelect.Focus();
        }
        /// <summary>
        /// 床位改变后触发事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void m_txtBedSelect_SelectedIndexChanged(object sender, clsItemDataEventArg e)
        {
            // Runs only for a real row selection; a Tag that is not a ListViewItem is ignored.
            if (this.m_txtBedSelect.Tag is ListViewItem)
            {
                ListViewItem item = this.m_txtBedSelect.Tag as ListViewItem;
                //触发切换病人之前
                clsEmrBed_VO objCurrentBed = this.m_txtBedSelect.m_objGetEmrBed();

                #region 科室改变
                //20120428解决精神科可以通过家庭病床进行床位查询
                if (this.m_objCurrentBed != null)
                {
                    if (m_txtAreaSelect.显示类型 == enmDeptAttributeType.医生所属专业组 || m_txtAreaSelect.显示类型 == enmDeptAttributeType.仅可见科室)
                    {
                        clsEmrDept_VO objTempArea = new clsEmrDept_VO();
                        objTempArea.m_strDEPTID_CHR = objCurrentBed.m_strAREAID_CHR;
                        objTempArea.m_strDEPTNAME_VCHR = string.Empty;
                        objTempArea.m_strSHORTNO_CHR = string.Empty;
                        objTempArea.m_strPYCODE_CHR = string.Empty;
                        // This attribute id is fixed for any area built from a bed here.
                        objTempArea.m_strATTRIBUTEID = "0000003";
                        if (this.m_objCurrentArea != null && this.m_objCurrentArea.m_strDEPTID_CHR != objTempArea.m_strDEPTID_CHR)
                        {
                            this.m_objCurrentArea = objTempArea;
                        }

                        clsAreaDataEventArg argBeginArea = new clsAreaDataEventArg(objTempArea);
                        if (evtAreaChanged != null) this.evtAreaChanged(this, argBeginArea);
                        // Vetoing the area also vetoes the bed. The current area may already have
                        // been replaced above.
                        if (argBeginArea.Cancel)
                        {
                            //阻止系统的Area选择项的改变
                            e.Cancel = true;
                            return;
                        }
                    }
                    // Returns early when the row text equals the current area's id, which skips
                    // the bed event and keeps the old bed.
                    if (item.Text == this.m_objCurrentArea.m_strDEPTID_CHR)
                        return; //此床位与上一次的相同 无需后续操作
                }
                #endregion

                //触发切换前事件
                clsBedDataEventArg argBeginBed = new clsBedDataEventArg(objCurrentBed);

                //通知事件照旧
                if (evtBedChanged != null) this.evtBedChanged(this, argBeginBed);

                // A cancelled bed change returns before the current bed, the inpatient number or
                // the session list is touched.
                if (argBeginBed.Cancel)
                {
                    //阻止系统的床位选择项的改变
                    e.Cancel = true;
                    return;
                }

                //进行下一级初始化
                this.m_cboInpatientDate.Items.Clear();
                // The inpatient number is cleared before filling, so a bed without a patient or
                // sessions ends up blank.
                m_txtInpatientId.Text = string.Empty;

                //进行Bed对象初始化
                this.m_objCurrentBed = objCurrentBed;
                // From here on the selected bed is current even if loading its patient fails
                // below.
                objCurrentBed = null;

                // A patient that came with no sessions is loaded again by register id, which
                // replaces the patient when found. If nothing is found, the session-less patient
                // stays, and the combo remains empty.
                if (this.m_objCurrentBed.m_objInbedPatient != null && this.m_objCurrentBed.m_objInbedPatient.m_arlSessionInfo.Count == 0)
                {
                    clsPatientSelectedBaseInfoDomain bll = new clsPatientSelectedBaseInfoDomain();
                    clsEmrInBedPatient_VO objRetPt = bll.m_objGetEMRPatientByRegisterID(this.m_objCurrentBed.m_objInbedPatient.m_strREGISTERID_CHR);
                    if (objRetPt != null)
                        this.m_objCurrentBed.m_objInbedPatient = objRetPt;
                    objRetPt = null;
                }
                // Shows the patient number and lists every session. Setting SelectedIndex
                // reselects the session last chosen for this patient and fires the session
                // handler, unless m_mthSetPatient has turned that off.
                if (this.m_objCurrentBed.m_objInbedPatient != null && this.m_objCurrentBed.m_objInbedPatient.m_arlSessionInfo.Count > 0)
                {
                    m_txtInpatientId.Text = this.m_objCurrentBed.m_objInbedPatient.m_strHISInPatientID;
                    m_cboInpatientDate.Items.AddRange(this.m_objCurrentBed.m_objInbedPatient.m_arlSessionInfo.ToArray());
                    //提取病人时禁止触发session触发
                    if (m_blnCanSetSession)
                        this.m_cboInpatientDate.SelectedIndex = this.m_objCurrentBed.m_objInbedPatient.m_intSelectedSessionIndex;

                }

            }
        }

        void m_txtBedSelect_FocusNextControl(object sender, EventArgs e)
        {
            // Sends Tab to move focus out of the bed control, unlike the area control, which
            // focuses the bed control directly.
            SendKeys.Send("{Tab}");
        }

        /// <summary>
        /// Guards the session handler against itself: when a cancelled change resets the combo, the
        /// reset would otherwise run the handler again.
        /// </summary>
        private bool m_blnCanDoInpatientDatChange = true;
        /// <summary>
        /// 对应的session改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void m_cboInpatientDate_SelectedIndexChanged(object sender, EventArgs e)
        {

            // Skips the reselect done during a cancel revert.
            if (!m_blnCanDoInpatientDatChange) return;
            if (this.m_cboInpatientDate.SelectedItem is clsEmrPatientSessionInfo_VO)
            {
                clsEmrPatientSessionInfo_VO objCurrentSessionInfo = (clsEmrPatientSessionInfo_VO)this.m_cboInpatientDate.SelectedItem;
                // Re-picking the session already current does nothing, so no events fire twice for
                // the same session.
                if (objCurrentSessionInfo.Equals(m_objCurrentSessionInfo))
                    return;
                clsEmrPatientSessionInfo_VO objOldSessionInfo = m_objCurrentSessionInfo;
                // The new session is stored before the event is raised, so handlers see it through
                // CurrentSessionInfo.
                m_objCurrentSessionInfo = objCurrentSessionInfo;
                clsSessionEventArg argBeginSession = new clsSessionEventArg(objCurrentSessionInfo, this.m_cboInpatientDate.SelectedIndex);
                if (evtSessionSelected != null) evtSessionSelected(this, argBeginSession);
                if (argBeginSession.Cancel)
                {
                    // Restore the old session and put the combo back with the guard set, so the
                    // restore raises no events; a null old session simply clears the combo
                    // selection.
                    m_objCurrentSessionInfo = objOldSessionInfo;
                    m_blnCanDoInpatientDatChange = false;
                    m_cboInpatientDate.SelectedItem = m_objCurrentSessionInfo;
                    m_blnCanDoInpatientDatChange = true;
                    return;
                }
                else
                {
                    //这一步触发的意义，为了方便病程的不同SESSION之间重新加载
                    if (evtSelectedSessionChanged != null) evtSelectedSessionChanged(this, new clsSelectedSessionChangeEventArg(objOldSessionInfo, objCurrentSessionInfo));

                    // Remembers the chosen index on the patient, so selecting this bed again
                    // reselects the same session. A bed must be current at this point.
                    this.m_objCurrentBed.m_objInbedPatient.m_intSelectedSessionIndex = this.m_cboInpatientDate.SelectedIndex;
                    // When the session belongs to a different area than the current one, the
                    // session's area becomes current. The area control's text is then set to the
                    // group, department or area name, depending on display type.
                    if (this.m_objCurrentArea != null && this.m_objCurrentArea.m_strDEPTID_CHR != this.m_objCurrentSessionInfo.m_strAreaId)
                    {
                        clsEmrDept_VO objTempArea = new clsEmrDept_VO();
                        objTempArea.m_strDEPTID_CHR = this.m_objCurrentSessionInfo.m_strAreaId;
                        objTempArea.m_strDEPTNAME_VCHR = this.m_objCurrentSessionInfo.m_strAreaName;
                        this.m_objCurrentArea = objTempArea;
                        //检索区域的名称与病人当前所在区域保持一致
                        if (this.m_txtAreaSelect.显示类型 == enmDeptAttributeType.医生所属专业组)
                        {
                            //动态组名存储了ID，所以显示分组名字
                            this.m_txtAreaSelect.Text = this.m_objCurrentSessionInfo.m_strGroupName;
                        }
                        else if (this.m_txtAreaSelect.显示类型 == enmDeptAttributeType.仅可见科室)
                        {
                            this.m_txtAreaSelect.Text = this.m_objCurrentSessionInfo.m_strDeptName;
                        }
                        else
                        {
                            this.m_txtAreaSelect.Text = this.m_objCurrentSessionInfo.m_strAreaName;
                        }
                    }
                }
            }
            // After a session was handled, or when the selected item is not a session, focus moves
            // to the next control after this strip. Cancelled changes and repeat picks return
            // before reaching this.
            if (this.Parent != null)
            {
                this.Parent.SelectNextControl(this, true, true, true, false);
            }
        }

        /// <summary>
        /// 住院号改变后触发事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void m_txtInpatientId_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter with a non-blank number runs a search in the bed list for that number, but
            // only if the bed control is enabled. A warning shows when no bed matches, and focus
            // goes to the session combo in every case.
            if (e.KeyData == Keys.Return)
            {
                if (m_txtInpatientId.Text.Trim() != string.Empty && this.m_txtBedSelect.Enabled)
                {
                    bool blnFind = this.m_txtBedSelect.m_blnFindEmrBedByInpatientId(m_txtInpatientId.Text.Trim());
                    if (!blnFind) MessageBox.Show(this, "当前病区没有此住院号的在院病人!");
                }
                m_cboInpatientDate.Focus();
            }
        }

        void m_cboInpatientDate_KeyDown(object sender, KeyEventArgs e)
        {
            // Any key pressed in the session combo moves focus to the control before this strip in
            // the parent's tab order.
            if (this.Parent != null)
            {
                System.Windows.Forms.Control objControl = this.Parent.GetNextControl(this, false);
                if (objControl != null)
                {
                    objControl.Focus();
                }
            }
        }
        /// <summary>
        /// 刷新当前床位或者病人
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_cmdRefresh_Click(object sender, EventArgs e)
        {
            // A new event argument is built on each click, so its area is worked out again from
            // the bed's current patient sessions.
            if (evtRefreshResult != null && this.m_objCurrentBed != null)
            {
                evtRefreshResult(this, new clsBedDataEventArg(this.m_objCurrentBed));
            }
        }
        #endregion

        #region method

        /// <summary>
        /// 病区、床位、住院日期协同功能初始化
        /// </summary>
        public void m_mthInit()
        {
            // Does nothing while the control is sited in a designer, so no database calls run at
            // design time.
            if (this.DesignMode != true && this.Site == null)
            {
                // Loads the area list allowed for the logged-in employee. The employee's default
                // area takes precedence over the show-area option, which picks the first item;
                // with neither option set, no area is selected.
                this.m_txtAreaSelect.m_mthInitDeptData(clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR);
                //病区医生的病区选择默认为自己所属病区
                if (m_blnIsShowDefaultArea)
                    m_txtAreaSelect.m_mthSelectItem(clsGlobalValueTool.m_ObjGlobalEmployee.m_strDefaultIPDID);
                else if (m_blnIsShowArea)
                    m_txtAreaSelect.m_mthSelectItem(0);
            }
        }

        //用户指定科室
        public void m_mthInit(clsEmrDept_VO p_objSpecifyDept)
        {
            // Overload for a caller-chosen department. Outside group mode it uses the employee's
            // default area when no department is given or the default option is on, and the given
            // department otherwise. Group mode always selects the first item.
            if (this.DesignMode != true && this.Site == null)
            {
                this.m_txtAreaSelect.m_mthInitDeptData(clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR);
                if (m_txtAreaSelect.显示类型 != enmDeptAttributeType.医生所属专业组)
                {
                    if (p_objSpecifyDept == null || m_blnIsShowDefaultArea)
                    {
                        m_txtAreaSelect.m_mthSelectItem(clsGlobalValueTool.m_ObjGlobalEmployee.m_strDefaultIPDID);
                    }
                    else
                        m_txtAreaSelect.m_mthSelectItem(p_objSpecifyDept.m_strDEPTID_CHR);
                }
                else
                {
                    //病区组是根据医生ID进行查询的，不需要进行传递
                    m_txtAreaSelect.m_mthSelectItem(0);
                }
            }
        }

        /// <summary>
        /// 由使用程序指定显示类型
        /// </summary>
        /// <param name="p_objSpecifyDept"></param>
        /// <param name="p_enmGetDeptType"></param>
        public void m_mthInit(clsEmrDept_VO p_objSpecifyDept, enmDeptAttributeType p_enmGetDeptType)
        {
            // The display type is set before loading, so the area list and the bed queries follow
            // it.
            this.m_txtAreaSelect.显示类型 = p_enmGetDeptType;
            m_mthInit(p_objSpecifyDept);
            // Only 仅可见科室, 值班医生所见病区 and 仅可见病区 change the label; other types leave it as it is.
            if (m_txtAreaSelect.显示类型 == enmDeptAttributeType.仅可见科室)
            {
                this.lblArea.Text = "科室:";
            }
            else if (m_txtAreaSelect.显示类型 == enmDeptAttributeType.值班医生所见病区 || m_txtAreaSelect.显示类型 == enmDeptAttributeType.仅可见病区)
            {
                this.lblArea.Text = "护理单元:";//区分可见科室
            }
        }

        /// <summary>
        /// 设置病人以及住院日期
        /// </summary>
        /// <param name="p_strAreaId"></param>
        /// <param name="p_strPatientID"></param>
        /// <param name="p_strRegisterId"></param>
        public void m_mthSetPatient(string p_strAreaId, string p_strPatientID, string p_strRegisterId)
        {
            // Nothing happens without an area id, not even a lookup by register id.
            if (string.IsNullOrEmpty(p_strAreaId)) return;
            // DoEvents lets pending UI messages, such as those from the area selection just made,
            // be processed before beds are searched.
            m_txtAreaSelect.m_mthSelectItem(p_strAreaId);

            //这个应该是由于床位信息可能是二级检索出来的，所以此处应该直接禁止住院日期改变触发，通过病人ID和住院号进行捡病人操作
            //注1.检出病人以后，应该显示当前的住院日期信息，而不是显示最近一次的住院日期。
            Application.DoEvents();

            // Stops the bed handler from choosing a session itself, because the right session is
            // chosen below by register id.
            m_blnCanSetSession = false;
            //这个地方会触发住院日期的改变，所以最后再进行住院日期的检索
            if (!string.IsNullOrEmpty(p_strPatientID))
                m_txtBedSelect.m_blnFindEmrBedByInpatientId(p_strPatientID);

            // When no bed was found by patient id, the bed code is looked up by register id and
            // written straight into the bed control's text.
            if (string.IsNullOrWhiteSpace(m_txtBedSelect.Text) && !string.IsNullOrEmpty(p_strRegisterId))
            {
                clsPatientSelectedBaseInfoDomain objbll = new clsPatientSelectedBaseInfoDomain();
                string strBedCode = objbll.m_objGetBedCodeByRegisterId(p_strRegisterId);

                m_txtBedSelect.Text = strBedCode;
            }
            Application.DoEvents();

            //绑定此病人的所有住院日期数据到病程对象中，显示的住院日期的序号为最近的一次住院
            if (this.m_cboInpatientDate.Items.Count > 0)
            {
                // With several sessions, the one whose register id matches is selected; if none
                // matches, the combo keeps no selection. With exactly one session, that one is
                // selected.
                if (this.m_cboInpatientDate.Items.Count > 1)
                {
                    foreach (clsEmrPatientSessionInfo_VO info in this.m_cboInpatientDate.Items)
                    {
                        if (info.m_strRegisterId == p_strRegisterId)
                        {
                            this.m_cboInpatientDate.SelectedItem = info;
                            break;
                        }
                    }
                }
                else this.m_cboInpatientDate.SelectedIndex = 0;
            }
            else
            {
                // The combo is still empty here. The patient is loaded by register id and placed
                // on the current bed, or on a new empty bed when none exists. The bed event then
                // fires without checking Cancel, and the stored session is selected directly,
                // which does fire the session handler.
                if (!string.IsNullOrEmpty(p_strRegisterId) && !string.IsNullOrEmpty(p_strPatientID))
                {
                    //可能现在Session有多条，de要区分floatPatientID 20121226
                    //如果没有床位的可能可能根本就没有把床位控件赋值给外层
                    clsPatientSelectedBaseInfoDomain objbll = new clsPatientSelectedBaseInfoDomain();
                    clsEmrInBedPatient_VO objRetPt = objbll.m_objGetEMRPatientByRegisterID(p_strRegisterId);
                    if (objRetPt != null)
                    {
                        if (m_objCurrentBed == null)
                        {
                            m_objCurrentBed = new clsEmrBed_VO();
                        }
                        m_objCurrentBed.m_objInbedPatient = objRetPt;
                        m_objCurrentBed.m_strAREAID_CHR = objRetPt.m_strAREAID_CHR;
                        m_objCurrentBed.m_strBEDID_CHR = objRetPt.m_strBEDID_CHR;
                        m_objCurrentBed.m_strCODE_CHR = objRetPt.m_strCODE_CHR;
                    }
                    objRetPt = null;

                    //取历史session，因可以手动选择病人而目前上面已经获取到病人了
                    clsBedDataEventArg argBeginBed = new clsBedDataEventArg(this.m_objCurrentBed);
                    if (evtBedChanged != null) this.evtBedChanged(this, argBeginBed);

                    if (this.m_objCurrentBed != null && this.m_objCurrentBed.m_objInbedPatient != null && this.m_objCurrentBed.m_objInbedPatient.m_arlSessionInfo.Count > 0)
                    {
                        m_txtInpatientId.Text = this.m_objCurrentBed.m_objInbedPatient.m_strHISInPatientID;
                        m_cboInpatientDate.Items.AddRange(this.m_objCurrentBed.m_objInbedPatient.m_arlSessionInfo.ToArray());
                        this.m_cboInpatientDate.SelectedIndex = this.m_objCurrentBed.m_objInbedPatient.m_intSelectedSessionIndex;
                    }
                }
            }

            // If the area field is still blank after all of this, it is filled from the selected
            // session. It shows the department name in department-only mode and the area name in
            // every other mode.
            if (string.IsNullOrEmpty(this.m_txtAreaSelect.Text) && this.m_cboInpatientDate.SelectedItem is clsEmrPatientSessionInfo_VO)
            {
                clsEmrPatientSessionInfo_VO objCurrentSessionInfo = this.m_cboInpatientDate.SelectedItem as clsEmrPatientSessionInfo_VO;
                if (this.AreaSelectControl.显示类型 == enmDeptAttributeType.仅可见科室)
                {
                    this.m_txtAreaSelect.Text = objCurrentSessionInfo.m_strDeptName;
                }
                else
                {
                    this.m_txtAreaSelect.Text = objCurrentSessionInfo.m_strAreaName;
                }
            }

            // Allows automatic session selection again for later user bed picks.
            m_blnCanSetSession = true;
        }

        /// <summary>
        /// 设置工具组件是否能够被编辑
        /// </summary>
        /// <param name="p_blnEnableAreaSelect"></param>
        /// <param name="p_blnEnableBedSelected"></param>
        /// <param name="p_blnEnableDateSelect"></param>
        public void m_mthSetSubItemEnable(bool p_blnEnableAreaSelect, bool p_blnEnableBedSelected, bool p_blnEnableDateSelect, bool p_blnEnableReflesh)
        {
            // The refresh flag sets Visible rather than Enabled, so passing false hides the
            // button.
            this.m_txtAreaSelect.Enabled = p_blnEnableAreaSelect;
            this.m_txtBedSelect.Enabled = p_blnEnableBedSelected;
            this.m_cboInpatientDate.Enabled = p_blnEnableDateSelect;
            this.m_cmdRefresh.Visible = p_blnEnableReflesh;
        }

        /// <summary>
        /// 设置控件是否可见
        /// </summary>
        /// <param name="p_blnVisibleAreaSelect"></param>
        /// <param name="p_blnVisibleBedSelected"></param>
        /// <param name="p_blnVisibleInPatientId"></param>
        /// <param name="p_blnVisibleDateSelect"></param>
        public void m_mthSetSubItemVisible(bool p_blnVisibleAreaSelect, bool p_blnVisibleBedSelected, bool p_blnVisibleInPatientId, bool p_blnVisibleDateSelect,bool p_blnVisibleReflesh)
        {
            // Each label is shown or hidden together with the field it names.
            this.m_txtAreaSelect.Visible = p_blnVisibleAreaSelect;
            this.lblArea.Visible = p_blnVisibleAreaSelect;

            this.m_txtBedSelect.Visible = p_blnVisibleBedSelected;
            this.lblBed.Visible = p_blnVisibleBedSelected;

            this.m_txtInpatientId.Visible = p_blnVisibleInPatientId;
            this.lblInpatientId.Visible = p_blnVisibleInPatientId;

            this.m_cboInpatientDate.Visible = p_blnVisibleDateSelect;
            this.lblInpatientDate.Visible = p_blnVisibleDateSelect;

            this.m_cmdRefresh.Visible = p_blnVisibleReflesh;
        }


      


        /// <summary>
        /// 获取此病人最近的一次Session
        /// </summary>
        /// <returns></returns>
        public clsEmrPatientSessionInfo_VO m_objGetLastPatientSession()
        {
            // Returns the first combo item, in the order the patient's session list supplied it;
            // it returns null when the combo is empty.
            int intCount = m_cboInpatientDate.Items.Count;
            if (intCount <= 0)
            {
                return null;
            }
            return m_cboInpatientDate.Items[0] as clsEmrPatientSessionInfo_VO;
        }

        /// <summary>
        /// 获取已选择数组
        /// </summary>
        /// <returns></returns>
        public clsEmrPatientSessionInfo_VO[] m_objGetPatientSessions()
        {
            // Returns null, not an empty array, when there are no sessions. An item that is not a
            // session VO becomes a null entry.
            if (this.m_cboInpatientDate.Items.Count <= 0)
            {
                return null;
            }
            clsEmrPatientSessionInfo_VO[] objSessions = new clsEmrPatientSessionInfo_VO[this.m_cboInpatientDate.Items.Count];
            for (int i = 0; i < this.m_cboInpatientDate.Items.Count; i++)
            {
                objSessions[i] = m_cboInpatientDate.Items[i] as clsEmrPatientSessionInfo_VO;
            }
            return objSessions;
        }
        #endregion

        #region 变量定义声明
        private System.ComponentModel.IContainer components = null;
        private bool m_blnIsShowArea = false;
        private bool m_blnIsShowDefaultArea = false;

        /// <summary>
        /// The three current-selection fields the handlers share. Area and bed are replaced by
        /// whole new objects rather than modified, except where the session index and patient are
        /// written back onto the current bed.
        /// </summary>
        private clsEmrDept_VO m_objCurrentArea = null;
        private clsEmrBed_VO m_objCurrentBed = null;
        private clsEmrPatientSessionInfo_VO m_objCurrentSessionInfo = null;
        #endregion

        #region Component Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases the container's components when disposing, then lets the base strip dispose
            // its items.
            if (disposing && (components != null))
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
            this.lblArea = new System.Windows.Forms.ToolStripLabel();
            this.m_txtAreaSelect = new jalmeDor.Emr.Control.ctlTSDeptSelected();
            this.lblBed = new System.Windows.Forms.ToolStripLabel();
            this.m_txtBedSelect = new jalmeDor.Emr.Control.ctlTSBedSelected();
            this.lblInpatientId = new System.Windows.Forms.ToolStripLabel();
            this.m_txtInpatientId = new System.Windows.Forms.ToolStripTextBox();
            this.lblInpatientDate = new System.Windows.Forms.ToolStripLabel();
            this.m_cboInpatientDate = new System.Windows.Forms.ToolStripComboBox();
            this.m_cmdRefresh = new System.Windows.Forms.ToolStripButton();
            this.SuspendLayout();
            // 
            // lblArea
            // 
            this.lblArea.Name = "lblArea";
            this.lblArea.Size = new System.Drawing.Size(42, 29);
            this.lblArea.Text = "病区:";
            // 
            // m_txtAreaSelect
            // 
            this.m_txtAreaSelect.BackColor = System.Drawing.Color.White;
            this.m_txtAreaSelect.DisplayMember = "";
            this.m_txtAreaSelect.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_txtAreaSelect.m_objTag = null;
            this.m_txtAreaSelect.Name = "m_txtAreaSelect";
            this.m_txtAreaSelect.ReadOnly = true;
            this.m_txtAreaSelect.Size = new System.Drawing.Size(141, 32);
            this.m_txtAreaSelect.显示类型 = jalmeDor.Base.Global.Info.enmDeptAttributeType.全部;
            // 
            // lblBed
            // 
            this.lblBed.Name = "lblBed";
            this.lblBed.Size = new System.Drawing.Size(42, 29);
            this.lblBed.Text = "床位:";
            // 
            // m_txtBedSelect
            // 
            this.m_txtBedSelect.BackColor = System.Drawing.Color.White;
            this.m_txtBedSelect.DisplayMember = "";
            this.m_txtBedSelect.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_txtBedSelect.m_objTag = null;
            this.m_txtBedSelect.Name = "m_txtBedSelect";
            this.m_txtBedSelect.ReadOnly = true;
            this.m_txtBedSelect.Size = new System.Drawing.Size(81, 32);
            // 
            // lblInpatientId
            // 
            this.lblInpatientId.Name = "lblInpatientId";
            this.lblInpatientId.Size = new System.Drawing.Size(56, 29);
            this.lblInpatientId.Text = "住院号:";
            // 
            // m_txtInpatientId
            // 
            this.m_txtInpatientId.BackColor = System.Drawing.Color.White;
            this.m_txtInpatientId.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_txtInpatientId.Name = "m_txtInpatientId";
            this.m_txtInpatientId.Size = new System.Drawing.Size(100, 32);
            // 
            // lblInpatientDate
            // 
            this.lblInpatientDate.Name = "lblInpatientDate";
            this.lblInpatientDate.Size = new System.Drawing.Size(70, 29);
            this.lblInpatientDate.Text = "入院日期:";
            // 
            // m_cboInpatientDate
            // 
            this.m_cboInpatientDate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cboInpatientDate.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_cboInpatientDate.Name = "m_cboInpatientDate";
            this.m_cboInpatientDate.Size = new System.Drawing.Size(155, 22);
            // 
            // m_cmdRefresh
            // 
            this.m_cmdRefresh.Image = global::jalmeDor.Emr.Control.Properties.Resources.刷新;
            this.m_cmdRefresh.Name = "m_cmdRefresh";
            this.m_cmdRefresh.Size = new System.Drawing.Size(55, 20);
            this.m_cmdRefresh.Text = "刷新";
            this.m_cmdRefresh.Click += new System.EventHandler(this.m_cmdRefresh_Click);
            this.m_cmdRefresh.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_cmdRefresh_MouseDown);
            this.m_cmdRefresh.MouseLeave += new System.EventHandler(this.m_cmdRefresh_MouseLeave);
            this.m_cmdRefresh.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_cmdRefresh_MouseMove);
            this.m_cmdRefresh.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_cmdRefresh_MouseUp);
            this.m_cmdRefresh.Paint += new System.Windows.Forms.PaintEventHandler(this.m_cmdRefresh_Paint);
            // 
            // ctlAreaPatientSelected
            // 
            this.Font = new System.Drawing.Font("宋体", 10.5F);
            this.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblArea,
            this.m_txtAreaSelect,
            this.lblBed,
            this.m_txtBedSelect,
            this.lblInpatientId,
            this.m_txtInpatientId,
            this.lblInpatientDate,
            this.m_cboInpatientDate,
            this.m_cmdRefresh});

            this.Size = new System.Drawing.Size(735, 32);
            this.ResumeLayout(false);
            this.PerformLayout();

        }






        #endregion
        /// <summary>
        /// Hover and press state for the refresh button, used only by its custom Paint handler.
        /// </summary>
        bool MouseIn = false;
        bool MouseDown = false;
        private void m_cmdRefresh_MouseMove(object sender, MouseEventArgs e)
        {
            MouseIn = true;
        }

        private void m_cmdRefresh_MouseLeave(object sender, EventArgs e)
        {
            MouseIn = false;
        }

        private void m_cmdRefresh_MouseDown(object sender, MouseEventArgs e)
        {
            MouseDown = true;
        }

        private void m_cmdRefresh_MouseUp(object sender, MouseEventArgs e)
        {
            MouseDown = false;
        }

        /// <summary>
        /// Paints the refresh button by hand. At rest it is filled light grey; hovering fills a
        /// darker grey, pressing fills the darkest one on top, so pressed wins over hover. The icon
        /// and the text are drawn at fixed offsets afterwards.
        /// </summary>
        private void m_cmdRefresh_Paint(object sender, PaintEventArgs e)
        {
            ToolStripButton t = sender as ToolStripButton;
            if (!MouseDown && !MouseIn)
            {
                e.Graphics.FillRectangle(new SolidBrush(Color.FromArgb(242, 242, 242)), e.ClipRectangle);
            }
            else
            {
                if(MouseIn)
                    e.Graphics.FillRectangle(new SolidBrush(Color.FromArgb(224, 224, 224)), e.ClipRectangle);
                if(MouseDown)
                    e.Graphics.FillRectangle(new SolidBrush(Color.FromArgb(202, 202, 202)), e.ClipRectangle);
            }
            // The icon is drawn at 16 by 16 at a fixed position, and the text starts at x 17 just
            // to its right.
            e.Graphics.DrawImage(Properties.Resources.刷新, 1, 11, 16, 16);
            e.Graphics.DrawString("刷新", new Font("宋体", 11), Brushes.Black, 17, 12);
        }
    }
}
