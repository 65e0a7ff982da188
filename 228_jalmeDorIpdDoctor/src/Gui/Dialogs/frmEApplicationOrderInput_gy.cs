using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Ipd.Doctor.Gui.Control;

namespace jalmeDor.Ipd.Doctor.Gui
{
    /// <summary>
    /// 检查电子申请单(含既往检查、联系方式、申请医生): 左边为病人已开的检查申请, 右边为病人信息、诊断、查体、
    /// 既往各项检查(有/无及结果)、检查备注和所选检查项目. 业务在 clsCtl_EApplicationOrderInput_gy.
    /// </summary>
    public class frmEApplicationOrderInput_gy : jalmeDor.Base.Gui.frmMDI_Child_Base
    {
        internal clsBIHPatientInfo m_objPatientInfoVO;
        internal string m_strOrderCateId;
        internal ctlBIHOrderDetail m_objOrderDetail;
        /// <summary>申请医生ID、姓名</summary>
        internal string m_appDocID;
        internal string m_appDocName;
        private List<clsBIHOrder> m_lstOrder;

        internal TreeView m_Time;
        internal Button m_delete;
        internal DataGridView m_dgvOrderDic;
        internal TextBox m_txtPatientName, m_txtSex, m_txtAge, m_txtBed, m_txtInPatientId, m_txtPatientId, m_txtTell, m_txtAddress, m_txtCode, m_txtAppDocName;
        internal TextBox m_txtDiagnose, m_txtBodyTrait, m_txtOldCheckResult, m_txtCheckRemark, m_txtOrderDicType;
        internal DateTimePicker m_dateBirth, m_dateAppTime;
        internal CheckBox m_cheX_Y, m_cheX_N, m_cheCT_Y, m_cheCT_N, m_cheBL_Y, m_cheBL_N, m_cheCSB_Y, m_cheCSB_N, m_cheECG_Y, m_cheECG_N, m_cheHS_Y, m_cheHS_N, m_cheSSS_Y, m_cheSSS_N;
        internal TextBox m_txtResultX, m_txtResultCT, m_txtResultBL, m_txtResultCSB, m_txtResultECG, m_txtResultHS, m_txtResultSSS, m_txtResultOther;

        public frmEApplicationOrderInput_gy(clsBIHPatientInfo p_objPatient, string p_strOrderCateId, ctlBIHOrderDetail p_objOrderDetail, List<clsBIHOrder> p_lstOrder,
            string p_strAppDocID, string p_strAppDocName)
        {
            m_objPatientInfoVO = p_objPatient;
            m_strOrderCateId = p_strOrderCateId;
            m_objOrderDetail = p_objOrderDetail;
            m_lstOrder = p_lstOrder;
            m_appDocID = p_strAppDocID;
            m_appDocName = p_strAppDocName;
            m_mthInitComponent();
            this.Load += delegate { m_objCtl.m_mthInt(m_lstOrder); };
        }

        public override void CreateController()
        {
            objController = new clsCtl_EApplicationOrderInput_gy();
            objController.Set_GUI_Apperance(this);
        }

        private clsCtl_EApplicationOrderInput_gy m_objCtl
        {
            get { return (clsCtl_EApplicationOrderInput_gy)objController; }
        }

        private T m_objAdd<T>(string p_strLabel, T p_ctl, int p_intX, int p_intY, int p_intWidth) where T : System.Windows.Forms.Control
        {
            if (!string.IsNullOrEmpty(p_strLabel))
            {
                Label lbl = new Label(); lbl.Text = p_strLabel; lbl.AutoSize = true; lbl.Location = new Point(p_intX, p_intY + 3);
                this.Controls.Add(lbl);
                p_intX += 60;
            }
            p_ctl.Location = new Point(p_intX, p_intY); p_ctl.Width = p_intWidth;
            this.Controls.Add(p_ctl);
            return p_ctl;
        }

        private TextBox m_txtNew(string p_strLabel, int p_intX, int p_intY, int p_intWidth, bool p_blnReadOnly)
        {
            TextBox txt = new TextBox(); txt.ReadOnly = p_blnReadOnly;
            return m_objAdd(p_strLabel, txt, p_intX, p_intY, p_intWidth);
        }

        /// <summary>一项既往检查: "有"/"无" 两个勾选框(互斥) 和结果框</summary>
        private void m_mthAddHistory(string p_strName, int p_intY, out CheckBox p_chkY, out CheckBox p_chkN, out TextBox p_txtResult)
        {
            Label lbl = new Label(); lbl.Text = p_strName; lbl.AutoSize = true; lbl.Location = new Point(200, p_intY + 3);
            this.Controls.Add(lbl);
            CheckBox chkY = new CheckBox(); chkY.Text = "有"; chkY.Location = new Point(280, p_intY); chkY.Width = 40;
            CheckBox chkN = new CheckBox(); chkN.Text = "无"; chkN.Location = new Point(322, p_intY); chkN.Width = 40;
            chkY.CheckedChanged += delegate { if (chkY.Checked) chkN.Checked = false; };
            chkN.CheckedChanged += delegate { if (chkN.Checked) chkY.Checked = false; };
            this.Controls.Add(chkY);
            this.Controls.Add(chkN);
            p_chkY = chkY;
            p_chkN = chkN;
            p_txtResult = m_txtNew("", 366, p_intY, 300, false);
        }

        private void m_mthInitComponent()
        {
            this.Text = "检查电子申请单";
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new Size(880, 720);
            m_Time = new TreeView(); m_Time.Location = new Point(8, 8); m_Time.Size = new Size(180, 660);
            m_Time.Nodes.Add("检查申请");
            m_Time.AfterSelect += delegate
            {
                clsBIHOrder objOrder = m_Time.SelectedNode == null ? null : m_Time.SelectedNode.Tag as clsBIHOrder;
                m_delete.Enabled = objOrder != null;
                if (objOrder != null) m_txtCheckRemark.Tag = objOrder.m_strCheckRemark_vchr ?? "";
            };
            this.Controls.Add(m_Time);
            m_txtPatientName = m_txtNew("姓名", 200, 8, 90, true);
            m_txtSex = m_txtNew("性别", 360, 8, 40, true);
            m_txtAge = m_txtNew("年龄", 470, 8, 50, true);
            m_txtBed = m_txtNew("床号", 590, 8, 60, true);
            m_txtInPatientId = m_txtNew("住院号", 200, 36, 120, true);
            m_txtPatientId = m_txtNew("病人ID", 390, 36, 120, true);
            m_dateBirth = m_objAdd("出生日期", new DateTimePicker(), 580, 36, 120);
            m_txtTell = m_txtNew("电话", 200, 64, 120, false);
            m_txtAddress = m_txtNew("地址", 390, 64, 310, false);
            m_txtDiagnose = m_txtNew("初步诊断", 200, 92, 580, false);
            m_txtBodyTrait = m_txtNew("查体", 200, 120, 580, false);
            m_txtOldCheckResult = m_txtNew("以往结果", 200, 148, 580, false);
            int intY = 176;
            m_mthAddHistory("X线", intY, out m_cheX_Y, out m_cheX_N, out m_txtResultX); intY += 26;
            m_mthAddHistory("CT", intY, out m_cheCT_Y, out m_cheCT_N, out m_txtResultCT); intY += 26;
            m_mthAddHistory("病理", intY, out m_cheBL_Y, out m_cheBL_N, out m_txtResultBL); intY += 26;
            m_mthAddHistory("超声波", intY, out m_cheCSB_Y, out m_cheCSB_N, out m_txtResultCSB); intY += 26;
            m_mthAddHistory("心电图", intY, out m_cheECG_Y, out m_cheECG_N, out m_txtResultECG); intY += 26;
            m_mthAddHistory("核素", intY, out m_cheHS_Y, out m_cheHS_N, out m_txtResultHS); intY += 26;
            m_mthAddHistory("手术", intY, out m_cheSSS_Y, out m_cheSSS_N, out m_txtResultSSS); intY += 26;
            m_txtResultOther = m_txtNew("其它", 200, intY, 580, false); intY += 28;
            m_txtCheckRemark = m_txtNew("检查备注", 200, intY, 580, false); intY += 28;
            m_txtCheckRemark.Tag = "";
            m_txtCode = m_txtNew("申请单号", 200, intY, 120, false);
            m_txtAppDocName = m_txtNew("申请医生", 390, intY, 100, true);
            m_txtAppDocName.Text = m_appDocName;
            m_dateAppTime = m_objAdd("申请时间", new DateTimePicker(), 560, intY, 150); intY += 28;
            m_txtOrderDicType = m_txtNew("检查类别", 200, intY, 200, true);
            Button cmdDiag = new Button(); cmdDiag.Name = "m_lblDiagnose"; cmdDiag.Text = "取诊断"; cmdDiag.Location = new Point(800, 91); cmdDiag.Width = 60;
            cmdDiag.Click += delegate { m_objCtl.m_mthGetPatientEapplyInfo("m_lblDiagnose"); };
            Button cmdBody = new Button(); cmdBody.Name = "m_lblBodyTrait"; cmdBody.Text = "取查体"; cmdBody.Location = new Point(800, 119); cmdBody.Width = 60;
            cmdBody.Click += delegate { m_objCtl.m_mthGetPatientEapplyInfo("m_lblBodyTrait"); };
            Button cmdGroup = new Button(); cmdGroup.Text = "选择项目"; cmdGroup.Location = new Point(470, intY - 1);
            cmdGroup.Click += delegate { m_objCtl.m_mthOpenGroupInput(); };
            this.Controls.AddRange(new System.Windows.Forms.Control[] { cmdDiag, cmdBody, cmdGroup });
            intY += 30;
            m_dgvOrderDic = new DataGridView(); m_dgvOrderDic.Location = new Point(200, intY); m_dgvOrderDic.Size = new Size(670, 676 - intY);
            m_dgvOrderDic.AllowUserToAddRows = false; m_dgvOrderDic.ReadOnly = true; m_dgvOrderDic.RowHeadersVisible = false;
            foreach (string strCol in new string[] { "序号", "类型", "项目", "标本/部位", "剂量", "用法", "频率", "数量", "单价", "状态", "执行时间", "备注", "记账单号" })
            {
                m_dgvOrderDic.Columns.Add("col" + m_dgvOrderDic.Columns.Count, strCol);
            }
            this.Controls.Add(m_dgvOrderDic);
            Button cmdSend = new Button(); cmdSend.Text = "发送申请(&S)"; cmdSend.Location = new Point(680, 686); cmdSend.Width = 90;
            cmdSend.Click += delegate { m_objCtl.m_mthSendEApplicationAndInputOrder(); };
            m_delete = new Button(); m_delete.Text = "删除(&D)"; m_delete.Location = new Point(8, 686); m_delete.Enabled = false;
            m_delete.Click += delegate { m_objCtl.Delete(); };
            Button cmdClose = new Button(); cmdClose.Text = "关闭(&C)"; cmdClose.Location = new Point(780, 686);
            cmdClose.Click += delegate { this.Close(); };
            this.Controls.AddRange(new System.Windows.Forms.Control[] { cmdSend, m_delete, cmdClose });
        }
    }
}
