/*
 * Shows a small dialog for editing the hour, minute and second of a cycle's start record and, if
 * there is one, its end record, or for deleting the cycle. On OK or Delete it writes the change
 * through the nested domain class and then tells the owning frmAnaesthesiaRecord form to update.
 * The constructor that ran decides the mode: the one taking objFirst, objSecond and a
 * clsParamSetting sets m_blnIsNew and checks against that setting's open date, while the one
 * taking patient info and two comparison times checks against neighbouring cycle bounds. In both
 * modes only the time of day changes; each new time goes on the date the record already carries.
 * The record objects passed in are changed in place before they are sent to the service.
 */
#region System


using System;

using System.Drawing;
using System.Windows.Forms;
#endregion
#region jalmeDor

using jalmeDor;
using jalmeDor.Ana.Base.CommonInfo;
using jalmeDor.Ana.ValueObject;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Global.Data;
using jalmeDor.Pub.Utility;
#endregion
namespace jalmeDor.Ana.Opr.Doctor.Gui
{
    public class frmChangeRecycleTime : System.Windows.Forms.Form
    {
        #region 定义变量

        /// <summary>
        /// Start record in the m_blnIsNew mode; its date is the day the edited start time is placed
        /// on.
        /// </summary>
        private jalmeDor.Ana.ValueObject.clsRecycleOutBodyInfo m_objFirst=null;
        /// <summary>
        /// End record in the m_blnIsNew mode; null means the cycle has no end yet, so the end
        /// fields are hidden and skipped.
        /// </summary>
        private jalmeDor.Ana.ValueObject.clsRecycleOutBodyInfo m_objSecond = null;
        /// <summary>
        /// Supplies the inpatient ID, admission date and open date used when saving or deleting in
        /// the m_blnIsNew mode, and the open date that the start time may not precede.
        /// </summary>
        private jalmeDor.Ana.ValueObject.clsParamSetting m_objCollect = null;

        private System.Windows.Forms.Label lblStMinute;
        private System.Windows.Forms.Label lblStSecond;
        private System.Windows.Forms.Label lblStHouse;
        private System.Windows.Forms.Label lblRecStartTime;
        internal System.Windows.Forms.TextBox m_txtStRecycleTimeMinit;
        internal System.Windows.Forms.TextBox m_txtStRecycleTimeSecond;
        internal System.Windows.Forms.TextBox m_txtStRecycleTimeHour;
        internal PinkieControls.ButtonXP m_cmdCancel;
        internal PinkieControls.ButtonXP m_cmdOK;
        private System.Windows.Forms.Label lblRecEndTime;
        private System.Windows.Forms.Label lblEnMinute;
        private System.Windows.Forms.Label lblEnSecond;
        private System.Windows.Forms.Label lblEnHouse;
        internal System.Windows.Forms.TextBox m_txtEnRecycleTimeMinit;
        internal System.Windows.Forms.TextBox m_txtEnRecycleTimeSecond;
        internal System.Windows.Forms.TextBox m_txtEnRecycleTimeHour;
        internal PinkieControls.ButtonXP m_cmdDelete;
        #region 组件设计器生成的代码
        private System.ComponentModel.Container components = null;
        #endregion


        /// <summary>
        /// Every save and delete goes through this object; each constructor creates it.
        /// </summary>
        private clsChangeRecycleTimeDomain m_objDomain;
        /// <summary>
        /// Cast to frmAnaesthesiaRecord on save and delete, so the owner must be of that type; the
        /// parameterless constructor leaves it null.
        /// </summary>
        private System.Windows.Forms.Form m_frmParent;
        #endregion


        /// <summary>
        /// The start record must not be null, because m_mthInitRecycleTime reads its time with no
        /// null check.
        /// </summary>
        public frmChangeRecycleTime(clsRecycleOutBodyInfo objFirst, clsRecycleOutBodyInfo objSecond, clsParamSetting objCollect, System.Windows.Forms.Form frmParent)
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();
            // The domain must exist before any button can be pressed, because OK and Delete both
            // call it.
            m_objDomain = new clsChangeRecycleTimeDomain(this);
            // Set only here, so OK and Delete take the clsParamSetting-based branches for dialogs
            // built with this constructor.
            m_blnIsNew = true;

            m_objFirst = objFirst;
            m_objSecond = objSecond;
            m_objCollect = objCollect;
            m_frmParent = frmParent;
            m_mthInitRecycleTime(m_objFirst, m_objSecond);
        }

        /// <summary>
        /// False for the other two constructors, which sends OK and Delete to the patient-based
        /// branches.
        /// </summary>
        bool m_blnIsNew = false;
        /// <summary>
        /// Rewrites one record's time of day, saves it as status "0" through the domain, then
        /// updates the parent form. A null record returns silently, as does any hour of 24 or more
        /// or any minute or second of 60 or more, with no message. Example: hour 7, minute 5,
        /// second 0 on a record whose date is D gives the text "D 7:5:0", which is parsed back to a
        /// DateTime.
        /// </summary>
        public void m_mthSaveRecycleInfo(clsRecycleOutBodyInfo objInfo, int intHour, int intMinute, int intSecond)
        {
            if (objInfo == null)
                return;
            if (intHour >= 24 || intMinute >= 60 || intSecond >= 60)
            {
                return;
            }
            DateTime dtmTime = DateTime.Parse(objInfo.m_DtmOperateTime.ToString("yyyy-MM-dd ") + " " + intHour.ToString() + ":" +
                intMinute.ToString() + ":" + intSecond.ToString());
            // The record is changed before it is saved, so the caller's object shows the new time
            // even if the later service call fails.
            objInfo.m_DtmOperateTime = dtmTime;
            m_objDomain.m_mthModifyTimeDomain(objInfo, m_objCollect );
            ((frmAnaesthesiaRecord)m_frmParent).m_mthModifyRecycleOutBody(objInfo, dtmTime);
        }

     

        
        /// <summary>
        /// Leaves all records, bounds and the parent unset, so pressing OK or Delete on a dialog
        /// built this way has nothing to work with.
        /// </summary>
        public frmChangeRecycleTime()
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();
            m_objDomain = new clsChangeRecycleTimeDomain(this);
        }
        #region 自定义变量
        /// <summary>
        /// Lower bound for the new start time; the error message calls it the end of the previous
        /// cycle.
        /// </summary>
        private DateTime m_dtmStartCompareTime;//开始循环比较的时间
        /// <summary>
        /// Upper bound for the new end time; the error message calls it the start of the next
        /// cycle.
        /// </summary>
        private DateTime m_dtmEndCompareTime;//结束循环比较的时间
        private clsRecycleOutBodyInfo m_StartRecycleInfo;//起始循环体外的类
        private clsRecycleOutBodyInfo m_EndRecycleInfo;//结束循环体外的类
        private clsGlobalPatientBaseInfo_VO m_objPatient;//病人基本信息
        private DateTime m_dtmOpenDate;
        /// <summary>
        /// Leaves m_blnIsNew false. Null start or end records leave the fields null, but a null
        /// start still fails in m_mthInitRecycleTime, which reads its time directly.
        /// </summary>
        public frmChangeRecycleTime(System.Windows.Forms.Form frmPartent, clsGlobalPatientBaseInfo_VO p_objPatient, clsRecycleOutBodyInfo p_StartRecycleInfo, clsRecycleOutBodyInfo p_EndRecycleInfo, DateTime p_dtmCompareStartRecycleTime, DateTime p_dtmCompareEndRecycleTime, DateTime p_dtmOpenDate, enmRecordType p_enmRecordType)
        {
            InitializeComponent();
            m_objDomain = new clsChangeRecycleTimeDomain(this);
            m_frmParent = frmPartent;
            m_objPatient = p_objPatient;
            m_dtmStartCompareTime = p_dtmCompareStartRecycleTime;
            m_dtmEndCompareTime = p_dtmCompareEndRecycleTime;
            if (p_StartRecycleInfo != null)
                m_StartRecycleInfo = p_StartRecycleInfo;
            if (p_EndRecycleInfo != null)
                m_EndRecycleInfo = p_EndRecycleInfo;
            m_dtmOpenDate = p_dtmOpenDate;
            m_mthInitRecycleTime(p_StartRecycleInfo, p_EndRecycleInfo);

        }
        #endregion
        //清理所有正在使用的资源。
        protected override void Dispose(bool disposing)
        {
            // Only managed disposal releases the designer container; base.Dispose runs in both
            // cases.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码
        /// <summary> 
        /// 设计器支持所需的方法 - 不要使用代码编辑器 
        /// 修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.lblStMinute = new System.Windows.Forms.Label();
            this.lblStSecond = new System.Windows.Forms.Label();
            this.lblStHouse = new System.Windows.Forms.Label();
            this.lblRecStartTime = new System.Windows.Forms.Label();
            this.m_txtStRecycleTimeMinit = new System.Windows.Forms.TextBox();
            this.m_txtStRecycleTimeSecond = new System.Windows.Forms.TextBox();
            this.m_txtStRecycleTimeHour = new System.Windows.Forms.TextBox();
            this.m_cmdCancel = new PinkieControls.ButtonXP();
            this.m_cmdOK = new PinkieControls.ButtonXP();
            this.lblRecEndTime = new System.Windows.Forms.Label();
            this.lblEnMinute = new System.Windows.Forms.Label();
            this.lblEnSecond = new System.Windows.Forms.Label();
            this.lblEnHouse = new System.Windows.Forms.Label();
            this.m_txtEnRecycleTimeMinit = new System.Windows.Forms.TextBox();
            this.m_txtEnRecycleTimeSecond = new System.Windows.Forms.TextBox();
            this.m_txtEnRecycleTimeHour = new System.Windows.Forms.TextBox();
            this.m_cmdDelete = new PinkieControls.ButtonXP();
            this.SuspendLayout();
            // 
            // lblStMinute
            // 
            this.lblStMinute.AutoSize = true;
            this.lblStMinute.BackColor = System.Drawing.SystemColors.Control;
            this.lblStMinute.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblStMinute.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lblStMinute.Location = new System.Drawing.Point(195, 21);
            this.lblStMinute.Name = "lblStMinute";
            this.lblStMinute.Size = new System.Drawing.Size(21, 14);
            this.lblStMinute.TabIndex = 29261;
            this.lblStMinute.Text = "分";
            // 
            // lblStSecond
            // 
            this.lblStSecond.AutoSize = true;
            this.lblStSecond.BackColor = System.Drawing.SystemColors.Control;
            this.lblStSecond.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblStSecond.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lblStSecond.Location = new System.Drawing.Point(249, 21);
            this.lblStSecond.Name = "lblStSecond";
            this.lblStSecond.Size = new System.Drawing.Size(21, 14);
            this.lblStSecond.TabIndex = 29260;
            this.lblStSecond.Text = "秒";
            // 
            // lblStHouse
            // 
            this.lblStHouse.AutoSize = true;
            this.lblStHouse.BackColor = System.Drawing.SystemColors.Control;
            this.lblStHouse.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblStHouse.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lblStHouse.Location = new System.Drawing.Point(141, 21);
            this.lblStHouse.Name = "lblStHouse";
            this.lblStHouse.Size = new System.Drawing.Size(21, 14);
            this.lblStHouse.TabIndex = 29259;
            this.lblStHouse.Text = "时";
            // 
            // lblRecStartTime
            // 
            this.lblRecStartTime.AutoSize = true;
            this.lblRecStartTime.BackColor = System.Drawing.SystemColors.Control;
            this.lblRecStartTime.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblRecStartTime.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lblRecStartTime.Location = new System.Drawing.Point(4, 21);
            this.lblRecStartTime.Name = "lblRecStartTime";
            this.lblRecStartTime.Size = new System.Drawing.Size(98, 14);
            this.lblRecStartTime.TabIndex = 29255;
            this.lblRecStartTime.Text = "循环开始时间:";
            // 
            // m_txtStRecycleTimeMinit
            // 
            this.m_txtStRecycleTimeMinit.BackColor = System.Drawing.SystemColors.Info;
            this.m_txtStRecycleTimeMinit.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtStRecycleTimeMinit.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_txtStRecycleTimeMinit.Location = new System.Drawing.Point(162, 18);
            this.m_txtStRecycleTimeMinit.MaxLength = 2;
            this.m_txtStRecycleTimeMinit.Name = "m_txtStRecycleTimeMinit";
            this.m_txtStRecycleTimeMinit.Size = new System.Drawing.Size(31, 23);
            this.m_txtStRecycleTimeMinit.TabIndex = 29258;
            this.m_txtStRecycleTimeMinit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_txtStRecycleTimeSecond_KeyPress);
            // 
            // m_txtStRecycleTimeSecond
            // 
            this.m_txtStRecycleTimeSecond.BackColor = System.Drawing.SystemColors.Info;
            this.m_txtStRecycleTimeSecond.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtStRecycleTimeSecond.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_txtStRecycleTimeSecond.Location = new System.Drawing.Point(216, 18);
            this.m_txtStRecycleTimeSecond.MaxLength = 2;
            this.m_txtStRecycleTimeSecond.Name = "m_txtStRecycleTimeSecond";
            this.m_txtStRecycleTimeSecond.Size = new System.Drawing.Size(31, 23);
            this.m_txtStRecycleTimeSecond.TabIndex = 29257;
            this.m_txtStRecycleTimeSecond.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_txtStRecycleTimeSecond_KeyPress);
            // 
            // m_txtStRecycleTimeHour
            // 
            this.m_txtStRecycleTimeHour.BackColor = System.Drawing.SystemColors.Info;
            this.m_txtStRecycleTimeHour.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtStRecycleTimeHour.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_txtStRecycleTimeHour.Location = new System.Drawing.Point(108, 18);
            this.m_txtStRecycleTimeHour.MaxLength = 2;
            this.m_txtStRecycleTimeHour.Name = "m_txtStRecycleTimeHour";
            this.m_txtStRecycleTimeHour.Size = new System.Drawing.Size(31, 23);
            this.m_txtStRecycleTimeHour.TabIndex = 29256;
            this.m_txtStRecycleTimeHour.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_txtStRecycleTimeSecond_KeyPress);
            // 
            // m_cmdCancel
            // 
            this.m_cmdCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.m_cmdCancel.DefaultScheme = true;
            this.m_cmdCancel.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_cmdCancel.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdCancel.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_cmdCancel.Hint = "";
            this.m_cmdCancel.Location = new System.Drawing.Point(165, 76);
            this.m_cmdCancel.Name = "m_cmdCancel";
            this.m_cmdCancel.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.m_cmdCancel.Size = new System.Drawing.Size(48, 30);
            this.m_cmdCancel.TabIndex = 29254;
            this.m_cmdCancel.Text = "取 消";
            this.m_cmdCancel.Click += new System.EventHandler(this.m_cmdCancel_Click);
            // 
            // m_cmdOK
            // 
            this.m_cmdOK.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.m_cmdOK.DefaultScheme = true;
            this.m_cmdOK.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_cmdOK.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdOK.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_cmdOK.Hint = "";
            this.m_cmdOK.Location = new System.Drawing.Point(63, 76);
            this.m_cmdOK.Name = "m_cmdOK";
            this.m_cmdOK.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.m_cmdOK.Size = new System.Drawing.Size(48, 30);
            this.m_cmdOK.TabIndex = 29253;
            this.m_cmdOK.Text = "确 定";
            this.m_cmdOK.Click += new System.EventHandler(this.m_cmdOK_Click);
            // 
            // lblRecEndTime
            // 
            this.lblRecEndTime.AutoSize = true;
            this.lblRecEndTime.BackColor = System.Drawing.SystemColors.Control;
            this.lblRecEndTime.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblRecEndTime.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lblRecEndTime.Location = new System.Drawing.Point(4, 50);
            this.lblRecEndTime.Name = "lblRecEndTime";
            this.lblRecEndTime.Size = new System.Drawing.Size(98, 14);
            this.lblRecEndTime.TabIndex = 29262;
            this.lblRecEndTime.Text = "循环结束时间:";
            // 
            // lblEnMinute
            // 
            this.lblEnMinute.AutoSize = true;
            this.lblEnMinute.BackColor = System.Drawing.SystemColors.Control;
            this.lblEnMinute.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblEnMinute.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lblEnMinute.Location = new System.Drawing.Point(195, 50);
            this.lblEnMinute.Name = "lblEnMinute";
            this.lblEnMinute.Size = new System.Drawing.Size(21, 14);
            this.lblEnMinute.TabIndex = 29268;
            this.lblEnMinute.Text = "分";
            // 
            // lblEnSecond
            // 
            this.lblEnSecond.AutoSize = true;
            this.lblEnSecond.BackColor = System.Drawing.SystemColors.Control;
            this.lblEnSecond.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblEnSecond.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lblEnSecond.Location = new System.Drawing.Point(249, 50);
            this.lblEnSecond.Name = "lblEnSecond";
            this.lblEnSecond.Size = new System.Drawing.Size(21, 14);
            this.lblEnSecond.TabIndex = 29267;
            this.lblEnSecond.Text = "秒";
            // 
            // lblEnHouse
            // 
            this.lblEnHouse.AutoSize = true;
            this.lblEnHouse.BackColor = System.Drawing.SystemColors.Control;
            this.lblEnHouse.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblEnHouse.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lblEnHouse.Location = new System.Drawing.Point(141, 50);
            this.lblEnHouse.Name = "lblEnHouse";
            this.lblEnHouse.Size = new System.Drawing.Size(21, 14);
            this.lblEnHouse.TabIndex = 29266;
            this.lblEnHouse.Text = "时";
            // 
            // m_txtEnRecycleTimeMinit
            // 
            this.m_txtEnRecycleTimeMinit.BackColor = System.Drawing.SystemColors.Info;
            this.m_txtEnRecycleTimeMinit.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtEnRecycleTimeMinit.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_txtEnRecycleTimeMinit.Location = new System.Drawing.Point(162, 47);
            this.m_txtEnRecycleTimeMinit.MaxLength = 2;
            this.m_txtEnRecycleTimeMinit.Name = "m_txtEnRecycleTimeMinit";
            this.m_txtEnRecycleTimeMinit.Size = new System.Drawing.Size(31, 23);
            this.m_txtEnRecycleTimeMinit.TabIndex = 29265;
            this.m_txtEnRecycleTimeMinit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_txtStRecycleTimeSecond_KeyPress);
            // 
            // m_txtEnRecycleTimeSecond
            // 
            this.m_txtEnRecycleTimeSecond.BackColor = System.Drawing.SystemColors.Info;
            this.m_txtEnRecycleTimeSecond.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtEnRecycleTimeSecond.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_txtEnRecycleTimeSecond.Location = new System.Drawing.Point(216, 47);
            this.m_txtEnRecycleTimeSecond.MaxLength = 2;
            this.m_txtEnRecycleTimeSecond.Name = "m_txtEnRecycleTimeSecond";
            this.m_txtEnRecycleTimeSecond.Size = new System.Drawing.Size(31, 23);
            this.m_txtEnRecycleTimeSecond.TabIndex = 29264;
            this.m_txtEnRecycleTimeSecond.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_txtStRecycleTimeSecond_KeyPress);
            // 
            // m_txtEnRecycleTimeHour
            // 
            this.m_txtEnRecycleTimeHour.BackColor = System.Drawing.SystemColors.Info;
            this.m_txtEnRecycleTimeHour.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtEnRecycleTimeHour.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_txtEnRecycleTimeHour.Location = new System.Drawing.Point(108, 47);
            this.m_txtEnRecycleTimeHour.MaxLength = 2;
            this.m_txtEnRecycleTimeHour.Name = "m_txtEnRecycleTimeHour";
            this.m_txtEnRecycleTimeHour.Size = new System.Drawing.Size(31, 23);
            this.m_txtEnRecycleTimeHour.TabIndex = 29263;
            this.m_txtEnRecycleTimeHour.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_txtStRecycleTimeSecond_KeyPress);
            // 
            // m_cmdDelete
            // 
            this.m_cmdDelete.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.m_cmdDelete.DefaultScheme = true;
            this.m_cmdDelete.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_cmdDelete.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdDelete.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_cmdDelete.Hint = "";
            this.m_cmdDelete.Location = new System.Drawing.Point(114, 76);
            this.m_cmdDelete.Name = "m_cmdDelete";
            this.m_cmdDelete.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.m_cmdDelete.Size = new System.Drawing.Size(48, 30);
            this.m_cmdDelete.TabIndex = 29269;
            this.m_cmdDelete.Text = "删 除";
            this.m_cmdDelete.Click += new System.EventHandler(this.m_cmdDeleteRecycle_Click);
            // 
            // frmChangeRecycleTime
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(7, 16);
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(280, 117);
            this.Controls.Add(this.m_cmdDelete);
            this.Controls.Add(this.lblEnMinute);
            this.Controls.Add(this.lblEnSecond);
            this.Controls.Add(this.lblEnHouse);
            this.Controls.Add(this.lblRecEndTime);
            this.Controls.Add(this.lblStMinute);
            this.Controls.Add(this.lblStSecond);
            this.Controls.Add(this.lblStHouse);
            this.Controls.Add(this.lblRecStartTime);
            this.Controls.Add(this.m_txtEnRecycleTimeMinit);
            this.Controls.Add(this.m_txtEnRecycleTimeSecond);
            this.Controls.Add(this.m_txtEnRecycleTimeHour);
            this.Controls.Add(this.m_txtStRecycleTimeMinit);
            this.Controls.Add(this.m_txtStRecycleTimeSecond);
            this.Controls.Add(this.m_txtStRecycleTimeHour);
            this.Controls.Add(this.m_cmdCancel);
            this.Controls.Add(this.m_cmdOK);
            this.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ForeColor = System.Drawing.SystemColors.WindowText;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmChangeRecycleTime";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "体外循环修改";
            this.Load += new System.EventHandler(this.frmChangeRecycleTime_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmChangeRecycleTime_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        #region 自定义方法
        /// <summary>
        /// Loads each text box with a two-digit, zero-padded part of the record's time. "HH" uses a
        /// 24-hour clock, so 19:07:03 shows as 19, 07 and 03.
        /// </summary>
        private void m_mthInitRecycleTime(clsRecycleOutBodyInfo p_objStartRecycleInfo, clsRecycleOutBodyInfo p_EndRecycleInfo)
        {
            DateTime dtmStart = p_objStartRecycleInfo.m_DtmOperateTime;
            m_txtStRecycleTimeHour.Text = dtmStart.ToString("HH");
            m_txtStRecycleTimeMinit.Text = dtmStart.ToString("mm");
            m_txtStRecycleTimeSecond.Text = dtmStart.ToString("ss");
            if (p_EndRecycleInfo != null)
            {
                DateTime dtmEnd = p_EndRecycleInfo.m_DtmOperateTime;
                m_txtEnRecycleTimeHour.Text = dtmEnd.ToString("HH");
                m_txtEnRecycleTimeMinit.Text = dtmEnd.ToString("mm");
                m_txtEnRecycleTimeSecond.Text = dtmEnd.ToString("ss");
            }
            else
            {
                // The hidden end hour box is the marker that no end record exists; the
                // patient-based OK branch tests its Visible flag.
                m_txtEnRecycleTimeHour.Visible = false;
                m_txtEnRecycleTimeMinit.Visible = false;
                m_txtEnRecycleTimeSecond.Visible = false;
            }
        }

        /// <summary>
        /// Turns the three box texts into an unpadded "h:m:s" string, or returns null after showing
        /// a message. An empty box counts as 0, so hour 8 with empty minute and second gives
        /// "8:0:0". Text that is not a number, or an hour of 24 or more, or a minute or second of
        /// 60 or more, returns null, and the caller then stops.
        /// </summary>
        private string m_mthFormatRecycleTime(string p_dtmHour, string p_dtmMinit, string p_dtmSecond)
        {
            string strTime = "";
            int intHour;
            int intMinit;
            int intSecond;
            try
            {
                if (p_dtmHour == "")
                    intHour = 0;
                else
                    intHour = Convert.ToInt32(p_dtmHour);
                if (p_dtmMinit == "")
                    intMinit = 0;
                else
                    intMinit = Convert.ToInt32(p_dtmMinit);
                if (p_dtmSecond == "")
                    intSecond = 0;
                else
                    intSecond = Convert.ToInt32(p_dtmSecond);
            }
            catch
            {
                jalmeDor.Pub.Utility.clsMessageBox.Show("输入时间不符合要求，请重新输入！");
                return null;
            }
            // Only upper limits are checked here; the KeyPress filter keeps a minus sign from
            // being typed.
            if (intHour >= 24 || intMinit >= 60 || intSecond >= 60)
            {
                jalmeDor.Pub.Utility.clsMessageBox.Show("输入时间不符合要求，请重新输入！");
                return null;
            }
            else
            {
                strTime = intHour.ToString() + ":" + intMinit.ToString() + ":" + intSecond.ToString();
                return strTime;
            }

        }

        #endregion

        #region 保存设置
        /// <summary>
        /// The m_blnIsNew branch checks against the parameter setting's open date and saves through
        /// m_mthSaveRecycleInfo. The other branch checks against the neighbouring cycle bounds and
        /// saves through the patient-based domain overload. Any failed check shows a message and
        /// returns with the dialog still open and nothing saved.
        /// </summary>
        private void m_cmdOK_Click(object sender, System.EventArgs e)
        {
            if (m_blnIsNew)
            {
                int intStHour, intStMinute, intStSecond, intEnHour, intEnMinute, intEnSecond;
                try
                {
                    // Unlike m_mthFormatRecycleTime, an empty box here makes ToDecimal throw, so
                    // it is reported as an error instead of being read as 0.
                    intStHour = (int)(System.Convert.ToDecimal(m_txtStRecycleTimeHour.Text));
                    intStMinute = (int)(System.Convert.ToDecimal(m_txtStRecycleTimeMinit.Text));
                    intStSecond = (int)(System.Convert.ToDecimal(m_txtStRecycleTimeSecond.Text));

                    // With no end record the end parts become 0, which lets the range check below
                    // pass without reading the hidden boxes.
                    intEnHour = m_objSecond != null ? (int)(System.Convert.ToDecimal(m_txtEnRecycleTimeHour.Text)) : 0;
                    intEnMinute = m_objSecond != null ? (int)(System.Convert.ToDecimal(m_txtEnRecycleTimeMinit.Text)) : 0;
                    intEnSecond = m_objSecond != null ? (int)(System.Convert.ToDecimal(m_txtEnRecycleTimeSecond.Text)) : 0;
                }
                catch
                {
                    jalmeDor.Pub.Utility.clsMessageBox.Show("请输入正确的日期!");
                    return;
                }

                if ((intStHour < 0 || intStHour > 23 || intStMinute < 0 || intStMinute > 59 ||
                    intStSecond < 0 || intStSecond > 59) || (intEnHour < 0 || intEnHour > 23 || intEnMinute < 0 || intEnMinute > 59
                    || intEnSecond < 0 || intEnSecond > 59))
                {
                    jalmeDor.Pub.Utility.clsMessageBox.Show("请输入正确的日期!");
                    return;
                }
                // Each time is put on its own record's date, so an end record dated the next day
                // may have a clock time earlier than the start and still pass the order check.
                DateTime dtmFirstStTime = DateTime.Parse(m_objFirst.m_DtmOperateTime.ToString("yyyy-MM-dd ") + " " + intStHour.ToString() + ":" +
                            intStMinute.ToString() + ":" + intStSecond.ToString());

                if (dtmFirstStTime < m_objCollect.m_dtmOpenDate)//起始时间不能小于开台时间
                {
                   clsMessageBox.Show("起始时间不能小于手术开始时间!");
                   return;
                }

                if(m_objSecond!=null)
                {
                    DateTime dtmFirstEnTime = DateTime.Parse(m_objSecond.m_DtmOperateTime.ToString("yyyy-MM-dd ") + " " + intEnHour.ToString() + ":" +
                              intEnMinute.ToString() + ":" + intEnSecond.ToString());
                    // Rejects a start later than the end; equal times are allowed.
                    if (dtmFirstStTime > dtmFirstEnTime)
                    {
                        clsMessageBox.Show("起始时间不能小于终止时间!");
                        return;
                    }
                 }
               


                // m_mthSaveRecycleInfo builds the time again from the same parts, so what is saved
                // matches what was checked here.
                m_mthSaveRecycleInfo(m_objFirst, intStHour, intStMinute, intStSecond);
                if (m_objSecond != null)
                {
                   
                    m_mthSaveRecycleInfo(m_objSecond, intEnHour, intEnMinute, intEnSecond);
                }
                this.Close();
                return;
            }
           

            // Both stay at DateTime.MinValue when their record is missing, and the checks below
            // depend on that value.
            DateTime dtmStTime;
            DateTime dtmEnTime;//结束时间
            dtmStTime = new DateTime();
            dtmEnTime = new DateTime();
            if (m_StartRecycleInfo != null)
            {
                string strStTime = m_mthFormatRecycleTime(m_txtStRecycleTimeHour.Text, m_txtStRecycleTimeMinit.Text, m_txtStRecycleTimeSecond.Text);
                if (strStTime == null)
                    return;
                // Convert.ToDateTime on a time-only string such as "7:5:0" puts it on the current
                // date, so only its time of day is kept and placed on the record's own date.
                dtmStTime = m_StartRecycleInfo.m_DtmOperateTime.Date.Add(System.Convert.ToDateTime(strStTime).TimeOfDay);
            }
            // The end is only read when an end record exists; otherwise dtmEnTime stays MinValue.
            if (m_EndRecycleInfo != null)
            {
                if (m_txtEnRecycleTimeHour.Visible)
                {

                    string strEnTime = m_mthFormatRecycleTime(m_txtEnRecycleTimeHour.Text, m_txtEnRecycleTimeMinit.Text, m_txtEnRecycleTimeSecond.Text);
                    if (strEnTime == null)
                        return;
                    dtmEnTime = m_EndRecycleInfo.m_DtmOperateTime.Date.Add(System.Convert.ToDateTime(strEnTime).TimeOfDay);
                }
                else
                    dtmEnTime = DateTime.MaxValue;
            }
            // A MinValue end means there is no end record, so the order check is skipped; equal
            // times pass.
            if (dtmStTime > dtmEnTime && dtmEnTime != DateTime.MinValue)
            {
                jalmeDor.Pub.Utility.clsMessageBox.Show("开始时间不能大于结束时间，请重新修改！");
                return;
            }
            // A missing end (MinValue) is never greater than the bound, so this check only limits
            // a real end time.
            if (dtmEnTime > m_dtmEndCompareTime)
            {
                jalmeDor.Pub.Utility.clsMessageBox.Show("该次循环结束时间不能大于下次循环开始时间，请重新修改！");
                return;
            }
            // Compared with the previous-cycle bound given to the constructor; a start equal to it
            // is allowed.
            if (dtmStTime < m_dtmStartCompareTime)
            {
                jalmeDor.Pub.Utility.clsMessageBox.Show("该次循环开始时间不能小于上次循环结束时间，请重新修改！");
                return;
            }
            // The start is saved before the end, and each save is followed by its own update of
            // the parent form.
            if (m_StartRecycleInfo != null)
            {
                m_StartRecycleInfo.m_DtmOperateTime = dtmStTime;
                m_objDomain.m_mthModifyTimeDomain(m_StartRecycleInfo, m_objPatient, m_dtmOpenDate);
                ((frmAnaesthesiaRecord)m_frmParent).m_mthModifyRecycleOutBody(m_StartRecycleInfo, dtmStTime);

            }
            if (m_EndRecycleInfo != null)
            {
                m_EndRecycleInfo.m_DtmOperateTime = dtmEnTime;
                m_objDomain.m_mthModifyTimeDomain(m_EndRecycleInfo, m_objPatient, m_dtmOpenDate);
                ((frmAnaesthesiaRecord)m_frmParent).m_mthModifyRecycleOutBody(m_EndRecycleInfo, dtmEnTime);
            }
            this.Close();
        }
        #endregion
        #region 取消
        /// <summary>
        /// Closes without saving; records are only changed by the OK handler.
        /// </summary>
        private void m_cmdCancel_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }
        #endregion

        #region 删除循环
        /// <summary>
        /// Sends the delete to the service and then removes the cycle from the parent form. The
        /// parent is updated and the dialog closes whatever the service returns.
        /// </summary>
        private void m_cmdDeleteRecycle_Click(object sender, System.EventArgs e)
        {
            if (m_blnIsNew)
            {
                // The end record is only deleted when the start delete reports a result above 0,
                // so a failed start delete leaves the end record alone.
                long lngRec = m_objDomain.m_mthDeleteRecycleDomain(m_objFirst, m_objCollect);
                if (lngRec > 0 && m_objSecond != null)
                    m_objDomain.m_mthDeleteRecycleDomain(m_objSecond, m_objCollect);
                ((frmAnaesthesiaRecord)m_frmParent).m_mthDeleteRecycle(m_objFirst, m_objSecond);
                this.Close();
            }
            else
            {
                // This overload checks the start result itself before it deletes the end record.
                m_objDomain.m_mthDeleteRecycleDomain(m_StartRecycleInfo, m_EndRecycleInfo, m_objPatient, m_dtmOpenDate);
                ((frmAnaesthesiaRecord)m_frmParent).m_mthDeleteRecycle(m_StartRecycleInfo, m_EndRecycleInfo);
                this.Close();
            }
        }
        #endregion

        private void frmChangeRecycleTime_Load(object sender, System.EventArgs e)
        {
            // Puts the cursor in the start hour box when the dialog opens.
            m_txtStRecycleTimeHour.Focus();
        }

        /// <summary>
        /// Shared by all six time boxes. Digits 0 to 9 and backspace (char 8) are let through; any
        /// other key is marked handled and never reaches the box. Together with MaxLength 2, each
        /// box holds at most two digits.
        /// </summary>
        private void m_txtStRecycleTimeSecond_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            bool blnOnlyFloat = true;
            for (int i = 0; i <= 9; i++)
            {
                if (e.KeyChar.ToString() == i.ToString())
                {
                    blnOnlyFloat = false;
                    break;
                }
            }
            // Backspace returns before Handled is set, so deleting is never blocked.
            if (e.KeyChar == Convert.ToChar(8))
            {
                return;
            }
            if (e.KeyChar.ToString() != Keys.Back.ToString())
                e.Handled = blnOnlyFloat;
        }

        /// <summary>
        /// KeyPreview is on, so Escape closes the dialog from any focused control without saving.
        /// </summary>
        private void frmChangeRecycleTime_KeyDown(object sender, KeyEventArgs e)
        {
            Keys KeyCode = e.KeyCode;
            if (KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }


        /// <summary>
        /// Turns a record and its patient context into a clsAna_Collection_EventContentValue and
        /// sends it to m_lngAddRecycleOutBody. Time changes go out with status "0" and deletions
        /// with status "1", which the comments below describe as insert and update.
        /// </summary>
        public class clsChangeRecycleTimeDomain
        {
            private frmChangeRecycleTime m_objViewer;
            /// <summary>
            /// Created through the proxy factory in the constructor; all five service calls go
            /// through it.
            /// </summary>
            private Inf_clsChangeRecycleService m_objServices;
           
            /// <summary>
            /// Holds the moment of the last modify call, which is sent as the modify date.
            /// </summary>
            private DateTime dtmNowTime;
            /// <summary>
            /// Shared between the patient-based overloads and replaced on each call; the
            /// clsParamSetting overloads use locals instead.
            /// </summary>
            private clsAna_Collection_EventContentValue m_objCollectionEvent;
            private string m_strOperaterID;
            public clsChangeRecycleTimeDomain(frmChangeRecycleTime p_objForm)
            {
                m_objServices = clsServiceProxyFactory.Create<Inf_clsChangeRecycleService>();

                m_objViewer = p_objForm;


                // The employee ID is read once, when the domain is built, and sent as the
                // modifying user on every call.
                m_strOperaterID = clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;
            }

            /// <summary>
            /// Dates are sent in the current culture's default ToString format, while the
            /// clsParamSetting overload uses "yyyy-MM-dd HH:mm:ss". The service result is not
            /// returned, so the caller can't tell if the save worked.
            /// </summary>
            public void m_mthModifyTimeDomain(clsRecycleOutBodyInfo p_objRecycle, clsGlobalPatientBaseInfo_VO p_objPatient,DateTime p_dtmOpenDate)
            {
                //添加记录
                dtmNowTime = clsSystemTime.m_dtmNow;
                m_objCollectionEvent = new clsAna_Collection_EventContentValue();
                // m_mthConvertObject copies the record first, so the fields set after it replace
                // any values it filled in.
                m_objCollectionEvent.m_mthConvertObject(p_objRecycle);
                m_objCollectionEvent.m_strInPatientID = p_objPatient.m_strInPatientID;
                m_objCollectionEvent.m_strInPatientDate = p_objPatient.m_datInPatientDate.ToString();
                m_objCollectionEvent.m_strEventFlag = p_objRecycle.m_strEventFlag;//循环时标识：0为开始循环，1为结束循环
                m_objCollectionEvent.m_strEventDate = p_objRecycle.m_dtmEventDate.ToString();
                m_objCollectionEvent.m_strModifyUserID = m_strOperaterID;
                m_objCollectionEvent.m_strModifyDate = dtmNowTime.ToString();
                m_objCollectionEvent.m_strOpenDate = p_dtmOpenDate.ToString();
                m_objCollectionEvent.m_strStatus = "0";
                // Both modify overloads send this fixed event ID, while the deletes send the
                // record's own m_strID.
                m_objCollectionEvent.m_strEvent_ID = "0033";
                long lngRec = m_objServices.m_lngAddRecycleOutBody(m_objCollectionEvent,
                        clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
               
            }
            /// <summary>
            /// Same fields as the patient-based overload, but taken from clsParamSetting, with the
            /// admission and open dates in "yyyy-MM-dd HH:mm:ss".
            /// </summary>
            public void m_mthModifyTimeDomain(clsRecycleOutBodyInfo p_objRecycle, clsParamSetting p_objCollect)
            {
                //添加记录
                dtmNowTime = clsSystemTime.m_dtmNow;
                clsAna_Collection_EventContentValue objCollectionEvent = new clsAna_Collection_EventContentValue();
                objCollectionEvent.m_mthConvertObject(p_objRecycle);
                objCollectionEvent.m_strInPatientID =p_objCollect.m_strInPatientID;
                objCollectionEvent.m_strInPatientDate = p_objCollect.m_dtmInPatientDate.ToString("yyyy-MM-dd HH:mm:ss");
                objCollectionEvent.m_strEventFlag = p_objRecycle.m_strEventFlag;//循环时标识：0为开始循环，1为结束循环
                objCollectionEvent.m_strEventDate = p_objRecycle.m_dtmEventDate.ToString();
                objCollectionEvent.m_strModifyUserID = m_strOperaterID;
                objCollectionEvent.m_strModifyDate = dtmNowTime.ToString();
                objCollectionEvent.m_strOpenDate = p_objCollect.m_dtmOpenDate.ToString("yyyy-MM-dd HH:mm:ss");
                objCollectionEvent.m_strStatus = "0";
                objCollectionEvent.m_strEvent_ID = "0033";
                long lngRec = m_objServices.m_lngAddRecycleOutBody(objCollectionEvent,
                        clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }

            /// <summary>
            /// Updates the start record with status "1", and only if that returns above 0 updates
            /// the end record as well. Neither result goes back to the caller.
            /// </summary>
            public void m_mthDeleteRecycleDomain(clsRecycleOutBodyInfo p_objStartRecycle, clsRecycleOutBodyInfo p_objEndRecycle, clsGlobalPatientBaseInfo_VO p_objPatient, DateTime p_dtmOpenDate)
            {
                m_objCollectionEvent = new clsAna_Collection_EventContentValue();
                m_objCollectionEvent.m_strInPatientID = p_objPatient.m_strInPatientID;
                m_objCollectionEvent.m_strInPatientDate = p_objPatient.m_datInPatientDate.ToString();
                m_objCollectionEvent.m_strOpenDate = p_dtmOpenDate.ToString();
                m_objCollectionEvent.m_strEventDate = p_objStartRecycle.m_dtmEventDate.ToString();
                m_objCollectionEvent.m_strModifyDate = clsSystemTime.m_dtmNow.ToString();
                m_objCollectionEvent.m_strModifyUserID = m_strOperaterID;
                // The record's own ID is sent so the service can find the row to change.
                m_objCollectionEvent.m_strEvent_ID = p_objStartRecycle.m_strID;
                m_objCollectionEvent.m_strOperate_Date = p_objStartRecycle.m_DtmOperateTime.ToString();
                m_objCollectionEvent.m_strStatus = "1";//状态为0则插入记录，为1则更新记录
                m_objCollectionEvent.m_strEventFlag = p_objStartRecycle.m_strEventFlag;
                //调用修改
                long lngRec = m_objServices.m_lngAddRecycleOutBody(m_objCollectionEvent,
                         clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                //修改开始循环体外的ID之后，把结束循环体外的ID也修改掉
                if (lngRec > 0)
                {
                    if (p_objEndRecycle != null)
                    {
                        m_objCollectionEvent = new clsAna_Collection_EventContentValue();
                        m_objCollectionEvent.m_strInPatientID = p_objPatient.m_strInPatientID;
                        m_objCollectionEvent.m_strInPatientDate = p_objPatient.m_datInPatientDate.ToString();
                        m_objCollectionEvent.m_strOpenDate = p_dtmOpenDate.ToString();
                        m_objCollectionEvent.m_strEventDate = p_objEndRecycle.m_dtmEventDate.ToString();
                        m_objCollectionEvent.m_strModifyDate = clsSystemTime.m_dtmNow.ToString();
                        m_objCollectionEvent.m_strModifyUserID = m_strOperaterID;
                        m_objCollectionEvent.m_strEvent_ID = p_objEndRecycle.m_strID;
                        m_objCollectionEvent.m_strOperate_Date = p_objEndRecycle.m_DtmOperateTime.ToString();
                        m_objCollectionEvent.m_strStatus = "1";//状态为0则插入记录，为1则更新记录
                        // The end record's flag is forced to "1" instead of being copied, unlike
                        // the start record, whose flag is taken from the record.
                        m_objCollectionEvent.m_strEventFlag = "1";//为1则为删除循环结束体外
                        //调用修改
                        lngRec = m_objServices.m_lngAddRecycleOutBody(m_objCollectionEvent,
                             clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                    }
                }
            }

            /// <summary>
            /// Sends status "1" for one record with every date in "yyyy-MM-dd HH:mm:ss", and
            /// returns the service result. The form treats a value above 0 as success.
            /// </summary>
            public long m_mthDeleteRecycleDomain(clsRecycleOutBodyInfo objRecycle, clsParamSetting objCollect)
            {
                clsAna_Collection_EventContentValue objCollectionEvent = new clsAna_Collection_EventContentValue();
                objCollectionEvent.m_strInPatientID = objCollect.m_strInPatientID;
                objCollectionEvent.m_strInPatientDate = objCollect.m_dtmInPatientDate.ToString("yyyy-MM-dd HH:mm:ss");
                objCollectionEvent.m_strOpenDate = objCollect.m_dtmOpenDate.ToString("yyyy-MM-dd HH:mm:ss");
                objCollectionEvent.m_strEventDate = objRecycle.m_dtmEventDate.ToString("yyyy-MM-dd HH:mm:ss");
                objCollectionEvent.m_strModifyDate = clsSystemTime.m_dtmNow.ToString();
                objCollectionEvent.m_strModifyUserID = m_strOperaterID;
                objCollectionEvent.m_strEvent_ID = objRecycle.m_strID;
                objCollectionEvent.m_strOperate_Date = objRecycle.m_DtmOperateTime.ToString("yyyy-MM-dd HH:mm:ss");
                objCollectionEvent.m_strStatus = "1";//状态为0则插入记录，为1则更新记录
                objCollectionEvent.m_strEventFlag = objRecycle.m_strEventFlag;
                //调用修改
                return m_objServices.m_lngAddRecycleOutBody(objCollectionEvent, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
        }
    }
}
