using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Ana.Base.CommonInfo;
using jalmeDor.Ana.Base.IsolatedStore;
using jalmeDor.Ana.ValueObject;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Ana.Opr.Doctor.Gui
{
    /// <summary>
    /// 麻醉记录单的小对话框共用底板: 内容区 + 确定/取消
    /// </summary>
    public class frmRecordDialogBase : Form
    {
        protected Panel m_pnlContent;
        protected Button m_cmdOK;
        protected Button m_cmdCancel;

        public frmRecordDialogBase()
        {
            m_pnlContent = new Panel();
            m_cmdOK = new Button();
            m_cmdCancel = new Button();
            Panel pnlButton = new Panel();
            pnlButton.Dock = DockStyle.Bottom;
            pnlButton.Height = 36;
            m_cmdOK.Text = "确定";
            m_cmdOK.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            m_cmdCancel.Text = "取消";
            m_cmdCancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            m_cmdCancel.DialogResult = DialogResult.Cancel;
            pnlButton.Controls.Add(m_cmdOK);
            pnlButton.Controls.Add(m_cmdCancel);
            m_pnlContent.Dock = DockStyle.Fill;
            this.Controls.Add(m_pnlContent);
            this.Controls.Add(pnlButton);
            this.ClientSize = new Size(360, 200);
            pnlButton.Resize += delegate(object s, EventArgs e)
            {
                m_cmdCancel.Location = new Point(pnlButton.Width - m_cmdCancel.Width - 8, 6);
                m_cmdOK.Location = new Point(m_cmdCancel.Left - m_cmdOK.Width - 6, 6);
            };
            m_cmdOK.Click += delegate(object s, EventArgs e)
            {
                if (!m_blnApply()) return;
                this.DialogResult = DialogResult.OK;
                this.Close();
            };
            this.CancelButton = m_cmdCancel;
            this.StartPosition = FormStartPosition.CenterParent;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            this.ShowInTaskbar = false;
            this.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
        }

        /// <summary>
        /// 确定时执行; 返回 false 则不关闭
        /// </summary>
        protected virtual bool m_blnApply()
        {
            return true;
        }

        protected Label m_lblAdd(string p_strText, int p_intX, int p_intY)
        {
            Label lbl = new Label();
            lbl.Text = p_strText;
            lbl.AutoSize = true;
            lbl.Location = new Point(p_intX, p_intY + 4);
            m_pnlContent.Controls.Add(lbl);
            return lbl;
        }
    }

    /// <summary>
    /// 呼吸参数设置: 呼吸频率与呼吸方式
    /// </summary>
    public class frmAnaBreatheSet : frmRecordDialogBase
    {
        private NumericUpDown m_nudRespTimes;
        private ComboBox m_cboRespPattern;
        /// <summary>呼吸频率(次/分)</summary>
        public float m_fltRespTimes = 0;
        /// <summary>呼吸方式</summary>
        public string m_strRespPattern = string.Empty;

        public frmAnaBreatheSet()
        {
            this.Text = "呼吸设置";
            m_lblAdd("呼吸频率(次/分)", 16, 20);
            m_nudRespTimes = new NumericUpDown();
            m_nudRespTimes.Location = new Point(130, 20);
            m_nudRespTimes.Maximum = 100;
            m_nudRespTimes.DecimalPlaces = 0;
            m_pnlContent.Controls.Add(m_nudRespTimes);
            m_lblAdd("呼吸方式", 16, 56);
            m_cboRespPattern = new ComboBox();
            m_cboRespPattern.Location = new Point(130, 56);
            m_cboRespPattern.Items.AddRange(new object[] { "自主呼吸", "辅助呼吸", "控制呼吸" });
            m_pnlContent.Controls.Add(m_cboRespPattern);
            this.ClientSize = new Size(320, 140);
        }

        protected override bool m_blnApply()
        {
            m_fltRespTimes = (float)m_nudRespTimes.Value;
            m_strRespPattern = m_cboRespPattern.Text;
            return true;
        }
    }

    /// <summary>
    /// 修改手术开始时间
    /// </summary>
    public class frmModifyStarTime : frmRecordDialogBase
    {
        /// <summary>开始时间</summary>
        public DateTimePicker m_dtpStart;

        public frmModifyStarTime()
        {
            this.Text = "修改开始时间";
            m_lblAdd("开始时间", 16, 24);
            m_dtpStart = new DateTimePicker();
            m_dtpStart.Format = DateTimePickerFormat.Custom;
            m_dtpStart.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            m_dtpStart.Location = new Point(90, 24);
            m_dtpStart.Size = new Size(180, 21);
            m_pnlContent.Controls.Add(m_dtpStart);
            this.ClientSize = new Size(300, 110);
        }
    }

    /// <summary>
    /// 抢救时间间隔设置: comboBox1 为显示间隔, comboBox2 为记录间隔; Tag 为所选秒数
    /// </summary>
    public class frmEmergencySimpleEdit : frmRecordDialogBase
    {
        public ComboBox comboBox1;
        public ComboBox comboBox2;

        public frmEmergencySimpleEdit()
        {
            this.Text = "抢救设置";
            m_lblAdd("显示间隔", 16, 20);
            comboBox1 = m_cboCreate(90, 20);
            m_lblAdd("记录间隔", 16, 56);
            comboBox2 = m_cboCreate(90, 56);
            this.ClientSize = new Size(260, 140);
        }

        private ComboBox m_cboCreate(int p_intX, int p_intY)
        {
            ComboBox cbo = new ComboBox();
            cbo.DropDownStyle = ComboBoxStyle.DropDownList;
            cbo.Items.AddRange(new object[] { "10秒", "20秒", "30秒", "60秒" });
            cbo.SelectedIndex = 2;
            cbo.Tag = 30;
            cbo.Location = new Point(p_intX, p_intY);
            cbo.SelectedIndexChanged += delegate(object s, EventArgs e) { cbo.Tag = m_intGetSeconds(cbo.Text); };
            m_pnlContent.Controls.Add(cbo);
            return cbo;
        }

        private static int m_intGetSeconds(string p_strText)
        {
            int intValue;
            if (int.TryParse(p_strText.Replace("秒", ""), out intValue)) return intValue;
            return 30;
        }

        protected override bool m_blnApply()
        {
            comboBox1.Tag = m_intGetSeconds(comboBox1.Text);
            comboBox2.Tag = m_intGetSeconds(comboBox2.Text);
            return true;
        }
    }

    /// <summary>
    /// 抢救记录管理: 列出各抢救时段, 可删除
    /// </summary>
    public class frmEmergencyManager : Form
    {
        /// <summary>麻醉ID</summary>
        public int m_intAneID;
        /// <summary>麻醉记录单</summary>
        public frmAnaesthesiaRecord frmParent;
        /// <summary>抢救时段列表: 开始/结束/显示间隔/记录间隔</summary>
        public ListView m_lsvRecordList;
        /// <summary>是否有修改</summary>
        public bool m_blnChanged = false;
        private Button m_cmdDelete;
        private Button m_cmdClose;

        public frmEmergencyManager()
        {
            m_lsvRecordList = new ListView();
            m_lsvRecordList.View = View.Details;
            m_lsvRecordList.FullRowSelect = true;
            m_lsvRecordList.Columns.Add("开始时间", 140);
            m_lsvRecordList.Columns.Add("结束时间", 140);
            m_lsvRecordList.Columns.Add("显示间隔", 70);
            m_lsvRecordList.Columns.Add("记录间隔", 70);
            m_lsvRecordList.Dock = DockStyle.Fill;
            Panel pnlButton = new Panel();
            pnlButton.Dock = DockStyle.Bottom;
            pnlButton.Height = 36;
            m_cmdDelete = new Button();
            m_cmdDelete.Text = "删除";
            m_cmdDelete.Location = new Point(300, 6);
            m_cmdDelete.Click += new EventHandler(m_cmdDelete_Click);
            m_cmdClose = new Button();
            m_cmdClose.Text = "关闭";
            m_cmdClose.Location = new Point(381, 6);
            m_cmdClose.DialogResult = DialogResult.Cancel;
            pnlButton.Controls.Add(m_cmdDelete);
            pnlButton.Controls.Add(m_cmdClose);
            this.Controls.Add(m_lsvRecordList);
            this.Controls.Add(pnlButton);
            this.CancelButton = m_cmdClose;
            this.ClientSize = new Size(464, 260);
            this.StartPosition = FormStartPosition.CenterParent;
            this.ShowInTaskbar = false;
            this.Text = "抢救记录管理";
        }

        private void m_cmdDelete_Click(object sender, EventArgs e)
        {
            if (m_lsvRecordList.SelectedItems.Count == 0) return;
            ListViewItem item = m_lsvRecordList.SelectedItems[0];
            if (!(item.Tag is DateTime)) return;
            Inf_clsEmergencyRecordSvc objSvc = clsServiceProxyFactory.Create<Inf_clsEmergencyRecordSvc>();
            long lngRes = objSvc.m_lngDeleteEmergencyRecord(m_intAneID, (DateTime)item.Tag, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            if (lngRes > 0)
            {
                m_lsvRecordList.Items.Remove(item);
                m_blnChanged = true;
                if (frmParent != null) frmParent.m_mthInitEmergency();
            }
        }
    }

    /// <summary>
    /// 选择手术间
    /// </summary>
    public class frmOperationRoomList : frmRecordDialogBase
    {
        private ListBox m_lstRoom;
        /// <summary>选中的手术间</summary>
        public clsOperationRoom m_objOperationRoom = null;

        public frmOperationRoomList()
        {
            this.Text = "选择手术间";
            m_lstRoom = new ListBox();
            m_lstRoom.Dock = DockStyle.Fill;
            m_lstRoom.DisplayMember = "m_strRoomName";
            m_lstRoom.DoubleClick += delegate(object s, EventArgs e) { m_cmdOK.PerformClick(); };
            m_pnlContent.Controls.Add(m_lstRoom);
            this.ClientSize = new Size(260, 320);
            this.Load += new EventHandler(frmOperationRoomList_Load);
        }

        private void frmOperationRoomList_Load(object sender, EventArgs e)
        {
            clsOperationRoom[] arrRoom = clsOperatingRoomDomain.GetInstance().m_lstGetOPRooms();
            if (arrRoom == null) return;
            foreach (clsOperationRoom objRoom in arrRoom) m_lstRoom.Items.Add(new clsRoomItem(objRoom));
        }

        protected override bool m_blnApply()
        {
            clsRoomItem objItem = m_lstRoom.SelectedItem as clsRoomItem;
            if (objItem == null) return false;
            m_objOperationRoom = objItem.m_objRoom;
            return true;
        }

        private class clsRoomItem
        {
            public clsOperationRoom m_objRoom;
            public clsRoomItem(clsOperationRoom p_objRoom) { m_objRoom = p_objRoom; }
            public override string ToString() { return m_objRoom.m_strRoomName; }
        }
    }

    /// <summary>
    /// 恢复本地隔离保存的记录: 列出本机暂存文件(住院号@打开时间)
    /// </summary>
    public class frmIsolatedRecover : frmRecordDialogBase
    {
        private ListBox m_lstFile;
        /// <summary>住院号</summary>
        public string m_strInPatientID = string.Empty;
        /// <summary>记录打开时间</summary>
        public DateTime m_dtmOpen = DateTime.MinValue;

        public frmIsolatedRecover()
        {
            this.Text = "恢复记录";
            m_lstFile = new ListBox();
            m_lstFile.Dock = DockStyle.Fill;
            m_lstFile.DoubleClick += delegate(object s, EventArgs e) { m_cmdOK.PerformClick(); };
            m_pnlContent.Controls.Add(m_lstFile);
            this.ClientSize = new Size(320, 300);
            this.Load += new EventHandler(frmIsolatedRecover_Load);
        }

        private void frmIsolatedRecover_Load(object sender, EventArgs e)
        {
            string[] arrFile = null;
            try
            {
                arrFile = new clsStoreProvider().GetStoreList();
            }
            catch (System.IO.IOException)
            {
                return;
            }
            if (arrFile == null) return;
            foreach (string strFile in arrFile)
            {
                m_lstFile.Items.Add(System.IO.Path.GetFileNameWithoutExtension(strFile));
            }
        }

        protected override bool m_blnApply()
        {
            string strName = m_lstFile.SelectedItem as string;
            if (string.IsNullOrEmpty(strName)) return false;
            // 文件名: 住院号@yyyyMMddHHmmss
            int intAt = strName.LastIndexOf('@');
            if (intAt < 0) return false;
            DateTime dtmOpen;
            if (!DateTime.TryParseExact(strName.Substring(intAt + 1), "yyyyMMddHHmmss", null, System.Globalization.DateTimeStyles.None, out dtmOpen)) return false;
            m_strInPatientID = strName.Substring(0, intAt);
            m_dtmOpen = dtmOpen;
            return true;
        }
    }

    /// <summary>
    /// 尿量录入/修改/删除
    /// </summary>
    public class frmAnaUrineSet : frmRecordDialogBase
    {
        private clsParamSetting m_objSetting;
        private jalmeDor.Ana.Control.Trend.ctlAnaesthesiaRecord m_ctlRecord;
        private clsCollectionUrine m_objUrine;
        private DateTimePicker m_dtpTime;
        private NumericUpDown m_nudAmount;
        private Button m_cmdDelete;

        public frmAnaUrineSet(clsParamSetting p_objSetting, jalmeDor.Ana.Control.Trend.ctlAnaesthesiaRecord p_ctlRecord, clsCollectionUrine p_objUrine)
        {
            m_objSetting = p_objSetting;
            m_ctlRecord = p_ctlRecord;
            m_objUrine = p_objUrine;
            this.Text = "尿量";
            m_lblAdd("时间", 16, 20);
            m_dtpTime = new DateTimePicker();
            m_dtpTime.Format = DateTimePickerFormat.Custom;
            m_dtpTime.CustomFormat = "yyyy-MM-dd HH:mm";
            m_dtpTime.Location = new Point(80, 20);
            m_pnlContent.Controls.Add(m_dtpTime);
            m_lblAdd("尿量(ml)", 16, 56);
            m_nudAmount = new NumericUpDown();
            m_nudAmount.Maximum = 100000;
            m_nudAmount.Location = new Point(80, 56);
            m_pnlContent.Controls.Add(m_nudAmount);
            m_cmdDelete = new Button();
            m_cmdDelete.Text = "删除";
            m_cmdDelete.Location = new Point(16, 96);
            m_cmdDelete.Visible = p_objUrine != null;
            m_cmdDelete.Click += new EventHandler(m_cmdDelete_Click);
            m_pnlContent.Controls.Add(m_cmdDelete);
            this.ClientSize = new Size(300, 170);
            if (p_objUrine != null)
            {
                if (p_objUrine.m_dtmOperateDate > m_dtpTime.MinDate) m_dtpTime.Value = p_objUrine.m_dtmOperateDate;
                m_nudAmount.Value = Math.Min(m_nudAmount.Maximum, Math.Max(0, p_objUrine.m_dmlUrineAmount));
            }
            else
            {
                m_dtpTime.Value = clsSystemTime.m_dtmNow;
            }
        }

        protected override bool m_blnApply()
        {
            if (m_objSetting == null) return false;
            Inf_clsUrineModifySvc objSvc = clsServiceProxyFactory.Create<Inf_clsUrineModifySvc>();
            clsCollectionUrine objUrine = m_objUrine ?? new clsCollectionUrine();
            objUrine.m_dmlUrineAmount = m_nudAmount.Value;
            objUrine.m_dtmOperateDate = m_dtpTime.Value;
            objUrine.m_intAnaesthesiaID = m_objSetting.m_intAnaesthesiaID;
            objUrine.m_strInPatientID = m_objSetting.m_strInPatientID;
            objUrine.m_dtmInPatientDate = m_objSetting.m_dtmInPatientDate;
            objUrine.m_dtmOpenDate = m_objSetting.m_dtmOpenDate;
            long lngRes;
            if (m_objUrine == null)
            {
                objUrine.m_dtmAddDate = clsSystemTime.m_dtmNow;
                lngRes = objSvc.m_lngAddNew(objUrine, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            else
            {
                lngRes = objSvc.m_lngModify(objUrine, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            if (lngRes <= 0) return false;
            if (m_ctlRecord != null) m_ctlRecord.Invalidate();
            return true;
        }

        private void m_cmdDelete_Click(object sender, EventArgs e)
        {
            if (m_objUrine == null) return;
            Inf_clsUrineModifySvc objSvc = clsServiceProxyFactory.Create<Inf_clsUrineModifySvc>();
            if (objSvc.m_lngDelete(m_objUrine, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) > 0)
            {
                if (m_ctlRecord != null) m_ctlRecord.Invalidate();
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }
    }

    /// <summary>
    /// 麻醉小结模板: 编辑并写回麻醉小结
    /// </summary>
    public class frmAnaSummaryTemp : jalmeDor.Ana.Base.Common.Gui.frmCommonUsePanel
    {
        public frmAnaSummaryTemp()
        {
            this.Text = "麻醉小结";
        }
    }

    /// <summary>
    /// 文本模板: 编辑控件文本, 确定后写回
    /// </summary>
    public class frmTextTemplate : jalmeDor.Ana.Base.Common.Gui.frmCommonUsePanel
    {
        private string m_strFormName = string.Empty;
        private string m_strControlName = string.Empty;

        public frmTextTemplate(System.Windows.Forms.Control p_ctlTarget)
        {
            this.Text = "文本模板";
            m_mthSetParentForm(null, p_ctlTarget);
        }

        /// <summary>
        /// 模板所属窗体名与控件名
        /// </summary>
        public void m_mthInitilizeTemplateInfo(string p_strFormName, string p_strControlName)
        {
            m_strFormName = p_strFormName;
            m_strControlName = p_strControlName;
        }
    }

    /// <summary>
    /// 监护仪参数颜色设置: 列出 DataCapture\Base.Control.Select.xml 中的参数/波形
    /// </summary>
    public class frmSetMonitorColor : frmRecordDialogBase
    {
        private DataGridView m_dgvParam;

        public frmSetMonitorColor()
        {
            this.Text = "监护参数设置";
            m_dgvParam = new DataGridView();
            m_dgvParam.Dock = DockStyle.Fill;
            m_dgvParam.AllowUserToAddRows = false;
            m_pnlContent.Controls.Add(m_dgvParam);
            this.ClientSize = new Size(480, 360);
            this.FormBorderStyle = FormBorderStyle.Sizable;
            this.Load += new EventHandler(frmSetMonitorColor_Load);
        }

        private string m_strPath
        {
            get { return Application.StartupPath + "\\DataCapture\\Base.Control.Select.xml"; }
        }

        private void frmSetMonitorColor_Load(object sender, EventArgs e)
        {
            if (!System.IO.File.Exists(m_strPath)) return;
            DataSet ds = new DataSet();
            ds.ReadXml(m_strPath);
            if (ds.Tables.Count > 0) m_dgvParam.DataSource = ds.Tables[0];
        }

        protected override bool m_blnApply()
        {
            DataTable dt = m_dgvParam.DataSource as DataTable;
            if (dt != null && dt.DataSet != null) dt.DataSet.WriteXml(m_strPath);
            return true;
        }
    }

    /// <summary>
    /// 延伸监护分析: 列出该麻醉在时段内的分析记录, 可改值/删除, 保存后通知记录单
    /// </summary>
    public class frmExtendMonitorAnalysis : frmRecordDialogBase
    {
        public delegate void SaveCompletedHandler(clsVO_ExtendMonitorAnalysis[] p_objAddEMAArr, clsVO_ExtendMonitorAnalysis[] p_objModifyEMAArr, string[] p_strDeleteEMASeqIdArr);
        /// <summary>保存完成</summary>
        public event SaveCompletedHandler SaveCompleted;

        private int m_intAnaID;
        private DateTime m_dtmStart;
        private int m_intTotalHours;
        private ListView m_lsvAnalysis;
        private NumericUpDown m_nudValue;
        private Button m_cmdSet;
        private Button m_cmdDelete;
        private List<clsVO_ExtendMonitorAnalysis> m_lstModify = new List<clsVO_ExtendMonitorAnalysis>();
        private List<string> m_lstDelete = new List<string>();

        public frmExtendMonitorAnalysis(int p_intAnaID, DateTime p_dtmStart, int p_intTotalHours)
        {
            m_intAnaID = p_intAnaID;
            m_dtmStart = p_dtmStart;
            m_intTotalHours = p_intTotalHours;
            this.Text = "延伸监护分析";
            this.m_cmdOK.Text = "保存";
            m_lsvAnalysis = new ListView();
            m_lsvAnalysis.View = View.Details;
            m_lsvAnalysis.FullRowSelect = true;
            m_lsvAnalysis.Columns.Add("时间", 130);
            m_lsvAnalysis.Columns.Add("参数", 120);
            m_lsvAnalysis.Columns.Add("值", 70);
            m_lsvAnalysis.Location = new Point(0, 0);
            m_lsvAnalysis.Size = new Size(440, 300);
            m_lsvAnalysis.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            m_nudValue = new NumericUpDown();
            m_nudValue.DecimalPlaces = 2;
            m_nudValue.Minimum = -100000;
            m_nudValue.Maximum = 100000;
            m_nudValue.Location = new Point(8, 306);
            m_nudValue.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            m_cmdSet = new Button();
            m_cmdSet.Text = "改值";
            m_cmdSet.Location = new Point(140, 305);
            m_cmdSet.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            m_cmdSet.Click += new EventHandler(m_cmdSet_Click);
            m_cmdDelete = new Button();
            m_cmdDelete.Text = "删除";
            m_cmdDelete.Location = new Point(220, 305);
            m_cmdDelete.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            m_cmdDelete.Click += new EventHandler(m_cmdDelete_Click);
            m_pnlContent.Controls.Add(m_lsvAnalysis);
            m_pnlContent.Controls.Add(m_nudValue);
            m_pnlContent.Controls.Add(m_cmdSet);
            m_pnlContent.Controls.Add(m_cmdDelete);
            this.ClientSize = new Size(440, 372);
            this.Load += new EventHandler(frmExtendMonitorAnalysis_Load);
        }

        private void frmExtendMonitorAnalysis_Load(object sender, EventArgs e)
        {
            clsVO_ExtendMonitorAnalysis[] arrVO = null;
            using (clsDcl_ExtendMonitorsAnalysis objDcl = new clsDcl_ExtendMonitorsAnalysis())
            {
                objDcl.m_lngGetExtendMonitorAnalysis(m_intAnaID, m_dtmStart, m_dtmStart.AddHours(m_intTotalHours), out arrVO);
            }
            if (arrVO == null) return;
            foreach (clsVO_ExtendMonitorAnalysis objVO in arrVO)
            {
                ListViewItem item = new ListViewItem(objVO.m_dtmParamTime.ToString("yyyy-MM-dd HH:mm"));
                item.SubItems.Add(objVO.m_strParamName);
                item.SubItems.Add(objVO.m_fltParamValue.ToString());
                item.Tag = objVO;
                m_lsvAnalysis.Items.Add(item);
            }
        }

        private void m_cmdSet_Click(object sender, EventArgs e)
        {
            if (m_lsvAnalysis.SelectedItems.Count == 0) return;
            ListViewItem item = m_lsvAnalysis.SelectedItems[0];
            clsVO_ExtendMonitorAnalysis objVO = (clsVO_ExtendMonitorAnalysis)item.Tag;
            objVO.m_fltParamValue = (float)m_nudValue.Value;
            item.SubItems[2].Text = objVO.m_fltParamValue.ToString();
            if (!m_lstModify.Contains(objVO)) m_lstModify.Add(objVO);
        }

        private void m_cmdDelete_Click(object sender, EventArgs e)
        {
            if (m_lsvAnalysis.SelectedItems.Count == 0) return;
            ListViewItem item = m_lsvAnalysis.SelectedItems[0];
            clsVO_ExtendMonitorAnalysis objVO = (clsVO_ExtendMonitorAnalysis)item.Tag;
            m_lstModify.Remove(objVO);
            m_lstDelete.Add(objVO.m_strSeqId);
            m_lsvAnalysis.Items.Remove(item);
        }

        protected override bool m_blnApply()
        {
            clsVO_ExtendMonitorAnalysis[] arrAdd = new clsVO_ExtendMonitorAnalysis[0];
            clsVO_ExtendMonitorAnalysis[] arrModify = m_lstModify.ToArray();
            string[] arrDelete = m_lstDelete.ToArray();
            string[] arrSeqId = null;
            long lngRes;
            using (clsDcl_ExtendMonitorsAnalysis objDcl = new clsDcl_ExtendMonitorsAnalysis())
            {
                lngRes = objDcl.m_lngSaveExtendMonitorAnalysis(arrAdd, arrModify, arrDelete, out arrSeqId);
            }
            if (lngRes <= 0) return false;
            if (SaveCompleted != null) SaveCompleted(arrAdd, arrModify, arrDelete);
            return true;
        }
    }
}
