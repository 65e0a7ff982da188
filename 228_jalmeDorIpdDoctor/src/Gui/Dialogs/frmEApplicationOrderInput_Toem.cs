using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Ipd.Doctor.Gui.Control;

namespace jalmeDor.Ipd.Doctor.Gui
{
    /// <summary>
    /// 检查电子申请单: 左边为病人已开的检查申请(按时间), 右边为病人信息、初步诊断、查体、以往检查结果、检查备注和所选检查项目.
    /// 业务在 clsCtl_EApplicationOrderInput.
    /// </summary>
    public class frmEApplicationOrderInput_Toem : jalmeDor.Base.Gui.frmMDI_Child_Base
    {
        internal clsBIHPatientInfo m_objPatientInfoVO;
        internal string m_strOrderCateId;
        internal ctlBIHOrderDetail m_objOrderDetail;
        private List<clsBIHOrder> m_lstOrder;

        internal TreeView m_Time;
        internal Button m_delete;
        internal DataGridView m_dgvOrderDic;
        internal TextBox m_txtPatientName, m_txtSex, m_txtAge, m_txtBed, m_txtInPatientId, m_txtPatientId;
        internal TextBox m_txtDiagnose, m_txtBodyTrait, m_txtOldCheckResult, m_txtCheckRemark, m_txtOrderDicType;

        public frmEApplicationOrderInput_Toem(clsBIHPatientInfo p_objPatient, string p_strOrderCateId, ctlBIHOrderDetail p_objOrderDetail, List<clsBIHOrder> p_lstOrder)
        {
            m_objPatientInfoVO = p_objPatient;
            m_strOrderCateId = p_strOrderCateId;
            m_objOrderDetail = p_objOrderDetail;
            m_lstOrder = p_lstOrder;
            m_mthInitComponent();
            this.Load += new EventHandler(frmEApplicationOrderInput_Toem_Load);
        }

        public override void CreateController()
        {
            objController = new clsCtl_EApplicationOrderInput();
            objController.Set_GUI_Apperance(this);
        }

        private clsCtl_EApplicationOrderInput m_objCtl
        {
            get { return (clsCtl_EApplicationOrderInput)objController; }
        }

        private TextBox m_txtNew(string p_strLabel, int p_intX, int p_intY, int p_intWidth, bool p_blnReadOnly)
        {
            Label lbl = new Label(); lbl.Text = p_strLabel; lbl.AutoSize = true; lbl.Location = new Point(p_intX, p_intY + 3);
            TextBox txt = new TextBox(); txt.Location = new Point(p_intX + 56, p_intY); txt.Width = p_intWidth; txt.ReadOnly = p_blnReadOnly;
            this.Controls.Add(lbl);
            this.Controls.Add(txt);
            return txt;
        }

        private void m_mthInitComponent()
        {
            this.Text = "检查电子申请单";
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new Size(860, 560);
            m_Time = new TreeView(); m_Time.Location = new Point(8, 8); m_Time.Size = new Size(180, 500);
            m_Time.Nodes.Add("检查申请");
            m_Time.AfterSelect += delegate { m_delete.Enabled = m_Time.SelectedNode != null && m_Time.SelectedNode.Tag is clsBIHOrder; if (m_Time.SelectedNode != null && m_Time.SelectedNode.Tag is clsBIHOrder) m_txtCheckRemark.Tag = ((clsBIHOrder)m_Time.SelectedNode.Tag).m_strCheckRemark_vchr ?? ""; };
            this.Controls.Add(m_Time);
            m_txtPatientName = m_txtNew("姓名", 200, 8, 90, true);
            m_txtSex = m_txtNew("性别", 360, 8, 40, true);
            m_txtAge = m_txtNew("年龄", 470, 8, 50, true);
            m_txtBed = m_txtNew("床号", 590, 8, 60, true);
            m_txtInPatientId = m_txtNew("住院号", 200, 36, 120, true);
            m_txtPatientId = m_txtNew("病人ID", 390, 36, 120, true);
            m_txtDiagnose = m_txtNew("初步诊断", 200, 64, 580, false);
            m_txtBodyTrait = m_txtNew("查体", 200, 92, 580, false);
            m_txtOldCheckResult = m_txtNew("以往结果", 200, 120, 580, false);
            m_txtCheckRemark = m_txtNew("检查备注", 200, 148, 580, false);
            m_txtCheckRemark.Tag = "";
            m_txtOrderDicType = m_txtNew("检查类别", 200, 176, 200, true);
            Button cmdDiag = new Button(); cmdDiag.Name = "m_lblDiagnose"; cmdDiag.Text = "取诊断"; cmdDiag.Location = new Point(790, 63); cmdDiag.Width = 60;
            cmdDiag.Click += delegate { m_objCtl.m_mthGetPatientEapplyInfo("m_lblDiagnose"); };
            Button cmdBody = new Button(); cmdBody.Name = "m_lblBodyTrait"; cmdBody.Text = "取查体"; cmdBody.Location = new Point(790, 91); cmdBody.Width = 60;
            cmdBody.Click += delegate { m_objCtl.m_mthGetPatientEapplyInfo("m_lblBodyTrait"); };
            Button cmdGroup = new Button(); cmdGroup.Text = "选择项目"; cmdGroup.Location = new Point(470, 175);
            cmdGroup.Click += delegate { m_objCtl.m_mthOpenGroupInput(); };
            this.Controls.AddRange(new System.Windows.Forms.Control[] { cmdDiag, cmdBody, cmdGroup });
            m_dgvOrderDic = new DataGridView(); m_dgvOrderDic.Location = new Point(200, 206); m_dgvOrderDic.Size = new Size(650, 300);
            m_dgvOrderDic.AllowUserToAddRows = false; m_dgvOrderDic.ReadOnly = true; m_dgvOrderDic.RowHeadersVisible = false;
            foreach (string strCol in new string[] { "序号", "类型", "项目", "标本/部位", "剂量", "用法", "频率", "数量", "单价", "状态", "执行时间", "备注", "记账单号" })
            {
                m_dgvOrderDic.Columns.Add("col" + m_dgvOrderDic.Columns.Count, strCol);
            }
            this.Controls.Add(m_dgvOrderDic);
            Button cmdSend = new Button(); cmdSend.Text = "发送申请(&S)"; cmdSend.Location = new Point(600, 520); cmdSend.Width = 90;
            cmdSend.Click += delegate { m_objCtl.m_mthSendEApplicationAndInputOrder(); };
            m_delete = new Button(); m_delete.Text = "删除(&D)"; m_delete.Location = new Point(8, 520); m_delete.Enabled = false;
            m_delete.Click += delegate { m_objCtl.Delete(); };
            Button cmdClose = new Button(); cmdClose.Text = "关闭(&C)"; cmdClose.Location = new Point(700, 520);
            cmdClose.Click += delegate { this.Close(); };
            this.Controls.AddRange(new System.Windows.Forms.Control[] { cmdSend, m_delete, cmdClose });
        }

        private void frmEApplicationOrderInput_Toem_Load(object sender, EventArgs e)
        {
            m_objCtl.m_mthInt(m_lstOrder);
        }
    }
}
